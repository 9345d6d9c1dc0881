namespace CCMUI.Properties {
    internal partial class Resources {
        
        internal static string MS_ApplicationSettings {
            get {
                return ResourceManager.GetString("MS_ApplicationSettings", resourceCulture);
            }
        }
        
        internal static string MS_April {
            get {
                return ResourceManager.GetString("MS_April", resourceCulture);
            }
        }
        
        internal static string MS_August {
            get {
                return ResourceManager.GetString("MS_August", resourceCulture);
            }
        }
        
        internal static string MS_Backup {
            get {
                return ResourceManager.GetString("MS_Backup", resourceCulture);
            }
        }
        
        internal static string MS_BlockTicket {
            get {
                return ResourceManager.GetString("MS_BlockTicket", resourceCulture);
            }
        }
        
        internal static string MS_CafeManagerClient {
            get {
                return ResourceManager.GetString("MS_CafeManagerClient", resourceCulture);
            }
        }
        
        internal static string MS_carryforwardRemainingMinutes {
            get {
                return ResourceManager.GetString("MS_carryforwardRemainingMinutes", resourceCulture);
            }
        }
        
        internal static string MS_changeHappyHourSettings {
            get {
                return ResourceManager.GetString("MS_changeHappyHourSettings", resourceCulture);
            }
        }
        
        internal static string MS_changePrintersettings {
            get {
                return ResourceManager.GetString("MS_changePrintersettings", resourceCulture);
            }
        }
        
        internal static string MS_changeRatePlans {
            get {
                return ResourceManager.GetString("MS_changeRatePlans", resourceCulture);
            }
        }
        
        internal static string MS_CloseCafeManagerClient {
            get {
                return ResourceManager.GetString("MS_CloseCafeManagerClient", resourceCulture);
            }
        }
        
        internal static string MS_CloseUserSession {
            get {
                return ResourceManager.GetString("MS_CloseUserSession", resourceCulture);
            }
        }
        
        internal static string MS_CreditAmount {
            get {
                return ResourceManager.GetString("MS_CreditAmount", resourceCulture);
            }
        }
        
        internal static string MS_December {
            get {
                return ResourceManager.GetString("MS_December", resourceCulture);
            }
        }
        
        internal static string MS_DeleteJob {
            get {
                return ResourceManager.GetString("MS_DeleteJob", resourceCulture);
            }
        }
        
        internal static string MS_DeleteTerminal {
            get {
                return ResourceManager.GetString("MS_DeleteTerminal", resourceCulture);
            }
        }
        
        internal static string MS_DeleteTicket {
            get {
                return ResourceManager.GetString("MS_DeleteTicket", resourceCulture);
            }
        }
        
        internal static string MS_DrivingLicense {
            get {
                return ResourceManager.GetString("MS_DrivingLicense", resourceCulture);
            }
        }
        
        internal static string MS_Employee {
            get {
                return ResourceManager.GetString("MS_Employee", resourceCulture);
            }
        }
        
        internal static string MS_February {
            get {
                return ResourceManager.GetString("MS_February", resourceCulture);
            }
        }
        
        internal static string MS_firstphonenumber {
            get {
                return ResourceManager.GetString("MS_firstphonenumber", resourceCulture);
            }
        }
        
        internal static string MS_generateTemporaryPassword {
            get {
                return ResourceManager.GetString("MS_generateTemporaryPassword", resourceCulture);
            }
        }
        
        internal static string MS_GenerateTicket {
            get {
                return ResourceManager.GetString("MS_GenerateTicket", resourceCulture);
            }
        }
        
        internal static string MS_GenerateTickets {
            get {
                return ResourceManager.GetString("MS_GenerateTickets", resourceCulture);
            }
        }
        
        internal static string MS_InternetUsage {
            get {
                return ResourceManager.GetString("MS_InternetUsage", resourceCulture);
            }
        }
        
        internal static string MS_January {
            get {
                return ResourceManager.GetString("MS_January", resourceCulture);
            }
        }
        
        internal static string MS_July {
            get {
                return ResourceManager.GetString("MS_July", resourceCulture);
            }
        }
        
        internal static string MS_June {
            get {
                return ResourceManager.GetString("MS_June", resourceCulture);
            }
        }
        
        internal static string MS_loginasUser {
            get {
                return ResourceManager.GetString("MS_loginasUser", resourceCulture);
            }
        }
        
        internal static string MS_March {
            get {
                return ResourceManager.GetString("MS_March", resourceCulture);
            }
        }
        
        internal static string MS_May {
            get {
                return ResourceManager.GetString("MS_May", resourceCulture);
            }
        }
        
        internal static string MS_Member {
            get {
                return ResourceManager.GetString("MS_Member", resourceCulture);
            }
        }
        
        internal static string MS_Member1 {
            get {
                return ResourceManager.GetString("MS_Member1", resourceCulture);
            }
        }
        
        internal static string MS_MobileBill {
            get {
                return ResourceManager.GetString("MS_MobileBill", resourceCulture);
            }
        }
        
        internal static string MS_November {
            get {
                return ResourceManager.GetString("MS_November", resourceCulture);
            }
        }
        
        internal static string MS_October {
            get {
                return ResourceManager.GetString("MS_October", resourceCulture);
            }
        }
        
        internal static string MS_Other {
            get {
                return ResourceManager.GetString("MS_Other", resourceCulture);
            }
        }
        
        internal static string MS_PANCard {
            get {
                return ResourceManager.GetString("MS_PANCard", resourceCulture);
            }
        }
        
        internal static string MS_Passport {
            get {
                return ResourceManager.GetString("MS_Passport", resourceCulture);
            }
        }
        
        internal static string MS_PhotoCreditCard {
            get {
                return ResourceManager.GetString("MS_PhotoCreditCard", resourceCulture);
            }
        }
        
        internal static string MS_PhotoIdentityCardEmployer {
            get {
                return ResourceManager.GetString("MS_PhotoIdentityCardEmployer", resourceCulture);
            }
        }
        
        internal static string MS_PhotoIdentityCardGovt {
            get {
                return ResourceManager.GetString("MS_PhotoIdentityCardGovt", resourceCulture);
            }
        }
        
        internal static string MS_PrintJob {
            get {
                return ResourceManager.GetString("MS_PrintJob", resourceCulture);
            }
        }
        
        internal static string MS_Product {
            get {
                return ResourceManager.GetString("MS_Product", resourceCulture);
            }
        }
        
        internal static string MS_RegisteredUser {
            get {
                return ResourceManager.GetString("MS_RegisteredUser", resourceCulture);
            }
        }
        
        internal static string MS_ReLoginUserSession {
            get {
                return ResourceManager.GetString("MS_ReLoginUserSession", resourceCulture);
            }
        }
        
        internal static string MS_Reports {
            get {
                return ResourceManager.GetString("MS_Reports", resourceCulture);
            }
        }
        
        internal static string MS_restartTerminals {
            get {
                return ResourceManager.GetString("MS_restartTerminals", resourceCulture);
            }
        }
        
        internal static string MS_Restore {
            get {
                return ResourceManager.GetString("MS_Restore", resourceCulture);
            }
        }
        
        internal static string MS_ScheduleBackups {
            get {
                return ResourceManager.GetString("MS_ScheduleBackups", resourceCulture);
            }
        }
        
        internal static string MS_SchoolCard {
            get {
                return ResourceManager.GetString("MS_SchoolCard", resourceCulture);
            }
        }
        
        internal static string MS_sellPrePaidRatePlan {
            get {
                return ResourceManager.GetString("MS_sellPrePaidRatePlan", resourceCulture);
            }
        }
        
        internal static string MS_sellProductsandServices {
            get {
                return ResourceManager.GetString("MS_sellProductsandServices", resourceCulture);
            }
        }
        
        internal static string MS_SellTickets {
            get {
                return ResourceManager.GetString("MS_SellTickets", resourceCulture);
            }
        }
        
        internal static string MS_September {
            get {
                return ResourceManager.GetString("MS_September", resourceCulture);
            }
        }
        
        internal static string MS_Service {
            get {
                return ResourceManager.GetString("MS_Service", resourceCulture);
            }
        }
        
        internal static string MS_ShutdownTerminals {
            get {
                return ResourceManager.GetString("MS_ShutdownTerminals", resourceCulture);
            }
        }
        
        internal static string MS_SupplementalLanguageSupport {
            get {
                return ResourceManager.GetString("MS_SupplementalLanguageSupport", resourceCulture);
            }
        }
        
        internal static string MS_TerminalServerMsg {
            get {
                return ResourceManager.GetString("MS_TerminalServerMsg", resourceCulture);
            }
        }
        
        internal static string MS_TokenNo {
            get {
                return ResourceManager.GetString("MS_TokenNo", resourceCulture);
            }
        }
        
        internal static string MS_transferUserSession {
            get {
                return ResourceManager.GetString("MS_transferUserSession", resourceCulture);
            }
        }
        
        internal static string MS_UID {
            get {
                return ResourceManager.GetString("MS_UID", resourceCulture);
            }
        }
        
        internal static string MS_User {
            get {
                return ResourceManager.GetString("MS_User", resourceCulture);
            }
        }
        
        internal static string MS_UserSessionMsg {
            get {
                return ResourceManager.GetString("MS_UserSessionMsg", resourceCulture);
            }
        }
        
        internal static string MS_ViewAdjustmentReport {
            get {
                return ResourceManager.GetString("MS_ViewAdjustmentReport", resourceCulture);
            }
        }
        
        internal static string MS_ViewCloseCafeClientReport {
            get {
                return ResourceManager.GetString("MS_ViewCloseCafeClientReport", resourceCulture);
            }
        }
        
        internal static string MS_ViewCollectionReport {
            get {
                return ResourceManager.GetString("MS_ViewCollectionReport", resourceCulture);
            }
        }
        
        internal static string MS_ViewCreditReport {
            get {
                return ResourceManager.GetString("MS_ViewCreditReport", resourceCulture);
            }
        }
        
        internal static string MS_ViewDailyBandwidthConsumptionReport {
            get {
                return ResourceManager.GetString("MS_ViewDailyBandwidthConsumptionReport", resourceCulture);
            }
        }
        
        internal static string MS_ViewDailyRegisterReport {
            get {
                return ResourceManager.GetString("MS_ViewDailyRegisterReport", resourceCulture);
            }
        }
        
        internal static string MS_ViewDeletedPrintJobsReport {
            get {
                return ResourceManager.GetString("MS_ViewDeletedPrintJobsReport", resourceCulture);
            }
        }
        
        internal static string MS_ViewDetails {
            get {
                return ResourceManager.GetString("MS_ViewDetails", resourceCulture);
            }
        }
        
        internal static string MS_ViewInventoryConsumptionReport {
            get {
                return ResourceManager.GetString("MS_ViewInventoryConsumptionReport", resourceCulture);
            }
        }
        
        internal static string MS_ViewInventoryReport {
            get {
                return ResourceManager.GetString("MS_ViewInventoryReport", resourceCulture);
            }
        }
        
        internal static string MS_ViewInvoiceDetailReport {
            get {
                return ResourceManager.GetString("MS_ViewInvoiceDetailReport", resourceCulture);
            }
        }
        
        internal static string MS_ViewInvoiceListReport {
            get {
                return ResourceManager.GetString("MS_ViewInvoiceListReport", resourceCulture);
            }
        }
        
        internal static string MS_ViewMonthlyCollectionReport {
            get {
                return ResourceManager.GetString("MS_ViewMonthlyCollectionReport", resourceCulture);
            }
        }
        
        internal static string MS_ViewPrePaidMemberHistoryReport {
            get {
                return ResourceManager.GetString("MS_ViewPrePaidMemberHistoryReport", resourceCulture);
            }
        }
        
        internal static string MS_ViewPrePaidMemberListReport {
            get {
                return ResourceManager.GetString("MS_ViewPrePaidMemberListReport", resourceCulture);
            }
        }
        
        internal static string MS_ViewPrinterSummaryReport {
            get {
                return ResourceManager.GetString("MS_ViewPrinterSummaryReport", resourceCulture);
            }
        }
        
        internal static string MS_ViewPrinterUsageReport {
            get {
                return ResourceManager.GetString("MS_ViewPrinterUsageReport", resourceCulture);
            }
        }
        
        internal static string MS_ViewPurchaseReport {
            get {
                return ResourceManager.GetString("MS_ViewPurchaseReport", resourceCulture);
            }
        }
        
        internal static string MS_ViewServerUpDownReport {
            get {
                return ResourceManager.GetString("MS_ViewServerUpDownReport", resourceCulture);
            }
        }
        
        internal static string MS_ViewSummaryCollectionReport {
            get {
                return ResourceManager.GetString("MS_ViewSummaryCollectionReport", resourceCulture);
            }
        }
        
        internal static string MS_ViewTerminalUsageReport {
            get {
                return ResourceManager.GetString("MS_ViewTerminalUsageReport", resourceCulture);
            }
        }
        
        internal static string MS_ViewTicketDetailReport {
            get {
                return ResourceManager.GetString("MS_ViewTicketDetailReport", resourceCulture);
            }
        }
        
        internal static string MS_ViewTicketDetails {
            get {
                return ResourceManager.GetString("MS_ViewTicketDetails", resourceCulture);
            }
        }
        
        internal static string MS_ViewTicketSummaryReport {
            get {
                return ResourceManager.GetString("MS_ViewTicketSummaryReport", resourceCulture);
            }
        }
        
        internal static string MS_ViewURLBlokingReport {
            get {
                return ResourceManager.GetString("MS_ViewURLBlokingReport", resourceCulture);
            }
        }
        
        internal static string MS_ViewUserDetailsReport {
            get {
                return ResourceManager.GetString("MS_ViewUserDetailsReport", resourceCulture);
            }
        }
        
        internal static string MS_ViewUserHistoryReport {
            get {
                return ResourceManager.GetString("MS_ViewUserHistoryReport", resourceCulture);
            }
        }
        
        internal static string MS_ViewUserListReport {
            get {
                return ResourceManager.GetString("MS_ViewUserListReport", resourceCulture);
            }
        }
        
        internal static string MS_VoterID {
            get {
                return ResourceManager.GetString("MS_VoterID", resourceCulture);
            }
        }
        
        internal static string MS_yourbestchildhoodfriend {
            get {
                return ResourceManager.GetString("MS_yourbestchildhoodfriend", resourceCulture);
            }
        }
        
        internal static string MS_yourfavoriteauthor {
            get {
                return ResourceManager.GetString("MS_yourfavoriteauthor", resourceCulture);
            }
        }
        
        internal static string MS_yourfavoritebook {
            get {
                return ResourceManager.GetString("MS_yourfavoritebook", resourceCulture);
            }
        }
        
        internal static string MS_yourfavoritemusician {
            get {
                return ResourceManager.GetString("MS_yourfavoritemusician", resourceCulture);
            }
        }
        
        internal static string MS_yourfavoriteteacher {
            get {
                return ResourceManager.GetString("MS_yourfavoriteteacher", resourceCulture);
            }
        }
        
        internal static string MSG_0 {
            get {
                return ResourceManager.GetString("MSG_0", resourceCulture);
            }
        }
        
        internal static string MSG_1 {
            get {
                return ResourceManager.GetString("MSG_1", resourceCulture);
            }
        }
        
        internal static string MSG_14 {
            get {
                return ResourceManager.GetString("MSG_14", resourceCulture);
            }
        }
        
        internal static string MSG_25 {
            get {
                return ResourceManager.GetString("MSG_25", resourceCulture);
            }
        }
        
        internal static string MSG_ACTIVATION_SUCCESS {
            get {
                return ResourceManager.GetString("MSG_ACTIVATION_SUCCESS", resourceCulture);
            }
        }
        
        internal static string MSG_ACTIVE_SESSSION {
            get {
                return ResourceManager.GetString("MSG_ACTIVE_SESSSION", resourceCulture);
            }
        }
        
        internal static string MSG_AfterSolvingTheProblem {
            get {
                return ResourceManager.GetString("MSG_AfterSolvingTheProblem", resourceCulture);
            }
        }
        
        internal static string MSG_AlreadyExistisEmail {
            get {
                return ResourceManager.GetString("MSG_AlreadyExistisEmail", resourceCulture);
            }
        }
        
        internal static string MSG_AlreadyTicketAssigned {
            get {
                return ResourceManager.GetString("MSG_AlreadyTicketAssigned", resourceCulture);
            }
        }
        
        internal static string MSG_AlredayLoginUser {
            get {
                return ResourceManager.GetString("MSG_AlredayLoginUser", resourceCulture);
            }
        }
        
        internal static string MSG_ASSIGN_TOKEN {
            get {
                return ResourceManager.GetString("MSG_ASSIGN_TOKEN", resourceCulture);
            }
        }
        
        internal static string MSG_BACKUP {
            get {
                return ResourceManager.GetString("MSG_BACKUP", resourceCulture);
            }
        }
        
        internal static string MSG_BACKUP_C2R {
            get {
                return ResourceManager.GetString("MSG_BACKUP_C2R", resourceCulture);
            }
        }
        
        internal static string MSG_BACKUP_ERROR {
            get {
                return ResourceManager.GetString("MSG_BACKUP_ERROR", resourceCulture);
            }
        }
        
        internal static string MSG_BlockTicketCloseSession {
            get {
                return ResourceManager.GetString("MSG_BlockTicketCloseSession", resourceCulture);
            }
        }
        
        internal static string MSG_BlockUser {
            get {
                return ResourceManager.GetString("MSG_BlockUser", resourceCulture);
            }
        }
        
        internal static string MSG_CannotBlockThisWebsite {
            get {
                return ResourceManager.GetString("MSG_CannotBlockThisWebsite", resourceCulture);
            }
        }
        
        internal static string MSG_CanNotChangeTokenSettings {
            get {
                return ResourceManager.GetString("MSG_CanNotChangeTokenSettings", resourceCulture);
            }
        }
        
        internal static string MSG_CANT_CHANGE_MEMBER_TYPE {
            get {
                return ResourceManager.GetString("MSG_CANT_CHANGE_MEMBER_TYPE", resourceCulture);
            }
        }
        
        internal static string MSG_CLINCKCafeRegisterBackup {
            get {
                return ResourceManager.GetString("MSG_CLINCKCafeRegisterBackup", resourceCulture);
            }
        }
        
        internal static string MSG_CLINCKCyberCafeManagerSupportsScreen {
            get {
                return ResourceManager.GetString("MSG_CLINCKCyberCafeManagerSupportsScreen", resourceCulture);
            }
        }
        
        internal static string MSG_CONFIRM_CLOSE {
            get {
                return ResourceManager.GetString("MSG_CONFIRM_CLOSE", resourceCulture);
            }
        }
        
        internal static string MSG_ConfirmBlockRecord {
            get {
                return ResourceManager.GetString("MSG_ConfirmBlockRecord", resourceCulture);
            }
        }
        
        internal static string MSG_ConfirmExpireRecord {
            get {
                return ResourceManager.GetString("MSG_ConfirmExpireRecord", resourceCulture);
            }
        }
        
        internal static string MSG_CREDIT_REPORT {
            get {
                return ResourceManager.GetString("MSG_CREDIT_REPORT", resourceCulture);
            }
        }
        
        internal static string MSG_DELETED_CODE {
            get {
                return ResourceManager.GetString("MSG_DELETED_CODE", resourceCulture);
            }
        }
        
        internal static string MSG_DeleteTicketCloseSession {
            get {
                return ResourceManager.GetString("MSG_DeleteTicketCloseSession", resourceCulture);
            }
        }
        
        internal static string MSG_ERR_ACTIVATION {
            get {
                return ResourceManager.GetString("MSG_ERR_ACTIVATION", resourceCulture);
            }
        }
        
        internal static string MSG_ERR_DOWNLOAD {
            get {
                return ResourceManager.GetString("MSG_ERR_DOWNLOAD", resourceCulture);
            }
        }
        
        internal static string MSG_ERR_EXPORT_REPORT {
            get {
                return ResourceManager.GetString("MSG_ERR_EXPORT_REPORT", resourceCulture);
            }
        }
        
        internal static string MSG_ERR_NOT_REGISTERED {
            get {
                return ResourceManager.GetString("MSG_ERR_NOT_REGISTERED", resourceCulture);
            }
        }
        
        internal static string MSG_ERR_PDF {
            get {
                return ResourceManager.GetString("MSG_ERR_PDF", resourceCulture);
            }
        }
        
        internal static string MSG_ERR_REQUEST {
            get {
                return ResourceManager.GetString("MSG_ERR_REQUEST", resourceCulture);
            }
        }
        
        internal static string MSG_ERR_RESOLUTION {
            get {
                return ResourceManager.GetString("MSG_ERR_RESOLUTION", resourceCulture);
            }
        }
        
        internal static string MSG_ExpiryGreaterThanPrintedDate {
            get {
                return ResourceManager.GetString("MSG_ExpiryGreaterThanPrintedDate", resourceCulture);
            }
        }
        
        internal static string MSG_EXPORT_EXCEL {
            get {
                return ResourceManager.GetString("MSG_EXPORT_EXCEL", resourceCulture);
            }
        }
        
        internal static string MSG_EXPORT_SUCCESS {
            get {
                return ResourceManager.GetString("MSG_EXPORT_SUCCESS", resourceCulture);
            }
        }
        
        internal static string MSG_FUTURE_FUNCTIONALITY {
            get {
                return ResourceManager.GetString("MSG_FUTURE_FUNCTIONALITY", resourceCulture);
            }
        }
        
        internal static string MSG_HasBeenAssigned {
            get {
                return ResourceManager.GetString("MSG_HasBeenAssigned", resourceCulture);
            }
        }
        
        internal static string MSG_INFO {
            get {
                return ResourceManager.GetString("MSG_INFO", resourceCulture);
            }
        }
        
        internal static string MSG_INSTALL_RPT_VIEWER {
            get {
                return ResourceManager.GetString("MSG_INSTALL_RPT_VIEWER", resourceCulture);
            }
        }
        
        internal static string MSG_INVALID_CAFE_CODE {
            get {
                return ResourceManager.GetString("MSG_INVALID_CAFE_CODE", resourceCulture);
            }
        }
        
        internal static string MSG_INVALID_CODE {
            get {
                return ResourceManager.GetString("MSG_INVALID_CODE", resourceCulture);
            }
        }
        
        internal static string MSG_Is {
            get {
                return ResourceManager.GetString("MSG_Is", resourceCulture);
            }
        }
        
        internal static string MSG_ItWillTryConnect {
            get {
                return ResourceManager.GetString("MSG_ItWillTryConnect", resourceCulture);
            }
        }
        
        internal static string MSG_LiveUpdateError {
            get {
                return ResourceManager.GetString("MSG_LiveUpdateError", resourceCulture);
            }
        }
        
        internal static string MSG_MinutesNotBlank {
            get {
                return ResourceManager.GetString("MSG_MinutesNotBlank", resourceCulture);
            }
        }
        
        internal static string MSG_MinutesNotZero {
            get {
                return ResourceManager.GetString("MSG_MinutesNotZero", resourceCulture);
            }
        }
        
        internal static string MSG_NET_PROBLEM {
            get {
                return ResourceManager.GetString("MSG_NET_PROBLEM", resourceCulture);
            }
        }
        
        internal static string MSG_NET_PROBLEM_CONT {
            get {
                return ResourceManager.GetString("MSG_NET_PROBLEM_CONT", resourceCulture);
            }
        }
        
        internal static string MSG_NEW_SESSION {
            get {
                return ResourceManager.GetString("MSG_NEW_SESSION", resourceCulture);
            }
        }
        
        internal static string MSG_NO_DATA {
            get {
                return ResourceManager.GetString("MSG_NO_DATA", resourceCulture);
            }
        }
        
        internal static string MSG_NO_DEFAULT_PRN {
            get {
                return ResourceManager.GetString("MSG_NO_DEFAULT_PRN", resourceCulture);
            }
        }
        
        internal static string MSG_NO_RECORDS {
            get {
                return ResourceManager.GetString("MSG_NO_RECORDS", resourceCulture);
            }
        }
        
        internal static string MSG_NoRecordsFoundForTicket {
            get {
                return ResourceManager.GetString("MSG_NoRecordsFoundForTicket", resourceCulture);
            }
        }
        
        internal static string MSG_NumberofTicketsGreaterThanZero {
            get {
                return ResourceManager.GetString("MSG_NumberofTicketsGreaterThanZero", resourceCulture);
            }
        }
        
        internal static string MSG_NumberofTicketsNotBlank {
            get {
                return ResourceManager.GetString("MSG_NumberofTicketsNotBlank", resourceCulture);
            }
        }
        
        internal static string MSG_NumberofTicketsNumericValueOnly {
            get {
                return ResourceManager.GetString("MSG_NumberofTicketsNumericValueOnly", resourceCulture);
            }
        }
        
        internal static string MSG_PendingSessions {
            get {
                return ResourceManager.GetString("MSG_PendingSessions", resourceCulture);
            }
        }
        
        internal static string MSG_PermissionToAdd {
            get {
                return ResourceManager.GetString("MSG_PermissionToAdd", resourceCulture);
            }
        }
        
        internal static string MSG_PleaseAsk {
            get {
                return ResourceManager.GetString("MSG_PleaseAsk", resourceCulture);
            }
        }
        
        internal static string MSG_PostDiscountCredit {
            get {
                return ResourceManager.GetString("MSG_PostDiscountCredit", resourceCulture);
            }
        }
        
        internal static string MSG_PriceGreaterThanZero {
            get {
                return ResourceManager.GetString("MSG_PriceGreaterThanZero", resourceCulture);
            }
        }
        
        internal static string MSG_PriceNotBlank {
            get {
                return ResourceManager.GetString("MSG_PriceNotBlank", resourceCulture);
            }
        }
        
        internal static string MSG_PriceNumericValueOnly {
            get {
                return ResourceManager.GetString("MSG_PriceNumericValueOnly", resourceCulture);
            }
        }
        
        internal static string MSG_PriceTenDigits {
            get {
                return ResourceManager.GetString("MSG_PriceTenDigits", resourceCulture);
            }
        }
        
        internal static string MSG_PriceTwoDigitsAfterDecimal {
            get {
                return ResourceManager.GetString("MSG_PriceTwoDigitsAfterDecimal", resourceCulture);
            }
        }
        
        internal static string MSG_ReceiveMailer {
            get {
                return ResourceManager.GetString("MSG_ReceiveMailer", resourceCulture);
            }
        }
        
        internal static string MSG_SAVE_PDF {
            get {
                return ResourceManager.GetString("MSG_SAVE_PDF", resourceCulture);
            }
        }
        
        internal static string MSG_SAVE_PDF_SUCCESS {
            get {
                return ResourceManager.GetString("MSG_SAVE_PDF_SUCCESS", resourceCulture);
            }
        }
        
        internal static string MSG_SERVER_LOGIN {
            get {
                return ResourceManager.GetString("MSG_SERVER_LOGIN", resourceCulture);
            }
        }
        
        internal static string MSG_TerminalStartSession {
            get {
                return ResourceManager.GetString("MSG_TerminalStartSession", resourceCulture);
            }
        }
        
        internal static string MSG_TermsNCondition {
            get {
                return ResourceManager.GetString("MSG_TermsNCondition", resourceCulture);
            }
        }
        
        internal static string MSG_ThereHasBeenSomeError {
            get {
                return ResourceManager.GetString("MSG_ThereHasBeenSomeError", resourceCulture);
            }
        }
        
        internal static string MSG_ThereIsNoMembershipPackage {
            get {
                return ResourceManager.GetString("MSG_ThereIsNoMembershipPackage", resourceCulture);
            }
        }
        
        internal static string MSG_ThereIsNoPrePaidRatePlan {
            get {
                return ResourceManager.GetString("MSG_ThereIsNoPrePaidRatePlan", resourceCulture);
            }
        }
        
        internal static string MSG_ThereIsNoPrePaidRatePlanCreatedByAdmin {
            get {
                return ResourceManager.GetString("MSG_ThereIsNoPrePaidRatePlanCreatedByAdmin", resourceCulture);
            }
        }
        
        internal static string MSG_TicketAssignedSuccesfully {
            get {
                return ResourceManager.GetString("MSG_TicketAssignedSuccesfully", resourceCulture);
            }
        }
        
        internal static string MSG_TicketSessionActive {
            get {
                return ResourceManager.GetString("MSG_TicketSessionActive", resourceCulture);
            }
        }
        
        internal static string MSG_TIMER_SET {
            get {
                return ResourceManager.GetString("MSG_TIMER_SET", resourceCulture);
            }
        }
        
        internal static string MSG_ToEnter {
            get {
                return ResourceManager.GetString("MSG_ToEnter", resourceCulture);
            }
        }
        
        internal static string MSG_TOKEN_CANT_DELETE {
            get {
                return ResourceManager.GetString("MSG_TOKEN_CANT_DELETE", resourceCulture);
            }
        }
        
        internal static string MSG_TOKEN_NUMBER {
            get {
                return ResourceManager.GetString("MSG_TOKEN_NUMBER", resourceCulture);
            }
        }
        
        internal static string MSG_TokenNumber {
            get {
                return ResourceManager.GetString("MSG_TokenNumber", resourceCulture);
            }
        }
        
        internal static string MSG_TotalAmountTobeTaken {
            get {
                return ResourceManager.GetString("MSG_TotalAmountTobeTaken", resourceCulture);
            }
        }
        
        internal static string MSG_UNUSED_TOKEN {
            get {
                return ResourceManager.GetString("MSG_UNUSED_TOKEN", resourceCulture);
            }
        }
        
        internal static string MSG_UserSessionPending {
            get {
                return ResourceManager.GetString("MSG_UserSessionPending", resourceCulture);
            }
        }
        
        internal static string MSG_ViewHappyHours {
            get {
                return ResourceManager.GetString("MSG_ViewHappyHours", resourceCulture);
            }
        }
        
        internal static string MSG_WhileTakingScheduleBackup {
            get {
                return ResourceManager.GetString("MSG_WhileTakingScheduleBackup", resourceCulture);
            }
        }
        
        internal static string MSG_WIP {
            get {
                return ResourceManager.GetString("MSG_WIP", resourceCulture);
            }
        }
        
        internal static string MSG_YouDoNotHavePermission {
            get {
                return ResourceManager.GetString("MSG_YouDoNotHavePermission", resourceCulture);
            }
        }
        
        internal static string NameCanNotStartWithSpecialChar {
            get {
                return ResourceManager.GetString("NameCanNotStartWithSpecialChar", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap new_customer {
            get {
                object obj = ResourceManager.GetObject("new_customer", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string NewButton {
            get {
                return ResourceManager.GetString("NewButton", resourceCulture);
            }
        }
        
        internal static string NewRegisteredCustomer {
            get {
                return ResourceManager.GetString("NewRegisteredCustomer", resourceCulture);
            }
        }
        
        internal static string NewTerminalConnection {
            get {
                return ResourceManager.GetString("NewTerminalConnection", resourceCulture);
            }
        }
        
        internal static string NextButton {
            get {
                return ResourceManager.GetString("NextButton", resourceCulture);
            }
        }
        
        internal static string NoActiveTicket {
            get {
                return ResourceManager.GetString("NoActiveTicket", resourceCulture);
            }
        }
        
        internal static string NoDecimalPointInQuantity {
            get {
                return ResourceManager.GetString("NoDecimalPointInQuantity", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap NoImage {
            get {
                object obj = ResourceManager.GetObject("NoImage", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string NoInternetConnection {
            get {
                return ResourceManager.GetString("NoInternetConnection", resourceCulture);
            }
        }
        
        internal static string NonNegativeNumericValueOnly {
            get {
                return ResourceManager.GetString("NonNegativeNumericValueOnly", resourceCulture);
            }
        }
        
        internal static string NoPrinterDetails {
            get {
                return ResourceManager.GetString("NoPrinterDetails", resourceCulture);
            }
        }
        
        internal static string NoRecordFound {
            get {
                return ResourceManager.GetString("NoRecordFound", resourceCulture);
            }
        }
        
        internal static string NoRecordsFound {
            get {
                return ResourceManager.GetString("NoRecordsFound", resourceCulture);
            }
        }
        
        internal static string NoRecordsFoundForOthers {
            get {
                return ResourceManager.GetString("NoRecordsFoundForOthers", resourceCulture);
            }
        }
        
        internal static string NoRecordsFoundInLocal {
            get {
                return ResourceManager.GetString("NoRecordsFoundInLocal", resourceCulture);
            }
        }
        
        internal static string NoSuchUser {
            get {
                return ResourceManager.GetString("NoSuchUser", resourceCulture);
            }
        }
        
        internal static string NoteValidation {
            get {
                return ResourceManager.GetString("NoteValidation", resourceCulture);
            }
        }
    }
}

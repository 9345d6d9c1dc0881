namespace CCMUI.Properties {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    internal partial class Resources {

        internal static string BlockWebsite {
            get {
                return ResourceManager.GetString("BlockWebsite", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap BlockWebsites {
            get {
                object obj = ResourceManager.GetObject("BlockWebsites", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string BLoginIDAvailable {
            get {
                return ResourceManager.GetString("BLoginIDAvailable", resourceCulture);
            }
        }
        
        internal static string BLoginIdNotAvailable {
            get {
                return ResourceManager.GetString("BLoginIdNotAvailable", resourceCulture);
            }
        }
        
        internal static string BLoginIdNotExists {
            get {
                return ResourceManager.GetString("BLoginIdNotExists", resourceCulture);
            }
        }
        
        internal static string BMemberNotReLogin {
            get {
                return ResourceManager.GetString("BMemberNotReLogin", resourceCulture);
            }
        }
        
        internal static string BNoActivePackage {
            get {
                return ResourceManager.GetString("BNoActivePackage", resourceCulture);
            }
        }
        
        internal static string BNoMembershipPackage {
            get {
                return ResourceManager.GetString("BNoMembershipPackage", resourceCulture);
            }
        }
        
        internal static string BPackageExpired {
            get {
                return ResourceManager.GetString("BPackageExpired", resourceCulture);
            }
        }
        
        internal static string BPackageHoursExpired {
            get {
                return ResourceManager.GetString("BPackageHoursExpired", resourceCulture);
            }
        }
        
        internal static string BPreviousBillPending {
            get {
                return ResourceManager.GetString("BPreviousBillPending", resourceCulture);
            }
        }
        
        internal static string BRatePlanNotSet {
            get {
                return ResourceManager.GetString("BRatePlanNotSet", resourceCulture);
            }
        }
        
        internal static string BRegistrationNotCompleted {
            get {
                return ResourceManager.GetString("BRegistrationNotCompleted", resourceCulture);
            }
        }
        
        internal static string BRegNotCompleted {
            get {
                return ResourceManager.GetString("BRegNotCompleted", resourceCulture);
            }
        }
        
        internal static string BTempLoginId {
            get {
                return ResourceManager.GetString("BTempLoginId", resourceCulture);
            }
        }
        
        internal static string btnNext {
            get {
                return ResourceManager.GetString("btnNext", resourceCulture);
            }
        }
        
        internal static string BUnAuthorizedLogin {
            get {
                return ResourceManager.GetString("BUnAuthorizedLogin", resourceCulture);
            }
        }
        
        internal static string BuyPackage {
            get {
                return ResourceManager.GetString("BuyPackage", resourceCulture);
            }
        }
        
        internal static string BuyPackageButton {
            get {
                return ResourceManager.GetString("BuyPackageButton", resourceCulture);
            }
        }
        
        internal static string BuyPackageButtonRegisterUser {
            get {
                return ResourceManager.GetString("BuyPackageButtonRegisterUser", resourceCulture);
            }
        }
        
        internal static string BuyPackageNoCustomerId {
            get {
                return ResourceManager.GetString("BuyPackageNoCustomerId", resourceCulture);
            }
        }
        
        internal static string BuyPackageValidation {
            get {
                return ResourceManager.GetString("BuyPackageValidation", resourceCulture);
            }
        }
        
        internal static string BViewPausedJobDeleteError {
            get {
                return ResourceManager.GetString("BViewPausedJobDeleteError", resourceCulture);
            }
        }
        
        internal static string BViewPausedJobPrintError {
            get {
                return ResourceManager.GetString("BViewPausedJobPrintError", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap C_with_suit_contact_details {
            get {
                object obj = ResourceManager.GetObject("C_with_suit_contact_details", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Icon C2R_ICON {
            get {
                object obj = ResourceManager.GetObject("C2R_ICON", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        internal static string CafeActivationUnknownError {
            get {
                return ResourceManager.GetString("CafeActivationUnknownError", resourceCulture);
            }
        }
        
        internal static string CafeAddress {
            get {
                return ResourceManager.GetString("CafeAddress", resourceCulture);
            }
        }
        
        internal static string CafeCodeActivationCanNotComplete {
            get {
                return ResourceManager.GetString("CafeCodeActivationCanNotComplete", resourceCulture);
            }
        }
        
        internal static string CafeCodeBlank {
            get {
                return ResourceManager.GetString("CafeCodeBlank", resourceCulture);
            }
        }
        
        internal static string CafeCodeDeleted {
            get {
                return ResourceManager.GetString("CafeCodeDeleted", resourceCulture);
            }
        }
        
        internal static string CafeCodeEnterIsInvalid {
            get {
                return ResourceManager.GetString("CafeCodeEnterIsInvalid", resourceCulture);
            }
        }
        
        internal static string CafeCodeLabel {
            get {
                return ResourceManager.GetString("CafeCodeLabel", resourceCulture);
            }
        }
        
        internal static string CafeDeleted {
            get {
                return ResourceManager.GetString("CafeDeleted", resourceCulture);
            }
        }
        
        internal static string CAFEISOPTED {
            get {
                return ResourceManager.GetString("CAFEISOPTED", resourceCulture);
            }
        }
        
        internal static string CafeKeyActivation {
            get {
                return ResourceManager.GetString("CafeKeyActivation", resourceCulture);
            }
        }
        
        internal static string CafeKeyActivationC2R {
            get {
                return ResourceManager.GetString("CafeKeyActivationC2R", resourceCulture);
            }
        }
        
        internal static string CafeManagerSuccessfullyActivated {
            get {
                return ResourceManager.GetString("CafeManagerSuccessfullyActivated", resourceCulture);
            }
        }
        
        internal static string CafeManagerSuccessfullyActivatedC2R {
            get {
                return ResourceManager.GetString("CafeManagerSuccessfullyActivatedC2R", resourceCulture);
            }
        }
        
        internal static string CafeNameCanNotBeBlank {
            get {
                return ResourceManager.GetString("CafeNameCanNotBeBlank", resourceCulture);
            }
        }
        
        internal static string CafeNameValidation {
            get {
                return ResourceManager.GetString("CafeNameValidation", resourceCulture);
            }
        }
        
        internal static string CafeRegistartionFailed {
            get {
                return ResourceManager.GetString("CafeRegistartionFailed", resourceCulture);
            }
        }
        
        internal static string CafeRegistartionSucessfull {
            get {
                return ResourceManager.GetString("CafeRegistartionSucessfull", resourceCulture);
            }
        }
        
        internal static string CafeRegister {
            get {
                return ResourceManager.GetString("CafeRegister", resourceCulture);
            }
        }
        
        internal static string CancelButtonClick {
            get {
                return ResourceManager.GetString("CancelButtonClick", resourceCulture);
            }
        }
        
        internal static string CanNotChangeLangugeSettings {
            get {
                return ResourceManager.GetString("CanNotChangeLangugeSettings", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap CCMLiveUpdate {
            get {
                object obj = ResourceManager.GetObject("CCMLiveUpdate", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string ChangeGuestRatePlan {
            get {
                return ResourceManager.GetString("ChangeGuestRatePlan", resourceCulture);
            }
        }
        
        internal static string ChangeNothing {
            get {
                return ResourceManager.GetString("ChangeNothing", resourceCulture);
            }
        }
        
        internal static string ChangeNothingAllTerminal {
            get {
                return ResourceManager.GetString("ChangeNothingAllTerminal", resourceCulture);
            }
        }
        
        internal static string ChangePulseTimeForMemberRatePlan {
            get {
                return ResourceManager.GetString("ChangePulseTimeForMemberRatePlan", resourceCulture);
            }
        }
        
        internal static string ChangeResolution {
            get {
                return ResourceManager.GetString("ChangeResolution", resourceCulture);
            }
        }
        
        internal static string ChangeServerSide {
            get {
                return ResourceManager.GetString("ChangeServerSide", resourceCulture);
            }
        }
        
        internal static string ChangeSessionStatus {
            get {
                return ResourceManager.GetString("ChangeSessionStatus", resourceCulture);
            }
        }
        
        internal static string ChangeURLType {
            get {
                return ResourceManager.GetString("ChangeURLType", resourceCulture);
            }
        }
        
        internal static string ChechValuesCostQuantity {
            get {
                return ResourceManager.GetString("ChechValuesCostQuantity", resourceCulture);
            }
        }
        
        internal static string CheckInternetConnection {
            get {
                return ResourceManager.GetString("CheckInternetConnection", resourceCulture);
            }
        }
        
        internal static string CityBlank {
            get {
                return ResourceManager.GetString("CityBlank", resourceCulture);
            }
        }
        
        internal static string ClientConnected {
            get {
                return ResourceManager.GetString("ClientConnected", resourceCulture);
            }
        }
        
        internal static string ClientDisconnected {
            get {
                return ResourceManager.GetString("ClientDisconnected", resourceCulture);
            }
        }
        
        internal static string ClientDisconnectedSessionRunning {
            get {
                return ResourceManager.GetString("ClientDisconnectedSessionRunning", resourceCulture);
            }
        }
        
        internal static string ClientLogin {
            get {
                return ResourceManager.GetString("ClientLogin", resourceCulture);
            }
        }
        
        internal static string ClientLogout {
            get {
                return ResourceManager.GetString("ClientLogout", resourceCulture);
            }
        }
        
        internal static string ClientReconnected {
            get {
                return ResourceManager.GetString("ClientReconnected", resourceCulture);
            }
        }
        
        internal static string ClientVersionUpdate41 {
            get {
                return ResourceManager.GetString("ClientVersionUpdate41", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap Ralnovio_logo1 {
            get {
                object obj = ResourceManager.GetObject("Ralnovio_logo1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string RALNOVIOCyberCafeManager {
            get {
                return ResourceManager.GetString("RALNOVIOCyberCafeManager", resourceCulture);
            }
        }
        
        internal static string RALNOVIOSupportTeam {
            get {
                return ResourceManager.GetString("RALNOVIOSupportTeam", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap close_session {
            get {
                object obj = ResourceManager.GetObject("close_session", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string CloseCafeClientReports {
            get {
                return ResourceManager.GetString("CloseCafeClientReports", resourceCulture);
            }
        }
        
        internal static string CloseSessionBeforeregistration {
            get {
                return ResourceManager.GetString("CloseSessionBeforeregistration", resourceCulture);
            }
        }
        
        internal static string CloseSessionConfirmation {
            get {
                return ResourceManager.GetString("CloseSessionConfirmation", resourceCulture);
            }
        }
        
        internal static string CloseSessionText {
            get {
                return ResourceManager.GetString("CloseSessionText", resourceCulture);
            }
        }
        
        internal static string CloseSessionValidation {
            get {
                return ResourceManager.GetString("CloseSessionValidation", resourceCulture);
            }
        }
        
        internal static string CloseToken_Mini {
            get {
                return ResourceManager.GetString("CloseToken_Mini", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap CollectionReport {
            get {
                object obj = ResourceManager.GetObject("CollectionReport", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string CollectionReports {
            get {
                return ResourceManager.GetString("CollectionReports", resourceCulture);
            }
        }
        
        internal static string ConfirmationForLiveSupport {
            get {
                return ResourceManager.GetString("ConfirmationForLiveSupport", resourceCulture);
            }
        }
        
        internal static string ConfirmCloseAllCafeClientsAllTerminals {
            get {
                return ResourceManager.GetString("ConfirmCloseAllCafeClientsAllTerminals", resourceCulture);
            }
        }
        
        internal static string ConfirmCloseCCM {
            get {
                return ResourceManager.GetString("ConfirmCloseCCM", resourceCulture);
            }
        }
        
        internal static string ConfirmCloseTerminal {
            get {
                return ResourceManager.GetString("ConfirmCloseTerminal", resourceCulture);
            }
        }
        
        internal static string ConfirmDeleteAllRecord {
            get {
                return ResourceManager.GetString("ConfirmDeleteAllRecord", resourceCulture);
            }
        }
        
        internal static string ConfirmDeleteRecord {
            get {
                return ResourceManager.GetString("ConfirmDeleteRecord", resourceCulture);
            }
        }
        
        internal static string ConfirmDeleteTerminal {
            get {
                return ResourceManager.GetString("ConfirmDeleteTerminal", resourceCulture);
            }
        }
        
        internal static string ConfirmLogout {
            get {
                return ResourceManager.GetString("ConfirmLogout", resourceCulture);
            }
        }
        
        internal static string ConfirmRestartAllTerminals {
            get {
                return ResourceManager.GetString("ConfirmRestartAllTerminals", resourceCulture);
            }
        }
        
        internal static string ConfirmRestartTerminal {
            get {
                return ResourceManager.GetString("ConfirmRestartTerminal", resourceCulture);
            }
        }
        
        internal static string ConfirmShutDownAllTerminals {
            get {
                return ResourceManager.GetString("ConfirmShutDownAllTerminals", resourceCulture);
            }
        }
        
        internal static string ConfirmShutDownTerminal {
            get {
                return ResourceManager.GetString("ConfirmShutDownTerminal", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap Contact_C2R {
            get {
                object obj = ResourceManager.GetObject("Contact_C2R", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap CONTACT_US {
            get {
                object obj = ResourceManager.GetObject("CONTACT_US", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string ContactNumberSearchMinLength {
            get {
                return ResourceManager.GetString("ContactNumberSearchMinLength", resourceCulture);
            }
        }
        
        internal static string ContactUs {
            get {
                return ResourceManager.GetString("ContactUs", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap contactus_helpline {
            get {
                object obj = ResourceManager.GetObject("contactus_helpline", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string ConverttoMember {
            get {
                return ResourceManager.GetString("ConverttoMember", resourceCulture);
            }
        }
        
        internal static string convertToMemberMenuItem {
            get {
                return ResourceManager.GetString("convertToMemberMenuItem", resourceCulture);
            }
        }
        
        internal static string CorrectPinCode {
            get {
                return ResourceManager.GetString("CorrectPinCode", resourceCulture);
            }
        }
        
        internal static string CountryCanNotBeBlank {
            get {
                return ResourceManager.GetString("CountryCanNotBeBlank", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap Credit {
            get {
                object obj = ResourceManager.GetObject("Credit", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap credit_report_C2R {
            get {
                object obj = ResourceManager.GetObject("credit_report_C2R", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap CreditDiscount {
            get {
                object obj = ResourceManager.GetObject("CreditDiscount", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string CreditGreaterThanZero {
            get {
                return ResourceManager.GetString("CreditGreaterThanZero", resourceCulture);
            }
        }
        
        internal static string CreditTenDigits {
            get {
                return ResourceManager.GetString("CreditTenDigits", resourceCulture);
            }
        }
        
        internal static string CSMFilenotfound {
            get {
                return ResourceManager.GetString("CSMFilenotfound", resourceCulture);
            }
        }
        
        internal static string CSMMessageCaption {
            get {
                return ResourceManager.GetString("CSMMessageCaption", resourceCulture);
            }
        }
        
        internal static string CSMopenerror {
            get {
                return ResourceManager.GetString("CSMopenerror", resourceCulture);
            }
        }
        
        internal static string CurrentDateMessage {
            get {
                return ResourceManager.GetString("CurrentDateMessage", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap customer_detail_report {
            get {
                object obj = ResourceManager.GetObject("customer_detail_report", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string CustomerDetailReport {
            get {
                return ResourceManager.GetString("CustomerDetailReport", resourceCulture);
            }
        }
        
        internal static string CustomerEmailValidation {
            get {
                return ResourceManager.GetString("CustomerEmailValidation", resourceCulture);
            }
        }
        
        internal static string CustomerExistsLocally {
            get {
                return ResourceManager.GetString("CustomerExistsLocally", resourceCulture);
            }
        }
        
        internal static string CustomerHistoryReport {
            get {
                return ResourceManager.GetString("CustomerHistoryReport", resourceCulture);
            }
        }
        
        internal static string CustomerList {
            get {
                return ResourceManager.GetString("CustomerList", resourceCulture);
            }
        }
        
        internal static string CustomerLogin {
            get {
                return ResourceManager.GetString("CustomerLogin", resourceCulture);
            }
        }
        
        internal static string CustomerLoginIDMinLength {
            get {
                return ResourceManager.GetString("CustomerLoginIDMinLength", resourceCulture);
            }
        }
        
        internal static string CustomerLoginNotSent {
            get {
                return ResourceManager.GetString("CustomerLoginNotSent", resourceCulture);
            }
        }
        
        internal static string CustomerLoginTerminalNotIdle {
            get {
                return ResourceManager.GetString("CustomerLoginTerminalNotIdle", resourceCulture);
            }
        }
        
        internal static string CustomerNameLabel {
            get {
                return ResourceManager.GetString("CustomerNameLabel", resourceCulture);
            }
        }
        
        internal static string CustomerNameMinLength {
            get {
                return ResourceManager.GetString("CustomerNameMinLength", resourceCulture);
            }
        }
        
        internal static string CustomerPhoneValidation {
            get {
                return ResourceManager.GetString("CustomerPhoneValidation", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap CustomerRegistration {
            get {
                object obj = ResourceManager.GetObject("CustomerRegistration", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string CustomerSearchCount {
            get {
                return ResourceManager.GetString("CustomerSearchCount", resourceCulture);
            }
        }
        
        internal static string CustomerSessionActiveClosed {
            get {
                return ResourceManager.GetString("CustomerSessionActiveClosed", resourceCulture);
            }
        }
        
        internal static string CustomerSessionActiveDelete {
            get {
                return ResourceManager.GetString("CustomerSessionActiveDelete", resourceCulture);
            }
        }
        
        internal static string CustomerSessionActiveRestarted {
            get {
                return ResourceManager.GetString("CustomerSessionActiveRestarted", resourceCulture);
            }
        }
        
        internal static string CustomerSessionActiveShutdown {
            get {
                return ResourceManager.GetString("CustomerSessionActiveShutdown", resourceCulture);
            }
        }
        
        internal static string CustomerTypeLabel {
            get {
                return ResourceManager.GetString("CustomerTypeLabel", resourceCulture);
            }
        }
        
        internal static string CyberCafeManager {
            get {
                return ResourceManager.GetString("CyberCafeManager", resourceCulture);
            }
        }
        
        internal static string CyberCafeValidation {
            get {
                return ResourceManager.GetString("CyberCafeValidation", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap daily_register_report {
            get {
                object obj = ResourceManager.GetObject("daily_register_report", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap DailyRegisterReport {
            get {
                object obj = ResourceManager.GetObject("DailyRegisterReport", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string DailyRegisterReports {
            get {
                return ResourceManager.GetString("DailyRegisterReports", resourceCulture);
            }
        }
        
        internal static string DateDiffLT7 {
            get {
                return ResourceManager.GetString("DateDiffLT7", resourceCulture);
            }
        }
        
        internal static string DateEnterErrorMesssge {
            get {
                return ResourceManager.GetString("DateEnterErrorMesssge", resourceCulture);
            }
        }
        
        internal static string DateFormat {
            get {
                return ResourceManager.GetString("DateFormat", resourceCulture);
            }
        }
        
        internal static string DateMonthFormat {
            get {
                return ResourceManager.GetString("DateMonthFormat", resourceCulture);
            }
        }
        
        internal static string DateTimeCustomFormat {
            get {
                return ResourceManager.GetString("DateTimeCustomFormat", resourceCulture);
            }
        }
        
        internal static string daySelection {
            get {
                return ResourceManager.GetString("daySelection", resourceCulture);
            }
        }
        
        internal static string Delete {
            get {
                return ResourceManager.GetString("Delete", resourceCulture);
            }
        }
        
        internal static string DeleteCustomer {
            get {
                return ResourceManager.GetString("DeleteCustomer", resourceCulture);
            }
        }
        
        internal static string DeletedPrintJobsReport {
            get {
                return ResourceManager.GetString("DeletedPrintJobsReport", resourceCulture);
            }
        }
        
        internal static string DeleteItem {
            get {
                return ResourceManager.GetString("DeleteItem", resourceCulture);
            }
        }
        
        internal static string DeletePrinterItem {
            get {
                return ResourceManager.GetString("DeletePrinterItem", resourceCulture);
            }
        }
        
        internal static string DeleteTerminalIdleCheck {
            get {
                return ResourceManager.GetString("DeleteTerminalIdleCheck", resourceCulture);
            }
        }
        
        internal static string DeleteUnusedSessionID {
            get {
                return ResourceManager.GetString("DeleteUnusedSessionID", resourceCulture);
            }
        }
        
        internal static string DeleteUser {
            get {
                return ResourceManager.GetString("DeleteUser", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap detailed_help {
            get {
                object obj = ResourceManager.GetObject("detailed_help", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string DetailsOfProduct {
            get {
                return ResourceManager.GetString("DetailsOfProduct", resourceCulture);
            }
        }
        
        internal static string DetailsOfService {
            get {
                return ResourceManager.GetString("DetailsOfService", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap discount_report {
            get {
                object obj = ResourceManager.GetObject("discount_report", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string DiscountTenDigits {
            get {
                return ResourceManager.GetString("DiscountTenDigits", resourceCulture);
            }
        }
        
        internal static string DoNotDeleteAdministratorUser {
            get {
                return ResourceManager.GetString("DoNotDeleteAdministratorUser", resourceCulture);
            }
        }
        
        internal static string DoNotDeleteAvailablePlan {
            get {
                return ResourceManager.GetString("DoNotDeleteAvailablePlan", resourceCulture);
            }
        }
        
        internal static string DoNotDeleteCustomerFromCustomerSession {
            get {
                return ResourceManager.GetString("DoNotDeleteCustomerFromCustomerSession", resourceCulture);
            }
        }
        
        internal static string DoNotDeleteCustomerFromInvoice {
            get {
                return ResourceManager.GetString("DoNotDeleteCustomerFromInvoice", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap DownArrow {
            get {
                object obj = ResourceManager.GetObject("DownArrow", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap DownArrowNew {
            get {
                object obj = ResourceManager.GetObject("DownArrowNew", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap DownloadColumn {
            get {
                object obj = ResourceManager.GetObject("DownloadColumn", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap DownloadColumn_Arabic {
            get {
                object obj = ResourceManager.GetObject("DownloadColumn_Arabic", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap DownloadColumn_Indonesian {
            get {
                object obj = ResourceManager.GetObject("DownloadColumn_Indonesian", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap DownloadColumn_Portugal {
            get {
                object obj = ResourceManager.GetObject("DownloadColumn_Portugal", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap DownloadColumn_Russia {
            get {
                object obj = ResourceManager.GetObject("DownloadColumn_Russia", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap DownloadColumn_Spanish {
            get {
                object obj = ResourceManager.GetObject("DownloadColumn_Spanish", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string DownloadingProblem {
            get {
                return ResourceManager.GetString("DownloadingProblem", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap DownloadManual {
            get {
                object obj = ResourceManager.GetObject("DownloadManual", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap DownloadQuickStartGuide {
            get {
                object obj = ResourceManager.GetObject("DownloadQuickStartGuide", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string DuplicateTerminalNameInfo {
            get {
                return ResourceManager.GetString("DuplicateTerminalNameInfo", resourceCulture);
            }
        }
        
        internal static string DuplicateURL {
            get {
                return ResourceManager.GetString("DuplicateURL", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap EasyCustomerRe_login {
            get {
                object obj = ResourceManager.GetObject("EasyCustomerRe_login", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string EditEmployeeFormName {
            get {
                return ResourceManager.GetString("EditEmployeeFormName", resourceCulture);
            }
        }
        
        internal static string EditProduct {
            get {
                return ResourceManager.GetString("EditProduct", resourceCulture);
            }
        }
        
        internal static string EditProductOrService {
            get {
                return ResourceManager.GetString("EditProductOrService", resourceCulture);
            }
        }
        
        internal static string EditService {
            get {
                return ResourceManager.GetString("EditService", resourceCulture);
            }
        }
        
        internal static string EditUser {
            get {
                return ResourceManager.GetString("EditUser", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap email {
            get {
                object obj = ResourceManager.GetObject("email", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string EmployeeIdNumericField {
            get {
                return ResourceManager.GetString("EmployeeIdNumericField", resourceCulture);
            }
        }
        
        internal static string EmployeeText {
            get {
                return ResourceManager.GetString("EmployeeText", resourceCulture);
            }
        }
        
        internal static string EnablePrintManagerOnPrinterTextC2R {
            get {
                return ResourceManager.GetString("EnablePrintManagerOnPrinterTextC2R", resourceCulture);
            }
        }
        
        internal static string EndDateGTStartDate {
            get {
                return ResourceManager.GetString("EndDateGTStartDate", resourceCulture);
            }
        }
        
        internal static string EndsWithExtensionNoBlank {
            get {
                return ResourceManager.GetString("EndsWithExtensionNoBlank", resourceCulture);
            }
        }
        
        internal static string EndsWithURLNotBlanck {
            get {
                return ResourceManager.GetString("EndsWithURLNotBlanck", resourceCulture);
            }
        }
        
        internal static string EndTimeLabel {
            get {
                return ResourceManager.GetString("EndTimeLabel", resourceCulture);
            }
        }
        
        internal static string EnterCafeAddress {
            get {
                return ResourceManager.GetString("EnterCafeAddress", resourceCulture);
            }
        }
        
        internal static string EnterCustomer {
            get {
                return ResourceManager.GetString("EnterCustomer", resourceCulture);
            }
        }
        
        internal static string EnterItemsIntoAddSales {
            get {
                return ResourceManager.GetString("EnterItemsIntoAddSales", resourceCulture);
            }
        }
        
        internal static string EnterLessThan256Terminals {
            get {
                return ResourceManager.GetString("EnterLessThan256Terminals", resourceCulture);
            }
        }
        
        internal static string EnterNumbersOnlyInDuration {
            get {
                return ResourceManager.GetString("EnterNumbersOnlyInDuration", resourceCulture);
            }
        }
        
        internal static string EnterNumbersOnlyInMinutes {
            get {
                return ResourceManager.GetString("EnterNumbersOnlyInMinutes", resourceCulture);
            }
        }
        
        internal static string EnterNumericToken {
            get {
                return ResourceManager.GetString("EnterNumericToken", resourceCulture);
            }
        }
        
        internal static string EnterOnlyCharInFirstName {
            get {
                return ResourceManager.GetString("EnterOnlyCharInFirstName", resourceCulture);
            }
        }
        
        internal static string EnterOnlyCharInLastName {
            get {
                return ResourceManager.GetString("EnterOnlyCharInLastName", resourceCulture);
            }
        }
        
        internal static string EnterQuantityInOnly {
            get {
                return ResourceManager.GetString("EnterQuantityInOnly", resourceCulture);
            }
        }
        
        internal static string EntersNumbersOnlyExpiryDaysField {
            get {
                return ResourceManager.GetString("EntersNumbersOnlyExpiryDaysField", resourceCulture);
            }
        }
        
        internal static string EntersNumbersOnlyInValidityDays {
            get {
                return ResourceManager.GetString("EntersNumbersOnlyInValidityDays", resourceCulture);
            }
        }
        
        internal static string EnterThreeChar {
            get {
                return ResourceManager.GetString("EnterThreeChar", resourceCulture);
            }
        }
        
        internal static string EnterToken {
            get {
                return ResourceManager.GetString("EnterToken", resourceCulture);
            }
        }
        
        internal static string ExactMatchMin2Char {
            get {
                return ResourceManager.GetString("ExactMatchMin2Char", resourceCulture);
            }
        }
        
        internal static string ExactMatchMinEXt2Char {
            get {
                return ResourceManager.GetString("ExactMatchMinEXt2Char", resourceCulture);
            }
        }
        
        internal static string ExactMatchURLNotBlanck {
            get {
                return ResourceManager.GetString("ExactMatchURLNotBlanck", resourceCulture);
            }
        }
        
        internal static string ExpiryDaysTextBox {
            get {
                return ResourceManager.GetString("ExpiryDaysTextBox", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap export_customer_details_to_excel {
            get {
                object obj = ResourceManager.GetObject("export_customer_details_to_excel", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string ExtendedTimeLabel {
            get {
                return ResourceManager.GetString("ExtendedTimeLabel", resourceCulture);
            }
        }
        
        internal static string ExtendLogoutMenuItem {
            get {
                return ResourceManager.GetString("ExtendLogoutMenuItem", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap FAQ {
            get {
                object obj = ResourceManager.GetObject("FAQ", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
    }
}

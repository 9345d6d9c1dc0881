namespace CCMUI.Properties {
    internal partial class Resources {
        
        internal static System.Drawing.Bitmap notice_board {
            get {
                object obj = ResourceManager.GetObject("notice_board", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap NoticeBoard {
            get {
                object obj = ResourceManager.GetObject("NoticeBoard", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string NoTicketsAvaliable {
            get {
                return ResourceManager.GetString("NoTicketsAvaliable", resourceCulture);
            }
        }

        internal static string NoZeroTerminalCount {
            get {
                return ResourceManager.GetString("NoZeroTerminalCount", resourceCulture);
            }
        }

        internal static string NumbersOnlyInCreditField {
            get {
                return ResourceManager.GetString("NumbersOnlyInCreditField", resourceCulture);
            }
        }

        internal static string NumbersOnlyInDiscountField {
            get {
                return ResourceManager.GetString("NumbersOnlyInDiscountField", resourceCulture);
            }
        }

        internal static string NumericAmount {
            get {
                return ResourceManager.GetString("NumericAmount", resourceCulture);
            }
        }

        internal static string NumericCredit {
            get {
                return ResourceManager.GetString("NumericCredit", resourceCulture);
            }
        }

        internal static string NumericOnlyInSession {
            get {
                return ResourceManager.GetString("NumericOnlyInSession", resourceCulture);
            }
        }

        internal static string NumericOnlyMinutesAndDays {
            get {
                return ResourceManager.GetString("NumericOnlyMinutesAndDays", resourceCulture);
            }
        }

        internal static string NumericOtherProduct {
            get {
                return ResourceManager.GetString("NumericOtherProduct", resourceCulture);
            }
        }

        internal static string NumericValueOnly {
            get {
                return ResourceManager.GetString("NumericValueOnly", resourceCulture);
            }
        }

        internal static string OldTerminalNotContacted {
            get {
                return ResourceManager.GetString("OldTerminalNotContacted", resourceCulture);
            }
        }

        internal static string OnlineHelp {
            get {
                return ResourceManager.GetString("OnlineHelp", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap open_session {
            get {
                object obj = ResourceManager.GetObject("open_session", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static string OpenSession_Mini {
            get {
                return ResourceManager.GetString("OpenSession_Mini", resourceCulture);
            }
        }

        internal static string OpenSessionValidation {
            get {
                return ResourceManager.GetString("OpenSessionValidation", resourceCulture);
            }
        }

        internal static string OpenTokenCloseAllConfirmation {
            get {
                return ResourceManager.GetString("OpenTokenCloseAllConfirmation", resourceCulture);
            }
        }

        internal static string OpenTokenDetails_Mini {
            get {
                return ResourceManager.GetString("OpenTokenDetails_Mini", resourceCulture);
            }
        }

        internal static string OpenTokenPauseAllConfirmation {
            get {
                return ResourceManager.GetString("OpenTokenPauseAllConfirmation", resourceCulture);
            }
        }

        internal static string OpenTokenPauseConfirmation {
            get {
                return ResourceManager.GetString("OpenTokenPauseConfirmation", resourceCulture);
            }
        }

        internal static string OpenTokenSelectedClose {
            get {
                return ResourceManager.GetString("OpenTokenSelectedClose", resourceCulture);
            }
        }

        internal static string OpenTokenSelectedPause {
            get {
                return ResourceManager.GetString("OpenTokenSelectedPause", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap other_product_report {
            get {
                object obj = ResourceManager.GetObject("other_product_report", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static string OtherCityBlank {
            get {
                return ResourceManager.GetString("OtherCityBlank", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap OtherProduct {
            get {
                object obj = ResourceManager.GetObject("OtherProduct", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static string OtherProductGreaterThanZero {
            get {
                return ResourceManager.GetString("OtherProductGreaterThanZero", resourceCulture);
            }
        }

        internal static string OtherProductSelection {
            get {
                return ResourceManager.GetString("OtherProductSelection", resourceCulture);
            }
        }

        internal static string Others {
            get {
                return ResourceManager.GetString("Others", resourceCulture);
            }
        }

        internal static string OutputLabel {
            get {
                return ResourceManager.GetString("OutputLabel", resourceCulture);
            }
        }

        internal static string OwnerAddress1Blank {
            get {
                return ResourceManager.GetString("OwnerAddress1Blank", resourceCulture);
            }
        }

        internal static string OwnerAlternateEmailIDInValid {
            get {
                return ResourceManager.GetString("OwnerAlternateEmailIDInValid", resourceCulture);
            }
        }

        internal static string OwnerEmailIDBlank {
            get {
                return ResourceManager.GetString("OwnerEmailIDBlank", resourceCulture);
            }
        }

        internal static string OwnerEmailIDInValid {
            get {
                return ResourceManager.GetString("OwnerEmailIDInValid", resourceCulture);
            }
        }

        internal static string OwnerFirstNameBlank {
            get {
                return ResourceManager.GetString("OwnerFirstNameBlank", resourceCulture);
            }
        }

        internal static string OwnerLastNameBlank {
            get {
                return ResourceManager.GetString("OwnerLastNameBlank", resourceCulture);
            }
        }

        internal static string OwnerPassword {
            get {
                return ResourceManager.GetString("OwnerPassword", resourceCulture);
            }
        }

        internal static string PackageExpiresInValueLabel {
            get {
                return ResourceManager.GetString("PackageExpiresInValueLabel", resourceCulture);
            }
        }

        internal static string PackageRenewalDays {
            get {
                return ResourceManager.GetString("PackageRenewalDays", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap Password_key_image {
            get {
                object obj = ResourceManager.GetObject("Password_key_image", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static string Passwordactivated {
            get {
                return ResourceManager.GetString("Passwordactivated", resourceCulture);
            }
        }

        internal static string PasswordDisabled {
            get {
                return ResourceManager.GetString("PasswordDisabled", resourceCulture);
            }
        }

        internal static string PasswordDoesNotMatch {
            get {
                return ResourceManager.GetString("PasswordDoesNotMatch", resourceCulture);
            }
        }

        internal static string PasswordMustAphanumeric {
            get {
                return ResourceManager.GetString("PasswordMustAphanumeric", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap pause_session {
            get {
                object obj = ResourceManager.GetObject("pause_session", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap pause_session1 {
            get {
                object obj = ResourceManager.GetObject("pause_session1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static string PauseSession_Mini {
            get {
                return ResourceManager.GetString("PauseSession_Mini", resourceCulture);
            }
        }

        internal static string PauseSessionValidation {
            get {
                return ResourceManager.GetString("PauseSessionValidation", resourceCulture);
            }
        }

        internal static string PayButton {
            get {
                return ResourceManager.GetString("PayButton", resourceCulture);
            }
        }

        internal static string PCUsageDateLessThanCurrentDate {
            get {
                return ResourceManager.GetString("PCUsageDateLessThanCurrentDate", resourceCulture);
            }
        }

        internal static string PCUsageReport {
            get {
                return ResourceManager.GetString("PCUsageReport", resourceCulture);
            }
        }

        internal static string PincodeBlank {
            get {
                return ResourceManager.GetString("PincodeBlank", resourceCulture);
            }
        }

        internal static string PincodeNumber {
            get {
                return ResourceManager.GetString("PincodeNumber", resourceCulture);
            }
        }

        internal static string Post_ConfirmDeleteCreditAmount {
            get {
                return ResourceManager.GetString("Post_ConfirmDeleteCreditAmount", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap PowerSave {
            get {
                object obj = ResourceManager.GetObject("PowerSave", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static string Pre_ConfirmDeleteCreditAmount {
            get {
                return ResourceManager.GetString("Pre_ConfirmDeleteCreditAmount", resourceCulture);
            }
        }

        internal static string PrePaidMemberHistory {
            get {
                return ResourceManager.GetString("PrePaidMemberHistory", resourceCulture);
            }
        }

        internal static string PrePaidMemberList {
            get {
                return ResourceManager.GetString("PrePaidMemberList", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap presentation {
            get {
                object obj = ResourceManager.GetObject("presentation", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Print_Manager {
            get {
                object obj = ResourceManager.GetObject("Print_Manager", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static string PrintedOnDateMessage {
            get {
                return ResourceManager.GetString("PrintedOnDateMessage", resourceCulture);
            }
        }

        internal static string printerLabel {
            get {
                return ResourceManager.GetString("printerLabel", resourceCulture);
            }
        }

        internal static string PrinterPricePerPageLessThanZero {
            get {
                return ResourceManager.GetString("PrinterPricePerPageLessThanZero", resourceCulture);
            }
        }

        internal static string printersettingfromApplication {
            get {
                return ResourceManager.GetString("printersettingfromApplication", resourceCulture);
            }
        }

        internal static string PrinterSettings {
            get {
                return ResourceManager.GetString("PrinterSettings", resourceCulture);
            }
        }

        internal static string PrinterSetupWizard {
            get {
                return ResourceManager.GetString("PrinterSetupWizard", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap PrinterSummaryReport {
            get {
                object obj = ResourceManager.GetObject("PrinterSummaryReport", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static string PrinterSummaryReports {
            get {
                return ResourceManager.GetString("PrinterSummaryReports", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap PrinterUsageReport {
            get {
                object obj = ResourceManager.GetObject("PrinterUsageReport", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static string PrinterUsageReports {
            get {
                return ResourceManager.GetString("PrinterUsageReports", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap PrintManager {
            get {
                object obj = ResourceManager.GetObject("PrintManager", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap PrintManagerSettings {
            get {
                object obj = ResourceManager.GetObject("PrintManagerSettings", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Product {
            get {
                object obj = ResourceManager.GetObject("Product", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap product_manual {
            get {
                object obj = ResourceManager.GetObject("product_manual", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ProductAndServiceConsumptionReport {
            get {
                object obj = ResourceManager.GetObject("ProductAndServiceConsumptionReport", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ProductAndServices {
            get {
                object obj = ResourceManager.GetObject("ProductAndServices", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ProductListReport {
            get {
                object obj = ResourceManager.GetObject("ProductListReport", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ProductManual {
            get {
                object obj = ResourceManager.GetObject("ProductManual", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Products_Services {
            get {
                object obj = ResourceManager.GetObject("Products_Services", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static string ProductServiceLabel {
            get {
                return ResourceManager.GetString("ProductServiceLabel", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap ProductSlideShow {
            get {
                object obj = ResourceManager.GetObject("ProductSlideShow", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static string ProductsServices {
            get {
                return ResourceManager.GetString("ProductsServices", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap ProgressBar {
            get {
                object obj = ResourceManager.GetObject("ProgressBar", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static string ProvideCafeCodeText_C2R {
            get {
                return ResourceManager.GetString("ProvideCafeCodeText_C2R", resourceCulture);
            }
        }

        internal static string PulseMinuteGreaterThanZero {
            get {
                return ResourceManager.GetString("PulseMinuteGreaterThanZero", resourceCulture);
            }
        }

        internal static string PulseMinutesTextBox {
            get {
                return ResourceManager.GetString("PulseMinutesTextBox", resourceCulture);
            }
        }

        internal static string PulseTimeNoDecimalPoint {
            get {
                return ResourceManager.GetString("PulseTimeNoDecimalPoint", resourceCulture);
            }
        }

        internal static string PulseTimeNotEmpty {
            get {
                return ResourceManager.GetString("PulseTimeNotEmpty", resourceCulture);
            }
        }

        internal static string PulseTimeNumericOnly {
            get {
                return ResourceManager.GetString("PulseTimeNumericOnly", resourceCulture);
            }
        }

        internal static string PurchaseDateLessThanCurrentDate {
            get {
                return ResourceManager.GetString("PurchaseDateLessThanCurrentDate", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap PurchaseReport {
            get {
                object obj = ResourceManager.GetObject("PurchaseReport", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static string PurchaseReports {
            get {
                return ResourceManager.GetString("PurchaseReports", resourceCulture);
            }
        }

        internal static string QuantityMaximumRange {
            get {
                return ResourceManager.GetString("QuantityMaximumRange", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap rate_plan {
            get {
                object obj = ResourceManager.GetObject("rate_plan", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Rate_Plan_Accounting {
            get {
                object obj = ResourceManager.GetObject("Rate_Plan_Accounting", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap rate_plan1 {
            get {
                object obj = ResourceManager.GetObject("rate_plan1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap RatePlan {
            get {
                object obj = ResourceManager.GetObject("RatePlan", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static string RatePlanGridRowCount {
            get {
                return ResourceManager.GetString("RatePlanGridRowCount", resourceCulture);
            }
        }

        internal static string Re_Actions {
            get {
                return ResourceManager.GetString("Re_Actions", resourceCulture);
            }
        }

        internal static string Re_Address {
            get {
                return ResourceManager.GetString("Re_Address", resourceCulture);
            }
        }

        internal static string Re_Address2 {
            get {
                return ResourceManager.GetString("Re_Address2", resourceCulture);
            }
        }

        internal static string Re_AdjustmentReport {
            get {
                return ResourceManager.GetString("Re_AdjustmentReport", resourceCulture);
            }
        }

        internal static string Re_All {
            get {
                return ResourceManager.GetString("Re_All", resourceCulture);
            }
        }

        internal static string Re_AmountBalance {
            get {
                return ResourceManager.GetString("Re_AmountBalance", resourceCulture);
            }
        }

        internal static string Re_AmountPaid {
            get {
                return ResourceManager.GetString("Re_AmountPaid", resourceCulture);
            }
        }

        internal static string Re_AmountSold {
            get {
                return ResourceManager.GetString("Re_AmountSold", resourceCulture);
            }
        }

        internal static string Re_AmountUsed {
            get {
                return ResourceManager.GetString("Re_AmountUsed", resourceCulture);
            }
        }

        internal static string Re_AvailableQuantity {
            get {
                return ResourceManager.GetString("Re_AvailableQuantity", resourceCulture);
            }
        }

        internal static string Re_AveragePurchaseRate {
            get {
                return ResourceManager.GetString("Re_AveragePurchaseRate", resourceCulture);
            }
        }

        internal static string Re_BalanceMins {
            get {
                return ResourceManager.GetString("Re_BalanceMins", resourceCulture);
            }
        }

        internal static string Re_CarryForwardTime {
            get {
                return ResourceManager.GetString("Re_CarryForwardTime", resourceCulture);
            }
        }

        internal static string Re_CloseCafeClientReport {
            get {
                return ResourceManager.GetString("Re_CloseCafeClientReport", resourceCulture);
            }
        }

        internal static string Re_CloseTime {
            get {
                return ResourceManager.GetString("Re_CloseTime", resourceCulture);
            }
        }

        internal static string Re_CollectionReport {
            get {
                return ResourceManager.GetString("Re_CollectionReport", resourceCulture);
            }
        }

        internal static string Re_Consumed {
            get {
                return ResourceManager.GetString("Re_Consumed", resourceCulture);
            }
        }

        internal static string Re_ContactNumber {
            get {
                return ResourceManager.GetString("Re_ContactNumber", resourceCulture);
            }
        }

        internal static string Re_Credit {
            get {
                return ResourceManager.GetString("Re_Credit", resourceCulture);
            }
        }

        internal static string Re_CreditAmount {
            get {
                return ResourceManager.GetString("Re_CreditAmount", resourceCulture);
            }
        }

        internal static string Re_CreditReport {
            get {
                return ResourceManager.GetString("Re_CreditReport", resourceCulture);
            }
        }

        internal static string Re_CreditWithColon {
            get {
                return ResourceManager.GetString("Re_CreditWithColon", resourceCulture);
            }
        }

        internal static string Re_DailyBandwidthConsumptionReport {
            get {
                return ResourceManager.GetString("Re_DailyBandwidthConsumptionReport", resourceCulture);
            }
        }

        internal static string Re_DailyRegisterReport {
            get {
                return ResourceManager.GetString("Re_DailyRegisterReport", resourceCulture);
            }
        }

        internal static string Re_Date {
            get {
                return ResourceManager.GetString("Re_Date", resourceCulture);
            }
        }

        internal static string Re_DateTime {
            get {
                return ResourceManager.GetString("Re_DateTime", resourceCulture);
            }
        }

        internal static string Re_DaysLeft {
            get {
                return ResourceManager.GetString("Re_DaysLeft", resourceCulture);
            }
        }

        internal static string Re_Delete {
            get {
                return ResourceManager.GetString("Re_Delete", resourceCulture);
            }
        }

        internal static string Re_DeletedPrintJobsReport {
            get {
                return ResourceManager.GetString("Re_DeletedPrintJobsReport", resourceCulture);
            }
        }

        internal static string Re_Discount {
            get {
                return ResourceManager.GetString("Re_Discount", resourceCulture);
            }
        }

        internal static string Re_DiscountAmount {
            get {
                return ResourceManager.GetString("Re_DiscountAmount", resourceCulture);
            }
        }

        internal static string Re_DiscountDescription {
            get {
                return ResourceManager.GetString("Re_DiscountDescription", resourceCulture);
            }
        }

        internal static string Re_DiscountWithColon {
            get {
                return ResourceManager.GetString("Re_DiscountWithColon", resourceCulture);
            }
        }

        internal static string Re_DocumentName {
            get {
                return ResourceManager.GetString("Re_DocumentName", resourceCulture);
            }
        }

        internal static string Re_Duration {
            get {
                return ResourceManager.GetString("Re_Duration", resourceCulture);
            }
        }

        internal static string Re_DurationMins {
            get {
                return ResourceManager.GetString("Re_DurationMins", resourceCulture);
            }
        }

        internal static string Re_EmployeeName {
            get {
                return ResourceManager.GetString("Re_EmployeeName", resourceCulture);
            }
        }

        internal static string Re_ExpiresOnWithColon {
            get {
                return ResourceManager.GetString("Re_ExpiresOnWithColon", resourceCulture);
            }
        }

        internal static string Re_ExpiryDate {
            get {
                return ResourceManager.GetString("Re_ExpiryDate", resourceCulture);
            }
        }

        internal static string Re_Fromdate {
            get {
                return ResourceManager.GetString("Re_Fromdate", resourceCulture);
            }
        }

        internal static string Re_FromServer {
            get {
                return ResourceManager.GetString("Re_FromServer", resourceCulture);
            }
        }

        internal static string Re_GrantedMinutes {
            get {
                return ResourceManager.GetString("Re_GrantedMinutes", resourceCulture);
            }
        }

        internal static string Re_IDCardNo {
            get {
                return ResourceManager.GetString("Re_IDCardNo", resourceCulture);
            }
        }

        internal static string Re_IDCardNoColon {
            get {
                return ResourceManager.GetString("Re_IDCardNoColon", resourceCulture);
            }
        }

        internal static string Re_IDCardType {
            get {
                return ResourceManager.GetString("Re_IDCardType", resourceCulture);
            }
        }

        internal static string Re_IDCardTypeColon {
            get {
                return ResourceManager.GetString("Re_IDCardTypeColon", resourceCulture);
            }
        }

        internal static string Re_InternetUsage {
            get {
                return ResourceManager.GetString("Re_InternetUsage", resourceCulture);
            }
        }

        internal static string Re_InvoiceDate {
            get {
                return ResourceManager.GetString("Re_InvoiceDate", resourceCulture);
            }
        }

        internal static string Re_InvoicedetailsReport {
            get {
                return ResourceManager.GetString("Re_InvoicedetailsReport", resourceCulture);
            }
        }

        internal static string Re_InvoiceListReport {
            get {
                return ResourceManager.GetString("Re_InvoiceListReport", resourceCulture);
            }
        }

        internal static string Re_InvoiceNo {
            get {
                return ResourceManager.GetString("Re_InvoiceNo", resourceCulture);
            }
        }

        internal static string Re_InvoiceNoWithColon {
            get {
                return ResourceManager.GetString("Re_InvoiceNoWithColon", resourceCulture);
            }
        }

        internal static string Re_Item {
            get {
                return ResourceManager.GetString("Re_Item", resourceCulture);
            }
        }

        internal static string Re_ItemName {
            get {
                return ResourceManager.GetString("Re_ItemName", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap Re_Login {
            get {
                object obj = ResourceManager.GetObject("Re_Login", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static string Re_LoginEmployeeName {
            get {
                return ResourceManager.GetString("Re_LoginEmployeeName", resourceCulture);
            }
        }

        internal static string Re_LoginID {
            get {
                return ResourceManager.GetString("Re_LoginID", resourceCulture);
            }
        }

        internal static string Re_LoginType {
            get {
                return ResourceManager.GetString("Re_LoginType", resourceCulture);
            }
        }

        internal static string Re_LogoutEmployeeName {
            get {
                return ResourceManager.GetString("Re_LogoutEmployeeName", resourceCulture);
            }
        }

        internal static string Re_MemberHistoryReport {
            get {
                return ResourceManager.GetString("Re_MemberHistoryReport", resourceCulture);
            }
        }

        internal static string Re_MemberListReport {
            get {
                return ResourceManager.GetString("Re_MemberListReport", resourceCulture);
            }
        }

        internal static string Re_MinutesWithColon {
            get {
                return ResourceManager.GetString("Re_MinutesWithColon", resourceCulture);
            }
        }

        internal static string Re_Month {
            get {
                return ResourceManager.GetString("Re_Month", resourceCulture);
            }
        }

        internal static string Re_MonthlyCollectionReport {
            get {
                return ResourceManager.GetString("Re_MonthlyCollectionReport", resourceCulture);
            }
        }

        internal static string Re_Name {
            get {
                return ResourceManager.GetString("Re_Name", resourceCulture);
            }
        }

        internal static string Re_Name1 {
            get {
                return ResourceManager.GetString("Re_Name1", resourceCulture);
            }
        }

        internal static string Re_OtherInformation {
            get {
                return ResourceManager.GetString("Re_OtherInformation", resourceCulture);
            }
        }

        internal static string Re_PrePaidRatePlan {
            get {
                return ResourceManager.GetString("Re_PrePaidRatePlan", resourceCulture);
            }
        }

        internal static string Re_PrePaidRatePlanName {
            get {
                return ResourceManager.GetString("Re_PrePaidRatePlanName", resourceCulture);
            }
        }

        internal static string Re_PreviousBalance {
            get {
                return ResourceManager.GetString("Re_PreviousBalance", resourceCulture);
            }
        }

        internal static string Re_PreviousBalanceWithColon {
            get {
                return ResourceManager.GetString("Re_PreviousBalanceWithColon", resourceCulture);
            }
        }

        internal static string Re_Price {
            get {
                return ResourceManager.GetString("Re_Price", resourceCulture);
            }
        }

        internal static string Re_PriceTicket {
            get {
                return ResourceManager.GetString("Re_PriceTicket", resourceCulture);
            }
        }

        internal static string Re_PriceWithColon {
            get {
                return ResourceManager.GetString("Re_PriceWithColon", resourceCulture);
            }
        }

        internal static string Re_PrintedOn {
            get {
                return ResourceManager.GetString("Re_PrintedOn", resourceCulture);
            }
        }

        internal static string Re_PrinterName {
            get {
                return ResourceManager.GetString("Re_PrinterName", resourceCulture);
            }
        }

        internal static string Re_PrinterSummaryReport {
            get {
                return ResourceManager.GetString("Re_PrinterSummaryReport", resourceCulture);
            }
        }

        internal static string Re_PrinterUsageReport {
            get {
                return ResourceManager.GetString("Re_PrinterUsageReport", resourceCulture);
            }
        }

        internal static string Re_PrintType {
            get {
                return ResourceManager.GetString("Re_PrintType", resourceCulture);
            }
        }

        internal static string Re_ProductandServiceConsumptionReport {
            get {
                return ResourceManager.GetString("Re_ProductandServiceConsumptionReport", resourceCulture);
            }
        }

        internal static string Re_ProductListReport {
            get {
                return ResourceManager.GetString("Re_ProductListReport", resourceCulture);
            }
        }

        internal static string Re_ProductName {
            get {
                return ResourceManager.GetString("Re_ProductName", resourceCulture);
            }
        }

        internal static string Re_ProductService {
            get {
                return ResourceManager.GetString("Re_ProductService", resourceCulture);
            }
        }

        internal static string Re_ProductsServices {
            get {
                return ResourceManager.GetString("Re_ProductsServices", resourceCulture);
            }
        }

        internal static string Re_PurchaseDate {
            get {
                return ResourceManager.GetString("Re_PurchaseDate", resourceCulture);
            }
        }

        internal static string Re_PurchaseReport {
            get {
                return ResourceManager.GetString("Re_PurchaseReport", resourceCulture);
            }
        }

        internal static string Re_Quantity {
            get {
                return ResourceManager.GetString("Re_Quantity", resourceCulture);
            }
        }

        internal static string Re_QuantityBalance {
            get {
                return ResourceManager.GetString("Re_QuantityBalance", resourceCulture);
            }
        }

        internal static string Re_QuantitySold {
            get {
                return ResourceManager.GetString("Re_QuantitySold", resourceCulture);
            }
        }

        internal static string Re_Rate {
            get {
                return ResourceManager.GetString("Re_Rate", resourceCulture);
            }
        }

        internal static string Re_RegistrationDate {
            get {
                return ResourceManager.GetString("Re_RegistrationDate", resourceCulture);
            }
        }

        internal static string Re_ServerUpTimeReport {
            get {
                return ResourceManager.GetString("Re_ServerUpTimeReport", resourceCulture);
            }
        }

        internal static string Re_Sites {
            get {
                return ResourceManager.GetString("Re_Sites", resourceCulture);
            }
        }

        internal static string Re_SrNo {
            get {
                return ResourceManager.GetString("Re_SrNo", resourceCulture);
            }
        }

        internal static string Re_StartTime {
            get {
                return ResourceManager.GetString("Re_StartTime", resourceCulture);
            }
        }

        internal static string Re_Status {
            get {
                return ResourceManager.GetString("Re_Status", resourceCulture);
            }
        }

        internal static string Re_SummaryCollectionReport {
            get {
                return ResourceManager.GetString("Re_SummaryCollectionReport", resourceCulture);
            }
        }

        internal static string Re_TerminalName {
            get {
                return ResourceManager.GetString("Re_TerminalName", resourceCulture);
            }
        }

        internal static string Re_TerminalUsageReport {
            get {
                return ResourceManager.GetString("Re_TerminalUsageReport", resourceCulture);
            }
        }

        internal static string Re_TicketAmount {
            get {
                return ResourceManager.GetString("Re_TicketAmount", resourceCulture);
            }
        }

        internal static string Re_TicketDetailReport {
            get {
                return ResourceManager.GetString("Re_TicketDetailReport", resourceCulture);
            }
        }

        internal static string Re_TicketNumber {
            get {
                return ResourceManager.GetString("Re_TicketNumber", resourceCulture);
            }
        }

        internal static string Re_TicketSummaryReport {
            get {
                return ResourceManager.GetString("Re_TicketSummaryReport", resourceCulture);
            }
        }

        internal static string Re_TimeBalance {
            get {
                return ResourceManager.GetString("Re_TimeBalance", resourceCulture);
            }
        }

        internal static string Re_TimeIn {
            get {
                return ResourceManager.GetString("Re_TimeIn", resourceCulture);
            }
        }

        internal static string Re_TimeLeft {
            get {
                return ResourceManager.GetString("Re_TimeLeft", resourceCulture);
            }
        }

        internal static string Re_TimeOut {
            get {
                return ResourceManager.GetString("Re_TimeOut", resourceCulture);
            }
        }

        internal static string Re_TimeUsed {
            get {
                return ResourceManager.GetString("Re_TimeUsed", resourceCulture);
            }
        }

        internal static string Re_ToDate {
            get {
                return ResourceManager.GetString("Re_ToDate", resourceCulture);
            }
        }

        internal static string Re_Total {
            get {
                return ResourceManager.GetString("Re_Total", resourceCulture);
            }
        }

        internal static string Re_TotalAmount {
            get {
                return ResourceManager.GetString("Re_TotalAmount", resourceCulture);
            }
        }

        internal static string Re_TotalAmountPaid {
            get {
                return ResourceManager.GetString("Re_TotalAmountPaid", resourceCulture);
            }
        }

        internal static string Re_TotalCredit {
            get {
                return ResourceManager.GetString("Re_TotalCredit", resourceCulture);
            }
        }
    }
}

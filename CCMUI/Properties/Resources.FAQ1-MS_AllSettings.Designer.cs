namespace CCMUI.Properties {
    internal partial class Resources {
        
        internal static string FAQ1 {
            get {
                return ResourceManager.GetString("FAQ1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap feedback_page {
            get {
                object obj = ResourceManager.GetObject("feedback_page", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Find a user.
        /// </summary>
        internal static string FindAUser {
            get {
                return ResourceManager.GetString("FindAUser", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap FindUser {
            get {
                object obj = ResourceManager.GetObject("FindUser", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Finish &amp;gt;&amp;gt;.
        /// </summary>
        internal static string FinishButton {
            get {
                return ResourceManager.GetString("FinishButton", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to For training, please contact Support..
        /// </summary>
        internal static string ForTrainingContactUs {
            get {
                return ResourceManager.GetString("ForTrainingContactUs", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap FreeLifetimeSupport {
            get {
                object obj = ResourceManager.GetObject("FreeLifetimeSupport", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to From Date must be less than Current Date.
        /// </summary>
        internal static string FromDateLessThanCurrentDate {
            get {
                return ResourceManager.GetString("FromDateLessThanCurrentDate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to From Date must be less than equal to To Date.
        /// </summary>
        internal static string FromDateToDate {
            get {
                return ResourceManager.GetString("FromDateToDate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &apos;From Month&apos; must be less than &apos;To Month&apos; if &apos;From Year&apos; is same as &apos;To Year&apos;.
        /// </summary>
        internal static string FromMonthLessThanToMonth {
            get {
                return ResourceManager.GetString("FromMonthLessThanToMonth", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to From Month can&apos;t be greater then To month.
        /// </summary>
        internal static string FromMonthToMonth {
            get {
                return ResourceManager.GetString("FromMonthToMonth", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to From year should be smaller or equal to To Year.
        /// </summary>
        internal static string FromYearToYear {
            get {
                return ResourceManager.GetString("FromYearToYear", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Activate CCM.
        /// </summary>
        internal static string FT_ActivateCCMTitle {
            get {
                return ResourceManager.GetString("FT_ActivateCCMTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Create Your Rate Plan.
        /// </summary>
        internal static string FT_CreateYourRatePlanTitle {
            get {
                return ResourceManager.GetString("FT_CreateYourRatePlanTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Provide a cafe code provided by the Clickatell.
        /// </summary>
        internal static string FT_ProvideCafeCodePointOneTextC2R {
            get {
                return ResourceManager.GetString("FT_ProvideCafeCodePointOneTextC2R", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Test Setting page to see if everything works fine..
        /// </summary>
        internal static string FT_ProvideCafeCodePointTwoTextC2R {
            get {
                return ResourceManager.GetString("FT_ProvideCafeCodePointTwoTextC2R", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Thank You.
        /// </summary>
        internal static string FT_ThankYouLabelTitle {
            get {
                return ResourceManager.GetString("FT_ThankYouLabelTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Female.
        /// </summary>
        internal static string GenderTextBox {
            get {
                return ResourceManager.GetString("GenderTextBox", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Generate Temporary Password.
        /// </summary>
        internal static string GenerateTemporaryPassword {
            get {
                return ResourceManager.GetString("GenerateTemporaryPassword", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap GenerateTickets {
            get {
                object obj = ResourceManager.GetObject("GenerateTickets", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Please give the id created in Step 4 to client to be used while voice calls on his/her mobile..
        /// </summary>
        internal static string GiveCreatedLoginIdToClient {
            get {
                return ResourceManager.GetString("GiveCreatedLoginIdToClient", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Guests are only allowed to &apos;Sessions&apos; to avail services. Please, refer to &quot;help&quot; pages on how to configure Guest access..
        /// </summary>
        internal static string GuestRatePlan1 {
            get {
                return ResourceManager.GetString("GuestRatePlan1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Please Enter Minuts.
        /// </summary>
        internal static string GuestRatePlanEnterMinutes {
            get {
                return ResourceManager.GetString("GuestRatePlanEnterMinutes", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Please Enter Price.
        /// </summary>
        internal static string GuestRatePlanEnterPrice {
            get {
                return ResourceManager.GetString("GuestRatePlanEnterPrice", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Price could not be resulted in lesser price than already added.
        /// </summary>
        internal static string GuestRatePlanGreaterPrice {
            get {
                return ResourceManager.GetString("GuestRatePlanGreaterPrice", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Price value should be greater than zero.
        /// </summary>
        internal static string GuestRatePlanGreaterThanZero {
            get {
                return ResourceManager.GetString("GuestRatePlanGreaterThanZero", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Time Duration To can not result in lesser Price Than Already added.
        /// </summary>
        internal static string GuestRatePlanLessPrice {
            get {
                return ResourceManager.GetString("GuestRatePlanLessPrice", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Step Has Been Added. Please Choose Next Record..
        /// </summary>
        internal static string GuestRatePlanRecordAdded {
            get {
                return ResourceManager.GetString("GuestRatePlanRecordAdded", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to  - {0}  record added successfully. 
        ///.
        /// </summary>
        internal static string GuestRatePlanRemoveRecord {
            get {
                return ResourceManager.GetString("GuestRatePlanRemoveRecord", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Minimum time slot already entered.
        /// </summary>
        internal static string GuestRatePlanSameSlot {
            get {
                return ResourceManager.GetString("GuestRatePlanSameSlot", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Please click on the save button before closing the window.
        /// </summary>
        internal static string GuestRatePlanSelectLastRecord {
            get {
                return ResourceManager.GetString("GuestRatePlanSelectLastRecord", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Please select &apos;To Duration&apos;.
        /// </summary>
        internal static string GuestRatePlanSelectToDuration {
            get {
                return ResourceManager.GetString("GuestRatePlanSelectToDuration", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Please enter three digits only.
        /// </summary>
        internal static string GuestRatePlanThreeDigits {
            get {
                return ResourceManager.GetString("GuestRatePlanThreeDigits", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Please enter two digits only.
        /// </summary>
        internal static string GuestRatePlanTowDigits {
            get {
                return ResourceManager.GetString("GuestRatePlanTowDigits", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Edit Cafe Details.
        /// </summary>
        internal static string HeadingLabel {
            get {
                return ResourceManager.GetString("HeadingLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Windows 7 &amp;amp; Windows Vista Iconic Design.
        /// </summary>
        internal static string headLabel {
            get {
                return ResourceManager.GetString("headLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Help {
            get {
                object obj = ResourceManager.GetObject("Help", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap help_C2R {
            get {
                object obj = ResourceManager.GetObject("help_C2R", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Home {
            get {
                object obj = ResourceManager.GetObject("Home", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap how_to_start {
            get {
                object obj = ResourceManager.GetObject("how_to_start", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap How2Start {
            get {
                object obj = ResourceManager.GetObject("How2Start", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap HowToSetupPrintManager {
            get {
                object obj = ResourceManager.GetObject("HowToSetupPrintManager", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap HowToStart {
            get {
                object obj = ResourceManager.GetObject("HowToStart", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to How to start.
        /// </summary>
        internal static string HowToStarts {
            get {
                return ResourceManager.GetString("HowToStarts", resourceCulture);
            }
        }
        
        internal static string IcafemanagerSite {
            get {
                return ResourceManager.GetString("IcafemanagerSite", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap iCafeManagerSpeedManager {
            get {
                object obj = ResourceManager.GetObject("iCafeManagerSpeedManager", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Identity increment of tStaff.EmployeeId must not set to 1.
        /// </summary>
        internal static string IdentityIn_tApplicationSetting {
            get {
                return ResourceManager.GetString("IdentityIn_tApplicationSetting", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Images|*.png; *.bmp; *.jpg; *.gif.
        /// </summary>
        internal static string ImageFilter {
            get {
                return ResourceManager.GetString("ImageFilter", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The cafe logo should not be greater than {0}.
        /// </summary>
        internal static string ImageMaximumSize {
            get {
                return ResourceManager.GetString("ImageMaximumSize", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Image size should not be more than 0.5 MB.
        /// </summary>
        internal static string ImageSizeLimitation {
            get {
                return ResourceManager.GetString("ImageSizeLimitation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap imgSearch {
            get {
                object obj = ResourceManager.GetObject("imgSearch", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Information_icon_C2R {
            get {
                object obj = ResourceManager.GetObject("Information_icon_C2R", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Internet Usage.
        /// </summary>
        internal static string InternetUsage {
            get {
                return ResourceManager.GetString("InternetUsage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Internet Usage Report.
        /// </summary>
        internal static string InternetUsageLabel {
            get {
                return ResourceManager.GetString("InternetUsageLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Please enter a valid cafe code..
        /// </summary>
        internal static string InvalidCafeCode {
            get {
                return ResourceManager.GetString("InvalidCafeCode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The user Login id provided by the {0} does not match with the Software authentication code. We recommend that you contact {0} to log in to {0} and activate the Software..
        /// </summary>
        internal static string InvalidEmp {
            get {
                return ResourceManager.GetString("InvalidEmp", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The user Login ID provided by the Software support team does not match with the authentication code. We recommend that you contact  the Software support team to log in to the website and activate the software..
        /// </summary>
        internal static string InvalidEmpMGS {
            get {
                return ResourceManager.GetString("InvalidEmpMGS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Please enter a valid password..
        /// </summary>
        internal static string InvalidPassword {
            get {
                return ResourceManager.GetString("InvalidPassword", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Please enter valid URL.
        /// </summary>
        internal static string InvalidURL {
            get {
                return ResourceManager.GetString("InvalidURL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Inventory Consumption Report.
        /// </summary>
        internal static string InventoryConsumptionReport {
            get {
                return ResourceManager.GetString("InventoryConsumptionReport", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Inventory Report.
        /// </summary>
        internal static string InventoryReport {
            get {
                return ResourceManager.GetString("InventoryReport", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Invoice Completed.
        /// </summary>
        internal static string InvoiceCompleted {
            get {
                return ResourceManager.GetString("InvoiceCompleted", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Invoice Detail Reports.
        /// </summary>
        internal static string InvoiceDetailReports {
            get {
                return ResourceManager.GetString("InvoiceDetailReports", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Invoice List Reports.
        /// </summary>
        internal static string InvoiceListReports {
            get {
                return ResourceManager.GetString("InvoiceListReports", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The invoice number should be greater than 0.
        /// </summary>
        internal static string InvoiceNumberGreaterThanZero {
            get {
                return ResourceManager.GetString("InvoiceNumberGreaterThanZero", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Invoice number should not contain any decimals.
        /// </summary>
        internal static string InvoiceNumberNoDecimal {
            get {
                return ResourceManager.GetString("InvoiceNumberNoDecimal", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Invoice number should be numeric..
        /// </summary>
        internal static string InvoiceNumberNumeric {
            get {
                return ResourceManager.GetString("InvoiceNumberNumeric", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to There is an error setting the IPV6 configuration. Please contact Customer Support from our Help menu. -
        ///{0}.
        /// </summary>
        internal static string IPV6ConfigurationError {
            get {
                return ResourceManager.GetString("IPV6ConfigurationError", resourceCulture);
            }
        }
        
        internal static string IPV6Windows7ConfigurationSettingRestart {
            get {
                return ResourceManager.GetString("IPV6Windows7ConfigurationSettingRestart", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap KnowledgeBase {
            get {
                object obj = ResourceManager.GetObject("KnowledgeBase", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to How to start.
        /// </summary>
        internal static string labelHowToStart {
            get {
                return ResourceManager.GetString("labelHowToStart", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Lock Server.
        /// </summary>
        internal static string labelLockServer {
            get {
                return ResourceManager.GetString("labelLockServer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Notice Board.
        /// </summary>
        internal static string labelNoticeBoard {
            get {
                return ResourceManager.GetString("labelNoticeBoard", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unlock Server.
        /// </summary>
        internal static string labelUnLockServer {
            get {
                return ResourceManager.GetString("labelUnLockServer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Landline number should starts with valid city code.
        /// </summary>
        internal static string LandlineNumberStartWithValidation {
            get {
                return ResourceManager.GetString("LandlineNumberStartWithValidation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Please enter a valid landline number..
        /// </summary>
        internal static string LandlineNumberValidation {
            get {
                return ResourceManager.GetString("LandlineNumberValidation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Last value of &apos;To Duration&apos; dropdown should be 1440(24hrs) minutes.
        /// </summary>
        internal static string LastValueOfToDurationDropdown {
            get {
                return ResourceManager.GetString("LastValueOfToDurationDropdown", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Customer.
        /// </summary>
        internal static string lblCustomer {
            get {
                return ResourceManager.GetString("lblCustomer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Item price.
        /// </summary>
        internal static string lblItemPrice {
            get {
                return ResourceManager.GetString("lblItemPrice", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Manage Rate Plan.
        /// </summary>
        internal static string lblManageRatePlan {
            get {
                return ResourceManager.GetString("lblManageRatePlan", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No Data Avaliable.
        /// </summary>
        internal static string lblNoData {
            get {
                return ResourceManager.GetString("lblNoData", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Package name.
        /// </summary>
        internal static string lblPackageName {
            get {
                return ResourceManager.GetString("lblPackageName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Package price.
        /// </summary>
        internal static string lblPackagePrice {
            get {
                return ResourceManager.GetString("lblPackagePrice", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Price per page.
        /// </summary>
        internal static string lblPricePerPage {
            get {
                return ResourceManager.GetString("lblPricePerPage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Terminal.
        /// </summary>
        internal static string lblTerminal {
            get {
                return ResourceManager.GetString("lblTerminal", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Total minutes.
        /// </summary>
        internal static string lblTotalMinutes {
            get {
                return ResourceManager.GetString("lblTotalMinutes", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap LeftArrow_Indonesian {
            get {
                object obj = ResourceManager.GetObject("LeftArrow_Indonesian", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap LeftArrowLabel {
            get {
                object obj = ResourceManager.GetObject("LeftArrowLabel", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap LeftArrowLabel_Arabic {
            get {
                object obj = ResourceManager.GetObject("LeftArrowLabel_Arabic", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap LeftArrowLabel_Portugal {
            get {
                object obj = ResourceManager.GetObject("LeftArrowLabel_Portugal", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap LeftArrowLabel_Russia {
            get {
                object obj = ResourceManager.GetObject("LeftArrowLabel_Russia", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap LeftArrowLabel_Spanish {
            get {
                object obj = ResourceManager.GetObject("LeftArrowLabel_Spanish", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap LeftSideNew {
            get {
                object obj = ResourceManager.GetObject("LeftSideNew", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Live_support {
            get {
                object obj = ResourceManager.GetObject("Live_support", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap live_support_btn {
            get {
                object obj = ResourceManager.GetObject("live_support_btn", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Location Can&apos;t be blank.
        /// </summary>
        internal static string LocationCantBlank {
            get {
                return ResourceManager.GetString("LocationCantBlank", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap LockServer {
            get {
                object obj = ResourceManager.GetObject("LockServer", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Please enter a valid login ID..
        /// </summary>
        internal static string LoginIDInValid {
            get {
                return ResourceManager.GetString("LoginIDInValid", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Login Id.
        /// </summary>
        internal static string LoginIDLabel {
            get {
                return ResourceManager.GetString("LoginIDLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Login ID can&apos;t be blank.
        /// </summary>
        internal static string LoginIDNotEmpty {
            get {
                return ResourceManager.GetString("LoginIDNotEmpty", resourceCulture);
            }
        }
        
        internal static string LowerLabelforC2R {
            get {
                return ResourceManager.GetString("LowerLabelforC2R", resourceCulture);
            }
        }
        
        internal static string LowerLabelforICM {
            get {
                return ResourceManager.GetString("LowerLabelforICM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap MainPage {
            get {
                object obj = ResourceManager.GetObject("MainPage", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap MAINPage_Logo {
            get {
                object obj = ResourceManager.GetObject("MAINPage_Logo", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Male.
        /// </summary>
        internal static string MaleGenderTextBox {
            get {
                return ResourceManager.GetString("MaleGenderTextBox", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Manage Package.
        /// </summary>
        internal static string ManagePackageHeaderLabel {
            get {
                return ResourceManager.GetString("ManagePackageHeaderLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap ManagePostPaidRatePlan {
            get {
                object obj = ResourceManager.GetObject("ManagePostPaidRatePlan", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap ManagePrePaidRatePlan {
            get {
                object obj = ResourceManager.GetObject("ManagePrePaidRatePlan", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap ManagePrintJobs {
            get {
                object obj = ResourceManager.GetObject("ManagePrintJobs", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Manage Terminals.
        /// </summary>
        internal static string ManageTerminals {
            get {
                return ResourceManager.GetString("ManageTerminals", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Guest / Member.
        /// </summary>
        internal static string Member {
            get {
                return ResourceManager.GetString("Member", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Members also Opted For Cancel Member.
        /// </summary>
        internal static string MemberCancel {
            get {
                return ResourceManager.GetString("MemberCancel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap MemberHistoryReport {
            get {
                object obj = ResourceManager.GetObject("MemberHistoryReport", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap MemberListReport {
            get {
                object obj = ResourceManager.GetObject("MemberListReport", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Some Members are Successfully Log Out from another iCafe.
        ///.
        /// </summary>
        internal static string MemberLoggedOutMessage {
            get {
                return ResourceManager.GetString("MemberLoggedOutMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Membership Package.
        /// </summary>
        internal static string MembershipPackage {
            get {
                return ResourceManager.GetString("MembershipPackage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to You have to enter atleast one minimum time slot.If not please select &apos;No&apos; for charge to client..
        /// </summary>
        internal static string MinimumTimeSlotEnter {
            get {
                return ResourceManager.GetString("MinimumTimeSlotEnter", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Minutes to Carry Forward.
        /// </summary>
        internal static string MinutesToCarryForward {
            get {
                return ResourceManager.GetString("MinutesToCarryForward", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to All.
        /// </summary>
        internal static string ML_AllDropDown {
            get {
                return ResourceManager.GetString("ML_AllDropDown", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Assign Terminal.
        /// </summary>
        internal static string ML_AssignTerminal {
            get {
                return ResourceManager.GetString("ML_AssignTerminal", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Assign Ticket &amp;&amp; Print.
        /// </summary>
        internal static string ML_AssignTicket {
            get {
                return ResourceManager.GetString("ML_AssignTicket", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Auto close Session.
        /// </summary>
        internal static string ML_AutoCloseSession {
            get {
                return ResourceManager.GetString("ML_AutoCloseSession", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Auto Server mode point.
        /// </summary>
        internal static string ML_AutoServerModePoint {
            get {
                return ResourceManager.GetString("ML_AutoServerModePoint", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Backup restored Successfully.
        /// </summary>
        internal static string ML_BackupSuccess {
            get {
                return ResourceManager.GetString("ML_BackupSuccess", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Bandwidth Monitor.
        /// </summary>
        internal static string ML_BandwidthMonitor {
            get {
                return ResourceManager.GetString("ML_BandwidthMonitor", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Blocked.
        /// </summary>
        internal static string ML_Blocked {
            get {
                return ResourceManager.GetString("ML_Blocked", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Cafe Details.
        /// </summary>
        internal static string ML_CafeDetails {
            get {
                return ResourceManager.GetString("ML_CafeDetails", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Client Application Closed by Employee.
        /// </summary>
        internal static string ML_ClientApplicationClosedByEmployee {
            get {
                return ResourceManager.GetString("ML_ClientApplicationClosedByEmployee", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Client Configuration.
        /// </summary>
        internal static string ML_ClientConfiguration {
            get {
                return ResourceManager.GetString("ML_ClientConfiguration", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Client Configuration setting change.
        /// </summary>
        internal static string ML_ClientConfigurationSettingChange {
            get {
                return ResourceManager.GetString("ML_ClientConfigurationSettingChange", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Close IIPL Number window.
        /// </summary>
        internal static string ML_CloseIIPLNumberWindow {
            get {
                return ResourceManager.GetString("ML_CloseIIPLNumberWindow", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ddd, dd-MMM-yyyy.
        /// </summary>
        internal static string ML_ColumnDefaultCellDateTimeFormat {
            get {
                return ResourceManager.GetString("ML_ColumnDefaultCellDateTimeFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Please confirm to remove all URL.
        /// </summary>
        internal static string ML_ConfirmToRemoveAllURL {
            get {
                return ResourceManager.GetString("ML_ConfirmToRemoveAllURL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to CSM Setting.
        /// </summary>
        internal static string ML_CSMSetting {
            get {
                return ResourceManager.GetString("ML_CSMSetting", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to dddd, dd-MMM-yyyy.
        /// </summary>
        internal static string ML_DateTimeCustomFormatSmall {
            get {
                return ResourceManager.GetString("ML_DateTimeCustomFormatSmall", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to All.
        /// </summary>
        internal static string ML_DefaultSearchText {
            get {
                return ResourceManager.GetString("ML_DefaultSearchText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Deleted.
        /// </summary>
        internal static string ML_Deleted {
            get {
                return ResourceManager.GetString("ML_Deleted", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Employee Name.
        /// </summary>
        internal static string ML_EmployeeName {
            get {
                return ResourceManager.GetString("ML_EmployeeName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Already enough space exist.
        /// </summary>
        internal static string ML_EnoughSpace {
            get {
                return ResourceManager.GetString("ML_EnoughSpace", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Error while downloading from url.
        /// </summary>
        internal static string ML_ErrorWhileDownloading {
            get {
                return ResourceManager.GetString("ML_ErrorWhileDownloading", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Expired.
        /// </summary>
        internal static string ML_Expired {
            get {
                return ResourceManager.GetString("ML_Expired", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to General.
        /// </summary>
        internal static string ML_General {
            get {
                return ResourceManager.GetString("ML_General", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Help.
        /// </summary>
        internal static string ML_Help {
            get {
                return ResourceManager.GetString("ML_Help", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Home.
        /// </summary>
        internal static string ML_Home {
            get {
                return ResourceManager.GetString("ML_Home", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to IIPL Number.
        /// </summary>
        internal static string ML_IIPLNumber {
            get {
                return ResourceManager.GetString("ML_IIPLNumber", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to In use.
        /// </summary>
        internal static string ML_InUse {
            get {
                return ResourceManager.GetString("ML_InUse", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to io exception.
        /// </summary>
        internal static string ML_IOException {
            get {
                return ResourceManager.GetString("ML_IOException", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Last backup taken on.
        /// </summary>
        internal static string ML_LastBackupTakenOn {
            get {
                return ResourceManager.GetString("ML_LastBackupTakenOn", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to locked.
        /// </summary>
        internal static string ML_Locked {
            get {
                return ResourceManager.GetString("ML_Locked", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Name*.
        /// </summary>
        internal static string ML_NameStar {
            get {
                return ResourceManager.GetString("ML_NameStar", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Online Verification.
        /// </summary>
        internal static string ML_OnlineVerification {
            get {
                return ResourceManager.GetString("ML_OnlineVerification", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Password.
        /// </summary>
        internal static string ML_Password {
            get {
                return ResourceManager.GetString("ML_Password", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Please enter correct pincode.
        /// </summary>
        internal static string ML_Pleaseentercorrectpincode {
            get {
                return ResourceManager.GetString("ML_Pleaseentercorrectpincode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Please note, clicking OK has deleted all your existing data and the last backup taken has been restored..
        /// </summary>
        internal static string ML_PleaseTakeBackup {
            get {
                return ResourceManager.GetString("ML_PleaseTakeBackup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Pre Paid Rate Plan.
        /// </summary>
        internal static string ML_PrePaidRatePlan {
            get {
                return ResourceManager.GetString("ML_PrePaidRatePlan", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Pre Paid Rate Plan*.
        /// </summary>
        internal static string ML_PrePaidRatePlanStar {
            get {
                return ResourceManager.GetString("ML_PrePaidRatePlanStar", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Printed.
        /// </summary>
        internal static string ML_Printed {
            get {
                return ResourceManager.GetString("ML_Printed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Comments : Some Help Text can go here.
        /// </summary>
        internal static string ML_QuickHelpText {
            get {
                return ResourceManager.GetString("ML_QuickHelpText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Rate Plan Configuration.
        /// </summary>
        internal static string ML_RatePlanConfiguration {
            get {
                return ResourceManager.GetString("ML_RatePlanConfiguration", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Receipt customization.
        /// </summary>
        internal static string ML_ReceiptCustomization {
            get {
                return ResourceManager.GetString("ML_ReceiptCustomization", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ReLogin as User.
        /// </summary>
        internal static string ML_ReLoginasUser {
            get {
                return ResourceManager.GetString("ML_ReLoginasUser", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ReLogin Session.
        /// </summary>
        internal static string ML_ReLoginSession {
            get {
                return ResourceManager.GetString("ML_ReLoginSession", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Remote login not sent because, computer is Offline.
        /// </summary>
        internal static string ML_RemoteLoginNotSent {
            get {
                return ResourceManager.GetString("ML_RemoteLoginNotSent", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Remote View.
        /// </summary>
        internal static string ML_RemoteView {
            get {
                return ResourceManager.GetString("ML_RemoteView", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Renew session Time.
        /// </summary>
        internal static string ML_RenewSessionTime {
            get {
                return ResourceManager.GetString("ML_RenewSessionTime", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to  Search Ticket (%).
        /// </summary>
        internal static string ML_SearchTicket {
            get {
                return ResourceManager.GetString("ML_SearchTicket", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Session Time should not be 0.
        /// </summary>
        internal static string ML_SetSessionTimeCompulsory {
            get {
                return ResourceManager.GetString("ML_SetSessionTimeCompulsory", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Set Terminal type .
        /// </summary>
        internal static string ML_SetTerminalType {
            get {
                return ResourceManager.GetString("ML_SetTerminalType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sold.
        /// </summary>
        internal static string ML_Sold {
            get {
                return ResourceManager.GetString("ML_Sold", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Terminal.
        /// </summary>
        internal static string ML_Terminal {
            get {
                return ResourceManager.GetString("ML_Terminal", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Abnormal Off.
        /// </summary>
        internal static string ML_TerminalStateAbnormalOff {
            get {
                return ResourceManager.GetString("ML_TerminalStateAbnormalOff", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Awaiting login.
        /// </summary>
        internal static string ML_TerminalStateAwaitingLogin {
            get {
                return ResourceManager.GetString("ML_TerminalStateAwaitingLogin", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Busy.
        /// </summary>
        internal static string ML_TerminalStateBusy {
            get {
                return ResourceManager.GetString("ML_TerminalStateBusy", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Close Session.
        /// </summary>
        internal static string ML_TerminalStateCloseSession {
            get {
                return ResourceManager.GetString("ML_TerminalStateCloseSession", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Idle.
        /// </summary>
        internal static string ML_TerminalStateIdle {
            get {
                return ResourceManager.GetString("ML_TerminalStateIdle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Restart After Off.
        /// </summary>
        internal static string ML_TerminalStateRestartAfterOff {
            get {
                return ResourceManager.GetString("ML_TerminalStateRestartAfterOff", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Switched off.
        /// </summary>
        internal static string ML_TerminalStateSwitchedOff {
            get {
                return ResourceManager.GetString("ML_TerminalStateSwitchedOff", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Thank you note.
        /// </summary>
        internal static string ML_ThankYouNote {
            get {
                return ResourceManager.GetString("ML_ThankYouNote", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Ticket.
        /// </summary>
        internal static string ML_Ticket {
            get {
                return ResourceManager.GetString("ML_Ticket", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Ticket Expired.
        /// </summary>
        internal static string ML_TicketExpired {
            get {
                return ResourceManager.GetString("ML_TicketExpired", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Ticket hours expired.
        /// </summary>
        internal static string ML_TickethoursExpired {
            get {
                return ResourceManager.GetString("ML_TickethoursExpired", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Ticket Number Minimum length should be 3.
        /// </summary>
        internal static string ML_TicketNumberMinLength {
            get {
                return ResourceManager.GetString("ML_TicketNumberMinLength", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Token.
        /// </summary>
        internal static string ML_Token {
            get {
                return ResourceManager.GetString("ML_Token", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unknown Error.
        /// </summary>
        internal static string ML_UnknownError {
            get {
                return ResourceManager.GetString("ML_UnknownError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Used.
        /// </summary>
        internal static string ML_Used {
            get {
                return ResourceManager.GetString("ML_Used", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to View Ticket Details.
        /// </summary>
        internal static string ML_ViewTicketDetails {
            get {
                return ResourceManager.GetString("ML_ViewTicketDetails", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Mobile No.
        /// </summary>
        internal static string MobileNumber {
            get {
                return ResourceManager.GetString("MobileNumber", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Mobile Number can&apos;t be blank.
        /// </summary>
        internal static string MobileNumberCanNotBeBlank {
            get {
                return ResourceManager.GetString("MobileNumberCanNotBeBlank", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Mobile number should have atleast four digits.
        /// </summary>
        internal static string MobileValidationMinDigits {
            get {
                return ResourceManager.GetString("MobileValidationMinDigits", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap monthly_register_report_blue {
            get {
                object obj = ResourceManager.GetObject("monthly_register_report_blue", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap MonthlyCollectionReport {
            get {
                object obj = ResourceManager.GetObject("MonthlyCollectionReport", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Monthly Collection Report.
        /// </summary>
        internal static string MonthlyCollectionReports {
            get {
                return ResourceManager.GetString("MonthlyCollectionReports", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Month and Year Member History Report.
        /// </summary>
        internal static string MonthYearMemberHistoryReport {
            get {
                return ResourceManager.GetString("MonthYearMemberHistoryReport", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap MoreReports {
            get {
                object obj = ResourceManager.GetObject("MoreReports", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Block Website Access.
        /// </summary>
        internal static string MS_accessBlockWebsites {
            get {
                return ResourceManager.GetString("MS_accessBlockWebsites", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Power Save.
        /// </summary>
        internal static string MS_accessPowerSave {
            get {
                return ResourceManager.GetString("MS_accessPowerSave", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Terminal Security Settings.
        /// </summary>
        internal static string MS_accessTerminalSecuritySettings {
            get {
                return ResourceManager.GetString("MS_accessTerminalSecuritySettings", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Manage Items Catalog.
        /// </summary>
        internal static string MS_AddEditProductsAndServices {
            get {
                return ResourceManager.GetString("MS_AddEditProductsAndServices", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Add / Edit User Accounts.
        /// </summary>
        internal static string MS_AddEditUsers {
            get {
                return ResourceManager.GetString("MS_AddEditUsers", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Administrator.
        /// </summary>
        internal static string MS_Administrator {
            get {
                return ResourceManager.GetString("MS_Administrator", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Allow employees to add new employees and and new users.
        /// </summary>
        internal static string MS_AllowEmployeestoAddEditNewEmployees {
            get {
                return ResourceManager.GetString("MS_AllowEmployeestoAddEditNewEmployees", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to All Settings.
        /// </summary>
        internal static string MS_AllSettings {
            get {
                return ResourceManager.GetString("MS_AllSettings", resourceCulture);
            }
        }
    }
}

namespace CCMUI.Properties {
    using System;
    
    
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    internal partial class Resources {
        
        /// <summary>
        ///   Looks up a localized string similar to Time Remaining:.
        /// </summary>
        internal static string TimeRemainingLabel {
            get {
                return ResourceManager.GetString("TimeRemainingLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 00:00:00.
        /// </summary>
        internal static string TimeRemainingTextBox {
            get {
                return ResourceManager.GetString("TimeRemainingTextBox", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to To date is less than current date..
        /// </summary>
        internal static string ToDateLessThanCurrentDate {
            get {
                return ResourceManager.GetString("ToDateLessThanCurrentDate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to To Date.
        /// </summary>
        internal static string toDateText {
            get {
                return ResourceManager.GetString("toDateText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap TokenNumber {
            get {
                object obj = ResourceManager.GetObject("TokenNumber", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Token number has been assigned to selected customer.
        /// </summary>
        internal static string TokenNumberAssigned {
            get {
                return ResourceManager.GetString("TokenNumberAssigned", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Total Amount:.
        /// </summary>
        internal static string TotalAmountLabel {
            get {
                return ResourceManager.GetString("TotalAmountLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Total Collection cannot be negative..
        /// </summary>
        internal static string TotalCollectionZeroOrGraterThanZero {
            get {
                return ResourceManager.GetString("TotalCollectionZeroOrGraterThanZero", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Total Minutes:.
        /// </summary>
        internal static string TotalMinutesLabel {
            get {
                return ResourceManager.GetString("TotalMinutesLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Total Price Minimum Range Should Not Exceeded Maximum Range.
        /// </summary>
        internal static string TotalPriceMaximumRange {
            get {
                return ResourceManager.GetString("TotalPriceMaximumRange", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap TrainingVideos {
            get {
                object obj = ResourceManager.GetObject("TrainingVideos", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Transfer Session.
        /// </summary>
        internal static string TransferSession {
            get {
                return ResourceManager.GetString("TransferSession", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Transfer Session cannot be executed. Destination Terminal is busy..
        /// </summary>
        internal static string TransferSessionDestinationTerminalBusy {
            get {
                return ResourceManager.GetString("TransferSessionDestinationTerminalBusy", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to A minimum of 1 minute is required for a guest transfer..
        /// </summary>
        internal static string TransferSessionOneMinGuestCheck {
            get {
                return ResourceManager.GetString("TransferSessionOneMinGuestCheck", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to A minimum of 1 minute is required for a member transfer..
        /// </summary>
        internal static string TransferSessionOneMinMemberCheck {
            get {
                return ResourceManager.GetString("TransferSessionOneMinMemberCheck", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to A minimum of 1 minute is required for a ticket transfer..
        /// </summary>
        internal static string TransferSessionOneMinTicketCheck {
            get {
                return ResourceManager.GetString("TransferSessionOneMinTicketCheck", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Source Terminal must be busy in order to do session transfer..
        /// </summary>
        internal static string TransferSessionSourceIdle {
            get {
                return ResourceManager.GetString("TransferSessionSourceIdle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to You are about to transfer the terminal session from terminal &apos;{0}&apos; to terminal &apos;{1}&apos;. Continue?.
        /// </summary>
        internal static string TransferSessionValidation {
            get {
                return ResourceManager.GetString("TransferSessionValidation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Bill No..
        /// </summary>
        internal static string txtBillNo {
            get {
                return ResourceManager.GetString("txtBillNo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Price Per Page.
        /// </summary>
        internal static string txtboxPricePerPage {
            get {
                return ResourceManager.GetString("txtboxPricePerPage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Discount.
        /// </summary>
        internal static string txtDiscount {
            get {
                return ResourceManager.GetString("txtDiscount", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Quantity.
        /// </summary>
        internal static string txtQuantity {
            get {
                return ResourceManager.GetString("txtQuantity", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Back Up Day Limit has to be digit and between 1 to 30..
        /// </summary>
        internal static string txtUrlBackUpDayLimit {
            get {
                return ResourceManager.GetString("txtUrlBackUpDayLimit", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unauthorized Ticket.
        /// </summary>
        internal static string UnAuthorizedTicket {
            get {
                return ResourceManager.GetString("UnAuthorizedTicket", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unique ID length cannot have more than 6 digits..
        /// </summary>
        internal static string UniqueIdMessage {
            get {
                return ResourceManager.GetString("UniqueIdMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unique ID must be a 6 digit number starting from 000001.
        /// </summary>
        internal static string UniqueIdOfSixDigit {
            get {
                return ResourceManager.GetString("UniqueIdOfSixDigit", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unique ID can only be a positive integer..
        /// </summary>
        internal static string UniqueIdPositive {
            get {
                return ResourceManager.GetString("UniqueIdPositive", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap UpArrowNew {
            get {
                object obj = ResourceManager.GetObject("UpArrowNew", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Customer details could not be updated from live.
        /// </summary>
        internal static string UpdateCustomerFromLive {
            get {
                return ResourceManager.GetString("UpdateCustomerFromLive", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Update Internet Usage.
        /// </summary>
        internal static string UpdateInternetUsage {
            get {
                return ResourceManager.GetString("UpdateInternetUsage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to URL Blocking.
        /// </summary>
        internal static string URLBlocking {
            get {
                return ResourceManager.GetString("URLBlocking", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Please Enter atlease one URL..
        /// </summary>
        internal static string URLBlockingAtleastOneRecord {
            get {
                return ResourceManager.GetString("URLBlockingAtleastOneRecord", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to HTTPS websites blocking is not allowed. Please select HTTP..
        /// </summary>
        internal static string URLBlockingHTTPSnotAllowed {
            get {
                return ResourceManager.GetString("URLBlockingHTTPSnotAllowed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to A Maximum of 250 Urls can be blocked..
        /// </summary>
        internal static string URLBlockingMax250 {
            get {
                return ResourceManager.GetString("URLBlockingMax250", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Please select one of the block type..
        /// </summary>
        internal static string URLBlockingTypeSelection {
            get {
                return ResourceManager.GetString("URLBlockingTypeSelection", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap URLTracking {
            get {
                object obj = ResourceManager.GetObject("URLTracking", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Url Tracking Settings For V 4.2 Only.
        /// </summary>
        internal static string UrlTracking_C2R {
            get {
                return ResourceManager.GetString("UrlTracking_C2R", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to To use Url Tracking File Limit feature, please upgrade to Version 4.2 or above..
        /// </summary>
        internal static string UrlTrackingFileLimit {
            get {
                return ResourceManager.GetString("UrlTrackingFileLimit", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Terminals will restart once the Url Tracking File Limit Settings are saved..
        /// </summary>
        internal static string UrlTrackingFileLimit_C2R {
            get {
                return ResourceManager.GetString("UrlTrackingFileLimit_C2R", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to For Cafe2Refresh V4.2 Only  URL Tracking file limit settings should be configured for the recommended version while installing a terminal OS. 
        ///For all other versions settings will not be consider..
        /// </summary>
        internal static string UrlTrackingFileLimitBlank {
            get {
                return ResourceManager.GetString("UrlTrackingFileLimitBlank", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to For Cafe2Refresh V4.2 Only  URL Tracking file limit settings applied only to all selected Terminal OS.
        ///For all other versions settings will not be consider..
        /// </summary>
        internal static string UrlTrackingFileLimitBlank_C2R {
            get {
                return ResourceManager.GetString("UrlTrackingFileLimitBlank_C2R", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Folder Access Denied. Please check from Sharing Settings or Properties..
        /// </summary>
        internal static string UrlTrackingFolderAccessDenied {
            get {
                return ResourceManager.GetString("UrlTrackingFolderAccessDenied", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Folder Path is invalid. 
        ///\\Ip Address\Directory Name.
        /// </summary>
        internal static string UrlTrackingFolderPath {
            get {
                return ResourceManager.GetString("UrlTrackingFolderPath", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to File Limit should have at least 1 and max can be 2147483647 (2GB).
        /// </summary>
        internal static string UrlTrackingNewFileLimit {
            get {
                return ResourceManager.GetString("UrlTrackingNewFileLimit", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Invalid File Limit Size.
        /// </summary>
        internal static string UrlTrackingNewFileLimitBlank {
            get {
                return ResourceManager.GetString("UrlTrackingNewFileLimitBlank", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to You need to restart terminals manually to take effect of new file limit settings..
        /// </summary>
        internal static string UrlTrackingOpenLink {
            get {
                return ResourceManager.GetString("UrlTrackingOpenLink", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Please reduce the size of the path since it is more than 260 character limit and start the process again..
        /// </summary>
        internal static string UrlTrackingPathLength {
            get {
                return ResourceManager.GetString("UrlTrackingPathLength", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to This is a one time process. Once settings are saved CCM will proccess the remaining activity, do not restart CCM Service.
        ///
        ///Terminals will restart once the Url Tracking File Limit Settings are saved.
        ///.
        /// </summary>
        internal static string UrlTrackingTerms {
            get {
                return ResourceManager.GetString("UrlTrackingTerms", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to You must check atleast one checkbox or save backups in order to turn off User Tracking.
        /// </summary>
        internal static string UrlTrackingTypeCheck {
            get {
                return ResourceManager.GetString("UrlTrackingTypeCheck", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Information about Url and App tracking process.
        /// </summary>
        internal static string URLTrckingText {
            get {
                return ResourceManager.GetString("URLTrckingText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap UsefulDownloads {
            get {
                object obj = ResourceManager.GetObject("UsefulDownloads", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Guest.
        /// </summary>
        internal static string User_WalkIn {
            get {
                return ResourceManager.GetString("User_WalkIn", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to New User Name / new member are you sure?Or type as Guest.
        /// </summary>
        internal static string UserEntry {
            get {
                return ResourceManager.GetString("UserEntry", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap UserHistoryReport {
            get {
                object obj = ResourceManager.GetObject("UserHistoryReport", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to In order for member to enter in password protected sub cafe,&lt;br&gt;System must find a match &lt;b&gt;Current Picture&lt;/b&gt; with the picture in &lt;b&gt;ID Proof&lt;/b&gt;&lt;br&gt;Analysis of the picture will display verification result in webcam connection form.&lt;br&gt;&lt;br&gt;Make sure High Quality Card Scanners are used, picture from webcams will result in inaccurate verification..
        /// </summary>
        internal static string UserIdentityTextBox {
            get {
                return ResourceManager.GetString("UserIdentityTextBox", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to In order for member to enter in password protected sub cafe,&lt;br&gt;System must find a match &lt;b&gt;Current Picture&lt;/b&gt; with the picture in &lt;b&gt;ID Proof&lt;/b&gt;&lt;br&gt;Analysis of the picture will display verification result in webcam connection form.&lt;br&gt;&lt;br&gt;Make sure High Quality Card Scanners are used, picture from webcams will result in inaccurate verification..
        /// </summary>
        internal static string UserIdentityTextBoxYes {
            get {
                return ResourceManager.GetString("UserIdentityTextBoxYes", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap UserIDPicture {
            get {
                object obj = ResourceManager.GetObject("UserIDPicture", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap UserIDPicture_Arabic {
            get {
                object obj = ResourceManager.GetObject("UserIDPicture_Arabic", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap UserIDPicture_Indonesian {
            get {
                object obj = ResourceManager.GetObject("UserIDPicture_Indonesian", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap UserIDPicture_Portugal {
            get {
                object obj = ResourceManager.GetObject("UserIDPicture_Portugal", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap UserIDPicture_Russia {
            get {
                object obj = ResourceManager.GetObject("UserIDPicture_Russia", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap UserIDPicture_Spanish {
            get {
                object obj = ResourceManager.GetObject("UserIDPicture_Spanish", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap UserListReport {
            get {
                object obj = ResourceManager.GetObject("UserListReport", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to User Login.
        /// </summary>
        internal static string UserLogin {
            get {
                return ResourceManager.GetString("UserLogin", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to User name not allowed.
        /// </summary>
        internal static string UserNameNotAllowed {
            get {
                return ResourceManager.GetString("UserNameNotAllowed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap UserPicture {
            get {
                object obj = ResourceManager.GetObject("UserPicture", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap UserPicture_Arabic {
            get {
                object obj = ResourceManager.GetObject("UserPicture_Arabic", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap UserPicture_Indonesian {
            get {
                object obj = ResourceManager.GetObject("UserPicture_Indonesian", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap UserPicture_Portugal {
            get {
                object obj = ResourceManager.GetObject("UserPicture_Portugal", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap UserPicture_Russia {
            get {
                object obj = ResourceManager.GetObject("UserPicture_Russia", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap UserPicture_Spanish {
            get {
                object obj = ResourceManager.GetObject("UserPicture_Spanish", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Users {
            get {
                object obj = ResourceManager.GetObject("Users", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Selected user and selected terminal will be deleted. Continue?.
        /// </summary>
        internal static string UserTerminalSelectionValidation {
            get {
                return ResourceManager.GetString("UserTerminalSelectionValidation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Do you want to assign this terminal to user &apos;{0}&apos;?.
        /// </summary>
        internal static string UserTerminalValiadation {
            get {
                return ResourceManager.GetString("UserTerminalValiadation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Valid Pincode length is 675757. Please add the appropriate number of zeros before the first character..
        /// </summary>
        internal static string ValidPincodeLength {
            get {
                return ResourceManager.GetString("ValidPincodeLength", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Variable.
        /// </summary>
        internal static string Var {
            get {
                return ResourceManager.GetString("Var", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to System is not compatible with Terminals that do not have latest OS version..
        /// </summary>
        internal static string VersionCompatibility {
            get {
                return ResourceManager.GetString("VersionCompatibility", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Cafe2Refresh version is in experiment stage and it cannot be installed..
        /// </summary>
        internal static string VersionCompatibiltyC2R {
            get {
                return ResourceManager.GetString("VersionCompatibiltyC2R", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Please select the OS as Classic Complete Monitoring and install it..
        /// </summary>
        internal static string VersionCompatibiltyCCM {
            get {
                return ResourceManager.GetString("VersionCompatibiltyCCM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Version does not match, please select apt version..
        /// </summary>
        internal static string VersionNotMatch {
            get {
                return ResourceManager.GetString("VersionNotMatch", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Vertical2lbl {
            get {
                object obj = ResourceManager.GetObject("Vertical2lbl", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Vertical2lbl_Arabic {
            get {
                object obj = ResourceManager.GetObject("Vertical2lbl_Arabic", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Vertical2lbl_Indonesian {
            get {
                object obj = ResourceManager.GetObject("Vertical2lbl_Indonesian", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Vertical2lbl_Portugal {
            get {
                object obj = ResourceManager.GetObject("Vertical2lbl_Portugal", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Vertical2lbl_Russia {
            get {
                object obj = ResourceManager.GetObject("Vertical2lbl_Russia", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Vertical2lbl_Spanish {
            get {
                object obj = ResourceManager.GetObject("Vertical2lbl_Spanish", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Selected customer should not be in active or open state..
        /// </summary>
        internal static string ViewCusotmerSessionactiveoropen {
            get {
                return ResourceManager.GetString("ViewCusotmerSessionactiveoropen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Customers.
        /// </summary>
        internal static string ViewCustomer {
            get {
                return ResourceManager.GetString("ViewCustomer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Customer Details.
        /// </summary>
        internal static string ViewCustomerDetailsFormName {
            get {
                return ResourceManager.GetString("ViewCustomerDetailsFormName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Customers.
        /// </summary>
        internal static string ViewCustomerLabel {
            get {
                return ResourceManager.GetString("ViewCustomerLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Are you sure you want to Delete the selected Happy Hour.
        /// </summary>
        internal static string ViewHappyHoursDeleteRecord {
            get {
                return ResourceManager.GetString("ViewHappyHoursDeleteRecord", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Are you sure you want add the selected Job(s) to Bill.
        /// </summary>
        internal static string ViewPausedJobAddToBill {
            get {
                return ResourceManager.GetString("ViewPausedJobAddToBill", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Confirm you want to delete the selected done print job.
        /// </summary>
        internal static string ViewPausedJobDeleteConfirmation {
            get {
                return ResourceManager.GetString("ViewPausedJobDeleteConfirmation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Selected print job terminal not connected. 
        ///Cannot delete selected job.
        ///.
        /// </summary>
        internal static string ViewPausedJobDeleteNotConnected {
            get {
                return ResourceManager.GetString("ViewPausedJobDeleteNotConnected", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Printer not available or disconnected..
        /// </summary>
        internal static string ViewPausedJobNoPrinterFound {
            get {
                return ResourceManager.GetString("ViewPausedJobNoPrinterFound", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Confirm you want to re-Print the selected print job.
        /// </summary>
        internal static string ViewPausedJobPrintConfirmation {
            get {
                return ResourceManager.GetString("ViewPausedJobPrintConfirmation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Selected print job Terminal not connected. 
        ///Cannot re-print selected job..
        /// </summary>
        internal static string ViewPausedJobPrintNotConnected {
            get {
                return ResourceManager.GetString("ViewPausedJobPrintNotConnected", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap ViewPrinterSettings {
            get {
                object obj = ResourceManager.GetObject("ViewPrinterSettings", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Terminals.
        /// </summary>
        internal static string ViewTerminal {
            get {
                return ResourceManager.GetString("ViewTerminal", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to This terminal has an active session. 
        ///
        ///Do you want to force close the session?.
        /// </summary>
        internal static string ViewTerminalCloseSession {
            get {
                return ResourceManager.GetString("ViewTerminalCloseSession", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Terminal not selected..
        /// </summary>
        internal static string ViewTerminalsNoTerminal {
            get {
                return ResourceManager.GetString("ViewTerminalsNoTerminal", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Users.
        /// </summary>
        internal static string ViewUser {
            get {
                return ResourceManager.GetString("ViewUser", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Confirm you invoke the selected Waiting Job(s).
        /// </summary>
        internal static string ViewWaitingJob {
            get {
                return ResourceManager.GetString("ViewWaitingJob", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to WalkIn.
        /// </summary>
        internal static string Walkin {
            get {
                return ResourceManager.GetString("Walkin", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap WalkinCustomerLogin {
            get {
                object obj = ResourceManager.GetObject("WalkinCustomerLogin", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Webcam Capture.
        /// </summary>
        internal static string WebcamCapture {
            get {
                return ResourceManager.GetString("WebcamCapture", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Webcam Capture1.
        /// </summary>
        internal static string WebcamCapture1 {
            get {
                return ResourceManager.GetString("WebcamCapture1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Webcam Connection.
        /// </summary>
        internal static string WebcamConnection {
            get {
                return ResourceManager.GetString("WebcamConnection", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap WebCamNoImage {
            get {
                object obj = ResourceManager.GetObject("WebCamNoImage", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Click to open Cafe eTime.
        /// </summary>
        internal static string WebsiteLinkLabel {
            get {
                return ResourceManager.GetString("WebsiteLinkLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Choose Year.
        /// </summary>
        internal static string yearSelection {
            get {
                return ResourceManager.GetString("yearSelection", resourceCulture);
            }
        }
    }
}

/*
 * Gathers the UI layer's shared values in one static class: report definition file names, keys for
 * looking up translated messages, labels and report captions, report parameter names, help-link
 * query fragments, registry paths, file-dialog settings and text templates for query conditions.
 * Most members are compile-time constants, so C# copies their values into every assembly that
 * references them at build time, and a changed value only takes effect in assemblies rebuilt
 * against it. Four path properties keep runtime state in private static fields that start empty
 * and return whatever a caller last assigned. ProductName reads the PID entry from the shared
 * cache and translates it through the resource lookup, ClickTrackingURL chooses its address from a
 * business-layer flag, and three methods build a new font on every call.
 */
using System;
using System.Resources;
namespace CCMUI
{
    /// <summary>
    /// Holds no instance data: every member is static or const, so the class acts as a process-wide
    /// store of names and values, and creating an instance adds nothing. The const strings that
    /// serve as resource keys are looked up by their value, not by the constant's name. Renaming a
    /// constant therefore leaves lookups unchanged, but changing a value breaks the lookup unless
    /// the resource entry is renamed to match.
    /// </summary>
    public class CCMConstant
    {
         /// <summary>
        /// For store path of customer Photo
        /// </summary>
        public static string CustomerPhotoPath
        {
            // Returns the shared field as stored. Until some code runs the setter, this is the
            // empty string from the field initializer, so Path.Combine with a file name gives back
            // just the bare file name, which resolves against the current directory.
            get
            {
                return m_CustomerPhotosPath;
            }
            // Stores the value unchecked. A null, a folder that does not exist, or a path without
            // a trailing separator is kept as given. Because the backing field is static, the last
            // write is what every reader in the process sees.
            set
            {
                m_CustomerPhotosPath = value;
            }
        }

          /// <summary>
        /// For store path of database
        /// </summary>
        public static string srcDataBasePath
        {
            // Reads a field separate from dstDataBasePath even though the summaries match; the two
            // are independent, and setting one leaves the other as it was.
            get
            {
                return m_srcDataBasePath;
            }
            // Assigns the source path with no validation; a reader that runs before this
            // assignment gets the empty string.
            set
            {
                m_srcDataBasePath = value;
            }
        }


        /// <summary>
        /// For store path of database
        /// </summary>
        public static string dstDataBasePath
        {
            // Returns the destination path field, which starts as the empty string and changes
            // only through the setter below.
            get
            {
                return m_dstDataBasePath;
            }
            // Overwrites the shared destination path for the whole process; the source path is not
            // affected.
            set
            {
                m_dstDataBasePath = value;
            }
        }

         /// <summary>
        /// For store path of Online customer Photo
        /// </summary>
        public static string OnlineCustomerPhotoPath
        {
            // Kept apart from CustomerPhotoPath, so the two photo locations can differ. Each
            // starts as the empty string until its own setter runs.
            get
            {
                return m_OnlineCustomerPhotosPath;
            }
            // Saves the value exactly as given; nothing here checks that the folder exists or
            // creates it.
            set
            {
                m_OnlineCustomerPhotosPath = value;
            }
        }
        #region Language Name and Value
        //English (India)
        public const string LanguageName_EnglishIndia = "English (India)";
        /// <summary>
        /// Holds the same words as the display name above, but with the closing parenthesis moved
        /// to the front and the final one dropped. It is a separate string, so code that chooses
        /// between the two forms must pick this constant on purpose.
        /// </summary>
        public const string LanguageName_EnglishIndia_Arabic = "(English (India";
        /// <summary>
        /// Uses the language-region form of a culture name, so it can go straight to the
        /// CultureInfo constructor; "en-IN" gives English text with India's regional formatting.
        /// </summary>
        public const string LanguageValue_EnglishIndia = "en-IN";
        //English (United States)
        public const string LanguageName_EnglishUnitedStates = "English (International)";
        /// <summary>
        /// Rearranges the brackets of the international label the same way as the India variant;
        /// the two are the only language names that have this second form.
        /// </summary>
        public const string LanguageName_EnglishUnitedStates_Arabic = "(English (International";
        /// <summary>
        /// The value stays "en-US" although the display name above reads "International", so
        /// choosing that label applies United States number and date formats.
        /// </summary>
        public const string LanguageValue_EnglishUnitedStates = "en-US";
        //"Portuguese"
        public const string LanguageName_Portuguese = "Portuguese";
        /// <summary>
        /// Unlike the two English entries, this value and the ones after it name only a language,
        /// with no region part; any region-specific formatting has to come from somewhere else.
        /// </summary>
        public const string LanguageValue_Portuguese = "pt";
        //"Arabic"
        public const string LanguageName_Arabic = "Arabic";
        /// <summary>
        /// Holds the language code "ar"; the Arabic-layout label strings above belong to the
        /// English entries, not to this one.
        /// </summary>
        public const string LanguageValue_Arabic = "ar";
        //"Russian"
        public const string LanguageName_Russian = "Russian";
        public const string LanguageValue_Russian = "ru";
        //"Spanish"
        public const string LanguageName_Spanish = "Spanish";
        public const string LanguageValue_Spanish = "es";
        //"Indonesian"
        public const string LanguageName_Indonesian = "Indonesian";
        public const string LanguageValue_Indonesian = "id";
        #endregion
        #region "Report Paths"
        /// <summary>
        /// Holds one percent sign as text, for joining onto numbers in labels, e.g. "15" +
        /// Percentage gives "15%".
        /// </summary>
        public const string Percentage = "%";
        /// <summary>
        /// Has no setter. Each read checks the cached PID again and may overwrite the shared
        /// productName field, so reading this property also changes what it returns later.
        /// </summary>
        public static string ProductName
        {
            get
            {
                // Reads the value stored under the same "PID" key that PIDReportParameter names
                // and compares its ToString() text with string case labels. An integer 5 and the
                // string "5" therefore take the same branch. The cached entry must be present,
                // because ToString is called on it directly.
                switch (((GaldaRio.Cache.GetFromCache(PIDReportParameter)).ToString()))
                {
                    // For PID "5", the text comes from the resource key ML_CafeRegister,
                    // translated in the current UI language by GetResourceString.
                    case "5":
                        productName = UILibrary.ApplicationSettings.GetResourceString(CCMConstant.ML_CafeRegister);
                        break;
                    // PID "10" maps to the translated text under the RALNOVIOCyberCafeManager key.
                    case "10":
                        productName = UILibrary.ApplicationSettings.GetResourceString(CCMConstant.ML_RALNOVIOCyberCafeManager);
                        break;
                }
                // When the PID matches neither case, nothing is assigned and the text from the
                // most recent match is returned. Example: a read with PID "5" stores the
                // translated register name, and a later read with PID "7" returns that same text.
                // Before any match it returns the empty string.
                return productName;
            }
        }
        /// <summary>
        /// Shared by every read of ProductName across the process. It begins as the empty string
        /// and changes only when the cached PID is "5" or "10".
        /// </summary>
        private static string productName = string.Empty;
        /// <summary>
        /// Report definition names are bare .rdlc file names with no folder. Code that loads them
        /// has to supply the directory, for example by putting a folder prefix such as the C3M or
        /// C2R report folder constant in front.
        /// </summary>
        public const string PurchaseReportPath = "PurchaseReport.rdlc";
        public const string InventoryReportPath = "InventoryReport.rdlc";
        public const string CollectionReportPath = "CollectionReport.rdlc";
        public const string SummaryCollectionReportPath = "SummaryCollectionReport.rdlc";
        public const string MonthlyCollectionReportPath = "MonthlyCollectionReport.rdlc";
        public const string AdjustmentReportPath = "AdjustmentReport.rdlc";

        public const string CustomerListReportPath = "CustomerListReport.rdlc";

        public const string ViewCustomerDetailsReportPath = "ViewCustomerDetailsReport.rdlc";
        public const string InventoryConsumptionReportPath = "InventoryConsumptionReport.rdlc";
        /// <summary>
        /// The file loaded is the one in the value, TerminalUsageReport.rdlc; the "PC" in the
        /// constant's name does not appear in the file name.
        /// </summary>
        public const string PCUsageReportPath = "TerminalUsageReport.rdlc";
        public const string TermianlPrinterUsageReportPath = "TerminalPrinterUsageReport.rdlc";
        public const string PrinterUsageReportPath = "PrinterUsageReport.rdlc";
        public const string DailyRegisterReportPath = "DailyRegisterReport.rdlc";
        public const string PrePaidMemberReportPath = "PrePaidMemberReport.rdlc";
        public const string PrePaidMemberHistoryReportPath = "PrePaidMemberHistoryReport.rdlc";
        /// <summary>
        /// Points at ServerUpTimeReport.rdlc; "Down" is in the constant's name but not in the file
        /// name, and only the value reaches the file system.
        /// </summary>
        public const string ServerUpDownTimeReportPath = "ServerUpTimeReport.rdlc";
        /// <summary>
        /// The file name has "Report" twice; a renamed file on disk has to match this exact text or
        /// the report fails to load.
        /// </summary>
        public const string SettlementReportPath = "SettlementReportReport.rdlc";
        public const string InvoiceListReportPath = "InvoiceListReport.rdlc";
        public const string InvoiceDetailReportPath = "InvoiceDetailReport.rdlc";
        public const string CustomerHistoryReportPath = "CustomerHistoryReport.rdlc";
        public const string CloseCafeClientReportPath = "CloseCafeClientReport.rdlc";
        public const string CreditReportPath = "CreditReport.rdlc";
        /// <summary>
        /// This is the only report value here with a folder in it. It uses an escaped backslash, so
        /// the runtime string is Reports\TestReportViewer.rdlc, relative to whatever base directory
        /// the caller uses.
        /// </summary>
        public const string TestReportViewer = "Reports\\TestReportViewer.rdlc";
        #endregion
        #region "ListView Strings"
        /// <summary>
        /// Holds fixed English text rather than keys for the translation lookup, so these strings
        /// show the same words in every language setting.
        /// </summary>
        public const string ViewTerminal = "View Terminal";
        public const string RecordNotFound = "Not Found";
        public const string ApplicationSetting = "Application Settings";
        public const string InternetUsage = "Internet Usage";
        public const string MembershipPackage = "Membership Package";
        public const string CyberCafeManager = "iCafe Manager";
        public const string CafeKeyActivation = "RALNOVIO Cyber Cafe Manager Activation";
        /// <summary>
        /// Holds a fixed user name as plain text; compare it with ML_DefaultUserOfAllRights further
        /// down, which holds a lookup key instead.
        /// </summary>
        public const string DefaultUserOfAllRights = "supportteam";
        /// <summary>
        /// A report file name placed with the list-view strings; it loads the same way as the
        /// report paths above, by its bare file name.
        /// </summary>
        public const string URLBlokingReportPath = "URLBlokingReport.rdlc";
        public const string DailyBandwidthConsumptionReport = "DailyBandwidthConsumptionReport.rdlc";
        /// <summary>
        /// Includes the .rdlc extension, while TicketDetailReport in the next region has no
        /// extension. The two are different strings, so they cannot replace each other.
        /// </summary>
        public const string TicketDetail = "TicketDetail.rdlc";
        public const string TicketSummaryReportPath = "TicketSummaryReport.rdlc";
        public const string TicketHistoryReportPath = "TicketHistoryReport.rdlc";
        #endregion
        #region SupportCall
        /// <summary>
        /// This value keeps the ML_ prefix in the key itself, unlike most message keys, so the
        /// resource entry has to be named with the prefix included.
        /// </summary>
        public const string ML_CloseIIPLNumberWindow = "ML_CloseIIPLNumberWindow";
        public const string ML_IIPLNumber = "ML_IIPLNumber";
        public const string TicketDetailReport = "TicketDetailReport";
        #endregion
        #region HelpLinks
        /// <summary>
        /// Has the same text as its constant name and no Owner query part, unlike the help-link
        /// constants after it.
        /// </summary>
        public const string ViewRatePlan = "ViewRatePlan";
        /// <summary>
        /// Help links are query-string fragments, not full addresses. This one ends with '&amp;' so
        /// another name=value pair can be appended directly, while the three links below end
        /// without it and need a separator added first.
        /// </summary>
        public const string FAQLink = "Owner=547&TerminalID=0&";
        public const string OnlineHelpLink = "Owner=370&TerminalID=0";
        public const string NetworkHelpLink = "Owner=372&TerminalID=0";
        public const string ClientSetupLink = "Owner=373&TerminalID=0";

        #endregion

        #region "Report Paths Mini"
        /// <summary>
        /// For show Printer Summery Report
        /// </summary>
        public const string PrinterSummaryReportPath = "PrinterSummaryReport.rdlc";

        /// <summary>
        /// For show Deleted Print Jobs Report
        /// </summary>
        public const string DeletedPrintJobsReportPath = "DeletedPrintJobsReport.rdlc";
        /// <summary>
        /// For show DAily Register Report mini
        /// </summary>
        public const string DailyRegisterReportPath_Mini = "DailyRegisterReport_Mini.rdlc";

        /// <summary>
        /// For show Other Products Report mini
        /// </summary>
        public const string OtherProductsReportPath_Mini = "OtherProductsReport_Mini.rdlc";

        /// <summary>
        /// For show Discount Report Mini
        /// </summary>
        public const string DiscountReportPath_Mini = "DiscountReport_Mini.rdlc";

        /// <summary>
        /// For show View Customer Mini
        /// </summary>
        public const string ViewCustomerReportPath_Mini = "ViewCustomerDetailsReport_Mini.rdlc";

        /// <summary>
        /// For show Monthly Registration Report Mini
        /// </summary>
        public const string MonthlyReportPath_Mini = "MonthlyRegistrationReport_Mini.rdlc";

        /// <summary>
        /// For show Search Session Report Mini
        /// </summary>
        public const string SearchSessionReportPath_Mini = "SearchSessionIDReport_Mini.rdlc";
        /// <summary>
        /// These two are pixel numbers. ML_NewWidth and ML_MaxHeight further down have similar
        /// names but hold the resource-key strings "NewWidth" and "MaxHeight", so mixing them up
        /// passes text where a number is expected.
        /// </summary>
        public const int NewWidth = 340;            //For main screen advertisement allowable width (pixel)
        public const int MaxHeight = 240;           //For main screen advertisement allowable height (pixel)

        /// <summary>
        /// For show customer name in report
        /// </summary>
        public const string CustomerName = "CustomerName";
        /// <summary>
        /// For Ret report file extension as pdf
        /// </summary>
        public const string pdfFileExtension = "pdf";
        //For show Customer Details in report
        public const string CustomerDetailsReport = "CustomerDetailsReport";

        /// <summary>
        /// For show Search Session Customer Report Mini
        /// </summary>
        public const string SearchSessionCustomerReportPath_Mini = "CustomerAllSessionReport_Mini.rdlc";

        /// <summary>
        /// For show Admin Session Report Mini
        /// </summary>
        public const string AdminSessionReportPath_Mini = "AdminSessionReport_Mini.rdlc";
        #endregion

        #region "Version Change"
        //For check the client version client and server are compatible or not
        public const string CLIENTVERSION = "1.0.1";
        #endregion

        #region Links, Help files and Settings
        //Help and contact links
        public const string OfficeContact = "Owner=546&TerminalID=0&";
        /// <summary>
        /// These fragments carry different Owner values but share the form
        /// Owner=n&amp;TerminalID=0&amp;, so each is ready to take another appended parameter.
        /// </summary>
        public const string VersionCompatibility = "Owner=555&TerminalID=0&";
        public const string PartnerLink = "Owner=545&TerminalID=0&";
        public const string HotFixLink = "Owner=554&TerminalID=0&";
        public const string UrlTrackingTerms = "Owner=566&TerminalID=0&";
        //Local help file
        public const string CHMHelpFile = "\\Help\\RALNOVIO Help.chm";
        /// <summary>
        /// Starts with a backslash and has no drive, so it is meant to be added after a base folder
        /// that has no trailing separator; a base of C:\App gives C:\App\Help\Temp\ followed by the
        /// file name.
        /// </summary>
        public const string TempCHMHelpFile = "\\Help\\Temp\\RALNOVIO Help.CHM";
        /// <summary>
        /// Uses the upper-case .CHM extension, like the temp path above, while CHMHelpFile uses
        /// .chm. Windows file lookups ignore the case, but ordinary string comparisons between
        /// these values do not.
        /// </summary>
        public const string CHMFileName = "RALNOVIO Help.CHM";
        /// <summary>
        /// Unlike the other fragments, this one carries an extra response=url pair before its
        /// trailing '&amp;'.
        /// </summary>
        public const string C3MServerHelpFileLink = "Owner=558&TerminalID=0&response=url&";
        /// <summary>
        /// Has no scheme in front of the host, unlike the full http address in the C2R region. Code
        /// that needs an absolute URI must add one, for example scheme + Collan_DoubleSlash + this
        /// value.
        /// </summary>
        public const string RALNOVIORegistrationLink = "www.vendor-portal.example/register";
        //Home screen links
        public const string Home_DetailedHelpLink = "Owner=551&TerminalID=0&";
        public const string Home_StarterKitLink = "Owner=548&TerminalID=0&";
        /// <summary>
        /// Holds exactly the same text as FAQLink, so the home screen and the help menu produce the
        /// same query.
        /// </summary>
        public const string Home_FAQLink = "Owner=547&TerminalID=0&";
        public const string Home_ProductPresentationLink = "Owner=552&TerminalID=0&";
        public const string Home_ProductManualLink = "Owner=549&TerminalID=0&";
        /// <summary>
        /// Ends without '&amp;', like the help links near the top, so appending another parameter
        /// needs a separator first.
        /// </summary>
        public const string Home_CyberCafeManagerLink = "Owner=371&TerminalID=0";
        public const string SearchSite = "Owner=556&TerminalID=0&";
        /// <summary>
        /// Any text appended after "&amp;q=" becomes a query-string value; a search term containing
        /// spaces, '&amp;' or '=' changes the query unless it is URL-encoded first.
        /// </summary>
        public const string AppededTextForSearchSite = "&q=";
        public const string KnowledgeBase = "Owner=550&TerminalID=0&";
        public const string UsefulDownloads = "Owner=553&TerminalID=0&";
        public const string ContactAccountManagerLink = "Owner=543&TerminalID=0&";
        /// <summary>
        /// A placeholder token, not a value. The double-hash delimiters keep it from matching
        /// normal URL text when a string replace swaps in the real country id.
        /// </summary>
        public const string ReplaceCountryString = "##CountryID##";
        /// <summary>
        /// Another double-hash placeholder. A replace on the whole token affects only this exact
        /// spelling, including the "Prameter" part.
        /// </summary>
        public const string ClickTrackingParameter = "##UrlPrameter##";
        //File dialog settings
        public const string InitialDirectory = "C:";
        /// <summary>
        /// Follows the OpenFileDialog filter format, where description and pattern alternate and
        /// are separated by '|'. This gives two entries: Access .mdb files first, which is filter
        /// index 1, and all files second.
        /// </summary>
        public const string Filter = "Ms-Access Files (*.mdb)|*.mdb|All Files|*.*";
        /// <summary>
        /// Plain setting names whose text equals the constant name; they serve as keys, not values.
        /// </summary>
        public const string PackageRenewalDays = "PackageRenewalDays";
        public const string CafeKey = "CafeKey";
        //Client security manager executable
        public const string CSMExceutableFilePath = "CSM.exe";
        /// <summary>
        /// Ends with a space so a second argument can be joined straight on. Example: this value +
        /// TSETTING= + a setting produces two space-separated arguments. The braced identifier is
        /// passed as opaque text.
        /// </summary>
        public const string CSMExceutableArguments = "CSM_STARTUP_ID={627289FA-8AD5-4df7-B4E0-6EE3346DBA42} ";
        /// <summary>
        /// Ends with '=' and has nothing after it; on its own it passes an empty TSETTING, and a
        /// caller adds text after the '=' to give a value.
        /// </summary>
        public const string CSMExceutableArgumentsDefaultTSETTING = "TSETTING=";
        //Registry paths
        public const string RegInternetSettingsPath = "Software\\Microsoft\\Windows\\CurrentVersion\\Internet Settings";
        /// <summary>
        /// Points to the Windows TCP/IP version 6 parameters key; the next two constants give the
        /// value name inside it and the data to write.
        /// </summary>
        public const string RegDisabledComponentsPath = "SYSTEM\\CurrentControlSet\\Services\\Tcpip6\\Parameters";
        public const string RegDisabledComponentsKeyName = "DisabledComponents";
        /// <summary>
        /// Held as text, not as a number; how it is turned into registry data, and which value kind
        /// is written, is up to the code that uses it.
        /// </summary>
        public const string RegDisabledComponentsKeyValue = "1107296255";
        //Date search
        public const string DateSeperator = "^";
        /// <summary>
        /// '#' is the delimiter Access/Jet SQL uses around date literals, which matches the .mdb
        /// filter above; a formatted date goes between two of these signs.
        /// </summary>
        public const string DateSearchSign = "#";
        /// <summary>
        /// In a .NET custom format, '/' stands for the current culture's date separator. Under a
        /// culture that uses '.', the 5th of March comes out as 03.05 and then the year, instead of
        /// 03/05/year, unless the invariant culture is passed when formatting.
        /// </summary>
        public const string DateFormat = "MM/dd/yyyy";
        #endregion

        #region Help links for C2R
        //Partner Sub menu Links
        public const string PartnerLinkC2R = "http://www.vendor-portal.example/cafe/feedback.html";
        //Help Sub menu Links C2R FAQ
        public const string C2RFAQLink = "Owner=489&TerminalID=0";
        //Help Sub menu Links C2R DetailedHelp
        public const string C2RDetailedHelpLink = "Owner=490&TerminalID=0";
        //Help Sub menu Links C2R OnlineHelp
        public const string C2RStartKitLink = "Owner=491&TerminalID=0";
        //Help Sub menu Links C2R ProductPresentation
        public const string C2RProductPresentationLink = "Owner=493&TerminalID=0";
        //Help Sub menu Links C2R ProductManual
        public const string C2RProductManualLink = "Owner=492&TerminalID=0";

        #endregion

        #region Bill Paths
        /// <summary>
        /// A bare report file name like the other .rdlc values, so the folder is added by whoever
        /// loads it.
        /// </summary>
        public const string BillPath = "Bill.rdlc";
        #endregion

        #region cmbTerminalsLayout.Items
        /// <summary>
        /// Follows the control.property naming the WinForms designer uses for resource entries,
        /// here for a combo box's item list.
        /// </summary>
        public const string cmbTerminalsLayoutItems = "cmbTerminalsLayout.Items";
        /// <summary>
        /// Same base name with a trailing 1, naming a second, separate entry for the same combo
        /// box.
        /// </summary>
        public const string cmbTerminalsLayoutItems1 = "cmbTerminalsLayout.Items1";
        /// <summary>
        /// Declared static rather than const, so any code can replace this text at runtime and the
        /// change applies across the process. Const values, by contrast, are fixed at build time.
        /// </summary>
        public static string TerminalsLayoutGrid = "Table View";
        public static string TerminalsLayoutList = "Icon View";
        /// <summary>
        /// Names the INI entry that stores the chosen layout; the stored text is separate from the
        /// two display strings above.
        /// </summary>
        public const string TerminalsLayoutIniEntry = "TerminalsLayout";
        #endregion
        //For Constant string of "ServerID"
        public const string ServerID = "ServerID";
        //For Contant string of "CityID"
        public const string CityID = "CityID";
        //For Contant string of "C3M Folder path"
        public const string C3MReportFolder = "C3M\\";
        //For Contant string of "C2R Folder path"
        public const string C2RReportFolder = "C2R\\";
        //For show Printer Summery Report Mini
        public const string PrinterSummaryReportPath_Mini = "PrinterSummaryReport_Mini.rdlc";

        /// <summary>
        /// For show Printer Usage Report Mini
        /// </summary>
        public const string PrinterUsageReportPath_Mini = "PrinterUsageReport_Mini.rdlc";
        //For Contant string of "DuplicateTerminal"
        public const string DuplicateTerminal = "DuplicateTerminal";
        //For Contant string of "DiskSpace"
        public const string DiskSpace = "DiskSpace";

        /// <summary>
        /// These identifier strings match their constant names letter for letter, so they can serve
        /// as column or parameter names without a lookup.
        /// </summary>
        public const string ItemId = "ItemId";
        public const string ItemTypeId = "ItemTypeId";
        public const string URLBlockingListID = "URLBlockingListID";
        public const string URLBlockingTypeId = "URLBlockingTypeId";
        public const string CafeRevenueServiceClose = "CafeRevenueServiceClose";
        public const string CustomerSessionID = "CustomerSessionID";
        //For main menu Constant String
        public const string menuStrip1 = "menuStrip1";
        
        /// <summary>
        /// Literal text with the brackets included, not a translation key, so it shows unchanged
        /// whatever the language setting.
        /// </summary>
        public const string IndianCapitalRupeesWithBrackets = "(Rs.)";

        #region MessagesLibVariable

        #region Message Library Variables (V)

        //ML_ means Message Library
        // V corresponds to local folder of Name
        public const string ML_ServerLoginUserNameText = "ServerLoginUserNameText";
        /// <summary>
        /// Message-library values are keys passed to
        /// UILibrary.ApplicationSettings.GetResourceString, as ProductName does. Most are the
        /// constant name without its ML_ prefix, and a lookup matches only the exact text of the
        /// value.
        /// </summary>
        public const string ML_AboutWIndow1 = "AboutWIndow1";
        public const string ML_AboutWindowUrlError = "AboutWindowUrlError";
        public const string ML_AddEditCustomer = "AddEditCustomer";
        public const string ML_AddEditCustomerAddress = "AddEditCustomerAddress";
        public const string ML_AddEditCustomerContactNoNumericOnly = "AddEditCustomerContactNoNumericOnly";
        public const string ML_AddEditCustomerIDCardType = "AddEditCustomerIDCardType";
        public const string ML_AddEditCustomerName = "AddEditCustomerName";
        public const string ML_AddEditCustomerNameValidation = "AddEditCustomerNameValidation";
        public const string ML_AddEditCustomerOtherInfo = "AddEditCustomerOtherInfo";
        public const string ML_AddEditCustomerPhoneLength = "AddEditCustomerPhoneLength";
        public const string ML_AddEditCustomerSave = "AddEditCustomerSave";
        public const string ML_AddEditCustomerStartingContactNo = "AddEditCustomerStartingContactNo";
        public const string ML_AddEditHappyHourDiscountMess = "AddEditHappyHourDiscountMess";
        public const string ML_AddEditHappyHours = "AddEditHappyHours";
        public const string ML_AddEditHappyHoursCheckBoxMess = "AddEditHappyHoursCheckBoxMess";
        public const string ML_AddEditHappyHoursDiscountLimit = "AddEditHappyHoursDiscountLimit";
        public const string ML_AddEditHappyHoursDiscountNotZero = "AddEditHappyHoursDiscountNotZero";
        public const string ML_AddEditHappyHoursDiscoutnTwoDigits = "AddEditHappyHoursDiscoutnTwoDigits";
        public const string ML_AddEditHappyHoursSelectRecords = "AddEditHappyHoursSelectRecords";
        public const string ML_AddEditHappyHoursStartTimeMess = "AddEditHappyHoursStartTimeMess";
        public const string ML_AddEditIdCardNumber = "AddEditIdCardNumber";
        public const string ML_AddEditIdCardType = "AddEditIdCardType";
        public const string ML_AddEditMemberShip = "AddEditMemberShip";
        public const string ML_AddEditMemberShipDuplicateEntries = "AddEditMemberShipDuplicateEntries";
        public const string ML_AddEditMemberShipExpiryDaysNotLessZero = "AddEditMemberShipExpiryDaysNotLessZero";
        public const string ML_AddEditMemberShipNotZero = "AddEditMemberShipNotZero";
        public const string ML_AddEditMemberShipNotZeroDays = "AddEditMemberShipNotZeroDays";
        public const string ML_AddEditMemberShipNumbersOnlyInExpiryDays = "AddEditMemberShipNumbersOnlyInExpiryDays";
        public const string ML_AddEditMemberShipNumbersOnlyMessg = "AddEditMemberShipNumbersOnlyMessg";
        public const string ML_AddEditMemberShipPlanNameValidation = "AddEditMemberShipPlanNameValidation";
        public const string ML_AddEditMemberShipPriceValid = "AddEditMemberShipPriceValid";
        public const string ML_AddEditMemberShipTotalMinuteValid = "AddEditMemberShipTotalMinuteValid";
        public const string ML_AddEditMemberShipValidDays = "AddEditMemberShipValidDays";
        public const string ML_AddEditMemberShipValidPlanName = "AddEditMemberShipValidPlanName";
        public const string ML_AddEditMemberShipValidTimeValid = "AddEditMemberShipValidTimeValid";
        public const string ML_AddEditProductServicesNotZero = "AddEditProductServicesNotZero";
        public const string ML_AddEditRatePlanValidTimeValid = "AddEditRatePlanValidTimeValid";
        public const string ML_AddEditUser = "AddEditUser";
        public const string ML_AddEditUserCheckPassword = "AddEditUserCheckPassword";
        public const string ML_AddEditUserComboBox = "AddEditUserComboBox";
        public const string ML_AddEditUserConfirmPass = "AddEditUserConfirmPass";
        public const string ML_AddEditUserDuplicate = "AddEditUserDuplicate";
        public const string ML_AddEditUserName = "AddEditUserName";
        public const string ML_AddEditUserNameMinLength = "AddEditUserNameMinLength";
        public const string ML_AddEditUserPassword = "AddEditUserPassword";
        public const string ML_AddEditUserPasswordLength = "AddEditUserPasswordLength";
        public const string ML_AddEditUserValidName = "AddEditUserValidName";
        public const string ML_AddHappyHoursWrongTimeSlot = "AddHappyHoursWrongTimeSlot";
        public const string ML_AddMemberShipEnteredDate = "AddMemberShipEnteredDate";
        public const string ML_AddNewProductSalePrice = "AddNewProductSalePrice";
        public const string ML_AddNewPurchase = "AddNewPurchase";
        public const string ML_AddNewPurchaseCost = "AddNewPurchaseCost";
        public const string ML_AddNewPurchaseCostLessThanZero = "AddNewPurchaseCostLessThanZero";
        public const string ML_AddNewPurchaseCostMessage = "AddNewPurchaseCostMessage";
        public const string ML_AddNewPurchaseDuplicateName = "AddNewPurchaseDuplicateName";
        public const string ML_AddNewPurchaseName = "AddNewPurchaseName";
        public const string ML_AddNewPurchaseQuantity = "AddNewPurchaseQuantity";
        public const string ML_AddNewPurchaseSixDigits = "AddNewPurchaseSixDigits";
        public const string ML_AddNewPurchaseValidProductName = "AddNewPurchaseValidProductName";
        public const string ML_AddNewPurchaseWarningLevel = "AddNewPurchaseWarningLevel";
        public const string ML_AddNewPurchaseWarningLevelDecimalPt = "AddNewPurchaseWarningLevelDecimalPt";
        public const string ML_AddNewPurchaseZeroQuantity = "AddNewPurchaseZeroQuantity";
        public const string ML_AddNewServiceSalePrice = "AddNewServiceSalePrice";
        public const string ML_AddProductFormName = "AddProductFormName";
        /// <summary>
        /// The lookup uses this spelling exactly, so the resource entry must be named
        /// "AddPurachase" for the key to find anything.
        /// </summary>
        public const string ML_AddPurachase = "AddPurachase";
        public const string ML_AddSaleAmountUpdate = "AddSaleAmountUpdate";
        public const string ML_AddSaleInternetUsageUpdated = "AddSaleInternetUsageUpdated";
        public const string ML_AddSaleNonZeroCredit = "AddSaleNonZeroCredit";
        public const string ML_AddSaleNonZeroDiscount = "AddSaleNonZeroDiscount";
        public const string ML_AddSales = "AddSales";
        public const string ML_AddSalesAmountReceived = "AddSalesAmountReceived";
        public const string ML_AddSalesEmptyGridItems = "AddSalesEmptyGridItems";
        public const string ML_AddSalesEmptyQuantity = "AddSalesEmptyQuantity";
        public const string ML_AddSalesEnterNumberOnly = "AddSalesEnterNumberOnly";
        public const string ML_AddSalesEnteredZeroNotValid = "AddSalesEnteredZeroNotValid";
        public const string ML_AddSalesItemAvailableQuantity = "AddSalesItemAvailableQuantity";
        public const string ML_AddSalesPercentageErrorMessage = "AddSalesPercentageErrorMessage";
        public const string ML_AddSalesPriceCreditErroMessage = "AddSalesPriceCreditErroMessage";
        public const string ML_AddSalesPriceErroMessage = "AddSalesPriceErroMessage";
        public const string ML_AddSalesSelectItem = "AddSalesSelectItem";
        public const string ML_AddSalesWarningMessage = "AddSalesWarningMessage";
        public const string ML_AddServiceFormName = "AddServiceFormName";
        public const string ML_AddEmployeeFormName = "AddEmployeeFormName";
        public const string ML_EditEmployeeFormName = "EditEmployeeFormName";
        /// <summary>
        /// The value adds a trailing "s" that the constant name lacks; the resource entry is
        /// "AdjustmentReports". Several report keys below do the same.
        /// </summary>
        public const string ML_AdjustmentReport = "AdjustmentReports";
        public const string ML_AdminRights = "AdminRights";
        public const string ML_AdminRightsC2R = "AdminRightsC2R";
        public const string ML_AlreadyRunning = "AlreadyRunning";
        public const string ML_AlreadyRunningC2R = "AlreadyRunningC2R";
        public const string ML_ApplicationSetting = "ApplicationSetting";
        public const string ML_AutoServerCustomerLogout = "AutoServerCustomerLogout";
        public const string ML_AutoServerInternetUsageUpdate = "AutoServerInternetUsageUpdate";
        public const string ML_AutoServerMode = "AutoServerMode";
        public const string ML_BackupErrorDBCopy = "BackupErrorDBCopy";
        public const string ML_BackupFileBlank = "BackupFileBlank";
        public const string ML_BackupFolderExist = "BackupFolderExist";
        public const string ML_BackupPathBlank = "BackupPathBlank";
        public const string ML_BackupPathLength = "BackupPathLength";
        public const string ML_BackupPathNotExist = "BackupPathNotExist";
        public const string ML_BackupTitleC2R = "BackupTitleC2R";
        public const string ML_BackupTitleCCM = "BackupTitleCCM";
        public const string ML_BandWidthLimitNoDecimal = "BandWidthLimitNoDecimal";
        public const string ML_BandwidthAlertSizeNoBlanck = "BandwidthAlertSizeNoBlanck";
        public const string ML_BandwidthDownloadLimit = "BandwidthDownloadLimit";
        public const string ML_BandwidthDownloadSize = "BandwidthDownloadSize";
        public const string ML_BandwidthLimtNoBlanck = "BandwidthLimtNoBlanck";
        public const string ML_BandwidthMonitorsettingChange = "BandwidthMonitorsettingChange";

        public const string ML_BlockCloseSession = "BlockCloseSession";
        public const string ML_BlockCustomerMembership = "BlockCustomerMembership";
        public const string ML_BlockCustomerRenewMembership = "BlockCustomerRenewMembership";
        public const string ML_BlockOnlineCustomerSearch = "BlockOnlineCustomerSearch";
        /// <summary>
        /// The opposite case: the constant name is plural and the key is singular, "BlockWebsite".
        /// </summary>
        public const string ML_BlockWebsites = "BlockWebsite";
        public const string ML_BuyPackage = "BuyPackage";
        public const string ML_BuyPackageNoCustomerId = "BuyPackageNoCustomerId";
        public const string ML_BuyPackageValidation = "BuyPackageValidation";
        public const string ML_CSMFilenotfound = "CSMFilenotfound";
        public const string ML_CSMMessageCaption = "CSMMessageCaption";
        public const string ML_CSMopenerror = "CSMopenerror";

        public const string ML_CafeActivationUnknownError = "CafeActivationUnknownError";
        public const string ML_CafeCodeActivationCanNotComplete = "CafeCodeActivationCanNotComplete";
        public const string ML_CafeCodeBlank = "CafeCodeBlank";
        public const string ML_CafeCodeDeleted = "CafeCodeDeleted";
        public const string ML_CafeCodeEnterIsInvalid = "CafeCodeEnterIsInvalid";
        public const string ML_CafeManagerSuccessfullyActivated = "CafeManagerSuccessfullyActivated";
        public const string ML_CafeManagerSuccessfullyActivatedC2R = "CafeManagerSuccessfullyActivatedC2R";
        public const string ML_CafeNameCanNotBeBlank = "CafeNameCanNotBeBlank";
        /// <summary>
        /// This is the key ProductName translates when the cached PID is "5".
        /// </summary>
        public const string ML_CafeRegister = "CafeRegister";
        public const string ML_CancelButtonClick = "CancelButtonClick";
        public const string ML_ChangeGuestRatePlan = "ChangeGuestRatePlan";
        public const string ML_ChangePulseTimeForMemberRatePlan = "ChangePulseTimeForMemberRatePlan";
        public const string ML_ChangeURLType = "ChangeURLType";
        public const string ML_ChechValuesCostQuantity = "ChechValuesCostQuantity";
        public const string ML_CheckInternetConnection = "CheckInternetConnection";
        public const string ML_CloseCafeClientReport = "CloseCafeClientReports";
        public const string ML_CloseSessionConfirmation = "CloseSessionConfirmation";
        public const string ML_CollectionReport = "CollectionReports";
        public const string ML_ConfirmCloseTerminal = "ConfirmCloseTerminal";
        public const string ML_ConfirmDeleteRecord = "ConfirmDeleteRecord";
        public const string ML_ConfirmDeleteTerminal = "ConfirmDeleteTerminal";
        public const string ML_ConfirmLogout = "ConfirmLogout";
        public const string ML_ConfirmRestartAllTerminals = "ConfirmRestartAllTerminals";
        public const string ML_ConfirmRestartTerminal = "ConfirmRestartTerminal";
        public const string ML_ConfirmShutDownAllTerminals = "ConfirmShutDownAllTerminals";
        public const string ML_ConfirmShutDownTerminal = "ConfirmShutDownTerminal";

        public const string ML_ConfirmationForLiveSupport = "ConfirmationForLiveSupport";
        public const string ML_ContactNumberSearchMinLength = "ContactNumberSearchMinLength";
        public const string ML_ContactUs = "ContactUs";
        public const string ML_ConverttoMember = "ConverttoMember";
        public const string ML_CurrentDateMessage = "CurrentDateMessage";
        public const string ML_CustomerDetailReport = "CustomerDetailReport";
        public const string ML_CustomerExistsLocally = "CustomerExistsLocally";
        public const string ML_CustomerHistoryReport = "CustomerHistoryReport";
        public const string ML_CustomerList = "CustomerList";
        public const string ML_CustomerLogin = "CustomerLogin";
        public const string ML_CustomerLoginNotSent = "CustomerLoginNotSent";
        public const string ML_CustomerLoginTerminalNotIdle = "CustomerLoginTerminalNotIdle";
        public const string ML_CustomerNameMinLength = "CustomerNameMinLength";
        public const string ML_CustomerPhoneValidation = "CustomerPhoneValidation";
        public const string ML_CustomerSessionActiveClosed = "CustomerSessionActiveClosed";
        public const string ML_CustomerSessionActiveDelete = "CustomerSessionActiveDelete";
        public const string ML_CustomerSessionActiveRestarted = "CustomerSessionActiveRestarted";
        public const string ML_CustomerSessionActiveShutdown = "CustomerSessionActiveShutdown";
        public const string ML_CyberCafeManager = "CyberCafeManager";

        public const string ML_DailyRegisterReport = "DailyRegisterReports";
        public const string ML_DeleteCustomer = "DeleteCustomer";
        public const string ML_DeleteItem = "DeleteItem";
        public const string ML_DeletePrinterItem = "DeletePrinterItem";
        public const string ML_DeleteTerminalIdleCheck = "DeleteTerminalIdleCheck";
        public const string ML_DeleteUser = "DeleteUser";

        public const string ML_DeletedPrintJobsReport = "DeletedPrintJobsReport";
        public const string ML_DoNotDeleteAdministratorUser = "DoNotDeleteAdministratorUser";
        public const string ML_DoNotDeleteAvailablePlan = "DoNotDeleteAvailablePlan";
        public const string ML_DoNotDeleteCustomerFromCustomerSession = "DoNotDeleteCustomerFromCustomerSession";
        public const string ML_DoNotDeleteCustomerFromInvoice = "DoNotDeleteCustomerFromInvoice";
        public const string ML_DownloadingProblem = "DownloadingProblem";
        public const string ML_DuplicateURL = "DuplicateURL";

        public const string ML_EmployeeIdNumericField = "EmployeeIdNumericField";
        public const string ML_EndsWithURLNotBlanck = "EndsWithURLNotBlanck";
        public const string ML_EnterCafeAddress = "EnterCafeAddress";
        public const string ML_EnterNumbersOnlyInMinutes = "EnterNumbersOnlyInMinutes";
        public const string ML_EnterNumbersOnlyInDuration = "EnterNumbersOnlyInDuration";
        public const string ML_EnterQuantityInOnly = "EnterQuantityInOnly";
        public const string ML_EntersNumbersOnlyExpiryDaysField = "EntersNumbersOnlyExpiryDaysField";
        public const string ML_EntersNumbersOnlyInValidityDays = "EntersNumbersOnlyInValidityDays";

        public const string ML_ExactMatchMin2Char = "ExactMatchMin2Char";
        public const string ML_ExactMatchURLNotBlanck = "ExactMatchURLNotBlanck";
        public const string ML_FAQ1 = "FAQ1";
        public const string ML_FromDateToDate = "FromDateToDate";
        public const string ML_FromMonthLessThanToMonth = "FromMonthLessThanToMonth";
        public const string ML_FromMonthToMonth = "FromMonthToMonth";
        public const string ML_FromYearToYear = "FromYearToYear";
        public const string ML_GenerateTemporaryPassword = "GenerateTemporaryPassword";
        public const string ML_GuestRatePlan1 = "GuestRatePlan1";
        public const string ML_GuestRatePlanEnterMinutes = "GuestRatePlanEnterMinutes";
        public const string ML_GuestRatePlanEnterPrice = "GuestRatePlanEnterPrice";
        public const string ML_GuestRatePlanGreaterPrice = "GuestRatePlanGreaterPrice";
        public const string ML_GuestRatePlanGreaterThanZero = "GuestRatePlanGreaterThanZero";
        public const string ML_GuestRatePlanLessPrice = "GuestRatePlanLessPrice";
        public const string ML_GuestRatePlanRemoveRecord = "GuestRatePlanRemoveRecord";
        public const string ML_GuestRatePlanSameSlot = "GuestRatePlanSameSlot";
        public const string ML_GuestRatePlanSelectToDuration = "GuestRatePlanSelectToDuration";
        public const string ML_GuestRatePlanThreeDigits = "GuestRatePlanThreeDigits";
        public const string ML_GuestRatePlanTowDigits = "GuestRatePlanTowDigits";

        /// <summary>
        /// The value is "HowToStarts", with an "s" the constant name does not have.
        /// </summary>
        public const string ML_HowToStart = "HowToStarts";
        public const string ML_IPV6ConfigurationError = "IPV6ConfigurationError";
        public const string ML_IPV6Windows7ConfigurationSettingRestart = "IPV6Windows7ConfigurationSettingRestart";
        public const string ML_ImageSizeLimitation = "ImageSizeLimitation";

        //For Specifying invalid Employee Login
        public const string ML_InvalidEmpMGS = "InvalidEmpMGS";
        public const string ML_InvalidPassword = "InvalidPassword";
        //For Specifying invalid URL
        public const string ML_InvalidURL = "InvalidURL";
        public const string ML_InventoryConsumptionReport = "InventoryConsumptionReport";
        public const string ML_InvoiceCompleted = "InvoiceCompleted";
        public const string ML_InvoiceDetailReport = "InvoiceDetailReports";
        public const string ML_InvoiceListReport = "InvoiceListReports";
        public const string ML_InvoiceNumberGreaterThanZero = "InvoiceNumberGreaterThanZero";
        public const string ML_InvoiceNumberNoDecimal = "InvoiceNumberNoDecimal";
        public const string ML_InvoiceNumberNumeric = "InvoiceNumberNumeric";

        //For Daily Bandwidth Consumption Report
        public const string ML_DailyBandwidthConsumptionReport = "DailyBandwidthConsumptionReport";
        #endregion
        #region "Message Library Variables (N to Z)"
        /// <summary>
        /// Keys in this group keep their MSG_ prefix inside the value, so the resource entries are
        /// named with the prefix included, unlike the ML_ keys above.
        /// </summary>
        public const string MSG_0 = "MSG_0";
        public const string MSG_BACKUP = "MSG_BACKUP";
        public const string MSG_BACKUP_ERROR = "MSG_BACKUP_ERROR";
        public const string MSG_CANT_CHANGE_MEMBER_TYPE = "MSG_CANT_CHANGE_MEMBER_TYPE";
        public const string MSG_CREDIT_REPORT = "MSG_CREDIT_REPORT";
        public const string MSG_FUTURE_FUNCTIONALITY = "MSG_FUTURE_FUNCTIONALITY";
        public const string MSG_INSTALL_RPT_VIEWER = "MSG_INSTALL_RPT_VIEWER";
        public const string MSG_NET_PROBLEM = "MSG_NET_PROBLEM";
        public const string MSG_NO_DATA = "MSG_NO_DATA";
        public const string MSG_NO_DEFAULT_PRN = "MSG_NO_DEFAULT_PRN";
        public const string MSG_WIP = "MSG_WIP";

        public const string ML_ManageTerminals = "ManageTerminals";
        public const string ML_MemberLoggedOutMessage = "MemberLoggedOutMessage";
        public const string ML_MinimumTimeSlotEnter = "MinimumTimeSlotEnter";
        public const string ML_MonthYearMemberHistoryReport = "MonthYearMemberHistoryReport";
        public const string ML_MonthlyCollectionReport = "MonthlyCollectionReports";
        public const string ML_NameCanNotStartWithSpecialChar = "NameCanNotStartWithSpecialChar";
        public const string ML_NewRegisteredCustomer = "NewRegisteredCustomer";
        public const string ML_NewTerminalConnection = "NewTerminalConnection";
        public const string ML_NoDecimalPointInQuantity = "NoDecimalPointInQuantity";
        public const string ML_NoInternetConnection = "NoInternetConnection";
        public const string ML_NoSuchUser = "NoSuchUser";
        public const string ML_NumbersOnlyInCreditField = "NumbersOnlyInCreditField";
        public const string ML_NumbersOnlyInDiscountField = "NumbersOnlyInDiscountField";
        public const string ML_NumericValueOnly = "NumericValueOnly";

        public const string ML_OldTerminalNotContacted = "OldTerminalNotContacted";
        public const string ML_OnlineHelp = "OnlineHelp";
        public const string ML_PCUsageReport = "PCUsageReport";
        public const string ML_PrePaidMemberHistory = "PrePaidMemberHistory";
        public const string ML_PrePaidMemberList = "PrePaidMemberList";
        public const string ML_PrinterSettings = "PrinterSettings";

        public const string ML_PrinterSummaryReport = "PrinterSummaryReports";
        public const string ML_PrinterUsageReport = "PrinterUsageReports";
        public const string ML_ProductsServices = "ProductsServices";
        public const string ML_PulseMinuteGreaterThanZero = "PulseMinuteGreaterThanZero";
        public const string ML_PulseTimeNoDecimalPoint = "PulseTimeNoDecimalPoint";
        public const string ML_PulseTimeNotEmpty = "PulseTimeNotEmpty";
        public const string ML_PulseTimeNumericOnly = "PulseTimeNumericOnly";
        public const string ML_PurchaseDateLessThanCurrentDate = "PurchaseDateLessThanCurrentDate";
        public const string ML_PurchaseReport = "PurchaseReports";

        public const string ML_QuantityMaximumRange = "QuantityMaximumRange";

        public const string ML_RatePlanGridRowCount = "RatePlanGridRowCount";
        public const string ML_RePopulateCustomerData = "RePopulateCustomerData";
        /// <summary>
        /// The key is singular, "ReconnectAllTerminal", although the constant name ends in
        /// "Terminals".
        /// </summary>
        public const string ML_ReconnectAllTerminals = "ReconnectAllTerminal";
        public const string ML_ReloginMessageNotSent = "ReloginMessageNotSent";
        public const string ML_RemoveSelectedRecord = "RemoveSelectedRecord";
        public const string ML_RenewMembership = "RenewMembership";
        public const string ML_RenewSessionGreaterThanTotal = "RenewSessionGreaterThanTotal";
        public const string ML_RenewSessionGreaterThanZero = "RenewSessionGreaterThanZero";
        public const string ML_RenewSessionLoggedOut = "RenewSessionLoggedOut";
        public const string ML_RenewSessionNoDecimal = "RenewSessionNoDecimal";
        public const string ML_RenewSessionNumeric = "RenewSessionNumeric";
        public const string ML_RenewSessionRequired = "RenewSessionRequired";
        public const string ML_RenewSessionZeroMinLeft = "RenewSessionZeroMinLeft";
        public const string ML_ResolutionErrorMessage = "ResolutionErrorMessage";
        public const string ML_ResolutionErrorMessage_C2R = "ResolutionErrorMessage_C2R";
        public const string ML_RestoreCorruptFile = "RestoreCorruptFile";
        public const string ML_RestoreFileNotFound = "RestoreFileNotFound";

        public const string ML_ScheduledBackup = "ScheduledBackups";
        public const string ML_ScheduledBackupCopiesCountNoDecimal = "ScheduledBackupCopiesCountNoDecimal";
        public const string ML_ScheduledBackupDays = "ScheduledBackupDays";
        public const string ML_ScheduledBackupDaysNoDecimal = "ScheduledBackupDaysNoDecimal";
        public const string ML_ScheduledBackupDaysNotEmpty = "ScheduledBackupDaysNotEmpty";
        public const string ML_ScheduledBackupDaysNumeric = "ScheduledBackupDaysNumeric";
        public const string ML_ScheduledBackupKeepFiles = "ScheduledBackupKeepFiles";
        public const string ML_ScheduledBackupKeepFilesCountNotEmpty = "ScheduledBackupKeepFilesCountNotEmpty";
        public const string ML_ScheduledBackupKeepFilesCountNumeric = "ScheduledBackupKeepFilesCountNumeric";
        public const string ML_SearchCustomer = "SearchCustomer";
        public const string ML_SearchCustomerOnline = "SearchCustomerOnline";
        public const string ML_SearchTextMsg = "SearchTextMsg";
        public const string ML_SelectCustomerNameMessage = "SelectCustomerNameMessage";
        public const string ML_SelectInvoiceNumber = "SelectInvoiceNumber";
        public const string ML_SelectOnlyImage = "SelectOnlyImage";
        public const string ML_SendAddSaleError = "SendAddSaleError";
        public const string ML_SendRenewPackageError = "SendRenewPackageError";
        public const string ML_ServerLogin = "ServerLogin";
        public const string ML_ServerLoginPassword = "ServerLoginPassword";
        public const string ML_ServerUpDownTimeReport = "ServerUpDownTimeReport";

        public const string ML_SetUpWizards = "SetUpWizards";

        public const string ML_ShowMessageClientUpdate339 = "ShowMessageClientUpdate339";
        public const string ML_ShowMessageClientUpgrade = "ShowMessageClientUpgrade";
        public const string ML_SomeTerminalsCannotRestarted = "SomeTerminalsCannotRestarted";
        public const string ML_SomeTerminalsCannotShutDown = "SomeTerminalsCannotShutDown";
        public const string ML_SpaceNotAllowedInConfirmPassword = "SpaceNotAllowedInConfirmPassword";
        public const string ML_SpaceNotAllowedInPassword = "SpaceNotAllowedInPassword";
        public const string ML_SplashScreenPIDUnavailable = "SplashScreenPIDUnavailable";
        public const string ML_SummaryCollectionReport = "SummaryCollectionReports";
        public const string ML_SupportCallFail = "SupportCallFail";
        public const string ML_SupportCallSuccess = "SupportCallSuccess";
        public const string ML_SynchronizeSettingsWithClient = "SynchronizeSettingsWithClient";

        public const string ML_TempLogin = "TempLogin";
        public const string ML_TempLoginLoginId = "TempLoginLoginId";
        public const string ML_TempLoginNotSent = "TempLoginNotSent";
        public const string ML_TempLoginPassword = "TempLoginPassword";
        public const string ML_TempLoginRegistration = "TempLoginRegistration";
        public const string ML_TerminalConnection = "TerminalConnection";
        public const string ML_TerminalNotContacted = "TerminalNotContacted";
        public const string ML_TimeNotSync = "TimeNotSync";
        public const string ML_ToDateLessThanCurrentDate = "ToDateLessThanCurrentDate";

        public const string ML_TotalPriceMaximumRange = "TotalPriceMaximumRange";

        public const string ML_TransferSession = "TransferSession";
        public const string ML_TransferSessionDestinationTerminalBusy = "TransferSessionDestinationTerminalBusy";
        public const string ML_TransferSessionOneMinGuestCheck = "TransferSessionOneMinGuestCheck";
        public const string ML_TransferSessionOneMinMemberCheck = "TransferSessionOneMinMemberCheck";
        public const string ML_TransferSessionSourceIdle = "TransferSessionSourceIdle";
        public const string ML_TransferSessionValidation = "TransferSessionValidation";

        public const string ML_URLBlocking = "URLBlocking";
        public const string ML_URLBlockingAtleastOneRecord = "URLBlockingAtleastOneRecord";
        public const string ML_URLBlockingMax250 = "URLBlockingMax250";
        public const string ML_URLBlockingTypeSelection = "URLBlockingTypeSelection";
        public const string ML_UniqueIdMessage = "UniqueIdMessage";
        public const string ML_UniqueIdOfSixDigit = "UniqueIdOfSixDigit";
        public const string ML_UniqueIdPositive = "UniqueIdPositive";
        public const string ML_UpdateCustomerFromLive = "UpdateCustomerFromLive";
        public const string ML_UrlTrackingFolderAccessDenied = "UrlTrackingFolderAccessDenied";
        public const string ML_UrlTrackingFolderPath = "UrlTrackingFolderPath";
        public const string ML_UrlTrackingNewFileLimit = "UrlTrackingNewFileLimit";
        public const string ML_UrlTrackingNewFileLimitBlank = "UrlTrackingNewFileLimitBlank";
        public const string ML_UrlTrackingOpenLink = "UrlTrackingOpenLink";
        public const string ML_UrlTrackingPathLength = "UrlTrackingPathLength";
        public const string ML_UrlTrackingTerms = "UrlTrackingTerms";
        public const string ML_UrlTrackingTypeCheck = "UrlTrackingTypeCheck";
        public const string ML_UserEntry = "UserEntry";
        public const string ML_VersionCompatibility = "VersionCompatibility";

        public const string ML_ViewCustomer = "ViewCustomer";
        public const string ML_ViewPausedJobDeleteConfirmation = "ViewPausedJobDeleteConfirmation";
        public const string ML_ViewPausedJobDeleteNotConnected = "ViewPausedJobDeleteNotConnected";
        public const string ML_ViewPausedJobNoPrinterFound = "ViewPausedJobNoPrinterFound";
        public const string ML_ViewPausedJobPrintConfirmation = "ViewPausedJobPrintConfirmation";
        public const string ML_ViewPausedJobPrintNotConnected = "ViewPausedJobPrintNotConnected";
        public const string ML_ViewTerminal = "ViewTerminal";
        public const string ML_ViewTerminalCloseSession = "ViewTerminalCloseSession";
        public const string ML_ViewUser = "ViewUser";
        public const string ML_ViewWaitingJob = "ViewWaitingJob";

        public const string ML_WebcamCapture = "WebcamCapture";
        public const string ML_WebcamConnection = "WebcamConnection";

        public const string ML_printersettingfromApplication = "printersettingfromApplication";

        /// <summary>
        /// Two keys built on one base name with Pre_ and Post_ prefixes; their values are different
        /// strings, so each needs its own resource entry.
        /// </summary>
        public const string Pre_MSG_Confirm_Delete = "Pre_ConfirmDeleteCreditAmount";
        public const string Post_MSG_Confirm_Delete = "Post_ConfirmDeleteCreditAmount";
        public const string ML_CafeKeyActivation = "CafeKeyActivation";
        public const string ML_AssignSessionID = "AssignSessionID";
        public const string ML_SetSession_Mini = "SetSession_Mini";
        public const string ML_RenewPrePaidRatePlan = "RenewPrePaidRatePlan";
        public const string ML_ThereIsNoMembershipPackage = "ThereIsNoMembershipPackage";
        public const string ML_ScreenResolutionSupports = "ScreenResolutionSupports";
        public const string ML_MinutesToCarryForward = "MinutesToCarryForward";
        public const string MSG_TotalAmountTobeTaken = "MSG_TotalAmountTobeTaken";
        public const string MSG_PostDiscountCredit = "MSG_PostDiscountCredit";
        public const string MSG_Is = "MSG_Is";
        public const string MSG_HasBeenAssigned = "MSG_HasBeenAssigned";
        public const string MSG_TokenNumber = "MSG_TokenNumber";
        public const string MSG_PleaseAsk = "MSG_PleaseAsk";
        public const string MSG_ToEnter = "MSG_ToEnter";
        public const string MSG_TerminalStartSession = "MSG_TerminalStartSession";
    #endregion
        /// <summary>
        /// Differs from the MSG_ fragment keys just above: this one has no prefix in its value.
        /// </summary>
        public const string ML_TokenNumberAssigned = "TokenNumberAssigned";
        public const string MSG_PermissionToAdd = "MSG_PermissionToAdd";
        public const string MSG_ThereIsNoMembershipPackage = "MSG_ThereIsNoMembershipPackage";
        public const string MSG_YouDoNotHavePermission = "MSG_YouDoNotHavePermission";
        public const string MSG_ThereIsNoPrePaidRatePlan = "MSG_ThereIsNoPrePaidRatePlan";
        public const string MSG_ThereHasBeenSomeError = "MSG_ThereHasBeenSomeError";
        public const string MSG_LiveUpdateError = "MSG_LiveUpdateError";
        public const string MSG_ItWillTryConnect = "MSG_ItWillTryConnect";
        /// <summary>
        /// An MSG_ key whose value repeats the constant name, prefix included, like the others in
        /// this run.
        /// </summary>
        public const string MSG_ThereIsNoPrePaidRatePlanCreatedByAdmin = "MSG_ThereIsNoPrePaidRatePlanCreatedByAdmin";

        //added for "RALNOVIO Cyber Cafe Manager" supports only "Resolution 800x600"
        public const string MSG_RALNOVIOCyberCafeManagerSupportsScreen = "MSG_RALNOVIOCyberCafeManagerSupportsScreen";

        public const string MSG_RALNOVIOCafeRegisterBackup = "MSG_RALNOVIOCafeRegisterBackup";

        public const string ML_PrinterPricePerPageLessThanZero = "PrinterPricePerPageLessThanZero";

        public const string ML_RenewSessionSetMessageNotSent = "RenewSessionSetMessageNotSent";
        public const string ML_RenewSessionMessageNotSent = "RenewSessionMessageNotSent";
        public const string ML_BillPendingOfCustomer = "BillPendingOfCustomer";
        public const string ML_BillPendingOnTerminal = "BillPendingOnTerminal";
        public const string ML_RestoreInvalidFolder = "RestoreInvalidFolder";
        public const string ML_UserNameNotAllowed = "UserNameNotAllowed";
        //Live Update Messages
        public const string ML_CafeKeyActivationC2R = "CafeKeyActivationC2R";
        public const string ML_RestoreValidBackupFileCCM = "RestoreValidBackupFileCCM";
        public const string ML_RestoreValidBackupFileC2R = "RestoreValidBackupFileC2R";
        public const string ML_RestoreIncorrectFileCCM = "RestoreIncorrectFileCCM";
        public const string ML_RestoreIncorrectFileC2R = "RestoreIncorrectFileC2R";
        public const string ML_RestoreTitleC2R = "RestoreTitleC2R";
        public const string ML_RestoreTitleCCM = "RestoreTitleCCM";
        public const string ML_SearchCustomerNoRecordFound = "SearchCustomerNoRecordFound";
        public const string ML_SearchCustomer_C2R = "SearchCustomer_C2R";
        public const string ML_SearchCustomerCloseWindow = "SearchCustomerCloseWindow";

        public const string MSG_AfterSolvingTheProblem = "MSG_AfterSolvingTheProblem";
        public const string MSG_WhileTakingScheduleBackup = "MSG_WhileTakingScheduleBackup";
        public const string ML_ViewPausedJobAddToBill = "ViewPausedJobAddToBill";
        /// <summary>
        /// The key has an accented é. Ordinal string matching treats "Café" and "Cafe" as different
        /// text, so the resource entry must use the same character.
        /// </summary>
        public const string ML_SomeTerminalsCannotCloseCaféClient = "SomeTerminalsCannotCloseCaféClient";
        public const string MSG_AlreadyExistisEmail = "MSG_AlreadyExistisEmail";
        /// <summary>
        /// Holds the same text as ML_AddEditCustomerEmailInValid further down. The two constants
        /// reach one resource entry, so editing that entry changes both messages.
        /// </summary>
        public const string MSG_AddEditCustomerEmailInValid = "AddEditCustomerEmailInValid";
        public const string MSG_BlockUser = "MSG_BlockUser";
        public const string MSG_ViewHappyHours = "MSG_ViewHappyHours";
        public const string MSG_14 = "MSG_14";
        public const string MSG_NET_PROBLEM_CONT = "MSG_NET_PROBLEM_CONT";
        public const string MSG_ERR_DOWNLOAD = "MSG_ERR_DOWNLOAD";
        #endregion
        /// <summary>
        /// The value keeps the ML_ prefix, unlike most ML_ keys.
        /// </summary>
        public const string ML_AssignTerminal = "ML_AssignTerminal";
        public const string MSG_AlredayLoginUser = "MSG_AlredayLoginUser";
        public const string MSG_UserSessionPending = "MSG_UserSessionPending";
    #region variable mini
        /// <summary>
        /// The "mini" keys follow the same rule: the lookup uses the value, for example
        /// "AddEditMemberShipTwoDigits" here.
        /// </summary>
        public const string ML_AddEditMemberShipTwoDigits = "AddEditMemberShipTwoDigits";
        public const string ML_AddEditCustomerForm = "AddEditCustomerForm";
        public const string MSG_CannotBlockThisWebsite = "MSG_CannotBlockThisWebsite";
        public const string MSG_CustomerLoginIDMinLength = "CustomerLoginIDMinLength";
        public const string MSG_LoginIDInvalid = "LoginIDInValid";
        /// <summary>
        /// The value "Add_User" has an underscore that the constant name lacks, while EditUser
        /// below does not.
        /// </summary>
        public const string ML_AddUser = "Add_User";
        public const string ML_EditUser = "EditUser";
        public const string MSG_LoginIDNotEmpty = "LoginIDNotEmpty";
        public const string MSG_RegistrationFail = "RegistrationFail";
        public const string MSG_MemberCancel = "MemberCancel";
        public const string ML_DiscountTenDigits = "DiscountTenDigits";
        public const string ML_CreditTenDigits = "CreditTenDigits";
        public const string ML_FindAUser = "FindAUser";
        /// <summary>
        /// The value keeps its MS_ prefix, so the resource entry includes it.
        /// </summary>
        public const string MS_SupplementalLanguageSupport = "MS_SupplementalLanguageSupport";
        public const string ML_TicketNumberMinLength = "ML_TicketNumberMinLength";
        public const string MSG_StartDateGTtoday = "StartDateGTtoday";
        public const string MSG_EndDateGTStartDate = "EndDateGTStartDate";
        public const string MSG_DateDiffLT7 = "DateDiffLT7";

        #region CCM Mini "Text and Lables Variables"
        public const string ML_AboutRALNOVIOCafeRegister = "AboutRALNOVIOCafeRegister";
        public const string ML_ActivateCafeCode = "ActivateCafeCode";
        public const string ML_AddEditCustomerContactNumber = "AddEditCustomerContactNumber";
        public const string ML_AddEditCustomerEmailInValid = "AddEditCustomerEmailInValid";
        public const string ML_AddEditCustomerRegisteredCustomer1 = "AddEditCustomerRegisteredCustomer1";
        public const string ML_AddNewPurchaseNoDecimalPoint = "AddNewPurchaseNoDecimalPoint";
        public const string ML_AddUserText = "AddUserText";
        public const string ML_AllFieldsMandatoryMessage = "AllFieldsMandatoryMessage";
        public const string ML_AllFieldsMandatory = "AllFieldsMandatory";
        public const string ML_AmountGreaterThanZero = "AmountGreaterThanZero";
        public const string ML_AutoCloseSessionOff = "AutoCloseSessionOff";
        public const string ML_AutoCloseSessionOn = "AutoCloseSessionOn";
        public const string ML_BackupCompletion = "BackupCompletion";
        public const string ML_BackupSourceBlanck = "BackupSourceBlanck";
        public const string ML_BackupUnknownError = "BackupUnknownError";
        public const string ML_BackupValidFileName = "BackupValidFileName";

        public const string ML_BlockedCustomer = "BlockedCustomer";
        public const string ML_CAFEISOPTED = "CAFEISOPTED";
        /// <summary>
        /// This is the key ProductName translates when the cached PID is "10".
        /// </summary>
        public const string ML_RALNOVIOCyberCafeManager = "RALNOVIOCyberCafeManager";
        public const string ML_RALNOVIOSupportTeam = "RALNOVIOSupportTeam";
        public const string ML_CafeDeleted = "CafeDeleted";
        public const string ML_ChangeSessionStatus = "ChangeSessionStatus";

        public const string ML_ClientConnected = "ClientConnected";
        public const string ML_ClientDisconnected = "ClientDisconnected";
        public const string ML_ClientDisconnectedSessionRunning = "ClientDisconnectedSessionRunning";
        //Client Login and Logout for attendance

        public const string ML_ClientLogin = "ClientLogin";
        public const string ML_ClientLogout = "ClientLogout";
        public const string ML_CloseSessionValidation = "CloseSessionValidation";
        public const string ML_CloseToken_Mini = "CloseToken_Mini";
        public const string ML_CollectionReportPath = "CollectionReportPath";
        /// <summary>
        /// The value contains é, so it matches only a resource entry spelled with that same
        /// character.
        /// </summary>
        public const string ML_ConfirmCloseAllCaféClientsAllTerminals = "ConfirmCloseAllCaféClientsAllTerminals";
        public const string ML_ConfirmCloseCCM = "ConfirmCloseCCM";
        public const string ML_ConfirmDeleteAllRecord = "ConfirmDeleteAllRecord";
        public const string ML_CreditGreaterThanZero = "CreditGreaterThanZero";
        //AddEditCustomer

        public const string ML_CustomerSearchCount = "CustomerSearchCount";
        public const string ML_CyberCafeValidation = "CyberCafeValidation";
        /// <summary>
        /// A translation key, not a format pattern. It has the same text as DateFormatParameter,
        /// but differs from the DateFormat constant above, whose value is the pattern itself.
        /// </summary>
        public const string ML_DateFormat = "DateFormat";
        public const string ML_DateMonthFormat = "DateMonthFormat";
        /// <summary>
        /// A lookup key for translated text, while DefaultUserOfAllRights above holds the literal
        /// user name; the two are not interchangeable.
        /// </summary>
        public const string ML_DefaultUserOfAllRights = "DefaultUserOfAllRights";
        //Duplicate Terminal Name
        public const string ML_DuplicateTerminalNameInfo = "DuplicateTerminalNameInfo";

        public const string ML_EditProduct = "EditProduct";
        public const string ML_EditService = "EditService";
        public const string ML_EnablePrintManagerOnPrinterTextC2R = "EnablePrintManagerOnPrinterTextC2R";
        public const string ML_EnterCustomer = "EnterCustomer";
        public const string ML_EnterNumericToken = "EnterNumericToken";
        public const string ML_EnterThreeChar = "EnterThreeChar";
        public const string ML_EnterToken = "EnterToken";
        public const string ML_FT_ProvideCafeCodePointOneTextC2R = "FT_ProvideCafeCodePointOneTextC2R";
        public const string ML_FT_ProvideCafeCodePointTwoTextC2R = "FT_ProvideCafeCodePointTwoTextC2R";
        public const string ML_ForTrainingContactUs = "ForTrainingContactUs";
        public const string ML_FromDateLessThanCurrentDate = "FromDateLessThanCurrentDate";

        public const string ML_Home_LiveSupportLink = "Home_LiveSupportLink";

        public const string ML_IcafemanagerSite = "IcafemanagerSite";
        public const string ML_ZalrodexUrl = "ZalrodexUrl";
        public const string ML_ImageFilter = "ImageFilter";
        public const string ML_ImageMaximumSize = "ImageMaximumSize";
        public const string ML_InternetUsage = "InternetUsage";
        public const string ML_InvalidCafeCode = "InvalidCafeCode";
        public const string ML_InvalidEmp = "InvalidEmp";
        public const string ML_InventoryReportPath = "InventoryReportPath";
        //CCM Home

        public const string ML_LastValueOfToDurationDropdown = "LastValueOfToDurationDropdown";
        public const string ML_LowerLabelforC2R = "LowerLabelforC2R";
        public const string ML_LowerLabelforICM = "LowerLabelforICM";

        public const string ML_MembershipPackage = "MembershipPackage";
        public const string ML_MonthlyCollectionReportPath = "MonthlyCollectionReportPath";
        

        public const string ML_NewWidth = "NewWidth";
        public const string ML_NoPrinterDetails = "NoPrinterDetails";
        public const string ML_NoRecordFound = "NoRecordFound";
        public const string ML_NoRecordsFound = "NoRecordsFound";
        public const string ML_NoRecordsFoundInLocal = "NoRecordsFoundInLocal";
        public const string ML_NoteValidation = "NoteValidation";
        public const string ML_NumericAmount = "NumericAmount";
        public const string ML_NumericCredit = "NumericCredit";
        public const string ML_NumericOnlyInSession = "NumericOnlyInSession";
        public const string ML_NumericOtherProduct = "NumericOtherProduct";

        public const string ML_OpenSessionValidation = "OpenSessionValidation";
        public const string ML_OpenSession_Mini = "OpenSession_Mini";
        public const string ML_OpenTokenCloseAllConfirmation = "OpenTokenCloseAllConfirmation";
        public const string ML_OpenTokenDetails_Mini = "OpenTokenDetails_Mini";
        public const string ML_OpenTokenPauseAllConfirmation = "OpenTokenPauseAllConfirmation";
        public const string ML_OpenTokenPauseConfirmation = "OpenTokenPauseConfirmation";
        public const string ML_OpenTokenSelectedClose = "OpenTokenSelectedClose";
        public const string ML_OpenTokenSelectedPause = "OpenTokenSelectedPause";
        public const string ML_OtherProductGreaterThanZero = "OtherProductGreaterThanZero";
        public const string ML_OtherProductSelection = "OtherProductSelection";

        public const string ML_PasswordDisabled = "PasswordDisabled";
        public const string ML_Passwordactivated = "Passwordactivated";
        public const string ML_PauseSessionValidation = "PauseSessionValidation";
        public const string ML_PauseSession_Mini = "PauseSession_Mini";
        public const string ML_ProvideCafeCodeText_C2R = "ProvideCafeCodeText_C2R";
        public const string ML_PurchaseReportPath = "PurchaseReportPath";

        public const string ML_ReloginUserText = "ReloginUserText";
        public const string ML_RenewSession = "RenewSession";
        public const string ML_RestoreBackupFilecreation1 = "RestoreBackupFilecreation1";
        public const string ML_RestoreInvalidFolder1 = "RestoreInvalidFolder1";
        public const string ML_RestoreSuccessC2R = "RestoreSuccessC2R";
        public const string ML_RestoreSuccessCCM = "RestoreSuccessCCM";
        public const string ML_Rupees = "Rupees";

        public const string ML_SelectDropDown = "SelectDropDown";
        public const string ML_SelectDropDownDuration = "SelectDropDownDuration";
        public const string ML_SessionEntry = "SessionEntry";
        public const string ML_SessionGreaterThanZeroandLessThanHundred = "SessionGreaterThanZeroandLessThanHundred";
        public const string ML_SessionMaxMinutes = "SessionMaxMinutes";
        public const string ML_SessionNotSendToClient = "SessionNotSendToClient";
        public const string ML_SessionTimeFormat = "SessionTimeFormat";
        public const string ML_SessionTimerValidation = "SessionTimerValidation";
        public const string ML_SetSession = "SetSession";
        public const string ML_SetTimerConfirmation = "SetTimerConfirmation";
        public const string ML_SetUpWizardFinish = "SetUpWizardFinish";
        public const string ML_SetUpWizardGuestRatePlan = "SetUpWizardGuestRatePlan";
        public const string ML_SetUpWizardGuestRatePlanC2R = "SetUpWizardGuestRatePlanC2R";
        public const string ML_SetUpWizardsActivation = "SetUpWizardsActivation";
        public const string ML_SetUpWizardsActivationC2R = "SetUpWizardsActivationC2R";
        public const string ML_SetUpWizardsClientSetUp = "SetUpWizardsClientSetUp";
        public const string ML_SetUpWizardsClientSetUpC2R = "SetUpWizardsClientSetUpC2R";
        public const string ML_SiteName = "SiteName";
        public const string ML_Spacenotallowed = "Spacenotallowed";
        public const string ML_Step1CheckPrinterC2R = "Step1CheckPrinterC2R";

        public const string ML_TerminalNotContactedPause_Mini = "TerminalNotContactedPause_Mini";
        public const string ML_TotalCollectionZeroOrGraterThanZero = "TotalCollectionZeroOrGraterThanZero";

        public const string ML_UpdateInternetUsage = "UpdateInternetUsage";
        public const string ML_UrlTrackingFileLimitBlank_C2R = "UrlTrackingFileLimitBlank_C2R";
        public const string ML_UrlTrackingFileLimit_C2R = "UrlTrackingFileLimit_C2R";
        public const string ML_VersionCompatibiltyC2R = "VersionCompatibiltyC2R";
        public const string ML_VersionCompatibiltyCCM = "VersionCompatibiltyCCM";
        public const string ML_ViewCusotmerSessionactiveoropen = "ViewCusotmerSessionactiveoropen";

        public const string ML_ViewCustomerDetailsFormName = "ViewCustomerDetailsFormName";
        public const string ML_CloseSessionText = "CloseSessionText";

        public const string MSG_CloseSessionBeforeregistration = "CloseSessionBeforeregistration";



        //Quick Help for Regsiter Customer
        public const string ML_QuickHelpText = "ML_QuickHelpText";

        public const string ML_ApplyLanguageSettings = "ApplyLanguageSettings";
        public const string ML_CanNotChangeLangugeSettings = "CanNotChangeLangugeSettings";
        public const string ML_ApplyLanguageSettingsError = "ApplyLanguageSettingsError";

        //Second Email for customer
        public const string ML_AddEditCustomerRegisteredCustomer2 = "AddEditCustomerRegisteredCustomer2";
        //File Name for Daily Report for C2R
        public const string ML_DailyRegisterReports = "DailyRegisterReports";
        //Delete and release all session IDS between Start and end session ID
        public const string ML_DeleteUnusedSessionID = "DeleteUnusedSessionID";
        //For Regarding maximum height 
        public const string ML_MaxHeight = "MaxHeight";

        //Method to open 3rd party sites on URL Tracking feature
        public const string ML_PartnerLink = "PartnerLink";
        //Backup File Location Path
        public const string ML_RestoreBackupFilecreation2 = "RestoreBackupFilecreation2";
        //URL Tracking for Child Form of C2R
        public const string ML_UrlTracking_C2R = "UrlTracking_C2R";
        //SwitchEmpoyeeComboText    For multiple Employee Login facility
        public const string ML_SwitchEmpoyeeComboText = "SwitchEmpoyeeComboText";

        /// <summary>
        /// These three values keep the ML_ prefix inside the key, unlike their neighbours.
        /// </summary>
        public const string ML_DefaultSearchText = "ML_DefaultSearchText";
        public const string ML_LastBackupTakenOn = "ML_LastBackupTakenOn";
        public const string ML_PleaseTakeBackup = "ML_PleaseTakeBackup";

        //Button Text
        public const string ML_AddButton = "AddButton";
        public const string ML_SaveButton = "SaveButton";
        public const string ML_Address1ValidationForDot = "Address1ValidationForDot";
        public const string ML_Address1ValidationForGreaterThanSymbol = "Address1ValidationForGreaterThanSymbol";
        public const string ML_Address1ValidationForQuotes = "Address1ValidationForQuotes";
        public const string ML_AtleastSixCharsInPassword = "AtleastSixCharsInPassword";

        public const string ML_AutoServerStatusLabel = "AutoServerStatusLabel";
        public const string ML_BuyPackageButton = "BuyPackageButton";
        public const string ML_RenewPrePaidRatePlanButton = "RenewPrePaidRatePlanButton";
        public const string ML_CafeCodeLabel = "CafeCodeLabel";
        public const string ML_CafeNameValidation = "CafeNameValidation";
        public const string ML_CafeRegistartionSucessfull = "CafeRegistartionSucessfull";
        public const string ML_CityBlank = "CityBlank";
        public const string ML_CountryCanNotBeBlank = "CountryCanNotBeBlank";
        public const string ML_CustomerNameLabel = "CustomerNameLabel";
        public const string ML_CustomerTypeLabel = "CustomerTypeLabel";
        public const string ML_EndTimeLabel = "EndTimeLabel";
        public const string ML_EnterLessThan256Terminals = "EnterLessThan256Terminals";
        public const string ML_EnterOnlyCharInFirstName = "EnterOnlyCharInFirstName";
        public const string ML_EnterOnlyCharInLastName = "EnterOnlyCharInLastName";
        public const string ML_ExpiryDaysTextBox = "ExpiryDaysTextBox";
        public const string ML_ExtendLogoutMenuItem = "ExtendLogoutMenuItem";
        public const string ML_ExtendedTimeLabel = "ExtendedTimeLabel";

        public const string ML_FT_ActivateCCMTitle = "FT_ActivateCCMTitle";
        public const string ML_FT_ThankYouLabelTitle = "FT_ThankYouLabelTitle";
        public const string ML_GenderTextBox = "GenderTextBox";
        public const string ML_MaleGenderTextBox = "MaleGenderTextBox";
        public const string ML_HeadingLabel = "HeadingLabel";
        public const string ML_InternetUsageLabel = "InternetUsageLabel";

        public const string ML_LandlineNumberMinLength = "LandlineNumberMinLength";
        public const string ML_LandlineNumberStartWithValidation = "LandlineNumberStartWithValidation";
        public const string ML_LandlineNumberValidation = "LandlineNumberValidation";
        public const string ML_LoginIDLabel = "LoginIDLabel";
        public const string ML_ManagePackageHeaderLabel = "ManagePackageHeaderLabel";
        public const string ML_MobileNumber = "MobileNumber";
        public const string ML_MobileNumberCanNotBeBlank = "MobileNumberCanNotBeBlank";
        public const string ML_MobileValidationMinDigits = "MobileValidationMinDigits";

        public const string ML_NewButton = "NewButton";
        public const string ML_NextButton = "NextButton";
        public const string ML_FinishButton = "FinishButton";
        public const string ML_NoZeroTerminalCount = "NoZeroTerminalCount";

        public const string ML_OutputLabel = "OutputLabel";
        public const string ML_OwnerAddress1Blank = "OwnerAddress1Blank";
        public const string ML_OwnerAlternateEmailIDInValid = "OwnerAlternateEmailIDInValid";
        public const string ML_OwnerEmailIDBlank = "OwnerEmailIDBlank";
        public const string ML_OwnerEmailIDInValid = "OwnerEmailIDInValid";
        public const string ML_OwnerFirstNameBlank = "OwnerFirstNameBlank";
        public const string ML_OwnerLastNameBlank = "OwnerLastNameBlank";
        public const string ML_OwnerPassword = "OwnerPassword";

        public const string ML_PackageExpiresInValueLabel = "PackageExpiresInValueLabel";
        public const string ML_PasswordDoesNotMatch = "PasswordDoesNotMatch";
        public const string ML_PasswordMustAphanumeric = "PasswordMustAphanumeric";
        public const string ML_PayButton = "PayButton";
        public const string ML_PincodeBlank = "PincodeBlank";
        public const string ML_PincodeNumber = "PincodeNumber";
        public const string ML_ProductServiceLabel = "ProductServiceLabel";
        public const string ML_PulseMinutesTextBox = "PulseMinutesTextBox";

        public const string ML_ReEnterPasswordBlank = "ReEnterPasswordBlank";
        public const string ML_RenewButton = "RenewButton";
        public const string ML_SetSessionTextBox = "SetSessionTextBox";
        public const string ML_StartTimeLabel = "StartTimeLabel";
        public const string ML_StateBlank = "StateBlank";

        public const string ML_TerminalCountNumber = "TerminalCountNumber";
        public const string ML_TerminalStatusLabel = "TerminalStatusLabel";
        public const string ML_TerminalsCountBlank = "TerminalsCountBlank";
        public const string ML_TimeRemainingLabel = "TimeRemainingLabel";
        public const string ML_TimeRemainingTextBox = "TimeRemainingTextBox";
        public const string ML_TotalAmountLabel = "TotalAmountLabel";
        public const string ML_TotalMinutesLabel = "TotalMinutesLabel";

        public const string ML_UserIdentityTextBox = "UserIdentityTextBox";
        /// <summary>
        /// Its value, "UserIdentityTextBoxYes", matches both UserIdentityTextBoxYesReportParameter
        /// and the UserIdentityTextBoxYes constant in the ticket region, so all three name the same
        /// string.
        /// </summary>
        public const string ML_UserIdentityTextBoxForYes = "UserIdentityTextBoxYes";
        public const string ML_ViewCustomerLabel = "ViewCustomerLabel";
        public const string ML_ShowAllCustomerLabel = "ShowAllCustomerLabel";
        public const string ML_WebsiteLinkLabel = "WebsiteLinkLabel";

        public const string ML_btnNext = "btnNext";
        public const string ML_convertToMemberMenuItem = "convertToMemberMenuItem";
        public const string ML_headLabel = "headLabel";
        public const string ML_labelHowToStart = "labelHowToStart";
        public const string ML_labelLockServer = "labelLockServer";
        public const string ML_labelUnLockServer = "labelUnLockServer";
        public const string ML_labelNoticeBoard = "labelNoticeBoard";
        public const string ML_lblCustomer = "lblCustomer";
        public const string ML_lblItemPrice = "lblItemPrice";

        public const string ML_lblManageRatePlan = "lblManageRatePlan";
        public const string ML_lblNoData = "lblNoData";
        public const string ML_lblPackageName = "lblPackageName";
        public const string ML_lblPackagePrice = "lblPackagePrice";
        public const string ML_lblPricePerPage = "lblPricePerPage";
        public const string ML_lblTerminal = "lblTerminal";
        public const string ML_lblTotalMinutes = "lblTotalMinutes";

        public const string ML_printerLabel = "printerLabel";

        public const string ML_this = "this";

        public const string ML_txtBillNo = "txtBillNo";
        public const string ML_txtDiscount = "txtDiscount";
        public const string ML_txtQuantity = "txtQuantity";
        public const string ML_txtUrlBackUpDayLimit = "txtUrlBackUpDayLimit";
        public const string ML_txtboxPricePerPage = "txtboxPricePerPage";

        public const string MSG_ERR_REQUEST = "MSG_ERR_REQUEST";
        public const string MSG_INFO = "MSG_INFO";
        public const string MSG_ERR_RESOLUTION = "MSG_ERR_RESOLUTION";

        public const string ML_ClientConfigurationSettingChange = "ML_ClientConfigurationSettingChange";

        public const string ML_RegisteredUser = "RegisteredUser";
        public const string ML_Member = "Member";
        /// <summary>
        /// The value has an underscore, "User_WalkIn", which the constant name lacks.
        /// </summary>
        public const string ML_UserWalkIn = "User_WalkIn";
        public const string ML_BuyPackageButtonRegisterUser = "BuyPackageButtonRegisterUser";
        public const string MSG_UserTerminalValiadation = "UserTerminalValiadation";
        public const string MSG_UserTerminalSelectionValidation = "UserTerminalSelectionValidation";
        public const string MSG_RegistrationEmailValidation = "RegistrationEmailValidation";
        //Local Build check
        public const string LocalBuild = "LocalBuild";
        //Close Close Cafe Client on Customer Window Close by Employee
        public const string ML_ClientApplicationClosedByEmployee = "ML_ClientApplicationClosedByEmployee";
        public const string MSG_ValidPincodeLength = "ValidPincodeLength";
        //Validation text for C2R Location "CITY","Country"
        public const string MSG_LocationCantBlank = "LocationCantBlank";
        public const string MSG_CafeRegistartionFailed = "CafeRegistartionFailed";
        public const string MSG_OtherCityBlank = "OtherCityBlank";

        public const string ML_daySelection = "daySelection";
        public const string ML_yearSelection = "yearSelection";
        public const string ML_RenewSessionTime = "ML_RenewSessionTime";
        public const string ML_ReLoginasUser = "ML_ReLoginasUser";
        public const string ML_ReLoginSession = "ML_ReLoginSession";
        public const string ML_CSMSetting = "ML_CSMSetting";


        /// <summary>
        /// These values keep the ML_ prefix in the key itself.
        /// </summary>
        public const string ML_Home = "ML_Home";
        public const string ML_Help = "ML_Help";
        public const string ML_AutoServerModePoint = "ML_AutoServerModePoint";
        public const string ML_DateTimeCustomFormatSmall = "ML_DateTimeCustomFormatSmall";

        public const string ML_OnlineVerification = "ML_OnlineVerification";
        public const string ML_ErrorWhileDownloading = "ML_ErrorWhileDownloading";

        public const string ML_Locked = "ML_Locked";
        public const string ML_SetSessionTimeCompulsory = "ML_SetSessionTimeCompulsory";

        /// <summary>
        /// The two terminal-type keys have no prefix in either the constant name or the value.
        /// </summary>
        public const string SetAsGamingTerminal = "SetAsGamingTerminal";
        public const string SetAsUserSessionTerminal = "SetAsUserSessionTerminal";

        /// <summary>
        /// The terminal-state keys repeat their full constant names, ML_ included, as the lookup
        /// text.
        /// </summary>
        public const string ML_SetTerminalType = "ML_SetTerminalType";
        public const string ML_TerminalStateSwitchedOff = "ML_TerminalStateSwitchedOff";
        public const string ML_TerminalStateAbnormalOff = "ML_TerminalStateAbnormalOff";
        public const string ML_TerminalStateCloseSession = "ML_TerminalStateCloseSession";
        public const string ML_TerminalStateRestartAfterOff = "ML_TerminalStateRestartAfterOff";
        public const string ML_TerminalStateAwaitingLogin = "ML_TerminalStateAwaitingLogin";
        public const string ML_TerminalStateIdle = "ML_TerminalStateIdle";
        public const string ML_TerminalStateBusy = "ML_TerminalStateBusy";
        #endregion
    #endregion
        #region "Reports Variables"
        /// <summary>
        /// Report caption keys carry an Re_ prefix in the value. Here the constant name says Header
        /// and the value is "Re_Address", while the next constant's value is "Re_Address2".
        /// </summary>
        public const string Re_AddressHeader = "Re_Address";
        public const string Re_AddressLabel = "Re_Address2";
        public const string Re_AdjustmentReport = "Re_AdjustmentReport";
        public const string Re_AmountPaid = "Re_AmountPaid";
        public const string Re_AvailableQuantity = "Re_AvailableQuantity";
        public const string Re_AveragePurchaseRate = "Re_AveragePurchaseRate";
        public const string Re_CarryForwardTime = "Re_CarryForwardTime";
        public const string Re_CloseCafeClientReport = "Re_CloseCafeClientReport";
        public const string Re_CloseTime = "Re_CloseTime";
        public const string Re_CollectionReport = "Re_CollectionReport";
        public const string Re_ContactNumber = "Re_ContactNumber";
        public const string Re_Credit = "Re_Credit";
        public const string Re_CreditAmount = "Re_CreditAmount";
        public const string Re_CreditReport = "Re_CreditReport";
        public const string Re_DailyRegisterReport = "Re_DailyRegisterReport";
        public const string Re_Date = "Re_Date";
        public const string Re_DateTime = "Re_DateTime";
        public const string Re_DaysLeft = "Re_DaysLeft";
        public const string Re_Delete = "Re_Delete";
        public const string Re_DeletedPrintJobsReport = "Re_DeletedPrintJobsReport";
        public const string Re_Discount = "Re_Discount";
        public const string Re_DiscountAmount = "Re_DiscountAmount";
        public const string Re_DiscountDescription = "Re_DiscountDescription";
        public const string Re_DocumentName = "Re_DocumentName";
        public const string Re_Duration = "Re_Duration";
        public const string Re_EmployeeName = "Re_EmployeeName";
        public const string Re_ExpiryDate = "Re_ExpiryDate";
        public const string Re_Fromdate = "Re_Fromdate";
        public const string Re_FromServer = "Re_FromServer";
        public const string Re_IDCardNo = "Re_IDCardNo";
        public const string Re_IDCardNoColon = "Re_IDCardNoColon";
        public const string Re_IDCardType = "Re_IDCardType";
        public const string Re_IDCardTypeColon = "Re_IDCardTypeColon";
        public const string Re_InternetUsage = "Re_InternetUsage";
        public const string Re_InvoiceDate = "Re_InvoiceDate";
        public const string Re_InvoicedetailsReport = "Re_InvoicedetailsReport";
        public const string Re_InvoiceListReport = "Re_InvoiceListReport";
        public const string Re_InvoiceNo = "Re_InvoiceNo";
        public const string Re_Item = "Re_Item";
        public const string Re_ItemName = "Re_ItemName";
        public const string Re_LoginEmployeeName = "Re_LoginEmployeeName";
        public const string Re_LoginID = "Re_LoginID";
        public const string Re_LogoutEmployeeName = "Re_LogoutEmployeeName";
        public const string Re_MemberHistoryReport = "Re_MemberHistoryReport";
        public const string Re_MemberListReport = "Re_MemberListReport";
        public const string Re_Month = "Re_Month";
        public const string Re_MonthlyCollectionReport = "Re_MonthlyCollectionReport";
        public const string Re_Name = "Re_Name";
        /// <summary>
        /// A numbered variant, "Re_Name1", is a separate entry from "Re_Name", so each caption can
        /// be translated differently.
        /// </summary>
        public const string Re_Name1 = "Re_Name1";
        public const string Re_OtherInformation = "Re_OtherInformation";
        public const string Re_PrePaidRatePlan = "Re_PrePaidRatePlan";
        public const string Re_PrePaidRatePlanName = "Re_PrePaidRatePlanName";
        public const string Re_PreviousBalance = "Re_PreviousBalance";
        public const string Re_PrintType = "Re_PrintType";
        public const string Re_PrinterName = "Re_PrinterName";
        public const string Re_PrinterSummaryReport = "Re_PrinterSummaryReport";
        public const string Re_PrinterUsageReport = "Re_PrinterUsageReport";
        public const string Re_ProductListReport = "Re_ProductListReport";
        public const string Re_ProductandServiceConsumptionReport = "Re_ProductandServiceConsumptionReport";
        public const string Re_ProductName = "Re_ProductName";
        public const string Re_ProductService = "Re_ProductService";
        public const string Re_ProductsServices = "Re_ProductsServices";
        public const string Re_PurchaseDate = "Re_PurchaseDate";
        public const string Re_PurchaseReport = "Re_PurchaseReport";
        public const string Re_Quantity = "Re_Quantity";
        public const string Re_QuantityBalance = "Re_QuantityBalance";
        public const string Re_QuantitySold = "Re_QuantitySold";
        public const string Re_Rate = "Re_Rate";
        public const string Re_RegistrationDate = "Re_RegistrationDate";
        public const string Re_ServerUpTimeReport = "Re_ServerUpTimeReport";
        public const string Re_SrNo = "Re_SrNo";
        public const string Re_StartTime = "Re_StartTime";
        public const string Re_SummaryCollectionReport = "Re_SummaryCollectionReport";
        public const string Re_TerminalName = "Re_TerminalName";
        public const string Re_TerminalUsageReport = "Re_TerminalUsageReport";
        public const string Re_TimeBalance = "Re_TimeBalance";
        public const string Re_TimeIn = "Re_TimeIn";
        public const string Re_TimeLeft = "Re_TimeLeft";
        public const string Re_TimeOut = "Re_TimeOut";
        public const string Re_TimeUsed = "Re_TimeUsed";
        public const string Re_ToDate = "Re_ToDate";
        public const string Re_Total = "Re_Total";
        public const string Re_TotalAmount = "Re_TotalAmount";
        public const string Re_TicketAmount = "Re_TicketAmount";
        public const string Re_TotalTicketAmount = "Re_TotalTicketAmount";

        public const string Re_TotalAmountPaid = "Re_TotalAmountPaid";
        public const string Re_TotalCredit = "Re_TotalCredit";
        public const string Re_TotalDiscount = "Re_TotalDiscount";
        public const string Re_TotalInternetUsage = "Re_TotalInternetUsage";
        public const string Re_TotalJobs = "Re_TotalJobs";
        public const string Re_TotalPages = "Re_TotalPages";
        public const string Re_TotalPrePaidRatePlan = "Re_TotalPrePaidRatePlan";
        public const string Re_TotalPreviousBalance = "Re_TotalPreviousBalance";
        public const string Re_TotalPurchase = "Re_TotalPurchase";
        public const string Re_TotalSale = "Re_TotalSale";
        public const string Re_TotalTime = "Re_TotalTime";
        /// <summary>
        /// Likewise "Re_Total1" is a separate key from "Re_Total".
        /// </summary>
        public const string Re_Total1 = "Re_Total1";
        public const string Re_Type = "Re_Type";
        public const string Re_UserDetailsReport = "Re_UserDetailsReport";
        public const string Re_UserHistoryReport = "Re_UserHistoryReport";
        public const string Re_UserListReport = "Re_UserListReport";
        public const string Re_UserName = "Re_UserName";
        public const string Re_UserNm = "Re_UserNm";
        public const string Re_ValidityDate = "Re_ValidityDate";
        /// <summary>
        /// The colon variants are separate keys from their plain forms, such as Re_InvoiceNo, so
        /// each form has its own resource entry.
        /// </summary>
        public const string Re_InvoiceNoWithColon = "Re_InvoiceNoWithColon";
        public const string Re_PreviousBalanceWithColon = "Re_PreviousBalanceWithColon";
        public const string Re_DiscountWithColon = "Re_DiscountWithColon";
        public const string Re_CreditWithColon = "Re_CreditWithColon";
        public const string Re_TotalWithColon = "Re_TotalWithColon";
        public const string Re_URLBlokingReport = "Re_URLBlokingReport";
        public const string Re_DailyBandwidthConsumptionReport = "Re_DailyBandwidthConsumptionReport";
        public const string Re_Sites = "Re_Sites";
        public const string Re_TotalDownload = "Re_TotalDownload";
        public const string Re_Consumed = "Re_Consumed";
        public const string Re_UserType = "Re_UserType";
        public const string Re_All = "Re_All";
        public const string Re_TicketDetailReport = "Re_TicketDetailReport";
        public const string Re_Actions = "Re_Actions";
        public const string Re_PrintedOn = "Re_PrintedOn";

        #endregion
        #region "Message Library Variables (N to Z)"
        //constant name should be same as "MSG_" + keyName
        public const string MSG_CorrectPinCode = "CorrectPinCode";
        /// <summary>
        /// Although this sits in a message-key region, it has no prefix in either name or value.
        /// </summary>
        public const string ML_Others = "Others";
        public const string MSG_TermsNCondition = "MSG_TermsNCondition";
        /// <summary>
        /// A help-link fragment in the same Owner=n&amp;TerminalID=0&amp; form as the links region,
        /// even though it is placed among message keys.
        /// </summary>
        public const string CafeTermsCondition = "Owner=544&TerminalID=0&";

        public const string MSG_ReceiveMailer = "MSG_ReceiveMailer";

        public const string ML_AddSaleInternetUsageUpdatedPrint = "AddSaleInternetUsageUpdatedPrint";


        /// <summary>
        /// Another query fragment ending in '&amp;', ready for more parameters.
        /// </summary>
        public const string NetworkGuide = "Owner=562&TerminalID=0&";
        //C2R address proofs
        public const string MS_PANCard = "MS_PANCard";
        /// <summary>
        /// The address-proof keys keep the MS_ prefix in their values.
        /// </summary>
        public const string MS_VoterID = "MS_VoterID";
        public const string MS_DrivingLicense = "MS_DrivingLicense";
        public const string MS_Passport = "MS_Passport";
        public const string MS_MobileBill = "MS_MobileBill";
        public const string MS_Other = "MS_Other";
        public const string MS_SchoolCard = "MS_SchoolCard";
        public const string MS_PhotoCreditCard = "MS_PhotoCreditCard";
        public const string MS_PhotoIdentityCardEmployer = "MS_PhotoIdentityCardEmployer";
        public const string MS_PhotoIdentityCardGovt = "MS_PhotoIdentityCardGovt";
        public const string MS_UID = "MS_UID";

        public const string MS_RegisteredUser = "MS_RegisteredUser";
        public const string MS_Member = "MS_Member";
        public const string MS_User = "MS_User";

        public const string MS_Product = "MS_Product";
        public const string MS_Service = "MS_Service";
        public const string MS_InternetUsage = "MS_InternetUsage";
        public const string MS_CreditAmount = "MS_CreditAmount";
        public const string MS_Administrator = "MS_Administrator";
        public const string MS_Employee = "MS_Employee";
        //MS_ for Message Library variables of Security Groups table

        public const string MS_AllSettings = "MS_AllSettings";
        /// <summary>
        /// Security-group keys are strMS_ followed by a name, for example "MS_" + "Backup" gives
        /// "MS_Backup". Building a key this way matches only when the case is the same, e.g.
        /// "MS_carryforwardRemainingMinutes" starts with a lower-case letter after the prefix.
        /// </summary>
        public const string MS_Reports = "MS_Reports";
        public const string MS_CafeManagerClient = "MS_CafeManagerClient";
        public const string MS_changeRatePlans = "MS_changeRatePlans";
        public const string MS_changeHappyHourSettings = "MS_changeHappyHourSettings";
        public const string MS_AddEditUsers = "MS_AddEditUsers";
        public const string MS_sellPrePaidRatePlan = "MS_sellPrePaidRatePlan";
        public const string MS_AllowEmployeestoAddEditNewEmployees = "MS_AllowEmployeestoAddEditNewEmployees";
        public const string MS_AddEditProductsAndServices = "MS_AddEditProductsAndServices";
        public const string MS_sellProductsandServices = "MS_sellProductsandServices";
        public const string MS_ShutdownTerminals = "MS_ShutdownTerminals";
        public const string MS_restartTerminals = "MS_restartTerminals";
        public const string MS_CloseUserSession = "MS_CloseUserSession";
        public const string MS_transferUserSession = "MS_transferUserSession";
        public const string MS_ViewCollectionReport = "MS_ViewCollectionReport";
        public const string MS_ViewMonthlyCollectionReport = "MS_ViewMonthlyCollectionReport";
        public const string MS_ViewSummaryCollectionReport = "MS_ViewSummaryCollectionReport";
        public const string MS_ViewAdjustmentReport = "MS_ViewAdjustmentReport";
        public const string MS_ViewPurchaseReport = "MS_ViewPurchaseReport";
        public const string MS_ViewInventoryReport = "MS_ViewInventoryReport";
        public const string MS_ViewPrePaidMemberListReport = "MS_ViewPrePaidMemberListReport";
        public const string MS_ViewPrePaidMemberHistoryReport = "MS_ViewPrePaidMemberHistoryReport";
        public const string MS_ViewTerminalUsageReport = "MS_ViewTerminalUsageReport";
        public const string MS_ViewUserListReport = "MS_ViewUserListReport";
        public const string MS_ViewUserDetailsReport = "MS_ViewUserDetailsReport";
        public const string MS_ViewServerUpDownReport = "MS_ViewServerUpDownReport";
        public const string MS_CloseCafeManagerClient = "MS_CloseCafeManagerClient";
        public const string MS_DeleteTerminal = "MS_DeleteTerminal";
        public const string MS_ViewInvoiceListReport = "MS_ViewInvoiceListReport";
        public const string MS_ViewInvoiceDetailReport = "MS_ViewInvoiceDetailReport";
        public const string MS_ViewInventoryConsumptionReport = "MS_ViewInventoryConsumptionReport";
        /// <summary>
        /// The lower-case c after MS_ is part of the key, and an exact match needs it.
        /// </summary>
        public const string MS_carryforwardRemainingMinutes = "MS_carryforwardRemainingMinutes";
        public const string MS_ViewUserHistoryReport = "MS_ViewUserHistoryReport";
        public const string MS_ViewCloseCafeClientReport = "MS_ViewCloseCafeClientReport";
        public const string MS_Backup = "MS_Backup";
        public const string MS_Restore = "MS_Restore";
        public const string MS_ApplicationSettings = "MS_ApplicationSettings";
        public const string MS_loginasUser = "MS_loginasUser";
        public const string MS_ViewDailyRegisterReport = "MS_ViewDailyRegisterReport";
        public const string MS_ReLoginUserSession = "MS_ReLoginUserSession";
        public const string MS_changePrintersettings = "MS_changePrintersettings";
        public const string MS_PrintJob = "MS_PrintJob";
        public const string MS_DeleteJob = "MS_DeleteJob";
        public const string MS_ViewPrinterUsageReport = "MS_ViewPrinterUsageReport";
        public const string MS_ViewPrinterSummaryReport = "MS_ViewPrinterSummaryReport";
        public const string MS_ViewDeletedPrintJobsReport = "MS_ViewDeletedPrintJobsReport";

        public const string MS_ScheduleBackups = "MS_ScheduleBackups";

        public const string MS_generateTemporaryPassword = "MS_generateTemporaryPassword";

        //For UAC security rights
        public const string MS_accessTerminalSecuritySettings = "MS_accessTerminalSecuritySettings";
        /// <summary>
        /// These access rights follow the same MS_ + name form as the security groups above.
        /// </summary>
        public const string MS_accessPowerSave = "MS_accessPowerSave";
        public const string MS_accessBlockWebsites = "MS_accessBlockWebsites";
        public const string MS_ViewCreditReport = "MS_ViewCreditReport";
        /// <summary>
        /// An ML_ constant placed among MS_ keys; its value has no prefix.
        /// </summary>
        public const string ML_NoRecordsFoundForOthers = "NoRecordsFoundForOthers";

        public const string MS_ViewURLBlokingReport = "MS_ViewURLBlokingReport";

        public const string MS_ViewDailyBandwidthConsumptionReport = "MS_ViewDailyBandwidthConsumptionReport";

        //Forgot Password Security Questions
        public const string MS_firstphonenumber = "MS_firstphonenumber";
        /// <summary>
        /// The security-question keys are all lower-case after MS_, so they differ from the
        /// mixed-case group names above.
        /// </summary>
        public const string MS_yourfavoritemusician = "MS_yourfavoritemusician";
        public const string MS_yourfavoriteteacher = "MS_yourfavoriteteacher";
        public const string MS_yourbestchildhoodfriend = "MS_yourbestchildhoodfriend";
        public const string MS_yourfavoriteauthor = "MS_yourfavoriteauthor";
        public const string MS_yourfavoritebook = "MS_yourfavoritebook";

        public const string MS_ViewDetails = "MS_ViewDetails";

        /// <summary>
        /// These three values keep their ML_ prefix.
        /// </summary>
        public const string ML_UnknownError = "ML_UnknownError";
        public const string ML_IOException = "ML_IOException";
        public const string ML_BackupSuccess = "ML_BackupSuccess";

        #endregion
        #region "TICKET MANAGEMENT SYSTEM"
        //CCM Internet Ticket
        public const string MS_TokenNo = "MS_TokenNo";

        //TimePricingSetup CCM and C2R
        public const string UserIdentityTextBoxYes = "UserIdentityTextBoxYes";
        /// <summary>
        /// Has the same text as ML_UserIdentityTextBox and UserIdentityTextBoxReportParameter, so
        /// all three name one string.
        /// </summary>
        public const string UserIdentityTextBox = "UserIdentityTextBox";

        //Generate Ticket And Sell Ticket
        public const string ToDateText = "toDateText";
        /// <summary>
        /// Ticket-validation keys keep the MSG_ prefix in their values.
        /// </summary>
        public const string MSG_NumberofTicketsNotBlank = "MSG_NumberofTicketsNotBlank";
        public const string MSG_NumberofTicketsGreaterThanZero = "MSG_NumberofTicketsGreaterThanZero";
        public const string MSG_NumberofTicketsNumericValueOnly = "MSG_NumberofTicketsNumericValueOnly";
        public const string MSG_PriceNotBlank = "MSG_PriceNotBlank";
        public const string MSG_PriceGreaterThanZero = "MSG_PriceGreaterThanZero";
        public const string MSG_PriceNumericValueOnly = "MSG_PriceNumericValueOnly";
        public const string MSG_PriceTenDigits = "MSG_PriceTenDigits";
        public const string MSG_PriceTwoDigitsAfterDecimal = "MSG_PriceTwoDigitsAfterDecimal";
        public const string MSG_MinutesNotBlank = "MSG_MinutesNotBlank";
        public const string MSG_MinutesNotZero = "MSG_MinutesNotZero";
        public const string MSG_CanNotChangeTokenSettings = "MSG_CanNotChangeTokenSettings";
        /// <summary>
        /// Singular "MS_GenerateTicket" is a different key from plural "MS_GenerateTickets" further
        /// down; each needs its own entry.
        /// </summary>
        public const string MS_GenerateTicket = "MS_GenerateTicket";
        public const string MSG_TicketAssignedSuccesfully = "MSG_TicketAssignedSuccesfully";
        /// <summary>
        /// The value is spelled "NoTicketsAvaliable", and the lookup needs that exact text.
        /// </summary>
        public const string ML_NoTicketsAvaliable = "NoTicketsAvaliable";
        #region Variables  Reports
        public const string Re_LoginType = "Re_LoginType";
        public const string Re_MinutesWithColon = "Re_MinutesWithColon";
        public const string Re_PriceWithColon = "Re_PriceWithColon";
        public const string Re_ExpiresOnWithColon = "Re_ExpiresOnWithColon";
        /// <summary>
        /// A translation key that keeps its ML_ prefix. It holds the name of a label, not a
        /// password.
        /// </summary>
        public const string ML_Password = "ML_Password";
        public const string Re_TicketSummaryReport = "Re_TicketSummaryReport";
        public const string Re_GrantedMinutes = "Re_GrantedMinutes";
        public const string Re_Price = "Re_Price";
        #endregion

        //Message Library Variables of Security Groups table
        public const string MS_GenerateTickets = "MS_GenerateTickets";
        /// <summary>
        /// The ticket security-group keys follow the MS_ + name form, so strMS_ + "SellTickets"
        /// gives this value.
        /// </summary>
        public const string MS_SellTickets = "MS_SellTickets";
        public const string MS_ViewTicketSummaryReport = "MS_ViewTicketSummaryReport";
        public const string MS_ViewTicketDetailReport = "MS_ViewTicketDetailReport";
        public const string MS_ViewTicketDetails = "MS_ViewTicketDetails";
        public const string MS_BlockTicket = "MS_BlockTicket";
        public const string MS_DeleteTicket = "MS_DeleteTicket";
        public const string ML_ViewTicketDetails = "ML_ViewTicketDetails";
        public const string MSG_NoRecordsFoundForTicket = "MSG_NoRecordsFoundForTicket";
        public const string ML_SearchTicket = "ML_SearchTicket";
        public const string MSG_ConfirmBlockRecord = "MSG_ConfirmBlockRecord";

        //Report varaibles
        #region Variables  Summary Reports
        public const string Re_AmountSold = "Re_AmountSold";
        /// <summary>
        /// Summary-report caption keys with the Re_ prefix, like the report captions region.
        /// </summary>
        public const string Re_AmountUsed = "Re_AmountUsed";
        public const string Re_AmountBalance = "Re_AmountBalance";
        public const string Re_TotalMins = "Re_TotalMins";
        public const string Re_UsedMins = "Re_UsedMins";
        public const string Re_BalanceMins = "Re_BalanceMins";
        /// <summary>
        /// A message key placed among report captions; its value keeps the ML_ prefix.
        /// </summary>
        public const string ML_AllDropDown = "ML_AllDropDown";
        public const string Re_DurationMins = "Re_DurationMins";
        public const string Re_PriceTicket = "Re_PriceTicket";
        #endregion
        public const string ML_ThankYouNote = "ML_ThankYouNote";
        public const string Re_TicketNumber = "Re_TicketNumber";

        /// <summary>
        /// MMM writes the month's abbreviated name in the formatting culture, so the same date
        /// shows as 05-Mar under English and as another abbreviation under other languages.
        /// </summary>
        public const string CustomDateFormatForTicket = "dd-MMM-yyyy";
        /// <summary>
        /// Has no prefix and shares its base with the guest and member TransferSession keys above.
        /// </summary>
        public const string TransferSessionOneMinTicketCheck = "TransferSessionOneMinTicketCheck";

        public const string MSG_ConfirmExpireRecord = "MSG_ConfirmExpireRecord";
        public const string MSG_BlockTicketCloseSession = "MSG_BlockTicketCloseSession";
        public const string MSG_DeleteTicketCloseSession = "MSG_DeleteTicketCloseSession";
        public const string Re_Status = "Re_Status";
        public const string MSG_AlreadyTicketAssigned = "MSG_AlreadyTicketAssigned";
        public const string MSG_TicketSessionActive = "MSG_TicketSessionActive";
        public const string ML_AssignTicket = "ML_AssignTicket";
        public const string MSG_ExpiryGreaterThanPrintedDate = "MSG_ExpiryGreaterThanPrintedDate";

        public const string ML_RemoteLoginNotSent = "ML_RemoteLoginNotSent";
        public const string ML_RemoteView = "ML_RemoteView";
        /// <summary>
        /// The constant carries an MSG_ prefix but its value does not, so the resource entry is
        /// "TicketAssignWhileSession".
        /// </summary>
        public const string MSG_TicketAssignWhileSession = "TicketAssignWhileSession";
        public const string MSG_TicketDiscountGtrPrice = "TicketDiscountGtrPrice";
        public const string ML_PrintedOnDateMessage = "PrintedOnDateMessage";
        /// <summary>
        /// The value's casing, "MSG_PendingSessions", differs from the upper-case constant name;
        /// the value is what a lookup receives.
        /// </summary>
        public const string MSG_PENDINGSESSIONS = "MSG_PendingSessions";
        public const string MS_TerminalServerMsg = "MS_TerminalServerMsg";
        public const string MS_UserSessionMsg = "MS_UserSessionMsg";
        #endregion
        #region ZipFilter
        /// <summary>
        /// A wildcard pattern for directory searches such as Directory.GetFiles(folder, "*.zip").
        /// </summary>
        public const string ZipExtensionWitStarDot = "*.zip";
        /// <summary>
        /// Has a leading dot, matching what Path.GetExtension returns, so a comparison such as
        /// Path.GetExtension(name) == ".zip" works. That comparison is case-sensitive unless told
        /// otherwise.
        /// </summary>
        public const string ZipExtensionWitDot = ".zip";
        /// <summary>
        /// After C# unescaping, the regex is .*\.(jpg|mdb|c3m)$, which matches names ending in one
        /// of those three extensions. Example: "cust.jpg" matches and "cust.jpeg" does not. Without
        /// RegexOptions.IgnoreCase, "PHOTO.JPG" does not match either.
        /// </summary>
        public const string ImageandDBExtension = ".*\\.(jpg|mdb|c3m)$";
        #endregion

        #region General Variables
        /// <summary>
        /// Plain three-letter text with no lookup.
        /// </summary>
        public const string CCMString = "CCM";
        public const string MSG_ChangeNothing = "ChangeNothing";
        public const string MSG_ChangeNothingAllTerminal = "ChangeNothingAllTerminal";
        public const string MSG_ChangeServerSide = "ChangeServerSide";
        /// <summary>
        /// Keeps its MSG_ prefix, unlike the three ChangeNothing/ChangeServerSide keys just above,
        /// whose values dropped it.
        /// </summary>
        public const string MSG_CONFIRM_CLOSE = "MSG_CONFIRM_CLOSE";
        #endregion
        #region "Constants of Reports Parameter"
        #region "C3M and C2R Common Constant Paramters"
        
        #region "For Reports"
        /// <summary>
        /// Report parameter names must match the parameter names declared inside the .rdlc file; a
        /// mismatch makes the ReportViewer reject the parameter when it is set.
        /// </summary>
        public const string UserHistoryReportParameter = "UserHistoryReport";
        public const string LanguageParameter = "Language";
        public const string DateParameter = "Date";
        public const string NameParameter = "Name";
        public const string TimeInParameter = "TimeIn";
        public const string TimeOutParameter = "TimeOut";
        public const string DurationParameter = "Duration";
        public const string TerminalNameParameter = "TerminalName";
        /// <summary>
        /// The same text as ML_DateFormat, but used as a report parameter name, not a lookup key.
        /// </summary>
        public const string DateFormatParameter = "DateFormat";
        public const string LoginTypeParameter = "LoginType";

        public const string UserListReportParameter = "UserListReport";
        public const string RegistrationDateReportParameter = "RegistrationDate";
        public const string LoginIDReportParameter = "LoginID";
        public const string TypeReportParameter = "Type";

        public const string EmployeeNameReportParameter = "EmployeeName";
        public const string CloseTimeReportParameter = "CloseTime";
        public const string StartTimeReportParameter = "StartTime";
        public const string FromServerReportParameter = "FromServer";

        /// <summary>
        /// The value matches UserIdentityTextBoxYes and ML_UserIdentityTextBoxForYes, so one string
        /// acts as both a resource key and a report parameter name.
        /// </summary>
        public const string UserIdentityTextBoxYesReportParameter = "UserIdentityTextBoxYes";
        public const string UserIdentityTextBoxReportParameter = "UserIdentityTextBox";
        public const string InternetUsageReportParameter = "InternetUsage";
        public const string PrePaidRatePlanReportParameter = "PrePaidRatePlan";
        public const string ProductServiceReportParameter = "ProductService";

        public const string PreviousBalanceReportParameter = "PreviousBalance";
        public const string DiscountReportParameter = "Discount";
        public const string CreditReportParameter = "Credit";
        public const string TotalAmountReportParameter = "TotalAmount";
        public const string TotalReportParameter = "Total";
        public const string TicketAmountReportParameter = "TicketAmount";
        public const string TotalInternetUsageReportParameter = "TotalInternetUsage";
        public const string TotalPrePaidRatePlanReportParameter = "TotalPrePaidRatePlan";
        public const string TotalSaleReportParameter = "TotalSale";
        public const string TotalPurchaseReportParameter = "TotalPurchase";
        public const string TotalPreviousBalanceReportParameter = "TotalPreviousBalance";
        public const string TotalDiscountReportParameter = "TotalDiscount";
        public const string TotalCreditReportParameter = "TotalCredit";
        public const string TotalTicketAmountReportParameter = "TotalTicketAmount";

        public const string PrePaidRatePlanNameReportParameter = "PrePaidRatePlanName";
        public const string PurchaseDateReportParameter = "PurchaseDate";
        public const string ExpiryDateReportParameter = "ExpiryDate";
        public const string TimeUsedReportParameter = "TimeUsed";
        public const string DaysLeftReportParameter = "DaysLeft";
        /// <summary>
        /// ProductName also uses this constant as the key it reads from the shared cache, so the
        /// cached product id and this report parameter share the name "PID".
        /// </summary>
        public const string PIDReportParameter = "PID";

        public const string ProductNameReportParameter = "ProductName";
        public const string RateReportParameter = "Rate";
        public const string QuantityReportParameter = "Quantity";
        public const string TotalFooterReportParameter = "TotalFooter";

        public const string InvoiceNoReportParameter = "InvoiceNo";

        public const string FromDateReportParameter = "FromDate";
        public const string ToDateReportParameter = "ToDate";

        public const string ItemReportParameter = "Item";
        public const string AddressReportParameter = "Address";
        public const string IDCardTypeReportParameter = "IDCardType";
        public const string IDCardNoReportParameter = "IDCardNo";
        public const string TotalPagesReportParameter = "TotalPages";
        //For formating number as per the language in report file
        public const string NUMBERFORMATREPORTPARAMETER = "NumberFormat";

        //New for tickets
        public const string PRICE = "Price";
        /// <summary>
        /// Upper-case constant names for the ticket parameters, but the values are mixed case, and
        /// the value is what the report matches.
        /// </summary>
        public const string GRANTEDMINUTES = "GrantedMinutes";

        #endregion
        #region Comman Variables

        //For Store data at runtime
        public const string Column_MonthNumber = "MonthNumber";
        /// <summary>
        /// Column names for tables built in memory; a column is found by the exact text here.
        /// </summary>
        public const string Column_MonthValue = "MonthValue";
        public const string Column_YearNumber = "YearNumber";
        public const string Column_YearValue = "YearValue";
        public const string Column_PrinterName = "PrinterName";

        /// <summary>
        /// A custom format that writes just the four-digit year, e.g. DateTime.ToString("yyyy").
        /// </summary>
        public const string strYearFormat = "yyyy";
        /// <summary>
        /// Prefix for building security-group keys; "MS_" + "Reports" gives the value of
        /// MS_Reports.
        /// </summary>
        public const string strMS_ = "MS_";
        public const string strHyphen = "-";
        /// <summary>
        /// A single apostrophe, for wrapping text values when building query strings by hand.
        /// </summary>
        public const string strSingleQoute = "'";

        /// <summary>
        /// One-letter codes for gender, not translation keys.
        /// </summary>
        public const string male = "M";
        public const string female = "F";
        //Fetching page from server using url
        public const string QuestionMark_PID_Equal = "?PID=";
        /// <summary>
        /// Each "&amp;name=" piece starts with '&amp;', so it goes after "?PID=" and its value.
        /// Example: base + "?PID=" + "5" + "&amp;City=" + city gives ...?PID=5&amp;City=city.
        /// </summary>
        public const string Ampersand_City_Equal = "&City=";
        public const string Ampersand_CafeCode_Equal = "&CafeCode=";
        /// <summary>
        /// The parameter name in the value is spelled "ServerId", with a lower-case d, unlike the
        /// ServerID constant.
        /// </summary>
        public const string Ampersand_ServerID_Equal = "&ServerId=";
        public const string Ampersand_CountryID_Equal = "&CountryId=";
        public const string Ampersand_LanguageID_Equal = "&LanguageId=";
        public const string Ampersand_CityId_Equal = "&CityId=";
        public const string Ampersand_CountryName_Equal = "&CountryName=";
        /// <summary>
        /// Lower-case "owner=", unlike the "Owner=" in the help-link fragments; whether the
        /// receiving page ignores the case is decided by that page, not here.
        /// </summary>
        public const string Owner_Equal = "owner=";
        /// <summary>
        /// Its text equals the constant name.
        /// </summary>
        public const string GlobalUserOffline = "GlobalUserOffline";
        /// <summary>
        /// The scheme separator, e.g. "http" + "://" + host.
        /// </summary>
        public const string Collan_DoubleSlash = "://";
        /// <summary>
        /// The digit zero as text, for comparing with string values or putting into them.
        /// </summary>
        public const string ZeroNumeric = "0";
        public const string Dot = ".";
        /// <summary>
        /// A column name and status text, matched exactly.
        /// </summary>
        public const string Column_Idle = "Idle";

        // For store path of customer Photo
        private static string m_CustomerPhotosPath = string.Empty;
        // For store path of database
        private static string m_srcDataBasePath = string.Empty;
        // For store path of database
        private static string m_dstDataBasePath = string.Empty;
        // For store path of Online customer Photo
        private static string m_OnlineCustomerPhotosPath = string.Empty;
        /// <summary>
        /// Has no setter. The choice is made again on every read, so a change to
        /// ApplicationSettingBO.isIndia shows up on the next access.
        /// </summary>
        public static string ClickTrackingURL
        {
            get
            {
               
                // Reads a business-layer flag, and only the true branch returns the first address;
                // false falls through to the second.
                if (CCMBusiness.ApplicationSettingBO.isIndia)
                {
                    // Both addresses end with '?', so query parameters can be added straight
                    // after, for example through the ClickTrackingParameter placeholder.
                    return "http://www.vendor-portal.example/cms/ClickTracking/Track.aspx?";
                }
                return "http://int.vendor-portal.example/cms/ClickTracking/Track.aspx?";
            }
        }
        #endregion
        #endregion
        #endregion

        #region Time and Duration Review
        /// <summary>
        /// Static fields, not const, so any code can reassign them for the whole process. The
        /// leading and trailing spaces let a column name go directly on either side: "EndTime" +
        /// this + "X &gt; 0" gives EndTime Is Not Null And X &gt; 0.
        /// </summary>
        public static String QueryConditionIsNotNullAnd = " Is Not Null And ";
        /// <summary>
        /// Starts with a space so it can follow a column name directly, e.g. "EndTime" + this gives
        /// EndTime Is Null.
        /// </summary>
        public static String QueryConditionIsNull = " Is Null";
        /// <summary>
        /// A composite format string for String.Format: String.Format(Condition_EqualTo,
        /// "Duration", 5) gives Duration = 5. Arguments go in as written, so string values need
        /// their own quotes, for example made with strSingleQoute.
        /// </summary>
        public static String Condition_EqualTo = "{0} = {1}";
        /// <summary>
        /// Takes four arguments in order: String.Format(this, "A", 1, "B", 2) gives A = 1 AND B
        /// &lt;&gt; 2. Passing fewer than four throws FormatException.
        /// </summary>
        public static String Condition_EqualAndNotEqual = "{0} = {1} AND {2} <> {3}";
        /// <summary>
        /// With "Mins", 10, "Mins", 30 this gives Mins &gt; 10 AND Mins &lt;= 30, a range open at
        /// the lower end and closed at the upper end.
        /// </summary>
        public static String Condition_GreaterAndLessThanEqual = "{0} > {1} AND {2} <= {3}";
        /// <summary>
        /// The mirror of the template above: "Mins", 30, "Mins", 10 gives Mins &lt; 30 AND Mins
        /// &gt;= 10.
        /// </summary>
        public static String Condition_LessAndGreaterThanEqual = "{0} < {1} AND {2} >= {3}";
        #endregion

        #region "Questio and  Answer Fonts"
        /// <summary>
        /// Builds a new font on each call, 9-point bold Tahoma. Font is IDisposable and each call
        /// returns a separate object, so the caller owns it and is responsible for disposing it.
        /// </summary>
        public static System.Drawing.Font SetQuestionsFont()
        {
            // Creating a FontFamily by name throws ArgumentException when that family is not
            // installed, so a missing Tahoma shows up here as an exception rather than as a
            // substitute font.
            System.Drawing.FontFamily ffQuestion = new System.Drawing.FontFamily("Tahoma");
            // The size is in points, the default unit of this Font constructor.
            System.Drawing.Font fQuestion = new System.Drawing.Font(ffQuestion, 9, System.Drawing.FontStyle.Bold);
            return fQuestion;
        }

        /// <summary>
        /// The same as SetQuestionsFont except for size and style: 8-point regular Tahoma, so
        /// answers appear smaller and lighter than questions.
        /// </summary>
        public static System.Drawing.Font SetAnswersFont()
        {
            System.Drawing.FontFamily ffQuestion = new System.Drawing.FontFamily("Tahoma");
            // The local names say "Question", but the values are what count: 8 points, regular
            // style.
            System.Drawing.Font fQuestion = new System.Drawing.Font(ffQuestion, 8, System.Drawing.FontStyle.Regular);
            return fQuestion;
        }

        /// <summary>
        /// Uses Verdana at 9 points regular. Like the other two, it returns a new font that the
        /// caller owns, and it throws if the family is missing.
        /// </summary>
        public static System.Drawing.Font SetTicketNumberFont()
        {
            System.Drawing.FontFamily ffQuestion = new System.Drawing.FontFamily("Verdana");
            // The variable name is copied from the question font, but this builds the
            // ticket-number font from the Verdana family created above.
            System.Drawing.Font fQuestion = new System.Drawing.Font(ffQuestion, 9, System.Drawing.FontStyle.Regular);
            return fQuestion;
        }
        #endregion
    }
}

/*
 * Holds a flat table of public string constants, each a short decimal numeral, so other code can
 * refer to a numeral by name instead of writing it literally. There is no state, no method and no
 * call order; every member is a compile-time constant. No two members share a value, but the order
 * of declaration does not follow numeric order: 188 to 227 appear after 271, and 297 to 314 come
 * after 319. The largest value, 384, is on the last member.
 */
namespace CCMUI.UILibrary
{
    /// <summary>
    /// Because every member is const, C# copies each value into any assembly that uses it when that
    /// assembly is compiled, so a changed numeral reaches other assemblies only after they are
    /// rebuilt as well.
    /// </summary>
    public class SystemMatrixConstant
    {
        //CCM Strings for Completeing Tour Experience
        public const string Home_AddCustomer = "1";
        /// <summary>
        /// The first run climbs by exactly one per line, from "1" on Home_AddCustomer to "187" on
        /// Terminal_TerminalSecurity, so each name's value is fixed by its position in this run.
        /// </summary>
        public const string Home_FindCustomer = "2";
        public const string Home_AddSale = "3";
        public const string Home_DailyRegisterReport = "4";
        public const string Home_CollectionReport = "5";
        public const string Home_TerminalUsageReport = "6";
        public const string Home_ShutDownAllTerminal = "7";
        public const string Home_RestartAllTerminal = "8";
        public const string Home_ReConnectAllTerminal = "9";
        /// <summary>
        /// These values are strings, so an ordinal string comparison orders them by characters, not
        /// by number: "10" sorts before "9" because '1' is less than '9'. Code that needs numeric
        /// order has to parse them first.
        /// </summary>
        public const string ApplicationSetting = "10";
        public const string File_ReConnectAllTerminal = "11";
        public const string File_LockSever = "12";
        public const string File_UnlockServer = "13";
        public const string File_SwitchEmployee = "14";
        public const string File_BackUp = "15";
        public const string File_Restore = "16";
        public const string File_Logout = "17";
        public const string File_Exit = "18";
        public const string Help_FAQ = "19";
        public const string Help_OnlineHelp = "20";
        public const string Help_HowToStart = "21";
        public const string Help_MessageBoard = "22";
        public const string Help_AboutWindow = "23";
        /// <summary>
        /// The same feature words recur under other prefixes with different numerals: LiveSupport
        /// is "24", ContactUs_LiveSupport "142", Home_LiveSupportLink "186" and
        /// ContactUs_LiveSupport_Mini "224". Names that look alike are not interchangeable.
        /// </summary>
        public const string LiveSupport = "24";
        public const string Terminal_AddProductService = "25";
        public const string Terminal_CloseSession = "26";
        public const string Terminal_ReLoginSession = "27";
        public const string Terminal_TransferSession = "28";
        /// <summary>
        /// Terminal_LoginasWalkin ("29") and Terminal_Re_LoginAsWalkIn ("139") differ in both
        /// spelling and value, so code has to use the exact identifier.
        /// </summary>
        public const string Terminal_LoginasWalkin = "29";
        public const string Terminal_TemporaryLogin = "30";
        public const string Terminal_RenewMembership = "31";
        public const string Terminal_Sessiontime = "32";
        public const string Terminal_ViewCustomerDetails = "33";
        public const string Terminal_DeleteTerminal = "34";
        public const string Terminal_ShutdownTerminal = "35";
        public const string Terminal_RestartTerminal = "36";
        /// <summary>
        /// The identifier contains the accented letter é, which C# accepts in names. Any reference
        /// must spell it with that letter, and Report_CloseCaféClientReport ("91") uses it too.
        /// </summary>
        public const string Terminal_CloseCaféClient = "37";
        public const string Customer_AddCustomerLeftSide = "38";
        public const string Customer_ShowAllCustomerLeftSide = "39";
        public const string Customer_DailyRegisterReport = "40";
        public const string Customer_CustomerListReport = "41";
        public const string Customer_CustomerHistoryReport = "42";
        /// <summary>
        /// Customer_MemberListReport is "43", while Rate_MemberListReport is "56" and
        /// Report_MemberListReport is "88". The prefix, not the report name, determines the value.
        /// </summary>
        public const string Customer_MemberListReport = "43";
        public const string Customer_MemberHistoryReport = "44";
        public const string Customer_AddCustomerButton = "45";
        public const string Customer_FindOnlineDatabase = "46";
        public const string Customer_FindCafeDatabase = "47";
        public const string Customer_ShowAllCustomerButton = "48";
        public const string Customer_EditCustomer = "49";
        /// <summary>
        /// The misspelling "Deatils" is part of the identifier, as it is in
        /// Report_CustomerDeatilsReport. Renaming either one breaks every reference by name,
        /// although the value would stay "50" or "86".
        /// </summary>
        public const string Customer_ViewCustomerDeatils = "50";
        public const string Customer_DeleteCustomer = "51";
        public const string Customer_ConverttoMember = "52";
        public const string Customer_ViewMemberShipDetails = "53";
        public const string Rate_AddEditRatePlanLeftSide = "54";
        public const string Rate_AddNewPackage = "55";
        public const string Rate_MemberListReport = "56";
        public const string Rate_MemberHistoryReport = "57";
        public const string Rate_AddEditRatePlanPageSide = "58";
        public const string Rate_AddNewPakagePageSide = "59";
        public const string Rate_EditMembershippackages = "60";
        public const string Rate_DeletePackages = "61";
        public const string Product_AddNewProductServiceLeftSide = "62";
        public const string Product_AddaProductServiceSale = "63";
        public const string Product_ProductListReport = "64";
        public const string Product_PurchaseReport = "65";
        public const string Product_ConsumptionReport = "66";
        public const string Product_AddNewProductServicePageSide = "67";
        public const string Product_Edit = "68";
        public const string Product_Delete = "69";
        public const string Product_AddPurchase = "70";
        public const string Employe_AddNewEmployeeLeftSide = "71";
        public const string Employee_CloseCafeClientReport = "72";
        public const string Employee_AddNewEmployeePageSide = "73";
        public const string Employee_Edit = "74";
        public const string Employee_Delete = "75";
        /// <summary>
        /// The daily register report numeral depends on the prefix: Home "4", Customer "40", Report
        /// "76", AutoServerMode "149" and Reports_DailyRegisterReport_Mini "207".
        /// </summary>
        public const string Report_DailyRegisterReport = "76";
        public const string Report_CollectionReport = "77";
        public const string Report_SummaryCollectionReport = "78";
        public const string Report_MonthlyCollectionReport = "79";
        public const string Report_PuchaseReport = "80";
        public const string Report_InvoiceDetailReport = "81";
        public const string Report_InvoicelistReport = "82";
        public const string Report_AdjustmentReport = "83";
        public const string Report_CustomerListReport = "84";
        public const string Report_CustomerHistoryReport = "85";
        public const string Report_CustomerDeatilsReport = "86";
        public const string Report_MemberHistoryReport = "87";
        public const string Report_MemberListReport = "88";
        public const string Report_TerminalUsageReport = "89";
        public const string Report_ServerUptimeReport = "90";
        public const string Report_CloseCaféClientReport = "91";
        public const string Report_ProductListReport = "92";
        public const string Report_ProductServericeConsumptionReport = "93";
        public const string HowToStart_OnlineHelp = "94";
        public const string HowToStart_FAQ = "95";
        public const string HowToStart_Support = "96";
        public const string HowtoStart_Step2 = "97";
        public const string HowtoStart_Step3 = "98";
        public const string HowtoStart_PartnersLink = "99";
        public const string HowtoStart_Manual = "100";
        public const string HowtoStart_NetworkConfigure = "101";
        public const string Help_GenerateTemporaryPassword = "102";
        public const string Customer_SearchCustomerFromLocalToOnline = "103";
        public const string Printer_SettingLeftSide = "104";
        public const string Printer_Setting = "105";
        public const string Printer_Print = "106";
        public const string Printer_Delete = "107";
        public const string Printer_PrinterUsageReport = "108";
        public const string Printer_DeletedReport = "109";
        public const string Printer_SummaryReport = "110";
        public const string PrinterSetting_PrinterWindowFolder = "111";
        /// <summary>
        /// Printer_PrinterUsageReport is "108", Report_PrinterUsageReport "112" and the unprefixed
        /// PrinterUsageReport "323", so three names for printer usage each carry a separate
        /// numeral.
        /// </summary>
        public const string Report_PrinterUsageReport = "112";
        public const string Report_PrinterDeletedReport = "113";
        public const string Report_PrinterSummaryReport = "114";
        public const string ApplicationSetting_AutoLogin = "115";
        public const string ApplicationSetting_AutoCloseSession = "116";
        public const string ApplicationSetting_SetSessionTime = "117";
        public const string ApplicationSetting_CloseApplication = "118";
        public const string ApplicationSetting_EnableNetworkLog = "119";
        /// <summary>
        /// The prefix here is ApplicationsSetting_ with an extra s, unlike ApplicationSetting_ on
        /// the nearby lines. ApplicationsSetting_AlertOnCustomerLogout ("163") has the same
        /// spelling, so each prefix must be typed exactly.
        /// </summary>
        public const string ApplicationsSetting_AutoDatabaseBackupSet = "120";
        public const string ApplicationSetting_ScheduleDatabaseBackupSet = "121";
        public const string File_ScheduleBackups = "122";
        public const string ViewTerminals_HowToStart = "123";
        public const string ViewTerminals_ContactUs = "124";
        public const string Customer_QuickHelpClickHere = "125";
        public const string AddEditCustomer_TemporaryLogin = "126";
        public const string HowTostart_Step1 = "127";
        public const string CloseCCM_TakeBackupAndCloseCCM = "128";
        public const string CloseCCM_SkipBackupAndCloseCCM = "129";
        public const string Tab_Home = "130";
        public const string Tab_Customer = "131";
        public const string Tab_RatePlans = "132";
        public const string Tab_ProductsAndService = "133";
        public const string Tab_Employee = "134";
        public const string Tab_PrintManager = "135";
        public const string Tab_Report = "136";
        public const string Tab_AutoServerMode = "137";
        public const string Tab_HowtoStart = "138";
        public const string Terminal_Re_LoginAsWalkIn = "139";
        public const string Terminal_RenewSessionTime = "140";
        public const string Customer_RenewMembership = "141";
        public const string ContactUs_LiveSupport = "142";
        public const string ContactUs_ClickHere = "143";
        public const string ContactUs_PartnersURL = "144";
        public const string AutoServerMode_ChangeSettingsLeftSide = "145";
        public const string AutoServerMode_AddNewCustomerLeftSide = "146";
        public const string AutoServerMode_AddSaleLeftSide = "147";
        public const string AutoServerMode_AddEditRatePlanLeftSide = "148";
        public const string AutoServerMode_DailyRegisterReportLeftSide = "149";
        public const string AutoServerMode_CollectionReportLeftSide = "150";
        public const string AutoServerMode_TerminalUsageReportLeftSide = "151";
        public const string AutoServerMode_LoginViewDetail = "152";
        public const string AutoServerMode_LogoutViewDetail = "153";
        public const string AutoServerMode_Setting = "154";
        public const string System_ScreenResolution = "155";
        public const string Home_NewReleaseFeature = "156";
        public const string AutoServerMode_CloseSessionButton = "157";
        public const string AutoServerMode_ViewCustomerDetailsOnLogin = "158";
        public const string AutoServerMode_ViewCustomerDetailsOnLogout = "159";
        public const string PrinterSettings_PrintManagerSettingsTab = "160";
        public const string PrinterSettings_HowToSetupPrintManagerTab = "161";
        public const string AboutCCM_PartnerLink = "162";
        public const string ApplicationsSetting_AlertOnCustomerLogout = "163";
        public const string Home_EventLogGridLabel = "164";
        public const string Home_CloseSessionGridLabel = "165";
        public const string PrinterSettings_ClickHereLabel = "166";
        public const string PrinterSettings_MonitorPrinterCheckBox = "167";
        public const string PrinterSettings_AddToBillCheckBox = "168";
        public const string Home_ViewDetailsLink = "169";
        public const string Customer_OnlineCustomerSearch_Finish = "170";
        public const string Customer_BlockCustomer = "171";
        public const string Customer_UnBlockCustomer = "172";
        public const string Home_SplitterMove = "173";
        public const string AdditionalSetting_EnablePulseBaseMembership = "174";
        public const string AdditionalSetting_DisplayTime = "175";
        public const string AdditionalSetting_UrlTracking = "176";
        public const string Home_LeftHelpPanelLink = "177";
        public const string OnlyF1KeyPress = "178";
        public const string CHMFileDownloadButtonClick = "179";
        public const string CHMFileDownloadFormClosing = "180";
        public const string Home_DetailedHelpLink = "181";
        public const string Home_StarterKitLink = "182";
        public const string Home_FAQLink = "183";
        public const string Home_ProductPresentationLink = "184";
        public const string Home_ProductManualLink = "185";
        public const string Home_LiveSupportLink = "186";
        public const string Terminal_TerminalSecurity = "187";
        /// <summary>
        /// After "187" the numbering moves straight to "228". The values 188 through 227 belong to
        /// the Mini group further down, which is why declaration order and numeric order differ.
        /// </summary>
        public const string PowerSave_Terminal = "228";
        public const string PowerSave_AllTerminal = "229";
        public const string CSMSetting_Terminal = "230";
        public const string CSMSetting_AllTerminal = "231";
        /// <summary>
        /// "234" follows "231" here. The two values between them, 232 and 233, are the URLtracking
        /// Mini constants declared in the later group.
        /// </summary>
        public const string Rate_AddRatePageSide = "234";
        public const string Rate_DeleteRatePageSide = "235";
        public const string Rate_AddPackagePageSide = "236";
        /// <summary>
        /// The nine _Left constants run from 237 to 245 and the matching _Right constants from 246
        /// to 254 in the same order, so each Right value equals its Left value plus nine. For
        /// example, UC1 goes from 237 to 246 and ForSettings from 245 to 254.
        /// </summary>
        public const string expandCollapseSplitContUC1_Left = "237";
        public const string expandCollapseSplitContUCOuter_Left = "238";
        public const string expandCollapseSplitContUCRatePlan_Left = "239";
        public const string expandCollapseSplitContManagePackage_Left = "240";
        public const string expandCollapseSplitContUCInventry_Left = "241";
        public const string expandCollapseSplitContUCAddSale_Left = "242";
        public const string expandCollapseSplitContUCPrintManager_Left = "243";
        public const string expandCollapseSplitContUCPrint_Left = "244";
        public const string expandCollapseSplitContUCForSettings_Left = "245";
        public const string expandCollapseSplitContUC1_Right = "246";
        public const string expandCollapseSplitContUCOuter_Right = "247";
        public const string expandCollapseSplitContUCRatePlan_Right = "248";
        public const string expandCollapseSplitContManagePackage_Right = "249";
        public const string expandCollapseSplitContUCInventry_Right = "250";
        public const string expandCollapseSplitContUCAddSale_Right = "251";
        public const string expandCollapseSplitContUCPrintManager_Right = "252";
        public const string expandCollapseSplitContUCPrint_Right = "253";
        public const string expandCollapseSplitContUCForSettings_Right = "254";
        /// <summary>
        /// Only the Outer split container has Up and Down values in this run, 255 and 256. The
        /// ticket variant declared later uses 360 to 363 for its four directions.
        /// </summary>
        public const string expandCollapseSplitContUCOuter_Up = "255";
        public const string expandCollapseSplitContUCOuter_Down = "256";
        public const string Tab_NoticeBoard = "257";
        public const string Terminal_GridView = "258";
        public const string Terminal_ListView = "259";
        public const string Home_TerminalInfoGridLabel = "260";
        public const string Rate_EditRatePageSide = "261";
        /// <summary>
        /// This name ends in _Mini but sits in the first run at "262", not in the Mini group that
        /// holds 188 to 233. The suffix says nothing about which numeric range a value falls in.
        /// </summary>
        public const string Sessions_ShowAllUnusedSessionIDs_DeleteAllSession_Mini = "262";
        /// <summary>
        /// Reports_CreditReport ("263") and Reports_CreditReport_Mini ("214") differ only by the
        /// suffix, yet their numerals are unrelated.
        /// </summary>
        public const string Reports_CreditReport = "263";
        public const string Home_AlertGridLabel = "264";
        public const string Home_BandwidthGridLabel = "265";
        public const string URLBlocking_Enable = "266";
        public const string URLBlocking_ExactMatch = "267";
        public const string URLBlocking_EndsWith = "268";
        public const string URLBlocking_AddURL = "269";
        public const string URLBlocking_RemoveAllURL = "270";
        public const string URLBlocking_RemoveURL = "271";
        //end---

        //Mini CCM string-------
        public const string ApplicationSettings_Tab_Mini = "188";
        /// <summary>
        /// This group runs consecutively from "188" on ApplicationSettings_Tab_Mini to "227" on
        /// CloseC2R_PauseToken_Mini, which fills exactly the range skipped between 187 and 228
        /// above.
        /// </summary>
        public const string ApplicationSettings_Apply_Mini = "189";
        public const string BackUp_Tab_Mini = "190";
        public const string BackUp_StartBackUp_Mini = "191";
        public const string Restore_Tab_Mini = "192";
        public const string Restore_Restore_Mini = "193";
        public const string Sessions_NewCustomer_Tab_Mini = "194";
        public const string Sessions_NewCustomer_Mini = "195";
        public const string Sessions_NewCustomer_Finish_Mini = "196";
        public const string Sessions_SearchCustomer_Mini = "197";
        public const string Sessions_SearchCustomer_AssignSessionID_Mini = "198";
        public const string Sessions_SearchCustomer_FindinMyCafeDatabase_Mini = "199";
        public const string Sessions_PauseSession_Mini = "200";
        public const string Sessions_OpenSession_Mini = "201";
        public const string Sessions_CloseSession_Mini = "202";
        public const string Sessions_SessionTimer_Mini = "203";
        public const string Sessions_ShowAllUnusedSessionIDs_Mini = "204";
        public const string Sessions_ShowAllUnusedSessionIDs_DeleteSession_Mini = "205";
        public const string Reports_Tab_Mini = "206";
        public const string Reports_DailyRegisterReport_Mini = "207";
        public const string Reports_MonthlyRegisterReport_Mini = "208";
        public const string Reports_CustomerDetailsReport_Mini = "209";
        public const string Reports_ExportAllCustomerDetailstoExcel_Mini = "210";
        public const string Reports_OtherProductReport_Mini = "211";
        public const string Reports_DiscountReport_Mini = "212";
        public const string Reports_AdminSessionReport_Mini = "213";
        public const string Reports_CreditReport_Mini = "214";
        public const string Reports_SearchSessionId_Mini = "215";
        public const string RatePlan_Tab_Mini = "216";
        public const string RatePlan_Save_Mini = "217";
        public const string AboutUs_Tab_Mini = "218";
        public const string CloseC2R_CloseToken_Mini = "219";
        public const string CloseC2R_Backup_Mini = "220";
        public const string CloseC2R_SkipBackup_Mini = "221";
        public const string ContactUs_ClickHere_Mini = "222";
        public const string ContactUs_PartnersURL_Mini = "223";
        public const string ContactUs_LiveSupport_Mini = "224";
        public const string PauseAll_Mini = "225";
        public const string CloseAll_Mini = "226";
        public const string CloseC2R_PauseToken_Mini = "227";
        /// <summary>
        /// "232" and "233" fall between CSMSetting_AllTerminal ("231") and Rate_AddRatePageSide
        /// ("234") numerically, even though they are declared here with the other Mini names.
        /// </summary>
        public const string URLtracking_Mini = "232";
        public const string URLtracking_Apply_Mini = "233";
        //end------

        //For Date 26-Aug-2012       CCM 5.0
        //For Click Once Based Application
        public const string AssignTerminal_ViewCustomer = "272";
        /// <summary>
        /// AssignTerminal_ViewCustomer through AddUser occupy 272 to 277, directly after
        /// URLBlocking_RemoveURL at 271.
        /// </summary>
        public const string AssignTerminal_AddEditCustomer = "273";
        public const string ViewProfile = "274";
        public const string DirectLogin = "275";
        public const string LoginFromClient = "276";
        public const string AddUser = "277";
        //end

        //For Date 28-Aug-2012 CCM 5.0
        public const string Reports_URLBlokingReport = "278";
        public const string Reports_DailyBandwidthConsumptionReport = "279";

        //For CCM 5.3
        public const string CafeRegistration_SetUpWizard = "280";
        public const string CafeRegistration_Finish = "281";

        /// <summary>
        /// "282" sits between the CafeRegistration values 280 and 281 and the three add-user values
        /// 283 to 285, so this run is consecutive from 280 to 286.
        /// </summary>
        public const string ContactAccountManagerURL = "282";

        /// <summary>
        /// AddUserAsMember, AddRegisterUser and AddUserWalkIn are 283, 284 and 285, and they are
        /// separate from the plain AddUser ("277").
        /// </summary>
        public const string AddUserAsMember = "283";
        public const string AddRegisterUser = "284";
        public const string AddUserWalkIn = "285";

        //For CCM 5.4
        public const string EditUser = "286";
        /// <summary>
        /// The numbering moves from EditUser ("286") to "290". No member in this class uses 287,
        /// 288, 289 or 317.
        /// </summary>
        public const string AddSale_Home = "290";
        public const string Searchbox = "291";
        public const string rightclickreloginsession = "292";
        public const string rightclickrenewmembershippackage = "293";
        public const string ViewmembershipdetailsButton = "294";
        //For CCM 5.0
        public const string collapse = "315";
        /// <summary>
        /// Registeruser ("316") is a different identifier and value from AddRegisterUser ("284").
        /// The two names differ in letter case and wording.
        /// </summary>
        public const string Registeruser = "316";

        //For CCM 5.5
        public const string iCafespeedenhancer = "295";
        public const string PowerSave = "296";

        //For Date 09-sep-2012 CCM 5.0
        public const string TopMenu_BlockWebsite = "319";
        public const string expandCollapseSplitContUCBlockWebsites_Right = "297";
        public const string expandCollapseSplitContUCBlockWebsites_Left = "298";
        public const string Save_TrackBlockwebsites = "299";
        public const string EnableURLTracking_TrackBlockwebsites = "300";
        public const string Completewebsiteaddress_TrackBlockwebsites = "301";
        public const string Onlywebsite_TrackBlockwebsites = "302";
        public const string URLTrackingtermsconditions_TrackBlockwebsites = "303";
        public const string Openthisfolder_TrackBlockwebsites = "304";

        //For Date 14-sep-2012 CCM 5.3
        public const string MoreReports = "305";

        //for Date 15-sep-2012 CCM 5.0
        public const string CollectionReport = "320";
        public const string SummaryCollectiopnReport = "321";
        public const string MonthlyCollectionReport = "322";
        public const string PrinterUsageReport = "323";

        //Menu items
        public const string TopMenu_Settings = "318";

        /// <summary>
        /// Language_ApplSetting, declared further down, has "369" rather than a value in 306 to
        /// 314. The shared suffix does not keep the numerals contiguous.
        /// </summary>
        public const string General_ApplSetting = "306";
        public const string CafeDetails_ApplSetting = "307";
        public const string AutoCloseSession_ApplSetting = "308";
        public const string RatePlanConfiguration_ApplSetting = "309";
        public const string Employees_ApplSetting = "310";
        public const string PrinterSettings_ApplSetting = "311";
        public const string ReceiptCostmization_ApplSetting = "312";
        public const string BandwidthMonitor_ApplSetting = "313";
        public const string ClientCofiguration_ApplSetting = "314";

        //For Notice board Anchor No.

        public const string NoticeBoard_FAQ = "324";
        public const string NoticeBoard_DownloadQuickStartGuide = "325";
        public const string NoticeBoard_DownloadManual = "326";
        public const string NoticeBoard_KnowladgeBase = "327";
        public const string NoticeBoard_TrainingVideos = "328";
        public const string NoticeBoard_ProductSlideShow = "329";
        public const string NoticeBoard_UsefulDownload = "330";

        public const string Service_Edit = "331";
        public const string Help_UsefulDownload = "332";
        public const string Help_KnowladgeBase = "333";

        /// <summary>
        /// These four upper-case names, 334 to 337, are ordinary string constants like the rest.
        /// Their letter case does not change how they compare or are inlined.
        /// </summary>
        public const string FORGOTPWD_SYSTEMMATRIX = "334";
        public const string SECREATANS_SUCCESS_SYSTEMMATRIX = "335";
        public const string PWDRESET_SUCCESS_SYSTEMMATRIX = "336";
        public const string CHANGEPWD_SUCCESS_SYSTEMMATRIX = "337";

        //For Pulse Day Ticket 5.3
        public const string TicketTab_GenerateTickets = "338";
        public const string TokenSettings = "339";
        public const string AdditionalSetting_EnableToken = "340";
        public const string AdditionalSetting_EnableTokenPassword = "341";
        public const string AssignTicket = "342";

        //For Pulse Day Ticket
        public const string Reports_TicketSummaryReport = "343";
        public const string Reports_TicketHistoryReport = "344";
        public const string Tab_Tickets = "345";
        public const string TicketTab_AssignTicket = "346";
        public const string TicketTab_SearchTicket = "347";
        public const string TicketTab_TicketSummaryReport = "348";
        public const string TicketTab_TicketDetailReport = "349";
        public const string AssignTicketToUser = "350";
        public const string SearchTicket = "351";
        /// <summary>
        /// The four ticket buttons (352 to 355) and the four context-menu entries (356 to 359) are
        /// listed in the same action order, so each context-menu value equals its button value plus
        /// four. For example, ReprintTicketButton "355" pairs with ReprintTicketContextMenu "359".
        /// </summary>
        public const string ViewTicketDetailButton = "352";
        public const string BlockTicketButton = "353";
        public const string DeleteTicketButton = "354";
        public const string ReprintTicketButton = "355";
        public const string ViewTicketDetailContextMenu = "356";
        public const string BlockTicketContextMenu = "357";
        public const string DeleteTicketContextMenu = "358";
        public const string ReprintTicketContextMenu = "359";

        /// <summary>
        /// The ticket Outer split container has its Left, Right, Up and Down values as one run from
        /// 360 to 363, unlike the plain Outer values 238, 247, 255 and 256.
        /// </summary>
        public const string expandCollapseSplitContUCOuterTicket_Left = "360";
        public const string expandCollapseSplitContUCOuterTicket_Right = "361";
        public const string expandCollapseSplitContUCOuterTicket_Up = "362";
        public const string expandCollapseSplitContUCOuterTicket_Down = "363";

        //For CCM 5.4

        public const string GenerateTicket_SaveAndPrintButton = "364";
        public const string ELVODORNumberWindow = "365";
        public const string AdditionalSetting_EnableBandWidthMonitor = "366";
        public const string AdditionalSetting_EnableDirectLogin = "367";
        public const string AdditionalSetting_EnableRegisterLogin = "368";
        public const string Language_ApplSetting = "369";
        public const string AdditionalSetting_EnableSMSService = "370";
        public const string AdditionalSetting_EnableWebsiteBlocking = "371";
        public const string RemoteView = "372";
        public const string TopMenu_BandwidthMonitor = "373";
        public const string SearchTicket_AssignTicket = "374";

        //For Generate Tickets
        public const string expandCollapseSplitContUCForGenerateTickets_Left = "375";
        public const string expandCollapseSplitContUCForGenerateTickets_Right = "376";

        /// <summary>
        /// The four upper-case constants from 377 to 380 continue straight on from 376 with no
        /// skipped numerals.
        /// </summary>
        public const string TRACKSESSIONPENDING = "377";
        public const string CLEARPENDINGSESSION = "378";
        public const string SET_GAMINGTERMINAL = "379";
        public const string SET_USERTERMINAL = "380";

        //For CAFE Registration
        public const string CafeRegistration_Verify = "381";
        public const string CafeRegistration_Activate = "382";
        public const string CafeRegistration_Register = "383";
        /// <summary>
        /// "384" is the highest numeral in the class. A new member given a larger numeral, such as
        /// "385", cannot match any existing value, while a reused numeral would make two names
        /// indistinguishable by value.
        /// </summary>
        public const string CafeRegistration_RegisterLater="384";

    }
}

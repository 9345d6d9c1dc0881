/*
 * Holds the permission numbers as constants, so that other constants and enum values, such as
 * SystemPermission's and Permission.AssignTicket, can be built from them at compile time.
 */
namespace CCMUI.UILibrary
{
    /// <summary>
    /// Permission numbers (tSecurityPermissionGroup.SecurityPermissionNumber) that SetUserPermission checks for each
    /// screen and report.
    /// </summary>
    public static partial class CommonClass
    {
        /// <summary>
        /// Screens take 1001 to 1017, and no constant here uses 1013.
        /// </summary>
        public const int SaleFormId = 1001;
        public const int ShowAllCustomerFormId = 1002;
        public const int EditCustomerFormId = 1003;
        public const int AssignTicketFormId = 1004;
        public const int GenerateTicketFormId = 1005;
        public const int ManagePackagesFormId = 1006;
        public const int ManageRatePlanFormId = 1007;
        public const int ProductsServicesFormId = 1008;
        public const int UrlBlockingFormId = 1009;
        public const int PowerScheduleFormId = 1010;
        public const int RebootPCFormId = 1011;
        public const int ShutDownPCFormId = 1012;
        public const int BoosterFormId = 1014;
        public const int CreateBackupFormId = 1015;
        public const int RestoreFormId = 1016;
        public const int AutoBackupFormId = 1017;
        /// <summary>
        /// Reports take 1030 to 1044, and SystemPermission reuses each of these except the daily
        /// register report's 1035.
        /// </summary>
        public const int PrintCollectionReportSettingsID = 1030;
        public const int PrintCollectionReportBetweenDatesID = 1031;
        public const int PrintCollectionReportBetweenDatesSummaryID = 1032;
        public const int PrintCustomerHistoryReportSettingsID = 1033;
        public const int PrintCustomerListReportSettingsID = 1034;
        public const int PrintDailyRegisterReportSettingsID = 1035;
        public const int PrintInventoryReportSettingsID = 1036;
        public const int PrintMemberHistoryReportSettingsID = 1037;
        public const int PrintMemberListReportSettingsID = 1038;
        public const int PrintPrintUsageReportSettingsID = 1039;
        /// <summary>
        /// This is named without the ID ending of its neighbours but is used the same way:
        /// SystemPermission.PRINTER_SUMMARY_REPORT takes it.
        /// </summary>
        public const int PrintPrintUsageReportBetweenDates = 1040;
        public const int PrintProductServiceConsumptionReportSettingsID = 1041;
        public const int PrintPurchaseReportSettingsID = 1042;
        public const int PrintTicketDetailID = 1043;
        public const int PrintTicketSummaryId = 1044;
        /// <summary>The printer setup, as PrinterHowToSetup checks it (1059).</summary>
        public const int PrinterSetupLauncherFormId = 1059;

        /// <summary>Customer screen actions.</summary>
        public enum Permission
        {
            /// <summary>
            /// AssignTicket shares 1004 with AssignTicketFormId, so one permission covers both the
            /// screen and the action. The other actions take 1024 to 1028.
            /// </summary>
            AssignTicket = AssignTicketFormId,
            ConverttoMember = 1024,
            DeleteCustomer = 1025,
            Edit = 1026,
            Search = 1027,
            ViewTerminal = 1028
        }
    }
}

/*
 * Gathers permission numbers under the names that the report, terminal, settings and membership
 * code checks them by. SystemPermission reuses the CommonClass constants for the reports that
 * class already numbers, so both stay equal, and gives literal numbers to the rest. The enums give
 * the terminal, settings and membership actions named values.
 */
using CCMUI.UILibrary;

namespace CCMUI
{
    /// <summary>Report permission numbers (the same as the report's in CommonClass where both name one).</summary>
    public static class SystemPermission
    {
        /// <summary>
        /// This follows CommonClass, so it is 1030, and changing the number there changes it here
        /// as well.
        /// </summary>
        public const int COLLECTION_INVOICE_REPORT = CommonClass.PrintCollectionReportSettingsID;
        public const int MONTHLY_COLLECTION_INVOICE_REPORT = CommonClass.PrintCollectionReportBetweenDatesID;
        public const int SUMMARY_COLLECTION_INVOICE_REPORT = CommonClass.PrintCollectionReportBetweenDatesSummaryID;
        public const int CUSTOMER_HISTORY_REPORT = CommonClass.PrintCustomerHistoryReportSettingsID;
        public const int CUSTOMER_LIST_REPORT = CommonClass.PrintCustomerListReportSettingsID;
        public const int PRODUCT_LIST_REPORT = CommonClass.PrintInventoryReportSettingsID;
        public const int PREPAID_MEMBER_HISTORY_REPORT = CommonClass.PrintMemberHistoryReportSettingsID;
        public const int PREPAID_MEMBER_LIST_REPORT = CommonClass.PrintMemberListReportSettingsID;
        public const int PRINTER_USAGE_REPORT = CommonClass.PrintPrintUsageReportSettingsID;
        /// <summary>
        /// This takes PrintPrintUsageReportBetweenDates, 1040, the between-dates print usage
        /// number.
        /// </summary>
        public const int PRINTER_SUMMARY_REPORT = CommonClass.PrintPrintUsageReportBetweenDates;
        public const int PRODUCT_AND_SERVICE_CONSUMPTION_REPORT = CommonClass.PrintProductServiceConsumptionReportSettingsID;
        public const int PURCHASE_INVOICE_REPORT = CommonClass.PrintPurchaseReportSettingsID;
        public const int TICKET_DETAIL_REPORT = CommonClass.PrintTicketDetailID;
        public const int TICKET_SUMMARY_REPORT = CommonClass.PrintTicketSummaryId;
        /// <summary>
        /// From here on the numbers are literals with no CommonClass counterpart: 1018, then 1045
        /// to 1053, just after CommonClass's 1044.
        /// </summary>
        public const int DAILY_BANDWIDTH_CONSUMPTION_REPORT = 1018;
        public const int ADJUSTMENT_INVOICE_REPORT = 1045;
        public const int CUSTOMER_DETAILS_REPORT = 1046;
        public const int INVOICE_DETAIL_REPORT = 1047;
        public const int INVOICE_LIST_REPORT = 1048;
        public const int TERMINAL_USAGE_REPORT = 1049;
        public const int SERVER_UP_DOWN_TIME_REPORT = 1050;
        public const int CLOSE_CAFE_CLIENTS_REPORT = 1051;
        public const int CREDIT_REPORT = 1052;
        public const int URL_BLOKING_REPORT = 1053;
    }

    /// <summary>Terminal actions (close session 1029, customer login 1055 and re-login 1058 as ViewTerminals checks them).</summary>
    public class PermissionBO
    {
        public enum Permissions
        {
            /// <summary>
            /// This is 1001, the sale screen's number, so the sale action and the sale screen share
            /// one permission.
            /// </summary>
            ADD_SALE = CommonClass.SaleFormId,
            CLOSE_SESSION = 1029,
            LOGIN_TERMINAL = 1055,
            RELOGIN_SESSION = 1058,
            CLOSE_CAFE_CLIENT = 1060,
            DELETE_TERMINAL = 1061,
            POWER_SAVE_TERMINAL = 1062,
            REMOTE_TERMINAL_VIEW = 1063,
            RENEW_PACKAGE = 1064,
            RESTART_TERMINAL = 1065,
            SHUTDOWN_TERMINAL = 1066,
            TERMINAL_SECURITY = 1067,
            TRANSFER_SESSION = 1068
        }
    }

    /// <summary>The settings, as the settings button checks them (1054).</summary>
    public enum Permission
    {
        Preferences = 1054
    }

    public static class CCMEnum
    {
        /// <summary>
        /// 1069 and 1070 follow the terminal actions' last number, 1068.
        /// </summary>
        public enum UserPermissions
        {
            BuyNewMembershipPackage = 1069,
            MinutesCarriedForward = 1070
        }

        /// <summary>tMCustomerType ids.</summary>
        public enum CustomerType
        {
            PrePaidCustomer = 2
        }

        /// <summary>tMItemType ids.</summary>
        public enum ItemType
        {
            MembershipCharge = 4
        }
    }
}

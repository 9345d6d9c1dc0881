/*
 * Typed report datasets: each class passes its table names to the ReportDataSet constructor and
 * exposes each table through a property that looks it up by that same name in Tables. The name in
 * the constructor call and the name in the property must match, because DataTableCollection's
 * string indexer returns null for a name it does not hold rather than throwing.
 */
using System.Data;

namespace CCMUI.MiniCCMDataSet
{
    using ReportDataSet = CCMUI.CCMDataSet.ReportDataSet;

    public class AdminSessionReportDataSet_Mini : ReportDataSet
    {
        public AdminSessionReportDataSet_Mini() : base("AdminSessionReport") { }
        public DataTable AdminSessionReport { get { return Tables["AdminSessionReport"]; } }
    }

    public class CreditReportDataSet_Mini : ReportDataSet
    {
        public CreditReportDataSet_Mini() : base("CreditReport") { }
        public DataTable CreditReport { get { return Tables["CreditReport"]; } }
    }

    /// <summary>
    /// Two tables live in one dataset, and the customer list and the customer table are read by
    /// separate properties.
    /// </summary>
    public class CustomerDataSet : ReportDataSet
    {
        public CustomerDataSet() : base("CustomerListReport", "CustomerTable") { }
        public DataTable CustomerListReport { get { return Tables["CustomerListReport"]; } }
        public DataTable CustomerTable { get { return Tables["CustomerTable"]; } }
    }

    public class CustomerSessionDetailDataset_Mini : ReportDataSet
    {
        /// <summary>
        /// SearchCustomerID and LoginDetails are both named here, so a report can bind either table
        /// from the same instance.
        /// </summary>
        public CustomerSessionDetailDataset_Mini() : base("SearchCustomerID", "LoginDetails") { }
        public DataTable SearchCustomerID { get { return Tables["SearchCustomerID"]; } }
        public DataTable LoginDetails { get { return Tables["LoginDetails"]; } }
    }

    public class DailyRegisterReportDataset : ReportDataSet
    {
        public DailyRegisterReportDataset() : base("DailyRegisterReport") { }
        public DataTable DailyRegisterReport { get { return Tables["DailyRegisterReport"]; } }
    }

    public class DiscountReportDataset_Mini : ReportDataSet
    {
        public DiscountReportDataset_Mini() : base("DiscountReport") { }
        public DataTable DiscountReport { get { return Tables["DiscountReport"]; } }
    }

    public class MonthlyRegistrationReportDataSet_Mini : ReportDataSet
    {
        public MonthlyRegistrationReportDataSet_Mini() : base("MonthlyRegistrationReport") { }
        public DataTable MonthlyRegistrationReport { get { return Tables["MonthlyRegistrationReport"]; } }
    }

    public class OtherProductsReportDataSet_Mini : ReportDataSet
    {
        public OtherProductsReportDataSet_Mini() : base("OtherProductsReport") { }
        public DataTable OtherProductsReport { get { return Tables["OtherProductsReport"]; } }
    }

    public class SearchSessionID_Mini : ReportDataSet
    {
        public SearchSessionID_Mini() : base("SearchSessionID") { }
        public DataTable SearchSessionID { get { return Tables["SearchSessionID"]; } }
    }

    public class ViewCustomerDetailsReportDataset : ReportDataSet
    {
        /// <summary>
        /// This class passes no table names and exposes no table property. Any tables it holds are
        /// whatever the parameterless ReportDataSet constructor sets up.
        /// </summary>
        public ViewCustomerDetailsReportDataset() : base() { }
    }
}

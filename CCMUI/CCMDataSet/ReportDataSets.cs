/*
 * Declares one DataSet class per report. Each class is only a list of table names passed to the
 * shared constructor, plus one property per table that looks it up by name. The class name and the
 * table strings together make up the names the report viewer binds to. Renaming either one changes
 * those names.
 */
using System;
using System.Data;

namespace CCMUI.CCMDataSet
{
    /// <summary>
    /// Base of the typed DataSets the report screens fill (their generated .xsd classes are absent): a DataSet named
    /// after its class with the named tables the screens Clear, Merge the report query's rows into, and hand to the
    /// report viewer as "DataSetName_TableName". The columns come with the merged rows; a table declares only those
    /// the screens write themselves.
    /// </summary>
    public class ReportDataSet : DataSet
    {
        /// <summary>
        /// Names the DataSet after the runtime class, so a subclass's name, including its DataSet
        /// or Dataset spelling, is the first half of every viewer name. The table names must be
        /// distinct, as DataTableCollection.Add rejects a duplicate.
        /// </summary>
        protected ReportDataSet(params string[] tableNames)
        {
            DataSetName = GetType().Name;
            foreach (string tableName in tableNames)
            {
                Tables.Add(tableName);
            }
        }
    }

    /// <summary>
    /// new CollectionReportDataSet() gets DataSetName "CollectionReportDataSet" and one empty
    /// table, so its rows are bound as "CollectionReportDataSet_CollectionReport".
    /// </summary>
    public class CollectionReportDataSet : ReportDataSet
    {
        public CollectionReportDataSet() : base("CollectionReport") { }
        /// <summary>
        /// Looks the table up by name on every call; it holds no reference of its own.
        /// </summary>
        public DataTable CollectionReport { get { return Tables["CollectionReport"]; } }
    }

    public class CustomerHistoryReportDataSet : ReportDataSet
    {
        public CustomerHistoryReportDataSet() : base("CustomerHistoryReport") { }
        public DataTable CustomerHistoryReport { get { return Tables["CustomerHistoryReport"]; } }
    }

    public class CustomerListReportDataset : ReportDataSet
    {
        public CustomerListReportDataset() : base("CustomerListReport") { }
        public DataTable CustomerListReport { get { return Tables["CustomerListReport"]; } }
    }

    public class DailyBandwidthConsumptionReportDataset : ReportDataSet
    {
        /// <summary>
        /// The table name differs from the class name, which gives
        /// "DailyBandwidthConsumptionReportDataset_BandwidthConsumptionReport".
        /// </summary>
        public DailyBandwidthConsumptionReportDataset() : base("BandwidthConsumptionReport") { }
        public DataTable BandwidthConsumptionReport { get { return Tables["BandwidthConsumptionReport"]; } }
    }

    public class DailyRegisterReportDataset : ReportDataSet
    {
        public DailyRegisterReportDataset() : base("DailyRegisterReport") { }
        public DataTable DailyRegisterReport { get { return Tables["DailyRegisterReport"]; } }
    }

    public class DeletedPrintJobsReportDataSet : ReportDataSet
    {
        public DeletedPrintJobsReportDataSet() : base("DeletedPrintJobsReport") { }
        public DataTable DeletedPrintJobsReport { get { return Tables["DeletedPrintJobsReport"]; } }
    }

    public class InventoryConsumptionReportDataset : ReportDataSet
    {
        /// <summary>
        /// The columns are typed before any merge, so values written to FromDt and ToDt are held as
        /// DateTime and ProductAndService as a string.
        /// </summary>
        public InventoryConsumptionReportDataset() : base("InventoryConsumptionReport")
        {
            DataTable table = InventoryConsumptionReport;
            table.Columns.Add("FromDt", typeof(DateTime));
            table.Columns.Add("ToDt", typeof(DateTime));
            table.Columns.Add("ProductAndService", typeof(string));
        }
        public DataTable InventoryConsumptionReport { get { return Tables["InventoryConsumptionReport"]; } }
    }

    public class InvoiceDetailReportDataSet : ReportDataSet
    {
        /// <summary>
        /// Three tables: the invoice rows plus the two settings tables, each bound under its own
        /// name.
        /// </summary>
        public InvoiceDetailReportDataSet() : base("InvoiceDetailReport", "ApplicationSettings", "AdditionalSettings") { }
        public DataTable InvoiceDetailReport { get { return Tables["InvoiceDetailReport"]; } }
        public DataTable ApplicationSettings { get { return Tables["ApplicationSettings"]; } }
        public DataTable AdditionalSettings { get { return Tables["AdditionalSettings"]; } }
    }

    public class InvoiceListReportDataSet : ReportDataSet
    {
        public InvoiceListReportDataSet() : base("InvoiceListReport") { }
        public DataTable InvoiceListReport { get { return Tables["InvoiceListReport"]; } }
    }

    public class MonthlyCollectionReportDataSet : ReportDataSet
    {
        public MonthlyCollectionReportDataSet() : base("MonthlyCollectionReport") { }
        public DataTable MonthlyCollectionReport { get { return Tables["MonthlyCollectionReport"]; } }
    }

    public class PCUsageReportDataset : ReportDataSet
    {
        /// <summary>
        /// Spelled Dataset, so the viewer name is "PCUsageReportDataset_PCUsageReport".
        /// </summary>
        public PCUsageReportDataset() : base("PCUsageReport") { }
        public DataTable PCUsageReport { get { return Tables["PCUsageReport"]; } }
    }

    public class PrePaidMemberHistoryDataSet : ReportDataSet
    {
        public PrePaidMemberHistoryDataSet() : base("PrePaidMemberHistory") { }
        public DataTable PrePaidMemberHistory { get { return Tables["PrePaidMemberHistory"]; } }
    }

    public class PrePaidMemberReportDataset : ReportDataSet
    {
        public PrePaidMemberReportDataset() : base("PrePaidMemberListReport") { }
        public DataTable PrePaidMemberListReport { get { return Tables["PrePaidMemberListReport"]; } }
    }

    public class PrinterSummaryReportDataset : ReportDataSet
    {
        public PrinterSummaryReportDataset() : base("PrinterSummaryReport") { }
        public DataTable PrinterSummaryReport { get { return Tables["PrinterSummaryReport"]; } }
    }

    public class PrinterUsageReportDataset : ReportDataSet
    {
        public PrinterUsageReportDataset() : base("PrinterUsageReport") { }
        public DataTable PrinterUsageReport { get { return Tables["PrinterUsageReport"]; } }
    }

    public class PurchaseReportDataset : ReportDataSet
    {
        public PurchaseReportDataset() : base("PurchaseReport") { }
        public DataTable PurchaseReport { get { return Tables["PurchaseReport"]; } }
    }

    public class ServerUpDownTimeReportDataset : ReportDataSet
    {
        /// <summary>
        /// Its table is ServerDownReport, bound as
        /// "ServerUpDownTimeReportDataset_ServerDownReport".
        /// </summary>
        public ServerUpDownTimeReportDataset() : base("ServerDownReport") { }
        public DataTable ServerDownReport { get { return Tables["ServerDownReport"]; } }
    }

    public class TicketDetailDataset : ReportDataSet
    {
        /// <summary>
        /// Two tables for the same report; the second is bound as
        /// "TicketDetailDataset_TicketDetail1".
        /// </summary>
        public TicketDetailDataset() : base("TicketDetail", "TicketDetail1") { }
        public DataTable TicketDetail { get { return Tables["TicketDetail"]; } }
        public DataTable TicketDetail1 { get { return Tables["TicketDetail1"]; } }
    }

    public class TicketHistoryReportDataSet : ReportDataSet
    {
        public TicketHistoryReportDataSet() : base("TicketHistoryReport") { }
        public DataTable TicketHistoryReport { get { return Tables["TicketHistoryReport"]; } }
    }

    public class TicketSummaryReportDataset : ReportDataSet
    {
        public TicketSummaryReportDataset() : base("TicketSummaryReport") { }
        public DataTable TicketSummaryReport { get { return Tables["TicketSummaryReport"]; } }
    }

    public class ViewCustomerDetailsReportDataset : ReportDataSet
    {
        /// <summary>
        /// Same table name as CustomerListReportDataset, but a different class name, so its binding
        /// is "ViewCustomerDetailsReportDataset_CustomerListReport".
        /// </summary>
        public ViewCustomerDetailsReportDataset() : base("CustomerListReport") { }
        public DataTable CustomerListReport { get { return Tables["CustomerListReport"]; } }
    }
}

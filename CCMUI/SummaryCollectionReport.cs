/*
 * Supplies the summary collection report's data: GetData turns both dates into strings with
 * StringUtils.DateToString and returns the table that InvoiceDetailBO fills for that range.
 */
using System;
using System.Data;
using CCMBusiness;
using GaldaRio.DataType;

namespace CCMUI
{
    /// <summary>
    /// Summary collection report: the takings between two dates (InvoiceDetailBO.GetDataForSummaryCollectionReport).
    /// </summary>
    public class SummaryCollectionReport : ReportForm
    {
        public SummaryCollectionReport() : base("Re_SummaryCollectionReport", "SummaryCollectionReport", true) { }

        /// <summary>
        /// This is called with the chosen range, and the table is returned as filled, with no rows
        /// added or removed.
        /// </summary>
        protected override DataTable GetData(DateTime xiFromDate, DateTime xiToDate)
        {
            DataTable summaryTable;
            InvoiceDetailBO.GetDataForSummaryCollectionReport(out summaryTable, StringUtils.DateToString(xiFromDate), StringUtils.DateToString(xiToDate));
            return summaryTable;
        }
    }
}

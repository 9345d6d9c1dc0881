using System;
using System.Data;
using CCMBusiness;
using GaldaRio.DataType;

namespace CCMUI
{
    /// <summary>
    /// Adjustment (discount) report: the invoices adjusted between two dates, for every customer and employee
    /// (InvoiceBO.GetDataForAdjustmentReport).
    /// </summary>
    public class AdjustmentReport : ReportForm
    {
        public AdjustmentReport() : base("Re_AdjustmentReport", "AdjustmentReport", true) { isBackButtonEnable = true; }

        protected override DataTable GetData(DateTime xiFromDate, DateTime xiToDate)
        {
            DataTable adjustmentTable;
            InvoiceBO.GetDataForAdjustmentReport(string.Empty, string.Empty, StringUtils.DateToString(xiFromDate),
                StringUtils.DateToString(xiToDate), out adjustmentTable);
            return adjustmentTable;
        }
    }
}

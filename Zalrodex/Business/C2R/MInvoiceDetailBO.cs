using System;
using System.Data;

using GaldaRio;
using CCMDAL;
using CCMEntities;

namespace Zalrodex.Business.C2R
{
    /// <summary>
    /// Invoice lines of the small edition over InvoiceDetailDAL: its reports and the internet
    /// usage line of a session's invoice.
    /// </summary>
    public static class MInvoiceDetailBO
    {
        private const string CONDITION_INTERNETUSAGE = "InvoiceId = {0} AND ItemTypeId = {1} AND CustomerSessionId = {2}";

        public static CProcessingStatus GetDataForDiscountReport(ref DataTable xoDataTable, string xiCondition)
        {
            return InvoiceDetailDAL.GetDataForDiscountReport(out xoDataTable, xiCondition);
        }

        public static CProcessingStatus GetDataForMonthlyRegistrationReport(ref DataTable xoDataTable, params string[] xiParameters)
        {
            return InvoiceDetailDAL.GetDataForMonthlyRegistrationReport(out xoDataTable, xiParameters);
        }

        public static CProcessingStatus GetDataForOtherProductsReport(ref DataTable xoDataTable, string xiCondition)
        {
            return InvoiceDetailDAL.GetDataForOtherProductsReport(out xoDataTable, xiCondition);
        }

        /// <summary>
        /// Sets the price of the session's internet usage line on the invoice, adding the line
        /// when the invoice has none yet.
        /// </summary>
        public static CProcessingStatus insertupdateInternetUsage(InvoiceDetailEntity xiInvoiceDetail)
        {
            string condition = string.Format(CONDITION_INTERNETUSAGE, xiInvoiceDetail.InvoiceId, xiInvoiceDetail.ItemTypeId, xiInvoiceDetail.CustomerSessionId);
            if (InvoiceDetailDAL.GetCount(condition) > 0)
            {
                return InvoiceDetailDAL.Update(xiInvoiceDetail, condition, "Price", "Quanity", "SubmitDt", "Active");
            }
            return InvoiceDetailDAL.Insert(xiInvoiceDetail);
        }
    }
}

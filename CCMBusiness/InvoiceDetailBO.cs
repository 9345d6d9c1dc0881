/*
 * Exposes invoice detail data access as static methods that pass conditions, column lists and
 * report parameters on to CCMDAL.InvoiceDetailDAL unchanged, returning its CProcessingStatus and
 * filling the out DataTable. The table and column name constants let callers build condition
 * strings and column lists to pass back in. Only GetDataForInvoiceListReport catches exceptions
 * itself. GetInvoiceID builds its own condition from a session id, selects just the InvoiceId
 * column and reads the first row it gets.
 */
using System;
using System.Data;
using System.Reflection;
using System.Security.Cryptography;

using GaldaRio;
using GaldaRio.DataType;

using CCMEntities;

namespace CCMBusiness
{
    /// <summary>
    /// Summary description for InvoiceDetailBO
    /// </summary>
    public static class InvoiceDetailBO
    {
        #region constant fields
        public const string TableName = "tInvoiceDetail";

        public const string Column_InvoiceDetailId = "InvoiceDetailId";
        public const string Column_InvoiceId = "InvoiceId";
        public const string Column_ItemId = "ItemId";
        public const string Column_CustomerSessionId = "CustomerSessionId";
        public const string Column_CustomerRatePlanId = "CustomerRatePlanId";
        public const string Column_ItemTypeId = "ItemTypeId";
        public const string Column_Price = "Price";
        public const string Column_Quanity = "Quanity";
        public const string Column_SubmitDt = "SubmitDt";
        public const string Column_Active = "Active";
        public const string Column_InvoiceDetailDesc = "InvoiceDetailDesc";
        /// <summary>
        /// Format template used by GetInvoiceID, where {0} receives the session id, so session 42
        /// gives " CustomerSessionId = 42 AND ItemTypeId = 3 AND Active = True".
        /// </summary>
        private const string CONDITION_CUSTSESSIONID = " CustomerSessionId = {0} AND ItemTypeId = 3 AND Active = True";
        #endregion

        #region Data Manipulation
        public static CProcessingStatus insert(InvoiceDetailEntity xiInvoiceDetail)
        {
            return CCMDAL.InvoiceDetailDAL.Insert(xiInvoiceDetail);
        }

        /// <summary>
        /// The condition picks the rows to change and xiColumnsToUpdate names the columns to write,
        /// and both are passed to the DAL as given.
        /// </summary>
        public static CProcessingStatus update(InvoiceDetailEntity xiInvoiceDetail, string xiCondition, params string[] xiColumnsToUpdate)
        {
            return CCMDAL.InvoiceDetailDAL.Update(xiInvoiceDetail, xiCondition, xiColumnsToUpdate);
        }

        public static int getCount(string xiCondition)
        {
            return CCMDAL.InvoiceDetailDAL.GetCount(xiCondition);
        }

        /// <summary>
        /// xiColumnNames limits the columns returned, as GetInvoiceID does by asking for
        /// Column_InvoiceId alone.
        /// </summary>
        public static CProcessingStatus selectEntities(string xiCondition, out DataTable xidtResult,
                                                params string[] xiColumnNames)
        {
            return CCMDAL.InvoiceDetailDAL.SelectEntities(xiCondition, out xidtResult, xiColumnNames);
        }

        #endregion

        #region Report Genrate
        public static CProcessingStatus GetDataForSummaryCollectionReport(out DataTable oDataTable, params string[] xiParameters)
        {
            return CCMDAL.InvoiceDetailDAL.GetDataForSummaryReport(out oDataTable, xiParameters);
        }

        public static CProcessingStatus GetDataForMonthlyCollectionReport(out DataTable oDataTable, params string[] xiParameters)
        {
            return CCMDAL.InvoiceDetailDAL.GetDataForMonthlyReport(out oDataTable, xiParameters);
        }

        public static CProcessingStatus GetDataForCollectionReport(out DataTable oDataTable, params string[] xiParameters)
        {
            return CCMDAL.InvoiceDetailDAL.GetDataForCollectionReport(out oDataTable, xiParameters);
        }

        public static CProcessingStatus GetDataForInventoryConsumptionReport(string xiCondition, out DataTable oDatatable)
        {
            return CCMDAL.InvoiceDetailDAL.GetDataForInventoryConsumptionReport(xiCondition, out oDatatable);
        }

        public static CProcessingStatus GetDataForInvoiceListReport(out DataTable oInvoiceListTable, params string[] xiParameters)
        {
            // Starts as SUCCESS and is replaced by the DAL's own status when the call returns
            // normally.
            CProcessingStatus oProcessingStatus = new CProcessingStatus(CProcessingStatus.Status.SUCCESS);
            oInvoiceListTable = null;

            // Unlike the other report methods, a DAL exception is caught here. The status becomes
            // FAILURE, the message is logged as a warning, and oInvoiceListTable stays null
            // because it was cleared before the call.
            try
            {
                oProcessingStatus = CCMDAL.InvoiceDetailDAL.GetDataForInvoiceListReport(out oInvoiceListTable, xiParameters);
            }
            catch (Exception ex)
            {
                oProcessingStatus.ProcessingStatus = CProcessingStatus.Status.FAILURE;
                GaldaRio.Log.ErrorLog(MethodBase.GetCurrentMethod().ReflectedType.Name, MethodBase.GetCurrentMethod().Name, ex.Message, GaldaRio.Log.LogType.Warning);
            }

            return oProcessingStatus;
        }

        public static CProcessingStatus GetDataForInvoiceDetailReport(out DataTable oInvoiceDetailTable, params string[] xiParameters)
        {
            return CCMDAL.InvoiceDetailDAL.GetDataForInvoiceDetailReport(out oInvoiceDetailTable, xiParameters);
        }

        /// <summary>
        /// Returns the InvoiceId of the first active row with ItemTypeId 3 for the session. It
        /// returns int.MinValue when the select fails, gives no table or finds no rows, so callers
        /// must test for int.MinValue rather than zero.
        /// </summary>
        public static int GetInvoiceID(int CustomerSessionID)
        {
            int iInvoiceID = int.MinValue;
            string condition = String.Format(CONDITION_CUSTSESSIONID, CustomerSessionID);
            DataTable oDatatable = null;

            CProcessingStatus oProcessingStatus = CCMDAL.InvoiceDetailDAL.SelectEntities(condition, out oDatatable, Column_InvoiceId);

            if (oProcessingStatus.ProcessingStatus == CProcessingStatus.Status.SUCCESS)
            {
                if (oDatatable != null)
                {
                    // Only row 0 is read, so if several rows match, the result depends on the
                    // order the DAL returns them in.
                    if (oDatatable.Rows.Count > 0)
                        iInvoiceID = StringUtils.ObjectToInteger(oDatatable.Rows[0][Column_InvoiceId]);
                }
            }

            return iInvoiceID;
        }
        #endregion
    }
}

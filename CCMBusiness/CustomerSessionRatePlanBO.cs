/*
 * Stores two kinds of rows: the periods a customer session runs on one package
 * (tCustomerSessionRatePlan) and the stints a session spends on a terminal
 * (tCustomerSessionTerminal). Each kind has parallel Columns and Values arrays that BOCommand's
 * insert and update use. Failures are logged through BOStatus.Failed. Methods that return a status
 * hand it back, and the others swallow the failure and give null or 0. The terminal class also
 * runs the PC usage report, joining stints to their session, customer and customer type.
 */
using System;
using System.Data;

using GaldaRio;
using GaldaRio.DataType;
using CCMDAL;
using CCMEntities;

namespace CCMBusiness
{
    /// <summary>
    /// One period of a customer session spent on one package (tCustomerSessionRatePlan).
    /// </summary>
    public class CustomerSessionRatePlan
    {
        public CustomerSessionRatePlan()
        {
            // Only the key starts at int.MinValue. The other ids start at 0 and the dates at
            // DateTime.MinValue, which insert stores as NULL.
            CustomerSessionRatePlanId = int.MinValue;
        }

        public int CustomerSessionRatePlanId { get; set; }
        public int CustomerSessionId { get; set; }
        public int CustomerPlanRateId { get; set; }
        public DateTime FromDate { get; set; }
        public DateTime ToDate { get; set; }
        public int Minutes { get; set; }
        public int TimeConsumedAtSessionStart { get; set; }
        public int AppliedPulse { get; set; }
        public DateTime SubmitDt { get; set; }
        public bool Active { get; set; }
    }

    public static class CustomerSessionRatePlanBO
    {
        public const string TableName = "tCustomerSessionRatePlan";
        public const string Column_CustomerSessionRatePlanId = "CustomerSessionRatePlanId";

        /// <summary>
        /// FromDate and TimeConsumedAtSessionStart have no column here, so insert and update never
        /// write them and selectEntity never fills them. ToDate maps to ToDt.
        /// </summary>
        private static readonly string[] Columns = { "CustomerSessionId", "CustomerPlanRateId", "ToDt", "Minutes", "AppliedPulse", "SubmitDt", "Active" };

        private static object[] Values(CustomerSessionRatePlan xiPlan)
        {
            // Order must match Columns one to one.
            return new object[] { xiPlan.CustomerSessionId, xiPlan.CustomerPlanRateId, xiPlan.ToDate, xiPlan.Minutes, xiPlan.AppliedPulse, xiPlan.SubmitDt, xiPlan.Active };
        }

        public static CProcessingStatus insert(CustomerSessionRatePlan xiPlan)
        {
            CProcessingStatus status = new CProcessingStatus(CProcessingStatus.Status.Success);
            try
            {
                // Sets the key from the identity of this insert; on failure it keeps its old
                // value.
                xiPlan.CustomerSessionRatePlanId = BOCommand.Insert(TableName, Columns, Values(xiPlan));
            }
            catch (Exception ex)
            {
                status = BOStatus.Failed(ex, TableName);
            }
            return status;
        }

        public static CProcessingStatus update(CustomerSessionRatePlan xiPlan, string xiCondition, params string[] xiColumnsToUpdate)
        {
            CProcessingStatus status = new CProcessingStatus(CProcessingStatus.Status.Success);
            try
            {
                // With no names in xiColumnsToUpdate, every column of Columns is written from
                // xiPlan.
                BOCommand.Update(TableName, xiCondition, xiColumnsToUpdate, Columns, Values(xiPlan));
            }
            catch (Exception ex)
            {
                status = BOStatus.Failed(ex, TableName);
            }
            return status;
        }

        public static CProcessingStatus selectEntities(string xiCondition, out DataTable xodtResult)
        {
            // No column list is passed, so every column is selected.
            return BOStatus.Select(TableName, xiCondition, out xodtResult);
        }

        public static CProcessingStatus selectEntity(string xiCondition, CustomerSessionRatePlan xoPlan)
        {
            DataTable table;
            CProcessingStatus status = selectEntities(xiCondition, out table);
            // Reset first so that a missing row or a failed query shows as int.MinValue; the other
            // fields then keep their previous values.
            xoPlan.CustomerSessionRatePlanId = int.MinValue;
            if (status.ProcessingStatus == CProcessingStatus.Status.Success && table != null && table.Rows.Count > 0)
            {
                DataRow row = table.Rows[0];
                xoPlan.CustomerSessionRatePlanId = StringUtils.ObjectToInteger(row[Column_CustomerSessionRatePlanId]);
                xoPlan.CustomerSessionId = StringUtils.ObjectToInteger(row["CustomerSessionId"]);
                xoPlan.CustomerPlanRateId = StringUtils.ObjectToInteger(row["CustomerPlanRateId"]);
                // NULL dates come back as DateTime.MinValue.
                xoPlan.ToDate = BOStatus.ToDate(row["ToDt"]);
                xoPlan.Minutes = StringUtils.ObjectToInteger(row["Minutes"]);
                xoPlan.AppliedPulse = StringUtils.ObjectToInteger(row["AppliedPulse"]);
                xoPlan.SubmitDt = BOStatus.ToDate(row["SubmitDt"]);
                xoPlan.Active = StringUtils.ObjectToBool(row["Active"]);
            }
            return status;
        }
    }

    /// <summary>
    /// The stints of customer sessions on terminals (tCustomerSessionTerminal).
    /// </summary>
    public static class CustomerSessionTerminalBO
    {
        public const string TableName = "tCustomerSessionTerminal";
        public const string Column_CustomerSessionId = "CustomerSessionId";

        /// <summary>
        /// Parallel to Values by index; CustomerSessionTerminalId is left out as the identity.
        /// </summary>
        private static readonly string[] Columns = { "FromDt", "ToDt", "CustomerSessionId", "TerminalName", "Minutes", "SubmitDt", "Active",
            "Download", "Upload", "BandWidth", "ClinckDownload", "ClinckUpload", "ClinckBandWidth" };

        /// <summary>
        /// Ends with WHERE, so the caller's condition must not be empty. The inner joins drop
        /// stints whose session or customer row is gone. The LEFT JOIN keeps customers with no
        /// type, with CustomerTypeWhenLogin as NULL.
        /// </summary>
        private const string QUERY_PCUSAGE = "SELECT tCustomerSessionTerminal.TerminalName, tCustomer.CustomerName, tMCustomerType.CustomerType AS CustomerTypeWhenLogin, " +
            "tCustomerSessionTerminal.FromDt AS StartDateTime, tCustomerSessionTerminal.ToDt AS EndDateTime, tCustomerSessionTerminal.Minutes " +
            "FROM ((tCustomerSessionTerminal INNER JOIN tCustomerSession ON tCustomerSessionTerminal.CustomerSessionId = tCustomerSession.CustomerSessionId) " +
            "INNER JOIN tCustomer ON tCustomerSession.CustomerId = tCustomer.CustomerId) LEFT JOIN tMCustomerType ON tCustomer.CustomerTypeId = tMCustomerType.CustomerTypeId WHERE ";

        private static object[] Values(CustomerSessionTerminalEntity xiEntity)
        {
            return new object[] { xiEntity.FromDate, xiEntity.ToDate, xiEntity.CustomerSessionId, xiEntity.TerminalName, xiEntity.Minutes, xiEntity.SubmitDate, xiEntity.Active,
                xiEntity.Download, xiEntity.Upload, xiEntity.BandWidth, xiEntity.ClinckDownload, xiEntity.ClinckUpload, xiEntity.ClinckBandWidth };
        }

        public static CProcessingStatus insert(CustomerSessionTerminalEntity xiEntity)
        {
            CProcessingStatus status = new CProcessingStatus(CProcessingStatus.Status.Success);
            try
            {
                xiEntity.CustomerSessionTerminalId = BOCommand.Insert(TableName, Columns, Values(xiEntity));
            }
            catch (Exception ex)
            {
                status = BOStatus.Failed(ex, TableName);
            }
            return status;
        }

        public static CProcessingStatus update(CustomerSessionTerminalEntity xiEntity, string xiCondition, params string[] xiColumnsToUpdate)
        {
            // Unlike insert, the update goes through CustomerSessionTerminalDAL rather than
            // BOCommand.
            return CustomerSessionTerminalDAL.Update(xiEntity, xiCondition, xiColumnsToUpdate);
        }

        public static void delete(string xiCondition)
        {
            try
            {
                // The condition is required. Errors are logged and not returned, so the caller
                // cannot tell that a delete failed.
                BOCommand.Execute(string.Format("DELETE FROM {0} WHERE {1}", TableName, xiCondition));
            }
            catch (Exception ex)
            {
                BOStatus.Failed(ex, TableName);
            }
        }

        public static int getCount(string xiCondition)
        {
            try
            {
                return BOCommand.Count(TableName, xiCondition);
            }
            catch (Exception ex)
            {
                BOStatus.Failed(ex, TableName);
                // A failed count also gives 0, the same as no matching rows.
                return 0;
            }
        }

        public static CProcessingStatus selectEntities(string xiCondition, out DataTable xodtResult, params string[] xiColumnNames)
        {
            return BOStatus.Select(TableName, xiCondition, out xodtResult, xiColumnNames);
        }

        /// <summary>
        /// Terminal usage: each stint with its customer and customer type, for the condition on
        /// tCustomerSessionTerminal/tCustomer.
        /// </summary>
        public static void GetPCUsageDataReport(string xiCondition, out DataTable xodtResult)
        {
            // Stays null when the query fails.
            xodtResult = null;
            try
            {
                xodtResult = BOCommand.Select(QUERY_PCUSAGE + xiCondition);
            }
            catch (Exception ex)
            {
                BOStatus.Failed(ex, TableName);
            }
        }
    }
}

/*
 * Maps the packages customers bought to tCustomerPlan rows and back through BOCommand and
 * BOStatus. Columns and Values are parallel lists that insert and update share. Lookups fill a
 * passed-in CustomerPlan and use CustomerRatePlanId == int.MinValue as the not-found mark. On
 * renewal, UpdateRenewedPackage moves the open session onto the new plan row.
 * SendRenewedPackageDetailsToClient then reloads that row and sends its minutes and expiry to the
 * terminal as a RENEWPACKAGE message.
 */
using System;
using System.Data;

using GaldaRio;
using GaldaRio.Data;
using GaldaRio.DataType;
using CCMEntities;
using CCMCommunication;
using CCMCommunication.SerializeClass;

namespace CCMBusiness
{
    /// <summary>
    /// A prepaid package bought by a customer (tCustomerPlan).
    /// </summary>
    public class CustomerPlan
    {
        public CustomerPlan()
        {
            // int.MinValue marks an id that is not set: Create writes it as NULL, and selectEntity
            // leaves the key at it when no row is found.
            CustomerRatePlanId = int.MinValue;
            CustomerId = int.MinValue;
            MemberRatePlanId = int.MinValue;
        }

        public int CustomerRatePlanId { get; set; }
        public int CustomerId { get; set; }
        public int MemberRatePlanId { get; set; }
        public string PlanName { get; set; }
        public double Price { get; set; }
        public long TotalMinuteGranted { get; set; }
        public double TotalMinutesConsumed { get; set; }
        public int TimeConsumedAtSessionStart { get; set; }
        public long MinuteCarryForward { get; set; }
        public DateTime DateOfExpiry { get; set; }
        public int ExpiryDays { get; set; }
        public string Status { get; set; }
        public DateTime SubmitDt { get; set; }
        public bool Active { get; set; }
    }

    /// <summary>
    /// Customer packages (tCustomerPlan): bought, renewed, consumed by sessions.
    /// </summary>
    public static class CustomerPlanBO
    {
        public const string TableName = "tCustomerPlan";
        public const string Column_CustomerRatePlanId = "CustomerRatePlanId";
        public const string Column_CustomerId = "CustomerId";
        public const string Column_TotalMinuteGranted = "TotalMinuteGranted";
        public const string Column_TotalMinutesConsumed = "TotalMinutesConsumed";
        public const string Column_DateOfExpiry = "DateOfExpiry";

        /// <summary>
        /// Leaves out the identity CustomerRatePlanId. Must keep the same order and length as
        /// Values, since BOCommand pairs them by index.
        /// </summary>
        private static readonly string[] Columns = { "CustomerId", "MemberRatePlanId", "PlanName", "Price", "TotalMinuteGranted", "TotalMinutesConsumed",
            "TimeConsumedAtSessionStart", "MinuteCarryForward", "DateOfExpiry", "ExpiryDays", "Status", "SubmitDt", "Active" };

        private static object[] Values(CustomerPlan xiPlan)
        {
            // An empty Status is stored as NULL, and DateOfExpiry and SubmitDt at
            // DateTime.MinValue also become NULL. Unset numeric fields other than the ids are
            // stored as 0.
            return new object[] { xiPlan.CustomerId, xiPlan.MemberRatePlanId, xiPlan.PlanName, xiPlan.Price, xiPlan.TotalMinuteGranted, xiPlan.TotalMinutesConsumed,
                xiPlan.TimeConsumedAtSessionStart, xiPlan.MinuteCarryForward, xiPlan.DateOfExpiry, xiPlan.ExpiryDays, string.IsNullOrEmpty(xiPlan.Status) ? null : xiPlan.Status, xiPlan.SubmitDt, xiPlan.Active };
        }

        public static CProcessingStatus insert(CustomerPlan xiPlan)
        {
            CProcessingStatus status = new CProcessingStatus(CProcessingStatus.Status.Success);
            try
            {
                // The key comes from the identity read straight after the insert. On failure it
                // keeps its old value and the status is Failed.
                xiPlan.CustomerRatePlanId = BOCommand.Insert(TableName, Columns, Values(xiPlan));
            }
            catch (Exception ex)
            {
                status = BOStatus.Failed(ex, TableName);
            }
            return status;
        }

        /// <summary>
        /// Writes the whole plan row of that CustomerRatePlanId.
        /// </summary>
        public static CProcessingStatus update(CustomerPlan xiPlan)
        {
            // With no columns named, BOCommand.Update writes every column of Columns, so the plan
            // must be fully loaded first or its blank fields overwrite the row.
            return update(xiPlan, string.Format("{0} = {1}", Column_CustomerRatePlanId, xiPlan.CustomerRatePlanId));
        }

        public static CProcessingStatus update(CustomerPlan xiPlan, string xiCondition, params string[] xiColumnsToUpdate)
        {
            CProcessingStatus status = new CProcessingStatus(CProcessingStatus.Status.Success);
            try
            {
                // Names in xiColumnsToUpdate must be among Columns, in any case. Their values are
                // taken from xiPlan, and the other columns of the row are left alone.
                BOCommand.Update(TableName, xiCondition, xiColumnsToUpdate, Columns, Values(xiPlan));
            }
            catch (Exception ex)
            {
                status = BOStatus.Failed(ex, TableName);
            }
            return status;
        }

        public static CProcessingStatus selectEntities(string xiCondition, out DataTable xodtResult, params string[] xiColumnNames)
        {
            return BOStatus.Select(TableName, xiCondition, out xodtResult, xiColumnNames);
        }

        public static CProcessingStatus selectEntity(int xiCustomerRatePlanId, CustomerPlan xoPlan)
        {
            return selectEntity(string.Format("{0} = {1}", Column_CustomerRatePlanId, xiCustomerRatePlanId), xoPlan);
        }

        /// <summary>
        /// Fills the plan from the first row the condition selects; leaves CustomerRatePlanId at
        /// int.MinValue when there is none.
        /// </summary>
        public static CProcessingStatus selectEntity(string xiCondition, CustomerPlan xoPlan)
        {
            DataTable table;
            CProcessingStatus status = selectEntities(xiCondition, out table);
            // Only the key is reset. When no row is found or the query fails, the other fields
            // keep whatever xoPlan held before, so callers test CustomerRatePlanId.
            xoPlan.CustomerRatePlanId = int.MinValue;
            if (status.ProcessingStatus == CProcessingStatus.Status.Success && table != null && table.Rows.Count > 0)
            {
                DataRow row = table.Rows[0];
                xoPlan.CustomerRatePlanId = StringUtils.ObjectToInteger(row[Column_CustomerRatePlanId]);
                xoPlan.CustomerId = StringUtils.ObjectToInteger(row["CustomerId"]);
                xoPlan.MemberRatePlanId = StringUtils.ObjectToInteger(row["MemberRatePlanId"]);
                xoPlan.PlanName = StringUtils.objectToString(row["PlanName"]);
                xoPlan.Price = StringUtils.ObjectToDouble(row["Price"]);
                // The long columns are converted directly, with NULL read as 0; NULL dates below
                // come back as DateTime.MinValue.
                xoPlan.TotalMinuteGranted = row["TotalMinuteGranted"] == DBNull.Value ? 0 : Convert.ToInt64(row["TotalMinuteGranted"]);
                xoPlan.TotalMinutesConsumed = StringUtils.ObjectToDouble(row["TotalMinutesConsumed"]);
                xoPlan.TimeConsumedAtSessionStart = StringUtils.ObjectToInteger(row["TimeConsumedAtSessionStart"]);
                xoPlan.MinuteCarryForward = row["MinuteCarryForward"] == DBNull.Value ? 0 : Convert.ToInt64(row["MinuteCarryForward"]);
                xoPlan.DateOfExpiry = row["DateOfExpiry"] == DBNull.Value ? DateTime.MinValue : Convert.ToDateTime(row["DateOfExpiry"]);
                xoPlan.ExpiryDays = StringUtils.ObjectToInteger(row["ExpiryDays"]);
                xoPlan.Status = StringUtils.objectToString(row["Status"]);
                xoPlan.SubmitDt = row["SubmitDt"] == DBNull.Value ? DateTime.MinValue : Convert.ToDateTime(row["SubmitDt"]);
                xoPlan.Active = StringUtils.ObjectToBool(row["Active"]);
            }
            return status;
        }

        /// <summary>
        /// The open session of the customer goes on under the renewed package.
        /// </summary>
        public static void UpdateRenewedPackage(TempSessionEntity xiTempSession, int xiNewCustomerRatePlanId)
        {
            // The entity is changed before the write and is not put back if the update fails.
            xiTempSession.CustomerRatePlanId = xiNewCustomerRatePlanId;
            // Only the CustomerRatePlanId column is named, for the row of this session's
            // CustomerSessionId.
            TempSessionBO.update(xiTempSession, string.Format("{0} = {1}", TempSessionBO.Column_CustomerSessionId, xiTempSession.CustomerSessionId), Column_CustomerRatePlanId);
        }

        /// <summary>
        /// Sends the renewed package (minutes granted, left and expiry) to the terminal the
        /// customer sits at; true when the terminal took it.
        /// </summary>
        public static bool SendRenewedPackageDetailsToClient(int xiNewCustomerRatePlanId, CustomerPlan xiOldPlan, string xiTerminalName)
        {
            CustomerPlan newPlan = new CustomerPlan();
            // Reloads the renewed row so the terminal gets the stored values; a missing row gives
            // false below.
            selectEntity(xiNewCustomerRatePlanId, newPlan);
            if (newPlan.CustomerRatePlanId == int.MinValue)
            {
                return false;
            }
            SerializeMemberPlan memberPlan = new SerializeMemberPlan();
            memberPlan.TotalMinuteGranted = (int)newPlan.TotalMinuteGranted;
            // The balance is granted minus consumed, cut to int: 600 granted and 125.5 consumed
            // give 474.
            memberPlan.TotalMinutesBalance = (int)(newPlan.TotalMinuteGranted - newPlan.TotalMinutesConsumed);
            memberPlan.DateOfExpiry = StringUtils.ObjectToDateString(newPlan.DateOfExpiry);

            SerializeCustomerLogin message = new SerializeCustomerLogin();
            message.Command = CCMCommand.RENEWPACKAGE;
            message.TerminalName = xiTerminalName;
            message.CustomerId = newPlan.CustomerId;
            message.CType = (int)CustomerTypes.Member;
            // A one-entry list holding only the renewed package. The result is whatever the
            // asynchronous send reports.
            message.MemberPlanList = new[] { memberPlan };
            return CommunicationProcessing.GetObject().SendAsynSerializeObjectToClient(message, xiTerminalName);
        }
    }
}

/*
 * Reads and adds the packages on sale in tMMemberRatePlan through BOCommand and BOStatus. Lookups
 * fill a passed-in MemberRatePlan from the first matching row.
 */
using System;
using System.Data;

using GaldaRio;
using GaldaRio.DataType;

namespace CCMBusiness
{
    /// <summary>
    /// The prepaid packages on sale (tMMemberRatePlan).
    /// </summary>
    public static class MemberRatePlanBO
    {
        public const string TableName = "tMMemberRatePlan";
        public const string Column_MemberRatePlanId = "MemberRatePlanId";
        public const string Column_PlanName = "PlanName";

        public static CProcessingStatus selectEntities(string xiCondition, out DataTable xodtResult)
        {
            // No column list is passed, so every column is selected.
            return BOStatus.Select(TableName, xiCondition, out xodtResult);
        }

        /// <summary>
        /// The active packages, MemberRatePlanId and PlanName, by name.
        /// </summary>
        public static void GetMemberRatePlanList(out DataTable xodtResult)
        {
            // The ORDER BY rides on the condition text after WHERE. The status is dropped, so the
            // table is null when the query fails.
            BOStatus.Select(TableName, "Active = True ORDER BY PlanName", out xodtResult, Column_MemberRatePlanId, Column_PlanName);
        }

        /// <summary>
        /// Adds the package (ManageMembershipPackages) and sets its MemberRatePlanId on the entity.
        /// </summary>
        public static void insert(MemberRatePlan xiPlan)
        {
            // No try/catch here: a failed insert throws to the caller instead of returning a
            // status. An unset SubmitDt (DateTime.MinValue) is stored as NULL.
            xiPlan.MemberRatePlanId = BOCommand.Insert(TableName, new[] { Column_PlanName, "Price", "TotalMinutes", "SubmitDt", "Active", "ValidityDays", "ExpiryDays", "PlanDesc" },
                new object[] { xiPlan.PlanName, xiPlan.Price, xiPlan.TotalMinutes, xiPlan.SubmitDt, xiPlan.Active, xiPlan.ValidityDays, xiPlan.ExpiryDays, xiPlan.PlanDesc });
        }

        public static void selectEntity(int xiMemberRatePlanId, MemberRatePlan xoPlan)
        {
            DataTable table;
            selectEntities(string.Format("{0} = {1}", Column_MemberRatePlanId, xiMemberRatePlanId), out table);
            // When nothing is found or the query fails, xoPlan is left as it was, with no
            // not-found mark set.
            if (table != null && table.Rows.Count > 0)
            {
                DataRow row = table.Rows[0];
                xoPlan.MemberRatePlanId = StringUtils.ObjectToInteger(row[Column_MemberRatePlanId]);
                xoPlan.PlanName = StringUtils.objectToString(row[Column_PlanName]);
                xoPlan.Price = StringUtils.ObjectToDouble(row["Price"]);
                xoPlan.TotalMinutes = StringUtils.ObjectToDouble(row["TotalMinutes"]);
                xoPlan.Active = StringUtils.ObjectToBool(row["Active"]);
                xoPlan.SubmitDt = BOStatus.ToDate(row["SubmitDt"]);
                xoPlan.ValidityDays = StringUtils.ObjectToInteger(row["ValidityDays"]);
                xoPlan.ExpiryDays = StringUtils.ObjectToInteger(row["ExpiryDays"]);
                xoPlan.PlanDesc = StringUtils.objectToString(row["PlanDesc"]);
                // PrimaryKey mirrors the id just read.
                xoPlan.PrimaryKey = xoPlan.MemberRatePlanId;
            }
        }
    }
}

/*
 * Reads security groups in two ways. GetSecurityGroupList returns the active groups of one
 * category as a DataTable with a CProcessingStatus, building its query through SelectEntities and
 * the GetSelectQuery overloads. GetSecurityGroupData runs a fixed three-table join for one user
 * and returns the matching group ids as strings in an ArrayList. Every query is built from the
 * constants and arguments and run on a new COleDbHelper. Errors are logged, not thrown.
 */
namespace CCMBusiness
{
    using System;
    using System.Collections;
    using GaldaRio;
    using GaldaRio.Data;
    using GaldaRio.DataType;
    using System.Reflection;
    using System.Data;

    public static class SecurityGroupBO
    {
        #region Constant Declarations

        private const string QUERY_SELECT = "SELECT * FROM tSecurityGroup";
        private const string QUERY_COLUMN_SELECT = "SELECT {0} FROM tSecurityGroup";
        private const string QUERY_WHERE_APPEND = " WHERE {0} ";
        /// <summary>
        /// The join goes from group to permission group to user permission and keeps rows only when
        /// all three are Active; DISTINCT drops repeats when a user reaches the same group through
        /// several permission rows.
        /// </summary>
        private const string QUERY_GET_SECURITYGROUPDATA = "SELECT DISTINCT tSecurityGroup.SecurityGroupId,SecutiryCategoryId FROM (tSecurityGroup INNER JOIN tSecurityPermissionGroup ON tSecurityGroup.SecurityGroupId = tSecurityPermissionGroup.SecurityGroupId) INNER JOIN tUserSecurityPermission ON tSecurityPermissionGroup.SecurityPermissionGroupId = tUserSecurityPermission.SecurityPermissionGroupId WHERE tSecurityGroup.Active = True AND tSecurityPermissionGroup.Active = True AND tUserSecurityPermission.Active = True ";
        /// <summary>
        /// Appended after the fixed query, so the user filter is ANDed onto its WHERE clause.
        /// </summary>
        private const string CONDITION_AND_UID = " AND tUserSecurityPermission.UId = {0}";
        private const string COMMASEAPARATOR = " , ";

        public const string TableName = "tSecurityGroup";
        public const string Column_SecurityGroupId = "SecurityGroupId";
        public const string Column_SecurityGroupName = "SecurityGroupName";
        public const string Column_SubmitDt = "SubmitDt";
        public const string Column_Active = "Active";
        /// <summary>
        /// This value is spelled the same way as the column in the join query above, and the
        /// category filter and the selected columns use it.
        /// </summary>
        public const string Column_SecurityCategoryId = "SecutiryCategoryId";

        #endregion Constant Declarations

        /// <summary>
        /// On an exception the table stays null and the status becomes Exception; the error is
        /// logged instead of rethrown.
        /// </summary>
        private static CProcessingStatus SelectEntities(string xiCondition, out DataTable xidtResult, params string[] xiColumnNames)
        {
            CProcessingStatus oStatus = new CProcessingStatus(CProcessingStatus.Status.Success);
            xidtResult = null;
            try
            {
                string strSelectQuery = GetSelectQuery(xiCondition, xiColumnNames);
                COleDbHelper oleDbHelper = new COleDbHelper();
                xidtResult = oleDbHelper.ExecuteDataTable(strSelectQuery);
            }
            catch (Exception ex)
            {
                oStatus.ProcessingStatus = CProcessingStatus.Status.Exception;
                GaldaRio.Log.ErrorLog(MethodInfo.GetCurrentMethod().ReflectedType.Name, MethodInfo.GetCurrentMethod().Name, ex.Message, GaldaRio.Log.LogType.Log);
            }
            return oStatus;
        }

        private static string GetSelectQuery(string xiCondition, params string[] xiColumnNames)
        {
            string strQuery = string.Empty;
            // With no column names the query selects all columns through the one-argument
            // overload.
            if (xiColumnNames.Length == 0)
            {
                strQuery = GetSelectQuery(xiCondition);
            }
            else
            {
                // Column names are joined with " , ", for example "SELECT A , B FROM
                // tSecurityGroup".
                strQuery = string.Format(QUERY_COLUMN_SELECT, string.Join(COMMASEAPARATOR, xiColumnNames));
                if (!StringUtils.isNullOrEmpty(xiCondition, true))
                {
                    strQuery += string.Format(QUERY_WHERE_APPEND, xiCondition);
                }
            }
            return strQuery;
        }

        private static string GetSelectQuery(string xiCondition)
        {
            string strQuery = QUERY_SELECT;
            if (!string.IsNullOrEmpty(xiCondition))
            {
                strQuery += string.Format(QUERY_WHERE_APPEND, xiCondition);
            }
            return strQuery;
        }

        /// <summary>
        /// Purpose : Get SecurityGroupList
        /// </summary>
        /// <param name="oDatatable"></param>
        public static CProcessingStatus GetSecurityGroupList(string securityCategoryId, out DataTable oDatatable)
        {
            string[] columnNames = { Column_SecurityCategoryId, Column_SecurityGroupName, Column_SecurityGroupId };
            long lCategoryId;
            // A category id that does not parse as a long, such as "abc" or null, returns
            // Exception status and a null table without touching the database.
            if (!long.TryParse(securityCategoryId, out lCategoryId))
            {
                oDatatable = null;
                return new CProcessingStatus(CProcessingStatus.Status.Exception);
            }
            // The parsed number is written back into the text, so "007" becomes "Active = True And
            // SecutiryCategoryId = 7".
            string condition = string.Format("{0} = {1} And {2} = {3}", Column_Active, true, Column_SecurityCategoryId, lCategoryId);
            CProcessingStatus oStatus = SelectEntities(condition, out oDatatable, columnNames);
            return oStatus;
        }

        /// <summary>
        /// Purpose : Get SecurityGroupData
        /// </summary>
        /// <param name="uId"></param>
        public static ArrayList GetSecurityGroupData(int uId)
        {
            ArrayList arlSecurityGroup = new ArrayList();
            try
            {
                string strSelectQuery = QUERY_GET_SECURITYGROUPDATA;
                // The user id is formatted straight into the text, for example " AND
                // tUserSecurityPermission.UId = 12".
                strSelectQuery += string.Format(CONDITION_AND_UID, uId);
                COleDbHelper oleDbHelper = new COleDbHelper();
                DataTable dtbl = oleDbHelper.ExecuteDataTable(strSelectQuery);
                foreach (DataRow dr in dtbl.Rows)
                {
                    // Only SecurityGroupId is kept from each row, as a string, and the category
                    // column is ignored.
                    arlSecurityGroup.Add(dr[Column_SecurityGroupId].ToString());
                }
                // Trims the list's capacity to its count before it is returned.
                arlSecurityGroup.TrimToSize();
            }
            catch (Exception ex)
            {
                // After a failure the list holds only the ids added before the exception, so an
                // empty list can mean either no groups or an error.
                GaldaRio.Log.ErrorLog(MethodInfo.GetCurrentMethod().ReflectedType.Name, MethodInfo.GetCurrentMethod().Name, ex.Message, GaldaRio.Log.LogType.Log);
            }
            return arlSecurityGroup;
        }
    }
}

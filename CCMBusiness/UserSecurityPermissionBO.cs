/*
 * Manages user-to-permission-group links in tUserSecurityPermission with SQL text run through
 * COleDbHelper. Insert and Delete build a query, run it and report SUCCESS or FAILED, logging any
 * exception. GetUserSecurityPermissions joins the link table to the permission groups to collect
 * the ids of users holding permission number 2001, which is the value of CanManageUsers.
 */
using System;
using GaldaRio;
using GaldaRio.Data;
using GaldaRio.DataType;
using System.Collections;
using System.Data;

namespace CCMBusiness
{
    public static class UserSecurityPermissionBO
    {
        /// <summary>
        /// Placeholders are filled in order: user id, group id, submit date and active flag.
        /// </summary>
        private const string QUERY_INSERT = "INSERT INTO tUserSecurityPermission (UId,SecurityPermissionGroupId,SubmitDt,Active) VALUES ({0}, {1}, {2}, {3})";
        private const string QUERY_DELETE = " DELETE FROM tUserSecurityPermission WHERE UID = {0}";
        /// <summary>
        /// The fixed 2001 in this filter must stay in step with CanManageUsers.
        /// </summary>
        private const string QUERY_COLUMN_SELECT = "SELECT UId, SecurityPermissionNumber FROM (tUserSecurityPermission INNER JOIN tSecurityPermissionGroup ON tUserSecurityPermission.SecurityPermissionGroupId = tSecurityPermissionGroup.SecurityPermissionGroupId) WHERE SecurityPermissionNumber = 2001";
        public const string TableName = "tUserSecurityPermission";
        public const string Column_UserSecurityPermissionId = "UserSecurityPermissionId";
        public const string Column_SecurityPermissionGroupId = "SecurityPermissionGroupId";
        public const string Column_UId = "UId";
        public const string Column_SubmitDt = "SubmitDt";
        public const string Column_Active = "Active";

        /// <summary>
        /// Permission numbers sent to the terminals with the user list (tSecurityPermissionGroup.SecurityPermissionNumber).
        /// </summary>
        public enum UserSecurityPermissions { CanManageUsers = 2001 }

        /// <summary>
        /// Insert new record
        /// </summary> 
        /// <param name="xiUserSecurityPermission">UserSecurityPermission entity object</param>
        /// <returns>CProcessingStatus object</returns>        
        public static CProcessingStatus Insert(UserSecurityPermission xiUserSecurityPermission)
        {
            CProcessingStatus processStatus = new CProcessingStatus();
            processStatus.ProcessingStatus = CProcessingStatus.Status.SUCCESS;
            try
            {
                string query = GetInsertQuery(xiUserSecurityPermission);
                COleDbHelper oleDbHelper = new COleDbHelper();
                oleDbHelper.ExecuteQuery(query);
            }
            catch (Exception ex)
            {
                processStatus.ProcessingStatus = CProcessingStatus.Status.FAILED;
                Log.ErrorLog(System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex.Message, Log.LogType.Error);
            }
            return processStatus;
        }

        /// <summary>
        /// Removes every permission row for the user, whatever the group. A user with no rows still
        /// gets SUCCESS, because no exception occurs.
        /// </summary>
        public static CProcessingStatus Delete(int xiUserID)
        {
            CProcessingStatus processStatus = new CProcessingStatus();
            processStatus.ProcessingStatus = CProcessingStatus.Status.SUCCESS;
            try
            {
                string query = string.Format(QUERY_DELETE, xiUserID);
                COleDbHelper oleDbHelper = new COleDbHelper();
                oleDbHelper.ExecuteQuery(query);
            }
            catch (Exception ex)
            {
                processStatus.ProcessingStatus = CProcessingStatus.Status.FAILED;
                Log.ErrorLog(System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex.Message, Log.LogType.Error);
            }
            return processStatus;
        }

        private static string GetInsertQuery(UserSecurityPermission xiUserSecurityPermission)
        {
            // Ids and the date go through CDBUtils into database literals. SubmitDt is the time
            // the query is built. Active is inserted as the bool's text, True or False.
            string condition = string.Format(QUERY_INSERT,
                                                            CDBUtils.convertIntegerToDBString(xiUserSecurityPermission.UId),
                                                            CDBUtils.convertIntegerToDBString(xiUserSecurityPermission.SecurityPermissionGroupId),
                                                            CDBUtils.convertDateToDBString(DateTime.Now),
                                                            xiUserSecurityPermission.Active
                                );
            return condition;

        }

        /// <summary>
        /// Get the ids of users holding security permission number 2001
        /// </summary>
        /// <returns>ArrayList of user ids, or null if none</returns>
        public static ArrayList GetUserSecurityPermissions()
        {
            // Stays null when the query returns no rows or throws, so callers must check for null
            // before iterating.
            ArrayList xiUserSecurityPermissions = null;
            try
            {
                COleDbHelper oleDbHelper = new COleDbHelper();
                DataTable dataTable = oleDbHelper.ExecuteDataTable(QUERY_COLUMN_SELECT);
                if (dataTable != null && dataTable.Rows.Count > 0)
                {
                    xiUserSecurityPermissions = new ArrayList();
                    foreach (DataRow row in dataTable.Rows)
                    {
                        // Each user id from the UId column is added as a boxed integer; a user
                        // linked to several groups holding 2001 appears once per row.
                        xiUserSecurityPermissions.Add(StringUtils.ObjectToInteger(row[Column_UId]));
                    }
                    // The list is trimmed to its exact count once filled.
                    xiUserSecurityPermissions.TrimToSize();
                }
            }
            catch (Exception ex)
            {
                Log.ErrorLog(System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex.Message, Log.LogType.Error);
            }
            return xiUserSecurityPermissions;

        }
    }
}

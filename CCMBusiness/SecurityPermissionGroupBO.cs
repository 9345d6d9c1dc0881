/*
 * Reads security permission group rows from tSecurityPermissionGroup, using SQL text built from
 * constants and run through COleDbHelper. getSecurityPermissionGroupList selects the active groups
 * of one security group through SelectEntities and GetSelectQuery.
 * getHashTableSecurityPermissionGroup maps a user's active groups to their permission numbers.
 * Failures are logged and reported through a status value or a partial result rather than thrown.
 */
using System;
using System.Collections;
using System.Data;
using System.Reflection;

using GaldaRio;
using GaldaRio.Data;
using GaldaRio.DataType;

using CCMEntities;
using CCMDAL;

namespace CCMBusiness
{
    public static class SecurityPermissionGroupBO
    {
        #region Constants
        
        private const string QUERY_SELECT = "SELECT *  FROM tSecurityPermissionGroup";
        private const string QUERY_WHERE_APPEND = " WHERE {0} ";
        private const string QUERY_COLUMN_SELECT = "SELECT {0} FROM tSecurityPermissionGroup";
        /// <summary>
        /// Joins groups to tUserSecurityPermission: only active groups linked to the user by an
        /// active permission row are returned, with just the id and number columns.
        /// </summary>
        private const string QUERY_GET_SECURITYPERMISSIONGROUP = "SELECT SecurityPermissionGroupId,SecurityPermissionNumber FROM tSecurityPermissionGroup WHERE SecurityPermissionGroupId IN ( SELECT SecurityPermissionGroupId "
                                                                 + "FROM tUserSecurityPermission WHERE Active = True AND UId = {0}) AND Active = True";
        private const string COMMASEAPARATOR = " , ";

        #endregion
        #region Private Methods
        public const string TableName = "tSecurityPermissionGroup";
        public const string Column_SecurityPermissionGroupId = "SecurityPermissionGroupId";
        public const string Column_SecurityGroupId = "SecurityGroupId";
        public const string Column_SecurityPermissionNumber = "SecurityPermissionNumber";
        public const string Column_SecurityPermissionName = "SecurityPermissionName";
        public const string Column_SubmitDt = "SubmitDt";
        public const string Column_Active = "Active";
        /// <summary>
        /// Returns Success unless the query throws; in that case the status becomes Exception, the
        /// error is logged and xidtResult stays null.
        /// </summary>
        private static CProcessingStatus SelectEntities(string xiCondition, out DataTable xidtResult, params string[] xiColumnNames)
        {
            CProcessingStatus retVal = new CProcessingStatus(CProcessingStatus.Status.Success);
            xidtResult = null;
            try
            {
                string query = GetSelectQuery(xiCondition, xiColumnNames);
                COleDbHelper oleDbHelper = new COleDbHelper();
                xidtResult = oleDbHelper.ExecuteDataTable(query);
            }
            catch (Exception exception)
            {
                retVal.ProcessingStatus = CProcessingStatus.Status.Exception;
                Log.ErrorLog(MethodBase.GetCurrentMethod().ReflectedType.Name, MethodBase.GetCurrentMethod().Name, exception.Message, Log.LogType.Both);

            }
            return retVal;
        }

        private static string GetSelectQuery(string xiCondition, params string[] xiColumnNames)
        {
            string retVal = string.Empty;

            if (xiColumnNames.Length == 0)
            {
                // A single string argument binds to the non-params overload below, so this defers
                // to it rather than calling itself.
                retVal = GetSelectQuery(xiCondition);
            }
            else
            {
                // Columns {A, B} with condition "Active = True" give "SELECT A , B FROM
                // tSecurityPermissionGroup WHERE Active = True ".
                retVal = string.Format(QUERY_COLUMN_SELECT, string.Join(COMMASEAPARATOR, xiColumnNames));
                if (!StringUtils.isNullOrEmpty(xiCondition, true))
                {
                    retVal += string.Format(QUERY_WHERE_APPEND, xiCondition);
                }
            }

            return retVal;
        }


        private static string GetSelectQuery(string xiCondition)
        {
            string query = QUERY_SELECT;
            if (!string.IsNullOrEmpty(xiCondition))
            {
                query += string.Format(QUERY_WHERE_APPEND, xiCondition);
            }
            return query;
        }
        #endregion

        #region Public Mthods

        public static CProcessingStatus getSecurityPermissionGroupList(int securityGroupId, out DataTable oDatatable)
        {
            CProcessingStatus retVal = new CProcessingStatus(CProcessingStatus.Status.Success);
            string[] ColumnNames = { Column_SecurityPermissionGroupId, Column_SecurityPermissionName, Column_SecurityGroupId };
            // A bool formats as True, so group id 5 gives "Active = True AND SecurityGroupId = 5".
            string Condition = string.Format("{0} = {1} AND {2} = {3}", Column_Active, true, Column_SecurityGroupId, securityGroupId);

            retVal = SelectEntities(Condition, out oDatatable, ColumnNames);

            return retVal;
        }
        /// <summary>
        /// Each row adds its group id as the key and its permission number as the value.
        /// Hashtable.Add throws on a repeated key; that exception, like a failed query, is logged
        /// and the table built so far is returned, so callers get an empty or partial table, never
        /// null.
        /// </summary>
        public static Hashtable getHashTableSecurityPermissionGroup(int uId)
        {
            string strQuery = string.Format(QUERY_GET_SECURITYPERMISSIONGROUP, uId);
            Hashtable securityPermissionGroups = new Hashtable();

            try
            {
                COleDbHelper cOleDbHelper = new COleDbHelper();
                DataTable oDataTable = cOleDbHelper.ExecuteDataTable(strQuery);
                for (int i = 0; i < oDataTable.Rows.Count; i++)
                {
                    securityPermissionGroups.Add(oDataTable.Rows[i][Column_SecurityPermissionGroupId], oDataTable.Rows[i][Column_SecurityPermissionNumber]);
                }
            }
            catch (Exception exception)
            {
                Log.ErrorLog(MethodBase.GetCurrentMethod().ReflectedType.Name, MethodBase.GetCurrentMethod().Name, exception.Message, Log.LogType.Both);
            }
            return securityPermissionGroups;
        }

        #endregion
    }
}

/*
 * Reads the default security permissions of one user type from tSecDefaultUserPermission. The
 * query is built as text: a column list, or every column when none is named, and then a WHERE
 * clause only when a condition is given. It runs through COleDbHelper, and the
 * SecurityPermissionId of each row is collected as a string.
 */
using CCMEntities;
using CCMDAL;


using System;
using System.Collections;
using System.Data;
using System.Reflection;


using GaldaRio;
using GaldaRio.DataType;
using GaldaRio.Data;


namespace CCMBusiness
{
    public static class SecDefaultUserPermissionBO
    {
        private const string QUERY_SELECT = "SELECT * FROM tSecDefaultUserPermission";
        private const string QUERY_COLUMN_SELECT = "SELECT {0} FROM tSecDefaultUserPermission";
        private const string QUERY_WHERE_APPEND = " WHERE {0} ";
        private const string COMMASEAPARATOR = " , ";


        //table Name
        public const string TableName = "tSecDefaultUserPermission";

        //columns        
        public const string Column_tDefaultUserPermissionId = "tDefaultUserPermissionId";
        public const string Column_tUserTypeId = "tUserTypeId";
        public const string Column_SecurityPermissionId = "SecurityPermissionId";
        public const string Column_SubmitDt = "SubmitDt";
        public const string Column_Active = "Active";

        /// <summary>
        /// Retrieves the SelectQuery based on the where condition and columnnames
        /// </summary>
        /// <param name="xiCondition">condition</param>
        /// <param name="xiColumnNames">column names</param>
        /// <returns>string</returns>
        private static string GetSelectQuery(string xiCondition, params string[] xiColumnNames)
        {
            string selectQuery = string.Empty;

            // With no column names, the single-argument overload builds a SELECT * query. Overload
            // resolution picks that overload over this params one, so there is no recursion.
            if (xiColumnNames.Length == 0)
            {
                selectQuery = GetSelectQuery(xiCondition);
            }
            else
            {
                // Columns are joined with " , ". For example, SecurityPermissionId alone gives
                // SELECT SecurityPermissionId FROM tSecDefaultUserPermission.
                selectQuery = string.Format(QUERY_COLUMN_SELECT, string.Join(COMMASEAPARATOR, xiColumnNames));

                if (!StringUtils.isNullOrEmpty(xiCondition, true))
                {
                    selectQuery += string.Format(QUERY_WHERE_APPEND, xiCondition);
                }
            }
            return selectQuery;
        }


        /// <summary>
        /// Retrieves the Select Query based on the where condition
        /// </summary>
        /// <param name="xiCondition">condition</param>
        /// <returns>string</returns>
        private static string GetSelectQuery(string xiCondition)
        {
            string selectQuery = QUERY_SELECT;
            if (!string.IsNullOrEmpty(xiCondition))
            {
                selectQuery += string.Format(QUERY_WHERE_APPEND, xiCondition);
            }
            return selectQuery;
        }

        public static ArrayList GetDefaultSecurityGroupPermissionData(int usertypeId)
        {
            ArrayList _returnList = new ArrayList();
            try
            {
                // true is formatted as True. For user type 3 this gives
                // tSecDefaultUserPermission.Active = True AND tUserTypeId = 3.
                string whereCondition = String.Format("{0}.{1} = {2} AND {3} = {4}", TableName, Column_Active, true, Column_tUserTypeId, usertypeId);
                string selectdefaultgroupPermissions = GetSelectQuery(whereCondition, Column_SecurityPermissionId);

                COleDbHelper dbHelper = new COleDbHelper();
                DataTable tableList = dbHelper.ExecuteDataTable(selectdefaultgroupPermissions);
                foreach (DataRow dr in tableList.Rows)
                {
                    // Each id is added as a string, so callers compare strings, not ints.
                    _returnList.Add(dr[Column_SecurityPermissionId].ToString());
                }

                _returnList.TrimToSize();
            }
            catch (Exception exc)
            {
                // After a failure the list returned holds whatever rows were added before it,
                // possibly none.
                Log.ErrorLog(MethodBase.GetCurrentMethod().ReflectedType.Name, MethodBase.GetCurrentMethod().Name, exc.Message, Log.LogType.ErrorLog);
            }

            return _returnList;
        }
    }
}

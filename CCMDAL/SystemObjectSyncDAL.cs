/*
 * Builds SQL text for the tSystemObjectSync table from the constants below and runs it through a
 * new COleDbHelper on each call. Insert formats an entity's fields into QUERY_INSERT. Delete,
 * SelectEntities and GetCount share one rule: QUERY_APPEND_WHERE is appended only when
 * UtilityClass.isNullOrEmpty does not treat the condition as empty. Each method catches and logs
 * its own exceptions, reporting failure as a FAILED status or, for GetCount, as a count of 0.
 */
using CCMEntities;
using GaldaRio;
using GaldaRio.Data;
using GaldaRio.DataType;
using System;
using System.Data;
using System.Reflection;

namespace CCMDAL
{
    public static class SystemObjectSyncDAL
    {

        /// <summary>
        /// Placeholders in column order: {0} ServiceRequstID, {1} SystemObjectID as converted text,
        /// {2} CreationDt, {3} Active, {4} SumitDt. SystemObjectSyncID is not supplied.
        /// </summary>
        const string QUERY_INSERT = "INSERT INTO tSystemObjectSync (ServiceRequstID ,SystemObjectID ,CreationDt ,Active ,SumitDt) VALUES ({0} , {1} ,{2} , {3} , {4})";
        /// <summary>
        /// The leading and trailing spaces let it be appended directly to any statement below. The
        /// condition is inserted as raw SQL text.
        /// </summary>
        const string QUERY_APPEND_WHERE = " WHERE {0} ";
        const string QUERY_DELETE = "DELETE FROM tSystemObjectSync";
        const string QUERY_SELECT_COUNT = "SELECT COUNT(1) FROM tSystemObjectSync";
        const string QUERY_SELECT = "SELECT SystemObjectSyncID,ServiceRequstID,SystemObjectID,CreationDt,Active,SumitDt FROM tSystemObjectSync";

        /// <summary>
        /// This method is used to Insert System Object Sync Entities
        /// </summary>
        public static CProcessingStatus Insert(SystemObjectSync xiSystemObjectSync)
        {
            CProcessingStatus lStatus = new CProcessingStatus();
            try
            {

                string lQuery = GetInsertQuery(xiSystemObjectSync);
                COleDbHelper lOleDbHelper = new COleDbHelper();
                 // No identity is read back, so the entity's SystemObjectSyncID is not filled in
                 // after the insert.
                 lOleDbHelper.ExecuteQuery(lQuery);
               
            }
            catch (Exception ex)
            {
                lStatus.ProcessingStatus = CProcessingStatus.Status.FAILED;
                GaldaRio.Log.ErrorLog(MethodBase.GetCurrentMethod().ReflectedType.Name,
                             MethodBase.GetCurrentMethod().Name,
                             ex.Message);
            }
            return lStatus;
        }

        public static CProcessingStatus Delete(string xiCondition)
        {
            CProcessingStatus lStatus = new CProcessingStatus();
            try
            {
                string lQuery = GetDeleteQuery(xiCondition);
                COleDbHelper lOleDbHelper = new COleDbHelper();
                // A condition treated as empty yields a DELETE with no WHERE clause, removing
                // every row of tSystemObjectSync.
                lOleDbHelper.ExecuteQuery(lQuery);
            }
            catch (Exception ex)
            {
                lStatus.ProcessingStatus = CProcessingStatus.Status.FAILED;
                GaldaRio.Log.ErrorLog(MethodBase.GetCurrentMethod().ReflectedType.Name,
                             MethodBase.GetCurrentMethod().Name,
                             ex.Message);
            }
            return lStatus;
        }

        public static CProcessingStatus SelectEntities(string xiCondition, out DataTable xodtResult)
        {
            CProcessingStatus lStatus = new CProcessingStatus();

            xodtResult = null;
            try
            {
                string lQuery = GetSelectQuery(xiCondition);
                COleDbHelper lOleDbHelper = new COleDbHelper();
               // If the query throws, xodtResult stays null and the status is FAILED.
               xodtResult = lOleDbHelper.ExecuteDataTable(lQuery);
              
            }
            catch (Exception ex)
            {
                lStatus.ProcessingStatus = CProcessingStatus.Status.FAILED;
                GaldaRio.Log.ErrorLog(MethodBase.GetCurrentMethod().ReflectedType.Name,
                             MethodBase.GetCurrentMethod().Name,
                             ex.Message);
            }
            return lStatus;
        }

        public static int GetCount(string xiCondition)
        {
            int lCount = 0;
            try
            {
                string lQuery = QUERY_SELECT_COUNT;
                if (!UtilityClass.isNullOrEmpty(xiCondition, true))
                {
                    lQuery += string.Format(QUERY_APPEND_WHERE, xiCondition);
                }

                COleDbHelper lOleDbHelper = new COleDbHelper();
                lCount = Convert.ToInt32(lOleDbHelper.ExecuteScaler(lQuery));
            }
            catch (Exception ex)
            {
                // Errors are logged and 0 is returned, which callers cannot tell apart from a
                // table with no matching rows.
                GaldaRio.Log.ErrorLog(MethodBase.GetCurrentMethod().ReflectedType.Name,
                             MethodBase.GetCurrentMethod().Name,
                             ex.Message);
            }
            return lCount;
        }


        private static string GetDeleteQuery(string xiCondition)
        {
            string lQuery = QUERY_DELETE;
            if (!UtilityClass.isNullOrEmpty(xiCondition, true))
            {
                // Example: the condition "ServiceRequstID = 5" gives "DELETE FROM
                // tSystemObjectSync WHERE ServiceRequstID = 5 ".
                lQuery +=string.Format( QUERY_APPEND_WHERE , xiCondition);
            }

            return lQuery;
        }

        private static string GetInsertQuery(SystemObjectSync xiSystemObjectSync)
        {
            string lFormat = QUERY_INSERT;
            // The array order must match the placeholders of QUERY_INSERT. Active is added as the
            // bool itself, so string.Format writes True or False, while the other values pass
            // through CDBUtils converters first.
            object[] lParam = new object[] { CDBUtils.convertIntegerToDBString(xiSystemObjectSync.ServiceRequstID),
                                             CDBUtils.convertTextToDBString(xiSystemObjectSync.SystemObjectID),
                                             CDBUtils.convertDateToDBString(xiSystemObjectSync.CreationDt),
                                             xiSystemObjectSync.Active,
                                             CDBUtils.convertDateToDBString(xiSystemObjectSync.SumitDt)
            };

            return string.Format(lFormat, lParam);
        }

        private static string GetSelectQuery(string xiCondition)
        {
            string lQuery = QUERY_SELECT;
            if (!UtilityClass.isNullOrEmpty(xiCondition, true))
                lQuery += string.Format(QUERY_APPEND_WHERE, xiCondition);
            return lQuery;
        }
    }
}

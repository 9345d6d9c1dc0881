/*
 * Builds SQL text for the tApplicationSetting table by filling in the query constants below and
 * appending WHERE conditions supplied by the caller. It runs that text through COleDbHelper and
 * reports the outcome as a CProcessingStatus. Reads go from a select builder (getSelectQuery)
 * through CommonCOleDbHelper into a DataTable, and createEntity then copies the first row into an
 * ApplicationSettingEntity. Writes go from getInsertQuery or getUpdateQuery into insert, update or
 * CommonExecuteQuery. Every public entry point catches its own exceptions, logs them through
 * Log.ErrorLog with the class and method name, and signals failure with a FAILED status or a
 * sentinel count instead of throwing. The class also reads and seeds the EnablePassword row of
 * tAdditionalSetting and counts tRelease rows per user, keeping no state between calls.
 */
using System;
using System.Data;
using System.Reflection;
using System.Text;
using CCMEntities;
using GaldaRio;
using GaldaRio.Data;
using GaldaRio.DataType;

namespace CCMDAL
{
    public static class ApplicationSettingsDAL
    {
        #region Tables , Column Names

        /// <summary>
        /// Most statements in the Queries region target this table. The column names below must
        /// match the names used inside those query strings, which spell them out literally rather
        /// than building them from these constants.
        /// </summary>
        public const string TableName = "tApplicationSetting";

        public const string Column_ApplicationSettingId = "ApplicationSettingId";
        public const string Column_SettingName = "SettingName";
        /// <summary>
        /// The entity's SettingValue property is stored in the column named KeyValue, and
        /// createEntity reads it through this constant.
        /// </summary>
        public const string Column_SettingValue = "KeyValue";
        public const string Column_Active = "Active";
        /// <summary>
        /// Same column name as Column_SubmitDt further down. createEntity reads the column by the
        /// literal "SubmitDt" rather than through either constant.
        /// </summary>
        public const string Column_SubmitDate = "SubmitDt";

        /// <summary>
        /// tRelease is queried here only through QUERY_SELECT_COUNT_USERID, which filters on the
        /// UserId column named below.
        /// </summary>
        public const string TableName_tRelease = "tRelease";
        public const string Column_ReleaseId = "ReleaseId";
        public const string Column_UserId = "UserId";


        /// <summary>
        /// Despite the Column_ prefix, this is a value of the AdditionalSettingName column in
        /// tAdditionalSetting, not a column. ReadEnablePasswordStatus and
        /// UpdateEnablePasswordStatus use it to pick the one row that holds the password flag.
        /// </summary>
        public const string Column_EnablePassword = "EnablePassword";
        public const string AutoLoginSettingName = "AutoLogin";
        public const string AutoCloseSessionSettingName = "AutoCloseSession";
        public const string SetSessionTime = "SetSessionTimeEnable";
        public const string DoNotBlinkCCMServerAtTaskbarSettingName = "DoNotBlinkCCMServerAtTaskbar";
        /// <summary>
        /// Names in tAdditionalSetting. The EnablePassword queries spell the table and column names
        /// inline as well, so renaming one means changing both places.
        /// </summary>
        public const string Column_AdditionalSettingKey = "AdditionalSettingKeyValue";
        public const string Tablename_Additional = "tAdditionalSetting";
        public const string Column_AdditionalSettingName = "AdditionalSettingName";
        public const string Column_SubmitDt = "SubmitDt";


        #endregion

        #region Queries

        /// <summary>
        /// This method is used to fetch last value of the Autonumber from the Access with the help of query.
        /// </summary>
        public const string QUERY_IDENTITY = "Select @@Identity";
        /// <summary>
        /// This method is used to fetch update the rows with the help of QUERY_UPDATE_TAPPLICATION.
        /// </summary>
        public const string QUERY_UPDATE_TAPPLICATION = " UPDATE tApplicationSetting SET " +
                                                         " SettingName = {0} , " +
                                                         " KeyValue = {1}, " +
                                                         " Active = {2}";
        /// This method is used to fetch all the rows with the help of QUERY_SELECT_ALL_TAPPLICATION.
        /// </summary>
        public const string QUERY_SELECT_ALL_TAPPLICATION = "SELECT ApplicationSettingId, SettingName, KeyValue, Active, SubmitDt " +
                                                            " FROM tApplicationSetting";

        /// <summary>
        /// This method is used to fetch inserts the rows with the help of QUERY_INSERT_TAPPLICATION.
        /// </summary>
        public const string QUERY_INSERT_TAPPLICATION = " INSERT INTO tApplicationSetting(SettingName,KeyValue,Active,SubmitDt)" +
                                                        "VALUES({0},{1},{2},{3})";
        /// <summary>
        /// This method is used to fetch updates the rows with the help of QUERY_UPDATE_KEYVALUE_TAPPLICATION.
        /// </summary>
        public const string QUERY_UPDATE_KEYVALUE_TAPPLICATION = " UPDATE tApplicationSetting SET KeyValue = {0} ";
        /// <summary>
        /// This method is used to fetch deletes the rows with the help of QUERY_DELETE_TAPPLICATION.
        /// </summary>
        public const string QUERY_DELETE_TAPPLICATION = " DELETE FROM tApplicationSetting";
        /// <summary>
        /// This method is used to fetch selects the rows with the help of QUERY_SELECT_TAPPLICATION.
        /// </summary>
        public const string QUERY_SELECT_TAPPLICATION = " SELECT {0} FROM tApplicationSetting";
        /// <summary>
        /// This method is used to fetch Getting Information CafeName,CafeAddress for InvoiceDetail report.
        /// </summary>
        public const string QUERY_SELECT_INVOICE = "SELECT SettingName,KeyValue From tApplicationSetting " +
                                                   "WHERE SettingName in ({0},{1}) " +
                                                   "order by SettingName desc";

        /// <summary>
        /// Placeholder {0} takes a setting name already converted by
        /// CDBUtils.convertTextToDBString. The result is a one-column table with the KeyValue of
        /// each matching row, or no rows when the setting does not exist.
        /// </summary>
        public const string QUERY_SELECT_KEYVALUE = "SELECT KeyValue From tApplicationSetting " +
                                                  "WHERE SettingName = {0}";

        /// This method is used to fetch selects the rows with the help of QUERY_SELECT_COUNT_TAPPLICATION.
        /// </summary>
        public const string QUERY_SELECT_COUNT_TAPPLICATION = " SELECT COUNT(1) FROM tApplicationSetting ";


        /// <summary>
        /// {0} is filled with the integer user id as plain text. The alias [UserId] names the
        /// single count column, which getCountForReleaseTable reads as a scalar.
        /// </summary>
        public const string QUERY_SELECT_COUNT_USERID = "select count(UserId) as [UserId] from tRelease where UserId = {0}";


        public const string QUERY_INSERT_TRELEASE = "INSERT INTO tRelease(UserId)VALUES({0})";




        #endregion Queries

        #region CommonCreateEntityFunctions

        /// <summary>
        /// This method is used to creates the entity.
        /// </summary>
        /// <param name="xiDataRow">The xi data row.</param>
        /// <param name="xiApplicationSetting">The xi application setting.</param>
        /// <returns></returns>
        public static CProcessingStatus createEntity(DataRow xiDataRow, ApplicationSettingEntity xiApplicationSetting)
        {
            // Only a FAILED status is ever set here; a row converted without error returns the
            // status exactly as it was constructed.
            CProcessingStatus lProcessingStatus = new CProcessingStatus();
            try
            {
                // The row must carry all five columns of the full select (getSelectQuery with no
                // column list). A row from a column-limited select makes the indexer throw, and
                // the method returns FAILED. Fields are assigned in order, so a failure partway
                // through leaves the entity partly filled.
                xiApplicationSetting.ApplicationSettingId = (int)CDBUtils.convertDBTo(xiDataRow[Column_ApplicationSettingId],
                                                                                     CDBUtils.DataType.Integer);
                xiApplicationSetting.SettingName = (string)CDBUtils.convertDBTo(xiDataRow[Column_SettingName],
                                                                                CDBUtils.DataType.Text);
                xiApplicationSetting.SettingValue = (string)CDBUtils.convertDBTo(xiDataRow[Column_SettingValue],
                                                                                 CDBUtils.DataType.Text);
                xiApplicationSetting.Active = (bool)CDBUtils.convertDBTo(xiDataRow[Column_Active], CDBUtils.DataType.Bool);
                xiApplicationSetting.SubmitDt = (DateTime)CDBUtils.convertDBTo(xiDataRow["SubmitDt"], CDBUtils.DataType.DateTime);
                

                // PrimaryKey mirrors ApplicationSettingId and is set last, so it only changes once
                // every column has converted.
                xiApplicationSetting.PrimaryKey = xiApplicationSetting.ApplicationSettingId;
            }
            catch (Exception ex)
            {
                // Exceptions are logged and turned into FAILED rather than rethrown, so callers
                // must check the returned status.
                lProcessingStatus.ProcessingStatus =CProcessingStatus.Status.FAILED;
                    Log.ErrorLog(MethodBase.GetCurrentMethod().ReflectedType.Name,
                                 MethodBase.GetCurrentMethod().Name,
                                 ex.Message);
            }
            return lProcessingStatus;
        }

        /// <summary>
        /// This method is used to selects the entity.
        /// </summary>
        /// <param name="xiCondition">The xi condition.</param>
        /// <param name="xiApplicationSetting">The xi application setting.</param>
        /// <returns></returns>
        public static CProcessingStatus selectEntity(string xiCondition, ApplicationSettingEntity xiApplicationSetting)
        {
            CProcessingStatus lProcessingStatus = new CProcessingStatus();

            DataTable lResultSet = null;
            try
            {
                // Uses the full five-column select so the result fits createEntity. With an empty
                // condition this reads the whole table and only its first row is used.
                lProcessingStatus = selectEntities(xiCondition, out lResultSet);
                // The status is tested first so Rows is never read from the null table a failed
                // select leaves behind. When no row matches, the entity is left unchanged and the
                // select status is returned.
                if (lProcessingStatus.ProcessingStatus == CProcessingStatus.Status.SUCCESS && lResultSet.Rows.Count > 0)
                    createEntity(lResultSet, xiApplicationSetting);
            }
            catch (Exception ex)
            {
                 lProcessingStatus.ProcessingStatus =CProcessingStatus.Status.FAILED;
                 Log.ErrorLog(MethodBase.GetCurrentMethod().ReflectedType.Name,
                                MethodBase.GetCurrentMethod().Name,
                                ex.Message);
            }
            return lProcessingStatus;
        }


        #endregion CommonCreateEntityFunctions

        #region CommonSelectFunctions

        /// <summary>
        /// This method is used to selects the entities.
        /// </summary>
        /// <param name="xiCondition">The xi condition.</param>
        /// <param name="xodsResult">The xods result.</param>
        /// <returns></returns>
        public static CProcessingStatus selectEntities(string xiCondition, out DataTable xodsResult)
        {
            // The out parameter must be assigned before the helper call; CommonCOleDbHelper also
            // resets it to null, so a failed query always yields null.
            xodsResult = null;
            // Example: the condition "SettingName = 'AutoLogin'" gives SELECT
            // ApplicationSettingId, SettingName, KeyValue, Active, SubmitDt FROM
            // tApplicationSetting WHERE SettingName = 'AutoLogin'.
            string lSqlQuery = getSelectQuery(xiCondition);
            
            return CommonCOleDbHelper(lSqlQuery, out xodsResult);
        }

        /// <summary>
        /// This method is used to selects the entities.
        /// </summary>
        /// <param name="xiCondition">The xi condition.</param>
        /// <param name="xodtResult">The xodt result.</param>
        /// <param name="xiColumnNames">The xi column names.</param>
        /// <returns></returns>
        public static CProcessingStatus selectEntities(string xiCondition, out DataTable xodtResult, params string[] xiColumnNames)
        {
            xodtResult = null;
            // With no column names this becomes the full select. Otherwise only the listed columns
            // come back, and such a table cannot be passed to createEntity.
            string lSqlQuery = getSelectQuery(xiCondition, xiColumnNames);
            
            return CommonCOleDbHelper(lSqlQuery, out xodtResult);
        }

        /// <summary>
        /// This method is used to gets the select query.
        /// </summary>
        /// <param name="xiCondition">The xi condition.</param>
        /// <param name="xiColumnNames">The xi column names.</param>
        /// <returns></returns>
        public static string getSelectQuery(string xiCondition, params string[] xiColumnNames)
        {
            string lQuery = null;
            // An empty params array, as when only a condition is passed, falls through to the full
            // five-column select.
            if (xiColumnNames.Length == 0) lQuery = getSelectQuery(xiCondition);
            else
            {
                // Example: the columns SettingName and KeyValue with the condition "Active = true"
                // give " SELECT SettingName , KeyValue FROM tApplicationSetting WHERE Active =
                // true". Column names go into the SQL text unchanged.
                lQuery = string.Format(QUERY_SELECT_TAPPLICATION, string.Join(" , ", xiColumnNames));
                
                lQuery = QueryAsPerCondition(lQuery, xiCondition);
            }
            return lQuery;
        }

        /// <summary>
        /// This method is used to Get Getting Cafe Name , Cafe Address for InvoiceDetail report
        /// </summary>
        public static CProcessingStatus GetCafeNameAddressForInvoiceDetailReport(out DataTable dtCafeInformation)
        {
            dtCafeInformation = null;
            // Both names pass through CDBUtils.convertTextToDBString before going into the IN
            // list. Ordering by SettingName descending puts CyberCafeName before CafeAddress,
            // because y sorts after a at the second letter. Callers can therefore read the name
            // from row 0 and the address from row 1 when both rows exist.
            string lSql = string.Format(QUERY_SELECT_INVOICE, CDBUtils.convertTextToDBString("CyberCafeName"),
                                        CDBUtils.convertTextToDBString("CafeAddress"));
            return CommonCOleDbHelper(lSql, out dtCafeInformation);
        }

        #endregion CommonSelectFunctions

        #region CommonCOleDbHelperFunctions

       
        /// <summary>
        /// This method is used to common COle db helper.
        /// </summary>
        /// <param name="xiQuery">The xi query.</param>
        /// <param name="xiDataTable">The xi data table.</param>
        /// <returns></returns>
        public static CProcessingStatus CommonCOleDbHelper(string xiQuery, out DataTable xiDataTable)
        {
            // Assigned first because an out parameter must be set on every path. If
            // ExecuteDataTable throws, the caller receives null together with FAILED.
            xiDataTable = null;
            CProcessingStatus lProcessingStatus = new CProcessingStatus();
            try
            {
                COleDbHelper lOleDbHelper = new COleDbHelper();
                xiDataTable = lOleDbHelper.ExecuteDataTable(xiQuery);
                lOleDbHelper = null;
            }
            catch (Exception ex)
            {
                // Failure is reported only through the status and the error log; the exception
                // itself does not reach the caller.
                lProcessingStatus.ProcessingStatus =CProcessingStatus.Status.FAILED;
                    Log.ErrorLog(MethodBase.GetCurrentMethod().ReflectedType.Name,
                                 MethodBase.GetCurrentMethod().Name,
                                 ex.Message);
            }
            return lProcessingStatus;
        }

        /// <summary>
        /// This method is used to Get tApplicationSetting information of Closed Window
        /// </summary>
        public static CProcessingStatus GetClosedWindowInfo(out DataTable dtClosedWindow)
        {
            dtClosedWindow = null;
            // Looks up the row whose SettingName is ClosedWindow. The table holds only its
            // KeyValue column and is empty if no such setting exists.
            string lSql = string.Format(QUERY_SELECT_KEYVALUE, CDBUtils.convertTextToDBString("ClosedWindow"));
            return CommonCOleDbHelper(lSql, out dtClosedWindow);
        }

        #endregion

       

        #region CommonInsertAndUpdateFunctions

        /// <summary>
        /// This method is used to insert the specified SQL query.
        /// </summary>
        /// <param name="sqlQuery">The SQL query.</param>
        /// <param name="xiApplicationSetting">The xi application setting.</param>
        /// <returns></returns>
        public static CProcessingStatus insert(string sqlQuery, ApplicationSettingEntity xiApplicationSetting)
        {
            CProcessingStatus lStatus = new CProcessingStatus();
            try
            {
                COleDbHelper lOleDbHelper = new COleDbHelper();
                // sqlQuery is executed as given, normally text from getInsertQuery. QUERY_IDENTITY
                // is passed along so the helper can return the id of the row just inserted.
                int lApplicationSettingId = lOleDbHelper.ExecuteQueryWithIdentity(sqlQuery, QUERY_IDENTITY);

                // Example: id 42 gives the condition "ApplicationSettingId = 42". This re-reads
                // the stored row so the entity picks up the id and SubmitDt the database holds.
                string lCondition = string.Format("{0} = {1}", Column_ApplicationSettingId, lApplicationSettingId);
                DataTable lSchedulerTable = lOleDbHelper.ExecuteDataTable(getSelectQuery(lCondition));
                // This step's status becomes the result. A conversion failure after a successful
                // insert therefore still reports FAILED, even though the row exists.
                lStatus = createEntity(lSchedulerTable, xiApplicationSetting);

               
                lOleDbHelper = null;
            }
            catch (Exception ex)
            {
                lStatus.ProcessingStatus = CProcessingStatus.Status.FAILED;

                    Log.ErrorLog(MethodBase.GetCurrentMethod().ReflectedType.Name,
                                 MethodBase.GetCurrentMethod().Name,
                                 ex.Message);
            }
            return lStatus;
        }

        /// <summary>
        /// This method is used to Update the Applicationsetting information
        /// </summary>
        /// <param name="xiApplicationSetting">The xi application setting.</param>
        /// <param name="xiCondition">The xi condition.</param>
        /// <param name="xiColumnsToUpdate">The xi columns to update.</param>
        /// <returns></returns>
        public static CProcessingStatus update(ApplicationSettingEntity xiApplicationSetting, string xiCondition, params string[] xiColumnsToUpdate)
        {
            // The params list is forwarded unchanged. An empty list updates SettingName, KeyValue
            // and Active, while any non-empty list updates KeyValue alone.
            string lSqlQuery = getUpdateQuery(xiApplicationSetting, xiCondition, xiColumnsToUpdate);

            return CommonExecuteQuery(lSqlQuery);
        }

        /// <summary>
        /// This method is used to deletes the specified xi condition.
        /// </summary>
        /// <param name="xiCondition">The xi condition.</param>
        /// <returns></returns>
        public static CProcessingStatus delete(string xiCondition)
        {
            // A null or empty condition produces a DELETE with no WHERE clause, which removes
            // every row of tApplicationSetting.
            string lSqlQuery = getDeleteQuery(xiCondition);

            return CommonExecuteQuery(lSqlQuery);
        }

        private static string getDeleteQuery(string xiCondition)
        {
            string lQuery = QueryAsPerCondition(QUERY_DELETE_TAPPLICATION, xiCondition);
            
            return lQuery;
        }

        /// <summary>
        /// This method is used to gets the update query.
        /// </summary>
        /// <param name="xiApplicationSetting">The xi application setting.</param>
        /// <param name="xiCondition">The xi condition.</param>
        /// <param name="xiColumnsToUpdate">The xi columns to update.</param>
        /// <returns></returns>
        public static string getUpdateQuery(ApplicationSettingEntity xiApplicationSetting, string xiCondition, params string[] xiColumnsToUpdate)
        {
            string lQuery = null;
            // Only the length of xiColumnsToUpdate is read. An empty list updates three columns,
            // and any non-empty list, whatever names it holds, sets only KeyValue from the
            // entity's SettingValue.
            if (xiColumnsToUpdate.Length == 0) lQuery = getUpdateQuery(xiApplicationSetting, xiCondition);
            else
            {
                lQuery = string.Format(QUERY_UPDATE_KEYVALUE_TAPPLICATION , 

                    CDBUtils.convertTextToDBString(xiApplicationSetting.SettingValue)
                    );

               
                // An empty condition leaves the statement without WHERE, so KeyValue is
                // overwritten in every row.
                lQuery = QueryAsPerCondition(lQuery, xiCondition);
            }
            return lQuery;
        }

        /// <summary>
        /// This method is used to queries as per condition.
        /// </summary>
        /// <param name="sqlQuery">The SQL query.</param>
        /// <param name="condition">The condition.</param>
        /// <returns></returns>
        public static string QueryAsPerCondition(string sqlQuery, string condition)
        {
            // Returns the statement unchanged for a null or empty condition, otherwise appends "
            // WHERE " and the condition text as given. For example, " DELETE FROM
            // tApplicationSetting" with "ApplicationSettingId = 7" becomes " DELETE FROM
            // tApplicationSetting WHERE ApplicationSettingId = 7". The condition is raw SQL, so
            // any values in it must already be quoted.
            return string.IsNullOrEmpty(condition) ? sqlQuery : sqlQuery + " WHERE " + condition;
        }


        #endregion

        #region CommonMethodsApplicationSetting Table

        /// <summary>
        /// This method is used to creates the entity.
        /// </summary>
        /// <param name="xiResultSet">The xi result set.</param>
        /// <param name="xiApplicationSetting">The xi application setting.</param>
        /// <returns></returns>
        public static CProcessingStatus createEntity(DataTable xiResultSet, ApplicationSettingEntity xiApplicationSetting)
        {
            CProcessingStatus lProcessingStatus = new CProcessingStatus();
            try
            {
                // Only the first row is used. A null or empty table leaves the entity untouched
                // and returns the new status, so finding no row and succeeding look the same to
                // the caller.
                if (xiResultSet != null && xiResultSet.Rows.Count > 0)
                    lProcessingStatus = createEntity(xiResultSet.Rows[0], xiApplicationSetting);
            }
            catch(Exception ex)
            {
                lProcessingStatus.ProcessingStatus =CProcessingStatus.Status.FAILED;
                   Log.ErrorLog(MethodBase.GetCurrentMethod().ReflectedType.Name,
                                MethodBase.GetCurrentMethod().Name,
                                ex.Message);
            }
            return lProcessingStatus;
        }

        /// <summary>
        /// This method is used to gets the insert query.
        /// </summary>
        /// <param name="xiApplicationSetting">The xi application setting.</param>
        /// <returns></returns>
        public static string getInsertQuery(ApplicationSettingEntity xiApplicationSetting)
        {
            string lInsertQuery = QUERY_INSERT_TAPPLICATION;
            // {0} and {1} are the converted name and value. {2} is Active through bool.ToString,
            // which writes True or False into the SQL. {3} is the current time, so SubmitDt
            // records when the text was built, not when it runs, and ApplicationSettingId is not
            // supplied.
            string lQuery = string.Format(lInsertQuery,
                                          CDBUtils.convertTextToDBString(xiApplicationSetting.SettingName),
                                          CDBUtils.convertTextToDBString(xiApplicationSetting.SettingValue),
                                          xiApplicationSetting.Active,
                CDBUtils.convertDateToDBString(DateTime.Now)
                );
            return lQuery;
        }

        /// <summary>
        /// This method is used to gets the update query.
        /// </summary>
        /// <param name="xiApplicationSetting">The xi application setting.</param>
        /// <param name="xiCondition">The xi condition.</param>
        /// <returns></returns>
        public static string getUpdateQuery(ApplicationSettingEntity xiApplicationSetting, string xiCondition)
        {
            // Sets SettingName, KeyValue and Active from the entity in one statement;
            // ApplicationSettingId and SubmitDt are not touched. Active is written by
            // bool.ToString as True or False.
            string lQuery = string.Format(QUERY_UPDATE_TAPPLICATION,
                CDBUtils.convertTextToDBString(xiApplicationSetting.SettingName),

                CDBUtils.convertTextToDBString(xiApplicationSetting.SettingValue),

                xiApplicationSetting.Active


                );

            // Same WHERE handling as QueryAsPerCondition: an empty condition updates every row.
            lQuery = string.IsNullOrEmpty(xiCondition) ? lQuery : lQuery + " WHERE " + xiCondition;

            return lQuery.ToString();
        }

        /// <summary>
        /// This method is used to Get New Installation information
        /// </summary>
        public static CProcessingStatus GetNewInstallationInfo(out DataTable dtNewInstallation)
        {
            dtNewInstallation = null;
            // Reads the KeyValue of the NewInstallation setting. The table is empty if that
            // setting row does not exist.
            string lSql = string.Format(QUERY_SELECT_KEYVALUE, CDBUtils.convertTextToDBString("NewInstallation"));
            return CommonCOleDbHelper(lSql, out dtNewInstallation);
        }

        /// <summary>
        /// This method is used to gets the select query.
        /// </summary>
        /// <param name="xiCondition">The xi condition.</param>
        /// <returns></returns>
        public static string getSelectQuery(string xiCondition)
        {
            // The WHERE branch repeats the column list of QUERY_SELECT_ALL_TAPPLICATION. Both
            // branches must keep the five columns that createEntity reads.
            string lSqlQuery = string.IsNullOrEmpty(xiCondition) ? QUERY_SELECT_ALL_TAPPLICATION : "SELECT ApplicationSettingId, SettingName, KeyValue, Active, SubmitDt " +
                                                        " FROM tApplicationSetting WHERE " + xiCondition;
            return lSqlQuery;
        }

        /// <summary>
        /// This method is used to gets the count.
        /// </summary>
        /// <param name="xiCondition">The xi condition.</param>
        /// <param name="xoCount">The xo count.</param>
        /// <returns></returns>
        public static CProcessingStatus getCount(string xiCondition, out int xoCount)
        {
            CProcessingStatus lProcessingStatus = new CProcessingStatus();

            xoCount = 0;
            try
            {
                // The int overload signals failure with -1, which is translated into FAILED here.
                // In that case xoCount still carries -1 back to the caller.
                xoCount = getCount(xiCondition);
                if (xoCount == -1)
                {
                   lProcessingStatus.ProcessingStatus = CProcessingStatus.Status.FAILED;
                }
            }
            catch (Exception ex)
            {
                lProcessingStatus.ProcessingStatus =CProcessingStatus.Status.FAILED;
                    Log.ErrorLog(MethodBase.GetCurrentMethod().ReflectedType.Name,
                                 MethodBase.GetCurrentMethod().Name,
                                 ex.Message);
            }
            return lProcessingStatus;
        }

        /// <summary>
        /// This method is used to gets the count.
        /// </summary>
        /// <param name="xiCondition">The xi condition.</param>
        /// <returns></returns>
        public static int getCount(string xiCondition)
        {
            int lCount = 0;
            try
            {
                // Example: the condition "Active = true" gives " SELECT COUNT(1) FROM
                // tApplicationSetting  WHERE Active = true"; an empty condition counts every row.
                string lQuery = QueryAsPerCondition(QUERY_SELECT_COUNT_TAPPLICATION, xiCondition);
                COleDbHelper lOleDbHelper = new COleDbHelper();

                lCount = Convert.ToInt32(lOleDbHelper.ExecuteScaler(lQuery));

                lOleDbHelper = null;
            }
            catch (Exception ex)
            {
                // -1 is the failure marker checked by getCount(string, out int). A real COUNT
                // result is never negative.
                lCount = -1;

                   Log.ErrorLog(MethodBase.GetCurrentMethod().ReflectedType.Name,
                                MethodBase.GetCurrentMethod().Name,
                                ex.Message);
            }
            return lCount;
        }
        #endregion

        #region Function For TRelease

        /// <summary>
        /// This method is used to Getting Count  from Release Table With UserId
        /// </summary>
        public static int getCountForReleaseTable(int xiUserID)
        {
            int lCount = 0;
            try
            {
                // The id is formatted into the SQL as a plain integer, so 5 gives "... from
                // tRelease where UserId = 5".
                string lQuery = string.Format(QUERY_SELECT_COUNT_USERID, xiUserID);
                COleDbHelper lOleDbHelper = new COleDbHelper();

                lCount = Convert.ToInt32(lOleDbHelper.ExecuteScaler(lQuery));
                lOleDbHelper = null;
            }
            catch (Exception ex)
            {
                // On failure the error is only logged and 0 is returned, the same value as a user
                // with no tRelease rows.
                Log.ErrorLog(MethodBase.GetCurrentMethod().ReflectedType.Name,
                             MethodBase.GetCurrentMethod().Name,
                             ex.Message);
            }
            return lCount;
        }

        #endregion

        #region EnablePasswordStatus

        /// <summary>
        /// This method is used to read enable password status.
        /// </summary>
        /// <returns></returns>
        public static string ReadEnablePasswordStatus()
        {
            string lEnablePasswordVal = string.Empty;
            StringBuilder lQuery = new StringBuilder();
            try
            {
                // The flag lives in tAdditionalSetting, in the row whose AdditionalSettingName
                // equals EnablePassword.
                lQuery.Append("SELECT AdditionalSettingKeyValue");
                lQuery.Append(" From ");
                lQuery.Append(Tablename_Additional);
                lQuery.Append(" WHERE ");
                lQuery.Append("AdditionalSettingName = " + CDBUtils.convertTextToDBString(Column_EnablePassword));
                COleDbHelper lOleDbHelper = new COleDbHelper();
                object lEnablePassword = lOleDbHelper.ExecuteScaler(lQuery.ToString());
                // Convert.ToString turns a null result or a database null into an empty string. A
                // missing row, a null value and an empty stored value all take the seeding branch.
                lEnablePasswordVal = Convert.ToString(lEnablePassword);
                if (lEnablePasswordVal == null || lEnablePasswordVal == String.Empty)
                {
                    lQuery = null;
                    lQuery = new StringBuilder();
                    // Seeds the row with value 'N' and Active true, so UpdateEnablePasswordStatus,
                    // which only updates, has a row to change. The caller of this first read still
                    // receives an empty string rather than 'N'; later reads return the stored
                    // value.
                    lQuery.Append("Insert into tAdditionalSetting ( AdditionalSettingName,AdditionalSettingKeyValue,SubmitDt,Active)");
                    // The timestamp is DateTime.Now's default text in the current culture, wrapped
                    // in quotes, rather than text from CDBUtils.convertDateToDBString.
                    lQuery.Append(" Values(" + CDBUtils.convertTextToDBString(Column_EnablePassword) + ",'N','" + DateTime.Now + "',true)");
                    lOleDbHelper.ExecuteQuery(lQuery.ToString());
                }
            }
            catch (Exception ex)
            {
                Log.ErrorLog(MethodBase.GetCurrentMethod().ReflectedType.Name,
                             MethodBase.GetCurrentMethod().Name,
                             ex.Message);
            }
            return lEnablePasswordVal;
        }

        /// <summary>
        /// Overwrites the value of the EnablePassword row with the converted xiEnableStatus.
        /// Because the statement only updates, it changes nothing until ReadEnablePasswordStatus
        /// has created that row. Errors are logged and not reported to the caller.
        /// </summary>
        public static void UpdateEnablePasswordStatus(string xiEnableStatus)
        {
            string lEnablePasswordVal = string.Empty;
            StringBuilder lQuery = new StringBuilder();
            try
            {
                lQuery.Append("UPDATE tAdditionalSetting");
                lQuery.Append(" Set  ");
                lQuery.Append("AdditionalSettingKeyValue = " + CDBUtils.convertTextToDBString(xiEnableStatus));
                lQuery.Append(" WHERE ");
                lQuery.Append("AdditionalSettingName = " + CDBUtils.convertTextToDBString(Column_EnablePassword));
                COleDbHelper lOleDB = new COleDbHelper();
                lOleDB.ExecuteQuery(lQuery.ToString());
            }
            catch (Exception ex)
            {
                Log.ErrorLog(MethodBase.GetCurrentMethod().ReflectedType.Name,
                             MethodBase.GetCurrentMethod().Name,
                             ex.Message);
            }
        }
        #endregion EnablePasswordStatus

        #region CommonExecuteQueryFunctions

        /// <summary>
        /// This method is used to common execute query.
        /// </summary>
        /// <param name="xiQuery">The xi query.</param>
        /// <returns></returns>
        public static CProcessingStatus CommonExecuteQuery(string xiQuery)
        {
            CProcessingStatus lProcessingStatus = new CProcessingStatus();
            try
            {
                COleDbHelper lOleDbHelper = new COleDbHelper();
                // Runs any non-query statement it is given; update and delete both route through
                // here. Only the status comes back, and no affected-row count reaches the caller.
                lOleDbHelper.ExecuteQuery(xiQuery);
                lOleDbHelper = null;
            }
            catch (Exception ex)
            {
                lProcessingStatus.ProcessingStatus =CProcessingStatus.Status.FAILED;
                  Log.ErrorLog(MethodBase.GetCurrentMethod().ReflectedType.Name,
                               MethodBase.GetCurrentMethod().Name,
                               ex.Message);
            }
            return lProcessingStatus;
        }

        #endregion
    }
}

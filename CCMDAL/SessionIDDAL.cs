/*
 * Provides data access for session records in tSession and for per-page quick help flags in
 * tQuickHelpStatus. It builds SQL text by concatenating strings and runs that text through
 * COleDbHelper. Each SessionIDDAL operation pairs a query builder (getInsertQuery, getUpdateQuery,
 * getSelectQuery and the report and last-record builders) with a call that executes it. Most
 * operations catch every exception, log it through EWSDAL.SaveError and report it in a
 * CProcessingStatus instead of throwing. insert runs the INSERT, reads the new identity, reselects
 * that row and copies it into the caller's SessionIDEntity through createEntity. Conditions are
 * raw SQL fragments appended after WHERE, so callers supply column names and quoting themselves.
 */
using System;
using System.Data;
using System.Text;
using System.Collections;
using GaldaRio.Data;
using GaldaRio.DataType;
using GaldaRio;
using CCMEntities;

namespace CCMDAL
{
    /// <summary>
    /// Holds no state: every method creates its own COleDbHelper, so no helper instance is shared
    /// between calls.
    /// </summary>
    public static class SessionIDDAL
    {
        /// <summary>
        /// Codes stored as integers in tSession.SessionStatus. The literal SessionStatus=1 in the
        /// unused-session queries below is Unused, so renumbering these values would change which
        /// rows those queries read and delete.
        /// </summary>
        public enum SessionStatus
        {
            Error = 0,
            Unused = 1,
            Deleted = 2,
            Open = 3,
            Active = 4,
            Paused = 5,
            Closed = 6,
            Billable = 7, 
            ADMIN = 8
        }
        /// <summary>
        /// These names are used both to build SQL text and to index DataRow results in
        /// createEntity, so each must match the database column name exactly.
        /// </summary>
        public const string TableName = "tSession";
        public const string TableName_tCustomer = "tCustomer";
        public const string TableName_tCustomerSession = "tCustomerSession";
        public const string TableName_tCloseCafeClient = "tCloseCafeClient";
        public const string Column_SessionId = "SessionId";
        public const string Column_CustomerId = "CustomerId";
        public const string Column_SessionStatus = "SessionStatus";
        public const string Column_SlotTime = "SlotTime";
        public const string Column_SubmitDT = "SubmitDT";
        public const string Column_PaidTime = "PaidTime";

        #region Write Functions

        /// <summary>
        /// This function inserts a new record in the table.
        /// </summary>
        /// <param name="xiSessionID"></param>
        /// <returns></returns>
        public static CProcessingStatus insert(SessionIDEntity xiSessionID)
        {
            // Starts as NoError. On success it is replaced by the status from createEntity; in the
            // catch it is switched to Error.
            CProcessingStatus status = new CProcessingStatus(
                    CProcessingStatus.Status.NoError);
            try
            {
                StringBuilder sbQuery = new StringBuilder();
                //The Query to get the last inserted record id.
                string queryIden = "Select @@Identity";

                // The INSERT writes SessionId, CustomerId, SessionStatus, SubmitDT and PaidTime
                // from the entity; SlotTime is not part of it.
                sbQuery.Append(getInsertQuery(xiSessionID));

                // The same helper instance runs both the INSERT and the reselect that follows.
                COleDbHelper olDBMasterDataHelper = new COleDbHelper();
                int iInsertedItemID = 0;
                // ExecuteQueryWithIdentity is given both the INSERT and the @@Identity query, and
                // its integer result is taken as the stored row's SessionId. For example, a result
                // of 42 builds the condition SessionId = 42.
                iInsertedItemID = olDBMasterDataHelper.ExecuteQueryWithIdentity(
                                    sbQuery.ToString(), queryIden);
                string condition = string.Format("{0} = {1}", Column_SessionId,
                    iInsertedItemID);

                sbQuery = null;

                sbQuery = new StringBuilder();

                // Reselecting the stored row lets createEntity overwrite every entity field,
                // SlotTime included, with the values the table actually holds.
                sbQuery.Append(getSelectQuery(condition));
                DataSet datasetCustomerAlertDetail =
                    olDBMasterDataHelper.ExecuteDataset(sbQuery.ToString());
                // The insert's status becomes the fill status. If the reselect finds no row, the
                // entity keeps its input values and the status stays NoError.
                status =
                    createEntity(datasetCustomerAlertDetail, xiSessionID);
                olDBMasterDataHelper = null;
            }
            catch (Exception err)
            {
                // Failures in the INSERT, the identity read or the reselect all land here. If the
                // failure comes after ExecuteQueryWithIdentity returned, the row has already been
                // written.
                status.ProcessingStatus = CProcessingStatus.Status.Error;
                EWSDAL.SaveError(err, "insert", "CCMDAL.SessionIDDAL"
                    );
                // ProcessingMessage carries the stack trace rather than the exception message; the
                // exception itself is kept in Exception.
                status.ProcessingMessage = err.StackTrace;
                status.Exception = err;
            }

            return status;
        }

        /// <summary>
        /// This function fills the entity from the first row of the dataset
        /// </summary>
        /// <returns></returns>
        public static CProcessingStatus createEntity(DataSet xiResultSet, SessionIDEntity xiSessionID)
        {
            CProcessingStatus status =
                    new CProcessingStatus(CProcessingStatus.Status.NoError);
            try
            {
                // Only the first row of the first table is used. When CDBUtils.datasetHasRows
                // reports no rows, the entity is left untouched and NoError is returned.
                if (CDBUtils.datasetHasRows(xiResultSet))
                {
                    status = createEntity(xiResultSet.Tables[0].Rows[0], xiSessionID);
                }
            }
            catch (Exception err)
            {
                status.ProcessingStatus = CProcessingStatus.Status.Error;
                EWSDAL.SaveError(err, "createEntity", "CCMDAL.SessionIDDAL"
                    );
                status.ProcessingMessage = err.StackTrace;
                status.Exception = err;
            }

            return status;
        }

        /// <summary>
        /// This function fills the entity from the data row
        /// </summary>
        /// <param name="xiDataRow"></param>
        /// <returns></returns>
        public static CProcessingStatus createEntity(DataRow xiDataRow, SessionIDEntity xiSessionID)
        {
            CProcessingStatus status =
                    new CProcessingStatus(CProcessingStatus.Status.NoError);
            try
            {
                    // The row must contain all six columns read here, as the getSelectQuery()
                    // column list does. A row from a narrower column list throws on the missing
                    // column and yields an Error status. Fields are assigned in order, so a
                    // failure partway leaves the earlier fields already changed.
                    xiSessionID.SessionIDS = (int)CDBUtils.convertDBTo(xiDataRow[Column_SessionId],
                                            CDBUtils.DataType.eINT_TYPE);
                    xiSessionID.CustomerId = (int)CDBUtils.convertDBTo(xiDataRow[Column_CustomerId],
                                            CDBUtils.DataType.eINT_TYPE);
                    xiSessionID.SessionStatus = (int)CDBUtils.convertDBTo(xiDataRow[Column_SessionStatus],
                                            CDBUtils.DataType.eINT_TYPE);
                    xiSessionID.SubmitDT = (string)CDBUtils.convertDBTo(xiDataRow[Column_SubmitDT],
                                            CDBUtils.DataType.eSTRING_TYPE);
                    xiSessionID.PaidTime = (int)CDBUtils.convertDBTo(xiDataRow[Column_PaidTime],
                                            CDBUtils.DataType.eINT_TYPE);

                    // SlotTime is filled from the row even though insert does not write it, so
                    // after insert it holds whatever the table stored for that column.
                    xiSessionID.SlotTime = (int) CDBUtils.convertDBTo(xiDataRow[Column_SlotTime],
                                            CDBUtils.DataType.eINT_TYPE);
            }
            catch (Exception err)
            {
                status.ProcessingStatus = CProcessingStatus.Status.Error;
                EWSDAL.SaveError(err, "createEntity", "CCMDAL.SessionIDDAL"
                    );
                status.ProcessingMessage = err.StackTrace;
                status.Exception = err;
            }

            return status;
        }

        #region Update Functions

        /// <summary>
        /// This method is used for update the record.
        /// In case of Multiple Record Will Updated,If Condition is empty.
        /// </summary>
        /// <returns></returns>
        public static CProcessingStatus update(SessionIDEntity xiSessionID, string xiCondition, params string[] xiColumnsToUpdate)
        {
            CProcessingStatus status = new
              CProcessingStatus(CProcessingStatus.Status.NoError);
            try
            {
                StringBuilder sbQuery = new StringBuilder();
                // With no column names this becomes the full update of SessionStatus, SlotTime,
                // SubmitDT and PaidTime. An empty xiCondition leaves out WHERE and so updates
                // every row in tSession.
                sbQuery.Append(getUpdateQuery(xiSessionID, xiCondition, xiColumnsToUpdate));
                COleDbHelper olDBMasterDataHelper = new COleDbHelper();
                olDBMasterDataHelper.ExecuteQuery(sbQuery.ToString());
                olDBMasterDataHelper = null;
            }
            catch (Exception err)
            {
                // Failures are not rethrown, so callers must check ProcessingStatus to learn
                // whether the update ran.
                status.ProcessingStatus = CProcessingStatus.Status.Error;
                EWSDAL.SaveError(err, "update", "CCMDAL.SessionIDDAL"
                    );
                status.ProcessingMessage = err.StackTrace;
                status.Exception = err;
            }

            return status;
        }
        #endregion

        #endregion

        #region Read Functions

        /// <summary>
        /// This method returns the dataset respective to condition passed.
        /// If no record is fetched, it will returned empty dataset.
        /// </summary>
        /// <param name="xiCondition"></param>
        /// <param name="xodsResult"></param>
        /// <returns></returns>
        public static CProcessingStatus selectEntities(
            string xiCondition, out DataSet xodsResult)
        {
            CProcessingStatus status = new CProcessingStatus(
                    CProcessingStatus.Status.NoError);
            // xodsResult stays null when building or running the query throws, so the status
            // should be checked before the dataset is used.
            xodsResult = null;
            try
            {
                //Get the query string.
                string selectQuery = getSelectQuery(xiCondition);
                COleDbHelper olDBMasterDataHelper = new COleDbHelper();
                // The query comes from the one-argument getSelectQuery(string) and returns all six
                // session columns; an empty condition selects every session.
                xodsResult = olDBMasterDataHelper.ExecuteDataset(selectQuery);
                olDBMasterDataHelper = null;
            }
            catch (Exception err)
            {
                status.ProcessingStatus = CProcessingStatus.Status.Error;
                EWSDAL.SaveError(err, "selectEntities", "CCMDAL.SessionIDDAL"
                    );
                status.ProcessingMessage = err.StackTrace;
                status.Exception = err;
            }

            return status;
        }

        /// <summary>
        /// This function gets the unused sessions for
        /// ddlSessionIDs dropdown in Operator Screen.
        /// </summary>
        /// <param name="oSessionDetailsTable"></param>
        /// <returns></returns>
        public static CProcessingStatus GetAllUnUsedSessionIDs(out DataTable oSessionDetailsTable)
        {
            CProcessingStatus status = new
                CProcessingStatus(CProcessingStatus.Status.NoError);

            oSessionDetailsTable = null;
            StringBuilder sbQuery = new StringBuilder();
            try
            {
                // Lists sessions in status 1 (Unused) together with the customer name and submit
                // time. The inner join drops any session whose CustomerId has no matching
                // tCustomer row.
                sbQuery.Append("Select SessionId,");
                sbQuery.Append("tCustomer.CustomerName,");
                sbQuery.Append(Column_SubmitDT);
                sbQuery.Append(" From tSession Inner Join tCustomer");
                sbQuery.Append(" ON tSession.CustomerId");
                sbQuery.Append("=tCustomer.CustomerId");
                sbQuery.Append(" Where SessionStatus=1");

                COleDbHelper olDBMasterDataHelper = new COleDbHelper();
                oSessionDetailsTable = olDBMasterDataHelper.ExecuteDataTable(
                                                           sbQuery.ToString());
            }
            catch (Exception err)
            {
                // On failure the out table stays null and ProcessingMessage holds the stack trace;
                // Exception is not set on this path.
                status.ProcessingStatus = CProcessingStatus.Status.Error;
                CProcessingStatus error = EWSDAL.SaveError(err, "GetAllUnUsedSessionIDs", 
                    "CCMDAL.SessionIDDAL.cs");
                status.ProcessingMessage = err.StackTrace;
            }
            return status;
        }

        /// <summary>
        /// This function deletes a selected Un used session id.
        /// </summary>
        /// <param name="xiUnusedSessionID"></param>
        public static CProcessingStatus DeleteUnUsedSessionID(int xiUnusedSessionID)
        {
            CProcessingStatus status = new
                  CProcessingStatus(CProcessingStatus.Status.NoError);
            
            StringBuilder sbQuery = new StringBuilder();
            try
            {
                sbQuery.Append("Delete from ");
                sbQuery.Append(TableName);
                sbQuery.Append(" Where ");
                // The SessionStatus=1 filter means only Unused sessions can be removed. Passing
                // the id of a session in any other status affects no rows and still returns
                // NoError.
                sbQuery.Append("SessionStatus=1");
                // A positive id narrows the delete to that session; for example, 15 gives Delete
                // from tSession Where SessionStatus=1 AND SessionId=15. Zero or a negative id
                // deletes every Unused session.
                if (xiUnusedSessionID > 0)
                {
                    sbQuery.Append(" AND ");
                    sbQuery.Append("SessionId=" + xiUnusedSessionID);
                }
                COleDbHelper olDBMasterDataHelper = new COleDbHelper();
                olDBMasterDataHelper.ExecuteQuery(sbQuery.ToString());
            }
            catch (Exception err)
            {
                status.ProcessingStatus = CProcessingStatus.Status.Error;
                CProcessingStatus error  =EWSDAL.SaveError(err, "DeleteUnUsedSessionID", 
                    "CCMDAL.SessionIDDAL.cs");
                status.ProcessingMessage = err.StackTrace;
            }
            return status;
        }
        #endregion

        #region Query Functions

        /// <summary>
        /// This function Generates the Insert Query.
        /// </summary>
        public static string getInsertQuery(SessionIDEntity xiSessionID)
        {
            // The INSERT carries an explicit SessionId taken from the entity. Integers pass
            // through convertIntegerToDBString and SubmitDT through convertTextToDBString, so
            // every value becomes literal SQL text.
            StringBuilder sbQuery = new StringBuilder();
            sbQuery.Append("INSERT INTO ");
            sbQuery.Append(TableName);
            sbQuery.Append("(");
            sbQuery.Append(string.Format("{0}", Column_SessionId));            
            sbQuery.Append(string.Format(",{0}", Column_CustomerId));
            sbQuery.Append(string.Format(",{0}", Column_SessionStatus));                        
            sbQuery.Append(string.Format(",{0}", Column_SubmitDT));
            sbQuery.Append(string.Format(",{0}", Column_PaidTime));
            sbQuery.Append(")");
            sbQuery.Append("VALUES");
            sbQuery.Append("(");
            // Values are appended in the same order as the column list above. Adding a column
            // means adding it to both lists at matching positions.
            sbQuery.Append(string.Format("{0}",
                    CDBUtils.convertIntegerToDBString(xiSessionID.SessionIDS)));
            sbQuery.Append(string.Format(",{0}",
                    CDBUtils.convertIntegerToDBString(xiSessionID.CustomerId)));
            sbQuery.Append(string.Format(",{0}",
                    CDBUtils.convertIntegerToDBString(xiSessionID.SessionStatus)));
            sbQuery.Append(string.Format(",{0}",
                    CDBUtils.convertTextToDBString(xiSessionID.SubmitDT)));
            sbQuery.Append(string.Format(",{0}",
                   CDBUtils.convertIntegerToDBString(xiSessionID.PaidTime)));

            sbQuery.Append(")");
            return sbQuery.ToString();
        }

        /// <summary>
        /// This method creates the query for updation of the general field.
        /// Except primary key field is all general field.
        /// Condition could be empty so that all the records will be updated.
        /// </summary>
        /// <returns></returns>
        public static string getUpdateQuery(SessionIDEntity xiSessionID, string xiCondition)
        {
            // Always sets the four non-key columns SessionStatus, SlotTime, SubmitDT and PaidTime;
            // SessionId and CustomerId are never changed by this statement.
            StringBuilder sbQuery = new StringBuilder();
            sbQuery.Append(" UPDATE ");
            sbQuery.Append(TableName);
            sbQuery.Append(" SET ");
            sbQuery.Append(string.Format("   {0} = {1}",
                            Column_SessionStatus,
                            CDBUtils.convertIntegerToDBString(xiSessionID.SessionStatus)));
           sbQuery.Append(string.Format(" , {0} = {1}", Column_SlotTime,
                                        CDBUtils.convertIntegerToDBString(xiSessionID.SlotTime)));
           sbQuery.Append(string.Format(" , {0} = {1}", Column_SubmitDT,
                                     CDBUtils.convertTextToDBString(xiSessionID.SubmitDT)));
           sbQuery.Append(string.Format(" , {0} = {1}", Column_PaidTime,
                                  CDBUtils.convertIntegerToDBString(xiSessionID.PaidTime)));
            // When StringUtils.isNullOrEmpty with true reports the condition as empty, WHERE is
            // left out and the statement applies to every row.
            if (!StringUtils.isNullOrEmpty(xiCondition, true))
            {
                sbQuery.Append(" WHERE ");
                sbQuery.Append(xiCondition);
            }
            return sbQuery.ToString();
        }

        public static string getUpdateQuery(SessionIDEntity xiSessionID, string xiCondition,
            params string[] xiColumnsToUpdate)
        {
            // comma starts null, so the first assignment is formatted with nothing in front of it.
            // Every later assignment is preceded by the separator.
            string strColumnsToUpdate_Joined = null;
            StringBuilder sbQuery = new StringBuilder();
            string comma = null;

            // An empty column list yields the full four-column update from the two-argument
            // overload.
            if (xiColumnsToUpdate.Length == 0)
            {
                sbQuery.Append(getUpdateQuery(xiSessionID, xiCondition));
            }
            else
            {
                // The requested names are joined with commas. Each known column below is included
                // when its name occurs anywhere in that joined text.
                strColumnsToUpdate_Joined = string.Join(",", xiColumnsToUpdate);
                sbQuery.Append(" UPDATE ");
                sbQuery.Append(TableName);
                sbQuery.Append(" SET ");
                
                // Assignments come out in this fixed order regardless of argument order. For
                // example, columns PaidTime and SlotTime produce SET SlotTime = … , PaidTime = ….
                // Names matching none of the four columns add no assignment.
                if (xiColumnsToUpdate.Length == 0 ||
                    strColumnsToUpdate_Joined.Contains(Column_SessionStatus))
                {
                    sbQuery.Append(string.Format(" {0} {1} = {2}  ",
                                            comma,
                                            Column_SessionStatus,
                                            CDBUtils.convertIntegerToDBString(xiSessionID.SessionStatus)));
                    comma = " , ";
                }

                if (xiColumnsToUpdate.Length == 0 ||
                    strColumnsToUpdate_Joined.Contains(Column_SlotTime))
                {
                    sbQuery.Append(string.Format(" {0} {1} = {2}  ",
                                    comma,
                                    Column_SlotTime,
                                    CDBUtils.convertIntegerToDBString(xiSessionID.SlotTime)));
                    comma = " , ";
                }

                if (xiColumnsToUpdate.Length == 0 ||
                    strColumnsToUpdate_Joined.Contains(Column_SubmitDT))
                {
                    sbQuery.Append(string.Format(" {0} {1} = {2}  ",
                                    comma,
                                    Column_SubmitDT,
                                    CDBUtils.convertTextToDBString(xiSessionID.SubmitDT)));
                    comma = " , ";
                }

                if (xiColumnsToUpdate.Length == 0 ||
                    strColumnsToUpdate_Joined.Contains(Column_PaidTime))
                {
                    sbQuery.Append(string.Format(" {0} {1} = {2}  ",
                                    comma,
                                    Column_PaidTime,
                                    CDBUtils.convertIntegerToDBString(xiSessionID.PaidTime)));
                    comma = " , ";
                }

                // As in the full update, an empty condition leaves out WHERE, so every row in
                // tSession is updated.
                if (!UtilityClass.isNullOrEmpty(xiCondition, true))
                {
                    sbQuery.Append(" WHERE ");
                    sbQuery.Append(xiCondition);
                }
            }

            return sbQuery.ToString();
        }

        /// <summary>
        /// This method returns the delete query, used for 
        /// deletion of the record required.
        /// </summary>
        /// <returns></returns>
        public static string getDeleteQuery(string xiCondition)
        {
            // Only builds the text. An empty condition produces DELETE FROM tSession with no
            // filter, which removes every session if executed.
            StringBuilder sbQuery = new StringBuilder();
            sbQuery.Append(" DELETE FROM ");
            sbQuery.Append(TableName);
            if (!StringUtils.isNullOrEmpty(xiCondition, true))
            {
                sbQuery.Append(" WHERE ");
                sbQuery.Append(xiCondition);
            }
            return sbQuery.ToString();
        }

        /// <summary>
        /// This method generates the simple select query.
        /// </summary>
        public static string getSelectQuery()
        {
            // This column list is exactly what createEntity(DataRow) reads, so the two must change
            // together.
            StringBuilder sbQuery = new StringBuilder();
            try
            {
                sbQuery.Append(" SELECT ");
                sbQuery.Append(Column_SessionId);
                sbQuery.Append(", CustomerId");
                sbQuery.Append(", SessionStatus");
                sbQuery.Append(", SlotTime");
                sbQuery.Append(", SubmitDT");
                sbQuery.Append(", PaidTime");
                sbQuery.Append("  FROM ");
                sbQuery.Append(TableName);
            }
            catch(Exception err)
            {
                throw err;
            }
            return sbQuery.ToString();
        }

        public static string getSelectQuery(string xiCondition, params string[] xiColumnNames)
        {
            StringBuilder sbQuery = new StringBuilder();

            // An empty column list falls back to the full column list. Otherwise ("SessionStatus =
            // 1", "SessionId", "PaidTime") gives SELECT SessionId , PaidTime FROM tSession WHERE
            // SessionStatus = 1. Rows from such a query lack columns that createEntity needs.
            if (xiColumnNames.Length == 0)
            {
                // A single string argument binds to getSelectQuery(string) rather than to this
                // params overload, so this call does not recurse.
                sbQuery.Append(getSelectQuery(xiCondition));
            }
            else
            {
                sbQuery.Append(" SELECT ");
                sbQuery.Append(string.Join(" , ", xiColumnNames));
                sbQuery.Append(" FROM ");
                sbQuery.Append(TableName);

                if (!StringUtils.isNullOrEmpty(xiCondition, true))
                {
                    sbQuery.Append(" WHERE ");
                    sbQuery.Append(xiCondition);
                }
            }

            return sbQuery.ToString();
        }

        /// <summary>
        /// This method generates the select query with a condition.
        /// Used to fetch records after a particular condition.
        /// </summary>
        public static string getSelectQuery(string xiCondition)
        {
            StringBuilder sbQuery = new StringBuilder();
            try
            {
                sbQuery.Append(getSelectQuery());
                // A null or empty condition returns the unfiltered query; any other condition is
                // appended verbatim after WHERE.
                if (!string.IsNullOrEmpty(xiCondition))
                {
                    sbQuery.Append(" WHERE ");
                    sbQuery.Append(xiCondition);
                }
            }
            catch (Exception err)
            {
                throw err;
            }
            return sbQuery.ToString();
        }


        /// <summary>
        /// This method returns the rowcount of the table 
        /// based on the condition
        /// </summary>
        public static int getCount(string xiCondition)
        {
            string sbQuery = string.Empty;
            int rowCount = 0;
            // COUNT(1) counts every row matching the condition, and an empty condition counts the
            // whole table. The scalar result goes through Convert.ToInt32. There is no try/catch,
            // so database errors reach the caller.
            if (StringUtils.isNullOrEmpty(xiCondition, true))
            {
                sbQuery = string.Format(" SELECT COUNT(1) FROM {0}",
                                        TableName);
            }
            else
            {
                sbQuery = string.Format(" SELECT COUNT(1) FROM {0} WHERE {1}",
                         TableName, xiCondition);
            }

            COleDbHelper olDBMasterDataHelper = new COleDbHelper();
            rowCount = Convert.ToInt32(olDBMasterDataHelper.ExecuteScaler(sbQuery));
            olDBMasterDataHelper = null;
            return rowCount;
        }


        public static int getCount(string xiColumnName, string xiCondition)
        {
            int rowCount = 0;
            string sbQuery;
            if (StringUtils.isNullOrEmpty(xiCondition, true))
            {
                // COUNT of a named column counts only rows where that column is not NULL, so the
                // result can be lower than getCount(condition) for the same filter.
                sbQuery = string.Format(" SELECT COUNT({0}) FROM {1}",
                                        xiColumnName, TableName);
            }
            else
            {
                sbQuery = string.Format(" SELECT COUNT({0}) FROM {1} WHERE {2}",
                         xiColumnName, TableName, xiCondition);
            }

            COleDbHelper olDBMasterDataHelper = new COleDbHelper();
            rowCount = Convert.ToInt32(olDBMasterDataHelper.ExecuteScaler(sbQuery));
            olDBMasterDataHelper = null;
            return rowCount;
        }

        #endregion
        
        /// <summary>
        /// This function returns the corresponding session id Status for the 
        /// current seccion Id passed
        /// </summary>
        /// <returns></returns>
        public static string GetSessionIdStatus(int iSessionID)
        {
            CProcessingStatus status = new
                CProcessingStatus(CProcessingStatus.Status.NoError);
            // Returns whatever ExecuteScaler yields for this session's SessionStatus, or the empty
            // string when the query throws. The local status only collects the error and is never
            // returned.
            string xoSessionId = string.Empty;
            try
            { 
                StringBuilder sbQuery = new StringBuilder();
                sbQuery.Append("Select ");
                sbQuery.Append(Column_SessionStatus);
                sbQuery.Append(" From ");
                sbQuery.Append(TableName);
                sbQuery.Append(" Where ");
                sbQuery.Append("SessionId=" + iSessionID);
                COleDbHelper olDBMasterDataHelper = new COleDbHelper();
                xoSessionId = olDBMasterDataHelper.ExecuteScaler(sbQuery.ToString());
            }
            catch (Exception err)
            {
                status.ProcessingStatus = CProcessingStatus.Status.Error;
                EWSDAL.SaveError(err, "GetSessionIdStatus",
                    "CCMDAL.SessionIDDAL.cs");
                status.ProcessingMessage = err.StackTrace;
            }
            return xoSessionId;
        }

        public static DataTable GetCustomerSessionMinutesinfo(int xiSessionID)
        {
            DataTable dataTable=null;
            try
            {
                StringBuilder sbQuery = new StringBuilder();

                // Produces one row per terminal period of the session, with FromDt, ToDt and
                // Minutes, by joining tCustomerSession to tCustomerSessionTerminal on
                // CustomerSessionId.
                sbQuery.Append("SELECT ");
                sbQuery.Append("tCustomerSession.SessionId, ");
                sbQuery.Append("tCustomerSessionTerminal.FromDt, ");
                sbQuery.Append("tCustomerSessionTerminal.ToDt, ");
                sbQuery.Append("tCustomerSessionTerminal.Minutes");
              
                sbQuery.Append(string.Format(" FROM ({0}",TableName_tCustomerSession));
                sbQuery.Append(" INNER JOIN ");
                sbQuery.Append("tCustomerSessionTerminal ON ");
                sbQuery.Append("tCustomerSession.CustomerSessionId = tCustomerSessionTerminal.CustomerSessionId)");

                sbQuery.Append(" WHERE tCustomerSession.SessionId = " + xiSessionID);

                COleDbHelper olDBMasterDataHelper = new COleDbHelper();
                dataTable = olDBMasterDataHelper.ExecuteDataTable(sbQuery.ToString());

                if (dataTable != null)
                {
                    
                    // A second query reads tTempSession for the same session. When it has a row,
                    // its ToDt is copied into the first joined row whose ToDt is null, so a
                    // still-open terminal period gets an end time from the temporary record.
                    sbQuery = new StringBuilder();

                    sbQuery.Append("SELECT ");
                    sbQuery.Append("tTempSession.ToDt ");
                    sbQuery.Append(" FROM ");
                    sbQuery.Append("tTempSession");
                   
                    sbQuery.Append(" WHERE tTempSession.SessionId = " + xiSessionID);

                    DataTable dataTableAdmin = olDBMasterDataHelper.ExecuteDataTable(sbQuery.ToString());

                    if (dataTableAdmin != null && dataTableAdmin.Rows.Count > 0)
                    {
                        string condition = string.Format("{0} {1}", "ToDt", "IS NULL");

                        DataRow[] rows = dataTable.Select(condition);

                        if (rows != null && rows.Length > 0)
                        {
                            // The change is made only in the returned DataTable; nothing is
                            // written back to the database.
                            rows[0]["ToDt"] = dataTableAdmin.Rows[0]["ToDt"];
                        }
                    }
                }
            }
            catch(Exception err)
            {
                // Errors are only logged; the method returns whatever table was loaded before the
                // failure, or null.
                EWSDAL.SaveError(err, "GetCustomerSessionMinutesinfo", "CCMDAL.SessionIDDAL.cs");
            }

            return dataTable;
        }

        #region GetDataForAdminSessionReport
        /// <summary>
        /// This function returns the datatable for the admin Activity by date report
        /// </summary>
        /// <param name="xiCondition"></param>
        /// <param name="xoDataTable"></param>
        /// <returns></returns>
        public static CProcessingStatus GetDataForAdminSessionReport
         (string xiCondition, out DataTable xoDataTable)
        {
            CProcessingStatus status = new
                CProcessingStatus(CProcessingStatus.Status.NoError);
            // xoDataTable stays null if building or running the query throws.
            xoDataTable = null;
            try
            {
                //Get the query.
                string selectCommand = getSelectQueryForAdminSessionReport(xiCondition);
                COleDbHelper olDBMasterDataHelper = new COleDbHelper();
                xoDataTable = olDBMasterDataHelper.ExecuteDataTable(selectCommand);
            }
            catch (Exception err)
            {
                //Setting the error.
                status.ProcessingStatus = CProcessingStatus.Status.Error;
                EWSDAL.SaveError(err, "GetDataForAdminSessionReport",
                "SessionIDDAL");
                status.ProcessingMessage = err.StackTrace;
                status.Exception = err;
            }
            return status;
        }

        public static string getSelectQueryForAdminSessionReport(string xiCondition)
        {
            StringBuilder queryString = new StringBuilder();
            // Reads closing records from tCloseCafeClient and, for the report, renames StartTime
            // to Timeout and CloseTime to Timein.
            queryString.Append(" select tCloseCafeClient.SubmitDt As [Date] , ");
            queryString.Append("  tCloseCafeClient.TerminalName As Terminal, ");
            queryString.Append("  tCloseCafeClient.StartTime As Timeout, ");
            queryString.Append(" tCloseCafeClient.CloseTime As Timein,  ");
            // datediff with the "n" interval gives the difference in minutes, measured from
            // CloseTime to StartTime.
            queryString.Append(" datediff(\"n\",[tCloseCafeClient.CloseTime] ,[tCloseCafeClient.StartTime])  As Totaltime  ");
            queryString.Append(" from tCloseCafeClient  ");
            // WHERE is always appended, so xiCondition must be a non-empty filter or the statement
            // is invalid.
            queryString.Append("  where  " + xiCondition);
            return queryString.ToString();
        }
        #endregion

        #region getSelectLastRecord
        /// <summary>
        /// This function returns the last inserted record
        /// </summary>
        public static string getSelectQueryForLastRecord()
        {
            StringBuilder sbQuery = new StringBuilder();

            sbQuery.Append("SELECT ");
            // MAX(SessionId) is the largest id present in tSession, not a record of insertion
            // order.
            sbQuery.Append(" MAX(SessionId) ");
            sbQuery.Append(" FROM ");
            sbQuery.Append(TableName);
            return sbQuery.ToString();
        }
        #endregion

        #region GetLastRecord
        /// <summary>
        /// This function returns the last inserted record
        /// </summary>
        public static CProcessingStatus GetLastSessionID(out int xoSessionId)
        {
            CProcessingStatus status = new
                 CProcessingStatus(CProcessingStatus.Status.NoError);
            xoSessionId = 0;
            try
            {
                string sbQuery = getSelectQueryForLastRecord();
                COleDbHelper olDBMasterDataHelper = new COleDbHelper();
                object obj = olDBMasterDataHelper.ExecuteScaler(sbQuery);
                // On an empty table MAX returns NULL. When StringUtils.objectToString gives an
                // empty string, the out value stays 0, so 0 means either no session exists or the
                // query failed; the status tells which.
                if(!string.IsNullOrEmpty(StringUtils.objectToString(obj)))
                {
                xoSessionId=StringUtils.ObjectToInteger(obj);
                }
            }
            catch (Exception err)
            {
                status.ProcessingStatus = CProcessingStatus.Status.Error;
                EWSDAL.SaveError(err, "GetLastSessionRecord",
                    "CCMDAL.SessionIDDAL");
                status.ProcessingMessage = err.StackTrace;
                status.Exception = err;
            }
            return status;
        }
        #endregion
    }


    /// <summary>
    /// This class is the DAL for the quick help status of the pages
    /// </summary>
    public class QuickHelpStatusDAL
    {
        public const string TableName = "tQuickHelpStatus";
        public const string Column_PageName = "PageName";
        public const string Column_Status = "Status";        
        public const string Column_QuickHelpID = "QuickHelpStatusId";
        /// <summary>
        /// ModuleName and the FUNCTIONNAME constants are the labels passed to EWSDAL.SaveError, so
        /// each logged error names the method that failed.
        /// </summary>
        public const string ModuleName = "CCMDAL.QuickHelpStatusDAL";
        public const string FUNCTIONNAME_INSERT = "insert";
        public const string FUNCTIONNAME_DELETE = "delete";
        public const string FUNCTIONNAME_CREATEENTITY = "createEntity";
        public const string FUNCTIONNAME_SELECTENTITIES = "selectEntities";
        public const string FUNCTIONNAME_GETSELECTQUERY = "getSelectQuery";
        public const string FUNCTIONNAME_UPDATEQUICKHELPSTATUS = "UpdateQuickHelpStatus";
        public const string FUNCTIONNAME_GETCOUNT = "getCount";
        public const string FUNCTIONNAME_GETHASHTABLEQUICKHELPSTATUS = "getHashTableQuickHelpStatus";
        #region Query Functions
                

        /// <summary>
        /// This method generates the simple select query.
        /// </summary>
        public static string getSelectQuery()
        {
            // Selects only PageName and Status; the QuickHelpStatusId key is not in the result.
            StringBuilder sbQuery = new StringBuilder();
            try {
                sbQuery.Append(" SELECT ");
                sbQuery.Append(Column_PageName);
                sbQuery.Append(", Status");
                sbQuery.Append("  FROM ");
                sbQuery.Append(TableName);
             }
            catch (Exception err) {EWSDAL.SaveError(err, FUNCTIONNAME_GETSELECTQUERY, ModuleName)
                ;
               }
            return sbQuery.ToString();
        }

       

        /// <summary>
        /// This method generates the select query with a condition.
        /// Used to fetch records after a particular condition.
        /// </summary>
        
        public static string getSelectQuery(string xiCondition)
        {
            // Errors here are logged, and the partly built text is returned instead of thrown,
            // unlike the session builders, which rethrow.
            StringBuilder sbQuery = new StringBuilder();
            try {
                sbQuery.Append(getSelectQuery());
                if (!string.IsNullOrEmpty(xiCondition))
                {
                    sbQuery.Append(" WHERE ");
                    sbQuery.Append(xiCondition);
                }
              }
             catch (Exception err) {EWSDAL.SaveError(err, FUNCTIONNAME_GETSELECTQUERY, ModuleName)
                 ;
               }
            return sbQuery.ToString();
        }

        public static string getInsertQuery(QuickHelpStatusEntity xiQuickHelpStatusEntity)
        {
            StringBuilder sbQuery = new StringBuilder();
            sbQuery.Append("INSERT INTO ");
            sbQuery.Append(TableName);
            sbQuery.Append("(");
            sbQuery.Append(string.Format("{0}", Column_PageName));
            sbQuery.Append(string.Format(",{0}", Column_Status)); 
            sbQuery.Append(")");
            sbQuery.Append("VALUES");
            sbQuery.Append("(");
            sbQuery.Append(string.Format("{0}", CDBUtils.convertTextToDBString
                                  (xiQuickHelpStatusEntity.PageName)));
            // PageName is quoted through convertTextToDBString, while Status is written with its
            // default string formatting and no quoting.
            sbQuery.Append(string.Format(",{0}", xiQuickHelpStatusEntity.Status));
            sbQuery.Append(")");
            return sbQuery.ToString();
        }
        #endregion

        #region Write Functions

        /// <summary>
        /// This function inserts a new record in the table.
        /// </summary>
        /// <param name="xiQuickHelpStatusEntity"></param>
        /// <returns></returns>
        public static CProcessingStatus insert(QuickHelpStatusEntity xiQuickHelpStatusEntity)
        {
            // Callers receive only the status; the entity passed in is not changed by this method.
            CProcessingStatus status = new CProcessingStatus(
                    CProcessingStatus.Status.NoError);
            try
            {
                StringBuilder sbQuery = new StringBuilder();
                //The Query to get the last inserted record id.
                string queryIden = "Select @@Identity";

                sbQuery.Append(getInsertQuery(xiQuickHelpStatusEntity));

                COleDbHelper olDBMasterDataHelper = new COleDbHelper();
                int iInsertedItemID = olDBMasterDataHelper.
                                    ExecuteQueryWithIdentity(sbQuery.ToString(), queryIden);
                string condition = string.Format("{0} = {1}", Column_QuickHelpID
                    , iInsertedItemID);

                sbQuery = null;

                sbQuery = new StringBuilder();

                sbQuery.Append(getSelectQuery(condition));
                olDBMasterDataHelper = null;
            }
            catch (Exception err)
            {
                // Failures set Error and store the stack trace in ProcessingMessage; Exception is
                // not set on this path.
                status.ProcessingStatus = CProcessingStatus.Status.Error;
                CProcessingStatus error = EWSDAL.SaveError(err, FUNCTIONNAME_INSERT, ModuleName)
                    ;
                status.ProcessingMessage = err.StackTrace;
            }

            return status;
        }

       
        public static Hashtable getHashTableQuickHelpStatus()
        {
            
            // Builds a PageName-to-Status lookup from every row of tQuickHelpStatus. Hashtable.Add
            // throws on a repeated key, so a duplicate PageName stops the loop. The exception is
            // logged and the table is returned holding only the earlier rows; for example, rows A,
            // B, A give a result with A and B.
            Hashtable hstQuickHelpStatusHashTable = new Hashtable();
            try
            {
                string strQuery = getSelectQuery();
                COleDbHelper olDBMasterDataHelper = new COleDbHelper();
                DataTable dtQuickHelpStatusDataTable = olDBMasterDataHelper.
                    ExecuteDataTable(strQuery);


                for (int iItemCount = 0; iItemCount < dtQuickHelpStatusDataTable.
                    Rows.Count; iItemCount++)
                {
                    hstQuickHelpStatusHashTable.Add(dtQuickHelpStatusDataTable.Rows[iItemCount]
                    [Column_PageName], dtQuickHelpStatusDataTable.
                        Rows[iItemCount][Column_Status]);
                }
                
    
            }
            catch (Exception err)
            { CProcessingStatus error = EWSDAL.SaveError
                (err, FUNCTIONNAME_GETHASHTABLEQUICKHELPSTATUS, ModuleName); }
            return hstQuickHelpStatusHashTable;
        }

          #endregion

        #region Read Functions


        public static int getCount(string xiPageName)
        {
            string sbQuery = string.Empty;
            int rowCount = 0;
            try
            {
              // Single quotes in the page name are doubled and null becomes an empty string; for
              // example, Cafe's Home becomes PageName = 'Cafe''s Home'.
              string  xiCondition = "PageName = '" + (xiPageName ?? string.Empty).Replace("'", "''") + "'";
                sbQuery = string.Format(" SELECT COUNT(1) FROM {0} WHERE {1}",
                         TableName, xiCondition);
        

            COleDbHelper olDBMasterDataHelper = new COleDbHelper();
            rowCount = Convert.ToInt32(olDBMasterDataHelper.ExecuteScaler(sbQuery));
            olDBMasterDataHelper = null;
            }
            catch (Exception err) { EWSDAL.SaveError(err, FUNCTIONNAME_GETCOUNT, ModuleName); }
            // Returns 0 both when no row matches and when the query fails, because errors are only
            // logged.
            return rowCount;
        }

        #endregion
        #region Read Functions

        public static void UpdateQuickHelpStatus(QuickHelpStatusEntity xiQuickHelpStatusEntity)
        {
            string sbQuery = string.Empty;
            StringBuilder query = new StringBuilder();
            try
            {
                // Updates Status on every row with this PageName. A page that has no row gets none
                // from this call; getCount reports whether a row exists.
                query.Append("UPDATE tQuickHelpStatus");
                query.Append(" Set  ");
                query.Append("Status = " + xiQuickHelpStatusEntity.Status);
                query.Append(" WHERE ");
                query.Append("PageName = " + 
                    CDBUtils.convertTextToDBString(xiQuickHelpStatusEntity.PageName));

              

                COleDbHelper olDBMasterDataHelper = new COleDbHelper();
                olDBMasterDataHelper.ExecuteQuery(query.ToString());
            }
            catch (Exception err)
            { 
                // Nothing is returned, so a failed update shows only in the logged error.
                EWSDAL.SaveError(err, FUNCTIONNAME_UPDATEQUICKHELPSTATUS,
                    ModuleName);
            }

        }
        #endregion
    }
}

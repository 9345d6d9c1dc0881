/*
 * Builds and runs SQL text for the tEWS table, which keeps one row per distinct error message
 * together with a repeat count. The query builders return plain strings. Values are rendered
 * through CDBUtils, and caller conditions are appended verbatim after WHERE. update runs such a
 * string through COleDbHelper, and createEntity maps a result row back onto an EWSEntity.
 * SaveError ties these together: it skips messages matching a fixed list, then looks for a row
 * with the same module, function and message. It either bumps that row's EWSNo or inserts a new
 * row with count zero, and then queues a sync record carrying the row's ID.
 */
using System;
using System.Text;
using System.Data;
using System.Data.OleDb;
using GaldaRio.Data;
using GaldaRio;
using GaldaRio.DataType;
using CCMEntities;
using CCMDAL;
namespace CCMDAL
{
    /// <summary>
    /// The column constants below serve both as names in generated SQL and as keys when reading
    /// DataRow values, so renaming one changes both sides at once.
    /// </summary>
    public static class EWSDAL
    {
        /// <summary>
        /// The database table name.
        /// </summary>
        public const string TableName = "tEWS";

        /// <summary>
        /// EWSId Column.
        /// </summary>
        public const string Column_EWSId = "EWSId";

        /// <summary>
        /// EWSNo Column.
        /// </summary>
        public const string Column_EWSNo = "EWSNo";

        /// <summary>
        /// ModuleName Column.
        /// </summary>
        public const string Column_ModuleName = "ModuleName";

        /// <summary>
        /// FunctionName Column.
        /// </summary>
        public const string Column_FunctionName = "FunctionName";

        /// <summary>
        /// Message Column.
        /// </summary>
        public const string Column_Message = "Message";

        /// <summary>
        /// SubmittedDate Column.
        /// </summary>
        public const string Column_SubmitDate = "SubmitDt";

        /// <summary>
        /// Clears the object.
        /// </summary>
        /// <param name="xiEWS"></param>
        public static void clear(EWSEntity xiEWS)
        {
            // Delegates to initialization so the "unset" sentinel values are defined in a single
            // place.
            initialization(xiEWS);
        }

        /// <summary>
        /// Update the columns with the given condition
        /// </summary>
        /// <param name="xiEWS"></param>
        /// <param name="xiCondition"></param>
        /// <param name="xiColumnsToUpdate"></param>
        /// <returns></returns>
        public static CProcessingStatus update(EWSEntity xiEWS, string xiCondition, params string[] xiColumnsToUpdate)
        {
            // The freshly built status is returned untouched on success; only the catch block
            // below fills in its error fields.
            CProcessingStatus oProcessingStatus = new CProcessingStatus();
            try
            {
                StringBuilder sbUpdateQuery = new StringBuilder();
                // With no column names the overload falls back to the full-row update; otherwise
                // only the named columns appear in SET.
                sbUpdateQuery.Append(getUpdateQuery(xiEWS, xiCondition, xiColumnsToUpdate));
                // Execute the query
                COleDbHelper oDBHelper = new COleDbHelper();
                // Failures while building or running the statement are caught below, so callers
                // must inspect the returned status rather than expect an exception.
                oDBHelper.ExecuteQuery(sbUpdateQuery.ToString());
                oDBHelper = null;
            }
            catch (Exception oEx)
            {
                oProcessingStatus.ProcessingStatus = CProcessingStatus.Status.ERROR;
                // The message field receives the stack trace rather than the exception text; the
                // exception object itself is kept alongside for callers that need it.
                oProcessingStatus.ProcessingMessage = oEx.StackTrace;
                oProcessingStatus.Exception = oEx;
            }
            return oProcessingStatus;
        }

        /// <summary>
        /// Creates the response from the dataset to an EWSEntity object
        /// </summary>
        /// <param name="xiResultSet"></param>
        /// <param name="xiEWS"></param>
        public static CProcessingStatus createEntity(DataSet xiResultSet, EWSEntity xiEWS)
        {
            CProcessingStatus oProcessingStatus = new CProcessingStatus();
            try
            {
                // With no table or no rows the entity is left as it was and the default status is
                // returned, so callers detect "not found" from the entity's own fields, as
                // SaveError does with EWSID.
                if (CDBUtils.datasetHasRows(xiResultSet))
                {
                    // Only the first row is mapped; any further matching rows are ignored.
                    oProcessingStatus = createEntity(xiResultSet.Tables[0].Rows[0], xiEWS);
                }
            }
            catch (Exception oEx)
            {
                oProcessingStatus.ProcessingStatus = CProcessingStatus.Status.ERROR;
                oProcessingStatus.ProcessingMessage = oEx.StackTrace;
                oProcessingStatus.Exception = oEx;
            }
            return oProcessingStatus;
        }

        /// <summary>
        /// Creates the response from the Datarow to an EWSEntity object
        /// </summary>
        /// <param name="xidrRow"></param>
        /// <param name="xiEWS"></param>
        public static CProcessingStatus createEntity(DataRow xidrRow, EWSEntity xiEWS)
        {
            CProcessingStatus oProcessingStatus = new CProcessingStatus();
            try
            {
                // Set the value for the properties
                xiEWS.EWSID = (int)CDBUtils.convertDBTo(xidrRow[Column_EWSId], CDBUtils.DataType.INTEGER);
                // Each column is read by name and converted by CDBUtils before the cast; if a
                // conversion throws, fields assigned earlier keep their new values and later ones
                // keep their old values.
                xiEWS.EWSNO = (int)CDBUtils.convertDBTo(xidrRow[Column_EWSNo], CDBUtils.DataType.INTEGER);
                xiEWS.ModuleName = (string)CDBUtils.convertDBTo(xidrRow[Column_ModuleName], CDBUtils.DataType.STRING);
                xiEWS.FunctionName = (string)CDBUtils.convertDBTo(xidrRow[Column_FunctionName], CDBUtils.DataType.STRING);
                xiEWS.Message = (string)CDBUtils.convertDBTo(xidrRow[Column_Message], CDBUtils.DataType.STRING);
                xiEWS.SubmitDt = (DateTime)CDBUtils.convertDBTo(xidrRow[Column_SubmitDate], CDBUtils.DataType.DATETIME);
                // PrimaryKey mirrors EWSID so code keyed on PrimaryKey sees the same identity as
                // the table row.
                xiEWS.PrimaryKey = xiEWS.EWSID;
            }
            catch (Exception oEx)
            {
                oProcessingStatus.ProcessingStatus = CProcessingStatus.Status.ERROR;
                oProcessingStatus.ProcessingMessage = oEx.StackTrace;
                oProcessingStatus.Exception = oEx;
            }
            return oProcessingStatus;
        }

        /// <summary>
        /// Get the query to insert the record
        /// </summary>
        /// <param name="xiEWS"></param>
        /// <returns></returns>
        public static string getInsertQuery(EWSEntity xiEWS)
        {
            StringBuilder sbInsertQuery = new StringBuilder();
            // EWSId is left out of the column list so the database assigns it; SaveError reads the
            // new value back through the identity query.
            sbInsertQuery.Append("INSERT INTO ");
            sbInsertQuery.Append(TableName);
            sbInsertQuery.Append("(");
            sbInsertQuery.Append(string.Format("{0}", Column_EWSNo));
            sbInsertQuery.Append(string.Format(",{0}", Column_ModuleName));
            sbInsertQuery.Append(string.Format(",{0}", Column_FunctionName));
            sbInsertQuery.Append(string.Format(",{0}", Column_Message));
            sbInsertQuery.Append(string.Format(",{0}", Column_SubmitDate));
            sbInsertQuery.Append(")");
            sbInsertQuery.Append("VALUES");
            sbInsertQuery.Append("(");
            sbInsertQuery.Append(string.Format("{0}", CDBUtils.convertIntegerToDBString(xiEWS.EWSNO)));
            sbInsertQuery.Append(string.Format(",{0}", CDBUtils.convertTextToDBString(xiEWS.ModuleName)));
            sbInsertQuery.Append(string.Format(",{0}", CDBUtils.convertTextToDBString(xiEWS.FunctionName)));
            sbInsertQuery.Append(string.Format(",{0}", CDBUtils.convertTextToDBString(xiEWS.Message)));
            // The submit date is always the current time here; any SubmitDt already set on the
            // entity is ignored on insert.
            sbInsertQuery.Append(string.Format(",{0}", CDBUtils.convertDateToDBString(DateTime.Now)));
            sbInsertQuery.Append(")");
            return sbInsertQuery.ToString();
        }

        /// <summary>
        /// Get the query to update the table
        /// </summary>
        /// <param name="xiEWS"></param>
        /// <param name="xiCondition"></param>
        /// <returns></returns>
        public static string getUpdateQuery(EWSEntity xiEWS, string xiCondition)
        {
            StringBuilder sbUpdateQuery = new StringBuilder();

            // Every data column is written from the entity; EWSId never appears in SET, so a row's
            // identity cannot change through this builder.
            sbUpdateQuery.Append(" UPDATE ");
            sbUpdateQuery.Append(TableName);
            sbUpdateQuery.Append(" SET ");
            sbUpdateQuery.Append(string.Format("   {0} = {1} ", Column_EWSNo, CDBUtils.convertIntegerToDBString(xiEWS.EWSNO)));
            sbUpdateQuery.Append(string.Format(" , {0} = {1} ", Column_ModuleName, CDBUtils.convertTextToDBString(xiEWS.ModuleName)));
            sbUpdateQuery.Append(string.Format(" , {0} = {1} ", Column_FunctionName, CDBUtils.convertTextToDBString(xiEWS.FunctionName)));
            sbUpdateQuery.Append(string.Format(" , {0} = {1} ", Column_Message, CDBUtils.convertTextToDBString(xiEWS.Message)));
            sbUpdateQuery.Append(string.Format(" , {0} = {1}", Column_SubmitDate, CDBUtils.convertDateToDBString(xiEWS.SubmitDt)));

            // With an empty condition no WHERE clause is added and the statement applies to every
            // row of tEWS.
            if (!StringUtils.isNullOrEmpty(xiCondition, true))
            {
                sbUpdateQuery.Append(" WHERE ");
                // The condition is appended as raw SQL, so callers must quote and escape values
                // themselves, as SaveError does with escapeText.
                sbUpdateQuery.Append(xiCondition);
            }

            return sbUpdateQuery.ToString();
        }

        /// <summary>
        /// Get the update query which is to be updated
        /// </summary>
        /// <param name="xiEWS"></param>
        /// <param name="xiCondition"></param>
        /// <param name="xiColumnsToUpdate"></param>
        /// <returns></returns>
        public static string getUpdateQuery(EWSEntity xiEWS, string xiCondition, params string[] xiColumnsToUpdate)
        {
            string sColumnsToUpdate = null;
            StringBuilder sbUpdateQuery = new StringBuilder();
            string sSeparator = null;

            // A params array is empty when no names are passed, and that case delegates to the
            // full update above.
            if (xiColumnsToUpdate.Length == 0)
            {
                sbUpdateQuery.Append(getUpdateQuery(xiEWS, xiCondition));
            }
            else
            {
                // Requested names are matched by substring against this comma-joined text, not by
                // exact element comparison; for example ["EWSNo"] joins to "EWSNo", which contains
                // only Column_EWSNo, so just that clause is emitted.
                sColumnsToUpdate = string.Join(",", xiColumnsToUpdate);

                // Update queries
                sbUpdateQuery.Append(" UPDATE ");
                sbUpdateQuery.Append(TableName);
                sbUpdateQuery.Append(" SET ");

                if ((xiColumnsToUpdate.Length == 0) || (sColumnsToUpdate.Contains(Column_EWSNo)))
                {
                    // sSeparator is null for the first emitted clause, which string.Format renders
                    // as empty text; each later clause is then preceded by a comma. Clause order
                    // follows this method, not the caller's array order.
                    sbUpdateQuery.Append(string.Format(" {0} {1} = {2}  ", sSeparator, Column_EWSNo, CDBUtils.convertIntegerToDBString(xiEWS.EWSNO)));
                    sSeparator = " , ";
                }

                if ((xiColumnsToUpdate.Length == 0) || (sColumnsToUpdate.Contains(Column_ModuleName)))
                {
                    sbUpdateQuery.Append(string.Format(" {0} {1} = {2}  ", sSeparator, Column_ModuleName, CDBUtils.convertTextToDBString(xiEWS.ModuleName)));
                    sSeparator = " , ";
                }

                if ((xiColumnsToUpdate.Length == 0) || (sColumnsToUpdate.Contains(Column_FunctionName)))
                {
                    sbUpdateQuery.Append(string.Format(" {0} {1} = {2}  ", sSeparator, Column_FunctionName, CDBUtils.convertTextToDBString(xiEWS.FunctionName)));
                    sSeparator = " , ";
                }

                if ((xiColumnsToUpdate.Length == 0) || (sColumnsToUpdate.Contains(Column_Message)))
                {
                    sbUpdateQuery.Append(string.Format(" {0} {1} = {2}  ", sSeparator, Column_Message, CDBUtils.convertTextToDBString(xiEWS.Message)));
                    sSeparator = " , ";
                }

                if ((xiColumnsToUpdate.Length == 0) || (sColumnsToUpdate.Contains(Column_SubmitDate)))
                {
                    // Example: EWSNO 3 with only EWSNo requested and condition "EWSId = 17" yields
                    // " UPDATE tEWS SET   EWSNo = <3 as rendered by CDBUtils>   WHERE EWSId = 17".
                    sbUpdateQuery.Append(string.Format(" {0} {1} = {2}  ", sSeparator, Column_SubmitDate, CDBUtils.convertDateToDBString(xiEWS.SubmitDt)));
                    sSeparator = " , ";
                }

                // As in the other overload, an empty condition leaves the update unrestricted.
                if (!UtilityClass.isNullOrEmpty(xiCondition, true))
                {
                    sbUpdateQuery.Append(" WHERE ");
                    sbUpdateQuery.Append(xiCondition);
                }
            }
            return sbUpdateQuery.ToString();
        }

        /// <summary>
        /// Get the query to select the table
        /// </summary>
        /// <returns></returns>
        public static string getSelectQuery()
        {
            StringBuilder sbSelectQuery = new StringBuilder();

            try
            {
                // The selected column names match those createEntity reads by name, so adding a
                // column needs changes here, in createEntity, and in the insert and update
                // builders.
                sbSelectQuery.Append(" SELECT ");
                sbSelectQuery.Append(Column_EWSId);
                sbSelectQuery.Append(", EWSNo");
                sbSelectQuery.Append(", ModuleName");
                sbSelectQuery.Append(", FunctionName");
                sbSelectQuery.Append(", Message");
                sbSelectQuery.Append(", SubmitDt");
                sbSelectQuery.Append("  FROM ");
                sbSelectQuery.Append(TableName);
            }
            catch (Exception oEx)
            {
                throw oEx;
            }
            return sbSelectQuery.ToString();
        }

        /// <summary>
        /// Gets the query for the xiCondition.
        /// </summary>
        /// <param name="xiCondition"></param>
        /// <returns></returns>
        public static string getSelectQuery(string xiCondition)
        {
            StringBuilder sbSelectQuery = new StringBuilder();
            try
            {
                sbSelectQuery.Append(getSelectQuery());
                // A null or empty condition returns the bare select of all rows.
                if (!string.IsNullOrEmpty(xiCondition))
                {
                    sbSelectQuery.Append(" WHERE ");
                    sbSelectQuery.Append(xiCondition);
                }
            }
            catch (Exception oEx)
            {
                throw oEx;
            }
            return sbSelectQuery.ToString();
        }

        /// <summary>
        /// Performs the initialization of the EWSEntity object
        /// </summary>
        /// <param name="xiEWS"></param>
        private static void initialization(EWSEntity xiEWS)
        {
            // Int32.MinValue and DateTime.MinValue act as "unset" markers; an EWSID of MinValue
            // also fails SaveError's "greater than zero" existence test.
            xiEWS.EWSID = Int32.MinValue;
            xiEWS.EWSNO = Int32.MinValue;
            xiEWS.ModuleName = string.Empty;
            xiEWS.FunctionName = string.Empty;
            xiEWS.Message = string.Empty;
            xiEWS.SubmitDt = DateTime.MinValue;
        }

        /// <summary>
        /// Messages containing any of these substrings are treated as noise, and SaveError returns
        /// without touching the database. Matching uses case-sensitive Contains, so text embedded
        /// anywhere in a longer message still counts.
        /// </summary>
        static string[] errorMessages ={
            "Thread was being aborted",
            "The underlying connection was closed",
            "Unable to connect to the remote server",
            "Error while opening printer",
            "The operation has timed out",
            "The remote server returned an error: (503) Server Unavailable",
            "The remote server returned an error: (404) Not Found",
            "The remote server returned an error: (403) Forbidden",
            "The remote name could not be resolved: 'www.errorhost.example'"
                                          };

        private static object lockObject = new object();

        /// <summary>
        /// Escapes a text value for use inside a quoted SQL literal.
        /// </summary>
        /// <param name="xiValue"></param>
        /// <returns></returns>
        private static string escapeText(string xiValue)
        {
            // Null becomes empty text and each single quote is doubled. For example, it's becomes
            // it''s inside the quoted literal, so the stored text compares equal to the original
            // message.
            return (xiValue ?? string.Empty).Replace("'", "''");
        }

        /// <summary>
        /// Save the application errors.
        /// </summary>
        /// <param name="ximsg"></param>
        /// <param name="xifunction"></param>
        /// <param name="ximodule"></param>
        /// <returns></returns>
        public static CProcessingStatus SaveError(string ximsg, string xifunction, string ximodule)
        {
            CProcessingStatus oProcessingStatus = new CProcessingStatus();
            try
            {
                // A null message returns the default status and nothing is written.
                if (ximsg == null) return oProcessingStatus;
                foreach (string sErrorMessage in errorMessages)
                {
                    // For example, "Request failed: The operation has timed out" contains a listed
                    // entry and is skipped.
                    if (ximsg.Contains(sErrorMessage))
                    {
                        return oProcessingStatus;
                    }
                }
                StringBuilder sbWhere = new StringBuilder();
                COleDbHelper db = null;

                // The lookup needs exact equality on module, function and message, so the same
                // message raised from another function gets its own row.
                sbWhere.Append(string.Format("{0} = '{1}'", Column_ModuleName, escapeText(ximodule)));
                sbWhere.Append(" AND ");
                sbWhere.Append(string.Format("{0} = '{1}'", Column_FunctionName, escapeText(xifunction)));
                sbWhere.Append(" AND ");
                sbWhere.Append(string.Format("{0} = '{1}'", Column_Message, escapeText(ximsg)));

                StringBuilder sbSelect = new StringBuilder();

                EWSEntity eWSEntity = new EWSEntity();
                sbSelect = null;
                sbSelect = new StringBuilder();
                sbSelect.Append(CCMDAL.EWSDAL.getSelectQuery(sbWhere.ToString()));
                db = new COleDbHelper();
                DataSet ds = db.ExecuteDataset(sbSelect.ToString());
                // The mapping status replaces the initial one. createEntity only sets fields when
                // a row came back, so the new entity keeps its constructed ID otherwise.
                oProcessingStatus = createEntity(ds, eWSEntity);
                db = null;
                // An existing row is recognised only by a positive ID; every other case falls
                // through to inserting a new row.
                if (eWSEntity.EWSID > 0)
                {
                    //If already exist and Occur Again .......
                    eWSEntity.EWSNO = (eWSEntity.EWSNO + 1);
                    // Only EWSNo is listed, so the existing row's module, function, message and
                    // submit date stay unchanged. For example, row 17 with EWSNo 2 becomes 3 under
                    // the condition "EWSId = 17".
                    string[] columnsToUpdate = new string[1];
                    columnsToUpdate[0] = EWSDAL.Column_EWSNo;
                    string condition = string.Format("{0} = {1}", EWSDAL.Column_EWSId, eWSEntity.EWSID);
                    // The status returned by update is not kept, so the caller's status reflects
                    // the lookup rather than this write.
                    CCMDAL.EWSDAL.update(eWSEntity, condition, columnsToUpdate);

                    //Insert the notification
                    InsertEWSForSync(Convert.ToString(eWSEntity.EWSID));
                }
                else
                {
                    EWSEntity eWSEntityNew = new EWSEntity();
                    eWSEntityNew.FunctionName = xifunction;
                    eWSEntityNew.ModuleName = ximodule;
                    // New rows start at zero, so EWSNo counts repeats after the first occurrence:
                    // a message saved three times ends with EWSNo 2.
                    eWSEntityNew.EWSNO = 0;
                    eWSEntityNew.Message = ximsg;
                    // Passed as the follow-up statement to ExecuteQueryWithIdentity; its integer
                    // result is used as the new row's EWSId for the sync record.
                    string queryint = "Select @@Identity";
                    sbSelect = null;
                    sbSelect = new StringBuilder();
                    sbSelect.Append(CCMDAL.EWSDAL.getInsertQuery(eWSEntityNew));
                    db = new COleDbHelper();
                    int integerValue = db.ExecuteQueryWithIdentity(sbSelect.ToString(), queryint);
                    db = null;

                    //Insert the notification
                    InsertEWSForSync(Convert.ToString(integerValue));
                }
            }
            catch (Exception oEx)
            {
                oProcessingStatus.ProcessingStatus = CProcessingStatus.Status.ERROR;
                oProcessingStatus.ProcessingMessage = oEx.StackTrace;
                oProcessingStatus.Exception = oEx;
            }
            return oProcessingStatus;
        }

        /// <summary>
        /// Save the application errors.
        /// </summary>
        /// <param name="xiException"></param>
        /// <param name="xifunction"></param>
        /// <param name="ximodule"></param>
        /// <returns></returns>
        public static CProcessingStatus SaveError(Exception xiException, string xifunction, string ximodule)
        {
            CProcessingStatus oProcessingStatus = new CProcessingStatus();
            try
            {
                // A null exception or message returns the default status and nothing is written.
                if (xiException == null || xiException.Message == null) return oProcessingStatus;
                foreach (string sErrorMessage in errorMessages)
                {
                    if (xiException.Message.Contains(sErrorMessage))
                    {
                        return oProcessingStatus;
                    }
                }
                StringBuilder sbWhere = new StringBuilder();
                COleDbHelper db = null;

                sbWhere.Append(string.Format("{0} = '{1}'", Column_ModuleName, escapeText(ximodule)));
                sbWhere.Append(" AND ");
                sbWhere.Append(string.Format("{0} = '{1}'", Column_FunctionName, escapeText(xifunction)));
                sbWhere.Append(" AND ");
                // Performs the same quote doubling as escapeText, done inline; the message is
                // known to be non-null from the check above.
                sbWhere.Append(string.Format("{0} = '{1}'", Column_Message, xiException.Message.Replace("'", "''")));

                StringBuilder sbSelect = new StringBuilder();

                EWSEntity eWSEntity = new EWSEntity();
                sbSelect = null;
                sbSelect = new StringBuilder();
                sbSelect.Append(CCMDAL.EWSDAL.getSelectQuery(sbWhere.ToString()));
                db = new COleDbHelper();
                DataSet ds = db.ExecuteDataset(sbSelect.ToString());
                oProcessingStatus = createEntity(ds, eWSEntity);
                db = null;
                // Follows the same find-then-increment-or-insert flow as the string overload,
                // keyed only on the exception's Message; the stack trace and exception type are
                // not stored.
                if (eWSEntity.EWSID > 0)
                {
                    //If already exist and Occur Again .......
                    eWSEntity.EWSNO = (eWSEntity.EWSNO + 1);
                    string[] columnsToUpdate = new string[1];
                    columnsToUpdate[0] = EWSDAL.Column_EWSNo;
                    string condition = string.Format("{0} = {1}", EWSDAL.Column_EWSId, eWSEntity.EWSID);
                    CCMDAL.EWSDAL.update(eWSEntity, condition, columnsToUpdate);

                    //Insert the notification
                    InsertEWSForSync(Convert.ToString(eWSEntity.EWSID));
                }
                else
                {
                    EWSEntity eWSEntityNew = new EWSEntity();
                    eWSEntityNew.FunctionName = xifunction;
                    eWSEntityNew.ModuleName = ximodule;
                    eWSEntityNew.EWSNO = 0;
                    eWSEntityNew.Message = xiException.Message;
                    string queryint = "Select @@Identity";
                    sbSelect = null;
                    sbSelect = new StringBuilder();
                    sbSelect.Append(CCMDAL.EWSDAL.getInsertQuery(eWSEntityNew));
                    db = new COleDbHelper();
                    int integerValue = db.ExecuteQueryWithIdentity(sbSelect.ToString(), queryint);
                    db = null;

                    //Insert the notification
                    InsertEWSForSync(Convert.ToString(integerValue));
                }
            }
            catch (Exception oEx)
            {
                oProcessingStatus.ProcessingStatus = CProcessingStatus.Status.ERROR;
                oProcessingStatus.ProcessingMessage = oEx.StackTrace;
                oProcessingStatus.Exception = oEx;
            }
            return oProcessingStatus;
        }

        /// <summary>
        /// Add the notification for the sync
        /// </summary>
        /// <param name="xiSystemObjectID"></param>
        private static void InsertEWSForSync(string xiSystemObjectID)
        {
            //Insert the notification
            SystemObjectSync sSOSync = new SystemObjectSync();
            // Both timestamps take the current time at the moment of queuing.
            sSOSync.Active = true;
            sSOSync.CreationDt = DateTime.Now;
            sSOSync.SumitDt = DateTime.Now;
            // This fixed value is sent unchanged for every record queued from this class, whether
            // the error row was updated or inserted.
            sSOSync.ServiceRequstID = 104;
            // Receives the tEWS row ID as text: either the existing row's ID or the identity
            // returned by the insert.
            sSOSync.SystemObjectID = xiSystemObjectID;
            //Insert the same
            SystemObjectSyncDAL.Insert(sSOSync);
        }
    }
}

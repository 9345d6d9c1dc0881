using System;
using System.Linq;
using System.Text;
using System.Data;
using CCMEntities;
using GaldaRio;
using GaldaRio.DataType;
using GaldaRio.Data;
using CCMDAL;
using CCMService.ValueTypeClasses;
using CCMService.LiveServer;
using System.Collections;

namespace CCMBusiness
{
    /// <summary>
    /// EWS Business class
    /// </summary>	
    public static class EWSBO
    {
        #region Variable(s)

        #region General Variable(s)
        /// <summary>
        /// <para>Name      : TableName is the property which gets the table name</para>
        /// <para>Request   : Always</para>
        /// </summary>
        /// <DependentObjects>
        /// tEWS Table
        /// </DependentObjects>
        /// <returns>
        /// Table Name
        /// </returns>
        public const string TableName = "tEWS";

        #endregion

        #region Column(s) Name
        /// <summary>
        /// Column_EWSId 
        /// </summary>
        public const string Column_EWSId = "EWSId";

        /// <summary>
        /// Column_EWSNo 
        /// </summary>
        public const string Column_EWSNo = "EWSNo";

        /// <summary>
        /// Column_ModuleName 
        /// </summary>
        public const string Column_ModuleName = "ModuleName";

        /// <summary>
        /// Column_FunctionName 
        /// </summary>
        public const string Column_FunctionName = "FunctionName";

        /// <summary>
        /// Column_Message 
        /// </summary>
        public const string Column_Message = "Message";

        /// <summary>
        /// Column_SubmitDt 
        /// </summary>
        public const string Column_SubmitDate = "SubmitDt";
        #endregion
        #endregion

        #region Method(s)

        #region General Method(s)

        /// <summary>
        /// Used to clear all public properties of class
        /// </summary>
        /// <DependentObjects>
        /// public properties of class
        /// </DependentObjects>
        /// <param name="xiEWS"></param>
        /// <returns>
        /// void
        /// </returns>
        /// <purpose>
        /// Assign default values
        /// </purpose>
        public static void clear(EWSEntity xiEWS)
        {
            initialization(xiEWS);
        }


        #region Update Method(s)
        /// <summary>
        /// Used to save/modify record(s) in tEWS
        /// </summary>
        /// <DependentObjects>
        /// tEWS
        /// </DependentObjects>
        /// <param name="xiEWS">EWS Entity</param>
        /// <param name="xiCondition">Condition of Update query</param>
        /// <param name="xiColumnsToUpdate">Columns to update</param>
        /// <returns>
        /// <para>
        /// Returns CProcessingStatus with following values
        /// 0 Success
        /// 1 Failure 
        /// 2 Warning
        /// 3 ApplicationFailure
        /// 4 TemporaryFailure
        /// 5 DBFailure
        /// </para>
        /// </returns>
        /// <purpose>
        /// This code segment executes update query in tEWS.
        /// when done it will return a status with the value
        /// of 0. If there is an exception, it will return 1, and
        /// user message.
        /// </purpose>
        public static GaldaRio.CProcessingStatus update(EWSEntity xiEWS, string xiCondition, params string[] xiColumnsToUpdate)
        {
            // Any failure while building or running the query is caught and returned as Failure,
            // with the stack trace as message. The method never throws.
            CProcessingStatus status = new CProcessingStatus(CProcessingStatus.Status.Success);
            try
            {
                StringBuilder strbSQLCmd = new StringBuilder();

                strbSQLCmd.Append(getUpdateQuery(xiEWS, xiCondition, xiColumnsToUpdate));
                COleDbHelper ed = new COleDbHelper();
                ed.ExecuteQuery(strbSQLCmd.ToString());
                ed = null;

            }
            catch (Exception ex)
            {
                status.ProcessingStatus = CProcessingStatus.Status.Failure;
                // ProcessingMessage carries the stack trace, not ex.Message.
                status.ProcessingMessage = ex.StackTrace;
                status.Exception = ex;
            }
            return status;
        }
        #endregion

        #region Create Entity Method(s)
        /// <summary>
        /// Used to populate entity data by data set
        /// </summary>
        /// <DependentObjects>
        /// Data set
        /// Linked Table(s)/View(s)
        /// </DependentObjects>
        /// <param name="xiResultSet">Data set</param>
        /// <param name="xiEWS">EWS Entity</param>
        /// <returns>
        /// <para>
        /// Returns CProcessingStatus with following values
        /// 0 Success
        /// 1 Failure 
        /// 2 Warning
        /// 3 ApplicationFailure
        /// 4 TemporaryFailure
        /// 5 DBFailure
        /// </para>
        /// </returns>
        /// <purpose>
        /// This code segment executes populate entity 
        /// data and return data.
        /// when done it will return a status with the value
        /// of 0. If there is an exception, it will return 1, and
        /// user message.
        /// </purpose>
        public static CProcessingStatus createEntity(DataSet xiResultSet, EWSEntity xiEWS)
        {
            CProcessingStatus status = new CProcessingStatus(CProcessingStatus.Status.Success);
            try
            {
                // An empty or missing result leaves the entity untouched and still returns
                // Success. Callers detect "not found" through EWSID.
                if (CDBUtils.datasetHasRows(xiResultSet))
                {
                    // Only the first row is used. If several rows match, the others are ignored.
                    status = createEntity(xiResultSet.Tables[0].Rows[0], xiEWS);
                }

            }
            catch (Exception ex)
            {
                status.ProcessingStatus = CProcessingStatus.Status.Failure;
                status.ProcessingMessage = ex.StackTrace;
                status.Exception = ex;
            }
            return status;
        }

        /// <summary>
        /// Used to populate entity data by data row
        /// </summary>
        /// <DependentObjects>
        /// Data Row
        /// Linked Table(s)/View(s)
        /// </DependentObjects>
        /// <param name="xidrRow">Data row</param>
        /// <param name="xiEWS">EWS Entity</param>
        /// <returns>
        /// <para>
        /// Returns CProcessingStatus with following values
        /// 0 Success
        /// 1 Failure 
        /// 2 Warning
        /// 3 ApplicationFailure
        /// 4 TemporaryFailure
        /// 5 DBFailure
        /// </para>
        /// </returns>
        /// <purpose>
        /// This code segment executes populate entity 
        /// data and return data.
        /// when done it will return a status with the value
        /// of 0. If there is an exception, it will return 1, and
        /// user message.
        /// </purpose>
        public static CProcessingStatus createEntity(DataRow xidrRow, EWSEntity xiEWS)
        {
            CProcessingStatus status = new CProcessingStatus(CProcessingStatus.Status.Success);
            try
            {
                xiEWS.EWSID = (int)CDBUtils.convertDBTo(xidrRow[Column_EWSId], CDBUtils.DataType.Integer);
                xiEWS.EWSNO = (int)CDBUtils.convertDBTo(xidrRow[Column_EWSNo], CDBUtils.DataType.Integer);
                xiEWS.ModuleName = (string)CDBUtils.convertDBTo(xidrRow[Column_ModuleName], CDBUtils.DataType.Text);
                xiEWS.FunctionName = (string)CDBUtils.convertDBTo(xidrRow[Column_FunctionName], CDBUtils.DataType.Text);
                xiEWS.Message = (string)CDBUtils.convertDBTo(xidrRow[Column_Message], CDBUtils.DataType.Text);
                xiEWS.SubmitDt = (DateTime)CDBUtils.convertDBTo(xidrRow[Column_SubmitDate], CDBUtils.DataType.DateTime);

                // PrimaryKey mirrors EWSID, so it must be set after EWSID is read.
                xiEWS.PrimaryKey = xiEWS.EWSID;

            }
            catch (Exception ex)
            {
                status.ProcessingStatus = CProcessingStatus.Status.Failure;
                status.ProcessingMessage = ex.StackTrace;
                status.Exception = ex;
            }
            return status;
        }
        #endregion

        #region Get Query(ies) Method(s)

        /// <summary>
        /// Used to get insert query for tEWS
        /// </summary>
        /// <DependentObjects>
        /// tEWS
        /// </DependentObjects>
        /// <param name="xiEWS">EWS Entity</param>
        /// <returns>
        /// Command to execute
        /// </returns>
        /// <purpose>
        /// This code segment gets insert query for tEWS
        /// </purpose>
        public static string getInsertQuery(EWSEntity xiEWS)
        {
            StringBuilder strbSQLCmd = new StringBuilder();

            strbSQLCmd.Append("INSERT INTO ");
            strbSQLCmd.Append(TableName);
            strbSQLCmd.Append("(");
            // EWSId is left out because the database generates it. SaveError reads it back through
            // @@Identity.
            strbSQLCmd.Append(string.Format("{0}", Column_EWSNo));
            strbSQLCmd.Append(string.Format(",{0}", Column_ModuleName));
            strbSQLCmd.Append(string.Format(",{0}", Column_FunctionName));
            strbSQLCmd.Append(string.Format(",{0}", Column_Message));
            strbSQLCmd.Append(string.Format(",{0}", Column_SubmitDate));
            strbSQLCmd.Append(")");
            strbSQLCmd.Append("VALUES");
            strbSQLCmd.Append("(");
            strbSQLCmd.Append(string.Format("{0}", CDBUtils.convertIntegerToDBString(xiEWS.EWSNO)));
            strbSQLCmd.Append(string.Format(",{0}", CDBUtils.convertTextToDBString(xiEWS.ModuleName)));
            strbSQLCmd.Append(string.Format(",{0}", CDBUtils.convertTextToDBString(xiEWS.FunctionName)));
            strbSQLCmd.Append(string.Format(",{0}", CDBUtils.convertTextToDBString(xiEWS.Message)));
            // SubmitDt is always the local time of building the query. Any SubmitDt on the entity
            // is ignored.
            strbSQLCmd.Append(string.Format(",{0}", CDBUtils.convertDateToDBString(DateTime.Now)));
            strbSQLCmd.Append(")");

            return strbSQLCmd.ToString();
        }

        /// <summary>
        /// Used to get update query
        /// </summary>
        /// <DependentObjects>
        /// <para>tEWS</para>
        /// </DependentObjects>
        /// <param name="xiEWS">EWS Entity</param>
        /// <param name="xiCondition">Condition of Update query</param>
        /// <returns>
        /// Update Query
        /// </returns>
        /// <purpose>
        /// This code segment gets update query for tEWS
        /// </purpose>
        public static string getUpdateQuery(EWSEntity xiEWS, string xiCondition)
        {
            StringBuilder strbSQLCmd = new StringBuilder();

            strbSQLCmd.Append(" UPDATE ");
            strbSQLCmd.Append(TableName);
            strbSQLCmd.Append(" SET ");

            strbSQLCmd.Append(string.Format("   {0} = {1} ", Column_EWSNo, CDBUtils.convertIntegerToDBString(xiEWS.EWSNO)));
            strbSQLCmd.Append(string.Format(" , {0} = {1} ", Column_ModuleName, CDBUtils.convertTextToDBString(xiEWS.ModuleName)));
            strbSQLCmd.Append(string.Format(" , {0} = {1} ", Column_FunctionName, CDBUtils.convertTextToDBString(xiEWS.FunctionName)));
            strbSQLCmd.Append(string.Format(" , {0} = {1} ", Column_Message, CDBUtils.convertTextToDBString(xiEWS.Message)));
            // Unlike the insert, this writes the entity's own SubmitDt. A cleared entity would
            // write DateTime.MinValue.
            strbSQLCmd.Append(string.Format(" , {0} = {1}", Column_SubmitDate, CDBUtils.convertDateToDBString(xiEWS.SubmitDt)));

            // Without a usable condition this statement updates every row in the table.
            if (!StringUtils.isNullOrEmpty(xiCondition, true))
            {
                // If condition is specified and it is not empty or null or whitespace
                strbSQLCmd.Append(" WHERE ");
                strbSQLCmd.Append(xiCondition);
            }

            return strbSQLCmd.ToString();
        }

        /// <summary>
        /// Used to get update query
        /// </summary>
        /// <DependentObjects>
        /// <para>tEWS</para>
        /// </DependentObjects>
        /// <param name="xiEWS">EWS Entity</param>
        /// <param name="xiCondition">Condition of Update query</param>
        /// <param name="xiColumnsToUpdate">Columns to update</param>
        /// <returns>
        /// Update Query
        /// </returns>
        /// <purpose>
        /// This code segment gets update query for tEWS
        /// </purpose>
        public static string getUpdateQuery(EWSEntity xiEWS, string xiCondition, params string[] xiColumnsToUpdate)
        {
            string strColsToUpdate = null;
            StringBuilder strbSQLCmd = new StringBuilder();
            String seperator = null;

            // An empty column list falls back to the overload that sets every column.
            if (xiColumnsToUpdate.Length == 0)
            {
                // If no column is specified then call the simple update without column names
                strbSQLCmd.Append(getUpdateQuery(xiEWS, xiCondition));
            }
            else
            {
                // A column is set when its name occurs anywhere in the comma-joined list. Matching
                // is by substring, not by exact list entry.
                strColsToUpdate = string.Join(",", xiColumnsToUpdate);

                strbSQLCmd.Append(" UPDATE ");
                strbSQLCmd.Append(TableName);
                strbSQLCmd.Append(" SET ");

                // The Length == 0 test cannot be true inside this branch. Inclusion rests on the
                // Contains test alone.
                if (xiColumnsToUpdate.Length == 0 || strColsToUpdate.Contains(Column_EWSNo))
                {
                    strbSQLCmd.Append(string.Format(" {0} {1} = {2}  ", seperator, Column_EWSNo, CDBUtils.convertIntegerToDBString(xiEWS.EWSNO)));
                    // The separator is set after the first column written, so a comma goes before
                    // every later column and never before the first.
                    seperator = " , ";
                }
                if (xiColumnsToUpdate.Length == 0 || strColsToUpdate.Contains(Column_ModuleName))
                {
                    strbSQLCmd.Append(string.Format(" {0} {1} = {2}  ", seperator, Column_ModuleName, CDBUtils.convertTextToDBString(xiEWS.ModuleName)));
                    seperator = " , ";
                }
                if (xiColumnsToUpdate.Length == 0 || strColsToUpdate.Contains(Column_FunctionName))
                {
                    strbSQLCmd.Append(string.Format(" {0} {1} = {2}  ", seperator, Column_FunctionName, CDBUtils.convertTextToDBString(xiEWS.FunctionName)));
                    seperator = " , ";
                }
                if (xiColumnsToUpdate.Length == 0 || strColsToUpdate.Contains(Column_Message))
                {
                    strbSQLCmd.Append(string.Format(" {0} {1} = {2}  ", seperator, Column_Message, CDBUtils.convertTextToDBString(xiEWS.Message)));
                    seperator = " , ";
                }
                if (xiColumnsToUpdate.Length == 0 || strColsToUpdate.Contains(Column_SubmitDate))
                {
                    strbSQLCmd.Append(string.Format(" {0} {1} = {2}  ", seperator, Column_SubmitDate, CDBUtils.convertDateToDBString(xiEWS.SubmitDt)));
                    seperator = " , ";
                }

                // A null, empty or whitespace condition produces an UPDATE with no WHERE, which
                // changes every row in tEWS.
                if (!UtilityClass.isNullOrEmpty(xiCondition, true))
                {
                    // If condition is specified and it is not empty or null or whitespace
                    strbSQLCmd.Append(" WHERE ");
                    strbSQLCmd.Append(xiCondition);
                }
            }

            return strbSQLCmd.ToString();
        }

        /// <summary>
        /// Used to get complete select query
        /// </summary>
        /// <DependentObjects>
        /// <para>tEWS</para>
        /// </DependentObjects>
        /// <returns>
        /// <para>
        /// Complete Query
        /// </para>
        /// </returns>
        /// <purpose>
        /// This code segment gets complete query for tEWS
        /// Created for backward compatibility
        /// </purpose>
        public static string getSelectQuery()
        {
            StringBuilder strbSQLCmd = new StringBuilder();
            try
            {
                // Column order is irrelevant to createEntity, which reads by name, but every name
                // it reads must be in this list.
                strbSQLCmd.Append(" SELECT ");
                strbSQLCmd.Append(Column_EWSId);
                strbSQLCmd.Append(", EWSNo");
                strbSQLCmd.Append(", ModuleName");
                strbSQLCmd.Append(", FunctionName");
                strbSQLCmd.Append(", Message");
                strbSQLCmd.Append(", SubmitDt");
                strbSQLCmd.Append("  FROM ");
                strbSQLCmd.Append(TableName);
            }
            catch (Exception e)
            {
                throw e;
            }

            return strbSQLCmd.ToString();
        }

        /// <summary>
        /// Used to get select query for tEWS with specified column(s) name
        /// </summary>
        /// <DependentObjects>
        /// <para>tEWS</para>
        /// </DependentObjects>
        /// <param name="xiCondition">Condition, NULL if No condition</param>
        /// <param name="xiColumnNames">Column(s) name</param>
        /// <returns>
        /// <para>
        /// Complete Query
        /// </para>
        /// </returns>
        /// <purpose>
        /// This code segment gets complete query for tEWS
        /// </purpose>
        public static string getSelectQuery(string xiCondition, params string[] xiColumnNames)
        {
            StringBuilder strbSQLCmd = new StringBuilder();

            if (xiColumnNames.Length == 0)
            {
                // No columns means the full column list, with the condition applied through
                // getSelectQuery(string).
                strbSQLCmd.Append(getSelectQuery(xiCondition));
            }
            else
            {
                strbSQLCmd.Append(" SELECT ");
                strbSQLCmd.Append(string.Join(" , ", xiColumnNames));
                strbSQLCmd.Append(" FROM ");
                strbSQLCmd.Append(TableName);

                if (!StringUtils.isNullOrEmpty(xiCondition, true))
                {
                    // If condition is specified and it is not empty or null or whitespace
                    strbSQLCmd.Append(" WHERE ");
                    strbSQLCmd.Append(xiCondition);
                }
            }

            return strbSQLCmd.ToString();
        }

        /// <summary>
        /// Used to get complete select query
        /// </summary>
        /// <DependentObjects>
        /// <para>tEWS</para>
        /// </DependentObjects>
        /// <param name="xiCondition">
        /// Condition, with AND, 
        /// It will add WHERE, Only condition
        /// is required with AND
        /// </param>
        /// <returns>
        /// <para>
        /// Complete Query
        /// </para>
        /// </returns>
        /// <purpose>
        /// This code segment gets complete query for tEWS
        /// </purpose>
        public static string getSelectQuery(string xiCondition)
        {
            StringBuilder strbSQLCmd = new StringBuilder();
            try
            {

                strbSQLCmd.Append(getSelectQuery());
                // Only null or empty is tested here. A whitespace-only condition still adds WHERE,
                // unlike the other overloads.
                if (!string.IsNullOrEmpty(xiCondition))
                {
                    strbSQLCmd.Append(" WHERE ");
                    strbSQLCmd.Append(xiCondition);
                }

            }
            catch (Exception e)
            {
                throw e;
            }

            return strbSQLCmd.ToString();
        }

        private static void initialization(EWSEntity xiEWS)
        {
           
            // int.MinValue marks "no value" for the ids, so the positive-id test in SaveError
            // reads a cleared entity as new.
            xiEWS.EWSID = int.MinValue;
            xiEWS.EWSNO = int.MinValue;
            xiEWS.ModuleName = string.Empty;
            xiEWS.FunctionName = string.Empty;
            xiEWS.Message = string.Empty;
            xiEWS.SubmitDt = DateTime.MinValue;
        }

        /// <summary>
        /// Doubles the single quotes of a text used inside a quoted SQL literal
        /// </summary>
        /// <param name="xiText">Text to escape</param>
        /// <returns>Escaped text, null if the text is null</returns>
        private static string escapeSqlText(string xiText)
        {
            // Doubling quotes only protects text placed inside single-quoted literals. Null passes
            // through as null.
            return xiText == null ? null : xiText.Replace("'", "''");
        }

            /// <summary>
        ///  Save Error
        /// </summary>
        /// <DependentObjects>
        /// tEws
        /// </DependentObjects>
        /// <param name="ximsg">Error message</param>
        /// <param name="xifunction">Function name</param>
        /// <param name="ximodule">Module name</param>
        /// <returns>
        /// <para>
        /// Returns CProcessingStatus with following values
        /// 0 Success
        /// 1 Failure 
        /// 2 Warning
        /// 3 ApplicationFailure
        /// 4 TemporaryFailure
        /// 5 DBFailure
        /// </para>
        /// </returns>
        /// <purpose>
        /// 1> Insert all system Errors in Application.
        /// 2> Check whether same Error exist if so update ews no else insert new ews.
        /// </purpose>
        public static CProcessingStatus SaveError(string ximsg, string xifunction, string ximodule)
        {
            CProcessingStatus status = new CProcessingStatus(CProcessingStatus.Status.Success);
            try
            {
                //This Code is done to avoid Network connection error and send Customer mail from store procedures.
                if (ximsg == null || (ApplicationSettingBO.isIndia==true && GaldaRio.ZalrodexConstants.EwsLogFlag==false))
                    return status;

                // Messages that contain any of the listed fragments are dropped and still report
                // Success. The match is a case-sensitive substring test, not equality.
                foreach (string errormessage in errorMessages)
                {
                    if (ximsg.Contains(errormessage))
                    {
                        return status;
                    }
                }

                StringBuilder strConditionSQLCmd = new StringBuilder();

                COleDbHelper ed = null;
                // Module and function are escaped by doubling single quotes before they go into
                // quoted literals. A null value gives an empty literal, so the lookup compares the
                // column with ''.
                strConditionSQLCmd.Append(string.Format("{0} = '{1}'", Column_ModuleName, escapeSqlText(ximodule)));
                strConditionSQLCmd.Append(" AND ");
                strConditionSQLCmd.Append(string.Format("{0} = '{1}'", Column_FunctionName, escapeSqlText(xifunction)));
                strConditionSQLCmd.Append(" AND ");
                strConditionSQLCmd.Append(string.Format("{0} = '{1}'", Column_Message, escapeSqlText(ximsg)));

                StringBuilder strbSQLCmd = new StringBuilder();
                EWSEntity entity = new EWSEntity();

                strbSQLCmd = new StringBuilder();
                strbSQLCmd.Append(getSelectQuery(strConditionSQLCmd.ToString()));

                ed = new COleDbHelper();
                DataSet dsResult = ed.ExecuteDataset(strbSQLCmd.ToString());
                status = createEntity(dsResult, entity);
                ed = null;

                // A row found by module, function and message means this error was saved before,
                // so its repeat counter goes up by one instead of a second row being added. A
                // missing row leaves EWSID at int.MinValue or zero, which takes the insert branch.
                if (entity.EWSID > 0)
                {
                    // The counter starts at 0 on insert, so EWSNo holds the number of repeats
                    // after the first. For example, a third occurrence reads 1 and writes 2.
                    entity.EWSNO = entity.EWSNO + 1;
                    // Only EWSNo is written, so the stored SubmitDt keeps the time of the first
                    // occurrence.
                    string[] columnsToUpdate = { Column_EWSNo };
                    string condition = string.Format("{0} = {1}", EWSBO.Column_EWSId, entity.EWSID);
                    // The returned status is not checked. The record is queued for sync even if
                    // this update fails.
                    update(entity, condition, columnsToUpdate);

                    // The existing row id is queued again, so every repeat produces one more sync
                    // entry for the same record.
                    InsertEWSForSync(Convert.ToString(entity.EWSID));

                }
                else
                {
                    EWSEntity ews = new EWSEntity();
                    ews.FunctionName = xifunction;
                    ews.ModuleName = ximodule;
                    ews.EWSNO = 0;
                    ews.Message = ximsg;

                    // The identity query must run on the same connection straight after the
                    // insert, because @@Identity is scoped to the connection.
                    // ExecuteQueryWithIdentity takes both statements for that reason.
                    string query = "Select @@Identity";
                    strbSQLCmd = null;
                    strbSQLCmd = new StringBuilder();
                    strbSQLCmd.Append(getInsertQuery(ews));
                    ed = new COleDbHelper();
                    // The new row id is what gets queued for sync. The id comes from the database,
                    // not from the entity.
                    int RowId = ed.ExecuteQueryWithIdentity(strbSQLCmd.ToString(), query);
                    ed = null;
                    InsertEWSForSync(Convert.ToString(RowId));
                }
            }
            catch (Exception ex)
            {
                status.ProcessingStatus = CProcessingStatus.Status.Failure;
                status.ProcessingMessage = ex.StackTrace;
                status.Exception = ex;
            }
            return status;
        }


        /// <summary>
        ///  Save Error
        /// </summary>
        /// <DependentObjects>
        /// tEws
        /// </DependentObjects>
        /// <param name="xiException">Error</param>
        /// <param name="xifunction">Function name</param>
        /// <param name="ximodule">Module name</param>
        /// <returns>
        /// <para>
        /// Returns CProcessingStatus with following values
        /// 0 Success
        /// 1 Failure 
        /// 2 Warning
        /// 3 ApplicationFailure
        /// 4 TemporaryFailure
        /// 5 DBFailure
        /// </para>
        /// </returns>
        /// <purpose>
        /// 1> Insert all system Errors in Application.
        /// 2> Check whether same Error exist if so update ews no else insert new ews.
        /// </purpose>
        public static CProcessingStatus SaveError(Exception xiException, string xifunction, string ximodule)
        {
            CProcessingStatus status = new CProcessingStatus(CProcessingStatus.Status.Success);
            try
            {
                //This Code is done to avoid Network connection error and send Customer mail from store procedures.
                if (xiException == null || xiException.Message == null || (ApplicationSettingBO.isIndia == true && GaldaRio.ZalrodexConstants.EwsLogFlag == false))
                    return status;

                foreach (string errormessage in errorMessages)
                {
                    if (xiException.Message.Contains(errormessage))
                    {
                        return status;
                    }
                }
                StringBuilder strConditionSQLCmd = new StringBuilder();

                COleDbHelper ed = null;

                strConditionSQLCmd.Append(string.Format("{0} = '{1}'", Column_ModuleName, escapeSqlText(ximodule)));
                strConditionSQLCmd.Append(" AND ");
                strConditionSQLCmd.Append(string.Format("{0} = '{1}'", Column_FunctionName, escapeSqlText(xifunction)));
                strConditionSQLCmd.Append(" AND ");
                // The message is escaped inline here. It is known to be non-null because of the
                // guard above.
                strConditionSQLCmd.Append(string.Format("{0} = '{1}'", Column_Message, xiException.Message.Replace("'", "''")));

                StringBuilder strbSQLCmd = new StringBuilder();
                EWSEntity entity = new EWSEntity();

                strbSQLCmd = null;
                strbSQLCmd = new StringBuilder();
                strbSQLCmd.Append(getSelectQuery(strConditionSQLCmd.ToString()));

                ed = new COleDbHelper();
                DataSet dsResult = ed.ExecuteDataset(strbSQLCmd.ToString());
                status = createEntity(dsResult, entity);
                ed = null;

                // Same rule as the string overload: a positive EWSID from the lookup means the
                // error already exists, and only its EWSNo counter is rewritten.
                if (entity.EWSID > 0)
                {
                    entity.EWSNO = entity.EWSNO + 1;
                    string[] columnsToUpdate = { Column_EWSNo };
                    string condition = string.Format("{0} = {1}", EWSBO.Column_EWSId, entity.EWSID);
                    update(entity, condition, columnsToUpdate);
                    InsertEWSForSync(Convert.ToString(entity.EWSID));
                }
                else
                {
                    EWSEntity ews = new EWSEntity();
                    ews.FunctionName = xifunction;
                    ews.ModuleName = ximodule;
                    ews.EWSNO = 0;
                    ews.Message = xiException.Message;

                    string query = "Select @@Identity";
                    strbSQLCmd = null;
                    strbSQLCmd = new StringBuilder();
                    strbSQLCmd.Append(getInsertQuery(ews));
                    ed = new COleDbHelper();
                    int RowId = ed.ExecuteQueryWithIdentity(strbSQLCmd.ToString(), query);
                    ed = null;
                    InsertEWSForSync(Convert.ToString(RowId));
                }
            }
            catch (Exception ex)
            {
                status.ProcessingStatus = CProcessingStatus.Status.Failure;
                status.ProcessingMessage = ex.StackTrace;
                status.Exception = ex;
            }
            return status;
        }

        /// <summary>
        ///  Save Error
        /// </summary>
        /// <DependentObjects>
        /// tEws
        /// </DependentObjects>
        /// <param name="xiMessages">Error message</param>
        /// <param name="xiFunction">Function name</param>
        /// <param name="xiModule">Module name</param>
        /// <returns>
        /// <para>
        /// Returns CProcessingStatus with following values
        /// 0 Success
        /// 1 Failure 
        /// 2 Warning
        /// 3 ApplicationFailure
        /// 4 TemporaryFailure
        /// 5 DBFailure
        /// </para>
        /// </returns>
        /// <purpose>
        /// 1> Send the error to the live server.
        /// 2> If sending fails, save the error locally.
        /// </purpose>
        public static CProcessingStatus RealTimeSaveError(string xiMessages, string xiFunction, string xiModule)
        {
            // One lock serialises all real-time sends. Background threads started by
            // RealTimeSaveErrorAsync therefore send one at a time.
            lock (lockObject)
            {
                CProcessingStatus status = new CProcessingStatus(CProcessingStatus.Status.Success);
                try
                {if (xiMessages == null || (ApplicationSettingBO.isIndia == true && GaldaRio.ZalrodexConstants.EwsLogFlag == false))
                        return status;

                    foreach (string errormessage in errorMessages)
                    {
                        if (xiMessages.Contains(errormessage))
                        {
                            return status;
                        }
                    }

                    string returnMessage = string.Empty;
                    EWSEntity ews = new EWSEntity();
                    ews.FunctionName = xiFunction;
                    ews.ModuleName = xiModule;
                    ews.EWSNO = 0;
                    ews.Message = xiMessages;
                    // Location and identity values come from ApplicationSettingBO at call time.
                    // Only message, module and function vary per error.
                    status=RealTimeSync.RealTimeEWS(
                                                        new EWSParameter
                                                            {
                                                                CafeCode = ApplicationSettingBO.CafeCode,
                                                                CafeKey = ApplicationSettingBO.CafeKey,
                                                                PID=ApplicationSettingBO.PID,
                                                                CityID=ApplicationSettingBO.CityID,
                                                                ServerID=ApplicationSettingBO.ServerID,
                                                                Message = ews.Message,
                                                                ModuleName=ews.ModuleName,
                                                                FunctionName=ews.FunctionName,
                                                            }
                                                        
                                                        , out returnMessage);
                    // The local save is a fallback. It runs only when the status is not Success
                    // and the server's reply message is also not "Success" (compared
                    // case-insensitively). Either one signalling success skips the local save.
                    if (status.ProcessingStatus != CProcessingStatus.Status.Success
                        && (string.Compare(returnMessage, "Success", true) != 0))
                    {
                        // The local save's own status is discarded. The caller receives the
                        // live-server status.
                        SaveError(xiMessages, xiFunction, xiModule);
                    }
                }
                catch (Exception ex)
                {
                    status.ProcessingStatus = CProcessingStatus.Status.Failure;
                    status.ProcessingMessage = ex.StackTrace;
                    status.Exception = ex;
                }
                return status;
            }
        }

        /// <summary>
        ///  Save Error
        /// </summary>
        /// <DependentObjects>
        /// tEws
        /// </DependentObjects>
        /// <param name="xiException">Error</param>
        /// <param name="xiFunction">Function name</param>
        /// <param name="xiModule">Module name</param>
        /// <returns>
        /// <para>
        /// Returns CProcessingStatus with following values
        /// 0 Success
        /// 1 Failure 
        /// 2 Warning
        /// 3 ApplicationFailure
        /// 4 TemporaryFailure
        /// 5 DBFailure
        /// </para>
        /// </returns>
        /// <purpose>
        /// 1> Send the error to the live server.
        /// 2> If sending fails, save the error locally.
        /// </purpose>
        public static CProcessingStatus RealTimeSaveError(Exception xiException, string xiFunction, string xiModule)
        {
            if (xiException != null)
                return RealTimeSaveError(xiException.Message, xiFunction, xiModule);
            else
                return RealTimeSaveError(string.Empty, xiFunction, xiModule);

        }

        /// <summary>
        /// This is used to save error aysn
        /// </summary>
        /// <param name="xiMessages"></param>
        /// <param name="xiFunction"></param>
        /// <param name="xiModule"></param>
        public static void RealTimeSaveErrorAsync(string xiMessages, string xiFunction, string xiModule)
        {
            // The order message, module, function must match the indexes read back in
            // RealTimeSaveErrorMonitorThread.
            ArrayList al = new ArrayList(3);
            al.Add(xiMessages);
            al.Add(xiModule);
            al.Add(xiFunction);

            System.Threading.Thread monitorThread = new System.Threading.Thread(RealTimeSaveErrorMonitorThread);
            // As a background thread it does not keep the process alive. An error queued just
            // before exit may never be sent.
            monitorThread.IsBackground = true;
            monitorThread.Start(al);
             
        }

        /// <summary>
        /// This is used to save error aysn
        /// </summary>
        /// <param name="xiException"></param>
        /// <param name="xiFunction"></param>
        /// <param name="xiModule"></param>
        public static void RealTimeSaveErrorAsync(System.Exception xiException, string xiFunction, string xiModule)
        {
            if (xiException != null)
                RealTimeSaveErrorAsync(xiException.Message, xiFunction, xiModule);
            else
                RealTimeSaveErrorAsync(string.Empty, xiFunction, xiModule);

        }

        /// <summary>
        /// This is used to save running thread error in EWS
        /// </summary>
        /// <param name="xiObject"></param>
        private static void RealTimeSaveErrorMonitorThread(Object xiObject)
        {
            // The half-second wait runs before the lock is taken, so the caller's own work
            // proceeds first.
            System.Threading.Thread.Sleep(500); //pause for 0.5 Second for sync
            ArrayList al = (ArrayList)xiObject;
           // The elements are read back from their stored indexes. Each is cast, so a null is
           // passed on as null.
           var status = RealTimeSaveError((string)al[0], (string)al[2], (string)al[1]);
        }

        /// <summary>
        /// This is used to Inserts all System Error in EWS
        /// </summary>
        /// <param name="xiSystemObjectID"></param>
        private static void InsertEWSForSync(string xiSystemObjectID)
        {
            // Sync entries are written only when isIndia is true and EwsLogFlag is true. In all
            // other cases saved errors stay local.
            if (ApplicationSettingBO.isIndia == true && GaldaRio.ZalrodexConstants.EwsLogFlag==true)
            {
                SystemObjectSyncBO.insert(
                    new SystemObjectSync
                    {
                        Active = true,
                        CreationDt = DateTime.Now,
                        SumitDt = DateTime.Now,
                        ServiceRequstID = 104,
                        SystemObjectID = xiSystemObjectID
                    }
                );
            }
        }

        #endregion
        #endregion
        #endregion
        #region

        /// <summary>
        /// It will Used to Locks CCMBusiness.EWSBO object
        /// For Real Time Save Error
        /// </summary>
        private static object lockObject = new object();  

        /// <summary>
        /// This variable will be used to do not 
        /// insert the error , if error message is 
        /// same as this message mentnioned in this
        /// variable
        /// </summary>
        /// <remarks>
        /// "System resource exceeded." is listed so that no auto mail is sent for it.
        /// "String was not recognized as a valid DateTime." is listed for manual order data upload.
        /// </remarks>
        private static string[] errorMessages = {"Thread was being aborted"
                                                    ,"The underlying connection was closed"
                                                    ,"Unable to connect to the remote server"
                                                    ,"Error while opening printer"
                                                    ,"The operation has timed out"
                                                    , "The remote server returned an error: (503) Server Unavailable"
                                                ,"The remote server returned an error: (404) Not Found"
                                                ,"The remote server returned an error: (403) Forbidden"
                                                ,"The remote name could not be resolved: 'www.zalrodex.com'"
                                                ,"The remote server returned an error: (502) Bad Gateway"
                                                ,"System resource exceeded."
                                                ,"String was not recognized as a valid DateTime."
                                                };
        #endregion
    }
}

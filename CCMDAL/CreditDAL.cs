/*
 * Builds SQL text for the tCredit table, runs it through COleDbHelper and returns the results
 * either as DataTables or copied into a CreditEntity. Each public method builds a query with the
 * private builders, runs it on a new helper and reports the outcome as a CProcessingStatus instead
 * of throwing. Any exception is logged and sets the status to Fail. Only Insert chains calls: it
 * inserts, gets the new identity, selects that row again and copies it back into the caller's
 * entity. Conditions arrive as SQL fragments and are placed after WHERE unchanged, and values are
 * formatted into the SQL text through the CDBUtils converters.
 */
using System;
using System.Text;
using System.Reflection;
using System.Data;
using GaldaRio;
using GaldaRio.Data;using GaldaRio.DataType;
using CCMEntities;

namespace CCMDAL
{
    /// <summary>
    /// Static and without state: every call builds its own query string and its own COleDbHelper,
    /// so nothing is kept between calls.
    /// </summary>
    public static class CreditDAL
    {
        #region Variables

        /// <summary>
        /// Will contain TableName.
        /// </summary>
        public const string TableName = "tCredit";

        /// <summary>
        /// Will contain Column CreditId From tableCredit.
        /// </summary>
        public const string Column_CreditId = "CreditId";

        /// <summary>
        /// Will contain Column InvoiceId From tableCredit
        /// </summary>
        public const string Column_InvoiceId = "InvoiceId";

        /// <summary>
        /// Will contain Column CustomerId FROM tableCredit
        /// </summary>
        public const string Column_CustomerId = "CustomerId";

        /// <summary>
        /// Will contain Column SessionId From tableCredit
        /// </summary>
        public const string Column_SessionId = "SessionId";

        /// <summary>
        /// Will contain Column CreditAmount from tableCredit.
        /// </summary>
        public const string Column_CreditAmount = "CreditAmount";

        /// <summary>
        /// Will containt Column InUId from tableCredit
        /// </summary>
        public const string Column_InUId = "InUId";

        /// <summary>
        /// Will contain Column OutUId From tableCredit.
        /// </summary>
        public const string Column_OutUId = "OutUId";

        /// <summary>
        /// Will Contain Column SubmitDt from tableCredit
        /// </summary>
        public const string Column_SubmitDt = "SubmitDt";

        /// <summary>
        /// Will contain Column Active from tableCredit.
        /// </summary>
        public const string Column_Active = "IsActive";
        #endregion Variables

        #region Queries
        /// <summary>
        /// Passed with the insert to ExecuteQueryWithIdentity, whose return value Insert uses as
        /// the CreditId of the new row.
        /// </summary>
        private const string QUERY_IDENTITY = "Select @@Identity";

        /// <summary>
        /// Will Contain Append Where Query 
        /// </summary>
        private const string QUERY_APPEND_WHERE = " {0} WHERE {1} ";

        /// <summary>
        /// Will Conatin SELECT Query.
        /// </summary>
        private const string QUERY_SELECT = " SELECT * FROM " + CreditDAL.TableName + " ";

        /// <summary>
        /// {0} receives a column list joined with COMMASEAPARATOR, e.g. CreditId , CreditAmount
        /// gives SELECT CreditId , CreditAmount FROM tCredit.
        /// </summary>
        private const string QUERY_COLUMN_SELECT = " SELECT {0} FROM " + CreditDAL.TableName + " ";

        /// <summary>
        /// Will contain INSERT Query.
        /// </summary>
        private const string QUERY_INSERT = "INSERT INTO " + CreditDAL.TableName +
                                            "(InvoiceId,CustomerId,SessionId,CreditAmount,InUId,OutUId,SubmitDt,IsActive) " +
                                            "VALUES ({0},{1},{2},{3},{4},{5},now(),{6})";
        /// <summary>
        /// Will contain Comma Seperator.
        /// </summary>
        private const string COMMASEAPARATOR = " , ";

        /// <summary>
        /// Will Contain UPDATE Query.
        /// </summary>
        private const string QUERY_UPDATE = " UPDATE " + CreditDAL.TableName + " SET ";

        /// <summary>
        /// Will Contain Format of tCredit TableColumn and Data
        /// </summary>
        private const string FORMAT_UPDATE = " {0} {1} = {2}  ";
        
        #endregion Queries

        #region Credit Report
        /// <summary>
        /// Will contain CreditReport
        /// </summary>
        private const string QUERY_CREDITREPORT = " SELECT CStr(Format$ ( tCredit.SubmitDt,\"{0}\")) AS [Date], tCredit.CreditId AS [CreditID], " +
                                                "tCredit.CustomerId AS [CustomerID], tCustomer.CustomerName AS [Name], " +
                                                "tCredit.CreditAmount AS [CreditAmount] " +
                                                "FROM tCustomer INNER JOIN tCredit ON  tCustomer.CustomerId = tCredit.CustomerId ";

        /// <summary>
        /// Will Contain ACTIVE CONDITION
        /// </summary>
        private const string QUERY_ACTIVECONDTION = " tCredit.IsActive = True ";

        /// <summary>
        /// Will Contain CreditOrderBy
        /// </summary>
        private const string QUERY_CREDITORDERBY = " ORDER BY tCredit.SubmitDt desc ";
        #endregion Credit Report

        #region GetInvoiceToReturn
        /// <summary>
        /// Will contains Credit To Return Query.
        /// </summary>
        private const string QUERYC2R_CREDITREPORT = "SELECT  tCredit.InvoiceId AS [InvoiceId], " +
                                                     " tCredit.CustomerId AS [CustomerID], " +
                                                     "tCredit.CreditAmount AS [CreditAmount], " +
                                                     "tInvoice.TotalAmount AS [TotalAmount] " +
                                                     "FROM tInvoice " +
                                                     "INNER JOIN tCredit ON  tInvoice.InvoiceId = tCredit.InvoiceId " +
                                                     "  WHERE  tCredit.CreditId={0}";
        #endregion GetInvoiceToReturn
        #region DataAccessLayer
        /// <summary>
        /// Will Insert tCredit Entity.
        /// </summary>
        /// <param name="xiCredit"></param>
        /// <returns></returns>
        public static CProcessingStatus Insert(CreditEntity xiCredit)
        {
            // Insert runs four steps in order: build the INSERT, run it together with
            // QUERY_IDENTITY to get the new CreditId, select that row again, and copy it into
            // xiCredit. Reading the row back is what fills PrimaryKey and the SubmitDt stamped by
            // now().
            CProcessingStatus status = new CProcessingStatus(CProcessingStatus.Status.Success);

            try
            {
                string insertQuery = GetInsertQuery(xiCredit);

                COleDbHelper dbHelper = new COleDbHelper();

                int newId = dbHelper.ExecuteQueryWithIdentity(insertQuery, QUERY_IDENTITY);
                // newId becomes the WHERE condition, e.g. 42 gives CreditId = 42, which selects
                // only the row just written.
                string condition = string.Format("{0} = {1}", CreditDAL.Column_CreditId, newId);

                string selectQuery = GetSelectQuery(condition);

                DataSet ds = dbHelper.ExecuteDataset(selectQuery);
                // The status from CreateEntity replaces the initial Success, so a failed
                // conversion of the reread row reports Fail even though the row was stored. If no
                // row comes back, xiCredit is left unchanged and the status stays Success.
                status = CreateEntity(ds, xiCredit);
            }
            catch (Exception ex)
            {
                // Any failure in building, running or rereading ends here; if only the reread
                // failed, the row already exists and the entity may be partly updated.
                status.ProcessingStatus = CProcessingStatus.Status.Fail;
                // Logs the class name, the method name and the exception message; the exception is
                // not rethrown, so callers must check the returned status.
                Log.ErrorLog(MethodInfo.GetCurrentMethod().ReflectedType.Name, MethodInfo.GetCurrentMethod().Name, ex.Message);
            }

            return status;
        }

        /// <summary>
        /// Will Update data in tCredit Entity.
        /// </summary>
        /// <param name="xiCredit"></param>
        /// <param name="xiCondition"></param>
        /// <param name="xiColumnsToUpdate"></param>
        /// <returns></returns>
        public static CProcessingStatus Update(CreditEntity xiCredit, string xiCondition, params string[] xiColumnsToUpdate)
        {
            CProcessingStatus status = new CProcessingStatus(CProcessingStatus.Status.Success);

            try
            {
                // xiCondition becomes the WHERE clause and xiColumnsToUpdate limits the SET list;
                // with no columns given, every mapped column except CreditId is written from
                // xiCredit.
                string updateQuery = GetUpdateQuery(xiCredit, xiCondition, xiColumnsToUpdate);

                COleDbHelper dbHelper = new COleDbHelper();
                // Nothing is read back, so xiCredit is not refreshed, and Success means only that
                // no exception occurred, not how many rows changed.
                dbHelper.ExecuteQuery(updateQuery);
            }
            catch (Exception ex)
            {
                status.ProcessingStatus = CProcessingStatus.Status.Fail;
                Log.ErrorLog(MethodInfo.GetCurrentMethod().ReflectedType.Name, MethodInfo.GetCurrentMethod().Name, ex.Message);
            }

            return status;
        }

        /// <summary>
        /// Will Select tCredit Entity From tCredit.
        /// </summary>
        /// <param name="xiCondition"></param>
        /// <param name="xidtResult"></param>
        /// <param name="xiColumnNames"></param>
        /// <returns></returns>
        public static CProcessingStatus SelectEntities(string xiCondition, out DataTable xidtResult, params string[] xiColumnNames)
        {
            CProcessingStatus status = new CProcessingStatus(CProcessingStatus.Status.Success);
            // Stays null unless the query completes, so on Fail the caller receives null rather
            // than an empty table.
            xidtResult = null;

            try
            {
                // An empty column list selects every column with SELECT *; a non-empty one selects
                // only the named columns, inserted into the SQL as written.
                string selectQuery = GetSelectQuery(xiCondition, xiColumnNames);

                COleDbHelper dbHelper = new COleDbHelper();
                xidtResult = dbHelper.ExecuteDataTable(selectQuery);
            }
            catch (Exception ex)
            {
                status.ProcessingStatus = CProcessingStatus.Status.Fail;
                Log.ErrorLog(MethodInfo.GetCurrentMethod().ReflectedType.Name, MethodInfo.GetCurrentMethod().Name, ex.Message);
            }

            return status;
        }

        /// <summary>
        /// Will Select Data for CreditReport.
        /// </summary>
        /// <param name="oDataTable"></param>
        /// <param name="xiCondition"></param>
        /// <returns></returns>
        public static CProcessingStatus GetDataForCreditReport(out DataTable oDataTable,string xiCondition)
        {
            CProcessingStatus status = new CProcessingStatus(CProcessingStatus.Status.Success);

            oDataTable = null;
            string SelectQuery = string.Empty;
            try
            {
                COleDbHelper dbHelper = new COleDbHelper();
                // The builder's status replaces the local one; the report query formats the date
                // with the short date pattern, keeps only active credits and sorts the newest
                // first.
                status = GetSelectQueryForCreditReport(out SelectQuery, xiCondition);

                // Each row carries Date as text, CreditID, CustomerID, the customer's Name from
                // tCustomer and CreditAmount; the inner join drops credits whose CustomerId has no
                // tCustomer row.
                oDataTable = dbHelper.ExecuteDataTable(SelectQuery);

            }
            catch (Exception ex)
            {
                status.ProcessingStatus = CProcessingStatus.Status.Fail;
                Log.ErrorLog(MethodInfo.GetCurrentMethod().ReflectedType.Name, MethodInfo.GetCurrentMethod().Name, ex.Message);
            }
            return status;
        }

        /// <summary>
        /// Returns the invoice side of one credit: its InvoiceId, CustomerID and CreditAmount next
        /// to the invoice's TotalAmount. Because of the inner join, a credit with no matching
        /// tInvoice row yields an empty table rather than a Fail status.
        /// </summary>
        public static CProcessingStatus GetFilteredDataForCredit(int xiCreditId,out DataTable xoDataTable)
        {
            CProcessingStatus status = new CProcessingStatus(CProcessingStatus.Status.Success);
            xoDataTable = null;
            try
            {
                // xiCreditId is an int, so it is formatted as a plain number, e.g. 7 gives WHERE
                // tCredit.CreditId=7.
                string query = string.Format(QUERYC2R_CREDITREPORT, xiCreditId);
                COleDbHelper dbHelper = new COleDbHelper();
                xoDataTable = dbHelper.ExecuteDataTable(query);
            }
            catch (Exception ex)
            {
                status.ProcessingStatus = CProcessingStatus.Status.Fail;
                Log.ErrorLog(MethodInfo.GetCurrentMethod().ReflectedType.Name, MethodInfo.GetCurrentMethod().Name, ex.Message);
            }

            return status;
        }
        #endregion DataAccessLayer

        #region Private Methods
        /// <summary>
        /// Uses only the first row of the first table and ignores any further rows. When
        /// CDBUtils.datasetHasRows reports no rows, xiCredit is left unchanged and the status is
        /// Success.
        /// </summary>
        private static CProcessingStatus CreateEntity(DataSet xidsResultSet, CreditEntity xiCredit)
        {
            CProcessingStatus status = new CProcessingStatus(CProcessingStatus.Status.Success);

            try
            {
                if (CDBUtils.datasetHasRows(xidsResultSet))
                {
                    status = CreateEntity(xidsResultSet.Tables[0].Rows[0], xiCredit);
                }
            }
            catch (Exception ex)
            {
                status.ProcessingStatus = CProcessingStatus.Status.Fail;
                Log.ErrorLog(MethodInfo.GetCurrentMethod().ReflectedType.Name, MethodInfo.GetCurrentMethod().Name, ex.Message);
            }

            return status;
        }

        /// <summary>
        /// Copies every tCredit column of the row into the caller's entity in place. Fields are
        /// assigned in the order shown, so if one conversion throws, the fields before it keep
        /// their new values and the rest, including PrimaryKey, keep their old ones.
        /// </summary>
        private static CProcessingStatus CreateEntity(DataRow xidrRow, CreditEntity xiCredit)
        {
            CProcessingStatus status = new CProcessingStatus(CProcessingStatus.Status.Success);

            try
            {
                // Integer columns are converted with CDBUtils.DataType.Tinyint and then unboxed to
                // int; the unboxing throws if convertDBTo returns anything other than a boxed int,
                // which makes the status Fail.
                xiCredit.InvoiceId = (int)CDBUtils.convertDBTo(xidrRow[CreditDAL.Column_InvoiceId], CDBUtils.DataType.Tinyint);
                xiCredit.SessionId = (int)CDBUtils.convertDBTo(xidrRow[CreditDAL.Column_SessionId], CDBUtils.DataType.Tinyint);
                xiCredit.CustomerId = (int)CDBUtils.convertDBTo(xidrRow[CreditDAL.Column_CustomerId], CDBUtils.DataType.Tinyint);
                xiCredit.CreditAmount = (double)CDBUtils.convertDBTo(xidrRow[CreditDAL.Column_CreditAmount], CDBUtils.DataType.Double);
                xiCredit.InUId = (int)CDBUtils.convertDBTo(xidrRow[CreditDAL.Column_InUId], CDBUtils.DataType.Tinyint);
                xiCredit.OutUId = (int)CDBUtils.convertDBTo(xidrRow[CreditDAL.Column_OutUId], CDBUtils.DataType.Tinyint);
                // After Insert this is the time set by now() in the INSERT statement, not the
                // value the caller put in the entity.
                xiCredit.SubmitDt = (DateTime)CDBUtils.convertDBTo(xidrRow[CreditDAL.Column_SubmitDt], CDBUtils.DataType.Date);
                xiCredit.Active = (bool)CDBUtils.convertDBTo(xidrRow[CreditDAL.Column_Active], CDBUtils.DataType.Bool);

                // The row's CreditId becomes the entity's PrimaryKey; this is the only place where
                // that key is filled from the database.
                xiCredit.PrimaryKey = (int)CDBUtils.convertDBTo(xidrRow[CreditDAL.Column_CreditId], CDBUtils.DataType.Tinyint);
            }
            catch (Exception ex)
            {
                status.ProcessingStatus = CProcessingStatus.Status.Fail;
                Log.ErrorLog(MethodInfo.GetCurrentMethod().ReflectedType.Name, MethodInfo.GetCurrentMethod().Name, ex.Message);
            }

            return status;
        }

        /// <summary>
        /// Fills the seven placeholders of QUERY_INSERT in column order: InvoiceId, CustomerId,
        /// SessionId, CreditAmount, InUId, OutUId, IsActive. CreditId is not listed, so the
        /// database assigns it, and SubmitDt is always now() whatever xiCredit.SubmitDt holds.
        /// </summary>
        private static string GetInsertQuery(CreditEntity xiCredit)
        {
            string QueryT = QUERY_INSERT;

            // Active is passed as a bool, so string.Format writes True or False into the VALUES
            // list.
            string Result = string.Format(QueryT, CDBUtils.convertIntegerToDBString(xiCredit.InvoiceId)
                                                , CDBUtils.convertIntegerToDBString(xiCredit.CustomerId)
                                                , CDBUtils.convertIntegerToDBString(xiCredit.SessionId)
                                                , CDBUtils.convertDoubleToDBString(xiCredit.CreditAmount)
                                                , CDBUtils.convertIntegerToDBString(xiCredit.InUId)
                                                , CDBUtils.convertIntegerToDBString(xiCredit.OutUId)
                                                , xiCredit.Active
                                                );
            return Result;
        }

        /// <summary>
        /// Builds UPDATE tCredit SET from the requested columns. Each chosen column adds one name =
        /// value pair, always in the fixed order of the if blocks below, not in the order the
        /// caller listed them.
        /// </summary>
        private static string GetUpdateQuery(CreditEntity xiCredit, string xiCondition, params string[] xiColumnsToUpdate)
        {
            string strCols = string.Empty;
            // Empty for the first pair and COMMASEAPARATOR after it, so commas fall only between
            // pairs.
            string seporator = string.Empty;

            if (xiColumnsToUpdate != null)
            {
                // The requested names are joined into one string and each column is then tested
                // with Contains, so a column is chosen when its name appears anywhere in that
                // string; names that match none of the eight columns add nothing.
                strCols = string.Join(CreditDAL.COMMASEAPARATOR, xiColumnsToUpdate);
            }

            // No list, or an empty one, means all eight columns are written from xiCredit.
            bool bUpdateAll = xiColumnsToUpdate == null || xiColumnsToUpdate.Length == 0;

            StringBuilder sbUpdateQuery = new StringBuilder();
            sbUpdateQuery.Append(CreditDAL.QUERY_UPDATE);

            // Example: columns CreditAmount and IsActive skip the first four blocks and give SET
            // CreditAmount = amount , IsActive = True, with the first pair taking the empty
            // separator.
            if (bUpdateAll || strCols.Contains(Column_InvoiceId))
            {
                sbUpdateQuery.Append(string.Format(FORMAT_UPDATE, seporator, Column_InvoiceId, CDBUtils.convertIntegerToDBString(xiCredit.InvoiceId)));
                seporator = COMMASEAPARATOR;
            }

            if (bUpdateAll || strCols.Contains(Column_CustomerId))
            {
                sbUpdateQuery.Append(string.Format(FORMAT_UPDATE, seporator, Column_CustomerId, CDBUtils.convertIntegerToDBString(xiCredit.CustomerId)));
                seporator = COMMASEAPARATOR;
            }

            if (bUpdateAll || strCols.Contains(Column_SessionId))
            {
                sbUpdateQuery.Append(string.Format(FORMAT_UPDATE, seporator, Column_SessionId, CDBUtils.convertIntegerToDBString(xiCredit.SessionId)));
                seporator = COMMASEAPARATOR;
            }

            if (bUpdateAll || strCols.Contains(Column_CreditAmount))
            {
                sbUpdateQuery.Append(string.Format(FORMAT_UPDATE, seporator, Column_CreditAmount, CDBUtils.convertDoubleToDBString(xiCredit.CreditAmount)));
                seporator = COMMASEAPARATOR;
            }

            if (bUpdateAll || strCols.Contains(Column_InUId))
            {
                sbUpdateQuery.Append(string.Format(FORMAT_UPDATE, seporator, Column_InUId, CDBUtils.convertIntegerToDBString(xiCredit.InUId)));
                seporator = COMMASEAPARATOR;
            }

            if (bUpdateAll || strCols.Contains(Column_OutUId))
            {
                sbUpdateQuery.Append(string.Format(FORMAT_UPDATE, seporator, Column_OutUId, CDBUtils.convertIntegerToDBString(xiCredit.OutUId)));
                seporator = COMMASEAPARATOR;
            }

            if (bUpdateAll || strCols.Contains(Column_SubmitDt))
            {
                // SubmitDt is written only here, from xiCredit.SubmitDt through
                // convertDateToDBString; Insert never takes it from the entity.
                sbUpdateQuery.Append(string.Format(FORMAT_UPDATE, seporator, Column_SubmitDt, CDBUtils.convertDateToDBString(xiCredit.SubmitDt)));
                seporator = COMMASEAPARATOR;
            }

            if (bUpdateAll || strCols.Contains(Column_Active))
            {
                // The bool is formatted directly, giving True or False in the SQL text.
                sbUpdateQuery.Append(string.Format(FORMAT_UPDATE, seporator, Column_Active, xiCredit.Active));
                seporator = COMMASEAPARATOR;
            }

            string query = sbUpdateQuery.ToString();
            // Without a condition no WHERE is added, and the statement applies to every row of
            // tCredit.
            if (false == UtilityClass.isNullOrEmpty(xiCondition, true))
            {
                query = string.Format(QUERY_APPEND_WHERE, query, xiCondition);
            }
            return query;
        }

        /// <summary>
        /// Column-list overload used by SelectEntities. An empty array falls back to the
        /// single-argument overload, which C# chooses for a call with one string because it needs
        /// no params expansion.
        /// </summary>
        private static string GetSelectQuery(string xiCondition, params string[] xiColumnNames)
        {
            if (xiColumnNames.Length == 0)
                return GetSelectQuery(xiCondition);

            string selectQuery = string.Format(QUERY_COLUMN_SELECT, string.Join(COMMASEAPARATOR, xiColumnNames));

            if (false == UtilityClass.isNullOrEmpty(xiCondition, true))
            {
                // With a condition the query becomes SELECT cols FROM tCredit WHERE condition.
                selectQuery = string.Format(QUERY_APPEND_WHERE, selectQuery, xiCondition);
            }

            return selectQuery;
        }

        /// <summary>
        /// Whole-row select used by Insert and by the fallback above. A null or empty condition
        /// returns SELECT * FROM tCredit with no WHERE; CreditId = 42 gives SELECT * FROM tCredit
        /// WHERE CreditId = 42.
        /// </summary>
        private static string GetSelectQuery(string xiCondition)
        {
            if (string.IsNullOrEmpty(xiCondition))
                return CreditDAL.QUERY_SELECT;
            else
                return string.Format(CreditDAL.QUERY_APPEND_WHERE, CreditDAL.QUERY_SELECT, xiCondition);
        }

        /// <summary>
        /// Will Get Select Query For Credit Report
        /// </summary>
        /// <param name="SelectQuery">Select Query</param>
        /// <param name="xiCondition">Where Condition</param>
        /// <returns></returns>
        private static CProcessingStatus GetSelectQueryForCreditReport(out string SelectQuery, string xiCondition)
        {
            // Returns the query text through SelectQuery and the outcome through the status;
            // SelectQuery stays empty if formatting fails.
            CProcessingStatus status = new CProcessingStatus(CProcessingStatus.Status.Success);
            SelectQuery = string.Empty;

            string FormatDate = ZalrodexConstants.ShortDateFormat;
            try
            {
                // {0} in QUERY_CREDITREPORT is the Format$ pattern, so Date comes back as text in
                // the ShortDateFormat layout rather than as a date value.
                SelectQuery = string.Format(QUERY_CREDITREPORT, FormatDate);
                if (false == StringUtils.isNullOrEmpty(xiCondition, true))
                {
                    // The caller's condition goes after WHERE and the active filter is joined to
                    // it with AND, e.g. tCredit.CustomerId = 5 gives WHERE tCredit.CustomerId = 5
                    // AND tCredit.IsActive = True. CustomerId exists in both joined tables, so
                    // conditions on it need a table prefix.
                    SelectQuery = string.Format(QUERY_APPEND_WHERE, SelectQuery, xiCondition);
                    SelectQuery = string.Format("{0} AND {1} ", SelectQuery, QUERY_ACTIVECONDTION);
                }
                else
                {
                    // Without a condition, all active credits are selected.
                    SelectQuery = string.Format(QUERY_APPEND_WHERE, SelectQuery, QUERY_ACTIVECONDTION);
                }
                // ORDER BY is appended last on both branches, so the newest SubmitDt comes first.
                SelectQuery = string.Format("{0} {1} ", SelectQuery, QUERY_CREDITORDERBY);
            }
            catch (Exception ex)
            {
                status.ProcessingStatus = CProcessingStatus.Status.Fail;
                Log.ErrorLog(MethodInfo.GetCurrentMethod().ReflectedType.Name, MethodInfo.GetCurrentMethod().Name, ex.Message);
            }
            
            return status;
        }

        #endregion Private Methods
    }
}

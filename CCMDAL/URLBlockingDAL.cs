/*
 * Builds SQL text for a URL blocking list, its type lookup table and a URL white list, and runs
 * that text through COleDbHelper. Each public method follows the same path: a private builder
 * turns an entity or a raw condition string into a query, a new COleDbHelper runs it, and the
 * outcome comes back as a CProcessingStatus. That status starts as Success and becomes Failure
 * only when an exception is caught and logged. Conditions are passed in as SQL text without the
 * WHERE keyword and are appended as given. No state is shared between calls apart from the
 * constant table, column and query strings, so calls need no particular order.
 */
#region NameSpaces
using System;
using System.Data;
using GaldaRio;
using GaldaRio.Data;
using CCMEntities;
using GaldaRio.DataType;
#endregion

    namespace CCMDAL
    {

        /// <summary>
        /// DATA ACCESS CLASS
        /// </summary>
        /// <SIGNATURE>
        /// 
        /// Public Methods: 
        /// 
        /// 
        /// public static CProcessingStatus Insert(URLBlockingEntity xiURLBlockingEntity)
        /// public static CProcessingStatus Delete(string xiCondition)
        /// public static CProcessingStatus InsertWhiteList(URLBlockingEntity xiURLBlockingEntity)
        /// public static CProcessingStatus DeleteWhiteList(string xiCondition)
        /// public static CProcessingStatus SelectEntities(string xiCondition, out DataTable xodtResult)
        /// public static CProcessingStatus SelectURLWhiteListEntities(string xiCondition, out DataSet xodsResult, params string[] xiColumnNames)
        /// public static CProcessingStatus GetMergedWhiteList(out DataTable xodtResult)
        /// private static string GetInsertQuery(URLBlockingEntity xiURLBlockingEntity)
        /// private static string GetDeleteQuery(string xiCondition)
        /// private static string GetSelectQuery(string xiCondition)        
        /// 
        /// 
        /// </SIGNATURE>
        /// 
        public static class URLBlockingDAL
        {
        		#region Static Variables

            // Table Name
            public const string TableName = "tURLBlockingList";

            // Columns of tURLBlockingList  Table
            public const string Column_UrlBlockingListId = "URLBlockingListId";
            /// <summary>
            /// These column name values match the column names written into the SELECT and INSERT
            /// strings below, so renaming a column means changing both the constant and the query
            /// text.
            /// </summary>
            public const string Column_URL = "URL";
            public const string Column_URLBlockingTypeId = "URLBlockingTypeId";
            public const string Column_Active = "Active";
            public const string Column_SubmitDt = "SubmitDt";
            /// <summary>
            /// Matches the alias of the literal 'O' column that the blocking list SELECT adds; this
            /// column exists only in query results, not as a stored column of tURLBlockingList.
            /// </summary>
            public const string Column_TempStatus = "Status";

            // Columns of tURLBlockingType Look up Table
            public const string TableName_Lookup = "tURLBlockingType";
            /// <summary>
            /// Holds the same text as Column_URLBlockingTypeId because it is the key the blocking
            /// list SELECT joins the two tables on.
            /// </summary>
            public const string Column_LookUp_URLBlockingTypeId = "URLBlockingTypeId";
            public const string Column_URLBlockingType = "URLBlockingType";


            // Table Name of whiteList table
            public const string TableName_URLWhiteList = "tURLWhiteList";

            // URLWhiteList Columns
            public const string Column_URLWhiteListId = "URLWhiteListId";
            /// <summary>
            /// The two white list domain columns are written separately by InsertWhiteList and
            /// folded into one URL column by GetMergedWhiteList.
            /// </summary>
            public const string Column_URLWhiteListCompanyDomain = "WhiteListCompanyDomain";
            public const string Column_URLWhiteListOtherDomain = "WhiteListOtherDomain";
          

            #region Queries

            // Query 
            private const string QUERY_IDENTITY = "Select @@Identity";
            /// <summary>
            /// Joins a complete statement and a condition. For example, " DELETE FROM
            /// tURLBlockingList " with "URL = 'x'" gives "  DELETE FROM tURLBlockingList  WHERE URL
            /// = 'x' ", and the padding spaces keep the pieces from running together.
            /// </summary>
            private const string QUERY_APPEND_WHERE = " {0} WHERE {1} ";

            //Queries for tURLBlockingList
            private const string QUERY_DELETE = " DELETE FROM tURLBlockingList ";
            /// <summary>
            /// GetInsertQuery fills the four placeholders in column order; URLBlockingListId is
            /// left out of the column list, so the database supplies it.
            /// </summary>
            private const string QUERY_INSERT_TURLBLOCKINGLIST
                = @"INSERT INTO tURLBlockingList(URL,URLBlockingTypeId,Active,SubmitDt) VALUES ({0},{1},{2},{3})";
            /// <summary>
            /// The inner join returns only list rows whose URLBlockingTypeId has a match in
            /// tURLBlockingType, and every row gets a constant Status of 'O'. GetSelectQuery
            /// appends any WHERE after the join, so a condition may qualify columns with either
            /// table name.
            /// </summary>
            private const string QUERY_SELECT_TURLBLOCKINGLIST
                = @"SELECT tURLBlockingList.URLBlockingListId, tURLBlockingList.URL, tURLBlockingList.URLBlockingTypeId, 
                                                               tURLBlockingType.URLBlockingType, tURLBlockingList.Active, tURLBlockingList.SubmitDt, 'O' as Status  
                                                               FROM tURLBlockingList INNER JOIN tURLBlockingType ON tURLBlockingList.URLBlockingTypeId = tURLBlockingType.URLBlockingTypeId";

            // Queries for tURLWhiteList
            private const string QUERY_SELECT_TURLWHITELIST = @" SELECT tURLWhiteList.URLWhiteListId, tURLWhiteList.WhiteListCompanyDomain, tURLWhiteList.WhiteListOtherDomain, tURLWhiteList.Active, tURLWhiteList.SubmitDt  FROM tURLWhiteList";

            /// <summary>
            /// GetInsertQueryWhiteList fills these placeholders in the same order as the column
            /// list, and URLWhiteListId is left for the database to supply.
            /// </summary>
            private const string QUERY_INSERT_TURLWHITELIST
            = @"INSERT INTO tURLWhiteList(WhiteListCompanyDomain,WhiteListOtherDomain,Active,SubmitDt) VALUES ({0},{1},{2},{3})";

            /// <summary>
            /// {0} receives the caller's column names joined with COMMASEAPARATOR, and they are
            /// placed into the statement unchanged.
            /// </summary>
            private const string QUERY_COLUMN_SELECT = " SELECT {0} FROM tURLWhiteList ";

            private const string QUERY_DELETE_WHITELIST = " DELETE FROM tURLWhiteList ";

            /// <summary>
            /// Separator passed to String.Join when building a column list; the columns
            /// URLWhiteListId and Active become "URLWhiteListId , Active".
            /// </summary>
            private const string COMMASEAPARATOR = " , ";

            #endregion

            #endregion

            #region Public Methods
            #region INSERT

            /// <summary>
            /// To insert Row in tURLBlockingList
            /// </summary>
            /// <param name="xiURLBlockingEntity"></param> 
            /// <returns>CProcessingStatus</returns>
            public static CProcessingStatus Insert(URLBlockingEntity xiURLBlockingEntity)
            {
                // Status starts as Success and only the catch block changes it, so a statement
                // that affects no rows still reports Success.
                CProcessingStatus lProcStatus = new CProcessingStatus(CProcessingStatus.Status.Success);
                try
                {
                    // Getting Query
                    string lInsertQuery = GetInsertQuery(xiURLBlockingEntity);
                    // Object of COleDbHelper
                    COleDbHelper lOleDbHelper = new COleDbHelper();
                    // Execution of query
                    lOleDbHelper.ExecuteQuery(lInsertQuery);

                }
                catch (Exception ex)
                {
                    // Any exception from building or running the query ends up here, including one
                    // caused by a null entity. The method never rethrows, so callers must check
                    // the returned status.
                    lProcStatus.ProcessingStatus = CProcessingStatus.Status.Failure;
                    // Logs the declaring class name and this method's name, both found through
                    // reflection, together with the exception message.
                    GaldaRio.Log.ErrorLog(System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex.Message);

                }
                return lProcStatus;
            }

            #endregion

            #region DELETE

            /// <summary>
            /// To Delete Row from tURLBlockingList
            /// </summary>
            /// <param name="xiCondition"></param>
            /// <returns>CProcessingStatus</returns>
            public static CProcessingStatus Delete(string xiCondition)
            {
                // GetDeleteQuery adds no WHERE when the condition is empty, so a null or empty
                // condition deletes every row in tURLBlockingList; the status is Success unless
                // execution throws.
                CProcessingStatus lProcStatus = new CProcessingStatus(CProcessingStatus.Status.Success);
                try
                {
                    // Getting Query
                    string lDeleteQuery = GetDeleteQuery(xiCondition);
                    // Object of COleDbHelper
                    COleDbHelper lOleDbHelper = new COleDbHelper();
                    // Execution of query
                    lOleDbHelper.ExecuteQuery(lDeleteQuery);

                }
                catch (Exception ex)
                {
                    lProcStatus.ProcessingStatus = CProcessingStatus.Status.Failure;
                    GaldaRio.Log.ErrorLog(System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex.Message);
                }
                return lProcStatus;

            }

            #endregion

            #region INSERT - TURLWHITEFLIST
            /// <summary>
            /// To insert Row in tURLWhiteList
            /// </summary>
            /// <param name="xiURLBlockingEntity"></param> 
            /// <returns>CProcessingStatus</returns>
            public static CProcessingStatus InsertWhiteList(URLBlockingEntity xiURLBlockingEntity)
            {
                // This takes the same URLBlockingEntity type as Insert, but only the two white
                // list domain fields and Active are written; URL and URLBlockingTypeId are
                // ignored.
                CProcessingStatus lProcStatus = new CProcessingStatus(CProcessingStatus.Status.Success);
                try
                {
                    // Getting Query
                    string lInsertQuery = GetInsertQueryWhiteList(xiURLBlockingEntity);
                    // Object of COleDbHelper
                    COleDbHelper lOleDbHelper = new COleDbHelper();
                    // Execution of query
                    lOleDbHelper.ExecuteQuery(lInsertQuery);

                }
                catch (Exception ex)
                {
                    lProcStatus.ProcessingStatus = CProcessingStatus.Status.Failure;
                    GaldaRio.Log.ErrorLog(System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex.Message);

                }
                return lProcStatus;
            }
            #endregion

            #region DELETE - TURLWHITELIST

            /// <summary>
            ///  To Delete Row from tURLWhiteList
            /// </summary>
            /// <param name="xiCondition"></param>
            /// <returns></returns>
            public static CProcessingStatus DeleteWhiteList(string xiCondition)
            {
                // As with Delete, an empty condition leaves the statement without a WHERE clause
                // and removes every row of tURLWhiteList.
                CProcessingStatus lProcStatus = new CProcessingStatus(CProcessingStatus.Status.Success);
                try
                {
                    // Getting Query
                    string lDeleteQuery = GetDeleteQueryWhiteList(xiCondition);
                    // Object of COleDbHelper
                    COleDbHelper lOleDbHelper = new COleDbHelper();
                    // Execution of query
                    lOleDbHelper.ExecuteQuery(lDeleteQuery);

                }
                catch (Exception ex)
                {
                    lProcStatus.ProcessingStatus = CProcessingStatus.Status.Failure;
                    GaldaRio.Log.ErrorLog(System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex.Message);
                }
                return lProcStatus;

            }

            #endregion

            #region SELECT - TURLBLOCKING

            /// <summary>
            /// To Select Rows from tURLBlockingList matching the given condition
            /// </summary>
            /// <param name="xiCondition"></param>
            /// <param name="xodtResult"></param>
            /// <returns></returns>
            public static CProcessingStatus SelectEntities(string xiCondition, out DataTable xodtResult)
            {
                CProcessingStatus lProcStatus = new CProcessingStatus(CProcessingStatus.Status.Success);
                // The out parameter is set before the try so that it is assigned on every path;
                // after a failure the caller receives null rather than a partly filled table.
                xodtResult = null;
                try
                {
                    //Getting Query
                    string lSelectQuery = GetSelectQuery(xiCondition);

                    // Object of COleDbHelper
                    COleDbHelper lOleDbHelper = new COleDbHelper();
                    // The table has the joined columns of QUERY_SELECT_TURLBLOCKINGLIST, including
                    // the URLBlockingType text and the constant Status column.
                    xodtResult = lOleDbHelper.ExecuteDataTable(lSelectQuery);

                }
                catch (Exception ex)
                {
                    lProcStatus.ProcessingStatus = CProcessingStatus.Status.Failure;
                    GaldaRio.Log.ErrorLog(System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex.Message);
                }
                return lProcStatus;


            }
            #endregion

            #region SELECT - TURLWHITELIST

            /// <summary>
            /// To Select Rows from tURLWhiteList matching the given condition
            /// </summary>
            /// <param name="xiCondition"></param>
            /// <param name="xodsResult"></param>
            /// <param name="xiColumnNames"></param>
            /// <returns></returns>
            public static CProcessingStatus SelectURLWhiteListEntities(string xiCondition, out DataSet xodsResult, params string[] xiColumnNames)
            {
                CProcessingStatus lProcStatus = new CProcessingStatus(CProcessingStatus.Status.Success);
                // As in SelectEntities, the result stays null when building or running the query
                // throws.
                xodsResult = null;                
                try
                {
                    //Getting Query
                    string lSelectQuery = GetSelectQueryUrlWhiteList(xiCondition, xiColumnNames);
                    // Object of COleDbHelper
                    COleDbHelper lOleDbHelper = new COleDbHelper();
                    // When no column names are passed, the DataSet holds the fixed five white list
                    // columns; otherwise it holds only the requested columns, in the order given.
                    xodsResult = lOleDbHelper.ExecuteDataset(lSelectQuery);

                }
                catch (Exception ex)
                {
                    lProcStatus.ProcessingStatus = CProcessingStatus.Status.Failure;
                    GaldaRio.Log.ErrorLog(System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex.Message);
                }
                return lProcStatus;


            }
            #endregion
            #endregion

            #region Private Methods             

            #region QUERY - TURLBLOCKING

            /// <summary>
            /// To generate SELECT Query
            /// </summary>
            /// <param name="xiCondition"></param>
            /// <returns></returns>
            private static string GetSelectQuery(string xiCondition)
            {
                // A null or empty condition returns the base join query unchanged; any other text,
                // such as "tURLBlockingList.Active = True", is appended after WHERE.
                if (String.IsNullOrEmpty(xiCondition))
                    return QUERY_SELECT_TURLBLOCKINGLIST;
                else
                    return String.Format(QUERY_APPEND_WHERE, QUERY_SELECT_TURLBLOCKINGLIST, xiCondition);
            }


            /// <summary>
            /// To generate INSERT Query
            /// </summary>
            /// <param name="xiURLBlockingEntity"></param>
            /// <returns></returns>
            private static string GetInsertQuery(URLBlockingEntity xiURLBlockingEntity)
            {
                string lQuery = QUERY_INSERT_TURLBLOCKINGLIST;

                // SubmitDt is always the local time at which the query is built and never comes
                // from the entity. URL, the type id and the date pass through the CDBUtils
                // converters, while Active is inserted as String.Format renders it.
                string lInsertQuery = String.Format(lQuery, CDBUtils.convertTextToDBString(xiURLBlockingEntity.URL),
                    CDBUtils.convertIntegerToDBString(xiURLBlockingEntity.URLBlockingTypeId),
                      xiURLBlockingEntity.Active, CDBUtils.convertDateToDBString(System.DateTime.Now));
                
                return lInsertQuery;
            }


            /// <summary>
            /// To Generate DELETE Query
            /// </summary>
            /// <param name="xiCondition"></param>
            /// <returns></returns>
            private static string GetDeleteQuery(string xiCondition)
            {
                string lDeleteQuery = QUERY_DELETE;
                // The statement gets a WHERE clause only when StringUtils.isNullOrEmpty reports
                // the condition as not empty; otherwise it stays unconditional.
                if (!StringUtils.isNullOrEmpty(xiCondition, true))
                {
                    lDeleteQuery = String.Format(QUERY_APPEND_WHERE, lDeleteQuery, xiCondition);
                }
                return lDeleteQuery;
            }
            #endregion


            #region QUERY - TURLWHITELIST

            /// <summary>
            ///  To generate SELECT Query
            /// </summary>
            /// <param name="xiCondition"></param>
            /// <returns></returns>
            private static string GetSelectQueryUrlWhiteList(string xiCondition)
            {
                // Returns the fixed five-column white list query, filtered only when a condition
                // is given; the column overload falls back to this method when no columns are
                // requested.
                if (String.IsNullOrEmpty(xiCondition))
                    return QUERY_SELECT_TURLWHITELIST;
                else
                    return String.Format(QUERY_APPEND_WHERE, QUERY_SELECT_TURLWHITELIST, xiCondition);
            }

            private static string GetSelectQueryUrlWhiteList(string xiCondition, params string[] xiColumnNames)
            {
                string lSelectQueryUrlWhiteList;
                // A call with no column names passes an empty params array, not null, so Length is
                // 0. An explicitly passed null array throws here, and the caller's catch turns
                // that into Failure.
                if (xiColumnNames.Length == 0)
                {
                    // With one argument, this call binds to the single-parameter overload because
                    // C# prefers a normal-form match over an expanded params form, so it does not
                    // call itself again.
                    return GetSelectQueryUrlWhiteList(xiCondition);
                }
                // For example, the columns WhiteListCompanyDomain and Active give " SELECT
                // WhiteListCompanyDomain , Active FROM tURLWhiteList ".
                lSelectQueryUrlWhiteList = String.Format(QUERY_COLUMN_SELECT, String.Join(COMMASEAPARATOR, xiColumnNames));
                if (!StringUtils.isNullOrEmpty(xiCondition, true))
                {
                    // The chosen column list is kept, and only the condition is added. For
                    // example, the condition "Active = True" gives "  SELECT
                    // WhiteListCompanyDomain , Active FROM tURLWhiteList  WHERE Active = True ".
                    lSelectQueryUrlWhiteList = String.Format(QUERY_APPEND_WHERE, lSelectQueryUrlWhiteList, xiCondition);
                }
                return lSelectQueryUrlWhiteList;
    
            }
            /// <summary>
            /// To Generate INSERT Query
            /// </summary>
            /// <param name="xiURLBlockingEntity"></param>
            /// <returns></returns>
            private static string GetInsertQueryWhiteList(URLBlockingEntity xiURLBlockingEntity)
            {
                string lQuery = QUERY_INSERT_TURLWHITELIST;

                // Both domains go through convertTextToDBString. SubmitDt is again the time at
                // which the query is built, and Active is inserted as String.Format renders it.
                string lInsertQuery = String.Format(lQuery, CDBUtils.convertTextToDBString(xiURLBlockingEntity.WhiteListCompanyDomain),
                    CDBUtils.convertTextToDBString(xiURLBlockingEntity.WhiteListOtherDomain),
                      xiURLBlockingEntity.Active, CDBUtils.convertDateToDBString(System.DateTime.Now));

                return lInsertQuery;
            }
            /// <summary>
            ///  To generate DELETE Query
            /// </summary>
            /// <param name="xiCondition"></param>
            /// <returns></returns>
            private static string GetDeleteQueryWhiteList(string xiCondition)
            {
                string lDeleteQuery = QUERY_DELETE_WHITELIST;
                // The same emptiness check as GetDeleteQuery applies, so an empty condition gives
                // a delete of the whole white list table.
                if (!StringUtils.isNullOrEmpty(xiCondition, true))
                {
                    lDeleteQuery = String.Format(QUERY_APPEND_WHERE, lDeleteQuery, xiCondition);
                }
                return lDeleteQuery;
            }
            #endregion

            #endregion


             #region Query for tWhiteList find merged values 

            /// <summary>
            /// UNION folds both domain columns of active rows into a single URL column and drops
            /// duplicates, and null domains are excluded from each half. For the rows (a.com,
            /// b.com) and (a.com, null), the result is a.com and b.com, so a domain that appears in
            /// either column of several rows is returned once.
            /// </summary>
            private const string QUERY_SELECT_URLWHITELIST_SINGLECOLUMN = @"SELECT WhiteListCompanyDomain as URL from tURLWhiteList Where WhiteListCompanyDomain IS NOT NULL And Active = True
                                                                        UNION
                                                                        SELECT WhiteListOtherDomain as URL from tURLWhiteList Where WhiteListOtherDomain IS NOT NULL And Active = True";

            #endregion

            #region Method To Get Merged White list

            /// <summary>
            /// This method takes no condition because the merged query is fixed; the result table
            /// has a single URL column.
            /// </summary>
            public static CProcessingStatus GetMergedWhiteList(out DataTable xodtResult)
            {
                CProcessingStatus lProcStatus = new CProcessingStatus(CProcessingStatus.Status.Success);
                // Set before the try so that the out parameter is null if execution fails.
                xodtResult = null;
                try
                {
                    // Object of COleDbHelper
                    COleDbHelper lOleDbHelper = new COleDbHelper();
                    xodtResult = lOleDbHelper.ExecuteDataTable(QUERY_SELECT_URLWHITELIST_SINGLECOLUMN);

                }
                catch (Exception ex)
                {
                    lProcStatus.ProcessingStatus = CProcessingStatus.Status.Failure;
                    // Logging uses the same reflection-based class and method names as the other
                    // methods, and the exception is not rethrown.
                    GaldaRio.Log.ErrorLog(System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex.Message);
                }
                return lProcStatus;
            }
            #endregion


      }


        
 }

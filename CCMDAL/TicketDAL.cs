/*
 * Reads and writes ticket rows in tTicketDetail, usually joined to their plan in tMTicketPlan for
 * minutes, price and expiry. Every public method follows one pattern: build SQL text from
 * constants, entity values and a caller-supplied condition string, run it on a new COleDbHelper,
 * and turn any exception into a logged FAILURE status, or a zero count, instead of letting it
 * escape. Conditions are raw SQL predicates spliced in with string.Format, so callers must pass
 * text that is valid in the joined query. Insert and Update read the plan id and submit date
 * through a TicketPlanEntity cast of the ticket entity.
 */
#region USING DIRECTIVES

using System;
using System.Data;
using System.Reflection;
using System.Text;
using CCMEntities;
using GaldaRio;
using GaldaRio.Data;
using GaldaRio.DataType;

#endregion USING DIRECTIVES

namespace CCMDAL
{
    /// <summary>
    ///  To Manipulate Ticket Detail Table
    /// </summary>
    public static class TicketDAL
    {
        #region Private Constant

        /// <summary>
        ///  TicketDAL Insert Query
        /// </summary>
        private const string QUERY_INSERT = @"INSERT INTO tTicketDetail(TicketPlanID,TicketNumber,Pwd,ConsumedMinutes,Status,CustomerID,Discount,SubmitDt)
        VALUES({0},{1},{2},{3},{4},{5},{6},now())";

        /// <summary>
        /// TicketDAL Select Query
        /// </summary>
        private const string QUERY_SELECT = @"SELECT TicketDetailID, tTicketDetail.TicketPlanID, TicketNumber, Pwd, GrantedMinutes, ConsumedMinutes,
        ExpiryDate, PasswordRequired, Price, Status, CustomerID, Discount, tMTicketPlan.SubmitDt FROM tTicketDetail INNER JOIN tMTicketPlan ON 
        tMTicketPlan.TicketPlanID = tTicketDetail.TicketPlanID";

        /// <summary>
        /// Query for Selecting Specific Columns
        /// </summary>
        private const string QUERY_SELECT_COLOUMNS = @"SELECT {0} FROM tTicketDetail INNER JOIN tMTicketPlan ON tMTicketPlan.TicketPlanID = tTicketDetail.TicketPlanID";

        /// <summary>
        /// To Count the No.of Tickets
        /// </summary>
        private const string QUERY_SELECT_COUNT = @"SELECT COUNT(1) FROM tTicketDetail INNER JOIN tMTicketPlan ON tTicketDetail.TicketPlanID=tMTicketPlan.TicketPlanID";

        /// <summary>
        /// QUERY_APPEND_WHERE
        /// </summary>
        private const string QUERY_APPEND_WHERE = " WHERE {0} ";

        /// <summary>
        /// Update Query
        /// </summary>
        private const string QUERY_UPDATE = @" UPDATE tTicketDetail SET ";

        /// <summary>
        /// Seperator COMMA
        /// </summary>
        private const string COMMASEAPARATOR = " , ";

        /// <summary>
        /// FORMAT_UPDATE
        /// </summary>
        private const string FORMAT_UPDATE = @" {0} {1} = {2} ";

        /// <summary>
        /// Query to Mark Expired Tickets
        /// </summary>
        private const string QUERY_UPDATE_STATUS_EXPIRE = @"UPDATE tTicketDetail INNER JOIN tMTicketPlan ON tTicketDetail.TicketPlanID = tMTicketPlan.TicketPlanID 
        SET tTicketDetail.Status=4 WHERE  DateValue(tMTicketPlan.ExpiryDate) < DateValue(now()) AND tTicketDetail.Status IN (0,1,2)";

        /// <summary>
        /// Query to Get Ticket Details
        /// </summary>
        private const string QUERY_TICKET_DETAIL = @"SELECT TicketDetailID , TicketNumber , CustomerName , GrantedMinutes , Price , ExpiryDate , 
        ConsumedMinutes , tTicketDetail.SubmitDt, iif(tTicketDetail.Status IS NULL,0, CStr(tTicketDetail.Status)) as Status FROM 
        (tMTicketPlan INNER JOIN tTicketDetail ON tMTicketPlan.TicketPlanID = tTicketDetail.TicketPlanID) LEFT OUTER JOIN tCustomer 
        ON tCustomer.CustomerID = tTicketDetail.CustomerID WHERE tMTicketPlan.Active = True AND {0} ORDER BY Status";

        /// <summary>
        /// Query to Get Summary Report
        /// </summary>
        private const string QUERY_SUMMERY_REPORT = @"SELECT tMTicketPlan.GrantedMinutes,tMTicketPlan.Price,SUM(IIF(tTicketDetail.Status IS NULL OR 
        tTicketDetail.Status= 0, 1, 0 )) AS Printed,SUM( IIF(tTicketDetail.Status IS NULL OR tTicketDetail.Status= 1, 1, 0 )) AS Sold,
        SUM(IIF(tTicketDetail.Status IS NULL OR tTicketDetail.Status= 2, 1, 0 )) AS InUse,SUM( IIF(tTicketDetail.Status IS NULL OR 
        tTicketDetail.Status= 3, 1, 0 )) AS Used,SUM( IIF(tTicketDetail.Status IS NULL OR tTicketDetail.Status= 4, 1, 0 )) AS Expired,
        SUM(IIF(tTicketDetail.Status IS NULL OR tTicketDetail.Status= 5, 1, 0 )) AS Block,SUM(tTicketDetail.ConsumedMinutes) 
        AS ConsumedMinutes,SUM(tTicketDetail.Discount) AS Discount,Count (tTicketDetail.CustomerID)*Price AS AmountSold,
        Count(tTicketDetail.CustomerID)*GrantedMinutes AS TotalMins FROM tMTicketPlan INNER JOIN tTicketDetail ON 
        tMTicketPlan.TicketPlanID=tTicketDetail.TicketPlanID WHERE tMTicketPlan.Active=True AND {0} GROUP BY tMTicketPlan.GrantedMinutes,tMTicketPlan.Price";

        /// <summary>
        /// Query to Get History Report
        /// </summary>
        private const string QUERY_HISTORY_REPORT = @"SELECT tTicketDetail.TicketDetailID,tMTicketPlan.SubmitDt,tTicketDetail.TicketNumber,
tMTicketPlan.GrantedMinutes,tMTicketPlan.ExpiryDate,tMTicketPlan.Price,iif(tTicketDetail.Status IS NULL ,0,CStr(tTicketDetail.Status)) AS Status 
FROM tTicketDetail INNER JOIN tMTicketPlan ON tTicketDetail.TicketPlanID=tMTicketPlan.TicketPlanID WHERE tMTicketPlan.Active = True AND 
tTicketDetail.Status <> 6 AND {0}";

        #endregion Private Constant

        #region Public Constant

        /// <summary>
        /// Table Name
        /// </summary>
        public const string TableName = "tTicketDetail";

        /// <summary>
        /// Column Ticket  Detail ID
        /// </summary>
        public const string Column_TicketDetailID = "TicketDetailID";

        /// <summary>
        /// Column Ticket Plan ID
        /// </summary>
        public const string Column_TicketPlanID = "TicketPlanID";

        /// <summary>
        /// Column Ticket Number
        /// </summary>
        public const string Column_TicketNumber = "TicketNumber";

        /// <summary>
        /// Column Password
        /// </summary>
        public const string Column_Password = "Pwd";

        /// <summary>
        /// Column Price
        /// </summary>
        public const string Column_Price = "Price";

        /// <summary>
        /// Column Consumed Minutes
        /// </summary>
        public const string Column_ConsumedMinutes = "ConsumedMinutes";

        /// <summary>
        /// Column Status
        /// </summary>
        public const string Column_Status = "Status";

        /// <summary>
        /// Column Customer Id
        /// </summary>
        public const string Column_CustomerId = "CustomerID";

        /// <summary>
        /// Column Submit Date
        /// </summary>
        public const string Column_SubmitDt = "SubmitDt";

        /// <summary>
        /// Column Active
        /// </summary>
        public const string Column_Active = "Active";

        /// <summary>
        /// Column Discount
        /// </summary>
        public const string Column_Discount = "Discount";

        #endregion Public Constant

        #region Public Methods

        #region Insert

        /// <summary>
        /// To Insert Ticket Details
        /// </summary>
        /// <param name="xiTicketDetail">Ticket Details</param>
        /// <returns>Processing Status</returns>
        public static CProcessingStatus Insert(TicketDetailEntity xiTicketDetail)
        {
            // Starts as SUCCESS and is switched to FAILURE only in the catch, so a caller sees
            // SUCCESS whenever building and running the statement did not throw.
            CProcessingStatus loStatus = new CProcessingStatus(CProcessingStatus.Status.SUCCESS);
            try
            {
                // Built inside the try, so a failing cast or conversion in GetInsertQuery is also
                // reported as FAILURE.
                string lsQuery = GetInsertQuery(xiTicketDetail);
                COleDbHelper loDb = new COleDbHelper();
                // Runs the statement as a command; any value ExecuteQuery returns is not
                // inspected, so an insert is judged only by whether it threw.
                loDb.ExecuteQuery(lsQuery);
            }
            catch (Exception loEx)
            {
                loStatus.ProcessingStatus = CProcessingStatus.Status.FAILURE;
                // Logs under the class name and Insert; only the message is kept, not the stack
                // trace.
                Log.ErrorLog(MethodInfo.GetCurrentMethod().ReflectedType.Name, MethodInfo.GetCurrentMethod().Name, loEx.Message);
            }
            return loStatus;
        }

        #endregion Insert

        #region Update

        /// <summary>
        /// To Update Ticket Details
        /// </summary>
        /// <param name="xiTicketDetail">Ticket Details</param>
        /// <param name="xiCondition">Condition</param>
        /// <param name="xiColumnsToUpdate">Columns To Update</param>
        /// <returns>If Success Process Status Sucess</returns>
        public static CProcessingStatus Update(TicketDetailEntity xiTicketDetail, string xiCondition, params string[] xiColumnsToUpdate)
        {
            // Follows the same status pattern as Insert: the result is SUCCESS unless building or
            // running the UPDATE throws.
            CProcessingStatus loReturnStatus = new CProcessingStatus(CProcessingStatus.Status.SUCCESS);
            try
            {
                // When no column names are passed, GetUpdateQuery sets all five updatable columns;
                // an empty condition updates every row of tTicketDetail.
                string lsQuery = GetUpdateQuery(xiTicketDetail, xiCondition, xiColumnsToUpdate);
                COleDbHelper loOleDbHelper = new COleDbHelper();
                loOleDbHelper.ExecuteQuery(lsQuery);
            }
            catch (Exception loExp)
            {
                loReturnStatus.ProcessingStatus = CProcessingStatus.Status.FAILURE;
                Log.ErrorLog(MethodInfo.GetCurrentMethod().ReflectedType.Name, MethodInfo.GetCurrentMethod().Name, loExp.Message);
            }
            return loReturnStatus;
        }

        #endregion Update

        #region Select

        /// <summary>
        /// To Select Ticket List
        /// </summary>
        /// <param name="xiCondition">Condition to fetch records</param>
        /// <param name="xidtResult">Result</param>
        /// <param name="xiColumnNames">Retrieve Column Names</param>
        /// <returns>Process Status</returns>
        public static CProcessingStatus SelectEntities(string xiCondition, out DataTable xidtResult, params string[] xiColumnNames)
        {
            CProcessingStatus loProcessingStatus = new CProcessingStatus(CProcessingStatus.Status.SUCCESS);
            // The out table is assigned before the try so that it is defined on every path; after
            // a failure the caller gets FAILURE and a null table.
            xidtResult = null;
            try
            {
                // xiColumnNames is an empty array when the caller passes no names through params,
                // which selects the full default column list.
                string lsQuery = GetSelectQuery(xiCondition, xiColumnNames);
                COleDbHelper loOleDbHelper = new COleDbHelper();
                // The table becomes the out value only if ExecuteDataTable returns without
                // throwing.
                xidtResult = loOleDbHelper.ExecuteDataTable(lsQuery);
            }
            catch (Exception loExp)
            {
                loProcessingStatus.ProcessingStatus = CProcessingStatus.Status.FAILURE;
                Log.ErrorLog(MethodInfo.GetCurrentMethod().ReflectedType.Name, MethodInfo.GetCurrentMethod().Name, loExp.Message);
            }
            return loProcessingStatus;
        }

       /// <summary>
        /// To Get Ticket Count
        /// </summary>
        /// <param name="xiCondition">Condition</param>
        /// <returns>Number of Tickets</returns>
        public static int GetCount(string xiCondition)
        {
            // Zero doubles as the failure result, so a caller cannot tell an error apart from a
            // condition that matched no tickets.
            int loCount = 0;
            try
            {
                string lsQuery = QUERY_SELECT_COUNT;

                // The WHERE clause is added only for a non-empty condition; otherwise every joined
                // ticket is counted. For example, the condition "Status = 1" produces the count
                // query followed by " WHERE Status = 1 ".
                if (!UtilityClass.isNullOrEmpty(xiCondition, true))
                {
                    lsQuery += string.Format(QUERY_APPEND_WHERE, xiCondition);
                }

                COleDbHelper loOleDbHelper = new COleDbHelper();
                // COUNT(1) returns a single scalar, which StringUtils.ObjectToInteger turns into
                // the int result.
                loCount = StringUtils.ObjectToInteger(loOleDbHelper.ExecuteScaler(lsQuery));
            }
            catch (Exception loEx)
            {
                loCount = 0;
                Log.ErrorLog(MethodInfo.GetCurrentMethod().ReflectedType.Name, MethodInfo.GetCurrentMethod().Name, loEx.Message);
            }
            return loCount;
        }

        /// <summary>
        /// To Select Ticket  From Ticket Plan and Ticket header
        /// </summary>
        /// <param name="xiCondition">Condition</param>
        /// <param name="xidtResult">Data Table</param>
        /// <returns>Process Status</returns>
        public static CProcessingStatus SelectTickets(string xiCondition, out DataTable xidtResult)
        {
            CProcessingStatus loProcessingStatus = new CProcessingStatus(CProcessingStatus.Status.SUCCESS);
            xidtResult = null;
            try
            {
                // The condition is not checked for emptiness here because the template already
                // contains "WHERE tMTicketPlan.Active = True AND {0}", so callers must pass a real
                // predicate. Rows come only from active plans. The LEFT OUTER JOIN keeps tickets
                // that have no matching customer, and their CustomerName is then null. A null
                // Status is reported as 0, and rows are ordered by that Status text.
                string lsQuery = string.Format(QUERY_TICKET_DETAIL, xiCondition);
                COleDbHelper loOleDbHelper = new COleDbHelper();
                xidtResult = loOleDbHelper.ExecuteDataTable(lsQuery);
            }
            catch (Exception loExp)
            {
                loProcessingStatus.ProcessingStatus = CProcessingStatus.Status.FAILURE;
                Log.ErrorLog(MethodInfo.GetCurrentMethod().ReflectedType.Name, MethodInfo.GetCurrentMethod().Name, loExp.Message);
            }
            return loProcessingStatus;
        }
     
        #endregion Select
        
        /// <summary>
        /// To Get Summary Data For the Report
        /// </summary>
        /// <param name="xiCondition">Specific Conditions </param>
        /// <param name="oDatatable">Report Output</param>
        /// <returns>Process Status</returns>
        public static CProcessingStatus GetTicketSummaryDataReport(string xiCondition, out DataTable oDatatable)
        {
            // Follows the same SUCCESS/FAILURE and null-table pattern as SelectEntities.
            CProcessingStatus loProcessingStatus = new CProcessingStatus(CProcessingStatus.Status.SUCCESS);
            oDatatable = null;
            try
            {
                // Produces one row for each distinct GrantedMinutes and Price pair among active
                // plans. Each status from 0 to 5 gets its own SUM(IIF(...)) column: Printed, Sold,
                // InUse, Used, Expired and Block. AmountSold and TotalMins multiply the count of
                // tickets with a non-null CustomerID by the plan's Price or GrantedMinutes, so
                // three such tickets on a plan priced 50 with 60 minutes give 150 and 180. As in
                // SelectTickets, the condition follows AND and must not be empty.
                string lsQuery = string.Format(QUERY_SUMMERY_REPORT, xiCondition);
                COleDbHelper loOleDbHelper = new COleDbHelper();
                oDatatable = loOleDbHelper.ExecuteDataTable(lsQuery);
            }
            catch (Exception loExp)
            {
                loProcessingStatus.ProcessingStatus = CProcessingStatus.Status.FAILURE;
                Log.ErrorLog(MethodInfo.GetCurrentMethod().ReflectedType.Name, MethodInfo.GetCurrentMethod().Name, loExp.Message);
            }
            return loProcessingStatus;
        }

        /// <summary>
        /// To Get History Data For the Report
        /// </summary>
        /// <param name="xiCondition">Specific Conditions </param>
        /// <param name="oDatatable">Report Output</param>
        /// <returns>Process Status</returns>
        public static CProcessingStatus GetTicketHistoryData(string xiCondition, out DataTable oDatatable)
        {
            // Follows the same SUCCESS/FAILURE and null-table pattern as
            // GetTicketSummaryDataReport.
            CProcessingStatus loProcessingStatus = new CProcessingStatus(CProcessingStatus.Status.SUCCESS);
            oDatatable = null;
            try
            {
                // Lists individual tickets of active plans and leaves out those with Status 6. The
                // date column is the plan's SubmitDt, not the ticket's. The condition again
                // follows AND, so it must be a non-empty predicate.
                string lsQuery = string.Format(QUERY_HISTORY_REPORT, xiCondition);
                COleDbHelper loOleDbHelper = new COleDbHelper();
                oDatatable = loOleDbHelper.ExecuteDataTable(lsQuery);
            }
            catch (Exception loExp)
            {
                loProcessingStatus.ProcessingStatus = CProcessingStatus.Status.FAILURE;
                Log.ErrorLog(MethodInfo.GetCurrentMethod().ReflectedType.Name, MethodInfo.GetCurrentMethod().Name, loExp.Message);
            }
            return loProcessingStatus;
        }

        /// <summary>
        /// To Update The Expired Tickets
        /// </summary>
        /// <returns>Process Status</returns>
        public static CProcessingStatus UpdateExpiryStatus()
        {
            CProcessingStatus loProcessingStatus = new CProcessingStatus(CProcessingStatus.Status.SUCCESS);
            try
            {
                COleDbHelper loDb = new COleDbHelper();
                // Sets Status to 4 on every ticket whose status is 0, 1 or 2 and whose plan expiry
                // date is before today's date; tickets in any other status keep it. DateValue
                // drops the time part, so a plan expiring today is left alone until the next day.
                // The statement takes no input from the caller.
                loDb.ExecuteQuery(QUERY_UPDATE_STATUS_EXPIRE);
            }
            catch (Exception loEx)
            {
                loProcessingStatus.ProcessingStatus = CProcessingStatus.Status.FAILURE;
                Log.ErrorLog(MethodInfo.GetCurrentMethod().ReflectedType.Name, MethodInfo.GetCurrentMethod().Name, loEx.Message);
            }
            return loProcessingStatus;
        }
        
        #endregion Public Methods

        #region Private Methods

        #region GetInsertQuery

        /// <summary>
        /// To Get Insert Query For Tickets
        /// </summary>
        /// <param name="xiTicketDetail">Data to Ticket Details Insert</param>
        /// <returns>Insert Query</returns>
        private static string GetInsertQuery(TicketDetailEntity xiTicketDetail)
        {
            string lsQuery = QUERY_INSERT;
            // Fills QUERY_INSERT's seven placeholders in column order: TicketPlanID, TicketNumber,
            // Pwd, ConsumedMinutes, Status, CustomerID, Discount. SubmitDt is not taken from the
            // entity, because the template writes the database's now() for it. TicketPlanId is
            // read through the TicketPlanEntity view of the entity, so the entity must be
            // convertible to that type, or the cast throws and Insert reports FAILURE.
            string lsFinalQuery = string.Format(lsQuery,
                                                CDBUtils.convertIntegerToDBString(((TicketPlanEntity)xiTicketDetail).TicketPlanId),
                                                CDBUtils.convertTextToDBString(xiTicketDetail.TicketNumber),
                                                CDBUtils.convertTextToDBString(xiTicketDetail.Password),
                                                CDBUtils.convertIntegerToDBString(xiTicketDetail.ConsumedMinutes),
                                                CDBUtils.convertIntegerToDBString(xiTicketDetail.Status),
                                                CDBUtils.convertIntegerToDBString(xiTicketDetail.CustomerId),
                                                CDBUtils.convertDoubleToDBString(xiTicketDetail.Discount));
            return lsFinalQuery;
        }

        #endregion GetInsertQuery

        #region  GetUpdateQuery

        /// <summary>
        /// To Get Update Query For Tickets
        /// </summary>
        /// <param name="xiTicketDetail">Data to Ticket Details Update</param>
        /// <param name="xiCondition">Conditioin</param>
        /// <param name="xiColumnsToUpdate">Columns To Update</param>
        /// <returns>Update Query</returns>
        private static string GetUpdateQuery(TicketDetailEntity xiTicketDetail, string xiCondition, params string[] xiColumnsToUpdate)
        {
            // lsSeperator is empty for the first SET item and becomes COMMASEAPARATOR once any
            // item has been written, so the SET list never starts with a comma.
            string lsColumns = string.Empty;
            string lsSeperator = string.Empty;

            if (xiColumnsToUpdate != null)
            {
                // Column names are joined into one string, so {"Status", "Discount"} becomes
                // "Status , Discount". The checks below test that string with Contains, so a match
                // is any substring of the joined text, not an exact element match.
                lsColumns = string.Join(COMMASEAPARATOR, xiColumnsToUpdate);
            }

            // A null or empty array means that all five columns are updated.
            bool lbParametersExist = xiColumnsToUpdate != null && xiColumnsToUpdate.Length != 0;

            StringBuilder lsQuery = new StringBuilder();
            lsQuery.Append(QUERY_UPDATE);

            // Columns are written in this fixed order (Status, ConsumedMinutes, CustomerID,
            // SubmitDt, Discount), whatever order the caller lists them in. Tracing {"Discount",
            // "Status"} with the condition "TicketDetailID = 7": Status is written with no
            // separator, the ConsumedMinutes, CustomerID and SubmitDt blocks are skipped, Discount
            // follows after " , ", and the WHERE clause comes last, giving UPDATE tTicketDetail
            // SET Status = ... , Discount = ... WHERE TicketDetailID = 7.
            if (!lbParametersExist || lsColumns.Contains(Column_Status))
            {
                lsQuery.AppendFormat(FORMAT_UPDATE, lsSeperator, Column_Status, CDBUtils.convertIntegerToDBString(xiTicketDetail.Status));
                lsSeperator = COMMASEAPARATOR;
            }

            if (!lbParametersExist || lsColumns.Contains(Column_ConsumedMinutes))
            {
                lsQuery.AppendFormat(FORMAT_UPDATE, lsSeperator, Column_ConsumedMinutes, CDBUtils.convertIntegerToDBString(xiTicketDetail.ConsumedMinutes));
                lsSeperator = COMMASEAPARATOR;
            }

            if (!lbParametersExist || lsColumns.Contains(Column_CustomerId))
            {
                lsQuery.AppendFormat(FORMAT_UPDATE, lsSeperator, Column_CustomerId, CDBUtils.convertIntegerToDBString(xiTicketDetail.CustomerId));
                lsSeperator = COMMASEAPARATOR;
            }

            if (!lbParametersExist || lsColumns.Contains(Column_SubmitDt))
            {
                // SubmitDt is read through the TicketPlanEntity cast, the same way Insert reads
                // TicketPlanId.
                lsQuery.AppendFormat(FORMAT_UPDATE, lsSeperator, Column_SubmitDt, CDBUtils.convertDateToDBString(((TicketPlanEntity)xiTicketDetail).SubmitDt));
                lsSeperator = COMMASEAPARATOR;
            }

            if (!lbParametersExist || lsColumns.Contains(Column_Discount))
            {
                lsQuery.AppendFormat(FORMAT_UPDATE, lsSeperator, Column_Discount, CDBUtils.convertDoubleToDBString(xiTicketDetail.Discount));
                lsSeperator = COMMASEAPARATOR;
            }

            // Without a condition no WHERE clause is added, and the update applies to every row in
            // tTicketDetail.
            if (!UtilityClass.isNullOrEmpty(xiCondition, true))
            {
                lsQuery.AppendFormat(QUERY_APPEND_WHERE, xiCondition);
            }
            // The returned text ends with the WHERE clause or, when there is none, right after the
            // last SET item.
            return lsQuery.ToString();
        }

        #endregion GetUpdateQuery

        #region GetSelectQuery

        /// <summary>
        /// To Get Select Query For Ticket List
        /// </summary>
        /// <returns>Select Query For Ticket List</returns>
        private static string GetSelectQuery(string xiCondition, params string[] xiColumnNames)
        {
            string lsQuery = string.Empty;
            // An empty array selects QUERY_SELECT's full column list, which also pulls
            // GrantedMinutes, ExpiryDate, PasswordRequired and Price from the joined plan. Names
            // that are passed in are joined with " , " into QUERY_SELECT_COLOUMNS exactly as
            // given. A null array throws here, and SelectEntities then reports FAILURE.
            bool lbColumnsExist = !(xiColumnNames.Length == 0);

            if (!lbColumnsExist)
            {
                lsQuery = QUERY_SELECT;
            }
            else
            {
                lsQuery = string.Format(QUERY_SELECT_COLOUMNS, string.Join(COMMASEAPARATOR, xiColumnNames));
            }

            // Follows the same rule as GetCount: only a non-empty condition adds the WHERE clause.
            if (!UtilityClass.isNullOrEmpty(xiCondition, true))
            {
                lsQuery += string.Format(QUERY_APPEND_WHERE, xiCondition);
            }
            return lsQuery.ToString();
        }

        #endregion GetSelectQuery

        #endregion Private Methods

        /// <summary>
        /// Log File Name
        /// </summary>
        public static string LogFileName = "Ticket";
    }
}

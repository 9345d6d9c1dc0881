/*
 * Maps CustomerSessionEntity to rows of the customer-session table and runs the session lists and
 * reports that are built on those rows, in Access-dialect SQL (IIF, CStr, True). Every write turns
 * the entity into one value array with GetValues and passes it to ParameterQuery together with
 * COLUMNS, so both lists must stay in the same order. The key column is in neither list: Insert
 * gets it back from ParameterQuery, and the select builder gets it as Column_CustomerSessionId. A
 * read either returns a table for display or hands a one-row DataSet to CreateEntity to fill an
 * entity. Most methods catch exceptions, log them and report an Error status; GetCount and the
 * GetTable wrappers do no catching of their own.
 */
using System;
using System.Data;
using System.Reflection;
using GaldaRio;
using GaldaRio.Data;
using CCMEntities;

namespace CCMDAL
{
    /// <summary>
    /// Data access for tCustomerSession, one row per customer session, with the session lists and
    /// reports built on it.
    /// </summary>
    public static class CustomerSessionDAL
    {
        #region Columns
        public const string TableName = "tCustomerSession";
        public const string Column_CustomerSessionId = "CustomerSessionId";
        /// <summary>
        /// GetValues lists the entity's twenty values in this same order, so the two arrays line up
        /// by position; the key CustomerSessionId is left out of both.
        /// </summary>
        private static readonly string[] COLUMNS = { "CustomerPlanRateId", "FromDt", "ToDt", "CustomerId", "InUId", "OutUId", "TotalAmount", "HappyHourAmount",
                                                     "HappyHourDiscount", "Minutes", "SubmitDt", "Active", "GuestLogoutTime", "AutoCloseSession", "AppliedPulse",
                                                     "LoginType", "LoginTypeValue", "SessionId", "TerminalName", "IsPaused" };
        #endregion

        #region Query Constants
        /// <summary>
        /// The terminal stints of the customer sessions; {0} is a condition on its own column names.
        /// </summary>
        internal const string QUERY_SESSIONTERMINALS = "SELECT * FROM (SELECT tCustomerSession.SessionId, tCustomerSession.CustomerId, tCustomerSession.CustomerSessionId, " +
                                                       "tCustomerSessionTerminal.TerminalName, tCustomerSessionTerminal.FromDt, tCustomerSessionTerminal.ToDt, " +
                                                       "tCustomerSessionTerminal.Minutes, tCustomerSession.TotalAmount FROM tCustomerSession INNER JOIN tCustomerSessionTerminal " +
                                                       "ON tCustomerSession.CustomerSessionId = tCustomerSessionTerminal.CustomerSessionId) AS tSessionTerminal WHERE {0} ORDER BY FromDt";

        // The session's invoices: those with a line of the customer session.
        private const string SESSION_INVOICES = "tInvoice.Active = True AND tInvoice.InvoiceId IN (SELECT tInvoiceDetail.InvoiceId FROM tInvoiceDetail " +
                                                "WHERE tInvoiceDetail.CustomerSessionId = tCustomerSession.CustomerSessionId)";

        // Status and minutes are text: the C2R session screens write each state's name and the time's text in their place.
        // TotalAmount is what the session's invoices billed less their other products (OtherProductPrice, shown beside it).
        private const string QUERY_SESSIONS = "SELECT tSession.SessionId, CStr(tSession.SessionStatus) AS SessionStatus, tSession.PaidTime, tSession.CustomerId, tCustomer.CustomerName, " +
                                              "tCustomerSession.CustomerSessionId, tCustomerSession.TerminalName, tCustomerSession.FromDt, tCustomerSession.ToDt, " +
                                              "CStr(tCustomerSession.Minutes) AS Minutes, (SELECT SUM(tInvoice.TotalAmount - IIF(tInvoice.OtherProductPrice IS NULL, 0.0, tInvoice.OtherProductPrice)) " +
                                              "FROM tInvoice WHERE " + SESSION_INVOICES + ") AS TotalAmount, " +
                                              "IIF((SELECT SUM(tInvoice.OtherProductPrice) FROM tInvoice WHERE " + SESSION_INVOICES + ") IS NULL, 0.0, " +
                                              "(SELECT SUM(tInvoice.OtherProductPrice) FROM tInvoice WHERE " + SESSION_INVOICES + ")) AS OtherProductPrice, " +
                                              "(SELECT SUM(tInvoice.TotalAmount) FROM tInvoice WHERE tInvoice.InvoiceComplete = True AND " + SESSION_INVOICES + ") AS PaidAmount, " +
                                              "(SELECT SUM(tCredit.CreditAmount) FROM tCredit WHERE tCredit.IsActive = True AND tCredit.SessionId = tSession.SessionId) AS CreditAmount " +
                                              "FROM (tSession INNER JOIN tCustomer ON tSession.CustomerId = tCustomer.CustomerId) LEFT JOIN tCustomerSession ON " +
                                              "tSession.SessionId = tCustomerSession.SessionId WHERE {0} ORDER BY tSession.SessionId DESC";

        // Session states of tSession: 2 Deleted; 3 Open (logged out, not yet closed: the tokens the exit window closes or pauses), 4 Active, 5 Paused.
        private const string CONDITION_NOT_DELETED = "tSession.SessionStatus <> 2";
        /// <summary>
        /// The state is bound as a parameter rather than written into the text, so
        /// GetOpenSessionDetails must pass the state number when it formats QUERY_SESSIONS with
        /// this condition.
        /// </summary>
        private const string CONDITION_OPEN = "tSession.SessionStatus = ?";
        /// <summary>
        /// Unqualified because QUERY_SESSIONTERMINALS filters its derived table tSessionTerminal,
        /// where SessionId is the customer session's column.
        /// </summary>
        private const string CONDITION_SESSIONID = "SessionId = ?";

        /// <summary>
        /// Under OLE DB the three ? placeholders bind by position in text order: first the
        /// ViewDetails text in the select list, then the customer session id, then the terminal
        /// name. The invoice subquery depends only on the customer session, so every stint row
        /// repeats the session's whole invoice total. SUM has nothing to add when no active invoice
        /// has a line of the session.
        /// </summary>
        private const string QUERY_AUTOCLOSESESSION = "SELECT tCustomerSessionTerminal.TerminalName, tCustomerSession.CustomerId, tCustomerSessionTerminal.FromDt, " +
                                                      "tCustomerSessionTerminal.ToDt, tCustomerSessionTerminal.Minutes, " +
                                                      "CStr((SELECT SUM(tInvoice.TotalAmount) FROM tInvoice WHERE " + SESSION_INVOICES + ")) AS TotalAmount, " +
                                                      "tCustomer.CustomerName, tCustomerSession.CustomerSessionId, tCustomerSession.CustomerPlanRateId, tCustomer.CustomerTypeStatus, " +
                                                      "tCustomer.CustomerTypeId, tCustomerSession.Active, ? AS ViewDetails FROM (tCustomerSession INNER JOIN tCustomer ON " +
                                                      "tCustomerSession.CustomerId = tCustomer.CustomerId) INNER JOIN tCustomerSessionTerminal ON " +
                                                      "tCustomerSession.CustomerSessionId = tCustomerSessionTerminal.CustomerSessionId WHERE " +
                                                      "tCustomerSession.CustomerSessionId = ? AND tCustomerSessionTerminal.TerminalName = ? ORDER BY tCustomerSessionTerminal.FromDt";

        /// <summary>
        /// Returns one row per terminal stint, so a session with three stints gives three rows,
        /// each with the same SubmitDt as [Date]. There is no ORDER BY here, so the order comes
        /// only from the caller's condition.
        /// </summary>
        private const string QUERY_CUSTOMERHISTORY = "SELECT tCustomerSession.SubmitDt AS [Date], tCustomer.CustomerName AS Name, tCustomerSessionTerminal.FromDt AS TimeIn, " +
                                                     "tCustomerSessionTerminal.ToDt AS TimeOut, tCustomerSessionTerminal.Minutes AS Duration, tCustomerSessionTerminal.TerminalName, " +
                                                     "CStr(tCustomerSession.LoginType) AS LoginType FROM (tCustomerSession INNER JOIN tCustomer ON " +
                                                     "tCustomerSession.CustomerId = tCustomer.CustomerId) INNER JOIN tCustomerSessionTerminal ON " +
                                                     "tCustomerSession.CustomerSessionId = tCustomerSessionTerminal.CustomerSessionId WHERE {0}";
        #endregion

        #region Insert / Update / Delete
        /// <summary>
        /// On success the key that ParameterQuery.Insert returns is written back into the entity.
        /// On failure CustomerSessionId keeps its old value and only the returned status shows the
        /// error.
        /// </summary>
        public static CProcessingStatus Insert(CustomerSessionEntity xiCustomerSession)
        {
            // The status starts as Success and only the catch turns it to Error; the other
            // status-returning methods here follow the same pattern.
            CProcessingStatus lStatus = new CProcessingStatus(CProcessingStatus.Status.Success);
            try
            {
                xiCustomerSession.CustomerSessionId = ParameterQuery.Insert(TableName, COLUMNS, GetValues(xiCustomerSession));
            }
            catch (Exception lException)
            {
                lStatus.ProcessingStatus = CProcessingStatus.Status.Error;
                Log.ErrorLog(MethodInfo.GetCurrentMethod().ReflectedType.Name, MethodInfo.GetCurrentMethod().Name, lException.Message);
            }
            return lStatus;
        }

        /// <summary>
        /// GetValues supplies all twenty values whatever xiColumnsToUpdate names; the column names
        /// and the condition text go to ParameterQuery.Update unchanged.
        /// </summary>
        public static CProcessingStatus Update(CustomerSessionEntity xiCustomerSession, string xiCondition, params string[] xiColumnsToUpdate)
        {
            CProcessingStatus lStatus = new CProcessingStatus(CProcessingStatus.Status.Success);
            try
            {
                ParameterQuery.Update(TableName, COLUMNS, GetValues(xiCustomerSession), xiCondition, xiColumnsToUpdate);
            }
            catch (Exception lException)
            {
                lStatus.ProcessingStatus = CProcessingStatus.Status.Error;
                Log.ErrorLog(MethodInfo.GetCurrentMethod().ReflectedType.Name, MethodInfo.GetCurrentMethod().Name, lException.Message);
            }
            return lStatus;
        }

        /// <summary>
        /// Unlike Insert and Update it returns nothing, so a failed delete shows only in the error
        /// log.
        /// </summary>
        public static void Delete(string xiCondition)
        {
            try
            {
                ParameterQuery.Delete(TableName, xiCondition);
            }
            catch (Exception lException)
            {
                Log.ErrorLog(MethodInfo.GetCurrentMethod().ReflectedType.Name, MethodInfo.GetCurrentMethod().Name, lException.Message);
            }
        }
        #endregion

        #region Select
        /// <summary>
        /// Not wrapped in try/catch, so an exception from ParameterQuery.GetCount reaches the
        /// caller.
        /// </summary>
        public static int GetCount(string xiCondition)
        {
            return ParameterQuery.GetCount(TableName, xiCondition);
        }

        /// <summary>
        /// Selects the key plus every COLUMNS field into a DataSet, which is the shape CreateEntity
        /// reads; xodsResult stays null when the query throws.
        /// </summary>
        public static CProcessingStatus SelectEntities(string xiCondition, out DataSet xodsResult)
        {
            CProcessingStatus lStatus = new CProcessingStatus(CProcessingStatus.Status.Success);
            xodsResult = null;
            try
            {
                xodsResult = new COleDbHelper().ExecuteDataset(ParameterQuery.GetSelectQuery(TableName, Column_CustomerSessionId, COLUMNS, xiCondition));
            }
            catch (Exception lException)
            {
                lStatus.ProcessingStatus = CProcessingStatus.Status.Error;
                Log.ErrorLog(MethodInfo.GetCurrentMethod().ReflectedType.Name, MethodInfo.GetCurrentMethod().Name, lException.Message);
            }
            return lStatus;
        }

        /// <summary>
        /// Same query with an optional list of columns, returned as a single table; after an
        /// exception xodtResult stays null and the status is Error.
        /// </summary>
        public static CProcessingStatus SelectEntities(string xiCondition, out DataTable xodtResult, params string[] xiColumnNames)
        {
            CProcessingStatus lStatus = new CProcessingStatus(CProcessingStatus.Status.Success);
            xodtResult = null;
            try
            {
                xodtResult = new COleDbHelper().ExecuteDataTable(ParameterQuery.GetSelectQuery(TableName, Column_CustomerSessionId, COLUMNS, xiCondition, xiColumnNames));
            }
            catch (Exception lException)
            {
                lStatus.ProcessingStatus = CProcessingStatus.Status.Error;
                Log.ErrorLog(MethodInfo.GetCurrentMethod().ReflectedType.Name, MethodInfo.GetCurrentMethod().Name, lException.Message);
            }
            return lStatus;
        }
        #endregion

        #region Session lists and reports
        /// <summary>
        /// Every session id that is not deleted, with its customer session and amounts (C2R session screen).
        /// </summary>
        public static CProcessingStatus GetAllSessionDetails(out DataTable xodtResult)
        {
            // The LEFT JOIN gives each session one row per customer session, or one row with null
            // customer-session columns when it has none. For example, invoices of 100 (other
            // products 20) and 50 (no other products) give TotalAmount 80 + 50 = 130 and
            // OtherProductPrice 20. With no invoices TotalAmount is null and OtherProductPrice is
            // 0.0. Rows come highest session id first.
            return ParameterQuery.GetTable(string.Format(QUERY_SESSIONS, CONDITION_NOT_DELETED), out xodtResult);
        }

        /// <summary>
        /// The terminal stints of one session id (C2R close page).
        /// </summary>
        public static CProcessingStatus GetAllSessionDetails(int xiSessionId, out DataTable xodtResult)
        {
            // The session id binds to the ? of CONDITION_SESSIONID. Rows come one per stint in
            // FromDt order, and each repeats the customer session's TotalAmount.
            return ParameterQuery.GetTable(string.Format(QUERY_SESSIONTERMINALS, CONDITION_SESSIONID), out xodtResult, xiSessionId);
        }

        /// <summary>
        /// The open session ids (state 3) with paid and credit amounts (C2R open sessions, the exit window).
        /// </summary>
        public static CProcessingStatus GetOpenSessionDetails(out DataTable xodtResult)
        {
            // The 3 binds to the ? of CONDITION_OPEN. PaidAmount adds only complete invoices: with
            // a complete invoice of 100 and an incomplete one of 50, PaidAmount is 100 while
            // TotalAmount plus OtherProductPrice is 150. CreditAmount is null when the session has
            // no active credit.
            return ParameterQuery.GetTable(string.Format(QUERY_SESSIONS, CONDITION_OPEN), out xodtResult, 3);
        }

        /// <summary>
        /// The customer session's stints on a terminal for the auto-close event log; ViewDetails holds the given text.
        /// </summary>
        public static DataTable GetAutoCloseSessionData(int xiCustomerSessionId, string xiTerminalName, string xiViewDetailsMessage)
        {
            DataTable ldtResult;
            // The status GetTable returns is not kept, so callers get only the table it assigns to
            // the out parameter.
            ParameterQuery.GetTable(QUERY_AUTOCLOSESESSION, out ldtResult, xiViewDetailsMessage, xiCustomerSessionId, xiTerminalName);
            return ldtResult;
        }

        /// <summary>
        /// Sessions with their terminal stints; the condition may end in an ORDER BY.
        /// </summary>
        public static CProcessingStatus GetDataForCustomerHistoryReport(string xiCondition, out DataTable xodtResult)
        {
            // string.Format puts xiCondition into the SQL as text and no values are bound, so the
            // condition must be complete SQL with any literals written in.
            return ParameterQuery.GetTable(string.Format(QUERY_CUSTOMERHISTORY, xiCondition), out xodtResult);
        }

        #endregion

        #region Entity
        /// <summary>
        /// Only the first row of the first table is read. When CDBUtils.datasetHasRows reports no
        /// rows, the method returns Success and leaves the entity unchanged, so the status alone
        /// cannot tell an empty result from a found row.
        /// </summary>
        public static CProcessingStatus CreateEntity(DataSet xidsResultSet, CustomerSessionEntity xiCustomerSession)
        {
            CProcessingStatus lStatus = new CProcessingStatus(CProcessingStatus.Status.Success);
            if (!CDBUtils.datasetHasRows(xidsResultSet))
            {
                return lStatus;
            }
            try
            {
                DataRow lRow = xidsResultSet.Tables[0].Rows[0];
                // Each cast unboxes what convertDBTo returns. A value of any other type makes the
                // cast throw, the catch sets Error, and the properties already assigned keep their
                // new values.
                xiCustomerSession.CustomerSessionId = (int)CDBUtils.convertDBTo(lRow[Column_CustomerSessionId], CDBUtils.DataType.Integer);
                // The table's CustomerPlanRateId fills the entity's CustomerRatePlanId; the names
                // differ, just as IsPaused fills Paused further down.
                xiCustomerSession.CustomerRatePlanId = (int)CDBUtils.convertDBTo(lRow["CustomerPlanRateId"], CDBUtils.DataType.Integer);
                xiCustomerSession.FromDate = (DateTime)CDBUtils.convertDBTo(lRow["FromDt"], CDBUtils.DataType.DateTime);
                xiCustomerSession.ToDate = (DateTime)CDBUtils.convertDBTo(lRow["ToDt"], CDBUtils.DataType.DateTime);
                xiCustomerSession.CustomerId = (int)CDBUtils.convertDBTo(lRow["CustomerId"], CDBUtils.DataType.Integer);
                xiCustomerSession.InUId = (int)CDBUtils.convertDBTo(lRow["InUId"], CDBUtils.DataType.Integer);
                xiCustomerSession.OutUId = (int)CDBUtils.convertDBTo(lRow["OutUId"], CDBUtils.DataType.Integer);
                xiCustomerSession.TotalAmount = (double)CDBUtils.convertDBTo(lRow["TotalAmount"], CDBUtils.DataType.Double);
                xiCustomerSession.HappyHourAmount = (double)CDBUtils.convertDBTo(lRow["HappyHourAmount"], CDBUtils.DataType.Double);
                xiCustomerSession.HappyHourDiscount = (double)CDBUtils.convertDBTo(lRow["HappyHourDiscount"], CDBUtils.DataType.Double);
                xiCustomerSession.Minutes = (int)CDBUtils.convertDBTo(lRow["Minutes"], CDBUtils.DataType.Integer);
                xiCustomerSession.SubmitDate = (DateTime)CDBUtils.convertDBTo(lRow["SubmitDt"], CDBUtils.DataType.DateTime);
                xiCustomerSession.Active = (bool)CDBUtils.convertDBTo(lRow["Active"], CDBUtils.DataType.Boolean);
                xiCustomerSession.GuestLogoutTime = (int)CDBUtils.convertDBTo(lRow["GuestLogoutTime"], CDBUtils.DataType.Integer);
                xiCustomerSession.AutoCloseSession = (bool)CDBUtils.convertDBTo(lRow["AutoCloseSession"], CDBUtils.DataType.Boolean);
                xiCustomerSession.AppliedPulse = (int)CDBUtils.convertDBTo(lRow["AppliedPulse"], CDBUtils.DataType.Integer);
                xiCustomerSession.LoginType = (int)CDBUtils.convertDBTo(lRow["LoginType"], CDBUtils.DataType.Integer);
                xiCustomerSession.LoginTypeValue = (string)CDBUtils.convertDBTo(lRow["LoginTypeValue"], CDBUtils.DataType.String);
                xiCustomerSession.SessionId = (int)CDBUtils.convertDBTo(lRow["SessionId"], CDBUtils.DataType.Integer);
                xiCustomerSession.TerminalName = (string)CDBUtils.convertDBTo(lRow["TerminalName"], CDBUtils.DataType.String);
                xiCustomerSession.Paused = (bool)CDBUtils.convertDBTo(lRow["IsPaused"], CDBUtils.DataType.Boolean);
            }
            catch (Exception lException)
            {
                lStatus.ProcessingStatus = CProcessingStatus.Status.Error;
                Log.ErrorLog(MethodInfo.GetCurrentMethod().ReflectedType.Name, MethodInfo.GetCurrentMethod().Name, lException.Message);
            }
            return lStatus;
        }

        /// <summary>
        /// Positions must match COLUMNS: CustomerRatePlanId first for CustomerPlanRateId, and
        /// Paused twentieth for IsPaused. A new column goes at the same index in both arrays;
        /// CreateEntity reads by name and also needs a line.
        /// </summary>
        private static object[] GetValues(CustomerSessionEntity xiCustomerSession)
        {
            return new object[] { xiCustomerSession.CustomerRatePlanId, xiCustomerSession.FromDate, xiCustomerSession.ToDate, xiCustomerSession.CustomerId,
                xiCustomerSession.InUId, xiCustomerSession.OutUId, xiCustomerSession.TotalAmount, xiCustomerSession.HappyHourAmount,
                xiCustomerSession.HappyHourDiscount, xiCustomerSession.Minutes, xiCustomerSession.SubmitDate, xiCustomerSession.Active,
                xiCustomerSession.GuestLogoutTime, xiCustomerSession.AutoCloseSession, xiCustomerSession.AppliedPulse, xiCustomerSession.LoginType,
                xiCustomerSession.LoginTypeValue, xiCustomerSession.SessionId, xiCustomerSession.TerminalName, xiCustomerSession.Paused };
        }
        #endregion
    }
}

/*
 * Repairs or removes temp-session rows whose customer id or customer session id was never filled
 * in. The public methods select such rows: all of them, the rows of one terminal, or the rows of
 * one customer. They pass the resulting table to a private routine that works row by row. For each
 * row with exactly one id set, it looks up the customer session by that id and the start time.
 * When a session is found, the missing id is written back into the temp-session and
 * customer-session-terminal records. When none is found, the records are deleted if deletion is
 * allowed, and the row counts as cleared either way. Public methods log exceptions instead of
 * throwing them.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Data;

using CCMEntities;
using CCMDAL;

using GaldaRio.DataType;
using GaldaRio;

namespace CCMBusiness
{
    public static class PendingSessionBO
    {
        /// <summary>
        /// Code passed to SystemMatrixWriter each time a pending session is cleared or repaired;
        /// every tracking call in this class uses this one value.
        /// </summary>
        private const string CLEARPENDINGSESSION = "378";
       
        /// <summary>
        /// Finds pending session and clear it
        /// </summary>
        /// <returns>returns if session is cleared or not</returns>
        public static bool ClearPendingSession()
        {
            bool isSessionCleared = false;

            try
            {

                //Check whether there is any the customer id && customersession id is null
                string conditionToCheckPendingSession = string.Format("{0} IS NULL" +
                    " AND {1} IS NULL",
                    TempSessionBO.Column_CustomerSessionId,
                    TempSessionBO.Column_CustomerId);

                // Rows lacking both ids cannot be matched to any customer session, so they are
                // deleted without being inspected. The count check keeps the delete and the
                // tracking entry from running when no such rows exist.
                if (TempSessionBO.getCount(conditionToCheckPendingSession) > 0)
                {
                    isSessionCleared = true;

                    //Clear
                    TempSessionBO.delete(conditionToCheckPendingSession);


                    //Track Clear Pending Session
                    SystemMatrixBO.SystemMatrixBO systemMatrixBO = new SystemMatrixBO.SystemMatrixBO();
                    systemMatrixBO.SystemMatrixWriter(CLEARPENDINGSESSION);


                }



                //Get pending sessions
                conditionToCheckPendingSession = string.Format("{0} IS NULL" +
                    " OR {1} IS NULL ",
                    TempSessionBO.Column_CustomerSessionId,
                    TempSessionBO.Column_CustomerId);


                // Only these four columns are fetched, and the private overload reads every one of
                // them per row. A column dropped here makes the DataRow indexer throw there, and
                // the row loop ends in that method's catch.
                DataTable pendingSessions = null;
                string[] columns = new string[] {TempSessionBO.Column_CustomerId,
                    TempSessionBO.Column_CustomerSessionId, 
                    "FromDt",
                    TempSessionBO.Column_TerminalName};

                // Selects rows missing at least one id across all terminals; rows missing both
                // were just deleted, so this mostly returns rows with one id set.
                TempSessionBO.selectEntities(conditionToCheckPendingSession,out pendingSessions,columns);

                // This result replaces the true set above, so the return value reports only
                // whether this second pass cleared a row.
                isSessionCleared = ClearPendingSession(pendingSessions, true);



            }
            catch (Exception ex)
            {
                // On any failure the method logs and returns whatever the flag held at that point.
                Log.ErrorLog(MethodBase.GetCurrentMethod().ReflectedType.Name,
                    MethodBase.GetCurrentMethod().Name,
                    ex.Message,
                    Log.LogType.ErrorLog);
            }

            return isSessionCleared;
        }

          /// <summary>
        /// Finds pending session and clear it
        /// </summary>
        /// <param name="xiTerminalName">Terminal Name</param>
        /// <param name="xoCustomerID">Out Customer ID</param>
        /// <param name="xoCustomerSessionID">Out CustomerSession ID</param>
        /// <returns>Returns if session is cleared or not</returns>
        public static bool ClearPendingSession(string xiTerminalName, out int xoCustomerID, out int xoCustomerSessionID)
        {
            bool isSessionCleared = false;
            // The out values start at int.MinValue and keep it on every path except the final
            // read-back below.
            xoCustomerID = int.MinValue;
            xoCustomerSessionID = int.MinValue;

            try
            {

                //Check whether there is any the customer id && customersession id is null
                string conditionToCheckPendingSession = string.Format("{0} IS NULL" +
                    " AND {1} IS NULL"                    
                    + " AND {2} = {3}",
                    TempSessionBO.Column_CustomerSessionId,
                    TempSessionBO.Column_CustomerId,
                    TempSessionBO.Column_TerminalName,
                    GaldaRio.Data.CDBUtils.convertTextToDBString(xiTerminalName));


                // Scoped to this terminal: fully empty rows for it are deleted and the method
                // returns true at once.
                if (TempSessionBO.getCount(conditionToCheckPendingSession) > 0)
                {
                    //Clear
                    TempSessionBO.delete(conditionToCheckPendingSession);

                    //Track Clear Pending Session
                    SystemMatrixBO.SystemMatrixBO systemMatrixBO = new SystemMatrixBO.SystemMatrixBO();
                    systemMatrixBO.SystemMatrixWriter(CLEARPENDINGSESSION);

                    // Returning here skips the one-id pass, so partly filled rows on this terminal
                    // wait for the next call.
                    return true;
                }

                //Get pending sessions
                conditionToCheckPendingSession = string.Format("({0} IS NULL" +
                    " OR {1} IS NULL)"
                    + " AND {2} = {3}"
                    + " AND {4} = false ",
                    TempSessionBO.Column_CustomerSessionId,
                    TempSessionBO.Column_CustomerId,
                    TempSessionBO.Column_TerminalName,
                    GaldaRio.Data.CDBUtils.convertTextToDBString(xiTerminalName),
                    TempSessionBO.Column_TransferSession);



                DataTable pendingSessions = null;
                string[] columns = new string[] {TempSessionBO.Column_CustomerId,
                    TempSessionBO.Column_CustomerSessionId, 
                    "FromDt",
                    TempSessionBO.Column_TerminalName};


                // Limits the pass to this terminal's rows with TransferSession false and at least
                // one id missing.
                TempSessionBO.selectEntities(conditionToCheckPendingSession,out pendingSessions,columns);

                if (pendingSessions != null && pendingSessions.Rows.Count > 0)
                {
                    // Only the first row decides which customer or session this call handles;
                    // other pending rows on the terminal are left for later calls.
                    DataRow dr = pendingSessions.Rows[0];
                    int curCustomerId = StringUtils.ObjectToInteger(dr[TempSessionBO.Column_CustomerId]);
                    int curCustomerSessionID = StringUtils.ObjectToInteger(dr[TempSessionBO.Column_CustomerSessionId]);

                    // The customer id wins when both ids are positive. When neither is positive,
                    // the condition keeps the terminal filter from above.
                    if (curCustomerId > 0)
                    {
                        // This condition drops the terminal filter, so rows for the same customer
                        // on other terminals are processed as well. This lets the private routine
                        // find the earliest start time among all of them.
                        conditionToCheckPendingSession = string.Format("{0} = {1}",
                        TempSessionBO.Column_CustomerId,
                        curCustomerId);

                    }
                    else if (curCustomerSessionID > 0)
                    {
                        conditionToCheckPendingSession = string.Format("{0} = {1}",
                        TempSessionBO.Column_CustomerSessionId,
                        curCustomerSessionID);

                    }

                    pendingSessions = null;
                   
                    TempSessionBO.selectEntities(conditionToCheckPendingSession, out pendingSessions, columns);
                    // deleteRecord is true, so a row whose customer session cannot be found is
                    // deleted rather than just counted.
                    isSessionCleared = ClearPendingSession(pendingSessions, true);

                    // A false result means the rows were repaired or skipped, not deleted. The
                    // now-filled ids are then read back from the first row under the same
                    // condition. Example: a temp row has customer 42 and no session, and the
                    // repair writes session 7, so the out values become 42 and 7.
                    if (!isSessionCleared)
                    {
                        GetMissingID(conditionToCheckPendingSession, out xoCustomerID, out xoCustomerSessionID);
                    }
                }
               


            }
            catch (Exception ex)
            {
                Log.ErrorLog(MethodBase.GetCurrentMethod().ReflectedType.Name,
                    MethodBase.GetCurrentMethod().Name,
                    ex.Message,
                    Log.LogType.ErrorLog);
            }

            return isSessionCleared;
        }

        /// <summary>
        /// Clears the given pending sessions
        /// </summary>
        /// <param name="pendingSessons">Data Table of Pending Session</param>
        private static bool ClearPendingSession(DataTable pendingSessons,bool deleteRecord)
        {
            bool isRecordDeleted = false;

            try
            {
                // A null or empty table returns false without any database work.
                if (pendingSessons != null && pendingSessons.Rows.Count > 0)
                {
                    string conditionToCheckPendingSession = string.Empty;


                    int customerID = int.MinValue;
                    int customerSessionId = int.MinValue;

                    string startfromDate = string.Empty;

                    string terminalName = string.Empty;
                    // isRecordDeleted is passed by reference to the helpers, which only ever set
                    // it to true. One cleared row therefore makes the whole call return true.
                    foreach (DataRow dr in pendingSessons.Rows)
                    {

                        customerID = StringUtils.ObjectToInteger(dr[TempSessionBO.Column_CustomerId]);


                        customerSessionId = StringUtils.ObjectToInteger(dr[TempSessionBO.Column_CustomerSessionId]);
                        // FromDt is formatted without its second argument set and placed between #
                        // delimiters, the date-literal form used by every date condition in this
                        // class.
                        startfromDate = StringUtils.DateTimeToString(StringUtils.ObjectToDateTime(dr["FromDt"]), false);
                        terminalName = StringUtils.objectToString(dr[TempSessionBO.Column_TerminalName]);

                        // This condition selects customer-session-terminal rows with the same
                        // terminal and start time that still lack a session id; the helpers update
                        // or delete by it.
                        conditionToCheckPendingSession = string.Format("{0} = {1} AND {2} = #{3}# AND {4} IS NULL",
                            TempSessionBO.Column_TerminalName,
                            GaldaRio.Data.CDBUtils.convertTextToDBString(terminalName),
                            "FromDt",
                            startfromDate,
                            TempSessionBO.Column_CustomerSessionId);


                        // A row enters a branch only when one id is positive and the other
                        // negative. A zero in either id, or two positive ids, leaves the row
                        // untouched.
                        if (customerID > 0 && customerSessionId < 0)
                        {
                            // With several rows for this customer, the lookup uses the earliest
                            // FromDt among them, while the terminal condition keeps this row's own
                            // date. Example: rows at 09:00 and 10:30 for customer 12 both look up
                            // the session that started at 09:00.
                            DataRow[] pendingsessionForCustomer = pendingSessons.Select(string.Format("{0} = {1}", TempSessionBO.Column_CustomerId, customerID),
                                string.Format("{0} ASC ", "FromDt"));

                            string tempStartDate = startfromDate;
                            if (pendingsessionForCustomer != null && pendingsessionForCustomer.Length > 1)
                            {
                                tempStartDate = StringUtils.DateTimeToString(StringUtils.ObjectToDateTime(pendingsessionForCustomer[0]["FromDt"]), false);
                            }
                            ClearPendingSessionUsingCustomerID(ref isRecordDeleted, conditionToCheckPendingSession, customerID, tempStartDate, deleteRecord);
                        }
                        else if (customerID < 0 && customerSessionId > 0)
                        {
                            // Same earliest-start-time rule as above, grouped by customer session
                            // id instead of customer id.
                            DataRow[] pendingsessionForCustSession = pendingSessons.Select(string.Format("{0} = {1}", TempSessionBO.Column_CustomerSessionId, customerSessionId),
                                string.Format("{0} ASC ", "FromDt"));

                            string tempStartDate = startfromDate;
                            if (pendingsessionForCustSession != null && pendingsessionForCustSession.Length > 1)
                            {
                                tempStartDate = StringUtils.DateTimeToString(StringUtils.ObjectToDateTime(pendingsessionForCustSession[0]["FromDt"]), false);
                            }
                            ClearPendingSessionUsingCustSessionID(ref isRecordDeleted, conditionToCheckPendingSession, customerSessionId, tempStartDate, deleteRecord);
                        }


                    }
                }
            }
            catch (Exception ex)
            {
                Log.ErrorLog(MethodBase.GetCurrentMethod().ReflectedType.Name,
                    MethodBase.GetCurrentMethod().Name,
                    ex.Message,
                    Log.LogType.ErrorLog);
            }

            // Also returned after a logged exception, holding whatever the helpers had set before
            // the failure.
            return isRecordDeleted;

        }

        /// <summary>
        /// Clear Pending Session Based On Customer Session ID
        /// </summary>
        /// <param name="xiCustomerSessionCondition">Condition</param>
        private static void ClearPendingSessionUsingCustSessionID(ref bool isRecordDeleted, string xiCustomerSessionCondition, int customerSessionId, string startfromDate,bool deleteRecord)
        {
            try
            {


                SystemMatrixBO.SystemMatrixBO bo = new SystemMatrixBO.SystemMatrixBO();


                CustomerSessionEntity cse = new CustomerSessionEntity();
                string criCustomerSessionCondition = string.Format("{0} = {1} AND {2} = #{3}#",
                        CustomerSessionBO.Column_CustomerSessionId,
                        customerSessionId,
                        "FromDt",
                        startfromDate);

                // The match needs both the session id and the exact start time; a session with
                // this id but another start time is not found.
                CustomerSessionBO.selectEntity(criCustomerSessionCondition, cse);

                //Delete Records
                string criDelete = string.Format("{0} = {1}",
                            CustomerSessionBO.Column_CustomerSessionId,
                            customerSessionId);

                // Taken only when the loaded entity carries positive customer and session ids.
                // Nothing is deleted, the missing ids are filled in, and isRecordDeleted keeps its
                // value.
                if (cse != null && cse.CustomerId > 0 && cse.CustomerSessionId > 0)
                {
                    //Track Clear Pending Session
                    bo.SystemMatrixWriter(CLEARPENDINGSESSION);


                    //update With valid customer id
                    CustomerSessionTerminalEntity cste = new CustomerSessionTerminalEntity();
                    cste.CustomerSessionId = cse.CustomerSessionId;
                    // Writes only the CustomerSessionId column into the terminal rows matched by
                    // the caller's terminal and start-time condition.
                    CustomerSessionTerminalBO.update(cste, xiCustomerSessionCondition,
                        CustomerSessionTerminalBO.Column_CustomerSessionId);


                    TempSessionEntity te = new TempSessionEntity();
                    te.CustomerId = cse.CustomerId;
                    // Fills CustomerId on every temp-session row carrying this session id, not
                    // just the row being processed. criDelete uses the customer-session column
                    // name, so the same name must exist in the temp-session table.
                    TempSessionBO.update(te, criDelete,
                        TempSessionBO.Column_CustomerId);


                }
                else
                {
                    // With deleteRecord false nothing is removed, but the row still counts as
                    // cleared below.
                    if (deleteRecord)
                    {
                        //Track Clear Pending Session
                        bo.SystemMatrixWriter(CLEARPENDINGSESSION);

                        //Clear Pending Session
                        CustomerSessionDAL.Delete(criDelete);

                        // Widens the caller's condition so that terminal rows already carrying
                        // this session id are deleted along with those lacking it.
                        criCustomerSessionCondition = string.Format("({0}) OR {1} = {2}",
                            xiCustomerSessionCondition,
                            CustomerSessionTerminalBO.Column_CustomerSessionId,
                            customerSessionId);

                        CustomerSessionTerminalBO.delete(criCustomerSessionCondition);

                        TempSessionBO.delete(criDelete);
                    }
                    isRecordDeleted = true;
                }


            }
            catch (Exception ex)
            {
                Log.ErrorLog(MethodBase.GetCurrentMethod().ReflectedType.Name,
                    MethodBase.GetCurrentMethod().Name,
                    ex.Message,
                    Log.LogType.ErrorLog);
            }

        }

        /// <summary>
        /// Clear Pending Session Based On Customer ID
        /// </summary>
        /// <param name="isRecordDeleted"></param>
        /// <param name="xiCustomerSessionCondition"></param>
        /// <param name="customerId"></param>
        /// <param name="startfromDate"></param>
        private static void ClearPendingSessionUsingCustomerID(ref bool isRecordDeleted, string xiCustomerSessionCondition, int customerId, string startfromDate, bool deleteRecord)
        {
            try
            {


                SystemMatrixBO.SystemMatrixBO bo = new SystemMatrixBO.SystemMatrixBO();


                CustomerSessionEntity cse = new CustomerSessionEntity();
                string criCustomerSessionCondition = string.Format("{0} = {1} AND {2} = #{3}#",
                        CustomerSessionBO.Column_CustomerId,
                        customerId,
                        "FromDt",
                        startfromDate);

                // Looks up the customer's session that started at the given time, with the same
                // exact-date rule as the session-id helper.
                CustomerSessionBO.selectEntity(criCustomerSessionCondition, cse);

                //Delete Records
                string criDelete = string.Format("{0} = {1}",
                            CustomerSessionBO.Column_CustomerId,
                            customerId);

                // Only the session id is checked here. A found session fills CustomerSessionId on
                // the matching terminal rows and on every temp-session row of this customer.
                if (cse != null && cse.CustomerSessionId > 0)
                {
                    //Track Clear Pending Session
                    bo.SystemMatrixWriter(CLEARPENDINGSESSION);


                    CustomerSessionTerminalEntity cste = new CustomerSessionTerminalEntity();
                    cste.CustomerSessionId = cse.CustomerSessionId;
                    CustomerSessionTerminalBO.update(cste, xiCustomerSessionCondition,
                        CustomerSessionTerminalBO.Column_CustomerSessionId);


                    TempSessionEntity te = new TempSessionEntity();
                    te.CustomerSessionId = cse.CustomerSessionId;
                    TempSessionBO.update(te, criDelete,
                        TempSessionBO.Column_CustomerSessionId);

                }
                else
                {
                    // Deletion removes the matching terminal rows and all temp-session rows of the
                    // customer, then closes the customer's open invoices.
                    if (deleteRecord)
                    {
                        //Track Clear Pending Session
                        bo.SystemMatrixWriter(CLEARPENDINGSESSION);


                        // Unlike the session-id helper, this branch deletes no customer-session
                        // row, and the terminal delete uses the caller's condition as is.
                        CustomerSessionTerminalBO.delete(xiCustomerSessionCondition);


                        TempSessionBO.delete(criDelete);

                        //Pending Invoice
                        UpdatePendingInvoice(customerId);

                    }
                    isRecordDeleted = true;
                }

            }
            catch (Exception ex)
            {
                Log.ErrorLog(MethodBase.GetCurrentMethod().ReflectedType.Name,
                    MethodBase.GetCurrentMethod().Name,
                    ex.Message,
                    Log.LogType.ErrorLog);
            }

        }
        /// <summary>
        /// Returns the customer session id for this customer after trying to repair the customer's
        /// temp rows. It returns int.MinValue when there are no temp rows, when a row was cleared,
        /// or when the read-back row belongs to another customer.
        /// </summary>
        public static int GetCustomerSessionIDOnCSPIssue(int xiCustomerID)
        {

            int customerSessionID = int.MinValue;

            try
            {

                string conditionToCheckPendingSession = string.Format("{0} = {1}",
                        TempSessionBO.Column_CustomerId, xiCustomerID);


                DataTable pendingSessions = null;
                string[] columns = new string[] {TempSessionBO.Column_CustomerId,
                    TempSessionBO.Column_CustomerSessionId, 
                    "FromDt",
                    TempSessionBO.Column_TerminalName};

                TempSessionBO.selectEntities(conditionToCheckPendingSession, out pendingSessions, columns);

                if (pendingSessions != null && pendingSessions.Rows.Count > 0)
                {
                    // deleteRecord false: a row whose session cannot be found is counted as
                    // cleared but kept in the database.
                    bool isCleared = ClearPendingSession(pendingSessions, false);


                    if (!isCleared)
                    {
                        int curCustomerId = int.MinValue;

                        // Reads back the first temp row of this customer. If the repair above
                        // wrote session 7 for customer 42, this yields 42 and 7, and 7 is
                        // returned.
                        GetMissingID(conditionToCheckPendingSession, out curCustomerId, out customerSessionID);

                        if (curCustomerId != xiCustomerID)
                        {
                            customerSessionID = int.MinValue;
                        }

                    }
                }
            }
            catch (Exception ex)
            {
                Log.ErrorLog(MethodBase.GetCurrentMethod().ReflectedType.Name,
                    MethodBase.GetCurrentMethod().Name,
                    ex.Message,
                    Log.LogType.ErrorLog);
            }

            return customerSessionID;
        }
        /// <summary>
        /// Has no exception handling, so a failure here ends in the caller's catch block. Both out
        /// values stay int.MinValue when no row matches.
        /// </summary>
        private static void GetMissingID(string xiCondition, out int xoCustomerID, out int xoCustomerSessionID)
        {

            xoCustomerID = int.MinValue;
            xoCustomerSessionID = int.MinValue;

            DataTable curDt = null;
            string[] columns = new string[] {TempSessionBO.Column_CustomerId,
                    TempSessionBO.Column_CustomerSessionId};
            TempSessionBO.selectEntities(xiCondition, out curDt, columns);

            if (curDt != null && curDt.Rows.Count > 0)
            {
                // Only the first row is read; further matches are ignored.
                DataRow dr = curDt.Rows[0];

                xoCustomerID = StringUtils.ObjectToInteger(dr[TempSessionBO.Column_CustomerId]);
                xoCustomerSessionID = StringUtils.ObjectToInteger(dr[TempSessionBO.Column_CustomerSessionId]);

            }
        }
        private static void UpdatePendingInvoice(int xiCustomerID)
        {
            try
            {
                // Matches every invoice of the customer not yet marked complete.
                string condition = string.Format("{0} = {1} AND {2} = false",
                                InvoiceBO.Column_CustomerId,
                                xiCustomerID,
                                InvoiceBO.Column_InvoiceComplete);

                if (InvoiceBO.getCount(condition) > 0)
                {
                    InvoiceEntity ie = new InvoiceEntity();
                    ie.InvoiceComplete = true;
                    // The user id comes from the cache entry LoggedInUserId. When it converts to a
                    // negative value, the DAL lookup on the same condition supplies OutUId
                    // instead.
                    ie.OutUId = StringUtils.ObjectToInteger(GaldaRio.Cache.GetFromCache("LoggedInUserId"));

                    if (ie.OutUId < 0)
                    {
                        ie.OutUId = InvoiceDAL.GetInUIdAndOutUId(condition);
                    }
                    // Writes only OutUId and InvoiceComplete, to every incomplete invoice of the
                    // customer at once.
                    InvoiceBO.update(ie, condition, InvoiceBO.Column_OutUId, InvoiceBO.Column_InvoiceComplete);

                }



            }
            catch (Exception ex)
            {
                // A failure is logged only, so the pending-session clear that called this still
                // counts as done.
                Log.ErrorLog(MethodBase.GetCurrentMethod().ReflectedType.Name,
                    MethodBase.GetCurrentMethod().Name,
                    ex.Message,
                    Log.LogType.ErrorLog);
            }
        }
    }
}

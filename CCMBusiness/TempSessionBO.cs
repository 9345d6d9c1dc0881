/*
 * Keeps one tTempSession row per customer per terminal as the live record of a running session,
 * and drives the session's life around it. Login inserts a customer session, a session-terminal
 * row, the temp row and, for plan members, a rate-plan row. Client syncs move the temp row's ToDt
 * forward and charge plan minutes. Logout and close settle terminal and session minutes, charge
 * tickets, plans or invoices, notify the client and listeners, and delete the temp rows. Elapsed
 * time is read as ToDt minus FromDt of temp rows in whole minutes, and most Boolean methods return
 * true on error; SendTransferSessionMessageToTerminal, KillSession, GetLastSessionData,
 * CheckClientLastUpdatedTime and isSessionActive do not.
 */
using GaldaRio.Data;
using GaldaRio.DataType;
using System;
using System.Windows.Forms;
using System.Data;
using CCMEntities;
using System.Runtime.CompilerServices;
using CCMDAL;
using GaldaRio;
using CCMCommunication;
using CCMCommunication.SerializeClass;
using CCMBusiness.RealTimeSyncBO;

namespace CCMBusiness
{
    /// <summary>
    /// Static class whose only in-memory state is the three delegate fields behind the events;
    /// every other value lives in the database and is passed around as SQL condition strings built
    /// from the constants below.
    /// </summary>
    public static class TempSessionBO
    {
        #region "DELEGATE"

        /// <summary>
        /// Update Terminal Info Delegate
        /// </summary>
        /// <param name="xiTerminalName"></param>
        public delegate void UpdateTerminalInfoHandler(String xiTerminalName);
        /// <summary>
        /// Update Terminal Info
        /// </summary>
        private static UpdateTerminalInfoHandler failedToNotifyUberserver;

        /// <summary>
        /// Update Terminal Info
        /// </summary>
        public static event UpdateTerminalInfoHandler UpdateInfo
        {
            // MethodImplOptions.Synchronized on a static accessor locks on the TempSessionBO type
            // object, so concurrent subscribe and unsubscribe calls from different threads cannot
            // lose each other's handlers while the multicast delegate is recombined.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                // This field is invoked directly by UpdateTerminalInfo, and by the public
                // SynchronizeClientTime overloads when the inner sync returned false with positive
                // pending minutes.
                failedToNotifyUberserver += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                failedToNotifyUberserver -= value;
            }
        }

        /// <summary>
        /// Set Member Logged out Delegate
        /// </summary>
        /// <param name="xiCustomerId"></param>
        /// <param name="xiLoggedout"></param>
        public delegate void SetMemberLoggedoutHandler(Int32 xiCustomerId, Boolean xiLoggedout);

        /// <summary>
        /// Set Memeber Logged out
        /// </summary>
        private static SetMemberLoggedoutHandler updateLoggedoutFlag;

        /// <summary>
        /// Set Memeber Logged out
        /// </summary>
        public static event SetMemberLoggedoutHandler SetMemberLoggedout
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                // Invoked only from LogoutCustomer, with the customer id and true, when a logout
                // finishes the session; ReleaseEventHandler clears it.
                updateLoggedoutFlag += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                updateLoggedoutFlag -= value;
            }
        }

        /// <summary>
        /// Customer Auto Close Session
        /// </summary>
        /// <param name="xiCustomerId"></param>
        /// <param name="xiCustomerSessionId"></param>
        /// <param name="xiTerminalName"></param>
        public delegate void CustomerAutoCloseSessionHandler(Int32 xiCustomerId, Int32 xiCustomerSessionId, String xiTerminalName);

        /// <summary>
        /// Customer Auto Server Mode Session
        /// </summary>
        /// <param name="xiTerminalName"></param>
        public delegate void CustomerAutoServerModeSessionHandler(String xiTerminalName);

        /// <summary>
        /// Customer Autio Close Session
        /// </summary>
        private static CustomerAutoCloseSessionHandler customerAutoCloseSession;

        /// <summary>
        /// Customer Autio Close Session
        /// </summary>
        public static event CustomerAutoCloseSessionHandler AutoCloseSessionEvent
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                // Invoked from LogoutCustomer when a logout finishes the session, and from
                // CloseSession when LogoutCustomer did not already do the closing steps;
                // IsAutoCloseSessionHandlerRegistered and UnregisterAutoCloseSessionHandler read
                // and clear it.
                customerAutoCloseSession += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                customerAutoCloseSession -= value;
            }
        }
        #endregion

        /// <summary>
        /// Session Status
        /// </summary>
        public enum SessionStatus
        {
            /// <summary>
            /// Values are stored in the SessionStatus column as their names through ToString, and
            /// CreateRatePlanSession compares them by lower-cased name, so the names matter more
            /// than the numbers.
            /// </summary>
            Login = 0,
            Logout = 1,
            AbnormalOff = 2,
            /// <summary>
            /// LoggedIn and LoggedOut are aliases that share the values 0 and 1 with Login and
            /// Logout.
            /// </summary>
            LoggedIn = Login,
            LoggedOut = Logout,
            PENDING = 3,
        }

        #region "CONSTANTS"
        /// <summary>
        /// Column names of tTempSession, passed as column lists to selectEntities and update so
        /// that only those columns are read or written.
        /// </summary>
        public const string TableName = "tTempSession";
        public const string Column_TempSessionId = "TempSessionId";
        public const string Column_FromDate = "FromDt";
        public const string Column_ToDate = "ToDt";
        public const string Column_TerminalId = "TerminalId";
        public const string Column_TerminalStatus = "TerminalStatus";
        public const string Column_SessionStatus = "SessionStatus";
        public const string Column_CustomerSessionId = "CustomerSessionId";
        public const string Column_TerminalName = "TerminalName";
        public const string Column_CustomerRatePlanId = "CustomerRatePlanId";
        public const string Column_CustomerId = "CustomerId";
        public const string Column_TransferSession = "TransferSession";
        public const string Column_Download = "Download";
        public const string Column_Upload = "Upload";
        public const string Column_BandWidth = "BandWidth";
        public const string Column_ClinckDownload = "ClinckDownload";
        public const string Column_ClinckUpload = "ClinckUpload";
        public const string Column_ClinckBandWidth = "ClinckBandWidth";
        public const string Column_LoginType = "LoginType";
        public const string Column_TicketDetailID = "TicketDetailID";
        /// <summary>
        /// Templates are filled with string.Format; text values such as terminal names go through
        /// CDBUtils.convertTextToDBString first, while numeric ids are inserted as they are.
        /// </summary>
        public const string CONDITION_TERMINAL = "TerminalName = {0}";
        public const string CONDITION_CUSTOMERID = "CustomerId = {0}";
        /// <summary>
        /// TransferSession = False picks the row of the terminal the session currently runs on; a
        /// row left behind by a transfer has True and is skipped here, yet it still counts in
        /// GetTotalSessionTime, which filters by CustomerId only.
        /// </summary>
        public const string CONDITION_CUSTOMERID_TERMINAL_TRANSFER_FALSE = "CustomerId = {0} AND TerminalName = {1} AND TransferSession = False";
        public const string AND_TRANSFER_FALSE = " AND TransferSession = False";
        public const string AND_ACTIVE_TRUE = " AND Active = True ";
        public const string AND_INVOICECOMPLETE_FALSE = " AND InvoiceComplete = False";
        /// <summary>
        /// Both joins are LEFT JOINs, so the current temp row comes back even without a matching
        /// customer or invoice detail, with nulls in those columns; a session with several invoice
        /// detail rows yields one result row per detail.
        /// </summary>
        private const string QUERY_TEMPSESSIONINFO = @"SELECT tTempSession.CustomerId, tTempSession.CustomerSessionId, TempSessionId, 
                                                     tTempSession.CustomerRatePlanId, tTempSession.LoginType, CustomerName, CustomerTypeId, 
                                                     CustomerTypeStatus, InvoiceId FROM (( tTempSession LEFT JOIN tCustomer ON 
                                                     tTempSession.CustomerId = tCustomer.CustomerId ) LEFT JOIN tInvoiceDetail ON 
                                                     tTempSession.CustomerSessionId = tInvoiceDetail.CustomerSessionId) WHERE 
                                                     TerminalName = {0} AND TransferSession = false";

        /// <summary>
        /// Finds the newest session-terminal row of a session on a terminal, used by
        /// UpdateCustomerSessionTerminal when no open row is left and by UndoCustomerLogout to
        /// reopen the last one.
        /// </summary>
        private const string QUERY_MAX_CUSTOMERSESSIONTERMINALID = @"SELECT MAX(CustomerSessionTerminalId) FROM tCustomerSessionTerminal 
                                                                    WHERE CustomerSessionId = {0} AND TerminalName = {1} AND Active = True";

        /// <summary>
        /// Matches the literal text 'Login', which is the name SessionStatus.Login.ToString()
        /// writes.
        /// </summary>
        private const string CONDITION_TERMINAL_SESSIONSTATUS_LOGIN_TRANSFER_FALSE = "TerminalName = {0} AND  SessionStatus ='Login' AND TransferSession = False";
        private const string CONDITION_CUSTOMERID_RATEPLANID_NOT_NULL_TRANSFER_FALSE = "CustomerId = {0} AND CustomerRatePlanId IS NOT NULL AND TransferSession = False";
        private const string CONDITION_CUSTOMERSESSIONID = "CustomerSessionId = {0}";
        private const string CONDITION_CUSTOMERSESSIONID_TODT_NULL = "CustomerSessionId = {0} AND ToDt IS NULL";
        private const string CONDITION_CUSTOMERSESSIONID_TODT_NOT_NULL = "CustomerSessionId = {0} AND ToDt IS NOT NULL";
        private const string CONDITION_CUSTOMERSESSIONID_TERMINAL_TODT_NULL = "CustomerSessionId = {0} AND TerminalName = {1} AND Active = True AND ToDt IS NULL";
        /// <summary>
        /// Used by UndoCustomerLogout against the session rate-plan table, whose plan column is
        /// CustomerPlanRateId rather than the CustomerRatePlanId of tTempSession.
        /// </summary>
        private const string CONDITION_CUSTOMERSESSIONID_RATEPLANID = "CustomerSessionId = {0} AND CustomerPlanRateId = {1}";
        private const string CONDITION_TICKETDETAILID = "TicketDetailID = {0}";
        private const string CONDITION_TICKETDETAILID_SATUS = "TicketDetailID = {0} AND Status = {1}";
        private const string CONDITION_CUSTOMERSESSIONTERMINALID = "CustomerSessionTerminalId = {0}";
        private const string CONDITION_TEMPSESSIONID = "TempSessionId = {0}";
        private const string CONDITION_RATEPLANID_ACTIVE = "CustomerRatePlanId = {0} AND Active = true";
        private const string CONDITION_INVOICEDETAILID = "InvoiceDetailId = {0}";
        private const string CONDITION_INVOICEID = "InvoiceId = {0}";
        private const string CONDITION_INVOICEID_ITEMTYPEID = "InvoiceId = {0} AND ItemTypeId = {1}";
        private const string CACHE_UID_KEY = "LoggedInUserId";
        private const string FROMDT_ASC = "FromDt asc";
        private const string CONDITION_CUSTOMERID_OR_CUSTOMERSESSIONID = "CustomerId = {0} OR CustomerSessionId = {1}";

        #endregion "CONSTANTS"

        #region "PUBLIC METHODS"

        /// <summary>
        /// Insert
        /// </summary>
        public static CProcessingStatus insert(TempSessionEntity xiTempSession)
        {
            // Status starts as Success and is then overwritten from the DAL result, so the
            // returned status reflects only whether TempSessionDAL.Insert returned true.
            CProcessingStatus status = new CProcessingStatus(CProcessingStatus.Status.Success);
            // With bandwidth tracking off, the three server-side counters are zeroed on the
            // caller's own entity before saving; the Clinck counters are saved as given.
            if (!AdditionalSettingBO.isBandwithEnabled)
            {
                xiTempSession.Download = 0.0;
                xiTempSession.Upload = 0.0;
                xiTempSession.BandWidth = 0.0;
            }
            Boolean querryStatus = TempSessionDAL.Insert(xiTempSession);
            status.ProcessingStatus = querryStatus ? CProcessingStatus.Status.Success : CProcessingStatus.Status.Failure;
            return status;
        }

        /// <summary>
        /// Update
        /// </summary>
        public static CProcessingStatus update(TempSessionEntity xiTempSession, String xiCondition, params String[] xiColumnsToUpdate)
        {

            CProcessingStatus status = new CProcessingStatus(CProcessingStatus.Status.Success);

            // Same zeroing as in insert, done on the caller's object even when these columns are
            // not in xiColumnsToUpdate; only the listed columns reach the table.
            if (!AdditionalSettingBO.isBandwithEnabled)
            {
                xiTempSession.Download = 0.0;
                xiTempSession.Upload = 0.0;
                xiTempSession.BandWidth = 0.0;
            }

            Boolean querryStatus = TempSessionDAL.Update(xiTempSession, xiCondition, xiColumnsToUpdate);
            status.ProcessingStatus = querryStatus ? CProcessingStatus.Status.Success : CProcessingStatus.Status.Failure;

            return status;
        }

        /// <summary>
        /// Delete
        /// </summary>
        public static CProcessingStatus delete(String xiCondition)
        {
            // Deletes every temp row matching the condition; for example
            // CONDITION_CUSTOMERID_OR_CUSTOMERSESSIONID with 12 and 340 becomes "CustomerId = 12
            // OR CustomerSessionId = 340" and removes all rows of either.
            CProcessingStatus status = new CProcessingStatus(CProcessingStatus.Status.Success);

            Boolean querryStatus = TempSessionDAL.Delete(xiCondition);
            status.ProcessingStatus = querryStatus ? CProcessingStatus.Status.Success : CProcessingStatus.Status.Failure;

            return status;
        }

        /// <summary>
        /// Select Entity
        /// </summary>
        public static CProcessingStatus selectEntity(String xiCondition, TempSessionEntity xiTempSession)
        {
            CProcessingStatus status = new CProcessingStatus(CProcessingStatus.Status.Success);

            // Fills the supplied entity in place; callers here detect a missing row through its
            // fields as well, for example UndoCustomerLogout also requires TempSessionId > 0.
            Boolean querryStatus = TempSessionDAL.SelectEntity(xiCondition, xiTempSession);
            status.ProcessingStatus = querryStatus ? CProcessingStatus.Status.Success : CProcessingStatus.Status.Failure;

            return status;
        }

        /// <summary>
        /// Select Entities
        /// </summary>
        public static CProcessingStatus selectEntities(String xiCondition, out DataTable xodtResult, params String[] xiColumnNames)
        {
            CProcessingStatus status = new CProcessingStatus(CProcessingStatus.Status.Success);

            // Only the named columns are requested, and the result table may come back null or
            // empty, so callers check both before reading Rows[0].
            Boolean querryStatus = TempSessionDAL.SelectEntities(xiCondition, out xodtResult, xiColumnNames);
            status.ProcessingStatus = querryStatus ? CProcessingStatus.Status.Success : CProcessingStatus.Status.Failure;

            return status;
        }

        /// <summary>
        /// Get Count
        /// </summary>
        public static Int32 getCount(String xiCondition)
        {
            // Used here as an existence test: CheckAndUpdatePreviousSession,
            // LogoutClientBeforeCloseSession and isSessionActive only compare the count with zero.
            return TempSessionDAL.GetCount(xiCondition);
        }

        /// <summary>
        /// sendTransferSessionMessageToTerminal
        /// </summary>
        public static Boolean SendTransferSessionMessageToTerminal(TempSessionEntity xiOldTerminalSessionObject, String xiNewTerminalName, out String xoErrorMessage)
        {
            // True means the message was sent. It builds a TRANSFERSESSION login message for the
            // new terminal from the customer row, GuestLogoutTime, product total, the session's
            // temp rows, login credentials and ticket data. False comes back for invalid ids, a
            // ticket login without a ticket id, no active customer row, exhausted ticket minutes
            // or an error from GetLoginDataSendToClient; the last two also set xoErrorMessage.
            Boolean sendStatus = true;

            xoErrorMessage = string.Empty;
            // A negative id means the object holds no session; LoginType 1 is a ticket login,
            // which also needs a ticket detail id.
            if (xiOldTerminalSessionObject.CustomerId < 0 || xiOldTerminalSessionObject.CustomerSessionId < 0)
                return false;
            else if (xiOldTerminalSessionObject.LoginType == 1 && xiOldTerminalSessionObject.TicketDetailID < 0)
                return false;
            else
            {
                String[] columnNames = new string[5] { "CustomerName", "Email", "Gender", "Phone", "CustomerTypeId" };

                // Active = True limits the lookup to the customer's active row; the same condition
                // is reused for the credential lookup further down.
                string condition = string.Format("CustomerId = {0} AND Active = True ", xiOldTerminalSessionObject.CustomerId);
                DataTable memberTable = null;

                CProcessingStatus proccessingStatus = CustomerBO.selectEntities(condition, out memberTable, columnNames);
                if (proccessingStatus.ProcessingStatus == CProcessingStatus.Status.Success && memberTable != null && memberTable.Rows.Count > 0)
                {
                    SerializeCustomerLogin loginObject = new SerializeCustomerLogin();
                    loginObject.CustomerId = xiOldTerminalSessionObject.CustomerId;
                    loginObject.Email = GaldaRio.DataType.StringUtils.objectToString(memberTable.Rows[0]["Email"]);
                    loginObject.TerminalName = xiNewTerminalName;
                    loginObject.CustomerName = StringUtils.objectToString(memberTable.Rows[0]["CustomerName"]);
                    loginObject.FirstTimeUpdate = false;
                    loginObject.Status = 0;
                    loginObject.ServerTime = StringUtils.ServerDateTimeToClientDateTime(DateTime.Now);
                    loginObject.Command = "TRANSFERSESSION";
                    loginObject.NeedConfirmation = false;
                    // These counters are first copied from the old session object and then
                    // replaced below by the values of the first temp row found for the session, if
                    // any.
                    loginObject.Download = xiOldTerminalSessionObject.Download;
                    loginObject.Upload = xiOldTerminalSessionObject.Upload;
                    loginObject.BandWidth = xiOldTerminalSessionObject.BandWidth;
                    loginObject.ClinckDownload = xiOldTerminalSessionObject.ClinckDownload;
                    loginObject.ClinckUpload = xiOldTerminalSessionObject.ClinckUpload;
                    loginObject.ClinckBandWidth = xiOldTerminalSessionObject.ClinckBandWidth;
                    loginObject.LoginType = xiOldTerminalSessionObject.LoginType;
                    loginObject.TicketDetailID = xiOldTerminalSessionObject.TicketDetailID;
                    loginObject.Gender = StringUtils.objectToString(memberTable.Rows[0]["Gender"]);
                    loginObject.Mobile = StringUtils.objectToString(memberTable.Rows[0]["Phone"]);
                    Int32 iCustomerTypeId = StringUtils.ObjectToInteger(memberTable.Rows[0]["CustomerTypeId"]);
                    // Pulse is set only for customer type 2 with pulse-based membership on; other
                    // customers keep the message's default.
                    if (iCustomerTypeId == 2 && AdditionalSettingBO.EnablePulseBaseMembership)
                        loginObject.Pulse = StringUtils.ObjectToInteger(AdditionalSettingBO.PulseMinutes);
                    memberTable = null;

                    // One condition serves both the customer-session lookup and the temp-session
                    // lookup below, since both tables carry CustomerSessionId.
                    String customerSessionCondition = String.Format(CONDITION_CUSTOMERSESSIONID, xiOldTerminalSessionObject.CustomerSessionId);

                    // get last login taken from tSession table it is used to show the previouse login taken.
                    proccessingStatus = CustomerSessionBO.selectEntities(customerSessionCondition, out memberTable, "GuestLogoutTime");
                    if (proccessingStatus.ProcessingStatus == CProcessingStatus.Status.Success)
                    {
                        if (memberTable != null && memberTable.Rows.Count > 0)
                        {
                            Int32 guestLogoutTime = StringUtils.ObjectToInteger(memberTable.Rows[0]["GuestLogoutTime"]);
                            // A negative stored GuestLogoutTime is sent as 0.
                            loginObject.GuestLogoutTime = guestLogoutTime < 0 ? 0 : guestLogoutTime;
                        }
                    }
                    memberTable = null;
                    // The product total is taken per customer, not per session.
                    loginObject.TotalProductAmount = Convert.ToDecimal(InvoiceBO.GetTotalProduceServiceAmount(xiOldTerminalSessionObject.CustomerId));

                    // TotalTickTime is rebuilt from zero by summing every temp row of the session,
                    // the old terminal's row included; rows of 10:00–10:25 and 10:25–10:40:50 give
                    // 25 + 15 = 40 minutes.
                    loginObject.TotalTickTime = 0;
                    memberTable = null;
                    //Get cm_session for user id
                    proccessingStatus = selectEntities(customerSessionCondition, out memberTable, Column_FromDate, Column_ToDate, Column_Download, Column_Upload, Column_BandWidth, Column_ClinckDownload, Column_ClinckUpload, Column_ClinckBandWidth);
                    if (proccessingStatus.ProcessingStatus == CProcessingStatus.Status.Success)
                    {
                        if (memberTable != null && memberTable.Rows.Count > 0)
                        {
                            memberTable.DefaultView.Sort = "FromDt asc";
                            foreach (DataRow row in memberTable.Rows)
                            {
                                DateTime fromTime = StringUtils.ObjectToDateTime(row[Column_FromDate]);
                                DateTime toTime = StringUtils.ObjectToDateTime(row[Column_ToDate]);
                                TimeSpan time = toTime.Subtract(fromTime);
                                // Seconds are dropped per row, not on the total, so two rows of 90
                                // seconds each add 1 + 1 = 2 minutes.
                                loginObject.TotalTickTime += time.Days * 24 * 60 + time.Hours * 60 + time.Minutes;
                            }
                            loginObject.OldSessionStartTime = StringUtils.ServerDateTimeToClientDateTime((DateTime)memberTable.Rows[0][Column_FromDate]);
                            loginObject.Download = StringUtils.ObjectToDouble(memberTable.Rows[0][Column_Download]);
                            loginObject.Upload = StringUtils.ObjectToDouble(memberTable.Rows[0][Column_Upload]);
                            loginObject.BandWidth = StringUtils.ObjectToDouble(memberTable.Rows[0][Column_BandWidth]);
                            loginObject.ClinckDownload = StringUtils.ObjectToDouble(memberTable.Rows[0][Column_ClinckDownload]);
                            loginObject.ClinckUpload = StringUtils.ObjectToDouble(memberTable.Rows[0][Column_ClinckUpload]);
                            loginObject.ClinckBandWidth = StringUtils.ObjectToDouble(memberTable.Rows[0][Column_ClinckBandWidth]);
                        }
                    }

                    // Int32.MinValue in CustomerRatePlanId is this code's marker for no plan,
                    // which maps to NonMembership; any other value maps to Member. This type is
                    // sent only for customer type 2.
                    CustomerBO.CustomerType memberType = xiOldTerminalSessionObject.CustomerRatePlanId == Int32.MinValue ? CustomerBO.CustomerType.NonMembership : CustomerBO.CustomerType.Member;
                    // Customer type 3 gets no credential lookup; for other types the active login
                    // row's UserId and Pwd are sent so that the new terminal can show the login
                    // name.
                    if (iCustomerTypeId != 3)
                    {
                        memberTable = null;
                        // For Getting login user details it is used to show the member's login name in the login screen. 
                        proccessingStatus = CustomerLoginBO.selectEntities(condition, out memberTable, "UserId", "Pwd");
                        if (proccessingStatus.ProcessingStatus == CProcessingStatus.Status.Success)
                        {
                            if (memberTable != null && memberTable.Rows.Count > 0)
                            {
                                loginObject.LoginId = GaldaRio.DataType.StringUtils.objectToString(memberTable.Rows[0]["UserId"]);
                                loginObject.Pwd = GaldaRio.DataType.StringUtils.objectToString(memberTable.Rows[0]["Pwd"]);
                            }
                        }
                    }

                    // For a ticket login, the ticket's own password replaces any Pwd found above.
                    // The transfer is refused when minutes already consumed plus this session's
                    // TotalTickTime reach the granted minutes: 50 + 10 against 60 returns false
                    // with ML_TickethoursExpired. The raised ConsumedMinutes stays in memory and
                    // is not saved.
                    if (loginObject.LoginType == 1)
                    {
                        TicketDetailEntity ticketInfoObject = null;
                        string ticketCondition = string.Format(CONDITION_TICKETDETAILID, xiOldTerminalSessionObject.TicketDetailID);
                        ticketInfoObject = TicketBO.GetTicketDetail(ticketCondition);
                        if (ticketInfoObject != null)
                        {
                            loginObject.TicketNumber = ticketInfoObject.TicketNumber;
                            loginObject.Pwd = ticketInfoObject.Password;
                            ticketInfoObject.ConsumedMinutes += loginObject.TotalTickTime;
                            if (ticketInfoObject.ConsumedMinutes >= ticketInfoObject.GrantedMinutes)
                            {
                                xoErrorMessage = CCMResources.GetMessage("ML_TickethoursExpired", string.Empty);
                                return false;
                            }
                        }
                    }

                    // Customer type 2 sends the member/non-member split computed above; any other
                    // type sends its raw type id.
                    if (iCustomerTypeId == 2)
                        loginObject.CType = (Int32)memberType;
                    else
                        loginObject.CType = iCustomerTypeId;

                    // A null error object means the login data passed GetLoginDataSendToClient's
                    // checks; only then is the message sent asynchronously, and sendStatus takes
                    // the send result.
                    SerializeCCMError errorObject = CustomerLoginBO.GetLoginDataSendToClient(loginObject, loginObject.CType);
                    if (errorObject == null)
                    {
                        CommunicationProcessing communicationProcessingObject = CommunicationProcessing.GetObject();
                        sendStatus = communicationProcessingObject.SendAsynSerializeObjectToClient(loginObject, xiNewTerminalName);
                    }
                    else
                    {
                        xoErrorMessage = errorObject.ErrorMessage;
                        sendStatus = false;
                    }
                }
                else
                {
                    sendStatus = false;
                }

                return sendStatus;
            }
        }

        /// <summary>
        /// True means a cross login: the terminal's current temp row belongs to a different
        /// customer or plan kind. False means no current row or the same customer, and in that case
        /// the login object is filled with total time, first start time, counters, guest logout
        /// time and product total so that the client can resume.
        /// </summary>
        public static Boolean GetLastSessionData(SerializeCustomerLogin xiLoginObject, int xiCustomerType)
        {
            Boolean isCrossLogin = false;
            String condtion = String.Format("TerminalName = {0} AND TransferSession = False", CDBUtils.convertTextToDBString(xiLoginObject.TerminalName));
            String[] columns = new string[2] { Column_CustomerId, Column_CustomerRatePlanId };

            DataTable dtTempSession = null;
            CProcessingStatus processingStatus = selectEntities(condtion, out dtTempSession, columns);
            if (dtTempSession != null && dtTempSession.Rows.Count > 0)
            {
                Int32 tempCustomerId = StringUtils.ObjectToInteger(dtTempSession.Rows[0][Column_CustomerId]);
                // The plan kind is inferred from the temp row: a plan id of 0 or less, the
                // Int32.MinValue marker included, gives 1, and any other value gives 2; this is
                // then compared with xiCustomerType.
                Int32 tempCustomerType = StringUtils.ObjectToInteger(dtTempSession.Rows[0][Column_CustomerRatePlanId]) <= 0 ? 1 : 2;

                // For type 3 only the customer id must match. A temp row of customer 7 with a plan
                // (kind 2) and a login by customer 7 as type 1 is a cross login; the same login as
                // type 3 is not.
                if (xiCustomerType == 3)
                    isCrossLogin = tempCustomerId != xiLoginObject.CustomerId;
                else
                    isCrossLogin = tempCustomerId != xiLoginObject.CustomerId || tempCustomerType != xiCustomerType;

                if (isCrossLogin == false)
                {
                    // Total time covers all of the customer's temp rows, on any terminal and
                    // transferred ones included.
                    xiLoginObject.TotalTickTime = GetTotalSessionTime(xiLoginObject.CustomerId);  // Calculate total session time
                    dtTempSession = null;

                    String condition = String.Format(CONDITION_CUSTOMERID, xiLoginObject.CustomerId);

                    // get last login taken from tSession table it is used to show the previouse login taken.
                    processingStatus = selectEntities(condition, out dtTempSession, Column_FromDate, Column_CustomerSessionId, Column_Download, Column_Upload, Column_BandWidth, Column_ClinckDownload, Column_ClinckUpload, Column_ClinckBandWidth);
                    // This lookup filters by CustomerId only, so Rows[0] can be any of the
                    // customer's temp rows; the session id read from it drives the GuestLogoutTime
                    // lookup below.
                    if (processingStatus.ProcessingStatus == CProcessingStatus.Status.Success)
                    {
                        if (dtTempSession != null && dtTempSession.Rows.Count > 0)
                        {
                            dtTempSession.DefaultView.Sort = "FromDt asc";
                            xiLoginObject.OldSessionStartTime = StringUtils.ObjectToDateTimeString(dtTempSession.Rows[0][Column_FromDate]);
                            xiLoginObject.Download = StringUtils.ObjectToDouble(dtTempSession.Rows[0][Column_Download]);
                            xiLoginObject.Upload = StringUtils.ObjectToDouble(dtTempSession.Rows[0][Column_Upload]);
                            xiLoginObject.BandWidth = StringUtils.ObjectToDouble(dtTempSession.Rows[0][Column_BandWidth]);
                            xiLoginObject.ClinckDownload = StringUtils.ObjectToDouble(dtTempSession.Rows[0][Column_ClinckDownload]);
                            xiLoginObject.ClinckUpload = StringUtils.ObjectToDouble(dtTempSession.Rows[0][Column_ClinckUpload]);
                            xiLoginObject.ClinckBandWidth = StringUtils.ObjectToDouble(dtTempSession.Rows[0][Column_ClinckBandWidth]);
                            Int32 CustomerSessionId = StringUtils.ObjectToInteger(dtTempSession.Rows[0][Column_CustomerSessionId]);

                            dtTempSession = null;
                            String condition1 = String.Format(CONDITION_CUSTOMERSESSIONID, CustomerSessionId);

                            // get last login taken from tSession table it is used to show the previouse login taken.
                            processingStatus = CustomerSessionBO.selectEntities(condition1, out dtTempSession, "GuestLogoutTime");
                            if (processingStatus.ProcessingStatus == CProcessingStatus.Status.Success)
                            {
                                if (dtTempSession != null && dtTempSession.Rows.Count > 0)
                                {
                                    Int32 guestLogoutTime = StringUtils.ObjectToInteger(dtTempSession.Rows[0]["GuestLogoutTime"]);

                                    xiLoginObject.GuestLogoutTime = guestLogoutTime < 0 ? 0 : guestLogoutTime;
                                }
                            }
                        }
                    }

                    xiLoginObject.TotalProductAmount = Convert.ToDecimal(InvoiceBO.GetTotalProduceServiceAmount(xiLoginObject.CustomerId));
                    xiLoginObject.NeedConfirmation = false;
                }
            }
            else
                isCrossLogin = false;

            return isCrossLogin;
        }

        /// <summary>
        /// Opens the first rate-plan row of a new member session. It starts at the session's
        /// FromDate with 0 minutes and 0 consumed at start; AppliedPulse is PulseMinutes when that
        /// parses above 0, else 1. CreateCustomerSesion calls it only after the temp row has been
        /// saved.
        /// </summary>
        private static CProcessingStatus CreateRatePlanSession(CustomerSessionEntity xiCustomerSession)
        {
            CProcessingStatus proccessingStatus = new CProcessingStatus(CProcessingStatus.Status.Success);

            CustomerSessionRatePlan customerSessionRatePlanObject = new CustomerSessionRatePlan();

            customerSessionRatePlanObject.FromDate = xiCustomerSession.FromDate;
            customerSessionRatePlanObject.CustomerSessionId = xiCustomerSession.CustomerSessionId;
            customerSessionRatePlanObject.CustomerPlanRateId = xiCustomerSession.CustomerRatePlanId;
            customerSessionRatePlanObject.Minutes = 0;
            customerSessionRatePlanObject.SubmitDt = DateTime.Now;
            customerSessionRatePlanObject.Active = true;
            customerSessionRatePlanObject.TimeConsumedAtSessionStart = 0;

            if (StringUtils.StringToInteger(AdditionalSettingBO.PulseMinutes) > 0)
            {
                customerSessionRatePlanObject.AppliedPulse =
                    StringUtils.StringToInteger(AdditionalSettingBO.PulseMinutes);
            }
            else
            {
                customerSessionRatePlanObject.AppliedPulse = 1;
            }

            proccessingStatus = CustomerSessionRatePlanBO.insert(customerSessionRatePlanObject);

            return proccessingStatus;
        }

        /// <summary>
        /// Switches a running session to another plan. The current rate-plan row is closed with
        /// ToDt now and its minutes, then a row for xiNewCustomerRatePlanId is inserted from the
        /// same moment. A failed close returns Failure and inserts nothing; otherwise the insert's
        /// status is returned.
        /// </summary>
        public static CProcessingStatus CreateRatePlanSession(TempSessionEntity xiTempSessionObject, Int32 xiNewCustomerRatePlanId)
        {
            String terminalStatus = string.Empty;
            String sessionStatus = string.Empty;

            terminalStatus = xiTempSessionObject.TerminalStatus;
            sessionStatus = xiTempSessionObject.SessionStatus;

            CProcessingStatus proccessingStatus = new CProcessingStatus(CProcessingStatus.Status.Success);

            CustomerSessionRatePlan customerSessionRatePlanObject = new CustomerSessionRatePlan();
            String[] columns;

            // For a logged-out session under pulse-based membership the Minutes column is left
            // out, so the row keeps its stored minutes, and the row is matched by session and
            // plan. In every other case Minutes is written to the open row, the one with ToDt IS
            // NULL.
            if (sessionStatus.ToLower() == TempSessionBO.SessionStatus.Logout.ToString().ToLower()
                && AdditionalSettingBO.EnablePulseBaseMembership)
            {
                columns = new string[3] { Column_ToDate, "SubmitDt", "AppliedPulse" };
            }
            else
            {
                columns = new string[4] { Column_ToDate, "Minutes", "SubmitDt", "AppliedPulse" };
            }

            string condition = string.Empty;
            Int32 consumedPlanTime = 0;

            if (sessionStatus.ToLower() == TempSessionBO.SessionStatus.Logout.ToString().ToLower()
                && AdditionalSettingBO.EnablePulseBaseMembership)
            {
                condition = string.Format("CustomerSessionId = {0} AND CustomerPlanRateId = {1} AND Active = True ",
                xiTempSessionObject.CustomerSessionId, xiTempSessionObject.CustomerRatePlanId);

                DataTable dtMinutesConsume = null;

                // In that case the current plan row's stored Minutes, floored at 0, become
                // TimeConsumedAtSessionStart of the new row.
                proccessingStatus = CustomerSessionRatePlanBO.selectEntities(condition, out dtMinutesConsume);

                if (proccessingStatus.ProcessingStatus == CProcessingStatus.Status.Success &&
                    dtMinutesConsume != null && dtMinutesConsume.Rows.Count > 0)
                {
                    consumedPlanTime = StringUtils.ObjectToInteger(dtMinutesConsume.Rows[0]["Minutes"]) < 0 ?
                                        0 : StringUtils.ObjectToInteger(dtMinutesConsume.Rows[0]["Minutes"]);
                }
            }
            else
            {
                condition = string.Format("CustomerSessionId = {0} AND ToDt IS NULL AND Active = True ", xiTempSessionObject.CustomerSessionId);
            }

            customerSessionRatePlanObject.ToDate = DateTime.Now;
            DataTable dtMinutes = new DataTable();
            // Closed rows are read before the update, so the row being closed is not yet among
            // them and its share is what remains.
            string customerSessionCondition = string.Format(CONDITION_CUSTOMERSESSIONID_TODT_NOT_NULL,
                                              xiTempSessionObject.CustomerSessionId);

            CustomerSessionRatePlanBO.selectEntities(customerSessionCondition, out dtMinutes);

            Int32 totalMinutesConsumed = 0;
            if (dtMinutes != null && dtMinutes.Rows.Count > 0)
            {
                for (Int32 iLoop = 0; iLoop < dtMinutes.Rows.Count; iLoop++)
                {
                    Int32 minutes = StringUtils.ObjectToInteger(dtMinutes.Rows[iLoop]["Minutes"]);
                    totalMinutesConsumed += minutes < 0 ? 0 : minutes;
                }
            }

            Int32 totalSessionTime = GetTotalSessionTime(xiTempSessionObject.CustomerId);

            // Minutes under the current plan are all session time minus minutes already booked on
            // closed rate-plan rows, with negative stored minutes counted as 0; 90 total with
            // closed rows of 30 and 20 gives 40.
            customerSessionRatePlanObject.Minutes = totalSessionTime - totalMinutesConsumed;
            // The closing row's AppliedPulse is written as 1.
            customerSessionRatePlanObject.AppliedPulse = 1;
            customerSessionRatePlanObject.SubmitDt = DateTime.Now;

            proccessingStatus = CustomerSessionRatePlanBO.update(customerSessionRatePlanObject, condition, columns);
            if (proccessingStatus.ProcessingStatus == CProcessingStatus.Status.Success)
            {
                CustomerSessionRatePlan customerSessionRatePlanNewObject = new CustomerSessionRatePlan();
                // The new row starts exactly at the old row's ToDt, so consecutive plans neither
                // overlap nor leave a gap.
                customerSessionRatePlanNewObject.FromDate = customerSessionRatePlanObject.ToDate;
                customerSessionRatePlanNewObject.CustomerSessionId = xiTempSessionObject.CustomerSessionId;
                customerSessionRatePlanNewObject.CustomerPlanRateId = xiNewCustomerRatePlanId;
                customerSessionRatePlanNewObject.Minutes = 0;
                customerSessionRatePlanNewObject.Active = true;
                customerSessionRatePlanNewObject.SubmitDt = DateTime.Now;

                if (sessionStatus.ToLower() == TempSessionBO.SessionStatus.Logout.ToString().ToLower()
                    && AdditionalSettingBO.EnablePulseBaseMembership)
                {
                    customerSessionRatePlanNewObject.TimeConsumedAtSessionStart = consumedPlanTime;
                }
                else
                {
                    // Otherwise the new row records the minutes just booked to the old row, 40 in
                    // the example above.
                    customerSessionRatePlanNewObject.TimeConsumedAtSessionStart = customerSessionRatePlanObject.Minutes;
                }

                customerSessionRatePlanObject.TimeConsumedAtSessionStart = 0;

                if (StringUtils.StringToInteger(AdditionalSettingBO.PulseMinutes) > 0)
                {
                    customerSessionRatePlanNewObject.AppliedPulse =
                        StringUtils.StringToInteger(AdditionalSettingBO.PulseMinutes);
                }
                else
                {
                    customerSessionRatePlanNewObject.AppliedPulse = 1;
                }

                proccessingStatus = CustomerSessionRatePlanBO.insert(customerSessionRatePlanNewObject);
            }
            else
            {
                proccessingStatus.ProcessingStatus = CProcessingStatus.Status.Failure;
            }

            return proccessingStatus;
        }

        /// <summary>
        /// Overload for a plain login: LoginType 0 and TicketDetailID int.MinValue, this code's
        /// marker for no ticket. It returns the main overload's error flag.
        /// </summary>
        public static Boolean CreateCustomerSesion(Int32 xiCustomerId, String xiTerminalName, Boolean xiIsMemberLogin, Int32 xiGuestAutoLogoutTime)
        {
            SerializeCustomerLogin loginObject = new SerializeCustomerLogin();
            loginObject.CustomerId = xiCustomerId;
            loginObject.TerminalName = xiTerminalName;
            loginObject.GuestLogoutTime = xiGuestAutoLogoutTime;
            loginObject.LoginType = 0; // Magic 
            loginObject.TicketDetailID = int.MinValue;
            return CreateCustomerSesion(loginObject, xiIsMemberLogin);
        }

        /// <summary>
        /// Returns true on failure, including a negative customer id or a ticket login without a
        /// ticket id. If the customer already has a current row on this terminal,
        /// CheckAndUpdatePreviousSession reuses it and nothing new is created. Otherwise it inserts
        /// a customer session, a session-terminal row and a temp row, then a rate-plan row for a
        /// member with LoginType 0 or a ticket status change for LoginType 1. Each step runs only
        /// after the previous one succeeded.
        /// </summary>
        public static Boolean CreateCustomerSesion(SerializeCustomerLogin xiSerializeCustomerLogin, Boolean xiIsMemberLogin)
        {
            Boolean sendStatus = false;

            if (xiSerializeCustomerLogin.CustomerId < 0)
                return true;
            else if (xiSerializeCustomerLogin.LoginType == 1 && xiSerializeCustomerLogin.TicketDetailID < 0)
                return true;
            else
            {
                CProcessingStatus status = new CProcessingStatus(CProcessingStatus.Status.Success);

                Int32 customerRatePlanId = Int32.MinValue;

                // The plan is looked up before any new temp row exists, because
                // GetcustomerRatePlanId snapshots the plan's consumed minutes only while the
                // customer has no temp row.
                if (xiIsMemberLogin && xiSerializeCustomerLogin.LoginType == 0)
                {
                    customerRatePlanId = GetcustomerRatePlanId(xiSerializeCustomerLogin.CustomerId);
                }

                // sendStatus is set by this call, so a login again on the same terminal returns
                // that call's error flag.
                Boolean closeOhterSessionStatus = CheckAndUpdatePreviousSession(xiSerializeCustomerLogin, out sendStatus);
                if (closeOhterSessionStatus == false)
                {
                    CustomerSessionEntity customerSessionObject = new CustomerSessionEntity();
                    customerSessionObject.FromDate = DateTime.Now;
                    // The terminal row and the temp row reuse this same timestamp, so all new rows
                    // of the session start at one instant.
                    customerSessionObject.SubmitDate = customerSessionObject.FromDate;
                    customerSessionObject.CustomerId = xiSerializeCustomerLogin.CustomerId;
                    // InUId is the logged-in operator id read from the application cache.
                    customerSessionObject.InUId = GaldaRio.DataType.StringUtils.ObjectToInteger(GaldaRio.Cache.GetFromCache("LoggedInUserId"));
                    customerSessionObject.Active = true;
                    customerSessionObject.Minutes = 0;
                    customerSessionObject.GuestLogoutTime = xiSerializeCustomerLogin.GuestLogoutTime;
                    customerSessionObject.LoginType = xiSerializeCustomerLogin.LoginType; // Magic
                    // LoginType 1 is a ticket login, and its ticket number is stored as the
                    // session's login value.
                    if (customerSessionObject.LoginType == 1) // ticket
                    {
                        customerSessionObject.LoginTypeValue = xiSerializeCustomerLogin.TicketNumber;
                    }
                    if (xiIsMemberLogin && xiSerializeCustomerLogin.LoginType == 0) // member with magic mode
                    {
                        // With pulse-based membership the session's AppliedPulse is the parsed
                        // PulseMinutes setting, else 1; non-members and ticket logins get 1 and
                        // are given no plan id here.
                        if (AdditionalSettingBO.EnablePulseBaseMembership)
                        {
                            customerSessionObject.AppliedPulse =
                                StringUtils.StringToInteger(AdditionalSettingBO.PulseMinutes);
                        }
                        else
                        {
                            customerSessionObject.AppliedPulse = 1;
                        }

                        customerSessionObject.CustomerRatePlanId = customerRatePlanId;
                    }
                    else
                    {
                        customerSessionObject.AppliedPulse = 1;
                    }
                    status = CustomerSessionBO.insert(customerSessionObject);
                    // CustomerSessionId > 0 confirms that the insert filled in the new session id,
                    // which every row created below refers to.
                    if (status.ProcessingStatus == CProcessingStatus.Status.Success && customerSessionObject.CustomerSessionId > 0)
                    {
                        status = CustomerSessionTerminalBO.insert(new CustomerSessionTerminalEntity() { Active = true, CustomerSessionId = customerSessionObject.CustomerSessionId, FromDate = customerSessionObject.FromDate, Minutes = 0, SubmitDate = DateTime.Now, TerminalName = xiSerializeCustomerLogin.TerminalName, Download = 0, Upload = 0, BandWidth = 0, ClinckDownload = 0, ClinckUpload = 0, ClinckBandWidth = 0 });
                        if (status.ProcessingStatus == CProcessingStatus.Status.Success && customerSessionObject.CustomerSessionId > 0 && customerSessionObject.CustomerId > 0)
                        {
                            DataTable terminalIdTable = null;
                            String terminalIdCondition = String.Format(CONDITION_TERMINAL, CDBUtils.convertTextToDBString(xiSerializeCustomerLogin.TerminalName));
                            // The terminal row supplies tTerminalId and the terminal name as
                            // stored, and the temp row keeps both.
                            status = TerminalBO.selectEntities(terminalIdCondition, out terminalIdTable, "tTerminalId", Column_TerminalName);
                            if (status.ProcessingStatus == CProcessingStatus.Status.Success && terminalIdTable != null && terminalIdTable.Rows.Count > 0)
                            {
                                // The temp row opens with ToDt equal to FromDt, zero minutes;
                                // SynchronizeClientTime later moves ToDt forward by the client's
                                // pending minutes.
                                status = insert(new TempSessionEntity()
                                {
                                    FromDate = customerSessionObject.FromDate,
                                    ToDate = customerSessionObject.FromDate,
                                    TerminalId = StringUtils.ObjectToInteger(terminalIdTable.Rows[0]["tTerminalId"]),
                                    TerminalStatus = TerminalBO.TerminalStatus.Busy.ToString(),
                                    SessionStatus = TempSessionBO.SessionStatus.Login.ToString(),
                                    CustomerSessionId = customerSessionObject.CustomerSessionId,
                                    CustomerId = customerSessionObject.CustomerId,
                                    CustomerRatePlanId = customerSessionObject.CustomerRatePlanId,
                                    TerminalName = StringUtils.objectToString(terminalIdTable.Rows[0][Column_TerminalName]),
                                    TransferSession = false,
                                    Download = 0,
                                    Upload = 0,
                                    BandWidth = 0,
                                    ClinckDownload = 0,
                                    ClinckUpload = 0,
                                    ClinckBandWidth = 0,
                                    LoginType = xiSerializeCustomerLogin.LoginType,
                                    TicketDetailID = xiSerializeCustomerLogin.TicketDetailID
                                });

                                if (status.ProcessingStatus == CProcessingStatus.Status.Success)
                                {
                                    // The IsSessionRunning value is changed by +1 here; the
                                    // closing branches of LogoutCustomer and CloseSession change
                                    // it by −1.
                                    GaldaRio.ZalrodexConstants.UpdateIsSessionRunningValue(1);
                                    if (xiIsMemberLogin && xiSerializeCustomerLogin.LoginType == 0)
                                    {
                                        status = CreateRatePlanSession(customerSessionObject);
                                    }
                                    else if (xiSerializeCustomerLogin.LoginType == 1)// Ticket
                                    {
                                        TicketDetailEntity updateTicketObject = new TicketDetailEntity();
                                        // The ticket's Status moves from 1 to 2, and only when it
                                        // is currently 1, since the condition includes Status = 1.
                                        string ticketCondition = String.Format(CONDITION_TICKETDETAILID_SATUS, xiSerializeCustomerLogin.TicketDetailID, 1);
                                        updateTicketObject.TicketDetailID = xiSerializeCustomerLogin.TicketDetailID;
                                        updateTicketObject.Status = 2;
                                        status = TicketBO.Update(updateTicketObject, ticketCondition, "Status");
                                    }

                                    // After a saved temp row, the flag turns true only if the
                                    // rate-plan insert or the ticket update failed.
                                    sendStatus = status.ProcessingStatus != CProcessingStatus.Status.Success;
                                }
                                else
                                    sendStatus = true;
                            }
                            else
                                sendStatus = true;
                        }
                        else
                            sendStatus = true;
                    }
                    else
                    {
                        sendStatus = true;
                    }
                }
                return sendStatus;
            }
        }

        /// <summary>
        /// Returns the plan id of the customer's first active plan row, or Int32.MinValue when
        /// there is none or any exception occurs; exceptions are swallowed. When the customer has
        /// no temp row, so SessionStatus reads empty, it also copies TotalMinutesConsumed into
        /// TimeConsumedAtSessionStart as an integer.
        /// </summary>
        private static Int32 GetcustomerRatePlanId(Int32 xiCustomerId)
        {
            Int32 customerRatePlanId = Int32.MinValue;

            try
            {

                DataTable dtCustomerPlanDetail = null;
                String condtion = String.Format("CustomerId = {0} AND Active = True ", xiCustomerId);
                CustomerPlanBO.selectEntities(condtion, out dtCustomerPlanDetail, Column_CustomerRatePlanId, "TotalMinutesConsumed");

                if (dtCustomerPlanDetail != null && dtCustomerPlanDetail.Rows.Count > 0)
                {
                    DataTable dtSession = null;
                    string sessionStatus = string.Empty;
                    condtion = String.Format(CONDITION_CUSTOMERID, xiCustomerId);
                    CProcessingStatus statusProcessingStatus = selectEntities(condtion, out dtSession, Column_SessionStatus);

                    if (statusProcessingStatus.ProcessingStatus == CProcessingStatus.Status.Success)
                    {
                        if (dtSession != null && dtSession.Rows.Count > 0)
                            sessionStatus = StringUtils.objectToString(dtSession.Rows[0][Column_SessionStatus]);
                    }

                    if (sessionStatus == string.Empty)
                    {
                        CustomerPlan customerRatePlanObject = new CustomerPlan();
                        customerRatePlanObject.TotalMinutesConsumed =
                            StringUtils.ObjectToDouble(dtCustomerPlanDetail.Rows[0]["TotalMinutesConsumed"]);
                        customerRatePlanObject.TimeConsumedAtSessionStart =
                            StringUtils.ObjectToInteger(customerRatePlanObject.TotalMinutesConsumed);

                        // The update condition is CustomerId = id, so every plan row of the
                        // customer receives the value taken from the first row.
                        CProcessingStatus status = CustomerPlanBO.update(customerRatePlanObject, condtion, "TimeConsumedAtSessionStart");
                    }

                    customerRatePlanId = StringUtils.ObjectToInteger(dtCustomerPlanDetail.Rows[0][Column_CustomerRatePlanId]);
                }
            }
            catch
            {
            }

            return customerRatePlanId;
        }

        /// <summary>
        /// Returns true when the customer already has a non-transferred temp row on this terminal,
        /// a login again after a forced logout. In that case the row's TerminalStatus is set back
        /// to Busy, and errorGenerated reports whether the last write failed. False means no such
        /// row exists, and the caller creates a fresh session.
        /// </summary>
        private static Boolean CheckAndUpdatePreviousSession(SerializeCustomerLogin xiSerializeCustomerLogin, out Boolean errorGenerated)
        {
            errorGenerated = false;

            string condition = string.Format(CONDITION_CUSTOMERID_TERMINAL_TRANSFER_FALSE, xiSerializeCustomerLogin.CustomerId, CDBUtils.convertTextToDBString(xiSerializeCustomerLogin.TerminalName));
            Int32 previousMemberLogoutCount = TempSessionBO.getCount(condition);

            CProcessingStatus proccessingStatus = new CProcessingStatus(CProcessingStatus.Status.Success);

            if (previousMemberLogoutCount > 0) // Customer has some other login in Force Logout
            {
                #region FORFULLY LOGGEDOUT CASE

                TempSessionEntity updateTempSessionObject = new TempSessionEntity();
                updateTempSessionObject.TerminalStatus = TerminalBO.TerminalStatus.Busy.ToString();
                proccessingStatus = TempSessionBO.update(updateTempSessionObject, condition, Column_TerminalStatus);

                if (xiSerializeCustomerLogin.LoginType == 1) // Ticket
                {
                    // For a ticket login, the time already recorded on the customer's temp rows is
                    // taken back off the ticket's consumed minutes, floored at 0: 50 consumed
                    // minus 20 recorded gives 30, and 10 minus 20 gives 0.
                    Int32 totalSessionTime = GetTotalSessionTime(xiSerializeCustomerLogin.CustomerId);
                    if (totalSessionTime > 0)
                    {
                        TicketDetailEntity updateTicketObject = new TicketDetailEntity();
                        string ticketCondition = string.Format(CONDITION_TICKETDETAILID, xiSerializeCustomerLogin.TicketDetailID);
                        // The ticket is loaded by id to get its current ConsumedMinutes, and the
                        // update writes only that column.
                        updateTicketObject = TicketBO.getTicketDetail(xiSerializeCustomerLogin.TicketDetailID);
                        updateTicketObject.ConsumedMinutes -= totalSessionTime;
                        if (updateTicketObject.ConsumedMinutes < 0) updateTicketObject.ConsumedMinutes = 0;
                        proccessingStatus = TicketBO.Update(updateTicketObject, ticketCondition, "ConsumedMinutes");
                    }
                }

                errorGenerated = proccessingStatus.ProcessingStatus != CProcessingStatus.Status.Success;
                return true;

                #endregion
            }
            else
                return false;
        }

        /// <summary>
        /// Moves a running session to another terminal and returns true on failure, invalid ids
        /// included. Each step runs only after the previous succeeded: mark the old temp row
        /// transferred, close the old terminal's open session-terminal row, open one on the new
        /// terminal from the same moment, then insert a temp row for the new terminal carrying
        /// session, plan, counters and login type.
        /// </summary>
        public static Boolean CreateCustomerSesion(TempSessionEntity xiOldTempSessionObject, Int32 xiNewTerminalId, String xiNewTerminalName)
        {
            Boolean status = false;

            if (xiOldTempSessionObject.CustomerSessionId < 0 || xiOldTempSessionObject.CustomerId < 0)
                return true;
            else if (xiOldTempSessionObject.LoginType == 1 && xiOldTempSessionObject.TicketDetailID < 0)
                return true;
            else
            {
                GaldaRio.CProcessingStatus proccessingStatus;
                #region "UPDATE OLD PROCESS"

                DateTime currentTime = DateTime.Now;
                String condition = String.Format(CONDITION_TEMPSESSIONID, xiOldTempSessionObject.TempSessionId);

                // Update TempSession
                xiOldTempSessionObject.TransferSession = true;
                // Only TransferSession is written, matched by TempSessionId, so the old row keeps
                // its times and still counts in GetTotalSessionTime.
                proccessingStatus = update(xiOldTempSessionObject, condition, "TransferSession");

                if (proccessingStatus.ProcessingStatus == CProcessingStatus.Status.Success)
                {
                    String[] memberSessionColumns = new String[8] { Column_ToDate, "Minutes", Column_Download, Column_Upload, Column_BandWidth, Column_ClinckDownload, Column_ClinckUpload, Column_ClinckBandWidth };

                    String memberSessionCondition = String.Format(CONDITION_CUSTOMERSESSIONID_TERMINAL_TODT_NULL, xiOldTempSessionObject.CustomerSessionId, CDBUtils.convertTextToDBString(xiOldTempSessionObject.TerminalName));
                    CustomerSessionTerminalEntity memberSessionObject = new CustomerSessionTerminalEntity();
                    memberSessionObject.ToDate = currentTime;
                    // Minutes closed on the old terminal come from the old temp row's ToDt −
                    // FromDt in whole minutes (10:00 to 11:12:40 gives 72), while the row's ToDt
                    // is the current clock time.
                    TimeSpan time = xiOldTempSessionObject.ToDate.Subtract(xiOldTempSessionObject.FromDate);
                    memberSessionObject.Minutes = time.Days * 24 * 60 + time.Hours * 60 + time.Minutes;
                    memberSessionObject.Download = xiOldTempSessionObject.Download;
                    memberSessionObject.Upload = xiOldTempSessionObject.Upload;
                    memberSessionObject.BandWidth = xiOldTempSessionObject.BandWidth;
                    memberSessionObject.ClinckDownload = xiOldTempSessionObject.ClinckDownload;
                    memberSessionObject.ClinckUpload = xiOldTempSessionObject.ClinckUpload;
                    memberSessionObject.ClinckBandWidth = xiOldTempSessionObject.ClinckBandWidth;

                    // Update memberSession table
                    proccessingStatus = CustomerSessionTerminalBO.update(memberSessionObject, memberSessionCondition, memberSessionColumns);

                    if (proccessingStatus.ProcessingStatus == CProcessingStatus.Status.Success)
                    {
                        proccessingStatus = CustomerSessionTerminalBO.insert(new CustomerSessionTerminalEntity() { Active = true, CustomerSessionId = xiOldTempSessionObject.CustomerSessionId, FromDate = memberSessionObject.ToDate, Minutes = 0, SubmitDate = DateTime.Now, TerminalName = xiNewTerminalName, Download = 0, Upload = 0, BandWidth = 0, ClinckDownload = 0, ClinckUpload = 0, ClinckBandWidth = 0 });

                        if (proccessingStatus.ProcessingStatus == CProcessingStatus.Status.Success)
                        {
                            #region "INSERT NEW PROCESS"

                            TempSessionEntity newPendingMember = new TempSessionEntity();
                            // The new temp row starts and ends at the old row's ToDt, so minutes
                            // already counted on the old row are not counted again and the new row
                            // grows from zero.
                            newPendingMember.FromDate = xiOldTempSessionObject.ToDate;
                            newPendingMember.ToDate = newPendingMember.FromDate;
                            newPendingMember.TerminalId = xiNewTerminalId;
                            newPendingMember.TerminalStatus = TerminalBO.TerminalStatus.Busy.ToString();
                            newPendingMember.SessionStatus = TempSessionBO.SessionStatus.Login.ToString();
                            newPendingMember.CustomerSessionId = xiOldTempSessionObject.CustomerSessionId;
                            newPendingMember.CustomerId = xiOldTempSessionObject.CustomerId;
                            newPendingMember.CustomerRatePlanId = xiOldTempSessionObject.CustomerRatePlanId;
                            newPendingMember.TerminalName = xiNewTerminalName;
                            newPendingMember.TransferSession = false;
                            newPendingMember.Download = xiOldTempSessionObject.Download;
                            newPendingMember.Upload = xiOldTempSessionObject.Upload;
                            newPendingMember.BandWidth = xiOldTempSessionObject.BandWidth;
                            newPendingMember.ClinckDownload = xiOldTempSessionObject.ClinckDownload;
                            newPendingMember.ClinckUpload = xiOldTempSessionObject.ClinckUpload;
                            newPendingMember.ClinckBandWidth = xiOldTempSessionObject.ClinckBandWidth;
                            newPendingMember.LoginType = xiOldTempSessionObject.LoginType;
                            newPendingMember.TicketDetailID = xiOldTempSessionObject.TicketDetailID;
                            
                            proccessingStatus = insert(newPendingMember);

                            #endregion
                        }
                    }
                }
                // The flag reflects the last step attempted; a failed session-terminal update, for
                // example, leaves its Failure here and ends the chain.
                status = proccessingStatus.ProcessingStatus != CProcessingStatus.Status.Success;
                return status;
                #endregion
            }
        }

        /// <summary>
        /// Runs the sync without bandwidth and with handShake false. If the inner call returns true
        /// (failed read or write, or no current row for this customer on the terminal), the
        /// customer's UserId is looked up, KILLSESSION is sent, the terminal's temp rows are
        /// deleted if sent, and false is returned. If it returns false, handlers are raised when
        /// pending minutes are positive, and true is returned.
        /// </summary>
        public static Boolean SynchronizeClientTime(Int32 xiCustomerId, String xiTerminalName, Int32 xiPendingTickTime, Int32 xiTotalTickTime)
        {
            Boolean errorGenerated = false;
            Boolean synchClientStatus = SynchronizeClientTime(xiCustomerId, xiTerminalName, xiPendingTickTime, xiTotalTickTime, false);
            if (synchClientStatus)
            {
                DataTable dt = null;
                string condition = string.Format(CONDITION_CUSTOMERID, xiCustomerId);
                String[] columns = new string[1] { "UserId" };
                CProcessingStatus processingStatus = CustomerLoginBO.selectEntities(condition, out dt, columns);
                if (processingStatus.ProcessingStatus == CProcessingStatus.Status.Success && dt != null && dt.Rows.Count > 0)
                {
                    String userId = GaldaRio.DataType.StringUtils.objectToString(dt.Rows[0]["UserId"]);
                    Boolean Killstatus = KillSession(userId, xiTerminalName);
                    if (Killstatus)
                    {
                        string conditionTerminal = string.Format(CONDITION_TERMINAL, CDBUtils.convertTextToDBString(xiTerminalName));
                        processingStatus = TempSessionBO.delete(conditionTerminal);
                    }
                }
            }
            else
            {
                if (failedToNotifyUberserver != null && xiPendingTickTime > 0)
                    failedToNotifyUberserver.Invoke(xiTerminalName);
                errorGenerated = true;
            }
            return errorGenerated;
        }

        /// <summary>
        /// Same flow as the overload above, except that the inner call also stores the six
        /// bandwidth counters on the temp row.
        /// </summary>
        public static Boolean SynchronizeClientTime(Int32 xiCustomerId, String xiTerminalName, Int32 xiPendingTickTime, Int32 xiTotalTickTime, Double xiDownload, Double xiUpload, Double xiBandWidth, Double xiClientDownload, Double xiClientUpload, Double xiClientBandWidth)
        {
            bool errorGenerated = false;
            Boolean synchClientStatus = SynchronizeClientTime(xiCustomerId, xiTerminalName, xiPendingTickTime, xiTotalTickTime, false,xiDownload,xiUpload,xiBandWidth,xiClientDownload,xiClientUpload,xiClientBandWidth);
            if (synchClientStatus)
            {
                DataTable dt = null;
                string condition = string.Format(CONDITION_CUSTOMERID, xiCustomerId);
                String[] columns = new string[1] { "UserId" };
                CProcessingStatus processingStatus = CustomerLoginBO.selectEntities(condition, out dt, columns);
                if (processingStatus.ProcessingStatus == CProcessingStatus.Status.Success && dt != null && dt.Rows.Count > 0)
                {
                    String userId = GaldaRio.DataType.StringUtils.objectToString(dt.Rows[0]["UserId"]);
                    Boolean Killstatus = KillSession(userId, xiTerminalName);
                    if (Killstatus)
                    {
                        string conditionTerminal = string.Format(CONDITION_TERMINAL, CDBUtils.convertTextToDBString(xiTerminalName));
                        processingStatus = TempSessionBO.delete(conditionTerminal);
                    }
                }
            }
            else
            {
                if (failedToNotifyUberserver != null && xiPendingTickTime > 0)
                    failedToNotifyUberserver.Invoke(xiTerminalName);
                errorGenerated = true;
            }
            return errorGenerated;
        }

        /// <summary>
        /// Public entry with an explicit handShake that always writes the bandwidth counters.
        /// </summary>
        public static Boolean SynchronizeClientTime(Int32 xiCustomerId, String xiTerminalName, Int32 xiPendingTickTime, Int32 xiTotalTickTime, Boolean handShake,Double xiDownload, Double xiUpload, Double xiBandWidth, Double xiClientDownload, Double xiClientUpload, Double xiClientBandWidth)
        {
            return SynchronizeClientTime(xiCustomerId, xiTerminalName, xiPendingTickTime, xiTotalTickTime, handShake, xiDownload, xiUpload, xiBandWidth, xiClientDownload, xiClientUpload, xiClientBandWidth,true);
        }
        /// <summary>
        /// Public entry with handShake and no bandwidth: zero counters and false, so those columns
        /// stay out of the update.
        /// </summary>
        public static Boolean SynchronizeClientTime(Int32 xiCustomerId, String xiTerminalName, Int32 xiPendingTickTime, Int32 xiTotalTickTime, Boolean handShake)
        {
            return SynchronizeClientTime(xiCustomerId, xiTerminalName, xiPendingTickTime, xiTotalTickTime, handShake, 0,0,0,0,0,0,false);
        }

        /// <summary>
        /// Returns true on error and does nothing when pending minutes are 0 or less. Otherwise it
        /// moves the customer's current temp row's ToDt forward by the adjusted pending minutes
        /// and, for a plan session, adds those minutes to the plan's consumption unless the plan is
        /// exhausted. With no current row the result is an error unless handShake is true.
        /// </summary>
        private static Boolean SynchronizeClientTime(Int32 xiCustomerId, String xiTerminalName, Int32 xiPendingTickTime, Int32 xiTotalTickTime, Boolean handShake ,Double xiDownload, Double xiUpload,Double xiBandWidth,Double xiClientDownload,Double xiClientUpload,Double xiClientBandWidth,Boolean xiUpdateBandWidth)
        {
            Boolean errorGenerated = false;

            if (xiPendingTickTime > 0)
            {
                DataTable dtTempSession = null;
                String[] columns = null;
                // The same column list is used to select and to update, so the bandwidth columns
                // are written only when xiUpdateBandWidth is set.
                if (xiUpdateBandWidth)
                {
                     columns = new string[8] { Column_ToDate, Column_CustomerRatePlanId , 
                                                Column_Download ,Column_Upload,Column_BandWidth,Column_ClinckDownload,
                                                Column_ClinckUpload,Column_ClinckBandWidth};
                }
                else
                {
                     columns = new string[2] { Column_ToDate, Column_CustomerRatePlanId };
                }


                String condition = string.Format(CONDITION_CUSTOMERID_TERMINAL_TRANSFER_FALSE, xiCustomerId, CDBUtils.convertTextToDBString(xiTerminalName));
                CProcessingStatus proccessingStatus = selectEntities(condition, out dtTempSession, columns);

                if (proccessingStatus.ProcessingStatus == CProcessingStatus.Status.Success)
                {
                    if (dtTempSession != null && dtTempSession.Rows.Count > 0)
                    {
                        DateTime lastUpdatedToDate = StringUtils.ObjectToDateTime(dtTempSession.Rows[0][Column_ToDate]);
                        TempSessionEntity tempSessionObject = new TempSessionEntity();
                        // The client's pending figure is replaced by GetAdjustedPendingTT, which
                        // derives it from the client's total and the recorded total; a ToDt of
                        // 10:30 with an adjusted 5 becomes 10:35.
                        xiPendingTickTime = GetAdjustedPendingTT(xiCustomerId, xiPendingTickTime, xiTotalTickTime);
                        tempSessionObject.ToDate = lastUpdatedToDate.AddMinutes(xiPendingTickTime);
                        // The plan id is read and written back unchanged, because it is in the
                        // update column list.
                        tempSessionObject.CustomerRatePlanId = StringUtils.ObjectToInteger(dtTempSession.Rows[0][Column_CustomerRatePlanId]);
                        if (xiUpdateBandWidth)
                        {
                            tempSessionObject.Download = xiDownload;
                            tempSessionObject.Upload = xiUpload;
                            tempSessionObject.BandWidth = xiBandWidth;
                            tempSessionObject.ClinckDownload = xiClientDownload;
                            tempSessionObject.ClinckUpload = xiClientUpload;
                            tempSessionObject.ClinckBandWidth = xiClientBandWidth;
                        }

                        proccessingStatus = update(tempSessionObject, condition, columns);

                        errorGenerated = proccessingStatus.ProcessingStatus == CProcessingStatus.Status.Failure;

                        // Int32.MinValue as plan id marks a session without a plan, which skips
                        // the plan accounting.
                        if (!errorGenerated && tempSessionObject.CustomerRatePlanId != Int32.MinValue)
                        {
                            CustomerPlan customerPlanObject = new CustomerPlan();
                            proccessingStatus = CustomerPlanBO.selectEntity(tempSessionObject.CustomerRatePlanId, customerPlanObject);
                            errorGenerated = proccessingStatus.ProcessingStatus == CProcessingStatus.Status.Failure;
                            if (!errorGenerated)
                            {
                                // An exhausted plan, consumed equal to granted, is left alone and
                                // counts as success. Otherwise an Int32.MinValue consumption is
                                // taken as 0 before the minutes are added: 45 + 5 = 50.
                                if (customerPlanObject.TotalMinutesConsumed == customerPlanObject.TotalMinuteGranted)
                                {
                                    errorGenerated = false;
                                }
                                else if (!(customerPlanObject.TotalMinutesConsumed == customerPlanObject.TotalMinuteGranted))
                                {
                                    if (customerPlanObject.TotalMinutesConsumed == Int32.MinValue)
                                        customerPlanObject.TotalMinutesConsumed = 0;

                                    customerPlanObject.TotalMinutesConsumed = customerPlanObject.TotalMinutesConsumed + xiPendingTickTime;
                                    proccessingStatus = CustomerPlanBO.update(customerPlanObject);
                                    errorGenerated = proccessingStatus.ProcessingStatus == CProcessingStatus.Status.Failure;
                                }
                            }
                          
                        }
                    }
                    else
                    {
                        // With no current row, a handshake call reports success and a normal sync
                        // reports an error.
                        errorGenerated = !handShake;
                    }
                }
                else
                    errorGenerated = true;
            }

            return errorGenerated;
        }

        /// <summary>
        /// Applies a client's logout to its current temp row: pending minutes are adjusted and
        /// added to ToDt, SessionStatus becomes Logout, and the client's six counters are stored.
        /// The adjusted pending value is written back into xiLogoutObject, which LogoutCustomer
        /// passes on to ClearSession. It returns null when the row could not be read or written.
        /// </summary>
        public static TempSessionEntity UpdateTempSession(SerializeCustomerLogout xiLogoutObject)
        {
            TempSessionEntity tempSessionObject = new TempSessionEntity();

            string condition = string.Format(CONDITION_CUSTOMERID_TERMINAL_TRANSFER_FALSE, xiLogoutObject.CustomerId, CDBUtils.convertTextToDBString(xiLogoutObject.TerminalName));
            // The entity read here is the one later handed to ClearSession, so its session, plan
            // and time fields come from this read.
            CProcessingStatus proccessingStatus = selectEntity(condition, tempSessionObject);
            if (proccessingStatus.ProcessingStatus == CProcessingStatus.Status.Success)
            {
                String[] columns = new string[8] { Column_ToDate, Column_SessionStatus, Column_Download, Column_Upload,
                                                   Column_BandWidth, Column_ClinckDownload, Column_ClinckUpload, Column_ClinckBandWidth };

                xiLogoutObject.PendingTickTime = GetAdjustedPendingTT(xiLogoutObject.CustomerId, xiLogoutObject.PendingTickTime, xiLogoutObject.TotalTickTime);
                tempSessionObject.ToDate = tempSessionObject.ToDate.AddMinutes(xiLogoutObject.PendingTickTime);
                tempSessionObject.SessionStatus = SessionStatus.Logout.ToString();
                tempSessionObject.Download = xiLogoutObject.Download;
                tempSessionObject.Upload = xiLogoutObject.Upload;
                tempSessionObject.BandWidth = xiLogoutObject.BandWidth;
                tempSessionObject.ClinckDownload = xiLogoutObject.ClinckDownload;
                tempSessionObject.ClinckUpload = xiLogoutObject.ClinckUpload;
                tempSessionObject.ClinckBandWidth = xiLogoutObject.ClinckBandWidth;
                proccessingStatus = update(tempSessionObject, condition, columns);

                if (proccessingStatus.ProcessingStatus != CProcessingStatus.Status.Success)
                {
                    tempSessionObject = null;
                }
            }
            else
            {
                tempSessionObject = null;
            }

            return tempSessionObject;
        }

        /// <summary>
        /// Computes, without saving, a plan's consumption after a session under pulse-based
        /// billing. The result is the consumption snapshot from session start plus this session's
        /// time rounded up to whole pulses, minus minutes of rate-plan rows that ran with
        /// AppliedPulse 1, capped at the granted minutes. GenerateInvoiceForMember stores it.
        /// </summary>
        public static Double AdjustMemberPlanAfterCloseSession(Int32 xiCustomerId, Int32 xiCustomerSessionId)
        {
            Decimal totalMinutesConsumed = 0;
            Decimal totalMinutesGranted = 0;
            Decimal TimeConsumedAtSessionStart = 0;
            Decimal PulseMinutes =
               StringUtils.ObjectToDecimal(AdditionalSettingBO.PulseMinutes);

            #region GET AND CONVERT CONSUMED PLAN TIME TO DECIMAL START

            String customerPlanConditionAllRow = string.Format("CustomerId = {0} AND Active = True ", xiCustomerId);
            DataTable dataTableCustomerPlan = new DataTable();
            CProcessingStatus dataProcessingStatus =
                CustomerPlanBO.selectEntities(customerPlanConditionAllRow, out dataTableCustomerPlan, Column_CustomerId,
                "TotalMinutesConsumed", "TotalMinuteGranted", "TimeConsumedAtSessionStart");
            if (dataProcessingStatus.ProcessingStatus == CProcessingStatus.Status.Success &&
                dataTableCustomerPlan.Rows.Count > 0)
            {
                // new decimal(-1, -1, -1, true, 0) is decimal.MinValue; a stored value equal to it
                // is read as no value and becomes 0, here and for TimeConsumedAtSessionStart.
                totalMinutesConsumed =
                    StringUtils.ObjectToDecimal(dataTableCustomerPlan.Rows[0]["TotalMinutesConsumed"]) ==
                        new decimal(-1, -1, -1, true, 0) ? 0 : StringUtils.ObjectToDecimal(dataTableCustomerPlan.Rows[0]["TotalMinutesConsumed"]);

                TimeConsumedAtSessionStart = StringUtils.ObjectToDecimal(dataTableCustomerPlan.Rows[0]["TimeConsumedAtSessionStart"]) ==
                       new decimal(-1, -1, -1, true, 0) ? 0 : StringUtils.ObjectToDecimal(dataTableCustomerPlan.Rows[0]["TimeConsumedAtSessionStart"]);
            }

            #endregion GET AND CONVERT CONSUMED PLAN TIME TO DECIMAL END

            decimal customerSessionPulse = 0;
            decimal customerSessionTimeMinute = 0;
            String customerSessionCondition = String.Format(CONDITION_CUSTOMERSESSIONID, xiCustomerSessionId);
            DataTable dtCustomerSession = null;
            CProcessingStatus proccessingStatus = CustomerSessionRatePlanBO.selectEntities(customerSessionCondition, out dtCustomerSession);
            if (proccessingStatus.ProcessingStatus == CProcessingStatus.Status.Success && dtCustomerSession != null && dtCustomerSession.Rows.Count > 0)
            {
                //get session (applied pulse and time) used lifetime //start
                foreach (DataRow dr in dtCustomerSession.Rows)
                {
                    // Minutes of rows billed with AppliedPulse 1 are summed separately so they can
                    // be taken back out of the pulse-rounded total.
                    if (StringUtils.ObjectToInteger(dr["AppliedPulse"]) == 1)
                        customerSessionPulse += StringUtils.ObjectToDecimal(dr["Minutes"]);

                    customerSessionTimeMinute += StringUtils.ObjectToDecimal(dr["Minutes"]);

                    // The running total is lifted to 1 whenever it is 0 or below after a row, so a
                    // session with no recorded minutes still rounds up to one pulse.
                    if (customerSessionTimeMinute <= 0) customerSessionTimeMinute = 1;
                }
               //get session (applied pulse and time) used lifetime //end 
            }

            //get userd session main pulse part //start
            decimal pulse = Math.Ceiling(StringUtils.ObjectToDecimal(customerSessionTimeMinute) 
                / StringUtils.ObjectToDecimal(AdditionalSettingBO.PulseMinutes));
            //get userd session main pulse part //end

            decimal sessionPulse = pulse * PulseMinutes;
            // With PulseMinutes 15, rows of 20 minutes (pulse 15) and 10 minutes (pulse 1) give a
            // total of 30 and a pulse-1 part of 10; ceiling(30 / 15) = 2 pulses = 30 minutes, less
            // 10 leaves 20 to charge.
            sessionPulse -= customerSessionPulse;

            #region "ADJUST PLAN SECTION START"
            DataTable dtTimeConsumed = null;
            CustomerPlan customerPlanObject = new CustomerPlan();

            dataProcessingStatus = CustomerPlanBO.selectEntities(customerPlanConditionAllRow, out dtTimeConsumed, "TimeConsumedAtSessionStart", "TotalMinuteGranted");     

            if (dataProcessingStatus.ProcessingStatus == CProcessingStatus.Status.Success && dtTimeConsumed.Rows.Count > 0)
            {
                // The base is re-read as TimeConsumedAtSessionStart, the snapshot from session
                // start, so minutes added by syncs during this session are replaced rather than
                // added to; Int32.MinValue becomes 0.
                totalMinutesConsumed = StringUtils.ObjectToInteger(dtTimeConsumed.Rows[0]["TimeConsumedAtSessionStart"]); //UPDATE: minutes consumed at the beginning of the session     
               
                if (totalMinutesConsumed == Int32.MinValue) totalMinutesConsumed = 0;
                
                totalMinutesGranted = StringUtils.ObjectToInteger(dtTimeConsumed.Rows[0]["TotalMinuteGranted"]); 

                customerPlanObject.TotalMinutesConsumed = 
                StringUtils.ObjectToDouble(totalMinutesConsumed + StringUtils.ObjectToDecimal(sessionPulse)); //ADD: minutes used in this session 

                // A start snapshot of 100 plus 20 session minutes against 110 granted is capped at
                // 110.
                if (customerPlanObject.TotalMinutesConsumed > Convert.ToDouble(totalMinutesGranted))
                  customerPlanObject.TotalMinutesConsumed = Convert.ToDouble(totalMinutesGranted); //COPY: minutes used in this session back to the database object
            }
                
            return customerPlanObject.TotalMinutesConsumed;    
            #endregion ADJUST PLAN SECTION END
        }
        #region INVOICE HELPERS START


        /// <summary>
        /// Update CustomerSessionTerminal and CustomerSession Table
        /// </summary>
        private static Boolean UpdateCustomerSessionTerminal(TempSessionEntity xiTempSessionObject, out CustomerSessionTerminalEntity CustomerSessionTerminalObject, out CustomerSessionEntity CustomerSessionObject)
        {
            // Closes the session's current session-terminal row with ToDt now and the temp row's
            // minutes and counters, then writes ToDt, OutUId and the summed Minutes of all active
            // terminal rows to the customer session. Returns true on failure. The out entities
            // carry the written values back to ClearSession, which bills with
            // CustomerSessionObject.Minutes.
            Boolean errorGenerated = false;
            GaldaRio.CProcessingStatus proccessingStatus = new CProcessingStatus(CProcessingStatus.Status.Success);
            CustomerSessionTerminalObject = new CustomerSessionTerminalEntity();
            CustomerSessionObject = new CustomerSessionEntity();
            CustomerSessionTerminalObject.ToDate = DateTime.Now;
            TimeSpan time = xiTempSessionObject.ToDate.Subtract(xiTempSessionObject.FromDate);
            CustomerSessionTerminalObject.Download = xiTempSessionObject.Download;
            CustomerSessionTerminalObject.Upload = xiTempSessionObject.Upload;
            CustomerSessionTerminalObject.BandWidth = xiTempSessionObject.BandWidth;
            CustomerSessionTerminalObject.ClinckDownload = xiTempSessionObject.ClinckDownload;
            CustomerSessionTerminalObject.ClinckUpload = xiTempSessionObject.ClinckUpload;
            CustomerSessionTerminalObject.ClinckBandWidth = xiTempSessionObject.ClinckBandWidth;

            // For a plan session a zero-length temp row counts as one minute, with pulse-based
            // membership on or off; other sessions keep 0.
            if (xiTempSessionObject.CustomerRatePlanId > 0 && AdditionalSettingBO.EnablePulseBaseMembership && time == TimeSpan.Zero)
                time = new TimeSpan(0, 1, 0);
            else if (xiTempSessionObject.CustomerRatePlanId > 0 && time == TimeSpan.Zero)
                time = new TimeSpan(0, 1, 0);

            // From 10:00:00 to 10:47:30 gives 47 minutes, since seconds are dropped.
            CustomerSessionTerminalObject.Minutes = time.Days * 24 * 60 + time.Hours * 60 + time.Minutes;

            String[] columnstoUpdate = new string[8] { Column_ToDate, "Minutes", Column_Download, Column_Upload, Column_BandWidth, Column_ClinckDownload, Column_ClinckUpload, Column_ClinckBandWidth };
            String condition = string.Format(CONDITION_CUSTOMERSESSIONID_TERMINAL_TODT_NULL, xiTempSessionObject.CustomerSessionId, GaldaRio.Data.CDBUtils.convertTextToDBString(xiTempSessionObject.TerminalName));

            Int32 CustomerSessionTerminalCounter = CustomerSessionTerminalBO.getCount(condition);
            // When no open row is left, the newest row for this session and terminal is
            // overwritten instead; an exception there ends the method with true.
            if (CustomerSessionTerminalCounter == 0)
            {
                try
                {
                    Int32 MaxCustomerSessionTerminalId = GetMaxCustomerSessionTerminalId(xiTempSessionObject.CustomerSessionId, xiTempSessionObject.TerminalName);
                    String condition1 = String.Format(CONDITION_CUSTOMERSESSIONTERMINALID, MaxCustomerSessionTerminalId);
                    proccessingStatus = CustomerSessionTerminalBO.update(CustomerSessionTerminalObject, condition1, columnstoUpdate);
                }
                catch
                {
                    return true;
                }
            }
            else
            {
                proccessingStatus = CustomerSessionTerminalBO.update(CustomerSessionTerminalObject, condition, columnstoUpdate);
            }

            errorGenerated = proccessingStatus.ProcessingStatus != CProcessingStatus.Status.Success;

            if (!errorGenerated)
            {
                DataTable dtCustomerSessionMinutesConsumed = null;
                String condition1 = String.Format("CustomerSessionId = {0} AND Active = True ", xiTempSessionObject.CustomerSessionId);
                proccessingStatus = CustomerSessionTerminalBO.selectEntities(condition1, out dtCustomerSessionMinutesConsumed, "Minutes");
                errorGenerated = proccessingStatus.ProcessingStatus == CProcessingStatus.Status.Failure || (dtCustomerSessionMinutesConsumed != null && dtCustomerSessionMinutesConsumed.Rows.Count == 0);

                CustomerSessionObject.ToDate = CustomerSessionTerminalObject.ToDate;
                CustomerSessionObject.Minutes = 0;

                CustomerSessionObject.OutUId = GaldaRio.DataType.StringUtils.ObjectToInteger(GaldaRio.Cache.GetFromCache("LoggedInUserId"));
                // Customer-session minutes are the sum over all active terminal rows of the
                // session: 25 on one terminal plus 47 after a transfer gives 72.
                foreach (DataRow row in dtCustomerSessionMinutesConsumed.Rows)
                {
                    CustomerSessionObject.Minutes += StringUtils.ObjectToInteger(row["Minutes"]);
                }

                String[] columns = new string[3] { Column_ToDate, "Minutes", "OutUId" };
                String condition2 = string.Format(CONDITION_CUSTOMERSESSIONID, xiTempSessionObject.CustomerSessionId);
                proccessingStatus = CustomerSessionBO.update(CustomerSessionObject, condition2, columns);
                errorGenerated = proccessingStatus.ProcessingStatus == CProcessingStatus.Status.Failure;
            }

            return errorGenerated;
        }

        /// <summary>
        /// Get Max CustomerSessionTerminalId
        /// </summary>
        private static int GetMaxCustomerSessionTerminalId(Int32 xiCustomerSessionid, String xiTerminalName)
        {
            // Runs the MAX query directly through COleDbHelper. It returns Int32.MinValue when the
            // query throws, after logging, and otherwise whatever ObjectToInteger makes of the
            // scalar.
            Int32 result = Int32.MinValue;

            String query = String.Format(QUERY_MAX_CUSTOMERSESSIONTERMINALID, xiCustomerSessionid, CDBUtils.convertTextToDBString(xiTerminalName));
            try
            {
                COleDbHelper oleDbHelper = new COleDbHelper();
                result = StringUtils.ObjectToInteger(oleDbHelper.ExecuteScaler(query));
            }
            catch (Exception e)
            {
                GaldaRio.Log.ErrorLog(System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.Name,
                System.Reflection.MethodBase.GetCurrentMethod().Name, e.Message, GaldaRio.Log.LogType.Error);
            }

            return result;
        }

        /// <summary>
        /// Check Pendig Session
        /// </summary>
        private static Boolean CheckPendingSession(TempSessionEntity xiTempSessionObject, out Int32 invoiceId, out Double invoiceAmount, out Int32 invoiceInUid)
        {
            // Returns true only when the open-invoice query fails. Otherwise invoiceId and
            // invoiceAmount report the customer's first active, incomplete invoice, or stay
            // Int32.MinValue and 0. invoiceInUid becomes the session's InUId when found, else the
            // logged-in operator from the cache.
            invoiceId = Int32.MinValue;
            invoiceAmount = 0.0;
            invoiceInUid = StringUtils.ObjectToInteger(GaldaRio.Cache.GetFromCache("LoggedInUserId"));
            string condition = string.Format("CustomerId = {0} AND InvoiceComplete = False AND Active = True ", xiTempSessionObject.CustomerId);

            String[] Columns = new string[2] { "InvoiceId", "TotalAmount" };
            DataTable dtResult = null;
            CProcessingStatus proccessingStatus = InvoiceBO.selectEntities(condition, out dtResult, Columns);

            if (proccessingStatus.ProcessingStatus == CProcessingStatus.Status.Success)
            {
                if (dtResult != null && dtResult.Rows.Count > 0)
                {
                    invoiceId = StringUtils.ObjectToInteger(dtResult.Rows[0]["InvoiceId"]);
                    invoiceAmount = StringUtils.ObjectToDouble(dtResult.Rows[0]["TotalAmount"]);
                }
            }
            else
            {
                return true;
            }

            String customerSessionCondtion = String.Format(CONDITION_CUSTOMERSESSIONID, xiTempSessionObject.CustomerSessionId);
            DataTable dtSession = null;
            proccessingStatus = CustomerSessionBO.selectEntities(customerSessionCondtion, out dtSession, "InUId");

            if (proccessingStatus.ProcessingStatus == CProcessingStatus.Status.Success && dtSession != null && dtSession.Rows.Count > 0)
            {
                invoiceInUid = StringUtils.ObjectToInteger(dtSession.Rows[0]["InUId"]);
            }

            return false;
        }

        /// <summary>
        /// Generate Invoice For Member
        /// </summary>
        private static Boolean GenerateInvoiceForMember(TempSessionEntity xiTempSessionObject, Int32 xiPendingTickTime, Int32 invoiceId,Boolean xiStaus)
        {
            // Charges a member's session to its active plan, closes the open rate-plan row, then
            // completes the invoice part; returns true on failure. An exhausted plan, consumed
            // equal to granted, is not charged further, but the rate-plan and invoice steps still
            // run.
            CustomerPlan customerPlanObject = new CustomerPlan();
            String condition = String.Format(CONDITION_RATEPLANID_ACTIVE, xiTempSessionObject.CustomerRatePlanId);
            CProcessingStatus proccessingStatus = CustomerPlanBO.selectEntity(condition, customerPlanObject);

            Boolean errorGenerated = proccessingStatus.ProcessingStatus == CProcessingStatus.Status.Failure;
            if (!errorGenerated)
            {
                if (customerPlanObject.TotalMinutesConsumed == customerPlanObject.TotalMinuteGranted)
                {
                    errorGenerated = false;
                }
                else
                {
                    // A consumption of Double.MinValue, the unset marker, is reset to 0, and
                    // nothing is added for this session.
                    if (customerPlanObject.TotalMinutesConsumed == Double.MinValue)
                        customerPlanObject.TotalMinutesConsumed = 0;
                    else if (AdditionalSettingBO.EnablePulseBaseMembership)
                    {
                        // The pulse length is PulseMinutes floored at 1, so the divisions below
                        // always have a divisor of at least 1.
                        Int32 pulseTime = StringUtils.StringToInteger(AdditionalSettingBO.PulseMinutes) < 1 ? 1 : StringUtils.StringToInteger(AdditionalSettingBO.PulseMinutes);
                        double totalMinutesGranted = customerPlanObject.TotalMinuteGranted;
                        double totalMinutesConsumed = customerPlanObject.TotalMinutesConsumed;

                        String custCondition = string.Format(CONDITION_CUSTOMERID, xiTempSessionObject.CustomerId);

                        DataTable dtCustSession = new DataTable();

                        // The customer's temp rows are read only to see whether any remain; with
                        // none, the pulse-rounding path below is taken.
                        CProcessingStatus custProccessingStatus =
                            selectEntities(custCondition, out dtCustSession);
                        
                        // With xiStaus set, consumption is recomputed from scratch by
                        // AdjustMemberPlanAfterCloseSession. Otherwise pending minutes are added
                        // and capped at the granted minutes: 95 + 10 against 100 gives 100.
                        if (xiStaus)
                        {
                            if (custProccessingStatus.ProcessingStatus == CProcessingStatus.Status.Success &&
                                dtCustSession.Rows.Count > 0)
                            {
                                customerPlanObject.TotalMinutesConsumed = AdjustMemberPlanAfterCloseSession(xiTempSessionObject.CustomerId, xiTempSessionObject.CustomerSessionId);
                            }
                        }
                        else
                        {
                            if (custProccessingStatus.ProcessingStatus == CProcessingStatus.Status.Success &&
                                dtCustSession.Rows.Count > 0)
                            {
                                customerPlanObject.TotalMinutesConsumed += xiPendingTickTime;

                                if (customerPlanObject.TotalMinutesConsumed > customerPlanObject.TotalMinuteGranted)
                                    customerPlanObject.TotalMinutesConsumed = customerPlanObject.TotalMinuteGranted;
                            }
                            else
                            {
                                // With no temp rows, pending minutes round to the nearest whole
                                // pulse (halves away from zero), never below one pulse, and
                                // consumption is truncated to whole pulses first. With 15-minute
                                // pulses, pending 20 gives 15, 25 gives 30 and 10 gives 15;
                                // consumed 47 becomes 45 + 15 = 60, while consumed 10 truncates to
                                // 0, so 10 + 15 = 25 is used.
                                if (pulseTime < xiPendingTickTime)
                                    xiPendingTickTime = StringUtils.ObjectToInteger(Math.Round(Convert.ToDecimal(xiPendingTickTime) / pulseTime, 0, MidpointRounding.AwayFromZero) * pulseTime);
                                else
                                    xiPendingTickTime = pulseTime;

                                customerPlanObject.TotalMinutesConsumed = ((Math.Truncate(customerPlanObject.TotalMinutesConsumed / pulseTime) * pulseTime) == 0 ? totalMinutesConsumed + xiPendingTickTime : Math.Truncate(customerPlanObject.TotalMinutesConsumed / pulseTime) * pulseTime + xiPendingTickTime);

                                if (customerPlanObject.TotalMinutesConsumed > totalMinutesGranted)
                                    customerPlanObject.TotalMinutesConsumed = totalMinutesGranted;
                            }
                        }
                    }
                    else
                        // A session with no minute recorded is billed one minute (UpdateCustomerSessionTerminal),
                        // and that minute is taken from the plan, as Close Session does.
                        customerPlanObject.TotalMinutesConsumed += xiPendingTickTime == 0 && xiTempSessionObject.ToDate == xiTempSessionObject.FromDate ? 1 : xiPendingTickTime;

                    proccessingStatus = CustomerPlanBO.update(customerPlanObject);
                    errorGenerated = proccessingStatus.ProcessingStatus == CProcessingStatus.Status.Failure;
                    if (errorGenerated) return true;
                }
            }
            else
            {
                return true;
            }

            // The session's open rate-plan row, if any, is closed by
            // UpdateCustomerSessionRatePlan; an id of Int32.MinValue means none was found.
            CustomerSessionRatePlan customerSessionRatePlan = new CustomerSessionRatePlan();
            String customerSessionRateplanCondition = String.Format(CONDITION_CUSTOMERSESSIONID_TODT_NULL, xiTempSessionObject.CustomerSessionId);
            CustomerSessionRatePlanBO.selectEntity(customerSessionRateplanCondition, customerSessionRatePlan);
            if (customerSessionRatePlan.CustomerSessionRatePlanId != Int32.MinValue)
            {
                UpdateCustomerSessionRatePlan(customerSessionRatePlan, xiTempSessionObject.CustomerId, xiTempSessionObject.CustomerSessionId);
            }

            errorGenerated = CompletInvoiceForMemberAndTicket(xiTempSessionObject, invoiceId);

            return errorGenerated;
        }
        /// <summary>
        /// Generate Invoice For Ticket
        /// </summary>
        private static Boolean GenerateInvoiceForTicket(TempSessionEntity xiTempSessionObject, Int32 xiPendingTickTime, Int32 invoiceId,Int32 Minutes)
        {
            // Charges the session to its ticket, then completes the invoice part. Returns true on
            // failure, and false without doing anything when the ticket row is not found.
            Boolean errorGenerated = false;
            GaldaRio.CProcessingStatus proccessingStatus = new CProcessingStatus(CProcessingStatus.Status.Success);

            string condition = string.Format(CONDITION_TICKETDETAILID, xiTempSessionObject.TicketDetailID);
            DataTable dtTicket = new DataTable();
            TicketBO.SelectEntities(condition, out dtTicket, "GrantedMinutes", "ConsumedMinutes", "Status");
            if (dtTicket != null && dtTicket.Rows.Count > 0)
            {
                Int32 status = StringUtils.ObjectToInteger(dtTicket.Rows[0]["Status"]);
                Int32 minutes = 0;
                TicketDetailEntity ticket = new TicketDetailEntity();
                ticket.GrantedMinutes = StringUtils.ObjectToInteger(dtTicket.Rows[0]["GrantedMinutes"]);
                ticket.ConsumedMinutes = StringUtils.ObjectToInteger(dtTicket.Rows[0]["ConsumedMinutes"]);
                ticket.ConsumedMinutes = ticket.ConsumedMinutes < 0 ? 0 : ticket.ConsumedMinutes;
                // The customer session's Minutes, when positive, take precedence over the pending
                // minutes. With 60 granted and 50 consumed, Minutes 12 gives 62, so Status becomes
                // 3 and ConsumedMinutes is capped at 60; Minutes 0 with pending 5 gives 55 and
                // leaves Status unchanged.
                minutes = ticket.ConsumedMinutes + xiPendingTickTime;
                if (Minutes > 0)
                    minutes = ticket.ConsumedMinutes + Minutes;
                if (minutes >= ticket.GrantedMinutes)
                    status = 3;

                ticket.ConsumedMinutes = minutes > ticket.GrantedMinutes ? ticket.GrantedMinutes : minutes;
                ticket.Status = status;
                proccessingStatus = TicketBO.Update(ticket, condition, "Status", "ConsumedMinutes");
                errorGenerated = proccessingStatus.ProcessingStatus == CProcessingStatus.Status.Failure;
                if (errorGenerated) return true;

                errorGenerated = CompletInvoiceForMemberAndTicket(xiTempSessionObject, invoiceId);
            }
            return errorGenerated;
        }

        /// <summary>
        /// With no open invoice, temp rows are deleted here: by TicketDetailID for a ticket,
        /// otherwise by customer or session id when pulse-based membership is off. With an open
        /// invoice, a zero-priced line of item type 3 is added unless the invoice already has one.
        /// Returns true on failure.
        /// </summary>
        private static Boolean CompletInvoiceForMemberAndTicket(TempSessionEntity xiTempSessionObject, Int32 invoiceId)
        {
            Boolean errorGenerated = false;
            GaldaRio.CProcessingStatus proccessingStatus = new CProcessingStatus(CProcessingStatus.Status.Success);
            if (invoiceId == Int32.MinValue)
            {
                if (xiTempSessionObject.LoginType == 1) // Ticket
                {
                    proccessingStatus = delete(String.Format(CONDITION_TICKETDETAILID, xiTempSessionObject.TicketDetailID));// ticket delete
                }
                else
                {
                    if (!AdditionalSettingBO.EnablePulseBaseMembership)
                    {
                        proccessingStatus = delete(String.Format(CONDITION_CUSTOMERID_OR_CUSTOMERSESSIONID, xiTempSessionObject.CustomerId, xiTempSessionObject.CustomerSessionId));
                    }
                }
            }
            else
            {
                InvoiceDetailEntity InvoiceDetailObject = new InvoiceDetailEntity();
                InvoiceDetailObject.InvoiceId = invoiceId;
                InvoiceDetailObject.CustomerSessionId = xiTempSessionObject.CustomerSessionId;
                InvoiceDetailObject.ItemTypeId = 3;
                InvoiceDetailObject.Price = 0.0;

                InvoiceDetailObject.Quanity = 1;
                InvoiceDetailObject.SubmitDt = DateTime.Now;
                InvoiceDetailObject.Active = true;
                String query = string.Empty;

                String invDetailsCondition = query = String.Format(CONDITION_INVOICEID_ITEMTYPEID, invoiceId, 3);
                DataTable dtInvoiceDetail = null;
                proccessingStatus = InvoiceDetailBO.selectEntities(invDetailsCondition, out dtInvoiceDetail, "Price", "InvoiceDetailId");
                if (proccessingStatus.ProcessingStatus != CProcessingStatus.Status.Success || dtInvoiceDetail == null || dtInvoiceDetail.Rows.Count <= 0)
                {
                    // Insert inoice details
                    proccessingStatus = InvoiceDetailBO.insert(InvoiceDetailObject);
                }
            }

            errorGenerated = proccessingStatus.ProcessingStatus == CProcessingStatus.Status.Failure;
            return errorGenerated;
        }

        /// <summary>
        /// Generate Invoice For Non Member
        /// </summary>
        private static Boolean GenerateInvoiceForNonMember(TempSessionEntity xiTempSessionObject, Int32 invoiceId, Int32 invoiceInUid, Double invoiceAmount, Int32 Minutes)
        {
            // Bills a non-member session. It opens an invoice when the customer has none, prices
            // the session with CalculateInternetUsageAmount, replaces the price of the invoice's
            // item-type-3 line or inserts one, then rewrites the invoice total and InUId. Returns
            // true on failure.
            Boolean errorGenerated = false;
            GaldaRio.CProcessingStatus proccessingStatus = new CProcessingStatus(CProcessingStatus.Status.Success);

            if (invoiceId == Int32.MinValue)
            {
                // Insert values in invoice table
                InvoiceEntity invoiceObject = new InvoiceEntity();
                invoiceObject.InvoiceNumber = InvoiceBO.GetUniqueKey();
                invoiceObject.CustomerId = xiTempSessionObject.CustomerId;
                invoiceObject.InvoiceDate = DateTime.Now;
                invoiceObject.TotalAmount = 0.0;
                invoiceObject.InUId = invoiceInUid;

                invoiceObject.Active = true;
                invoiceObject.InvoiceComplete = false;
                invoiceObject.SubmitDt = DateTime.Now;
                proccessingStatus = InvoiceBO.insert(invoiceObject);
                errorGenerated = proccessingStatus.ProcessingStatus == CProcessingStatus.Status.Failure;
                // The new invoice's id is read back from the entity after the insert, and its
                // running amount starts at 0.
                invoiceId = invoiceObject.InvoiceId;
                invoiceAmount = 0.0;
            }

            if (!errorGenerated)
            {
                // Insert values in invoicedetails table                
                InvoiceDetailEntity InvoiceDetailObject = new InvoiceDetailEntity();
                InvoiceDetailObject.InvoiceId = invoiceId;
                InvoiceDetailObject.CustomerSessionId = xiTempSessionObject.CustomerSessionId;
                InvoiceDetailObject.ItemTypeId = 3;
                // A known session is priced from its FromDate and the customer session's Minutes;
                // without one, all of the customer's temp-row time is priced with
                // DateTime.MinValue as the start.
                if (xiTempSessionObject.CustomerSessionId > 0)
                {
                    InvoiceDetailObject.Price = Calculator.CalculateInternetUsageAmount(xiTempSessionObject.FromDate, Minutes);
                }
                else
                {
                    Int32 totalSessionTime = GetTotalSessionTime(xiTempSessionObject.CustomerId);
                    InvoiceDetailObject.Price = Calculator.CalculateInternetUsageAmount(DateTime.MinValue, totalSessionTime);
                }
                InvoiceDetailObject.Quanity = 1;
                InvoiceDetailObject.SubmitDt = DateTime.Now;
                InvoiceDetailObject.Active = true;
                String query = string.Empty;

                String invDetailsCondition = query = String.Format(CONDITION_INVOICEID_ITEMTYPEID, invoiceId, 3);
                DataTable dtInvoiceDetail = null;
                proccessingStatus = InvoiceDetailBO.selectEntities(invDetailsCondition, out dtInvoiceDetail, "Price", "InvoiceDetailId");
                Double amt = 0.0;
                if (proccessingStatus.ProcessingStatus == CProcessingStatus.Status.Success && dtInvoiceDetail != null && dtInvoiceDetail.Rows.Count > 0)
                {
                    InvoiceDetailObject.InvoiceDetailId = StringUtils.ObjectToInteger(dtInvoiceDetail.Rows[0]["InvoiceDetailId"]);
                    // The old price is read in full, including any fractional part, before it is
                    // subtracted.
                    amt = StringUtils.ObjectToDouble(dtInvoiceDetail.Rows[0]["Price"]);
                    String condition = String.Format(CONDITION_INVOICEDETAILID, InvoiceDetailObject.InvoiceDetailId);
                    proccessingStatus = InvoiceDetailBO.update(InvoiceDetailObject, condition, "Price");
                }
                else
                {
                    // Insert inoice details
                    proccessingStatus = InvoiceDetailBO.insert(InvoiceDetailObject);
                }
                errorGenerated = proccessingStatus.ProcessingStatus == CProcessingStatus.Status.Failure;

                if (!errorGenerated)
                {
                    // Update into invoice table                
                    InvoiceEntity invoiceObject = new InvoiceEntity();
                    // The total swaps the old line price for the new one: a total of 100 with an
                    // old line of 30 and a new price of 45 gives 115; for a new line the old price
                    // is 0.
                    invoiceObject.TotalAmount = invoiceAmount + InvoiceDetailObject.Price - amt;
                    invoiceObject.InUId = invoiceInUid;
                    string condition = String.Format(CONDITION_INVOICEID, invoiceId);
                    String[] columnstoUpdate = new String[2] { "TotalAmount", "InUId" };

                    proccessingStatus = InvoiceBO.update(invoiceObject, condition, columnstoUpdate);
                    errorGenerated = proccessingStatus.ProcessingStatus == CProcessingStatus.Status.Failure;
                }
            }

            return errorGenerated;
        }





        #endregion INVOICE HELPERS END

        /// <summary>
        /// Settles a session whose temp row was already updated for logout. It closes terminal and
        /// customer-session minutes, finds any open invoice, then bills as a ticket, a non-member
        /// or a plan member. Returns SerializeCCMError on failure, else a SerializeCustomerLogout
        /// whose CloseSession tells LogoutCustomer whether the session is finished.
        /// </summary>
        public static CCMMessage ClearSession(TempSessionEntity xiTempSessionObject, Int32 xiPendingTickTime,Boolean xiStaus)
        {
            Boolean errorGenerated = false;
            Boolean closeSession = false;
            CCMMessage logoutResultobject = null;

            if (xiTempSessionObject.CustomerSessionId < 0)
            {
                // A missing customer session id is recovered for this customer from
                // PendingSessionBO before anything is written.
                xiTempSessionObject.CustomerSessionId = PendingSessionBO.GetCustomerSessionIDOnCSPIssue(xiTempSessionObject.CustomerId);
            }
            GaldaRio.CProcessingStatus proccessingStatus = new CProcessingStatus(CProcessingStatus.Status.Success);
            CustomerSessionTerminalEntity CustomerSessionTerminalObject = null;
            CustomerSessionEntity CustomerSessionObject = null;

            errorGenerated = UpdateCustomerSessionTerminal(xiTempSessionObject, out CustomerSessionTerminalObject, out CustomerSessionObject);

            #region CUSTOMER SESSION INVOICE PART
            if (errorGenerated == false)
            {
                Int32 invoiceInUid = StringUtils.ObjectToInteger(GaldaRio.Cache.GetFromCache("LoggedInUserId"));
                Int32 invoiceId = Int32.MinValue;
                Double invoiceAmount = 0.0;
                // CheckPendingSession sets invoiceInUid itself, from the session's InUId when
                // found, else from the same cache key.
                Boolean checkPendingSessionResult = CheckPendingSession(xiTempSessionObject, out invoiceId, out invoiceAmount, out invoiceInUid);

                if (checkPendingSessionResult)
                {
                    // Failure end of operation
                    return new SerializeCCMError();
                }

                // Int32.MinValue as plan id marks a non-member session.
                if (xiTempSessionObject.CustomerRatePlanId == Int32.MinValue) // Non member
                {
                    if (xiTempSessionObject.LoginType == 1) // Ticket
                    {
                        // A ticket session with no open invoice finishes outright; with an open
                        // invoice closeSession stays false.
                        if (invoiceId == Int32.MinValue)
                        {
                            closeSession = true;
                        }

                        errorGenerated = GenerateInvoiceForTicket(xiTempSessionObject, xiPendingTickTime, invoiceId, CustomerSessionObject.Minutes);
                    }
                    else
                    {
                        errorGenerated = GenerateInvoiceForNonMember(xiTempSessionObject, invoiceId, invoiceInUid, invoiceAmount, CustomerSessionObject.Minutes);
                    }
                }
                else // Member
                {
                    if (GenerateInvoiceForMember(xiTempSessionObject, xiPendingTickTime, invoiceId, xiStaus))
                    {
                        //Transaction failed 
                        return new SerializeCCMError();
                    }

                    // A member without an open invoice finishes unless pulse-based membership is
                    // on; non-ticket non-members always leave closeSession false.
                    if (invoiceId == Int32.MinValue)
                    {
                        if (AdditionalSettingBO.EnablePulseBaseMembership)
                            closeSession = false;
                        else
                            closeSession = true;
                    }

                }
            }

            #endregion CUSTOMER SESSION INVOICE PART

            if (errorGenerated)
            {
                logoutResultobject = new SerializeCCMError();
            }
            else
            {
                logoutResultobject = new SerializeCustomerLogout() { CloseSession = closeSession };
            }

            return logoutResultobject;
        }

        public static CCMMessage LogoutCustomer(SerializeCustomerLogout xiLogoutObject)
        {
            return LogoutCustomer(xiLogoutObject, false);
        }

        /// <summary>
        /// Handles a client logout: update the temp row, settle it with ClearSession and, if the
        /// result says CloseSession, finish the session. That means IsSessionRunning −1, terminal
        /// shown Idle, logout and auto-close handlers raised and a real-time sync event queued;
        /// otherwise the terminal is shown in CloseSession state. Returns the ClearSession result,
        /// an error object when the temp row failed, or xiLogoutObject if an exception left no
        /// result.
        /// </summary>
        public static CCMMessage LogoutCustomer(SerializeCustomerLogout xiLogoutObject,Boolean xiStaus)
        {
            CCMMessage logoutResultObject = null;
            try
            {
                TempSessionEntity updatetempSessionObject = UpdateTempSession(xiLogoutObject);

                if (updatetempSessionObject != null)
                {
                    logoutResultObject = ClearSession(updatetempSessionObject, xiLogoutObject.PendingTickTime, xiStaus);
                    SerializeCustomerLogout customerLogoutObject = logoutResultObject as SerializeCustomerLogout;
                    if (customerLogoutObject != null)
                    {
                        if (customerLogoutObject.CloseSession)
                        {
                            GaldaRio.ZalrodexConstants.UpdateIsSessionRunningValue(-1);
                            string condtion = string.Format("CustomerId = {0} AND InvoiceComplete = False", xiLogoutObject.CustomerId);
                            Int32 count = InvoiceBO.getCount(condtion);
                            // The UI command is MEMBERLOGOUTWITHOUTBILL when the customer has no
                            // incomplete invoice, LOGOUT otherwise.
                            string logout = count == 0 ? "MEMBERLOGOUTWITHOUTBILL" : "LOGOUT";
                            TerminalBO.ChangeTerminalStatusOnUI(xiLogoutObject.TerminalName,
                                                                    TerminalBO.TerminalStatus.Idle, logout, xiLogoutObject.VersionNumber);

                            if (updateLoggedoutFlag != null)
                            {
                                updateLoggedoutFlag(xiLogoutObject.CustomerId, true);
                            }

                            Int32 customerTypeId = 0;

                            DataTable customerDetails = null;

                            String dtCondtion = string.Format(CONDITION_CUSTOMERID, xiLogoutObject.CustomerId);

                            CProcessingStatus status = 
                                CustomerBO.selectEntities(dtCondtion, out customerDetails, "CustomerTypeId");

                            if (status.ProcessingStatus == CProcessingStatus.Status.Success && 
                                customerDetails != null && customerDetails.Rows.Count > 0)
                            {
                                customerTypeId = StringUtils.ObjectToInteger(customerDetails.Rows[0]["CustomerTypeId"]);
                            }

                            customerDetails = null;

                            Int32 liveFeedUserStatus = 0;

                            dtCondtion = string.Format(CONDITION_CUSTOMERID, xiLogoutObject.CustomerId);

                            status = CustomerLoginBO.selectEntities(dtCondtion, out customerDetails, "LiveCustomerID");

                            if (status.ProcessingStatus == CProcessingStatus.Status.Success &&
                                customerDetails != null && customerDetails.Rows.Count > 0)
                            {
                                liveFeedUserStatus = StringUtils.ObjectToInteger(customerDetails.Rows[0]["LiveCustomerID"]);
                            }

                            customerDetails = null;

                            #region EVENTS CALL LOGOUT - REALTIME SYNC PART

                            Int32 eventType = 0;

                            // Event 108 is sent for customer type 3 with LiveCustomerID below 1,
                            // 105 otherwise; the session id is passed as text.
                            if (customerTypeId == 3 && liveFeedUserStatus < 1)
                                eventType = 108;
                            else
                                eventType = 105;

                            String sessionId = updatetempSessionObject.CustomerSessionId.ToString();
                            RealTimeSyncBO.RealTimeSyncBO.AsyncAddToRealTimeSync(
                               ApplicationSettingBO.PID, ApplicationSettingBO.CafeCode, ApplicationSettingBO.CafeKey, 
                               ApplicationSettingBO.CityID, ApplicationSettingBO.ServerID, eventType, sessionId);

                            #endregion

                            // CloseSession on the incoming object records the outcome, and
                            // CloseSession(Int32, ...) reads it back after calling this method to
                            // decide whether it must still do the closing steps itself.
                            xiLogoutObject.CloseSession = true;
                            if ((Object)customerAutoCloseSession != null)
                                customerAutoCloseSession(xiLogoutObject.CustomerId,
                                    updatetempSessionObject.CustomerSessionId, xiLogoutObject.TerminalName);
                        }
                        else
                        {
                            TerminalBO.ChangeTerminalStatusOnUI(xiLogoutObject.TerminalName,
                                                                    TerminalBO.TerminalStatus.CloseSession, "LOGOUT", xiLogoutObject.VersionNumber);
                            xiLogoutObject.CloseSession = false;
                        }
                    }
                }
                else
                {
                    logoutResultObject = new SerializeCCMError();
                }

                if (logoutResultObject == null)
                    logoutResultObject = xiLogoutObject;
            }
            catch (Exception e)
            {
                if (logoutResultObject == null)
                    logoutResultObject = xiLogoutObject;

                GaldaRio.Log.ErrorLog(System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.Name,
                System.Reflection.MethodBase.GetCurrentMethod().Name, e.Message, GaldaRio.Log.LogType.Error);
            }

            return logoutResultObject;
        }

        /// <summary>
        /// Returns false when the customer's current temp row on the terminal was last extended
        /// more than 300 seconds ago, true otherwise, a failed read included. The filled entity
        /// goes back to the caller, with its CustomerSessionId recovered from PendingSessionBO when
        /// missing.
        /// </summary>
        public static Boolean CheckClientLastUpdatedTime(Int32 xiCustomerId, String xiTerminalName, out TempSessionEntity TempSessionObject)
        {
            Boolean checkClientLastUpdatedTime = true;

            string condition = string.Format(CONDITION_CUSTOMERID_TERMINAL_TRANSFER_FALSE, xiCustomerId, CDBUtils.convertTextToDBString(xiTerminalName));
            TempSessionObject = new TempSessionEntity();
            CProcessingStatus proccessingStatus = selectEntity(condition, TempSessionObject);
            if (proccessingStatus.ProcessingStatus == CProcessingStatus.Status.Success)
            {
                // TempSessionId below 0 means no row was found; the terminal's pending-session
                // record is then cleared, and its session id is used when ClearPendingSession
                // returns false and the customer id matches.
                if (TempSessionObject.TempSessionId < 0)
                {
                    Int32 CustomerId = Int32.MinValue;
                    Int32 CustomerSessionId = Int32.MinValue;
                    if (!PendingSessionBO.ClearPendingSession(xiTerminalName, out CustomerId, out CustomerSessionId))
                    {
                        if (xiCustomerId == CustomerId)
                        {
                            TempSessionObject.CustomerSessionId = CustomerSessionId;
                        }
                    }
                }
                else if (TempSessionObject.TempSessionId > 0 && TempSessionObject.CustomerSessionId < 0)
                {
                    TempSessionObject.CustomerSessionId = PendingSessionBO.GetCustomerSessionIDOnCSPIssue(xiCustomerId);
                }

                TimeSpan time = DateTime.Now.Subtract(TempSessionObject.ToDate);
                Int64 timeSpentInSeconds = time.Days * 24 * 60 * 60 + time.Hours * 60 * 60 + time.Minutes * 60 + time.Seconds;

                // ToDt 10:00:00 with the clock at 10:05:01 gives 301 seconds and returns false;
                // 10:05:00 gives exactly 300 and passes.
                if (timeSpentInSeconds > 300)
                {
                    checkClientLastUpdatedTime = false;
                }
            }

            return checkClientLastUpdatedTime;
        }

        public static Boolean KillSession(String xiLoginId, String xiTerminalName)
        {
            // Sends a KILLSESSION command carrying the login id to the terminal and returns the
            // result of SendAsynSerializeObjectToClient.
            Boolean sendStatus = false;
            SerializeKillSession killSessionObject = new SerializeKillSession();
            killSessionObject.LoginId = xiLoginId;
            killSessionObject.Command = "KILLSESSION";
            CommunicationProcessing communicationProcessingObject = CommunicationProcessing.GetObject();
            sendStatus = communicationProcessingObject.SendAsynSerializeObjectToClient(killSessionObject, xiTerminalName);
            
            return sendStatus;
        }

        /// <summary>
        /// Sends CLOSESESSIONLOGOUT to the terminal's client and returns the send result. Only when
        /// the terminal has a current logged-in temp row and the send returned true is the
        /// asynchronous reply read: it comes back as xoLogoutResultObject, and its pending minutes,
        /// adjusted by GetAdjustedPendingTT, as xoPendingMinutes, 0 when absent or Int32.MinValue.
        /// </summary>
        public static Boolean LogoutClientBeforeCloseSession(Int32 xiCustomerId, String xiTerminalName, out object xoLogoutResultObject, out Int32 xoPendingMinutes)
        {
            Boolean errorGenerated = true;
            xoLogoutResultObject = null;
            xoPendingMinutes = 0;
            DataTable dt = null;
            String[] columns = new string[1] { "UserId" };

            String condition = string.Format(CONDITION_CUSTOMERID, xiCustomerId);
            CProcessingStatus proccessingStatus = CustomerLoginBO.selectEntities(condition, out dt, columns);

            String loginId = string.Empty;
            if (proccessingStatus.ProcessingStatus == CProcessingStatus.Status.Success && dt != null && dt.Rows.Count > 0)
            {
                loginId = StringUtils.objectToString(dt.Rows[0]["UserId"]); // take the userid and store in loginid to logout the client
            }

            string conditionTerminal = string.Format(CONDITION_TERMINAL_SESSIONSTATUS_LOGIN_TRANSFER_FALSE,
                CDBUtils.convertTextToDBString(xiTerminalName));

            Int32 terminalCount = getCount(conditionTerminal);
            if (terminalCount > 0)
            {
                SerializeCustomerLogout logoutObject = new SerializeCustomerLogout();
                logoutObject.LoginId = loginId;
                logoutObject.CloseSession = true;
                logoutObject.Command = "CLOSESESSIONLOGOUT";
                CommunicationProcessing communicationProcessingObject = CommunicationProcessing.GetObject();
                errorGenerated = communicationProcessingObject.SendAsynSerializeObjectToClient(logoutObject, xiTerminalName);

                if (errorGenerated && communicationProcessingObject.AsynCallbackResult != null)
                {
                    xoLogoutResultObject = communicationProcessingObject.AsynCallbackResult as object;
                    SerializeCustomerLogout logoutResultObject = xoLogoutResultObject as SerializeCustomerLogout;
                    if (logoutResultObject != null && logoutResultObject.PendingTickTime != Int32.MinValue)
                    {
                        xoPendingMinutes = GetAdjustedPendingTT(logoutResultObject.CustomerId, logoutResultObject.PendingTickTime, logoutResultObject.TotalTickTime);
                    }
                    // The shared reply slot on the CommunicationProcessing object is cleared after
                    // reading, so a later call does not pick up this reply.
                    communicationProcessingObject.AsynCallbackResult = null;
                }
            }
            else
            {
                SerializeCustomerLogout logoutObject = new SerializeCustomerLogout();
                logoutObject.LoginId = loginId;
                logoutObject.CloseSession = true;
                logoutObject.Command = "CLOSESESSIONLOGOUT";

                CommunicationProcessing communicationProcessingObject = CommunicationProcessing.GetObject();
                errorGenerated = communicationProcessingObject.SendAsynSerializeObjectToClient(logoutObject, xiTerminalName);
            }

            return errorGenerated;
        }

        /// <summary>
        /// Closes a session. It reads the customer's temp rows, builds or reuses a logout object,
        /// runs LogoutCustomer while the customer session is not yet closed, and closes the open
        /// rate-plan row. Then it sends LOGOUT synchronously, does the closing notifications if
        /// LogoutCustomer did not, and deletes the customer's temp rows. Returns true when LOGOUT
        /// could not be sent; exceptions are logged and return the flag as it stood.
        /// </summary>
        public static Boolean CloseSession(Int32 xiCustomerId, String xiTerminalName, object xilogoutObject, Boolean xiStatus)
        {
            Int32 lastSessionCustomerRatePlanId = 0;
            Boolean errorGenerated = false;

            try
            {
                Int32 customerId;// In case the server CSP is down get the customerId on the basis of terminalname
                Int32 customerSessionId;
                
                    // A negative customer id is recovered from the terminal's pending-session
                    // record.
                    if (xiCustomerId < 0)
                    {
                        customerId = Int32.MinValue;
                        customerSessionId = Int32.MinValue;
                        if (!PendingSessionBO.ClearPendingSession(xiTerminalName, out customerId, out customerSessionId))
                        {
                            xiCustomerId = customerId;
                        }
                    }
                
                string condition = string.Format(CONDITION_CUSTOMERID, xiCustomerId);
                DataTable dt = null;
                CProcessingStatus status = selectEntities(condition, out dt, Column_CustomerSessionId, Column_FromDate,
                                                Column_ToDate, Column_CustomerRatePlanId, Column_TerminalName, Column_SessionStatus);
                if (status.ProcessingStatus == CProcessingStatus.Status.Success && dt != null && dt.Rows.Count > 0)
                {
                    Int32 CustomerSessionId = StringUtils.ObjectToInteger(dt.Rows[0][Column_CustomerSessionId]);
                    lastSessionCustomerRatePlanId = StringUtils.ObjectToInteger(dt.Rows[0][Column_CustomerRatePlanId]);
                    // The span runs from the first row's FromDt to the last row's ToDt; equal
                    // values mean no time was ever synchronised.
                    DateTime fromDate = StringUtils.ObjectToDateTime(dt.Rows[0][Column_FromDate]);
                    DateTime toDate = StringUtils.ObjectToDateTime(dt.Rows[dt.Rows.Count - 1][Column_ToDate]);

                    SerializeCustomerLogout logoutObject = null;

                    if (xilogoutObject != null)
                    {
                        logoutObject = xilogoutObject as SerializeCustomerLogout;
                    }

                    if (logoutObject == null)
                    {
                        logoutObject = new SerializeCustomerLogout();
                        logoutObject.PendingTickTime = 0;
                        logoutObject.TotalTickTime = 0;
                    }

                    logoutObject.CustomerId = xiCustomerId;
                    logoutObject.TerminalName = xiTerminalName;
                    // For a zero-length session, non-members get 1 pending minute and plan members
                    // get 0, then 1 again unless pulse-based membership is on and xiStatus is
                    // false. The last condition reduces to xiStatus when pulse membership is on
                    // and to true when it is off.
                    if (DateTime.Compare(fromDate, toDate) == 0)
                    {
                        logoutObject.PendingTickTime = 1;
                        logoutObject.TotalTickTime = 1;
                    }
                    if (DateTime.Compare(fromDate, toDate) == 0 && logoutObject != null && lastSessionCustomerRatePlanId > 0)
                    {
                        logoutObject.PendingTickTime = 0;
                        logoutObject.TotalTickTime = 0;
                    }

                    if (DateTime.Compare(fromDate, toDate) == 0 && logoutObject != null && lastSessionCustomerRatePlanId > 0 &&
                        (xiStatus || !(AdditionalSettingBO.EnablePulseBaseMembership ? true : xiStatus)))
                    {
                        logoutObject.PendingTickTime = 1;
                        logoutObject.TotalTickTime = 1;
                    }
                    
                    dt = null;
                    String customerSessionCondtion = String.Format(CONDITION_CUSTOMERSESSIONID_TODT_NOT_NULL, CustomerSessionId);
                    // This counts customer-session rows of this session that have ToDt set. At 0
                    // the session is not yet closed and LogoutCustomer runs; with xiStatus, a
                    // count of 1 runs it too.
                    Int32 closedSessionCount = CustomerSessionBO.getCount(customerSessionCondtion);
                    if (xiStatus)
                    {
                        if (closedSessionCount == 0 || closedSessionCount == 1)
                        {
                            LogoutCustomer(logoutObject, xiStatus);
                        }
                    }
                    else
                    {
                        if (closedSessionCount == 0)
                        {
                            LogoutCustomer(logoutObject);
                        }
                    }
                    CustomerSessionRatePlan intiateRatePlanObject = new CustomerSessionRatePlan();
                    String customerSessionRatePlanCondtion = String.Format(CONDITION_CUSTOMERSESSIONID_TODT_NULL, CustomerSessionId);
                    CustomerSessionRatePlanBO.selectEntity(customerSessionRatePlanCondtion, intiateRatePlanObject);
                    if (intiateRatePlanObject.CustomerSessionRatePlanId != Int32.MinValue)
                    {
                        UpdateCustomerSessionRatePlan(intiateRatePlanObject, xiCustomerId, CustomerSessionId);
                    }

                    // This holds what LogoutCustomer set when it ran and got a result, else the
                    // value passed in; true skips the closing steps below, which LogoutCustomer
                    // then already did.
                    bool closeSession= logoutObject.CloseSession;
                    logoutObject.CloseSession = true;
                    logoutObject.Command = "LOGOUT";
                    CommunicationProcessing commProcessingObject = CommunicationProcessing.GetObject();
                    // This send is synchronous, unlike the others here, and its result alone
                    // decides the return value.
                    Boolean sendStatus = commProcessingObject.SendSerializeObjectToClient(logoutObject, xiTerminalName);
                    errorGenerated = !sendStatus;
                    if (!closeSession)
                    {
                        GaldaRio.ZalrodexConstants.UpdateIsSessionRunningValue(-1);
                        Int32 customerTypeId = 0;

                        DataTable dtCustomerDetails = null;
                        String stCondtion = string.Format(CONDITION_CUSTOMERID, xiCustomerId);

                        CProcessingStatus csProccessingStatus =
                            CustomerBO.selectEntities(stCondtion, out dtCustomerDetails, "CustomerTypeId");

                        if (csProccessingStatus.ProcessingStatus == CProcessingStatus.Status.Success &&
                            dtCustomerDetails != null && dtCustomerDetails.Rows.Count > 0)
                        {
                            customerTypeId = StringUtils.ObjectToInteger(dtCustomerDetails.Rows[0]["CustomerTypeId"]);
                        }

                        dtCustomerDetails = null;

                        Int32 liveFeedUserStatus = 0;

                        stCondtion = string.Format(CONDITION_CUSTOMERID, xiCustomerId);

                        csProccessingStatus =
                            CustomerLoginBO.selectEntities(stCondtion, out dtCustomerDetails, "LiveCustomerID");

                        if (csProccessingStatus.ProcessingStatus == CProcessingStatus.Status.Success &&
                            dtCustomerDetails != null && dtCustomerDetails.Rows.Count > 0)
                        {
                            liveFeedUserStatus =
                                StringUtils.ObjectToInteger(dtCustomerDetails.Rows[0]["LiveCustomerID"]);
                        }

                        #region EVENTS CALL LOGOUT - REALTIME SYNC PART

                        Int32 eventType = 0;

                        if (customerTypeId == 3 && liveFeedUserStatus < 1)
                            eventType = 108;
                        else
                            eventType = 105;

                        String sessionId = CustomerSessionId.ToString();
                        RealTimeSyncBO.RealTimeSyncBO.AsyncAddToRealTimeSync(
                            ApplicationSettingBO.PID, ApplicationSettingBO.CafeCode, ApplicationSettingBO.CafeKey,
                            ApplicationSettingBO.CityID, ApplicationSettingBO.ServerID, eventType, sessionId);

                        #endregion

                     
                        if ((Object)customerAutoCloseSession != null)
                            customerAutoCloseSession(xiCustomerId, CustomerSessionId, xiTerminalName);
                    }
                    #region "DELETE ENTRY FROM TEMPSESSION"


                    // Temp rows of the customer or the session are deleted last, after billing and
                    // notifications have read them.
                    String condition1 = string.Format(CONDITION_CUSTOMERID_OR_CUSTOMERSESSIONID, xiCustomerId, CustomerSessionId);
                    status = delete(condition1);

                    #endregion
                }
            }
            catch (Exception e)
            {
                GaldaRio.Log.ErrorLog(System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.Name,
                System.Reflection.MethodBase.GetCurrentMethod().Name, e.Message, GaldaRio.Log.LogType.Error);
            }
            return errorGenerated;
        }

        public static Boolean CloseSession(Int32 xiCustomerId, String xiTerminalName, object xilogoutObject)
        {
            return CloseSession(xiCustomerId, xiTerminalName, xilogoutObject, false);
        }

        /// <summary>
        /// Closes whatever session the terminal holds. It flags the customer session
        /// AutoCloseSession, closes it through CloseSession and marks all of the customer's open
        /// invoices complete with customer name and operator. The terminal is then shown
        /// SwitchedOff when the LOGOUT send failed and Idle when it succeeded. Nothing happens
        /// without a current temp row.
        /// </summary>
        public static void CloseSession(String xiTerminalName, String xiVersionNumber)
        {
            string condition = string.Format("TerminalName = {0} AND TransferSession = False", CDBUtils.convertTextToDBString(xiTerminalName));
            String[] columns = new String[3] { Column_CustomerId, Column_CustomerSessionId, Column_CustomerRatePlanId };
            DataTable dtTempSession = null;
            CProcessingStatus proccessingStatus = selectEntities(condition, out dtTempSession, columns);

            if (proccessingStatus.ProcessingStatus == CProcessingStatus.Status.Success && dtTempSession != null && dtTempSession.Rows.Count > 0)
            {
                Int32 customerId = StringUtils.ObjectToInteger(dtTempSession.Rows[0][Column_CustomerId]);
                Int32 customerSessionId = StringUtils.ObjectToInteger(dtTempSession.Rows[0][Column_CustomerSessionId]);
                Int32 customerRatePlanId = StringUtils.ObjectToInteger(dtTempSession.Rows[0][Column_CustomerRatePlanId]);

                if (customerId < 0 || customerSessionId < 0)
                {
                    Int32 CustomerId = Int32.MinValue;
                    Int32 CustomerSessionId = Int32.MinValue;
                    if (!PendingSessionBO.ClearPendingSession(xiTerminalName, out CustomerId, out CustomerSessionId))
                    {
                        if (customerId < 0) customerId = CustomerId;
                        if (customerSessionId < 0) customerSessionId = CustomerSessionId;
                    }
                }   

                // Mark the customer session as closed automatically
                CustomerSessionEntity customerSessionObject = new CustomerSessionEntity();
                customerSessionObject.AutoCloseSession = true;
                string csconditon = String.Format(CONDITION_CUSTOMERSESSIONID, customerSessionId);
                proccessingStatus = CustomerSessionBO.update(customerSessionObject, csconditon, "AutoCloseSession");

                SerializeCustomerLogout logoutObject = new SerializeCustomerLogout();
                Boolean returnCode = false;

                // xiStatus true is passed only when the AutoCloseSession setting and pulse-based
                // membership are on and the session has a plan; billing then recomputes plan use
                // with AdjustMemberPlanAfterCloseSession.
                if (ApplicationSettingBO.AutoCloseSession && AdditionalSettingBO.EnablePulseBaseMembership &&
                    customerRatePlanId > 0)
                {
                    returnCode = CloseSession(customerId, xiTerminalName, logoutObject, true);
                }
                else
                {
                    returnCode = CloseSession(customerId, xiTerminalName, logoutObject);
                }

                InvoiceEntity invoiceObject = new InvoiceEntity();
                invoiceObject.InvoiceComplete = true;
                invoiceObject.OutUId = GaldaRio.DataType.StringUtils.ObjectToInteger(GaldaRio.Cache.GetFromCache("LoggedInUserId"));
                invoiceObject.Extra1 = 0;
                string customerCondition = String.Format(CONDITION_CUSTOMERID, customerId);
                dtTempSession = null;
                proccessingStatus = CustomerBO.selectEntities(customerCondition, out dtTempSession, "CustomerName");
                if (dtTempSession != null && dtTempSession.Rows.Count > 0)
                {
                    invoiceObject.CustomerName = StringUtils.objectToString(dtTempSession.Rows[0]["CustomerName"]);
                    dtTempSession = null;
                }
                String condition1 = String.Format("CustomerId = {0} AND InvoiceComplete = False AND Active = True ", customerId);
                proccessingStatus = InvoiceBO.update(invoiceObject, condition1, "CustomerName", "OutUId", "Extra1", "InvoiceComplete");
                // The terminal status on the UI changes only if the invoice update succeeded.
                if (proccessingStatus.ProcessingStatus == CProcessingStatus.Status.Success)
                {
                    if (returnCode)
                    {
                        TerminalBO.ChangeTerminalStatusOnUI(xiTerminalName, TerminalBO.TerminalStatus.SwitchedOff, string.Empty, xiVersionNumber);
                    }
                    else
                    {
                        TerminalBO.ChangeTerminalStatusOnUI(xiTerminalName, TerminalBO.TerminalStatus.Idle, string.Empty, xiVersionNumber);
                    }
                }
            }
            else
            {
                dtTempSession = null;
            }
        }

        /// <summary>
        /// Closes the session's open rate-plan row: ToDt becomes now, and Minutes the customer's
        /// total temp-row time minus minutes already booked on closed rate-plan rows, at least 1.
        /// For example, 50 total with 45 booked gives 5, and 45 with 45 booked gives 1.
        /// </summary>
        public static void UpdateCustomerSessionRatePlan(CustomerSessionRatePlan xiCustomerSessionRatePlanObject, Int32 xiCustomerId, Int32 xiCustSessionId)
        {
            CustomerSessionRatePlan customerSessionRatePlanObject = new CustomerSessionRatePlan();
            String initiateRatePlanCondition = String.Format(CONDITION_CUSTOMERSESSIONID_TODT_NULL, xiCustSessionId);
            CProcessingStatus proccessingStatus = CustomerSessionRatePlanBO.selectEntity(initiateRatePlanCondition, customerSessionRatePlanObject);
            if (proccessingStatus.ProcessingStatus == CProcessingStatus.Status.Success)
            {
                customerSessionRatePlanObject.ToDate = DateTime.Now;
                string customerSessionRatePlanCondition = String.Format(CONDITION_CUSTOMERSESSIONID_TODT_NOT_NULL, xiCustSessionId);
                DataTable dtMinutes = new DataTable();
                CustomerSessionRatePlanBO.selectEntities(customerSessionRatePlanCondition, out dtMinutes);
                Int32 totalMinutesConsumed = 0;
                if (dtMinutes != null && dtMinutes.Rows.Count > 0)
                {
                    for (Int32 counter = 0; counter < dtMinutes.Rows.Count; counter++)
                    {
                        Int32 minutes = StringUtils.ObjectToInteger(dtMinutes.Rows[counter]["Minutes"]);
                        totalMinutesConsumed += minutes < 0 ? 0 : minutes;
                    }
                }

                Int32 totalSessionTime = GetTotalSessionTime(xiCustomerId);

                customerSessionRatePlanObject.Minutes = totalSessionTime - totalMinutesConsumed;
                if (customerSessionRatePlanObject.Minutes <= 0) customerSessionRatePlanObject.Minutes = 1;
                customerSessionRatePlanObject.SubmitDt = DateTime.Now;
                proccessingStatus = CustomerSessionRatePlanBO.update(customerSessionRatePlanObject, initiateRatePlanCondition, Column_ToDate, "Minutes", "SubmitDt");
                if (proccessingStatus.ProcessingStatus !=
                    CProcessingStatus.Status.Success)
                {
                    customerSessionRatePlanObject = null;
                }
            }
            else
            {
                customerSessionRatePlanObject = null;
            }
        }


        /// <summary>
        /// Returns the joined customer, plan and invoice columns of the terminal's current temp
        /// row, or null when the query throws, after logging.
        /// </summary>
        public static DataTable GetTempSessionInfo(String xiTerminalName)
        {
            DataTable dataTable = null;

            string query = string.Format(QUERY_TEMPSESSIONINFO, CDBUtils.convertTextToDBString(xiTerminalName));

            CProcessingStatus proccessingStatus = new CProcessingStatus(CProcessingStatus.Status.Success);
            try
            {
                COleDbHelper customProvider = new COleDbHelper();
                dataTable = customProvider.ExecuteDataTable(query);
                customProvider = null;
            }
            catch (Exception e)
            {
                proccessingStatus.ProcessingStatus = CProcessingStatus.Status.Failure;
                GaldaRio.Log.ErrorLog(System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.Name,
                System.Reflection.MethodBase.GetCurrentMethod().Name, e.Message, GaldaRio.Log.LogType.Error);
            }

            return dataTable;
        }

        #region relative to customer session table

        /// <summary>
        /// Sums time over every temp row of the customer, on every terminal and transferred rows
        /// included.
        /// </summary>
        public static Int32 GetTotalSessionTime(Int32 xiCustomerId)
        {
            string condition = String.Format(CONDITION_CUSTOMERID, xiCustomerId);
            return GetTimeSpent(condition);
        }

        /// <summary>
        /// Each row adds its ToDt − FromDt in whole minutes, with seconds dropped per row: rows of
        /// 25:40 and 1:02:10 give 25 + 62 = 87. Returns 0 when no rows come back.
        /// </summary>
        public static Int32 GetTimeSpent(String xiCondition)
        {
            Int32 consumedTime = 0;
            String[] ColumnNames = { Column_FromDate, Column_ToDate };
            DataTable dtCustomerSessions = null;
            CProcessingStatus proccessingStatus = selectEntities(xiCondition, out dtCustomerSessions, ColumnNames);

            if (dtCustomerSessions != null && dtCustomerSessions.Rows.Count > 0)
            {
                foreach (DataRow row in dtCustomerSessions.Rows)
                {
                    DateTime fromTime = StringUtils.ObjectToDateTime(row[Column_FromDate]);
                    DateTime toTime = StringUtils.ObjectToDateTime(row[Column_ToDate]);
                    TimeSpan time = toTime.Subtract(fromTime);
                    consumedTime += time.Days * 24 * 60 + time.Hours * 60 + time.Minutes;
                }
            }
            return consumedTime;
        }
        #endregion


        /// <summary>
        /// Drops every SetMemberLoggedout subscriber at once by clearing the field, outside the
        /// synchronized accessors.
        /// </summary>
        public static void ReleaseEventHandler()
        {
            updateLoggedoutFlag = null;
        }

        /// <summary>
        /// Adjust the pendingTT from the client passed by the forece logout hit.
        /// If client is changing same member will not be able to pass pending tt from last session so subtract the total TT from client
        /// with the TRD tt to get the pending tickTime in between.
        /// </summary>
        public static Int32 GetAdjustedPendingTT(Int32 xiCustomerId, Int32 xiPendingTTFromClient, Int32 xiTotalTTFromClient)
        {
            // If the customer's current session has an exhausted plan, the result is 0, so nothing
            // more is charged. Otherwise it is the client's total tick time minus the time
            // recorded on the server, floored at 0; the ternary gives that figure whatever pending
            // value the client sent. A client total of 50 with 45 recorded gives 5 even if the
            // client sent 7, and 52 recorded gives 0.
            Int32 adjustedPendingTT = 0;
            CProcessingStatus proccessingStatus;
            string condition = string.Format(CONDITION_CUSTOMERID_RATEPLANID_NOT_NULL_TRANSFER_FALSE, xiCustomerId);
            DataTable dtRatePlanSessionDetails = null; 
            proccessingStatus = selectEntities(condition, out dtRatePlanSessionDetails, Column_CustomerRatePlanId);
            if ((proccessingStatus.ProcessingStatus == CProcessingStatus.Status.Success) &&
                (dtRatePlanSessionDetails != null && dtRatePlanSessionDetails.Rows.Count > 0))
            {
                CustomerPlan customerPlanObject = new CustomerPlan();
                proccessingStatus = CustomerPlanBO.selectEntity(StringUtils.ObjectToInteger(dtRatePlanSessionDetails.Rows[0][Column_CustomerRatePlanId]), customerPlanObject);
                if (customerPlanObject.CustomerRatePlanId != Int32.MinValue && customerPlanObject.TotalMinutesConsumed == customerPlanObject.TotalMinuteGranted)
                {
                    return adjustedPendingTT;
                }
            }

            Int32 totalSessionTime = GetTotalSessionTime(xiCustomerId);
            Int32 PendingTickTime = xiTotalTTFromClient - totalSessionTime;
            if (PendingTickTime < 0) PendingTickTime = 0;
            adjustedPendingTT = xiPendingTTFromClient != PendingTickTime ? PendingTickTime : xiPendingTTFromClient;

            return adjustedPendingTT;
        }

        /// <summary>
        /// Undo the logout of the specified member        
        /// </summary>
        public static Boolean UndoCustomerLogout(Int32 xiCustomerId, String xiTerminalName)
        {
            // Reopens a logout: the current temp row goes back to Login, and ToDt and Minutes are
            // cleared on the session's rate-plan row for the current plan (plan sessions only), on
            // the newest session-terminal row and on the customer session. Each later write runs
            // only if the previous one succeeded. Returns true when no current temp row exists or
            // a write failed.
            Boolean errorGenerated = false;
            TempSessionEntity tempSessionObject = new TempSessionEntity();

            string conditionLastSession = string.Format(CONDITION_CUSTOMERID_TERMINAL_TRANSFER_FALSE, xiCustomerId, CDBUtils.convertTextToDBString(xiTerminalName));
            CProcessingStatus proccessingStatus = selectEntity(conditionLastSession, tempSessionObject);

            if (proccessingStatus.ProcessingStatus == CProcessingStatus.Status.Success && tempSessionObject.TempSessionId > 0)
            {
                tempSessionObject.SessionStatus = SessionStatus.Login.ToString();
                proccessingStatus = update(tempSessionObject, conditionLastSession, Column_SessionStatus);

                if (tempSessionObject.CustomerRatePlanId > 0)
                {
                    String customerSessionRatePlanCondition = String.Format(CONDITION_CUSTOMERSESSIONID_RATEPLANID, tempSessionObject.CustomerSessionId, tempSessionObject.CustomerRatePlanId);

                    CustomerSessionRatePlan customerSessionRatePlanObject = new CustomerSessionRatePlan();
                    customerSessionRatePlanObject.ToDate = DateTime.MinValue;
                    customerSessionRatePlanObject.Minutes = 0;

                    proccessingStatus = CustomerSessionRatePlanBO.update(customerSessionRatePlanObject, customerSessionRatePlanCondition, Column_ToDate, "Minutes");
                }

                if (proccessingStatus.ProcessingStatus == CProcessingStatus.Status.Success)
                {
                    Int32 MaxCustomerSessionTerminalId = GetMaxCustomerSessionTerminalId(tempSessionObject.CustomerSessionId, xiTerminalName);
                    String conditionCustomerSessionTerminal = String.Format(CONDITION_CUSTOMERSESSIONTERMINALID, MaxCustomerSessionTerminalId);

                    CustomerSessionTerminalEntity customerSessionTerminalObject = new CustomerSessionTerminalEntity();
                    customerSessionTerminalObject.ToDate = DateTime.MinValue;
                    customerSessionTerminalObject.Minutes = 0;

                    proccessingStatus = CustomerSessionTerminalBO.update(customerSessionTerminalObject, conditionCustomerSessionTerminal, Column_ToDate, "Minutes");
                }

                if (proccessingStatus.ProcessingStatus == CProcessingStatus.Status.Success)
                {
                    String conditionCustomerSession = String.Format(CONDITION_CUSTOMERSESSIONID, tempSessionObject.CustomerSessionId);

                    CustomerSessionEntity customerSessionObject = new CustomerSessionEntity();
                    customerSessionObject.ToDate = DateTime.MinValue;
                    customerSessionObject.Minutes = 0;

                    proccessingStatus = CustomerSessionBO.update(customerSessionObject, conditionCustomerSession, Column_ToDate, "Minutes");
                }
            }
            else
            {
                return true;
            }

            errorGenerated = proccessingStatus.ProcessingStatus == CProcessingStatus.Status.Failure;

            return errorGenerated;
        }

        #region AutoCloseSessionHandler
        /// <summary>
        /// True while at least one auto-close handler is subscribed.
        /// </summary>
        public static Boolean IsAutoCloseSessionHandlerRegistered()
        {
            return (customerAutoCloseSession == null) ? false : true;
        }

        /// <summary>
        /// Drops all auto-close subscribers by clearing the field directly.
        /// </summary>
        public static void UnregisterAutoCloseSessionHandler()
        {
            customerAutoCloseSession = null;
        }
        #endregion

        /// <summary>
        /// Raises the failed-notify handlers for a terminal; any exception a handler throws is
        /// swallowed.
        /// </summary>
        public static void UpdateTerminalInfo(String xiTerminalName)
        {
            try
            {
                if (failedToNotifyUberserver != null)
                    failedToNotifyUberserver.Invoke(xiTerminalName);
            }
            catch
            {
            }
        }

        /// <summary>
        /// True when the customer has any non-transferred temp row on any terminal.
        /// </summary>
        public static bool isSessionActive(int xiCustomerID)
        {
            string conditionActiveLogin = string.Format("CustomerId = {0} AND TransferSession = False", xiCustomerID);
            Int32 sessionCount = getCount(conditionActiveLogin);
            return sessionCount > 0;
        }

        /// <summary>
        /// Drops all UpdateInfo subscribers by clearing the field directly.
        /// </summary>
        public static void UnRegisterEvents()
        {
            failedToNotifyUberserver = null;
        }

        #endregion "PUBLIC METHODS"
    }
}

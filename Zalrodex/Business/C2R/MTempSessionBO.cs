/*
 * Manages a customer's temporary session row on a terminal: closing it at logout, checking how
 * long ago its end time passed, and pushing its end time forward when the client reports pending
 * tick time. The tick time is measured against the stored session time by GetAdjustedPendingTT
 * before ToDt is moved. If an extension fails, the terminal's customer is looked up and a kill
 * command is sent. If that send is accepted, the terminal's TempSession rows are deleted. A static
 * UpdateInfo event lets listeners be told about a terminal. The event is raised either through
 * UpdateTerminalInfo or directly by the synchronization path. UnRegisterEvents clears all
 * listeners.
 */
namespace Zalrodex.Business.C2R
{
    #region Using

    using CCMBusiness;
    using CCMCommunication;
    using CCMCommunication.SerializeClass;
    using CCMDAL;
    using CCMEntities;
    using GaldaRio;
    using GaldaRio.Data;
    using GaldaRio.DataType;
    using System;
    using System.Data;
    using System.Reflection;

    #endregion

    public static class MTempSessionBO
    {
        #region Constant Declarations

        public const string Column_SessionId = "SessionId";

        #endregion Constant Declarations

        #region Private Constant Fields

        /// <summary>
        /// Terminal names go through CDBUtils.convertTextToDBString before being placed in this
        /// text, while numeric ids are inserted as they are.
        /// </summary>
        private const string CONDITION_SESSIONID_TERMINAL_TRANSFER_FALSE = " SessionId = {0} AND TerminalName = {1} AND TransferSession = False";
        private const string CONDITION_SESSIONID = " SessionId = {0}";

        #endregion Private Constant Fields

        #region Events

        public delegate void UpdateTerminalInfoHandler(string xiTerminalName);

        /// <summary>
        /// The event is static, so listeners stay attached until UnRegisterEvents clears them.
        /// </summary>
        public static event UpdateTerminalInfoHandler UpdateInfo;

        #endregion Events

        #region Enum
        /// <summary>
        /// Session Status
        /// </summary>
        public enum SessionStatus
        {
            /// <summary>
            /// Stored by name, so the value written to the row is the text "Logout" and not the
            /// number.
            /// </summary>
            Login = 0,
            Logout = 1,
            AbnormalOff = 2
        }
        #endregion Enum

        #region Public Methods

        /// <summary>
        /// Formats the session id into the condition and returns the time spent as computed by
        /// TempSessionBO.GetTimeSpent.
        /// </summary>
        public static int GetTotalSessionTimeforMini(int xiSessionID)
        {
            string strWhere = string.Format(CONDITION_SESSIONID, xiSessionID);
            return TempSessionBO.GetTimeSpent(strWhere);
        }

        /// <summary>
        /// Update TempSession
        /// </summary>
        public static TempSessionEntity UpdateTempSession(SerializeCustomerLogout xiLogoutObject)
        {
            TempSessionEntity TempSessionObject = new TempSessionEntity();
            // Only a non-transfer row matching both customer and terminal is closed.
            string condition = string.Format("CustomerId = {0} AND TerminalName = {1} AND TransferSession = False", xiLogoutObject.CustomerId, CDBUtils.convertTextToDBString(xiLogoutObject.TerminalName));
            CProcessingStatus status = TempSessionBO.selectEntity(condition, TempSessionObject);
            if (status.ProcessingStatus == CProcessingStatus.Status.Success)
            {
                // The adjusted value is written back into the caller's logout object, so the
                // caller sees the corrected pending time afterwards.
                xiLogoutObject.PendingTickTime = GetAdjustedPendingTT(xiLogoutObject.CustomerId, xiLogoutObject.PendingTickTime, xiLogoutObject.TotalTickTime);
                // ToDate is moved forward by the adjusted pending minutes, for example 10:00 plus
                // 5 becomes 10:05.
                TempSessionObject.ToDate = TempSessionObject.ToDate.AddMinutes(xiLogoutObject.PendingTickTime);

                TempSessionObject.SessionStatus = MTempSessionBO.SessionStatus.Logout.ToString();
                // These are the columns named for the update.
                string[] columns = { "SessionStatus", "ToDt" };
                status = TempSessionBO.update(TempSessionObject, condition, columns);

                if (status.ProcessingStatus == CProcessingStatus.Status.Success)
                {
                    SessionIDEntity objSessionID = new SessionIDEntity();
                    objSessionID.SessionIDS = TempSessionObject.SessionId;
                    // After the TempSession row is closed, the matching session id row is set back
                    // to the Open state.
                    objSessionID.SessionStatus = MSessionIDBO.GetSessionState(MSessionIDBO.SessionStatus.Open);
                    string strSessionIDCon = string.Format(CONDITION_SESSIONID, objSessionID.SessionIDS);
                    status = MSessionIDBO.update(objSessionID, strSessionIDCon, "SessionStatus");
                }
                else { TempSessionObject = null; }
            }
            else { TempSessionObject = null; }
            return TempSessionObject;
        }

        /// <summary>
        /// Purpose : Get Adjusted Pending TT
        /// </summary>
        public static int GetAdjustedPendingTT(int xiCustomerId, int xiPendingTTFromClient, int xiTotalTTFromClient)
        {
            int iPendingTT = 0;
            // The result is the client's total less the stored session time, floored at 0. For
            // example, a total of 50 and stored time of 30 give 20 even if the client reported 25.
            // A total of 20 against 30 gives 0.
            int iTotalSessionTime = TempSessionBO.GetTotalSessionTime(xiCustomerId);
            int iDBTotalTT = xiTotalTTFromClient - iTotalSessionTime;
            if (iDBTotalTT < 0)
                iDBTotalTT = 0;
            // When the two values differ the database-derived value is taken, and when they are
            // equal it is the same number, so this always returns iDBTotalTT.
            iPendingTT = (xiPendingTTFromClient != iDBTotalTT) ? iDBTotalTT : xiPendingTTFromClient;

            return iPendingTT;
        }

        public static void UpdateTerminalInfo(string xiTerminalName)
        {
            try
            {
                // The null check avoids calling the event when nothing is attached; an exception
                // thrown by a listener is logged and not passed to the caller.
                if (UpdateInfo != null)
                    UpdateInfo(xiTerminalName);
            }
            catch (Exception exp)
            {
                Log.ErrorLog(MethodInfo.GetCurrentMethod().ReflectedType.Name, MethodInfo.GetCurrentMethod().Name, exp.Message);
            }
        }

        public static void UnRegisterEvents()
        {
            // Setting the event to null removes every listener at once.
            UpdateInfo = null;
        }

        public static bool CheckSessionLastUpdatedTime(int xiSessionId, string xiTerminalName, out TempSessionEntity TempSessionObject)
        {
            bool bResult = true;
            // With no matching row, or a failed select, the method returns true and the entity
            // holds whatever the failed select left in it.
            string strWhere = string.Format(CONDITION_SESSIONID_TERMINAL_TRANSFER_FALSE, xiSessionId, CDBUtils.convertTextToDBString(xiTerminalName));
            TempSessionObject = new TempSessionEntity();
            CProcessingStatus status = TempSessionBO.selectEntity(strWhere, TempSessionObject);
            if (status.ProcessingStatus == CProcessingStatus.Status.Success)
            {
                TimeSpan lTimespan;
                lTimespan = System.DateTime.Now.Subtract(TempSessionObject.ToDate);
                // Whole seconds are summed from the parts and milliseconds are dropped. An end
                // time 6 minutes ago gives 360 > 300, so the result is false. A future end time
                // gives a negative total and stays true.
                long lSecondDifference = lTimespan.Days * 24 * 60 * 60;
                lSecondDifference = lSecondDifference + lTimespan.Hours * 60 * 60;
                lSecondDifference = lSecondDifference + lTimespan.Minutes * 60;
                lSecondDifference = lSecondDifference + lTimespan.Seconds;
                if (lSecondDifference > 300)
                {
                    bResult = false;
                }
            }
            return bResult;
        }

        /// <summary>
        /// Extends the session. When the extension reports failure, the terminal's customer is
        /// looked up and a kill is sent; if that kill is accepted, every TempSession row for the
        /// terminal is deleted. The result is true only when no failure is reported.
        /// </summary>
        public static bool SynchronizeClientTime(int xiSessionID, int xiCustomerId, String xiTerminalName, int xiPendingTickTime, int xiTotalTickTime)
        {
            bool bResult = false;
            // The false handShake argument makes a missing session row count as a failure, which
            // leads to the kill path below.
            bool bSynch = SynchronizeClientTime(xiSessionID, xiCustomerId, xiTerminalName, xiPendingTickTime, xiTotalTickTime, false);
            if (bSynch == true)
            {
                DataTable xiDT = null;
                string[] columnNames = { "UserId" };
                string condition = string.Format("CustomerId = {0}", xiCustomerId);
                // The login id for the kill is the first UserId row found for the customer; with
                // no rows nothing is sent or deleted.
                CProcessingStatus xiStatus = CustomerLoginBO.selectEntities(condition, out xiDT, columnNames);
                if (xiStatus.ProcessingStatus == CProcessingStatus.Status.Success)
                {
                    if (xiDT != null && xiDT.Rows.Count > 0)
                    {
                        string ssLoginId = StringUtils.objectToString(xiDT.Rows[0]["UserId"]);
                        bool bSessionLogin = KillSession(ssLoginId, xiTerminalName);
                        if (bSessionLogin == true)
                        {
                            // The delete is keyed on terminal name alone, so it removes every row
                            // for that terminal whatever its session id.
                            string strDeleteWhere = String.Format("TerminalName = {0}", CDBUtils.convertTextToDBString(xiTerminalName));
                            TempSessionDAL.Delete(strDeleteWhere);
                        }
                    }
                }
            }
            else
            {
                // Listeners are told only when some pending time was actually applied.
                if (UpdateInfo != null && xiPendingTickTime > 0)
                    UpdateInfo(xiTerminalName);
                bResult = true;
            }
            return bResult;
        }

        /// <summary>
        /// Does nothing and returns false when no pending time is reported. Otherwise it moves ToDt
        /// forward by the adjusted pending minutes. True means a failure.
        /// </summary>
        public static bool SynchronizeClientTime(int xiSessionID, int xiCustomerId, String xiTerminalName, int xiPendingTickTime, int xiTotalTickTime, bool handShake)
        {
            bool bResult = false;
            // Zero or negative pending time skips all work and reports no failure.
            if (xiPendingTickTime > 0)
            {
                DataTable xiDT = null;
                string[] columnNames = { "ToDt" };
                string Where = string.Format(CONDITION_SESSIONID_TERMINAL_TRANSFER_FALSE, xiSessionID, CDBUtils.convertTextToDBString(xiTerminalName));
                // The select and the later update share the same WHERE text, so the update targets
                // exactly the row that was read.
                CProcessingStatus xiStatus = TempSessionBO.selectEntities(Where, out xiDT, columnNames);
                if (xiStatus.ProcessingStatus == CProcessingStatus.Status.Success)
                {
                    if (xiDT != null && xiDT.Rows.Count > 0)
                    {
                        System.DateTime xiToDt = StringUtils.ObjectToDateTime(xiDT.Rows[0]["ToDt"]);
                        TempSessionEntity xiTempSessionObject = new TempSessionEntity();
                        // The client's pending minutes are replaced by the adjusted value before
                        // the end time is moved.
                        xiPendingTickTime = GetAdjustedPendingTT(xiCustomerId, xiPendingTickTime, xiTotalTickTime);
                        xiTempSessionObject.ToDate = xiToDt.AddMinutes(xiPendingTickTime);
                        // The entity carries only the new ToDate, and the same ToDt column list is
                        // passed; the DAL's true for success is negated to match this method's
                        // failure convention.
                        bResult = !TempSessionDAL.Update(xiTempSessionObject, Where, columnNames);
                    }
                    else
                    {
                        // No matching row is a failure unless handShake is true.
                        bResult = !handShake;
                    }
                }
                else
                {
                    // A failed select is reported as true, the same as a failed extension.
                    bResult = true;
                }
            }
            return bResult;
        }

        public static bool KillSession(string xiLoginId, string xiTerminalName)
        {
            bool bSendStatus = false;
            // Killsession
            SerializeKillSession xiKillSessionObject = new SerializeKillSession();
            xiKillSessionObject.LoginId = xiLoginId;
            xiKillSessionObject.Command = "KILLSESSION";
            CommunicationProcessing xiProcessing = CommunicationProcessing.GetObject();
            // The returned value is only what SendAsynSerializeObjectToClient reports for the send
            // to that terminal.
            bSendStatus = xiProcessing.SendAsynSerializeObjectToClient(xiKillSessionObject, xiTerminalName);

            return bSendStatus;
        }

        #endregion Public Methods
    }
}

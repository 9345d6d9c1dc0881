/*
 * Manages session tokens stored as tSession rows: login checks, opening the terminal session,
 * pause, reopen and logout. Status is kept as an integer that the two GetSessionState overloads
 * convert to and from SessionStatus, and anything outside 1 to 8 becomes Error.
 * SessionAuthentication checks the token, terminal and customer and builds the login reply.
 * CreateCustomerSesionMini writes the customer session, terminal and temp session rows and then
 * marks the token Active. PauseSessionID, OpenSessionID and LogoutCustomerMini close a running
 * terminal session through UpdateCustSessionTables, which saves its minutes, before the temp
 * session row is deleted.
 */
using System;
using CCMEntities;
using GaldaRio;
using CCMDAL;

using System.Data;
using GaldaRio.Data;
using GaldaRio.DataType;
using CCMCommunication;
using CCMCommunication.SerializeClass;
using CCMBusiness;

namespace Zalrodex.Business.C2R
{
    /// <summary>
    /// Every member is static, so the two public string fields below are shared by all callers in
    /// the process.
    /// </summary>
    public static class MSessionIDBO
    {
        /// <summary>
        /// Process-wide values shared by every caller because the class is static; both start as
        /// empty strings.
        /// </summary>
        public static string SessionId = string.Empty;
        public static string CustomerId = string.Empty;
        /// <summary>
        /// The values 1 to 8 are the ones written to the SessionStatus column and read back by the
        /// GetSessionState overloads. Error (0), BLOCKED (9), RESERVED (10) and Offline (11) all
        /// convert to 0 when written, and a stored number outside 1 to 8 reads back as Error. The
        /// names after Offline are aliases with the same numbers, so PAUSE, Pause and Paused
        /// compare equal in any switch or test.
        /// </summary>
        public enum SessionStatus { Error = 0, Unused = 1, Deleted = 2, Open = 3, Active = 4, Paused = 5, Closed = 6, Billable = 7, ADMIN=8,
            BLOCKED = 9, RESERVED = 10, Offline = 11, UNUSED = Unused, New = Unused, OPEN = Open, PAUSED = Paused, PAUSE = Paused, Pause = Paused, CLOSED = Closed, Close = Closed }
        /// <summary>
        /// The column constants are placed unquoted into the condition strings built below; for
        /// example, Column_SessionId with id 42 gives "SessionId = 42".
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

        /// <summary>
        /// Resets the entity to the sentinel values set by initialization: -1 for the ids, status
        /// and slot time, and null for SubmitDT.
        /// </summary>
        public static void clear(SessionIDEntity xiSessionID)
        {
            initialization(xiSessionID);
        }

        /// <summary>
        /// Maps an enum value to the integer stored in the SessionStatus column. Unused through
        /// ADMIN give 1 to 8, the same as their enum values, so Paused gives 5. Error, BLOCKED,
        /// RESERVED and Offline fall to the default case and give 0. The -1 start value is always
        /// replaced, because every input reaches a case.
        /// </summary>
        public static int GetSessionState(SessionStatus xiSessionState)
        {
            int returnValue = -1;
            switch (xiSessionState)
            {
                case SessionStatus.Unused:
                    {
                        returnValue = 1;
                        break;
                    }
                case SessionStatus.Deleted:
                    {
                        returnValue = 2;
                        break;
                    }
                case SessionStatus.Open:
                    {
                        returnValue = 3;
                        break;
                    }
                case SessionStatus.Active:
                    {
                        returnValue = 4;
                        break;
                    }
                case SessionStatus.Paused:
                    {
                        returnValue = 5;
                        break;
                    }
                case SessionStatus.Closed:
                    {
                        returnValue = 6;
                        break;
                    }
                case SessionStatus.Billable:
                    {
                        returnValue = 7;
                        break;
                    }
                case SessionStatus.ADMIN:
                    {
                        returnValue = 8;
                        break;
                    }
                default:
                    {
                        returnValue = 0;
                        break;
                    }

            }
            return returnValue;
        }

        /// <summary>
        /// Inverse of the overload above, applied to values read from the database. Only 1 to 8
        /// produce a named state. The numbers 0 and 9 to 11, the -1 sentinel left by
        /// initialization, and any other number all give Error, which SessionAuthentication reports
        /// as an invalid token.
        /// </summary>
        public static SessionStatus GetSessionState(int xiSessionState)
        {
            SessionStatus returnValue = SessionStatus.Error;
            switch (xiSessionState)
            {
                case 1:
                    {
                        returnValue = SessionStatus.Unused;
                        break;
                    }
                case 2:
                    {
                        returnValue = SessionStatus.Deleted;
                        break;
                    }
                case 3:
                    {
                        returnValue = SessionStatus.Open;
                        break;
                    }
                case 4:
                    {
                        returnValue = SessionStatus.Active;
                        break;
                    }
                case 5:
                    {
                        returnValue = SessionStatus.Paused;
                        break;
                    }
                case 6:
                    {
                        returnValue = SessionStatus.Closed;
                        break;
                    }
                case 7:
                    {
                        returnValue = SessionStatus.Billable;
                        break;
                    }
                case 8:
                    {
                        returnValue = SessionStatus.ADMIN;
                        break;
                    }
                
                default:
                    {
                        returnValue = SessionStatus.Error;
                        break;
                    }
            }
            return returnValue;
        }

        /// <summary>
        /// Passes the entity to SessionIDDAL unchanged; nothing is checked at this level.
        /// </summary>
        public static CProcessingStatus insert(SessionIDEntity xiSessionID)
        {
            return SessionIDDAL.insert(xiSessionID);
        }

        /// <summary>
        /// Writes only the SlotTime column, for the row whose SessionId equals the entity's
        /// SessionIDS. The status returned by update is not assigned to returnStatus, so this
        /// method reports Failure only when an exception is thrown.
        /// </summary>
        public static CProcessingStatus updateTimeSlot(SessionIDEntity xiSessionID)
        {
            CProcessingStatus returnStatus = new CProcessingStatus(CProcessingStatus.Status.Success);
            try
            {
                string _Condition = string.Format("{0} = {1}", Column_SessionId, xiSessionID.SessionIDS);
                update(xiSessionID, _Condition, Column_SlotTime);
            }
            catch (Exception _Exp)
            {
                returnStatus.ProcessingStatus = CProcessingStatus.Status.Failure;
                
                EWSBO.RealTimeSaveErrorAsync(_Exp, "updateTimeSlot(SessionID xiSessionID)", "CCMBusiness.MSessionIDBO");
                returnStatus.ProcessingMessage = _Exp.StackTrace;
                returnStatus.Exception = _Exp;
            }
            return returnStatus;
        }

        /// <summary>
        /// xiCondition is passed to SessionIDDAL verbatim as the row filter, and xiColumnsToUpdate
        /// limits which entity values are written.
        /// </summary>
        public static CProcessingStatus update(SessionIDEntity xiSessionID, string xiCondition, params string[] xiColumnsToUpdate)
        {
            return SessionIDDAL.update(xiSessionID, xiCondition, xiColumnsToUpdate);
        }

        /// <summary>
        /// Loads one tSession row into a new entity. xoSessionID is always assigned, even on
        /// failure, so callers can read it without a null check; when no row matches, it keeps
        /// whatever its constructor set. The returned status is the select's status, and an
        /// exception marks that status Failure.
        /// </summary>
        public static CProcessingStatus GetSessionIDInfo(int sessionID, out SessionIDEntity xoSessionID)
        {
            CProcessingStatus returnStatus = new CProcessingStatus(CProcessingStatus.Status.Success);
            xoSessionID = new SessionIDEntity();
            try
            {
                // The id is inserted as a bare number, e.g. "SessionId = 42".
                string _Condition = string.Format("{0} = {1}", Column_SessionId, sessionID);

                DataSet _DataSet=null;
                returnStatus = SessionIDDAL.selectEntities(_Condition, out _DataSet);

                // Both checks guard the row read: a null DataSet or an empty first table leaves
                // the entity's fields as constructed. Only the first row is ever read.
                if (_DataSet!=null)
                {
                    if (_DataSet.Tables[0].Rows.Count >0)
                    {
                        DataRow _SessionRow=_DataSet.Tables[0].Rows[0];

                        // Each column goes through a StringUtils converter, so the entity holds
                        // integers plus a SubmitDT string rather than raw database objects.
                        xoSessionID.CustomerId = StringUtils.ObjectToInteger(_SessionRow[Column_CustomerId]);
                        xoSessionID.SlotTime = StringUtils.ObjectToInteger(_SessionRow[Column_SlotTime]);
                        xoSessionID.SessionIDS = StringUtils.ObjectToInteger(_SessionRow[Column_SessionId]);
                       xoSessionID.SessionStatus = StringUtils.ObjectToInteger(_SessionRow[Column_SessionStatus]);
                       xoSessionID.SubmitDT = StringUtils.objectToString(_SessionRow[Column_SubmitDT]);
                       xoSessionID.PaidTime = StringUtils.ObjectToInteger(_SessionRow[Column_PaidTime]);
                    }
                }
                
            }
            catch (Exception _Exp)
            {
                returnStatus.ProcessingStatus = CProcessingStatus.Status.Failure;
                
                EWSBO.RealTimeSaveErrorAsync(_Exp, "GetSessionIDInfo(int sessionID, out SessionID xoSessionID)", "CCMBusiness.MSessionIDBO");
                returnStatus.ProcessingMessage = _Exp.StackTrace;
                returnStatus.Exception = _Exp;
            }
            return returnStatus;
        }

        /// <summary>
        /// Builds a condition for the customer's sessions whose status differs from sClosed. Both
        /// arguments are pasted in unquoted, so they must already be numeric text: CustomerID "12"
        /// and sClosed "6" give "CustomerId = 12 and SessionStatus &lt;&gt; 6".
        /// </summary>
        public static string getUnusedOpenActivePauseCountQuery(string CustomerID, string sClosed)
        {
            string _Condition = "CustomerId = " + CustomerID + " and SessionStatus <> " + sClosed;
            return _Condition;
        }

        /// <summary>
        /// Returns SessionIDDAL's row count for a raw condition string.
        /// </summary>
        public static int getCount(string xiCondition)
        {
            return SessionIDDAL.getCount(xiCondition);
        }

        /// <summary>
        /// Same as the overload above, but also passes a column name to SessionIDDAL along with the
        /// condition.
        /// </summary>
        public static int getCount(string xiColumnName, string xiCondition)
        {
            return SessionIDDAL.getCount(xiColumnName, xiCondition);
        }

        /// <summary>
        /// Fills a caller-supplied entity from the first match of xiCondition. The entity is reset
        /// to the sentinels first, so if the select fails or throws, the caller sees -1 ids and
        /// status instead of values left from an earlier use. createEntity runs only after a select
        /// that reports Success.
        /// </summary>
        public static CProcessingStatus selectEntity(string xiCondition, SessionIDEntity xiSessionID)
        {
            CProcessingStatus returnStatus = new CProcessingStatus(CProcessingStatus.Status.Success);
            DataSet _DataSetSessionID = null;
            try
            {
                initialization(xiSessionID);
                returnStatus = SessionIDDAL.selectEntities(xiCondition, out _DataSetSessionID);
                if (returnStatus.ProcessingStatus == CProcessingStatus.Status.Success)
                {
                    SessionIDDAL.createEntity(_DataSetSessionID, xiSessionID);
                }
            }
            catch (System.Exception exception)
            {
                returnStatus.ProcessingStatus = CProcessingStatus.Status.Failure;

                EWSBO.RealTimeSaveErrorAsync(exception, "selectEntity(string xiCondition, Customer xiCustomer)", "CCMBusiness.CustomerBO");
                returnStatus.ProcessingMessage = exception.StackTrace;
                returnStatus.Exception = exception;
            }
            return returnStatus;
        }

        /// <summary>
        /// Sentinel state used by clear and selectEntity. A SessionStatus of -1 converts to Error
        /// through GetSessionState(int). PaidTime is not assigned here, so it keeps its previous
        /// value.
        /// </summary>
        private static void initialization(SessionIDEntity xiSessionID)
        {
            xiSessionID.SessionIDS = -1;
            xiSessionID.CustomerId = -1;
            xiSessionID.SessionStatus = -1;
            xiSessionID.SlotTime = -1;
            xiSessionID.SubmitDT = null;
        }

        #region CreateSession

        /// <summary>
        /// Fetches the table of unused session ids from SessionIDDAL. The out table is set to null
        /// first, so a failed call leaves the caller with null rather than an unassigned value. A
        /// Failure from the DAL is logged with the exception the DAL stored in the status; an
        /// exception thrown here is caught, logged and recorded in the returned status.
        /// </summary>
        public static CProcessingStatus GetAllUnUsedSessionIDs(out DataTable oUnUsedSessionIDsTable)
        {
            CProcessingStatus returnStatus = new CProcessingStatus(CProcessingStatus.Status.Success);
            oUnUsedSessionIDsTable = null;
            try
            {
                returnStatus = SessionIDDAL.GetAllUnUsedSessionIDs(out oUnUsedSessionIDsTable);
                if (returnStatus.ProcessingStatus == CProcessingStatus.Status.Failure)
                {
                    returnStatus.ProcessingStatus = CProcessingStatus.Status.Failure;
                    EWSBO.RealTimeSaveErrorAsync(returnStatus.Exception, "GetAllUnUsedSessionIDs", "CCMDAL.SessionIDDAL");
                }
            }
            catch (System.Exception exception)
            {
                returnStatus.ProcessingStatus = CProcessingStatus.Status.Failure;

                EWSBO.RealTimeSaveErrorAsync(exception, "GetAllUnUsedSessionIDs", "CCMBusiness.MSessionIDBO");
                returnStatus.ProcessingMessage = exception.StackTrace;
                returnStatus.Exception = exception;
            }
            return returnStatus;
        }

        /// <summary>
        /// Deletes a single unused session id through SessionIDDAL and logs a Failure result the
        /// same way GetAllUnUsedSessionIDs does.
        /// </summary>
        public static CProcessingStatus DeleteUnUsedSessionIDs(int xiUnusedSessionID)
        {
            CProcessingStatus returnStatus = new CProcessingStatus(CProcessingStatus.Status.Success);
            try
            {
                returnStatus = SessionIDDAL.DeleteUnUsedSessionID(xiUnusedSessionID);
                if (returnStatus.ProcessingStatus == CProcessingStatus.Status.Failure)
                {
                    returnStatus.ProcessingStatus = CProcessingStatus.Status.Failure;
                    EWSBO.RealTimeSaveErrorAsync(returnStatus.Exception, "GetAllUnUsedSessionIDs", "CCMDAL.SessionIDDAL");
                }
            }
            catch (System.Exception exception)
            {
                returnStatus.ProcessingStatus = CProcessingStatus.Status.Failure;

                EWSBO.RealTimeSaveErrorAsync(exception, "GetAllUnUsedSessionIDs", "CCMBusiness.MSessionIDBO");
                returnStatus.ProcessingMessage = exception.StackTrace;
                returnStatus.Exception = exception;
            }
            return returnStatus;
        }

        #endregion

        #region SessionCommands

        /// <summary>
        /// The operation checked by VerifySessionIdStatus; PAUSE and CLOSE are aliases of Paused
        /// and Closed.
        /// </summary>
        public enum VerifySessionStatusCommand { Login, Paused, Open, Closed, PAUSE = Paused, CLOSE = Closed };
        
        /// <summary>
        /// Decides whether a command is allowed from the token's current status, read again from
        /// SessionIDDAL as text and converted first to an int, then to the enum. Login is allowed
        /// from Unused or Open, Paused from Active or Open, Open from Active or Paused, and Closed
        /// from Open, Active or Paused. For example, a stored "5" becomes Paused, which allows Open
        /// but not Login. Every other state gives false, and an exception is logged and also gives
        /// false.
        /// </summary>
        public static bool VerifySessionIdStatus(int iSessionID, VerifySessionStatusCommand sCommand)
        {
            bool returnValue = false;
            try
            {
                string _Condition = SessionIDDAL.GetSessionIdStatus(iSessionID);
                SessionStatus _SessionStatus  = GetSessionState(StringUtils.ObjectToInteger(_Condition));

                switch (sCommand)
                {
                    case VerifySessionStatusCommand.Login:
                        {
                            if (_SessionStatus == SessionStatus.Unused || _SessionStatus == SessionStatus.Open)
                                returnValue = true;
                            break;
                        }
                    case VerifySessionStatusCommand.Paused:
                        {
                            if (_SessionStatus == SessionStatus.Active || _SessionStatus == SessionStatus.Open)
                                returnValue = true;
                            break;
                        }
                    case VerifySessionStatusCommand.Open:
                        {
                            if (_SessionStatus == SessionStatus.Active || _SessionStatus == SessionStatus.Paused)
                                returnValue = true;
                            break;
                        }
                    case VerifySessionStatusCommand.Closed:
                        {
                            if (_SessionStatus == SessionStatus.Open || _SessionStatus == SessionStatus.Active || _SessionStatus == SessionStatus.Paused)
                                returnValue = true;
                            break;
                        }


                }

            }
            catch (System.Exception exception)
            {
                EWSBO.RealTimeSaveErrorAsync(exception, "VerifySessionIdStatus", "CCMBusiness.SessionBO");
            }

            return returnValue;


        }

        /// <summary>
        /// Moves a token to Paused. From Open it only rewrites the status. From Active it first
        /// ends the running terminal session: it loads the token's temp session row, saves the
        /// minutes with IsPaused true, deletes the customer's temp rows and sends LOGOUT to the
        /// terminal, and only then writes Paused. Any other state, or a failed step, leaves the
        /// status unchanged and returns the status of the last step run, which is Success when
        /// nothing was tried.
        /// </summary>
        public static CProcessingStatus PauseSessionID(int xiSessionId, int xiPendingMinutes)
        {
            CProcessingStatus returnStatus = new CProcessingStatus(CProcessingStatus.Status.Success);
            try
            {
                // Set only when the new status may be written: immediately for Open, or after the
                // whole Active close-out has succeeded.
                bool _SESSION_PAUSED_OR_OPENED = false;

                SessionIDEntity gvSessionIDObj = new SessionIDEntity();
                // The returned status is not checked, so the decision below rests only on the
                // SessionStatus value in the entity.
                GetSessionIDInfo(xiSessionId, out gvSessionIDObj);
                SessionStatus _SessionStatus = GetSessionState(gvSessionIDObj.SessionStatus);

                if (_SessionStatus == SessionStatus.Open)
                {
                    _SESSION_PAUSED_OR_OPENED = true;
                }

                if (_SessionStatus == SessionStatus.Active)
                {
                    //Update Total Minutes
                    string _Condition = string.Format("{0} = {1}", Column_SessionId, xiSessionId);
                    DataTable dtTempSession = null;
                    // The temp session is looked up by SessionId, so the close-out acts on the
                    // terminal row that belongs to this token.
                    returnStatus = TempSessionBO.selectEntities(_Condition, out dtTempSession);
                    TempSessionEntity TempSessionObject = new TempSessionEntity();
                    if (returnStatus.ProcessingStatus == CProcessingStatus.Status.Success)
                    {
                        if (TempSessionDAL.CreateEntity(dtTempSession, TempSessionObject))
                        {
                            // Minutes are saved before the temp row is deleted, so a failed save
                            // leaves both the temp row and the Active status in place.
                            returnStatus = UpdateCustSessionTables(TempSessionObject, true, xiPendingMinutes);

                            if (returnStatus.ProcessingStatus == CProcessingStatus.Status.Success)
                            {
                                // The delete is keyed on CustomerId, so it removes every temp
                                // session row for that customer, not only the row for this token.
                                returnStatus = TempSessionBO.delete(string.Format("{0} = {1}", Column_CustomerId, TempSessionObject.CustomerId));
                                if (returnStatus.ProcessingStatus == CProcessingStatus.Status.Success)
                                {
                                    // The message tells the terminal to close the session with
                                    // zero pending and total ticks. SessionIDS is assigned twice
                                    // and ends up holding the temp row's CustomerSessionId.
                                    SerializeCustomerLogout mLogOutObject = new SerializeCustomerLogout();
                                    mLogOutObject.CloseSession = true;
                                    mLogOutObject.Command = "LOGOUT";
                                    mLogOutObject.CustomerId = gvSessionIDObj.CustomerId;
                                    mLogOutObject.SessionIDS = gvSessionIDObj.SessionIDS;
                                    mLogOutObject.PendingTickTime = 0;
                                    mLogOutObject.TotalTickTime = 0;
                                    mLogOutObject.SessionIDS = TempSessionObject.CustomerSessionId;
                                    mLogOutObject.TerminalName = TempSessionObject.TerminalName;

                                    CommunicationProcessing cmObj = CommunicationProcessing.GetObject();
                                    // isSend is not checked, so the status still changes to Paused
                                    // when the send reports false.
                                    bool isSend = cmObj.SendSerializeObjectToClient(mLogOutObject, TempSessionObject.TerminalName);

                                    _SESSION_PAUSED_OR_OPENED = true;

                                }
                            }
                        }
                    }
                }

                // Writes only the SessionStatus column, with 5 from
                // GetSessionState(SessionStatus.Paused).
                if (_SESSION_PAUSED_OR_OPENED)
                {
                    string[] _ColumnsToUpdate = { Column_SessionStatus };
                    SessionIDEntity _SessionID = new SessionIDEntity();
                    _SessionID.SessionIDS = xiSessionId;
                    _SessionID.SessionStatus = GetSessionState(SessionStatus.Paused);
                    string _Condition = string.Format("{0}={1}", Column_SessionId, _SessionID.SessionIDS);
                    returnStatus = update(_SessionID, _Condition, _ColumnsToUpdate);                    
                }
            }

            catch (System.Exception exception)
            {
                // The exception is logged, but returnStatus is not set to Failure, so the caller
                // may receive Success or the status of the last completed step.
                EWSBO.RealTimeSaveErrorAsync(exception.Message, "PauseSession()", "SessionBO.cs");
            }
            return returnStatus;
        }

        /// <summary>
        /// Counterpart of PauseSessionID that moves a token to Open. From Paused it only rewrites
        /// the status. From Active it runs the same close-out (minutes saved, temp rows deleted,
        /// LOGOUT sent) before writing Open. Open and all other states are left as they are.
        /// SessionAuthentication calls this method to reopen an Active token that logs in again on
        /// its own terminal.
        /// </summary>
        public static CProcessingStatus OpenSessionID(int xiSessionId, int xiPendingMinutes)
        {
            CProcessingStatus returnStatus = new CProcessingStatus(CProcessingStatus.Status.Success);
            try
            {
                bool _SESSION_PAUSED_OR_OPENED = false;

                SessionIDEntity gvSessionIDObj = new SessionIDEntity();
                GetSessionIDInfo(xiSessionId, out gvSessionIDObj);
                SessionStatus _SessionStatus = GetSessionState(gvSessionIDObj.SessionStatus);

                if (_SessionStatus == SessionStatus.Paused)
                {
                    _SESSION_PAUSED_OR_OPENED = true;
                }

                if (_SessionStatus == SessionStatus.Active)
                {
                    //Update Total Minutes
                    string _Condition = string.Format("{0} = {1}", Column_SessionId, xiSessionId);
                    DataTable dtTempSession = null;
                    returnStatus = TempSessionBO.selectEntities(_Condition, out dtTempSession);
                    TempSessionEntity TempSessionObject = new TempSessionEntity();
                    if (returnStatus.ProcessingStatus == CProcessingStatus.Status.Success)
                    {
                        if (TempSessionDAL.CreateEntity(dtTempSession, TempSessionObject))
                        {
                            // IsPaused is passed as true here as well, so the customer session row
                            // is flagged as paused even though the token ends up Open.
                            returnStatus = UpdateCustSessionTables(TempSessionObject, true, xiPendingMinutes);

                            if (returnStatus.ProcessingStatus == CProcessingStatus.Status.Success)
                            {
                                returnStatus = TempSessionBO.delete(string.Format("{0} = {1}", Column_CustomerId, TempSessionObject.CustomerId));
                                if (returnStatus.ProcessingStatus == CProcessingStatus.Status.Success)
                                {
                                    SerializeCustomerLogout mLogOutObject = new SerializeCustomerLogout();
                                    mLogOutObject.CloseSession = true;
                                    mLogOutObject.Command = "LOGOUT";
                                    mLogOutObject.CustomerId = gvSessionIDObj.CustomerId;
                                    mLogOutObject.SessionIDS = gvSessionIDObj.SessionIDS;
                                    mLogOutObject.PendingTickTime = 0;
                                    mLogOutObject.TotalTickTime = 0;
                                    mLogOutObject.SessionIDS = TempSessionObject.CustomerSessionId;
                                    mLogOutObject.TerminalName = TempSessionObject.TerminalName;

                                    CommunicationProcessing cmObj = CommunicationProcessing.GetObject();
                                    bool isSend = cmObj.SendSerializeObjectToClient(mLogOutObject, TempSessionObject.TerminalName);
                                    
                                    _SESSION_PAUSED_OR_OPENED = true;

                                }
                            }
                        }
                    }
                }

                if (_SESSION_PAUSED_OR_OPENED)
                {
                   string[] _ColumnsToUpdate = { Column_SessionStatus };
                     SessionIDEntity _SessionID = new SessionIDEntity();
                    _SessionID.SessionIDS = xiSessionId;
                    // Stores 3, the value of Open.
                    _SessionID.SessionStatus = GetSessionState(SessionStatus.Open);
                    string _Condition = string.Format("{0}={1}", Column_SessionId, _SessionID.SessionIDS);
                    returnStatus = update(_SessionID, _Condition, _ColumnsToUpdate);                    
                }
            }


            catch (System.Exception exception)
            {
                // As in PauseSessionID, the exception is only logged; the returned status is not
                // set to Failure.
                EWSBO.RealTimeSaveErrorAsync(exception.Message, "OpenSessionID()", "SessionBO.cs");
            }
            return returnStatus;
        }

        /// <summary>
        /// Checks a login with a token number on a terminal and returns either a
        /// SerializeCustomerLogin or a SerializeCCMError that explains the refusal. The token must
        /// pass the Login check or be Active. A terminal that already holds a temp session refuses
        /// a non-Active token. An Active token must own a temp session on this terminal, and that
        /// session is then reopened through OpenSessionID. An Unused token is refused if the
        /// customer already has an Active, Paused or Open token. The result is null when no
        /// customer row matches and nothing was refused.
        /// </summary>
        public static CCMMessage SessionAuthentication(int xiSessionId, string xiTerminalName)
        {
            CCMMessage _Message = null;
            CProcessingStatus returnStatus = new CProcessingStatus(CProcessingStatus.Status.Success);
            try
            {

                SessionIDEntity gvSessionIDObj = new SessionIDEntity();
                // The status is read once here. _SessionStatus is not refreshed after
                // OpenSessionID changes the stored status below, so later checks still see the
                // original state.
                GetSessionIDInfo(xiSessionId, out gvSessionIDObj);
                SessionStatus _SessionStatus = GetSessionState(gvSessionIDObj.SessionStatus);
                

                DataTable dtCustomer = null;
                CustomerEntity _CustomerEntitiy = new CustomerEntity();
                string _QueryCondition = string.Format("{0} = {1}", Column_CustomerId, gvSessionIDObj.CustomerId);
                
                // Loads the customer by CustomerId. The returned status is not checked; dtCustomer
                // later supplies the name and address for the reply.
                MCustomerBO.selectEntities(_QueryCondition, out dtCustomer);


                // VerifySessionIdStatus reads the status from the database again. Combined with
                // the Active test, this gate admits Unused, Open and Active tokens and sends every
                // other state to the error branch.
                if (VerifySessionIdStatus(xiSessionId, VerifySessionStatusCommand.Login) || _SessionStatus == SessionStatus.Active)
                {
                    // Text values go through convertTextToDBString before they are placed in a
                    // condition, while numeric ids are inserted as they are.
                    string _conditionTerminalName = string.Format("{0} = {1}", "TerminalName", GaldaRio.Data.CDBUtils.convertTextToDBString(xiTerminalName));
                    string _conditionCustomerID = string.Format("{0} = {1}", Column_CustomerId, gvSessionIDObj.CustomerId);
                    string _conditionSessionId = string.Format("{0} = {1}", MSessionIDBO.Column_SessionId, gvSessionIDObj.SessionIDS);
                    // Starts true and is cleared by any refusal below; the login reply is built
                    // only while it stays true.
                    bool _falseForCheckApp = true;
                    // A bool formats as False here, which gives "TransferSession = False".
                    string _conditionTransferSession = string.Format("{0} = {1}", "TransferSession", false);
                    

                    //If customer has another terminal open.. should not allow .. return error..
                    int _RecordCount = TempSessionBO.getCount(_conditionTerminalName);

                    // An Unused or Open token cannot log in on a terminal that already has a temp
                    // session row, whoever that row belongs to.
                    if (_SessionStatus != SessionStatus.Active)
                    {
                        if (_RecordCount > 0)
                        {
                            //now the customer has taken another terminal...
                            _Message = new SerializeCCMError();
                            ((SerializeCCMError)_Message).ErrorMessage = "A customer session is pending on this terminal. Please ask the cafe administrator to close the previous customer session.";
                            _falseForCheckApp = false;
                        }
                    }
                    //If the session_status is already active, and same terminal, same customerid
                    if (_SessionStatus == SessionStatus.Active)
                    {
                        // Counts temp rows that match this terminal, customer and token and are
                        // not marked TransferSession. Only such a match lets the Active token
                        // continue.
                        int _RecordCount1 = TempSessionBO.getCount(_conditionTerminalName + " AND " + _conditionCustomerID + " AND " + _conditionTransferSession + " AND " + _conditionSessionId);
                        
                        if (_RecordCount1 > 0)
                        {
                            //now the customer has taken same terminal, same customerId, session_status = Active
                            int _PendingMinutes = 0;
                            object _info = null;
                            // The _PendingMinutes value filled by logoutBeforeCloseSession is
                            // passed to OpenSessionID, where UpdateCustSessionTables adds it to
                            // the elapsed minutes. OpenSessionID's status goes only into the local
                            // returnStatus, and the flow goes on to build the login reply.
                            MCloseSessionBO.logoutBeforeCloseSession(gvSessionIDObj.CustomerId, gvSessionIDObj.SessionIDS, xiTerminalName, out _info, out _PendingMinutes);
                            returnStatus = OpenSessionID(gvSessionIDObj.SessionIDS, _PendingMinutes);
                        }
                        else
                        {
                            _Message = new SerializeCCMError();
                            ((SerializeCCMError)_Message).ErrorMessage = "Token Number " + xiSessionId + " is currently " + _SessionStatus + " and cannot be used. Please contact the cafe administrator.";
                            _falseForCheckApp = false;
                        }

                    }
                    // Only an Unused token gets the duplicate-session check. For CustomerId 12 the
                    // count condition reads "CustomerId = 12 AND SessionStatus IN (4, 5 , 3)".
                    if (_SessionStatus == SessionStatus.Unused)
                    {
                        //now the customer has taken a new sessionid, so check that he has no other Active/Paused/Open session
                        string _ConditionForSessionStatus = string.Format("{0} IN ({1}, {2} , {3})",
                            Column_SessionStatus, (int)SessionStatus.Active, (int)SessionStatus.Paused, (int)SessionStatus.Open);

                        int _RecordCount1 = SessionIDDAL.getCount(_conditionCustomerID + " AND " + _ConditionForSessionStatus);
                        // The refusal also needs a customer row, because the customer's name for
                        // the message is read from it.
                        if (_RecordCount1 > 0 && dtCustomer.Rows.Count > 0)
                        {
                            _Message = new SerializeCCMError();
                            string _CustomerName = StringUtils.objectToString(dtCustomer.Rows[0]["CustomerName"]);
                            ((SerializeCCMError)_Message).ErrorMessage = _CustomerName.ToUpper()+ " has already an Active/Open/Pause session available.  Please use this already existing session or close it first";
                            _falseForCheckApp = false;
                        }
                    }

                    // A customer row is also required. When none matches and nothing was refused,
                    // no reply is built and null is returned.
                    if (dtCustomer.Rows.Count > 0 && _falseForCheckApp)
                    {
                        //Login Accepted from here
                        SerializeCustomerLogin _cLoginObject = new SerializeCustomerLogin();
                        // The reply carries the token's own ids plus the customer's name and
                        // address from the first customer row.
                        _cLoginObject.CustomerId = gvSessionIDObj.CustomerId;
                        _cLoginObject.SessionIDS = gvSessionIDObj.SessionIDS;
                        _cLoginObject.CustomerName = StringUtils.objectToString(dtCustomer.Rows[0]["CustomerName"]);
                        _cLoginObject.Address = StringUtils.objectToString(dtCustomer.Rows[0]["Address1"]);
                        
                        _cLoginObject.Status = 0; 

                        // ServerTime is the server's local clock, formatted by
                        // StringUtils.DateTimeToString.
                        _cLoginObject.ServerTime = StringUtils.DateTimeToString(DateTime.Now);
                        bool _bGuestLogoutFlag = false;
                        int _iGuestLogout = 0;
                        // GuestLogoutTime is filled only when MCustomerSessionBO reports a guest
                        // logout time for this token; otherwise it keeps the object's default.
                        MCustomerSessionBO.GetGuestLogOutTime(gvSessionIDObj.SessionIDS, out _bGuestLogoutFlag, out _iGuestLogout);
                        if (_bGuestLogoutFlag == true)
                        {
                            _cLoginObject.GuestLogoutTime = _iGuestLogout;
                        }

                        // A non-null error from GetLoginDataSendToClient replaces the login object
                        // as the reply.
                        SerializeCCMError Error = CustomerLoginBO.GetLoginDataSendToClient(_cLoginObject, (int)CCMNetwork.CCMClient.tCIApplicationModes.LogIn);

                        if(Error == null)
                            _Message = _cLoginObject;
                        else _Message = Error;
                    }
                }
                else
                {
                    // Error means the stored status did not convert to any of 1 to 8, so the reply
                    // calls the token invalid; any other state is named in the refusal.
                    SerializeCCMError _ErrorMessage = new SerializeCCMError();
                    if (_SessionStatus == SessionStatus.Error)
                        ((SerializeCCMError)_ErrorMessage).ErrorMessage = "Token Number " + xiSessionId + " is invalid. " + Environment.NewLine + "Please enter valid Token Number.";
                    else
                        ((SerializeCCMError)_ErrorMessage).ErrorMessage = "Token Number " + xiSessionId + " is currently " + _SessionStatus + " and cannot be used. Please contact the cafe administrator.";

                    _Message = _ErrorMessage;
                }
            }

            catch (Exception _Exp)
            {
                // An exception produces a SerializeCCMError with no message text; returnStatus
                // records the exception but is not what this method returns.
                returnStatus.ProcessingStatus = CProcessingStatus.Status.Failure;
                returnStatus.ProcessingMessage = _Exp.StackTrace;
                returnStatus.Exception = _Exp;
                _Message = new SerializeCCMError();
            }

            return _Message;
        }
        /// <summary>
        /// Opens the terminal side of a login in four steps, each run only if the one before it
        /// succeeded. First a customer session row is inserted for an Unused token, or else
        /// re-pointed at this terminal and reloaded. Then a terminal row with zero minutes is
        /// added, then a temp session row for the terminal found by name, and finally the token is
        /// set Active. The result is true only when one of the first three steps or the terminal
        /// lookup fails. There is no try/catch, so exceptions reach the caller.
        /// </summary>
        public static bool CreateCustomerSesionMini(int xiSessionId, string xiTerminalName)
        {
            bool returnValue = false;
            CProcessingStatus returnStatus = new CProcessingStatus(CProcessingStatus.Status.Success);
            SessionIDEntity gvSessionIDObj = new SessionIDEntity();
            GetSessionIDInfo(xiSessionId, out gvSessionIDObj);
            SessionStatus _SessionStatus = GetSessionState(gvSessionIDObj.SessionStatus);

            // A single timestamp is shared by the customer session, the terminal row and the temp
            // session's From and To dates, so all of them line up exactly.
            DateTime dt = DateTime.Now;

            CustomerSessionEntity _CSObj = new CustomerSessionEntity();
            #region CreateCustomerSession
            _CSObj.SessionId = xiSessionId;
            _CSObj.CustomerId = gvSessionIDObj.CustomerId;
            _CSObj.FromDate = dt;
            _CSObj.TerminalName = xiTerminalName;
            _CSObj.Active = true;

            // Any status other than Unused reuses the existing customer session for this customer
            // and token.
            if (_SessionStatus == SessionStatus.Unused)
            {
                returnStatus = CustomerSessionBO.insert(_CSObj);
            }
            else
            {
                //Only session is opened.. we should not create Customer session
                //Update the terminal name of the existing customer session and reload it
                string _CustomerConditionForQuery = string.Format("{0} = {1}", Column_CustomerId, gvSessionIDObj.CustomerId);
                string _SessionConditionForQuery = string.Format("{0} = {1}", MSessionIDBO.Column_SessionId, gvSessionIDObj.SessionIDS);
                string _ConditionForQuery = _CustomerConditionForQuery + " AND " + _SessionConditionForQuery;
                
                // Only the TerminalName column is written. The reload then fills _CSObj from the
                // stored row through CustomerSessionDAL.CreateEntity before its CustomerSessionId
                // is read below.
                returnStatus = CustomerSessionBO.update(_CSObj, _ConditionForQuery, "TerminalName");
                if (returnStatus.ProcessingStatus == CProcessingStatus.Status.Success)
                {
                    DataSet dsCustomer = null;
                    returnStatus = CustomerSessionBO.selectEntities(_ConditionForQuery, out dsCustomer);
                    if (returnStatus.ProcessingStatus == CProcessingStatus.Status.Success)
                    {
                        returnStatus = CustomerSessionDAL.CreateEntity(dsCustomer, _CSObj);
                    }
                }
            }
            #endregion
            if (returnStatus.ProcessingStatus == CProcessingStatus.Status.Success)
            {
                #region CreateCustomerSessionTerminal
                //2..insert into tCustomerSessionTerminal
                //CREATE AND INSERT CUSTOMER SESSION DETAILS

                CustomerSessionTerminalEntity _CSTObj = new CustomerSessionTerminalEntity();
                _CSTObj.Active = true;
                // Links the terminal row to whatever CustomerSessionId _CSObj holds after the
                // insert or the reload.
                _CSTObj.CustomerSessionId = _CSObj.CustomerSessionId;

                _CSTObj.FromDate = dt;
                // UpdateCustSessionTables later matches this row on CustomerSessionId,
                // TerminalName, Active and a null ToDt, then fills in its ToDt and Minutes.
                _CSTObj.Minutes = 0; // UPDATE it after session, 
                _CSTObj.SubmitDate = DateTime.Now;
                _CSTObj.TerminalName = xiTerminalName;
                _CSTObj.Active = true;

                returnStatus = CustomerSessionTerminalBO.insert(_CSTObj);
                #endregion
                if (returnStatus.ProcessingStatus == CProcessingStatus.Status.Success)
                {
                    

                    //Get Terminal Id to tTempSession
                    DataTable dtTerminal = null;
                    // The terminal is found by its quoted name. Only its id and name are fetched,
                    // and the first row is used.
                    string _ConditionForQuery = string.Format("{0} = {1}", "TerminalName", GaldaRio.Data.CDBUtils.convertTextToDBString(xiTerminalName));
                    string[] ColumnsToRetrieve = { "tTerminalId", "TerminalName" };

                    returnStatus = TerminalBO.selectEntities(_ConditionForQuery, out dtTerminal, ColumnsToRetrieve);
                    if (returnStatus.ProcessingStatus == CProcessingStatus.Status.Success && dtTerminal != null && dtTerminal.Rows.Count > 0)
                    {
                        #region CreateTempSession
                        // FromDate and ToDate are equal, so the span UpdateCustSessionTables
                        // derives from this row is zero until its ToDate moves on. The terminal
                        // status and session status are stored as enum names, Busy and Login.
                        returnStatus = TempSessionBO.insert(new TempSessionEntity()
                        {
                            FromDate = dt,
                            ToDate = dt,
                            TerminalId = StringUtils.ObjectToInteger(dtTerminal.Rows[0]["tTerminalId"]),
                            TerminalStatus = TerminalBO.TerminalStatus.Busy.ToString(),
                            SessionStatus = MTempSessionBO.SessionStatus.Login.ToString(),
                            CustomerSessionId = _CSObj.CustomerSessionId,
                            CustomerId = _CSObj.CustomerId,
                            TerminalName = StringUtils.objectToString(dtTerminal.Rows[0]["TerminalName"]),
                            SessionId = xiSessionId
                        });


                        if (returnStatus.ProcessingStatus == CProcessingStatus.Status.Success)
                        {
                            #region Activate Cust Session Status

                            string[] _ColumnsToUpdate = { Column_SessionStatus };
                            SessionIDEntity _SessionID = new SessionIDEntity();
                            _SessionID.SessionIDS = _CSObj.SessionId;
                            // Stores 4, the value of Active, as the token's status.
                            _SessionID.SessionStatus = GetSessionState(SessionStatus.Active);
                            string _Condition = string.Format("{0}={1}", Column_SessionId, _SessionID.SessionIDS);
                            returnStatus = update(_SessionID, _Condition, _ColumnsToUpdate);
                            if (returnStatus.ProcessingStatus == CProcessingStatus.Status.Success)
                            {
                            }
                            #endregion
                        }
                        else
                            returnValue = true; 
                        #endregion
                    }
                    else
                        returnValue = true; 

                }
                else
                    returnValue = true; 
            }
            else
                returnValue = true;  

            return returnValue;

        }
        /// <summary>
        /// Handles a logout message from a terminal. UpdateTempSession returns the temp session
        /// entity; if it returns null, the reply is an empty SerializeCCMError. Otherwise the
        /// minutes are saved with IsPaused false and no pending minutes, the customer's temp rows
        /// are deleted, and the terminal is shown as Idle. The reply is the incoming logout object
        /// itself, even when the save fails or an exception is logged.
        /// </summary>
        public static CCMMessage LogoutCustomerMini(SerializeCustomerLogout xiLogoutObject)
        {
            CCMMessage returnMessage = null;
            try
            {
                // The entity returned here supplies the dates and ids that UpdateCustSessionTables
                // uses for the minute calculation.
                TempSessionEntity tsObject = MTempSessionBO.UpdateTempSession(xiLogoutObject);
                if (tsObject != null)
                {
                    //3..update tCustomerSessionTerminal    => duration
                    CProcessingStatus returnStatus = UpdateCustSessionTables(tsObject, false, 0);
                    // The delete and the Idle update run only after the minutes are saved. The
                    // delete's status is not checked before the terminal is shown Idle.
                    if (returnStatus.ProcessingStatus == CProcessingStatus.Status.Success)
                    {
                        #region SubmitSessionData
                        //4..Delete tTempsession row => customer has left
                        //Only reason we delete here, because tempsession is not used any more..customer is not any more there in the cafe
                        returnStatus = TempSessionBO.delete(string.Format("{0} = {1}", Column_CustomerId, xiLogoutObject.CustomerId));
                        // The customer has left: the terminal is free, as the session screen's own logout shows it.
                        TerminalBO.ChangeTerminalStatusOnUI(xiLogoutObject.TerminalName, TerminalBO.TerminalStatus.Idle, "LOGOUT", xiLogoutObject.VersionNumber);

                        #endregion
                    }
                }
                else
                {
                    returnMessage = new SerializeCCMError();

                }

                // A null reply at this point means no error was built, so the logout object is
                // sent back unchanged.
                if (returnMessage == null) returnMessage = xiLogoutObject;
            }

            catch (Exception _Exp)
            {
                if (returnMessage == null) returnMessage = xiLogoutObject;
                EWSBO.RealTimeSaveErrorAsync(_Exp.Message, "LogoutCustomerMini", "MSessionIDBO.cs");
            }

            return returnMessage;
        }


        #endregion


        /// <summary>
        /// Closes the open terminal row of a customer session and refreshes the session's totals.
        /// Minutes are the whole minutes of the temp row's ToDate minus FromDate, with seconds
        /// dropped, plus xiPendingMinutes: 1 day 2 h 5 min 50 s gives 1440 + 120 + 5 = 1565, and 3
        /// pending minutes make 1568. Only a terminal row that is still Active and has a null ToDt
        /// is written. After that, every active terminal row of the customer session is summed into
        /// the session's Minutes.
        /// </summary>
        public static CProcessingStatus UpdateCustSessionTables(TempSessionEntity TempSessionObject, bool IsPaused, int xiPendingMinutes)
        {
            CProcessingStatus returnStatus = new CProcessingStatus(CProcessingStatus.Status.Success);
            try
            {
                // The same moment becomes ToDt on both the terminal row and the customer session
                // row.
                DateTime ToDate = DateTime.Now;
                int Minutes = 0;


                CustomerSessionTerminalEntity _CSTObj = new CustomerSessionTerminalEntity();
                _CSTObj.ToDate = ToDate;
                // The span comes from the temp row's own dates, not from the current time.
                TimeSpan diff = TempSessionObject.ToDate.Subtract(TempSessionObject.FromDate);
                Minutes = (diff.Days * 24 * 60) + (diff.Hours * 60) + (diff.Minutes);
                _CSTObj.Minutes = Minutes + xiPendingMinutes;


                string[] _ColumnsToUpdate = { "ToDt", "Minutes" };
                string _Condition1 = string.Format("{0} = {1}", "CustomerSessionId", TempSessionObject.CustomerSessionId);
                string _Condition2 = string.Format("{0} = {1}", "TerminalName", GaldaRio.Data.CDBUtils.convertTextToDBString(TempSessionObject.TerminalName));
                // A bool formats as True here, which gives "Active = True".
                string _Condition3 = string.Format("{0} = {1}", "Active", true);
                string _Condition4 = string.Format("{0} IS NULL", "ToDt");

                string _Condition = _Condition1 + " AND " + _Condition2 + " AND " + _Condition3 + " AND " + _Condition4;

                // The statuses of this update, the select and the customer session update stay in
                // _UpdateStatus and are not copied to returnStatus, so callers see Failure only
                // when an exception is thrown.
                CProcessingStatus _UpdateStatus = CustomerSessionTerminalBO.update(_CSTObj, _Condition, _ColumnsToUpdate);
                if (_UpdateStatus.ProcessingStatus == CProcessingStatus.Status.Success)
                {
                    DataTable dtTotalMinutes = null;
                    // This filter leaves out the terminal-name and null-ToDt conditions, so the
                    // total covers every active terminal row of the customer session, including
                    // the one just closed. Rows of 30 and 45 minutes give 75.
                    string _ConditionForTotalMinutes = _Condition1 + " AND " + _Condition3;
                    _UpdateStatus = CustomerSessionTerminalBO.selectEntities(_ConditionForTotalMinutes, out dtTotalMinutes, "Minutes");
                    if (_UpdateStatus.ProcessingStatus == CProcessingStatus.Status.Success)
                    {
                        // 3..update tCustomerSession    => TotalDurationUsed
                        CustomerSessionEntity CSObject = new CustomerSessionEntity();

                        //Update Total Minutes
                        CSObject.ToDate = ToDate;
                        CSObject.SessionId = TempSessionObject.SessionId;
                        // Paused starts as false and is set to true below only when IsPaused is
                        // set.
                        CSObject.Paused = false;
                        // The empty filter selects every row, so Compute returns the SUM of the
                        // Minutes column across the whole table.
                        CSObject.Minutes = StringUtils.ObjectToInteger(dtTotalMinutes.Compute("SUM(Minutes)", ""));
                        if(IsPaused)
                            CSObject.Paused = true;

                        _ColumnsToUpdate = new string[] { "ToDt", "Minutes", "IsPaused" };
                        // Keyed only on CustomerSessionId, so the customer session row gets the
                        // new ToDt, the total Minutes and the IsPaused flag.
                        _UpdateStatus = CustomerSessionBO.update(CSObject, _Condition1, _ColumnsToUpdate);

                    }
                }
            }
            catch (Exception _Exp)
            {
                returnStatus.ProcessingStatus = CProcessingStatus.Status.Failure;
                
                EWSBO.RealTimeSaveErrorAsync(_Exp, "UpdateCustSessionTables(TempSession TempSessionObject)", "CCMBusiness.MSessionIDBO");
                returnStatus.ProcessingMessage = _Exp.StackTrace;
                returnStatus.Exception = _Exp;
            }

            return returnStatus;
        }


        /// <summary>
        /// Get the charged session minutes and amount for a session id
        /// </summary>
        /// <param name="xiSessionId">Session id</param>
        /// <param name="oiMinutes">Out parameter for No of minutes to be calculated from all customer session records of the session</param>
        /// <param name="odAmount">Out parameter for Amount to be calculated from the session minutes</param>
        /// <param name="ToDate">Out parameter for the end date of the last customer session record</param>
        /// <returns>Processing Status of the function</returns>
        public static CProcessingStatus GetSessionTotalMinsAmtMini(int xiSessionId, out int oiMinutes, out double odAmount, out DateTime ToDate)
        {
            CProcessingStatus returnStatus = new CProcessingStatus(CProcessingStatus.Status.Success);
            // Out values get defaults first, so an empty result returns 0 minutes, 0 amount and
            // the current time.
            oiMinutes = 0;
            odAmount = 0;
            ToDate = DateTime.Now;

            try
            {
                // Each row adds minutes by one of three rules. A row with both FromDt and ToDt
                // uses its stored Minutes. The exception is a row whose Minutes is still 0 while
                // the token is Active, which uses ToDt minus FromDt instead. A row missing FromDt
                // or ToDt counts from FromDt up to now. For example, stored rows of 20 and 35
                // minutes plus a row started 42 min 30 s ago give 20 + 35 + 42 = 97.
                DataTable dtSessions = CCMDAL.SessionIDDAL.GetCustomerSessionMinutesinfo(xiSessionId);
                if (dtSessions != null && dtSessions.Rows.Count > 0)
                {
                    // Ends as the FromDt of the last row, which is the start time passed to the
                    // amount calculation.
                    DateTime dtBlockingTimeStart = DateTime.Now;
                    foreach (DataRow drSession in dtSessions.Rows)
                    {
                        dtBlockingTimeStart = StringUtils.ObjectToDateTime(drSession["FromDt"]);
                        // The ToDate out value ends as the last row's converted ToDt; with no rows
                        // it keeps the current time set above.
                        ToDate = StringUtils.ObjectToDateTime(drSession["ToDt"]);


                        if (!string.IsNullOrEmpty(StringUtils.objectToString(drSession["FromDt"])) && !string.IsNullOrEmpty(StringUtils.objectToString(drSession["ToDt"])))
                        {
                            SessionIDEntity _session = new SessionIDEntity();
                            // The token's status is read from the database again for each such
                            // row; only whether it is Active matters here.
                            GetSessionIDInfo(xiSessionId, out _session);


                            if (SessionStatus.Active == GetSessionState(_session.SessionStatus) && StringUtils.ObjectToInteger(drSession["Minutes"]) == 0)
                            {
                                TimeSpan diff = ToDate.Subtract(dtBlockingTimeStart);
                                // Whole minutes only, counted the same way as in
                                // UpdateCustSessionTables.
                                int Minutes = (diff.Days * 24 * 60) + (diff.Hours * 60) + (diff.Minutes);
                                oiMinutes = oiMinutes + Minutes;
                            }
                            else
                            {
                                // Any row not matched by the test above uses its stored Minutes as
                                // they are.
                                oiMinutes = oiMinutes + StringUtils.ObjectToInteger(drSession["Minutes"]);
                            }
                        }
                        else
                        {
                            // A row that is still running is charged up to now, in whole minutes.
                            DateTime dtFromDateTime = StringUtils.ObjectToDateTime(drSession["FromDt"]);
                            DateTime dtToDateTime = DateTime.Now;
                            TimeSpan diff = dtToDateTime.Subtract(dtFromDateTime);
                            int _LitMinutes = (diff.Days * 24 * 60) + (diff.Hours * 60) + (diff.Minutes);
                            oiMinutes = oiMinutes + _LitMinutes;

                        }
                    }
                    // The amount is computed once, from the summed minutes and the last row's
                    // start time, not per row; with no rows odAmount stays 0.
                    odAmount = odAmount + CCMBusiness.Calculator.CalculateInternetUsageAmount(dtBlockingTimeStart, oiMinutes);

                }
            }
            catch (Exception _Exp)
            {
                returnStatus.ProcessingStatus = CProcessingStatus.Status.Failure;
                
                EWSBO.RealTimeSaveErrorAsync(_Exp, "GetSessionTotalMinsAmtMini", "CCMBusiness.MSessionIDBO");
                returnStatus.ProcessingMessage = _Exp.StackTrace;
                returnStatus.Exception = _Exp;
            }

            return returnStatus;
        }
        /// <summary>
        /// Function that returns the data for Admin Session Report 
        /// </summary>
        public static CProcessingStatus GetDataForAdminSessionReport(string xiCondition, out DataTable xoDataTable)
        {
            // xiCondition is passed to SessionIDDAL unchanged, and the out table is whatever that
            // call returns.
            return SessionIDDAL.GetDataForAdminSessionReport(xiCondition, out xoDataTable);
        }

        public static CProcessingStatus GetLastSessionID( out int xoSessionId)
        {
            // xoSessionId is set by SessionIDDAL, and its status is returned as is.
            return SessionIDDAL.GetLastSessionID(out xoSessionId);
        }

        
        /// <summary>
        /// Returns the larger of xiSessionID and the last stored session id: with a last id of 110,
        /// an input of 105 gives 110 and an input of 120 gives 120. If the lookup does not report
        /// Success, the result is 0 whatever the input.
        /// </summary>
        public static int GetMaxSessionID(int xiSessionID)
        {
            CProcessingStatus returnStatus = new CProcessingStatus(CProcessingStatus.Status.Success);
            int retSessionID = 0;
            int lastSessionID = 0;
            returnStatus = GetLastSessionID(out lastSessionID);
            if (returnStatus.ProcessingStatus == CProcessingStatus.Status.Success)
            {
                if (xiSessionID < lastSessionID)
                    retSessionID = lastSessionID;
                else
                    retSessionID = xiSessionID;
            }
            return retSessionID;
        }
        /// <summary>
        /// Returns the stored status in the DAL's text form; VerifySessionIdStatus turns the same
        /// value into an enum through ObjectToInteger and GetSessionState(int).
        /// </summary>
        public static string GetSessionIdStatus(int iSessionID)
        {
            return  SessionIDDAL.GetSessionIdStatus(iSessionID);
        }
    }
}

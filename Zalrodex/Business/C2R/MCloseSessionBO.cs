/*
 * Closes a customer's session on the server and at the client terminal. logoutBeforeCloseSession
 * sends a close-session logout to the terminal and returns the client's reply and adjusted pending
 * minutes, which ClearSession accepts as inputs. ClearSession writes the end time and final
 * minutes to the terminal-session and customer-session rows, sends a LOGOUT command, and deletes
 * the temporary session row. Each of these steps runs only after the previous database step
 * succeeded. changeStatusToClose marks the session id closed, and RealTimeSync queues a logout
 * sync record. Most methods catch exceptions and log them through EWSBO instead of throwing.
 */
using System;
using System.Data;
using CCMEntities;
using CCMBusiness;
using CCMDAL;
using GaldaRio;
using GaldaRio.Data;
using GaldaRio.DataType;
using CCMCommunication.SerializeClass;
using System.Net.Sockets;
using CCMCommunication;
using System.Net.Mail;
using System.Diagnostics;
using CCMBusiness.RealTimeSyncBO;
using Zalrodex.Business.C2R;

namespace Zalrodex.Business.C2R
{
    /// <summary>
    /// This Class Is For Close Session
    /// </summary>
    public static class MCloseSessionBO
    {
        #region "Close Session"
        /// <summary>
        /// This function is used to get billing and internet detail grid for close page
        /// </summary>
        /// <param name="xiSessionID">this is integer argument</param>
        /// <param name="xoSessionDetailsTable">this is out system.data.datatable argument</param>
        /// <returns>returns cprocessingstatus</returns>
        public static CProcessingStatus GetCustomerSessionDetails(int xiSessionID, out DataTable xoSessionDetailsTable)
        {
            // The status starts as Success and is replaced by the DAL's status. If the call
            // throws, the out table stays null, so callers must check the returned status first.
            CProcessingStatus objCProcessingStatus = new CProcessingStatus(CProcessingStatus.Status.Success);
            xoSessionDetailsTable = null;
            try
            {
                #region Call DAL Function
                objCProcessingStatus = CustomerSessionDAL.GetAllSessionDetails(xiSessionID, out xoSessionDetailsTable);            
                #endregion

            }
            catch (Exception ex)
            {
                //Error: Unhandled exception in GetCustomerSessionDetails
                objCProcessingStatus.ProcessingStatus = CProcessingStatus.Status.Error;
                // The error is logged asynchronously. ProcessingMessage holds the stack trace, not
                // the exception message.
                EWSBO.RealTimeSaveErrorAsync(ex, "GetCustomerSessionDetails", "MCCMBusiness.MCloseSessionBO");
                objCProcessingStatus.ProcessingMessage = ex.StackTrace;
                objCProcessingStatus.Exception = ex;
            }
            return objCProcessingStatus;
        }

        /// <summary>
        /// This function is used to get Terminal session details from table
        /// </summary>
        /// <param name="xiSessionID">this is integer argument</param>
        /// <param name="xodsResult">this is out system.data.datatable argument</param>
        /// <returns>returns cprocessingstatus</returns>
        public static CProcessingStatus GetTerminalSessionDetails(int xiSessionID, out DataTable xodsResult)
        {
            CProcessingStatus objCProcessingStatus;
            objCProcessingStatus = new CProcessingStatus(CProcessingStatus.Status.Success);
            xodsResult = null;
            try
            {
                // The filter is plain text with the session id inlined, and it selects the
                // TempSession rows for that session.
                string selectFilter = String.Format("{0} = {1}", TempSessionEntity.Property.SessionId, xiSessionID);
                objCProcessingStatus = TempSessionBO.selectEntities(selectFilter, out xodsResult);

            }
            catch (Exception ex)
            {
                //Error: Unhandled exception in GetTerminalSessionDetails
                objCProcessingStatus.ProcessingStatus = CProcessingStatus.Status.Error;
                EWSBO.RealTimeSaveErrorAsync(ex, "GetTerminalSessionDetails", "MCCMBusiness.MCloseSessionBO");
                objCProcessingStatus.ProcessingMessage = ex.StackTrace;
                objCProcessingStatus.Exception = ex;
            }
            return objCProcessingStatus;
        }

        /// <summary>
        /// This Function Is Used To Check If The Session Is Free Or Already Used By Another Client
        /// </summary>
        /// <param name="xiSessionID">Integer Session ID</param>
        /// <returns>Bool , True If The SessionID Is Used , False If The Sessionis Free</returns>
        public static bool isSessionUsedAtClient(int xiSessionID)
        {
            int count = 0;
            string selectFilter = String.Format("{0} = {1}", TempSessionEntity.Property.SessionId, xiSessionID);
            // Any matching TempSession row counts as in use. There is no try/catch here, so a DAL
            // exception reaches the caller; inside ClearSession it is caught by that method's
            // handler.
            count = TempSessionDAL.GetCount(selectFilter);
            if (count > 0)
                return true;
            else
                return false;
        }

        /// <summary>
        /// This function is used to clear a sessionid, it clears following tables based on sessionid: TempSession
        /// 1)TempSession
        /// </summary>
        /// <param name="xiSessionID"></param>        
        /// <param name="xiPendingMinutes"></param>
        /// <param name="xilogoutObject"></param>
        /// <returns>returns cprocessingstatus</returns>
        public static CProcessingStatus ClearSession(int xiSessionID,int xiPendingMinutes, Object xilogoutObject)
        {
            CProcessingStatus objCProcessingStatus = new CProcessingStatus(CProcessingStatus.Status.Success);     
            try
            {
                // When no temporary row exists, nothing is changed and Success is returned.
                if (isSessionUsedAtClient(xiSessionID))
                {

                    string selectFilter;
                    DataTable objTempSessionData = null;
                    selectFilter = String.Format("{0} = {1}", TempSessionEntity.Property.SessionId, xiSessionID);

                    // This status is overwritten by the later updates. If the select returns no
                    // rows, the method ends with it unchanged.
                    objCProcessingStatus=TempSessionBO.selectEntities(selectFilter,out objTempSessionData);
                    int usedTotalMinites = 0;
                    string loginId =string.Empty;

                    if (objTempSessionData != null && objTempSessionData.Rows.Count > 0)
                    {
                        TempSessionEntity objTempSessionObj = new TempSessionEntity();
                        DataRow drTempSessionData = objTempSessionData.Rows[0];

                        objTempSessionObj.CustomerSessionId = StringUtils.ObjectToInteger(drTempSessionData[TempSessionEntity.Property.CustomerSessionId]);
                        // Used minutes come from MTempSessionBO for the session id, not from the
                        // row itself.
                        usedTotalMinites = StringUtils.ObjectToInteger(MTempSessionBO.GetTotalSessionTimeforMini(xiSessionID));
                        // The dates are read from the literal "ToDt" and "FromDt" columns. logout
                        // later compares them to detect a session that never started.
                        objTempSessionObj.ToDate = StringUtils.ObjectToDateTime(drTempSessionData["ToDt"]);
                        objTempSessionObj.FromDate = StringUtils.ObjectToDateTime(drTempSessionData["FromDt"]);
                        objTempSessionObj.CustomerId = StringUtils.ObjectToInteger(drTempSessionData[TempSessionEntity.Property.CustomerId]);
                        objTempSessionObj.TerminalName = StringUtils.objectToString(drTempSessionData[TempSessionEntity.Property.TerminalName]);
                        objTempSessionObj.SessionId = StringUtils.ObjectToInteger(drTempSessionData[TempSessionEntity.Property.SessionId]);
                                                       
                        #region UpdateTerminalSession

                        // Only the terminal row that is still open, with ToDt null, is closed for
                        // this customer session.
                        selectFilter = String.Format("{0} = {1} AND {2} IS NULL", CustomerSessionTerminalEntity.Property.CustomerSessionId, objTempSessionObj.CustomerSessionId, "ToDt");

                        string[] columnsToUpdate = { "ToDt",CustomerSessionTerminalEntity.Property.Minutes};
                        // The terminal row's Minutes is set to used plus pending minutes,
                        // replacing its old value and not adding to it.
                        objCProcessingStatus = CustomerSessionTerminalDAL.Update(new CustomerSessionTerminalEntity { ToDate = DateTime.Now,Minutes = (usedTotalMinites + xiPendingMinutes) }, selectFilter, columnsToUpdate);

                        #endregion


                        #region UpdateCustomerSession

                        if (objCProcessingStatus.ProcessingStatus == CProcessingStatus.Status.Success)
                        {

                            CustomerSessionEntity objSession = new CustomerSessionEntity();
                            objSession.ToDate = DateTime.Now;
                       
                            selectFilter = String.Format("{0} = {1}", CustomerSessionEntity.Property.CustomerSessionId, objTempSessionObj.CustomerSessionId);
                            DataSet dsCustomerSession = null;
                            // int.MinValue marks that no customer-session row was found. Together
                            // with the negative check below, a missing or negative stored value
                            // counts as 0.
                            int minutes = int.MinValue;
                            // The status returned by this select is not checked. Only the
                            // dataset's contents decide the starting minutes.
                            CustomerSessionDAL.SelectEntities(selectFilter, out dsCustomerSession);
                            if (dsCustomerSession != null && dsCustomerSession.Tables[0].Rows.Count > 0)
                                minutes = StringUtils.ObjectToInteger(dsCustomerSession.Tables[0].Rows[0][CustomerSessionEntity.Property.Minutes]);
                            if (minutes < 0)
                                minutes = 0;

                            // Unlike the terminal row, this total accumulates. Example: 40 stored
                            // minutes, 25 used and 5 pending give 70.
                            objSession.Minutes = minutes + usedTotalMinites + xiPendingMinutes;
                            columnsToUpdate = new string[] { "ToDt", CustomerSessionEntity.Property.Minutes };
                            objCProcessingStatus = CustomerSessionDAL.Update(objSession, selectFilter, columnsToUpdate);
                        }

                        #endregion

                        #region logout
                        if (objCProcessingStatus.ProcessingStatus == CProcessingStatus.Status.Success)
                        {
                            // The status that logout returns is not assigned here, so the delete
                            // below depends only on the database updates succeeding.
                            logout(objTempSessionObj,xilogoutObject);
                        }
                        #endregion
                         #region DeleteTempSession
                       if (objCProcessingStatus.ProcessingStatus == CProcessingStatus.Status.Success)
                        {
                            selectFilter = String.Format("{0} = {1}", TempSessionEntity.Property.SessionId, xiSessionID);
                            // Deleting the temporary row last makes isSessionUsedAtClient return
                            // false afterwards, so a repeated ClearSession for the same id changes
                            // nothing.
                            objCProcessingStatus = TempSessionBO.delete(selectFilter);
                            objTempSessionObj = null;                          
                        }                         
                        #endregion

                    }

                }

            }
            catch (Exception ex)
            {
                //Error: Unhandled exception in ClearSession
                objCProcessingStatus.ProcessingStatus = CProcessingStatus.Status.Error;
                EWSBO.RealTimeSaveErrorAsync(ex, "ClearSession", "MCCMBusiness.MCloseSessionBO");
                objCProcessingStatus.ProcessingMessage = ex.StackTrace;
                objCProcessingStatus.Exception = ex;
            }
            return objCProcessingStatus;
        }

        /// <summary>
        /// To do logout from closesession forcefully
        /// </summary>
        /// <param name="xiTempSessionObj"></param>
        /// <returns></returns>
        private static CProcessingStatus logout(TempSessionEntity xiTempSessionObj,Object xilogoutObject)
        {
            CProcessingStatus objCProcessingStatus = new CProcessingStatus(CProcessingStatus.Status.Success);
            try
            {
                SerializeCustomerLogout objCustomerLogout = null;
                if(xilogoutObject!=null)
                {
                 // Reuses the reply from logoutBeforeCloseSession when it is a
                 // SerializeCustomerLogout, keeping the client's tick times. Anything else falls
                 // back to a new object with zero tick times.
                 objCustomerLogout= xilogoutObject as SerializeCustomerLogout;   
                }

                if(objCustomerLogout==null)
                {
                    objCustomerLogout = new SerializeCustomerLogout();
                    objCustomerLogout.PendingTickTime = 0;
                    objCustomerLogout.TotalTickTime = 0;
                }

                objCustomerLogout.CustomerId = xiTempSessionObj.CustomerId;
                objCustomerLogout.TerminalName = xiTempSessionObj.TerminalName;
                // if the closesession is understood, session is not started yet.(fromdt and todt is same) so updating these value. so in print will get correct usage minutes
                if (DateTime.Compare(xiTempSessionObj.FromDate, xiTempSessionObj.ToDate) == 0)
                {
                    objCustomerLogout.PendingTickTime = 1;
                    objCustomerLogout.TotalTickTime = 1;
                }
                objCustomerLogout.CloseSession = true;
                objCustomerLogout.Command = "LOGOUT";
                objCustomerLogout.SessionIDS = xiTempSessionObj.SessionId;
                CommunicationProcessing objClientServerTransaction = CommunicationProcessing.GetObject();
                // The object is sent synchronously to the terminal by name. A false result only
                // marks the status as Error and throws nothing.
                bool res = objClientServerTransaction.SendSerializeObjectToClient(objCustomerLogout, xiTempSessionObj.TerminalName);
                if (res == false)
                {
                    objCProcessingStatus.ProcessingStatus = CProcessingStatus.Status.Error;
                }
            }
            catch (Exception ex)
            {
                //Error: Unhandled exception in logout
                objCProcessingStatus.ProcessingStatus = CProcessingStatus.Status.Error;
                EWSBO.RealTimeSaveErrorAsync(ex, "logout", "MCCMBusiness.MCloseSessionBO");
                objCProcessingStatus.ProcessingMessage = ex.StackTrace;
                objCProcessingStatus.Exception = ex;
            }
            return objCProcessingStatus;
        }

        /// <summary>
        /// This function is used to logout if the session is running
        /// </summary>
        /// <param name="xiCustomerId"></param>
        /// <param name="xiSessionID"></param>
        /// <param name="xiTerminalName"></param>
        /// <param name="xoLogoutResultObject"></param>
        /// <param name="xoPendingMinutes"></param>
        /// <returns></returns>
        public static bool logoutBeforeCloseSession(int xiCustomerId, int xiSessionID, string xiTerminalName,out Object xoLogoutResultObject, out int xoPendingMinutes)
        {
            // Wraps the ids into a TempSessionEntity so the private overload can be reused. Its
            // other fields keep their default values.
            TempSessionEntity objSession = new TempSessionEntity();
            objSession.CustomerId = xiCustomerId;
            objSession.TerminalName =xiTerminalName;
            objSession.SessionId = xiSessionID;

            return logoutBeforeCloseSession(objSession, out xoLogoutResultObject, out xoPendingMinutes);
        }

        /// <summary>
        /// This function is used to logout if the session is running
        /// </summary>
        /// <param name="xiTempSessionObj"></param>
        /// <param name="xoLogoutResultObject"></param>
        /// <param name="xoPendingMinutes"></param>
        /// <returns></returns>
        private static bool logoutBeforeCloseSession(TempSessionEntity xiTempSessionObj, out Object xoLogoutResultObject, out int xoPendingMinutes)
        {
            CProcessingStatus objCProcessingStatus = new CProcessingStatus(CProcessingStatus.Status.Success);
            xoLogoutResultObject = null;
            bool retValue = true;
            xoPendingMinutes = 0;
            try
            {
                DataTable dtCustomerLogin = null;
                string[] selectArgs = { CustomerLoginEntity.Property.UserId };
                // Looks up the customer's login user id. The query text built by CustomerLoginDAL
                // is run directly through COleDbHelper.
                string selectFilter = String.Format("{0} = {1}", CustomerLoginEntity.Property.CustomerId, xiTempSessionObj.CustomerId);
                string selectQuery = CustomerLoginDAL.getSelectQuery(selectFilter, selectArgs);
                COleDbHelper oOleDbHelper = new COleDbHelper();
                 dtCustomerLogin = oOleDbHelper.ExecuteDataTable(selectQuery);
                 CProcessingStatus objProcessingStatus =new CProcessingStatus(CProcessingStatus.Status.Success);
                 string loginId = string.Empty;
                 if (objProcessingStatus.ProcessingStatus == CProcessingStatus.Status.Success)
                 {
                     // If no login row exists, LoginId is sent as an empty string.
                     if (dtCustomerLogin != null && dtCustomerLogin.Rows.Count > 0)
                     {
                         loginId = StringUtils.objectToString(dtCustomerLogin.Rows[0][CustomerLoginEntity.Property.UserId]);
                     }                 
                 }
                SerializeCustomerLogout objCustomerLogout = new SerializeCustomerLogout();
                objCustomerLogout.LoginId = loginId;
                objCustomerLogout.SessionIDS = xiTempSessionObj.SessionId;
                objCustomerLogout.CloseSession = true;
                objCustomerLogout.CustomerId = xiTempSessionObj.CustomerId;
                objCustomerLogout.TerminalName = xiTempSessionObj.TerminalName;
                // This command differs from the "LOGOUT" that logout sends, and it also sets
                // CloseSession.
                objCustomerLogout.Command = "CLOSESESSIONLOGOUT";
              
                retValue = true;

                CommunicationProcessing objClientServerTransaction = CommunicationProcessing.GetObject();
                // The send is asynchronous, and any reply is read afterwards from
                // AsynCallbackResult on the object that GetObject returns.
                retValue = objClientServerTransaction.SendAsynSerializeObjectToClient(objCustomerLogout, xiTempSessionObj.TerminalName);
                if (retValue && objClientServerTransaction.AsynCallbackResult != null)
                {
                    xoLogoutResultObject = objClientServerTransaction.AsynCallbackResult;
                    SerializeCustomerLogout serializeObj = xoLogoutResultObject as SerializeCustomerLogout;
                    // Int32.MinValue in PendingTickTime means no value, so pending minutes stay 0.
                    // Otherwise GetAdjustedPendingTT derives them from the customer's pending and
                    // total tick times.
                    if (serializeObj != null && serializeObj.PendingTickTime != Int32.MinValue)
                    {
                        xoPendingMinutes = MTempSessionBO.GetAdjustedPendingTT(serializeObj.CustomerId, serializeObj.PendingTickTime, serializeObj.TotalTickTime);
                    }
                    // The reply is cleared after reading so that a later send through the same
                    // object does not pick up this one.
                    objClientServerTransaction.AsynCallbackResult = null;
                }
            }
            catch (Exception ex)
            {
                //Error: Unhandled exception in logoutBeforeCloseSession
                objCProcessingStatus.ProcessingStatus = CProcessingStatus.Status.Error;
                EWSBO.RealTimeSaveErrorAsync(ex, "logoutBeforeCloseSession", "MCCMBusiness.MCloseSessionBO");
                objCProcessingStatus.ProcessingMessage = ex.StackTrace;
                objCProcessingStatus.Exception = ex;
            }
            // Returns the send result. An exception thrown before the send leaves the value true,
            // and the failure shows only in the error log.
            return retValue;
        }


        /// <summary>
        /// Update sessionid table status to "closed"
        /// </summary>
        /// <param name="xiSessionID"></param>
        /// <returns></returns>
        public static CProcessingStatus changeStatusToClose(int xiSessionID)
        {
 
                // There is no try/catch here, so exceptions reach the caller. Only the
                // SessionStatus column is updated, on the row whose id matches, with the value
                // GetSessionState gives for Closed.
                string[] columnsToUpdate = { SessionIDEntity.Property.SessionStatus };
                SessionIDEntity objCSessionIDEntity = new SessionIDEntity();
                objCSessionIDEntity.SessionIDS = xiSessionID;
                objCSessionIDEntity.SessionStatus =MSessionIDBO.GetSessionState(MSessionIDBO.SessionStatus.Closed);
                string selectFilter = string.Format("{0}={1}", SessionIDEntity.Property.SessionId, xiSessionID);
                CProcessingStatus objCProcessingStatus = MSessionIDBO.update(objCSessionIDEntity, selectFilter, columnsToUpdate);
                return objCProcessingStatus;
            
            
        }

        /// <summary>
        /// Fn to handle synchronization
        /// </summary>
        /// <param name="xiCustomerSessionID"></param>
        /// <returns></returns>
        public static CProcessingStatus RealTimeSync(int xiCustomerSessionID)
        {
            CProcessingStatus objCProcessingStatus = new CProcessingStatus(CProcessingStatus.Status.Success);
            try
            {
                // A zero or negative id returns Error without queuing anything.
                if (xiCustomerSessionID > 0)
                {
                    int synctype = (int)RealTimeSyncType.CCMM_LOGOUT;
                    // PID comes from the application cache, and the cafe and server fields come
                    // from ApplicationSettingBO. The record is queued as type CCMM_LOGOUT, with
                    // the customer session id as its text payload.
                    string PID = GaldaRio.Cache.GetFromCache("PID").ToString();
                    RealTimeSyncBO.AsyncAddToRealTimeSync(PID, ApplicationSettingBO.CafeCode, ApplicationSettingBO.CafeKey,
                        ApplicationSettingBO.CityID, ApplicationSettingBO.ServerID, synctype, xiCustomerSessionID.ToString());
                }
                else
                {
                    objCProcessingStatus.ProcessingStatus = CProcessingStatus.Status.Error;
                }
            }
            catch (Exception exception)
            {
                //Error: Unhandled exception in RealTimeSync
                objCProcessingStatus.ProcessingStatus = CProcessingStatus.Status.Error;
                // This handler logs the exception's message text, not the exception object as the
                // other handlers do.
                EWSBO.RealTimeSaveErrorAsync(exception.Message, "RealTimeSync", "MCloseSessionBO.cs");
                objCProcessingStatus.ProcessingMessage = exception.StackTrace;
                objCProcessingStatus.Exception = exception;
            }
            return objCProcessingStatus;
        }
        #endregion
    }
}

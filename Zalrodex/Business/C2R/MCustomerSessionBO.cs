/*
 * Builds the session grids for customer sessions by filling live usage figures into rows returned
 * by CustomerSessionDAL. GetAllSessionDetails refreshes minutes, amount and end time from
 * MSessionIDBO for sessions in most states and adds a computed total column. GetOpenSessionDetails
 * recomputes charges through Calculator from the minutes used, time already paid and credit.
 * GetGuestLogOutTime reads a session's guest time limit and usage to report how many minutes
 * remain. Each method returns a CProcessingStatus and logs exceptions rather than rethrowing them.
 */
using System;
using System.Data;
using System.Reflection;

using GaldaRio;
using GaldaRio.DataType;

using CCMBusiness;
using CCMDAL;


namespace Zalrodex.Business.C2R
{
    public static class MCustomerSessionBO
    {
        //List of Entity Properities
        public const string TableName = "tCustomerSession";
        /// <summary>
        /// Column names in tCustomerSession, used both in condition strings and as keys into the
        /// returned DataTables.
        /// </summary>
        public const string Column_CustomerSessionId = "CustomerSessionId";
        public const string Column_CustomerPlanRateId = "CustomerPlanRateId";
        public const string Column_FromDate = "FromDt";
        public const string Column_ToDate = "ToDt";
        public const string Column_CustomerId = "CustomerId";
        public const string Column_InUId = "InUId";
        public const string Column_OutUId = "OutUId";
        public const string Column_TotalAmount = "TotalAmount";
        public const string Column_HappyHourAmount = "HappyHourAmount";
        public const string Column_HappyHourDiscount = "HappyHourDiscount";
        public const string Column_Minutes = "Minutes";
        public const string Column_SubmitDate = "SubmitDt";
        public const string Column_Active = "Active";
        public const string Column_GuestLogoutTime = "GuestLogoutTime";
        public const string Column_AutoCloseSession = "AutoCloseSession";
        public const string Column_AppliedPulse = "AppliedPulse";
        public const string Column_SessionId = "SessionId";
        public const string Column_TerminalName = "TerminalName";
        public const string Column_Paused = "IsPaused";

        /// <summary>
        /// Names of columns that exist only in the tables handled here: the computed total added
        /// below and the paid amount read from open sessions.
        /// </summary>
        private const string TOTALCALCULATEDAMOUNT = "TotalCalculatedAmount";
        private const string PAIDAMOUNT = "PaidAmount";

        /// <summary>
        /// GetAllSessionDetails
        /// </summary>
        /// <param name="oSessionDetailsTable"></param>
        /// <returns></returns>
        public static CProcessingStatus GetAllSessionDetails(out DataTable oSessionDetailsTable)
        {
            CProcessingStatus iProcessingStatus = new CProcessingStatus(CProcessingStatus.Status.Ok);
            oSessionDetailsTable = null;
            try
            {
                iProcessingStatus = CustomerSessionDAL.GetAllSessionDetails(out oSessionDetailsTable);

                if (iProcessingStatus.ProcessingStatus == CProcessingStatus.Status.Ok && 
                    oSessionDetailsTable != null)
                {
                    for (int i = 0; i < oSessionDetailsTable.Rows.Count; i++)
                    {
                        // Rows whose SessionStatus is 6, 1 or 8 keep the figures the DAL returned;
                        // every other row is refreshed.
                        int iStatus = StringUtils.ObjectToInteger(oSessionDetailsTable.Rows[i]["SessionStatus"]);
                        if (iStatus != 6 && iStatus != 1 && iStatus != 8)
                        {
                            int iSessionID = StringUtils.ObjectToInteger(oSessionDetailsTable.Rows[i][MCustomerSessionBO.Column_SessionId]);

                            int iMinutes = 0;
                            double dAmount = 0;
                            DateTime dtActiveLastHeartbeat = DateTime.Now;
                            // Each lookup replaces iProcessingStatus, so the status finally
                            // returned reflects the last refreshed row, and one failure does not
                            // stop the loop.
                            iProcessingStatus = MSessionIDBO.GetSessionTotalMinsAmtMini(iSessionID, out iMinutes, out dAmount, out dtActiveLastHeartbeat);

                            if (iProcessingStatus.ProcessingStatus == CProcessingStatus.Status.Ok)
                            {
                                // ToDt takes the last heartbeat time, so the shown end of a
                                // running session is its latest sign of activity rather than the
                                // current time.
                                oSessionDetailsTable.Rows[i][MCustomerSessionBO.Column_ToDate] = dtActiveLastHeartbeat;
                                oSessionDetailsTable.Rows[i][MCustomerSessionBO.Column_Minutes] = iMinutes;
                                oSessionDetailsTable.Rows[i][MCustomerSessionBO.Column_TotalAmount] = dAmount;
                            }
                            else
                            {
                                iProcessingStatus.ProcessingStatus = CProcessingStatus.Status.Exception;
                            }
                        }
                    }

                    // The added column sums the refreshed TotalAmount and OtherProductPrice with
                    // nulls counted as 0, so 30.50 with no product price shows 30.50; if the table
                    // lacks OtherProductPrice, the column lookup yields null and the method ends
                    // in its catch.
                    oSessionDetailsTable.Columns.Add(TOTALCALCULATEDAMOUNT, typeof(decimal));
                    string sqlExpr = string.Format("IsNull({0}, 0.00) + IsNull({1}, 0.00)",
                                        oSessionDetailsTable.Columns[MCustomerSessionBO.Column_TotalAmount].ColumnName,
                                        oSessionDetailsTable.Columns["OtherProductPrice"].ColumnName);
                    oSessionDetailsTable.Columns[TOTALCALCULATEDAMOUNT].Expression = sqlExpr;
                    // AcceptChanges marks the edited rows unchanged, so the refreshed values are
                    // not seen as pending edits by code that later inspects row state.
                    oSessionDetailsTable.AcceptChanges();
                }
            }
            catch (Exception exp)
            {
                iProcessingStatus.ProcessingStatus = CProcessingStatus.Status.Exception;
                Log.ErrorLog(MethodBase.GetCurrentMethod().ReflectedType.Name,
                    MethodBase.GetCurrentMethod().Name, exp.Message);
            }
            return iProcessingStatus;
        }

        /// <summary>
        /// GetOpenSessionDetails
        /// </summary>
        /// <param name="xoSessionDetailsTable"></param>
        /// <returns></returns>
        public static CProcessingStatus GetOpenSessionDetails(out DataTable xoSessionDetailsTable)
        {
            CProcessingStatus iProcessingStatus = new CProcessingStatus(CProcessingStatus.Status.Ok);
            xoSessionDetailsTable = null;
            try
            {
                iProcessingStatus = CustomerSessionDAL.GetOpenSessionDetails(out xoSessionDetailsTable);

                // Nothing is recomputed when the DAL fails or returns no rows; the table is
                // returned as received.
                if (iProcessingStatus.ProcessingStatus == CProcessingStatus.Status.Ok && xoSessionDetailsTable != null && xoSessionDetailsTable.Rows.Count > 0)
                {
                    for (int i = 0; i < xoSessionDetailsTable.Rows.Count; i++)
                    {
                        double dPaidSessionAmount = 0;
                        int iPaidTime = 0;

                        int iMinutes = StringUtils.ObjectToInteger(xoSessionDetailsTable.Rows[i][MCustomerSessionBO.Column_Minutes]);
                        double dAmount = 0;

                        // When part of the session is already paid, only the unpaid minutes are
                        // charged: 75 minutes used with 60 paid charges for 15, and nothing is
                        // charged when usage does not exceed the paid time.
                        if (StringUtils.ObjectToInteger(xoSessionDetailsTable.Rows[i]["PaidTime"]) > 0)
                        {
                            dPaidSessionAmount = StringUtils.ObjectToDouble(xoSessionDetailsTable.Rows[i][PAIDAMOUNT]);
                            iPaidTime = StringUtils.ObjectToInteger(xoSessionDetailsTable.Rows[i]["PaidTime"]);
                            if (iMinutes - iPaidTime > 0) dAmount = Calculator.CalculateInternetUsageAmount(DateTime.MinValue, iMinutes - iPaidTime);
                        }
                        else
                        {
                            // Without paid time, PaidTime and PaidAmount are set to 0 and all
                            // minutes are charged.
                            xoSessionDetailsTable.Rows[i]["PaidTime"] = 0;
                            xoSessionDetailsTable.Rows[i][PAIDAMOUNT] = 0;
                            dAmount = Calculator.CalculateInternetUsageAmount(DateTime.MinValue, iMinutes);
                        }

                        int iSessionID = StringUtils.ObjectToInteger(xoSessionDetailsTable.Rows[i][MCustomerSessionBO.Column_SessionId]);
                        
                        // A positive credit adds to the charge, so 12.00 of usage plus 5.00 credit
                        // gives 17.00; zero, negative or missing credit is stored as 0 and adds
                        // nothing.
                        if (StringUtils.ObjectToDouble(xoSessionDetailsTable.Rows[i]["CreditAmount"]) > 0)
                        {
                            dAmount += StringUtils.ObjectToDouble(xoSessionDetailsTable.Rows[i]["CreditAmount"]);
                        }
                        else
                            xoSessionDetailsTable.Rows[i]["CreditAmount"] = 0;

                        // iProcessingStatus is set only by the DAL call before the loop, so this
                        // branch follows that result for every row.
                        if (iProcessingStatus.ProcessingStatus == CProcessingStatus.Status.Ok)
                        {
                            // Only sessions that MSessionIDBO reports as Active get ToDt set to
                            // now; other sessions keep their stored end time.
                            if (MSessionIDBO.SessionStatus.Active == MSessionIDBO.GetSessionState(StringUtils.ObjectToInteger(xoSessionDetailsTable.Rows[i]["SessionStatus"])))
                                xoSessionDetailsTable.Rows[i][MCustomerSessionBO.Column_ToDate] = DateTime.Now;
                            xoSessionDetailsTable.Rows[i][MCustomerSessionBO.Column_Minutes] = iMinutes;
                            // TotalAmount is overwritten with the recomputed charge, replacing the
                            // DAL's value; Minutes is written back unchanged.
                            xoSessionDetailsTable.Rows[i][MCustomerSessionBO.Column_TotalAmount] = dAmount;
                        }
                        else
                        {
                            iProcessingStatus.ProcessingStatus = CProcessingStatus.Status.Exception;
                        }
                    }
                }
            }
            catch (Exception exp)
            {
                iProcessingStatus.ProcessingStatus = CProcessingStatus.Status.Exception;
                Log.ErrorLog(MethodBase.GetCurrentMethod().ReflectedType.Name,
                    MethodBase.GetCurrentMethod().Name, exp.Message);
            }
            return iProcessingStatus;
        }

        /// <summary>
        /// GetGuestLogOutTime
        /// </summary>
        /// <param name="xiSessionID"></param>
        /// <param name="xoIsSessonSlotSet"></param>
        /// <param name="xoRemainingTime"></param>
        /// <returns></returns>
        public static CProcessingStatus GetGuestLogOutTime(int xiSessionID, out bool xoIsSessonSlotSet, out int xoRemainingTime)
        {
            // Convenience overload that discards the allowed time.
            int iAllowTime = 0;
            return GetGuestLogOutTime(xiSessionID, out xoIsSessonSlotSet, out xoRemainingTime, out iAllowTime);
        }

        /// <summary>
        /// GetGuestLogOutTime
        /// </summary>
        /// <param name="xiSessionID"></param>
        /// <param name="xoIsSessonSlotSet"></param>
        /// <param name="xoRemainingTime"></param>
        /// <param name="xoAllowTime"></param>
        /// <returns></returns>
        public static CProcessingStatus GetGuestLogOutTime(int xiSessionID, out bool xoIsSessonSlotSet, out int xoRemainingTime, out int xoAllowTime)
        {
            // All outputs start at false or 0, which is also what callers get when the session is
            // missing or the query fails.
            CProcessingStatus iProcessingStatus = new CProcessingStatus(CProcessingStatus.Status.Ok);
            xoIsSessonSlotSet = false;
            xoRemainingTime = 0;
            xoAllowTime = 0;
            
            try
            {
                // The condition targets one session, e.g. SessionId=42, and only the first row
                // returned is read.
                string sqlcon = string.Format("{0}={1}", Column_SessionId, xiSessionID);
                string[] columns = new string[] { Column_GuestLogoutTime, Column_Minutes };
                DataTable dtSession = null;
                iProcessingStatus = CustomerSessionDAL.SelectEntities(sqlcon, out dtSession, columns);
                if (dtSession != null && dtSession.Rows.Count > 0)
                {
                    int logouttime = StringUtils.ObjectToInteger(dtSession.Rows[0][Column_GuestLogoutTime]);
                    int minutes = StringUtils.ObjectToInteger(dtSession.Rows[0][Column_Minutes]);
                    // A positive GuestLogoutTime marks a time slot; 0 or less means no slot and
                    // leaves the remaining and allowed times at 0.
                    if (logouttime > 0) xoIsSessonSlotSet = true;

                    // Negative minutes are treated as none used, so they cannot push the remaining
                    // time above the slot.
                    if (minutes < 0) minutes = 0;

                    if (xoIsSessonSlotSet)
                    {
                        // With a 60-minute slot and 45 minutes used, 15 remain and 60 is allowed;
                        // usage past the slot gives a negative remainder, such as -10 after 70
                        // minutes.
                        xoRemainingTime = logouttime - minutes;
                        xoAllowTime = logouttime;
                    }
                }
            }
            catch (Exception exp)
            {
                iProcessingStatus.ProcessingStatus = CProcessingStatus.Status.Exception;
                Log.ErrorLog(MethodBase.GetCurrentMethod().ReflectedType.Name, MethodBase.GetCurrentMethod().Name, exp.Message);
            }
            return iProcessingStatus;
        }
    }
}

/*
 * Business-layer access to the tCustomerSession table, plus two helpers that change or push a
 * guest's auto-logout time. The column-name constants are used to build SQL condition strings,
 * which are passed to CustomerSessionDAL for insert, update, count and select. The select helpers
 * either return raw DataSet or DataTable results or fill a caller-supplied CustomerSessionEntity.
 * The history report method builds its own filtered and ordered condition, then rewrites the
 * numeric LoginType column into display text via GetLoginType. The guest-logout methods either
 * write a summed GuestLogoutTime back to the row or send a GUESTAUTOLOGOUT command to a client
 * terminal and read the recalculated value from its reply.
 */
using System;
using System.Linq;
using GaldaRio;
using CCMEntities;
using CCMDAL;
using GaldaRio.DataType;
using System.Data;
using CCMCommunication;
using CCMCommunication.SerializeClass;
using GarriVan;

namespace CCMBusiness
{
    /// <summary>
    /// Business layer for Manage CustomerSession information like as insert, update, select etc. 
    /// </summary>
    public static class CustomerSessionBO
    {
        /// <summary>
        /// Name of the table for the CustomerSession in database
        /// </summary>
        public const string TableName = "tCustomerSession";
        /// <summary>
        /// Column name representing the CustomerSession Id in the CustomerSession table
        /// </summary>
        public const string Column_CustomerSessionId = "CustomerSessionId";
        /// <summary>
        /// Column name representing the CustomerRatePlan Id in the CustomerSession table
        /// </summary>
        public const string Column_CustomerPlanRateId = "CustomerPlanRateId";
        /// <summary>
        /// Column name representing the FromDate in the CustomerSession table
        /// </summary>
        public const string Column_FromDate = "FromDt";
        /// <summary>
        /// Column name representing the ToDate in the CustomerSession table
        /// </summary>
        public const string Column_ToDate = "ToDt";
        /// <summary>
        /// Column name representing the Customer Id in the CustomerSession table
        /// </summary>
        public const string Column_CustomerId = "CustomerId";
        /// <summary>
        /// Column name representing the InUId in the CustomerSession table
        /// </summary>
        public const string Column_InUId = "InUId";
        /// <summary>
        /// Column name representing the OutUId in the CustomerSession table
        /// </summary>
        public const string Column_OutUId = "OutUId";
        /// <summary>
        /// Column name representing the TotalAmount in the CustomerSession table
        /// </summary>
        public const string Column_TotalAmount = "TotalAmount";
        /// <summary>
        /// Column name representing the HappyHourAmount in the CustomerSession table
        /// </summary>
        public const string Column_HappyHourAmount = "HappyHourAmount";
        /// <summary>
        /// Column name representing the Happy Hour Dicount in the CustomerSession table
        /// </summary>
        public const string Column_HappyHourDiscount = "HappyHourDiscount";
        /// <summary>
        /// Column name representing the Minutes in the CustomerSession table
        /// </summary>
        public const string Column_Minutes = "Minutes";
        /// <summary>
        /// Column name representing the SubmitDate in the CustomerSession table
        /// </summary>
        public const string Column_SubmitDate = "SubmitDt";
        /// <summary>
        /// Column name representing the Active in the CustomerSession table
        /// </summary>
        public const string Column_Active = "Active";

        /// <summary>
        /// Column name representing the GuestLogoutTime in CustomerSession table
        /// </summary>
        public const string Column_GuestLogoutTime = "GuestLogoutTime";

        /// <summary>
        /// Column name representing the AutoCloseSession in CustomerSession table
        /// </summary>
        public const string Column_AutoCloseSession = "AutoCloseSession";

        /// <summary>
        /// Column name representing the AppliedPulse in CustomerSession table
        /// </summary>
        public const string Column_AppliedPulse = "AppliedPulse";

        /// <summary>
        /// Column name representing the LoginType in CustomerSession table
        /// </summary>
        public const string Column_LoginType = "LoginType";

        /// <summary>
        /// Column name representing the LoginTypeValue in CustomerSession table
        /// </summary>
        public const string Column_LoginTypeValue = "LoginTypeValue";
        public const string Column_SessionStatus = "SessionStatus";

        #region Insert

        /// <summary>
        /// To create a new record in the database
        /// </summary>
        /// <param name="xiCustomerSession">CustomerSession Entity instance passed which holds user information</param>
        /// <returns>Returns CProcessingStatus.Success on success and otherwise corresponding status</returns>
        public static CProcessingStatus insert(CustomerSessionEntity xiCustomerSession)
        {
            // Pure pass-through: the status returned by CustomerSessionDAL.Insert reaches the
            // caller unchanged, with no validation or exception handling at this layer.
            return CustomerSessionDAL.Insert(xiCustomerSession);

        }

        #endregion

        #region Update



        /// <summary>
        /// Update Given information in Database
        /// </summary>
        /// <param name="xiCustomerSession">New Customer Information</param>
        /// <param name="xiCondition">Sql Where Conditions</param>
        /// <param name="xiColumnsToUpdate">Columns to Update</param>
        /// <returns>Returns CProcessingStatus.Success on success and otherwise corresponding status</returns>
        public static CProcessingStatus update(CustomerSessionEntity xiCustomerSession, string xiCondition, params string[] xiColumnsToUpdate)
        {
            // xiCondition is used as the row filter, and only the columns named in
            // xiColumnsToUpdate are written. UpdateGuestAutoLogoutTime depends on this to write
            // one field from an otherwise empty entity.
            return CustomerSessionDAL.Update(xiCustomerSession, xiCondition, xiColumnsToUpdate);
        }



        #endregion

        #region Select

        /// <summary>
        /// Gets count of Customer Session based on given condition.
        /// </summary>
        /// <param name="xiCondition">Condition criteria</param>
        /// <returns>Matches Condition Records Count</returns>
        public static int getCount(string xiCondition)
        {
            // The condition string goes to the DAL as given, so an empty string counts every row,
            // as with the select helpers.
            return CustomerSessionDAL.GetCount(xiCondition);
        }

        /// <summary>
        /// To select a given Customer Session record from the database
        /// </summary>
        /// <param name="xiCustomerSessionId">Customer Session Id for the record to be queried is passed</param>
        /// <param name="xiCustomerSession">CustomerSession Entity object is passed to demonstrate the selected record instance</param>
        /// <returns>Returns CProcessingStatus.Success on success and otherwise corresponding status.
        /// Also the CustomerSession Entity object that is passed to the function is updated with the available values.
        /// </returns>
        public static CProcessingStatus selectEntity(int xiCustomerSessionId, CustomerSessionEntity xiCustomerSession)
        {
            // Starts as Success but is overwritten by the result of selectEntities. It only ends
            // as Failure through that result or through the catch block.
            CProcessingStatus status = new CProcessingStatus(CProcessingStatus.Status.Success);

            // Builds an equality filter on the id column. For example, id 42 gives
            // "CustomerSessionId=42".
            string condition = string.Format("{0}={1}", Column_CustomerSessionId, xiCustomerSessionId);
            DataSet ds = null;
            try
            {
                // Uses the DataSet overload, because CustomerSessionDAL.CreateEntity reads from a
                // DataSet.
                status = selectEntities(condition, out ds);
                if (status.ProcessingStatus == CProcessingStatus.Status.Success)
                {
                    // The caller's entity is filled in place, and only after a successful select.
                    // On failure it is left as it was.
                    CustomerSessionDAL.CreateEntity(ds, xiCustomerSession);
                }
            }
            catch (Exception ex)
            {
                // Any exception from the select or from CreateEntity becomes Failure. It is logged
                // to file with the class and method name rather than passed on to the caller.
                status.ProcessingStatus = CProcessingStatus.Status.Failure;
                Log.ErrorLog
                    (
                    System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.Name,
                    System.Reflection.MethodBase.GetCurrentMethod().Name,
                    ex.Message,
                    Log.LogType.File
                    );
            }
            return status;
        }


        /// <summary>
        /// To select a given Customer Session record from the database
        /// </summary>
        /// <param name="xiCondition">Pass Entire Query</param>
        /// <param name="xiCustomerSession">Returns Customer Session Entity </param>
        /// <returns>Returns CProcessingStatus.Success on success and otherwise corresponding status.
        /// Also the CustomerSession Entity object that is passed to the function is updated with the available values.
        /// </returns>        
        public static CProcessingStatus selectEntity(string xiCondition, CustomerSessionEntity xiCustomerSession)
        {
            CProcessingStatus status = new CProcessingStatus(CProcessingStatus.Status.Success);
            DataSet ds = null;
            try
            {
                // Resets every listed field to a sentinel first, so a field the query does not
                // fill reads as MinValue instead of keeping a value from an earlier use of the
                // same entity. The id overload above does not do this reset.
                initialization(xiCustomerSession);
                // xiCondition is passed through unchanged, so the caller supplies the whole filter
                // expression.
                status = selectEntities(xiCondition, out ds);
                if (status.ProcessingStatus == CProcessingStatus.Status.Success)
                {
                    CustomerSessionDAL.CreateEntity(ds, xiCustomerSession);
                }
            }
            catch (Exception ex)
            {
                status.ProcessingStatus = CProcessingStatus.Status.Failure;
                Log.ErrorLog
                    (
                    System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.Name,
                    System.Reflection.MethodBase.GetCurrentMethod().Name,
                    ex.Message,
                    Log.LogType.File
                    );
            }
            return status;
        }




        /// <summary>
        /// To select CustomerSession records from the database
        /// </summary>
        /// <param name="xiCondition">Select SQL Query Condition, if passed empty string, 
        /// selects all the CustomerSession records from the database</param>
        /// <param name="xodsResult">A DataSet is passed, which gets filled with the selected records</param>
        /// <returns>Returns CProcessingStatus.Success on success and otherwise corresponding status.
        /// Also, the passed datatable is updated with the selected records.
        /// </returns>
        public static CProcessingStatus selectEntities(string xiCondition, out DataSet xodsResult)
        {
            // Thin wrapper; the DataSet is produced entirely by the DAL.
            return CustomerSessionDAL.SelectEntities(xiCondition, out xodsResult);
        }

        /// <summary>
        /// To select CustomerSession records from the database
        /// </summary>
        /// <param name="xiCondition">Select SQL Query Condition, if passed empty string, 
        /// selects all the CustomerSession records from the database</param>
        /// <param name="xodtResult">A Datatable is passsed which gets filled with selected records</param>
        /// <param name="xiColumnNames">Column Names to be selected</param>
        /// <returns>Returns CProcessingStatus.Success on success and otherwise corresponding status.
        /// Also, the passed datatable is updated with the selected records.
        /// </returns>
        public static CProcessingStatus selectEntities(string xiCondition, out DataTable xodtResult, params string[] xiColumnNames)
        {
            // Thin wrapper; xiColumnNames restricts which columns are selected into the DataTable.
            return CustomerSessionDAL.SelectEntities(xiCondition, out xodtResult, xiColumnNames);
        }


        /// <summary>
        /// Initialize the Customer Session Entity
        /// </summary>
        /// <param name="xiCustomerSession">CustomerSession Entity object is passed to initialize</param>
        private static void initialization(CustomerSessionEntity xiCustomerSession)
        {
            // int.MinValue, double.MinValue and DateTime.MinValue act as "not set" markers for
            // numeric and date fields.
            xiCustomerSession.CustomerSessionId = int.MinValue;
            xiCustomerSession.CustomerRatePlanId = int.MinValue;
            xiCustomerSession.FromDate = DateTime.MinValue;
            xiCustomerSession.ToDate = DateTime.MinValue;
            xiCustomerSession.CustomerId = int.MinValue;
            xiCustomerSession.InUId = int.MinValue;
            xiCustomerSession.OutUId = int.MinValue;
            xiCustomerSession.TotalAmount = double.MinValue;
            xiCustomerSession.HappyHourAmount = double.MinValue;
            xiCustomerSession.HappyHourDiscount = double.MinValue;
            xiCustomerSession.Minutes = int.MinValue;
            xiCustomerSession.SubmitDate = DateTime.MinValue;
            // Active is reset to true rather than to a sentinel. GuestLogoutTime,
            // AutoCloseSession, LoginType, LoginTypeValue and SessionStatus are not reset here.
            xiCustomerSession.Active = true;
            xiCustomerSession.AppliedPulse = int.MinValue;
        }

        /// <summary>
        ///  Get Customer Session History Table
        /// </summary>
        /// <param name="oCustomerHistoryTable">Out Dataset</param>
        /// <returns></returns>
        public static CProcessingStatus GetDataForCustomerHistoryReport(out DataTable oCustomerHistoryTable, string xiCustomerId, string xiFromDt, string xiToDt)
        {
            // Starts as Success. The out table is set to null so that an early return, such as a
            // bad customer id, leaves it null.
            CProcessingStatus oCProcessingStatus = new CProcessingStatus(CProcessingStatus.Status.Success);
            oCustomerHistoryTable = null;
            try
            {
                // Keeps rows only where the session, the customer and the session-terminal link
                // are all active, and where the date part of SubmitDt falls inclusively between
                // the two bounds. The bounds are written as #-delimited date literals.
                string strCondition = " tCustomerSession.Active = True And tCustomer.Active = True And tCustomerSessionTerminal.Active = True And DateValue(tCustomerSession.SubmitDt) Between #{0}# and #{1}# ";
                // Null bounds become empty strings, and any '#' is removed from both inputs,
                // because '#' is the delimiter that surrounds each date in the condition.
                strCondition = string.Format(strCondition, (xiFromDt ?? string.Empty).Replace("#", string.Empty), (xiToDt ?? string.Empty).Replace("#", string.Empty));


                // The customer filter is optional. A null or empty id keeps every customer in the
                // given date range.
                if (!string.IsNullOrEmpty(xiCustomerId))
                {
                    int lngCustomerId;
                    // The id is trimmed before parsing. For example, " 17 " parses to 17, while
                    // "abc" returns Failure without running any query.
                    if (!int.TryParse(xiCustomerId.Trim(), out lngCustomerId))
                    {
                        oCProcessingStatus.ProcessingStatus = CProcessingStatus.Status.Failure;
                        return oCProcessingStatus;
                    }
                    // Appends the customer restriction. For id 17 the condition ends with "AND
                    // tCustomerSession.CustomerId = 17".
                    strCondition = string.Format(" {0} AND tCustomerSession.CustomerId = {1} ", strCondition, lngCustomerId);
                }

                // The sort is appended to the condition string itself: newest submit date first,
                // then within that order by start time of day, earliest first.
                strCondition = string.Format(" {0} ORDER BY tCustomerSession.SubmitDt Desc, TimeValue(tCustomerSession.FromDt) Asc ", strCondition);
                // The DAL call replaces the status, so its result decides whether the LoginType
                // rewrite below runs.
                oCProcessingStatus = CustomerSessionDAL.GetDataForCustomerHistoryReport(strCondition, out oCustomerHistoryTable);

                if (oCProcessingStatus.ProcessingStatus == CProcessingStatus.Status.Success && oCustomerHistoryTable.Rows.Count > 0 && oCustomerHistoryTable != null)
                {
                    int lngLoginType = int.MinValue;
                    // Walks every row and replaces its numeric login type with display text in the
                    // same column.
                    for (int lngIndex = 0; lngIndex < oCustomerHistoryTable.Rows.Count; lngIndex++)
                    {
                        // StringUtils.ObjectToInteger converts the raw cell value to an int before
                        // it is mapped.
                        lngLoginType = StringUtils.ObjectToInteger(oCustomerHistoryTable.Rows[lngIndex][Column_LoginType]);
                        // After this assignment the cell holds text. For example, a stored 1
                        // becomes the ML_Ticket message, 0 becomes "-", and any other code becomes
                        // an empty string.
                        oCustomerHistoryTable.Rows[lngIndex][Column_LoginType] = GetLoginType(lngLoginType); //0 => - ; 1 => Ticket ; 2 => Token
                    }
                }
            }
            catch (Exception ex)
            {
                oCProcessingStatus.ProcessingStatus = CProcessingStatus.Status.Failure;
                // Logs the full type name via ToString(), whereas the selectEntity overloads log
                // only ReflectedType.Name.
                Log.ErrorLog(System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.ToString(), System.Reflection.MethodBase.GetCurrentMethod().Name, ex.Message, Log.LogType.File);
            }

            return oCProcessingStatus;
        }

        /// <summary>
        /// To update the Guest AutoLogout Time
        /// </summary>
        /// <param name="xiCustomerSessionId"></param>
        /// <param name="xiOldLogoutTime"></param>
        /// <param name="xiNewOldLogoutTime"></param>
        /// <returns></returns>
        public static bool UpdateGuestAutoLogoutTime(int xiCustomerSessionId, int xiOldLogoutTime, int xiNewOldLogoutTime)
        {
            bool blnStatus = false;
            // Limits the update to the single session row with this id.
            string strCondition = string.Format("{0} = {1}", Column_CustomerSessionId, xiCustomerSessionId);

            // A fresh entity is used only as a carrier for the one value to write. Because only
            // GuestLogoutTime is listed for update, its other fields are not written.
            CustomerSessionEntity oCustomerSession = new CustomerSessionEntity();
            // The stored value is the sum of the two arguments. For example, an old value of 30
            // plus 15 writes 45.
            oCustomerSession.GuestLogoutTime = xiOldLogoutTime + xiNewOldLogoutTime;

            CProcessingStatus oCProcessingStatus = update(oCustomerSession, strCondition, Column_GuestLogoutTime);
            if (!(oCProcessingStatus.ProcessingStatus == CProcessingStatus.Status.Success))
            {
                blnStatus = true;
            }

            return blnStatus;
        }

        /// <summary>
        /// To Send Updated Minutes to Client (AutoLogout)
        /// </summary>
        /// <param name="xiCustomerId"></param>
        /// <param name="xiTerminalName"></param>
        /// <param name="xiGuestAutoLogoutTime"></param>
        /// <returns></returns>
        public static bool SendUpdatedMinutesToClient(int xiCustomerId, string xiTerminalName, int xiGuestAutoLogoutTime, out int xoCalculatedLogoutTime)
        {
            // Stays 0 unless the client's reply can be read back as a SerializeGuestLogout.
            xoCalculatedLogoutTime = 0;
            SerializeGuestLogout oSerializeGuestLogout = new SerializeGuestLogout();
            oSerializeGuestLogout.CustomerId = xiCustomerId;
            oSerializeGuestLogout.TerminalName = xiTerminalName;
            oSerializeGuestLogout.GuestLogoutTime = xiGuestAutoLogoutTime;
            // The command string tells the receiving client what kind of message this is. The
            // other fields carry the customer, the terminal and the requested logout time.
            oSerializeGuestLogout.Command = "GUESTAUTOLOGOUT";


            CommunicationProcessing oCommunicationProcessing = CommunicationProcessing.GetObject();
            // The message is addressed to the terminal named xiTerminalName. The send result is
            // returned as-is, whether or not a reply is read.
            bool blnStatus = oCommunicationProcessing.SendAsynSerializeObjectToClient(oSerializeGuestLogout, xiTerminalName);
            // The reply is taken from AsynCallbackResult only when the send reported success and a
            // result is present.
            if (blnStatus && oCommunicationProcessing.AsynCallbackResult != null)
            {
                // The `as` cast yields null for any other reply type. In that case
                // xoCalculatedLogoutTime keeps its initial 0 even though true is returned.
                oSerializeGuestLogout = oCommunicationProcessing.AsynCallbackResult as SerializeGuestLogout;
                if (oSerializeGuestLogout != null)
                    xoCalculatedLogoutTime = oSerializeGuestLogout.GuestLogoutTime;
            }

            return blnStatus;
        }

        /// <summary>
        /// To get Autoclose Session Data
        /// </summary>
        /// <param name="xiCustomerSessionId"></param>
        /// <param name="xiTerminalName"></param>
        /// <returns></returns>
        public static DataTable GetAutoCloseSessionData(int xiCustomerSessionId, string xiTerminalName)
        {
            // The localized MS_ViewDetails text is looked up here, with an empty string as
            // default, and handed to the DAL, which builds the auto-close data table.
            string viewDetailsMsg = CCMResources.GetMessage("MS_ViewDetails", string.Empty);
            return CustomerSessionDAL.GetAutoCloseSessionData(xiCustomerSessionId, xiTerminalName, viewDetailsMsg);
        }

        /// <summary>
        /// To convert LoginType into Message
        /// </summary>
        /// <param name="xiLoginType"></param>
        /// <returns></returns>
        public static string GetLoginType(int xiLoginType)
        {
            // Starts empty, so any code other than 0, 1 or 2 maps to an empty string.
            string strLoginTypeValue = string.Empty;
            switch (xiLoginType)
            {
                case 0:
                    // Code 0 maps to a literal dash rather than a resource message.
                    strLoginTypeValue = "-";
                    break;
                case 1:
                    // Codes 1 and 2 map to localized labels from CCMResources, each with an
                    // empty-string default if the message is not found.
                    strLoginTypeValue = CCMResources.GetMessage("ML_Ticket", string.Empty);
                    break;
                case 2:
                    strLoginTypeValue = CCMResources.GetMessage("ML_Token", string.Empty);
                    break;
                default:
                    break;
            }
            return strLoginTypeValue;
        }
        #endregion
    }

}

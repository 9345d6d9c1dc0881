/*
 * Records when a client terminal is closed and builds reports from those records, all in the
 * tCloseCafeClient table, using SQL text built with string.Format and run through COleDbHelper. An
 * incoming app-tool message enters at the message overload of CreateCloseEntry, which picks a user
 * name based on a cached PID value. The name overload turns that name into a user id, and the id
 * overload fills a CloseCafeClient entity that Insert writes. SetStartTime counts the rows for a
 * terminal that have no StartTime and stamps them with the database time. Errors are logged and
 * returned as a Failure status, a zero count or a null table rather than thrown.
 */
using System;
using CCMEntities;
using GaldaRio;
using GaldaRio.Data;
using CCMCommunication.SerializeClass;
using GaldaRio.DataType;
using System.Data;
using GarriVan;


namespace CCMBusiness
{
    public static class CloseCafeClientBO
    {
		#region private Const Strings

		/// <summary>
		/// Base row query; GetSelectQuery appends an optional WHERE clause to it.
		/// </summary>
		private const string QUERY_SELECT = "SELECT CloseCafeClientId, UserId, CloseTime, StartTime, TerminalName, FromServer, SubmitDt, Active " +
                                            " FROM tCloseCafeClient";

		/// <summary>
		/// Placeholders {0} to {5} are filled by GetInsertQuery in column order. SubmitDt is taken
		/// from the database's now(), not from the entity.
		/// </summary>
		private const string QUERY_INSERT = "INSERT INTO tCloseCafeClient(UserId,CloseTime,StartTime,TerminalName,FromServer,SubmitDt,Active)" +
                                                     "VALUES({0},{1},{2},{3},{4},now(),{5})";

        /// <summary>
        /// {0} is the date-time display format used for both times, {1} and {2} bound the SubmitDt
        /// range so that it covers both whole days, and {3} carries extra AND filters. A null
        /// StartTime shows as '-'. A UserId of -1 shows '-' as the name and ML_OnlineVerification
        /// as the type. The left joins keep rows whose user or user type has no match. Rows are
        /// sorted newest first.
        /// </summary>
        private const string QUERY_CLOSECAFECLIENTREPORT = "Select CStr(Format$ (tCloseCafeClient.CloseTime,\"{0}\")) as CloseTime,\r\n" +
                                    "(IIF(tCloseCafeClient.StartTime IS NOT NULL, Format$(tCloseCafeClient.StartTime,\"{0}\"),'-')) as [StartTime], \r\n" +
                                   "tCloseCafeClient.TerminalName,tCloseCafeClient.FromServer,IIF(tCloseCafeClient.UserId=-1,\"-\",tUser.Name) as [UserName],\r\n" +
                                   "IIF(tCloseCafeClient.UserId=-1,\"ML_OnlineVerification\",tMUserType.UserType) as [UserType] FROM ((tCloseCafeClient Left Join tUser ON \r\n" +
                                    "tCloseCafeClient.UserId=tUser.UId) Left Join tMUserType ON tMUserType.UserTypeId=tUser.UserTypeId) WHERE tCloseCafeClient.SubmitDt \r\n" +
                                    "Between #{1} 00:00:00 AM# and #{2} 23:59:59# AND tCloseCafeClient.Active = True {3} order by tCloseCafeClient.SubmitDt Desc";
        private const string QUERY_SELECT_COUNT = "SELECT COUNT(1) FROM tCloseCafeClient";

        /// <summary>
        /// Matches the rows of one terminal that are still waiting for a start time; SetStartTime
        /// counts these before updating.
        /// </summary>
        private const string QUERY_TERMINALNAME_AND_STARTTIME_ISNULL = "TerminalName = {0} AND StartTime IS NULL";

        private const string QUERY_APPEND_WHERE = " WHERE {0} ";

        /// <summary>
        /// Updates every matching open row for the terminal in a single statement, not just the
        /// latest one.
        /// </summary>
        private const string QUERY_UPDATE_STARTTIME = " UPDATE tCloseCafeClient " +
                                                      " SET StartTime = now() " +
                                                      " WHERE TerminalName = {0} " +
                                                      " AND StartTime IS NULL ";

        /// <summary>
        /// These are Access Format patterns, where nn means minutes. The 12-hour pattern is chosen
        /// when the application's long time format contains the .NET AM/PM designator "tt".
        /// </summary>
        private const string TIMEFORMAT_12HOUR = "h:nn:ss AM/PM";
        private const string TIMEFORMAT_24HOUR = "H:nn:ss";
        private const string TIMEFORMAT = "tt";
        /// <summary>
        /// The filter fragments are appended after Active = True, and each one starts with And so
        /// they can be chained in any combination.
        /// </summary>
        private const string AND_TERMINAL = " And tCloseCafeClient.TerminalName = {0}";
        private const string AND_USERID = " And tCloseCafeClient.UserId = {0}";
        private const string AND_USERTYPEID = " And tMUserType.UserTypeId = {0}";

        #endregion private Const Strings

		/// <summary>
		/// The name is compared case-sensitively against these two constants. A match is stored
		/// with user id -1 and no database lookup.
		/// </summary>
		private const string ONLINEVERIFICATION = "onlineverification";
		private const string ZALRODEX = "zalrodex";
		private const string ADMIN = "Admin";
		/// <summary>
		/// Only active users are matched, so a deactivated user's name does not resolve to an id.
		/// </summary>
		private const string CONDITION_USERNAME = "tUser.Name={0} AND tUser.Active=True";
		private const string TUSER_UID = "tUser.UId";

        #region Column Names

        public const string Column_CloseTime = "CloseTime";
		public const string Column_StartTime = "StartTime";

        # endregion //Column Names
        
        #region private Entity Functions

        /// <summary>
        /// Builds the insert text and executes it. Any exception is logged and turned into a
        /// Failure status, so callers must check the result.
        /// </summary>
        private static CProcessingStatus Insert(CloseCafeClient xiCloseCafeClient)
		{
			CProcessingStatus loResult = new CProcessingStatus(CProcessingStatus.Status.Success);

			try
			{
				string lstrQueryString = GetInsertQuery(xiCloseCafeClient);
				COleDbHelper loOleDbHelper = new COleDbHelper();
				loOleDbHelper.ExecuteQuery(lstrQueryString);
			}
			catch (Exception ex)
			{
				loResult.ProcessingStatus = CProcessingStatus.Status.Failure;
				Log.ErrorLog(System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex.Message, Log.LogType.Error);
			}
			return loResult;
		}

		#endregion
        
        /// <summary>
        /// Any exception is logged and reported as Failure. SetStartTime ignores this result.
        /// </summary>
        private static CProcessingStatus UpdateStartTime(string xiTerminalName)
        {
            CProcessingStatus loResult = new CProcessingStatus(CProcessingStatus.Status.Success);

            try
            {
                string lstrQueryString = string.Format(QUERY_UPDATE_STARTTIME, 
                                                       CDBUtils.convertTextToDBString(xiTerminalName));
                COleDbHelper loOleDbHelper = new COleDbHelper();
                loOleDbHelper.ExecuteQuery(lstrQueryString);
            }
            catch (Exception ex)
            {
                loResult.ProcessingStatus = CProcessingStatus.Status.Failure;
                Log.ErrorLog(System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex.Message, Log.LogType.Error);
            }
            return loResult;
        }

        /// <summary>
        /// int.MinValue acts as the "no user found" marker. If the lookup succeeds but returns no
        /// rows, no row is inserted and the lookup's Success status is returned. For example, an
        /// unknown name "bob" gives Success with nothing written.
        /// </summary>
        private static CProcessingStatus CreateCloseEntry(string xiUserName,
                                                          string xiTerminalName, 
                                                          DateTime xiCloseTime, 
                                                          DateTime xiStartTime, 
                                                          bool xiFromServer)
        {
            CProcessingStatus loResult = new CProcessingStatus(CProcessingStatus.Status.Success);
            Int32 lintUserId = int.MinValue;

            if (string.Compare(xiUserName, ONLINEVERIFICATION, false) == 0 || string.Compare(xiUserName, ZALRODEX, false) == 0)
            {
                lintUserId = -1;
            }
            else
            {
                string lstrCondition = string.Format(CONDITION_USERNAME, CDBUtils.convertTextToDBString(xiUserName));
                DataTable ldtRecord = new DataTable();
                loResult = UserBO.selectEntities(lstrCondition, out ldtRecord, new string[] { TUSER_UID });
                if (loResult.ProcessingStatus == CProcessingStatus.Status.Success && ldtRecord != null && ldtRecord.Rows.Count > 0)
                {
                    // If several active users share the name, the first row returned is used.
                    lintUserId = StringUtils.ObjectToInteger(ldtRecord.Rows[0]["UId"]);
                }
            }

            if (lintUserId != int.MinValue)
            {
                loResult = CreateCloseEntry(lintUserId, xiTerminalName, xiCloseTime, xiStartTime, xiFromServer);
            }

            return loResult;
        }

        /// <summary>
        /// Fills a new entity that is always active. Its SubmitDt is set here, but the insert query
        /// ignores it in favour of the database's now().
        /// </summary>
        public static CProcessingStatus CreateCloseEntry(Int32 xiUserId,
                                                     string xiTerminalName, 
                                                     DateTime xiCloseTime,
                                                     DateTime xiStartTime,
                                                     bool xiFromServer)
        {
            CProcessingStatus loResult = new CProcessingStatus(CProcessingStatus.Status.Success);
            CloseCafeClient loCloseCafeClient = new CloseCafeClient();

            loCloseCafeClient.CloseTime = xiCloseTime;
            loCloseCafeClient.StartTime = xiStartTime;
            loCloseCafeClient.Active = true;
            loCloseCafeClient.TerminalName = xiTerminalName;
            loCloseCafeClient.UserId = xiUserId;
            loCloseCafeClient.FromServer = xiFromServer;
            loCloseCafeClient.SubmitDt = DateTime.Now;

            loResult = Insert(loCloseCafeClient);

            return loResult;
        }

        /// <summary>
        /// FromServer and Active are formatted as bool values, so they are inserted as the words
        /// True or False. The argument order must match the column list in QUERY_INSERT.
        /// </summary>
        private static String GetInsertQuery(CloseCafeClient xiCloseCafeClient)
        {
            String lstrQueryString = String.Format(QUERY_INSERT,
                                                   CDBUtils.convertIntegerToDBString(xiCloseCafeClient.UserId),
                                                   CDBUtils.convertDateToDBString(xiCloseCafeClient.CloseTime),
                                                   CDBUtils.convertDateToDBString(xiCloseCafeClient.StartTime),
                                                   CDBUtils.convertTextToDBString(xiCloseCafeClient.TerminalName),
                                                   xiCloseCafeClient.FromServer,
                                                   xiCloseCafeClient.Active
                                                   );
            return lstrQueryString;
        }

        /// <summary>
        /// An empty condition counts the whole table. On an exception the method logs and returns
        /// 0, so SetStartTime treats a failed count as "nothing to update".
        /// </summary>
        private static int GetCount(string xiCondition)
        {
            int lintCount = 0;

            try
            {
                string lstrQueryString = QUERY_SELECT_COUNT;

                if (!UtilityClass.isNullOrEmpty(xiCondition, true))
                {
                    lstrQueryString = lstrQueryString + String.Format(QUERY_APPEND_WHERE, xiCondition);
                }

                
                COleDbHelper loOleDbHelper = new COleDbHelper();
                lintCount = Convert.ToInt32(loOleDbHelper.ExecuteScaler(lstrQueryString));
            }
            catch (Exception ex)
            {
                Log.ErrorLog(System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex.Message, Log.LogType.Error);
            }
            return lintCount;
        }

        private static String GetSelectQuery(String xiCondition)
        {
            String lstrQueryString = QUERY_SELECT;
            if (!String.IsNullOrEmpty(xiCondition))
            {
                lstrQueryString += String.Format(QUERY_APPEND_WHERE, xiCondition);
            }
            return lstrQueryString;
        }
        /// <summary>
        /// Each filter is added only when its argument is non-empty and, for the ids, parses as an
        /// integer. For example, xiUserID "12" adds " And tCloseCafeClient.UserId = 12", while
        /// "abc" adds nothing. The method returns null if anything throws.
        /// </summary>
        public static DataTable GetDataForCloseCafeClientReport(DateTime FromDate, DateTime Todate, string xiTerminalName, string xiUserID, string xiUserTypeID)
        {
            DataTable ldt = null;

            try
            {
                string TimeFormat = (ZalrodexConstants.LongTimeFormat.Contains(TIMEFORMAT)) ? TIMEFORMAT_12HOUR : TIMEFORMAT_24HOUR;
                string lstrDateTimeFormat = ZalrodexConstants.ShortDateFormat + " " + TimeFormat;
                string lstrCondition = string.Empty;
                // The same variable is reused for both id parses; each parse overwrites it before
                // it is used.
                int lintId;

                #region Multi Select
                if (!string.IsNullOrEmpty(xiTerminalName))
                {
                    lstrCondition += String.Format(AND_TERMINAL, CDBUtils.convertTextToDBString(xiTerminalName));
                }

                if (!string.IsNullOrEmpty(xiUserID) && int.TryParse(xiUserID, out lintId))
                {
                    lstrCondition += String.Format(AND_USERID, lintId);
                   
                }

                if (!string.IsNullOrEmpty(xiUserTypeID) && int.TryParse(xiUserTypeID, out lintId))
                {
                    lstrCondition += String.Format(AND_USERTYPEID, lintId);
                   
                }
                #endregion

                // The from and to dates go inside the # date literals of the query, which add the
                // start-of-day and end-of-day times.
                string lstrQueryString = String.Format(QUERY_CLOSECAFECLIENTREPORT,
                                                       lstrDateTimeFormat,
                                                       StringUtils.DateToString(FromDate),
                                                       StringUtils.DateToString(Todate),
                                                       lstrCondition
                                                       );

                COleDbHelper loOleDbHelper = new COleDbHelper();
                ldt = loOleDbHelper.ExecuteDataTable(lstrQueryString);
            }

            catch (Exception ex)
            {
                Log.ErrorLog(System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex.Message, Log.LogType.Error);
            }
            return ldt;
        }
        /// <summary>
        /// A message without a user name is logged through EWSBO and still returned with Status 0.
        /// When ClientTime is present, it becomes the close time and the start time becomes now.
        /// Otherwise the close time is now and the start time is DateTime.MinValue.
        /// </summary>
        public static CCMMessage CreateCloseEntry(SerializeCCMAppTool xiAppToolObject)
        {
            CCMMessage loMessage = null;

            if (xiAppToolObject.UserName != null && xiAppToolObject.UserName.Length > 0)
            {
                DateTime ldtAppCLoseTime = DateTime.Now;
                DateTime ldtAppStartTime = DateTime.MinValue;

                if (xiAppToolObject.ClientTime != null && xiAppToolObject.ClientTime.Length > 0)
                {
                    ldtAppCLoseTime = StringUtils.ConvertToDateTime(xiAppToolObject.ClientTime);
                    ldtAppStartTime = DateTime.Now;
                }

                CProcessingStatus loStatus = new CProcessingStatus(CProcessingStatus.Status.Success);
                // When the cached PID is "5", the entry is recorded under the Admin name, which
                // must exist as an active user or nothing is written. When it is "10", the
                // message's own user name is used. For any other value no entry is written and the
                // status stays Success.
                if (StringUtils.objectToString(GaldaRio.Cache.GetFromCache("PID")) == "5")
                {
                    loStatus = CreateCloseEntry(ADMIN,
                                                xiAppToolObject.TerminalName,
                                                ldtAppCLoseTime,
                                                ldtAppStartTime,
                                                false);
                }
                else if (StringUtils.objectToString(GaldaRio.Cache.GetFromCache("PID")) == "10")
                {

                    loStatus = CreateCloseEntry(xiAppToolObject.UserName,
                                            xiAppToolObject.TerminalName,
                                            ldtAppCLoseTime,
                                            ldtAppStartTime,
                                            false);
                }

                // Only a Failure status replaces the reply with an error message. The no-user case
                // returns Success and so still gets the normal reply.
                if (loStatus.ProcessingStatus == CProcessingStatus.Status.Failure)
                {
                    return new SerializeCCMError();
                }
            }
            else
            {
                EWSBO.SaveError("UserName is blank in EXITCLIENT message", "ProcessCloseCafeClient: " + xiAppToolObject.TerminalName, "CCMBusiness");
            }


            // Execution reaches this point with loMessage still null, so the incoming object
            // itself is returned with Status set to 0.
            if (loMessage == null)
            {
                loMessage = xiAppToolObject;
                loMessage.Status = 0;
            }
            return loMessage;
        }

        /// <summary>
        /// Counts the open rows first and runs the update only when at least one exists.
        /// </summary>
        public static void SetStartTime(string xiTerminalName)
        {
            string lstrCondition = String.Format(QUERY_TERMINALNAME_AND_STARTTIME_ISNULL,
                                                    CDBUtils.convertTextToDBString(xiTerminalName));

            Int32 lintCount = GetCount(lstrCondition);

            if (lintCount > 0)
            {
                UpdateStartTime(xiTerminalName);
            }
        }
    }
}

/*
 * Manages the blocked-URL list and a downloaded URL whitelist, and pushes a combined "URLBLOCKING"
 * message to client terminals. Edits come in as a DataTable whose Status column marks each row for
 * deletion or insertion; SaveURLList applies every deletion before any insertion. The whitelist is
 * fetched from a remote service on a background thread, replaces the stored list, and records the
 * refresh in an INI file. Sending also runs on a background thread: when the EnableUrlBlocking
 * setting is on, it reads both lists, drops complete-site entries covered by the whitelist, and
 * sends the result to one terminal or broadcasts it to all.
 */
namespace CCMBusiness
{
	using System;
	using System.Threading;
	using System.Data;
	using System.Reflection;


	using GaldaRio;
	using CCMEntities;
	using CCMDAL;
	using GaldaRio.DataType;
	using CCMService;
	using CCMService.ValueTypeClasses;
	using CCMBusiness.IniFile;

	public static class URLBlockingBO
	{
		#region ENUM
		/// <summary>
		/// The numeric values match URLBlockingTypeId in the table, and the send thread casts them
		/// to int to build its filter conditions.
		/// </summary>
		public enum URLBlockingType
		{
			PAGE=1, COMPLETESITE=2
		}
        #endregion

		#region URLBlockingList
		public const string TableName = "tURLBlockingList";

		public const string Column_UrlBlockingListId = "URLBlockingListId";
		public const string Column_Url = "URL";
		public const string Column_UrlType = "URLBlockingTypeId";
		public const string Column_Active = "Active";
		public const string Column_SubmitDt = "SubmitDt";
		/// <summary>
		/// Column of the edited DataTable, not of the stored table, holding DELETE_CHAR or
		/// INSERT_CHAR to mark the change to apply to that row.
		/// </summary>
		public const string Column_TempStatus = "Status";

		public const string TableName_Lookup = "tURLBlockingType";
		public const string Column_LookUp_URLBlockingTypeId = "URLBlockingTypeId";
		public const string Column_URLBlockingType = "URLBlockingType";
		#endregion

		#region URLWhiteList
		public const string TableName_URLWhiteList = "tURLWhiteList";

		public const string Column_URLWhiteListId = "URLWhiteListId";
		public const string Column_URLWhiteListCompanyDomain = "WhiteListCompanyDomain";
		public const string Column_URLWhiteListOtherDomain = "WhiteListOtherDomain";
		#endregion

		public const string CompleteSiteString = "Complete Site";

		private const string TRUE = "true";
		private const string httpAndWWW = "http://www.";
		private const string WHITELIST = "Whitelist";
		private const string WHITELISTVALUE = "WhiteListDate";
		/// <summary>
		/// Day, abbreviated month name and four-digit year, used for the whitelist refresh value
		/// written to the INI file.
		/// </summary>
		private const string DATEFORMAT = "dd/MMM/yyyy";

		private const char DELETE_CHAR = 'D';
		private const char INSERT_CHAR = 'A';

		#region Clear
		public static void clear(URLBlockingEntity xiURLBlockingEntity)
		{
			initialization(xiURLBlockingEntity);
		}

		/// <summary>
		/// Resets the entity to the sentinel values used for unset fields; Active is reset to true,
		/// not false.
		/// </summary>
		private static void initialization(URLBlockingEntity xiURLBlockingEntity)
		{
			xiURLBlockingEntity.URLBlockingListId = int.MinValue;
			xiURLBlockingEntity.URL = string.Empty;
			xiURLBlockingEntity.URLBlockingTypeId = int.MinValue;
			xiURLBlockingEntity.Active = true;
			xiURLBlockingEntity.SubmitDt = DateTime.MinValue;

        }
        #endregion

        #region SendUrlBlockingListToClients
        public static void SendUrlBlockingListToClients(String xiTerminalName)
		{
			// Runs on a background thread so the caller returns at once; as a background thread it
			// does not keep the process alive at exit.
			new Thread(() => SendUrlBlockingListToClientsThread(xiTerminalName)) { IsBackground = true }.Start();
		}
        #endregion

        #region Insert
        public static CProcessingStatus insert(URLBlockingEntity xiURLBlockingEntity)
		{
			return URLBlockingDAL.Insert(xiURLBlockingEntity);
        }
        #endregion

        #region Delete
        /// <summary>
        /// The condition goes to the DAL as given; SaveURLList passes string.Empty to remove every
        /// row.
        /// </summary>
        public static CProcessingStatus delete(string xiCondition)
		{
			return URLBlockingDAL.Delete(xiCondition);
        }
        #endregion

        #region GetExactUrls
        /// <summary>
        /// Builds one SerializeExactUrl per row, in row order, from the URL column. Null input
        /// gives null; if an exception is thrown it is logged and the array built so far, or null,
        /// is returned.
        /// </summary>
        private static CCMCommunication.SerializeClass.SerializeUrlBlocking.SerializeExactUrl[] GetExactUrls(DataRow[] xiDataRowUrls)
		{
			CCMCommunication.SerializeClass.SerializeUrlBlocking.SerializeExactUrl[] serializeReturnUrls = null;
			try
			{
				if (xiDataRowUrls != null)
				{
                    serializeReturnUrls = new CCMCommunication.SerializeClass.SerializeUrlBlocking.SerializeExactUrl[xiDataRowUrls.Length];
					for (int i = 0; i < xiDataRowUrls.Length; i++)
					{
                        CCMCommunication.SerializeClass.SerializeUrlBlocking.SerializeExactUrl objExactUrl = new CCMCommunication.SerializeClass.SerializeUrlBlocking.SerializeExactUrl();
                        objExactUrl.Url = StringUtils.objectToString(xiDataRowUrls[i][Column_Url]);
						serializeReturnUrls.SetValue(objExactUrl, i);
					}
				}
			}
			catch (Exception ex)
			{
				GaldaRio.Log.ErrorLog(MethodInfo.GetCurrentMethod().ReflectedType.Name, MethodInfo.GetCurrentMethod().Name, ex.Message);
			}
			return serializeReturnUrls;
        }
        #endregion

        #region GetPartialUrls
        /// <summary>
        /// Same as GetExactUrls but builds SerializePartialUrl entries, which carry complete-site
        /// entries.
        /// </summary>
        private static CCMCommunication.SerializeClass.SerializeUrlBlocking.SerializePartialUrl[] GetPartialUrls(DataRow[] xiDataRowUrls)
		{
            CCMCommunication.SerializeClass.SerializeUrlBlocking.SerializePartialUrl[] serializeReturnUrls = null;
			try
			{
				if (xiDataRowUrls != null)
				{
                    serializeReturnUrls = new CCMCommunication.SerializeClass.SerializeUrlBlocking.SerializePartialUrl[xiDataRowUrls.Length];
					for (int i = 0; i < xiDataRowUrls.Length; i++)
					{
                        CCMCommunication.SerializeClass.SerializeUrlBlocking.SerializePartialUrl objPartialUrl = new CCMCommunication.SerializeClass.SerializeUrlBlocking.SerializePartialUrl();
                        objPartialUrl.Url = StringUtils.objectToString(xiDataRowUrls[i][Column_Url]);
						serializeReturnUrls.SetValue(objPartialUrl, i);
					}
				}
			}
			catch (Exception ex)
			{
				GaldaRio.Log.ErrorLog(MethodInfo.GetCurrentMethod().ReflectedType.Name, MethodInfo.GetCurrentMethod().Name, ex.Message);
			}
			return serializeReturnUrls;
        }
        #endregion

        #region PopulateUrls
        public static DataTable PopulateUrls()
		{
			DataTable URLList = null;
			// The status is ignored, so the caller gets null whenever the DAL leaves the table
			// unset.
			CProcessingStatus status = URLBlockingDAL.SelectEntities(string.Empty, out URLList);
			return URLList;
        }
        #endregion

        #region SaveURLList
        /// <summary>
        /// Returns false when an exception is thrown or a delete or insert does not succeed.
        /// Deletes run before inserts.
        /// </summary>
        public static bool SaveURLList(DataTable datatableURLs, bool IsRemoveAll)
		{
			bool blnRetResult = true;
			try
			{
				if (IsRemoveAll)
				{
					if (delete(string.Empty).ProcessingStatus != CProcessingStatus.Status.SUCCESS)
						blnRetResult = false;
				}
				else
				{
					// Filter is "Status = 'D'". If datatableURLs is null here, the exception is
					// caught and the method returns false.
					DataRow[] drURLTopDelete = datatableURLs.Select(string.Format("{0} = '{1}'", Column_TempStatus, DELETE_CHAR));
					if (drURLTopDelete != null && drURLTopDelete.Length > 0)
					{
						foreach (DataRow dr in drURLTopDelete)
						{
							// Deletes by primary key one row at a time, for example
							// "URLBlockingListId = 12"; a failed delete sets the result to false
							// but the loop continues.
							string condition = string.Format("{0} = {1}", Column_UrlBlockingListId, StringUtils.ObjectToInteger(dr[Column_UrlBlockingListId]));
							if (delete(condition).ProcessingStatus != CProcessingStatus.Status.SUCCESS)
								blnRetResult = false;
						}
					}
				}
				// Inserts run after deletes even when IsRemoveAll is true, so a table can clear
				// the stored list and then re-add the rows marked 'A'.
				if (datatableURLs != null)
				{
					if (datatableURLs.Rows.Count > 0)
					{
						// Insert URLs
						DataRow[] drURLTopAdd = datatableURLs.Select(string.Format("{0} = '{1}'", Column_TempStatus, INSERT_CHAR));
						if (drURLTopAdd != null && drURLTopAdd.Length > 0)
						{
							foreach (DataRow dr in drURLTopAdd)
							{
								// Only URL, type and Active are taken from the row; a failed
								// insert marks the result false without stopping the remaining
								// inserts.
								URLBlockingEntity entity = new URLBlockingEntity
								{
									URL = StringUtils.objectToString(dr[Column_Url]),
									URLBlockingTypeId = StringUtils.ObjectToInteger(dr["URLBlockingTypeId"]),
									Active = true
								};
								if (insert(entity).ProcessingStatus != CProcessingStatus.Status.SUCCESS)
									blnRetResult = false;
							}
						}
					}
				}
			}
			catch (Exception ex)
			{
				blnRetResult = false;
				GaldaRio.Log.ErrorLog(MethodInfo.GetCurrentMethod().ReflectedType.Name, MethodInfo.GetCurrentMethod().Name, ex.Message);
			}
			return blnRetResult;
        }
        #endregion
        #region SelectURLWhiteListEntities
        public static CProcessingStatus selectURLWhiteListEntities(string xiCondition, out DataSet xodsResult, params string[] xiColumnNames)
		{
			return URLBlockingDAL.SelectURLWhiteListEntities(xiCondition, out xodsResult, xiColumnNames);
        }
        #endregion

        #region SaveURLWhiteListThread
        /// <summary>
        /// Starts the whitelist refresh on a background thread; nothing is returned, and errors
        /// only reach the log.
        /// </summary>
        public static void SaveURLWhiteListThread()
		{
			new Thread(() => SaveURLWhiteListThreadMonitor()) { IsBackground = true }.Start();
		}
        #endregion

        #region SaveURLWhiteListThreadMonitor
        private static void SaveURLWhiteListThreadMonitor()
		{
			string message = string.Empty;
			DataTable whiteListUrls=null;
			
			CProcessingStatus status = new CProcessingStatus(CProcessingStatus.Status.SUCCESS);

			try
			{
                // All request parameters come from ApplicationSettingBO.
                UrlWhiteListParameters urlWhiteListParameters = new UrlWhiteListParameters
                {
                    CafeCode = ApplicationSettingBO.CafeCode,
                    CafeKey = ApplicationSettingBO.CafeKey,
                    CityID = ApplicationSettingBO.CityID,
                    PID = ApplicationSettingBO.PID,
                    ServerID = ApplicationSettingBO.ServerID,
                    CountryID = ApplicationSettingBO.CountryID
                };
                status = CCMService.RealTimeRequest.UrlWhiteListService.GetUrlWhiteList(urlWhiteListParameters, out message, out whiteListUrls);
				if(status.ProcessingStatus == CProcessingStatus.Status.SUCCESS)
				{
					if (whiteListUrls != null)
					{
						// Delete All
						status = URLBlockingDAL.DeleteWhiteList(null);
						if (status.ProcessingStatus == CProcessingStatus.Status.SUCCESS)
						{
							foreach (DataRow dr in whiteListUrls.Rows)
							{
								URLBlockingEntity entity = new URLBlockingEntity
								{
									WhiteListCompanyDomain = StringUtils.objectToString(dr[Column_URLWhiteListCompanyDomain]),
									WhiteListOtherDomain = StringUtils.objectToString(dr[Column_URLWhiteListOtherDomain]),
									Active = true,
									SubmitDt = DateTime.Now
								};
								// Insert results are not checked; the INI date below is written
								// even if some inserts fail.
								URLBlockingDAL.InsertWhiteList(entity);
							}

							IniFileBO objIniFileBO = new IniFileBO();

							// Written only when the delete succeeded, recording when the whitelist
							// was last replaced.
							objIniFileBO.IniWriteValue(WHITELIST, WHITELISTVALUE, DateTime.Now.ToString(DATEFORMAT));
						}
					}
				}
			}
			catch (Exception ex)
			{
				status.ProcessingStatus = CProcessingStatus.Status.FAILURE;
				GaldaRio.Log.ErrorLog(MethodInfo.GetCurrentMethod().ReflectedType.Name, MethodInfo.GetCurrentMethod().Name, ex.Message);
			}
        }
        #endregion
        #region SendUrlBlockingListToClientsThread
        /// <summary>
        /// Builds and sends the message; it runs on the thread started by
        /// SendUrlBlockingListToClients.
        /// </summary>
        private static void SendUrlBlockingListToClientsThread(String xiTerminalName)
		{
			CCMCommunication.SerializeClass.SerializeUrlBlocking serializeUrlBlocking = new CCMCommunication.SerializeClass.SerializeUrlBlocking();

			// Case-insensitive comparison with "true"; any other value, including a missing
			// setting, sends empty exact, partial and white URL arrays.
			if (string.Compare(AdditionalSettingBO.GetAdditionalSettingValue("EnableUrlBlocking"), TRUE, true) == 0)
			{
				DataTable URLList = null;
				URLBlockingDAL.SelectEntities(string.Empty, out URLList);
				DataSet UrlWhiteListDataSet;
				URLBlockingDAL.SelectURLWhiteListEntities(string.Empty, out UrlWhiteListDataSet, Column_URLWhiteListOtherDomain);

				if (URLList != null)
				{
					// Selects page entries ("URLBlockingTypeId = 1"), which are sent as exact URLs
					// without whitelist filtering.
					string condition = string.Format("{0} = {1}", URLBlockingBO.Column_UrlType, (int)URLBlockingType.PAGE);

					DataRow[] drPageType = URLList.Select(condition);
					CCMCommunication.SerializeClass.SerializeUrlBlocking.SerializeExactUrl[] ExactUrls = GetExactUrls(drPageType);

					string strCondition = string.Format("{0} = {1}", URLBlockingBO.Column_UrlType, (int)URLBlockingType.COMPLETESITE);

					DataRow[] drSiteType = URLList.Select(strCondition);
					CCMCommunication.SerializeClass.SerializeUrlBlocking.SerializePartialUrl[] PartialUrls = null;

					// Clone copies the schema only, so FilteredURLList starts empty and receives
					// just the complete-site rows that pass the whitelist check.
					DataTable FilteredURLList = URLList.Clone();

					// If the whitelist dataset is null, PartialUrls stays null and no
					// complete-site URLs are sent.
					if (drSiteType!=null && UrlWhiteListDataSet!=null&& UrlWhiteListDataSet.Tables[0]!=null)
					{
						foreach (DataRow dr in drSiteType)
						{
							bool bAdd = true;
							string url = StringUtils.objectToString(dr[Column_Url]);
							// A complete-site URL is dropped when it contains any whitelist
							// domain, ignoring case; for example "sub.example.com" contains
							// "example.com" and is left out.
							foreach (DataRow dr1 in UrlWhiteListDataSet.Tables[0].Rows)
							{
								string urlWhiteList = StringUtils.objectToString(dr1[Column_URLWhiteListOtherDomain]);
								string urlWhiteListReplaced = urlWhiteList.Replace(httpAndWWW, string.Empty);

								// Empty domains are skipped because every string contains the
								// empty string, which would drop every complete-site URL.
								if (!string.IsNullOrEmpty(urlWhiteListReplaced))
								{
									if (url.ToUpper().Contains(urlWhiteListReplaced.ToUpper()))
									{
										bAdd = false;
										break;
									}
								}
							}
							if (bAdd)
							{
								FilteredURLList.ImportRow(dr);
							}
						}
						PartialUrls = GetPartialUrls(FilteredURLList.Select());
					}
					// If URLList is null, none of the URL arrays are assigned before sending.
					serializeUrlBlocking.ExactUrls = ExactUrls;
					serializeUrlBlocking.PartialUrls = PartialUrls;
				}
			}
			else
			{
				serializeUrlBlocking.ExactUrls = new CCMCommunication.SerializeClass.SerializeUrlBlocking.SerializeExactUrl[0];
				serializeUrlBlocking.PartialUrls = new CCMCommunication.SerializeClass.SerializeUrlBlocking.SerializePartialUrl[0];
                serializeUrlBlocking.WhiteUrls = new CCMCommunication.SerializeClass.SerializeUrlBlocking.SerializeWhiteUrl[0];
			}
			serializeUrlBlocking.Command = "URLBLOCKING";
			CCMCommunication.CommunicationProcessing communicationProcessing = CCMCommunication.CommunicationProcessing.GetObject();

			//Send UrlList to all Clients
			if (string.IsNullOrEmpty(xiTerminalName))
				communicationProcessing.BroadcastUsingTCP(serializeUrlBlocking);
			else
			{
				// Send UrlList to specified TerminalName

				serializeUrlBlocking.TerminalName = xiTerminalName;
				communicationProcessing.SendSerializeObjectToClient(serializeUrlBlocking, xiTerminalName);
			}
        }
        #endregion
    }
}

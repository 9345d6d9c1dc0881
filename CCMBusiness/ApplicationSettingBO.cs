/*
 * Holds the cafe's application settings in static fields, and reads and writes them as name/value
 * rows of tApplicationSetting through ApplicationSettingsDAL. GetCafeInformation fetches a fixed
 * set of named rows in one query, copies each value into its matching static field, then derives
 * isIndia from CountryID. The CountryID and CountryName setters also push their value into the
 * services configuration. AddApplicationSettingsInDataBase inserts a setting when no row has its
 * name and otherwise updates its value, then runs the scheduled backup check;
 * SetApplicationSetting reaches that path too. Other members count and delete rows, read single
 * values, broadcast a data-sync command over TCP on a background thread, turn version strings into
 * integers and build a service list.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;
using System.Reflection;
using System.Text;
using GaldaRio;
using GaldaRio.Data;
using System.Threading;
using GaldaRio.DataType;
using CCMEntities;
using CCMCommunication;
using CCMCommunication.SerializeClass;
using CCMService.LiveServer;
using CCMService.ValueTypeClasses;
using CCMBusiness.DatabaseBackup;
using CCMDAL;

namespace CCMBusiness
{
    /// <summary>
    /// Every member is static, so the cached values are shared by all callers in the process and
    /// stay until something reassigns them, for example GetCafeInformation.
    /// </summary>
    public static class ApplicationSettingBO
    {
        /// <summary>
        /// CafeCode, CafeKey and the other cached strings start empty and are filled by
        /// GetCafeInformation from rows with the matching names.
        /// </summary>
        public static string CafeCode = string.Empty;
        public static string CafeKey = string.Empty;
        /// <summary>
        /// CafeName is loaded from the CyberCafeName row, not from the CafeName name held in
        /// CafeNameKey.
        /// </summary>
        public static string CafeName = string.Empty;
        /// <summary>
        /// The INI path is not stored here; both get and set forward to
        /// IniFile.IniFileBO.InIFilePath.
        /// </summary>
        public static string IniFilePath { get { return IniFile.IniFileBO.InIFilePath; } set { IniFile.IniFileBO.InIFilePath = value; } }
        /// <summary>
        /// AutoLogin, AutoCloseSession and DoNotBlinkCCMServerAtTaskbarCheck are filled by
        /// GetAutoFeatureInformation, one database lookup each.
        /// </summary>
        public static bool AutoLogin = false;
        public static bool AutoCloseSession = false;
        public static bool SetSessionTimeCheck = false;
        public static bool DoNotBlinkCCMServerAtTaskbarCheck = false;
        /// <summary>
        /// The string constants below are the SettingName values stored in tApplicationSetting
        /// rows; changing one changes which row is read or written.
        /// </summary>
        public const string CountryNameKey = "CountryName";
        public const string DBVersionKey = "DB Version";
        public const string ProductNameString = "ProductName";
        public const string ProductIDString = "PID";
        public const string ServerURLKey = "ServerLiveURL";
        public const string ClientURLKey = "ClientLiveURL";
        /// <summary>
        /// ServicesFlagKey is private, so in this class only GetCafeInformation reads that row.
        /// </summary>
        private const string ServicesFlagKey = "ServicesFlag";
        public const string CafeAddressKey = "CafeAddress";
        public const string CountryIDKey = "CountryID";
        public const string CafeCodeKey = "CafeCode";
        public const string CyberCafeNameKey = "CyberCafeName";
        public const string CafeKeyKey = "CafeKey";
        public const string CityIDKey = "CityID";
        public const string ServerIDKey = "ServerID";
        public const string TEMPCAFECODEKEY = "TempCafeCode";
        public const string WIZARDSATUSKEY = "WizardStatus";
        public const string SHOWCAFECONFIGKEY = "ShowCafeConfig";
        public const string ISTEMPCAFECODEKEY = "IsTempCafeCode";
        public const string OWNERNAMEKEY = "OwnerName";
        public const string OWNEREMAILIDKEY = "OwnerEmailID";
        public const string OWNERMOBILENUMBER = "OwnerMobileNumber";
        public const string SYNSTATUSCOMPLETE = "isSynStatusComplete";
        public const string UPDATECAFEDETAILKEY = "UpdateCafeDetail";
        /// <summary>
        /// Table and column names used to build SQL text; the value column is named KeyValue, not
        /// SettingValue.
        /// </summary>
        public const string TableName = "tApplicationSetting";
        public const string Column_ApplicationSettingId = "ApplicationSettingId";
        public const string Column_SettingName = "SettingName";
        public const string Column_SettingValue = "KeyValue";
        public const string Column_Active = "Active";
        public const string Column_SubmitDate = "SubmitDt";
        public const string TableName_tRelease = "tRelease";
        public const string Column_ReleaseId = "ReleaseId";
        public const string Column_UserId = "UserId";
        public const string AutoLoginSettingName = "AutoLogin";
        public const string AutoCloseSessionSettingName = "AutoCloseSession";
        public const string SetSessionTime = "SetSessionTimeEnable";
        public const string DoNotBlinkCCMServerAtTaskbarSettingName = "DoNotBlinkCCMServerAtTaskbar";
        public const string DisplayVersionKey = "Display Version";
        public static string CafeAddress = string.Empty;
        public static string ServerID = string.Empty;
        public static string CityID = string.Empty;
        public static string PID = string.Empty;
        private static string countryID = string.Empty;
        /// <summary>
        /// Setting CountryID also copies the value into
        /// CCMService.Service.ServicesConfiguration.CountryID, so both hold the same value as long
        /// as assignments go through this property.
        /// </summary>
        public static string CountryID
        {
            get
            {
                return countryID;
            }
            set
            {
                countryID = value;
                CCMService.Service.ServicesConfiguration.CountryID = countryID;
            }
        }
        private static string countryName = string.Empty;
        /// <summary>
        /// Works the same way as CountryID: each assignment also updates
        /// ServicesConfiguration.CountryName.
        /// </summary>
        public static string CountryName
        {
            get
            {
                return countryName;
            }
            set
            {
                countryName = value;
                CCMService.Service.ServicesConfiguration.CountryName = countryName;
            }
        }
        public static string ServerURL = string.Empty;
        public static string ClientURL = string.Empty;
        /// <summary>
        /// ServicesFlag holds the integer parsed from the ServicesFlag row, or 0 when that value is
        /// empty.
        /// </summary>
        public static int ServicesFlag = 0;
        /// <summary>
        /// isIndia is recomputed at the end of every GetCafeInformation call, even when no rows
        /// come back.
        /// </summary>
        public static bool isIndia = false;
        public static string ServerVersion = string.Empty;
        public static string ProductName = string.Empty;
        public static bool ShowCafeConfig = false;
        public static bool IsTempCafe = false;
        public static string TempCafeCode = string.Empty;
        /// <summary>
        /// ServerVersionString holds the same text as the DBVersionKey constant, but as a writable
        /// static field.
        /// </summary>
        public static string ServerVersionString = "DB Version";
        public static string CafeNameKey = "CafeName";
        /// <summary>
        /// Inserts new record in tApplicationSetting with the specified values.
        /// </summary>
        /// <param name="xiApplicationSetting">A CApplicationSettingEntity object with one or more values set.</param>
        /// <returns>True if query succeeds.</returns>
        public static CProcessingStatus insert(ApplicationSettingEntity xiApplicationSetting)
        {
            // SubmitDt is always the current time, whatever the entity carries; Active is written
            // with its default ToString, giving True or False in the SQL text; text values pass
            // through convertTextToDBString.
            string sqlQuery = string.Format(
                " INSERT INTO {0}({1},{2},{3},{4})VALUES({5},{6},{7},{8})",
                ApplicationSettingBO.TableName,
                ApplicationSettingBO.Column_SettingName,
                ApplicationSettingBO.Column_SettingValue,
                ApplicationSettingBO.Column_Active,
                ApplicationSettingBO.Column_SubmitDate,
                CDBUtils.convertTextToDBString(xiApplicationSetting.SettingName),
                CDBUtils.convertTextToDBString(xiApplicationSetting.SettingValue),
                (xiApplicationSetting.Active),
                CDBUtils.convertDateToDBString(DateTime.Now)
            );
            // Both the built text and the entity go to the DAL, which runs the insert and returns
            // its status.
            return ApplicationSettingsDAL.insert(sqlQuery, xiApplicationSetting);
        }

        public static void insertIntoRelease(ApplicationSettingEntity xiApplicationSetting)
        {
            // Adds one tRelease row holding only the user id, which is formatted straight into the
            // SQL text.
            string sqlQueryForRelease = string.Format(
                "INSERT INTO {0}(UserId)VALUES({1})",
                    ApplicationSettingBO.TableName_tRelease,
                    xiApplicationSetting.UserId);
            ApplicationSettingsDAL.insert(sqlQueryForRelease, xiApplicationSetting);
        }

        /// <summary>
        /// Updates tApplicationSetting records based on the specified values in object.
        /// </summary>
        /// <param name="xiApplicationSetting">The CApplicationSettingEntity that needs to be updated with the updated value</param>
        /// <param name="xiCondition">SQL where condition for updation</param>
        /// <param name="xiColumnsToUpdate">The columns for which update is required</param>
        /// <returns>True if update is successful.</returns>
        public static CProcessingStatus update(ApplicationSettingEntity xiApplicationSetting, string xiCondition, params string[] xiColumnsToUpdate)
        {
            // Only the columns named in xiColumnsToUpdate are written, on rows matching
            // xiCondition; AddApplicationSettingsInDataBase passes just the value column.
            return ApplicationSettingsDAL.update(xiApplicationSetting, xiCondition, xiColumnsToUpdate);
        }

        /// <summary>
        /// Deletes tApplicationSetting records based on the condition specified.
        /// </summary>
        /// <param name="xiCondition">SQL where condition for deletion.</param>
        /// <returns>True if query succeeds.</returns>
        public static CProcessingStatus delete(string xiCondition)
        {
            return CCMDAL.ApplicationSettingsDAL.delete(xiCondition);
        }

        /// <summary>
        /// Get a count of tRelease records for the specified user
        /// </summary>
        /// <returns>Count.</returns>
        public static int getCountForReleaseTable(int xiuserid)
        {
            // Counts tRelease rows for one user id; the DAL builds the query.
            return ApplicationSettingsDAL.getCountForReleaseTable(xiuserid);
        }

        /// <summary>
        /// Get a count of tApplicationSetting records based on the condition specified
        /// </summary>
        /// <param name="xiCondition">SQL where condition.</param>
        /// <returns>Count.</returns>
        public static int getCount(string xiCondition)
        {
            // This overload gives only the count; the overload below also returns the query
            // status.
            return ApplicationSettingsDAL.getCount(xiCondition);
        }

        /// <summary>
        /// Get a count of tApplicationSetting records based on the condition specified
        /// </summary>
        /// <param name="xoCount">Count</param>
        /// <param name="xiCondition">SQL where condition.</param>
        /// <returns>True if query succeeds.</returns>
        public static CProcessingStatus getCount(string xiCondition, out int xoCount)
        {
            return CCMDAL.ApplicationSettingsDAL.getCount(xiCondition, out xoCount);
        }

        /// <summary>
        /// Retrieves tApplicationSetting records that satisfy the condition specified.
        /// Stores the values of retrieved records in the CApplicationSettingEntity object provided 
        /// which is of type CApplicationSettingEntity.
        /// </summary>
        /// <returns>True if query succeeds.</returns>
        public static CProcessingStatus selectEntity(string xiCondition, ApplicationSettingEntity xiApplicationSetting)
        {
            // The entity is reset first, so any field the DAL does not fill keeps the markers set
            // in initialization rather than older values; GetApplicationSettingsValue relies on
            // the id marker.
            initialization(xiApplicationSetting);
            return ApplicationSettingsDAL.selectEntity(xiCondition, xiApplicationSetting);
        }
        /// <summary>
        /// Retrieves tApplicationSetting records that satisfy the condition specified and returns a DataTable containing 
        /// values of records retrieved.
        /// </summary>
        /// <param name="xiCondition">SQL where condition</param>
        /// <param name="xodtResult">The DataTable containg values of records retrieved</param>
        /// <param name="xiColumnNames">List of columns to be retrieved.</param>
        /// <returns>True if query succeeds</returns>
        public static CProcessingStatus selectEntities(string xiCondition, out DataTable xodtResult, params string[] xiColumnNames)
        {
            // xiColumnNames chooses the returned columns; GetCafeInformation asks only for
            // SettingName and KeyValue.
            return ApplicationSettingsDAL.selectEntities(xiCondition, out xodtResult, xiColumnNames);
        }
        /// <summary>
        /// To initialize all the properties of CApplicationSettingEntity object
        /// </summary>
        /// <param name="xiApplicationSetting">The CApplicationSettingEntity object to be initialized.</param>
        private static void initialization(ApplicationSettingEntity xiApplicationSetting)
        {
            // int.MinValue marks "no row loaded"; callers test the id with > 0 to tell a loaded
            // row from this marker.
            xiApplicationSetting.ApplicationSettingId = int.MinValue;
            xiApplicationSetting.SettingName = null;
            xiApplicationSetting.SettingValue = null;
            xiApplicationSetting.Active = true;
            xiApplicationSetting.SubmitDt = DateTime.MinValue;
        }
        /// <summary>
        /// Query As Per Condition
        /// </summary>
        /// <param name="sqlQuery">Query</param>
        /// <param name="condition">condition for query</param>
        /// <returns>string</returns>
        private static string QueryAsPerCondition(string sqlQuery, string condition)
        {
            // A null or empty condition returns the query unchanged; otherwise WHERE is appended,
            // e.g. "SELECT * FROM tApplicationSetting" with "Active=True" becomes "SELECT * FROM
            // tApplicationSetting WHERE Active=True".
            return string.IsNullOrEmpty(condition)
                ? sqlQuery
                : sqlQuery + " WHERE " + condition;
        }

        /// <summary>
        ///  To Get Cafe Settings Information
        /// </summary>
        public static void GetCafeInformation()
        {
            // Every name listed here has a matching case in the switch below; a name added here
            // without a case would be fetched and then ignored.
            string[] appSettingNames = new string[] {
                CyberCafeNameKey,CafeCodeKey,CafeKeyKey,CafeAddressKey
                ,CityIDKey,ServerIDKey,ProductIDString,CountryIDKey
                ,DBVersionKey,ProductNameString,ServerURLKey
                ,ClientURLKey,ServicesFlagKey,CountryNameKey,SHOWCAFECONFIGKEY
                ,TEMPCAFECODEKEY,ISTEMPCAFECODEKEY
            };

            // true is formatted by ToString, so this becomes "Active=True".
            string stringColumnName = Column_Active + "=" + true;
            // string.Join places the closing quote, OR and the next opening quote between names,
            // so names A and B give "(SettingName = 'A' OR SettingName = 'B')"; the outer
            // parentheses keep the OR list bound together after the AND.
            string settingNameCondition = "(" + Column_SettingName + " = '"
                + string.Join("' OR " + Column_SettingName + " = '", appSettingNames) + "')";
            DataTable resultTable = null;
 
            CProcessingStatus status = ApplicationSettingBO.selectEntities(
                stringColumnName + " AND " + settingNameCondition, out resultTable,
                Column_SettingName,Column_SettingValue);
            // With no rows, every cached field keeps its earlier value; only isIndia is recomputed
            // after the loop.
            if (null != resultTable && resultTable.Rows.Count > 0)
            {
                foreach (DataRow applicationSetting in resultTable.Rows)
                {
                    // Rows are matched by setting name; if two active rows share a name, the later
                    // one in the result overwrites the earlier.
                    switch (StringUtils.objectToString(applicationSetting[Column_SettingName]))
                    {
                        case CyberCafeNameKey:
                            CafeName = StringUtils.objectToString(applicationSetting[Column_SettingValue]);
                            break;
                        case CafeCodeKey:
                            CafeCode = StringUtils.objectToString(applicationSetting[Column_SettingValue]);
                            break;
                        case CafeKeyKey:
                            CafeKey = StringUtils.objectToString(applicationSetting[Column_SettingValue]);
                            break;
                        case CafeAddressKey:
                            CafeAddress = StringUtils.objectToString(applicationSetting[Column_SettingValue]);
                            break;
                        case CityIDKey:
                            CityID = StringUtils.objectToString(applicationSetting[Column_SettingValue]);
                            break;
                        case ServerIDKey:
                            ServerID = StringUtils.objectToString(applicationSetting[Column_SettingValue]);
                            break;
                        case ProductIDString:
                            PID = StringUtils.objectToString(applicationSetting[Column_SettingValue]);
                            break;
                        case CountryIDKey:
                            // Assigning through the CountryID property also updates
                            // ServicesConfiguration.CountryID.
                            CountryID = StringUtils.objectToString(applicationSetting[Column_SettingValue]);
                            break;
                        case CountryNameKey:
                            // Assigning through the CountryName property also updates
                            // ServicesConfiguration.CountryName.
                            CountryName = StringUtils.objectToString(applicationSetting[Column_SettingValue]);
                            break;
                        case DBVersionKey:
                            ServerVersion = StringUtils.objectToString(applicationSetting[Column_SettingValue]);
                            break;
                        case ProductNameString:
                            ProductName = StringUtils.objectToString(applicationSetting[Column_SettingValue]);
                            break;
                        case ServerURLKey:
                            ServerURL = StringUtils.objectToString(applicationSetting[Column_SettingValue]);
                            break;
                        case ClientURLKey:
                            ClientURL = StringUtils.objectToString(applicationSetting[Column_SettingValue]);
                            break;
                        case ServicesFlagKey:
                            string servicesFlag = StringUtils.objectToString(applicationSetting[Column_SettingValue]);
                            // An empty value gives 0; a non-numeric value makes Convert.ToInt32
                            // throw out of this method, leaving later rows unprocessed.
                            ServicesFlag = string.IsNullOrEmpty(servicesFlag) ? 0 : Convert.ToInt32(servicesFlag);
                            break;
                        case SHOWCAFECONFIGKEY:
                            string _showCafeConfig = StringUtils.objectToString(applicationSetting[Column_SettingValue]);
                            // Only the exact text "1" turns ShowCafeConfig on; "True", "true" or
                            // an empty value leave it false.
                            ShowCafeConfig = !string.IsNullOrEmpty(_showCafeConfig) && _showCafeConfig == "1" ? true : false;
                            break;
                        case TEMPCAFECODEKEY:
                            TempCafeCode = StringUtils.objectToString(applicationSetting[Column_SettingValue]);
                            break;
                        case ISTEMPCAFECODEKEY:
                            // IsTempCafe is converted by StringUtils.ObjectToBool, not by the "1"
                            // test used for ShowCafeConfig.
                            IsTempCafe = StringUtils.ObjectToBool(applicationSetting[Column_SettingValue]);
                            break;
                    }
                }
            }
            // isIndia is true when CountryID is null or empty, or when its trimmed text is "107"
            // or "-1"; any other value, such as " 12 ", makes it false.
            if (string.IsNullOrEmpty(CountryID) || CountryID.Trim() == "107" || CountryID.Trim() == "-1") isIndia = true;
            else isIndia = false;
        }

        public static CProcessingStatus GetCafeNameAddressForInvoiceDetailReport(out DataTable dtCafeInformation)
        {
           // Delegates to the DAL, which holds the query and fills dtCafeInformation.
           return CCMDAL.ApplicationSettingsDAL.GetCafeNameAddressForInvoiceDetailReport(out dtCafeInformation);
        }

        public static void SynchronizeSettings()
        {
            // The lambda gets the current settings object from Server, sets its Command to the
            // DATASYNC name and broadcasts it over TCP through CommunicationProcessing.
            ThreadStart method = new ThreadStart(new MethodInvoker(() =>
            {
                SerializeSettings settings = Server.GetSettingObject();
                settings.Command = ServerCommands.DATASYNC.ToString();
                CommunicationProcessing message = CommunicationProcessing.GetObject();
                message.BroadcastUsingTCP(settings);
            }));
            Thread thrd = new Thread(method);
            // As a background thread it does not keep the process alive; the method returns right
            // after Start, with no result or error for the caller.
            thrd.IsBackground = true;
            thrd.Start();
        }

        public static CProcessingStatus GetNewInstallationInfo(out DataTable dtNewInstallation)
        {
            return ApplicationSettingsDAL.GetNewInstallationInfo(out dtNewInstallation);
        }
        /// <summary>
        /// Used to Add Application Settings In Data Base
        /// </summary>
        /// <param name="xiApplicationSettingObject"></param>
        /// <returns>Returns statuse</returns>
        public static CProcessingStatus AddApplicationSettingsInDataBase(ApplicationSettingEntity xiApplicationSettingObject)
        {
            // This Success value is always replaced by the result of the insert or update below.
            CProcessingStatus status = new CProcessingStatus(CProcessingStatus.Status.Success);

            string settingName = xiApplicationSettingObject.SettingName;

            // The condition matches by name only and ignores Active, so an inactive row with the
            // same name leads to an update, not a second insert.
            string countCondition =
                Column_SettingName + " = "
                + CDBUtils.convertTextToDBString(settingName);

            // Example: saving AutoLogin when no such row exists inserts it; saving it again
            // updates only its KeyValue, leaving Active and SubmitDt as stored.
            if (getCount(countCondition) == 0)
                status = ApplicationSettingBO.insert(xiApplicationSettingObject);
            else
                status = ApplicationSettingBO.update(xiApplicationSettingObject, countCondition, Column_SettingValue);

            // Scheduled database backup          
            if (status.ProcessingStatus == CProcessingStatus.Status.Success)
                DataBaseBackupBO.GetDataForScheduleBackup();

            // By now a successful insert or update has also run
            // DataBaseBackupBO.GetDataForScheduleBackup, whichever setting changed; a failed
            // status skips it and is returned as it is.
            return status;
        }
        /// <summary>
        /// Used to Get Application Settings Value
        /// </summary>
        /// <param name="xisettingName"></param>
        /// <returns>Returns setting value</returns>
        public static string GetApplicationSettingsValue(string xisettingName)
        {
            string AppSettingValue = string.Empty;

            try
            {
                // The name is quoted by convertTextToDBString before it goes into the condition.
                string condition =
                Column_SettingName + "=" +
                CDBUtils.convertTextToDBString(xisettingName);
                ApplicationSettingEntity lApplicationSetting = new ApplicationSettingEntity();
                // The status of selectEntity is ignored; the ApplicationSettingId test below
                // decides whether a row was found, using the int.MinValue marker set during the
                // reset.
                selectEntity(condition, lApplicationSetting);

                // A missing row, or any exception swallowed by the empty catch, returns
                // string.Empty.
                if (null != lApplicationSetting && lApplicationSetting.ApplicationSettingId > 0)
                {
                    AppSettingValue = lApplicationSetting.SettingValue;
                }
                lApplicationSetting = null;
            }
            catch { }

            return AppSettingValue;
        }

        public static CProcessingStatus GetClosedWindowInfo(out DataTable dtClosedWindow)
        {
            return ApplicationSettingsDAL.GetClosedWindowInfo(out dtClosedWindow);
        }

        public static void GetAutoFeatureInformation()
        {
            // Each setting is a separate database lookup; a missing one comes back as string.Empty
            // and is converted by StringUtils.ObjectToBool.
            AutoLogin = StringUtils.ObjectToBool(GetApplicationSettingsValue(AutoLoginSettingName));
            AutoCloseSession = StringUtils.ObjectToBool(GetApplicationSettingsValue(AutoCloseSessionSettingName));
            DoNotBlinkCCMServerAtTaskbarCheck = StringUtils.
                    ObjectToBool(GetApplicationSettingsValue(DoNotBlinkCCMServerAtTaskbarSettingName));
        }

        public static int ChangeVersionToNumber(string xiVersion)
        {
            int Version = 0;

            try
            {
                string version = xiVersion;
                // The trimmed version is split on dots; with one part, e.g. "12", the else branch
                // reads it as a plain integer, giving 12.
                string[] _split = xiVersion.Trim().Split('.');
                if (_split.Length > 1)
                {
                    // The first two parts are joined with the current culture's decimal separator
                    // and later parts are appended as further decimal digits: "3.2.5" becomes
                    // 3.25, which times 1000 gives 3250, the same as "3.25".
                    version = string.Format("{0}{1}{2}", _split[0], Thread.CurrentThread.CurrentCulture.NumberFormat.NumberDecimalSeparator, _split[1]);
                    for (int i = 2; i < _split.Length; i++)
                    {
                        version = version + _split[i];
                    }
                    // The cast to int drops any fraction, so digits past the third decimal place
                    // are lost, e.g. "1.2345" gives 1234.
                    Version = (int)(StringUtils.StringToDouble(version) * 1000);
                }
                else
                    Version = StringUtils.StringToInteger(version);
            }
            catch (Exception ex)
            {
                // Any exception, including a null xiVersion reaching Trim, is logged and 0 is
                // returned.
                Log.ErrorLog(MethodBase.GetCurrentMethod().ReflectedType.Name, MethodBase.GetCurrentMethod().Name, ex.Message, Log.LogType.Exception);
            }

            return Version;
        }

        public static void updateNewIntallationInfoToFalse()
        {
            CProcessingStatus status = new CProcessingStatus(CProcessingStatus.Status.Success);
            // Writes "False" (bool.ToString) into KeyValue of the NewInstallation row; it calls
            // the DAL update directly, so no row is inserted and no backup check runs.
            ApplicationSettingEntity applicationSetting = new ApplicationSettingEntity
            {
                SettingValue = false.ToString()
            };
            
            StringBuilder condition = new StringBuilder();
            // The condition is padded with a space on each side before being passed as the WHERE
            // text.
            condition.Append(" " + ApplicationSettingBO.Column_SettingName + " = " + CDBUtils.convertTextToDBString("NewInstallation") + " ");

            status = ApplicationSettingsDAL.update(applicationSetting, condition.ToString(), Column_SettingValue);
        }

        public static string ClickTrackingParameters()
        {
            string string_CallClickTracking = string.Empty;
            // The parameters come from the cached static fields, so they carry whatever
            // GetCafeInformation or other assignments last stored, and empty strings before any
            // load; the CustomersSync result is returned unchanged.
            string_CallClickTracking = CustomersSync.ClickTrackingParameters(new CommonParameter() { CafeCode = CafeCode, CafeKey = CafeKey, PID = PID, CityID = CityID, ServerID = ServerID, CountryID = CountryID, LanguageId = ZalrodexConstants.Language });
            return string_CallClickTracking;
        }

        public static bool SetApplicationSetting(string xiSettingName, string xiSettingValue)
        {
            // A null or empty value returns false before any database access.
            if (string.IsNullOrEmpty(xiSettingValue)) return false;
            // This uses the insert-or-update path, so a successful save also runs the scheduled
            // backup check; Active set here counts only when a new row is inserted, since an
            // update writes just the value column.
            CProcessingStatus lStatus = ApplicationSettingBO.AddApplicationSettingsInDataBase(
                new ApplicationSettingEntity()
                {
                    SettingName = xiSettingName,
                    SettingValue = xiSettingValue,
                    SubmitDt = DateTime.Now,
                    Active = true
                });

            if (lStatus.ProcessingStatus == CProcessingStatus.Status.Success)
                return true;
            else
                return false;
        }
        public static DataTable GetServiceList(string xiSelect, string xiAddNewService)
        {
            DataTable dt_product = null;
            try
            {
                // Builds "Active = True AND ItemTypeId = 2 ORDER BY ItemName ASC"; the ORDER BY
                // travels inside the condition text, so it has to stay last.
                string condition = string.Format("{0} = True AND {1} = {2} ORDER BY {3} ASC"
                                , Column_Active
                                , "ItemTypeId"
                                , 2
                                , "ItemName");
                CProcessingStatus status = ProductServicesBO.selectEntities(condition, out dt_product
                                            , "ItemName", "ItemId");
                // A non-success status discards the table, so the method returns null.
                if (status.ProcessingStatus != CProcessingStatus.Status.Success) dt_product = null;

                // The extra rows are written by column position, so they are added only when the
                // table has at least two columns.
                if (dt_product != null && dt_product.Columns != null && dt_product.Columns.Count >= 2)
                {
                    // A placeholder row with the xiSelect text and value "0" goes to index 0,
                    // ahead of the sorted items; its values are set after InsertAt through the
                    // same row reference.
                    DataRow row = dt_product.NewRow();
                    dt_product.Rows.InsertAt(row, 0);
                    row[0] = xiSelect;
                    row[1] = "0";

                    // A second row, the xiAddNewService text in angle brackets such as "<Add
                    // New>", is appended last, also with value "0", so the id alone does not tell
                    // the two extra rows apart.
                    row = dt_product.NewRow();
                    dt_product.Rows.InsertAt(row, dt_product.Rows.Count);
                    row[0] = string.Format("<{0}>", xiAddNewService);
                    row[1] = "0";
                }
            }
            catch (Exception ex)
            {
                // The exception is logged, and whatever dt_product holds at that point, possibly
                // null or partly filled, is returned.
                Log.ErrorLog(MethodBase.GetCurrentMethod().ReflectedType.Name, MethodBase.GetCurrentMethod().Name, ex.Message, Log.LogType.Exception);
            }
            return dt_product;
        }

        public static bool unRegisterCafe()
        {
            CProcessingStatus lStatus = new CProcessingStatus(CProcessingStatus.Status.Fail);
            try
            {
                // Rows whose names are not listed, such as ProductName, DB Version, ServicesFlag,
                // TempCafeCode or AutoLogin, are kept.
                string[] appSettingNames = new string[] {
                    CafeCodeKey,CafeKeyKey,CyberCafeNameKey,CafeAddressKey
                    ,ServerIDKey,CityIDKey,CountryIDKey,CountryNameKey,ServerURLKey,WIZARDSATUSKEY
                    ,ClientURLKey,ISTEMPCAFECODEKEY,SYNSTATUSCOMPLETE,SYNSTATUSCOMPLETE
                    ,UPDATECAFEDETAILKEY,OWNERNAMEKEY,OWNEREMAILIDKEY,OWNERMOBILENUMBER
                };
                // Builds "SettingName in ('CafeCode','CafeKey',...)": Join puts "','" between
                // names and the outer quotes close the first and last; a name listed twice only
                // repeats inside IN.
                string settingNameCondition = Column_SettingName + " in ('" + string.Join("','", appSettingNames) + "')";

                // Only database rows are deleted; static fields such as CafeCode keep their values
                // until reassigned.
                lStatus = delete(settingNameCondition);
            }
            catch (Exception ex)
            {
                Log.ErrorLog(MethodBase.GetCurrentMethod().ReflectedType.Name, MethodBase.GetCurrentMethod().Name, ex.Message, Log.LogType.Exception);
            }
            // lStatus starts as Fail, so an exception before or during the delete returns false;
            // otherwise the delete status decides.
            return (lStatus.ProcessingStatus == CProcessingStatus.Status.Success);
        }
    }
}

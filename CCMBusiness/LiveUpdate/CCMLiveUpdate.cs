/*
 * Sends the cafe's identity and version details to the live update service, hands back the update
 * URL and status values, and saves a changed service flag as an application setting. LiveUpdate
 * builds a LiveUpdateParmeter from its arguments plus the city and server IDs held by
 * ApplicationSettingBO, then calls LiveUpdateServices.LiveUpdate. On a successful response it
 * rewrites the ini log flags and passes the service flag to UpdateLiveUpdateValueInDB. That method
 * saves the flag through SaveConfigurationSettingValue before changing
 * ApplicationSettingBO.ServicesFlag and rechecking the service configuration.
 * UpdateVersionAfterLiveUpdate reports a database version through CustomersSync, the setting
 * readers return an empty string when their lookup throws, and the page getters pass straight
 * through to RealTimeSync.
 */
using System;
using GaldaRio;
using CCMService.LiveServer;
using CCMEntities;
using CCMService.ValueTypeClasses;
using CCMService.RealTimeRequest;
using CCMBusiness.IniFile;
using GaldaRio.DataType;


namespace CCMBusiness.LiveUpdate
{
    /// <summary>
    /// Talks to the live update service and stores the service settings it returns.
    /// </summary>
    public static class CCMLiveUpdate
    {
        #region Services live update Keys Names
        public const string ServerLiveURL = "ServerLiveURL";
        public const string ClientLiveURL = "ClientLiveURL";
        /// <summary>
        /// The value is "ServicesFlag", with an s; it is the setting name that
        /// UpdateLiveUpdateValueInDB saves the flag under.
        /// </summary>
        public const string ServiceFlag = "ServicesFlag";

        #endregion

        /// <summary>
        /// All out values are empty unless the call succeeds with a response. A thrown error
        /// becomes a Failure status, and xoStatus may already hold the service's text.
        /// </summary>
        public static CProcessingStatus LiveUpdate(string xiCafeCode, string xiCafeKey, string xiDBVersion, string xiDLLVersion, string xiPID, out string xoStatus, out string xoLiveUpdate, out string xoURLTrackingStatus, out string xoCafeRevenueStatus)
        {
            CProcessingStatus loStatus = new CProcessingStatus(CProcessingStatus.Status.Success);
            xoStatus = string.Empty;
            xoLiveUpdate = string.Empty;
            xoURLTrackingStatus = string.Empty;
            xoCafeRevenueStatus = string.Empty;

            try
            {

                LiveUpdateParmeter loParm = new LiveUpdateParmeter();
                loParm.CafeCode = xiCafeCode;
                loParm.CafeKey = xiCafeKey;
                loParm.PID = xiPID;
                // CityID and ServerID come from ApplicationSettingBO, not from the caller, so both
                // calls in this class report the same city and server.
                loParm.CityID = ApplicationSettingBO.CityID;
                loParm.ServerID = ApplicationSettingBO.ServerID;
                loParm.DLLVersion = xiDLLVersion;
                loParm.DBVersion = xiDBVersion;

                LiveUpdateResponse loResponse = null;

                // The service fills xoStatus directly. A non-Success status, a null status or a
                // null response leaves the other out values empty and skips both the ini and the
                // database writes.
                loStatus = LiveUpdateServices.LiveUpdate(loParm, out xoStatus, out loResponse);

                if (loStatus != null && loStatus.ProcessingStatus == CProcessingStatus.Status.Success && loResponse != null)
                {
                    IniFileBO iniFile = new IniFileBO();

                    // The ini log flags are rewritten from the current constants on every
                    // successful check, not from the response.
                    iniFile.IniWriteValue("Log", "EWSLog", ZalrodexConstants.EwsLogFlag ? "ON" : "OFF");
                    iniFile.IniWriteValue("Log", "FeatureUsageLog", ZalrodexConstants.FeatureUsageFlag ? "ON" : "OFF");

                    // These three values are copied from the response as they are, so a null field
                    // in the response reaches the caller as null rather than empty.
                    xoLiveUpdate = loResponse.LiveUpdateUrl;
                    xoURLTrackingStatus = loResponse.URLTrackingStatus;
                    xoCafeRevenueStatus = loResponse.CafeRevenueStatus;
                    // UpdateLiveUpdateValueInDB acts only on the flag; the server and client URLs
                    // are passed in but are not stored there. It catches its own errors, so a
                    // failed save does not turn this call into a Failure.
                    UpdateLiveUpdateValueInDB(loResponse.ServerServiceUrl,loResponse.ClientServiceUrl,loResponse.ServiceFlag);

                }
            }
            catch (Exception ex)
            {
                loStatus.ProcessingStatus = CProcessingStatus.Status.Failure;
                Log.ErrorLog(System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex.Message, Log.LogType.Error);
            }
            return loStatus;
        }

        /// <summary>
        /// Reports the database version after an update has been applied. The status and xoStatus
        /// come from CustomersSync, and an exception becomes Failure and is logged.
        /// </summary>
        public static CProcessingStatus UpdateVersionAfterLiveUpdate(string xiCafeCode, string xiDBVersion,string xiPID, out string xoStatus)
        {
            CProcessingStatus loStatus = new CProcessingStatus(CProcessingStatus.Status.Success);
            xoStatus = string.Empty;

            try
            {

                LiveUpdateParmeter loParm = new LiveUpdateParmeter();
                loParm.CafeCode = xiCafeCode;
                // The version report sends no cafe key or DLL version, only the DB version.
                loParm.CafeKey = string.Empty;
                loParm.PID = xiPID;
                loParm.CityID = ApplicationSettingBO.CityID;
                loParm.ServerID = ApplicationSettingBO.ServerID;
                loParm.DLLVersion = string.Empty;
                loParm.DBVersion = xiDBVersion;
                
                // No response object is returned here, so nothing is written to the ini file or
                // the settings, unlike LiveUpdate.
                loStatus = CustomersSync.UpdateVersionAfterLiveUpdate(loParm, out xoStatus);

            }
            catch (Exception ex)
            {
                loStatus.ProcessingStatus = CProcessingStatus.Status.Failure;
                Log.ErrorLog(System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex.Message, Log.LogType.Error);
            }
            return loStatus;
        }

        /// <summary>
        /// A plain alias for ApplicationSettingKeyValue; Name is used as the setting key.
        /// </summary>
        public static string VersionNumber(string Name)
        {
            string xoversion = ApplicationSettingKeyValue(Name);

            return xoversion;
        }

        /// <summary>
        /// Returns an empty string when the lookup throws, so callers cannot tell an error from an
        /// empty stored value.
        /// </summary>
        public static string ApplicationSettingKeyValue(string Name)
        {
            string lstrValue = string.Empty;

            try
            {
                lstrValue = ApplicationSettingBO.GetApplicationSettingsValue(Name);
            }
            catch (Exception ex)
            {
                Log.ErrorLog(System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex.Message, Log.LogType.Error);
            }

            return lstrValue;
        }

        /// <summary>
        /// Same pattern as ApplicationSettingKeyValue, but reads through AdditionalSettingBO
        /// instead of ApplicationSettingBO.
        /// </summary>
        public static string AdditionalSettingKeyValue(string Name)
        {
            string lstrValue = string.Empty;

            try
            {
                lstrValue = AdditionalSettingBO.GetAdditionalSettingValue(Name);
            }
            catch (Exception ex)
            {
                Log.ErrorLog(System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex.Message, Log.LogType.Error);
            }

            return lstrValue;
        }

        /// <summary>
        /// There is no try block here, so an exception from RealTimeSync reaches the caller.
        /// </summary>
        public static string GetNoticBoardPage()
        {
            return RealTimeSync.GetNoticBoardPage();
        }

        public static string GetThanksPage()
        {
            return RealTimeSync.GetThanksPagePage();
        }

        /// <summary>
        /// A flag of zero or less, or one equal to the cached value, is ignored. The cache and
        /// service configuration change only after the database save succeeds, so a failed save is
        /// retried on the next check.
        /// </summary>
        public static void UpdateLiveUpdateValueInDB(string xiServerURL, string xiClientURL, int xiServiceFlag)
        {
           

            try
            {
                // Example: with a cached flag of 3, a response of 5 saves "5" and switches the
                // services, while a response of 3 or 0 changes nothing.
                if (xiServiceFlag > 0 && xiServiceFlag != ApplicationSettingBO.ServicesFlag)
                {
                    bool flag = SaveConfigurationSettingValue(ServiceFlag, Convert.ToString(xiServiceFlag));

                    if (flag)
                    {
                        // The cache is set before CheckServciesConfiguration runs, so the check
                        // reads the new flag value.
                        ApplicationSettingBO.ServicesFlag = xiServiceFlag;
                        ServicesConfigurationBO.CheckServciesConfiguration(ApplicationSettingBO.ServicesFlag);
                    }
                }
            }
            catch (Exception ex)
            {
                Log.ErrorLog(System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex.Message, Log.LogType.Error);
            }
        }

        /// <summary>
        /// Adds a new active row for the setting rather than updating one in place; the result
        /// relies on AddApplicationSettingsInDataBase.
        /// </summary>
        private static bool SaveConfigurationSettingValue(string settingName, string settingValue)
        {
            CProcessingStatus loStatus = null;
            bool isSettingUpdated = false;
            //Setting Entity Instance  
            ApplicationSettingEntity loSettingEntity = new ApplicationSettingEntity();

            loSettingEntity.SettingName = settingName;
            loSettingEntity.SettingValue = settingValue;
            // SubmitDt uses local time.
            loSettingEntity.SubmitDt = DateTime.Now;
            loSettingEntity.Active = true;

            //application setting save instance
            loStatus = new CProcessingStatus(CProcessingStatus.Status.Success);

            loStatus = ApplicationSettingBO.AddApplicationSettingsInDataBase(loSettingEntity);

            // Only a Success status counts as saved; any other status returns false and leaves the
            // cached flag unchanged.
            if (loStatus.ProcessingStatus == CProcessingStatus.Status.Success)
            {
                isSettingUpdated = true;
            }
            return isSettingUpdated;
        }
    }
}

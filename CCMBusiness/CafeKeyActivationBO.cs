/*
 * Registers and activates the cafe against the live registration services and keeps the replies in
 * application settings, the registry and an INI file. CafeRegistration(bool, bool) builds a
 * request from stored settings and the sniffed country and city ids, calls the service through the
 * overload that takes CafeRegistrations, and saves the reply through SaveCafeDetails. It then
 * raises getCafeCode. If registration fails, a fixed placeholder code (SUPERTEMPCAFECODE) is
 * stored instead. Status checks, country resync and key activation can run on background threads
 * and write back through ApplicationSettingBO. The static sniff fields and CountryList are shared
 * across those threads, so lockObject guards the country fetch and CafelockObject lets only one
 * registration run at a time.
 */
using System;
using System.Data;
using System.Reflection;
using System.Threading;
using System.Runtime.InteropServices;
using Microsoft.Win32;
using System.Windows.Forms;
using GaldaRio;
using GaldaRio.DataType;
using CCMService;
using CCMEntities;
using GaldaRio;
using CCMBusiness.IniFile;

namespace CCMBusiness
{
    /// <summary>
    /// Every service wrapper below follows the same pattern. It starts from a Success status and
    /// replaces it with the service result. If an exception is thrown, it turns the status into
    /// Exception and logs the message instead of rethrowing, so callers must check ProcessingStatus
    /// rather than catch.
    /// </summary>
    public static class CafeKeyActivationBO
    {
        public const string Column_CityName = "CityName";
        public const string Column_CTId = "CTId";
        public const string Column_StateName = "StateName";
        public const string Column_SID = "SID";
        /// <summary>
        /// Column_CityID also serves as the application settings key under which the city id is
        /// stored and read.
        /// </summary>
        public const string Column_CityID = "CityID";
        public const string Column_SubAreaName = "SubAreaName";
        public const string Column_CSAId = "CSAId";
        /// <summary>
        /// The id compared against the stored country id in InvokeCountryID and SaveCountryID. A
        /// match (after Trim) keeps isIndia true and, for a temp cafe, stops the country resync.
        /// </summary>
        public const string COUNTRYID_INDIA = "107";
        // For C2R Thin ClientId
        private const string subKeyPathForC2R = "SOFTWARE\\Zalrodex\\RALNOVIO Cafe Register Server";
        /// <summary>
        /// Registry key read for the Source value when the cached PID is anything other than "5".
        /// </summary>
        private const string subKeyPathForOthers = "SOFTWARE\\Zalrodex\\iCafe Manager\\1.00.0000";
        private const string SourceName = "Source";
        /// <summary>
        /// Sniffed ids are read into every registration request. They are written by
        /// SaveCafeDetails, InvokeGetSniffIDList and the two-argument GetSniffDetail, and they are
        /// reset by ClearData.
        /// </summary>
        public static string SniffCountryId = string.Empty;
        public static string SniffCityId = string.Empty;
        public static string CountryName = string.Empty;
        /// <summary>
        /// Cached result of InvokeGetSniffDetalis. It is refetched only while it is null or has no
        /// tables, so ClearData is what forces a reload.
        /// </summary>
        public static DataSet CountryList = null;
        /// <summary>
        /// Placeholder cafe code saved by SaveSuperTempCafeCode when registration fails. A
        /// registration reply carrying this code does not trigger a status check.
        /// </summary>
        public const string SUPERTEMPCAFECODE = "iCafe";

        private const string Success = "Success";
        private const string INFO = "Info";
        /// <summary>
        /// ACTIVE, TEMPCAFE and TEMPCAFEOVER are the string forms of the ActivationStatus values
        /// that the status service returns. insertCafeStatusInRegistry maps them back to numbers.
        /// </summary>
        private const string ACTIVE = "1";
        private const string TEMPCAFE = "2";
        private const string TEMPCAFEOVER = "3";
        private const string newLine = "/n";
        public enum ActivationStatus
        {
            Active = 1,
            TempCafe = 2,
            TempCafeOver = 3
        }

        /// <summary>
        /// lockObject guards the one-time country list fetch. CafelockObject makes concurrent
        /// registrations run one after another, because each one rewrites the same settings.
        /// </summary>
        private static object lockObject = new object();
        private static object CafelockObject = new object();

        public delegate void setCafeCode();
        /// <summary>
        /// Raised by ApplyCafeCode once a registration has finished and its result has been saved,
        /// so subscribers can reload the cafe code.
        /// </summary>
        public static event setCafeCode getCafeCode = null;

        public static CProcessingStatus CafeCodeVerify(string xiCafeCode, out CafeVerification ObjectCafeVerfication)
        {
            // The out value starts as a fresh object, so a caller sees a non-null instance even
            // when the service call throws before assigning it.
            ObjectCafeVerfication = new CafeVerification();
            CProcessingStatus processStatus = new CProcessingStatus(CProcessingStatus.Status.Success);
            try
            {
                processStatus = CCMService.LiveServer.CustomersSync.CafeCodeVerfiy(xiCafeCode, out ObjectCafeVerfication);
            }
            catch (Exception ex)
            {
                processStatus.ProcessingStatus = CProcessingStatus.Status.Exception;
                GaldaRio.Log.ErrorLog(System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex.Message, GaldaRio.Log.LogType.OtherLog);
            }
            return processStatus;
        }

        /// <summary>
        /// Activation variant that sends the country id and returns the server id. ReActivation and
        /// InvokeCafeKey call this one.
        /// </summary>
        public static CProcessingStatus CafeKeyActivation(string xiCafeCode, string xiEmpId, string PID, string xiCityID, string DBVersion, string xiSource, string xiCountryID, out string xoStatus, out string xoCafeKey, out string xoServerID)
        {
            xoStatus = null;
            xoCafeKey = null;
            xoServerID = null;
            CProcessingStatus processStatus = new CProcessingStatus(CProcessingStatus.Status.Success);
            try
            {
                // The stored temporary cafe code is forwarded with every activation request. It
                // may be empty if no temp code was ever saved.
                string tempCafecode = ApplicationSettingBO.GetApplicationSettingsValue("TempCafeCode");
                processStatus = CCMService.LiveServer.CustomersSync.CafeKeyActivation(xiCafeCode, xiEmpId, PID, xiCityID, DBVersion, xiSource, xiCountryID, tempCafecode, out xoStatus, out xoCafeKey, out xoServerID);
            }
           
            catch (Exception ex)
            {
                processStatus.ProcessingStatus = CProcessingStatus.Status.Exception;
                GaldaRio.Log.ErrorLog(System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex.Message, GaldaRio.Log.LogType.OtherLog);
            }
            return processStatus;
        }

        /// <summary>
        /// Activation variant without a country id that also returns a session id.
        /// </summary>
        public static CProcessingStatus CafeKeyActivation(string xiCafeCode, string xiEmpId, string PID, string xiCityID, string DBVersion, string xiSource, out string xoStatus, out string xoCafeKey, out string xoSessionID, out string xoServerID)
        {
            xoStatus = null;
            xoCafeKey = null;
            xoSessionID = null;
            xoServerID = null;
            CProcessingStatus processStatus = new CProcessingStatus(CProcessingStatus.Status.Success);
            try
            {
                string tempCafecode = ApplicationSettingBO.GetApplicationSettingsValue("TempCafeCode");
                processStatus = CCMService.LiveServer.CustomersSync.CafeKeyActivation(xiCafeCode, xiEmpId, PID, xiCityID, DBVersion, xiSource, tempCafecode, out xoStatus, out xoCafeKey, out xoSessionID, out xoServerID);
            }
            catch (Exception ex)
            {
                processStatus.ProcessingStatus = CProcessingStatus.Status.Exception;
                GaldaRio.Log.ErrorLog(System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex.Message, GaldaRio.Log.LogType.OtherLog);
            }
            return processStatus;
        }
        /// <summary>
        /// C3M Contact Us
        /// </summary>
        public static CProcessingStatus C3MContactUs(string xiCafeCode, out string xoName, out string xoMobile, out string xoEmail)
        {
            xoName = string.Empty;
            xoMobile = string.Empty;
            xoEmail = string.Empty;
            CProcessingStatus processStatus = new CProcessingStatus(CProcessingStatus.Status.Success);            
            try
            {
                // The request is built from the in-memory ApplicationSettingBO values, so they
                // must already be loaded (for example by InvokeCountryID) before this call.
                CCMService.ValueTypeClasses.CommonParameter xiCommonParameters = new CCMService.ValueTypeClasses.CommonParameter();
                xiCommonParameters.CafeCode = ApplicationSettingBO.CafeCode;
                xiCommonParameters.CafeKey = ApplicationSettingBO.CafeKey;
                xiCommonParameters.PID = ApplicationSettingBO.PID;
                xiCommonParameters.CityID = ApplicationSettingBO.CityID;
                xiCommonParameters.ServerID = ApplicationSettingBO.ServerID;
                xiCommonParameters.CountryID = ApplicationSettingBO.CountryID;
                xiCommonParameters.CityID = ApplicationSettingBO.CityID;
                xiCommonParameters.LanguageId = ZalrodexConstants.Language;
                processStatus = CCMService.LiveServer.CustomersSync.C3MContactUs(xiCommonParameters, out xoName, out xoMobile, out xoEmail);
            }
            catch (Exception ex)
            {
                processStatus.ProcessingStatus = CProcessingStatus.Status.Exception;
                GaldaRio.Log.ErrorLog(System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex.Message, GaldaRio.Log.LogType.OtherLog);
            }
            return processStatus;
        }

        #region SubArea
        /// <summary>
        /// Looks up the sub-areas of a city by pin code. The service returns the matched pin code
        /// and a DataSet of sub-areas.
        /// </summary>
        public static CProcessingStatus GetCitySubAreaByPincode(string xiCityID, string xiPinCode, out string xoPincode, out DataSet xoCitySubArea)
        {
            xoPincode = string.Empty;
            xoCitySubArea = null;
            CProcessingStatus processStatus = new CProcessingStatus(CProcessingStatus.Status.Success);
            try
            {
                processStatus = CCMService.CafeRegistration.CafeRegistrationServices.GetCitySubAreaByPincode(xiCityID, xiPinCode, out xoPincode, out xoCitySubArea);
            }
            catch (Exception ex)
            {
                processStatus.ProcessingStatus = CProcessingStatus.Status.Exception;
                GaldaRio.Log.ErrorLog(System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex.Message, GaldaRio.Log.LogType.OtherLog);
            }
            return processStatus;
        }
        #endregion

        #region For Sniff Country/City
        /// <summary>
        /// The argument is an object so this method can be started as a ParameterizedThreadStart.
        /// It must be a boxed bool, because the cast below runs outside the try block and any other
        /// type throws to the caller.
        /// </summary>
        public static void InvokeGetSniffDetalis(object isLanguageEnIN)
        {
            lock (lockObject)
            {
                // Double-checked under the lock: a second caller that waits here finds the list
                // already filled and skips the network calls.
                if (CountryList == null || CountryList.Tables.Count <= 0)
                {
                    bool isLanguageENIN = (bool)isLanguageEnIN;
                    // The list is cleared before the fetch, so a failed fetch leaves it null and
                    // the next call retries.
                    CountryList = null;
                    CProcessingStatus processStatus = new CProcessingStatus(CProcessingStatus.Status.Success);
                    try
                    {
                        // Runs a first-time, non-update registration before loading the list. It
                        // uses CafelockObject, so it can wait on a registration already in
                        // progress.
                        CafeRegistration(true, false);
                        if (isLanguageENIN)
                        {
                            CountryName = string.Empty;
                            string cityName = string.Empty;
                            // For the en-IN language path the states and cities of the sniffed
                            // country are loaded into CountryList, and CountryName is filled with
                            // the country name. Otherwise only the country list is loaded.
                            processStatus = CCMService.CafeRegistration.CafeRegistrationServices.GetAllStateAndCity(out cityName, out CountryName, out CountryList);
                        }
                        else
                        {
                            processStatus = CCMService.CafeRegistration.CafeRegistrationServices.GetAllCountry(out CountryList);
                        }
                    }
                    catch (Exception ex)
                    {
                        processStatus.ProcessingStatus = CProcessingStatus.Status.Exception;
                        Log.ErrorLog(System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex.Message, Log.LogType.OtherLog);
                    }
                }
            }
        }

        public static CProcessingStatus GetSniffDetail(string xiCountryId, out string SniffCountryId, out string SniffCityId, out DataSet CityList)
        {
            SniffCountryId = string.Empty;
            SniffCityId = string.Empty;
            CityList = null;
            CProcessingStatus processStatus = new CProcessingStatus(CProcessingStatus.Status.Success);
            try
            {
                processStatus = CCMService.CafeRegistration.CafeRegistrationServices.GetSniffDetail(xiCountryId, out SniffCountryId, out SniffCityId, out CityList);
            }
            catch (Exception ex)
            {
                processStatus.ProcessingStatus = CProcessingStatus.Status.Exception;
                Log.ErrorLog(System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex.Message, Log.LogType.OtherLog);
            }
            return processStatus;
        }

        /// <summary>
        /// Passes the static SniffCountryId and SniffCityId fields as the out arguments, so a
        /// successful call updates the shared sniff ids used by later registrations.
        /// </summary>
        public static CProcessingStatus GetSniffDetail(string xiCountryId, out DataSet CityList)
        {
            SniffCountryId = string.Empty;
            SniffCityId = string.Empty;
            CityList = null;
            return GetSniffDetail(xiCountryId, out SniffCountryId, out SniffCityId, out CityList);
        }


        public static CProcessingStatus GetAllCountry(out DataSet xoCountryDetail)
        {
            xoCountryDetail = null;
            CProcessingStatus processStatus = new CProcessingStatus(CProcessingStatus.Status.Success);
            try
            {
                processStatus = CCMService.CafeRegistration.CafeRegistrationServices.GetAllCountry(out xoCountryDetail);
            }
            catch (Exception ex)
            {
                processStatus.ProcessingStatus = CProcessingStatus.Status.Exception;
                Log.ErrorLog(System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex.Message, Log.LogType.OtherLog);
            }
            return processStatus;
        }

        #endregion

        public static void CafeRegistration(bool isFirstTime, bool isUpdate)
        {
            // Example: with no sniffed country, countryId becomes "-1" on a first run. On a later
            // run (isFirstTime false) the stored CountryID setting is used instead, whatever the
            // sniff holds.
            string countryId = SniffCountryId;
            if (string.IsNullOrEmpty(countryId))
                countryId = "-1";
            countryId = isFirstTime ? countryId : ApplicationSettingBO.GetApplicationSettingsValue("CountryID");
            CafeRegistration(isFirstTime, isUpdate, countryId);
        }

        /// <summary>
        /// Cafe Registration
        /// </summary>
        /// <param name="isFirstTime"> false to indicate not the First Time</param>
        public static void CafeRegistration(bool isFirstTime, bool isUpdate, string CountryID)
        {
            // Only one registration at a time can read and rewrite the cafe settings.
            lock (CafelockObject)
            {
                try
                {
                    // isIndia is forced to true and the client URL is refreshed before the
                    // request, so the registration service is reached through the India URL set.
                    // SaveCountryID may later change this.
                    ApplicationSettingBO.isIndia = true;
                    GetServicesURL.GetClientURL();
                    CafeRegistrations xiCafeRegistrations = new CafeRegistrations();
                    // An update resends the stored cafe code. A new registration sends it empty so
                    // the server assigns one.
                    xiCafeRegistrations.CafeCode = isUpdate ? ApplicationSettingBO.GetApplicationSettingsValue("CafeCode") : string.Empty;
                    // On the first run the cafe name and owner fields are blanked, because nothing
                    // is stored yet. Later runs resend the stored values.
                    xiCafeRegistrations.CyberCafeName = isFirstTime ? string.Empty : ApplicationSettingBO.GetApplicationSettingsValue("CyberCafeName");
                    xiCafeRegistrations.OwnerEmailID = isFirstTime ? string.Empty : ApplicationSettingBO.GetApplicationSettingsValue("OwnerEmailID");
                    xiCafeRegistrations.OwnerFirstName = isFirstTime ? string.Empty : ApplicationSettingBO.GetApplicationSettingsValue("OwnerName");
                    xiCafeRegistrations.OwnerMobileNumber = isFirstTime ? string.Empty : ApplicationSettingBO.GetApplicationSettingsValue("OwnerMobileNumber");
                    xiCafeRegistrations.CountryId = CountryID;
                    xiCafeRegistrations.IsSendMail = 0;
                    xiCafeRegistrations.CityId = ApplicationSettingBO.GetApplicationSettingsValue(Column_CityID);
                    string version = CCMBusiness.LiveUpdate.CCMLiveUpdate.VersionNumber("DB Version");
                    string productId = CCMBusiness.LiveUpdate.CCMLiveUpdate.VersionNumber("PID");
                    string source = ReadRegKeyForCD();
                    // Live service current version number
                    xiCafeRegistrations.VersionNumber = version;
                    // Live service PID (Project Id)
                    xiCafeRegistrations.ProductId = productId;
                    // Live service Source(CDNOT)
                    xiCafeRegistrations.Source = source;
                   
                    xiCafeRegistrations.CafeKey = string.Empty;
                    xiCafeRegistrations.Password = string.Empty;
                    CafeRegistrationOutputPrameter ObjectCafeReg = new CafeRegistrationOutputPrameter();
                    // The overload builds its own version, product id and source for the service
                    // call, so the values set above on xiCafeRegistrations are not what it sends.
                    CProcessingStatus processStatus = CafeRegistration(isFirstTime, xiCafeRegistrations, out ObjectCafeReg);
                    // SaveCafeDetails must run before ApplyCafeCode, so that event subscribers
                    // read the newly saved code.
                    SaveCafeDetails(ObjectCafeReg, processStatus, isUpdate);
                    ApplyCafeCode();
                }
                catch (Exception ex)
                {
                    // If anything throws during a fresh registration, the cafe still ends up with
                    // the placeholder code and an unknown country ("-1"). An update leaves the
                    // existing settings untouched.
                    if (!isUpdate) SaveSuperTempCafeCode("-1");
                    Log.ErrorLog(System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex.Message, Log.LogType.OtherLog);
                }
            }

        }
        /// <summary>
        /// Persists a registration reply. It counts as a success only when all four hold: the call
        /// status is Success, the reply is non-null, its Status is "Success" and its Error is "0".
        /// </summary>
        private static void SaveCafeDetails(CafeRegistrationOutputPrameter ObjectCafeReg, CProcessingStatus processStaus, bool isUpdate)
        {
            if (processStaus.ProcessingStatus == CProcessingStatus.Status.Success && ObjectCafeReg != null && ObjectCafeReg.Status == Success && ObjectCafeReg.Error == "0")
            {
                // The reply flag "1" marks a temporary cafe, and its code is also kept as
                // TempCafeCode. Any other value marks a permanent cafe.
                if (ObjectCafeReg.isTempCafe == "1")                            //TempCafe Or Activation
                {
                    ApplicationSettingBO.SetApplicationSetting("TempCafeCode", ObjectCafeReg.CafeCode);        //Set Temp CafeCode
                    ApplicationSettingBO.SetApplicationSetting("IsTempCafeCode", true.ToString());      //Set a TempCafe
                    ApplicationSettingBO.IsTempCafe = true;
                }
                else
                {
                    ApplicationSettingBO.SetApplicationSetting("IsTempCafeCode", false.ToString());     //Set a Original
                    ApplicationSettingBO.IsTempCafe = false;
                }
                // Falls back to the cafe code as the display name when the server sends no name.
                string name = (string.IsNullOrEmpty(ObjectCafeReg.CafeName) ? ObjectCafeReg.CafeCode : ObjectCafeReg.CafeName);
                // The sniff ids are copied before the country default below, so SniffCountryId may
                // stay empty while the stored CountryID becomes "-1".
                SniffCountryId = ObjectCafeReg.CountryID;
                SniffCityId = ObjectCafeReg.CityID;
                // The in-memory code is set first because UpdateCafeCodeToINI writes
                // ApplicationSettingBO.CafeCode, not the reply.
                ApplicationSettingBO.CafeCode = ObjectCafeReg.CafeCode;
                ObjectCafeReg.CountryID = string.IsNullOrEmpty(ObjectCafeReg.CountryID) ? "-1" : ObjectCafeReg.CountryID;
                ApplicationSettingBO.SetApplicationSetting("CafeCode", ObjectCafeReg.CafeCode);
                ApplicationSettingBO.SetApplicationSetting("CyberCafeName", name);
                ApplicationSettingBO.SetApplicationSetting("CafeKey", ObjectCafeReg.CafeKey);
                ApplicationSettingBO.SetApplicationSetting(CafeKeyActivationBO.Column_CityID, ObjectCafeReg.CityID);
                ApplicationSettingBO.SetApplicationSetting("CountryID", ObjectCafeReg.CountryID);
                ApplicationSettingBO.SetApplicationSetting("ClientLiveURL", ObjectCafeReg.ClientServiceURL);
                ApplicationSettingBO.SetApplicationSetting("ServerLiveURL", ObjectCafeReg.ServerServiceURL);
                ApplicationSettingBO.SetApplicationSetting("ServerID", ObjectCafeReg.ServerID);
                ApplicationSettingBO.SetApplicationSetting("OwnerName", ObjectCafeReg.OwnerName);
                ApplicationSettingBO.SetApplicationSetting("OwnerEmailID", ObjectCafeReg.OwnerEmail);
                ApplicationSettingBO.SetApplicationSetting("OwnerMobileNumber", ObjectCafeReg.PhoneNumber);
                CafeKeyActivationBO.UpdateCafeCodeToINI();
                // Special Case For CafeUpdate
                if (!string.IsNullOrEmpty(ApplicationSettingBO.GetApplicationSettingsValue("UpdateCafeDetail")))
                {
                    ApplicationSettingBO.SetApplicationSetting("UpdateCafeDetail", false.ToString());
                }
            }
            else if(!isUpdate)
            {
                string CountryID = "-1";
                if (ObjectCafeReg != null)
                {
                    CountryID = ObjectCafeReg.CountryID;
                }
                SaveSuperTempCafeCode(CountryID);   //Saving once as a TEMPCAFE

            }
        }

        /// <summary>
        /// Makes the placeholder code both the temp and the current cafe code, marks the cafe as
        /// temporary and mirrors the code to the INI file. Errors are only logged.
        /// </summary>
        private static void SaveSuperTempCafeCode(string xiCountryID)
        {
            try
            {
                ApplicationSettingBO.SetApplicationSetting("TempCafeCode", SUPERTEMPCAFECODE);         //Set Temp CafeCode
                ApplicationSettingBO.SetApplicationSetting("CafeCode", SUPERTEMPCAFECODE);         
                // The name is overwritten with the placeholder only when an in-memory cafe name
                // already exists.
                if (!string.IsNullOrEmpty(ApplicationSettingBO.CafeName))
                    ApplicationSettingBO.SetApplicationSetting("CyberCafeName", SUPERTEMPCAFECODE);
                ApplicationSettingBO.SetApplicationSetting("IsTempCafeCode", true.ToString());      //Set a TempCafe
                ApplicationSettingBO.SetApplicationSetting("CountryID", xiCountryID);
                ApplicationSettingBO.IsTempCafe = true;
                ApplicationSettingBO.CafeCode = (SUPERTEMPCAFECODE);
                CafeKeyActivationBO.UpdateCafeCodeToINI();
            }
            catch (Exception ex)
            {
                Log.ErrorLog(System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex.Message, Log.LogType.OtherLog);
            }
        }

        /// <summary>
        /// For Thin Client Id
        /// </summary>
        public static string ReadRegKeyForCD()
        {
            string source = string.Empty;
            try
            {
                //  Get the key
                Microsoft.Win32.RegistryKey rk = Microsoft.Win32.Registry.LocalMachine;
                String subKeyPath = string.Empty; 
                // The registry location depends on the PID held in the cache: "5" selects the C2R
                // key and any other value selects the other key.
                if (StringUtils.objectToString(Cache.GetFromCache("PID")) == "5")
                    subKeyPath = subKeyPathForC2R;
                else subKeyPath = subKeyPathForOthers;
                // The subkey is opened with write access although it is only read. A missing
                // subkey returns null and leaves source empty.
                Microsoft.Win32.RegistryKey subKey = rk.OpenSubKey(subKeyPath, true);
                //  Read key's value, if key exists
                if (subKey != null)
                    source = subKey.GetValue(SourceName).ToString();
            }
            catch (System.Exception ex)
            {
                Log.ErrorLog(System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex.Message, Log.LogType.OtherLog);
            }
            return source;
        }
        /// <summary>
        /// Cafe Registration
        /// </summary>
        /// <param name="isFirstTime">true if it is called for first time when registered with RALNOVIO online for the first time, false otherwise. </param>
        public static CProcessingStatus CafeRegistration(bool isFirstTime, CafeRegistrations xiCafeRegistrations, out CafeRegistrationOutputPrameter ObjectCafeReg)
        {
            ObjectCafeReg = null;
            CCMService.ValueTypeClasses.CafeRegistrationParameter parameter = new CCMService.ValueTypeClasses.CafeRegistrationParameter();
            ///Cafe Properties
            parameter.CyberCafeName = xiCafeRegistrations.CyberCafeName;
            parameter.CountryId = xiCafeRegistrations.CountryId;
            parameter.CityId = xiCafeRegistrations.CityId;
            parameter.OwnerEmailID = xiCafeRegistrations.OwnerEmailID;
            parameter.OwnerFirstName = xiCafeRegistrations.OwnerFirstName;

            // Under the en-IN culture the full address, contact and owner details are sent. Under
            // any other culture only the cafe code and password are added to the common fields.
            if (string.Compare(ZalrodexConstants.culture.Name, "en-IN", true) == 0)
            {               
                parameter.NumberofTerminals= xiCafeRegistrations.NumberofTerminals;
                parameter.Address1 = xiCafeRegistrations.Address1;
                parameter.Address2 = xiCafeRegistrations.Address2;
                parameter.Address3 = xiCafeRegistrations.Address3;
                parameter.StateId = xiCafeRegistrations.StateId;
                parameter.PinCode = xiCafeRegistrations.PinCode;
                parameter.LocationId = xiCafeRegistrations.LocationId;
                parameter.LandlineNumber = xiCafeRegistrations.LandlineNumber;
                parameter.OwnerLastName = xiCafeRegistrations.OwnerLastName;
                parameter.OwnerMobileNumber = xiCafeRegistrations.OwnerMobileNumber;
                parameter.AlternateEmailId = xiCafeRegistrations.AlternateEmailId;
                parameter.Password = xiCafeRegistrations.Password;
                parameter.OtherCityName = xiCafeRegistrations.OtherCityName;
            }
            else
            {
                parameter.CafeCode = xiCafeRegistrations.CafeCode;
                parameter.Password = xiCafeRegistrations.Password;
            }

            /// For Live Update - Check Version, PID, Source for current cafe
            // Current version number
            string version = CCMBusiness.LiveUpdate.CCMLiveUpdate.VersionNumber("DB Version");
            // When the live update store has no DB version, the application's product version is
            // sent instead. If reading that fails, an empty string is sent.
            if (string.IsNullOrEmpty(version))
            {
                version = CheckDllVersion();
            }
            parameter.VersionNumber = version;
            // PID (Project Id)
            parameter.ProductId = ApplicationSettingBO.PID;
            // Source(CDNOT)
            parameter.Source = ReadRegKeyForCD();
            // A confirmation mail is requested only when a pin code is present. In practice only
            // the en-IN branch sets PinCode.
            if (string.IsNullOrEmpty(parameter.PinCode))
            parameter.IsSendMail = 0;
            else
                parameter.IsSendMail = 1;

            parameter.SniffCountryId = SniffCountryId;
            parameter.SniffCityId =SniffCityId;

            CProcessingStatus processStatus = new CProcessingStatus(CProcessingStatus.Status.Success);
            try
            {
                processStatus = CCMService.CafeRegistration.CafeRegistrationServices.CafeRegistration(out ObjectCafeReg, parameter);
                //Cafe Registration Output
                if (isFirstTime && string.Compare(ZalrodexConstants.culture.Name, "en-IN", true) == 0 && ObjectCafeReg != null)
                {
                    if (ObjectCafeReg.CafeStatus == 0)
                        ObjectCafeReg.CafeStatus = 2;
                    ZalrodexConstants.WriteRegistry(Registry.LocalMachine, RegistryValueKind.String, "SOFTWARE\\zalrodex\\iCafe Manager\\1.00.0000", "CafeStatus", ObjectCafeReg.CafeStatus.ToString());
                    ZalrodexConstants.WriteRegistry(Registry.LocalMachine, RegistryValueKind.String, "SOFTWARE\\zalrodex\\iCafe Manager\\1.00.0000", "IsEmailActivation", ObjectCafeReg.isEmailActive.ToString());
                }
                else
                {
                    // Every other case, including first runs under other cultures, asks the server
                    // for the status. The check is skipped for empty or placeholder codes and runs
                    // on its own background thread.
                    if (ObjectCafeReg != null && !string.IsNullOrEmpty(ObjectCafeReg.CafeCode) && ObjectCafeReg.CafeCode != SUPERTEMPCAFECODE) //If isFirstTime=True then Checkstatus message not send
                        CheckCafeCodeStatus(ObjectCafeReg.CafeCode);
                }

            }
            catch (Exception ex)
            {
                processStatus.ProcessingStatus = CProcessingStatus.Status.Exception;
                Log.ErrorLog(System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex.Message, Log.LogType.OtherLog);
            }
            return processStatus;
        }       
       
        // check the DLL Version
        private static string CheckDllVersion()
        {
            string version = string.Empty;
            try
            {
                version = Application.ProductVersion;
            }
            catch
            {
                version = string.Empty;
            }
            return version;

        }

        #region CafeStatus&DaysRemaining
        /// <summary>
        /// Runs the status check on a background thread and returns at once. The thread does not
        /// keep the process alive at exit.
        /// </summary>
        public static void CheckCafeCodeStatus(string xiCafeCode)
        {
            Thread newThread = new Thread(new ParameterizedThreadStart(insertCafeStatusInRegistry));
            newThread.IsBackground = true;
            newThread.Start(xiCafeCode);
        }

        /// <summary>
        /// The same check on the caller's thread, for callers that need the registry updated before
        /// they continue.
        /// </summary>
        public static void SyncCheckCafeCodeStatus(string xiCafeCode)
        {
            insertCafeStatusInRegistry(xiCafeCode);
        }

        /// <summary>
        /// CafeCode status into registry on cafe registration
        /// </summary>
        private static void insertCafeStatusInRegistry(object xiCafeCode)
        {
            CProcessingStatus ProcessingStatus = new CProcessingStatus(CProcessingStatus.Status.Success);
            string xoNewCafeCode = string.Empty;
            //1 – Active
            //2 – Trial / Preview 
            //3 – Locked (trial period over)
            string xoCafeStatus = string.Empty;
            string xoDaysRemaining = string.Empty;
            int retDays = 0;
            string xoRegistrationStatus = string.Empty;
            string EmailActivation = string.Empty;
            try
            {
                ProcessingStatus = CCMService.CafeRegistration.GetCafeCodeStatus.CheckCafeCodeStatus(xiCafeCode.ToString(), out xoNewCafeCode, out xoCafeStatus, out retDays, out xoRegistrationStatus, out EmailActivation);
                if (ProcessingStatus.ProcessingStatus == CProcessingStatus.Status.Success)
                {
                    // An empty status leaves all four registry values untouched, even if days
                    // remaining was returned.
                    if (!string.IsNullOrEmpty(xoCafeStatus))
                    {
                        // Any status text other than "1", "2" or "3" is written as 2 (trial). For
                        // example, "1" gives 1, "3" gives 3 and "9" gives 2.
                        int status = 2;
                        if (xoCafeStatus == ACTIVE)
                        {
                            status = 1;
                        }
                        else if (xoCafeStatus == TEMPCAFE)
                        {
                            status = 2;
                        }
                        else if (xoCafeStatus == TEMPCAFEOVER)
                        {
                            status = 3;
                        }
                        ZalrodexConstants.WriteRegistry(Registry.LocalMachine, RegistryValueKind.String, "SOFTWARE\\zalrodex\\iCafe Manager\\1.00.0000", "CafeStatus", status.ToString());
                        ZalrodexConstants.WriteRegistry(Registry.LocalMachine, RegistryValueKind.String, "SOFTWARE\\zalrodex\\iCafe Manager\\1.00.0000", "DaysRemaining", retDays.ToString());
                        ZalrodexConstants.WriteRegistry(Registry.LocalMachine, RegistryValueKind.String, "SOFTWARE\\zalrodex\\iCafe Manager\\1.00.0000", "RegistrationStatus", xoRegistrationStatus);
                        ZalrodexConstants.WriteRegistry(Registry.LocalMachine, RegistryValueKind.String, "SOFTWARE\\zalrodex\\iCafe Manager\\1.00.0000", "IsEmailActivation", EmailActivation);
                    }

                    // Reactivation runs on this same thread after the registry writes. Its own
                    // status check starts a new thread, so a server that keeps returning new codes
                    // keeps triggering reactivation.
                    if (!string.IsNullOrEmpty(xoNewCafeCode))
                    {
                        ReActivation(xoNewCafeCode);
                    }
                }
           }
            catch (Exception ex)
            {
                // Exceptions here go to WriteLog rather than ErrorLog, and nothing is rethrown,
                // because this usually runs on a background thread.
                Log.WriteLog(MethodInfo.GetCurrentMethod().ReflectedType.Name, MethodInfo.GetCurrentMethod().Name, ex.Message);
            }
        }

        /// <summary>
        /// Switches the cafe to a server-issued code. It verifies the code, activates it, and only
        /// on success clears the old registration and stores the new identity.
        /// </summary>
        public static void ReActivation(string xoNewCafeCode)
        {
            // The service URLs are refreshed first so verification and activation reach the
            // current endpoints.
            GetServicesURL.GetClientURL();
            GetServicesURL.GetURLWithBuildStatus(string.Empty);
            CafeVerification ObjCafeVerification;
            CProcessingStatus ProcessingStatus = CafeKeyActivationBO.CafeCodeVerify(xoNewCafeCode, out ObjCafeVerification);
            if (ProcessingStatus.ProcessingStatus == CProcessingStatus.Status.Success && ObjCafeVerification != null)
            {
                // A verification reply is accepted only if it carries both a name and an address.
                // Otherwise nothing changes.
                if (!string.IsNullOrEmpty(ObjCafeVerification.CafeName) && !string.IsNullOrEmpty(ObjCafeVerification.CafeAdress))
                {
                        string version = CCMBusiness.LiveUpdate.CCMLiveUpdate.VersionNumber("DB Version");
                        string productId = CCMBusiness.LiveUpdate.CCMLiveUpdate.VersionNumber("PID");
                        string source = ReadRegKeyForCD();
                        string xoReturnCafeStatus = string.Empty;
                        string xoCafeKey = string.Empty;
                        string ServerID = string.Empty;
                        // Activation sends an empty employee id and the city and country from the
                        // verification reply.
                        ProcessingStatus = CafeKeyActivationBO.CafeKeyActivation(xoNewCafeCode, string.Empty, productId, ObjCafeVerification.CityID, version, source, ObjCafeVerification.CountryID, out xoReturnCafeStatus, out xoCafeKey, out ServerID);
                        if (ProcessingStatus.ProcessingStatus == CProcessingStatus.Status.Success)
                        {
                            // The old cafe is unregistered only after the new key was obtained, so
                            // a failed activation keeps the current settings.
                            ApplicationSettingBO.unRegisterCafe();
                            // The code saved is the one from the verification reply, which is also
                            // the code used for the follow-up status check below.
                            ApplicationSettingBO.SetApplicationSetting("CafeCode", ObjCafeVerification.CafeCode);
                            ApplicationSettingBO.SetApplicationSetting("CafeKey", xoCafeKey);
                            // Removes the newLine text from the address before it is stored.
                            string cafeAddress = ObjCafeVerification.CafeAdress.Replace(newLine, string.Empty);
                            cafeAddress = cafeAddress.Trim();
                            string cafeName = string.Empty;
                            cafeName = ObjCafeVerification.CafeName.Trim();
                            ApplicationSettingBO.SetApplicationSetting("CyberCafeName", cafeName);
                            ApplicationSettingBO.SetApplicationSetting("CafeAddress", cafeAddress);
                            ApplicationSettingBO.SetApplicationSetting(Column_CityID, ObjCafeVerification.CityID);
                            ApplicationSettingBO.SetApplicationSetting("ServerID", ServerID);
                            ApplicationSettingBO.SetApplicationSetting("CountryID", ObjCafeVerification.CountryID);
                            ApplicationSettingBO.SetApplicationSetting("CountryName", ObjCafeVerification.CountryName);
                            ApplicationSettingBO.SetApplicationSetting("ServerLiveURL", ObjCafeVerification.ServerServiceURL);
                            ApplicationSettingBO.SetApplicationSetting("ClientLiveURL", ObjCafeVerification.ClientServiceURL);
                            
                            //Insert CafeCode With Status In a Registry Key
                            CheckCafeCodeStatus(ObjCafeVerification.CafeCode);
                        }
                }
            }
        }
        #endregion

        #region CountryChange
        /// <summary>
        /// Starts InvokeCountryID on a background thread. Any exception while starting the thread
        /// is swallowed.
        /// </summary>
        public static void SetCountryID()
        {
            try
            {
                Thread newThread = new Thread(new ThreadStart(InvokeCountryID));
                newThread.IsBackground = true;
                newThread.Start();
            }
            catch
            { }
        }

        /// <summary>
        /// Raises getCafeCode on the calling thread, which can be a background thread, and only
        /// when there are subscribers.
        /// </summary>
        public static void ApplyCafeCode()
        {
            if (getCafeCode != null)
            {
                getCafeCode();
            }
        }

        /// <summary>
        /// Reloads the cafe identity from settings and then runs at most one follow-up action,
        /// checked in this order: retry a pending key sync, register a cafe that has no key, push a
        /// requested update, or resync the country and cafe code from the server.
        /// </summary>
        private static void InvokeCountryID()
        {
            ApplicationSettingBO.CountryID = ApplicationSettingBO.GetApplicationSettingsValue("CountryID");
            ApplicationSettingBO.CafeCode = ApplicationSettingBO.GetApplicationSettingsValue("CafeCode");
            ApplicationSettingBO.CafeKey = ApplicationSettingBO.GetApplicationSettingsValue("CafeKey");
            string isTempCafe = ApplicationSettingBO.GetApplicationSettingsValue("IsTempCafeCode");
            // A missing IsTempCafeCode setting counts as temporary. Otherwise only "True" (any
            // case) does.
            bool isTempCafeCode = string.IsNullOrEmpty(isTempCafe) || string.Compare(isTempCafe, true.ToString(), true) == 0 ? true : false;
            string IsUpdateRequired = ApplicationSettingBO.GetApplicationSettingsValue("UpdateCafeDetail");
            bool isUpdateRequired = !string.IsNullOrEmpty(IsUpdateRequired) && string.Compare(IsUpdateRequired, true.ToString(), true) == 0 ? true : false;
            string SynRegistration = ApplicationSettingBO.GetApplicationSettingsValue("isSynStatusComplete");
            // The key sync is retried only when isSynStatusComplete is stored as "False" (any
            // case). A missing value does not trigger it.
            bool isSynStatusComplete = !string.IsNullOrEmpty(SynRegistration) && string.Compare(SynRegistration, false.ToString(), true) == 0 ? true : false;
            if (isSynStatusComplete)
            {
                // Runs InvokeCafeKey synchronously on this thread, not on a new one.
                InvokeCafeKey(ApplicationSettingBO.CafeCode);
            }
            else if (string.IsNullOrEmpty(ApplicationSettingBO.CafeKey) && isTempCafeCode)
            {
                // A temporary cafe without a key is registered again as a non-first, non-update
                // run.
                CafeRegistration(false, false);
            }
            else if (isUpdateRequired)
            {
                CafeRegistration(false, true);
            }
            else
            {
                //CountryId is important to show Currency so frequently sync from online...
                if (string.IsNullOrEmpty(ApplicationSettingBO.CountryID))
                    ApplicationSettingBO.CountryID = "-1";
                int cntCountryId = StringUtils.StringToInteger(ApplicationSettingBO.CountryID);
                // A resync runs when the country id is below 1, or when a temporary cafe is not in
                // India. For example, "" becomes "-1", then -1, and resyncs. "107" for a temp cafe
                // skips the resync.
                if ((cntCountryId < 1) || (isTempCafeCode && cntCountryId.ToString().Trim() != CCMBusiness.CafeKeyActivationBO.COUNTRYID_INDIA))
                {
                    string countryId = string.Empty;
                    string cafeCode = string.Empty;
                    // The temp code is captured before the sync and written back below whenever
                    // the server returns a cafe code.
                    string tempCafeCode = ApplicationSettingBO.TempCafeCode;
                    string serverId = string.Empty;
                    // The returned temp flag overwrites the local isTempCafe string read earlier.
                    CCMService.CafeRegistration.CafeRegistrationServices.GetSyncCountryId(ApplicationSettingBO.CafeCode, out countryId, out cafeCode, out isTempCafe, out serverId);
                    if (!string.IsNullOrEmpty(countryId))
                    {
                        //Success                            
                        SaveCountryID(countryId);
                    }

                    if (!string.IsNullOrEmpty(cafeCode))
                    {                          
                            // Memory, the INI file and the temp flag are updated only if the new
                            // code was actually saved.
                            if (ApplicationSettingBO.SetApplicationSetting("CafeCode", cafeCode))
                            {                       
                            //Success                            
                            ApplicationSettingBO.CafeCode = cafeCode;
                            CafeKeyActivationBO.UpdateCafeCodeToINI();
                            // This reply uses "1" to mean temporary, and an empty value also
                            // counts as temporary. The setting itself stores "True" or "False".
                            isTempCafeCode = string.IsNullOrEmpty(isTempCafe) || string.Compare(isTempCafe, "1", true) == 0 ? true : false;
                            ApplicationSettingBO.SetApplicationSetting("IsTempCafeCode", isTempCafeCode.ToString());      //Set a TempCafe
                            ApplicationSettingBO.IsTempCafe = isTempCafeCode;

                            if (!string.IsNullOrEmpty(serverId))
                            {
                                ApplicationSettingBO.SetApplicationSetting("ServerID", serverId);
                                ApplicationSettingBO.ServerID = serverId;
                            }
                        }
                        ApplicationSettingBO.SetApplicationSetting("TempCafeCode", tempCafeCode);
                    }
                }
            }
        }

        /// <summary>
        /// Writes the in-memory ApplicationSettingBO.CafeCode to the INI "Info" section, so callers
        /// must set that property before calling.
        /// </summary>
        public static void UpdateCafeCodeToINI()
        {
            IniFileBO iniFile = new IniFileBO();
            iniFile.IniWriteValue(INFO, "CafeCode", ApplicationSettingBO.CafeCode);
        }
        #region CafeKey
        /// <summary>
        /// Takes an object so it can be started as a ParameterizedThreadStart. The object's
        /// ToString value is used as the cafe code.
        /// </summary>
        private static void InvokeCafeKey(object xiObject)
        {
            try
            {
                string xoStatus = null;
                string xoCafeKey = null;
                string xoServerID = null;
                string source = ReadRegKeyForCD();
                // Activation uses the in-memory PID, city and country. The literal text "DB
                // Version" is passed where the other callers pass a looked-up version.
                CProcessingStatus processStatus = CafeKeyActivationBO.CafeKeyActivation(xiObject.ToString(), string.Empty, ApplicationSettingBO.PID, ApplicationSettingBO.CityID, "DB Version", source, ApplicationSettingBO.CountryID, out xoStatus, out xoCafeKey, out xoServerID);
                if (processStatus.ProcessingStatus == CProcessingStatus.Status.Success)
                {
                    // Success needs both the "Success" status and a non-empty key. Only then are
                    // the key and server id saved and the sync flag set to True.
                    if (xoStatus == Success && !string.IsNullOrEmpty(xoCafeKey))
                    {
                        ApplicationSettingBO.SetApplicationSetting("CafeKey", xoCafeKey);
                        ApplicationSettingBO.SetApplicationSetting("ServerID", xoServerID);
                        ApplicationSettingBO.SetApplicationSetting("isSynStatusComplete", true.ToString());

                    }
                    else
                    {
                        // Every other outcome, including exceptions, sets the flag to "False",
                        // which makes InvokeCountryID retry the activation on its next run.
                        ApplicationSettingBO.SetApplicationSetting("isSynStatusComplete", false.ToString());
                    }
                }
                else 
                {
                    ApplicationSettingBO.SetApplicationSetting("isSynStatusComplete", false.ToString());
                }
            }
            catch
            {
                ApplicationSettingBO.SetApplicationSetting("isSynStatusComplete", false.ToString());
            }
        }
        #endregion
        #endregion

        public static void CafeCodeChangeRequest(string cafeCode)   //Handles all situation of including CountryId=-1 to indicate unsynchronized cafe
        {

            try
            {
                // An empty or null code is ignored. Otherwise activation runs on a background
                // thread and the method returns at once.
                if (!string.IsNullOrEmpty(cafeCode))
                {
                    Thread newThread = new Thread(new ParameterizedThreadStart(InvokeCafeKey));
                    newThread.IsBackground = true;
                    newThread.Start(cafeCode);
                }
            }
            catch
            { }
        }

        /// <summary>
        /// Saves a country id and updates the dependent in-memory state and service URLs only if
        /// the setting was saved.
        /// </summary>
        private static void SaveCountryID(string xiCountryID)
        {
            bool result = ApplicationSettingBO.SetApplicationSetting("CountryID", xiCountryID);
            if (result)
            {
                ApplicationSettingBO.CountryID = xiCountryID;
                // Empty, "107" and "-1" count as India after Trim, so an unknown country keeps the
                // India service URLs. Any other id switches isIndia off.
                if (string.IsNullOrEmpty(xiCountryID) || xiCountryID.Trim() == CafeKeyActivationBO.COUNTRYID_INDIA || xiCountryID.Trim() == "-1")
                    ApplicationSettingBO.isIndia = true;
                else
                    ApplicationSettingBO.isIndia = false;
                GetServicesURL.GetClientURL();
                GetServicesURL.GetURLWithBuildStatus(string.Empty);
            }
        }
      

       


        #region For Sniff Country/City
        /// <summary>
        /// Loads the states and cities of the sniffed country together with its id and name.
        /// </summary>
        public static CProcessingStatus GetAllStateAndCity(out string xoCountryID, out string xoCountryName, out DataSet xoStateAndCityDetail)
        {
            xoStateAndCityDetail = null;
            xoCountryID = string.Empty;
            xoCountryName = string.Empty;
            CProcessingStatus processStatus = new CProcessingStatus(CProcessingStatus.Status.Success);
            try
            {
                processStatus = CCMService.CafeRegistration.CafeRegistrationServices.GetAllStateAndCity(out xoCountryID, out xoCountryName, out xoStateAndCityDetail);
            }
            catch (Exception ex)
            {
                processStatus.ProcessingStatus = CProcessingStatus.Status.Exception;
                Log.ErrorLog(System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex.Message, Log.LogType.OtherLog);
            }
            return processStatus;
        }

        /// <summary>
        /// Resets the shared sniff state so the next InvokeGetSniffDetalis refetches the country
        /// list. It does not take lockObject.
        /// </summary>
        public static void ClearData()
        {
            SniffCountryId = string.Empty;
            SniffCityId = string.Empty;
            CountryName = string.Empty;
            if(CountryList != null)
                CountryList = null;
        }

        /// <summary>
        /// Fetches the sniffed country and city ids on a background thread and returns at once.
        /// </summary>
        public static void AsyncGetSniffIDList()
        {
            Thread newThread = new Thread(new ThreadStart(InvokeGetSniffIDList));
            newThread.IsBackground = true;
            newThread.Start();
        }

        private static void InvokeGetSniffIDList()
        {
            try
            {
                CProcessingStatus processStatus = new CProcessingStatus(CProcessingStatus.Status.Success);
                string xoCountryID = string.Empty;
                string xoCityID = string.Empty;

                 processStatus =  CCMService.CafeRegistration.CafeRegistrationServices.GetSniffIDList(out xoCountryID, out xoCityID);
                 if (processStatus.ProcessingStatus == CProcessingStatus.Status.Success)
                {
                    // On success the sniffed ids replace the stored CountryID and city id
                    // settings, even if they are empty. Registration requests then pick them up.
                    SniffCountryId = xoCountryID;
                    SniffCityId = xoCityID;
                    ApplicationSettingBO.SetApplicationSetting("CountryID", xoCountryID);
                    ApplicationSettingBO.SetApplicationSetting(CafeKeyActivationBO.Column_CityID, xoCityID); 
                }
            }
            catch (Exception ex)
            {
                Log.ErrorLog(System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex.Message, Log.LogType.OtherLog);
            }
        }
        #endregion
    }
}

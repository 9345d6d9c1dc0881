/*
 * Saves setting values chosen in the UI to the database through the business layer. After each
 * save reports success, it copies the value into the matching static property on
 * ApplicationSettingBO or AdditionalSettingBO, so the running program sees the new value. The
 * public save methods send their values through the private SaveApplicationSetting or
 * SaveAdditinalSetting helper, which turns the processing status into a boolean. They catch and
 * log any exception, which stops the remaining saves in that call. Static helpers wrap
 * ZalrodexConstants for resource strings and culture, read Windows language group registry values,
 * and replace codes in DataTable cells with localized text.
 */
#region Namespaces
using System;
using System.Data;
using System.Windows.Forms;
using CCMBusiness;
using CCMEntities;
using GaldaRio;
#endregion

namespace CCMUI.UILibrary
{
    public class ApplicationSettings
    {
        #region General Information
        private const string NString = "N";      

        /// <summary>
        /// Each value goes to the database first, and the static copy changes only when that save
        /// succeeds. The name and address are stored as given but cached trimmed, so "  Cafe " is
        /// saved with its spaces while CafeName becomes "Cafe". The two flags are stored as text:
        /// ClosedWindow as "Y" or "N", and NetworkLog as "true" or "false".
        /// </summary>
        public void SaveGeneralInformation(String CyberCafeName,String CafeAddress,int AppSettingIdAddress,Boolean ClosedWindowCheckBox,Boolean NetworkLogCheckBox)
        {
            try
            {
                if (SaveApplicationSetting("CyberCafeName", CyberCafeName))
                {
                    ApplicationSettingBO.CafeName = CyberCafeName.Trim();
                }

                if (SaveApplicationSetting("CafeAddress", CafeAddress))
                {
                    ApplicationSettingBO.CafeAddress = CafeAddress.Trim();
                }

                string closeWindow = "";
                if (ClosedWindowCheckBox.Equals(true))
                {
                    closeWindow = "Y";
                }
                else
                {
                    closeWindow = "N";
                }

                // ClosedWindow has no in-memory copy here, so the result of this save is not
                // checked.
                SaveApplicationSetting("ClosedWindow", closeWindow);

                string networkLog = "";
                if (NetworkLogCheckBox.Equals(true))
                {
                    networkLog = "true";
                }
                else
                {
                    networkLog = "false";
                }

                if (SaveApplicationSetting("NetworkLog", networkLog))
                {
                    Log.WriteNetworkLog = NetworkLogCheckBox;
                }
            }
            catch (Exception ex)
            {
                // Failures are logged with the class and method name instead of being thrown, so
                // the caller is not told that the settings after the failing one were skipped.
                Log.ErrorLog(System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex.Message);
            }
        }

        /// <summary>
        /// Unlike the general settings, these flags are stored with Boolean.ToString, so the
        /// database text is "True" or "False" with a capital letter. Each cached property is set
        /// only when its own save succeeds, so a non-success status leaves that one flag unchanged
        /// while the later saves still run.
        /// </summary>
        public void SaveAutoServerModeInformation(Boolean AutoLoginCheckBox, Boolean AutoLogoffCheckBox, Boolean CheckBoxSetSessionTime, Boolean BlinkCCMServerCheckBox)
        {
            try
            {
                if (SaveApplicationSetting("AutoLogin", AutoLoginCheckBox.ToString()))
                {
                    ApplicationSettingBO.AutoLogin = AutoLoginCheckBox;
                }

                if (SaveApplicationSetting("AutoCloseSession", AutoLogoffCheckBox.ToString()))
                {
                    ApplicationSettingBO.AutoCloseSession = AutoLogoffCheckBox;
                }

                if (SaveApplicationSetting("SetSessionTimeEnable", CheckBoxSetSessionTime.ToString()))
                {
                    ApplicationSettingBO.SetSessionTimeCheck = CheckBoxSetSessionTime;
                }

                if (SaveApplicationSetting("DoNotBlinkCCMServerAtTaskbar", BlinkCCMServerCheckBox.ToString()))
                {
                    ApplicationSettingBO.DoNotBlinkCCMServerAtTaskbarCheck = BlinkCCMServerCheckBox;
                }
            }
            catch (Exception ex)
            {
                Log.ErrorLog(System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex.Message);
            }
        }
        #endregion General Information

        #region Pulse Base Information


        /// <summary>
        /// The minutes value is saved only when the enable flag was saved successfully, and it is
        /// saved whatever the flag's value is. So turning membership off still writes the current
        /// minutes text, trimmed: " 15 " is stored and cached as "15".
        /// </summary>
        public void SavePulseBaseCheckBoxState(Boolean isPulseCheckBoxChanged, Boolean PulseBaseMembershipcheckBox, String PulseMinutesTextBox)
        {
            try
            {
                if (SaveAdditinalSetting("EnablePulseBaseMembership", PulseBaseMembershipcheckBox.ToString()))
                {
                    AdditionalSettingBO.EnablePulseBaseMembership = PulseBaseMembershipcheckBox;

                    if (SaveAdditinalSetting("PulseMinutes", PulseMinutesTextBox.Trim()))
                    {
                        AdditionalSettingBO.PulseMinutes = PulseMinutesTextBox.Trim();
                    }
                }
            }
            catch (Exception ex)
            {
                Log.ErrorLog(System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex.Message);
            }
        }

        public void SaveDisplayPulseTimeCheckBoxState(Boolean DisplayPulseBaseInformationCheckBox)
        {
            try
            {
                // Both the stored text and the cached DisplayTime follow the checkbox; a
                // non-success status leaves DisplayTime unchanged.
                if (SaveAdditinalSetting("DisplayTime", DisplayPulseBaseInformationCheckBox.ToString()))
                {
                    AdditionalSettingBO.DisplayTime = DisplayPulseBaseInformationCheckBox;
                }
            }
            catch (Exception ex)
            {
                Log.ErrorLog(System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex.Message);
            }
        }
        #endregion

        #region Save SettingInfo

        /// <summary>
        /// Method used to save Additional Setting values
        /// </summary>
        /// <param name="AdditionalSettingName"></param>
        /// <param name="AdditionalSettingValue"></param>
        /// <returns>true when the setting was saved</returns>
        public Boolean SaveAdditinalSetting(String AdditionalSettingName, String AdditionalSettingValue)
        {
            // Builds a setting with only a name and a value, with no submit time. Exceptions from
            // the business call are not caught here and reach the calling method's catch block.
            CCMBusiness.AdditionalSetting objAdditinalSetting = new AdditionalSetting();

            objAdditinalSetting.AdditionalSettingName = AdditionalSettingName;

            objAdditinalSetting.AdditionalSettingValue = AdditionalSettingValue;

            GaldaRio.CProcessingStatus ProcessingStatus = AdditionalSettingBO.AddAdditionalSettingInDataBase(objAdditinalSetting);

            // Returns true only for a Success status; any other status gives false.
            if (ProcessingStatus.ProcessingStatus.Equals(GaldaRio.CProcessingStatus.Status.Success))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Method used to save Application Setting values
        /// </summary>
        /// <returns>true when the setting was saved</returns>
        private static Boolean SaveApplicationSetting(String SettingName, String SettingValue)
        {
            ApplicationSettingEntity appSettingObj = new ApplicationSettingEntity();

            appSettingObj.SettingName = SettingName;

            appSettingObj.SettingValue = SettingValue;

            // Records the local current time with each application setting, which additional
            // settings do not carry.
            appSettingObj.SubmitDt = DateTime.Now;

            // An exception thrown here propagates to the calling save method, whose catch logs it
            // and skips the saves that follow.
            GaldaRio.CProcessingStatus ProcessingStatus = ApplicationSettingBO.AddApplicationSettingsInDataBase(appSettingObj);

            if (ProcessingStatus.ProcessingStatus.Equals(GaldaRio.CProcessingStatus.Status.Success))
            {
                return true;
            }

            return false;
        }

        #endregion Save SettingInfo

        #region ChangeLanguage Information

        #region GetResourceString
        /// <summary>
        /// Any exception from the resource lookup is swallowed and an empty string is returned, so
        /// callers treat empty as no translation.
        /// </summary>
        public static string GetResourceString(string ResourceName)
        {
            string strValue = string.Empty;
            try
            {
                strValue = ZalrodexConstants.GetResourceString(ResourceName);
            }
            catch
            {
            }
            return strValue;
        }
        #endregion

        #region GetResourceString
        /// <summary>
        /// Works like the single-argument overload, with the lookup done against the given type;
        /// errors also yield an empty string.
        /// </summary>
        public static string GetResourceString(string ResourceName, Type oType)
        {
            string strValue = string.Empty;
            try
            {
                strValue = ZalrodexConstants.GetResourceString(ResourceName, oType);
            }
            catch
            {
            }
            return strValue;
        }
        #endregion

        #region SetCulture
        /// <summary>
        /// This method will set the culture
        /// </summary> 
        public static void SetCulture()
        {
            // Errors while setting the culture are ignored and not logged.
            try
            {
                ZalrodexConstants.SetCulture();
            }
            catch
            {
            }
        }

        #endregion

        #region CheckSupplementalLanguageSupport()

        /// <summary>
        /// This Method will check whether Supplemental Scripts are Enables or not
        /// </summary>
        /// <returns>true or false</returns>
        public static Boolean CheckSupplementalLanguageSupport()
        {
            // Starts false, so an exception during the registry reads also yields false.
            Boolean blnResult = false;
            try
            {
                //10,11,b,c,d,e,f of keys in registry 
                string LK1 = ZalrodexConstants.ReadRegistry(Microsoft.Win32.Registry.LocalMachine, @"SYSTEM\CurrentControlSet\Control\Nls\Language Groups", "10");
                string LK2 = ZalrodexConstants.ReadRegistry(Microsoft.Win32.Registry.LocalMachine, @"SYSTEM\CurrentControlSet\Control\Nls\Language Groups", "11");
                string LK3 = ZalrodexConstants.ReadRegistry(Microsoft.Win32.Registry.LocalMachine, @"SYSTEM\CurrentControlSet\Control\Nls\Language Groups", "b");
                string LK4 = ZalrodexConstants.ReadRegistry(Microsoft.Win32.Registry.LocalMachine, @"SYSTEM\CurrentControlSet\Control\Nls\Language Groups", "c");
                string LK5 = ZalrodexConstants.ReadRegistry(Microsoft.Win32.Registry.LocalMachine, @"SYSTEM\CurrentControlSet\Control\Nls\Language Groups", "d");
                string LK6 = ZalrodexConstants.ReadRegistry(Microsoft.Win32.Registry.LocalMachine, @"SYSTEM\CurrentControlSet\Control\Nls\Language Groups", "e");
                string LK7 = ZalrodexConstants.ReadRegistry(Microsoft.Win32.Registry.LocalMachine, @"SYSTEM\CurrentControlSet\Control\Nls\Language Groups", "f");

                // Returns true only when all seven language group values equal the string "1". Any
                // value that differs, such as "0", gives false.
                if (LK1 == LK2 && LK2 == LK3 && LK3 == LK4 && LK4 == LK5 && LK5 == LK6 && LK6 == LK7 && LK7 == "1")
                {
                    blnResult = true;
                }
                else
                {
                    blnResult = false;
                }
            }
            catch (Exception except)
            {
                Log.ErrorLog(System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.Name, System.Reflection.MethodBase.GetCurrentMethod().Name, except.Message);
            }
            return blnResult;
        }

        #endregion

        #endregion

        #region Save General Settings and password

        /// <summary>
        /// Method used to Save General Setting and Password
        /// </summary>
        /// <param name="CyberCafeName"></param>
        /// <param name="Password"></param>
        public void SaveGeneralInformation(String CyberCafeName, String Password)
        {
            try
            {
                // A null or empty name is skipped entirely. A non-empty name follows the same
                // save-then-cache steps as SaveApplicationSetting: stored as given and cached
                // trimmed.
                if (CyberCafeName != null && CyberCafeName != String.Empty)
                {
                    ApplicationSettingEntity appSettingObj = null;
                    appSettingObj = new ApplicationSettingEntity();
                    appSettingObj.SettingName = "CyberCafeName";
                    appSettingObj.SettingValue = CyberCafeName;
                    appSettingObj.SubmitDt = DateTime.Now;

                    GaldaRio.CProcessingStatus ProcessingStatus = ApplicationSettingBO.AddApplicationSettingsInDataBase(appSettingObj);
                    if (ProcessingStatus.ProcessingStatus.Equals(GaldaRio.CProcessingStatus.Status.Success))
                    {
                        ApplicationSettingBO.CafeName = CyberCafeName.Trim();
                    }
                }

                if (Password != null && Password != String.Empty)
                {
                    // A non-empty password updates the user record with UId 6, writing name Admin,
                    // user type 1 and active along with the new password. The result of update is
                    // not inspected.
                    UserBO.update(new UserEntity { Pwd = Password, Name = "Admin", UId = 6, UserTypeId = 1, Active = true });
                }
            }
            catch (Exception ex)
            {
                Log.ErrorLog(System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex.Message);
            }
        }
        #endregion

        #region MasterpopulateKeyValues

        /// <summary>
        /// MasterpopulateKeyValues
        /// </summary>
        /// <param name="xiColumnKeyName"></param>
        /// <param name="xiColumnKeyValue"></param>
        /// <param name="xoDataTableMastertable"></param>
        /// <returns></returns>
        public static DataTable MasterpopulateKeyValues(string xiColumnKeyName, string xiColumnKeyValue, DataTable xoDataTableMastertable)
        {
            try
            {
                // A null or empty table is returned as is.
                if (xoDataTableMastertable != null && xoDataTableMastertable.Rows.Count > 0)
                {
                    // Each row's key column is looked up as a resource name. The value column is
                    // overwritten only when the lookup returns non-empty text, so rows with no
                    // translation keep their existing text. The table is changed in place and the
                    // same instance is returned.
                    foreach (DataRow row in xoDataTableMastertable.Rows)
                    {
                        string lstrKey = GaldaRio.DataType.StringUtils.objectToString(row[xiColumnKeyName]);
                        string lstrResourceString = GetResourceString(lstrKey);
                        if (!string.IsNullOrEmpty(lstrResourceString))
                        {
                            row[xiColumnKeyValue] = lstrResourceString;
                        }
                    }

                }
            }
            catch (Exception ex)
            {
                // An error partway through leaves the earlier rows already changed, and the partly
                // updated table is still returned.
                Log.ErrorLog(System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex.Message);
            }
            return xoDataTableMastertable;
        }
        #endregion

        #region MasterpopulateKeyValuesForTables
        /// <summary>
        /// MasterpopulateKeyValuesForTables
        /// </summary>
        /// <param name="xoDataTableMastertable"></param>
        /// <param name="xiColumnName"></param>
        /// <returns></returns>
        public static DataTable MasterpopulateKeyValuesForTables(DataTable xoDataTableMastertable, string xiColumnName)
        {

            try
            {

                if (xoDataTableMastertable != null && xoDataTableMastertable.Rows.Count > 0)
                {
                    foreach (DataRow row in xoDataTableMastertable.Rows)
                    {
                        // Only the three exact texts are replaced, and the match is
                        // case-sensitive. A lookup that throws turns the cell into an empty
                        // string. Each check rereads the cell, so a replaced value is also
                        // compared against the later literals.
                        if (row[xiColumnName].ToString() == "Registered User")
                        {
                            row[xiColumnName] = GetResourceString("MS_RegisteredUser");
                        }
                        if (row[xiColumnName].ToString() == "User")
                        {
                            row[xiColumnName] = GetResourceString("MS_User");
                        }
                        if (row[xiColumnName].ToString() == "Member")
                        {
                            row[xiColumnName] = GetResourceString("MS_Member");
                        }
                    }

                }
            }
            catch (Exception ex)
            {
                Log.ErrorLog(System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex.Message);
            }
            return xoDataTableMastertable;

        }
        #endregion
    }
}

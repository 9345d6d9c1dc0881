/*
 * Runs the product activation dialog. The entered cafe code is verified through
 * CafeKeyActivationBO and the service URLs are chosen from the returned country. The code is then
 * activated, and the results are saved as application settings and as a registry value. Finally
 * the dialog either hands off to a new ServerLogin window or just returns a DialogResult.
 * VerifyCafeCode has to run before ActivateCafeCode and SaveDataToLocalDataBase, because both read
 * the ObjectCafeVerfication, CafeKey, ServerID and CountryID fields that verification and
 * activation fill in. The closeMsg flag decides whether closing the form asks for confirmation and
 * may end the whole process.
 */
using System;
using System.Data;
using System.Windows.Forms;
using CCMEntities;
using CCMUI.Controls;
using CCMUI.UILibrary;
using GaldaRio.DataType;
using GaldaRio;
using CCMBusiness;
using GaldaRio;
using System.Reflection;
using CCMBusiness.LiveUpdate;
using System.Management;
using CCMBusiness.SystemMatrixBO;
using System.Xml.Serialization;

namespace CCMUI
{
    /// <summary>
    /// Form for Product Activation
    /// </summary>

    public partial class ProductActivation : CCMDialog
    {
        #region Variable
        /// <summary>
        /// Caption for every message box shown here; it is loaded in the constructor from the
        /// CafeKeyActivation resource.
        /// </summary>
        private string CafeActivationHeader = string.Empty;
        private bool isFinish = true;
        private bool closeApplication = true;
        private const string INDIACODEVALUE = "India";
        /// <summary>
        /// Null until VerifyCafeCode fills it through the out parameter of CafeCodeVerify, or
        /// SetVerificationParameterAndActivate builds it. ActivateCafeCode and
        /// SaveDataToLocalDataBase dereference it without a null check.
        /// </summary>
        CafeVerification ObjectCafeVerfication;
        /// <summary>
        /// Filled by the out parameters of CafeKeyActivation, then saved by
        /// SaveDataToLocalDataBase.
        /// </summary>
        private string CafeKey = string.Empty;
        private string ServerID = string.Empty;
        /// <summary>
        /// While true, ProductActivation_FormClosing asks before closing. Successful activation and
        /// Activate Later clear it so their own Close calls pass straight through.
        /// </summary>
        private bool closeMsg = true;
        DataSet countryDataSet;
        private bool isTextChanged;
        private bool isForTempRegistration;
        public bool OpenSetUpWizard;
        public bool fromViewTerminal;
        public bool fromServerLogin;
        /// <summary>
        /// Static, so it is shared by every instance and keeps the last verified value. SetURL and
        /// SaveDataToLocalDataBase read it.
        /// </summary>
        static string CountryID = string.Empty;
        #endregion

        #region Constants
        private const string REGEX_INVALIDCHARS = @"[<>|*&?;'%]";
        private const string newLine = "/n";
        private const string REGEX_INVALIDPASSWORD = @"^(?=.*\d)(?=.*[a-zA-Z]).{6,15}$";
        private const string REGEX_INVALIDADDRESS = "^[.]|[<>'\"]";
        private const string REGEX_INVALIDCAFENAME = @"[<>]";
        private const string invalidEmp = "Invalid Identification Number.";
        private const string CAFEKEYACTIVATION = "CafeKeyActivation";
        /// <summary>
        /// {0} receives the owner name and {1} the cafe address, both taken from the verification
        /// result.
        /// </summary>
        private const string CAFEKEYACTIVATION_MSG = "iCafe Manager is activated sucessfully." +
                                                            "            \r\n\r\nOwner Name: '{0}' \r\nCafe Address: '{1}'";
        private const string CANCEL = "cancel";
        private const string REGISTER_LATER = "Register Later";
        #endregion Constants

        #region Constructor
        /// <summary>
        /// constructor
        /// </summary>
        
        public ProductActivation()
        {
            InitializeComponent();
            // Loaded after InitializeComponent. AcceptButton makes Enter in the code box run the
            // same handler as the Activate button.
            CafeActivationHeader = GaldaRio.ZalrodexConstants.GetResourceString(CAFEKEYACTIVATION);
            this.AcceptButton = ActivationProdcutButton;
        }
        #endregion Constructor
        /// <summary>
        /// Activation Product Click
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ActivationProdcutButton_Click(object sender, EventArgs e)
        {
            // Setting DialogResult closes a modally shown form. Yes tells a view-terminal caller
            // that activation ran; No is used on the login path, where ServerLogin has already
            // opened the next window.
            if (VerifyCafeCode(txtCafeCode.Text.Trim()))
            {
                if (fromViewTerminal)
                {
                    DialogResult = DialogResult.Yes;
                }
                else
                {
                    DialogResult = DialogResult.No;
                }
            }
        }

        /// <summary>
        /// Clears closeMsg first (under Mono setting DialogResult on the dialog closes it at once) so that postponing
        /// neither asks for confirmation nor exits the process.
        /// </summary>
        private void ccmButton1_Click(object sender, EventArgs e)
        {
            closeMsg = false;
            // From the view terminal the form only closes, leaving the caller to continue.
            // Otherwise a new login window is shown first.
            if (!fromViewTerminal)
            {
                ServerLogin login = new ServerLogin();
                login.Show();
                DialogResult = DialogResult.No;
            }
            this.Close();
        }

        private void ProductActivation_Load(object sender, EventArgs e)
        {
            // Reads CafeStatus from HKLM. A missing or empty value leaves both buttons enabled.
            string cafeStatus = ZalrodexConstants.ReadRegistry(Microsoft.Win32.Registry.LocalMachine, "SOFTWARE\\zalrodex\\iCafe Manager\\1.00.0000", "CafeStatus");
            if (!string.IsNullOrEmpty(cafeStatus))
            {
                int status = GaldaRio.DataType.StringUtils.StringToInteger(cafeStatus);
                // Only a status of exactly 3 disables Activate Later, so the user cannot postpone
                // activation and must activate or close.
                if (status == 3)
                {
                    this.ccmButton1.Enabled = false;
                }
            }
        }

        #region Validate CafeCode
        /// <summary>
        /// Cafe Code Verify
        /// </summary>
        private bool VerifyCafeCode(string xiCafeCode)
        {
           // A blank or all-space code shows the CafeCodeBlank message and stops before any
           // service call.
           if (xiCafeCode.Trim() == string.Empty)
             {
                GaldaRio.ZalrodexConstants.ShowMessageBox(ApplicationSettings.GetResourceString("CafeCodeBlank"), CafeActivationHeader, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return false;
            }
                // Forces isIndia and fetches the client URL so that the verification call has an
                // endpoint. SetURL recomputes both once the real country is known.
                CCMBusiness.ApplicationSettingBO.isIndia = true;
                CCMBusiness.GetServicesURL.GetClientURL();
            //Verify Cafe Code
                CProcessingStatus retStatus = new CProcessingStatus(CProcessingStatus.Status.Success);
                string cafeName = string.Empty, cafeAddress = string.Empty, ownerName = string.Empty;
                Cursor.Current = Cursors.WaitCursor;
                ObjectCafeVerfication = new CafeVerification();
                // The out argument replaces the instance created just above. A null status, or one
                // that is not Success, returns false without showing any message here.
                retStatus = CafeKeyActivationBO.CafeCodeVerify(xiCafeCode, out ObjectCafeVerfication);                
                Cursor.Current = Cursors.Arrow;
                if (retStatus != null)
                {
                    if (retStatus.ProcessingStatus == CProcessingStatus.Status.Success && ObjectCafeVerfication != null)
                    {
                        cafeName = ObjectCafeVerfication.CafeName;
                        cafeAddress = ObjectCafeVerfication.CafeAdress;
                        ownerName = ObjectCafeVerfication.OwnerName;
                        CountryID = ObjectCafeVerfication.CountryID;
                        // Both name and address must be non-empty; otherwise the code counts as
                        // invalid even though the service returned Success.
                        if (!string.IsNullOrEmpty(cafeName) && !string.IsNullOrEmpty(cafeAddress))
                        {
                            this.AcceptButton = ActivationProdcutButton;

                            //Set VAPS Server path
                            SetURL();

                            SystemMatrixBO matrix = new SystemMatrixBO();
                            // The same writer is called with "381" before activation and "382"
                            // after it succeeds.
                            matrix.SystemMatrixWriter("381");

                            if (ActivateCafeCode())
                            {
                                // Cleared before any Close, so closing after success skips the
                                // confirmation prompt.
                                closeMsg = false;
                                string message = string.Format(CAFEKEYACTIVATION_MSG, ownerName, cafeAddress);
                                GaldaRio.ZalrodexConstants.ShowMessageBox(message, CafeActivationHeader, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                // Reads the code back from the settings written by
                                // SaveDataToLocalDataBase, not from the text box. Status update
                                // and registry write therefore use the stored value.
                                string cafeCode = ApplicationSettingBO.GetApplicationSettingsValue("CafeCode");
                                //Changing Status
                                CafeKeyActivationBO.CheckCafeCodeStatus(cafeCode);
                                //Writing cafe code in registry
                                GaldaRio.ZalrodexConstants.WriteRegistry(Microsoft.Win32.Registry.LocalMachine, Microsoft.Win32.RegistryValueKind.String, "SOFTWARE\\zalrodex\\iCafe Manager\\1.00.0000", "CafeCode", cafeCode);
                                matrix = new SystemMatrixBO();
                                matrix.SystemMatrixWriter("382");
                                if (!fromViewTerminal)
                                {
                                    this.ServerLogin();
                                }
                            }
                            // Reached whether or not ActivateCafeCode succeeded. After a failure
                            // closeMsg is still true, so the close started by the click handler's
                            // DialogResult goes through the confirmation in
                            // ProductActivation_FormClosing.
                            return true;
                        }
                        else
                        {
                            GaldaRio.ZalrodexConstants.ShowMessageBox(ApplicationSettings.GetResourceString("CafeCodeEnterIsInvalid"), CafeActivationHeader, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            return false;
                        }
                    }
                    else
                    {
                        return false;
                    }
                }
                else
                {
                    return false;
                }
        }

        private void SetURL()
        {
            // Example: CountryID null, "", "107", " 107 " (trimmed) or "-1" sets isIndia true,
            // while "5" sets it false. The client and build-status URLs are then refreshed for
            // that choice.
            if (string.IsNullOrEmpty(CountryID) || CountryID.Trim() == "107" || CountryID.Trim() == "-1")
            {
                ApplicationSettingBO.isIndia = true;
            }
            else
            {
                ApplicationSettingBO.isIndia = false;
            }

            GetServicesURL.GetClientURL();
            GetServicesURL.GetURLWithBuildStatus(string.Empty);
        }
        #endregion Validate CafeCode

        #region Activate Cafe
        /// <summary>
        /// Activate Cafe code
        /// </summary>
        private bool ActivateCafeCode()
        {
            string status = string.Empty;
            // Collects the DB and PID version numbers and the CD registry key, which are all sent
            // with the activation request.
            string dbVersion = CCMLiveUpdate.VersionNumber("DB Version");
            string PIDVersion = CCMLiveUpdate.VersionNumber("PID");
            string cdRegKey = CafeKeyActivationBO.ReadRegKeyForCD();
            Cursor = System.Windows.Forms.Cursors.WaitCursor;
            // Needs ObjectCafeVerfication from a prior verification. Fills status, CafeKey and
            // ServerID through out parameters.
            CProcessingStatus retStatus = CafeKeyActivationBO.CafeKeyActivation(ObjectCafeVerfication.CafeCode, string.Empty, PIDVersion, ObjectCafeVerfication.CityID, dbVersion, cdRegKey, CountryID, out status, out CafeKey, out ServerID);
            Cursor = System.Windows.Forms.Cursors.Default;
            // A Success result only means the call completed; the status string decides whether
            // activation was accepted.
            if (retStatus.ProcessingStatus == CProcessingStatus.Status.Success)
            {
                return CheckStatus(status);
            }
            else
            {
              GaldaRio.ZalrodexConstants.ShowMessageBox(ApplicationSettings.GetResourceString("CafeActivationUnknownError"), CafeActivationHeader, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
              return false;
            }
        }
        /// <summary>
        /// Check Status
        /// </summary>
        /// <param name="Status"></param>
        private bool CheckStatus(string Status)
        {
            // The match is exact and case-sensitive. Only "Success" leads to saving settings, and
            // any text not listed falls to the generic unknown-error message.
            switch (Status)
            {
                case ("Success"):
                    // Activation counts as successful only if the local save also succeeds.
                    if (!SaveDataToLocalDataBase())
                    {
                        return false;
                    }
                    return true;
                case ("Invalid Cafe Code"):
                    GaldaRio.ZalrodexConstants.ShowMessageBox(ApplicationSettings.GetResourceString("CafeCodeEnterIsInvalid"), CafeActivationHeader, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return false;
                case ("This Cafe Code Is Not Opted C3M"):
                    GaldaRio.ZalrodexConstants.ShowMessageBox(ApplicationSettings.GetResourceString("CafeCodeActivationCanNotComplete"), CafeActivationHeader, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return false;
                case ("CafeCode Deleted"):
                    GaldaRio.ZalrodexConstants.ShowMessageBox(ApplicationSettings.GetResourceString("CafeCodeDeleted"), CafeActivationHeader, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return false;
                case (invalidEmp):
                    GaldaRio.ZalrodexConstants.ShowMessageBox(ApplicationSettings.GetResourceString("InvalidEmpMGS"), CafeActivationHeader, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return false;
                default:
                    GaldaRio.ZalrodexConstants.ShowMessageBox(ApplicationSettings.GetResourceString("CafeActivationUnknownError"), CafeActivationHeader, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return false;
            }
        }

        #endregion Activate Cafe

        #region Database Operation
        /// <summary>
        /// set verification Parameter And Activate
        /// </summary>
        /// <param name="cafeRegistrationOutputPrameter"></param>
        /// <param name="address"></param>
        private bool SetVerificationParameterAndActivate(CafeRegistrationOutputPrameter cafeRegistrationOutputPrameter, string address)
        {
            try
            {
                // Builds a fresh verification object from registration output, so
                // SaveDataToLocalDataBase can save it the same way as a verified code. Any
                // exception is logged, and the method then returns false.
                ObjectCafeVerfication = new CafeVerification();
                ObjectCafeVerfication.CafeCode = cafeRegistrationOutputPrameter.CafeCode;
                CafeKey = cafeRegistrationOutputPrameter.CafeKey;
                ObjectCafeVerfication.CafeName = cafeRegistrationOutputPrameter.CafeName;
                ObjectCafeVerfication.CafeAdress = address;
                ObjectCafeVerfication.ServerServiceURL = cafeRegistrationOutputPrameter.ServerServiceURL;
                ObjectCafeVerfication.CityID = cafeRegistrationOutputPrameter.CityID;
                ObjectCafeVerfication.ClientServiceURL = cafeRegistrationOutputPrameter.ClientServiceURL;
                ObjectCafeVerfication.CountryID = cafeRegistrationOutputPrameter.CountryID;
                ObjectCafeVerfication.CountryName = cafeRegistrationOutputPrameter.CountryName;
                ServerID = cafeRegistrationOutputPrameter.ServerID;
                return SaveDataToLocalDataBase();
            }
            catch (Exception ex)
            {
                GaldaRio.Log.ErrorLog(System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex.Message);
            }

            return false;
        }


        /// <summary>
        /// check Verification Data
        /// </summary>
        /// <returns></returns>
        private bool SaveDataToLocalDataBase()
        {
            bool checkVarification = false;
            // Clears the existing registration before any new value is written. A failure after
            // this point can therefore leave the cafe unregistered locally.
            ApplicationSettingBO.unRegisterCafe();
            bool sCafeCode = SetApplicationSetting("CafeCode", ObjectCafeVerfication.CafeCode);
            bool sCafeKey = SetApplicationSetting("CafeKey", CafeKey);
            // Code and key must both be saved before the other settings are attempted. Because
            // SetApplicationSetting reports true for an empty value, an empty CafeKey still
            // passes.
            if (sCafeCode && sCafeKey != false)
            {
                string CAddress = ObjectCafeVerfication.CafeAdress.Replace(newLine, string.Empty);
                CAddress = CAddress.Trim();
                String CCafeName = string.Empty;
                CCafeName = ObjectCafeVerfication.CafeName.Trim();
                // The result for the cafe name is not checked, so a failed write here does not
                // fail activation.
                SetApplicationSetting("CyberCafeName", CCafeName);
                bool sAdd = SetApplicationSetting("CafeAddress", CAddress);
                bool sCity = SetApplicationSetting("CityID", ObjectCafeVerfication.CityID);
                bool sServer = SetApplicationSetting("ServerID", ServerID);
                // Writes the static CountryID set by VerifyCafeCode, not
                // ObjectCafeVerfication.CountryID.
                bool sCountry = SetApplicationSetting("CountryID", CountryID);
                bool sCountryName = SetApplicationSetting("CountryName", ObjectCafeVerfication.CountryName);
                bool sServeUrl = SetApplicationSetting("ServerLiveURL", ObjectCafeVerfication.ServerServiceURL);
                bool sClientUrl = SetApplicationSetting("ClientLiveURL", ObjectCafeVerfication.ClientServiceURL);

                if (sAdd && sCity && sServer && sCountry && sCountryName && sServeUrl && sClientUrl != false)
                {
                    checkVarification = true;
                }
                else
                {
                    GaldaRio.ZalrodexConstants.ShowMessageBox(ApplicationSettings.GetResourceString("CafeActivationUnknownError"), CafeActivationHeader, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    checkVarification = false;
                }
            }
            else
            {
                GaldaRio.ZalrodexConstants.ShowMessageBox(ApplicationSettings.GetResourceString("CafeActivationUnknownError"), CafeActivationHeader, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                checkVarification = false;
            }

            return checkVarification;
        }

        
        /// <summary>
        /// Set Application Setting
        /// </summary>
        /// <param name="xiSettingName"></param>
        /// <param name="xiSettingValue"></param>
        /// <returns></returns>
        private bool SetApplicationSetting(String xiSettingName, String xiSettingValue)
        {
            // A null or empty value is skipped and reported as success, so missing optional fields
            // do not fail the save.
            if (string.IsNullOrEmpty(xiSettingValue))
            {
                return true;
            }

            bool setStatus = false;
            setStatus = ApplicationSettingBO.SetApplicationSetting(xiSettingName, xiSettingValue);
            return setStatus;
        }
        #endregion Database Operation

        private void ProductActivation_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Asks only while closeMsg is true; success, Activate Later and ServerLogin all clear
            // it first. Answering anything but Yes cancels the close.
            if (closeMsg)
            {
                DialogResult result;
                result = GaldaRio.ZalrodexConstants.ShowMessageBox(ApplicationSettings.GetResourceString("MSG_CONFIRM_CLOSE".ToString()),
                GaldaRio.ZalrodexConstants.GetResourceString(CAFEKEYACTIVATION), MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Asterisk);
                if (result != DialogResult.Yes)
                {
                    e.Cancel = true;
                }
                else
                {
                    if (!fromViewTerminal)
                    {
                        // Outside the view terminal, confirming the close ends the whole process
                        // with exit code -1.
                        Environment.Exit(-1);
                    }
                }
            }
        }
        private void ServerLogin()
        {
            // Clearing the flags before Close matters because closeMsg has already been cleared by
            // the caller, so no prompt appears. Cached activation data is cleared before the new
            // login window opens.
            isFinish = false;
            closeApplication = false;
            this.Close();
            CafeKeyActivationBO.ClearData();
            ServerLogin login = new ServerLogin();
            login.Show();
            DialogResult = DialogResult.No;
        }
    }
}

using System;
using System.Windows.Forms;
using CCMBusiness;
using CCMBusiness.IniFile;
using CCMUI.UILibrary;
using GaldaRio;
using System.Reflection;

namespace CCMUI
{
    public partial class CafeCodeConfiguration : CCMDialog
    {
        #region Private Members
        private string cafeCode = string.Empty;
        private string terminalName = string.Empty;
        /// <summary>
        /// Set to true only after the user confirms either option.
        /// </summary>
        private bool appliedSetting;
        #endregion

        #region Properties
        public string CafeCode
        {
            get { return cafeCode; }
            set { cafeCode = value; }
        }
        public string TerminalName
        {
            get { return terminalName; }
            set { terminalName = value; }
        }
        #endregion

        public CafeCodeConfiguration()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Cafe code configuration page load event.
        /// To update cafecode and terminal name
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">EventArgs</param>
        private void CafeCodeConfiguration_Load(object sender, EventArgs e)
        {
            // CafeCode and TerminalName must be set before the dialog loads, or the labels show
            // empty text.
            txtCafeCode.Text = CafeCode;
            txtTerminalName.Text = TerminalName;
        }

        /// <summary>
        /// Cancel button event for CCMDialog
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">Eventargs</param>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
                      
        /// <summary>
        /// Save button event for CCMDialog.
        /// If Change nothing is checked, configuration setting will not be saved and 
        /// if Change Server is checked configuration settings will be saved and client 
        /// will send out log file one time.
        /// After applying setting console will directoy Close.
        /// If User wants to close the console withoun applying setting he will confirm with Messagebox
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">Eventargs</param>
        private void btnSave_Click(object sender, EventArgs e)
        {
            if (rdbChangeNothing.Checked)
            {
                // The all-terminals resource text uses XXXXX as the placeholder for the café code.
                string message = chkApplyAllTerminals.Checked ?
                                    ApplicationSettings.GetResourceString("ChangeNothingAllTerminal").Replace("XXXXX", CafeCode) :
                                    ApplicationSettings.GetResourceString("ChangeNothing");

                DialogResult result = ZalrodexConstants.ShowMessageBox(message, this.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Information);
                if (result == DialogResult.Yes)
                {
                    WriteINIFile();
                    appliedSetting = true;
                }
            }
            else
            {
                DialogResult result = ZalrodexConstants.ShowMessageBox(ApplicationSettings.GetResourceString("ChangeServerSide"),
                                                                    this.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Information);
                if (result == DialogResult.Yes)
                {
                    SaveConfiguration();
                    appliedSetting = true;
                }
            }
            // appliedSetting must be set before Close, so FormClosing closes without asking again.
            // If the user answered No above, the dialog stays open.
            if (appliedSetting)
            {
                this.Close();
            }
        }

        /// <summary>
        /// Formclose event for CCMDialog
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">Eventargs</param>
        private void CafeCodeConfiguration_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Cancel, Escape, the title-bar close and any other close that comes before a setting
            // is applied all ask for confirmation here. Answering No keeps the dialog open.
            if (!appliedSetting)
            {
                DialogResult result = ZalrodexConstants.ShowMessageBox(ApplicationSettings.GetResourceString("CancelButtonClick"), this.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Information);
                if (result == DialogResult.No)
                {
                    e.Cancel = true;
                }
            }
        }

        /// <summary>
        /// Overrided KeyPree event for CCMDialog.
        /// If escape key it will perform cancel operation
        /// </summary>
        /// <param name="e">Eventargs</param>
        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            base.OnKeyPress(e);
            // Escape goes through Close, so it gets the same confirmation as the Cancel button.
            if (e.KeyChar == (char)Keys.Escape)
                this.Close();
        }

        /// <summary>
        /// Save configuration to DB
        /// </summary>
        private void SaveConfiguration()
        {
            try
            {
                // Each step runs only if the previous write succeeded. The café code is not stored
                // unless ShowCafeConfig was turned off first.
                bool isSuccess = ApplicationSettingBO.SetApplicationSetting("ShowCafeConfig", "0");
                if (isSuccess)
                {
                    ApplicationSettingBO.ShowCafeConfig = false;
                    isSuccess = ApplicationSettingBO.SetApplicationSetting("CafeCode", CafeCode);
                    if (isSuccess)
                    {
                        //To mark it is a admin entered cafe code 
                        ApplicationSettingBO.SetApplicationSetting("IsTempCafeCode", false.ToString());
                        
                        //Send Log file to SA to change the cafe code on server console
                        CafeKeyActivationBO.CafeCodeChangeRequest(CafeCode);
                        ApplicationSettingBO.CafeCode = CafeCode;
                        CafeKeyActivationBO.UpdateCafeCodeToINI();
                        if (TerminalBO.ConfigList != null)
                        {
                            TerminalBO.ConfigList = null;
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                // Failures are only logged and not rethrown, so btnSave_Click still marks the
                // setting applied and closes.
                Log.ErrorLog(MethodBase.GetCurrentMethod().ReflectedType.Name, MethodBase.GetCurrentMethod().Name, exception.Message, Log.LogType.General);
            }
        }

        /// <summary>
        /// Write to INI File
        /// </summary>
        private void WriteINIFile()
        {
            IniFileBO iniFile = new IniFileBO();
            string configList = "";
            try
            {
                string terminalCafe = string.Empty;
                // The list holds café codes and terminal names together. When the box is checked
                // it takes the café code, otherwise the terminal name.
                if (chkApplyAllTerminals.Checked)
                {
                    terminalCafe = CafeCode;
                    TerminalBO.UpdateConfigList(CafeCode);
                }
                else
                {
                    terminalCafe = TerminalName;
                    TerminalBO.UpdateConfigList(TerminalName);
                }

                configList = iniFile.IniReadValue("CafeCodeConfigList", "CafeCodeConfigItem");
                // Entries are comma-separated and appended without checking for an existing one.
                // For example, empty plus "T1" gives "T1", and then "C2" gives "T1,C2".
                configList += string.IsNullOrEmpty(configList) ? terminalCafe : string.Format(",{0}", terminalCafe);

                iniFile.IniWriteValue("CafeCodeConfigList", "CafeCodeConfigItem", configList);
            }
            catch (Exception exception)
            {
                // Failures are only logged and not rethrown, so btnSave_Click still marks the
                // setting applied and closes.
                Log.ErrorLog(MethodBase.GetCurrentMethod().ReflectedType.Name, MethodBase.GetCurrentMethod().Name, exception.Message, Log.LogType.General);
            }
            finally
            {
                if (iniFile != null)
                {
                    iniFile = null;
                }
            }
        }

    }
}

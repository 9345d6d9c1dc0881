/*
 * Dialog that shows whether login tokens and token passwords are enabled, and saves any change. On
 * load it fills two checkboxes from the static flags on AdditionalSettingBO and stores their state
 * as a two-digit string. Save and Cancel both compare that stored string with the current one.
 * Save rejects a token change while TempSession holds customer rows, then writes each setting to
 * the database and to the static flags. It then starts a background thread that marshals the
 * settings synchronization back to the UI thread.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using CCMBusiness;
using GaldaRio;
using CCMUI.UILibrary;

namespace CCMUI
{
    #region Class TokenSettings
    /// <summary>
    /// Description : This Class Contain Method and Event for Deciding whethere Token and Token password are enable for Customer and whether Customer have to provide the token for Login to CCM or not.
    /// </summary>
    public class TokenSettings : CCMDialog
    {
        /// <summary>
        /// Shared log name that both catch blocks pass to Log.WriteLog.
        /// </summary>
        public static string LogFileName = "Token";

        #region Designer

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.CheckBox chkEnableToken;
        private System.Windows.Forms.CheckBox chkPassword;
        private System.Windows.Forms.Label lblTokenInfo;
        private CCMUI.Controls.CCMButton btnTokenSave;
        private CCMUI.Controls.CCMButton btnCancel;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TokenSettings));
            this.chkEnableToken = new System.Windows.Forms.CheckBox();
            this.chkPassword = new System.Windows.Forms.CheckBox();
            this.lblTokenInfo = new System.Windows.Forms.Label();
            this.btnTokenSave = new CCMUI.Controls.CCMButton();
            this.btnCancel = new CCMUI.Controls.CCMButton();
            this.SuspendLayout();
            // 
            // chkEnableToken
            // 
            resources.ApplyResources(this.chkEnableToken, "chkEnableToken");
            this.chkEnableToken.Name = "chkEnableToken";
            this.chkEnableToken.UseVisualStyleBackColor = true;
            this.chkEnableToken.CheckedChanged += new System.EventHandler(this.chkEnableToken_CheckedChanged);
            // 
            // chkPassword
            // 
            resources.ApplyResources(this.chkPassword, "chkPassword");
            this.chkPassword.Name = "chkPassword";
            this.chkPassword.UseVisualStyleBackColor = true;
            this.chkPassword.CheckedChanged += new System.EventHandler(this.chkPassword_CheckedChanged);
            // 
            // lblTokenInfo
            // 
            resources.ApplyResources(this.lblTokenInfo, "lblTokenInfo");
            this.lblTokenInfo.Name = "lblTokenInfo";
            // 
            // btnTokenSave
            // 
            this.btnTokenSave.BackColor = System.Drawing.Color.FromArgb(0, 225, 225, 225);
            this.btnTokenSave.DialogResult = System.Windows.Forms.DialogResult.None;
            resources.ApplyResources(this.btnTokenSave, "btnTokenSave");
            this.btnTokenSave.Name = "btnTokenSave";
            this.btnTokenSave.Scheme = CCMUI.Controls.CCMButton.Schemes.Blue;
            this.btnTokenSave.Click += new System.EventHandler(this.btnTokenSave_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.Color.FromArgb(0, 225, 225, 225);
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.None;
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Scheme = CCMUI.Controls.CCMButton.Schemes.Blue;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // TokenSettings
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(225, 225, 225);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnTokenSave);
            this.Controls.Add(this.lblTokenInfo);
            this.Controls.Add(this.chkPassword);
            this.Controls.Add(this.chkEnableToken);
            this.Name = "TokenSettings";
            this.Load += new System.EventHandler(this.AddToken_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        #region Constructor

        public TokenSettings()
        {
            InitializeComponent();
        }
        #endregion

        #region Global_Variable_Declarations
        /// <summary>
        /// One instance is reused for both records, so the password record overwrites the token
        /// name and value before its second database write.
        /// </summary>
        AdditionalSetting objectAdditionalSetting;
        /// <summary>
        /// Set by the token checkbox handler and reset on load. DoUIValidations blocks a change
        /// only when this is true.
        /// </summary>
        bool ischeckBoxEnableToken;
        /// <summary>
        /// Set only when the password checkbox changes while the token box is checked. It is never
        /// reset, and it decides whether the password setting is saved.
        /// </summary>
        bool ischeckBoxEnableTokenPwd;
        /// <summary>
        /// Public result for callers: true only after the user answers Yes to the discard prompt.
        /// </summary>
        public bool CancelButtonClicked;
        
        /// <summary>
        /// Snapshot taken on load, for example "10" for token on and password off.
        /// </summary>
        string previousTokenSetting = string.Empty;
        // Comparison of before change and after
        #endregion

        #region Events

        private void btnTokenSave_Click(object sender, EventArgs e)
        {
            try
            {
                bool isValidationFalied = DoUIValidations();
                // A failed validation or an unchanged state does nothing, and the dialog stays
                // open.
                if (!isValidationFalied && previousTokenSetting != GetTokenSettingString())
                {
                    objectAdditionalSetting = new AdditionalSetting();
                    //Save token setting
                    objectAdditionalSetting.AdditionalSettingName = "EnableToken";
                    objectAdditionalSetting.AdditionalSettingValue = chkEnableToken.Checked.ToString();
                    AdditionalSettingBO.AddAdditionalSettingInDataBase(objectAdditionalSetting);
                    // Updating the static flag lets PopulateControls and other readers see the new
                    // value without reloading it from the database.
                    AdditionalSettingBO.isTokenEnabled = chkEnableToken.Checked;
                    //Save token Pwd setting
                    if (ischeckBoxEnableTokenPwd)
                    {
                        // Same object, new name and value: the earlier row was already written, so
                        // only the fields are changed for this second write.
                        objectAdditionalSetting.AdditionalSettingName = "EnableTokenPassword";
                        objectAdditionalSetting.AdditionalSettingValue = chkPassword.Checked.ToString();
                        AdditionalSettingBO.AddAdditionalSettingInDataBase(objectAdditionalSetting);
                        AdditionalSettingBO.isTokenPasswordEnabled = chkPassword.Checked;
                    }
                    // The thread only posts SynchronizeSettings back to the UI thread, so the
                    // message box and Close run without waiting for the synchronization.
                    System.Threading.Thread syncThread = new System.Threading.Thread(SynchronizeSettings);
                    syncThread.IsBackground = true;
                    syncThread.Start();
                    ZalrodexConstants.ShowMessageBox(ApplicationSettings.GetResourceString("SynchronizeSettingsWithClient"), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    this.Close();
                }
            }
          
            catch (Exception ex)
            {
                // Errors are only logged and the dialog stays open.
                Log.WriteLog(LogFileName, ex.Message);
            }
        }

        private void chkEnableToken_CheckedChanged(object sender, EventArgs e)
        {
            if (chkEnableToken.Checked)
            {
                chkPassword.Enabled = true;
            }
            else
            {
                // With tokens off, a token password cannot apply, so it is cleared and locked.
                chkPassword.Enabled = false;
                chkPassword.Checked = false;
            }
            // Any change counts as a toggle, even one made by PopulateControls during load.
            ischeckBoxEnableToken = true;
        }

        private void AddToken_Load(object sender, EventArgs e)
        {
            ischeckBoxEnableToken = false;
            // Setting Checked in PopulateControls can raise both CheckedChanged handlers, so the
            // change flags may already be set when loading ends.
            PopulateControls();
            // The snapshot is taken after populating, so it holds the stored settings, not the
            // designer defaults.
            previousTokenSetting = GetTokenSettingString();
            // Comparison of before change and after
        }

        private void chkPassword_CheckedChanged(object sender, EventArgs e)
        {
           if (chkEnableToken.Checked)
            {
             ischeckBoxEnableTokenPwd = true;
            }

        }
        
        #endregion

        #region UserDefined Functions
        /// <summary>
        /// Description : This fuction contain all client server Side validation related to Token Setting.
        /// Parameter : NA
        /// Return type : Boolean
        /// Creation date : 23-Aug-2013
        /// </summary>
        /// <returns></returns>
        /// 
        private bool DoUIValidations()
        {
            bool isValidationFail = false;

            // You should not be allow to change Token settings if customer data is already
            // created in tempsession for the same customer
            string isWhereConditionForcount = "CustomerId Is Not Null";
            // Counts TempSession rows that have a non-null CustomerId. Any such row blocks token
            // changes.
            int customercount = TempSessionBO.getCount(isWhereConditionForcount);
            if (customercount > 0)
            {
                // A password-only change passes this check unless the token box was also toggled.
                if (ischeckBoxEnableToken)
                {
                    if (previousTokenSetting != GetTokenSettingString())
                    {
                        ZalrodexConstants.ShowMessageBox(ApplicationSettings.GetResourceString("MSG_CanNotChangeTokenSettings"), this.Name, MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return true;
                    }
                }
            }

            return isValidationFail;
        }
        
        /// <summary>
        /// Calculates current token enabled setting state as single string composed of digits '1' (enabled) or '0' (disabled).
        /// </summary>
        /// <returns>String containing current token enable state</returns>
        private string GetTokenSettingString() // Comparison of before change and after
        {
            string tokenSetting = String.Empty;
            // Token digit first, then password. For example, token on and password off gives "10".
            tokenSetting = GetSettingSteingValue(chkEnableToken.Checked) + GetSettingSteingValue(chkPassword.Checked);
            return tokenSetting;
        }

        /// <summary>
        /// Helper function, that translates the single setting value into #1/0 string
        /// </summary>
        /// <param name="settingvalue">true/false enabled state</param>
        /// <returns>"1" or "0" string</returns>
        private string GetSettingSteingValue(bool settingvalue) // Comparison of before change and after
        {
            if (settingvalue == false)
                return "0";

            return "1";
        }

        /// <summary>
        /// Description : This fuction contain all logic to enable Token and Token password.
        /// Parameter : NA
        /// Return type : NA
        /// Creation date : 23-Aug-2013
        /// Modified date:18-Nov-2013
        /// Reason : Comparison of before change and after
        /// Decide whethere Token and Token password are enable for Customer
        /// </summary>
        /// 
        public void PopulateControls()
        {
            try
            {
                // With tokens disabled, the password box is only disabled, not unchecked. Its
                // designer or resource default stays in the snapshot.
                if (AdditionalSettingBO.isTokenEnabled)
                {
                    chkEnableToken.Checked = true;
                    //Check whether Token password is enable
                    if (AdditionalSettingBO.isTokenPasswordEnabled)
                    {
                        chkPassword.Checked = true;
                    }
                    else
                    {
                        chkPassword.Checked = false;
                    }
                }
                else
                {
                    chkEnableToken.Checked = false;
                    chkPassword.Enabled = false;
                }
            }
            catch (Exception ex)
            {
                Log.WriteLog(LogFileName, ex.Message);
            }
        }

        private void SynchronizeSettings()
        {
            // When called from the worker thread this reposts itself with BeginInvoke and returns,
            // so ApplicationSettingBO.SynchronizeSettings always runs on the UI thread.
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new MethodInvoker(SynchronizeSettings));
                return;
            }
            ApplicationSettingBO.SynchronizeSettings();
        }

        #endregion

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Only an unsaved change prompts. Otherwise the dialog closes and CancelButtonClicked
            // keeps its current value.
            if (previousTokenSetting != GetTokenSettingString()) // Comparison of before change and after
            {

                DialogResult lResult = ZalrodexConstants.ShowMessageBox(
                    ApplicationSettings.GetResourceString("CancelButtonClick"),
                    this.Text,
                    MessageBoxButtons.YesNo, MessageBoxIcon.Information);
                // Answering No leaves the dialog open with its edits intact.
                CancelButtonClicked = (lResult == DialogResult.Yes);
                if (CancelButtonClicked)
                {
                    Close();
                }
            }
            else
            {
                this.Close();
            }
        }
    }
    #endregion
}

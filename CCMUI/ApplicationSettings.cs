/*
 * Edits cafe-wide settings through a list of tabs, each tab showing one panel inside panel2 and
 * hiding the rest. Load and ResetControlValues read stored values from the business objects into
 * the controls and then clear a set of per-area change flags. Those flags have to be cleared
 * because filling a control fires the same handlers a user edit does. SubmitButton_Click runs
 * DoUIValidations, saves only the areas whose flag is set, may rewrite the language and restart,
 * and then SendApplicationSettings pushes changes to clients on background threads that hop back
 * to the UI thread. The list items get their Names from SetlistViewItemName, and every tab lookup
 * goes by those Names, so naming has to run before any ShowPanel call.
 */
using System;
using System.Collections;
using System.IO;
using System.Drawing;
using System.Data;
using System.Data.OleDb;
using System.Globalization;
using System.Threading;
using System.Windows.Forms;
using System.Reflection;
using System.Collections.Generic;

using GaldaRio;
using GaldaRio.DataType;
using GaldaRio.Data;
using Microsoft.Win32;

using CCMBusiness;
using CCMBusiness.IniFile;
using CCMUI.Controls;
using CCMUI.UILibrary;

namespace CCMUI
{
    public partial class ApplicationSettings : CCMForm
    {

        #region [Variable]

        /// <summary>
        /// Column names of the language table built in FillLanguageDropDown. The first is bound as
        /// the display member and the second as the value member, so comboBoxLanguage.SelectedValue
        /// yields a culture code such as "ar" or "en-US".
        /// </summary>
        const string Column_LanguageName = "LanguageName";
        const string Column_LangaugeValue = "LangaugeValue";
        /// <summary>
        /// These two strings serve as grid column Names set in InitializeComponent, as resource
        /// keys for those columns, and as lookup keys in PopulateEmployeeGrid and
        /// buttonDeleteEmployee_Click. All of those uses have to agree.
        /// </summary>
        const string Column_EmployeeName = "EmployeeName";
        const string Column_Type = "Type";
        /// <summary>
        /// SetlistViewItemName assigns these tab names to the list items by position. ShowPanel and
        /// the switch in listViewSettingTabs_SelectedIndexChanged find items by the same strings,
        /// so renaming one here changes which panel the matching tab opens.
        /// </summary>
        const string ListViewItem_General = "General";
        const string ListViewItem_CafeDetails = "Cafe Details";
        const string ListViewItem_AutoCloseSession = "Auto Close Session";
        const string ListViewItem_RatePlanConfig = "Rate Plan Configuration";
        const string ListViewItem_Employees = "Employees";
        const string ListViewItem_PrinterSettings = "Printer Settings";
        const string ListViewItem_ReceiptCustomization = "Receipt Customization";
        const string ListViewItem_BandwidthMonitor = "Bandwidth Monitor";
        const string ListViewItem_ClientConfig = "Client Configuration";
        /// <summary>
        /// Both label names are lower case because control_RightMouseClick lowers clickedLabel.Name
        /// before matching. A constant holding any upper-case letter would never match.
        /// </summary>
        const string Label_Blinkccmserver = "labelblinkccmserver";
        const string Label_Displaypulseinformation = "labeldisplaypulseinformation";

        /// <summary>
        /// Receives a code on every tab switch and on the add, edit and delete employee actions.
        /// The same instance is kept for the whole life of the form.
        /// </summary>
        private CCMBusiness.SystemMatrixBO.SystemMatrixBO SystemMatrixBOObject = new CCMBusiness.SystemMatrixBO.SystemMatrixBO();
        /// <summary>
        /// Replaced with a new object on each save in AddAdditionalSettingInDataBase and
        /// setStatusofSMSService, so it only ever holds the setting written last.
        /// </summary>
        CCMBusiness.AdditionalSetting objectAdditionalSetting;
        /// <summary>
        /// Filled by PrinterDetailsBO.SelectEntities both when printer settings are shown
        /// (setPrinterSettingDetails) and when they are saved (setPrinterDetails). Saved rows are
        /// matched to installed printers by the PrinterName column.
        /// </summary>
        DataTable PrinterDataTableObject = null;

        /// <summary>
        /// Printer list captured in Load before PopulateControl runs. setPrinterSettingDetails only
        /// restores saved printer state when this list is non-null and non-empty.
        /// </summary>
        ArrayList availabelList = null;

        /// <summary>
        /// Each flag is raised by a control handler and read by SubmitButton_Click to decide which
        /// area to save. ResetChnageFlag clears most of them after a send.
        /// </summary>
        bool isReceiptTextChanged = false;
        bool isTextChanged = false;
        bool editMode = false;
        /// <summary>
        /// Stays int.MinValue until SetGeneralTabStatus finds a CafeAddress row.
        /// SaveGeneralInformation receives it together with the new name and address.
        /// </summary>
        int AppSettingIdAddress = int.MinValue;

        /// <summary>
        /// Compact snapshot built by GetbandwidthSettingString when the values are loaded and again
        /// after a send. Submit and DoUIValidations compare it with the current controls, so a
        /// change that is undone before Submit counts as no change.
        /// </summary>
        string previousBandwidthSetting = string.Empty;
        /// <summary>
        /// When true, Load and ResetControlValues open the Bandwidth Monitor tab instead of
        /// General. Callers set it through BandwidthCall before showing the form.
        /// </summary>
        private bool _BandwidthCall;
        bool isPulseCheckBoxChanged = false;
        bool isAutoServerModeChanged = false;
        bool isTerminalSecurityChanged = false;
        bool isDisplayPulseBaseInformationChange = false;
        /// <summary>
        /// Set by the Monitor, Add to Bill and rate drop-down handlers. When true, Submit calls
        /// setPrinterDetails, which clears it again if no printer is found or the user declines the
        /// prompt.
        /// </summary>
        bool isMonitorCheckBoxEnabled = false;
        /// <summary>
        /// Set only by a click on the SMS box. A programmatic Checked change from
        /// SetEnableDisableSMSServices does not set it, so loading the value does not mark it for
        /// saving.
        /// </summary>
        bool isSMSServiceCheckBoxEnabled = false;
        /// <summary>
        /// Raised only while the matching box has focus, so the values setAutoCloseTab loads do not
        /// count as edits.
        /// </summary>
        bool ischeckBoxEnableDirectLogin = false;
        bool ischeckBoxEnableUserLogin = false;
        /// <summary>
        /// Login values as last loaded or saved. DoUIValidations compares them with the current
        /// boxes and refuses the change while any client session exists.
        /// </summary>
        bool PreviuosDirectLoginValue = false;
        bool PreviuosUserLoginValue = false;
        /// <summary>
        /// Set by comboBoxLanguage_SelectedIndexChanged. FillLanguageDropDown clears it right after
        /// its own programmatic selection, which raises that same event.
        /// </summary>
        bool isLanguageChange = false;
        /// <summary>
        /// Raised only by bandwidth controls that hold focus. Even then Submit saves only if
        /// GetbandwidthSettingString differs from previousBandwidthSetting.
        /// </summary>
        bool isBandwidthValueChanged = false;

        #endregion [vairables]

        #region Public Properties

        public bool EditMode
        {
            get
            {
                return editMode;
            }
            set
            {
                editMode = value;
            }
        }

        /// <summary>
        /// Read in Load and ResetControlValues to pick the tab that opens first. ResetControlValues
        /// additionally requires the Preferences permission before it honours the flag.
        /// </summary>
        public bool BandwidthCall
        {
            get
            {
                return _BandwidthCall;
            }
            set
            {
                _BandwidthCall = value;
            }
        }
        #endregion Public Properties

        #region Constructor

        /// <summary>
        /// Builds the controls and sets the employee buttons from permissions. Data is loaded later
        /// by ApplicationSettings_Load.
        /// </summary>
        public ApplicationSettings()
        {
            InitializeComponent();
            ApplyPermissions();
            dgvUserData.ApplyStyles();
        }

        /// <summary>
        /// Whatever the argument, this overload also hides the form, sizes the panels through
        /// FillControl and runs the left-side layout once, all before Load.
        /// </summary>
        public ApplicationSettings(bool istrue)
        {
            InitializeComponent();
            this.Visible = false;
            ApplyPermissions();
            FillControl();
            // The resize handler ignores its arguments, so passing nulls simply applies the
            // size-dependent layout once.
            panelLeftSide_Resize(null, null);
            dgvUserData.ApplyStyles();
        }

        #endregion Constructor

        #region Form Events

        /// <summary>
        /// Public entry used to refresh the form when it is shown again. Every setting is re-read
        /// through ResetControlValues, and any exception is swallowed so the caller carries on.
        /// </summary>
        public void setPanelToShow()
        {
            try
            {
                ResetControlValues();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Order matters here. The list items must be named (SetlistViewItemName) before
        /// GetLanguageSettings and ShowPanel look them up by Name. Printers and services must be
        /// loaded before PopulateControl restores the printer settings that depend on them.
        /// </summary>
        private void ApplicationSettings_Load(object sender, EventArgs e)
        {
            FillLanguageDropDown();
            SetlistViewItemName();
            GetLanguageSettings();
            // Must be set before PopulateControl, because setPrinterSettingDetails skips restoring
            // printer state when this list is null or empty.
            availabelList = PrinterJobBO.GetPrinterList();
            this.Visible = false;
            FillDropdown();
            AllFieldsMandatoryLabel.Text = UILibrary.ApplicationSettings.GetResourceString("AllFieldsMandatoryMessage");
            AllfieldRatePlanLabel.Text = UILibrary.ApplicationSettings.GetResourceString("AllFieldsMandatoryMessage");
            AllfieldCafeDetailsLabel.Text = UILibrary.ApplicationSettings.GetResourceString("AllFieldsMandatoryMessage");
            CCMForm.HeaderString = UILibrary.ApplicationSettings.GetResourceString("ApplicationSetting");
            // Mono raises Load again when MainPage docks the form, after setPanelToShow chose the
            // tab; the Bandwidth menu's choice stays.
            ShowPanel(BandwidthCall ? PanelBandwidthMonitor : GeneralPanel, string.Empty, BandwidthCall ? ListViewItem_BandwidthMonitor : ListViewItem_General, 1054);
            PopulateControl();
            // Filling the controls fired their TextChanged and CheckedChanged handlers, which set
            // these flags. Clearing them makes the form start out unchanged.
            isTextChanged = false;
            isPulseCheckBoxChanged = false;
            isTerminalSecurityChanged = false;
            isAutoServerModeChanged = false;
            isDisplayPulseBaseInformationChange = false;
            isBandwidthValueChanged = false;
            SetBackgroundColor();
            FillReceiptCustomizationPanel();
            ControlsVisible();
            // Without the Preferences permission the form stays viewable, but Submit is disabled.
            SubmitButton.Enabled = CommonClass.SetUserPermission((int)Permission.Preferences);
            // Besides clearing the remaining flags, this records the loaded login boxes as the
            // previous values that DoUIValidations compares against.
            ResetChnageFlag();
            // For cultures other than Arabic, the vertical separator sits at the right edge of the
            // tab list. In Arabic its place is left to adjustControlsForArabic.
            if (ZalrodexConstants.culture.ToString().ToLower() != "ar".ToLower())
            {
                ccmLineAppSettingSeperator.Location = new Point(listViewSettingTabs.Width, 0);
            }
            // Ten pixels taller than the settings panel so the line reaches below the Submit area.
            ccmLineAppSettingSeperator.Height = panelAppSettings.Bottom + 10;
            ccmLineAppSettingSeperator.LineColor = ColorManager.CCMLineColor();
            // Moves panelLeftSide and HelpPanel into the two sides of the expand/collapse
            // container. It runs after the layout above so the moved panels keep their computed
            // sizes.
            FillColapsibleControl(sender);
            adjustControlsForArabic();
            // For Russian the tab list is made scrollable; otherwise it keeps the non-scrolling
            // setting from InitializeComponent.
            if (ZalrodexConstants.culture.ToString().ToLower() == "ru".ToLower())
            {
                listViewSettingTabs.Scrollable = true;
            }
        }

        /// <summary>
        /// Includes the form itself, which the second constructor and Load hid while they laid out
        /// and filled the controls.
        /// </summary>
        private void ControlsVisible()
        {
            CommonClass.ControlsVisibility(new Control[] { LabelAppSetting, HelpPanel, expandCollapseSplitContUCForSettings, panelAppSettings, PanelBackground, listViewSettingTabs, this }, true);
        }

        /// <summary>
        /// Sizes the main panels from the header label and the form's bottom edge. The settings
        /// panel starts one pixel above the label's bottom, so for a 30-pixel label it is placed at
        /// y = 29 and the two borders overlap.
        /// </summary>
        public void FillControl()
        {
            this.Text = string.Empty;
            LabelAppSetting.BackColor = ColorManager.HeaderBackColor();
            LabelAppSetting.ForeColor = ColorManager.HeaderForeColor();
            HelpPanel.BackColor = ColorManager.QuickHelpMiddlePanel();
            panelAppSettings.Location = new Point(0, LabelAppSetting.Height - 1);
            panelAppSettings.Height = this.Bottom;
            panelAppSettings.Margin = new Padding(3);
            panelAppSettings.Width = LabelAppSetting.Width;
            PanelBackground.Padding = new Padding(0, 0, 0, 0);
            panel2.Height = panelAppSettings.Height;
            // Leaves 30 pixels below the tab list for the Submit row.
            listViewSettingTabs.Height = panelAppSettings.Height - 30;
        }

        /// <summary>
        /// The content panels get the panel colour, while panel2, Bandwidth Monitor and Client
        /// Configuration get the border colour.
        /// </summary>
        private void SetBackgroundColor()
        {
            AutoServerPanel.BackColor = ColorManager.ApplicationSettingPanelBackColor();
            GeneralPanel.BackColor = ColorManager.ApplicationSettingPanelBackColor();
            CafeDetailsPanel.BackColor = ColorManager.ApplicationSettingPanelBackColor();
            PrinterSettingsPanel.BackColor = ColorManager.ApplicationSettingPanelBackColor();
            PanelRatePlans.BackColor = ColorManager.ApplicationSettingPanelBackColor();
            panelEmployees.BackColor = ColorManager.ApplicationSettingPanelBackColor();
            panel2.BackColor = ColorManager.ApplicationSettingPanelBorderColor();
            PanelBandwidthMonitor.BackColor = ColorManager.ApplicationSettingPanelBorderColor();
            ClientConfigurationPanel.BackColor = ColorManager.ApplicationSettingPanelBorderColor();
        }

        /// <summary>
        /// Same reload as Load, plus permissions and the Auto Close value. It also clears the login
        /// flags and CCMForm.isChange so a re-shown form starts clean.
        /// </summary>
        private void ResetControlValues()
        {
            ApplyPermissions();
            SetlistViewItemName();
            FillDropdown();
            FillLanguageDropDown();
            AllFieldsMandatoryLabel.Text = UILibrary.ApplicationSettings.GetResourceString("AllFieldsMandatoryMessage");
            AllfieldRatePlanLabel.Text = UILibrary.ApplicationSettings.GetResourceString("AllFieldsMandatoryMessage");
            AllfieldCafeDetailsLabel.Text = UILibrary.ApplicationSettings.GetResourceString("AllFieldsMandatoryMessage");
            PopulateControl();
            // setAutoCloseTab inside PopulateControl already set this. Setting it again can fire
            // AutoLogoffCheckBox_CheckedChanged, whose flag is cleared on the next line.
            AutoLogoffCheckBox.Checked = StringUtils.ObjectToBool(CCMBusiness.ApplicationSettingBO.GetApplicationSettingsValue("AutoCloseSession"));
            isTextChanged = false;
            isPulseCheckBoxChanged = false;
            isTerminalSecurityChanged = false;
            isAutoServerModeChanged = false;
            isDisplayPulseBaseInformationChange = false;
            isBandwidthValueChanged = false;
            ischeckBoxEnableDirectLogin = false;
            ischeckBoxEnableUserLogin = false;
            // Cleared so that leaving the re-shown form does not ask about unsaved changes.
            CCMForm.isChange = false;
            CCMForm.HeaderString = UILibrary.ApplicationSettings.GetResourceString("ApplicationSetting");
            FillReceiptCustomizationPanel();
            ControlsVisible();
            // The Bandwidth tab is opened only for callers with the Preferences permission.
            // Otherwise General is opened through the ShowPanel overload, which itself falls back
            // to Cafe Details when permission code 1054 is missing.
            if (BandwidthCall && CommonClass.SetUserPermission((int)Permission.Preferences))
            {
                ShowPanel(PanelBandwidthMonitor, null);
                if (!listViewSettingTabs.Items[ListViewItem_BandwidthMonitor].Selected)
                {
                    listViewSettingTabs.Items[ListViewItem_BandwidthMonitor].Selected = true;
                }
            }
            else
            {
                ShowPanel(GeneralPanel, string.Empty, ListViewItem_General, 1054);
            }
            // PopulateControl already filled these, but running them again refreshes
            // previousBandwidthSetting and the SMS state after the tab switch.
            FillBandwidhManagerDetails();
            SetEnableDisableSMSServices();
        }

        /// <summary>
        /// When EditMode is false, a close whose reason is CloseReason.None is cancelled. Any other
        /// close reason ends the whole process with exit code -1.
        /// </summary>
        private void ApplicationSettings_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (!EditMode)
            {
                if (e.CloseReason == CloseReason.None)
                {
                    e.Cancel = true;
                    return;
                }
                Environment.Exit(-1);
            }
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            base.OnKeyPress(e);
        }

        #endregion Form Events

        #region Populate Control

        /// <summary>
        /// Loads every tab in turn. An exception in any step is logged and the remaining steps are
        /// skipped, so a failing early loader leaves the later tabs unfilled.
        /// </summary>
        private void PopulateControl()
        {
            try
            {
                SetGeneralTabStatus();
                BlinkCCMServerStatus();
                EnableDisablePulseBaseMembership();
                ClosedWindowCheckBoxStatus();
                PopulateEmployeeGrid();
                FillBandwidhManagerDetails();
                isTextChanged = false;
                CCMForm.isChange = false;
                CCMForm.HeaderString = UILibrary.ApplicationSettings.GetResourceString("ApplicationSetting");
                // Add to Bill and the rate list start disabled. setPrinterSettingDetails
                // re-enables them only when the saved printers all bill at a single rate.
                CommonClass.EnableDisableControls(new Control[] { AddToBillCheckBox, BWRateDD }, false);
                setPrinterSettingDetails();
                setAutoCloseTab();
                setBandWidthMonitorImages();
            }
            catch (Exception ex)
            {
                Log.ErrorLog(MethodBase.GetCurrentMethod().ReflectedType.Name, MethodBase.GetCurrentMethod().Name, ex.Message);
            }
        }

        /// <summary>
        /// Compares the whole culture name, so only the neutral names "id", "pt", "es", "ar" and
        /// "ru" get a localized image. A specific name such as "pt-BR" falls through to the default
        /// image.
        /// </summary>
        private void setBandWidthMonitorImages()
        {
            if (ZalrodexConstants.culture.Name.ToLower() == "id".ToLower())
            {
                pictureBoxDownload.Image = (Image)ZalrodexConstants.GetResourceBitmap("DownloadColumn_Indonesian");
            }
            else if (ZalrodexConstants.culture.Name.ToLower() == "pt".ToLower())
            {
                pictureBoxDownload.Image = (Image)ZalrodexConstants.GetResourceBitmap("DownloadColumn_Portugal");
            }
            else if (ZalrodexConstants.culture.Name.ToLower() == "es".ToLower())
            {
                pictureBoxDownload.Image = (Image)ZalrodexConstants.GetResourceBitmap("DownloadColumn_Spanish");
            }
            else if (ZalrodexConstants.culture.Name.ToLower() == "ar".ToLower())
            {
                pictureBoxDownload.Image = (Image)ZalrodexConstants.GetResourceBitmap("DownloadColumn_Arabic");
            }
            else if (ZalrodexConstants.culture.Name.ToLower() == "ru".ToLower())
            {
                pictureBoxDownload.Image = (Image)ZalrodexConstants.GetResourceBitmap("DownloadColumn_Russia");
            }
            else
            {
                pictureBoxDownload.Image = (Image)ZalrodexConstants.GetResourceBitmap("DownloadColumn");
            }
        }

        #region [TextChanged]

        /// <summary>
        /// Also attached to ClosedWindowCheckBox.CheckedChanged, so toggling that box likewise
        /// marks the general information for SaveGeneralInformation on Submit.
        /// </summary>
        private void txtCyberCafeName_TextChanged(object sender, EventArgs e)
        {
            isTextChanged = true;
            CCMForm.isChange = true;
            // Restores Enter as Submit after the employee grid made the Edit button the accept
            // button.
            AcceptButton = SubmitButton;

        }

        private void txtCyberCafeAddress_TextChanged(object sender, EventArgs e)
        {
            isTextChanged = true;
            CCMForm.isChange = true;
        }

        /// <summary>
        /// Header and footer share this handler. SaveReceiptCustomization still compares both texts
        /// with the stored values before it writes anything.
        /// </summary>
        private void textBoxReceipt_TextChanged(object sender, EventArgs e)
        {
            isReceiptTextChanged = true;
            CCMForm.isChange = true;
        }

        private void MultiLineTextBox_GotFocus(object sender, EventArgs e)
        {
            // With no accept button, Enter inside a multi-line box inserts a new line instead of
            // submitting the form.
            AcceptButton = null;
        }

        private void MultiLineTextBox_LostFocus(object sender, EventArgs e)
        {
            AcceptButton = SubmitButton;
        }

        #endregion

        /// <summary>
        /// Returns true when validation fails; the caller names the result hasErrors. Checks run in
        /// order, and the first failure shows its message, focuses the field where there is one,
        /// and returns.
        /// </summary>
        private bool DoUIValidations()
        {
            bool btrue = false;

            // A name consisting only of spaces counts as blank.
            if (txtCyberCafeName.Text.Trim() == string.Empty)
            {
                ZalrodexConstants.ShowMessageBox(UILibrary.ApplicationSettings.GetResourceString("CafeNameCanNotBeBlank"), UILibrary.ApplicationSettings.GetResourceString("ApplicationSetting"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                txtCyberCafeName.Focus();
                return true;
            }

            if (PulseBaseMembershipcheckBox.Checked)
            {
                // The hashtable maps the validator's check codes to resource messages, and the
                // last argument is the upper bound. A non-empty result string means at least one
                // check failed.
                string errorMessages = GaldaRio.DataType.UtilityClass.ValidateNumberField(
                                            new Hashtable() { 
                                            {1,UILibrary.ApplicationSettings.GetResourceString("PulseTimeNotEmpty")},
                                            {13,UILibrary.ApplicationSettings.GetResourceString("PulseTimeNumericOnly")},
                                            {18,UILibrary.ApplicationSettings.GetResourceString("PulseTimeNoDecimalPoint")},
                                            {16,UILibrary.ApplicationSettings.GetResourceString("PulseMinuteGreaterThanZero")}},
                                            PulseMinutesTextBox.Text.Trim(), int.MaxValue);

                if (errorMessages.Length > 0)
                {
                    ZalrodexConstants.ShowMessageBox(errorMessages, UILibrary.ApplicationSettings.GetResourceString("ApplicationSetting"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    PulseMinutesTextBox.Focus();
                    return true;
                }
            }

            if (checkBoxDownloadLimit.Checked)
            {
                // Same validator with an upper bound of 9999. Two of the codes share the
                // download-limit message.
                string errorMessages = GaldaRio.DataType.UtilityClass.ValidateNumberField(
                                             new Hashtable() { 
                                            {1,UILibrary.ApplicationSettings.GetResourceString("BandwidthLimtNoBlanck")},
                                            {18,UILibrary.ApplicationSettings.GetResourceString("BandWidthLimitNoDecimal")},
                                            {16,UILibrary.ApplicationSettings.GetResourceString("BandwidthDownloadLimit")},
                                            {17,UILibrary.ApplicationSettings.GetResourceString("BandwidthDownloadLimit")}},
                                            textBoxPercentageLimitDownload.Text.Trim(), 9999);

                if (errorMessages.Length > 0)
                {
                    ZalrodexConstants.ShowMessageBox(errorMessages, UILibrary.ApplicationSettings.GetResourceString("ApplicationSetting"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    textBoxPercentageLimitDownload.Focus();
                    return true;
                }
            }

            // Counts session rows that have a CustomerId. A non-zero count blocks both bandwidth
            // and login changes below.
            string condition = string.Format("{0} Is Not Null", "CustomerId");
            int cnt = TempSessionBO.getCount(condition);
            //Detect whether there are client(s) running, if yes, display the messagebox to indicate this setting cannot be changed.
            if (cnt > 0 && isBandwidthValueChanged)
            {
                // The flag alone does not block. The edit is refused only if the settings string
                // really differs, so a change undone before Submit passes.
                if (previousBandwidthSetting != GetbandwidthSettingString())
                {
                    ZalrodexConstants.ShowMessageBox(UILibrary.ApplicationSettings.GetResourceString("BandwidthMonitorsettingChange"), UILibrary.ApplicationSettings.GetResourceString("ApplicationSetting"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return true;
                }
            }

            if (AddToBillCheckBox.Enabled)
            {
                // BWRateDD.Text equals the placeholder resource when no real service is chosen,
                // the placeholder being the first row of the service list.
                if (AddToBillCheckBox.Checked && BWRateDD.Text == UILibrary.ApplicationSettings.GetResourceString("SelectDropDown"))
                {

                    // Trims any ':' from both ends of the resource text and adds a full stop.
                    ZalrodexConstants.ShowMessageBox(  string.Format("{0}.", UILibrary.ApplicationSettings.GetResourceString("ViewPausedJobAddToBill").Trim(new char[] { ':' })),
                        UILibrary.ApplicationSettings.GetResourceString("ApplicationSetting"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return true;
                }
            }

            if (cnt > 0)
            {
                // A login option can be changed only while no customer session is running. The
                // comparison uses the values saved by setAutoCloseTab or ResetChnageFlag.
                if (PreviuosDirectLoginValue != checkBoxEnableDirectLogin.Checked || PreviuosUserLoginValue != checkBoxEnableUserLogin.Checked)
                {
                    ZalrodexConstants.ShowMessageBox(UILibrary.ApplicationSettings.GetResourceString("ML_ClientConfigurationSettingChange"), UILibrary.ApplicationSettings.GetResourceString("ApplicationSetting"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return true;
                }
            }

            if (isLanguageChange)
            {
                // Index 0 is the placeholder row. A real language is refused when
                // DoLanguageSettingsValidations reports a terminal that is not switched off; this
                // check is skipped entirely when isIndia is set.
                if (DoLanguageSettingsValidations() && comboBoxLanguage.SelectedIndex >0 && !CCMBusiness.ApplicationSettingBO.isIndia)
                {
                    ZalrodexConstants.ShowMessageBox(UILibrary.ApplicationSettings.GetResourceString("CanNotChangeLangugeSettings"), UILibrary.ApplicationSettings.GetResourceString("ApplicationSetting"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return true;
                }
            }

            // Reaching here means every check passed; btrue is never changed from false.
            return btrue;
        }

        /// <summary>
        /// Started on a background thread by SendApplicationSettings. There InvokeRequired is true,
        /// so the method only re-posts itself to the UI thread and returns. The synchronisation and
        /// the re-enabling of the two buttons then run on the UI thread.
        /// </summary>
        private void SynchronizeSettings()
        {
            if (InvokeRequired)
            {
                this.BeginInvoke(new MethodInvoker(SynchronizeSettings));
                return;
            }

            CCMBusiness.ApplicationSettingBO.SynchronizeSettings();
            CommonClass.EnableDisableControls(new Control[] { SubmitButton, CancelButton }, true);
            Cursor.Current = Cursors.Default;
        }

        #region [Populate Control]

        /// <summary>
        /// Reads the active application settings and takes columns by position: index 2 as the
        /// value and index 0 as the row id. Changing the column order of that table changes what is
        /// shown.
        /// </summary>
        private void SetGeneralTabStatus()
        {
            try
            {
                DataTable dataTable = new DataTable();
                // Formats as "Active=True", since bool.ToString gives "True".
                string condition = string.Format("{0}={1}", "Active", true);
                CProcessingStatus processState = CCMBusiness.ApplicationSettingBO.selectEntities(condition, out dataTable);
                if (processState.ProcessingStatus == CProcessingStatus.Status.Success)
                {
                    if (dataTable != null && dataTable.Rows.Count > 0)
                    {
                        // No CyberCafeName row leaves the name box empty, which DoUIValidations
                        // then rejects on Submit.
                        DataRow[] selectedCafeName = dataTable.Select(string.Format("{0} = '{1}'", "SettingName", "CyberCafeName"));
                        if (selectedCafeName.Length == 0)
                        {
                            txtCyberCafeName.Text = string.Empty;
                        }
                        else
                        {
                            txtCyberCafeName.Text = selectedCafeName[0].ItemArray[2].ToString();
                        }

                        CafeAddressLabel.Visible = true;
                        txtCafeAddress.Visible = true;

                        DataRow[] selectedCafeAddress = dataTable.Select(string.Format("{0} = '{1}'", "SettingName", "CafeAddress"));
                        if (selectedCafeAddress.Length == 0)
                        {
                            txtCafeAddress.Text = string.Empty;
                        }
                        else
                        {
                            // The row id is kept so the save can address the existing address row.
                            AppSettingIdAddress = StringUtils.StringToInteger(selectedCafeAddress[0].ItemArray[0].ToString());
                            // Converts the stored single-line form back into the multi-line text
                            // the box shows.
                            txtCafeAddress.Text = StringUtils.StringToMultiLineString(selectedCafeAddress[0].ItemArray[2].ToString());
                        }

                        // Runs only when the settings query succeeded with rows; otherwise the SMS
                        // controls keep their designer visibility.
                        SetEnableDisableSMSServices();
                    }
                }
            }
            catch (Exception ex)
            {
                Log.ErrorLog(MethodBase.GetCurrentMethod().ReflectedType.Name, MethodBase.GetCurrentMethod().Name, ex.Message);
            }
        }

        /// <summary>
        /// Requests two settings and reads them by row position: row 0 is the enable flag and row 1
        /// the pulse minutes. This relies on the rows coming back in the order of the columns
        /// array.
        /// </summary>
        private void EnableDisablePulseBaseMembership()
        {
            DataTable dataTable = new DataTable();
            string[] columns = new string[] { AdditionalSettingBO.ENABLEPULSEBASEMEMBERSHIP, AdditionalSettingBO.CONFIGPULSEMINUTES };
            CProcessingStatus processState = CCMBusiness.AdditionalSettingBO.GetAdditionalSettingCount(out dataTable, columns);
            if (processState.ProcessingStatus == CProcessingStatus.Status.Success)
            {
                if (dataTable != null && dataTable.Rows.Count > 0)
                {
                    // A case-insensitive comparison, so "True" and "TRUE" also enable the
                    // membership.
                    if (string.Compare(dataTable.Rows[0]["AdditionalSettingKeyValue"].ToString(), "true", true) == 0)
                    {
                        PulseBaseMembershipcheckBox.Checked = true;
                        PulseMinutesTextBox.Text = dataTable.Rows[1]["AdditionalSettingKeyValue"].ToString();
                        DisplayPulseBaseInformationCheckBox.Checked = CCMBusiness.AdditionalSettingBO.DisplayTime;
                    }
                    else
                    {
                        PulseBaseMembershipcheckBox.Checked = false;
                        DisplayPulseBaseInformationCheckBox.Checked = false;
                        DisplayPulseBaseInformationCheckBox.Enabled = false;
                    }
                }
            }

            // Called directly because setting Checked to its current value raises no event. This
            // makes the enabled states and the minutes text match the checkbox in every case. It
            // also sets isPulseCheckBoxChanged, which the callers clear afterwards.
            PulseBaseMembershipcheckBox_CheckedChanged(new object(), new EventArgs());
        }

        private void ClosedWindowCheckBoxStatus()
        {
            DataTable dataTable = new DataTable();
            CProcessingStatus processState = CCMBusiness.ApplicationSettingBO.GetClosedWindowInfo(out dataTable);
            if (processState.ProcessingStatus == CProcessingStatus.Status.Success)
            {
                if (dataTable != null && dataTable.Rows.Count > 0)
                {
                    // Only "Y", compared ignoring case, checks the box; any other value leaves it
                    // unchecked. A change fires txtCyberCafeName_TextChanged, whose flag the
                    // caller clears.
                    ClosedWindowCheckBox.Checked = StringUtils.objectToString(dataTable.Rows[0]["KeyValue"]).ToUpper() == "Y";
                }
            }
        }

        private void BlinkCCMServerStatus()
        {
            string blinkStatus = CCMBusiness.ApplicationSettingBO.GetApplicationSettingsValue("DoNotBlinkCCMServerAtTaskbar");
            // Checked only when the stored text equals "True" ignoring case. A missing value or
            // any other text unchecks it.
            BlinkCCMServerCheckBox.Checked = (string.Compare(blinkStatus, true.ToString(), true) == 0);
        }

        #endregion

        #endregion Populate Control

        #region Panel Visibility

        /// <summary>
        /// Lays out the panels: each Panel child of PanelBackground (panel2) is resized to fill it,
        /// then only the requested panel inside it is shown and every sibling is hidden. Non-panel
        /// children such as the heading labels are hidden and greyed.
        /// </summary>
        private void ShowPanel(Panel xiPanel, Label xiLabel)
        {
            try
            {
                panelLeftSide.Location = new Point(0, 0);
                PanelBackground.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
                panelAppSettings.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
                for (int index = 0; index < PanelBackground.Controls.Count; index++)
                {
                    Panel panelObject = PanelBackground.Controls[index] as Panel;
                    if (panelObject != null)
                    {
                        panelObject.Location = new Point(0, 0);
                        panelObject.Size = new Size(PanelBackground.Width, PanelBackground.Height);
                        // Follows PanelBackground when the docked form is laid out after this.
                        panelObject.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
                        
                        for (int i = 0; i < panelObject.Controls.Count; i++)
                        {
                            if (string.Compare(panelObject.Controls[i].Name.ToLower(), xiPanel.Name.ToLower(), true) == 0)
                            {
                                xiPanel.Visible = true;
                                xiPanel.Location = new Point(1, 1);
                                // The panel is 120 pixels wider than the area beside the tab list.
                                // For example, a 700-pixel left side with a 150-pixel list gives
                                // (700 - 150) + 120 = 670.
                                xiPanel.Size = new Size((panelLeftSide.Width - listViewSettingTabs.Width) + 120, panelObject.Height - 2);
                                xiPanel.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
                            }
                            else
                            {
                                panelObject.Controls[i].Visible = false;
                            }
                        }
                    }
                    else
                    {
                        // The heading labels directly in PanelBackground are hidden on every
                        // switch.
                        PanelBackground.Controls[index].Visible = false;
                        PanelBackground.Controls[index].BackColor = ColorManager.LabelInActive();
                    }
                }
            }
            catch (Exception e)
            {
                Log.ErrorLog(MethodBase.GetCurrentMethod().ReflectedType.Name, MethodBase.GetCurrentMethod().Name, e.Message);
            }
        }

        /// <summary>
        /// Writes the system matrix code when one is given. Any one of the listed permissions is
        /// enough to open the panel. Without any of them, Cafe Details is shown instead, since that
        /// tab needs no permission.
        /// </summary>
        private void ShowPanel(Panel xiPanel, string xiSystemMatrix, string xiListViewItemName, params int[] xiPermissions)
        {
            try
            {
                if (!string.IsNullOrEmpty(xiSystemMatrix))
                {
                    SystemMatrixBOObject.SystemMatrixWriter(xiSystemMatrix);
                }

                bool hasPermission = false;
                foreach (int permission in xiPermissions)
                {
                    if (CommonClass.SetUserPermission(permission))
                    {
                        hasPermission = true;
                        break;
                    }
                }

                if (hasPermission)
                {
                    ShowPanel(xiPanel, null);
                    // Selecting the item raises listViewSettingTabs_SelectedIndexChanged, which
                    // calls back into this method. The Selected check stops that second call from
                    // selecting again, so the recursion ends after one round.
                    if (!listViewSettingTabs.Items[xiListViewItemName].Selected)
                    {
                        listViewSettingTabs.Items[xiListViewItemName].Selected = true;
                    }
                }
                else
                {
                    ShowPanel(CafeDetailsPanel, null);
                    if (!listViewSettingTabs.Items[ListViewItem_CafeDetails].Selected)
                    {
                        // The handler for this selection shows Cafe Details directly, without the
                        // overload, so the fallback cannot loop.
                        listViewSettingTabs.Items[ListViewItem_CafeDetails].Selected = true;
                    }
                }
            }
            catch (Exception ex)
            {
                Log.ErrorLog(MethodBase.GetCurrentMethod().ReflectedType.Name, MethodBase.GetCurrentMethod().Name, ex.Message);
            }
        }

        private void listViewSettingTabs_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                ListView.SelectedListViewItemCollection selectedItems = listViewSettingTabs.SelectedItems;
                // Re-fitted on every tab switch in case the left side was resized while another
                // panel was shown.
                panelAppSettings.Width = panelLeftSide.Width;
                panelAppSettings.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
                if (selectedItems != null && selectedItems.Count > 0)
                {
                    PanelBackground.Visible = true;
                    switch (selectedItems[0].Name)
                    {
                        case ListViewItem_General:
                            ShowPanel(GeneralPanel, "306", ListViewItem_General, 1054);
                            break;
                        case ListViewItem_AutoCloseSession:
                            ShowPanel(AutoServerPanel, "308", ListViewItem_AutoCloseSession, 1054);
                            break;
                        case ListViewItem_RatePlanConfig:
                            ShowPanel(PanelRatePlans, "309", ListViewItem_RatePlanConfig, 1054);
                            break;
                        case ListViewItem_Employees:
                            // Employees, Client Configuration and Language open when the user
                            // holds any one of the three employee permission codes.
                            ShowPanel(panelEmployees, "310", ListViewItem_Employees, 1019, 1020, 1021);
                            break;
                        case ListViewItem_CafeDetails:
                            // Cafe Details has no permission check; it only records its matrix
                            // code and shows the panel.
                            SystemMatrixBOObject.SystemMatrixWriter("307");
                            ShowPanel(CafeDetailsPanel, null);
                            break;
                        case ListViewItem_PrinterSettings:
                            ShowPanel(PrinterSettingsPanel, "311", ListViewItem_PrinterSettings, 1059);
                            // The printer list is queried again here so that printers installed
                            // since Load are noticed.
                            ArrayList printerList = PrinterJobBO.GetPrinterList();
                            if (printerList == null)
                            {
                                ZalrodexConstants.ShowMessageBox(UILibrary.ApplicationSettings.GetResourceString("ViewPausedJobNoPrinterFound"), UILibrary.ApplicationSettings.GetResourceString("ApplicationSetting"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                CommonClass.EnableDisableControls(new Control[] { MonitorCheckBox, AddToBillCheckBox, BWRateDD }, false);
                            }
                            MonitorCheckBox.Enabled = true;
                            break;
                        case ListViewItem_ReceiptCustomization:
                            ShowPanel(panelReceiptCustomization, "312", ListViewItem_ReceiptCustomization, 1054);
                            break;
                        case ListViewItem_BandwidthMonitor:
                            // When this system check returns true, a message is shown and the
                            // bandwidth panel is not opened, leaving the previous panel on screen.
                            if (ZalrodexConstants.CheckNComputingSystem())
                            {
                                ZalrodexConstants.ShowMessageBox(UILibrary.ApplicationSettings.GetResourceString("MS_TerminalServerMsg"), UILibrary.ApplicationSettings.GetResourceString("ApplicationSetting"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                            }
                            else
                            {
                                ShowPanel(PanelBandwidthMonitor, "313", ListViewItem_BandwidthMonitor, 1054);
                            }
                            break;
                        case ListViewItem_ClientConfig:
                            ShowPanel(ClientConfigurationPanel, "314", ListViewItem_ClientConfig, 1019, 1020, 1021);
                            break;
                        case "Language":
                            ShowPanel(panelLanguage, "369", "Language", 1019, 1020, 1021);
                            break;
                    }
                    panelAppSettings.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
                }
                // Enter submits again after any tab switch, undoing the Edit button that the
                // employee grid may have set as the accept button.
                AcceptButton = SubmitButton;
            }
            catch (Exception ex)
            {
                Log.ErrorLog(MethodBase.GetCurrentMethod().ReflectedType.Name, MethodBase.GetCurrentMethod().Name, ex.Message);
            }
        }

        /// <summary>
        /// Fits the settings area to the left side. For example, with a 600-pixel height, a
        /// 30-pixel header and a 25-pixel Submit button, the tab list gets 600 - 30 - 25 - 5 = 540
        /// pixels.
        /// </summary>
        private void panelLeftSide_Resize(object sender, EventArgs e)
        {
            panelAppSettings.Width = panelLeftSide.Width;
            panelAppSettings.Height = panelLeftSide.Height;
            listViewSettingTabs.Height = panelLeftSide.Height - LabelAppSetting.Height - SubmitButton.Height - 5;
            // The content area is the width left beside the tab list plus one pixel, so the
            // borders overlap.
            PanelBackground.Width = panelAppSettings.Width - listViewSettingTabs.Width + 1;
            ccmLineAboveSave.Width = PanelBackground.Width - 8;
            // Right-aligned eight pixels in from the panel edge, five pixels under the line.
            // adjustControlsForArabic then moves it to the left for Arabic.
            SubmitButton.Location = new Point(panelAppSettings.Right - SubmitButton.Width - 8, ccmLineAboveSave.Bottom + 5);
            adjustControlsForArabic();
        }

        private void panel2_Resize(object sender, EventArgs e)
        {
            adjustControlsForArabic();
        }

        #endregion Panel Visibility

        #region Submit / Cancel

        /// <summary>
        /// After validation passes, each area is saved only if its flag is set. Direct and user
        /// login are written on every submit. A language change may restart the server, which skips
        /// the client synchronisation.
        /// </summary>
        private void SubmitButton_Click(object sender, EventArgs e)
        {
            try
            {
                bool hasErrors = DoUIValidations();
                if (!hasErrors)
                {
                    UILibrary.ApplicationSettings settingsLibrary = new UILibrary.ApplicationSettings();
                    if (isTextChanged)
                    {
                        settingsLibrary.SaveGeneralInformation(txtCyberCafeName.Text.ToString(), txtCafeAddress.Text.ToString(), AppSettingIdAddress, ClosedWindowCheckBox.Checked, false);
                    }

                    if (isAutoServerModeChanged)
                    {
                        settingsLibrary.SaveAutoServerModeInformation(true, AutoLogoffCheckBox.Checked, false, BlinkCCMServerCheckBox.Checked);
                    }

                    // The pulse flag is recomputed against the stored state: a stored enabled
                    // membership counts as changed when the box is cleared or the minutes differ,
                    // and a stored disabled one counts as changed when the box is checked.
                    // Otherwise the flag keeps whatever the handlers set.
                    if (AdditionalSettingBO.EnablePulseBaseMembership)
                    {
                        if (!PulseBaseMembershipcheckBox.Checked || PulseMinutesTextBox.Text.Trim() != AdditionalSettingBO.PulseMinutes)
                        {
                            isPulseCheckBoxChanged = true;
                        }
                    }
                    else if (PulseBaseMembershipcheckBox.Checked)
                    {
                        isPulseCheckBoxChanged = true;
                    }

                    if (isPulseCheckBoxChanged)
                    {
                        // Sessions on a member rate plan block the pulse save. The method returns
                        // here, after the earlier areas are already saved and without clearing the
                        // flags.
                        string condition = string.Format("{0} is not null", "CustomerRatePlanId");
                        int sessionCount = TempSessionBO.getCount(condition);
                        if (sessionCount > 0)
                        {
                            ZalrodexConstants.ShowMessageBox(UILibrary.ApplicationSettings.GetResourceString("ChangePulseTimeForMemberRatePlan"), UILibrary.ApplicationSettings.GetResourceString("ApplicationSetting"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            return;
                        }
                        settingsLibrary.SavePulseBaseCheckBoxState(isPulseCheckBoxChanged, PulseBaseMembershipcheckBox.Checked, PulseMinutesTextBox.Text.Trim());
                    }

                    if (isDisplayPulseBaseInformationChange)
                    {
                        settingsLibrary.SaveDisplayPulseTimeCheckBoxState(DisplayPulseBaseInformationCheckBox.Checked);
                    }

                    if (isMonitorCheckBoxEnabled)
                    {
                        setPrinterDetails();
                    }

                    if (isReceiptTextChanged)
                    {
                        SaveReceiptCustomization();
                    }

                    // An edit that ends with the same settings string is dropped, and clearing the
                    // flag stops SendApplicationSettings from pushing bandwidth settings.
                    if (isBandwidthValueChanged && previousBandwidthSetting != GetbandwidthSettingString())
                    {
                        InsertBandwidthDetails();
                    }
                    else
                    {
                        isBandwidthValueChanged = false;
                    }

                    if (isSMSServiceCheckBoxEnabled)
                    {
                        setStatusofSMSService();
                    }

                    // Written on every successful submit, whether or not either login box changed.
                    setDirectUserLogin();

                    bool isServerRestarted = false;
                    string languageValue = string.Empty;
                    // Index 0 is the placeholder row, and a language is applied only when isIndia
                    // is not set, matching the Language tab being removed in that case.
                    if (isLanguageChange && comboBoxLanguage.SelectedIndex > 0 && !CCMBusiness.ApplicationSettingBO.isIndia)
                    {
                        languageValue = comboBoxLanguage.SelectedValue.ToString();
                        // Arabic without supplemental language support falls back to "en-US" after
                        // the message.
                        if (comboBoxLanguage.SelectedValue.ToString().ToLower() == "ar".ToLower() && !UILibrary.ApplicationSettings.CheckSupplementalLanguageSupport())
                        {
                            ZalrodexConstants.ShowMessageBox(UILibrary.ApplicationSettings.GetResourceString("MS_SupplementalLanguageSupport"), "iCafe Manager", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                            languageValue = "en-US";
                        }
                        else
                        {
                            ZalrodexConstants.ShowMessageBox(UILibrary.ApplicationSettings.GetResourceString("ApplyLanguageSettings"), UILibrary.ApplicationSettings.GetResourceString("ApplicationSetting"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        }

                        // A false result means no terminal is running, so the language can be
                        // written and the application restarted.
                        if (!DoLanguageSettingsValidations())
                        {
                            isServerRestarted = true;
                            RestartServer(languageValue);
                        }
                        else
                        {
                            ZalrodexConstants.ShowMessageBox(UILibrary.ApplicationSettings.GetResourceString("ApplyLanguageSettingsError"), UILibrary.ApplicationSettings.GetResourceString("ApplicationSetting"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            return;
                        }
                    }

                    // Reloads the cafe information so other screens see the values just saved.
                    CCMBusiness.ApplicationSettingBO.GetCafeInformation();

                    // After a restart the form is being torn down, so only a submit that did not
                    // restart and changed something sends settings to the clients.
                    if (!isServerRestarted && (isTextChanged || isAutoServerModeChanged || isTerminalSecurityChanged || isDisplayPulseBaseInformationChange || isPulseCheckBoxChanged || isBandwidthValueChanged || isReceiptTextChanged || isMonitorCheckBoxEnabled || isSMSServiceCheckBoxEnabled || ischeckBoxEnableDirectLogin || ischeckBoxEnableUserLogin))
                    {
                        SendApplicationSettings();
                    }
                    else
                    {
                        CCMForm.isChange = false;
                    }
                }
            }
            catch (Exception ex)
            {
                Log.ErrorLog(MethodBase.GetCurrentMethod().ReflectedType.Name, MethodBase.GetCurrentMethod().Name, ex.Message);
            }
        }

        /// <summary>
        /// Tells the user the settings go to the clients, refreshes the terminal view, then starts
        /// background threads that marshal the actual sends back to the UI thread. After that it
        /// clears the flags and returns to the home page.
        /// </summary>
        private void SendApplicationSettings()
        {
            ZalrodexConstants.ShowMessageBox(UILibrary.ApplicationSettings.GetResourceString("SynchronizeSettingsWithClient"), UILibrary.ApplicationSettings.GetResourceString("ApplicationSetting"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            // Each use of this view below is checked for null first.
            ViewTerminals viewTerminalForm = GetViewTerminals();

            if (isTextChanged || isAutoServerModeChanged || isTerminalSecurityChanged || isDisplayPulseBaseInformationChange || isPulseCheckBoxChanged || ischeckBoxEnableDirectLogin || ischeckBoxEnableUserLogin)
            {
                Cursor.Current = Cursors.WaitCursor;
                // The buttons stay disabled until SynchronizeSettings or SynchronizeBandwidth
                // re-enables them on the UI thread.
                CommonClass.EnableDisableControls(new Control[] { SubmitButton, CancelButton }, false);
                if (viewTerminalForm != null)
                {
                    if (viewTerminalForm.MainPageObject != null)
                    {
                        viewTerminalForm.MainPageObject.SetCafeDetails();
                    }
                    viewTerminalForm.SetAuoServerModeStatus();
                    if (ViewTerminals.EventLogObjectGrid != null)
                    {
                        ViewTerminals.EventLogObjectGrid.SetVisibility();
                    }
                }

                Thread synchronizeThread = new Thread(new ThreadStart(SynchronizeSettings));
                synchronizeThread.IsBackground = true;
                synchronizeThread.Start();
            }

            if (isBandwidthValueChanged)
            {
                // Taken before the thread starts, so the next Submit compares against the values
                // now being sent.
                previousBandwidthSetting = GetbandwidthSettingString();
                Thread bandwidthThread = new Thread(new ThreadStart(SynchronizeBandwidth));
                bandwidthThread.IsBackground = true;
                bandwidthThread.Start();
                if (ViewTerminals.EventLogObjectGrid != null && ViewTerminals.TerminalListGridTable != null)
                {
                    ViewTerminals.EventLogObjectGrid.SetVisibulityOfDownloadColumn();
                }
            }

            // Safe to clear here because both threads only post work to the UI thread. That work
            // cannot run until this handler returns, and it does not read these flags.
            ResetChnageFlag();

            if (viewTerminalForm != null)
            {
                if (viewTerminalForm.MainPageObject == null)
                {
                    // When the view has no main page reference, one is fetched from MainPage
                    // before the home page is shown.
                    viewTerminalForm.MainPageObject = MainPage.GetMainPageObject();
                }
                if (viewTerminalForm.MainPageObject != null)
                {
                    viewTerminalForm.MainPageObject.ShowHomePage(viewTerminalForm);
                }
                // Uses the static bandwidth flag that InsertBandwidthDetails updated during this
                // submit.
                viewTerminalForm.ExpandCollapse(AdditionalSettingBO.isBandwithEnabled);
            }
        }

        /// <summary>
        /// Order matters. The server is stopped and its UDP socket closed before the database
        /// connection is released. If the release throws, the error is logged and the language
        /// is still written and the application restored.
        /// </summary>
        private void RestartServer(string xiLangString)
        {
            try
            {
                CCMBusiness.Server serverObject = new CCMBusiness.Server();
                serverObject.StopServer(true);
                serverObject.CloseUDPSocket();
                try
                {
                    new COleDbHelper().ReleaseConnection();
                }
                catch (Exception releaseException)
                {
                    Log.ErrorLog(MethodBase.GetCurrentMethod().ReflectedType.Name, MethodBase.GetCurrentMethod().Name, releaseException.Message);
                }

                // When the view has no main page, nothing below runs: no language is written and
                // no splash screen is shown.
                ViewTerminals viewTerminalForm = ViewTerminals.GetObject();
                MainPage mainPageObject = viewTerminalForm.MainPageObject;
                if (mainPageObject != null)
                {
                    mainPageObject.RestoreApplication = true;
                    mainPageObject.Close();
                    IniFileBO iniFileObject = new IniFileBO();
                    ZalrodexConstants.Language = string.Empty;
                    // The same culture code is stored in the registry and in the ini file.
                    ZalrodexConstants.WriteRegistry(Registry.LocalMachine, RegistryValueKind.String, "SOFTWARE\\zalrodex\\iCafe Manager\\1.00.0000", "iCMLanguage", xiLangString);
                    iniFileObject.IniWriteValue("Language", "iCMLanguage", xiLangString);
                    // Converts the code into the Windows three-letter language name, for example
                    // "en-US" to "ENU". An unknown code throws here, which the outer catch logs
                    // after the earlier writes have already happened.
                    string windowsLanguageName = CultureInfo.GetCultureInfo(xiLangString).ThreeLetterWindowsLanguageName;
                    ZalrodexConstants.WriteRegistry(Registry.LocalMachine, RegistryValueKind.String, "SOFTWARE\\zalrodex\\Clinck v3", "LANGID", windowsLanguageName);
                    ZalrodexConstants.WriteRegistry(Registry.LocalMachine, RegistryValueKind.String, "SOFTWARE\\zalrodex\\Clinck v3", "LanguageId", xiLangString);
                    // Shown modally, so this handler waits until the splash screen closes.
                    new SplashScreen().ShowDialog();
                }
            }
            catch (Exception ex)
            {
                Log.ErrorLog(MethodBase.GetCurrentMethod().ReflectedType.Name, MethodBase.GetCurrentMethod().Name, ex.Message);
            }
        }

        private void CancelButton_Click(object sender, EventArgs e)
        {
            // Only these flags prompt. Receipt, printer, SMS, login and language edits are not
            // among them, so those edits alone close the form without asking.
            if (isTextChanged || isAutoServerModeChanged || isTerminalSecurityChanged || isDisplayPulseBaseInformationChange || isPulseCheckBoxChanged || isBandwidthValueChanged)
            {
                DialogResult result = ZalrodexConstants.ShowMessageBox(UILibrary.ApplicationSettings.GetResourceString("CancelButtonClick"), UILibrary.ApplicationSettings.GetResourceString("ApplicationSetting"), MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk);
                if (result == DialogResult.Yes)
                {
                    // The edits are dropped, so the next screen opens without asking again.
                    CCMForm.isChange = false;
                    Close();
                }
            }
            else
            {
                // Nothing tracked here changed, so the shared change marker is cleared before
                // closing.
                CCMForm.isChange = false;
                Close();
            }
        }

        #endregion Submit / Cancel

        #region Checkbox Events

        /// <summary>
        /// Blinking depends on auto close. Unchecking auto close also unchecks and disables the
        /// blink box, which raises that box's own handler.
        /// </summary>
        private void AutoLogoffCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            if (AutoLogoffCheckBox.Checked)
            {
                BlinkCCMServerCheckBox.Enabled = true;
            }
            else
            {
                BlinkCCMServerCheckBox.Enabled = false;
                BlinkCCMServerCheckBox.Checked = false;
            }
            isAutoServerModeChanged = true;
            CCMForm.isChange = true;
        }

        /// <summary>
        /// A right-button click is ignored. Any other button toggles the checkbox paired with the
        /// clicked label, so the label acts as a clickable caption, but only while that checkbox is
        /// enabled.
        /// </summary>
        private void control_RightMouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                return;
            }

            Label clickedLabel = sender as Label;
            if (clickedLabel != null)
            {
                switch (clickedLabel.Name.ToLower())
                {
                    case Label_Blinkccmserver:
                        if (BlinkCCMServerCheckBox.Enabled)
                        {
                            BlinkCCMServerCheckBox.Checked = !BlinkCCMServerCheckBox.Checked;
                        }
                        break;
                    case Label_Displaypulseinformation:
                        if (DisplayPulseBaseInformationCheckBox.Enabled)
                        {
                            DisplayPulseBaseInformationCheckBox.Checked = !DisplayPulseBaseInformationCheckBox.Checked;
                        }
                        break;
                }
            }
        }

        private void BlinkCCMServerCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            isAutoServerModeChanged = true;
            CCMForm.isChange = true;
        }

        /// <summary>
        /// The rate list ends up enabled only when both Add to Bill and Monitor are checked:
        /// unchecked Add to Bill disables it, and checked Add to Bill then defers to Monitor.
        /// </summary>
        private void AddToBillCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            CCMForm.isChange = true;
            isMonitorCheckBoxEnabled = true;
            BWRateDD.Enabled = AddToBillCheckBox.Checked;
            if (BWRateDD.Enabled)
            {
                BWRateDD.Enabled = MonitorCheckBox.Checked;
            }
        }

        private void MonitorCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // The focus check ignores programmatic changes from setPrinterSettingDetails and
            // setPrinterDetails, so loading printer state does not mark it for saving.
            if (MonitorCheckBox.ContainsFocus)
            {
                AddToBillCheckBox.Enabled = MonitorCheckBox.Checked;
                // Re-applies the rate-list rule for the new Monitor state. This also sets the
                // printer flag.
                AddToBillCheckBox_CheckedChanged(sender, e);
                isMonitorCheckBoxEnabled = true;
                CCMForm.isChange = true;
            }
        }

        /// <summary>
        /// Also sets isTextChanged, so a rate change resaves the cafe details on Submit. A rate the
        /// user picks is saved for the printers on Submit, as a change of Monitor or Add to Bill
        /// is. An empty or unbound source is ignored.
        /// </summary>
        private void DropDown_SelectedIndexChanged(object sender, EventArgs e)
        {
            isTextChanged = true;
            CCMForm.isChange = true;
            ComboBox comboBox = sender as ComboBox;
            // Only a pick made while the list has focus marks the printer settings for saving; a
            // rebind or a programmatic selection does not.
            if (comboBox.Focused)
            {
                isMonitorCheckBoxEnabled = true;
            }
            DataTable serviceTable = comboBox.DataSource as DataTable;
            if (serviceTable == null || serviceTable.Rows.Count == 0)
            {
                return;
            }

            int previousItemId = StringUtils.ObjectToInteger(BWRateDD.SelectedValue);
            // Picking the last row of the service list opens the add-service dialog instead of
            // choosing a rate.
            if (comboBox.SelectedIndex == serviceTable.Rows.Count - 1)
            {
                // Permission code 1023 is required to add a service from this list.
                if (CommonClass.SetUserPermission(1023))
                {
                    AddNewService addNewServiceForm = new AddNewService();
                    addNewServiceForm.IsNoServiceDefined = true;
                    addNewServiceForm.ShowDialog();
                    // A positive id means a service was added. FillDropdown rebinds both lists so
                    // the new service appears in them before it is selected.
                    if (addNewServiceForm.InsertedItemID > 0)
                    {
                        FillDropdown();
                        if (string.Compare(comboBox.Name, BWRateDD.Name, true) == 0)
                        {
                            BWRateDD.SelectedValue = addNewServiceForm.InsertedItemID;
                            ColorRateDD.SelectedValue = addNewServiceForm.InsertedItemID;
                        }
                        else if (string.Compare(comboBox.Name, ColorRateDD.Name, true) == 0)
                        {
                            BWRateDD.SelectedValue = previousItemId;
                            ColorRateDD.SelectedValue = previousItemId;
                        }
                    }
                    else
                    {
                        BWRateDD.SelectedValue = previousItemId;
                        ColorRateDD.SelectedValue = previousItemId;
                    }
                }
                else
                {
                    string message = UILibrary.ApplicationSettings.GetResourceString("MSG_PermissionToAdd");
                    ZalrodexConstants.ShowMessageBox(message, UILibrary.ApplicationSettings.GetResourceString("PrinterSettings"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    // Returning to row 0 raises this handler again. Row 0 is not the last row, so
                    // that second pass stops after setting the flags.
                    comboBox.SelectedIndex = 0;
                }
            }
        }

        /// <summary>
        /// Wired to Click rather than CheckedChanged, so only a user click marks the SMS setting
        /// for saving.
        /// </summary>
        private void checkBoxEnableSMSService_Click(object sender, EventArgs e)
        {
            isSMSServiceCheckBoxEnabled = true;
        }

        private void checkBoxEnableDirectLogin_CheckedChanged(object sender, EventArgs e)
        {
            // Checking direct login enables the user login box and unchecking it disables that
            // box. The user login handler mirrors this for the direct login box.
            checkBoxEnableUserLogin.Enabled = checkBoxEnableDirectLogin.Checked;
            if (checkBoxEnableDirectLogin.ContainsFocus)
            {
                CCMForm.isChange = true;
                ischeckBoxEnableDirectLogin = true;
            }
        }

        private void checkBoxEnableUserLogin_CheckedChanged(object sender, EventArgs e)
        {
            checkBoxEnableDirectLogin.Enabled = checkBoxEnableUserLogin.Checked;
            if (checkBoxEnableUserLogin.ContainsFocus)
            {
                ischeckBoxEnableUserLogin = true;
                CCMForm.isChange = true;
            }
        }

        /// <summary>
        /// Checking the box reloads the stored minutes and display choice; unchecking it shows the
        /// placeholder text and clears the display option. Setting the text fires
        /// PulseMinutesTextBox_TextChanged, which raises the same flag again.
        /// </summary>
        private void PulseBaseMembershipcheckBox_CheckedChanged(object sender, EventArgs e)
        {
            if (PulseBaseMembershipcheckBox.Checked)
            {
                PulseMinutesTextBox.Enabled = true;
                PulseMinutesTextBox.Text = AdditionalSettingBO.PulseMinutes;
                DisplayPulseBaseInformationCheckBox.Enabled = true;
                DisplayPulseBaseInformationCheckBox.Checked = AdditionalSettingBO.DisplayTime;
            }
            else
            {
                PulseMinutesTextBox.Enabled = false;
                PulseMinutesTextBox.Text = UILibrary.ApplicationSettings.GetResourceString("PulseMinutesTextBox");
                DisplayPulseBaseInformationCheckBox.Enabled = false;
                DisplayPulseBaseInformationCheckBox.Checked = false;
            }
            isPulseCheckBoxChanged = true;
            CCMForm.isChange = true;
        }

        private void PulseMinutesTextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            // The culture's decimal separator is rejected as it is typed, with the no-decimal
            // message.
            if (e.KeyChar == ZalrodexConstants.NumberDecimalSeparatorChar)
            {
                ZalrodexConstants.ShowMessageBox(UILibrary.ApplicationSettings.GetResourceString("PulseTimeNoDecimalPoint"), UILibrary.ApplicationSettings.GetResourceString("ApplicationSetting"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                e.Handled = true;
            }
        }

        private void PulseMinutesTextBox_TextChanged(object sender, EventArgs e)
        {
            isPulseCheckBoxChanged = true;
            CCMForm.isChange = true;
        }

        private void DisplayPulseBaseInformationCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            isDisplayPulseBaseInformationChange = true;
            CCMForm.isChange = true;
        }

        #endregion Checkbox Events

        #region Employee

        /// <summary>
        /// Each employee button is tied to its own permission code: 1019 for add, 1020 for edit and
        /// 1021 for delete.
        /// </summary>
        private void ApplyPermissions()
        {
            buttonAddNewEmployee.Enabled = CommonClass.SetUserPermission(1019);
            buttonEditEmployee.Enabled = CommonClass.SetUserPermission(1020);
            buttonDeleteEmployee.Enabled = CommonClass.SetUserPermission(1021);
        }

        private void PopulateEmployeeGrid()
        {
            try
            {
                // Lists active users other than the one excluded by name. The name is converted by
                // CDBUtils into its database string form.
                string condition = string.Format("{0}.{1} <> {2} AND {0}.{3} = True", UserBO.TableName[0], "Name", CDBUtils.convertAryTextToDBString("iiplteam"), "Active");

                DataTable dtUsers = UserBO.GetUserDataList(condition);

                // Replaces the UserType codes with their display values before binding.
                dtUsers = UILibrary.ApplicationSettings.MasterpopulateKeyValues("UserType", "UserType", dtUsers);
                if (dtUsers != null)
                {
                    dgvUserData.AutoGenerateColumns = false;
                    // DataColumn.ToString gives the column name, so the sort becomes "[Name] asc".
                    dtUsers.DefaultView.Sort = string.Format("[{0}] asc", dtUsers.Columns["Name"]);
                   

                    dgvUserData.Columns["UId"].DataPropertyName = "UId";
                    dgvUserData.Columns[Column_EmployeeName].DataPropertyName = "Name";
                    dgvUserData.Columns[Column_Type].DataPropertyName = "UserType";
                    // Bound after the columns name their fields: Mono fills the cells only on binding.
                    dgvUserData.DataSource = dtUsers;
                }

                if (dgvUserData.Rows.Count == 0)
                {
                    // An empty grid disables Edit and Delete.
                    // dgvUserData_CurrentCellSelectionChange re-enables them once rows exist.
                    CommonClass.EnableDisableControls(new Control[] { buttonEditEmployee, buttonDeleteEmployee }, false);
                }

                if (dgvUserData.Rows.Count >= 10)
                {
                    // At ten or more rows the height is capped and the grid scrolls.
                    dgvUserData.Height = 242;
                }
                else
                {
                    // The header terms cancel out, so the height is (rows + 2) row heights. For
                    // example, three rows of 22 pixels give 5 × 22 = 110.
                    dgvUserData.Height = dgvUserData.Rows.Count * dgvUserData.RowTemplate.Height + dgvUserData.ColumnHeadersHeight + (dgvUserData.RowTemplate.Height - dgvUserData.ColumnHeadersHeight) + dgvUserData.RowTemplate.Height;
                }

                // The buttons follow the grid's new bottom edge, ten pixels below it.
                buttonAddNewEmployee.Top = dgvUserData.Bottom + 10;
                buttonDeleteEmployee.Top = dgvUserData.Bottom + 10;
                buttonEditEmployee.Top = dgvUserData.Bottom + 10;
                ViewTerminals viewTerminalForm = GetViewTerminals();

                if (viewTerminalForm != null)
                {
                    // Lets the main page reload its employee data after a change.
                    viewTerminalForm.MainPageObject.populateEmpoyeeData();
                }
            }
            catch (Exception ex)
            {
                Log.ErrorLog(MethodBase.GetCurrentMethod().ReflectedType.Name, MethodBase.GetCurrentMethod().Name, ex.Message);
            }
        }

        public void SelectRow(int xiSelectedUserId)
        {
            try
            {
                // int.MinValue means there is no user to select.
                if (xiSelectedUserId != int.MinValue)
                {
                    foreach (DataGridViewRow row in dgvUserData.Rows)
                    {
                        if (StringUtils.ObjectToInteger(row.Cells["UId"].Value) == xiSelectedUserId)
                        {
                            row.Selected = true;
                            // Column 1 is the name column. Making it the current cell moves the
                            // grid's focus and scroll position to the matched row.
                            dgvUserData.CurrentCell = dgvUserData[1, row.Index];
                            break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Log.ErrorLog(MethodBase.GetCurrentMethod().ReflectedType.Name, MethodBase.GetCurrentMethod().Name, ex.Message);
            }
        }

        private void buttonAddNewEmployee_Click(object sender, EventArgs e)
        {
            SystemMatrixBOObject.SystemMatrixWriter("73");
            ShowAddEditUserDorm(true);
        }

        private void buttonEditEmployee_Click(object sender, EventArgs e)
        {
            SystemMatrixBOObject.SystemMatrixWriter("74");
            ShowAddEditUserDorm(false);
        }

        /// <summary>
        /// Editing reads the user id from the selected row. The grid is reloaded unless the dialog
        /// reports a cancel, then the added or edited user is selected again.
        /// </summary>
        private void ShowAddEditUserDorm(bool IsNewUser)
        {
            try
            {
                AddEditUser addEditUserForm = new AddEditUser();
                if (!IsNewUser)
                {
                    addEditUserForm.UserID = StringUtils.StringToInteger(dgvUserData.GetSelectedColumnValue("UId"));
                }
                addEditUserForm.StartPosition = FormStartPosition.CenterParent;
                addEditUserForm.ShowDialog();
                if (!addEditUserForm.addNewCancelClicked)
                {
                    PopulateEmployeeGrid();
                }

                if (IsNewUser)
                {
                    SelectRow(addEditUserForm.InsertedUserID);
                }
                else
                {
                    SelectRow(addEditUserForm.UserID);
                }
            }
            catch (Exception ex)
            {
                Log.ErrorLog(MethodBase.GetCurrentMethod().ReflectedType.Name, MethodBase.GetCurrentMethod().Name, ex.Message);
            }
        }

        private void buttonDeleteEmployee_Click(object sender, EventArgs e)
        {
            try
            {
                SystemMatrixBOObject.SystemMatrixWriter("75");
                // The user named "Admin", compared ignoring case, cannot be deleted.
                if (dgvUserData.Rows[dgvUserData.CurrentRow.Index].Cells[Column_EmployeeName].Value.ToString().ToLower() == "Admin".ToLower())
                {
                    ZalrodexConstants.ShowMessageBox(UILibrary.ApplicationSettings.GetResourceString("DoNotDeleteAdministratorUser"), UILibrary.ApplicationSettings.GetResourceString("ViewUser"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }

                int loginCount = int.MinValue;
                string condition = string.Format("{0}={1}", "UId", StringUtils.StringToInteger(dgvUserData.Rows[dgvUserData.CurrentRow.Index].Cells["UId"].Value.ToString()));
                loginCount = UserLoginTrackingBO.getCount(condition);
                // Only a user with no login tracking rows can be deleted; anyone who has ever
                // logged in gets the DeleteUser message instead.
                if (loginCount == 0)
                {
                    DialogResult result = ZalrodexConstants.ShowMessageBox(UILibrary.ApplicationSettings.GetResourceString("ConfirmDeleteRecord"), UILibrary.ApplicationSettings.GetResourceString("ViewUser"), MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk);
                    if (result == DialogResult.Yes)
                    {
                        CProcessingStatus processStatus = new CProcessingStatus(CProcessingStatus.Status.Success);
                        string[] updateColumns = new string[] { "Active" };
                        CCMEntities.UserEntity userEntity = new CCMEntities.UserEntity();
                        // Deletion only clears Active. The reloaded grid then leaves the user out
                        // because it lists only active users.
                        userEntity.Active = false;
                        int userId = StringUtils.StringToInteger(dgvUserData.GetSelectedColumnValue("UId"));
                        processStatus = UserBO.update(userEntity, string.Format(" {0} = {1} ", "UId", userId), updateColumns);
                        if (processStatus.ProcessingStatus == CProcessingStatus.Status.Success)
                        {
                            PopulateEmployeeGrid();
                        }
                    }
                }
                else
                {
                    ZalrodexConstants.ShowMessageBox(UILibrary.ApplicationSettings.GetResourceString("DeleteUser"), UILibrary.ApplicationSettings.GetResourceString("ViewUser"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
            catch (Exception ex)
            {
                Log.ErrorLog(MethodBase.GetCurrentMethod().ReflectedType.Name, MethodBase.GetCurrentMethod().Name, ex.Message);
            }
        }

        private void dgvUserData_CurrentCellSelectionChange(object sender, EventArgs e)
        {
            if (dgvUserData.Rows.Count > 0)
            {
                // With rows present, Enter opens the selected employee for editing instead of
                // submitting the form.
                AcceptButton = buttonEditEmployee;
                buttonEditEmployee.Enabled = CommonClass.SetUserPermission(1020);
                buttonDeleteEmployee.Enabled = CommonClass.SetUserPermission(1021);
            }
        }

        private void dgvUserData_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return && buttonEditEmployee.Enabled && CommonClass.SetUserPermission(1020))
            {
                buttonEditEmployee_Click(sender, e);
                // Suppressed so the grid does not also move the selection down one row after
                // Enter.
                e.SuppressKeyPress = true;
            }

            if (e.KeyCode == Keys.Delete && buttonDeleteEmployee.Enabled && CommonClass.SetUserPermission(1021))
            {
                buttonDeleteEmployee_Click(sender, e);
            }
        }

        private void dgvUserData_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // A double-click on the header (RowIndex -1), or one made while Edit is disabled, does
            // nothing.
            if (e.RowIndex == -1 || !buttonEditEmployee.Enabled)
            {
                return;
            }

            if (CommonClass.SetUserPermission(1020))
            {
                buttonEditEmployee_Click(new object(), new EventArgs());
            }
        }

        #endregion Employee
               
        #region [Supporting Method]

        /// <summary>
        /// Names the list items by position, so the resource item order must match these names.
        /// Index 9 is optional because GetLanguageSettings can remove the Language item, and this
        /// method runs again from ResetControlValues after that removal.
        /// </summary>
        void SetlistViewItemName()
        {
            listViewSettingTabs.Items[0].Name = ListViewItem_General;
            listViewSettingTabs.Items[1].Name = ListViewItem_CafeDetails;
            listViewSettingTabs.Items[2].Name = ListViewItem_AutoCloseSession;
            listViewSettingTabs.Items[3].Name = ListViewItem_RatePlanConfig;
            listViewSettingTabs.Items[4].Name = ListViewItem_Employees;
            listViewSettingTabs.Items[5].Name = ListViewItem_PrinterSettings;
            listViewSettingTabs.Items[6].Name = ListViewItem_ReceiptCustomization;
            listViewSettingTabs.Items[7].Name = ListViewItem_BandwidthMonitor;
            listViewSettingTabs.Items[8].Name = ListViewItem_ClientConfig;
            if (listViewSettingTabs.Items.Count > 9)
            {
                listViewSettingTabs.Items[9].Name = "Language";
            }
        }

        #endregion

        #region [Expand collapse]

        /// <summary>
        /// Method to Get default properties for the controls that need to expanded or collapsed.
        /// </summary>
        public void FillColapsibleControl(object sender)
        {
            try
            {
                expandCollapseSplitContUCForSettings.Dock = DockStyle.Fill;
                expandCollapseSplitContUCForSettings.Size = new Size(845, 608);
                expandCollapseSplitContUCForSettings.Location = new Point(0, 0);
                // panelLeftSide goes to the first side and HelpPanel to the second. The form's
                // class name is passed so the quick-help mode belongs to this page.
                expandCollapseSplitContUCForSettings.AddControlsTopLeft(panelLeftSide);
                expandCollapseSplitContUCForSettings.AddControlsBottomRight(HelpPanel);
                expandCollapseSplitContUCForSettings.SetQuickHelpMode(sender, MethodInfo.GetCurrentMethod().ReflectedType.Name);
            }
            catch (Exception ex)
            {
                Log.ErrorLog(MethodInfo.GetCurrentMethod().ReflectedType.Name, MethodBase.GetCurrentMethod().Name, ex.Message);
            }
        }
        #endregion

        #region [Save Decimation]
       
        private void FillReceiptCustomizationPanel()
        {
            try
            {
                // Setting the texts raises textBoxReceipt_TextChanged, which marks the receipt as
                // changed.
                textBoxReceiptFooter.Text = AdditionalSettingBO.GetAdditionalSettingValue("ReceiptFooter");
                textBoxReceiptHeader.Text = AdditionalSettingBO.GetAdditionalSettingValue("ReceiptHeader");
            }
            catch (Exception e)
            {
                Log.ErrorLog(MethodBase.GetCurrentMethod().ReflectedType.Name, MethodBase.GetCurrentMethod().Name, e.Message);
            }
        }

        private void SaveReceiptCustomization()
        {
            // The comparison ignores case and outer spaces, so an edit that only changes letter
            // case is not saved.
            if (textBoxReceiptHeader.Text.Trim().ToLower() != AdditionalSettingBO.ReceiptHeader.ToLower() || textBoxReceiptFooter.Text.Trim().ToLower() != AdditionalSettingBO.ReceiptFooter.ToLower())
            {
                try
                {
                    CProcessingStatus processStatus = AddAdditionalSettingInDataBase("ReceiptHeader", textBoxReceiptHeader.Text.Trim());

                    if (processStatus.ProcessingStatus == CProcessingStatus.Status.Success)
                    {
                        // The footer is written only after the header save succeeds. Each cached
                        // value is updated only after its own write succeeds.
                        AdditionalSettingBO.ReceiptHeader = textBoxReceiptHeader.Text.Trim();

                        CProcessingStatus footerProcessStatus = AddAdditionalSettingInDataBase("ReceiptFooter", textBoxReceiptFooter.Text.Trim());

                        if (footerProcessStatus.ProcessingStatus ==  CProcessingStatus.Status.Success)
                        {
                            AdditionalSettingBO.ReceiptFooter = textBoxReceiptFooter.Text.Trim();
                        }
                    }
                }
                catch (Exception e)
                {
                    Log.ErrorLog(MethodBase.GetCurrentMethod().ReflectedType.Name, MethodBase.GetCurrentMethod().Name, e.Message);
                }
            }
        }

        private CProcessingStatus AddAdditionalSettingInDataBase(string xiAdditionalSettingName, string xiAdditionalSettingValue)
        {
            // The initial success status is always replaced by the result of the business call.
            CProcessingStatus objState = new CProcessingStatus(CProcessingStatus.Status.Success);
            objectAdditionalSetting = new CCMBusiness.AdditionalSetting();
            objectAdditionalSetting.AdditionalSettingName = xiAdditionalSettingName;
            objectAdditionalSetting.AdditionalSettingValue = xiAdditionalSettingValue;
            objState = CCMBusiness.AdditionalSettingBO.AddAdditionalSettingInDataBase(objectAdditionalSetting);
            return objState;
        }
        #endregion [Save Decimation]

        #region [Fill Data]

        private void FillDropdown()
        {
            try
            {
                // The service list receives the placeholder text for its first row and the
                // add-service text used for its last row.
                DataTable dtService = ApplicationSettingBO.GetServiceList(UILibrary.ApplicationSettings.GetResourceString("SelectDropDown"),
                    UILibrary.ApplicationSettings.GetResourceString("AddServiceFormName"));
                if (dtService != null)
                {
                    CommonClass.BindDataSource(BWRateDD, dtService, "ItemName", "ItemId");
                    // The colour list gets a copy of the table. Two combo boxes bound to one table
                    // would share a currency manager, so picking in one would move the other.
                    CommonClass.BindDataSource(ColorRateDD, dtService.Copy(), "ItemName", "ItemId");
                }
            }
            catch (Exception e)
            {
                Log.ErrorLog(MethodBase.GetCurrentMethod().ReflectedType.Name, MethodBase.GetCurrentMethod().Name, e.Message);
            }
        }
        #endregion [Fill Data]
        /// <summary>
        /// Clears the shared marker and the change flags, then snapshots the login boxes as the
        /// previous values. isMonitorCheckBoxEnabled and isLanguageChange are not cleared here.
        /// </summary>
        private void ResetChnageFlag()
        {
            CCMForm.isChange = false;
            isTextChanged = false;
            isAutoServerModeChanged = false;
            isTerminalSecurityChanged = false;
            isDisplayPulseBaseInformationChange = false;
            isPulseCheckBoxChanged = false;
            isReceiptTextChanged = false;
            isBandwidthValueChanged = false;
            isSMSServiceCheckBoxEnabled = false;
            ischeckBoxEnableDirectLogin = false;
            ischeckBoxEnableUserLogin = false;
            PreviuosDirectLoginValue = checkBoxEnableDirectLogin.Checked;
            PreviuosUserLoginValue = checkBoxEnableUserLogin.Checked;
        }

        #region [Language]

        private void FillLanguageDropDown()
        {
            try
            {
                DataTable languageTable = new DataTable();
                languageTable.Columns.Add(Column_LanguageName);
                languageTable.Columns.Add(Column_LangaugeValue);
                // Row 0 is the placeholder with an empty value, which is why Submit and
                // DoUIValidations ignore index 0.
                AddLanguageRow(languageTable, UILibrary.ApplicationSettings.GetResourceString("SelectDropDown"), string.Empty);
                AddLanguageRow(languageTable, "Arabic", "ar");

                string languageName = string.Empty;
                // Under an Arabic culture the English names are written with the closing
                // parenthesis moved to the front, so they read correctly in the right-to-left
                // form.
                if (ZalrodexConstants.culture.Name.ToLower() == "ar".ToLower())
                {
                    languageName = "(English (India";
                }
                else
                {
                    languageName = "English (India)";
                }
                AddLanguageRow(languageTable, languageName, "en-IN");

                if (ZalrodexConstants.culture.Name.ToLower() == "ar".ToLower())
                {
                    languageName = "(English (International";
                }
                else
                {
                    languageName = "English (International)";
                }
                AddLanguageRow(languageTable, languageName, "en-US");
                AddLanguageRow(languageTable, "Indonesian", "id");
                AddLanguageRow(languageTable, "Portuguese", "pt");
                AddLanguageRow(languageTable, "Russian", "ru");
                AddLanguageRow(languageTable, "Spanish", "es");
                CommonClass.BindDataSource(comboBoxLanguage, languageTable, Column_LanguageName, Column_LangaugeValue);

                string selectedLanguage = ZalrodexConstants.ReadRegistry(Registry.LocalMachine, "SOFTWARE\\zalrodex\\iCafe Manager\\1.00.0000", "iCMLanguage");
                if (selectedLanguage.Trim() == string.Empty && !File.Exists(IniFileBO.InIFilePath))
                {
                    IniFileBO iniFileObject = new IniFileBO();
                    selectedLanguage = iniFileObject.IniReadValue("Language", "iCMLanguage");
                }
                // Selecting the stored code raises comboBoxLanguage_SelectedIndexChanged, so the
                // flag is cleared on the next line. A code with no matching row leaves the
                // selection unchanged.
                comboBoxLanguage.SelectedValue = selectedLanguage;
                isLanguageChange = false;
            }
            catch
            {
            }
        }

        private void AddLanguageRow(DataTable dtLang, string xiLangName, string xiLangValue)
        {
            try
            {
                // Any failure while adding a row is swallowed, leaving that language out of the
                // list.
                DataRow languageRow = dtLang.NewRow();
                languageRow[Column_LanguageName] = xiLangName;
                languageRow[Column_LangaugeValue] = xiLangValue;
                dtLang.Rows.Add(languageRow);
            }
            catch
            {
            }
        }

        private void GetLanguageSettings()
        {
            // Mono raises Load again when the form is docked into the main page; the tab is gone by then.
            if (CCMBusiness.ApplicationSettingBO.isIndia && listViewSettingTabs.Items.ContainsKey("Language"))
            {
                listViewSettingTabs.Items["Language"].Remove();
            }
        }

        private bool DoLanguageSettingsValidations()
        {
            // Returns true when the terminal view reports a terminal that is not switched off.
            // Both callers treat true as a reason not to change the language.
            bool isTerminalRunning = false;
            ViewTerminals viewTerminalForm = ViewTerminals.GetObject();
            if (viewTerminalForm.GetStatusNotSwitchOff())
            {
                return true;
            }
            return isTerminalRunning;
        }

        private void comboBoxLanguage_SelectedIndexChanged(object sender, EventArgs e)
        {
            isLanguageChange = true;
            CCMForm.isChange = true;
        }

        #endregion [Language]

        #region [SMS Service]

        private void setStatusofSMSService()
        {
            try
            {
                // Written as "True" or "False" through bool.ToString, the form
                // SetEnableDisableSMSServices reads back with Convert.ToBoolean.
                objectAdditionalSetting = new CCMBusiness.AdditionalSetting();
                objectAdditionalSetting.AdditionalSettingName = "EnableSMSService";
                objectAdditionalSetting.AdditionalSettingValue = checkBoxEnableSMSService.Checked.ToString();
                DataSet dtSMSService = new DataSet();
                string condition = string.Format("{0}='{1}'", "AdditionalSettingName", "EnableSMSService");

                AdditionalSettingBO.selectEntities(condition, out dtSMSService);

                // Updates the existing row found by name; only when no such row exists is a new
                // one inserted.
                if (dtSMSService != null && dtSMSService.Tables[0].Rows.Count > 0)
                {
                    objectAdditionalSetting.AdditionalSettingId = Convert.ToInt32(dtSMSService.Tables[0].Rows[0]["AdditionalSettingId"]);
                    AdditionalSettingBO.update(objectAdditionalSetting);
                }
                else
                {
                    AdditionalSettingBO.AddAdditionalSettingInDataBase(objectAdditionalSetting);
                }
            }
            catch (Exception ex)
            {
                Log.ErrorLog(MethodBase.GetCurrentMethod().ReflectedType.Name, MethodBase.GetCurrentMethod().Name, ex.Message);
            }
        }

        #endregion [SMS Service]

        #region [Direct User Login]
        private void setDirectUserLogin()
        {
            try
            {
                // Both values are written as "True" or "False"; setAutoCloseTab reads them back
                // with ObjectToBool.
                AddAdditionalSettingInDataBase("EnableDirectLogin", checkBoxEnableDirectLogin.Checked.ToString());
                AddAdditionalSettingInDataBase("EnableRegisterLogin", checkBoxEnableUserLogin.Checked.ToString());
            }
            catch (Exception ex)
            {
                Log.ErrorLog(MethodBase.GetCurrentMethod().ReflectedType.Name, MethodBase.GetCurrentMethod().Name, ex.Message);
            }
        }

        #endregion [Direct User Login]

        #region TerminalState Tab
        private void setAutoCloseTab()
        {
            // A box whose stored value is true starts disabled and checked, so it can only be
            // unchecked after the other box is checked. When both are stored true, both are
            // enabled.
            AutoLogoffCheckBox.Checked = StringUtils.ObjectToBool(CCMBusiness.ApplicationSettingBO.GetApplicationSettingsValue("AutoCloseSession"));
            bool isDirectLogin = StringUtils.ObjectToBool(CCMBusiness.AdditionalSettingBO.GetAdditionalSettingValue("EnableDirectLogin"));
            checkBoxEnableDirectLogin.Enabled = !isDirectLogin;
            checkBoxEnableDirectLogin.Checked = isDirectLogin;
            PreviuosDirectLoginValue = isDirectLogin;
            bool isUserLogin = StringUtils.ObjectToBool(CCMBusiness.AdditionalSettingBO.GetAdditionalSettingValue("EnableRegisterLogin"));
            checkBoxEnableUserLogin.Enabled = !isUserLogin;
            checkBoxEnableUserLogin.Checked = isUserLogin;
            PreviuosUserLoginValue = isUserLogin;
            // With both options on, both boxes stay usable, because each can be cleared while the
            // other remains checked.
            if (checkBoxEnableDirectLogin.Checked && checkBoxEnableUserLogin.Checked)
                CommonClass.EnableDisableControls(new Control[] { checkBoxEnableDirectLogin, checkBoxEnableUserLogin }, true);
        }
        #endregion TerminalState Tab

        #region [Bandwidth Monitor]

        private void InsertBandwidthDetails()
        {
            try
            {
                bool isBandwidthEnabled = checkBoxEnableBandwidth.Checked;
                // The static flag is updated before the database write, so SendApplicationSettings
                // sees the new state even if a later write fails.
                AdditionalSettingBO.isBandwithEnabled = isBandwidthEnabled;

                CCMBusiness.AdditionalSetting bandwidthSetting = new CCMBusiness.AdditionalSetting();
                bandwidthSetting.Active = true;
                bandwidthSetting.AdditionalSettingName = "EnableBandwidth";
                // Stored as lower-case "true" or "false"; FillBandwidhManagerDetails compares it
                // ignoring case.
                bandwidthSetting.AdditionalSettingValue = checkBoxEnableBandwidth.Checked ? "true" : "false";
                bandwidthSetting.SubmitDt = DateTime.Now;
                AdditionalSettingBO.AddAdditionalSettingInDataBase(bandwidthSetting);

                AddUpdateBandwidthSettings("ShowDownloadProgress", checkBoxDownloadProgress.Checked ? "1" : "0", true, false);
                AddUpdateBandwidthSettings("EnableLimit", checkBoxDownloadLimit.Checked ? "1" : "0", true, false);
                // The limit row is active only while the limit box is checked. Only the Limit and
                // Alert rows are written with send status set.
                AddUpdateBandwidthSettings("Limit", textBoxPercentageLimitDownload.Text.Trim(), checkBoxDownloadLimit.Checked, true);
                AddUpdateBandwidthSettings("Alert", checkBoxAlertUser.Checked ? "1" : "0", true, true);
            }
            catch (Exception ex)
            {
                Log.ErrorLog(MethodBase.GetCurrentMethod().ReflectedType.Name, MethodBase.GetCurrentMethod().Name, ex.Message);
            }
        }

        private void AddUpdateBandwidthSettings(string xiActionName, string xiActionValue, bool xiActive, bool xiSendStatus)
        {
            try
            {
                CCMEntities.BandwidthEntity bandwidthEntity = new CCMEntities.BandwidthEntity();
                bandwidthEntity.ActionName = xiActionName;
                bandwidthEntity.ActionValue = xiActionValue;
                bandwidthEntity.Active = xiActive;
                // Every bandwidth row is written with the same BCID of 1.
                bandwidthEntity.BCID = 1;
                bandwidthEntity.SendStatus = xiSendStatus;
                bandwidthEntity.SumbitDT = DateTime.Now;
                BandwidthBO.AddUpdateBandwidthSettings(bandwidthEntity);
            }
            catch (Exception ex)
            {
                Log.ErrorLog(MethodBase.GetCurrentMethod().ReflectedType.Name, MethodBase.GetCurrentMethod().Name, ex.Message);
            }
        }

        /// <summary>
        /// Same hop as SynchronizeSettings: the background thread only posts this method to the UI
        /// thread, where the settings are sent and both buttons re-enabled.
        /// </summary>
        private void SynchronizeBandwidth()
        {
            if (InvokeRequired)
            {
                this.BeginInvoke(new MethodInvoker(SynchronizeBandwidth));
                return;
            }

            BandwidthBO.SendBandwidthSettingsToClients(string.Empty);
            CommonClass.EnableDisableControls(new Control[] { SubmitButton, CancelButton }, true);
            Cursor.Current = Cursors.Default;
        }

        private void EnableDisableBandwidthControls(bool bEnableControls)
        {
            // Progress, alert and the limit text box follow the limit checkbox: even with
            // monitoring on, they are usable only while a limit is set.
            if (bEnableControls)
            {
                CommonClass.EnableDisableControls(new Control[] { checkBoxDownloadProgress, checkBoxDownloadLimit }, true);
                checkBoxDownloadProgress.Enabled = checkBoxAlertUser.Enabled = checkBoxDownloadLimit.Checked;
                textBoxPercentageLimitDownload.Enabled = checkBoxDownloadLimit.Checked;
            }
            else
            {
                CommonClass.EnableDisableControls(new Control[] { checkBoxDownloadProgress, checkBoxDownloadLimit, textBoxPercentageLimitDownload, checkBoxAlertUser }, false);
            }
        }

        private void FillBandwidhManagerDetails()
        {
            try
            {
                string showDownloadProgress = BandwidthBO.GetBandwidthActionValue("ShowDownloadProgress", BandwidthBO.BandwidthCategory.Download);
                // Only the stored text "1" checks a box; an empty or missing value leaves it
                // unchecked.
                checkBoxDownloadProgress.Checked = showDownloadProgress == "1";

                string limit = BandwidthBO.GetBandwidthActionValue("Limit", BandwidthBO.BandwidthCategory.Download);
                textBoxPercentageLimitDownload.Text = string.IsNullOrEmpty(limit) ? string.Empty : limit;

                string enableLimit = BandwidthBO.GetBandwidthActionValue("EnableLimit", BandwidthBO.BandwidthCategory.Download);
                checkBoxDownloadLimit.Checked = enableLimit == "1";
                // Setting Checked here raises the bandwidth handlers, but none of these boxes has
                // focus, so no change flag is set.
                textBoxPercentageLimitDownload.Enabled = checkBoxDownloadLimit.Checked;

                string alert = BandwidthBO.GetBandwidthActionValue("Alert", BandwidthBO.BandwidthCategory.Download);
                checkBoxAlertUser.Checked = alert == "1";

                string enableBandwidth = AdditionalSettingBO.GetAdditionalSettingValue("EnableBandwidth");
                if (string.Compare(enableBandwidth, true.ToString(), true) == 0)
                {
                    checkBoxEnableBandwidth.Checked = true;
                    EnableDisableBandwidthControls(true);
                }
                else
                {
                    checkBoxEnableBandwidth.Checked = false;
                    EnableDisableBandwidthControls(false);
                }

                // The snapshot is taken after all controls are filled, so it matches what the form
                // now shows.
                previousBandwidthSetting = GetbandwidthSettingString();
            }
            catch (Exception ex)
            {
                Log.ErrorLog(MethodBase.GetCurrentMethod().ReflectedType.Name, MethodBase.GetCurrentMethod().Name, ex.Message);
            }
        }

        /// <summary>
        /// Builds a compact string that says whether the bandwidth settings changed. With
        /// monitoring on, the limit set, progress off and alert on, and a limit of "500", it gives
        /// "1101500". With monitoring off it holds only three digits, so alert and limit edits made
        /// while off do not count.
        /// </summary>
        private string GetbandwidthSettingString()
        {
            string settingString = string.Empty;
            if (checkBoxEnableBandwidth.Checked)
            {
                settingString = GetSettingSteingValue(checkBoxEnableBandwidth.Checked) + GetSettingSteingValue(checkBoxDownloadLimit.Checked) + GetSettingSteingValue(checkBoxDownloadProgress.Checked) + GetSettingSteingValue(checkBoxAlertUser.Checked) + textBoxPercentageLimitDownload.Text.Trim();
            }
            else
            {
                settingString = GetSettingSteingValue(checkBoxEnableBandwidth.Checked) + GetSettingSteingValue(checkBoxDownloadLimit.Checked) + GetSettingSteingValue(checkBoxDownloadProgress.Checked);
            }
            return settingString;
        }

        private string GetSettingSteingValue(bool settingvalue)
        {
            return settingvalue ? "1" : "0";
        }

        private void checkBoxEnableBandwidth_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBoxEnableBandwidth.ContainsFocus)
            {
                // Only a change made while the box has focus counts. Loading and programmatic
                // changes leave the flag alone.
                isBandwidthValueChanged = true;
                CCMForm.isChange = true;
                EnableDisableBandwidthControls(checkBoxEnableBandwidth.Checked);
            }
        }

        private void checkBoxInternetUsage_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBoxDownloadProgress.ContainsFocus)
            {
                isBandwidthValueChanged = true;
                CCMForm.isChange = true;
            }
        }

        private void checkBoxDownloadLimit_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBoxDownloadLimit.ContainsFocus)
            {
                isBandwidthValueChanged = true;
                CCMForm.isChange = true;
                // One chained assignment enables or disables progress, the limit box and alert
                // together. Unchecking the limit also clears progress and alert.
                checkBoxDownloadProgress.Enabled = textBoxPercentageLimitDownload.Enabled = checkBoxAlertUser.Enabled = checkBoxDownloadLimit.Checked;
                if (!checkBoxDownloadLimit.Checked)
                {
                    checkBoxDownloadProgress.Checked = false;
                    checkBoxAlertUser.Checked = false;
                }
            }
        }

        private void checkBoxAlertUser_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBoxAlertUser.ContainsFocus)
            {
                isBandwidthValueChanged = true;
                CCMForm.isChange = true;
            }
        }

        private void textBoxPercentageLimitDownload_KeyDown(object sender, KeyEventArgs e)
        {
            // Any key pressed in the box, navigation keys included, marks the bandwidth settings
            // as changed.
            if (textBoxPercentageLimitDownload.ContainsFocus)
            {
                isBandwidthValueChanged = true;
                CCMForm.isChange = true;
            }
        }

        private void textBoxPercentageLimitDownload_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Only digits and control keys such as Backspace get through. Pasted text is not
            // filtered here; the LostFocus handler normalises it.
            if (!char.IsDigit(e.KeyChar) && !char.IsControl(e.KeyChar))
            {
                e.Handled = true;
            }
        }

        private void textBoxPercentageLimitDownload_LostFocus(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(textBoxPercentageLimitDownload.Text.Trim()))
            {
                // A negative value or one containing the decimal separator is cleared. Otherwise
                // the text is rewritten as an integer, so "007" becomes "7".
                if (StringUtils.StringToInteger(textBoxPercentageLimitDownload.Text.Trim()) < 0 || textBoxPercentageLimitDownload.Text.Trim().Contains(ZalrodexConstants.NumberDecimalSeparatorString))
                {
                    textBoxPercentageLimitDownload.Text = string.Empty;
                }
                else
                {
                    textBoxPercentageLimitDownload.Text = StringUtils.StringToInteger(textBoxPercentageLimitDownload.Text.Trim()).ToString();
                }
            }
        }

        #endregion [Bandwidth Monitor]

        #region [Printer Settings]

        /// <summary>
        /// Without printers, monitoring is switched off and the flag cleared. Otherwise, once the
        /// user confirms, one record per installed printer is saved, updating a printer's existing
        /// row when one matches its name.
        /// </summary>
        public void setPrinterDetails()
        {
            CCMBusiness.PrinterDetails printerDetails = null;
            ArrayList printerList = PrinterJobBO.GetPrinterList();
            if (printerList == null)
            {
                ZalrodexConstants.ShowMessageBox(UILibrary.ApplicationSettings.GetResourceString("ViewPausedJobNoPrinterFound"), UILibrary.ApplicationSettings.GetResourceString("ApplicationSetting"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                if (MonitorCheckBox.Checked)
                {
                    MonitorCheckBox.Checked = false;
                }
                isMonitorCheckBoxEnabled = false;
                return;
            }

            DialogResult result = ZalrodexConstants.ShowMessageBox(UILibrary.ApplicationSettings.GetResourceString("printersettingfromApplication"), UILibrary.ApplicationSettings.GetResourceString("ApplicationSetting"), MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (result == DialogResult.Yes)
            {
                try
                {
                    PrinterDetailsBO.SelectEntities(null, out PrinterDataTableObject);
                    foreach (CCMBusiness.PrinterInfo printerInfo in printerList)
                    {
                        // Single quotes are doubled so a printer name containing one still works
                        // inside the DataTable.Select filter.
                        DataRow[] existingRows = PrinterDataTableObject.Select(string.Format("{0} = '{1}'", "PrinterName", printerInfo.PrinterName.Replace("'", "''")));
                        string printerName = printerInfo.PrinterName;
                        printerDetails = new CCMBusiness.PrinterDetails();
                        string networkPrinterName = PrinterDetailsBO.GetNetworkPrinterName(printerName);
                        // A non-empty network name replaces the local name only for the attribute
                        // lookup; the record keeps the local name.
                        if (networkPrinterName.Length > 0)
                        {
                            printerName = networkPrinterName;
                        }

                        int printerAttribute = PrinterJobBO.GetPrinterAttribute(printerName);
                        if (printerAttribute == int.MinValue)
                        {
                            // When the attribute lookup returns int.MinValue, the value 64 is
                            // stored instead.
                            printerDetails.Attributes = 64;
                        }
                        else
                        {
                            printerDetails.Attributes = printerAttribute;
                        }

                        // Reusing the id of an existing row makes the save update that row instead
                        // of adding a duplicate.
                        if (existingRows.Length > 0)
                        {
                            printerDetails.PrinterDetailsId = Convert.ToInt32(existingRows[0]["PrinterDetailsId"]);
                        }

                        printerDetails.PrinterName = printerInfo.PrinterName;
                        printerDetails.DisplayPrinterName = printerInfo.PrinterName;
                        printerDetails.BWItemId = Convert.ToInt32(BWRateDD.SelectedValue);
                        printerDetails.ColorItemId = Convert.ToInt32(BWRateDD.SelectedValue);
                        printerDetails.PauseJob = false;
                        printerDetails.Selected = MonitorCheckBox.Checked;
                        printerDetails.AddToBill = AddToBillCheckBox.Checked;
                        printerDetails.DriverName = PrinterDetailsBO.CreateDriverName(printerInfo.DriverName, printerInfo.ServerName, printerInfo.PrinterName);
                        printerDetails.Active = true;
                        PrinterDetailsBO.SavePrinterDetails(printerDetails);
                    }
                }
                catch
                {
                }
            }
            else
            {
                isMonitorCheckBoxEnabled = false;
            }
        }

        /// <summary>
        /// Restores the printer controls from saved records. Only when every printer shares the
        /// first printer's rate and at least one is billed do Monitor and Add to Bill come back
        /// checked.
        /// </summary>
        public void setPrinterSettingDetails()
        {
            PrinterDetailsBO.SelectEntities(null, out PrinterDataTableObject);
            if (PrinterDataTableObject != null && PrinterDataTableObject.Rows.Count > 0 && availabelList != null && availabelList.Count > 0)
            {
                DataRow[] billedRows = PrinterDataTableObject.Select(string.Format("{0} = true AND {1} = true", "Selected", "AddToBill"));
                DataRow[] sameRateRows = PrinterDataTableObject.Select(string.Format("{0} = {1}", "BWItemId", Convert.ToInt32(PrinterDataTableObject.Rows[0]["BWItemId"])));
                // Mixed records turn monitoring off and return. For example, 3 printers with 2
                // billed and 2 on the first rate: 3 ≠ 2, 3 ≠ 2 and 2 ≠ 0, so the method exits
                // here.
                if (PrinterDataTableObject.Rows.Count != billedRows.Length && PrinterDataTableObject.Rows.Count != sameRateRows.Length && billedRows.Length != 0)
                {
                    MonitorCheckBox.Checked = false;
                    AddToBillCheckBox.Enabled = false;
                    return;
                }

                isMonitorCheckBoxEnabled = false;
                CCMForm.isChange = false;
                try
                {
                    DataTable serviceTable = new DataTable();
                    string condition = string.Format("{0}={1}", "ItemId", Convert.ToInt32(PrinterDataTableObject.Rows[0]["BWItemId"]));
                    ProductServicesBO.selectEntities(condition, out serviceTable);
                    if (serviceTable != null && serviceTable.Rows.Count > 0)
                    {
                        // Setting Text on a drop-down list selects the item whose text matches.
                        // When none matches, the selected index stays at the placeholder or below,
                        // which the next step handles.
                        BWRateDD.Text = serviceTable.Rows[0]["ItemName"].ToString();
                        // A price per page (the small edition's Print Manager Settings) bills by an inactive item,
                        // which the service list leaves out: it is listed here, so the rate shows.
                        DataTable services = BWRateDD.DataSource as DataTable;
                        if (BWRateDD.SelectedIndex <= 0 && services != null)
                        {
                            DataRow service = services.NewRow();
                            service["ItemName"] = serviceTable.Rows[0]["ItemName"];
                            service["ItemId"] = serviceTable.Rows[0]["ItemId"];
                            services.Rows.InsertAt(service, 1);
                            BWRateDD.SelectedIndex = 1;
                        }
                    }
                }
                catch
                {
                }

                // With 3 printers all on the first rate and 1 billed, 3 = 3 and 1 ≠ 0, so both
                // boxes are checked and the rate list enabled.
                if (PrinterDataTableObject.Rows.Count == sameRateRows.Length && billedRows.Length != 0)
                {
                    try
                    {
                        AddToBillCheckBox.Checked = true;
                        MonitorCheckBox.Checked = true;
                        CommonClass.EnableDisableControls(new Control[] { BWRateDD, AddToBillCheckBox }, true);
                    }
                    catch
                    {
                    }
                }
                else
                {
                    AddToBillCheckBox.Checked = false;
                    if (MonitorCheckBox.Checked)
                    {
                        // Add to Bill stays unchecked but is made usable while monitoring is on.
                        AddToBillCheckBox.Enabled = MonitorCheckBox.Checked;
                    }
                }
            }
            else
            {
                // No saved records, or no installed printers at Load, turn monitoring off.
                MonitorCheckBox.Checked = false;
                AddToBillCheckBox.Enabled = false;
            }
        }

        #endregion [Printer Settings]

        #region [Supplemental Change]
        /// <summary>
        /// Mirrors the layout for Arabic only. Each control is placed from the right edge of its
        /// parent at parent width minus its own width minus 20 pixels, captions are indented 15
        /// more, and inputs sit left of their labels. The SMS controls are hidden in Arabic.
        /// </summary>
        private void adjustControlsForArabic() //SupplementalChange
        {
            try
            {
                if (ZalrodexConstants.culture.ToString().ToLower() == "ar".ToLower()) //SupplementalChange start
                {
                    int dist = 20;
                    CommonClass.ControlsVisibility(new Control[] { checkBoxEnableSMSService, label2, FT_EnableSMSServiceText, FT_EnableSMSService_StartText, FT_EnableSMSService_1909BoldText, FT_EnableSMSService_1909BoldText2 }, false);
                    // Same width rule as panelLeftSide_Resize, repeated so the panels below are
                    // sized from the current value.
                    PanelBackground.Width = panelAppSettings.Width - listViewSettingTabs.Width + 1;
                    // Every tab panel gets PanelBackground's size first, because the positions
                    // below are computed from each control's Parent.Width.
                    panel2.Size = PanelBackground.Size;
                    PanelBandwidthMonitor.Size = PanelBackground.Size;
                    panelEmployees.Size = PanelBackground.Size;
                    PanelRatePlans.Size = PanelBackground.Size;
                    panelReceiptCustomization.Size = PanelBackground.Size;
                    GeneralPanel.Size = PanelBackground.Size;
                    CafeDetailsPanel.Size = PanelBackground.Size;
                    ClientConfigurationPanel.Size = PanelBackground.Size;
                    PrinterSettingsPanel.Size = PanelBackground.Size;
                    AutoServerPanel.Size = PanelBackground.Size;
                    panelLanguage.Size = PanelBackground.Size;
                    // Submit moves to the left edge, eight pixels in, as the mirror of its
                    // right-aligned position.
                    SubmitButton.Location = new System.Drawing.Point(panelAppSettings.Left + 8, ccmLineAboveSave.Bottom + 5);

                    PanelBackground.Location = panelLeftSide.Location;
                    // For a 600-pixel panel and a 150-pixel checkbox the box is placed at x = 600
                    // - 150 - 20 = 430.
                    ClosedWindowCheckBox.Location = new System.Drawing.Point(ClosedWindowCheckBox.Parent.Width - ClosedWindowCheckBox.Width - dist, ClosedWindowCheckBox.Location.Y);
                    FT_CloseApplicationOnCustomerLogoutText1.Location = new System.Drawing.Point(FT_CloseApplicationOnCustomerLogoutText1.Parent.Width - FT_CloseApplicationOnCustomerLogoutText1.Width - dist - 15, FT_CloseApplicationOnCustomerLogoutText1.Location.Y);
                    FT_CloseApplicationOnCustomerLogoutText2.Location = new System.Drawing.Point(FT_CloseApplicationOnCustomerLogoutText2.Parent.Width - FT_CloseApplicationOnCustomerLogoutText2.Width - dist - 15, FT_CloseApplicationOnCustomerLogoutText2.Location.Y);
                    checkBoxEnableSMSService.Location = new System.Drawing.Point(checkBoxEnableSMSService.Parent.Width - checkBoxEnableSMSService.Width - dist, checkBoxEnableSMSService.Location.Y);
                    label2.Location = new System.Drawing.Point(label2.Parent.Width - label2.Width - dist - 15, label2.Location.Y);
                    FT_EnableSMSServiceText.Location = new System.Drawing.Point(FT_EnableSMSServiceText.Parent.Width - FT_EnableSMSServiceText.Width - dist - 15, FT_EnableSMSServiceText.Location.Y);
                    AllfieldCafeDetailsLabel.Location = new System.Drawing.Point(AllfieldCafeDetailsLabel.Parent.Width - AllfieldCafeDetailsLabel.Width - dist, AllfieldCafeDetailsLabel.Location.Y);
                    CyberCafeNameLabel.Location = new System.Drawing.Point(CyberCafeNameLabel.Parent.Width - CyberCafeNameLabel.Width - dist, CyberCafeNameLabel.Location.Y);
                    // The name box sits five pixels to the left of its label.
                    txtCyberCafeName.Location = new System.Drawing.Point(CyberCafeNameLabel.Location.X - txtCyberCafeName.Width - 5, txtCyberCafeName.Location.Y);
                    CafeAddressLabel.Location = new System.Drawing.Point(CafeAddressLabel.Parent.Width - CafeAddressLabel.Width - dist, CafeAddressLabel.Location.Y);
                    txtCafeAddress.Location = new System.Drawing.Point(CafeAddressLabel.Location.X - txtCafeAddress.Width, txtCafeAddress.Location.Y);
                    AutoLogoffCheckBox.Location = new System.Drawing.Point(AutoLogoffCheckBox.Parent.Width - AutoLogoffCheckBox.Width - dist, AutoLogoffCheckBox.Location.Y);
                    FT_ImportantCloseSessionText.Location = new System.Drawing.Point(FT_ImportantCloseSessionText.Parent.Width - FT_ImportantCloseSessionText.Width - dist - 15, FT_ImportantCloseSessionText.Location.Y);
                    BlinkCCMServerCheckBox.Location = new System.Drawing.Point(BlinkCCMServerCheckBox.Parent.Width - BlinkCCMServerCheckBox.Width - dist, BlinkCCMServerCheckBox.Location.Y);
                    // This label is pushed left by the blink checkbox's width so the two sit side
                    // by side.
                    labelBlinkCCMServer.Location = new System.Drawing.Point(labelBlinkCCMServer.Parent.Width - labelBlinkCCMServer.Width - dist - BlinkCCMServerCheckBox.Width, labelBlinkCCMServer.Location.Y);
                    AllfieldRatePlanLabel.Location = new System.Drawing.Point(AllfieldRatePlanLabel.Parent.Width - AllfieldRatePlanLabel.Width - dist, AllfieldRatePlanLabel.Location.Y);
                    FT_PulseBasedMembershipHeaderText.Location = new System.Drawing.Point(FT_PulseBasedMembershipHeaderText.Parent.Width - FT_PulseBasedMembershipHeaderText.Width - dist, FT_PulseBasedMembershipHeaderText.Location.Y);
                    PulseBaseMembershipcheckBox.Location = new System.Drawing.Point(PulseBaseMembershipcheckBox.Parent.Width - PulseBaseMembershipcheckBox.Width - dist, PulseBaseMembershipcheckBox.Location.Y);
                    label11.Location = new System.Drawing.Point(label11.Parent.Width - label11.Width - dist - 15, label11.Location.Y);
                    PulseMinutesTextBox.Location = new System.Drawing.Point(label11.Location.X - PulseMinutesTextBox.Width - 2, PulseMinutesTextBox.Location.Y);
                    label12.Location = new System.Drawing.Point(PulseMinutesTextBox.Location.X - label12.Width - 2, label12.Location.Y);
                    FT_ImportantEnablePulseBasedText.Location = new System.Drawing.Point(FT_ImportantEnablePulseBasedText.Parent.Width - FT_ImportantEnablePulseBasedText.Width - dist - 15, FT_ImportantEnablePulseBasedText.Location.Y);
                    DisplayPulseBaseInformationCheckBox.Location = new System.Drawing.Point(DisplayPulseBaseInformationCheckBox.Parent.Width - DisplayPulseBaseInformationCheckBox.Width - dist, DisplayPulseBaseInformationCheckBox.Location.Y);
                    labelDisplayPulseInformation.Location = new System.Drawing.Point(DisplayPulseBaseInformationCheckBox.Location.X - labelDisplayPulseInformation.Width, labelDisplayPulseInformation.Location.Y);
                    FT_InformationClientTerminalText.Location = new System.Drawing.Point(FT_InformationClientTerminalText.Parent.Width - FT_InformationClientTerminalText.Width - dist - 15, FT_InformationClientTerminalText.Location.Y);
                    FT_SelectEmployeeText.Location = new System.Drawing.Point(FT_SelectEmployeeText.Parent.Width - FT_SelectEmployeeText.Width - dist, FT_SelectEmployeeText.Location.Y);
                    dgvUserData.Location = new System.Drawing.Point(dgvUserData.Parent.Width - dgvUserData.Width - dist, dgvUserData.Location.Y);
                    buttonAddNewEmployee.Location = new System.Drawing.Point(buttonAddNewEmployee.Parent.Width - buttonAddNewEmployee.Width - dist, buttonAddNewEmployee.Location.Y);
                    buttonEditEmployee.Location = new System.Drawing.Point(buttonAddNewEmployee.Location.X - buttonEditEmployee.Width - 10, buttonEditEmployee.Location.Y);
                    buttonDeleteEmployee.Location = new System.Drawing.Point(buttonEditEmployee.Location.X - buttonDeleteEmployee.Width - 10, buttonDeleteEmployee.Location.Y);
                    MonitorCheckBox.Location = new System.Drawing.Point(MonitorCheckBox.Parent.Width - MonitorCheckBox.Width - dist, MonitorCheckBox.Location.Y);
                    AddToBillCheckBox.Location = new System.Drawing.Point(AddToBillCheckBox.Parent.Width - AddToBillCheckBox.Width - dist, AddToBillCheckBox.Location.Y);
                    label17.Location = new System.Drawing.Point(label17.Parent.Width - label17.Width - dist - 15, label17.Location.Y);
                    label16.Location = new System.Drawing.Point(label16.Parent.Width - label16.Width - dist - 15, label16.Location.Y);
                    label19.Location = new System.Drawing.Point(label19.Parent.Width - label19.Width - dist, label19.Location.Y);
                    BWRateDD.Location = new System.Drawing.Point(label19.Location.X - BWRateDD.Width, BWRateDD.Location.Y);
                    labelReceiptHeader.Location = new System.Drawing.Point(labelReceiptHeader.Parent.Width - labelReceiptHeader.Width - dist, labelReceiptHeader.Location.Y);
                    textBoxReceiptHeader.Location = new System.Drawing.Point(labelReceiptHeader.Location.X - textBoxReceiptHeader.Width - 10, textBoxReceiptHeader.Location.Y);
                    labelReceiptFooter.Location = new System.Drawing.Point(labelReceiptFooter.Parent.Width - labelReceiptFooter.Width - dist, labelReceiptFooter.Location.Y);
                    textBoxReceiptFooter.Location = new System.Drawing.Point(labelReceiptFooter.Location.X - textBoxReceiptFooter.Width - 10, textBoxReceiptFooter.Location.Y);
                    checkBoxEnableBandwidth.Location = new System.Drawing.Point(checkBoxEnableBandwidth.Parent.Width - checkBoxEnableBandwidth.Width - dist, checkBoxEnableBandwidth.Location.Y);
                    FT_EnableUsageLimitText.Location = new System.Drawing.Point(FT_EnableUsageLimitText.Parent.Width - FT_EnableUsageLimitText.Width - dist, FT_EnableUsageLimitText.Location.Y);
                    checkBoxDownloadLimit.Location = new System.Drawing.Point(checkBoxDownloadLimit.Parent.Width - checkBoxDownloadLimit.Width - dist, checkBoxDownloadLimit.Location.Y);
                    // The limit box overlaps the limit checkbox by five pixels, and the unit label
                    // sits directly left of the box.
                    textBoxPercentageLimitDownload.Location = new System.Drawing.Point(checkBoxDownloadLimit.Location.X - textBoxPercentageLimitDownload.Width + 5, textBoxPercentageLimitDownload.Location.Y);
                    labelMBDownload.Location = new System.Drawing.Point(textBoxPercentageLimitDownload.Location.X - labelMBDownload.Width, labelMBDownload.Location.Y);
                    checkBoxDownloadProgress.Location = new System.Drawing.Point(checkBoxDownloadProgress.Parent.Width - checkBoxDownloadProgress.Width - dist, checkBoxDownloadProgress.Location.Y);
                    checkBoxAlertUser.Location = new System.Drawing.Point(checkBoxAlertUser.Parent.Width - checkBoxAlertUser.Width - dist, checkBoxAlertUser.Location.Y);
                    labelDownLoadProgress.Location = new System.Drawing.Point(labelDownLoadProgress.Parent.Width - labelDownLoadProgress.Width - dist, labelDownLoadProgress.Location.Y);
                    pictureBoxDownload.Location = new System.Drawing.Point(pictureBoxDownload.Parent.Width - pictureBoxDownload.Width - dist, pictureBoxDownload.Location.Y);
                    checkBoxEnableDirectLogin.Location = new System.Drawing.Point(checkBoxEnableDirectLogin.Parent.Width - checkBoxEnableDirectLogin.Width - dist, checkBoxEnableDirectLogin.Location.Y);
                    label4.Location = new System.Drawing.Point(label4.Parent.Width - label4.Width - dist - 15, label4.Location.Y);
                    checkBoxEnableUserLogin.Location = new System.Drawing.Point(checkBoxEnableUserLogin.Parent.Width - checkBoxEnableUserLogin.Width - dist, checkBoxEnableUserLogin.Location.Y);
                    label3.Location = new System.Drawing.Point(label3.Parent.Width - label3.Width - dist - 15, label3.Location.Y);
                    labelLanguage.Location = new System.Drawing.Point(labelLanguage.Parent.Width - labelLanguage.Width - dist, labelLanguage.Location.Y);
                    // The language list sits five pixels left of its label.
                    comboBoxLanguage.Location = new System.Drawing.Point(labelLanguage.Location.X - comboBoxLanguage.Width - 5, comboBoxLanguage.Location.Y);

                } //SupplementalChange end

            }
            catch (Exception e)
            {
                Log.ErrorLog(MethodBase.GetCurrentMethod().ReflectedType.Name, MethodBase.GetCurrentMethod().Name, e.Message);
            }
        }
        #endregion //SupplementalChange

        private void SetEnableDisableSMSServices()
        {
            // The SMS controls are shown only when isIndia is set; otherwise they are hidden and
            // the stored value is not read.
            if (CCMBusiness.ApplicationSettingBO.isIndia)
            {
                CCMUI.UILibrary.CommonClass.ControlsVisibility(new Control[] { checkBoxEnableSMSService, FT_EnableSMSServiceText, FT_EnableSMSService_StartText, FT_EnableSMSService_1909BoldText, FT_EnableSMSService_1909BoldText2, label2 }, true);
                DataSet dtSMSService = new DataSet();
                string condition = string.Format("{0}='{1}'", "AdditionalSettingName", "EnableSMSService");
                CCMBusiness.AdditionalSettingBO.selectEntities(condition, out dtSMSService);

                if (dtSMSService != null && dtSMSService.Tables[0].Rows.Count > 0)
                {
                    // Converts the stored text, written as "True" or "False" by
                    // setStatusofSMSService. Without a stored row the box is unchecked.
                    checkBoxEnableSMSService.Checked = Convert.ToBoolean(dtSMSService.Tables[0].Rows[0]["AdditionalSettingKeyValue"]);
                }
                else
                {
                    checkBoxEnableSMSService.Checked = false;
                }
            }
            else
            {
                CCMUI.UILibrary.CommonClass.ControlsVisibility(new Control[] { checkBoxEnableSMSService, FT_EnableSMSServiceText, FT_EnableSMSService_StartText, FT_EnableSMSService_1909BoldText, FT_EnableSMSService_1909BoldText2, label2 }, false);
            }
            
        }

    }
}

/*
 * Drives a WinForms dialog that either registers a new cafe from owner, contact and address
 * fields, or activates one from an existing cafe code, and then stores the resulting identity in
 * application settings and the registry. Data moves from the cached state and city table into the
 * dropdowns, through the DoFirstStepValidations and DoSecondStepValidation checks, into
 * CafeKeyActivationBO calls, and finally into SaveDataToLocalDataBase. The isFinish,
 * closeApplication and isTextChanged flags are shared across the handlers and decide in
 * FormClosing whether to ask the user first or to end the whole process. CountryID is static, so
 * the country chosen by the load step or by cafe-code verification carries into URL selection,
 * registration, activation and saving.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using GaldaRio;
using GaldaRio.DataType;
using Microsoft.Win32;
using CCMBusiness;
using CCMBusiness.SystemMatrixBO;
using GaldaRio;
using System.Management;
using GaldaRio.Data;
using CCMEntities;
using CCMUI.UILibrary;

namespace CCMUI
{
    public class CafeRegistration : CCMDialog
    {
        /// <summary>
        /// Holds the cafe identity being activated. VerifyCafeCode fills it from the verification
        /// service and SetVerificationParameterAndActivate fills it from registration output.
        /// ActivateCafeCode and SaveDataToLocalDataBase both read it, so one of those two fill
        /// steps must run before either of them.
        /// </summary>
        CafeVerification ObjectCafeVerfication;
        /// <summary>
        /// Working copy of the state and city table. getStateCountryName fills it, and the state,
        /// city, registration and pincode lookups filter its first table by name.
        /// </summary>
        private DataSet countryDataSet;
        private const string INDIACODEVALUE = "India";
        /// <summary>
        /// KeyPress filter pattern for the address, pincode, other-city and mobile boxes, built as
        /// a character class of punctuation symbols.
        /// </summary>
        private const string REGEX_INVALIDCHARS = @"[<>|*&?;'%]";
        /// <summary>
        /// The lookaheads require at least one digit and at least one ASCII letter, and the body
        /// allows 6 to 15 characters of any kind. For example, "abc123" matches, while "abcdef"
        /// fails because it has no digit.
        /// </summary>
        private const string REGEX_INVALIDPASSWORD = @"^(?=.*\d)(?=.*[a-zA-Z]).{6,15}$";
        /// <summary>
        /// Matches either a leading dot or any one of the characters &lt; &gt; ' or the double
        /// quote. ValidateAddress1 picks its message based on which of these two cases applies.
        /// </summary>
        private const string REGEX_INVALIDADDRESS = @"^[.]|[<>'\""]";
        /// <summary>
        /// Flags a cafe name that contains an angle bracket.
        /// </summary>
        private const string REGEX_INVALIDCAFENAME = @"[<>]";
        private const string newLine = "/n";
        /// <summary>
        /// Compared exactly against the activation status string in CheckStatus, so the text must
        /// match the service reply character for character.
        /// </summary>
        private const string invalidEmp = "Invalid Identification Number.";
        /// <summary>
        /// Resource text loaded by both constructors and used as the caption of every message box
        /// this form shows.
        /// </summary>
        private string CafeActivationHeader = string.Empty;
 
        private const string CAFEKEYACTIVATION = "CafeKeyActivation";
        /// <summary>
        /// VerifyCafeCode formats this with the owner name as {0} and the cafe address as {1}, each
        /// shown inside single quotes.
        /// </summary>
        private const string CAFEKEYACTIVATION_MSG = "iCafe Manager is activated sucessfully.            " + "\r\n\r\n" +
                                                     "Owner Name: '{0}' " + "\r\n" +
                                                     "Cafe Address: '{1}'";

        /// <summary>
        /// RegisterLaterButton_Click and btnActivateLater_Click swap this for REGISTER_LATER in the
        /// resource prompt. String.Replace is case-sensitive, so only this exact lowercase text is
        /// changed.
        /// </summary>
        private const string CANCEL = "cancel";
        private const string REGISTER_LATER = "Register Later";
        /// <summary>
        /// Stays true until a registration attempt finishes or an activation succeeds. While it is
        /// true, FormClosing still asks for confirmation when fields were edited.
        /// </summary>
        private bool isFinish = true;
        /// <summary>
        /// Cleared on every successful exit path. While it stays true, closing a
        /// temporary-registration dialog that was not opened from the terminal view or server login
        /// ends the process.
        /// </summary>
        private bool closeApplication = true;
        /// <summary>
        /// Set by any tracked text edit. FormClosing and the two "later" buttons use it to decide
        /// whether to ask before discarding input.
        /// </summary>
        private bool isTextChanged;
        /// <summary>
        /// Selects the two-panel layout with the cafe-code verify panel and the Register/Register
        /// Later buttons, instead of the single Finish/Cancel form.
        /// </summary>
        private bool isForTempRegistration;
        /// <summary>
        /// Written as an out value by the activation call or copied from the registration output,
        /// and then saved as the "CafeKey" setting.
        /// </summary>
        private string CafeKey = string.Empty;
        /// <summary>
        /// Filled in the same two ways as CafeKey, and saved as the "ServerID" setting.
        /// </summary>
        private string ServerID = string.Empty;

        public bool OpenSetUpWizard;
        /// <summary>
        /// Set by the caller. When true, the "later" buttons only close the dialog, and FormClosing
        /// does not end the process.
        /// </summary>
        public bool fromViewTerminal;
        /// <summary>
        /// Set by the caller. When true, a plain close without edits does not end the process, even
        /// in temporary-registration mode.
        /// </summary>
        public bool fromServerLogin;

        #region Constructor
        /// <summary>
        /// Non-temporary form. The register button panel is hidden here, and SetCafeRegisrationPage
        /// later hides it again by the same flag.
        /// </summary>
        public CafeRegistration()
        {
            InitializeComponent();
            CafeActivationHeader = ZalrodexConstants.GetResourceString(CAFEKEYACTIVATION);
            RegisterButtonPanel.Visible = false;
        }

        /// <summary>
        /// Used when the dialog may take either a cafe code or a full registration. The flag must
        /// be set before Load, because SetCafeRegisrationPage reads it there.
        /// </summary>
        public CafeRegistration(bool isForTempRegistration)
        {
            InitializeComponent();
            CafeActivationHeader = ZalrodexConstants.GetResourceString(CAFEKEYACTIVATION);
            this.isForTempRegistration = isForTempRegistration;
        }
        #endregion

        #region Private Method
        /// <summary>
        /// Arranges the panels for the current mode. In temporary mode it shows the verify panel
        /// and register buttons. Otherwise it moves the registration panel to the top, fits the
        /// form height to it and shows Finish/Cancel.
        /// </summary>
        private void SetCafeRegisrationPage()
        {
            if (isForTempRegistration)
            {
                AcceptButton = RegisterButton;

                // The registry value is a string, and it is parsed only when present. An absent or
                // empty value leaves both "later" buttons enabled.
                string cafestatus = GaldaRio.ZalrodexConstants.ReadRegistry(
                                Microsoft.Win32.Registry.LocalMachine,
                                @"SOFTWARE\zalrodex\iCafe Manager\1.00.0000",
                                "CafeStatus");

                if (!string.IsNullOrEmpty(cafestatus))
                {
                    //3 means Activation Incomplete
                    int status = GaldaRio.DataType.StringUtils.StringToInteger(cafestatus);
                    if (status == 3)
                    {
                        RegisterLaterButton.Enabled = false;
                        btnActivateLater.Enabled = false;
                    }
                }
            }
            else
            {
                RegisterPanel.Location = new Point(0, 18);
                // The extra 50 pixels leave room below the panel once the verify panel above it is
                // hidden.
                this.Height = RegisterPanel.Height + 50;
                AcceptButton = FinishButton;
            }

            // These four visibility settings follow the mode flag in both branches, so they sit
            // outside the if/else.
            VarifyPanel.Visible = isForTempRegistration;
            RegisterButtonPanel.Visible = isForTempRegistration;
            FinishButton.Visible = !isForTempRegistration;
            CancelButton.Visible = !isForTempRegistration;
        }

        /// <summary>
        /// Load order matters here. The state list must be bound before the layout and default
        /// button are set, and ActivateButton is assigned last, so it is the accept button in
        /// effect when the form first appears.
        /// </summary>
        private void CafeRegistration_Load(object sender, EventArgs e)
        {
            // A fresh empty DataSet keeps later lookups from throwing if getStateCountryName fails
            // before it replaces this with the cached copy.
            countryDataSet = new DataSet();
            getStateCountryName();
            SetCafeRegisrationPage();

            AllFieldsMandatoryLabel.Text = ApplicationSettings.GetResourceString("AllFieldsMandatoryMessage");
            linkLabel1.TabStop = false;
            AcceptButton = ActivateButton;

            // Prefills the name, email, owner and mobile fields from stored settings. These
            // assignments raise TextChanged, which sets isTextChanged even before the user types
            // anything.
            CafeNameTextBox.Text = ApplicationSettingBO.CafeName;
            OwnerEmailIDTextBox.Text = ApplicationSettingBO.GetApplicationSettingsValue("OwnerEmailID");
            OwnerFirstNameTextBox.Text = ApplicationSettingBO.GetApplicationSettingsValue("OwnerName");
            MobileNumberTextBox.Text = ApplicationSettingBO.GetApplicationSettingsValue("OwnerMobileNumber");
        }

        /// <summary>
        /// Finish path for the non-temporary form. It runs both validation stages, where true means
        /// a message was shown and registration must stop, then logs the step and registers without
        /// going on to activation.
        /// </summary>
        private void FinishButton_Click(object sender, EventArgs e)
        {
            if (DoFirstStepValidations())
                return;
            if (DoSecondStepValidation())
                return;

            //logger for owner details page
            SystemMatrixBO objS = new SystemMatrixBO();
            objS.SystemMatrixWriter("281");

            CafeRegister(false);
        }


        /// <summary>
        /// Builds a CafeRegistrations request from the form, sends it through
        /// CafeKeyActivationBO.CafeRegistration, and handles the reply. With openServerLogin true,
        /// a success also saves the returned identity locally and hands over to ProductActivation.
        /// With it false, the dialog closes with DialogResult.Yes. Any exception is logged and the
        /// form stays open.
        /// </summary>
        private void CafeRegister(bool openServerLogin)
        {
            Cursor.Current = Cursors.WaitCursor;
            try
            {
                CafeRegistrations objCafeRegistration = new CafeRegistrations();
                objCafeRegistration.CyberCafeName = CafeNameTextBox.Text;
                objCafeRegistration.NumberofTerminals = TerminalsCountTextBox.Text.ToString();

                objCafeRegistration.Address1 = Address1TextBox.Text;
                objCafeRegistration.Address2 = Address2TextBox.Text;
                objCafeRegistration.Address3 = Address3TextBox.Text;
                objCafeRegistration.CountryId = CountryID;
                // Safe to call ToString here only because DoFirstStepValidations has already
                // rejected the placeholder state row, whose SID is empty.
                objCafeRegistration.StateId = StateDropDown.SelectedValue.ToString();
                string cityName = string.Empty;
                DataRow[] selectDataRows = null;

                // With "Others" chosen, no CityId is sent and the typed city name is sent instead.
                // That name also becomes the city part of the local address.
                if (CityDropDown.Text.Trim() == ApplicationSettings.GetResourceString("Others"))
                {
                    objCafeRegistration.CityId = string.Empty;
                    objCafeRegistration.OtherCityName = OtherCitytextBox.Text.ToString();
                    cityName = objCafeRegistration.OtherCityName;
                }
                else
                {
                    // Finds the city row by name, using the text after
                    // CDBUtils.convertTextToDBString. The first match supplies the id from the
                    // row's third column. If nothing matches, CityId stays unset and cityName
                    // stays empty.
                    selectDataRows = countryDataSet.Tables[0].Select(string.Format("{0} = {1}", "CityName", CDBUtils.convertTextToDBString(CityDropDown.Text)));

                    if (selectDataRows != null && selectDataRows.Length > 0)
                    {
                        objCafeRegistration.CityId = selectDataRows[0].ItemArray[2].ToString();
                        cityName = CityDropDown.Text;
                    }
                }
                objCafeRegistration.PinCode = PincodeTextBox.Text;
                // LocationDropDown is bound in PincodeTextBox_Leave. Its SelectedValue is a CSAId
                // from that lookup.
                objCafeRegistration.LocationId = LocationDropDown.SelectedValue.ToString();
                objCafeRegistration.LandlineNumber = LandlineNumberTextBox.Text;
                objCafeRegistration.OwnerFirstName = OwnerFirstNameTextBox.Text;
                objCafeRegistration.OwnerLastName = OwnerLastNameTextBox.Text;
                objCafeRegistration.OwnerEmailID = OwnerEmailIDTextBox.Text;
                objCafeRegistration.OwnerMobileNumber = MobileNumberTextBox.Text;
                objCafeRegistration.AlternateEmailId = AlternateIDTextBox.Text;
                objCafeRegistration.Password = PasswordTextBox.Text;

                Cursor.Current = Cursors.WaitCursor;

                CafeRegistrationOutputPrameter obj = new CafeRegistrationOutputPrameter();

                // Success requires both a successful processing status and the reply's Error field
                // equal to "0". A failure on either one shows the same failure message.
                CProcessingStatus status = CafeKeyActivationBO.CafeRegistration(false, objCafeRegistration, out obj);

                Cursor.Current = Cursors.Arrow;

                if (status.ProcessingStatus == CProcessingStatus.Status.eSuccess && obj.Error == "0")
                {
                    if (openServerLogin)
                    {
                        // The address passed for local storage is city and pincode joined by " -
                        // ". For example, a city "Pune" with pincode "411001" is saved as "Pune -
                        // 411001".
                        if (SetVerificationParameterAndActivate(obj, string.Format("{0} - {1}", cityName, objCafeRegistration.PinCode)))
                        {
                            if (!string.IsNullOrEmpty(obj.isTempCafe))
                            {
                                // Only "1" is stored as "True". Any other non-empty value is
                                // stored as "False", and an empty value leaves the setting
                                // unchanged.
                                string value = obj.isTempCafe == "1" ? true.ToString() : false.ToString();
                                ApplicationSettingBO.SetApplicationSetting("IsTempCafeCode", value);
                            }
                            string message = ApplicationSettings.GetResourceString("CafeRegistartionSucessfull");
                            // The message was already resolved from resources, so it is passed
                            // with isConstant false to avoid a second lookup.
                            ShowMessage(message, null, false);
                            this.Hide();
                            ProductActivation objProductActivation = new ProductActivation();
                            objProductActivation.fromViewTerminal = fromViewTerminal;
                            // This form is hidden while ProductActivation runs modally. Its result
                            // becomes this dialog's result, and the flags are cleared before Close
                            // so FormClosing neither prompts nor ends the process.
                            DialogResult = objProductActivation.ShowDialog();
                            isFinish = false;
                            closeApplication = false;
                            Close();
                        }
                    }
                    else
                    {
                        ShowMessage("CafeRegistartionSucessfull", null, true);
                        DialogResult = DialogResult.Yes;
                        isFinish = false;
                        closeApplication = false;
                        Close();
                    }
                }
                else
                    ShowMessage("CafeRegistartionFailed", null, true);

                Cursor.Current = Cursors.Arrow;
                // Set after every attempt, including a failed one. Closing the form afterwards
                // therefore skips the unsaved-changes prompt.
                isFinish = false;
            }
            catch (Exception exp)
            {
                Log.ErrorLog(MethodBase.GetCurrentMethod().ReflectedType.Name,
                            MethodBase.GetCurrentMethod().Name, exp.Message);
            }
        }

        /// <summary>
        /// Hands over to the server login window. The flags are cleared before Close so FormClosing
        /// neither asks nor calls Environment.Exit. The activation data held by CafeKeyActivationBO
        /// is then cleared, and ServerLogin is opened modeless.
        /// </summary>
        private void ServerLogin()
        {
            isFinish = false;
            closeApplication = false;
            Close();
            CafeKeyActivationBO.ClearData();
            DialogResult = DialogResult.No;
            ServerLogin objServerLogin = new ServerLogin();
            objServerLogin.Show();
        }

        /// <summary>
        /// Close goes through FormClosing, which decides between asking about unsaved edits and
        /// ending the process.
        /// </summary>
        private void CancelButton_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// KeyPreview is enabled on the form, so Escape is seen here even when a child control has
        /// focus, and it is routed to the cancel path.
        /// </summary>
        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            if (e.KeyChar == ((char)Keys.Escape))
                CancelButton_Click(new object(), new EventArgs());
        }

        /// <summary>
        /// Rebuilds the city list for the chosen state from the cached table. Each city becomes a
        /// ListItem with the city name as text and CTId as value, and the first city is
        /// preselected. The placeholder state gives a placeholder-only city list instead.
        /// </summary>
        private void StateDropDown_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                CityDropDown.Items.Clear();
                // The filter is built before the placeholder check. For the placeholder text it
                // matches no rows and is simply unused.
                DataRow[] selectDataRows = countryDataSet.Tables[0].Select(string.Format("{0} = {1}", "StateName", CDBUtils.convertTextToDBString(StateDropDown.Text)));

                if (StateDropDown.Text != ApplicationSettings.GetResourceString("SelectDropDown"))
                {
                    foreach (DataRow selectRow in selectDataRows)
                    {
                        CityDropDown.Items.Add(new System.Web.UI.WebControls.ListItem(selectRow["CityName"].ToString(), selectRow["CTId"].ToString()));
                    }

                    if (selectDataRows.Length > 0)
                        CityDropDown.Text = selectDataRows[0]["CityName"].ToString();
                    CityDropDown.DisplayMember = "CityName";
                    CityDropDown.ValueMember = "CTId";
                }
                else
                {
                    CityDropDown.Items.Add(ApplicationSettings.GetResourceString("SelectDropDown"));
                    CityDropDown.Text = ApplicationSettings.GetResourceString("SelectDropDown");
                }

            }
            catch (Exception exp)
            {
                Log.ErrorLog(MethodBase.GetCurrentMethod().ReflectedType.Name,
                           MethodBase.GetCurrentMethod().Name, exp.Message);
            }
        }


        /// <summary>
        /// Runs for every close. With unsaved edits and no finished registration, it asks first: No
        /// cancels the close, and Yes ends the process in temporary mode unless the dialog came
        /// from the terminal view. Without that prompt, the process ends only while
        /// closeApplication is still set, in temporary mode, and when opened neither from the
        /// terminal view nor from server login.
        /// </summary>
        private void CafeRegistration_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (isTextChanged && isFinish)
            {
                string msg = ApplicationSettings.GetResourceString("CancelButtonClick".ToString());
                DialogResult result = ZalrodexConstants.ShowMessageBox(msg, this.CafeActivationHeader, MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk);
                if (result != DialogResult.Yes)
                {
                    e.Cancel = true;
                }
                else
                {
                    if (isForTempRegistration && !fromViewTerminal)
                    {
                        Environment.Exit(-1);
                    }
                }
            }
            else
            {
                if (closeApplication && isForTempRegistration && !fromViewTerminal && !fromServerLogin)
                    Environment.Exit(-1);
            }
        }

        /// <summary>
        /// Shared TextChanged handler for most input boxes. It marks the form dirty and, in
        /// temporary mode, makes Enter press Register.
        /// </summary>
        private void TextChange_TextChanged(object sender, EventArgs e)
        {
            isTextChanged = true;
            if (isForTempRegistration)
                AcceptButton = RegisterButton;
        }

        /// <summary>
        /// Shows the free-text city box only when "Others" is chosen, and places it and its label
        /// just below the city dropdown and its label.
        /// </summary>
        private void CityDropDown_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (CityDropDown.Text == ApplicationSettings.GetResourceString("Others"))
            {
                OtherCitytextBox.Visible = true;
                OtherCitylabel.Visible = true;
                OtherCitytextBox.Location = new Point(CityDropDown.Location.X, CityDropDown.Location.Y + CityDropDown.Height + 10);
                OtherCitylabel.Location = new Point(labelCity.Location.X, labelCity.Location.Y + labelCity.Height + 18);
            }
            else
            {
                OtherCitytextBox.Visible = false;
                OtherCitylabel.Visible = false;
            }
        }

        /// <summary>
        /// When focus leaves a non-empty pincode box, the code checks its format, then asks the
        /// service for sub-areas of the selected city with that pincode and binds them to the
        /// location dropdown. No list or a failed call shows a message and clears the pincode. When
        /// the selected city is not found in the table, as with "Others" or the placeholder, no
        /// lookup is made.
        /// </summary>
        private void PincodeTextBox_Leave(object sender, EventArgs e)
        {
            try
            {
                if (PincodeTextBox.Text.Length > 0)
                {
                    // A format failure has already shown its message and refocused the box, so the
                    // lookup is skipped.
                    if (PincodeValidation())
                        return;


                    CProcessingStatus status = new CProcessingStatus(CProcessingStatus.Status.eSuccess);
                    // SelectedItem is a System.Web ListItem, whose ToString returns its text, so
                    // the city is matched by its name.
                    DataRow[] selectDataRows = countryDataSet.Tables[0].Select(string.Format("{0} = {1}", "CityName", CDBUtils.convertTextToDBString(CityDropDown.SelectedItem.ToString())));
                    string pinCode = PincodeTextBox.Text;
                    string errorCode = string.Empty;
                    DataSet pinResultDataSet = null;

                    Cursor.Current = Cursors.WaitCursor;

                    if (selectDataRows != null && selectDataRows.Length > 0)
                    {
                        status = CafeKeyActivationBO.GetCitySubAreaByPincode(selectDataRows[0].ItemArray[2].ToString(), pinCode, out errorCode, out pinResultDataSet);
                        Cursor.Current = Cursors.Arrow;
                        if (status.ProcessingStatus == CProcessingStatus.Status.eSuccess)
                        {
                            // Binding needs a successful status, a non-null result and at least
                            // one row in its first table. Otherwise the user is asked for a
                            // correct pincode and the box is cleared.
                            if (status != null && status.ProcessingStatus == CProcessingStatus.Status.eSuccess && pinResultDataSet != null && pinResultDataSet.Tables[0].Rows.Count > 0)
                            {
                                LocationDropDown.DataSource = pinResultDataSet.Tables[0];
                                LocationDropDown.DisplayMember = "SubAreaName";
                                LocationDropDown.ValueMember = "CSAId";
                            }
                            else
                            {
                                ShowMessage("CorrectPinCode", PincodeTextBox, true);
                                PincodeTextBox.Clear();
                            }

                        }
                        else
                        {
                            ShowMessage("CafeRegistartionFailed", null, true);
                            PincodeTextBox.Clear();
                            return;
                        }
                    }
                }
            }
            catch (Exception exp)
            {
                Log.ErrorLog(MethodBase.GetCurrentMethod().ReflectedType.Name,
                           MethodBase.GetCurrentMethod().Name, exp.Message);
            }
        }

        /// <summary>
        /// Suppresses the keystroke whenever isCharacterAllowed returns false for the typed
        /// character, checked against REGEX_INVALIDCHARS.
        /// </summary>
        private void TextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!isCharacterAllowed(e.KeyChar.ToString()))
                e.Handled = true;
        }

        /// <summary>
        /// Opens the terms page. CountryID in settings is forced to "107" only while the tracking
        /// URL is built, and is restored before the browser starts, so the rest of the application
        /// keeps its own country.
        /// </summary>
        private void labelOpenTermsCondition_Click(object sender, EventArgs e)
        {
            try
            {
                string countryId = ApplicationSettingBO.CountryID;
                ApplicationSettingBO.CountryID = "107";
                string url = CommonClass.GetClickTrackingURL("Owner=544&TerminalID=0&");
                ApplicationSettingBO.CountryID = countryId;
                System.Diagnostics.Process.Start(url);
            }
            catch
            {
                ShowMessage("CafeRegistartionFailed", null, true);
            }
        }

        /// <summary>
        /// Loads states and cities and binds the state dropdown. The table, country id and country
        /// name come from the shared CafeKeyActivationBO cache when it already holds tables, and
        /// otherwise from the service, which then fills the cache. An empty country id falls back
        /// to "107" and an empty name to INDIACODEVALUE.
        /// </summary>
        private void getStateCountryName()
        {
            try
            {
                CProcessingStatus status = new CProcessingStatus(CProcessingStatus.Status.eSuccess);
                string countryID = string.Empty;
                string countryName = string.Empty;
                DataSet countryResultDataSet = null;

                Cursor.Current = Cursors.WaitCursor;

                // A null cache or one with no tables counts as unloaded. Only then is the service
                // called, so reopening the dialog reuses the first download.
                if (CafeKeyActivationBO.CountryList == null || CafeKeyActivationBO.CountryList.Tables.Count == 0)
                {
                    status = CafeKeyActivationBO.GetAllStateAndCity(out countryID, out countryName, out countryResultDataSet);
                    CafeKeyActivationBO.CountryList = countryResultDataSet;
                    CafeKeyActivationBO.SniffCountryId = countryID;
                    CafeKeyActivationBO.CountryName = countryName;
                }
                else
                {
                    countryResultDataSet = CafeKeyActivationBO.CountryList;
                    countryID = CafeKeyActivationBO.SniffCountryId;
                    countryName = CafeKeyActivationBO.CountryName;
                }

                if (string.IsNullOrEmpty(countryID))
                {
                    countryID = "107";
                }

                if (string.IsNullOrEmpty(countryName))
                {
                    countryName = INDIACODEVALUE;
                }

                Cursor.Current = Cursors.Arrow;
                if (status != null && status.ProcessingStatus == CProcessingStatus.Status.eSuccess)
                {
                    // DataSet.Copy duplicates both the schema and the rows, so filtering in this
                    // form leaves the cached set unchanged.
                    countryDataSet = countryResultDataSet.Copy();
                    DataView view = new DataView(countryDataSet.Tables[0]);
                    DataTable distinctValues = null;
                    // Writes the static CountryID that CafeRegister, SetURL and
                    // SaveDataToLocalDataBase read later.
                    CountryID = countryID;

                    StateDropDown.Visible =
                        labelState.Visible =
                        PincodeTextBox.Visible =
                        LocationDropDown.Visible =
                        label8.Visible =
                        linkLabel1.Visible =
                        labelPincode.Visible =
                        labelLocation.Visible = true;


                    // The distinct StateName/SID pairs give one row per state. The placeholder row
                    // is inserted at index 0 with no SID, which is why the validations and the
                    // state handler compare the text against the "SelectDropDown" resource.
                    distinctValues = view.ToTable(true, "StateName", "SID");
                    DataRow dr = distinctValues.NewRow();
                    dr["StateName"] = ApplicationSettings.GetResourceString("SelectDropDown");
                    distinctValues.Rows.InsertAt(dr, 0);
                    StateDropDown.DataSource = distinctValues;
                    StateDropDown.DisplayMember = "StateName";
                    StateDropDown.ValueMember = "SID";
                }
                else
                {
                    // On a failed status the dropdowns stay unbound and only a message is shown.
                    ZalrodexConstants.ShowMessageBox(ApplicationSettings.GetResourceString("CafeRegistartionFailed"), this.CafeActivationHeader, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }

            catch (Exception exp)
            {
                Log.ErrorLog(MethodBase.GetCurrentMethod().ReflectedType.Name,
                           MethodBase.GetCurrentMethod().Name, exp.Message);
            }
        }

        /// <summary>
        /// One place for every validation message. isConstant true treats the first argument as a
        /// resource key, false uses it as ready text. When a control is given, it receives focus
        /// afterwards so the user lands on the bad field.
        /// </summary>
        private void ShowMessage(string xiConstantOrMessage, Control xiFocusControl, bool isConstant)
        {
            string message = isConstant ? ApplicationSettings.GetResourceString(xiConstantOrMessage) : xiConstantOrMessage;
            ZalrodexConstants.ShowMessageBox(message, this.CafeActivationHeader, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            if (xiFocusControl != null)
                xiFocusControl.Focus();
        }

        /// <summary>
        /// Checks the fields in screen order and stops at the first failure, returning true after
        /// showing its message. Some failures also clear the field, such as a bad email, name,
        /// landline or alternate email. False means every check passed.
        /// </summary>
        private bool DoFirstStepValidations()
        {
            if (ValidateCafeName(CafeNameTextBox.Text.Trim()))
                return true;

            if (string.IsNullOrEmpty(OwnerEmailIDTextBox.Text.Trim()))
            {
                ShowMessage("OwnerEmailIDBlank", OwnerEmailIDTextBox, true);
                return true;
            }
            else if (ValidateEmailID(OwnerEmailIDTextBox.Text.Trim()))
            {
                ShowMessage("OwnerEmailIDInValid", OwnerEmailIDTextBox, true);
                OwnerEmailIDTextBox.Text = string.Empty;
                return true;
            }

            if (ValidatePassword(PasswordTextBox.Text.Trim()))
                return true;


            if (ValidateTerminalCount(TerminalsCountTextBox.Text.Trim()))
                return true;

            if (string.IsNullOrEmpty(OwnerFirstNameTextBox.Text.Trim()))
            {
                ShowMessage("OwnerFirstNameBlank", OwnerFirstNameTextBox, true);
                return true;
            }
            else if (ValidateOwnerName(OwnerFirstNameTextBox.Text.Trim()))
            {
                ShowMessage("EnterOnlyCharInFirstName", OwnerFirstNameTextBox, true);
                OwnerFirstNameTextBox.Text = string.Empty;
                return true;
            }


            if (string.IsNullOrEmpty(OwnerLastNameTextBox.Text.Trim()))
            {
                ShowMessage("OwnerLastNameBlank", OwnerLastNameTextBox, true);
                return true;
            }
            else if (ValidateOwnerName(OwnerLastNameTextBox.Text.Trim()))
            {
                ShowMessage("EnterOnlyCharInLastName", OwnerLastNameTextBox, true);
                OwnerLastNameTextBox.Text = string.Empty;
                return true;
            }

            if (ValidateMobileNumber(MobileNumberTextBox.Text.Trim()))
                return true;

            if (ValidateLandlineNumer(LandlineNumberTextBox.Text.Trim()))
                return true;

            // The alternate email is optional. It is checked only when something was typed.
            if (!string.IsNullOrEmpty(AlternateIDTextBox.Text.Trim()))
            if (ValidateEmailID(AlternateIDTextBox.Text.Trim()))
            {
                ShowMessage("OwnerAlternateEmailIDInValid", AlternateIDTextBox, true);
                AlternateIDTextBox.Text = string.Empty;
                return true;
            }
            
            if (ValidateAddress1(Address1TextBox.Text.Trim()))
                return true;

            // SelectedIndex -1 covers an unbound list, and the text comparison catches the
            // placeholder row at index 0.
            if (StateDropDown.SelectedIndex == -1 || StateDropDown.Text == ApplicationSettings.GetResourceString("SelectDropDown"))
            {
                ShowMessage("StateBlank", StateDropDown, true);
                return true;
            }
            if (CityDropDown.SelectedIndex == -1 || CityDropDown.Text == ApplicationSettings.GetResourceString("SelectDropDown"))
            {

                ShowMessage("CityBlank", CityDropDown, true);
                return true;
            }
            else if (CityDropDown.Text == ApplicationSettings.GetResourceString("Others"))
            {
                if (string.IsNullOrEmpty(OtherCitytextBox.Text))
                {
                    ShowMessage("OtherCityBlank", OtherCitytextBox, true);
                    return true;
                }
            }

            if (PincodeValidation())
                return true;

            // The location list is filled only by the pincode lookup, so empty text here means
            // that lookup has not succeeded for the current pincode.
            if (string.IsNullOrEmpty(LocationDropDown.Text))
            {
                ShowMessage("LocationCantBlank", LocationDropDown, true);
                LocationDropDown.Text = string.Empty;
                return true;
            }

            return false;
        }

        /// <summary>
        /// Pincode must be 6 to 20 characters after trimming. UtilityClass.ValidateStringField
        /// returns the text of the failing rule from messageList, or an empty string when the input
        /// is acceptable. A non-empty result is shown and counts as failure.
        /// </summary>
        private bool PincodeValidation()
        {
            const int minlen = 6;
            const int maxlen = 20;

            Hashtable messageList = new Hashtable()
                {
                    {12, ApplicationSettings.GetResourceString("PincodeNumber")},
                    {1,ApplicationSettings.GetResourceString("PincodeBlank")},
                    {2,ApplicationSettings.GetResourceString("ValidPincodeLength")}
                };

            string message = UtilityClass.ValidateStringField(messageList, PincodeTextBox.Text.Trim(), minlen, maxlen);

            if (!string.IsNullOrEmpty(message))
            {
                ShowMessage(message, PincodeTextBox, false);
                return true;
            }

            return false;
        }

        /// <summary>
        /// Allows a name of up to 20 characters without angle brackets. Even though minlen is 0,
        /// messageList provides a blank-name message for that rule.
        /// </summary>
        private bool ValidateCafeName(string xiCafeName)
        {
            const int minlen = 0;
            const int maxlen = 20;

            Hashtable messageList = new Hashtable()
                        {
                            {23, ApplicationSettings.GetResourceString("CafeNameValidation")},
                            {1,ApplicationSettings.GetResourceString("CafeNameCanNotBeBlank")}
                        };

            string message = UtilityClass.ValidateStringField(messageList, xiCafeName, minlen, maxlen, REGEX_INVALIDCAFENAME, true);

            if (!string.IsNullOrEmpty(message))
            {
                ShowMessage(message, CafeNameTextBox, false);
                return true;
            }

            return false;
        }

        /// <summary>
        /// Terminal count is checked as a number with 255 as the largest accepted value.
        /// messageList carries messages for non-numeric, blank, zero and too-large input.
        /// </summary>
        private bool ValidateTerminalCount(string xiTerminalCount)
        {
            const double maxValue = 255;

            Hashtable messageList = new Hashtable()
                        {
                            {12, ApplicationSettings.GetResourceString("TerminalCountNumber")},
                            {1,ApplicationSettings.GetResourceString("TerminalsCountBlank")},
                            {16,ApplicationSettings.GetResourceString("NoZeroTerminalCount")},
                            {17,ApplicationSettings.GetResourceString("EnterLessThan256Terminals")}
                        };

            string message = UtilityClass.ValidateNumberField(messageList, xiTerminalCount, maxValue);

            if (!string.IsNullOrEmpty(message))
            {
                ShowMessage(message, TerminalsCountTextBox, false);
                return true;
            }
            return false;
        }

        private bool ValidateAddress1(string xiAddress1)
        {
            const int minlen = 1;
            const int maxlen = 85;

            string OtherSymbols = xiAddress1.StartsWith(".") ? ApplicationSettings.GetResourceString("Address1ValidationForDot") : ApplicationSettings.GetResourceString("AddEditCustomerAddress");

            Hashtable messageList = new Hashtable()
                        {
                            {23, OtherSymbols},
                            {1,ApplicationSettings.GetResourceString("OwnerAddress1Blank")}
                        };

            string message = UtilityClass.ValidateStringField(messageList, xiAddress1, minlen, maxlen, REGEX_INVALIDADDRESS, true);

            if (!string.IsNullOrEmpty(message))
            {
                ShowMessage(message, Address1TextBox, false);
                return true;
            }

            return false;
        }

        /// <summary>
        /// Both check boxes must be ticked, mailer consent first and then the terms. Returns true
        /// after showing the first missing one.
        /// </summary>
        private bool DoSecondStepValidation()
        {
            if (!checkBoxReceiveMailer.Checked)
            {
                ShowMessage("MSG_ReceiveMailer", checkBoxReceiveMailer, true);
                return true;
            }

            if (!checkBoxTermsCondition.Checked)
            {
                ShowMessage("MSG_TermsNCondition", checkBoxTermsCondition, true);
                return true;
            }
            return false;
        }

        /// <summary>
        /// Landline is optional, so an empty value passes. When it is filled, it must start with
        /// "0" and be 10 to 20 characters long, so "0201234567" passes the length rule, while
        /// "2012345678" is cleared for not starting with 0.
        /// </summary>
        private bool ValidateLandlineNumer(string xiLandlineNumber)
        {
            const int minlen = 10;
            const int maxlen = 20;

            Hashtable messageList = new Hashtable()
                        {
                            {12, ApplicationSettings.GetResourceString("LandlineNumberValidation")},
                            {2, ApplicationSettings.GetResourceString("LandlineNumberValidation")}
                        };

            if (!string.IsNullOrEmpty(xiLandlineNumber))
            {
                if (!(xiLandlineNumber.StartsWith("0")))
                {
                    ShowMessage("LandlineNumberStartWithValidation", LandlineNumberTextBox, true);
                    LandlineNumberTextBox.Text = string.Empty;
                    return true;
                }

                string message = UtilityClass.ValidateStringField(messageList, xiLandlineNumber, minlen, maxlen);

                if (!string.IsNullOrEmpty(message))
                {
                    ShowMessage(message, LandlineNumberTextBox, false);
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// The pattern accepts one or more Unicode letters, digits, spaces, dots, underscores or
        /// hyphens. Callers treat a true result as a failure.
        /// </summary>
        private bool ValidateOwnerName(string xiOwnerName)
        {
            return GaldaRio.DataType.UtilityClass.isValidString(xiOwnerName, "^[\\p{L}\\p{N}\\s._\\-]+$", false);
        }

        /// <summary>
        /// The pattern takes a local part of letters, digits, underscore, hyphen and dot, then a
        /// domain made of dotted labels or a bracketed numeric prefix, ending with 2 to 4 letters
        /// or 1 to 3 digits.
        /// </summary>
        private bool ValidateEmailID(string xiEmailID)
        {
            return GaldaRio.DataType.UtilityClass.isValidString(xiEmailID, "^([a-zA-Z0-9_\\-\\.]+)@((\\[[0-9]{1,3}\\.[0-9]{1,3}\\.[0-9]{1,3}\\.)|(([a-zA-Z0-9\\-]+\\.)+))([a-zA-Z]{2,4}|[0-9]{1,3})(\\]?)$", false);
        }

        /// <summary>
        /// Mobile number must be 10 to 20 characters, with messages for the non-numeric, blank and
        /// too-short cases.
        /// </summary>
        private bool ValidateMobileNumber(string xiMobileNumber)
        {
            const int minlen = 10;
            const int maxlen = 20;

            Hashtable messageList = new Hashtable()
                        {
                            {12, ApplicationSettings.GetResourceString("MobileNumber")},
                            {1, ApplicationSettings.GetResourceString("MobileNumberCanNotBeBlank")},
                            {2, ApplicationSettings.GetResourceString("MobileValidationMinDigits")}
                        };

            string message = UtilityClass.ValidateStringField(messageList, xiMobileNumber, minlen, maxlen);

            if (!string.IsNullOrEmpty(message))
            {
                ShowMessage(message, MobileNumberTextBox, false);
                return true;
            }
            return false;
        }

        /// <summary>
        /// Validates the trimmed password against length and REGEX_INVALIDPASSWORD, then requires
        /// the re-entry box. The match test compares the untrimmed texts of both boxes, so any
        /// surrounding spaces must be identical in both.
        /// </summary>
        private bool ValidatePassword(string xiPassword)
        {
            const int minlen = 6;
            const int maxlen = 15;

            Hashtable messageList = new Hashtable()
                    {
                        {23, ApplicationSettings.GetResourceString("PasswordMustAphanumeric")},
                        {1,ApplicationSettings.GetResourceString("OwnerPassword")},
                        {2,ApplicationSettings.GetResourceString("AtleastSixCharsInPassword")}
                    };

            string message = UtilityClass.ValidateStringField(messageList, xiPassword, minlen, maxlen, REGEX_INVALIDPASSWORD, false);

            if (!string.IsNullOrEmpty(message))
            {
                ShowMessage(message, PasswordTextBox, false);
                return true;
            }

            if (string.IsNullOrEmpty(ReEnterPasswordTextBox.Text.Trim()))
            {
                ShowMessage("ReEnterPasswordBlank", ReEnterPasswordTextBox, true);
                return true;
            }
            else if (ReEnterPasswordTextBox.Text != PasswordTextBox.Text)
            {
                ShowMessage("PasswordDoesNotMatch", ReEnterPasswordTextBox, true);
                return true;
            }

            return false;
        }

        private bool isCharacterAllowed(string xiText)
        {
            return GaldaRio.DataType.UtilityClass.isValidString(xiText, REGEX_INVALIDCHARS, false);
        }
        

        #region Activation Wizard
        private void VerifyButton_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// In temporary mode this skips registration. From the terminal view it only closes the
        /// dialog. Otherwise it asks first when fields were edited, and on Yes or with no edits it
        /// logs the step and switches to server login.
        /// </summary>
        private void RegisterLaterButton_Click(object sender, EventArgs e)
        {
            if (fromViewTerminal)
            {
                Close();
            }
            else
            {
                if (isTextChanged)
                {
                    string msg = ApplicationSettings.GetResourceString("CancelButtonClick".ToString());
                    msg = msg.Replace(CANCEL, REGISTER_LATER);
                    DialogResult result = ZalrodexConstants.ShowMessageBox(msg, this.CafeActivationHeader, MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk);
                    if (result == DialogResult.Yes)
                    {
                        // Cleared so that closing the form during ServerLogin does not ask again.
                        isTextChanged = false;

                        SystemMatrixBO objS = new SystemMatrixBO();
                        objS.SystemMatrixWriter("384");

                        this.ServerLogin();

                    }
                }
                else
                {
                    SystemMatrixBO objS = new SystemMatrixBO();
                    objS.SystemMatrixWriter("384");
                    this.ServerLogin();

                }
            }
        }

        /// <summary>
        /// Register path for temporary mode. Unlike FinishButton_Click, it logs before validating,
        /// so the log entry is written even when validation stops the registration.
        /// </summary>
        private void RegisterButton_Click(object sender, EventArgs e)
        {
            //logger
            SystemMatrixBO objS = new SystemMatrixBO();
            objS.SystemMatrixWriter("383");
            //register button click from server license key page
            if (DoFirstStepValidations())
                return;
            if (DoSecondStepValidation())
                return;

            CafeRegister(true);
        }

        /// <summary>
        /// The result of VerifyCafeCode is ignored, because the method shows its own messages and
        /// closes the form on success.
        /// </summary>
        private void ActivateButton_Click(object sender, EventArgs e)
        {
            VerifyCafeCode(CafeCodeTextBox.Text);
        }

        /// <summary>
        /// With a code typed, Enter goes to VerifyButton. With the box empty, Enter goes back to
        /// RegisterButton.
        /// </summary>
        private void CafeCodeTextBox_TextChanged(object sender, EventArgs e)
        {
            if (CafeCodeTextBox.Text.Trim().Length > 0)
            {
                isTextChanged = true;
                AcceptButton = VerifyButton;
            }
            else
                AcceptButton = RegisterButton;
        }

        

        /// <summary>
        /// Verifies an entered cafe code with the service and, if it is recognised, activates it.
        /// On success it shows the owner and address, checks the stored code's status, writes it to
        /// the registry, and closes with DialogResult.Yes. It returns false for a blank code, a
        /// failed call or missing details, and true once the code is recognised, even if activation
        /// then fails.
        /// </summary>
        private bool VerifyCafeCode(string xiCafeCode)
        {
            if (xiCafeCode.Trim() == string.Empty)
            {
                ZalrodexConstants.ShowMessageBox(ApplicationSettings.GetResourceString("CafeCodeBlank"), this.CafeActivationHeader, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return false;
            }

            // The India service endpoints are selected for the verification call itself. SetURL
            // later picks endpoints again from the country the service returns.
            ApplicationSettingBO.isIndia = true;
            GetServicesURL.GetClientURL();

            CProcessingStatus status = new CProcessingStatus(CProcessingStatus.Status.eSuccess);
            string cityId = string.Empty;
            string cafeAddress = string.Empty;
            string ownerName = string.Empty;


            Cursor.Current = Cursors.WaitCursor;
            ObjectCafeVerfication = new CafeVerification();

            status = CafeKeyActivationBO.CafeCodeVerify(xiCafeCode, out ObjectCafeVerfication);
            Cursor.Current = Cursors.Arrow;

            if (status != null && status.ProcessingStatus == CProcessingStatus.Status.eSuccess && ObjectCafeVerfication != null)
            {
                // The local variable named cityId receives the cafe name. Together with the
                // address, it decides whether the code counts as recognised.
                cityId = ObjectCafeVerfication.CafeName;
                cafeAddress = ObjectCafeVerfication.CafeAdress;
                ownerName = ObjectCafeVerfication.OwnerName;
                // The static CountryID is replaced here even if the reply turns out to lack a name
                // or address.
                CountryID = ObjectCafeVerfication.CountryID;
                if (!string.IsNullOrEmpty(cityId) && !string.IsNullOrEmpty(cafeAddress))
                {

                    AcceptButton = ActivateButton;
                    SetURL();
                    SystemMatrixBO objS = new SystemMatrixBO();
                    objS.SystemMatrixWriter("381");
                    if (ActivateCafeCode())
                    {
                        string msg = string.Format(CAFEKEYACTIVATION_MSG, ownerName, cafeAddress);
                        ZalrodexConstants.ShowMessageBox(msg, this.CafeActivationHeader, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        // Reads back the CafeCode that SaveDataToLocalDataBase stored during
                        // ActivateCafeCode, so the registry receives the saved value.
                        string cafecode = CCMBusiness.ApplicationSettingBO.GetApplicationSettingsValue("CafeCode");
                        CCMBusiness.CafeKeyActivationBO.CheckCafeCodeStatus(cafecode);
                        ZalrodexConstants.WriteRegistry(
                                    Microsoft.Win32.Registry.LocalMachine,
                                    RegistryValueKind.String,
                                    @"SOFTWARE\zalrodex\iCafe Manager\1.00.0000",
                                    "CafeCode",
                                    cafecode
                                    );

                        //logger
                        objS = new SystemMatrixBO();
                        objS.SystemMatrixWriter("382");
                        isFinish = false;
                        closeApplication = false;
                        DialogResult = DialogResult.Yes;
                        Close();
                    }
                    return true;
                }
                else
                {
                    ZalrodexConstants.ShowMessageBox(ApplicationSettings.GetResourceString("CafeCodeEnterIsInvalid"), this.CafeActivationHeader, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return false;
                }
            }
            return false;
        }

        /// <summary>
        /// Chooses the service region from CountryID. An empty value, "107" or "-1" selects India,
        /// and anything else does not. The client URL and the build-status URL are then refreshed
        /// for that region.
        /// </summary>
        private void SetURL()
        {
            //isIndia
            if (string.IsNullOrEmpty(CountryID) || CountryID.Trim() == "107" || CountryID.Trim()=="-1")
            {
                ApplicationSettingBO.isIndia = true;//country is India
            }
            else
            {
                ApplicationSettingBO.isIndia = false;//country is not India
            }

            CCMBusiness.GetServicesURL.GetClientURL();
            CCMBusiness.GetServicesURL.GetURLWithBuildStatus(string.Empty);
        }


        /// <summary>
        /// Sends the verified code, city id, live-update version numbers, the registry country code
        /// and CountryID to the activation service. It fills the CafeKey and ServerID fields from
        /// the reply and passes the returned status text to CheckStatus. A failed call shows the
        /// unknown-error message and returns false.
        /// </summary>
        private bool ActivateCafeCode()
        {
            string status = string.Empty;
            string dbVersion = CCMBusiness.LiveUpdate.CCMLiveUpdate.VersionNumber("DB Version");
            string PID = CCMBusiness.LiveUpdate.CCMLiveUpdate.VersionNumber("PID");
            string countryCode = CCMBusiness.CafeKeyActivationBO.ReadRegKeyForCD();
            this.Cursor = Cursors.WaitCursor;
            CProcessingStatus xoStatus = CCMBusiness.CafeKeyActivationBO.CafeKeyActivation(
                            ObjectCafeVerfication.CafeCode,
                            string.Empty,
                            PID,
                            ObjectCafeVerfication.CityID,
                            dbVersion,
                            countryCode,
                            CountryID,
                            out status,
                            out CafeKey,
                            out ServerID);
            this.Cursor = Cursors.Default;
            if (xoStatus.ProcessingStatus == CProcessingStatus.Status.eSuccess)
            {
                return CheckStatus(status);
            }
            else
            {
                ZalrodexConstants.ShowMessageBox(ApplicationSettings.GetResourceString("CafeActivationUnknownError"), this.CafeActivationHeader, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return false;
            }
        }

        /// <summary>
        /// Maps the service's status text to an outcome by exact string match. Only "Success"
        /// continues, by saving with no registration output, so no owner fields are written. Each
        /// known failure text shows its own message, and any other text shows the unknown-error
        /// message. All failures return false.
        /// </summary>
        private bool CheckStatus(string Status)
        {
            switch (Status)
            {
                case "Success":

                    
                    if (!SaveDataToLocalDataBase(null))
                        return false;
                    break;

                case "Invalid Cafe Code":

                    ZalrodexConstants.ShowMessageBox(ApplicationSettings.GetResourceString("CafeCodeEnterIsInvalid"), this.CafeActivationHeader, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return false;

                case "This Cafe Code Is Not Opted C3M":

                    ZalrodexConstants.ShowMessageBox(ApplicationSettings.GetResourceString("CafeCodeActivationCanNotComplete"), this.CafeActivationHeader, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return false;

                case "CafeCode Deleted":

                    ZalrodexConstants.ShowMessageBox(ApplicationSettings.GetResourceString("CafeCodeDeleted"), this.CafeActivationHeader, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return false;

                case invalidEmp:

                    ZalrodexConstants.ShowMessageBox(ApplicationSettings.GetResourceString("InvalidEmpMGS"), this.CafeActivationHeader, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return false;

                default:

                    ZalrodexConstants.ShowMessageBox(ApplicationSettings.GetResourceString("CafeActivationUnknownError"), this.CafeActivationHeader, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return false;
            }
            return true;
        }

        /// <summary>
        /// Moves a fresh registration reply into ObjectCafeVerfication and the CafeKey and ServerID
        /// fields, replacing the cafe address with the "city - pincode" text passed in, then saves
        /// everything locally. An exception is logged and returns false.
        /// </summary>
        private bool SetVerificationParameterAndActivate(CafeRegistrationOutputPrameter cafeRegistrationOutputPrameter, string address)
        {
            try
            {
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
                return SaveDataToLocalDataBase(cafeRegistrationOutputPrameter);
            }
            catch (Exception exp)
            {
                Log.ErrorLog(MethodBase.GetCurrentMethod().ReflectedType.Name,
                            MethodBase.GetCurrentMethod().Name, exp.Message);
            }

            return false;
        }

        /// <summary>
        /// Clears the current registration with unRegisterCafe, then writes the cafe identity into
        /// application settings. CafeCode and CafeKey must both save before the rest is attempted.
        /// The address, city, server, country and URL results together decide success. Owner email,
        /// name and phone are written only when registration output is given. Each failure shows
        /// the unknown-error message.
        /// </summary>
        private bool SaveDataToLocalDataBase(CafeRegistrationOutputPrameter cafeRegistrationOutputPrameter)
        {
            bool bRetVal = false;

            CCMBusiness.ApplicationSettingBO.unRegisterCafe();
            bool cafeCodeResult = SetApplicationSetting("CafeCode", ObjectCafeVerfication.CafeCode);
            bool cafeKeyResult = SetApplicationSetting("CafeKey", CafeKey);
            if (cafeCodeResult && cafeKeyResult != false)
            {
                string currentAddress = ObjectCafeVerfication.CafeAdress.Replace(newLine, string.Empty);

                // The trimmed CafeAdress is the value stored as CafeAddress.
                currentAddress = ObjectCafeVerfication.CafeAdress.Trim();

                string CafeName = string.Empty;

                CafeName = ObjectCafeVerfication.CafeName.Trim();
                
                SetApplicationSetting("CyberCafeName", CafeName);
                bool resultAddress = SetApplicationSetting("CafeAddress", currentAddress);
                bool resultCityID = SetApplicationSetting("CityID", ObjectCafeVerfication.CityID);

                bool resultServerID = SetApplicationSetting("ServerID", ServerID);
                bool resultCountryID = SetApplicationSetting("CountryID", CountryID);
                bool resultCountryName = SetApplicationSetting("CountryName", ObjectCafeVerfication.CountryName);

                bool resultServerLiveURL = SetApplicationSetting("ServerLiveURL", ObjectCafeVerfication.ServerServiceURL);
                bool resultClientLiveURL = SetApplicationSetting("ClientLiveURL", ObjectCafeVerfication.ClientServiceURL);

                if (cafeRegistrationOutputPrameter != null)
                {
                    SetApplicationSetting("OwnerEmailID", cafeRegistrationOutputPrameter.OwnerEmail);
                    SetApplicationSetting("OwnerName", cafeRegistrationOutputPrameter.OwnerName);
                    SetApplicationSetting("OwnerMobileNumber", cafeRegistrationOutputPrameter.PhoneNumber);
                }

                if (resultAddress && resultCityID != false && resultServerID != false && resultCountryID != false && resultCountryName != false && resultServerLiveURL != false && resultClientLiveURL != false)
                {
                    // The temporary flow shows its own success messages in CafeRegister and
                    // VerifyCafeCode, so this one is shown only for the non-temporary form.
                    if (!isForTempRegistration)
                    {
                        ZalrodexConstants.ShowMessageBox(ApplicationSettings.GetResourceString("CafeManagerSuccessfullyActivated"), this.CafeActivationHeader, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                    bRetVal = true;
                }
                else
                {
                    ZalrodexConstants.ShowMessageBox(ApplicationSettings.GetResourceString("CafeActivationUnknownError"), this.CafeActivationHeader, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    bRetVal = false;
                }
            }
            else
            {
                ZalrodexConstants.ShowMessageBox(ApplicationSettings.GetResourceString("CafeActivationUnknownError"), this.CafeActivationHeader, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                bRetVal = false;
            }

            return bRetVal;

        }

        /// <summary>
        /// An empty or null value is skipped and reported as success, so missing reply fields
        /// neither overwrite stored settings nor fail the save.
        /// </summary>
        private bool SetApplicationSetting(string xiSettingName, string xiSettingValue)
        {
            if (string.IsNullOrEmpty(xiSettingValue))
            {
                return true;
            }
            return CCMBusiness.ApplicationSettingBO.SetApplicationSetting(xiSettingName, xiSettingValue);
        }


        /// <summary>
        /// Same flow as RegisterLaterButton_Click, with the same prompt, log entry and server
        /// login, but any exception it throws is discarded.
        /// </summary>
        private void btnActivateLater_Click(object sender, EventArgs e)
        {
            try
            {
                if (fromViewTerminal)
                {
                    Close();
                }
                else
                {
                    if (isTextChanged)
                    {
                        string msg = ApplicationSettings.GetResourceString("CancelButtonClick".ToString());
                        msg = msg.Replace(CANCEL, REGISTER_LATER);
                        DialogResult result = ZalrodexConstants.ShowMessageBox(msg, this.CafeActivationHeader, MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk);
                        if (result == DialogResult.Yes)
                        {
                            isTextChanged = false;

                            //logger
                            SystemMatrixBO objS = new SystemMatrixBO();
                            objS.SystemMatrixWriter("384");

                            this.ServerLogin();

                        }
                    }
                    else
                    {
                        SystemMatrixBO objS = new SystemMatrixBO();
                        objS.SystemMatrixWriter("384");
                        this.ServerLogin();

                    }
                }
            }
            catch
            {

            }

        }
        #endregion

        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// Disposes the designer components container before the base form releases its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer container. It is disposed only when it is non-null.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label AllFieldsMandatoryLabel;
        private CCMUI.Controls.CCMLine BottomLine;
        private System.Windows.Forms.Panel panelStep2;
        private System.Windows.Forms.LinkLabel labelOpenTermsCondition;
        private System.Windows.Forms.Label OtherCitylabel;
        private System.Windows.Forms.LinkLabel linkLabel1;
        private System.Windows.Forms.CheckBox checkBoxReceiveMailer;
        private System.Windows.Forms.CheckBox checkBoxTermsCondition;
        private System.Windows.Forms.TextBox Address1TextBox;
        private System.Windows.Forms.TextBox Address3TextBox;
        private System.Windows.Forms.TextBox Address2TextBox;
        private System.Windows.Forms.TextBox OtherCitytextBox;
        private System.Windows.Forms.Label labelAddress3;
        private System.Windows.Forms.TextBox PincodeTextBox;
        private System.Windows.Forms.Label labelAddress2;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.ComboBox LocationDropDown;
        private System.Windows.Forms.Label labelAddress1;
        private System.Windows.Forms.Label labelLocation;
        private System.Windows.Forms.ComboBox CityDropDown;
        private System.Windows.Forms.Label labelPincode;
        private System.Windows.Forms.Label labelState;
        private System.Windows.Forms.Label labelCity;
        private System.Windows.Forms.ComboBox StateDropDown;
        /// <summary>
        /// Holds the Register and Register Later buttons. It is shown only in temporary mode.
        /// </summary>
        private System.Windows.Forms.Panel RegisterButtonPanel;
        private CCMUI.Controls.CCMButton RegisterButton;
        private CCMUI.Controls.CCMButton RegisterLaterButton;
        /// <summary>
        /// First group of fields: cafe name, terminals, owner names, email, password pair, phones
        /// and alternate email.
        /// </summary>
        private System.Windows.Forms.Panel panelStep1;
        private System.Windows.Forms.Label labelUserAutomatic;
        private System.Windows.Forms.Label labelUserName;
        private System.Windows.Forms.TextBox OwnerEmailIDTextBox;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox ReEnterPasswordTextBox;
        private System.Windows.Forms.TextBox MobileNumberTextBox;
        private System.Windows.Forms.TextBox AlternateIDTextBox;
        private System.Windows.Forms.Label labelPassword;
        private System.Windows.Forms.Label labelAlternateID;
        private System.Windows.Forms.Label labelReEnterPassword;
        private System.Windows.Forms.Label labelMobileNumber;
        private System.Windows.Forms.Label labelOwnerID;
        private System.Windows.Forms.TextBox PasswordTextBox;
        private System.Windows.Forms.TextBox LandlineNumberTextBox;
        private System.Windows.Forms.Label labelLandlineNumber;
        private System.Windows.Forms.TextBox CafeNameTextBox;
        private System.Windows.Forms.TextBox OwnerLastNameTextBox;
        private System.Windows.Forms.Label labelCafeName;
        private System.Windows.Forms.TextBox TerminalsCountTextBox;
        private System.Windows.Forms.Label labelTerminals;
        private System.Windows.Forms.Label labelOwnerLastName;
        private System.Windows.Forms.TextBox OwnerFirstNameTextBox;
        private System.Windows.Forms.Label labelOwnerFirstName;
        private CCMUI.Controls.CCMButton FinishButton;
        /// <summary>
        /// This field hides the inherited Form.CancelButton property inside this class, so
        /// references here reach the button control, not the form's cancel-button setting.
        /// </summary>
        private CCMUI.Controls.CCMButton CancelButton;
        /// <summary>
        /// Contains both field groups and the button rows. In the non-temporary layout it is moved
        /// to the top of the form.
        /// </summary>
        private System.Windows.Forms.Panel RegisterPanel;
        /// <summary>
        /// Cafe-code entry panel with Activate, Verify and Activate Later. It is visible only in
        /// temporary mode.
        /// </summary>
        private System.Windows.Forms.Panel VarifyPanel;
        private System.Windows.Forms.Label CafeCodeLabel;
        private CCMUI.Controls.CCMButton ActivateButton;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label4;
        private CCMUI.Controls.CCMButton VerifyButton;
        private System.Windows.Forms.TextBox CafeCodeTextBox;
        private System.Windows.Forms.Label lblEmailInfotxt;
        private System.Windows.Forms.Label lblHeadtext;
        private CCMUI.Controls.CCMButton btnActivateLater;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label5;

        /// <summary>
        /// Static, so its value is shared by all instances of this form. It is set by
        /// getStateCountryName and VerifyCafeCode, and read by SetURL, CafeRegister,
        /// ActivateCafeCode and SaveDataToLocalDataBase.
        /// </summary>
        private static string CountryID = string.Empty;

        /// <summary>
        /// Builds the controls and wires the handlers. Most input boxes share
        /// TextChange_TextChanged, and the address, pincode, other-city and mobile boxes share the
        /// TextBox_KeyPress filter. KeyPreview lets OnKeyPress see Escape. With ControlBox off, the
        /// dialog closes only through its buttons, Escape or code. The AcceptButton set at the end
        /// is replaced during Load.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CafeRegistration));
            this.AllFieldsMandatoryLabel = new System.Windows.Forms.Label();
            this.BottomLine = new CCMUI.Controls.CCMLine();
            this.panelStep2 = new System.Windows.Forms.Panel();
            this.labelOpenTermsCondition = new System.Windows.Forms.LinkLabel();
            this.OtherCitylabel = new System.Windows.Forms.Label();
            this.linkLabel1 = new System.Windows.Forms.LinkLabel();
            this.checkBoxReceiveMailer = new System.Windows.Forms.CheckBox();
            this.checkBoxTermsCondition = new System.Windows.Forms.CheckBox();
            this.Address1TextBox = new System.Windows.Forms.TextBox();
            this.Address3TextBox = new System.Windows.Forms.TextBox();
            this.Address2TextBox = new System.Windows.Forms.TextBox();
            this.OtherCitytextBox = new System.Windows.Forms.TextBox();
            this.labelAddress3 = new System.Windows.Forms.Label();
            this.PincodeTextBox = new System.Windows.Forms.TextBox();
            this.labelAddress2 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.LocationDropDown = new System.Windows.Forms.ComboBox();
            this.labelAddress1 = new System.Windows.Forms.Label();
            this.labelLocation = new System.Windows.Forms.Label();
            this.CityDropDown = new System.Windows.Forms.ComboBox();
            this.labelPincode = new System.Windows.Forms.Label();
            this.labelState = new System.Windows.Forms.Label();
            this.labelCity = new System.Windows.Forms.Label();
            this.StateDropDown = new System.Windows.Forms.ComboBox();
            this.RegisterButtonPanel = new System.Windows.Forms.Panel();
            this.RegisterButton = new CCMUI.Controls.CCMButton();
            this.RegisterLaterButton = new CCMUI.Controls.CCMButton();
            this.panelStep1 = new System.Windows.Forms.Panel();
            this.lblEmailInfotxt = new System.Windows.Forms.Label();
            this.labelUserAutomatic = new System.Windows.Forms.Label();
            this.labelUserName = new System.Windows.Forms.Label();
            this.OwnerEmailIDTextBox = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.ReEnterPasswordTextBox = new System.Windows.Forms.TextBox();
            this.MobileNumberTextBox = new System.Windows.Forms.TextBox();
            this.AlternateIDTextBox = new System.Windows.Forms.TextBox();
            this.labelPassword = new System.Windows.Forms.Label();
            this.labelAlternateID = new System.Windows.Forms.Label();
            this.labelReEnterPassword = new System.Windows.Forms.Label();
            this.labelMobileNumber = new System.Windows.Forms.Label();
            this.labelOwnerID = new System.Windows.Forms.Label();
            this.PasswordTextBox = new System.Windows.Forms.TextBox();
            this.LandlineNumberTextBox = new System.Windows.Forms.TextBox();
            this.labelLandlineNumber = new System.Windows.Forms.Label();
            this.CafeNameTextBox = new System.Windows.Forms.TextBox();
            this.OwnerLastNameTextBox = new System.Windows.Forms.TextBox();
            this.labelCafeName = new System.Windows.Forms.Label();
            this.TerminalsCountTextBox = new System.Windows.Forms.TextBox();
            this.labelTerminals = new System.Windows.Forms.Label();
            this.labelOwnerLastName = new System.Windows.Forms.Label();
            this.OwnerFirstNameTextBox = new System.Windows.Forms.TextBox();
            this.labelOwnerFirstName = new System.Windows.Forms.Label();
            this.FinishButton = new CCMUI.Controls.CCMButton();
            this.CancelButton = new CCMUI.Controls.CCMButton();
            this.RegisterPanel = new System.Windows.Forms.Panel();
            this.VarifyPanel = new System.Windows.Forms.Panel();
            this.label5 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.btnActivateLater = new CCMUI.Controls.CCMButton();
            this.CafeCodeLabel = new System.Windows.Forms.Label();
            this.ActivateButton = new CCMUI.Controls.CCMButton();
            this.label2 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.VerifyButton = new CCMUI.Controls.CCMButton();
            this.CafeCodeTextBox = new System.Windows.Forms.TextBox();
            this.lblHeadtext = new System.Windows.Forms.Label();
            this.panelStep2.SuspendLayout();
            this.RegisterButtonPanel.SuspendLayout();
            this.panelStep1.SuspendLayout();
            this.RegisterPanel.SuspendLayout();
            this.VarifyPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // AllFieldsMandatoryLabel
            // 
            resources.ApplyResources(this.AllFieldsMandatoryLabel, "AllFieldsMandatoryLabel");
            this.AllFieldsMandatoryLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(84)))), ((int)(((byte)(227)))));
            this.AllFieldsMandatoryLabel.Name = "AllFieldsMandatoryLabel";
            this.AllFieldsMandatoryLabel.UseCompatibleTextRendering = true;
            // 
            // BottomLine
            // 
            resources.ApplyResources(this.BottomLine, "BottomLine");
            this.BottomLine.BackColor = System.Drawing.Color.White;
            this.BottomLine.LineColor = System.Drawing.Color.Silver;
            this.BottomLine.LineWidth = 1;
            this.BottomLine.Name = "BottomLine";
            this.BottomLine.TabStop = false;
            this.BottomLine.Vertical = false;
            // 
            // panelStep2
            // 
            this.panelStep2.Controls.Add(this.labelOpenTermsCondition);
            this.panelStep2.Controls.Add(this.OtherCitylabel);
            this.panelStep2.Controls.Add(this.linkLabel1);
            this.panelStep2.Controls.Add(this.checkBoxReceiveMailer);
            this.panelStep2.Controls.Add(this.checkBoxTermsCondition);
            this.panelStep2.Controls.Add(this.Address1TextBox);
            this.panelStep2.Controls.Add(this.Address3TextBox);
            this.panelStep2.Controls.Add(this.Address2TextBox);
            this.panelStep2.Controls.Add(this.OtherCitytextBox);
            this.panelStep2.Controls.Add(this.labelAddress3);
            this.panelStep2.Controls.Add(this.PincodeTextBox);
            this.panelStep2.Controls.Add(this.labelAddress2);
            this.panelStep2.Controls.Add(this.label8);
            this.panelStep2.Controls.Add(this.LocationDropDown);
            this.panelStep2.Controls.Add(this.labelAddress1);
            this.panelStep2.Controls.Add(this.labelLocation);
            this.panelStep2.Controls.Add(this.CityDropDown);
            this.panelStep2.Controls.Add(this.labelPincode);
            this.panelStep2.Controls.Add(this.labelState);
            this.panelStep2.Controls.Add(this.labelCity);
            this.panelStep2.Controls.Add(this.StateDropDown);
            resources.ApplyResources(this.panelStep2, "panelStep2");
            this.panelStep2.Name = "panelStep2";
            // 
            // labelOpenTermsCondition
            // 
            resources.ApplyResources(this.labelOpenTermsCondition, "labelOpenTermsCondition");
            this.labelOpenTermsCondition.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(84)))), ((int)(((byte)(227)))));
            this.labelOpenTermsCondition.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(84)))), ((int)(((byte)(227)))));
            this.labelOpenTermsCondition.Name = "labelOpenTermsCondition";
            this.labelOpenTermsCondition.TabStop = true;
            this.labelOpenTermsCondition.Click += new System.EventHandler(this.labelOpenTermsCondition_Click);
            // 
            // OtherCitylabel
            // 
            resources.ApplyResources(this.OtherCitylabel, "OtherCitylabel");
            this.OtherCitylabel.BackColor = System.Drawing.Color.Transparent;
            this.OtherCitylabel.Name = "OtherCitylabel";
            this.OtherCitylabel.UseCompatibleTextRendering = true;
            // 
            // linkLabel1
            // 
            resources.ApplyResources(this.linkLabel1, "linkLabel1");
            this.linkLabel1.BackColor = System.Drawing.Color.Transparent;
            this.linkLabel1.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.linkLabel1.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(84)))), ((int)(((byte)(227)))));
            this.linkLabel1.Name = "linkLabel1";
            this.linkLabel1.TabStop = true;
            this.linkLabel1.UseCompatibleTextRendering = true;
            // 
            // checkBoxReceiveMailer
            // 
            this.checkBoxReceiveMailer.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(84)))), ((int)(((byte)(227)))));
            resources.ApplyResources(this.checkBoxReceiveMailer, "checkBoxReceiveMailer");
            this.checkBoxReceiveMailer.Name = "checkBoxReceiveMailer";
            this.checkBoxReceiveMailer.UseVisualStyleBackColor = true;
            // 
            // checkBoxTermsCondition
            // 
            resources.ApplyResources(this.checkBoxTermsCondition, "checkBoxTermsCondition");
            this.checkBoxTermsCondition.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(84)))), ((int)(((byte)(227)))));
            this.checkBoxTermsCondition.Name = "checkBoxTermsCondition";
            this.checkBoxTermsCondition.UseVisualStyleBackColor = true;
            // 
            // Address1TextBox
            // 
            resources.ApplyResources(this.Address1TextBox, "Address1TextBox");
            this.Address1TextBox.Name = "Address1TextBox";
            this.Address1TextBox.TextChanged += new System.EventHandler(this.TextChange_TextChanged);
            this.Address1TextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBox_KeyPress);
            // 
            // Address3TextBox
            // 
            resources.ApplyResources(this.Address3TextBox, "Address3TextBox");
            this.Address3TextBox.Name = "Address3TextBox";
            this.Address3TextBox.TextChanged += new System.EventHandler(this.TextChange_TextChanged);
            this.Address3TextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBox_KeyPress);
            // 
            // Address2TextBox
            // 
            resources.ApplyResources(this.Address2TextBox, "Address2TextBox");
            this.Address2TextBox.Name = "Address2TextBox";
            this.Address2TextBox.TextChanged += new System.EventHandler(this.TextChange_TextChanged);
            this.Address2TextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBox_KeyPress);
            // 
            // OtherCitytextBox
            // 
            resources.ApplyResources(this.OtherCitytextBox, "OtherCitytextBox");
            this.OtherCitytextBox.Name = "OtherCitytextBox";
            this.OtherCitytextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBox_KeyPress);
            // 
            // labelAddress3
            // 
            resources.ApplyResources(this.labelAddress3, "labelAddress3");
            this.labelAddress3.BackColor = System.Drawing.Color.Transparent;
            this.labelAddress3.Name = "labelAddress3";
            this.labelAddress3.UseCompatibleTextRendering = true;
            // 
            // PincodeTextBox
            // 
            resources.ApplyResources(this.PincodeTextBox, "PincodeTextBox");
            this.PincodeTextBox.Name = "PincodeTextBox";
            this.PincodeTextBox.TextChanged += new System.EventHandler(this.TextChange_TextChanged);
            this.PincodeTextBox.Leave += new System.EventHandler(this.PincodeTextBox_Leave);
            this.PincodeTextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBox_KeyPress);
            // 
            // labelAddress2
            // 
            resources.ApplyResources(this.labelAddress2, "labelAddress2");
            this.labelAddress2.BackColor = System.Drawing.Color.Transparent;
            this.labelAddress2.Name = "labelAddress2";
            this.labelAddress2.UseCompatibleTextRendering = true;
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.BackColor = System.Drawing.Color.Transparent;
            this.label8.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(84)))), ((int)(((byte)(227)))));
            this.label8.Name = "label8";
            this.label8.UseCompatibleTextRendering = true;
            // 
            // LocationDropDown
            // 
            this.LocationDropDown.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.LocationDropDown, "LocationDropDown");
            this.LocationDropDown.FormattingEnabled = true;
            this.LocationDropDown.Name = "LocationDropDown";
            // 
            // labelAddress1
            // 
            resources.ApplyResources(this.labelAddress1, "labelAddress1");
            this.labelAddress1.BackColor = System.Drawing.Color.Transparent;
            this.labelAddress1.Name = "labelAddress1";
            this.labelAddress1.UseCompatibleTextRendering = true;
            // 
            // labelLocation
            // 
            resources.ApplyResources(this.labelLocation, "labelLocation");
            this.labelLocation.BackColor = System.Drawing.Color.Transparent;
            this.labelLocation.Name = "labelLocation";
            this.labelLocation.UseCompatibleTextRendering = true;
            // 
            // CityDropDown
            // 
            this.CityDropDown.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.CityDropDown, "CityDropDown");
            this.CityDropDown.FormattingEnabled = true;
            this.CityDropDown.Name = "CityDropDown";
            this.CityDropDown.SelectedIndexChanged += new System.EventHandler(this.CityDropDown_SelectedIndexChanged);
            // 
            // labelPincode
            // 
            resources.ApplyResources(this.labelPincode, "labelPincode");
            this.labelPincode.BackColor = System.Drawing.Color.Transparent;
            this.labelPincode.Name = "labelPincode";
            this.labelPincode.UseCompatibleTextRendering = true;
            // 
            // labelState
            // 
            resources.ApplyResources(this.labelState, "labelState");
            this.labelState.BackColor = System.Drawing.Color.Transparent;
            this.labelState.Name = "labelState";
            this.labelState.UseCompatibleTextRendering = true;
            // 
            // labelCity
            // 
            resources.ApplyResources(this.labelCity, "labelCity");
            this.labelCity.BackColor = System.Drawing.Color.Transparent;
            this.labelCity.Name = "labelCity";
            this.labelCity.UseCompatibleTextRendering = true;
            // 
            // StateDropDown
            // 
            this.StateDropDown.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.StateDropDown, "StateDropDown");
            this.StateDropDown.FormattingEnabled = true;
            this.StateDropDown.Name = "StateDropDown";
            this.StateDropDown.SelectedIndexChanged += new System.EventHandler(this.StateDropDown_SelectedIndexChanged);
            // 
            // RegisterButtonPanel
            // 
            this.RegisterButtonPanel.Controls.Add(this.RegisterButton);
            this.RegisterButtonPanel.Controls.Add(this.RegisterLaterButton);
            resources.ApplyResources(this.RegisterButtonPanel, "RegisterButtonPanel");
            this.RegisterButtonPanel.Name = "RegisterButtonPanel";
            // 
            // RegisterButton
            // 
            this.RegisterButton.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.RegisterButton.DialogResult = System.Windows.Forms.DialogResult.None;
            resources.ApplyResources(this.RegisterButton, "RegisterButton");
            this.RegisterButton.Name = "RegisterButton";
            this.RegisterButton.Scheme = CCMUI.Controls.CCMButton.Schemes.Blue;
            this.RegisterButton.Click += new System.EventHandler(this.RegisterButton_Click);
            // 
            // RegisterLaterButton
            // 
            this.RegisterLaterButton.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.RegisterLaterButton.DialogResult = System.Windows.Forms.DialogResult.None;
            resources.ApplyResources(this.RegisterLaterButton, "RegisterLaterButton");
            this.RegisterLaterButton.Name = "RegisterLaterButton";
            this.RegisterLaterButton.Scheme = CCMUI.Controls.CCMButton.Schemes.Blue;
            this.RegisterLaterButton.Click += new System.EventHandler(this.RegisterLaterButton_Click);
            // 
            // panelStep1
            // 
            this.panelStep1.Controls.Add(this.lblEmailInfotxt);
            this.panelStep1.Controls.Add(this.labelUserAutomatic);
            this.panelStep1.Controls.Add(this.labelUserName);
            this.panelStep1.Controls.Add(this.OwnerEmailIDTextBox);
            this.panelStep1.Controls.Add(this.label1);
            this.panelStep1.Controls.Add(this.ReEnterPasswordTextBox);
            this.panelStep1.Controls.Add(this.MobileNumberTextBox);
            this.panelStep1.Controls.Add(this.AlternateIDTextBox);
            this.panelStep1.Controls.Add(this.labelPassword);
            this.panelStep1.Controls.Add(this.labelAlternateID);
            this.panelStep1.Controls.Add(this.labelReEnterPassword);
            this.panelStep1.Controls.Add(this.labelMobileNumber);
            this.panelStep1.Controls.Add(this.labelOwnerID);
            this.panelStep1.Controls.Add(this.PasswordTextBox);
            this.panelStep1.Controls.Add(this.LandlineNumberTextBox);
            this.panelStep1.Controls.Add(this.labelLandlineNumber);
            this.panelStep1.Controls.Add(this.CafeNameTextBox);
            this.panelStep1.Controls.Add(this.OwnerLastNameTextBox);
            this.panelStep1.Controls.Add(this.labelCafeName);
            this.panelStep1.Controls.Add(this.TerminalsCountTextBox);
            this.panelStep1.Controls.Add(this.labelTerminals);
            this.panelStep1.Controls.Add(this.labelOwnerLastName);
            this.panelStep1.Controls.Add(this.OwnerFirstNameTextBox);
            this.panelStep1.Controls.Add(this.labelOwnerFirstName);
            resources.ApplyResources(this.panelStep1, "panelStep1");
            this.panelStep1.Name = "panelStep1";
            // 
            // lblEmailInfotxt
            // 
            resources.ApplyResources(this.lblEmailInfotxt, "lblEmailInfotxt");
            this.lblEmailInfotxt.BackColor = System.Drawing.Color.Transparent;
            this.lblEmailInfotxt.ForeColor = System.Drawing.Color.Red;
            this.lblEmailInfotxt.Name = "lblEmailInfotxt";
            this.lblEmailInfotxt.UseCompatibleTextRendering = true;
            // 
            // labelUserAutomatic
            // 
            resources.ApplyResources(this.labelUserAutomatic, "labelUserAutomatic");
            this.labelUserAutomatic.BackColor = System.Drawing.Color.Transparent;
            this.labelUserAutomatic.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(84)))), ((int)(((byte)(227)))));
            this.labelUserAutomatic.Name = "labelUserAutomatic";
            // 
            // labelUserName
            // 
            resources.ApplyResources(this.labelUserName, "labelUserName");
            this.labelUserName.BackColor = System.Drawing.Color.Transparent;
            this.labelUserName.Name = "labelUserName";
            this.labelUserName.UseCompatibleTextRendering = true;
            // 
            // OwnerEmailIDTextBox
            // 
            resources.ApplyResources(this.OwnerEmailIDTextBox, "OwnerEmailIDTextBox");
            this.OwnerEmailIDTextBox.Name = "OwnerEmailIDTextBox";
            this.OwnerEmailIDTextBox.TextChanged += new System.EventHandler(this.TextChange_TextChanged);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(84)))), ((int)(((byte)(227)))));
            this.label1.Name = "label1";
            this.label1.UseCompatibleTextRendering = true;
            // 
            // ReEnterPasswordTextBox
            // 
            resources.ApplyResources(this.ReEnterPasswordTextBox, "ReEnterPasswordTextBox");
            this.ReEnterPasswordTextBox.Name = "ReEnterPasswordTextBox";
            this.ReEnterPasswordTextBox.UseSystemPasswordChar = true;
            this.ReEnterPasswordTextBox.TextChanged += new System.EventHandler(this.TextChange_TextChanged);
            // 
            // MobileNumberTextBox
            // 
            resources.ApplyResources(this.MobileNumberTextBox, "MobileNumberTextBox");
            this.MobileNumberTextBox.Name = "MobileNumberTextBox";
            this.MobileNumberTextBox.TextChanged += new System.EventHandler(this.TextChange_TextChanged);
            this.MobileNumberTextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBox_KeyPress);
            // 
            // AlternateIDTextBox
            // 
            resources.ApplyResources(this.AlternateIDTextBox, "AlternateIDTextBox");
            this.AlternateIDTextBox.Name = "AlternateIDTextBox";
            this.AlternateIDTextBox.TextChanged += new System.EventHandler(this.TextChange_TextChanged);
            // 
            // labelPassword
            // 
            resources.ApplyResources(this.labelPassword, "labelPassword");
            this.labelPassword.BackColor = System.Drawing.Color.Transparent;
            this.labelPassword.Name = "labelPassword";
            this.labelPassword.UseCompatibleTextRendering = true;
            // 
            // labelAlternateID
            // 
            resources.ApplyResources(this.labelAlternateID, "labelAlternateID");
            this.labelAlternateID.BackColor = System.Drawing.Color.Transparent;
            this.labelAlternateID.Name = "labelAlternateID";
            this.labelAlternateID.UseCompatibleTextRendering = true;
            // 
            // labelReEnterPassword
            // 
            resources.ApplyResources(this.labelReEnterPassword, "labelReEnterPassword");
            this.labelReEnterPassword.BackColor = System.Drawing.Color.Transparent;
            this.labelReEnterPassword.Name = "labelReEnterPassword";
            this.labelReEnterPassword.UseCompatibleTextRendering = true;
            // 
            // labelMobileNumber
            // 
            resources.ApplyResources(this.labelMobileNumber, "labelMobileNumber");
            this.labelMobileNumber.BackColor = System.Drawing.Color.Transparent;
            this.labelMobileNumber.Name = "labelMobileNumber";
            this.labelMobileNumber.UseCompatibleTextRendering = true;
            // 
            // labelOwnerID
            // 
            resources.ApplyResources(this.labelOwnerID, "labelOwnerID");
            this.labelOwnerID.BackColor = System.Drawing.Color.Transparent;
            this.labelOwnerID.Name = "labelOwnerID";
            this.labelOwnerID.UseCompatibleTextRendering = true;
            // 
            // PasswordTextBox
            // 
            resources.ApplyResources(this.PasswordTextBox, "PasswordTextBox");
            this.PasswordTextBox.Name = "PasswordTextBox";
            this.PasswordTextBox.UseSystemPasswordChar = true;
            this.PasswordTextBox.TextChanged += new System.EventHandler(this.TextChange_TextChanged);
            // 
            // LandlineNumberTextBox
            // 
            resources.ApplyResources(this.LandlineNumberTextBox, "LandlineNumberTextBox");
            this.LandlineNumberTextBox.Name = "LandlineNumberTextBox";
            this.LandlineNumberTextBox.TextChanged += new System.EventHandler(this.TextChange_TextChanged);
            // 
            // labelLandlineNumber
            // 
            resources.ApplyResources(this.labelLandlineNumber, "labelLandlineNumber");
            this.labelLandlineNumber.BackColor = System.Drawing.Color.Transparent;
            this.labelLandlineNumber.Name = "labelLandlineNumber";
            this.labelLandlineNumber.UseCompatibleTextRendering = true;
            // 
            // CafeNameTextBox
            // 
            resources.ApplyResources(this.CafeNameTextBox, "CafeNameTextBox");
            this.CafeNameTextBox.Name = "CafeNameTextBox";
            this.CafeNameTextBox.TextChanged += new System.EventHandler(this.TextChange_TextChanged);
            // 
            // OwnerLastNameTextBox
            // 
            resources.ApplyResources(this.OwnerLastNameTextBox, "OwnerLastNameTextBox");
            this.OwnerLastNameTextBox.Name = "OwnerLastNameTextBox";
            this.OwnerLastNameTextBox.TextChanged += new System.EventHandler(this.TextChange_TextChanged);
            // 
            // labelCafeName
            // 
            resources.ApplyResources(this.labelCafeName, "labelCafeName");
            this.labelCafeName.BackColor = System.Drawing.Color.Transparent;
            this.labelCafeName.Name = "labelCafeName";
            this.labelCafeName.UseCompatibleTextRendering = true;
            // 
            // TerminalsCountTextBox
            // 
            resources.ApplyResources(this.TerminalsCountTextBox, "TerminalsCountTextBox");
            this.TerminalsCountTextBox.Name = "TerminalsCountTextBox";
            this.TerminalsCountTextBox.TextChanged += new System.EventHandler(this.TextChange_TextChanged);
            // 
            // labelTerminals
            // 
            resources.ApplyResources(this.labelTerminals, "labelTerminals");
            this.labelTerminals.BackColor = System.Drawing.Color.Transparent;
            this.labelTerminals.Name = "labelTerminals";
            this.labelTerminals.UseCompatibleTextRendering = true;
            // 
            // labelOwnerLastName
            // 
            resources.ApplyResources(this.labelOwnerLastName, "labelOwnerLastName");
            this.labelOwnerLastName.BackColor = System.Drawing.Color.Transparent;
            this.labelOwnerLastName.Name = "labelOwnerLastName";
            this.labelOwnerLastName.UseCompatibleTextRendering = true;
            // 
            // OwnerFirstNameTextBox
            // 
            resources.ApplyResources(this.OwnerFirstNameTextBox, "OwnerFirstNameTextBox");
            this.OwnerFirstNameTextBox.Name = "OwnerFirstNameTextBox";
            this.OwnerFirstNameTextBox.TextChanged += new System.EventHandler(this.TextChange_TextChanged);
            // 
            // labelOwnerFirstName
            // 
            resources.ApplyResources(this.labelOwnerFirstName, "labelOwnerFirstName");
            this.labelOwnerFirstName.BackColor = System.Drawing.Color.Transparent;
            this.labelOwnerFirstName.Name = "labelOwnerFirstName";
            this.labelOwnerFirstName.UseCompatibleTextRendering = true;
            // 
            // FinishButton
            // 
            this.FinishButton.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.FinishButton.DialogResult = System.Windows.Forms.DialogResult.None;
            resources.ApplyResources(this.FinishButton, "FinishButton");
            this.FinishButton.Name = "FinishButton";
            this.FinishButton.Scheme = CCMUI.Controls.CCMButton.Schemes.Blue;
            this.FinishButton.Click += new System.EventHandler(this.FinishButton_Click);
            // 
            // CancelButton
            // 
            this.CancelButton.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.CancelButton.DialogResult = System.Windows.Forms.DialogResult.None;
            resources.ApplyResources(this.CancelButton, "CancelButton");
            this.CancelButton.Name = "CancelButton";
            this.CancelButton.Scheme = CCMUI.Controls.CCMButton.Schemes.Blue;
            this.CancelButton.Click += new System.EventHandler(this.CancelButton_Click);
            // 
            // RegisterPanel
            // 
            this.RegisterPanel.Controls.Add(this.CancelButton);
            this.RegisterPanel.Controls.Add(this.FinishButton);
            this.RegisterPanel.Controls.Add(this.panelStep1);
            this.RegisterPanel.Controls.Add(this.RegisterButtonPanel);
            this.RegisterPanel.Controls.Add(this.panelStep2);
            this.RegisterPanel.Controls.Add(this.BottomLine);
            resources.ApplyResources(this.RegisterPanel, "RegisterPanel");
            this.RegisterPanel.Name = "RegisterPanel";
            // 
            // VarifyPanel
            // 
            this.VarifyPanel.Controls.Add(this.label5);
            this.VarifyPanel.Controls.Add(this.label3);
            this.VarifyPanel.Controls.Add(this.btnActivateLater);
            this.VarifyPanel.Controls.Add(this.CafeCodeLabel);
            this.VarifyPanel.Controls.Add(this.ActivateButton);
            this.VarifyPanel.Controls.Add(this.label2);
            this.VarifyPanel.Controls.Add(this.label4);
            this.VarifyPanel.Controls.Add(this.VerifyButton);
            this.VarifyPanel.Controls.Add(this.CafeCodeTextBox);
            resources.ApplyResources(this.VarifyPanel, "VarifyPanel");
            this.VarifyPanel.Name = "VarifyPanel";
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.ForeColor = System.Drawing.Color.Red;
            this.label5.Name = "label5";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.ForeColor = System.Drawing.Color.Red;
            this.label3.Name = "label3";
            // 
            // btnActivateLater
            // 
            this.btnActivateLater.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.btnActivateLater.DialogResult = System.Windows.Forms.DialogResult.None;
            resources.ApplyResources(this.btnActivateLater, "btnActivateLater");
            this.btnActivateLater.Name = "btnActivateLater";
            this.btnActivateLater.Scheme = CCMUI.Controls.CCMButton.Schemes.Blue;
            this.btnActivateLater.Click += new System.EventHandler(this.btnActivateLater_Click);
            // 
            // CafeCodeLabel
            // 
            resources.ApplyResources(this.CafeCodeLabel, "CafeCodeLabel");
            this.CafeCodeLabel.ForeColor = System.Drawing.Color.Black;
            this.CafeCodeLabel.Name = "CafeCodeLabel";
            // 
            // ActivateButton
            // 
            this.ActivateButton.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.ActivateButton.DialogResult = System.Windows.Forms.DialogResult.None;
            resources.ApplyResources(this.ActivateButton, "ActivateButton");
            this.ActivateButton.Name = "ActivateButton";
            this.ActivateButton.Scheme = CCMUI.Controls.CCMButton.Schemes.Blue;
            this.ActivateButton.Click += new System.EventHandler(this.ActivateButton_Click);
            // 
            // label2
            // 
            this.label2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(119)))), ((int)(((byte)(175)))), ((int)(((byte)(64)))));
            resources.ApplyResources(this.label2, "label2");
            this.label2.ForeColor = System.Drawing.Color.Transparent;
            this.label2.Name = "label2";
            // 
            // label4
            // 
            this.label4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(119)))), ((int)(((byte)(175)))), ((int)(((byte)(64)))));
            resources.ApplyResources(this.label4, "label4");
            this.label4.ForeColor = System.Drawing.Color.Transparent;
            this.label4.Name = "label4";
            // 
            // VerifyButton
            // 
            this.VerifyButton.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.VerifyButton.DialogResult = System.Windows.Forms.DialogResult.None;
            resources.ApplyResources(this.VerifyButton, "VerifyButton");
            this.VerifyButton.Name = "VerifyButton";
            this.VerifyButton.Scheme = CCMUI.Controls.CCMButton.Schemes.Blue;
            this.VerifyButton.Click += new System.EventHandler(this.VerifyButton_Click);
            // 
            // CafeCodeTextBox
            // 
            resources.ApplyResources(this.CafeCodeTextBox, "CafeCodeTextBox");
            this.CafeCodeTextBox.Name = "CafeCodeTextBox";
            this.CafeCodeTextBox.TextChanged += new System.EventHandler(this.CafeCodeTextBox_TextChanged);
            // 
            // lblHeadtext
            // 
            resources.ApplyResources(this.lblHeadtext, "lblHeadtext");
            this.lblHeadtext.Name = "lblHeadtext";
            // 
            // CafeRegistration
            // 
            resources.ApplyResources(this, "$this");
            this.AcceptButton = this.FinishButton;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ControlBox = false;
            this.Controls.Add(this.lblHeadtext);
            this.Controls.Add(this.VarifyPanel);
            this.Controls.Add(this.RegisterPanel);
            this.Controls.Add(this.AllFieldsMandatoryLabel);
            this.KeyPreview = true;
            this.Name = "CafeRegistration";
            this.ShowIcon = true;
            this.Load += new System.EventHandler(this.CafeRegistration_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.CafeRegistration_FormClosing);
            this.panelStep2.ResumeLayout(false);
            this.panelStep2.PerformLayout();
            this.RegisterButtonPanel.ResumeLayout(false);
            this.panelStep1.ResumeLayout(false);
            this.panelStep1.PerformLayout();
            this.RegisterPanel.ResumeLayout(false);
            this.VarifyPanel.ResumeLayout(false);
            this.VarifyPanel.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}

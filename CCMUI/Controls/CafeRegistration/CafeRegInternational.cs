/*
 * Collects cafe registration details (cafe name, owner email, owner name, and either a country or,
 * in the India mode, an owner mobile number) and validates them when Finish is clicked. The
 * constructor picks the mode: the India variant hides the cafe code and country list, puts a
 * code-created mobile number box in the country slot and marks fields as mandatory. Load fills the
 * fields from stored application settings and starts a background thread that loads countries,
 * which then marshals back to the UI thread to bind the drop-down. A successful Finish sets
 * IsValiditionSuccess and copies the field values into the public properties, which are set
 * nowhere else.
 */
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using CCMBusiness;
using CCMUI.UILibrary;
using GaldaRio;
using System.Reflection;
using CCMEntities;
using GaldaRio;
using GaldaRio.DataType;
using System.Diagnostics;


namespace CCMUI.Controls.CafeRegistration
{
    public partial class CafeRegInternational : UserControl
    {
        #region CONSTANTS
        /// <summary>
        /// Resource key for the title used by every message box; the resolved text goes into
        /// CafeActivationHeader on Load, so messages before Load have an empty title.
        /// </summary>
        private const String CAFEKEYACTIVATION = "CafeKeyActivation";
        private string CafeActivationHeader = String.Empty;
        /// <summary>
        /// Matches any '&lt;' or '&gt;' character; passed to ValidateStringField so the India check
        /// rejects the same characters as ValidateCafeName.
        /// </summary>
        private const String REGEX_INVALIDCAFENAME = @"[<>]";
        /// <summary>
        /// Removed from resource messages so they fit the single name field, e.g. a message
        /// containing " First Name" becomes " Name".
        /// </summary>
        private const String FIRST = " First";
        private const String SHOWCAFECONFIG = "ShowCafeConfig";
        /// <summary>
        /// Placeholder appended to the click-tracking URL and then replaced with the tracking
        /// parameters.
        /// </summary>
        private const String URLPARAMETER = "##UrlPrameter##";
        private const String RGX_EMAIL = @"^([a-zA-Z0-9_\-\.]+)@((\[[0-9]{1,3}\.[0-9]{1,3}\.[0-9]{1,3}\.)|(([a-zA-Z0-9\-]+\.)+))([a-zA-Z]{2,4}|[0-9]{1,3})(\]?)$";
        /// <summary>
        /// One or more letters, digits, whitespace, '.', '_' or '-' in any script.
        /// </summary>
        private const String RGX_OWNER = @"^[\p{L}\p{N}\s._\-]+$";
        /// <summary>
        /// Keys of the Hashtable passed to ValidateStringField, each mapping a check to the message
        /// it reports.
        /// </summary>
        private const int VALIDATE_STRING_EMPTY = 1;
        private const int VALIDATE_STRING_MINLENGTH = 2;
        private const int VALIDATE_STRING_NUMERIC = 12;
        private const int VALIDATE_STRING_PATTERN = 23;
        #endregion

        #region Properties
        private string cyberCafeName = String.Empty;
        public string CountryName { get { return countryName; } set { countryName = value; } }

        public string CyberCafeName { get { return cyberCafeName; } set { cyberCafeName = value; } }

        private string ownerEmailId = String.Empty;
        public string OwnerEmailId { get { return ownerEmailId; } set { ownerEmailId = value; } }

        private string ownerName = String.Empty;
        public string OwnerName { get { return ownerName; } set { ownerName = value; } }

        private string countryId = String.Empty;
        public string CountryId { get { return countryId; } set { countryId = value; } }

        /// <summary>
        /// Set only when a real country row is selected; it keeps its previous value when CountryId
        /// is cleared.
        /// </summary>
        private String countryName = String.Empty;
        private String phonenumber = String.Empty;
        public string PhoneNumber { get { return phonenumber; } set { phonenumber = value; } }
       
        /// <summary>
        /// Reset to false at the start of every Finish click and set true only after all validation
        /// passes.
        /// </summary>
        public bool IsValiditionSuccess = false;

        #endregion
        #region Variables

        /// <summary>
        /// Created in code rather than by the designer and added to the panel only in India mode;
        /// otherwise its text stays empty, so PhoneNumber is empty too.
        /// </summary>
        TextBox txtContactNum = new TextBox();
        bool formIndia = false;
        #endregion

        #region Methods

        #region Constructor
        /// <summary>
        /// User Control Constructor
        /// </summary>
        public CafeRegInternational()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Passing true switches to the India layout; the parameterless constructor keeps the
        /// country drop-down layout.
        /// </summary>
        public CafeRegInternational(bool formIndia)
        {
            InitializeComponent();
            this.formIndia = formIndia;

            if (this.formIndia)
            {
                labelCafeCode.Visible = false;
                CafeCodetextBox.Visible = false;
                splitContainer1.SplitterDistance = 90;
                splitContainer1.Panel2.Controls.Add(txtContactNum);
                AllFieldsMandatoryLabel.Visible = true;
                // Replaces every colon, so "Cafe Name:" becomes "Cafe Name*:" to mark the field as
                // mandatory.
                labelCafeName.Text = labelCafeName.Text.Replace(":", "*:");
                labelOwnerID.Text = labelOwnerID.Text.Replace(":", "*:");
                labelOwnerFirstName.Text = labelOwnerFirstName.Text.Replace(":", "*:");
                labelCountry.Text = "Owner's Mobile Number*:";
                CountryDropDown.Visible = false;
                CountryDropDown.Enabled = false;
                // The mobile number box takes the hidden country drop-down's place, size and tab
                // position.
                txtContactNum.Location = CountryDropDown.Location;
                txtContactNum.Size = CountryDropDown.Size;
                txtContactNum.TabIndex = 6;
                txtContactNum.BringToFront();
                CafeNameTextBox.Width = 300;
                OwnerEmailIDTextBox.Width = 300;
                OwnerFirstNameTextBox.Width = 300;
                txtContactNum.Width = 300;

                CancelButton.Visible = false;

                ccmLine1.Location = new Point(ccmLine1.Location.X, ccmLine1.Location.Y - 20);

                // Moves Finish 20 pixels right and onto the hidden Cancel button's row.
                FinishButton.Location = new Point(FinishButton.Location.X + 20, CancelButton.Location.Y);

            }
        }
        #endregion

        #region Controls Events
        /// <summary>
        /// Page Load
        /// </summary>
        private void CafeRegInternational_Load(object sender, EventArgs e)
        {

            // Overwritten by the stored cafe code a few lines later.
            CafeCodetextBox.Text = "iCafe";
            // The server may deliver the cafe code later; this handler then updates the read-only
            // code box.
            CafeKeyActivationBO.getCafeCode += CafeKeyActivationBO_getCafeCode;
            ApplicationSettingBO.SetApplicationSetting(SHOWCAFECONFIG, "1");
            CafeActivationHeader = GaldaRio.ZalrodexConstants.GetResourceString(CAFEKEYACTIVATION);

            // country
            GetCountry();
            // Runs after GetCountry has only started the country thread, so the drop-down may
            // still hold just the placeholder row here.
            CafeCodetextBox.Text = ApplicationSettingBO.CafeCode;
            FinishButton.Focus();

            if (formIndia)
            {
                CountryDropDown.Visible = false;
                txtContactNum.Text = ApplicationSettingBO.GetApplicationSettingsValue("OwnerMobileNumber");
            }

            CafeNameTextBox.Text = ApplicationSettingBO.GetApplicationSettingsValue("CyberCafeName");
            OwnerEmailIDTextBox.Text = ApplicationSettingBO.GetApplicationSettingsValue("OwnerEmailID");
            OwnerFirstNameTextBox.Text = ApplicationSettingBO.GetApplicationSettingsValue("OwnerName");

        }

        /// <summary>
        /// Sets the cafe code getting from server
        /// </summary>
        private void CafeKeyActivationBO_getCafeCode()
        {
            try
            {
                // The event can arrive on a non-UI thread; BeginInvoke re-queues this same method
                // on the UI thread without blocking the caller.
                if (this.InvokeRequired)
                {
                    this.BeginInvoke(new CafeKeyActivationBO.setCafeCode(CafeKeyActivationBO_getCafeCode));
                }
                else
                {
                    // An empty code leaves whatever text the box already shows.
                    if (!String.IsNullOrEmpty(ApplicationSettingBO.CafeCode))
                    {
                        CafeCodetextBox.Text = ApplicationSettingBO.CafeCode;
                    }
                }
            }
            catch (Exception ex)
            {
                GaldaRio.Log.ErrorLog(MethodBase.GetCurrentMethod().ReflectedType.Name, MethodBase.GetCurrentMethod().Name, ex.Message);
            }
        }

        /// <summary>
        /// Terms and Conditions
        /// </summary>
        private void labelOpenTermsCondition_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                // ClickTrackingParameters reads the global country and city IDs, so they are
                // swapped to the sniffed values while the URL is built and restored before the
                // browser is started.
                String CountryID = ApplicationSettingBO.CountryID;
                String CityId = ApplicationSettingBO.CityID;
                ApplicationSettingBO.CountryID = CafeKeyActivationBO.SniffCountryId;
                ApplicationSettingBO.CityID = CafeKeyActivationBO.SniffCityId;
                StringBuilder url = new StringBuilder();
                url.Append(CCMConstant.ClickTrackingURL);
                url.Append("Owner=544&TerminalID=0&");
                url.Append(URLPARAMETER);
                url = url.Replace(URLPARAMETER, ApplicationSettingBO.ClickTrackingParameters());

                ApplicationSettingBO.CountryID = CountryID;
                ApplicationSettingBO.CityID = CityId;
                Process.Start(url.ToString());
            }
            catch
            {

                // Any failure, including a failed browser launch, shows the same message.
                GaldaRio.ZalrodexConstants.ShowMessageBox(ApplicationSettings.GetResourceString("CafeRegistartionFailed"), CafeActivationHeader, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

            }

        }

        /// <summary>
        /// Finish Button Click
        /// </summary>
        private void FinishButton_Click(object sender, EventArgs e)
        {
            
            // Cleared first so a failed attempt never leaves an earlier success visible.
            IsValiditionSuccess = false;
            
            if (formIndia)
            {
                // DoUIValidations returns true on error, the opposite of AllValidation, which
                // returns true on success; India mode must pass both.
                bool isError = DoUIValidations();
                if (isError)
                {
                    return;
                }
            }

            if (AllValidation())
            {
                IsValiditionSuccess = true;
                SetControlValuesToProperties();//set value to public properties

            }
        }

        /// <summary>
        /// Checks fields in screen order and stops at the first failure, showing its message and
        /// focusing that field; returns true when a check failed.
        /// </summary>
        private bool DoUIValidations()
        {
            if (ValidateCafeNameEnIN(CafeNameTextBox.Text.Trim()))
            {
                return true;
            }

            // Unlike AllValidation, the email is mandatory here, and an invalid one is cleared.
            if (String.IsNullOrEmpty(OwnerEmailIDTextBox.Text.Trim()))
            {
                ShowMessage("OwnerEmailIDBlank", OwnerEmailIDTextBox, true);
                return true;
            }
            else if (ValidateEmailID(OwnerEmailIDTextBox.Text.Trim()))
            {
                ShowMessage("OwnerEmailIDInValid", OwnerEmailIDTextBox, true);
                OwnerEmailIDTextBox.Text = String.Empty;
                return true;
            }


            // These messages are built without resource lookup, so ShowMessage is called with
            // isConstant false.
            if (String.IsNullOrEmpty(OwnerFirstNameTextBox.Text.Trim()))
            {
                String resName = ApplicationSettings.GetResourceString("OwnerFirstNameBlank").Replace(FIRST, String.Empty);
                ShowMessage(resName, OwnerFirstNameTextBox, false);
                return true;
            }
            else if (ValidateOwnerName(OwnerFirstNameTextBox.Text.Trim()))
            {
                String resName = ApplicationSettings.GetResourceString("EnterOnlyCharInFirstName").Replace(FIRST, String.Empty);
                ShowMessage(resName, OwnerFirstNameTextBox, false);
                OwnerFirstNameTextBox.Text = String.Empty;
                return true;
            }

            if (ValidateMobileNumber(txtContactNum.Text.Trim()))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// ValidateStringField returns an error message or an empty string; a non-empty result is
        /// shown and returns true.
        /// </summary>
        private bool ValidateCafeNameEnIN(String xiCafeName)
        {
            Hashtable ht = new Hashtable { { VALIDATE_STRING_EMPTY, ApplicationSettings.GetResourceString("CafeNameCanNotBeBlank") }, 
                                             { VALIDATE_STRING_PATTERN, ApplicationSettings.GetResourceString("CafeNameValidation")} };
            String result = UtilityClass.ValidateStringField(ht, xiCafeName, 0,20,REGEX_INVALIDCAFENAME,true);
            if (!string.IsNullOrEmpty(result))
            {
                ShowMessage(result, CafeNameTextBox, false);
                return true;
            }
            return false;
        }

        private bool ValidateMobileNumber(String xiMobileNumber)
        {
            // Messages for the blank, numeric and minimum-length checks; which one applies is
            // decided by ValidateStringField.
            Hashtable ht = new Hashtable { { VALIDATE_STRING_EMPTY, ApplicationSettings.GetResourceString("MobileNumberCanNotBeBlank") }, 
                                             { VALIDATE_STRING_NUMERIC, ApplicationSettings.GetResourceString("MobileNumber")},
                                               { VALIDATE_STRING_MINLENGTH, ApplicationSettings.GetResourceString("MobileValidationMinDigits") }
                                            };
            //Validate mobile number
            String result = UtilityClass.ValidateStringField(ht, xiMobileNumber, 10, 20);
            if (!string.IsNullOrEmpty(result))
            {
                ShowMessage(result, txtContactNum, false);
                return true;
            }
            return false;
        }

        /// <summary>
        /// With isConstant true the first argument is a resource key to look up; otherwise it is
        /// already the message text.
        /// </summary>
        private void ShowMessage(String xiConstantOrMessage, Control xiFocusControl, bool isConstant)
        {
            String msg = isConstant ? ApplicationSettings.GetResourceString(xiConstantOrMessage) : xiConstantOrMessage;
            GaldaRio.ZalrodexConstants.ShowMessageBox(msg, CafeActivationHeader, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            // A null control shows the message without moving focus.
            if (xiFocusControl != null)
            {
                xiFocusControl.Focus();
            }

        }

        /// <summary>
        /// Cancel Button Click
        /// </summary>
        private void CancelButton_Click(object sender, EventArgs e)
        {
            // Environment.Exit ends the whole process with exit code -1 right after the cafe is
            // unregistered.
            ApplicationSettingBO.unRegisterCafe();
            Environment.Exit(-1);
        }
        #endregion

        #region To Get Country
        /// <summary>
        /// Gets the list of Countries using Async
        /// </summary>
        private void GetCountry()
        {
            try
            {
                // Shows only the placeholder row and disables the list until the thread fills it.
                SetDefaultDropDown(CountryDropDown);

                Thread countryList = new Thread(InvokeCountry);
                // A background thread does not keep the process alive if the application exits
                // while it is loading.
                countryList.IsBackground = true;
                countryList.Start();

            }
            catch (Exception ex)
            {
                GaldaRio.Log.ErrorLog(MethodBase.GetCurrentMethod().ReflectedType.Name, MethodBase.GetCurrentMethod().Name, ex.Message);
            }
        }

        /// <summary>
        /// Threaded this method for getting full list
        /// </summary>
        private void InvokeCountry()
        {
            DataSet objList = null;
            // Reuses the country list already held by CafeKeyActivationBO when it has a table, and
            // only asks for all countries otherwise.
            if (CafeKeyActivationBO.CountryList != null && CafeKeyActivationBO.CountryList.Tables.Count > 0)
            {
                objList = CafeKeyActivationBO.CountryList;
            }
            else
            {
                CafeKeyActivationBO.GetAllCountry(out objList);
            }

            // With no table the drop-down stays disabled with only the placeholder row.
            if (objList != null && objList.Tables.Count > 0)
            {
                // Invoke runs FillCountries on the UI thread that owns the drop-down and waits for
                // it to finish.
                CountryDropDown.Invoke(new ListDetailsDelegate(FillCountries), new object[] { objList.Tables[0] });
            }
        }

        public delegate void ListDetailsDelegate(Object xiList);
        /// <summary>
        /// Setup the list of countries in dropdown list
        /// </summary>
        /// <param name="dtCountries"></param>
        private void FillCountries(Object dtCountries)
        {
            // Adds the placeholder at index 0, which is why SetControlValuesToProperties treats
            // SelectedIndex 0 as no selection.
            DataTable dtTable = AddSelectRow((System.Data.DataTable)dtCountries);
            if (dtCountries != null)
            {
                // Clearing the data source first drops the placeholder table binding before the
                // new table is attached.
                CountryDropDown.DataSource = null;
                CountryDropDown.Enabled = true;
                CountryDropDown.DataSource = dtTable;
                // Column 1 is shown to the user and column 0 is the value, the same layout
                // SetDefaultDropDown builds.
                CountryDropDown.DisplayMember = dtTable.Columns[1].Caption;
                CountryDropDown.ValueMember = dtTable.Columns[0].Caption;
                if (!string.IsNullOrEmpty(CafeKeyActivationBO.SniffCountryId))
                {
                    // Preselects the country detected by CafeKeyActivationBO when one is known.
                    CountryDropDown.SelectedValue = CafeKeyActivationBO.SniffCountryId;
                }
                CountryDropDown.Show();
            }
        }

        /// <summary>
        /// Setting Default City Dropdownlist
        /// </summary>
        private void SetDefaultDropDown(ComboBox xiComboBox)
        {
            try
            {
                DataTable dtCitys = null;
                // Reuses and clears an already bound table, or builds an empty two-column table,
                // so the list always has the ID and name columns.
                if (xiComboBox.DataSource != null)
                {
                    dtCitys = (DataTable)xiComboBox.DataSource;
                }
                else
                {
                    dtCitys = new DataTable();
                    dtCitys.Columns.Add("CityID");
                    dtCitys.Columns.Add("CityName");
                }
                if (dtCitys != null)
                {
                    dtCitys.Clear();
                    dtCitys = AddSelectRow(dtCitys);
                    xiComboBox.DataSource = dtCitys;
                    xiComboBox.DisplayMember = dtCitys.Columns[1].Caption;
                    xiComboBox.ValueMember = dtCitys.Columns[0].Caption;
                }
                // Stays disabled until FillCountries enables it.
                xiComboBox.Enabled = false;
            }
            catch
            {
            }
        }
        #endregion

        #region Private Methods
        /// <summary>
        /// Used outside India mode; rejects only '&lt;' and '&gt;', so an empty name passes, and
        /// returns true on error after clearing the field.
        /// </summary>
        private bool ValidateCafeName(string xiCafeName)
        {
            if (xiCafeName.Contains("<") || xiCafeName.Contains(">"))
            {
                GaldaRio.ZalrodexConstants.ShowMessageBox(ApplicationSettings.GetResourceString("CafeNameValidation"), CafeActivationHeader, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                CafeNameTextBox.Text = String.Empty;
                CafeNameTextBox.Focus();
                return true;
            }
            return false;
        }
        /// <summary>
        /// All Validation
        /// </summary>
        /// <returns></returns>
        private bool AllValidation()
        {
            if (ValidateCafeName(CafeNameTextBox.Text.Trim()))
            {
                return false;
            }
            else if (!String.IsNullOrEmpty(OwnerEmailIDTextBox.Text.Trim()) || checkBoxReceiveMailer.Checked)
            {
                // Uses the untrimmed text, unlike the check above.
                if (ValidateEmailID(OwnerEmailIDTextBox.Text))
                {
                    GaldaRio.ZalrodexConstants.ShowMessageBox(ApplicationSettings.GetResourceString("OwnerEmailIDInValid"), CafeActivationHeader, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    OwnerEmailIDTextBox.Text = String.Empty;
                    OwnerEmailIDTextBox.Focus();
                    return false;
                }
            }

            // The owner name is optional here; only non-empty text is checked.
            if (!String.IsNullOrEmpty(OwnerFirstNameTextBox.Text.Trim()) && ValidateOwnerName(OwnerFirstNameTextBox.Text.Trim()))
            {
                GaldaRio.ZalrodexConstants.ShowMessageBox(ApplicationSettings.GetResourceString("EnterOnlyCharInFirstName"), CafeActivationHeader, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                OwnerFirstNameTextBox.Text = String.Empty;
                OwnerFirstNameTextBox.Focus();
                return false;
            }

            // Accepting the terms is required in both modes.
            if (!checkBoxTermsCondition.Checked)
            {
                GaldaRio.ZalrodexConstants.ShowMessageBox(ApplicationSettings.GetResourceString("MSG_TermsNCondition"), CafeActivationHeader, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                checkBoxTermsCondition.Focus();
                return false;
            }
            return true;
        }

        /// <summary>
        /// Validation Email Address
        /// </summary>
        /// <param name="xiEmailID"></param>
        /// <returns></returns>
        private bool ValidateEmailID(String xiEmailID)
        {
            // Callers treat a true result as an invalid email.
            return UtilityClass.isValidString(xiEmailID, RGX_EMAIL, false);
        }

        /// <summary>
        /// Adding Select
        /// </summary>
        /// <param name="dtList"></param>
        private DataTable AddSelectRow(DataTable dtList)
        {
            if (dtList != null)
            {
                // Only the display column is set; the value column stays DBNull for the
                // placeholder row.
                DataRow drNew = dtList.NewRow();
                drNew[1] = CCMResources.GetMessage("SelectDropDown");
                dtList.Rows.InsertAt(drNew, 0);
                // Marks the inserted row as unchanged.
                dtList.AcceptChanges();
            }
            return dtList;
        }
        /// <summary>
        /// setvalues to properties
        /// </summary>
        private void SetControlValuesToProperties()
        {
            // Copies the raw text; trimming happened only inside validation.
            CyberCafeName = CafeNameTextBox.Text;
            OwnerEmailId = OwnerEmailIDTextBox.Text;
            OwnerName = OwnerFirstNameTextBox.Text;
            PhoneNumber = txtContactNum.Text;
            // Index 0 is the placeholder row from AddSelectRow, so only a later row counts as a
            // chosen country.
            if(CountryDropDown.SelectedValue!=null && CountryDropDown.SelectedIndex>0)
            {
                CountryId = GaldaRio.DataType.StringUtils.objectToString(CountryDropDown.SelectedValue);
                CountryName = GaldaRio.DataType.StringUtils.objectToString(CountryDropDown.Text);
            }
            else
            {
                CountryId = String.Empty;
            }
        }

     

        /// <summary>
        /// validate owner name only character supported
        /// </summary>
        /// <param name="xiOwnerName"></param>
        /// <returns></returns>
        private bool ValidateOwnerName(String xiOwnerName)
        {
            // Callers treat a true result as a name that breaks RGX_OWNER.
            return UtilityClass.isValidString(xiOwnerName, RGX_OWNER, false);
        }
        #endregion
        #endregion
    }
}

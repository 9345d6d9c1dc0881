/*
 * Lets the user buy a new prepaid membership package, or renew an existing one, for a single
 * customer, and records it as a plan, a customer type change and an invoice line. The caller sets
 * the public fields (CustomerID, CustomerName, MembershipPackage, isRenewPackage,
 * isConvertToMember) before the form loads, and reads isCancel and CancelButtonClicked afterwards
 * to see how it closed. On load, PopulateControls fills the customer name, the current plan when
 * one exists, and an active plan list that starts with a placeholder row. Choosing a plan fills
 * the read-only minutes, validity, price and expiry boxes. The save methods later read their
 * inputs back from these controls. Pay and Pay & Print both run CustomerDataSave, which validates
 * the input, deactivates the old plan, inserts the new one, marks the customer as prepaid, updates
 * or creates an invoice, and pushes the renewal to a terminal with an open session.
 */
using System;
using System.Data;
using System.Windows.Forms;
using GaldaRio.DataType;
using CCMBusiness;
using CCMEntities;
using GaldaRio;
using CCMUI.UILibrary;
using System.Threading;
using System.Reflection;

namespace CCMUI
{
    public partial class BuyPackage : CCMDialog
    {
        #region " Constants "

        /// <summary>
        /// Placeholder token inside the "MinutesToCarryForward" resource message.
        /// MinutesCarryForwardValidation replaces it with the remaining-minutes figure before
        /// showing the message.
        /// </summary>
        private const String RM = "RM";

        #endregion

        #region " Member Variables "
        /// <summary>
        /// Set by the caller before showing the form. It selects the window title and decides
        /// whether the current plan is loaded at startup. When it is false, the carry-forward
        /// checkbox is disabled at load.
        /// </summary>
        public bool isRenewPackage = false;
        /// <summary>
        /// Becomes true the first time a package is selected. From then on, a cancel-style close
        /// asks the user to confirm discarding the input.
        /// </summary>
        private Boolean isTextChanged = false;
        /// <summary>
        /// When the caller leaves this empty, PopulateControls loads the name from the customer's
        /// active record. The value is also written into a newly created invoice.
        /// </summary>
        public String CustomerName = string.Empty;
        /// <summary>
        /// Set to true when the form closes as a cancel, for the caller to read. It is reset to
        /// false if the user answers anything but Yes to the discard prompt.
        /// </summary>
        public Boolean CancelButtonClicked = false;
        /// <summary>
        /// Invoice number for printing. SaveInInvoiceAndInvoiceDetail sets it to the open invoice
        /// that was topped up, or to the newly inserted one. PrintBill reads it on a background
        /// thread.
        /// </summary>
        private string invoiceNumberForBill = string.Empty;
        #endregion

        #region " Public Members "

        /// <summary>
        /// Default Constructure
        /// </summary>
        public BuyPackage()
        {
            // Builds the controls and wires Load, FormClosing, the checkbox and the three buttons.
            // The drop-down's SelectedIndexChanged handler is attached later, in PopulateControls,
            // after the list is bound.
            InitializeComponent();
        }

        #region " Public Members "
        /// <summary>
        /// Membership Package
        /// </summary>
        public string MembershipPackage = string.Empty;

        /// <summary>
        /// Customer ID
        /// </summary>
        public Int32 CustomerID = Int32.MinValue;

        /// <summary>
        /// Is Cancel Button Clicked
        /// </summary>
        public Boolean isCancel = true;

        /// <summary>
        /// When true, closing never prompts, and both a successful save and Cancel show a new
        /// customer list through SetViewTerminalObject.
        /// </summary>
        public Boolean isConvertToMember = false;
        #endregion
        #endregion

        #region " WinForm Events "

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(Boolean disposing)
        {
            // The container is only disposed when it exists and the call comes from Dispose rather
            // than a finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Fill the form and set up the quick help colours
        /// </summary>
        private void BuysPackage_Load(object sender, EventArgs e)
        {
            // PopulateControls may close the form, through OpenMemberShipPackage, before focus and
            // the accept button are set.
            AllFieldsMandatoryLabel.Text = ApplicationSettings.GetResourceString("AllFieldsMandatoryMessage");
            PopulateControls();
            this.PackageDropDownList.Focus();
            // Pressing Enter clicks PayButton, so it runs the full save path.
            this.AcceptButton = this.PayButton;
            HelpInnerPanel.BackColor = ColorManager.QuiickHelpHeaderPane();
            HelpPanel.BackColor = ColorManager.QuickHelpMiddlePanel();
        }

        /// <summary>
        /// Use for Enable and Disable the Minute to Carry Forward
        /// </summary>
        private void CarryForwardExistingMinutesCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // Checking the box copies all remaining minutes in as the default carry-forward
            // amount. Unchecking disables and clears the box. MinutesCarryForwardValidation and
            // SaveNewPrePaidCustomerPlan test the box's Enabled state, not the checkbox itself.
            if (CarryForwardExistingMinutesCheckBox.Checked == true)
            {
                MinutesToCarryForwardTextBox.Enabled = true;
                MinutesToCarryForwardTextBox.Text = MinutesRemainingValueLabel.Text.ToString();
            }
            else
            {
                MinutesToCarryForwardTextBox.Enabled = false;
                MinutesToCarryForwardTextBox.Text = string.Empty;
            }
        }

        /// <summary>
        /// BuyPackage FormClosing Event
        /// </summary>
        private void BuyPackage_FormClosing(object sender, FormClosingEventArgs e)
        {
            // In convert-to-member mode the form closes with no confirmation.
            if (isConvertToMember)
            {
                e.Cancel = false;

            }

            else
            {
                // isCancel keeps its default of true unless a pay button saved successfully. So
                // the title-bar close, Escape and Cancel all reach this branch.
                if (isCancel == true)
                {
                    CancelButtonClicked = true;
                    // The prompt appears only after a package was chosen. Yes lets the form close;
                    // any other answer keeps it open.
                    if (isTextChanged == true)
                    {
                        DialogResult Result = ZalrodexConstants.ShowMessageBox(ApplicationSettings.GetResourceString("CancelButtonClick"), this.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk);
                        if (Result == DialogResult.Yes)
                        {
                            e.Cancel = false;
                        }
                        else
                        {
                            CancelButtonClicked = false;
                            e.Cancel = true;
                        }
                    }
                    else
                    {
                        e.Cancel = false;
                    }
                }
            }
        }

        /// <summary>
        /// Active when pay button clicked
        /// </summary>
        private void PayButton_Click(object sender, EventArgs e)
        {
            // CustomerDataSave returns true only after the plan, the customer type and the invoice
            // were all saved. isCancel is cleared before Close so FormClosing skips the discard
            // prompt.
            if (CustomerDataSave())
            {
                isCancel = false;
                this.Close();
            }
        }

        private void PayPrintButton_Click(object sender, EventArgs e)
        {
            if (CustomerDataSave())
            {

                // Printing runs on a background thread, so the dialog closes without waiting for
                // it. PrintBill uses invoiceNumberForBill, which CustomerDataSave has already set
                // by this point.
                Thread TransferToHQ = new Thread(PrintBill);
                TransferToHQ.IsBackground = true;
                TransferToHQ.Start();
                isCancel = false;
                this.Close();
            }
        }

        /// <summary>
        /// Active when cancel button clicked
        /// </summary>
        private void CancelButton_Click(object sender, EventArgs e)
        {
            // In convert-to-member mode, Cancel returns to a customer list; otherwise it only
            // flags the cancel for the caller. Setting isCancel before Close makes FormClosing
            // apply its prompt rules.
            if (isConvertToMember)
            {
                SetViewTerminalObject();
            }
            else
            {
                CancelButtonClicked = true;
            }
            isCancel = true;
            this.Close();
        }

        /// <summary>
        /// OnKeyPress Event
        /// </summary>
        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            base.OnKeyPress(e);
            // KeyPreview is enabled in the designer, so Escape typed in any child control reaches
            // this handler and acts like the Cancel button.
            if (e.KeyChar == Convert.ToChar(System.Windows.Forms.Keys.Escape))
            {
                this.CancelButton_Click(new object(), new EventArgs());
            }
        }
        #endregion

        #region " Private Members "

        /// <summary>
        /// Populate all the controls with the data of the selected row
        /// </summary>
        private void PopulateControls()
        {
            try
            {
                this.Text = this.isRenewPackage == true ? ApplicationSettings.GetResourceString("RenewPrePaidRatePlan") : ApplicationSettings.GetResourceString("ConverttoMember");
                // For a customer with an active session, the pay button gets the "PayButton" text
                // and Pay & Print is hidden.
                if (TempSessionBO.isSessionActive(this.CustomerID))
                {
                    this.PayButton.Text = ApplicationSettings.GetResourceString("PayButton");
                    this.PayPrintButton.Visible = false;
                }
                // The carry-forward box starts disabled; only checking the checkbox enables it.
                this.MinutesToCarryForwardTextBox.Enabled = false;
                if (this.isRenewPackage == true)
                {
                    // Loading the current plan may enable the checkbox. It does so only when the
                    // plan has not expired and the user holds the MinutesCarriedForward
                    // permission.
                    PopulateExistingPackageDetails();
                }
                else
                {
                    this.CarryForwardExistingMinutesCheckBox.Enabled = false;
                }

                DataTable dataTable = null;
                // The name is looked up only when the caller supplied none. For CustomerID 42 the
                // condition is "CustomerId = 42 AND Active = true ". If the query fails or returns
                // no row, the name stays empty.
                if (this.CustomerName == null || this.CustomerName.Length == 0)
                {
                    string condition = String.Format("{0} = {1} AND {2} = true ", "CustomerId", this.CustomerID, "Active");
                    CProcessingStatus status = CustomerBO.selectEntities(condition, out dataTable, new string[] { "CustomerName" });

                    if (status.ProcessingStatus == CProcessingStatus.Status.success)
                    {
                        if (dataTable != null && dataTable.Rows.Count > 0)
                        {
                            CustomerName = StringUtils.objectToString(dataTable.Rows[0]["CustomerName"]);
                        }
                    }

                }

                CustomerNameTextBox.Text = CustomerName;

                dataTable = null;
                // The ORDER BY clause is passed inside the condition text, giving
                // "tMMemberRatePlan.Active = true ORDER BY tMMemberRatePlan.PlanName ASC", so the
                // list comes back sorted by plan name.
                String SQLCondition = String.Format("{0}.{1} = true ORDER BY {0}.{2} ASC", "tMMemberRatePlan", "Active", "PlanName");
                MemberRatePlanBO.selectEntities(SQLCondition, out dataTable);
                // A null result is replaced with an empty table so the row count and the
                // placeholder insert below still work.
                if (dataTable == null)
                {
                    dataTable = new DataTable();
                }

                // With no active plans, OpenMemberShipPackage decides whether to stop here. It
                // returns false only when a permitted user answers No, and then the list holds
                // just the placeholder row.
                if (dataTable.Rows.Count == 0)
                {
                    if (OpenMemberShipPackage())
                    {
                        return;
                    }
                }
                // The placeholder at index 0 carries the "SelectDropDown" text in the table's
                // second column. Because of this row, DoValidation rejects any SelectedIndex below
                // 1.
                DataRow dr = dataTable.NewRow();
                dr[1] = ApplicationSettings.GetResourceString("SelectDropDown");
                dataTable.Rows.InsertAt(dr, 0);

                CommonClass.BindDataSource(this.PackageDropDownList, dataTable, "PlanName", "MemberRatePlanId");
                // The handler is attached after binding, so selection changes made while binding
                // do not run the plan lookup.
                this.PackageDropDownList.SelectedIndexChanged += new EventHandler(PackageDropDownList_SelectedIndexChanged);
                // Setting Text on a drop-down list selects the plan whose name matches
                // MembershipPackage, if one exists. That selection runs the handler, which fills
                // the details and sets isTextChanged.
                this.PackageDropDownList.Text = MembershipPackage;
                this.Show();

            }
            catch (Exception ex)
            {
                // Errors are logged only; the form stays open with whatever was filled before the
                // failure.
                Log.ErrorLog(MethodBase.GetCurrentMethod().ReflectedType.Name, MethodBase.GetCurrentMethod().Name, ex.Message);
            }
        }
        /// <summary>
        /// Go to BuyNewMembershipPackage when No Package Avialilable and that commpany has permission.
        /// </summary>
        private Boolean OpenMemberShipPackage()
        {
            // Returns true when the caller should stop populating: either the user agreed to open
            // package management and this form closed, or the user lacks permission and was told
            // so.
            if (CommonClass.SetUserPermission(((Int32)CCMEnum.UserPermissions.BuyNewMembershipPackage)))
            {
                String MsgContent = ApplicationSettings.GetResourceString("ThereIsNoMembershipPackage");
                DialogResult Result = ZalrodexConstants.ShowMessageBox(MsgContent, ApplicationSettings.GetResourceString("BuyPackage"), MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk);
                if (Result == DialogResult.Yes)
                {
                    ManageMembershipPackages ManageMembershipPackages = new ManageMembershipPackages();
                    // Makes sure the terminal view has a main page before the management screen is
                    // shown through it. If no view exists, nothing is shown, but the form still
                    // closes.
                    ViewTerminals v = ViewTerminals.GetObject();
                    if (v != null)
                    {
                        if (v.MainPageObject == null)
                        {
                            MainPage mainPage = MainPage.GetMainPageObject();
                            v.MainPageObject = mainPage;
                        }

                        ManageMembershipPackages.CustomerID = CustomerID;
                        ManageMembershipPackages.CustomerName = CustomerName;
                        v.MainPageObject.ShowUsersToPrepaid(ManageMembershipPackages);
                    }
                    // The mode flags are copied onto the management screen after it has been
                    // handed to the main page.
                    ManageMembershipPackages.isConvertToMember = isConvertToMember;
                    ManageMembershipPackages.isRenewPackage = isRenewPackage;
                    this.Close();
                    return true;
                }
            }
            else
            {
                ZalrodexConstants.ShowMessageBox(ApplicationSettings.GetResourceString("MSG_ThereIsNoMembershipPackage"), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return true;
            }
            return false;
        }

        /// <summary>
        /// For Validation
        /// </summary>
        private Boolean DoValidation()
        {
            // Returns true when validation fails. A CustomerID still at its Int32.MinValue default
            // means the caller never set one.
            if (this.CustomerID == Int32.MinValue)
            {
                ZalrodexConstants.ShowMessageBox(ApplicationSettings.GetResourceString("BuyPackageNoCustomerId"), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return true;
            }
            // Index 0 is the placeholder row and -1 means nothing is selected; both are rejected.
            if (this.PackageDropDownList.SelectedIndex < 1)
            {
                ZalrodexConstants.ShowMessageBox(ApplicationSettings.GetResourceString("BuyPackageValidation"), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                this.PackageDropDownList.Focus();
                return true;
            }
            return false;
        }

        /// <summary>
        ///  For Validation
        /// </summary>
        private Boolean MinutesCarryForwardValidation()
        {
            // The amount is checked only while carry forward is enabled. It is rejected if it
            // exceeds the remaining minutes or is negative. Example: with 120 remaining and 150
            // entered, the message is shown with RM replaced by "120" and focus moves to the box.
            if (this.MinutesToCarryForwardTextBox.Enabled)
            {
                if (StringUtils.ObjectToLong(this.MinutesRemainingValueLabel.Text.Trim()) < StringUtils.ObjectToLong(this.MinutesToCarryForwardTextBox.Text.Trim()) || StringUtils.ObjectToInteger(this.MinutesToCarryForwardTextBox.Text.Trim()) < 0)
                {
                    String MsgContent = ApplicationSettings.GetResourceString("MinutesToCarryForward");
                    MsgContent = MsgContent.Replace(RM, this.MinutesRemainingValueLabel.Text.Trim());

                    ZalrodexConstants.ShowMessageBox(MsgContent, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    this.MinutesToCarryForwardTextBox.Focus();
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Set ViewTerminal Object is null then get new viewterminal object and set mainpage object.
        /// </summary>
        private static void SetViewTerminalObject()
        {
            // Ensures the view has a main page, then shows a new ViewCustomers through it. If no
            // view exists, nothing happens.
            ViewTerminals ViewTerminals = ViewTerminals.GetObject();
            if (ViewTerminals != null)
            {
                if (ViewTerminals.MainPageObject == null)
                {
                    MainPage mainPage = MainPage.GetMainPageObject();
                    ViewTerminals.MainPageObject = mainPage;
                }
            }
            if (ViewTerminals != null && ViewTerminals.MainPageObject != null)
            {
                ViewCustomers ViewCustomers = new ViewCustomers();
                ViewTerminals.MainPageObject.ShowBuyPackageToUsers(ViewCustomers);
            }
        }

        /// <summary>
        /// Populate Existing Customer Package Details
        /// </summary>
        private void PopulateExistingPackageDetails()
        {
            try
            {
                // Loads the customer's active plan. The labels are filled only when the select
                // reports success.
                CustomerPlan CustomerPlanObject = new CustomerPlan();

                string SQLCondition = String.Format("{0} = {1} AND {2} = true ", "CustomerId", CustomerID, "Active");
                CProcessingStatus Status = CustomerPlanBO.selectEntity(SQLCondition, CustomerPlanObject);

                if (Status.ProcessingStatus == CProcessingStatus.Status.success)
                {
                    MemberRatePlan MemberRatePlanObject = new MemberRatePlan();
                    Int32 MemberRatePlanId = CustomerPlanObject.MemberRatePlanId;
                    CCMBusiness.MemberRatePlanBO.selectEntity(MemberRatePlanId, MemberRatePlanObject);

                    ExistingPackageValueLabel.Text = CustomerPlanObject.PlanName;
                    // Remaining minutes equal granted minus consumed; for example, 300 minus 180
                    // gives 120.
                    MinutesRemainingValueLabel.Text = (CustomerPlanObject.TotalMinuteGranted - CustomerPlanObject.TotalMinutesConsumed).ToString();
                    DateTime ExpirydDate = StringUtils.ObjectToDate(CustomerPlanObject.DateOfExpiry);
                    DateTime SubmitDate = StringUtils.ObjectToDate(CustomerPlanObject.SubmitDt);
                    TimeSpan span1 = ExpirydDate.Subtract(SubmitDate);
                    // Example: submitted on the 1st and expiring on the 30th gives a 29-day span
                    // plus 1, so 30 valid days.
                    Int32 spanDifferenceDays = span1.Days + 1;/*adding 1 to be inclusive of the first and last day*/
                    ValidDaysValueLabel.Text = spanDifferenceDays.ToString();
                    DateTime CurrentDate = StringUtils.ObjectToDate(System.DateTime.Now);
                    TimeSpan span = ExpirydDate.Subtract(CurrentDate);
                    Int32 ExpiryDays = CustomerPlanObject.ExpiryDays;
                    // A negative extra expiry period is treated as 0 days.
                    if (ExpiryDays < 0)
                    {
                        ExpiryDays = 0;
                    }
                    // Days left on the old plan, plus its extra expiry days, plus 1. Example:
                    // expiry 10 days ahead with ExpiryDays 5 gives 16. TimeSpan.Days drops any
                    // partial day.
                    Int32 differenceDays = span.Days + ExpiryDays + 1;/*adding 1 to be inclusive of the first and last day*/
                    // A result of 0 or more is shown as a number. A negative result disables carry
                    // forward and shows the resource text instead. SetValidityDaysAndExpiryDate
                    // compares the label against that same text.
                    if (differenceDays >= 0)
                    {
                        PackageExpiresInValueLabel.Text = differenceDays.ToString();
                        if (CommonClass.SetUserPermission(((Int32)CCMEnum.UserPermissions.MinutesCarriedForward)))
                        {
                            CarryForwardExistingMinutesCheckBox.Enabled = true;
                        }
                    }
                    else
                    {
                        CarryForwardExistingMinutesCheckBox.Enabled = false;
                        PackageExpiresInValueLabel.Text = ApplicationSettings.GetResourceString("PackageExpiresInValueLabel");
                    }
                }

            }
            catch (Exception ex)
            {
                Log.ErrorLog(MethodBase.GetCurrentMethod().ReflectedType.Name, MethodBase.GetCurrentMethod().Name, ex.Message);
            }
        }

        /// <summary>
        /// Show the details of the selected membership package.
        /// </summary>
        private void PackageDropDownList_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Reloads the selected plan and fills the read-only boxes that the save path later
            // parses. A price that is not positive leaves the price box empty.
            Int32 MemberRatePlanId = StringUtils.StringToInteger(this.PackageDropDownList.SelectedValue.ToString());
            CCMBusiness.MemberRatePlan _MemberRatePlan = new CCMBusiness.MemberRatePlan();
            CCMBusiness.MemberRatePlanBO.selectEntity(MemberRatePlanId, _MemberRatePlan);
            this.MinutesTetxBox.Text = StringUtils.DoubleToString(_MemberRatePlan.TotalMinutes);
            this.ValidDaysTextBox.Text = StringUtils.IntegerToString(_MemberRatePlan.ValidityDays);
            if (_MemberRatePlan.Price > 0)
            {
                PriceTextBox.Text = _MemberRatePlan.Price.ToString(ZalrodexConstants.NumberFormatWithoutGroupSeperator);
            }
            else
            {
                PriceTextBox.Text = String.Empty;
            }
            this.ExpiryDaysTextBox.Text = StringUtils.IntegerToString(_MemberRatePlan.ExpiryDays);
            // Marks the form as changed, so a later cancel asks for confirmation.
            isTextChanged = true;
        }
        private bool CustomerDataSave()
        {
            // Steps run in this order: validate, reload the current plan so the expiry label and
            // checkbox match the database, check carry forward, then save. The reload runs for any
            // customer with an active plan, not only renewals. Any failure returns false and
            // leaves the form open.
            if (DoValidation())
            {
                return false;
            }
            PopulateExistingPackageDetails();
            if (MinutesCarryForwardValidation())
            {
                return false;
            }
            if (PayClickToMakePrePaidMember())
            {
                if (isConvertToMember)
                {
                    SetViewTerminalObject();
                }
            }
            else
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// ConditionClause is for selecting tMSession Table
        /// </summary>
        private string GetTempSessionConditionForCustomerID()
        {
            // For CustomerID 42 this gives "CustomerId = 42 AND TransferSession = False ", because
            // a formatted bool is written as False.
            string condition = string.Format("{0} = {1} AND {2} = {3} ", "CustomerId", CustomerID, "TransferSession", false);
            return condition;
        }

        /// <summary>
        /// Click To Convert To Paid user for Rateplans and Update the funtions
        /// </summary>
        private Boolean PayClickToMakePrePaidMember()
        {
            // Status starts as success and ends as the result of the invoice save. Insertion of
            // the new plan is judged only by its CustomerRatePlanId. If the customer-type update
            // fails, no invoice is written. Exceptions are logged and count as failure.
            CProcessingStatus Status = new CProcessingStatus(CProcessingStatus.Status.success);
            try
            {
                CustomerPlan NewPlanObject;
                CustomerPlan DeletePlanObject;
                SaveNewPrePaidCustomerPlan(out NewPlanObject, out DeletePlanObject);
                if (NewPlanObject != null && NewPlanObject.CustomerRatePlanId > 0)
                {
                    Status = UpdateCustomerTypeInCustomer(Convert.ToInt32(CCMEnum.CustomerType.PrePaidCustomer));
                    if (Status.ProcessingStatus == CProcessingStatus.Status.success)
                    {
                        Status = SaveInInvoiceAndInvoiceDetail(NewPlanObject, DeletePlanObject);
                    }
                }
                else
                {
                    return false;
                }
            }
            catch (Exception ex)
            {
                Status.ProcessingStatus = CProcessingStatus.Status.failure;
                Log.ErrorLog(MethodBase.GetCurrentMethod().ReflectedType.Name, MethodBase.GetCurrentMethod().Name, ex.Message);
            }
            if (Status.ProcessingStatus == CProcessingStatus.Status.success)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Save New PrePaid Customer Plan
        /// </summary>
        private void SaveNewPrePaidCustomerPlan(out CustomerPlan NewPlanObject, out CustomerPlan DeletePlanObject)
        {
            // Both out objects are created up front, so callers get non-null objects even when
            // nothing was found or saved.
            DeletePlanObject = new CustomerPlan();
            NewPlanObject = new CustomerPlan();
            {
                String SqlCondition = String.Format("{0} = {1} AND {2} = true", "CustomerId", CustomerID, "Active");
                CProcessingStatus Status = CustomerPlanBO.selectEntity(SqlCondition, DeletePlanObject);
                // An old active plan exists only when the select filled MemberRatePlanId. Its
                // Int32.MinValue and Double.MinValue placeholders are reset to 0 before the
                // update. The old plan is marked inactive rather than removed.
                if (DeletePlanObject.MemberRatePlanId != Int32.MinValue)
                {
                    if (DeletePlanObject.TimeConsumedAtSessionStart == Int32.MinValue)
                    {
                        DeletePlanObject.TimeConsumedAtSessionStart = 0;
                    }
                    if (DeletePlanObject.TotalMinutesConsumed == Double.MinValue)
                    {
                        DeletePlanObject.TotalMinutesConsumed = 0;
                    }
                    DeletePlanObject.Active = false;
                    Status = CustomerPlanBO.update(DeletePlanObject);//Delete known as update properties ..........
                }
                // When there was no old plan, this is the select's own status. The new plan is
                // inserted only when that status is success.
                if (Status.ProcessingStatus == CProcessingStatus.Status.success)
                {
                    NewPlanObject.Active = true;
                    NewPlanObject.CustomerId = CustomerID;
                    NewPlanObject.MemberRatePlanId = StringUtils.StringToInteger(this.PackageDropDownList.SelectedValue.ToString());
                    NewPlanObject.PlanName = this.PackageDropDownList.Text;
                    NewPlanObject.Price = StringUtils.StringToDouble(PriceTextBox.Text);
                    NewPlanObject.TimeConsumedAtSessionStart = 0;
                    DateTime dateOfExpiry;
                    Int32 expiryDays;
                    SetValidityDaysAndExpiryDate(out dateOfExpiry, out expiryDays);
                    NewPlanObject.DateOfExpiry = dateOfExpiry;
                    NewPlanObject.SubmitDt = System.DateTime.Now;
                    NewPlanObject.ExpiryDays = expiryDays;
                    // Granted minutes are the package minutes plus the carried amount; for
                    // example, 600 plus 120 gives 720.
                    Int64 totalMinuteGranted = StringUtils.StringToLong(MinutesTetxBox.Text);
                    // Minutes are carried only when an old plan row was found and the
                    // carry-forward box is enabled.
                    if (DeletePlanObject.CustomerRatePlanId != Int32.MinValue && this.MinutesToCarryForwardTextBox.Enabled == true)
                    {
                        NewPlanObject.MinuteCarryForward = StringUtils.ObjectToLong(this.MinutesToCarryForwardTextBox.Text.Trim());
                    }
                    else
                    {
                        NewPlanObject.MinuteCarryForward = 0;
                    }
                    totalMinuteGranted = totalMinuteGranted + NewPlanObject.MinuteCarryForward;

                    string condition = string.Format("{0} = {1}", "CustomerId", this.CustomerID);
                    string anotherCondition = string.Format("{0} = {1}", "TransferSession", false);
                    DataTable dtOpenSessions = null;
                    string Status1 = string.Empty;
                    CProcessingStatus sessionStatus = TempSessionBO.selectEntities(condition + " AND " + anotherCondition, out dtOpenSessions, new string[] { "SessionStatus" });
                    if (sessionStatus.ProcessingStatus == CProcessingStatus.Status.success)
                    {
                        if (dtOpenSessions != null && dtOpenSessions.Rows.Count > 0)
                        {
                            Status1 = StringUtils.objectToString(dtOpenSessions.Rows[0]["SessionStatus"]);
                        }
                    }
                    NewPlanObject.TotalMinuteGranted = totalMinuteGranted;
                    NewPlanObject.TotalMinutesConsumed = 0;
                    NewPlanObject.Status = string.Empty;
                    // The caller judges whether this insert succeeded by the CustomerRatePlanId
                    // set on NewPlanObject.
                    Status = CustomerPlanBO.insert(NewPlanObject);
                } 
            }
        }

        /// <summary>
        /// Update Customer Type In Customer
        /// </summary>
        private CProcessingStatus UpdateCustomerTypeInCustomer(Int32 xiCustomerType)
        {
            // Writes only the CustomerTypeId column, for rows whose CustomerId matches.
            CCMEntities.CustomerEntity CustomerEntity = new CCMEntities.CustomerEntity();
            CustomerEntity.CustomerTypeId = xiCustomerType;
            string condition = String.Format("{0} = {1}", "CustomerId", CustomerID);
            CProcessingStatus Status = CustomerBO.update(CustomerEntity, condition, new string[] { "CustomerTypeId" });
            return Status;
        }

        /// <summary>
        /// Converting the newly added  ratecard after double deletion  to Invoice Number
        /// </summary>
        private CProcessingStatus SaveInInvoiceAndInvoiceDetail(CustomerPlan NewPlanObject, CustomerPlan DeletePlanObject)
        {
            // Adds the package price to the customer's open invoice, or creates a new invoice. It
            // then inserts a membership-charge line and, for an open session, pushes the renewed
            // plan to that terminal. The returned status reflects the most recent step that set
            // it.
            CProcessingStatus Status = new CProcessingStatus(CProcessingStatus.Status.success);
            InvoiceEntity CInvoiceEntity = new InvoiceEntity();
            TempSessionEntity ctmpSessionEntity = new TempSessionEntity();
            Boolean isOpenSession = false;
            Int32 invoiceID = Int32.MinValue;
            CInvoiceEntity.CustomerId = CustomerID;
            CInvoiceEntity.InvoiceDate = System.DateTime.Now;
            CInvoiceEntity.CustomerName = CustomerName;
            CInvoiceEntity.TotalAmount = StringUtils.StringToDouble(PriceTextBox.Text.Trim());
            CInvoiceEntity.InvoiceNumber = InvoiceBO.GetUniqueKey();
            CInvoiceEntity.InUId = ServerLogin.UId;
            CInvoiceEntity.OutUId = ServerLogin.UId;
            CInvoiceEntity.InvoiceComplete = true;
            CInvoiceEntity.Active = true;
            CInvoiceEntity.SubmitDt = System.DateTime.Now;
            CInvoiceEntity.AdjustmentAmount = 0.0;
            CInvoiceEntity.Extra1 = 0.0;
            // An open session is a non-transferred temp session that carries a rate plan id. A
            // session without one still counts below when deciding invoice completeness and sync.
            Status = CCMBusiness.TempSessionBO.selectEntity(GetTempSessionConditionForCustomerID(), ctmpSessionEntity);
            if (Status.ProcessingStatus == CProcessingStatus.Status.success && ctmpSessionEntity.CustomerRatePlanId != Int32.MinValue)
            {
                isOpenSession = true;
            }
            else
            {
                isOpenSession = false;
            }
            // For customer 42 this gives "tInvoice.Active = true AND tInvoice.CustomerId = 42 AND
            // tInvoice.InvoiceComplete = false".
            String SQLCondition = string.Format("{0}.{1} = true AND {0}.{2} = {3} AND {0}.{4} = false", "tInvoice", "Active",
                                                                           "CustomerId", CInvoiceEntity.CustomerId,
                                                                           "InvoiceComplete");
            DataTable dt = new DataTable();
            string[] requiredColumns = new string[] { "InvoiceDate", "TotalAmount", "SubmitDt", "InvoiceId", "InvoiceNumber" };
            Status = InvoiceBO.selectEntities(SQLCondition, out dt, requiredColumns);
            if (Status.ProcessingStatus == CProcessingStatus.Status.success && dt != null && dt.Rows.Count > 0)
            {
                double totalAmount = CInvoiceEntity.TotalAmount;
                double totalAmountFromDatabase = 0.0;
                this.invoiceNumberForBill = StringUtils.objectToString(dt.Rows[0]["InvoiceNumber"]);

                invoiceID = StringUtils.ObjectToInteger(dt.Rows[0]["InvoiceId"]);
                totalAmountFromDatabase = StringUtils.ObjectToDouble(dt.Rows[0]["TotalAmount"]);
                // Example: an open invoice of 50.00 plus a 20.00 package becomes 70.00. The update
                // uses the same condition, so it writes TotalAmount to every matching open
                // invoice, while the id and number come from the first row.
                totalAmount = totalAmount + totalAmountFromDatabase;
                CInvoiceEntity.TotalAmount = totalAmount;
                string[] attributeName = new string[] { "TotalAmount" };
                CProcessingStatus Status1 = InvoiceBO.update(CInvoiceEntity, SQLCondition, attributeName);
                Status = Status1;
            }
            else
            {
                // A new invoice is left incomplete when the customer has any temp session, and is
                // complete otherwise. Its id and number are read back after the insert.
                if (ctmpSessionEntity.TempSessionId != Int32.MinValue)
                {
                    CInvoiceEntity.InvoiceComplete = false;
                }
                Status = InvoiceBO.insert(CInvoiceEntity);
                invoiceID = CInvoiceEntity.InvoiceId;
                this.invoiceNumberForBill = CInvoiceEntity.InvoiceNumber;
            }
            if (Status.ProcessingStatus == CProcessingStatus.Status.success)
            {
                InvoiceDetailEntity CInvoiceDetailEntity = new InvoiceDetailEntity();
                CInvoiceDetailEntity.InvoiceId = invoiceID;
                CInvoiceDetailEntity.ItemId = Int32.MinValue;
                CInvoiceDetailEntity.CustomerSessionId = Int32.MinValue;
                CInvoiceDetailEntity.CustomerRatePlanId = NewPlanObject.CustomerRatePlanId;
                CInvoiceDetailEntity.ItemTypeId = Convert.ToInt32(CCMEnum.ItemType.MembershipCharge);
                CInvoiceDetailEntity.Price = StringUtils.StringToDouble(PriceTextBox.Text);
                CInvoiceDetailEntity.Quanity = 1;
                // The plan name is cut to 29 characters. A plan "Gold" at 20 gives
                // "PlanName=Gold," followed by the currency symbol, a space and 20.
                string temp = NewPlanObject.PlanName != null && NewPlanObject.PlanName.Length > 29 ? NewPlanObject.PlanName.Substring(0, 29) : NewPlanObject.PlanName;
                CInvoiceDetailEntity.InvoiceDetailDesc = String.Format("{0}={1},{2} {3}", "PlanName", temp, ZalrodexConstants.GlobalCurrencySymbol, NewPlanObject.Price);
                CProcessingStatus Status1 = CCMBusiness.InvoiceDetailBO.insert(CInvoiceDetailEntity);
                Status = Status1;
                Boolean IsSessionSendToClient = false;
                if (isOpenSession)
                {
                    Boolean tryAgain = false;
                    // The session is moved to the new plan before sending. Each send shows a wait
                    // cursor, which is then restored. A failed send asks Retry or Cancel, and the
                    // loop repeats until the send succeeds or the user picks Cancel.
                    CCMBusiness.CustomerPlanBO.UpdateRenewedPackage(ctmpSessionEntity, NewPlanObject.CustomerRatePlanId);
                    CCMBusiness.TempSessionBO.CreateRatePlanSession(ctmpSessionEntity, NewPlanObject.CustomerRatePlanId);
                    do
                    {
                        Cursor c = Cursor.Current;
                        Cursor.Current = Cursors.WaitCursor;
                        IsSessionSendToClient = CCMBusiness.CustomerPlanBO.SendRenewedPackageDetailsToClient(NewPlanObject.CustomerRatePlanId, DeletePlanObject, ctmpSessionEntity.TerminalName);
                        Cursor.Current = c;
                        if (!IsSessionSendToClient)
                        {
                            DialogResult DialogResult = ZalrodexConstants.ShowMessageBox(ApplicationSettings.GetResourceString("SendRenewPackageError"), ApplicationSettings.GetResourceString("AddEditCustomerForm"), MessageBoxButtons.RetryCancel, MessageBoxIcon.Asterisk);
                            tryAgain = (DialogResult == DialogResult.Retry);
                        }
                        else
                        {
                            tryAgain = false;
                        }
                    } while (tryAgain);
                }
                else if (ctmpSessionEntity.TempSessionId != Int32.MinValue)
                {
                    // A session without a rate plan gets no plan push, but it is still treated as
                    // sent, so the sale sync below runs for it.
                    IsSessionSendToClient = true;
                }
                if (IsSessionSendToClient)
                {
                    // Runs only after a successful push, or for a session that had no rate plan.
                    CCMBusiness.InvoiceBO.SendSyncAddSaleToClient(CustomerID, ctmpSessionEntity.TerminalName);
                }
            }
            return Status;
        }

        /// <summary>
        /// Set Validity Days And Expiry Date for membership
        /// </summary>
        private void SetValidityDaysAndExpiryDate(out DateTime dateOfExpiry, out Int32 expiryDays)
        {
            // These defaults are what the caller receives if parsing throws: a default DateTime
            // and Int32.MinValue for expiry days.
            dateOfExpiry = new DateTime();
            expiryDays = Int32.MinValue;
            Double ValidityDays = Double.MinValue;

            try
            {

                ValidityDays = StringUtils.StringToDouble(this.ValidDaysTextBox.Text);

                if (ValidityDays != Double.MinValue)
                {

                    // Example: 30 validity days gives now plus 29 days.
                    // PopulateExistingPackageDetails later counts that span inclusively as 30
                    // valid days.
                    dateOfExpiry = System.DateTime.Now.AddDays(ValidityDays - 1);/*setting currentDate+ValidityDays.....we need not add 1 to be inclusive of the first and last day*/
                }
                else
                {
                    dateOfExpiry = System.DateTime.Now;
                }

                String NoExpiaryLabelString = ApplicationSettings.GetResourceString("PackageExpiresInValueLabel");
                // The label holds the resource text only when the old plan had expired. In that
                // case the new plan simply takes its own extra expiry days.
                if (PackageExpiresInValueLabel.Text != NoExpiaryLabelString)
                {
                    // When carrying forward from an unexpired plan, leftover days beyond the new
                    // validity become expiry days, if they are at least validity plus the new
                    // expiry days. Example: 100 left, validity 30 and expiry 10 give 100 ≥ 40, so
                    // 70; with 35 left, 35 < 40, so 10.
                    if ((StringUtils.StringToInteger(PackageExpiresInValueLabel.Text) > 0) && (CarryForwardExistingMinutesCheckBox.Checked))
                    {
                        if (StringUtils.StringToInteger(PackageExpiresInValueLabel.Text) >= (StringUtils.StringToInteger(ExpiryDaysTextBox.Text) + StringUtils.StringToInteger(this.ValidDaysTextBox.Text)))
                        {
                            expiryDays = (StringUtils.StringToInteger(PackageExpiresInValueLabel.Text) - StringUtils.StringToInteger(this.ValidDaysTextBox.Text));
                        }
                        else
                        {
                            expiryDays = StringUtils.StringToInteger(ExpiryDaysTextBox.Text);
                        }
                    }
                    else
                    {
                        expiryDays = StringUtils.StringToInteger(ExpiryDaysTextBox.Text);
                    }
                }
                else
                {
                    expiryDays = StringUtils.StringToInteger(ExpiryDaysTextBox.Text);
                }
            }
            catch (Exception exc)
            {
                Log.ErrorLog(MethodBase.GetCurrentMethod().ReflectedType.Name, MethodBase.GetCurrentMethod().Name, exc.Message);
            }
        }

        #endregion

        /// <summary>
        /// Runs on the background thread started by PayPrintButton_Click and prints the invoice
        /// recorded in invoiceNumberForBill. A printing exception is reported through CCMEventLogs.
        /// </summary>
        private void PrintBill()
        {
            bool isPrinted = false;

            try
            {
                PrintReport rpt = new PrintReport();

                isPrinted = rpt.PrintBill(this.invoiceNumberForBill);

            }
            catch
            {
                CCMEventLogs.Show("Error while printing from Buy Package.", "iCafeManager");
                if (isPrinted)
                {
                    this.Close();
                    this.isCancel = false;
                }
            }
        }


    }
}

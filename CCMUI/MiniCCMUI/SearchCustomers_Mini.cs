/*
 * Lists customers in a grid, lets the operator filter them by name, view or edit one, and assign a
 * new token number to a customer with no open session. On load, PopulateControls fetches the full
 * list synchronously. Find validates the name, subscribes ShowCustomerResult to the static
 * LocalSearchCompleted event and starts an asynchronous search; the result is marshalled onto the
 * UI thread through DoUIChanges before PopulateControls rebinds the grid. After each rebind,
 * SetEnableDisableButton and AssignSessionIDButtonEnableDisable decide which buttons apply to the
 * selected row. The isFindLocalButtonClick and isTextChanged flags, declared beside the controls,
 * decide whether an edit refreshes by searching again and whether closing asks first.
 */
#region

using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using CCMBusiness;
using CCMUI;
using CCMUI.UILibrary;
using Zalrodex.Business.C2R;
using GaldaRio;
using System.Data;
using GaldaRio.DataType;
using CCMEntities;

#endregion

namespace CCMUI.MiniCCMUI
{
    public partial class SearchCustomers_Mini : CCMDialog
    {
        /// <summary>
        /// Signature matching DoUIChanges, so that method can re-post itself with both arguments
        /// through BeginInvoke when it is called off the UI thread.
        /// </summary>
        private delegate void LocalUIChangesDelegate(CProcessingStatus xiProcessingStatusObject, DataTable xiDataTableObject);
        /// <summary>
        /// Shared by the button handlers, each of which passes it a fixed code string before doing
        /// its own work.
        /// </summary>
        CCMBusiness.SystemMatrixBO.SystemMatrixBO SystemMatrixBOObject = new CCMBusiness.SystemMatrixBO.SystemMatrixBO();
        public SearchCustomers_Mini()
        {
            this.InitializeComponent();
            this.CustomerGrid.ApplyStylesForC3M();
            // An empty user name is replaced with the upper-cased value, so the check below treats
            // that session as this user.
            if (ServerLogin.UserName == string.Empty)
            {
                ServerLogin.UserName = "iiplteam".ToUpper();
            }
            // This user leaves the constructor with View Details and Find as the designer set
            // them; any other user gets both enabled here. Elsewhere the same name also bypasses
            // the check for value 1013.
            if (ServerLogin.UserName.ToUpper() == "iiplteam".ToUpper())
            {
                return;
            }
            this.ViewDetailsButton.Enabled = true;
            EnableDisableFindButton(true);
        }
        /// <summary>
        /// Populate the gridview with all customers
        /// </summary>
        public void PopulateControls()
        {
            DataTable dt =null;
            // Loads the whole list and hands the status and table to the overload below, which is
            // the same path an asynchronous search result takes.
            CProcessingStatus cps = Zalrodex.Business.C2R.MCustomerBO.GetMiniCustomerList(out dt);
            PopulateControls(cps,dt);
        }
        /// <summary>
        /// Binds the status and table to the grid and resets the buttons. A non-Ok status or a null
        /// table binds an empty DataTable instead.
        /// </summary>
        public void PopulateControls(CProcessingStatus xiProcessingStatusObject, DataTable xiDataTableObject)
        {
            // With AutoGenerateColumns off, the grid keeps only its designer columns, filled
            // through the DataPropertyName mappings below. The table therefore has to supply
            // CustomerId, CustomerName, UserId, CustomerTypeId, CustomerType, SubmitDt, Phone,
            // Gender, Email and IsBlockCustomer.
            this.CustomerGrid.AutoGenerateColumns = false;
            this.CustomerGrid.Columns["CustomerID"].DataPropertyName = "CustomerId";
            this.CustomerGrid.Columns["CustomerName"].DataPropertyName = "CustomerName";
            this.CustomerGrid.Columns["LoginID"].DataPropertyName = "UserId";
            this.CustomerGrid.Columns["CustomerTypeId"].DataPropertyName = "CustomerTypeId";
            this.CustomerGrid.Columns["CustomerType"].DataPropertyName = "CustomerType";
            this.CustomerGrid.Columns["RegistrationDate"].DataPropertyName = "SubmitDt";
            this.CustomerGrid.Columns["Mobile"].DataPropertyName = "Phone";
            this.CustomerGrid.Columns["Gender"].DataPropertyName = "Gender";
            this.CustomerGrid.Columns["EmailID"].DataPropertyName = "Email";
            this.CustomerGrid.Columns["IsBlockCustomer"].DataPropertyName = "IsBlockCustomer";
            if (xiProcessingStatusObject.ProcessingStatus == CProcessingStatus.Status.Ok && xiDataTableObject != null)
            {
                // With no expression set, a DataColumn's string form is its name, so the sort
                // reads "[CustomerName] asc". The grid shows the DefaultView, so its rows appear
                // alphabetically by name.
                xiDataTableObject.DefaultView.Sort = "[" + xiDataTableObject.Columns["CustomerName"] + "] asc";
                this.CustomerGrid.DataSource = xiDataTableObject;
                int counter1 = 0;
                int counter2 = 0;
                for (int counter = 0; counter < xiDataTableObject.Rows.Count; counter++)
                {
                    if (StringUtils.ObjectToInteger(xiDataTableObject.Rows[counter]["CustomerTypeId"]) == (int)MCustomerBO.CustomerType.Individual)
                    {
                        counter1++;
                    }
                    if (StringUtils.ObjectToInteger(xiDataTableObject.Rows[counter]["CustomerTypeId"]) == (int)MCustomerBO.CustomerType.Corporate)
                    {
                        counter2++;
                    }
                }
            }
            else
            {
                this.CustomerGrid.DataSource = new DataTable();
            }
            // The no-records message appears only once Find has been used, never for the initial
            // full list. A null table skips it as well.
            if (xiDataTableObject != null && xiDataTableObject.Rows.Count == 0 && isFindLocalButtonClick)
            {
                string noRecordMsg = ApplicationSettings.GetResourceString("SearchCustomerNoRecordFound");
                MessageBox.Show(noRecordMsg, ApplicationSettings.GetResourceString("SearchCustomer_C2R"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            // Buttons are reset after binding so they match the new row count. Find is re-enabled
            // because FindButton_Click disables it when a search starts.
            SetEnableDisableButton();
            EnableDisableFindButton(true);
        }

        //Selected after adding/cancelling the selected row.
        public void SelectRow(int xiSelectedCustomerId)
        {
            // int.MinValue means there is no customer to select. The first row whose CustomerID
            // cell matches becomes selected, and its current cell is set in column 2, which is
            // CustomerName in the designer's column order. Setting the current cell also scrolls
            // the grid to that row.
            if (xiSelectedCustomerId != int.MinValue)
            {
                foreach (DataGridViewRow gridRow in this.CustomerGrid.Rows)
                {
                    if (StringUtils.ObjectToInteger(gridRow.Cells["CustomerID"].Value) == xiSelectedCustomerId)
                    {
                        gridRow.Selected = true;
                        CustomerGrid.Rows[gridRow.Index].Selected = true;
                        CustomerGrid.CurrentCell = CustomerGrid[2, gridRow.Index];
                        CustomerGrid.CurrentCell.Selected = true;
                        break;
                    }
                }
            }
        }
        /// <summary>
        /// Validate name
        /// </summary>
        bool ValidateCustomerName(string xiName)
        {
            // A name that is empty after trimming counts as valid, since an empty search is
            // allowed. Otherwise every character must be a letter, digit, space, hyphen,
            // underscore or dot: "Ann-Marie St.John" passes, while "O'Neil" stops at the
            // apostrophe and returns false.
            xiName = xiName.Trim();
            if (xiName.Length == 0)
            {
                return true;
            }
            bool isValidName = true;
            char[] name = xiName.ToCharArray();

            for (int index = 0; index < name.Length; index++)
            {
                if (Char.IsLetterOrDigit(name[index]) || name[index] == ' ' || name[index] == '-' || name[index] == '_' || name[index].ToString() == ".")
                    isValidName = true;
                else
                {
                    isValidName = false;
                    break;
                }
            }
            return isValidName;
        }
        /// <summary>
        /// Do search validation
        /// </summary>
        private bool DoSearchValidation()
        {
            // Returns true when validation fails, the reverse of ValidateCustomerName. A trimmed
            // length of 1 or 2 is rejected: "Al" fails, while "Ali" and "" pass. After a failure
            // the name box gets focus and Find is re-enabled, because FindButton_Click disabled it
            // before calling here.
            bool retValue = false;
            if (NameTextBox.Text.Trim().Length > 0
                && NameTextBox.Text.Trim().Length < 3)
            {
                MessageBox.Show(ApplicationSettings.GetResourceString("CustomerNameMinLength"),
                                ApplicationSettings.GetResourceString("SearchCustomer_C2R"),
                                MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                NameTextBox.Focus();
                EnableDisableFindButton(true);
                return retValue = true;
            }

            if (!ValidateCustomerName(NameTextBox.Text))
            {
                MessageBox.Show(ApplicationSettings.GetResourceString("AddEditCustomerNameValidation"),
                                ApplicationSettings.GetResourceString("SearchCustomer_C2R"),
                                MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                NameTextBox.Focus();
                EnableDisableFindButton(true);
                return retValue = true;
            }
            return retValue;

        }

        /// <summary>
        /// Show Search Result
        /// </summary>
        void ShowCustomerResult(CProcessingStatus xiProcessingStatusObject, DataTable xiDataTableObject)
        {
            // Unsubscribing first gives each Find exactly one callback, since FindButton_Click
            // adds a fresh subscription for every search. Without this, subscriptions would pile
            // up and the grid would be rebound once for each earlier search.
            Zalrodex.Business.C2R.MCustomerBO.LocalSearchCompleted -= new Zalrodex.Business.C2R.MCustomerBO.LocalSearchCompletedDelegate(ShowCustomerResult);
            // On a non-Ok status the grid stays empty, the wait image is hidden and Find is enabled again.
            if (xiProcessingStatusObject.ProcessingStatus == CProcessingStatus.Status.Ok)
            {
                DoUIChanges(xiProcessingStatusObject, xiDataTableObject);
            }
            else
            {
                // This handler can run on the search's thread, so re-enabling Find is posted to
                // the UI thread. DoUIChanges and HideWaitImage marshal themselves the same way.
                this.BeginInvoke(new MethodInvoker(delegate { EnableDisableFindButton(true); }));
            }
            HideWaitImage();
        }
        /// <summary>
        /// Load event of view customers page
        /// </summary>
        private void ViewCustomers_Load(object sender, EventArgs e)
        {
            // Enter runs Find while the dialog opens, and the full list is loaded before focus
            // moves to the name box.
            this.AcceptButton = this.FindButton;
            this.PopulateControls();
            this.NameTextBox.Select();
        }
        /// <summary>
        /// Got the focus
        /// </summary>
        private void SearchTextBox_GotFocus(object sender, EventArgs e)
        {
            // Moving into the name box gives Enter back to Find.
            this.AcceptButton = this.FindButton;
        }
        /// <summary>
        /// Lost focus of searchtextbox
        /// </summary>
        private void SearchTextBox_LostFocus(object sender, EventArgs e)
        {
            // Enter runs Find while the name box has focus and View Details elsewhere. Typing
            // switches it back to Find. Mono's Enter moves the focus to Find before it clicks it,
            // so Find keeps Enter until the focus leaves it too.
            if (this.ActiveControl != this.FindButton)
            {
                this.AcceptButton = this.ViewDetailsButton;
            }
        }
        /// <summary>
        /// Gridview current cellchanged
        /// </summary>
        private void CustomerGrid_CurrentCellSelectionChange(object sender, EventArgs e)
        {
            // This handler only ever enables View Details; disabling happens in
            // SetEnableDisableButton. The "IIPLTEAM" user skips the check for value 1013 in
            // ServerLogin.Permission. The Assign button is re-evaluated on every change, even when
            // the grid has no rows.
            if (CustomerGrid.Rows.Count > 0)
            {
                if (ServerLogin.UserName.ToUpper() == "iiplteam".ToUpper())
                {
                    ViewDetailsButton.Enabled = true;
                }
                else
                {
                    if (ServerLogin.Permission.ContainsValue(1013))
                    {
                        ViewDetailsButton.Enabled = true;
                    }
                }
            }
            AssignSessionIDButtonEnableDisable();
        }
        /// <summary>
        /// Grid view key down event
        /// </summary>
        private void CustomerGrid_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter on the grid opens details for the selected row under the same rule as the
            // button. SuppressKeyPress stops the key from going on as a key press.
            if (ViewDetailsButton.Enabled == true)
            {
                if (e.KeyCode == Keys.Return)
                {
                    if (ServerLogin.Permission.ContainsValue(1013) || ServerLogin.UserName.ToUpper() == "iiplteam".ToUpper())
                    {
                        this.ViewDetailsButton_Click(sender, e);
                        e.SuppressKeyPress = true;
                    }
                }
            }
        }
        /// <summary>
        /// Double click event of gridview cell
        /// </summary>
        private void CustomerGrid_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
        }
        private void CustomerGrid_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            // Runs after every rebind, including the empty tables bound by Find and by failures.
            // Each row's UserIdentity cell gets the blocked-customer bitmap when IsBlockCustomer
            // reads true, otherwise a 1x1 blank bitmap, so the image cell never holds null. Both
            // bitmaps are created once per binding and shared by all rows.
            Bitmap bitMapBlockedImage = new Bitmap((Image)ZalrodexConstants.GetResourceBitmap("BlockedCustomer"));
            Bitmap bitMapOtherImage = new Bitmap(1, 1);
            foreach (DataGridViewRow row in CustomerGrid.Rows)
            {
                DataGridViewImageCell editCell = (DataGridViewImageCell)row.Cells["UserIdentity"];
                if (StringUtils.ObjectToBool(row.Cells["IsBlockCustomer"].Value) == true)
                {
                    editCell.Value = bitMapBlockedImage;
                }
                else
                {
                    editCell.Value = bitMapOtherImage;
                }
            }
        }
        /// <summary>
        /// Key press event
        /// </summary>
        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            // KeyPreview is on, so Escape reaches this handler from any control. It then takes the
            // same path as Cancel, including the prompt about changed text.
            if (e.KeyChar == (char)Keys.Escape)
            {
                this.CancelButton_Click(new object(), new EventArgs());
            }
        }
        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            // The search event is static and holds a reference to this form. Dropping the
            // subscription on close stops a search that finishes later from calling into a closed
            // form.
            Zalrodex.Business.C2R.MCustomerBO.LocalSearchCompleted -= new Zalrodex.Business.C2R.MCustomerBO.LocalSearchCompletedDelegate(ShowCustomerResult);
            base.OnFormClosed(e);
        }
        /// <summary>
        /// View details button clcik event
        /// </summary>
        private void ViewDetailsButton_Click(object sender, EventArgs e)
        {
            SystemMatrixBOObject.SystemMatrixWriter("50");
            ViewCustomerDetails dlgViewCustomerDetails = new ViewCustomerDetails();
            // The details dialog is shown modally for the selected row's CustomerId, so control
            // returns here only after it closes.
            dlgViewCustomerDetails.CustomerID = StringUtils.StringToInteger(CustomerGrid.GetSelectedColumnValue("CustomerId"));
            dlgViewCustomerDetails.ShowDialog();
        }
        /// <summary>
        /// Assign sesion Id button click handler
        /// </summary>
        private void AssignSessionIDButton_Click(object sender, EventArgs e)
        {
            SystemMatrixBOObject.SystemMatrixWriter("198");
            int iSelectedCustomerID = StringUtils.StringToInteger(CustomerGrid.GetSelectedColumnValue("CustomerId"));
            string customerName = CustomerGrid.GetSelectedColumnValue("CustomerName");

            int iSessionId = 0;
            // Refreshes the button for the selected row. A hidden button means the count query
            // found sessions, and the outer else branch tells the user so.
            AssignSessionIDButtonEnableDisable();
            if (AssignSessionIDButton.Visible == true)
            {
                DialogResult dr = DialogResult.No;
                dr = MessageBox.Show("Assign new Token Number to '" + customerName.ToUpper() + "'?",
                    ApplicationSettings.GetResourceString("AssignSessionID"), MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (DialogResult.Yes == dr)
                {
                    // The sessions are checked again after the Yes answer, because the modal
                    // prompt leaves time for a session to open elsewhere.
                    if (AssignSessionIDButtonEnableDisable() == true)
                    {
                        CCMBusiness.IniFile.IniFileBO iniFileBoObject = new CCMBusiness.IniFile.IniFileBO();
                        // The last token number is kept in the LiveServerSID/SessionID ini entry.
                        // A missing or empty value passes 0 to GetMaxSessionID.
                        string sId = iniFileBoObject.IniReadValue("LiveServerSID", "SessionID");
                        int _sId = 0;
                        if (!String.IsNullOrEmpty(sId))
                        {
                            _sId = StringUtils.StringToInteger(sId);
                        }

                        // The new token is one past the value GetMaxSessionID returns, and it is
                        // written back to the ini file before the insert. For example, if
                        // GetMaxSessionID returns 41, the ini gets "42" and the customer is given
                        // token 42.
                        int maxSessionId = Zalrodex.Business.C2R.MSessionIDBO.GetMaxSessionID(_sId);
                        iniFileBoObject.IniWriteValue("LiveServerSID", "SessionID", StringUtils.IntegerToString(maxSessionId + 1));

                        CCMEntities.SessionIDEntity sessionIdEntityObject = new CCMEntities.SessionIDEntity();
                        sessionIdEntityObject.CustomerId = iSelectedCustomerID;
                        sessionIdEntityObject.SessionIDS = maxSessionId + 1;
                        sessionIdEntityObject.SessionStatus = Zalrodex.Business.C2R.MSessionIDBO.GetSessionState(Zalrodex.Business.C2R.MSessionIDBO.SessionStatus.UNUSED);
                        // The token is stored as UNUSED with SlotTime -1, and the token number
                        // doubles as the primary key.
                        sessionIdEntityObject.SlotTime = -1;
                        sessionIdEntityObject.SubmitDT = DateTime.Now.ToString();
                        sessionIdEntityObject.PrimaryKey = sessionIdEntityObject.SessionIDS;
                        CProcessingStatus cpsCheck = Zalrodex.Business.C2R.MSessionIDBO.insert(sessionIdEntityObject);
                        // Only a successful insert with a positive token shows the number,
                        // refreshes the SessionScreen_Mini instance's session list and closes this
                        // dialog. A failed insert leaves the dialog open with no message.
                        if (cpsCheck.ProcessingStatus == CProcessingStatus.Status.Ok && sessionIdEntityObject.SessionIDS > 0)
                        {
                            iSessionId = sessionIdEntityObject.SessionIDS;
                            MessageBox.Show("'" + customerName.ToUpper() + "' has been Assigned " + iSessionId + " Token Number."
                                    + Environment.NewLine + "Please ask '" + customerName.ToUpper() + "' to enter " + iSessionId + " on the Terminal to start the session.",
                                    ApplicationSettings.GetResourceString("TokenNumberAssigned"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                            SessionScreen_Mini _SessionScreenObject = SessionScreen_Mini.GetObject();
                            _SessionScreenObject.ShowAllSessions();
                            this.Close();
                        }
                    }
                    else
                    {
                        AssignSessionIDButton.Visible = false;
                        MessageBox.Show(customerName.ToUpper() + " " + ApplicationSettings.GetResourceString("ViewCusotmerSessionactiveoropen"),
                            ApplicationSettings.GetResourceString("AssignSessionID"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                }
            }
            else
            {
                MessageBox.Show(customerName.ToUpper() + " " + ApplicationSettings.GetResourceString("ViewCusotmerSessionactiveoropen"),
                    ApplicationSettings.GetResourceString("AssignSessionID"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }
        /// <summary>
        /// Find button click handler
        /// </summary>
        private void FindButton_Click(object sender, EventArgs e)
        {
            SystemMatrixBOObject.SystemMatrixWriter("199");
            // Order matters here. Find is disabled and the grid emptied before validation, so a
            // failed validation leaves an empty grid, with Find re-enabled by DoSearchValidation.
            EnableDisableFindButton(false);
            this.CustomerGrid.DataSource = new DataTable();
            SetEnableDisableButton();
            bool isValidationError = DoSearchValidation();
            if (isValidationError == true)
            {
                return;
            }
            CustomerEntity searchCriteriaEntity = new CustomerEntity();
            // The raw, untrimmed text becomes a LIKE criterion on tCustomer.CustomerName. An empty
            // box gets past validation.
            searchCriteriaEntity.SearchItemCollection.AddToSearchItem("tCustomer", "CustomerName", SearchItemExpression.LIKE,
                                                                      this.NameTextBox.Text);
            CustomerGrid.DataSource = null;
            // This flag makes PopulateControls show the no-records message and makes
            // EditButton_Click refresh by searching again. Nothing in this class clears it.
            this.isFindLocalButtonClick = true;
            ShowWaitImage();
            // The handler is attached before the search starts, so even a search that completes at
            // once reaches ShowCustomerResult, which then detaches it.
            Zalrodex.Business.C2R.MCustomerBO.LocalSearchCompleted +=new Zalrodex.Business.C2R.MCustomerBO.LocalSearchCompletedDelegate(ShowCustomerResult);
            Zalrodex.Business.C2R.MCustomerBO.LocalSearchCustomersAsyn(searchCriteriaEntity);
        }
        /// <summary>
        /// Enable disable find button
        /// </summary>
        private void EnableDisableFindButton(bool status)
        {
            this.FindButton.Enabled = status;
        }
        private void CancelButton_Click(object sender, EventArgs e)
        {
            closeSearchCustomer();
        }
        /// <summary>
        /// Edit Button Click Handler
        /// </summary>
        private void EditButton_Click(object sender, EventArgs e)
        {
            SystemMatrixBOObject.SystemMatrixWriter("49");
            AddEditCustomer_Mini dlgOperators = new AddEditCustomer_Mini();
            dlgOperators.CustomerID = StringUtils.StringToInteger(CustomerGrid.GetSelectedColumnValue("CustomerId"));
            dlgOperators.ShowDialog();
            // After any close other than Cancel, the grid is refreshed the way it was last filled:
            // by running Find again once a search has been made, otherwise by reloading the whole
            // list. The edited customer is then reselected using the dialog's CustomerID.
            if (!dlgOperators.CancelButtonClicked)
            {
                if (this.isFindLocalButtonClick == true)
                {
                    this.FindButton_Click(sender, e);
                }
                else
                {
                    this.PopulateControls();
                }
            }
            SelectRow(dlgOperators.CustomerID);
        }
        private void SearchCompleted(CProcessingStatus xiSearchStatus, DataTable xiDataTableObject)
        {
            if (xiSearchStatus.ProcessingStatus == CProcessingStatus.Status.Ok)
            {
                this.DoUIChanges(xiSearchStatus, xiDataTableObject);
            }
        }
        private void ShowWaitImage()
        {
            // The wait image can be requested from another thread. In that case the call is
            // re-posted to the UI thread and returns, so the code below runs only there.
            if (WaitPictureBox.InvokeRequired)
            {
                this.BeginInvoke(new MethodInvoker(ShowWaitImage));
                return;
            }
            this.Cursor = Cursors.WaitCursor;
            WaitPictureBox.BringToFront();
            int x, y;
            x = this.CustomerGrid.Size.Width;
            y = this.CustomerGrid.Size.Height;
            // The position comes from the grid's size alone, not its location. The image sits 5
            // pixels left of the horizontal centre, with its top below the vertical middle: a
            // 600x300 grid and a 40x40 image give (275, 210).
            WaitPictureBox.Location = new System.Drawing.Point(x / 2 - WaitPictureBox.Size.Width / 2 - 5, y / 2 + (WaitPictureBox.Size.Height + 20));
            WaitPictureBox.Visible = true;
            // While a search runs, the parent main page's show-all-customers menu label is
            // disabled. HideWaitImage enables it again.
            if (this.ParentForm != null)
            {
                (this.ParentForm as MainPage_Mini)._MenulabelShowAllCustomers.Enabled = false;
            }
        }
        private void HideWaitImage()
        {
            // Checks the form rather than the picture box, then uses the same post-and-return
            // pattern as ShowWaitImage before restoring the cursor and hiding the image.
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new MethodInvoker(HideWaitImage));
                return;
            }
            this.Cursor = Cursors.Default;
            WaitPictureBox.Visible = false;
            if (this.ParentForm != null)
            {
                (this.ParentForm as MainPage_Mini)._MenulabelShowAllCustomers.Enabled = true;
            }
        }
        private void DoUIChanges(CProcessingStatus xiSearchStatus, DataTable xiDataTableObject)
        {
            // Completion callbacks can arrive off the UI thread. This method re-posts itself with
            // the same arguments through LocalUIChangesDelegate, so PopulateControls always
            // touches the grid on the UI thread.
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new LocalUIChangesDelegate(this.DoUIChanges), new object[] { xiSearchStatus, xiDataTableObject });
                return;
            }
            PopulateControls(xiSearchStatus, xiDataTableObject);
        }
        private void closeSearchCustomer()
        {
            // isTextChanged is set by any edit of the name box and is not cleared in this class.
            // After any typing, Cancel or Escape asks before closing, and answering No keeps the
            // dialog open.
            if (isTextChanged)
            {
                string cnfCloseWindow = ApplicationSettings.GetResourceString("SearchCustomerCloseWindow");
                DialogResult drAgree = MessageBox.Show(cnfCloseWindow, ApplicationSettings.GetResourceString("SearchCustomer_C2R"), MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (DialogResult.Yes == drAgree)
                {
                    this.Close();
                }
            }
            else
                this.Close();
        }
        private void SetEnableDisableButton()
        {
            // With rows present, Edit is enabled and the Assign button is shown, then narrowed by
            // the session check for the selected row. View Details needs value 1013 in
            // ServerLogin.Permission or the "IIPLTEAM" user. With no rows, all three are turned
            // off.
            if (CustomerGrid.Rows.Count > 0)
            {
                EditButton.Enabled = true;
                AssignSessionIDButton.Visible = true;
                ViewDetailsButton.Enabled = ServerLogin.Permission.ContainsValue(1013) || ServerLogin.UserName.ToUpper() == "iiplteam".ToUpper();
                AssignSessionIDButtonEnableDisable();
            }
            else
            {
                EditButton.Enabled = false;
                AssignSessionIDButton.Visible = false;
                ViewDetailsButton.Enabled = false;
            }
        }
        private bool AssignSessionIDButtonEnableDisable()
        {
            // Shows the button and returns true only when a row is selected and the count query,
            // built from that customer's id and the CLOSED state, returns 0. Any other count hides
            // the button and returns false. With no selected row it returns false and leaves the
            // button as it was.
            if (CustomerGrid.SelectedRows.Count > 0)
            {
                string customerID = CustomerGrid.SelectedRows[0].Cells["CustomerID"].Value.ToString();
                string query = Zalrodex.Business.C2R.MSessionIDBO.getUnusedOpenActivePauseCountQuery(customerID, Zalrodex.Business.C2R.MSessionIDBO.GetSessionState(Zalrodex.Business.C2R.MSessionIDBO.SessionStatus.CLOSED).ToString());
                int Count = Zalrodex.Business.C2R.MSessionIDBO.getCount("SessionId", query);
                if (Count == 0)
                {
                    AssignSessionIDButton.Visible = true;
                    return true;
                }
                else
                {
                    AssignSessionIDButton.Visible = false;
                    return false;
                }
            }
            return false;
        }

        private void NameTextBox_TextChanged(object sender, EventArgs e)
        {
            // Typing hands Enter back to Find and marks the text as changed for the close prompt.
            AcceptButton = this.FindButton;
            isTextChanged = true;
        }

        private void CustomerGrid_Sorted(object sender, EventArgs e)
        {
            // Sorting can change which row is selected, so the Assign button is re-evaluated.
            AssignSessionIDButtonEnableDisable();
        }

        private void CustomerGrid_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // Only the CustomerName column holds link cells; for any other cell the cast throws
            // and the empty catch skips it. A selected row draws its link white, while other rows
            // use the column's link colour, with blue for visited links.
            try
            {
                if (CustomerGrid.Rows[e.RowIndex].Selected)
                {
                    ((DataGridViewLinkCell)this.CustomerGrid.Rows[e.RowIndex].Cells[e.ColumnIndex]).LinkColor = Color.White;
                    ((DataGridViewLinkCell)this.CustomerGrid.Rows[e.RowIndex].Cells[e.ColumnIndex]).VisitedLinkColor = Color.White;
                }
                else
                {
                    ((DataGridViewLinkCell)this.CustomerGrid.Rows[e.RowIndex].Cells[e.ColumnIndex]).LinkColor = ((DataGridViewLinkColumn)this.CustomerGrid.Columns[e.ColumnIndex]).LinkColor;
                    ((DataGridViewLinkCell)this.CustomerGrid.Rows[e.RowIndex].Cells[e.ColumnIndex]).VisitedLinkColor = Color.Blue;
                }
            }
            catch (Exception)
            {
            }
        }

        private void CustomerGrid_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // Header clicks (row -1) are ignored. A click on the CustomerName link opens details
            // only when View Details is enabled, so the link follows the same rule as the button.
            if (e.RowIndex == -1 || !this.ViewDetailsButton.Enabled) return;
            if (e.ColumnIndex == CustomerGrid.Columns["CustomerName"].Index)
            {
                this.ViewDetailsButton_Click(new object(), new EventArgs());
            }
        }
    }
}

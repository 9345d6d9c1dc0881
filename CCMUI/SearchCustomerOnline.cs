/*
 * Runs an online customer search when the dialog loads, lists the matches in a grid on the first
 * panel, and then lets the user load and save one customer. Load subscribes SearchCompleted to the
 * static CustomerBO.OnlineSearchCompleted event and starts the search; the callback marshals to
 * the UI thread through DoUIChanges, and PopulateControls binds the returned table to the grid.
 * The first Next fetches the chosen customer's details online, fills CustomerObject and the
 * private credential fields, and hosts a SearchAddEditCustomer form inside panel4. A second Next,
 * or Register for sole traders, saves that customer locally, may queue sync work, sets
 * searchedCustomerId and closes. Previous discards the hosted form and CustomerObject, so Next
 * rebuilds both from the grid.
 */
using System;
using System.Data;
using System.Windows.Forms;
using CCMEntities;
using GaldaRio;
using GaldaRio.Data;
using CCMBusiness;
using CCMUI.UILibrary;
using CCMBusiness.SystemMatrixBO;

namespace CCMUI 
{
	/// <summary>
	/// Summary description for SearchCustomerOnline.
	/// </summary>
	public partial class SearchCustomerOnline : CCMDialog
	{

        #region Public Variables
		/// <summary>
		/// Local CustomerId of the saved customer, read by the caller after the dialog closes; it
		/// stays int.MinValue when nothing is saved.
		/// </summary>
		public int searchedCustomerId = int.MinValue;
		#endregion
        #region Constructor Methods
		public SearchCustomerOnline()
		{
			
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			// Runs after InitializeComponent, because the grid must exist before its styles can be
			// applied.
			CustomerGrid.ApplyStyles();
		}
		#endregion

        /// <summary>
        /// Holds the Name of whichever panel is visible; NextButton_Click recomputes it on every
        /// click and switches on its upper-case form.
        /// </summary>
        private string visiblePanelName = string.Empty;
        #region Variables declaration and Instantiation
		/// <summary>
		/// The search inputs ContactNo, CustName and UserLoginID are set by the caller before the
		/// dialog loads; Load passes all three to the search, and PopulateControls joins the
		/// non-empty ones into the criteria text.
		/// </summary>
		public string ContactNo = string.Empty;
		public string CustName = string.Empty;
		/// <summary>
		/// Word in the CustomerSearchCount resource text that ShowSearchCriteria replaces with the
		/// result count.
		/// </summary>
		public const string strNumber = "NUMBER";
		/// <summary>
		/// Space-separated token in the same resource text; ShowSearchCriteria writes the criteria
		/// in bold wherever it occurs.
		/// </summary>
		public const string strCriteria = "CRITERIA";
		public const string strBlankSpaces = " ";
		public const string strCommaWithSpace = ", ";
		public const string mobileName = "Mobile";
		public const string systemString = "System.String";
		/// <summary>
		/// Added column that keeps the unmasked phone number after the Phone column is masked for
		/// display.
		/// </summary>
		public const string fullMobileNo = "FullMobileNo";
		public const char asterik = '*';
		public const string hyphen = "-";
		/// <summary>
		/// The placeholders login, name and contact are replaced, case-sensitively, in the
		/// NoRecordFound resource text.
		/// </summary>
		public const string login = "login";
		public const string name = "name";
		public const string contact = "contact";
		public const string strYes = "YES";
		
		/// <summary>
		/// Upper-case panel names used as switch labels in NextButton_Click; they match panel3.Name
		/// and panel4.Name after ToUpper.
		/// </summary>
		public const string panel3Name = "PANEL3";
		public const string panel4Name = "PANEL4";

		private int parentX = int.MinValue;
		private int parentY = int.MinValue;
		/// <summary>
		/// Online id of the customer chosen on the first Next; the save methods pass it to
		/// SaveDataToLocalDB and use it in the login lookup filter.
		/// </summary>
		private int xiLiveCustomerid = int.MinValue;
		CCMBusiness.SystemMatrixBO.SystemMatrixBO SystemMatrixBOObject = new CCMBusiness.SystemMatrixBO.SystemMatrixBO();
		/// <summary>
		/// Filled from the grid row and the online details on the first Next, then read again by
		/// the second step; PreviousButton_Click replaces it with a fresh entity.
		/// </summary>
		CCMEntities.CustomerEntity CustomerObject = new CCMEntities.CustomerEntity();
		/// <summary>
		/// The fields password through gender, and xiIsEMailSend, are copied from the online
		/// details row and passed unchanged to SaveDataToLocalDB.
		/// </summary>
		private string password;
		private string secretQuestion;
		private string secretAnswer;
		private string email;
		private string gender;
		
		/// <summary>
		/// Filter for CustomerLoginBO.selectEntity; with {0}="UserId", {2}="LiveCustomerID" and
		/// {3}="42" it becomes "UserId = &lt;converted login&gt; OR (LiveCustomerID = 42 AND
		/// LiveCustomerID &gt; 0 )", so the live id only matches when positive.
		/// </summary>
		public const string strFormat = "{0} = {1} OR ({2} = {3} AND {2} > 0 )";
		public const string errorWhileRetrieving = ": Error while retrieving CustomerId";

        private string xiLoginId;
        public string UserLoginID;
        private bool xiIsEMailSend;
        private bool isTextChanged;
        /// <summary>
        /// Set by CancelButton_Click; SearchCompleted reads it so that a search finishing after
        /// Cancel closes the dialog.
        /// </summary>
        public bool CancelButtonClicked;
        #endregion

        #region Events Handler
		/// <summary>
		/// This function is the Move event handler for the SearchCustomerOnline. It records the position of the SearchCustomerOnline.
		/// </summary>
		private void SearchCustomerOnline_Move(object sender, EventArgs e)
		{
			// Records the dialog's desktop position each time it moves.
			parentX = DesktopBounds.X;
			parentY = DesktopBounds.Y;
		}

		/// <summary>
		/// This event handler is called when SearchCustomerOnline_Load form is loaded.
		/// It shows the wait image and starts the online search for the entered Login ID, Customer Name
		/// or Contact no.
		/// </summary>
		private void SearchCustomerOnline_Load(object sender, EventArgs e)
		{
			try
			{
				// Next stays disabled until the grid reports a selected row, and Previous is only
				// shown on the second panel.
				NextButton.Enabled = false;
				PreviousButton.Visible = false;
				ShowWaitImage();
				// The handler is attached before the search starts so that a fast completion is
				// not missed; the event is static, so the subscription outlives this dialog unless
				// removed.
				CCMBusiness.CustomerBO.OnlineSearchCompleted += new CCMBusiness.CustomerBO.OnlineSearchCompletedDelegate(SearchCompleted);
				// Removing a new delegate built from the same method and target detaches the
				// earlier one, because delegates compare equal by target and method.
				this.FormClosed += new FormClosedEventHandler(DetachSearchCompleted);
				// The out arguments fill customerDataTableObject and serverStatus when this call
				// returns; the results shown in the grid come later through SearchCompleted.
				CCMBusiness.CustomerBO.OnlineSearchCustomerAsync(UserLoginID,string.Empty, ContactNo, CustName, out  customerDataTableObject, out serverStatus);
			}
			catch 
			{
			}
		}


		/// <summary>
		/// Detaches SearchCompleted from the static search event when the dialog closes.
		/// </summary>
		private void DetachSearchCompleted(object sender, FormClosedEventArgs e)
		{
			CCMBusiness.CustomerBO.OnlineSearchCompleted -= new CCMBusiness.CustomerBO.OnlineSearchCompletedDelegate(SearchCompleted);
		}

		/// <summary>
		/// This function handles the CurrentCellSelectionChange event of the CustomerGrid.
		/// It enables the NextButton when a customer is selected.
		/// </summary>
		private void CustomerGrid_CurrentCellSelectionChange(object sender, EventArgs e)
		{
			// The grid's custom event passes the selection state as its sender, so it is unboxed
			// to bool; a sender of any other type would throw InvalidCastException.
			bool customerSelected = (bool)sender;
			NextButton.Enabled = customerSelected;
			CustomerGrid.Focus();
			// Makes Enter on the dialog press Next once a row has been selected.
			AcceptButton = NextButton;
		}

		/// <summary>
		/// This event handler is triggered whenever any key is pressed while the 
		/// CustomerGrid is selected i.e. in focus
		/// </summary>
		private void CustomerGrid_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// Enter on a row acts exactly like Next; the grid is passed on as the sender.
			if(e.KeyCode == System.Windows.Forms.Keys.Return)
			{
				NextButton_Click(sender,e);
			}
		}

		/// <summary>
		/// This function tells whether the given value marks an old customer ("YES", "1" or "true").
		/// </summary>
		/// <param name="OldCCMCustomer">Value of the old customer column.</param>
		/// <returns>True for an old customer.</returns>
		private bool isOldCustomer(string OldCCMCustomer)
		{           
			// Trimmed, case-insensitive match: "YES", " yes ", "1" and "True" give true, while
			// "0", "No" and "" give false; a null argument throws on Trim.
			if ((string.Compare(OldCCMCustomer.Trim(),strYes,true) == 0)||(OldCCMCustomer.Trim() == "1")||(string.Compare(OldCCMCustomer.Trim(), "true", true) == 0))
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// This function maps the customer type text of the grid to the customer type.
		/// </summary>
		/// <param name="StringCustomerType">Customer type text.</param>
		/// <returns>The matching customer type, Business by default.</returns>
		private CCMBusiness.CustomerBO.CustomerType SearchCustomerType(string StringCustomerType)
		{
			// Compares the trimmed cell text with CustomerBO's text for each type, ignoring case;
			// any text that matches neither, including an empty cell, falls back to Business.
			if (string.Compare(StringCustomerType.Trim(), CCMBusiness.CustomerBO.GetCustomerType(CCMBusiness.CustomerBO.CustomerType.Business), true) == 0)
			{
				return CCMBusiness.CustomerBO.CustomerType.Business;
			}
			else if (string.Compare(StringCustomerType.Trim(), CCMBusiness.CustomerBO.GetCustomerType(CCMBusiness.CustomerBO.CustomerType.Sole_Trader), true) == 0)
			{
				return CCMBusiness.CustomerBO.CustomerType.Sole_Trader;
			}
			return CCMBusiness.CustomerBO.CustomerType.Business;
		}

		/// <summary>
		/// Two-step handler: on panel3 it loads the selected customer into a hosted form on panel4;
		/// on panel4 it saves that form's data and closes.
		/// </summary>
		private void NextButton_Click(object sender, EventArgs e)
		{
			visiblePanelName = panel3.Visible ? panel3.Name : panel4.Name;

			switch (visiblePanelName.ToUpper())
			{
				case panel3Name:
					Cursor.Current = Cursors.WaitCursor;
					string message = string.Empty; 
					// Checked before anything else: an Error status with no message is reported as
					// no connection, and an Ok status with message "Block" means online search is
					// blocked; either case closes the dialog.
					CProcessingStatus onlineSearchStatus = CCMBusiness.CustomerBO.BlockOnlineCustomerSearch(out message);
					if (onlineSearchStatus.ProcessingStatus == CProcessingStatus.Status.Error && message == string.Empty)
					{
						CommonClass.ShowMessage("NoInternetConnection", "SearchCustomerOnline");
						this.Close();
						return;
					}
					else if (onlineSearchStatus.ProcessingStatus == CProcessingStatus.Status.Ok && message == "Block")
					{
						CommonClass.ShowMessage("BlockOnlineCustomerSearch", "SearchCustomerOnline");
						this.Close();
						return;
					}
					// Reached only when neither blocking case applied.
					Cursor.Current = Cursors.Arrow;

					// Nothing is selected, so the panels stay as they are.
					if (CustomerGrid.CurrentRow == null)
					{
						return;
					}
					if (customerDataTableObject != null && customerDataTableObject.Rows.Count > 0)
					{
						panel3.Visible = false;
						panel3.Enabled = false; 
						panel4.Visible = true;
						panel4.Enabled = true;
						PreviousButton.Visible = true;
						NextButton.Text = ApplicationSettings.GetResourceString("FinishButton");
					  
						// "CustomerId" is the Name given to the first grid column, which is why
						// the cell can be read by that name.
						int xiCustomerId = GaldaRio.DataType.StringUtils.ObjectToInteger(CustomerGrid.CurrentRow.Cells["CustomerId"].Value);
						// CustomerTypeStatus is the inverse of the old-customer flag: a cell
						// reading "YES" makes it false.
						CustomerObject.CustomerTypeStatus = !this.isOldCustomer(GaldaRio.DataType.StringUtils.objectToString(CustomerGrid.CurrentRow.Cells["CustomerTypeStatus"].Value));
						CCMBusiness.CustomerBO.CustomerType goCustomerType = this.SearchCustomerType(GaldaRio.DataType.StringUtils.objectToString(CustomerGrid.CurrentRow.Cells["CustomerType"].Value));
					    bool isVerified = false;
						
                        // IsVerified is read only when the grid has that column; otherwise the
                        // customer is treated as unverified.
                        if (CustomerGrid.Columns.Contains("IsVerified"))
						{
                            isVerified = GaldaRio.DataType.StringUtils.ObjectToBool(CustomerGrid.CurrentRow.Cells["IsVerified"].Value);
						}
						// Details are fetched only for a positive id; otherwise the call is
						// skipped, serverStatus keeps its value from the search, and the loop
						// below runs over the search table.
						if (xiCustomerId > 0) 
						{
							// The out argument replaces customerDataTableObject with the details
							// result, so the loop below searches that table.
							CCMBusiness.CustomerBO.GetCustomerDetailsOnline(xiCustomerId, out customerDataTableObject, out serverStatus);
						}
						if (serverStatus)
						{
							DataRow selectedRow = null;
							foreach (DataRow row in customerDataTableObject.Rows)
							{
								// Picks the first row whose CustomerId equals the selected id; if
								// none matches, the method returns with panel4 already shown but
								// empty.
								if (xiCustomerId == GaldaRio.DataType.StringUtils.ObjectToInteger(row["CustomerId"]))
								{
									selectedRow = row;
									break;
								}
							}
							if (selectedRow == null)
							{
								return;
							}
						
							CustomerObject.CustomerName = GaldaRio.DataType.StringUtils.objectToString(selectedRow["CustomerName"]);
							CustomerObject.Address1 = GaldaRio.DataType.StringUtils.objectToString(selectedRow["Address1"]);
						
							// A phone value that does not convert to a number above zero is stored
							// as empty text.
							long phno = GaldaRio.DataType.StringUtils.ObjectToLong(selectedRow["Phone"]);
							CustomerObject.MobileNo = phno > 0 ? GaldaRio.DataType.StringUtils.objectToString(selectedRow["Phone"]) : string.Empty;
							CustomerObject.IDCardNo = GaldaRio.DataType.StringUtils.objectToString(selectedRow["IDCardNo"]);
							CustomerObject.OtherInformation = GaldaRio.DataType.StringUtils.objectToString(selectedRow["OtherInformation"]);
							CustomerObject.IDCardType = GaldaRio.DataType.StringUtils.objectToString(selectedRow["IDCardType"]);

							CustomerObject.PhotoURL = GaldaRio.DataType.StringUtils.objectToString(selectedRow["PhotoURL"]);
							CustomerObject.IDCardPhotoURL = GaldaRio.DataType.StringUtils.objectToString(selectedRow["IDCardPhotoURL"]);
							CustomerObject.Gender = GaldaRio.DataType.StringUtils.objectToString(selectedRow["Gender"]);
							// The type comes from the grid row, not from the details table.
							CustomerObject.CustomerTypeId = (int)goCustomerType;
						
							CustomerObject.Email = GaldaRio.DataType.StringUtils.objectToString(selectedRow["Email"]);
							CustomerObject.Gender = GaldaRio.DataType.StringUtils.objectToString(selectedRow["Gender"]);
						
							CustomerObject.IsVerified = isVerified;

							#region declaration of  variables
							xiLiveCustomerid = xiCustomerId;


							xiLoginId = GaldaRio.DataType.StringUtils.objectToString(selectedRow["UserId"]);
							password = GaldaRio.DataType.StringUtils.objectToString(selectedRow["Pwd"]);
							secretQuestion = GaldaRio.DataType.StringUtils.objectToString(selectedRow["SecretQuestion"]);
							secretAnswer = GaldaRio.DataType.StringUtils.objectToString(selectedRow["SecretAnswer"]);
							email = GaldaRio.DataType.StringUtils.objectToString(selectedRow["Email"]);
							gender = GaldaRio.DataType.StringUtils.objectToString(selectedRow["Gender"]);
							xiIsEMailSend = GaldaRio.DataType.StringUtils.ObjectToBool(selectedRow["IsEmailSend"]);

							#endregion
							// A new edit form is built on each first-step Next;
							// PreviousButton_Click clears panel4 so that the panel4 step always
							// finds this form at index 0.
							SearchAddEditCustomer customerAddEdit = new SearchAddEditCustomer();

							customerAddEdit.Text = this.Text;
							customerAddEdit.FromOnlineSearch = true;
							customerAddEdit.CustomerType = goCustomerType;

							CustomerObject.CustomerTypeId = (int)goCustomerType;
							customerAddEdit.CustomerTypeStatus = CustomerObject.CustomerTypeStatus;
							// TopLevel must be false before a Form can be added to another
							// control's Controls collection; WinForms rejects a top-level form
							// there.
							customerAddEdit.CopyLocal = true;

							customerAddEdit.TopLevel = false;
							customerAddEdit.Height = panel4.Height;
							customerAddEdit.Width = panel4.Width;
							customerAddEdit.IsVerified = isVerified;


							// Only sole traders get the Register button, so the button row is laid
							// out in two ways.
							if (customerAddEdit.CustomerType == CCMBusiness.CustomerBO.CustomerType.Sole_Trader)
							{
								RegisterUserButton.Visible = true;

								// Buttons are placed right to left with 8-pixel gaps: with
								// NextButton at X=400 and 75-pixel-wide buttons, Register goes to
								// 317 and Previous to 234; without Register, Previous goes to 317.
								RegisterUserButton.Location = new System.Drawing.Point(NextButton.Location.X - RegisterUserButton.Width - 8, CancelButton.Location.Y);
								PreviousButton.Location = new System.Drawing.Point(RegisterUserButton.Location.X - PreviousButton.Width - 8, CancelButton.Location.Y);

							}
							else
							{
								RegisterUserButton.Visible = false;
								PreviousButton.Location = new System.Drawing.Point(NextButton.Location.X - PreviousButton.Width - 8, CancelButton.Location.Y);
							}
							// Enter inside the hosted form also presses this dialog's Next button.
							customerAddEdit.AcceptButton = this.NextButton;

							customerAddEdit.FormBorderStyle = FormBorderStyle.None;
							customerAddEdit.Dock = DockStyle.Fill;
							Cursor = Cursors.WaitCursor;
							panel4.Controls.Add(customerAddEdit);
							customerAddEdit.Show();

							// Fills the hosted form after it is shown, using the entity and login
							// id gathered above.
							customerAddEdit.PopulateControls(CustomerObject,this.xiLoginId,xiCustomerId);
							Cursor = Cursors.Default;
						
						}
						else
						{
							// A failed details request closes the dialog after the no-connection
							// message.
							CommonClass.ShowMessage("NoInternetConnection", "SearchCustomerOnline");
							this.Close();
							return;
						}

					}
					break;
                case panel4Name:
                    // Panel4 holds the edit form only after a successful first step; otherwise the
                    // click does nothing.
                    if (panel4.Controls.Count > 0)
                    {
                        SearchAddEditCustomer customerAddEdit = panel4.Controls[0] as SearchAddEditCustomer;
                        customerAddEdit.Text = this.Text;
                        // Tab order for the second step: Next, then Previous, then Register, then
                        // Cancel.
                        RegisterUserButton.TabIndex = 14;
                        PreviousButton.TabIndex = 13;
                        NextButton.TabIndex = 12;
                        CancelButton.TabIndex = 15;

                        customerAddEdit.CustomerType = (CCMBusiness.CustomerBO.CustomerType)CustomerObject.CustomerTypeId;

                        customerAddEdit.IsVerified = CustomerObject.IsVerified;
                        customerAddEdit.CustomerTypeStatus = CustomerObject.CustomerTypeStatus;

 
                        customerAddEdit.AcceptButton = NextButton;
                        customerAddEdit.FromOnlineSearch = true;
                        if (customerAddEdit != null)
                        {
                            bool isInCustomerWebServiceStatus = false;
                            // Passes false for the eighth argument, where RegisterUserButton_Click
                            // passes true; only a false return carries on to sync and close, and a
                            // true return leaves the dialog open.
                            bool isValidate = customerAddEdit.SaveDataToLocalDB(xiLiveCustomerid, password,secretQuestion, secretAnswer, email, gender, xiIsEMailSend, false, out isInCustomerWebServiceStatus);
                            if (isValidate == false)
                            {
                                // The sync work, the lookup of the local login and the
                                // confirmation message are done only when the out flag comes back
                                // false.
                                if (isInCustomerWebServiceStatus == false)
                                {
                                    bool isAddCustomerKeyDetailTask = false;
                                    bool isPhotoUpdate = false;
                                    // Its out flags tell whether key details and photos still need
                                    // syncing.
                                    customerAddEdit.AddCustomerToSync(CustomerObject, out isAddCustomerKeyDetailTask,out isPhotoUpdate);

                                    CCMEntities.CustomerLoginEntity customerLogineEntity = new CCMEntities.CustomerLoginEntity();
                                    string filterLogin = string.Format(strFormat, new object[]{"UserId", GaldaRio.Data.CDBUtils.convertTextToDBString(xiLoginId), "LiveCustomerID", xiLiveCustomerid.ToString()});
                                    
                                    // Finds the local login row by user id, or by live customer id
                                    // when that id is positive, giving the local CustomerId.
                                    CProcessingStatus customerLoginStatus = CCMBusiness.CustomerLoginBO.selectEntity(filterLogin, customerLogineEntity);

                                    // For an old customer (status false) the form's all-photos
                                    // flag adopts isPhotoUpdate unless it is already true;
                                    // otherwise a pending photo update turns the key-detail task
                                    // on.
                                    if (customerAddEdit.CustomerTypeStatus == false)
                                    {
                                        if (customerAddEdit.isAllPhotoUpdate == false)
                                        {
                                            customerAddEdit.isAllPhotoUpdate = isPhotoUpdate;
                                        }
                                    }
                                    else
                                    {
                                        if (isAddCustomerKeyDetailTask == false)
                                        {
                                            if (isPhotoUpdate == true)
                                            {
                                                isAddCustomerKeyDetailTask = isPhotoUpdate;
                                            }
                                        }
                                    }
                                    if (isAddCustomerKeyDetailTask == true || customerAddEdit.isAllPhotoUpdate == true)
                                    {
                                        // Sync is queued only when the lookup succeeded and found
                                        // an id; otherwise the lookup's exception text is sent to
                                        // the error service.
                                        if (customerLoginStatus.ProcessingStatus == CProcessingStatus.Status.Ok && customerLogineEntity.CustomerId != int.MinValue)
                                        {
                                            CCMBusiness.CustomerBO.AddToSync(customerLogineEntity.CustomerId, customerAddEdit.CustomerTypeStatus, CCMConstant.CustomerPhotoPath, isAddCustomerKeyDetailTask, customerAddEdit.isAllPhotoUpdate);
                                        }
                                        else
                                        {
                                            CCMBusiness.EWSBO.RealTimeSaveErrorAsync(customerLoginStatus.Exception + ": Error while retrieving CustomerId","NextButton_Click()","SearchCustomerOnline.cs");
                                        }
                                    }

                                    // Receives whatever CustomerId the lookup left in the entity;
                                    // the check above treats int.MinValue as not found.
                                    searchedCustomerId = customerLogineEntity.CustomerId;

                                    CommonClass.ShowMessage("UpdateCustomerFromLive", "SearchCustomerOnline");
                                }
                                // Once the save step is reached, SystemMatrixWriter is called with
                                // "170" and the dialog closes, whether or not the sync block ran.
                                this.SystemMatrixBOObject.SystemMatrixWriter("170");
                                this.Close();
                            }
                        }
                    }
                    break;
                default:
                    break;
            }
        }

		/// <summary>
		/// When Prev BUTTON IS CLICKED EVENT IS RISED
		/// </summary>
		private void PreviousButton_Click(object sender, System.EventArgs e)
		{           
			// Returns to the result list: panel3 shown and enabled, panel4 hidden, Previous and
			// Register hidden, and Next relabelled.
			panel3.Visible = true;

			panel3.Enabled = true;            

			panel4.Visible = false;
			panel4.Enabled = false;
			PreviousButton.Visible = false;
			RegisterUserButton.Visible = false;
			NextButton.Text = ApplicationSettings.GetResourceString("NextButton");
			// Drops the data gathered for the previous selection so the next Next starts clean.
			CustomerObject = new CCMEntities.CustomerEntity();
            // Removes the hosted edit form so the panel4 step cannot reuse it.
            panel4.Controls.Clear();

		}
		#endregion //End of Private Methods Section

		#region Cancel Handling
		/// <summary>
		///on CancelButton Click event fire and set the this.Cursor
		/// </summary>
		private void CancelButton_Click(object sender, System.EventArgs e)
		{
			this.Cursor = Cursors.Default;
			CancelButtonClicked = true;
			// Confirmation is asked only when isTextChanged is set; choosing No leaves the dialog
			// open.
			if (isTextChanged)
			{
                DialogResult diaReslt = CommonClass.ShowMessage("CancelButtonClick", "SearchCustomerOnline", MessageBoxButtons.YesNo);
                if (diaReslt == DialogResult.Yes)//Yes button was pressed so the do not proceed to search the panels dissapear
                {
                    this.Close();
                }
                //the No button was pressed so the panels remain unchanged
			}
            //search completed or not, close the panel
            else
            {				
                this.Close();
			}
		}

        /// <summary>
        /// This functions captures the Esc key to click the Cancel button
        /// </summary>
        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            base.OnKeyPress(e);
            // Character 27 is Esc; KeyPreview is on, so the form sees it even when a child control
            // has focus.
            if (e.KeyChar == 27)
            {
                CancelButton_Click(new object(), new EventArgs());
            }
        }
        #endregion		
        #region Search Members

        /// <summary>
        /// Connection flag filled by the search call in Load and again by the details call;
        /// NextButton_Click reads it after the details call.
        /// </summary>
        bool serverStatus;

        /// <summary>
		/// This function displays the total number of customers found from the search and the search criteria entered
		/// </summary>
		/// <param name="xiCount"></param>
		/// <param name="xiCriteria"></param>
		private void ShowSearchCriteria(string xiCount,string xiCriteria)
		{		
			
			// Rebuilt from scratch each time, so repeated searches do not append to older text.
			customerCountLabel.Text = string.Empty;
			
			string message = ApplicationSettings.GetResourceString("CustomerSearchCount");
            // NUMBER is replaced before splitting, so the count never becomes the bold token.
            message = message.Replace(strNumber,xiCount);
			System.Drawing.Font criteriaFont = new System.Drawing. Font(customerCountLabel.Font, System.Drawing.FontStyle.Bold);
			// Each space-separated token is appended with a trailing space; only an exact CRITERIA
			// token switches to bold. If the text were "NUMBER found for CRITERIA", a count of 3
			// and criteria "jdoe, 555" would give "3 found for " followed by a bold "jdoe, 555 ".
			string [] stringToken = message.Split(new string[]{strBlankSpaces}, StringSplitOptions.None);

			for(int i = 0;i < stringToken.Length;i++) 
			{
				if(stringToken[i] == strCriteria) 
				{
					// SelectionFont set before AppendText applies to the text appended at the
					// caret.
					customerCountLabel.SelectionFont = criteriaFont;
					customerCountLabel.AppendText(xiCriteria  + strBlankSpaces);
				}
				else 
				{
					customerCountLabel.SelectionFont = customerCountLabel.Font;
					customerCountLabel.AppendText(stringToken[i] + strBlankSpaces);
				}
			}

		}
		
		/// <summary>
		/// This function is used to populate all the controls available in the search customer online UI.
		/// It populates the searched customer date in CustomerGrid
		/// 
		/// </summary>
		/// <param name="xiProcessingStatusObject"></param>
		/// <param name="xiServerStatus"></param>
		/// <param name="xiDataTableObject"></param>
		private void PopulateControls(CProcessingStatus xiProcessingStatusObject, bool xiServerStatus, DataTable xiDataTableObject)
		{
			
			// Stores the search result in the shared field that NextButton_Click later checks and
			// reuses.
			customerDataTableObject = xiDataTableObject;
			string criteria = string.Empty;
			// Joins the non-empty inputs in the order login, name, contact: login "jdoe", an empty
			// name and contact "555" give "jdoe, 555".
			if(UserLoginID != null && UserLoginID.Length > 0) 
			{
				if(criteria.Length > 0) 
				{
					criteria = criteria + strCommaWithSpace;
				}
				criteria = criteria + UserLoginID;
			}
			
			if(CustName != null && CustName.Length > 0) 
			{
				if(criteria.Length > 0) 
				{
					criteria = criteria + strCommaWithSpace;
				}
				criteria = criteria + CustName;
			}

			if(ContactNo != null && ContactNo.Length > 0) 
			{
				if(criteria.Length > 0) 
				{
					criteria = criteria + strCommaWithSpace;
				}
				criteria = criteria + ContactNo;
			}

			panel4.Visible = false;
			panel4.Enabled = false;
			PreviousButton.Visible = false;
			NextButton.Enabled = false;

			// A null result is replaced by an empty table so the count and column checks below
			// still work and the no-records path is taken.
			if(customerDataTableObject == null) 
			{
				customerDataTableObject = new DataTable();
			}

			ShowSearchCriteria(customerDataTableObject.Rows.Count.ToString(),criteria);

			// Adds CustomerType and OldCCMCustomer as string columns when the result lacks them,
			// so the bindings below and the reads in NextButton_Click find a column of that name.
			if(!customerDataTableObject.Columns.Contains("CustomerType")) 
			{
				customerDataTableObject.Columns.Add("CustomerType",System.Type.GetType(systemString));                
			}
            if (!customerDataTableObject.Columns.Contains("OldCCMCustomer")) 
			{
                customerDataTableObject.Columns.Add("OldCCMCustomer", System.Type.GetType(systemString));                
			}
			if(customerDataTableObject.Rows.Count > 0)
			{
				// The grid keeps its designer columns and maps each one to a result column, e.g.
				// LoginID to UserId and CustomerTypeStatus to OldCCMCustomer.
				CustomerGrid.AutoGenerateColumns = false;

				CustomerGrid.Columns["CustomerId"].DataPropertyName = "CustomerId";
				CustomerGrid.Columns["CustomerName"].DataPropertyName = "CustomerName";
				CustomerGrid.Columns["LoginID"].DataPropertyName = "UserId";
                CustomerGrid.Columns["CustomerTypeStatus"].DataPropertyName = "OldCCMCustomer";
				CustomerGrid.Columns[mobileName].DataPropertyName = "Phone";
			    CustomerGrid.Columns["CustomerType"].DataPropertyName = "CustomerType";

                if (CustomerGrid.Columns.Contains("IsVerified")) 
				{
                    CustomerGrid.Columns["IsVerified"].DataPropertyName = "IsVerified";
                    // IsVerified is bound but hidden; NextButton_Click still reads it from the
                    // current row.
                    CustomerGrid.Columns["IsVerified"].Visible = false;
				}

				if(!customerDataTableObject.Columns.Contains(fullMobileNo)) 
				{
					DataColumn dtColumn = new DataColumn(fullMobileNo,typeof(string));
					customerDataTableObject.Columns.Add(dtColumn);
				}
				
				// Masks each phone number: "0123456789" keeps its last four digits "6789" and is
				// padded on the left with asterisks to eleven characters, giving "*******6789";
				// numbers shorter than four characters show empty. FullMobileNo keeps the
				// original.
				for(int i =0; i < customerDataTableObject.Rows.Count; i++)
				{
					string mobNo = customerDataTableObject.Rows[i]["Phone"].ToString();
					customerDataTableObject.Rows[i][fullMobileNo] = mobNo;
					if (!string.IsNullOrEmpty(mobNo) && mobNo.Length >= 4)
					{
						mobNo = mobNo.Substring(mobNo.Length-4);
						mobNo = mobNo.PadLeft(11,asterik);
						customerDataTableObject.Rows[i]["Phone"] = mobNo;
					}
                   else
                   {
                        customerDataTableObject.Rows[i]["Phone"] = string.Empty;
                   }
				}
				CustomerGrid.DataSource = customerDataTableObject;
			}
            else if (customerDataTableObject.Rows.Count == 0)
            {
                // An empty result counts as a connection failure when the status is Error or the
                // server flag is false; otherwise it is a genuine no-match.
                if ((xiProcessingStatusObject.ProcessingStatus == CProcessingStatus.Status.Error)||(!xiServerStatus))
                {
                    CommonClass.ShowMessage("NoInternetConnection", "SearchCustomerOnline");
                    this.Close();
                    return;
                }
                string srMessage = ApplicationSettings.GetResourceString("NoRecordFound");
                // Empty inputs appear as "-" in the message, e.g. an empty name turns the name
                // placeholder into "-".
                srMessage = srMessage.Replace(SearchCustomerOnline.login, UserLoginID == string.Empty ? hyphen : UserLoginID);
                srMessage = srMessage.Replace(SearchCustomerOnline.name, CustName == string.Empty ? hyphen : CustName);
                srMessage = srMessage.Replace(SearchCustomerOnline.contact, ContactNo == string.Empty ? hyphen : ContactNo);
                GaldaRio.ZalrodexConstants.ShowMessageBox(srMessage,
                                         ApplicationSettings.GetResourceString("SearchCustomerOnline"),
                                         MessageBoxButtons.OK, MessageBoxIcon.Information);
                this.Close();
                
            }
		}

         /// <summary>
        /// This [RegisterUserButton_Click()] function saves the selected customer through AddEditCustomer with registration
        /// </summary>
        private void RegisterUserButton_Click(object sender, EventArgs e)
        {
            // Same save path as the panel4 step of NextButton_Click, with these differences: the
            // eighth argument is true, the tab order differs, a pending photo update does not
            // switch on the key-detail task, and the error report names this class and method.
            if (panel4.Controls.Count > 0)
            {
                SearchAddEditCustomer customerAddEdit = panel4.Controls[0] as SearchAddEditCustomer;
                customerAddEdit.Text = this.Text;

                PreviousButton.TabIndex = 13;
                NextButton.TabIndex = 12;
                CancelButton.TabIndex = 14;
                customerAddEdit.CustomerType = (CCMBusiness.CustomerBO.CustomerType)CustomerObject.CustomerTypeId;
                customerAddEdit.IsVerified = CustomerObject.IsVerified;
                customerAddEdit.CustomerTypeStatus = CustomerObject.CustomerTypeStatus;
                customerAddEdit.FromOnlineSearch = true;
                // Only a false return from SaveDataToLocalDB goes on to the sync step,
                // SystemMatrixWriter and close.
                if (customerAddEdit != null)
                {
                    bool isInCustomerWebServiceStatus = false;
                    bool isValidate = customerAddEdit.SaveDataToLocalDB(xiLiveCustomerid, password, secretQuestion, secretAnswer, email, gender, xiIsEMailSend, true, out isInCustomerWebServiceStatus);
                    if (isValidate == false)
                    {
                        if (isInCustomerWebServiceStatus == false)
                        {
                            bool isAddCustomerKeyDetailTask = false;
                            bool isPhotoUpdate = false;
                            customerAddEdit.AddCustomerToSync(CustomerObject, out isAddCustomerKeyDetailTask, out isPhotoUpdate);

                            CCMEntities.CustomerLoginEntity customerLogineEntity = new CCMEntities.CustomerLoginEntity();
                            string filterLogin = string.Format(strFormat, new object[]{"UserId", GaldaRio.Data.CDBUtils.convertTextToDBString(xiLoginId), "LiveCustomerID", xiLiveCustomerid.ToString()});
                            
                            CProcessingStatus customerLoginStatus = CCMBusiness.CustomerLoginBO.selectEntity(filterLogin, customerLogineEntity);

                            if (customerAddEdit.CustomerTypeStatus == false)
                            {
                                if (customerAddEdit.isAllPhotoUpdate == false)
                                {
                                    customerAddEdit.isAllPhotoUpdate = isPhotoUpdate;
                                }
                            }

                            if (isAddCustomerKeyDetailTask == true || customerAddEdit.isAllPhotoUpdate == true)
                            {
                                if (customerLoginStatus.ProcessingStatus == CProcessingStatus.Status.Ok && customerLogineEntity.CustomerId != int.MinValue)
                                {
                                    CCMBusiness.CustomerBO.AddToSync(customerLogineEntity.CustomerId, customerAddEdit.CustomerTypeStatus, CCMConstant.CustomerPhotoPath, isAddCustomerKeyDetailTask, customerAddEdit.isAllPhotoUpdate);
                                }
                                else
                                {
                                    CCMBusiness.EWSBO.RealTimeSaveErrorAsync(customerLoginStatus.Exception + ": Error while retrieving CustomerId",
                                                                             System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.Name,
                                                                             System.Reflection.MethodBase.GetCurrentMethod().Name);
                                }
                            }
                            
                            searchedCustomerId = customerLogineEntity.CustomerId;

                            CommonClass.ShowMessage("UpdateCustomerFromLive", "SearchCustomerOnline");
                        }
                        this.SystemMatrixBOObject.SystemMatrixWriter("170");
                        this.Close();
                    }
                }
            }
        }





        /// <summary>
        /// This event handler is called when the online customer search is completed.
        /// It shows the search result on the UI thread and hides the wait image.
        /// </summary>
        /// <param name="xiSearchStatus"></param>
        /// <param name="xiServerStatus"></param>
        /// <param name="xiDataTableObject"></param>
        private void SearchCompleted(CProcessingStatus xiSearchStatus, bool xiServerStatus, DataTable xiDataTableObject)
        {
            try
            {
                // Cancel may be pressed while the search runs; the dialog is then closed when the
                // result arrives.
                if (this.CancelButtonClicked == true)
                {
                    this.Close();
                }
                // May be raised on a worker thread; DoUIChanges moves the work onto the UI thread.
                this.DoUIChanges(xiSearchStatus, xiServerStatus, xiDataTableObject);
				
			}
			catch(Exception ex)
			{
				// Exceptions are logged with this class and method name instead of being raised to
				// the search caller.
				GaldaRio.Log.WriteLog(System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.Name,System.Reflection.MethodBase.GetCurrentMethod().Name,ex.Message);
			}
            // Runs after success or a logged failure, so the wait image is always hidden.
            this.HideWaitImage();			
        }

        /// <summary>
        /// This function is used to show wait for customer panel.
        /// </summary>
        private void ShowWaitImage()
        {
            // Called from another thread, the method queues itself on the UI thread with
            // BeginInvoke and returns at once.
            if (WaitPictureBox.InvokeRequired)
            {
                this.BeginInvoke(new MethodInvoker(this.ShowWaitImage));
                return;
            }

            panel3.Visible = true;
            panel3.Enabled = true;
            this.Cursor = Cursors.WaitCursor;

            WaitPictureBox.BringToFront();
            WaitPictureBox.Visible = true;
        }

        /// <summary>
        /// This function is used to hide wait for customer panel.
        /// </summary>
        private void HideWaitImage()
        {
            // Same thread switch as ShowWaitImage, so SearchCompleted can call it from any thread.
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new MethodInvoker(this.HideWaitImage));
                return;
            }

            this.Cursor = Cursors.Default;
            WaitPictureBox.Visible = false;
        }

        /// <summary>
        /// Shared between the search callback, the grid binding and NextButton_Click;
        /// NextButton_Click may replace it with the details table.
        /// </summary>
        private DataTable customerDataTableObject;
        
        /// <summary>
        /// This function populates the controls with the search result on the UI thread.
        /// </summary>
        /// <param name="xiSearchStatus"></param>
        /// <param name="xiServerStatus"></param>
        /// <param name="xiDataTableObject"></param>
        private void DoUIChanges(CProcessingStatus xiSearchStatus, bool xiServerStatus, DataTable xiDataTableObject)
        {
            if (this.InvokeRequired)
            {
                // BeginInvoke queues the call with its three arguments and returns without
                // waiting; the queued call then finds InvokeRequired false and fills the controls.
                this.BeginInvoke(new UIChangesDelegate(this.DoUIChanges), xiSearchStatus, xiServerStatus, xiDataTableObject);
                return;
            }
            this.PopulateControls(xiSearchStatus, xiServerStatus, xiDataTableObject);
        }

        /// <summary>
        /// This delegate is used by DoUIChanges to switch to the UI thread.
        /// </summary>
        private delegate void UIChangesDelegate(CProcessingStatus xiProcessingStatusObject, bool xiServerStatus, DataTable xiDataTableObject);

        #endregion
    }
}

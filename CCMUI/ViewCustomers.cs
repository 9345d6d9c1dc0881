/*
 * Runs the customer list screen. It loads customers into CustomerGrid, counts them by
 * CustomerTypeId into the summary labels, and runs local searches asynchronously through
 * CustomerBO's static LocalSearchCompleted event, passing each result back to the UI thread before
 * rebinding. Selection changes, the right-click menu and the button row read cells of the selected
 * row, such as CustomerId, CustomerTypeId and IsBlockCustomer. From these and the user's
 * permissions they set the enabled state and text of buttons and menu items, and BuyPackage later
 * compares that text with resource strings to choose between renewing and buying. After the edit,
 * online-search and package dialogs close without cancel, the list reloads and the same customer
 * is reselected by id.
 */
using System;
using System.IO;
using System.Data;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using GaldaRio;
using GaldaRio.DataType;
using CCMBusiness;
using CCMBusiness.SystemMatrixBO;
using CCMEntities;
using CCMUI.Controls;
using CCMUI.UILibrary;

namespace CCMUI
{
	public partial class ViewCustomers : CCMForm
	{
		#region Constants

		// Column Names	
		//Open Link
		private const string labelRatePlan = "labelRatePlan";

		//End
		private const string Column_LoginId = "LoginID";
		/// <summary>
		/// Each Column_ value is used both as the grid column's Name and as its resource key in
		/// InitializeComponent, and again for cell lookups here, so changing one affects all three.
		/// </summary>
		private const string Column_CustomerName = "CustomerName";
		private const string Column_CustomerID = "CustomerID";
		private const string Column_RegistrationDate = "RegistrationDate";
		private const string Column_Mobile = "Mobile";
		private const string Column_IsBlockCustomer = "IsBlockCustomer";
		/// <summary>
		/// These page names go to the two split controls in InitializeComponent and again to
		/// SetQuickHelpMode and SetHorizontalQuickHelpStatus in FillColapsibleControl, so the two
		/// uses must stay identical.
		/// </summary>
		private const string PageNameOuter = "ViewCustomersQuickHelp";
		private const string PageNameInner = "ViewCustomerFindAUser";	//for maintaining horizontal splitcontainer
		/// <summary>
		/// login, name and contact are the placeholder words that SearchCustomerMessage replaces
		/// inside the no-records resource text.
		/// </summary>
		private const string login = "login";
		private const string name = "name";
		private const string contact = "contact";
		private const string Column_UserIdentity = "UserIdentity";
		//*******************************Variables & Constants Section Start *****************************************//
		private delegate void LocalUIChangesDelegate(CProcessingStatus xiProcessingStatusObject, System.Data.DataTable xiDataTableObject);
		/// <summary>
		/// One instance is shared by every handler; each action writes its code through
		/// SystemMatrixWriter before doing its work.
		/// </summary>
		SystemMatrixBO SystemMatrixBOObject = new SystemMatrixBO();
		/// <summary>
		/// Row height in pixels passed to CommonClass.setGridViewSize by CustomerGridHeight.
		/// </summary>
		private int iRowHight = 22;
		/// <summary>
		/// Set to true only by FindButton_Click and reset to false on a full reload or online
		/// search. PopulateControls reads it to decide whether an empty result shows the no-records
		/// message and whether the online search button appears.
		/// </summary>
		public bool isFindLocalButtonClick;
		/// <summary>
		/// Reused by BindTerminalAssignContextMenu and GetTerminalVersion, each of which reloads it
		/// with the enabled terminals before reading it.
		/// </summary>
		private DataTable dataTableObject;
		/// <summary>
		/// Filled by EnableDisableTicketMenu with tickets in Assigned status; MenuItemsTextEnable
		/// enables the assign-ticket item only when it holds rows.
		/// </summary>
		private DataTable DataTableObjectTicket;
		/// <summary>
		/// Read by ApplyPermissions, PopulateControls, SearchCustomerMessage and ControlsVisible to
		/// switch between the India and non-India behaviour.
		/// </summary>
		private bool isCultureINDIA;
		//*******************************Variables & Constants Section End *****************************************//
		#endregion
		public static bool isDisableRightClickCustomer = true;

		#region Constructor
		/// <summary>
		/// Builds the controls, applies styles and permissions, and arranges to detach from the
		/// static search event when the form is disposed.
		/// </summary>
		public ViewCustomers()
		{
			InitializeComponent();
			// Runs after InitializeComponent because it calls CustomerGrid.ApplyStyles, which
			// needs the grid to exist.
			ApplyControlStyles();
			// Must be set before ApplyPermissions, which passes this flag when deciding the online
			// search button's visibility and enabled state.
			isCultureINDIA = ApplicationSettingBO.isIndia;
			ApplyPermissions();
			// LocalSearchCompleted is a static event, so a handler left attached would keep the
			// disposed form reachable and still be called on later searches from other screens.
			Disposed += delegate { CustomerBO.LocalSearchCompleted -= new CustomerBO.LocalSearchCompletedDelegate(ShowCustomerResult); };
		}
		#endregion	

		#region Events

		#region Load
		private void ViewCustomers_Load(object sender, EventArgs e)
		{
			// Turns off column auto-generation and maps columns to data fields; it has to run
			// before PopulateControls sets DataSource, or the grid would generate its own columns
			// from the table.
			BrindGridColumns();
			// The handler is attached once here; the dropdown items it reacts to are rebuilt each
			// time the menu opens.
			assignTerminalMenuItem.DropDownItemClicked += new ToolStripItemClickedEventHandler(TerminalDropDownItemClicked);
			// Moves the find panel, list panel and help panel into the split containers, so it
			// must run before PopulateControls sizes the grid against panelRegisteredCustList.
			FillColapsibleControl(sender);
			PopulateControls();
			if (CustomerGrid.Rows.Count > 0)
			{
				// Reads SelectedRows[0] and assumes binding left a row selected. Users to register
				// keep the button state set elsewhere.
				if (StringUtils.StringToInteger(CustomerGrid.SelectedRows[0].Cells["CustomerTypeId"].Value.ToString()) != (int)CustomerBO.CustomerType.RegisterUser)
				{
					BuyPackageButton.Enabled = CommonClass.SetUserPermission((int)CommonClass.Permission.ConverttoMember);
				}
				EditButton.Focus();
			}
			SetControlsColor();
			CustomerGridHeight();// No scroll bar is displayed
            // Runs last, so the online search button is hidden at start even if PopulateControls
            // made it visible.
            ControlsVisible();
		}
		#endregion

		private void SetControlsColor()
		{
			HelpInnerPanel.BackColor = ColorManager.QuiickHelpHeaderPane();
			HelpPanel.BackColor = ColorManager.QuickHelpMiddlePanel();
			ViewCustomerLabel.BackColor = ColorManager.HeaderBackColor();
			ViewCustomerLabel.ForeColor = ColorManager.HeaderForeColor();
        }
		#region Find Customer Design Events

		private void SearchTextBox_GotFocus(object sender, EventArgs e)
		{
			// Any search box gaining focus makes Enter trigger FindButton instead of the edit
			// action set by the grid.
			AcceptButton = FindButton;			
		}

		#endregion

		#region Registered Customer List Design Events

		/// <summary>
		/// Recomputes button states for the newly selected row. Edit and Delete follow permissions.
		/// BuyPackage text and ViewPackageDetails depend on the row's CustomerTypeId, but only when
		/// the user has the ConverttoMember permission. With an empty grid nothing changes.
		/// </summary>
		private void CustomerGrid_CurrentCellSelectionChange(object sender, EventArgs e)
		{
			if (CustomerGrid.Rows.Count > 0)
			{
				EditButton.Enabled = CommonClass.SetUserPermission((int)CommonClass.Permission.Edit);
				DeleteButton.Enabled = CommonClass.SetUserPermission((int)CommonClass.Permission.DeleteCustomer);
				if (CommonClass.SetUserPermission((int)CommonClass.Permission.ConverttoMember))
				{
					BuyPackageButton.Enabled = true;
				    
					// A type id matching none of the three cases leaves BuyPackageButton's text
					// and ViewPackageDetailsButton as they were for the previous row.
					switch (StringUtils.StringToInteger(CustomerGrid.GetSelectedColumnValue("CustomerTypeId")))
					{
							case (int)CCMBusiness.CustomerBO.CustomerType.NonMember:
							BuyPackageButton.Text = ApplicationSettings.GetResourceString("BuyPackageButton");
							ViewPackageDetailsButton.Enabled = false;
							break;
						case (int)CCMBusiness.CustomerBO.CustomerType.Member:
							BuyPackageButton.Text = ApplicationSettings.GetResourceString("RenewPrePaidRatePlanButton");
							ViewPackageDetailsButton.Enabled = true;
							break;
						case (int)CCMBusiness.CustomerBO.CustomerType.RegisterUser:
							BuyPackageButton.Text = ApplicationSettings.GetResourceString("BuyPackageButtonRegisterUser");
							ViewPackageDetailsButton.Enabled = false;
							break;
					}
				}
				ViewFullDetailsButton.Enabled = true;
				//  EXN-372: 17-Feb-2014
				if (NameTextBox.Focused || MobileTextBox.Focused || LoginIDTextBox.Focused)
				{
                    // A search box still holding focus keeps Enter bound to Find; otherwise Enter
                    // edits the selected customer.
                    AcceptButton = FindButton;
				}
				else
				{
                    AcceptButton = EditButton;
				} // *** EXN-372/2 ***
			}
		}

		/// <summary>
		/// Enter opens the edit form and Delete starts deletion, each only when its button is
		/// enabled and the permission is still granted.
		/// </summary>
		private void CustomerGrid_KeyDown(object sender, KeyEventArgs e)
		{
			//03Feb2014 EXN-143
			if (EditButton.Enabled && e.KeyCode == Keys.Return && CommonClass.SetUserPermission((int)CommonClass.Permission.Edit))
			{
				EditButton_Click(sender, e);
				// Suppressing the key stops the grid's own Enter handling from moving the
				// selection to the next row after the edit form closes.
				e.SuppressKeyPress = true;
			}
			if (e.KeyCode == Keys.Delete && DeleteButton.Enabled && CommonClass.SetUserPermission((int)CommonClass.Permission.DeleteCustomer))
			{
				DeleteButton_Click(sender, e);
			}
		}

		private void CustomerGrid_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
		{
            
			// Row index -1 is the header row, so double-clicking a header to sort never opens the
			// edit form.
			if (e.RowIndex == -1 || !EditButton.Enabled) return;
			//Open Link
			if (CommonClass.SetUserPermission((int)CommonClass.Permission.Edit))
			{
				EditButton_Click(new Object(), new EventArgs());
			}
		}


		private void CustomerGrid_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
		{
			// Runs after every rebind. Rows whose IsBlockCustomer value reads as true get the
			// blocked icon, all others get the blank bitmap, and one instance of each bitmap is
			// shared by all rows of that binding.
			Bitmap bmp = new Bitmap((Image)ZalrodexConstants.GetResourceBitmap("BlockedCustomer"));
			// A 1×1 blank bitmap is used instead of null, so unblocked rows show an empty cell
			// rather than the image column's default image for null values.
			Bitmap BitmpBlank = new Bitmap(1, 1);
            foreach (DataGridViewRow row in CustomerGrid.Rows)
            {
				DataGridViewImageCell ImageCell = (DataGridViewImageCell)row.Cells[Column_UserIdentity];
                if (StringUtils.ObjectToBool(row.Cells[Column_IsBlockCustomer].Value))
                {
                  ImageCell.Value = bmp;
                }
                else
                {
                  ImageCell.Value = BitmpBlank;
                }
            }
			// The shown columns size to their cells again for the rows now bound.
			CustomerGrid.AutoResizeColumns();
			// Mono scrolls by the widths of all columns in index order, hidden ones too, and draws from there in display
			// order: hidden columns go last and take no width, or the shown ones do not move for the first hidden widths.
			foreach (DataGridViewColumn column in CustomerGrid.Columns) if (!column.Visible) { column.DisplayIndex = CustomerGrid.Columns.Count - 1; column.Width = column.MinimumWidth; }
		}

		private void CustomerGrid_Resize(object sender, EventArgs e)
		{
			// Resizes the grid first, because the two panels below are positioned from the grid's
			// new height.
			CustomerGridHeight();

			// The summary panel sits directly under the grid at x = 6; for example, a grid at y 30
			// with height 400 puts it at y 430.
			panelDetails.Location = new Point(6, CustomerGrid.Location.Y + CustomerGrid.Height);

			// Only a culture whose Name is exactly "ar" (in any case) right-aligns the button
			// panel with the grid's right edge. A name such as "ar-SA" takes the left-aligned
			// branch.
			if (ZalrodexConstants.culture.Name.ToLower() == "ar".ToLower())
			{
				panel1.Location = new Point(CustomerGrid.Width - panel1.Width, panelDetails.Location.Y + panelDetails.Height + 2);
			}
			else
			{
				// The button panel sits 2 pixels below the summary panel; with the panel at y 430
				// and height 40 it lands at y 472.
				panel1.Location = new Point(6, panelDetails.Location.Y + panelDetails.Height + 2);
			}

		}


		/// <summary>
		/// Synchronous full reload: fetches every customer with GetCustomerList and binds the
		/// result, unlike the asynchronous path through LocalSearchCustomersAsyn.
		/// </summary>
		public void PopulateControls()
		{
			DataTable DataTableObject = null;
			// Cleared first so an empty full list does not show the no-records search message.
			isFindLocalButtonClick = false;
			CProcessingStatus ProcessingStatusObject = CustomerBO.GetCustomerList(ref DataTableObject);
			PopulateControls(ProcessingStatusObject, DataTableObject);
		}

		/// <summary>
		/// Clears all three search boxes before reloading, so the list shows every customer again.
		/// </summary>
		public void RefreshControls()
		{
			LoginIDTextBox.Text = string.Empty;
			NameTextBox.Text = string.Empty;
			MobileTextBox.Text = string.Empty;
			isFindLocalButtonClick = false;
			PopulateControls();
		}

		/// <summary>
		/// Binds a result table and updates the counts. It is reached both from the synchronous
		/// reload and, through DoUIChanges, from the asynchronous search callback, so it must run
		/// on the UI thread.
		/// </summary>
		public void PopulateControls(CProcessingStatus xiProcessingStatusObject, DataTable xiDataTableObject)
		{
			if (xiProcessingStatusObject.ProcessingStatus == CProcessingStatus.Status.Successfull && xiDataTableObject != null)
			{
				// Sorting the table's DefaultView makes the grid show rows by customer name,
				// ascending.
				xiDataTableObject.DefaultView.Sort = "[" + xiDataTableObject.Columns[Column_CustomerName] + "] asc";
				CustomerGrid.DataSource = xiDataTableObject;
				// Builds the aggregate text "Count(CustomerID)" that the three Compute calls below
				// share.
				string exp = string.Format("{0}{1}{2}", "Count(", Column_CustomerID, ")");
				// Each Compute counts rows with one type id; a type with no rows gives 0. For
				// example, 5 rows of type 1, 3 of type 2 and 2 of type 3 put 5, 3 and 2 in the
				// labels and 10 in the total.
				int countCustomer = StringUtils.ObjectToInteger(xiDataTableObject.Compute(exp, string.Format("{0} = {1}", "CustomerTypeId", 1)));//EXN863 Update lable in bottom 
				int countRegMember = StringUtils.ObjectToInteger(xiDataTableObject.Compute(exp, string.Format("{0} = {1}", "CustomerTypeId", 2)));
                //Open Link
                int countRegUser = StringUtils.ObjectToInteger(xiDataTableObject.Compute(exp, string.Format("{0} = {1}", "CustomerTypeId", 3)));
                //End
                lableUserCount.Text = countRegUser.ToString();//Link
                labelRegCustomerCount.Text = countCustomer.ToString();
				labelRegMemberCount.Text = countRegMember.ToString();
				// Rows whose CustomerTypeId is outside 1 to 3 are bound to the grid but not
				// included in this total.
				labelRegTotalCustomer.Text = (countCustomer + countRegMember + countRegUser).ToString();
                // The online search button becomes visible only after a local Find that returned
                // rows, and only when the India culture flag is set.
                bool HideButton = isFindLocalButtonClick && xiDataTableObject.Rows.Count > 0 && isCultureINDIA;
				SearchOnlineDataBaseButton.Visible =   HideButton;//Exn-346: display the bottom Lable
			}
			else
			{
				// A failed status or a null table binds an empty table, so the grid shows no rows;
				// the counts keep their previous values.
				CustomerGrid.DataSource = new System.Data.DataTable();
			}
			// An empty result disables the row actions. If the result came from a local Find, the
			// user is also told nothing matched. A null table skips this.
			if (xiDataTableObject != null && xiDataTableObject.Rows.Count == 0)
			{
				DisableButtons();
				if (isFindLocalButtonClick)
				{
					SearchCustomerMessage();
				}
			}
			CustomerGridHeight();
		}


		private void BrindGridColumns()
		{
			// With auto-generation off, only the designer's columns appear, and each takes its
			// value from the data field named below.
			CustomerGrid.AutoGenerateColumns = false;
			CustomerGrid.Columns[Column_CustomerID].DataPropertyName = "CustomerId";
			CustomerGrid.Columns[Column_CustomerName].DataPropertyName = "CustomerName";
			// Several grid columns read differently named fields: LoginID reads UserId,
			// RegistrationDate reads SubmitDt and Mobile reads Phone.
			CustomerGrid.Columns[Column_LoginId].DataPropertyName = "UserId";
			CustomerGrid.Columns["CustomerTypeId"].DataPropertyName = "CustomerTypeId";
			CustomerGrid.Columns["CustomerType"].DataPropertyName = "CustomerType";
			CustomerGrid.Columns[Column_RegistrationDate].DataPropertyName = "SubmitDt";
			CustomerGrid.Columns[Column_Mobile].DataPropertyName = "Phone";
			CustomerGrid.Columns[Column_IsBlockCustomer].DataPropertyName = Column_IsBlockCustomer;
			CustomerGrid.Columns["CreditAmount"].DataPropertyName = "CreditAmount";
			// CreditAmount is shown with the application-wide number format rather than a format
			// set in the designer.
			CustomerGrid.Columns["CreditAmount"].DefaultCellStyle.Format = ZalrodexConstants.NumberFormat;
		}

		#endregion

		#region Right Click Events

		/// <summary>
		/// Opens the context menu for any non-left mouse button released on a data row, then sets
		/// each item's enabled state and text for that row's type and the user's permissions.
		/// </summary>
		private void CustomerGrid_CellMouseUp(object sender, DataGridViewCellMouseEventArgs e)
		{
			// Left clicks and header clicks fall through to the grid's normal selection and
			// sorting.
			if (e.Button == MouseButtons.Left || e.RowIndex == -1)
			{
				return;
			}
			if (e.RowIndex >= 0)
			{
				// Selecting the row under the pointer first makes every later SelectedRows[0]
				// lookup refer to the row that was right-clicked.
				CustomerGrid.Rows[e.RowIndex].Selected = true;
				// The menu is attached only while it is shown and detached at the end, so the grid
				// never opens it by itself, for example on empty space below the rows.
				CustomerGrid.ContextMenuStrip = RightClickMenu;
				CustomerGrid.ContextMenuStrip.Show(CustomerGrid, CustomerGrid.PointToClient(Cursor.Position));
				//*****EXN863/1******//
				EditCustomerMenuItem.Enabled = CommonClass.SetUserPermission((int)CommonClass.Permission.Edit);
				DeleteCustomerMenuItem.Enabled = CommonClass.SetUserPermission((int)CommonClass.Permission.DeleteCustomer);

                // Refreshes the assigned-ticket table that MenuItemsTextEnable checks below.
                EnableDisableTicketMenu();
				
                if (CommonClass.SetUserPermission((int)CommonClass.Permission.ConverttoMember))
				{
					convertToMemberMenuItem.Enabled = true;
				    // Member rows get renew text and can view package and membership details.
				    // Non-member rows get convert and buy text. Users to register get the
				    // register-user item.
				    switch (StringUtils.StringToInteger(CustomerGrid.SelectedRows[0].Cells["CustomerTypeId"].Value.ToString()))
					{
						case (int)CCMBusiness.CustomerBO.CustomerType.NonMember:
                            MenuItemsTextEnable(ApplicationSettings.GetResourceString("convertToMemberMenuItem"),
                                                ApplicationSettings.GetResourceString("BuyPackageButton"),
                                                false, false, false, true);
                        break;
						case (int)CCMBusiness.CustomerBO.CustomerType.Member:
                            MenuItemsTextEnable(ApplicationSettings.GetResourceString("RenewPrePaidRatePlanButton"),
                                                ApplicationSettings.GetResourceString("RenewPrePaidRatePlanButton"),
                                                true, true, false, false);
                        break;
						case (int)CCMBusiness.CustomerBO.CustomerType.RegisterUser:
                            MenuItemsTextEnable(ApplicationSettings.GetResourceString("RenewPrePaidRatePlanButton"),
                                                ApplicationSettings.GetResourceString("BuyPackageButtonRegisterUser"),
                                                false, false, true, true);
						    // Users to register cannot be converted from the menu even though the
						    // permission allows conversion.
						    convertToMemberMenuItem.Enabled = false;
							break;
					}
				}
				//**************//
				if (!isDisableRightClickCustomer)
				{
					// When the static flag is false, every row action in the menu and the
					// view-package button are disabled, whatever the permissions.
					DisablemenuItems();
				}
				else
				{
					// The terminal item's state is decided from the clicked row's type and the
					// EnableRegisterLogin setting.
					int CustomerType = StringUtils.ObjectToInteger(CustomerGrid.Rows[e.RowIndex].Cells["CustomerTypeId"].Value);
					EnabelDisableTerminal(assignTerminalMenuItem, CustomerType);
				}
				CustomerGrid.ContextMenuStrip = null;
			}
		}
        /// <summary>
        /// Sets the convert item's text and the buy button's text together, so the button keeps the
        /// label BuyPackage later compares against. It also sets the enabled state of the
        /// view-package button, the membership item and the register-user item.
        /// </summary>
        private void MenuItemsTextEnable(string xiconvertToMember, string xiBuyPackage, bool IsViewPackage, bool IsViewMembership, bool IsRegisterUserMenu, bool IsAssignTicketMenu)
        {
            convertToMemberMenuItem.Text = xiconvertToMember;
            BuyPackageButton.Text = xiBuyPackage;
            ViewPackageDetailsButton.Enabled = IsViewPackage;
            viewMembershipDetailsMenuItem.Enabled = IsViewMembership;
            RegisterUserMenuItem.Enabled = IsRegisterUserMenu;
            // The assign-ticket item is only turned on when assigned tickets exist; with none, it
            // keeps whatever state EnableDisableTicketMenu left.
            if (IsAssignTicketMenu)
            {
                if (DataTableObjectTicket != null && DataTableObjectTicket.Rows.Count > 0)
                {
                    assignTicketMenuItem.Enabled = true;
                }
            }
            else
            {
                assignTicketMenuItem.Enabled = false;
            }
        }
		/// <summary>
		/// Turns off every row action in the menu, including the terminal and ticket items, plus
		/// the view-package button.
		/// </summary>
		private void DisablemenuItems()
		{
			EditCustomerMenuItem.Enabled = false;
			DeleteCustomerMenuItem.Enabled = false;
			ViewCustomerDetailsMenuItem.Enabled = false;
			convertToMemberMenuItem.Enabled = false;
			viewMembershipDetailsMenuItem.Enabled = false;
			assignTerminalMenuItem.Enabled = false;
            RegisterUserMenuItem.Enabled = false;//Open Link
			ViewPackageDetailsButton.Enabled = false;
            assignTicketMenuItem.Enabled = false;
		}


		private void EditButton_Click(object sender, EventArgs e)
		{
			// Writes code 49, the same code the edit menu item and the register-user path write
			// before opening the edit form.
			SystemMatrixBOObject.SystemMatrixWriter("49");
			ShowAddEditCustomerForm();
		}

		private void ViewFullDetailsButton_Click(object sender, EventArgs e)
		{
			ShowViewCustomerForm();
		}

		private void ViewPackageDetailsButton_Click(object sender, EventArgs e)
		{
			ShowViewPackageForm();
		}

		private void BuyPackageButton_Click(object sender, EventArgs e)
		{
			// Passes the button's own text, which the selection handlers set per customer type, so
			// BuyPackage can tell renew from buy.
			BuyPackage(sender, e, BuyPackageButton.Text);
		}

		private void DeleteButton_Click(object sender, EventArgs e)
		{
			DeleteCustomer();
		}
		
		private void FindButton_Click	(object sender, EventArgs e)
		{
			SystemMatrixBOObject.SystemMatrixWriter("47");
			// DoSearchValidation returns true when validation failed and a message was already
			// shown, so true means stop.
			bool isSearchValidation = DoSearchValidation();
			if (isSearchValidation)
			{
				return;
			}
			CustomerEntity CustomerEntityObject = new CustomerEntity();
            // The login box text is matched against both UserId and Email with Contains, so one
            // entry finds a customer by either value.
            CustomerEntityObject.SearchItemCollection.AddToSearchItem("tCustomerLogin", "UserId", SearchItemExpression.Contains, LoginIDTextBox.Text);
            CustomerEntityObject.SearchItemCollection.AddToSearchItem("tCustomer", "Email", SearchItemExpression.Contains, LoginIDTextBox.Text);
            // Only the name is trimmed; login and mobile text are passed as typed, and the mobile
            // number must match the end of Phone.
            CustomerEntityObject.SearchItemCollection.AddToSearchItem("tCustomer", "CustomerName", SearchItemExpression.Like, NameTextBox.Text.Trim());
            CustomerEntityObject.SearchItemCollection.AddToSearchItem("tCustomer", "Phone", SearchItemExpression.EndsWith, MobileTextBox.Text);
			//**Exn643:Bug Solved Customer grid(Decimal)
			CustomerGrid.DataSource = null;
			//**Exn643
			isFindLocalButtonClick = true;
			ShowWaitImage();
			// Removing before adding keeps exactly one handler attached no matter how often Find
			// is clicked.
			CustomerBO.LocalSearchCompleted -= new CustomerBO.LocalSearchCompletedDelegate(ShowCustomerResult);
			CustomerBO.LocalSearchCompleted += new CustomerBO.LocalSearchCompletedDelegate(ShowCustomerResult);
			// The call returns at once; ShowCustomerResult receives the result, possibly on
			// another thread.
			CustomerBO.LocalSearchCustomersAsyn(CustomerEntityObject);
            ViewCustomerLabel.Text =ApplicationSettings.GetResourceString("ViewCustomerLabel");
		}

		/// <summary>
		/// Refreshes the form with all the list of Registered Customers

		/// </summary>
		public void ShowAllCustomersButton_Click(object sender, EventArgs e)
		{
			SystemMatrixBOObject.SystemMatrixWriter("48");
			ShowAllCustomers();
			this.Cursor = Cursors.Default;
		}
		/// <summary>
		/// Searches Customer in OnlineServer
		/// </summary>
		private void SearchOnlineDataBaseButton_Click(object sender, EventArgs e)
		{
			// Clears the local-find flag first, so a reload after the dialog never shows the
			// no-records message.
			SystemMatrixBOObject.SystemMatrixWriter("46");
			isFindLocalButtonClick = false;
			bool isSearchValidation = DoSearchValidation();
			if (isSearchValidation)
			{
				return;
			}
			// A search by mobile number alone is refused and focus moves to the name box, which
			// must also be filled.
			if(LoginIDTextBox.Text.Trim().Length == 0 && NameTextBox.Text.Trim().Length == 0 && MobileTextBox.Text.Trim().Length > 0)
			{
                DisplayMessage(ApplicationSettings.GetResourceString("AddEditCustomerName"), NameTextBox);
				return;
			}
			SearchCustomerOnline SearchCustomerOnlineFormObject = new SearchCustomerOnline();
			SearchCustomerOnlineFormObject.UserLoginID = LoginIDTextBox.Text.Trim();
            
			// With a login id, only that id is sent to the online dialog; name and contact are
			// sent only when the login box is empty.
			if (LoginIDTextBox.Text.Trim().Length == 0)
			{
				SearchCustomerOnlineFormObject.ContactNo = MobileTextBox.Text.Trim();
				SearchCustomerOnlineFormObject.CustName = NameTextBox.Text.Trim();
			}
			//Exn643: 11-Sep-2014: To clear Image folder after search from CCM
			SearchCustomerOnlineFormObject.ShowDialog();

			// Runs after the modal dialog closes, whether it was cancelled or not, so downloaded
			// photos never stay behind.
			DeleteOnlineCustomerPhotoFolder();  //EXn 184 02Jun2014;
			//***********

			if (!SearchCustomerOnlineFormObject.CancelButtonClicked)
			{

				PopulateControls();
			}
			else
			{
				// A cancelled online search hides the button until the next local Find that
				// returns rows shows it again.
				SearchOnlineDataBaseButton.Visible = false;
			}
			// Reselects the customer the dialog reports; int.MinValue makes SelectRow do nothing.
			SelectRow(SearchCustomerOnlineFormObject.searchedCustomerId);
		}

		void SearchCompleted(CProcessingStatus xiSearchStatus, DataTable xiDataTableObject)
		{
			if (xiSearchStatus.ProcessingStatus == CProcessingStatus.Status.Successfull)
			{
				DoUIChanges(xiSearchStatus, xiDataTableObject);
			}
		}
		#endregion

		#region Show_Hide Controls

		/// <summary>
		/// Centres the animated wait image over the grid and disables the row actions while a
		/// search runs.
		/// </summary>
		private void ShowWaitImage()
		{
			if (WaitPictureBox.InvokeRequired)
			{
				// Re-queues itself on the UI thread when called from another thread, because
				// controls may only be touched there.
				BeginInvoke(new MethodInvoker(ShowWaitImage));
			}
			else
			{
				Cursor = Cursors.WaitCursor;
				WaitPictureBox.BringToFront();
				int sWidth, sHeight;
				sWidth = CustomerGrid.Size.Width;
				sHeight = CustomerGrid.Size.Height;

				// x = half the grid width − half the image width − 5, and y = half the grid height
				// + image height + 20. For a 600×400 grid and a 32×32 image that gives (279, 252).
				WaitPictureBox.Location = new Point((sWidth / 2) - (WaitPictureBox.Size.Width / 2) - 5, (sHeight / 2) + WaitPictureBox.Size.Height + 20);
				WaitPictureBox.Visible = true;
				// Buttons stay disabled until a selection change in the rebound grid enables them
				// again.
				DisableButtons();
			}
		}

		private void HideWaitImage()
		{
			// The search callback can run on a worker thread, so hiding is posted to the UI thread
			// the same way.
			if (InvokeRequired)
			{
				BeginInvoke(new MethodInvoker(HideWaitImage));
			}
			else
			{
				Cursor = Cursors.Default;
				WaitPictureBox.Visible = false;
			}
		}

		/// <summary>
		/// Moves a search result onto the UI thread before binding; BeginInvoke returns without
		/// waiting for the binding.
		/// </summary>
		private void DoUIChanges(CProcessingStatus xiSearchStatus, DataTable xiDataTableObject)
		{
			if (InvokeRequired)
			{
				// LocalUIChangesDelegate matches this method's signature so both arguments can be
				// passed through BeginInvoke.
				BeginInvoke(new LocalUIChangesDelegate(DoUIChanges), xiSearchStatus, xiDataTableObject);
			}
			else
			{
				PopulateControls(xiSearchStatus, xiDataTableObject);
			}
		}

		#endregion

		#region Context Menu Events

		private void EditCustomerMenuItem_Click(object sender, EventArgs e)
		{
			if (CustomerGrid.SelectedRows.Count > 0)
			{
				SystemMatrixBOObject.SystemMatrixWriter("49");
				ShowAddEditCustomerForm();
			}
		}

		private void ViewCustomerDetailsMenuItem_Click(object sender, EventArgs e)
		{
			ShowViewCustomerForm();
		}

		private void DeleteCustomerMenuItem_Click(object sender, EventArgs e)
		{
			DeleteCustomer();
		}

		private void convertToMemberMenuItem_Click(object sender, EventArgs e)
		{
			// Passing null as sender tells BuyPackage the call came from the menu, so a user to
			// register is not redirected to the edit form.
			BuyPackage(null, null, convertToMemberMenuItem.Text);
		}
		//Open Link
		private void RegisterUserMenuItem_Click(object sender, EventArgs e)
		{
			// Writes code 316 even when no row is selected; the edit form opens only with a
			// selection.
			SystemMatrixBOObject.SystemMatrixWriter("316");
			if (CustomerGrid.SelectedRows.Count > 0)
			{
				SystemMatrixBOObject.SystemMatrixWriter("49");
				// Forces the edit form's customer type to RegisteredUser instead of reading
				// CustomerTypeId from the row.
				ShowAddEditCustomerForm(CustomerBO.CustomerType.RegisteredUser);
			}
		}
		//End
		private void assignTicketMenuItem_Click(object sender, EventArgs e)
		{
			// Returns 0-or-empty handling to StringToInteger when no row is selected; the later
			// check CustomerId > 0 skips the dialog in that case.
			int CustomerId = StringUtils.StringToInteger(GetSelectedColumnValue("CustomerId"));
            bool isBlockCustomer = StringUtils.ObjectToBool(CustomerGrid.SelectedRows[0].Cells[Column_IsBlockCustomer].Value.ToString());
            if(isBlockCustomer)
            {
                BlockCustomerMessage("ML_AssignTicket");
                return;
            }
			if (CustomerId > 0)
			{
				// Looks for an unfinished ticket of this customer. For customer 42 it reads
				// "CustomerID=42 AND Status IN (active, ready) AND tTicketDetail.ConsumedMinutes<
				// tMTicketPlan.GrantedMinutes", with the two enum values in place of the words.
				string condition = string.Format("{0}={1} AND {2} IN ({3},{4}) AND {5}.{6}< {7}.{8}",
												 Column_CustomerID, CustomerId,
												 "Status",
												 (int)TicketDetailEntity.TicketStatus.TicketActive,
												 (int)TicketDetailEntity.TicketStatus.TicketReady,
												 "tTicketDetail", "ConsumedMinutes", "tMTicketPlan", "GrantedMinutes");
				TicketDetailEntity xiTicketDetail = null;

				xiTicketDetail = TicketBO.GetTicketDetail(condition);
				if (xiTicketDetail != null)
				{
					ZalrodexConstants.ShowMessageBox(ApplicationSettings.GetResourceString("MSG_AlreadyTicketAssigned"),ApplicationSettings.GetResourceString("ML_AssignTicket"),MessageBoxButtons.OK, MessageBoxIcon.Information);
					return;
				}
                // A customer with an active session cannot be given a ticket, even without an
                // unfinished ticket.
                if (TempSessionBO.isSessionActive(CustomerId))
                {
                    ZalrodexConstants.ShowMessageBox(ApplicationSettings.GetResourceString("TicketAssignWhileSession"),ApplicationSettings.GetResourceString("ML_AssignTicket"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
				SystemMatrixBOObject.SystemMatrixWriter("342");
				AssignTicket AssignTicketObj = new AssignTicket();
				AssignTicketObj.CustomerId = CustomerId;
				// The AssignTicket dialog is modal; the list is not reloaded afterwards.
				AssignTicketObj.ShowDialog();
			}

		}
		private void viewMembershipDetailsMenuItem_Click(object sender, EventArgs e)
		{
			ShowViewPackageForm();
		}

		/// <summary>
		/// Sends the selected customer's login to the terminal whose name was clicked, after
		/// checking that the customer is not blocked and has no active session.
		/// </summary>
		private void TerminalDropDownItemClicked(object sender, ToolStripItemClickedEventArgs e)
		{
			string terminalId = string.Empty;
			int customertype = int.MinValue;
			int customerID = int.MinValue;
			string customerLoginId = string.Empty;
			string customername = string.Empty;
			string version = string.Empty;
			string errMsg = null;
			// The dropdown item's text is the terminal name, which also serves as the key for the
			// version lookup.
			terminalId = e.ClickedItem.Text;
            if (CustomerGrid == null && CustomerGrid.Rows.Count == 0)
			{
				return;
			}
			customertype = StringUtils.StringToInteger(CustomerGrid.SelectedRows[0].Cells["CustomerTypeId"].Value.ToString());
            bool isBlockCustomer = StringUtils.ObjectToBool(CustomerGrid.SelectedRows[0].Cells[Column_IsBlockCustomer].Value.ToString());
			customerLoginId = StringUtils.objectToString(CustomerGrid.SelectedRows[0].Cells[Column_LoginId].Value.ToString());
			customername = StringUtils.objectToString(CustomerGrid.SelectedRows[0].Cells[Column_CustomerName].Value.ToString());
			customerID = StringUtils.StringToInteger(CustomerGrid.SelectedRows[0].Cells["CustomerId"].Value.ToString());
			// Looks the terminal up again among enabled terminals; a terminal disabled since the
			// menu opened yields an empty version.
			version = GetTerminalVersion(terminalId);	//Gets the terminal version of the selected "terminalId" when we  select terminal against customer
			// Code 272 is written before the blocked check, so it is recorded even when the
			// assignment is refused.
			SystemMatrixBOObject.SystemMatrixWriter("272");
            if(isBlockCustomer)
            {
                BlockCustomerMessage("ML_AssignTerminal");
                return;
            }
			if (customertype != int.MinValue && terminalId != string.Empty && customerID > 0)
			{
				string condition = string.Format("{0} = {1}", "CustomerId", customerID);
				// The message is sent only when no session rows exist for this customer id;
				// otherwise the user is told the customer is already logged in.
				if (TempSessionBO.getCount(condition) == 0)
				{
					bool isMessageSent = CustomerLoginBO.SendAssignTerminalMessageToClient(customerID, customername, customerLoginId, customertype, terminalId, version, out errMsg);
					// An error text from the send takes precedence over the returned flag; a
					// successful send shows no message.
					if (errMsg != null && errMsg.Length > 0)
					{
						// The menu is hidden before each message box so it does not stay open
						// behind the dialog.
						RightClickMenu.Visible = false;
						ZalrodexConstants.ShowMessageBox(errMsg,ApplicationSettings.GetResourceString("ML_AssignTerminal"), MessageBoxButtons.OK, MessageBoxIcon.Information);
						return;
					}
					if (!isMessageSent)
					{
						RightClickMenu.Visible = false;
						ZalrodexConstants.ShowMessageBox(ApplicationSettings.GetResourceString("CustomerLoginNotSent"),ApplicationSettings.GetResourceString("ML_AssignTerminal"), MessageBoxButtons.OK, MessageBoxIcon.Information);
						return;
					}
				}
				else
				{
					RightClickMenu.Visible = false;
					ZalrodexConstants.ShowMessageBox(ApplicationSettings.GetResourceString("MSG_AlredayLoginUser"), ApplicationSettings.GetResourceString("ML_AssignTerminal"), MessageBoxButtons.OK, MessageBoxIcon.Information);
				}
			}
		}

		private void RightClickMenu_Opening(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// The terminal list is rebuilt on every opening, so newly enabled or disabled
			// terminals show up without reopening the form.
			BindTerminalAssignContextMenu();
		}

        #endregion

		#endregion
		
		#region Methods
		/// <summary>
		/// Sets the initial enabled state of the buttons from the user's permissions; later
		/// selection and binding events can change it again.
		/// </summary>
		private void ApplyPermissions()
		{
			EditButton.Enabled = CommonClass.SetUserPermission((int)CommonClass.Permission.Edit);
			DeleteButton.Enabled = CommonClass.SetUserPermission((int)CommonClass.Permission.DeleteCustomer);
			FindButton.Enabled = CommonClass.SetUserPermission((int)CommonClass.Permission.Search);
			SearchOnlineDataBaseButton.Visible = CommonClass.SetUserPermission((int)CommonClass.Permission.Search, isCultureINDIA);
			SearchOnlineDataBaseButton.Enabled = CommonClass.SetUserPermission((int)CommonClass.Permission.Search, isCultureINDIA);
		}

		/// <summary>
		/// Applies Controls Styles like - double buffering
		/// </summary>
		private void ApplyControlStyles()
		{
			// Double buffering with all painting in WM_PAINT reduces flicker while the grid and
			// panels redraw.
			SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer, true);
			UpdateStyles();
			CustomerGrid.ApplyStyles();
		}

		/// <summary>
		/// Builds the no-records message with the search terms filled in. In India mode it offers
		/// to search the online database, defaulting to No.
		/// </summary>
		private void SearchCustomerMessage()
		{
			string Message =string.Empty;
			if (isCultureINDIA)
			{
				Message = ApplicationSettings.GetResourceString("NoRecordsFoundInLocal");
			}
			else
			{
				Message = ApplicationSettings.GetResourceString("NoRecordsFoundForOthers");
			}

			// Each placeholder becomes the trimmed box text, or "-" when that box is empty. For
			// example, only the name "Ravi" gives "-", "Ravi" and "-".
			Message = Message.Replace(login, LoginIDTextBox.Text.Trim() == string.Empty ? "-" : LoginIDTextBox.Text.Trim());
			Message = Message.Replace(name, NameTextBox.Text.Trim() == string.Empty ? "-" : NameTextBox.Text.Trim());
			Message = Message.Replace(contact, MobileTextBox.Text.Trim() == string.Empty ? "-" : MobileTextBox.Text.Trim());
            
			if (isCultureINDIA)
			{
				//Search in Online Database
				DialogResult SearchOnlineDataBaseDialogResult = ZalrodexConstants.ShowMessageBox(Message,ApplicationSettings.GetResourceString("ViewCustomer"), MessageBoxButtons.YesNo, MessageBoxIcon.Information, MessageBoxDefaultButton.Button2);

				// Yes writes code 103 and runs the same path as the online search button,
				// including its own validation.
				if (SearchOnlineDataBaseDialogResult == DialogResult.Yes)
				{
					SystemMatrixBOObject.SystemMatrixWriter("103");
					SearchOnlineDataBaseButton_Click(new Object(), new EventArgs());
				}
			}
			else
			{
                ZalrodexConstants.ShowMessageBox(Message,ApplicationSettings.GetResourceString("ViewCustomer"), MessageBoxButtons.OK, MessageBoxIcon.Information);
			}
		}

		/// <summary>
		/// Disables the row actions used by the buttons, including the membership menu item;
		/// selecting a row enables the permitted ones again.
		/// </summary>
		private void DisableButtons()
		{
			EditButton.Enabled = false;
			DeleteButton.Enabled = false;
			ViewPackageDetailsButton.Enabled = false;
			viewMembershipDetailsMenuItem.Enabled = false;
			BuyPackageButton.Enabled = false;
			ViewFullDetailsButton.Enabled = false;
		}

		/// <summary>
		/// To fetch all Customers from database and populate them into Grid
		/// </summary>
		public void ShowAllCustomers()
		{
			try
			{
				// Cleared so an empty full list does not trigger the no-records search message.
				isFindLocalButtonClick = false;
                if (CustomerGrid.Rows.Count > 0)
                {
                    CustomerGrid.DataSource = null;
                }
				LoginIDTextBox.Text = string.Empty;
				NameTextBox.Text = string.Empty;
				MobileTextBox.Text = string.Empty;
				CustomerEntity CustomerEntityObject = new CustomerEntity();// to fill all list hence enitity object blank.
				ShowWaitImage();
				// Removed then added again so the handler is attached exactly once.
				CustomerBO.LocalSearchCompleted -= new CustomerBO.LocalSearchCompletedDelegate(ShowCustomerResult);
				CustomerBO.LocalSearchCompleted += new CustomerBO.LocalSearchCompletedDelegate(ShowCustomerResult);
                CustomerBO.LocalSearchCustomersAsyn(CustomerEntityObject);
			}
			catch (Exception ee)
			{
                // Failures are logged through EWSBO and are not shown to the user; the wait image
                // may stay visible if the search never started.
                EWSBO.RealTimeSaveErrorAsync(ee.Message, System.Reflection.MethodInfo.GetCurrentMethod().Name, System.Reflection.MethodInfo.GetCurrentMethod().ReflectedType.Name);
			}
		}

		/// <summary>
		/// Used for highlights the Selected Row
		/// </summary>
		/// <param name="xiSelectedCustomerId"></param>
		public void SelectRow(int xiSelectedCustomerId)
		{
			// int.MinValue means no customer to select; an id not in the grid leaves the selection
			// unchanged.
			if (xiSelectedCustomerId != int.MinValue)
			{
				foreach (DataGridViewRow row in CustomerGrid.Rows)
				{
					if (StringUtils.ObjectToInteger(row.Cells["CustomerId"].Value) == xiSelectedCustomerId)
					{
						row.Selected = true;
						// Setting CurrentCell to column 1 of the matched row moves the current row
						// there and scrolls it into view.
						CustomerGrid.CurrentCell = CustomerGrid[1, row.Index];
						break;
					}
				}
			}
		}
		/// <summary>
		/// Deletes Files from an OnlineSearch for Customer Photos fetched from Online Database for Customer in Examine
		/// </summary>
        private void DeleteOnlineCustomerPhotoFolder()
        {
            try
            {
                if (Directory.Exists(CCMConstant.OnlineCustomerPhotoPath))
                {
                    DirectoryInfo di = new DirectoryInfo(CCMConstant.OnlineCustomerPhotoPath);
                    foreach (FileInfo file in di.GetFiles())
                    {
                        // Attributes are reset to Normal first, because deleting a read-only file
                        // fails.
                        file.Attributes = FileAttributes.Normal;
                        file.Delete();
                    }
                    // Deletes the folder itself after its files; any failure is logged and does
                    // not reach the user.
                    di.Delete(true);
                }
            }
            catch (Exception ee)
            {
                EWSBO.RealTimeSaveErrorAsync(ee, System.Reflection.MethodInfo.GetCurrentMethod().Name, System.Reflection.MethodInfo.GetCurrentMethod().ReflectedType.Name);
            }
        }


        /// <summary>
        /// Validation before Search Customer Functionality
        /// </summary>
        /// <returns></returns>
        private bool DoSearchValidation()
        {
            // Runs the checks in order: all boxes empty, then login, then name, then mobile. The
            // first failure shows its own message and returns true; true means the search must
            // stop.
            bool isMatch = false;

            // All three boxes empty or blank is refused, with focus on the login box.
            if (UtilityClass.isNullOrEmpty(LoginIDTextBox.Text, true) && UtilityClass.isNullOrEmpty(NameTextBox.Text, true) && UtilityClass.isNullOrEmpty(MobileTextBox.Text, true))
            {
                DisplayMessage(ApplicationSettings.GetResourceString("SearchCustomer"), LoginIDTextBox);
                return true;
            }
            isMatch = ValidateLoginId();
            if (!isMatch)
            {
                isMatch = ValidateCustomerName();
                if (!isMatch)
                {
                    isMatch = ValidateMobile();
                }
            }
            return isMatch;
        }

        private void DisplayMessage(string xiConstantKey, Control xiControlFocus)
        {
            ZalrodexConstants.ShowMessageBox(xiConstantKey, ApplicationSettings.GetResourceString("ViewCustomer"), MessageBoxButtons.OK, MessageBoxIcon.Information);
            // Focus moves to the offending box after the message box closes, so the user can
            // correct it at once.
            xiControlFocus.Focus();

        }
        private bool ValidateLoginId()
        {
            // A non-empty login id is refused when its trimmed text matches the pattern, that is,
            // when it contains any of < > | * & ? ; ' / % or inner whitespace. For example, "ab c"
            // is refused.
            if (!UtilityClass.isNullOrEmpty(LoginIDTextBox.Text, true) && UtilityClass.isMatch(LoginIDTextBox.Text.Trim(), "[<>|*&?;'\\/%\\s]"))
            {
                DisplayMessage(ApplicationSettings.GetResourceString("LoginIDInValid"), LoginIDTextBox);
                return true;
            }
            return false;
        }
        private bool ValidateCustomerName()
        {
            
            if (!UtilityClass.isNullOrEmpty(NameTextBox.Text, true))
            {
                Hashtable MessageHashTable = new Hashtable();
                // Every '3' character in the resource text becomes '4' before the text is shown.
                string xiMinLengthMessage = ApplicationSettings.GetResourceString("CustomerNameMinLength").Replace('3', '4');//13Feb2014 EXN972:To match FB
                MessageHashTable.Add(2, xiMinLengthMessage);
                MessageHashTable.Add(7, ApplicationSettings.GetResourceString("AddEditCustomerNameValidation"));

                // ValidateStringField returns an empty string when the name passes; otherwise it
                // returns the message chosen from the table.
                string message = UtilityClass.ValidateStringField(MessageHashTable, NameTextBox.Text.Trim(), 4, 0);
                if (message.Length > 0)
                {
                    DisplayMessage(message, NameTextBox);
                    return true;
                }
            }
            return false;
        }
        private bool ValidateMobile()
        {
            
            if (!UtilityClass.isNullOrEmpty(MobileTextBox.Text, true))
            {
                Hashtable MessageHashTable = new Hashtable();
                MessageHashTable.Add(2, ApplicationSettings.GetResourceString("ContactNumberSearchMinLength"));

                // The message used for the second rule depends on the India setting, read here
                // from ApplicationSettingBO rather than from isCultureINDIA.
                if (!ApplicationSettingBO.isIndia)
                {
                    MessageHashTable.Add(11, ApplicationSettings.GetResourceString("AddEditCustomerContactNumber"));
                }
                else
                {
                    MessageHashTable.Add(14, ApplicationSettings.GetResourceString("CustomerPhoneValidation"));
                }

                string message = UtilityClass.ValidateStringField(MessageHashTable, MobileTextBox.Text.Trim(), 4, 0);
                if (message.Length > 0)
                {
                    DisplayMessage(message, MobileTextBox);
                    return true;
                }
            }
            return false;
        }

		/// <summary>
		/// Callback for LocalSearchCompleted. A successful result is bound on the UI thread. A
		/// failed one leaves the grid as it was, empty after Find cleared it. In both cases the
		/// wait image is hidden.
		/// </summary>
		private void ShowCustomerResult(CProcessingStatus xiProcessingStatusObject, System.Data.DataTable xiDataTableObject)
		{
			if (xiProcessingStatusObject.ProcessingStatus == CProcessingStatus.Status.Successfull)
			{
				DoUIChanges(xiProcessingStatusObject, xiDataTableObject);
			}
			HideWaitImage();
		}
		#endregion

		#region QuickHelp

		/// <summary>
		/// this method used to fill the collpseble control help text
		/// </summary>
		/// <param name="sender"></param>
		public void FillColapsibleControl(object sender)
		{
			// Titles and texts are paired by position, so both arrays must keep the same order:
			// user types, add customer, register user, create members, find customer, import
			// customer.
			Control[] titleLabels = { QH_UserTypesTitle,QH_AddNewCustomerTitle, QH_HowtoRegisterUserTitle, QH_CreateMembersTitle,QH_FindCustomerTitle,QH_ImportCustomerTitle };

			Form form = new Form();
			// A collection owned by a new Form holds QH_UserTypesText. Adding a control to a
			// ControlCollection makes the owner its parent, so the label leaves HelpPanel here.
			Control.ControlCollection quickHelpTitleControlCollection = new Control.ControlCollection(form);
			quickHelpTitleControlCollection.AddRange(new Control[] { QH_UserTypesText });
			Control.ControlCollection[] quickHelpTextControlCollection = { quickHelpTitleControlCollection, QH_AddNewCustomerText.Controls, QH_HowtoRegisterUserText.Controls, QH_CreateMembersText.Controls, QH_FindCustomerText.Controls, QH_ImportCustomerText.Controls };
			expandCollapseSplitContUCOuter.CreateQuickHelpControl(HelpPanel, titleLabels, quickHelpTextControlCollection, 2);            
            expandCollapseSplitContUCOuter.Dock = DockStyle.Fill;
			// The outer split holds the inner split on one side and HelpPanel on the other; the
			// inner split holds the find panel above the customer list.
			expandCollapseSplitContUCOuter.AddControlsTopLeft(expandCollapseSplitContUCInner);
			expandCollapseSplitContUCInner.AddControlsTopLeft(panelFindCustomer);			
			expandCollapseSplitContUCOuter.AddControlsBottomRight(HelpPanel);
			expandCollapseSplitContUCInner.AddControlsBottomRight(panelRegisteredCustList);
			// Both calls receive the Load sender together with their page names; the page names
			// must match the ones set in InitializeComponent.
			expandCollapseSplitContUCOuter.SetQuickHelpMode(sender, PageNameOuter);
			expandCollapseSplitContUCInner.SetHorizontalQuickHelpStatus(sender, PageNameInner);		//for maintaining horizontal splitcontainer
		}
		#endregion

		#region Set DataGridView
		//XN-1152Set this For Resizing  grid
		private void CustomerGridHeight()
		{
			// Bases the grid height on the height of the screen the form is on. Screens under 900
			// pixels use 11 for the value passed as iPixSel, taller screens use 13.
			int iScreenHeight = Screen.GetBounds(this).Height;
			int iRowCountView = 20;
			int iPixSel = 1;
			if (iScreenHeight < 900)
			{
				iPixSel = 11;
			}
			else
			{
				iPixSel = 13;
			}
			// Space taken by everything besides the rows: header label + two button heights +
			// summary panel + 20. For example, 20 + 2×25 + 40 + 20 = 130.
			int iotherHheight = ViewCustomerLabel.Height + (EditButton.Height * 2) + panelDetails.Height + iRowCountView;
			CommonClass.setGridViewSize(panelRegisteredCustList.Height, CustomerGrid, iPixSel, iRowHight, iotherHheight);
		}
		#endregion
		
		private void BindTerminalAssignContextMenu()
		{
			// Only enabled terminals are listed; the table is also kept in dataTableObject.
			dataTableObject = ViewTerminals.GetTerminalList(TerminalBO.TerminalStatus.Enabled);	// loads only the enabled terminals
			// Clearing first stops items from piling up, since this runs on every menu opening.
			assignTerminalMenuItem.DropDownItems.Clear();
			if (dataTableObject != null && dataTableObject.Rows.Count > 0)
			{
				string TerminalName;
				foreach (DataRow dr in dataTableObject.Rows)
				{
					TerminalName = Convert.ToString(dr["TerminalName"]);
					// Each item is added with the terminal name as its text, which
					// TerminalDropDownItemClicked later uses as the terminal id.
					assignTerminalMenuItem.DropDownItems.Add(TerminalName);
				}
			}
		}

		private string GetTerminalVersion(string terminalName)
		{
			// Reloads the enabled terminals instead of reusing the table from menu opening, and
			// returns an empty string when the name is not found.
			dataTableObject = ViewTerminals.GetTerminalList(TerminalBO.TerminalStatus.Enabled);	// loads only the enabled terminals
			string version = string.Empty;
			if (dataTableObject != null && dataTableObject.Rows.Count > 0)
			{
                // Single quotes are doubled for the DataTable.Select filter, so "Bob's PC" becomes
                // 'Bob''s PC'. A null name becomes an empty match; with duplicate names the first
                // row's version wins.
                DataRow[] terminalRows = dataTableObject.Select(String.Format("{0} = '{1}'", "TerminalName", (terminalName ?? string.Empty).Replace("'", "''")));
                if (terminalRows != null && terminalRows.Length > 0)
				{
                    return version = Convert.ToString(terminalRows[0]["Version"]);
				}
			}
			return version;
		}

		public string GetSelectedColumnValue(string xiColumnName)
		{
			// Returns an empty string when nothing is selected; Convert.ToString also turns a null
			// or DBNull cell value into an empty string.
			string value =  string.Empty;
			if (CustomerGrid != null && CustomerGrid.SelectedRows.Count > 0)
			{
				value = Convert.ToString(CustomerGrid.SelectedRows[0].Cells[xiColumnName].Value);
			}
			return value;
		}
        private void EnableDisableTicketMenu()
        {
            // Without the AssignTicket permission nothing changes here, and DataTableObjectTicket
            // keeps its previous contents.
            if (CommonClass.SetUserPermission((int)CommonClass.Permission.AssignTicket))
            {
                DataTableObjectTicket = new DataTable();
                // Lists tickets in Assigned status; an empty result disables the assign-ticket
                // item.
                string condition = string.Format("{0} = {1}", "Status", (short)TicketDetailEntity.TicketStatus.Assigned);
                string[] columnNames = new string[] { "TicketDetailID", "GrantedMinutes", "Price" };
                TicketBO.SelectEntities(condition, out DataTableObjectTicket, columnNames);
                if (DataTableObjectTicket.Rows.Count == 0)
                {
                    assignTicketMenuItem.Enabled = false;
                }
            }
        }
        private void ControlsVisible()
        {
            panelDetails.Visible = true;
            // Hidden here unconditionally; PopulateControls shows it again only after a local Find
            // with results in India mode.
            SearchOnlineDataBaseButton.Visible = false;
            if(!isCultureINDIA)
            {
                // The import-customer help is shown only in India mode.
                QH_ImportCustomerTitle.Visible = false;
                QH_ImportCustomerText.Visible = false;            
            }
        }
        private void EnabelDisableTerminal(ToolStripMenuItem cntl, int CustomerType)//Open Link
        {
            // Users to register can always be assigned a terminal. Other types depend on the
            // EnableRegisterLogin setting.
            bool isRegisterTerminal2AppSetting = StringUtils.ObjectToBool(AdditionalSettingBO.GetAdditionalSettingValue("EnableRegisterLogin"));
            // Enabled first, then overridden by the setting for every type other than users to
            // register.
            cntl.Enabled = true;
            if (CustomerType != (int)CCMBusiness.CustomerBO.CustomerType.RegisterUser)
            {
                cntl.Enabled = isRegisterTerminal2AppSetting;
            }
        }
        /// <summary>
        /// Marks the given ticket Completed; only the Status column of the row with that
        /// TicketDetailID is written. The passed entity's Status is changed as well.
        /// </summary>
        private void UpdateTicketStatus(TicketDetailEntity TicketDetail)
        {
            int TicketDetailID = 0;
            TicketDetailID = TicketDetail.TicketDetailID;
            string condition = string.Format("{0}={1}", "TicketDetailID", TicketDetailID);
            string[] tableColumns = new string[] { "Status" };
            TicketDetail.Status = (short)TicketDetailEntity.TicketStatus.Completed;
            TicketBO.Update(TicketDetail, condition, tableColumns);
        }
        private void BlockCustomerMessage(string xiMessageHeader)
        {
            // The menu is hidden before the message box so it does not stay open behind it.
            RightClickMenu.Visible = false;
            ZalrodexConstants.ShowMessageBox(ApplicationSettings.GetResourceString("MSG_BlockUser"), ApplicationSettings.GetResourceString(xiMessageHeader), MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
       
		#region EditButton_Click

		/// <summary>
		/// Opens the edit form for the selected customer. Without an explicit type, the row's
		/// CustomerTypeId is used. The list reloads unless the form was cancelled, and the customer
		/// is then reselected by the id the form holds.
		/// </summary>
		private void ShowAddEditCustomerForm(CustomerBO.CustomerType xiCustomerType = CustomerBO.CustomerType.None)
		{
			SearchAddEditCustomer AddEditCustomerFormObject = new SearchAddEditCustomer();
			AddEditCustomerFormObject.CustomerID = StringUtils.StringToInteger(GetSelectedColumnValue("CustomerId"));
			AddEditCustomerFormObject.CustomerType = xiCustomerType != CustomerBO.CustomerType.None ? xiCustomerType : (CustomerBO.CustomerType)StringUtils.StringToInteger(CustomerGrid.GetSelectedColumnValue("CustomerTypeId"));
			AddEditCustomerFormObject.ShowDialog();

			//Exn643
			if (!AddEditCustomerFormObject.CancelButtonClicked)
			{
				// Reloads synchronously with the full list, which also drops any search filter in
				// effect.
				PopulateControls();
			}
			//********643******

			SelectRow(AddEditCustomerFormObject.CustomerID);
		}

		#endregion

		#region ViewFullDetailsButton_Click

		private void ShowViewCustomerForm()
		{
			// Opens the details form modally for the selected customer; nothing is reloaded
			// afterwards.
			SystemMatrixBOObject.SystemMatrixWriter("50");
			MiniCCMUI.ViewCustomerDetails ViewCustomerDetailsObject = new MiniCCMUI.ViewCustomerDetails();
			ViewCustomerDetailsObject.CustomerID = StringUtils.StringToInteger(GetSelectedColumnValue("CustomerId"));
			ViewCustomerDetailsObject.ShowDialog();
		}

		#endregion

		#region viewMembershipDetailsMenuItem_Click,ViewPackageDetailsButton_Click

		/// <summary>
		/// Shared by the view-package button and the view-membership menu item; both open the same
		/// form with the selected customer's id and name.
		/// </summary>
		private void ShowViewPackageForm()
		{
			SystemMatrixBOObject.SystemMatrixWriter("294");
			ViewPackageDetails ViewPackageDetailsObject = new ViewPackageDetails();
			ViewPackageDetailsObject.CustomerID = StringUtils.StringToInteger(GetSelectedColumnValue("CustomerId"));
			ViewPackageDetailsObject.CustomerName = CustomerGrid.GetSelectedColumnValue(Column_CustomerName);
			ViewPackageDetailsObject.ShowDialog();
		}

		#endregion

		#region BuyPackage-convertToMemberMenuItem_Click,BuyPackageButton_Click

		/// <summary>
		/// Chooses between renewing and buying for the selected customer. Users to register clicked
		/// through the button are sent to the edit form. Blocked customers are refused with a
		/// message matching their type. The rest go by the passed display text.
		/// </summary>
		private void BuyPackage(Object sender, EventArgs e, string xiControlText)
		{
           DataTable DataTableObject = null;
            if (CustomerGrid == null && CustomerGrid.Rows.Count == 0)
            {
                return;
            }
            int CustomerTypeId = StringUtils.StringToInteger(GetSelectedColumnValue("CustomerTypeId"));
            // Both values come from the selected row; with no selection, the empty strings are
            // passed to StringToInteger and ObjectToBool.
            bool isBlockCustomer = StringUtils.ObjectToBool(GetSelectedColumnValue(Column_IsBlockCustomer));
            // Only the button passes a sender. A user to register clicked through the button goes
            // to the edit form instead of buying. The menu path passes null and skips this.
            if (sender != null && CustomerTypeId == (int)CCMBusiness.CustomerBO.CustomerType.RegisterUser)
            {
                RegisterUserMenuItem_Click(sender, e);//Open Link
                return;
            }
            // A blocked member gets the renew-specific message; any other blocked customer gets
            // the convert message below.
            if (CustomerTypeId == (int)CCMBusiness.CustomerBO.CustomerType.Member)
            {
                if (isBlockCustomer)
                {
                    ZalrodexConstants.ShowMessageBox(ApplicationSettings.GetResourceString("BlockCustomerRenewMembership"), ApplicationSettings.GetResourceString("RenewMembership"),MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
            }
            if (isBlockCustomer)
            {
                ZalrodexConstants.ShowMessageBox(ApplicationSettings.GetResourceString("BlockCustomerMembership"), ApplicationSettings.GetResourceString("ConverttoMember"),MessageBoxButtons.OK, MessageBoxIcon.Information);                
                return;
            }

            // Created before the branch, so both the renew path and the membership path show this
            // same form instance.
            BuyPackage BuyPackageObject = new BuyPackage();
            BuyPackageObject.CustomerID = StringUtils.StringToInteger(GetSelectedColumnValue("CustomerId"));
            BuyPackageObject.CustomerName = CustomerGrid.GetSelectedColumnValue(Column_CustomerName);

            // The path is chosen by comparing display text with resource strings: the menu's
            // convert text buys like the button. Text that matches neither does nothing.
            if (xiControlText == ApplicationSettings.GetResourceString("RenewPrePaidRatePlanButton"))
            {
                // The renew flag is set on the form before it is shown; renewing skips the
                // rate-plan and ticket checks of ShowMembershipForm.
                BuyPackageObject.isRenewPackage = true;

                SystemMatrixBOObject.SystemMatrixWriter("141");
                BuyPackageObject.ShowDialog();
                if (!BuyPackageObject.CancelButtonClicked)
                {
                    PopulateControls();
                }
                SelectRow(BuyPackageObject.CustomerID);

            }
            else if (xiControlText == ApplicationSettings.GetResourceString("BuyPackageButton") || xiControlText == ApplicationSettings.GetResourceString("convertToMemberMenuItem"))
			{
                // Both the buy text and the convert-menu text lead here, so the menu item and the
                // button buy the same way.
                ShowMembershipForm(ref DataTableObject, BuyPackageObject);
			}
		}

        /// <summary>
        /// Checks the preconditions for buying a membership, then shows the buy form. An unfinished
        /// ticket must have no open session and the user must confirm its expiry. At least one
        /// active rate plan must exist.
        /// </summary>
        private void ShowMembershipForm(ref DataTable DataTableObject, BuyPackage BuyPackageObject)
        {
            SystemMatrixBOObject.SystemMatrixWriter("52");
            ManageMembershipPackages ManageMembershipPackagesObject = new ManageMembershipPackages();
            DataTableObject = null;
            // Gives "tMMemberRatePlan.Active = True Order by tMMemberRatePlan.PlanName Asc", so
            // the ordering travels inside the condition text.
            string condition = string.Format("{0} = {1}", "tMMemberRatePlan.Active", true);
            condition += string.Format(" Order by {0}", "tMMemberRatePlan.PlanName Asc");
            CProcessingStatus ProcessingStatusObject = MemberRatePlanBO.selectEntities(condition, out DataTableObject);
            if (DataTableObject == null)
            {
                DataTableObject = new System.Data.DataTable();
            }
            ManageMembershipPackagesObject.CustomerID = StringUtils.StringToInteger(GetSelectedColumnValue("CustomerId"));
            ManageMembershipPackagesObject.CustomerName = GetSelectedColumnValue(Column_CustomerName);
            // Same unfinished-ticket test as assignTicketMenuItem_Click: status active or ready
            // and fewer minutes consumed than granted.
            string conditionTicket = string.Format("{0}={1} AND {2} IN ({3},{4}) AND {5}.{6}< {7}.{8}",
	                                                  Column_CustomerID, ManageMembershipPackagesObject.CustomerID,
	                                                 "Status",
	                                                 (int)TicketDetailEntity.TicketStatus.TicketActive,
	                                                 (int)TicketDetailEntity.TicketStatus.TicketReady,
	                                                 "tTicketDetail", "ConsumedMinutes", "tMTicketPlan", "GrantedMinutes");
            TicketDetailEntity xiTicketDetail = null;
            xiTicketDetail = TicketBO.GetTicketDetail(conditionTicket);
            if (xiTicketDetail!= null)// Ticket is assign 
            {
	            // With an open ticket session, the purchase is refused outright, before any
	            // confirmation.
	            if (TicketBO.CheckTicketSession(ManageMembershipPackagesObject.CustomerID)) //Ticket session is active 
	            {
		            //msg:"Ticket Session is active.Membership cannot be changed.Kindly close the session"
		            ZalrodexConstants.ShowMessageBox(ApplicationSettings.GetResourceString("MSG_TicketSessionActive"), ApplicationSettings.GetResourceString("ConverttoMember"),MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
		            return;
	            }
	            else
	            {
		            //msg:"Buy membership will expire the current ticket.Are you sure you want to continue?"
		            DialogResult Dialogresult = ZalrodexConstants.ShowMessageBox(ApplicationSettings.GetResourceString("MSG_ConfirmExpireRecord"), ApplicationSettings.GetResourceString("BuyPackage"), MessageBoxButtons.YesNo, MessageBoxIcon.Information);
		            // Answering No leaves the ticket and the membership unchanged.
		            if (Dialogresult == DialogResult.No)
		            {
			            return;
		            }
	            }
            }
            // With no active rate plans, the buy form is never shown. Users allowed to view
            // terminals are offered the plan screen; the others get a plain message.
            if (DataTableObject.Rows.Count == 0)
            {
                if (CommonClass.SetUserPermission((int)CommonClass.Permission.ViewTerminal))
                {
                    string MessageWithPermission = ApplicationSettings.GetResourceString("MSG_ThereIsNoPrePaidRatePlanCreatedByAdmin");
                    GetViewTerminalObject(ref DataTableObject, ManageMembershipPackagesObject, condition, ref ProcessingStatusObject, MessageWithPermission);
                }
                else
                {
                    string MessageWithoutPermission = ApplicationSettings.GetResourceString("MSG_ThereIsNoPrePaidRatePlan");
                    ZalrodexConstants.ShowMessageBox(MessageWithoutPermission, ApplicationSettings.GetResourceString("BuyPackage"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                // Set after the plan screen has already received this object, and the method
                // returns without showing the buy form even if plans now exist.
                ManageMembershipPackagesObject.isConvertToMember = true;
                return;
            }
            BuyPackageObject.ShowDialog();
            if (!BuyPackageObject.CancelButtonClicked)
            {
	            // The ticket is marked completed only after a purchase that was not cancelled,
	            // then the list reloads.
	            if (xiTicketDetail!=null)//Ticket is Assign.
	            {
		            UpdateTicketStatus(xiTicketDetail);//update ticket status to expire if Assign
	            }
                PopulateControls();
            }
            SelectRow(BuyPackageObject.CustomerID);
        }

        private void GetViewTerminalObject(ref DataTable DataTableObject, ManageMembershipPackages objManageMembershipPackages, string condition, ref CProcessingStatus CProcessingStatusObject, string messageWithPermission)
        {
            // No leaves everything unchanged. Yes opens the users-to-prepaid screen through the
            // terminal view and then reloads the active rate plans into the caller's table.
            DialogResult ConfirmDialogResult = ZalrodexConstants.ShowMessageBox(messageWithPermission, ApplicationSettings.GetResourceString("BuyPackage"), MessageBoxButtons.YesNo, MessageBoxIcon.Information);
            if (ConfirmDialogResult == DialogResult.Yes)
            {
                ViewTerminals terminalObject = ViewTerminals.GetObject();
                if (terminalObject != null)
                {
                    // A terminal view without a main page gets the current MainPage attached
                    // before it is used.
                    if (terminalObject.MainPageObject == null)
                    {
                        MainPage mainPageObject = MainPage.GetMainPageObject();
                        terminalObject.MainPageObject = mainPageObject;
                    }
                    terminalObject.MainPageObject.ShowUsersToPrepaid(objManageMembershipPackages);
                }
                // The reloaded table is handed back through ref; a null result becomes an empty
                // table so callers can read Rows.Count.
                CProcessingStatusObject = MemberRatePlanBO.selectEntities(condition, out DataTableObject);
                if (DataTableObject == null)
                {
                    DataTableObject = new System.Data.DataTable();
                }
            }
        }
        #endregion
       
        #region DeleteButton_Click


        /// <summary>
        /// Deletes the selected customer after checking for active invoices and sessions and asking
        /// for confirmation. Login rows are deleted first, then the customer row. The list reloads
        /// only when both deletes succeed.
        /// </summary>
        private void DeleteCustomer()
        {
            SystemMatrixBOObject.SystemMatrixWriter("51");
            // No current row means nothing to delete; the id itself comes from the selected row.
            if (CustomerGrid.CurrentRow == null || CustomerGrid.CurrentRow.Cells.Count <= 0)
            {
                return;
            }
            CustomerEntity CustomerEntityObject = new CustomerEntity();
            CustomerEntityObject.CustomerId = StringUtils.StringToInteger(GetSelectedColumnValue("CustomerId"));
            // For customer 42 the condition reads "CustomerId = 42 AND Active = True"; the same
            // text filters both invoices and sessions.
            string condition = string.Format("{0} = {1} AND {2} = {3}", "CustomerId", CustomerEntityObject.CustomerId, "Active", true);
            // Any active invoice blocks deletion before the confirmation is shown.
            int countOfInvoice = InvoiceBO.getCount(condition);
            if (countOfInvoice > 0)
            {
                ZalrodexConstants.ShowMessageBox(ApplicationSettings.GetResourceString("DoNotDeleteCustomerFromInvoice"), ApplicationSettings.GetResourceString("DeleteCustomer"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            int countOfSession = CustomerSessionBO.getCount(condition);
            if (countOfSession > 0)
            {
                ZalrodexConstants.ShowMessageBox(ApplicationSettings.GetResourceString("DoNotDeleteCustomerFromCustomerSession"), ApplicationSettings.GetResourceString("ViewCustomer"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            DialogResult DeleteDialogResult = ZalrodexConstants.ShowMessageBox(ApplicationSettings.GetResourceString("ConfirmDeleteRecord"), ApplicationSettings.GetResourceString("DeleteCustomer"), MessageBoxButtons.YesNo, MessageBoxIcon.Information);
            if (DeleteDialogResult == DialogResult.Yes)
            {
                // Sessions are counted again after the confirmation, since one may have started
                // while the dialog was open.
                countOfSession = CustomerSessionBO.getCount(condition);
                if (countOfSession > 0)
                {
                    ZalrodexConstants.ShowMessageBox(ApplicationSettings.GetResourceString("DoNotDeleteCustomerFromCustomerSession"), ApplicationSettings.GetResourceString("DeleteCustomer"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                condition = string.Format("{0} = {1}", "CustomerId", CustomerEntityObject.CustomerId);
                // Login rows are removed before the customer row; if this fails, the customer row
                // is left as is and no message is shown.
                CProcessingStatus ProcessingStatusObject = CustomerLoginBO.delete(condition);
                if (ProcessingStatusObject.ProcessingStatus == CProcessingStatus.Status.Successfull)
                {
                    condition = string.Format("{0} = {1}", "CustomerId", CustomerEntityObject.CustomerId);
                    ProcessingStatusObject = CustomerBO.delete(condition);
                    //Exn-219: 18-June-2014
                    if (ProcessingStatusObject.ProcessingStatus == CProcessingStatus.Status.Successfull)
                    {
                        // Reloads the full list so the deleted row and the counts update.
                        PopulateControls();                        
                    }
                    //**********219
                }
            }
        }
        #endregion
	}
}

/*
 * Builds and settles a sale bill in one dialog that runs in three modes picked from fields the
 * caller sets before showing it: walk-in sale (CustomerId is int.MinValue), adding items to a
 * member's open bill, and closing a member's session (IsCloseSession), where internet usage is
 * priced and the client is logged out. Picked products go into the dtItems DataTable that the grid
 * binds to, and the running total lives in txtTotal, with totalAmountWithoutDiscount as the base
 * before DiscountAmount and CreditAmount are taken off. Pay, Add to bill and Print validate the
 * form, then write the invoice, its detail lines, stock levels and credit through the business
 * objects. Type-level business-object events are subscribed during Load for known customers and
 * released in FormClosing; they set flags (memberLoggedOut, invoiceUpdated) that later button
 * clicks check before saving.
 */
using System;
using System.Threading;
using System.Data;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using CCMUI.Controls;
using GaldaRio;
using GaldaRio.Data;
using GaldaRio.DataType;
using CCMUI.UILibrary;
using System.Text;
using CCMBusiness;
using CCMEntities;
using Zalrodex.Business.C2R;
using CCMBusiness.SystemMatrixBO;

namespace CCMUI
{
    /// <summary>
    /// <para>Description        :In this Form :</para>
    /// <para>                    1. user can select product/service</para>
    /// <para>                    2. while selecting product/service user can see rate and if rate is not you can contact administrator</para>
    /// <para>                    3. user can enter number of quantity for product/service</para>
    /// <para>                    4. user can click on add this item  button for generate bill</para>
    /// <para>                    5. user can click on remove button if he wants to remove data of selected product/service</para>
    /// <para>                    6. at bottom right side user can see toatal of bill amont</para>
    /// <para>                    7. Some other validationa also described in screen itself(UI).</para>
    /// </summary>
    public partial class AddSale : CCMDialog
    {
        #region Variable

        /// <summary>
        /// Passed to the quick-help control in FillColapsibleControl so it can restore this page's
        /// help state.
        /// </summary>
        private const string PageName = "AddSale";

        /// <summary>
        /// Item type ids compared with ItemTypeId on grid rows and product entities. Only
        /// consumables have their stock counted down and restored; internet and membership rows
        /// cannot be removed by the user, because dgvSaleProduct_SelectionChanged disables the
        /// remove button for them.
        /// </summary>
        private const int ItemTypeConsumables = 1;
        private const int ItemTypeService = 2;
        private const int ItemTypeInternet = 3;
        private const int ItemTypeMembership = 4;

        /// <summary>
        /// Set by the caller; used to show the terminal, to close or relogin the client session,
        /// and to match pending-bill queries case-insensitively in CheckBillPending.
        /// </summary>
        public string TerminalName;        
        /// <summary>
        /// Base total before discount and credit. UpdateTotal shows base minus DiscountAmount minus
        /// CreditAmount in txtTotal. In close-session mode the base also includes oldCreditAmount,
        /// so a percent discount applies to the previous balance too.
        /// </summary>
        private double totalAmountWithoutDiscount;
        /// <summary>
        /// Previous balance, loaded only in close-session mode for a known customer. It is added
        /// into the total, stored as the invoice's PreviousBalance, and when above 0 makes
        /// UpdateCredit deactivate the old credit record.
        /// </summary>
        private double oldCreditAmount;
        /// <summary>
        /// New credit typed in txtCredit, meaning part of the total left unpaid. It is reset to 0
        /// whenever the entry is cleared or exceeds the allowed amount.
        /// </summary>
        private double CreditAmount;
        /// <summary>
        /// Absolute discount currently applied; for percent discounts it holds the computed amount,
        /// not the percent.
        /// </summary>
        private double DiscountAmount;
        //variable to track the changes made in the form if form is closed
        private bool isTextChanged = false;
        public string VersionNumber = string.Empty;
        public string ReloginButtonText = string.Empty;
        public string CustomerType = string.Empty;
        /// <summary>
        /// Session status text read in SetSessionStatus; stays empty when no temp session row is
        /// found. It is compared with the LoggedIn or LoggedOut names to decide what txtBillNo
        /// shows for monthly members.
        /// </summary>
        private string sessionStatus = string.Empty;
        /// <summary>
        /// Open invoice number of a member. It is filled once in PopulateCustomerData and used by
        /// DoAutoFeatureValidations to detect that the bill was already completed elsewhere.
        /// </summary>
        private string InvoiceNo = string.Empty;
        /// <summary>
        /// Database key of the invoice being written. It is set after an insert in InsertRecord or
        /// read back in UpdateInvoice, and copied into every detail line by
        /// generateListForSaleProduct.
        /// </summary>
        private int InvoiceID;
        public int LoginType = 0;
        public bool IsCloseSession = false;
        /// <summary>
        /// int.MinValue marks a walk-in sale with no customer record; most branches in this class
        /// test for it.
        /// </summary>
        public int CustomerId = int.MinValue;
        public int TempSessionId = int.MinValue;
        /// <summary>
        /// Captured in CloseSession from the client's temp session, then passed to the member plan
        /// adjustment and the event log shown after payment.
        /// </summary>
        private int customerSessionId = int.MinValue;
        public bool DataSaved = false;
        /// <summary>
        /// Only tested for being above 0 in panelLeftSide_Resize, which makes resizes during
        /// InitializeComponent, before SetLoadValues assigns 880, do nothing in the help-visible
        /// branch.
        /// </summary>
        private int FormOriginalWidth;
        private int panelLeftSideOriginalWidth;
        /// <summary>
        /// Splitter distance recorded at the end of Load after the quick-help container has been
        /// laid out.
        /// </summary>
        private int iSplitterDistance;
        public bool ShowReloginButton = false;
        public bool sessionClosed = false;
        /// <summary>
        /// Set by the printer job event for this customer. InvoiceUpdated() consumes it and reloads
        /// the grid so that stale amounts are not saved.
        /// </summary>
        private bool invoiceUpdated = false;
        /// <summary>
        /// Set by the TempSessionBO logout event; btnAddToBill_Click refuses to add to the bill
        /// while it is true.
        /// </summary>
        private bool memberLoggedOut = false;
        /// <summary>
        /// Right-to-left layout flag: button placement chains rightwards from an anchor button
        /// instead of leftwards.
        /// </summary>
        private bool isArabic = false;

        //The datatable for temporary data entered after adding product/services before updating it to invoice and invoice detail
        private DataTable dtItems;

        /// <summary>
        /// Created in Load and used only to record the Edit user action in btnEditUser_Click.
        /// </summary>
        private CCMBusiness.SystemMatrixBO.SystemMatrixBO SystemMatrixBOObject;

        #endregion Variable

        #region Constructor

        public AddSale()
        {
            InitializeComponent();
            // Compares the whole culture name, so only a culture whose Name is exactly "ar" turns
            // on the right-to-left placement; a regional name such as "ar-SA" does not.
            isArabic = ZalrodexConstants.culture.Name.ToLower() == "ar" ? true : false;
            // Applies the custom grid styling once, after the designer has created the grid and
            // its columns.
            dgvSaleProduct.ApplyStyles();
        }

        #endregion Constructor

        #region MethodsAndFunctions

        /// <summary>
        /// <para>Description  :This function is used to handle the Load event of the Form</para>
        /// </summary>
        private void AddSale_Load(object sender, EventArgs e)
        {
            // The order of these calls matters. SetFormAsPerCustomer sets control visibility,
            // which SetButtonPosition reads later. SetPreviousBalance must run before
            // PopulateDataGrid because the close-session total adds oldCreditAmount.
            // SetBillNoForMember counts rows of the grid bound by PopulateDataGrid and reads the
            // sessionStatus set by SetSessionStatus.
            dtItems = new DataTable();
            SystemMatrixBOObject = new CCMBusiness.SystemMatrixBO.SystemMatrixBO();
            FillColapsibleControl(sender);
            SetLoadValues();
            SetSessionStatus();
            SetFormAsPerCustomer();
            SetPreviousBalance();
            FillDropDown();
            PopulateDataGrid();
            SetBillNoForMember();
            SetFormCaption();
            SetButtonPosition();
            // Read after layout so it reflects the split set up in FillColapsibleControl.
            iSplitterDistance = this.expandCollapseSplitContUCAddSale.objNavigationSplitContainer.SplitterDistance;            
        }

        /// <summary>
        /// <para>Description  : This method is to set dynamic caption.</para>
        /// </summary>
        private void SetFormCaption()
        {
            // In close-session mode the caption changes, Pay becomes the Enter key's button again
            // (SetFormAsPerCustomer chose Add to bill for known customers), and Edit user is
            // shown.
            if (IsCloseSession)
            {
                AcceptButton = btnPay;
                this.Text = ApplicationSettings.GetResourceString("CloseSessionText");
                btnEditUser.Visible = true;
            }
            else
            {
                this.Text = ApplicationSettings.GetResourceString("AddSales");
                btnEditUser.Visible = false;
            }
        }

        /// <summary>
        /// <para>Description: This method is to adjust buttons according to languages.</para>
        /// </summary>
        private void SetButtonPosition()
        {
            // Gap between chained buttons: 5 pixels, except for Russian and Portuguese cultures
            // where buttons sit flush.
            int iPad = 0;
            if (ZalrodexConstants.culture.Name.ToLower() != "ru".ToLower() && ZalrodexConstants.culture.Name.ToLower() != "pt".ToLower())
            {
                iPad = 5;
            }
            // Print appears exactly when Add to bill is hidden, which is the walk-in and
            // close-session modes set by HandleControlState.
            btnPrint.Visible = !btnAddToBill.Visible;
            // The anchor is Relogin when visible, otherwise Pay. Left-to-right example:
            // ReloginButton.Left 400, btnPrint.Width 80, iPad 5 gives btnPrint.Left 315; with
            // btnEditUser.Width 80 its Left becomes 230.
            if (ReloginButton.Visible)
            {
                if (isArabic)
                {
                    // Right-to-left: Print goes 5 pixels to the right of the anchor and Edit user
                    // 5 pixels to the right of Print, with no culture-dependent gap.
                    btnPrint.Left = this.ReloginButton.Right + 5;
                    this.btnEditUser.Left = this.btnPrint.Right + 5;
                }
                else
                {
                    btnPrint.Left = this.ReloginButton.Left - btnPrint.Width - iPad;
                    this.btnEditUser.Left = this.btnPrint.Left - this.btnEditUser.Width - iPad;
                }
            }
            else
            {
                if (isArabic)
                {
                    btnPrint.Left = this.btnPay.Right + 5;
                    this.btnEditUser.Left = this.btnPrint.Right + 5;
                }
                else
                {
                    btnPrint.Left = this.btnPay.Left - btnPrint.Width - iPad;
                    this.btnEditUser.Left = this.btnPrint.Left - this.btnEditUser.Width - iPad;
                }
            }
        }

        /// <summary>
        /// <para>Description  :This function is used to handle the custom logic for billNumber while loading AddSale form</para>
        /// </summary>
        private void SetBillNoForMember()
        {
            // For monthly members the bill box shows the open invoice number, unless there is no
            // previous credit, the member is still logged in and the grid holds no items other
            // than internet usage; then a resource placeholder is shown instead.
            if (this.CustomerType == CustomerBO.CustomerType.Monthly.ToString())
            {
                this.txtBillNo.Text = this.InvoiceNo;

                if (this.oldCreditAmount <= 0 && this.sessionStatus == TempSessionBO.SessionStatus.LoggedIn.ToString() && getProductServiceListCount() < 1)
                {
                    this.txtBillNo.Text = ApplicationSettings.GetResourceString("txtBillNo");
                }
            }
        }
       
        /// <summary>
        /// <para>Description  :This function is used to handle the logic for updating the pervious bal in closed session AddSale form</para>
        /// </summary>
        private void SetPreviousBalance()
        {
            // Previous balance is only meaningful when closing a known customer's session;
            // walk-ins keep oldCreditAmount at 0.
            if (IsCloseSession && CustomerId!=Int32.MinValue)
            {
                oldCreditAmount = MCreditBO.GetCreditAmount(CustomerId);
                txtPrevCreditAmount.Text = Convert.ToString(oldCreditAmount);
            }
        }
        

        /// <summary>
        /// <para>Description  :This function is used to handle the custom logic for session status while loading AddSale form</para>
        /// </summary>
        private void SetSessionStatus()
        {
            // Reads only the SessionStatus column of the first temp session row for this customer;
            // a failed query or no row leaves sessionStatus empty.
            string conditionSession = string.Format("{0} = {1}", "CustomerId", CustomerId);

            DataTable sessionData = null;
            CProcessingStatus processStatus =  TempSessionBO.selectEntities(conditionSession, out sessionData,
                                                                            new string[] { "SessionStatus" });
            if (processStatus.ProcessingStatus == CProcessingStatus.Status.Success && sessionData != null && sessionData.Rows.Count > 0)
            {
                this.sessionStatus = sessionData.Rows[0]["SessionStatus"].objectToString();
            }
        }

        /// <summary>
        /// <para>Description  :This function is used to handle the custom logic for customer while loading AddSale form</para>
        /// </summary>
        private void SetFormAsPerCustomer()
        {
            // Known customer. These events are subscribed on the business-object types rather than
            // on an instance, so FormClosing must release them or the closed form would keep
            // receiving calls.
            if (CustomerId != Int32.MinValue)
            {
                TempSessionBO.SetMemberLoggedout += new TempSessionBO.SetMemberLoggedoutHandler(SetMemberLoggedout);
                CustomerLoginBO.CheckBillPending += new CustomerLoginBO.CheckBillPendingHadler(CheckBillPending);
                PrinterJobBO.InvoiceUpdated += new PrinterJobBO.InvoiceUpdateHandler(InvoiceUpdatedEvent);

                lblCustomer.Text = ApplicationSettings.GetResourceString("lblCustomer");
                lblTerminal.Text = ApplicationSettings.GetResourceString("lblTerminal");

                // Member layout: read-only name and terminal, with the pay controls shown only
                // when closing the session.
                HandleControlState(false, IsCloseSession);
                SetTabOrderAndLocation();

                // Runs after layout so the customer name and bill number are filled into controls
                // that are already positioned.
                PopulateCustomerData();
            }
            else
            {
                // Walk-in: the totals block moves up 30 pixels, the name and address fields become
                // editable, and a new bill number is generated straight away.
                SetTabOrderAndLocation_RemoveCredit(30);
                HandleControlState(true, false);
                txtBillNo.Text = InvoiceBO.GetUniqueKey();
            }
            // Enter pays for walk-ins and adds to the bill for members; SetFormCaption later
            // switches back to Pay in close-session mode.
            AcceptButton = CustomerId == Int32.MinValue ? btnPay : btnAddToBill;
        }

        /// <summary>
        /// <para>Description  :This function is used to reset TempSessionBo delegates</para>
        /// </summary>
        private void AddSale_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Releases the handlers added in SetFormAsPerCustomer. Without this, the
            // business-object events would keep a reference to the closed form and call into it.
            TempSessionBO.ReleaseEventHandler();
            CustomerLoginBO.ReleaseEventHandler();
            PrinterJobBO.ReleaseInvoiceUpdatedHandler();
        }
        
        /// <summary>
        /// <para>Description  :This function is used to handle the Load event of the Form.</para>
        /// </summary>
        private void SetLoadValues()
        {
            // Placeholder price shown until a product is chosen, for example "00.00" when the
            // decimal separator is a dot.
            this.lblItemPrice.Text = String.Format("00{0}00", ZalrodexConstants.NumberDecimalSeparatorString);            
            // Inserts the bracketed currency symbol before the colon in each label caption;
            // Replace acts on every colon in the caption, not only the last one.
            this.lblSalesPrice.Text=this.lblSalesPrice.Text.Replace(":", " "+ZalrodexConstants.GlobalCurrencySymbolBrackets + ":");
            this.lblReturnToCustomer.Text=this.lblReturnToCustomer.Text.Replace(":", " "+ZalrodexConstants.GlobalCurrencySymbolBrackets + ":");
            this.lblAmountReceived.Text=this.lblAmountReceived.Text.Replace(":", " "+ZalrodexConstants.GlobalCurrencySymbolBrackets + ":");
            this.lblTotal.Text = this.lblTotal.Text.Replace(":", " " + ZalrodexConstants.GlobalCurrencySymbolBrackets + ":");
            this.lblCredit.Text = this.lblCredit.Text.Replace(":", " " + ZalrodexConstants.GlobalCurrencySymbolBrackets + ":");
            this.Price.HeaderText= this.Price.HeaderText + " " + ZalrodexConstants.GlobalCurrencySymbolBrackets;
            
            this.datePicker.CustomFormat = ZalrodexConstants.ShortDateFormat;
            this.datePicker.Format = DateTimePickerFormat.Custom;
            this.AllFieldsMandatoryLabel.Text = ApplicationSettings.GetResourceString("AllFieldsMandatoryMessage");
            this.ReloginButton.Text = ReloginButtonText;
            this.ReloginButton.Visible = ShowReloginButton;
            this.txtTerminal.Text = TerminalName;

            HelpInnerPanel.BackColor = ColorManager.QuiickHelpHeaderPane();
            HelpPanel.BackColor = ColorManager.QuickHelpMiddlePanel();
            // Fixed start position and the original widths that panelLeftSide_Resize restores when
            // quick help is shown or hidden.
            Location = new System.Drawing.Point(198, 140);
            panelLeftSideOriginalWidth = 580;
            FormOriginalWidth = 880;
        }

        /// <summary>
        /// Moves the product-entry block (item, price, quantity, add and remove buttons, grid,
        /// description, discount) up by movePixel; the separator line moves 5 pixels further.
        /// </summary>
        private void SetUI(int movePixel)
        {
            CCMSeparatorLine.Location = new System.Drawing.Point(CCMSeparatorLine.Location.X, CCMSeparatorLine.Location.Y - movePixel - 5);
            lblItem.Location = new System.Drawing.Point(lblItem.Location.X, lblItem.Location.Y - movePixel);
            cmbProduct.Location = new System.Drawing.Point(cmbProduct.Location.X, cmbProduct.Location.Y - movePixel);
            lblSalesPrice.Location = new System.Drawing.Point(lblSalesPrice.Location.X, lblSalesPrice.Location.Y - movePixel);
            lblItemPrice.Location = new System.Drawing.Point(lblItemPrice.Location.X, lblItemPrice.Location.Y - movePixel);
            lblQuantity.Location = new System.Drawing.Point(lblQuantity.Location.X, lblQuantity.Location.Y - movePixel);
            txtQuantity.Location = new System.Drawing.Point(txtQuantity.Location.X, txtQuantity.Location.Y - movePixel);
            btnAddProduct.Location = new System.Drawing.Point(btnAddProduct.Location.X, btnAddProduct.Location.Y - movePixel);
            btnMinusProduct.Location = new System.Drawing.Point(btnMinusProduct.Location.X, btnMinusProduct.Location.Y - movePixel);
            dgvSaleProduct.Location = new System.Drawing.Point(dgvSaleProduct.Location.X, dgvSaleProduct.Location.Y - movePixel);
            lblDescription.Location = new System.Drawing.Point(lblDescription.Location.X, lblDescription.Location.Y - movePixel);
            txtDescription.Location = new System.Drawing.Point(txtDescription.Location.X, txtDescription.Location.Y - movePixel);
            lblDiscount.Location = new System.Drawing.Point(lblDiscount.Location.X, lblDiscount.Location.Y - movePixel);
            cmbDiscountType.Location = new System.Drawing.Point(cmbDiscountType.Location.X, cmbDiscountType.Location.Y - movePixel);
            txtDiscount.Location = new System.Drawing.Point(txtDiscount.Location.X, txtDiscount.Location.Y - movePixel);
        }

        /// <summary>
        /// Moves the totals, payment and bottom buttons up by xichange and shrinks the form by
        /// xichange minus 10. For example, 30 raises the block by 30 and reduces Height by 20. Each
        /// call shifts again, so calling it twice stacks the offsets.
        /// </summary>
        private void SetTabOrderAndLocation_RemoveCredit(int xichange)
        {
            lblTotal.Location = new System.Drawing.Point(lblTotal.Location.X, lblTotal.Location.Y - xichange);
            txtTotal.Location = new System.Drawing.Point(txtTotal.Location.X, txtTotal.Location.Y - xichange);
            lblAmountReceived.Location = new System.Drawing.Point(lblAmountReceived.Location.X, lblAmountReceived.Location.Y - xichange);
            txtAmountReceived.Location = new System.Drawing.Point(txtAmountReceived.Location.X, txtAmountReceived.Location.Y - xichange);
            lblReturnToCustomer.Location = new System.Drawing.Point(lblReturnToCustomer.Location.X, lblReturnToCustomer.Location.Y - xichange);
            txtReturnToCustomer.Location = new System.Drawing.Point(txtReturnToCustomer.Location.X, txtReturnToCustomer.Location.Y - xichange);
            CCMLineObject.Location = new System.Drawing.Point(CCMLineObject.Location.X, CCMLineObject.Location.Y - xichange);
            btnPay.Top = btnPay.Top - xichange;
            btnPrint.Top = btnPrint.Top - xichange;
            btnEditUser.Top = btnEditUser.Top-xichange;
            btnCancel.Top = btnCancel.Top - xichange;
            ReloginButton.Top = ReloginButton.Top - xichange;
            Height = Height - (xichange - 10);
        }

        /// <summary>
        /// Lays out the member modes. When adding to a bill, the product block rises 50, totals sit
        /// 20 pixels below the grid, and the bottom buttons rise 100. When closing, both blocks and
        /// the credit fields rise 50; walk-in logins then hide the credit fields and lift the
        /// totals another 30.
        /// </summary>
        private void SetTabOrderAndLocation()
        {
            if (!IsCloseSession)
            {
                CCMSeparatorLine.Location = new System.Drawing.Point(CCMSeparatorLine.Location.X, CCMSeparatorLine.Location.Y - 60);
                lblItem.Location = new System.Drawing.Point(lblItem.Location.X, lblItem.Location.Y - 50);
                cmbProduct.Location = new System.Drawing.Point(cmbProduct.Location.X, cmbProduct.Location.Y - 50);
                lblSalesPrice.Location = new System.Drawing.Point(lblSalesPrice.Location.X, lblSalesPrice.Location.Y - 50);
                lblItemPrice.Location = new System.Drawing.Point(lblItemPrice.Location.X, lblItemPrice.Location.Y - 50);
                lblQuantity.Location = new System.Drawing.Point(lblQuantity.Location.X, lblQuantity.Location.Y - 50);
                txtQuantity.Location = new System.Drawing.Point(txtQuantity.Location.X, txtQuantity.Location.Y - 50);
                btnAddProduct.Location = new System.Drawing.Point(btnAddProduct.Location.X, btnAddProduct.Location.Y - 50);
                btnMinusProduct.Location = new System.Drawing.Point(btnMinusProduct.Location.X, btnMinusProduct.Location.Y - 50);
                dgvSaleProduct.Location = new System.Drawing.Point(dgvSaleProduct.Location.X, dgvSaleProduct.Location.Y - 50);
                // Depends on the grid having been moved first, since the position is computed from
                // dgvSaleProduct.Bottom.
                lblTotal.Location = new System.Drawing.Point(lblTotal.Location.X, dgvSaleProduct.Bottom + 20);
                txtTotal.Location = new System.Drawing.Point(txtTotal.Location.X, dgvSaleProduct.Bottom + 20);
                CCMLineObject.Location = new System.Drawing.Point(CCMLineObject.Location.X, CCMLineObject.Location.Y - 100);
                btnAddToBill.Top = btnAddToBill.Top - 100;
                if (isArabic)
                {
                    // Right-to-left: Add to bill goes 5 pixels to the right of Cancel; otherwise
                    // it goes to Cancel's left with the same gap.
                    btnAddToBill.Left = btnCancel.Right + 5;
                }
                else
                {
                    btnAddToBill.Left = btnCancel.Left - btnAddToBill.Size.Width - 5;
                }
                btnCancel.Top = btnCancel.Top - 100;
                Height = Height - 95;
            }
            else
            {
                SetUI(50);
                SetTabOrderAndLocation_RemoveCredit(50);

                lblCredit.Location = new System.Drawing.Point(lblCredit.Location.X, lblCredit.Location.Y - 50);
                txtCredit.Location = new System.Drawing.Point(txtCredit.Location.X, txtCredit.Location.Y - 50);
                lblPrevCreditAmount.Location = new System.Drawing.Point(lblPrevCreditAmount.Location.X, lblPrevCreditAmount.Location.Y - 50);
                txtPrevCreditAmount.Location = new System.Drawing.Point(txtPrevCreditAmount.Location.X, txtPrevCreditAmount.Location.Y - 50);
                // Gives the separator a 10-pixel offset that the walk-in login branch below takes
                // back.
                CCMSeparatorLine.Location = new System.Drawing.Point(CCMSeparatorLine.Location.X, CCMSeparatorLine.Location.Y + 10);
                // A walk-in login closing its session has no credit handling, so the credit
                // controls are hidden and the space they took is reclaimed.
                if (LoginType == (int)SystemLogin.Walkin)
                {
                    lblCredit.Visible = false;
                    txtCredit.Visible = false;
                    lblPrevCreditAmount.Visible = false;
                    txtPrevCreditAmount.Visible = false;
                    CCMSeparatorLine.Location = new System.Drawing.Point(CCMSeparatorLine.Location.X, CCMSeparatorLine.Location.Y - 10);
                    SetTabOrderAndLocation_RemoveCredit(30);
                }
            }
        }

        /// <summary>
        /// Visibility table: walk-in (true, false) shows editable name and address, discount and
        /// pay; member adding to a bill (false, false) shows only Add to bill; closing a session
        /// (false, true) shows discount, credit, previous balance and pay, with a read-only name
        /// and terminal.
        /// </summary>
        private void HandleControlState(bool xiWalkInCustomer, bool xiCloseSession)
        {
            lblTerminal.Visible = !xiWalkInCustomer;
            txtTerminal.Visible = !xiWalkInCustomer;
            txtTerminal.ReadOnly = !xiWalkInCustomer;
            txtCustomerName.ReadOnly = !xiWalkInCustomer;

            if (txtCustomerName.ReadOnly)
            {
                // A read-only name box is skipped when tabbing; it is never switched back on here
                // because each dialog instance is set up once.
                txtCustomerName.TabStop = false;
            }

            btnAddToBill.Visible = !xiWalkInCustomer && !xiCloseSession;

            txtDiscount.Visible = xiWalkInCustomer || xiCloseSession;
            cmbDiscountType.Visible = xiWalkInCustomer || xiCloseSession;
            lblDiscount.Visible = xiWalkInCustomer || xiCloseSession;
            lblCredit.Visible = xiCloseSession;
            txtCredit.Visible = xiCloseSession;
            lblPrevCreditAmount.Visible =xiCloseSession;
            txtPrevCreditAmount.Visible = xiCloseSession;
            txtDescription.Visible = xiWalkInCustomer || xiCloseSession;
            lblDescription.Visible = xiWalkInCustomer || xiCloseSession;
            txtAddress.Visible = xiWalkInCustomer;
            lblAddress.Visible = xiWalkInCustomer;
            btnPay.Visible = xiWalkInCustomer || xiCloseSession;
            txtAmountReceived.Visible = xiWalkInCustomer || xiCloseSession;
            txtReturnToCustomer.Visible = xiWalkInCustomer || xiCloseSession;
            lblAmountReceived.Visible = xiWalkInCustomer || xiCloseSession;
            lblReturnToCustomer.Visible = xiWalkInCustomer || xiCloseSession;
        }

        /// <summary>
        /// <para>Description  :Create a datatable for temporary data for a customer</para>
        /// </summary>
        private void CreateDataTable()
        {
            //Create datatable for temporary data entered for invoice
            dtItems = new DataTable();
            // Empty schema for a new bill. Column names must match the grid's DataPropertyName
            // values and the columns produced by InvoiceBO.GetInvoiceDetails, spelled as here
            // ("Quanity"), or binding and the Select filters fail.
            DataColumn myDataColumn = new DataColumn();
            myDataColumn.DataType = System.Type.GetType("System.Int32");
            myDataColumn.ColumnName = "ItemId";
            dtItems.Columns.Add(myDataColumn);
            myDataColumn = new DataColumn();
            myDataColumn.DataType = System.Type.GetType("System.Int32");
            myDataColumn.ColumnName = "ItemTypeId";
            dtItems.Columns.Add(myDataColumn);
            myDataColumn = new DataColumn();
            myDataColumn.DataType = System.Type.GetType("System.Int32");
            myDataColumn.ColumnName = "Quanity";
            dtItems.Columns.Add(myDataColumn);
            myDataColumn = new DataColumn();
            myDataColumn.DataType = System.Type.GetType("System.String");
            myDataColumn.ColumnName = "ItemName";
            dtItems.Columns.Add(myDataColumn);
            myDataColumn = new DataColumn();
            myDataColumn.DataType = System.Type.GetType("System.Double");
            myDataColumn.ColumnName = "Price";
            dtItems.Columns.Add(myDataColumn);

            myDataColumn = new DataColumn();
            myDataColumn.DataType = Type.GetType("System.Int32");
            // Remaining stock after the quantities added in this dialog, kept per row so repeated
            // adds of the same item are checked against it.
            myDataColumn.ColumnName = "AvailableQuantity";
            dtItems.Columns.Add(myDataColumn);
            myDataColumn = new DataColumn();
            myDataColumn.DataType = Type.GetType("System.String");
            myDataColumn.ColumnName = "InvoiceNumber";
            dtItems.Columns.Add(myDataColumn);
            myDataColumn = new DataColumn();
            myDataColumn.DataType = Type.GetType("System.DateTime");
            myDataColumn.ColumnName = "SubmitDt";
            dtItems.Columns.Add(myDataColumn);
            myDataColumn = new DataColumn();
            myDataColumn.DataType = Type.GetType("System.Double");
            myDataColumn.ColumnName = "TotalAmount";
            dtItems.Columns.Add(myDataColumn);
        }

        /// <summary>
        /// <para>Description  :This function is used to fill Product drop down and other drop downs.  </para>
        /// </summary>
        private void FillDropDown()
        {
            //fill item ddl
            cmbProduct.DisplayMember = "ItemName";
            // Binding to the list makes SelectedValue the ItemId that
            // cmbProduct_SelectedIndexChanged and AddDataGridItems read.
            cmbProduct.ValueMember = "ItemId";
            cmbProduct.DataSource = ProductServicesBO.GetItemNameList();

            //Fill discount type
            ArrayList lstDiscount = new ArrayList();
            // Index 0 is a fixed currency amount and index 1 is a percent; GetInvoice and
            // txtDiscount_TextChanged branch on SelectedIndex 0 rather than on the text.
            lstDiscount.Add(ZalrodexConstants.GlobalCurrencySymbol);
            lstDiscount.Add("%");
            cmbDiscountType.DataSource = lstDiscount;
            cmbDiscountType.SelectedIndex = 0;
        }

        /// <summary>
        /// <para>Description  :This function is used to populate the customer Name textbox and the bill number.</para>
        /// </summary>
        private void PopulateCustomerData()
        {
            // Only for known customers. If no invoice number was passed in, SetBillNo(true) shows
            // the open invoice's number or a new key, and that text becomes InvoiceNo.
            if (CustomerId != Int32.MinValue)
            {
                if (InvoiceNo.Length == 0)
                {
                    SetBillNo(true);
                    InvoiceNo = txtBillNo.Text.Trim();
                }

                //Fetch customer from customer table
                DataSet customerSet = new DataSet();
                string conditionCustomer = string.Format(" {0} = {1} ", "CustomerId", StringUtils.IntegerToString(CustomerId));
                CustomerBO.selectEntities(conditionCustomer, out customerSet, new string[] { "CustomerName" });

                // Reads Tables[0] directly; the name stays as it was when the customer row is
                // missing.
                if (customerSet.Tables[0].Rows.Count > 0)
                {
                    txtCustomerName.Text = customerSet.Tables[0].Rows[0]["CustomerName"].ToString();
                }
                //fill terminal
                txtTerminal.Text = TerminalName;
            }

            // Clears the change flag that the programmatic text assignments above raised through
            // the TextChanged handlers, so Cancel does not ask for confirmation on an untouched
            // form.
            isTextChanged = false;
        }

        /// <summary>
        /// <para>Description  :This method is used to populate product service combo box with data.</para>
        /// </summary>
        private void PopulateDataGrid()
        {
            // Loads the customer's open invoice lines into dtItems, adds or refreshes the internet
            // usage line when closing a session, then binds the table to the grid.
            SetdgvSaleProductPropertName();
            DataRow internetUsageRow;
            double totalReturnPriceOfItems;
            SetUserConsumption(out internetUsageRow, out totalReturnPriceOfItems);
            UpdateUserConsumtionOnCloseSession(ref internetUsageRow, ref totalReturnPriceOfItems);

            dgvSaleProduct.DataSource = dtItems;

            //enable or disable button for remove
            if (dgvSaleProduct.DataSource == null)
            {
                this.btnMinusProduct.Enabled = false;
            }

            // Reset again because loading can change the date picker, which sets the flag.
            isTextChanged = false;
        }

        /// <summary>
        /// <para>Description  :This method Update internet usage for CloseSession form.</para>
        /// </summary>
        private void UpdateUserConsumtionOnCloseSession(ref DataRow internetUsageRow, ref double TotalReturnPriceOfItems)
        {
            // In close-session mode the internet line is always priced here. A missing line is
            // created with type, quantity 1, bill number, date and a localized name, but no
            // ItemId.
            if (IsCloseSession)
            {
                double previousInternetUsageAmount = 0;
                if (internetUsageRow == null)
                {
                    internetUsageRow = dtItems.NewRow();
                    dtItems.Rows.Add(internetUsageRow);
                    internetUsageRow["ItemTypeId"] = ItemTypeInternet;
                    internetUsageRow["Quanity"] = 1;
                    internetUsageRow["InvoiceNumber"] = this.txtBillNo.Text;
                    internetUsageRow["SubmitDt"] =this.datePicker.Value;
                    internetUsageRow["ItemName"] = ApplicationSettings.GetResourceString("InternetUsage");
                }
                else
                {
                    previousInternetUsageAmount = internetUsageRow["Price"].ObjectToDouble();
                }
               
                
                // Counts temp sessions for this customer that have no rate plan and are not
                // walk-in logins; only those are charged by the minute here.
                string conditionTempSession = string.Format("{0} = {1} AND {2} IS NULL AND {3} <> {4}",
                                              "CustomerId", CustomerId, "CustomerRatePlanId", "LoginType", CDBUtils.convertIntegerToDBString((int)SystemLogin.Walkin));
                int tempSessionCount = TempSessionBO.getCount(conditionTempSession);
                double internetUsageAmount = 0;
                if (tempSessionCount > 0)
                {
                    int totalMinutes = TempSessionBO.GetTotalSessionTime(CustomerId);
                    internetUsageAmount = Calculator.CalculateInternetUsageAmount(DateTime.MinValue, totalMinutes);
                    // Example: items total 50 including a stored internet price of 10, and new
                    // usage priced 12, gives 50 − 10 + 12 = 52. A negative stored price counts as
                    // 0 so that it is not added back.
                    if (previousInternetUsageAmount <= 0){
                        previousInternetUsageAmount = 0;
                    }
                    TotalReturnPriceOfItems = TotalReturnPriceOfItems - previousInternetUsageAmount;
                    TotalReturnPriceOfItems = TotalReturnPriceOfItems + internetUsageAmount;
                }
                // The line's price and total become the computed charge, or 0 when no qualifying
                // session was counted.
                internetUsageRow["Price"] = internetUsageAmount;
                internetUsageRow["TotalAmount"] = internetUsageAmount;
                // Adds the previous balance, so with the example above and oldCreditAmount 5, the
                // total and the base become 57.
                txtTotal.Text= (TotalReturnPriceOfItems + oldCreditAmount).DoubleToString();
                totalAmountWithoutDiscount = this.txtTotal.Text.StringToDouble();
            }
        }
        
        /// <summary>
        /// <para>Description  :This method Populate data for Datagrid.</para>
        /// </summary>
        private void SetUserConsumption(out DataRow internetUsageRow, out double TotalReturnPriceOfItems)
        {
            // Outputs start empty so that walk-in and failed loads return no internet row and a
            // zero total.
            internetUsageRow = null;
            TotalReturnPriceOfItems = 0;
            if (CustomerId != Int32.MinValue)
            {
                // Fetches the detail lines of this customer's incomplete invoice; the returned
                // table replaces dtItems.
                string conditionInvoice = string.Format("{0} = {1} AND {2} = false",
                                           "CustomerId", CustomerId, "InvoiceComplete");
                CProcessingStatus status=InvoiceBO.GetInvoiceDetails(conditionInvoice, out dtItems);
                if (status.ProcessingStatus == CProcessingStatus.Status.Success && dtItems!=null && dtItems.Rows.Count > 0)
                {
                    foreach (DataRow row in dtItems.Rows)
                    {
                        int quantity = row["Quanity"].ObjectToInteger();
                        double price = row["Price"].ObjectToDouble();
                        // Stored prices are per unit; the grid shows line totals. For example, 3 ×
                        // 2.5 becomes 7.5. generateListForSaleProduct divides back when saving.
                        row["Price"] = price * quantity;
                        TotalReturnPriceOfItems = TotalReturnPriceOfItems + StringUtils.StringToDouble(row["Price"].ToString());
                        int ItemTYpeId = row["ItemTypeId"].ObjectToInteger();
                        if (ItemTYpeId == ItemTypeInternet)
                        {
                            row["ItemName"] = ApplicationSettings.GetResourceString("InternetUsage");
                            // Keeps a reference to the internet row so
                            // UpdateUserConsumtionOnCloseSession can reprice it in place.
                            internetUsageRow = row;
                        }
                        else if (ItemTYpeId == ItemTypeMembership)
                        {
                            row["ItemName"] = ApplicationSettings.GetResourceString("MembershipPackage");
                        }
                    }
                    // Bill number and date come from the first row, so every line is expected to
                    // carry the same InvoiceNumber and InvoiceDate.
                    this.txtBillNo.Text = dtItems.Rows[0]["InvoiceNumber"].objectToString();
                    this.datePicker.Value=dtItems.Rows[0]["InvoiceDate"].ObjectToDateTime();
                    this.txtTotal.Text = TotalReturnPriceOfItems.DoubleToString();
                    totalAmountWithoutDiscount = this.txtTotal.Text.StringToDouble();
                }
                else
                {
                    // A null table gets the empty schema; an empty table that the query returned
                    // is kept as it is.
                    if (dtItems == null)
                    {
                        CreateDataTable();
                    } 
                }
            }
            else
            {
                // Walk-ins always start with an empty bill.
                CreateDataTable();
            }
        }

        /// <summary>
        /// <para>Description  :This function is used to bind the grid columns to the data.</para>
        /// </summary>
        private void SetdgvSaleProductPropertName()
        {
            // Turning off auto-generation keeps helper columns such as AvailableQuantity,
            // InvoiceNumber and TotalAmount hidden; only the five designer columns bind.
            dgvSaleProduct.AutoGenerateColumns = false;
            dgvSaleProduct.Columns["ItemId"].DataPropertyName = "ItemId";
            dgvSaleProduct.Columns["ItemId"].HeaderText = "ItemId";
            dgvSaleProduct.Columns["ItemTypeId"].DataPropertyName = "ItemTypeId";
            dgvSaleProduct.Columns["ItemTypeId"].HeaderText = "ItemTypeId";
            dgvSaleProduct.Columns["Quanity"].DataPropertyName = "Quanity";
            dgvSaleProduct.Columns["ItemName"].DataPropertyName = "ItemName";
            dgvSaleProduct.Columns["Price"].DataPropertyName = "Price";
            // Line totals follow the application's number format.
            dgvSaleProduct.Columns["Price"].DefaultCellStyle.Format = ZalrodexConstants.NumberFormat;
        }

        /// <summary>
        /// <para>Description  :This method add data in to datagrid</para>
        /// </summary>
        private void AddDataGridItems()
        {
            // Adds to the total currently shown; btnAddProduct_Click resets txtTotal to the base
            // just before, so the sum starts from the undiscounted total.
            double totalAmountEntered = txtTotal.Text.Trim().Length > 0 ? StringUtils.StringToDouble(txtTotal.Text.Trim()) : 0;
            int ItemID = StringUtils.StringToInteger(cmbProduct.SelectedValue.ToString());
            int quantityEntered = StringUtils.StringToInteger(txtQuantity.Text.Trim());

            ProductServicesEntity objProductServices = new ProductServicesEntity();
            ProductServicesBO.selectEntity(ItemID, objProductServices);

            // The unit price is parsed back from the label text set in
            // cmbProduct_SelectedIndexChanged, not reread from the product. For example, 2.5 × 4 =
            // 10, and a total of 20 becomes 30.
            double perItemSalePrice= StringUtils.StringToDouble(lblItemPrice.Text.Trim());
            double TotalSalePrice = perItemSalePrice * quantityEntered;

            // When validation rejects the add, the grid, the total and the base stay unchanged.
            bool skipFinalUIOperation=FillItemGrid(ItemID, quantityEntered, objProductServices, TotalSalePrice);
            if (skipFinalUIOperation)
            {
                return;
            }

            dgvSaleProduct.AutoGenerateColumns = false;
            dgvSaleProduct.DataSource = dtItems;
            totalAmountEntered = totalAmountEntered + TotalSalePrice;

            txtTotal.Text = totalAmountEntered.ToString();
            totalAmountWithoutDiscount = totalAmountEntered;
        }

        /// <summary>
        /// Merges by ItemId. A new item is checked against the product's stored stock; a repeat is
        /// checked against the row's remaining AvailableQuantity using the combined quantity and
        /// price. Example: stock 10, add 4 leaves 6 on the row; adding 3 more is checked against 6
        /// and leaves Quanity 7 and AvailableQuantity 3.
        /// </summary>
        private bool FillItemGrid(int ItemID, int enteredQuantity, ProductServicesEntity oProductServices, double TotalSalePrice)
        {
            DataRow selectedRow;
            // The filter compares ItemId with the id formatted as a text literal; the first match
            // is treated as the only line for that item.
            DataRow[] selectedRows = dtItems.Select(string.Format("{0} = {1}", "ItemId", CDBUtils.convertTextToDBString(ItemID.ToString())));
            int availableQuantity = 0;
            if (selectedRows.Length == 0)
            {
                availableQuantity =oProductServices.AvailableQuantity;
                //check validation for internet usage item type AND available stock count is less then lot set in DB
                bool fieldNotValidated=ValidateProduct(oProductServices.ItemTypeId, oProductServices.WarningLevel, TotalSalePrice, enteredQuantity, availableQuantity, enteredQuantity);
                if (fieldNotValidated)
                {
                    return true; 
                }

                // The row is added only after validation passes, so rejected items leave no empty
                // row behind.
                selectedRow = dtItems.NewRow();
                dtItems.Rows.Add(selectedRow);
                selectedRow["ItemId"] = ItemID;
                selectedRow["ItemTypeId"] = oProductServices.ItemTypeId;
                selectedRow["Quanity"] = enteredQuantity;
                selectedRow["ItemName"] = cmbProduct.Text;
                selectedRow["Price"] = TotalSalePrice;

            }
            else
            {
                selectedRow = selectedRows[0];//Select new Row
                availableQuantity = StringUtils.StringToInteger(selectedRow["AvailableQuantity"].ToString());
                double totalTotalPurchasePrice = TotalSalePrice + StringUtils.ObjectToDouble(selectedRow["Price"]);
                int totalPurchaseQuantity = Convert.ToInt32(selectedRow["Quanity"]) + enteredQuantity;

                //check validation for internet usage item type AND available stock count is less then lot set in DB
                bool fieldNotValidated = ValidateProduct(oProductServices.ItemTypeId, oProductServices.WarningLevel, totalTotalPurchasePrice, enteredQuantity, availableQuantity, totalPurchaseQuantity);
                if (fieldNotValidated)
                {
                    return true;
                }

                selectedRow["Quanity"] = totalPurchaseQuantity;
                double Price = Convert.ToDouble(selectedRow["Price"]);
                selectedRow["Price"] = Price + TotalSalePrice;
            }
            // Consumables record the stock left after this add and services record 0; other item
            // types keep their stored value.
            if (oProductServices.ItemTypeId == ItemTypeConsumables)
            {
                selectedRow["AvailableQuantity"] = availableQuantity - enteredQuantity;
            }
            if (oProductServices.ItemTypeId == ItemTypeService)
            {
                selectedRow["AvailableQuantity"] = 0;
            }
            return false;
        }

        /// <summary>
        /// Returns true to block the add. Consumables with less stock than requested are rejected;
        /// low stock only warns. Example: stock 12, warning level 10, entering 3 leaves 9, which
        /// warns but still adds.
        /// </summary>
        private bool ValidateProduct(int ItemTypeID, int WarningMessageLimit, double TotalSalePrice, int enteredQuantity,int availableQuantity,int totalPurchaseQuantity)
        {
            int availableQuantityAfterPurchase = availableQuantity - enteredQuantity;
            if (ItemTypeID == ItemTypeConsumables)
            {
                if (availableQuantity < enteredQuantity)
                {
                    ShowError(ApplicationSettings.GetResourceString("AddSalesItemAvailableQuantity"), txtQuantity);
                    return true;
                }
                else
                {
                    // Warns when stock is already at or below the warning level, or when this
                    // purchase takes it there.
                    if (availableQuantityAfterPurchase <= WarningMessageLimit || availableQuantity <= WarningMessageLimit)
                    {
                        ZalrodexConstants.ShowMessageBox(ApplicationSettings.GetResourceString("AddSalesWarningMessage"), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                }
            }
            // Applies to every item type: the combined quantity on one line may not exceed 30000.
            if (totalPurchaseQuantity > 30000)
            {
                ShowError(ApplicationSettings.GetResourceString("QuantityMaximumRange"), txtQuantity);
                return true;
            }
            // The line total is capped at the application's maximum decimal value.
            if (TotalSalePrice > ZalrodexConstants.MaxDecimalsValue)
            {
                ShowError(ZalrodexConstants.ReplaceLanguageMessage(ApplicationSettings.GetResourceString("TotalPriceMaximumRange")), txtQuantity);
                return true;
            }
            return false;
        }

        /// <summary>
        /// <para>Descriptin   :This function is used to insert,update the records with/without invoice for close/nonclose session.</para>
        /// </summary>
        private void InsertRecord()
        {

            // The invoice is built from the form first. An active, incomplete invoice for the
            // customer is updated in place; otherwise, after checking the bill was not completed
            // elsewhere, a new one is inserted and its generated InvoiceId is read back from the
            // entity.
            CProcessingStatus processStatus = new CProcessingStatus(CProcessingStatus.Status.Success);
            InvoiceEntity objInvoice = GetInvoice();
            string condition = string.Format("{0} = true AND {1} = {2} AND {3} = false",
                                        "Active", "CustomerId", CustomerId, "InvoiceComplete");
           int rowCount = InvoiceBO.getCount(condition);
            if (rowCount > 0)
            {
                processStatus = UpdateInvoice(objInvoice, condition.ToString());
            }
            else
            {
                bool autoFeatureValidation = DoAutoFeatureValidations();
                    if(autoFeatureValidation)
                    {
                        // Returning here leaves DataSaved at its previous value.
                        return;
                    }
                    processStatus = InvoiceBO.insert(objInvoice);
                    InvoiceID = objInvoice.InvoiceId;

                if (processStatus.ProcessingStatus == CProcessingStatus.Status.Success)
                {
                    // Detail lines are written only after the invoice row exists, since each line
                    // carries InvoiceID.
                    UpdateInvoiceDetailAndItem();
                }

            }

            if (IsCloseSession && processStatus.ProcessingStatus == CProcessingStatus.Status.Success)
            {
             // Credit is settled after the invoice and lines so it can reference
             // objInvoice.InvoiceId; a failed credit write makes DataSaved false.
             processStatus=UpdateCredit(processStatus, objInvoice);
            }

            DataSaved = processStatus.ProcessingStatus == CProcessingStatus.Status.Success;
        }

        /// <summary>
        /// <para>Description  : This function is used to update Invoice,Invoice_Details,Stock tables after cash has been paid as per the Invoice number.</para>
        /// </summary>
        private CProcessingStatus UpdateInvoice(InvoiceEntity objInvoice, string sbConditionInvoice)
        {
            // Keeps the stored invoice's id, number, SubmitDt and InUId, then takes the total from
            // txtTotal and the date from the picker. If no row is found the total stays 0 and
            // InvoiceID keeps its previous value.
            CProcessingStatus processStatus = new CProcessingStatus(CProcessingStatus.Status.Success);
            double totalAmountDB = 0;
            int invoiceNumber = 0;
            DataTable tblResultDS = new DataTable();
            string[] fileds = new string[] { "InvoiceDate", "TotalAmount", "SubmitDt", "InvoiceId", "InUId", "InvoiceNumber" };
            processStatus = InvoiceBO.selectEntities(sbConditionInvoice, out tblResultDS, fileds);
            if (processStatus.ProcessingStatus == CProcessingStatus.Status.Success && tblResultDS != null && tblResultDS.Rows.Count > 0)
            {
                InvoiceID = tblResultDS.Rows[0]["InvoiceId"].ToString().StringToInteger();
                // The stored number is parsed as an integer and replaces the entity's number only
                // when it is above 0.
                invoiceNumber = tblResultDS.Rows[0]["InvoiceNumber"].ToString().StringToInteger();
                totalAmountDB = this.txtTotal.Text.StringToDouble();
                objInvoice.SubmitDt = tblResultDS.Rows[0]["SubmitDt"].ObjectToDateTime();
                objInvoice.InUId = tblResultDS.Rows[0]["InUId"].ObjectToInteger();
            }
            objInvoice.TotalAmount = totalAmountDB;
            objInvoice.InvoiceDate = this.datePicker.Value;
            if (invoiceNumber > 0)
            {
                objInvoice.InvoiceNumber = invoiceNumber.ToString();
            }
            objInvoice.InvoiceId = InvoiceID;
            string displayConditionInvoice = string.Format("{0} = {1}",
                                          "InvoiceId", InvoiceID);
            // An empty field list is passed, and the row is matched by InvoiceId; detail lines
            // follow only on success.
            processStatus = InvoiceBO.update(objInvoice, displayConditionInvoice, new string[0]);

            if (processStatus.ProcessingStatus == CProcessingStatus.Status.Success)
            {
                UpdateInvoiceDetailAndItem();
            }
            return processStatus;
        }

        /// <summary>
        /// A member adding to a bill gets an incomplete invoice with no adjustment. Walk-ins and
        /// session closes get a completed invoice whose AdjustmentAmount is the discount: fixed as
        /// typed, or the percent of the base, for example 15% of 200 = 30.
        /// </summary>
        private InvoiceEntity GetInvoice()
        {
            InvoiceEntity objInvoice = new InvoiceEntity();
            objInvoice.InvoiceDate = datePicker.Value;
            objInvoice.CustomerId = CustomerId;
            objInvoice.TotalAmount = StringUtils.StringToDouble(txtTotal.Text);
            objInvoice.InvoiceNumber = txtBillNo.Text;
            objInvoice.CustomerName = txtCustomerName.Text;
            if (CustomerId != Int32.MinValue && !IsCloseSession)
            {
                objInvoice.CustomerAddress = null;
                objInvoice.AdjustmentAmount = 0;
                objInvoice.AdjustmentNote = null;
                objInvoice.InvoiceComplete = false;
            }
            else
            {
                objInvoice.CustomerAddress = txtAddress.Text;
                if (txtDiscount.Text.Trim() == string.Empty)
                {
                    // An empty discount box is filled with the resource default before parsing;
                    // assigning Text raises txtDiscount_TextChanged, which recomputes
                    // DiscountAmount and txtTotal.
                    txtDiscount.Text = ApplicationSettings.GetResourceString("txtDiscount");
                }
                double _discount = StringUtils.StringToDouble(txtDiscount.Text.Trim());
                objInvoice.AdjustmentAmount = cmbDiscountType.SelectedIndex == 0 ? _discount : totalAmountWithoutDiscount * (_discount / 100.0);
                objInvoice.AdjustmentNote = txtDescription.Text;
                objInvoice.InvoiceComplete = true;
            }
            objInvoice.PreviousBalance = oldCreditAmount;
            // Both user ids are the current server login and SubmitDt is now; UpdateInvoice
            // replaces SubmitDt and InUId with the stored ones.
            objInvoice.InUId = ServerLogin.UId;
            objInvoice.OutUId = ServerLogin.UId;
            objInvoice.Extra1 = 0;
            objInvoice.Active = true;
            objInvoice.SubmitDt = DateTime.Now;
            return objInvoice;
        }

        /// <summary>
        /// Deactivates the previous credit when there was one, then inserts an active credit for
        /// any new amount. The returned status is that of the last write run, or the incoming
        /// status when neither runs. Example: old 5 and new 0 runs only the deactivation.
        /// </summary>
        private CProcessingStatus UpdateCredit(CProcessingStatus InvoiceSaveStatus, InvoiceEntity objInvoice)
        {
            CreditEntity objCredit = new CreditEntity();
            objCredit.CreditAmount = CreditAmount;
            objCredit.CustomerId = CustomerId;
            objCredit.InvoiceId = objInvoice.InvoiceId;
            objCredit.SubmitDt = DateTime.Now;
            if (oldCreditAmount > 0)
            {
                objCredit.OutUId = ServerLogin.UId;
                objCredit.Active = false;
                InvoiceSaveStatus = MCreditBO.UpdateStatus(objCredit);

            }
            if (CreditAmount > 0)
            {
                // A new open credit has no closing user, which is marked with int.MinValue.
                objCredit.OutUId = int.MinValue;
                objCredit.InUId = ServerLogin.UId;
                objCredit.Active = true;
                InvoiceSaveStatus = MCreditBO.InsertCredit(objCredit);
            }
            return InvoiceSaveStatus;
        }

        private void UpdateInvoiceDetailAndItem()
        {
            // Walks the grid rows, which mirror dtItems through binding, upserting each line and
            // then adjusting stock by the quantity it actually added.
            for (int iCount = 0; iCount < dgvSaleProduct.Rows.Count; iCount++)
            {
                InvoiceDetailEntity objInvoiceDetail = generateListForSaleProduct(iCount);
                // Lines with a negative ItemId are skipped.
                if (objInvoiceDetail.ItemId >= 0)
                {
                    CProcessingStatus processStatus;
                    int quantityActuallyAdded;
                    processStatus = AddUpdateInvoiceDetail(objInvoiceDetail, out quantityActuallyAdded);
                    if (processStatus.ProcessingStatus == CProcessingStatus.Status.Success)
                    {
                        UpdateProductService(objInvoiceDetail, quantityActuallyAdded);
                    }
                }
            }
        }

        /// <summary>
        /// Rereads the product from the database and applies the change in quantity. Example: stock
        /// 20, and a line saved as 3 now 5, gives a change of 2 and stock 18. Non-consumables are
        /// set to 0.
        /// </summary>
        private static void UpdateProductService(InvoiceDetailEntity objInvoiceDetail, int quantityActuallyAdded)
        {
            ProductServicesEntity objProductServices = new ProductServicesEntity();
            ProductServicesBO.selectEntity(objInvoiceDetail.ItemId, objProductServices);
            objProductServices.ItemId = objInvoiceDetail.ItemId;
            int availableQuantity;
            if (objProductServices.ItemTypeId == ItemTypeConsumables)
            {
                availableQuantity = objProductServices.AvailableQuantity;
                // A consumable with stock 0 is left untouched, so its stock is not pushed below
                // zero here.
                if (availableQuantity == 0) { return; }
                objProductServices.AvailableQuantity = availableQuantity - quantityActuallyAdded;
            }
            else
            {
                objProductServices.AvailableQuantity = 0;
            }
            objProductServices.Active = true;
            StringBuilder conditionProductService = new StringBuilder();
            conditionProductService.Append(string.Format(" {0} = {1} ",
                                      "ItemId", objProductServices.ItemId));
            // Only AvailableQuantity and Active are written, matched by ItemId.
            ProductServicesBO.update(objProductServices, conditionProductService.ToString(), new string[] { "AvailableQuantity", "Active" });
        }

        /// <summary>
        /// Looks for an active line for this item on the current invoice. If found, the stock
        /// change is the new quantity minus the saved one and Price, Quanity and description are
        /// updated; otherwise the line is inserted and its full quantity counts.
        /// </summary>
        private CProcessingStatus AddUpdateInvoiceDetail(InvoiceDetailEntity objInvoiceDetail, out int quantityActuallyAdded)
        {
            string condition = string.Format("{0} = true AND {1} = {2} AND {3} = {4}",
                                    "Active", "ItemId", objInvoiceDetail.ItemId, "InvoiceId", InvoiceID);
            DataTable invoiceDetail = null;
            InvoiceDetailBO.selectEntities(condition, out invoiceDetail, new string[] { "Quanity" });
            quantityActuallyAdded = 0;
            CProcessingStatus processStatus=new CProcessingStatus(CProcessingStatus.Status.Success);
            if (invoiceDetail != null && invoiceDetail.Rows.Count > 0)
            {
                quantityActuallyAdded = invoiceDetail.Rows[0]["Quanity"].ObjectToInteger();
                // Can be zero or negative when the saved quantity is the same or larger, and
                // UpdateProductService then adds stock back.
                quantityActuallyAdded = objInvoiceDetail.Quanity - quantityActuallyAdded;
                processStatus = InvoiceDetailBO.update(objInvoiceDetail, condition, new string[] { "Price", "Quanity", "InvoiceDetailDesc" });
            }
            else
            {
                objInvoiceDetail.SubmitDt = DateTime.Now;
                quantityActuallyAdded = objInvoiceDetail.Quanity;
                processStatus = InvoiceDetailBO.insert(objInvoiceDetail);
            }

            return processStatus;
        }

        private InvoiceDetailEntity generateListForSaleProduct(int iCount)
        {
            InvoiceDetailEntity objInvoiceDetail = new InvoiceDetailEntity();
            objInvoiceDetail.InvoiceId = InvoiceID;
            objInvoiceDetail.ItemId = StringUtils.StringToInteger(this.dgvSaleProduct.Rows[iCount].Cells["ItemId"].Value.ToString());
            objInvoiceDetail.ItemTypeId = StringUtils.StringToInteger(this.dgvSaleProduct.Rows[iCount].Cells["ItemTypeId"].Value.ToString());

            objInvoiceDetail.Active = true;
            objInvoiceDetail.Quanity = dgvSaleProduct.Rows[iCount].Cells["Quanity"].Value.ObjectToInteger();
            double totalPriceForAllQuantity = dgvSaleProduct.Rows[iCount].Cells["Price"].Value.ObjectToDouble();
            // Converts the grid's line total back to a unit price, for example 7.5 / 3 = 2.5. A
            // quantity of 0 would produce Infinity or NaN in this double division.
            objInvoiceDetail.Price = totalPriceForAllQuantity / objInvoiceDetail.Quanity;
            string ItemName = dgvSaleProduct.Rows[iCount].Cells["ItemName"].Value.objectToString();
            // Names longer than 29 characters are cut to 29 before building the description
            // "ItemName=<name>,<currency> <unit price>".
            ItemName = ItemName != null && ItemName.Length > 29 ? ItemName.Substring(0, 29) : ItemName;
            string eventDescription = String.Format("{0}={1},{2} {3}", "ItemName", ItemName, ZalrodexConstants.GlobalCurrencySymbol, objInvoiceDetail.Price);
            objInvoiceDetail.InvoiceDetailDesc = eventDescription;

            return objInvoiceDetail;
        }

        /// <summary>
        /// Reprices internet usage with xiPendingMinutes added to the stored session minutes. It
        /// returns true only when the grid's internet line was cheaper than the new charge;
        /// discount and credit are then cleared, the difference is added to the total and the user
        /// is told, so the caller stops and the user reviews the amounts.
        /// </summary>
        private bool UpdateInternetUsage(int xiPendingMinutes)
        {
            bool retValue = false;
            string conditionCustomer = string.Format("{0} = {1}", "CustomerId", CustomerId);
            string conditionLoginType = string.Format("{0} IS NULL AND {1} <> {2}", "CustomerRatePlanId", "LoginType", CDBUtils.convertIntegerToDBString((int)SystemLogin.Walkin));
            int tempSessionCount = TempSessionBO.getCount(conditionCustomer+ " AND "+conditionLoginType);
            double internetUsageAmount = 0;
            if (tempSessionCount > 0)
            {
                int totalMinutes = TempSessionBO.GetTotalSessionTime(CustomerId);
                totalMinutes = totalMinutes + xiPendingMinutes;
                internetUsageAmount = Calculator.CalculateInternetUsageAmount(DateTime.MinValue, totalMinutes);
            }
            else
            {
                // No qualifying session means there is nothing to reprice.
                return retValue;
            }
            if (dtItems != null && dtItems.Rows.Count > 0)
            {
                DataRow[] rows = dtItems.Select(string.Format("{0} = '{1}'", "ItemTypeId", ItemTypeInternet));
                if (rows != null && rows.Length > 0)
                {
                    double Price = rows[0]["Price"].ObjectToDouble();
                    // Example: line price 10 and new charge 12 raise the total by 2 and reset the
                    // base. An unchanged or lower charge leaves everything as it is.
                    if (Price != Double.MinValue && Price < internetUsageAmount)
                    {
                        retValue = true;
                        SetCreditDiscountToZero();
                        rows[0]["Price"] = internetUsageAmount;
                        double totalAmount = StringUtils.StringToDouble(txtTotal.Text);
                        totalAmount = totalAmount + (internetUsageAmount - Price);
                        txtTotal.Text = totalAmount.DoubleToString();
                        totalAmountWithoutDiscount = this.txtTotal.Text.StringToDouble();
                        ZalrodexConstants.ShowMessageBox(ApplicationSettings.GetResourceString("AddSaleInternetUsageUpdatedPrint"), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                }
            }
            return retValue;
        }

        /// <summary>
        /// <para>Description  :This function is used log off the client and close the session for a customer. </para>
        /// </summary>
        public bool CloseSession()
        {
            // Returns false when the user declines a prompt or when the internet charge rose and
            // needs review. A true result means the temp session was closed.
            bool retValue = true;
            TempSessionEntity objSession = null;
            bool clientTimeSync = TempSessionBO.CheckClientLastUpdatedTime(CustomerId, TerminalName, out objSession);
            if (objSession != null)
            {
                // Captured before any prompt so the plan adjustment and the event log shown later
                // get the session id.
                customerSessionId = objSession.CustomerSessionId;
            }
            if (!clientTimeSync)
            {
                // Clocks out of sync only warn; the user decides whether to continue.
                DialogResult dresult = ZalrodexConstants.ShowMessageBox(ApplicationSettings.GetResourceString("TimeNotSync"), this.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk);
                retValue = dresult == DialogResult.Yes ? true : false;
            }
            if (retValue)
            {
                // First reprice with stored minutes, so a higher charge is shown before the client
                // is logged out.
                if (UpdateInternetUsage(0))
                {
                    return false;
                }
                Cursor currentCursor = Cursor.Current;
                Cursor.Current = Cursors.WaitCursor;
                object objInternetUsage = null;
                int pendingInternetUsage = 0;
                // Logs the client out and returns its usage object and minutes not yet stored; the
                // wait cursor covers this call only.
                bool logoutStatus = TempSessionBO.LogoutClientBeforeCloseSession(CustomerId, TerminalName, out objInternetUsage, out pendingInternetUsage);
                Cursor.Current = currentCursor;                
                if (!logoutStatus)
                {
                    // When the terminal could not be reached, its usage object is dropped and the
                    // user decides whether to close anyway.
                    objInternetUsage = null;
                    DialogResult dresult = ZalrodexConstants.ShowMessageBox(ApplicationSettings.GetResourceString("TerminalNotContacted"), this.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk);
                    retValue = dresult == DialogResult.Yes ? true : false;
                }
                if (retValue)
                {
                    // Second reprice including the pending minutes reported at logout; the client
                    // is already logged out when this returns false.
                    if (UpdateInternetUsage(pendingInternetUsage))
                    {
                        return false;
                    }
                    // When logout failed but the session is known, site statistics are computed
                    // from the stored session before it is closed.
                    if (!logoutStatus && objSession != null)
                    {
                        objSession.TerminalName = TerminalName;
                        objSession.CustomerId = CustomerId;
                        URLTrackingBO.CalCulateTop20Sites(objSession);
                    }
                    TempSessionBO.CloseSession(CustomerId, TerminalName, objInternetUsage);
                    //Adjust the Member's Plan after closing the session
                    if (this.CustomerType == CustomerBO.CustomerType.Monthly.ToString() && AdditionalSettingBO.EnablePulseBaseMembership)
                    {
                        this.AdjustMemberPlanAfterCloseSession(customerSessionId);
                    }
                }
            }
            return retValue;
        }

        /// <summary>
        /// <para>Description  : Populate the data grid.</para>
        /// </summary>
        public bool InvoiceUpdated()
        {
            // Reacts to the printer-job flag: clears discount and credit, reloads the grid from
            // the database, clears the flag and tells the user. A true result makes every caller
            // stop the current action.
            bool invoiceUpdated = false;
            if (this.invoiceUpdated)
            {
                SetCreditDiscountToZero();
                PopulateDataGrid();
                this.invoiceUpdated = false;
                invoiceUpdated = true;
                ZalrodexConstants.ShowMessageBox(ApplicationSettings.GetResourceString("AddSaleAmountUpdate"), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            return invoiceUpdated;
        }

        /// <summary>
        /// <para>Description  :This method adjust the member plan after close session is done</para>
        /// </summary>
        private void AdjustMemberPlanAfterCloseSession(int xicustomerSessionId)
        {
            // Writes only TotalMinutesConsumed on the customer's active plans, with the value
            // computed by TempSessionBO for the closed session.
            string condition = string.Format("{0} = {1}", "CustomerId", CustomerId);
            string conditionActive = string.Format("{0} = {1}", "Active", true);

            CustomerPlan objCustomerPlan = new CustomerPlan
            {
                CustomerId = CustomerId,
                TotalMinutesConsumed = TempSessionBO.AdjustMemberPlanAfterCloseSession(CustomerId,xicustomerSessionId)
            };
           CustomerPlanBO.update(objCustomerPlan, string.Format("{0} AND {1}", condition, conditionActive),
                                                             new string[] { "TotalMinutesConsumed" });
           
        }

        private void CreateInvoiceForMember()
        {
            // Makes sure the member has an open invoice, creating one with a new key and zero
            // total when none exists, then adds a zero-priced internet line for the client's
            // current session.
            int invoiceId = 0;
            string invoiceCondition = string.Format("{0} = true AND {1} = {2} AND {3} = false",
                                "Active", "CustomerId", CustomerId, "InvoiceComplete");
            DataTable dtInvoice = new DataTable();
            CProcessingStatus processStatus = InvoiceBO.selectEntities(invoiceCondition, out dtInvoice, new string[] { "InvoiceId" });
            if (processStatus.ProcessingStatus == CProcessingStatus.Status.Success && dtInvoice != null && dtInvoice.Rows.Count > 0)
            {
                if (dtInvoice.Rows[0]["InvoiceId"].ObjectToInteger() > 0)
                {
                    invoiceId = dtInvoice.Rows[0]["InvoiceId"].ToString().StringToInteger();
                }
            }
            else
            {
                InvoiceEntity objInvoice = new InvoiceEntity();
                objInvoice.InvoiceNumber = CCMBusiness.InvoiceBO.GetUniqueKey();
                objInvoice.CustomerId = CustomerId;
                objInvoice.InvoiceDate = System.DateTime.Now;
                objInvoice.TotalAmount = 0;
                objInvoice.InUId = ServerLogin.UId;
                objInvoice.Active = true;
                objInvoice.InvoiceComplete = false;
                objInvoice.SubmitDt = System.DateTime.Now;
                InvoiceBO.insert(objInvoice);
                invoiceId = objInvoice.InvoiceId;
            }
            TempSessionEntity oTempSession = null;

            TempSessionBO.CheckClientLastUpdatedTime(CustomerId, TerminalName, out oTempSession);

            if (oTempSession != null)
            {
                InvoiceDetailEntity invoiceDetail = new InvoiceDetailEntity();
                invoiceDetail.InvoiceId = invoiceId;
                invoiceDetail.CustomerSessionId = oTempSession.CustomerSessionId;
                invoiceDetail.ItemTypeId = ItemTypeInternet;
                invoiceDetail.Price = 0;
                invoiceDetail.Quanity = 1;
                invoiceDetail.SubmitDt = System.DateTime.Now;
                invoiceDetail.Active = true;

                string invoiceDetailCondition = string.Format("{0} = {1} AND {2} = true", "CustomerSessionId", invoiceDetail.CustomerSessionId, "Active");
                // One internet line per session id: the insert is skipped when an active line for
                // that session already exists.
                if (InvoiceDetailBO.getCount(invoiceDetailCondition) == 0)
                {
                    InvoiceDetailBO.insert(invoiceDetail);
                }
            }
        }

        private Int32 getProductServiceListCount()
        {
            // Counts the bound table's rows that are not internet usage. Any exception, such as a
            // DataSource that is not a DataTable, yields 0.
            try
            {
                DataTable productServiceList = this.dgvSaleProduct.DataSource as DataTable;
                return (Int32)productServiceList.Compute(string.Format("COUNT({0})", "ItemTypeId"), string.Format("{0}<>{1}", "ItemTypeId", ItemTypeInternet));
            }
            catch
            {
                return 0;
            }
        }

        /// <summary>
        /// <para>Description  :This method is to validate all the form data(Pay Button). </para>
        /// </summary>
        private bool PayBill()
        {
            // Returns false to keep the dialog open after a failed check or a stop for review;
            // true lets the caller close it. Exceptions are logged and return false.
            try
            {

                // Checks run in order and the first failure stops: form fields, a bill already
                // completed elsewhere, then a pending printer-job update.
                if (DoUIValidations())
                {
                    return false;
                }

                if (DoAutoFeatureValidations())
                {
                    return false;
                }

                if (InvoiceUpdated())
                {
                    return false;
                }

                // Returns the open invoice number, or nothing. It may also replace txtBillNo with
                // a new key when the shown number is already used.
                string billno = SetBillNo(false);
                if (IsCloseSession)
                {
                    if (UpdateInternetUsage(0))
                    {
                        return false;
                    }
                    // For monthly members with pulse-based membership and a positive total, the
                    // open invoice and its session line are made to exist before the session
                    // closes.
                    if (totalAmountWithoutDiscount > 0 && this.CustomerType == CustomerBO.CustomerType.Monthly.ToString() && AdditionalSettingBO.EnablePulseBaseMembership)
                    {
                        CreateInvoiceForMember();
                    }
                    // A session that did not close keeps the dialog open with nothing saved.
                    sessionClosed = CloseSession();
                    if (sessionClosed)
                    {
                        // The invoice is written when the total is positive, or when it is zero
                        // but there is an open bill number for a monthly member or a walk-in
                        // login. A zero-total case without an open bill writes nothing yet still
                        // returns true.
                        if (totalAmountWithoutDiscount > 0 || (totalAmountWithoutDiscount == 0 && ((CustomerType == CustomerBO.CustomerType.Monthly.ToString()) || LoginType == (int)SystemLogin.Walkin) && billno != string.Empty))
                        {
                            InsertRecord();
                        }
                    }
                    else
                    {
                        return false;
                    }
                }
                else
                {
                    // Walk-ins and members adding to a bill are saved directly.
                    InsertRecord();
                }
                CCMEventLogs.Show(CustomerId, customerSessionId, TerminalName);
            }
            catch (Exception ex)
            {
                // Logs only the message and returns false so the dialog stays open.
                Log.ErrorLog(System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.Name,
                    System.Reflection.MethodBase.GetCurrentMethod().Name, ex.Message);
                return false;
            }
            return true;
        }

        private string SetBillNo(bool isOnLoad)
        {
            // An open invoice number always takes priority. On load a new key is shown when none
            // exists; on save, the shown number is replaced with a new key if any invoice already
            // uses it.
            string condition = string.Format("{0} = {1} AND {2} = false", "CustomerId", CustomerId, "InvoiceComplete");
            string billno = InvoiceBO.GetInvoiceNumber(condition);

            if (!string.IsNullOrEmpty(billno))
            {
                txtBillNo.Text = billno;
            }
            else if (isOnLoad)
            {
                 txtBillNo.Text = InvoiceBO.GetUniqueKey();
            }
            else
            {
                    string checkCondition = string.Format("{0} = {1}", "InvoiceNumber", CDBUtils.convertTextToDBString(txtBillNo.Text.Trim()));
                    int invoiceRows = InvoiceBO.getCount(checkCondition);
                    if (invoiceRows > 0)
                    {
                        txtBillNo.Text = InvoiceBO.GetUniqueKey();
                    }

            }

            return billno;
        }

        /// <summary>
        /// <para>Description  :This method is used to print bill.</para>
        /// </summary>
        private void PrintBill(object iBillNo)
        {
            // Runs on the background thread started by btnPrint_Click and prints using the bill
            // number text; a failure is reported through the event log.
            bool result = false;
            try
            {
                PrintReport objPrint = new PrintReport();
                result = objPrint.PrintBill(iBillNo.ToString());
            }
            catch
            {
                CCMEventLogs.Show("Error while printing from Add a Product/Service Sale.", "iCMServer");
                if (result)
                {
                    this.Close();
                }
            }
        }

        #endregion MethodsAndFunctions

        #region EventHandlers

        /// <summary>
        /// <para>Description  :This event is used to customize object on text changed event of product service.</para>
        /// </summary>
        private void cmbProduct_SelectedIndexChanged(object sender, EventArgs e)
        {
            //Indicate that changes were made on the form
            isTextChanged = true;

            // A positive id loads the product, shows its sale price with one to five decimals (2.5
            // shows "2.5", 3 shows "3.0") and defaults the quantity to 1. Any other id restores
            // the placeholder and empties the quantity.
            int id = StringUtils.StringToInteger(cmbProduct.SelectedValue.ToString());
            if (id > 0)
            {
                ProductServicesEntity obj = new ProductServicesEntity();
                ProductServicesBO.selectEntity(id, obj);

                //assign rate value to lable
                lblItemPrice.Text = obj.SalesPrice.ToString("0.0####");
                txtQuantity.Text =1.ToString();
            }
            else
            {
                lblItemPrice.Text = String.Format("00{0}00", ZalrodexConstants.NumberDecimalSeparatorString);
                txtQuantity.Text = string.Empty;
            }
        }

        /// <summary>
        /// <para>Description  :This event closes the sale form.</para>
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            //If the state of the form has changed prompt the user before closing
            if (isTextChanged)
            {
                // Asks for confirmation only when something changed; answering No keeps the form
                // open.
                DialogResult confirmationClose =ZalrodexConstants.ShowMessageBox(ApplicationSettings.GetResourceString("CancelButtonClick"), this.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk);
                if (confirmationClose == DialogResult.Yes)
                {
                    Close();
                }
            }
            else
            {
                Close();
            }
        }

        /// <summary>
        /// <para>Description  :This fuction is used to handle the event of Relogin event of a cutomer. </para>
        /// </summary>
          private void ReloginSession_Click(object sender, EventArgs e)
        {
            // Sends a relogin to the client. Clients whose version fails the ticket check are
            // refused unless this is a server login.
            System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
            string strErrorMessage = null;
            int intCustomerTypeID = GetCustomerTypeID();
            bool result = false;
            // An empty VersionNumber skips the version check entirely.
            if (!String.IsNullOrEmpty(VersionNumber) && !TicketBO.isClientSupportTicket(VersionNumber) && LoginType != (int)SystemLogin.Server)
            {
                ZalrodexConstants.ShowMessageBox(ApplicationSettings.GetResourceString("ClientVersionUpdate41"), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            // A walk-in customer on a non-walk-in login gets a login message tagged
            // "RELOGINWALKIN"; everyone else gets the plain relogin message.
            if (intCustomerTypeID == (int)CustomerBO.CustomerType.Walkin && LoginType != (int)SystemLogin.Walkin)
            {
                result = CustomerLoginBO.SendUserLoginMessageToClient(CustomerId, TerminalName, "RELOGINWALKIN", out strErrorMessage);
            }
            else
            {
                result = CustomerLoginBO.SendReLoginMessageToClient(CustomerId, TerminalName, out strErrorMessage);
            }
            Cursor.Current = Cursors.Default;
            if (!result)
            {
                // Shows the error text returned by the send when there is one, otherwise a generic
                // not-sent message, and keeps the form open.
                if (strErrorMessage != null && strErrorMessage.Length > 0)
                {
                    ZalrodexConstants.ShowMessageBox(strErrorMessage, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                else
                {
                    ZalrodexConstants.ShowMessageBox(ApplicationSettings.GetResourceString("ReloginMessageNotSent"), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
            }
            //Should Undo TempSessionBO.LogoutClientBeforeCloseSession if it is called after Customerlogbyserver is called.
            bool undoTempSessionStatus = TempSessionBO.UndoCustomerLogout(CustomerId, TerminalName);
            // When undoing the logout fails, the terminal's status on screen is set directly:
            // LoggedIn for the walk-in relogin case, Restricted otherwise.
            if (!undoTempSessionStatus)
            {
                //Update the Terminal Status 
                TerminalBO.TerminalStatus objTerminalStatus = intCustomerTypeID == (int)CustomerBO.CustomerType.Walkin && LoginType != (int)SystemLogin.Walkin ? TerminalBO.TerminalStatus.LoggedIn : TerminalBO.TerminalStatus.Restricted;
                TerminalBO.ChangeTerminalStatusOnUI(TerminalName, objTerminalStatus, "RELOGIN", VersionNumber);                
            }
            Close();
        }
      
        /// <summary>
        /// <para>Description  :This will return the customer type id of the customer</para>
        /// </summary>
        /// <returns>CustomerTypeID of the customer</returns>
        private int GetCustomerTypeID()
        {
            // Returns 0 when the customer row is missing or the query fails, which matches no
            // customer type.
            int customerTypeID = 0;
            string sbCondition = string.Format("{0} = {1}", "CustomerId", CustomerId);
            DataTable dtCustomerDetails = null;
            CProcessingStatus processStatus = CustomerBO.selectEntities(sbCondition, out dtCustomerDetails, new string[] { "CustomerTypeId" });
            if (processStatus.ProcessingStatus == CProcessingStatus.Status.Success && dtCustomerDetails != null && dtCustomerDetails.Rows.Count > 0)
            {
                customerTypeID = dtCustomerDetails.Rows[0]["CustomerTypeId"].ObjectToInteger();
            }
            return customerTypeID;
        }

        /// <summary>
        /// The designer turns on KeyPreview, so Escape reaches the form even when a child control
        /// has focus. It goes through the same confirmation as Cancel.
        /// </summary>
        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            base.OnKeyPress(e);
            //When escape key is pressed close the form
            if (e.KeyChar == (char)27)
            {
                btnCancel_Click(new object(),new EventArgs());
            }
        }

        /// <summary>
        /// <para>Description  :This method check for key press and validate the conditions for quantity. </para>
        /// </summary>
        private void txtQuantity_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Allows digits and control keys such as Backspace. Pasted text does not pass through
            // KeyPress, so QuantityValidation checks the value again on add.
            if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// <para>Description  :This method handles keypress event for number based textvox.</para>
        /// </summary>
        private void txtAmountReceived_KeyPress(object sender, KeyPressEventArgs e)
        {
            Number_KeyPress(sender, e);
        }

        /// <summary>
        /// <para>Description  :This method handles keypress event for number based textvox.</para>
        /// </summary>
        private void Number_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Shared filter for amount received, credit and discount: digits, control keys and one
            // decimal separator. Only the discount box explains a rejected key with a message.
            if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) && e.KeyChar != ZalrodexConstants.NumberDecimalSeparatorChar)
            {
                e.Handled = true;

                TextBox txtbxDiscount = (TextBox)sender;
                if (txtbxDiscount == txtDiscount)
                {
                    ZalrodexConstants.ShowMessageBox(ApplicationSettings.GetResourceString("NumbersOnlyInDiscountField"), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
            else if (e.KeyChar == ZalrodexConstants.NumberDecimalSeparatorChar)
            {
                // A second separator is rejected when the text already contains one.
                if ((sender as System.Windows.Forms.TextBox).Text.IndexOf(ZalrodexConstants.NumberDecimalSeparatorChar) > -1)
                    e.Handled = true;
            }
        }

        /// <summary>
        /// <para>Description  :This method handles keypress event for number based textvox.</para>
        /// </summary>
        private void txtDiscount_KeyPress(object sender, KeyPressEventArgs e)
        {
            Number_KeyPress(sender, e);
        }

        /// <summary>
        /// <para>Description  :This method is used to assign value to dyanic discount dropdown.</para>
        /// </summary>
        private void cmbDiscountType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Switching between amount and percent recomputes the total only when a discount is
            // already entered.
            isTextChanged = true;
            if (txtDiscount.Text.Trim() != string.Empty)
            {
                txtDiscount_TextChanged(sender, e);
            }
        }

        private void dgvSaleProduct_CurrentCellSelectionChange(object sender, EventArgs e)
        {
            bool enableRemove = (bool)sender;
            btnMinusProduct.Enabled = enableRemove;
        }

         /// <summary>
        /// <para>Description  :This method is used to handle the process for QuickHelp Display </para>
        /// </summary>
          public void FillColapsibleControl(object sender)
        {
            // Help titles and texts are paired by index, so both arrays must list the four topics
            // in the same order.
            Control [] lblHeaderTitle ={ this.QH_GeneralDescriptionTitle,
            this.QH_AddRemoveTitle,
            this.QH_TypeOfDiscountTitle,
            this.QH_DiscountDiscTitle,
            };
            
            Control.ControlCollection[] lblHeaderText ={ this.QH_GeneralDescriptionText.Controls,
            this.QH_AddRemoveText.Controls,
            this.QH_TypeOfDiscountText.Controls,
            this.QH_DiscountDiscText.Controls,
            };
            this.expandCollapseSplitContUCAddSale.CreateQuickHelpControl(this.HelpPanel, lblHeaderTitle, lblHeaderText, 1);

            // The right-to-left layout needs a slightly wider container.
            if (isArabic)
            {
                this.expandCollapseSplitContUCAddSale.Size = new System.Drawing.Size(790, 580);
            }
            else
            {
                this.expandCollapseSplitContUCAddSale.Size = new System.Drawing.Size(775, 580);
            }
            this.expandCollapseSplitContUCAddSale.Location = new System.Drawing.Point(0, 0);

            // The form's panel goes in the top-left pane and the help in the bottom-right pane of
            // the split container, before the help mode for this page is applied.
            this.expandCollapseSplitContUCAddSale.AddControlsTopLeft(this.panelLeftSide);
            this.expandCollapseSplitContUCAddSale.AddControlsBottomRight(this.HelpPanel);
            this.expandCollapseSplitContUCAddSale.SetQuickHelpMode(sender, PageName);
        }

        /// <summary>
        /// <para>Description  :  This method is used to handle  the process of  Panel Resize </para>
        /// </summary>
        private void panelLeftSide_Resize(object sender, EventArgs e)
          {
            // With help visible, the form gets a fixed width (845 right-to-left, 805 otherwise)
            // and the splitter sits at 20. With help hidden, the form is 30 wider than the panel
            // (580 + 30 = 610) and the splitter sits at the panel width.
            if (this.HelpPanel.Visible)
            {
                 if (FormOriginalWidth > 0)
                 {
                     if (isArabic)
                     {
                         this.Width = 845;
                     }
                     else
                     {
                         this.Width = 805;
                     }
                     this.panelLeftSide.Width = panelLeftSideOriginalWidth;
                     this.expandCollapseSplitContUCAddSale.objNavigationSplitContainer.SplitterDistance = 20;
                  }
            }
            else
            {
                    this.panelLeftSide.Width = panelLeftSideOriginalWidth;
                    this.Width = panelLeftSideOriginalWidth + 30;
                    this.expandCollapseSplitContUCAddSale.Dock = DockStyle.Fill;
                    this.expandCollapseSplitContUCAddSale.objNavigationSplitContainer.SplitterDistance = panelLeftSideOriginalWidth;
           }
         }
          
        /// <summary>
        /// <para>Description  :This method is used to handle on Text change  event of amount recevived.</para>
        /// </summary>
        private void txtAmountReceived_TextChanged(object sender, EventArgs e)
        {
            // Change due is amount received minus total; for example, total 57 and 60 received
            // shows 3. A negative value means money is still owed, and DoUIValidations rejects it.
            if (this.txtTotal.Text.Trim() != string.Empty)
            {
                double returnValue = StringUtils.StringToDouble(txtAmountReceived.Text);
                double difference = returnValue - StringUtils.StringToDouble(this.txtTotal.Text);
                    txtReturnToCustomer.Text = difference.DoubleToString();             
            }
        }

        /// <summary>
        /// <para>Description  :This method is used to handle Text change event of Credit Amount textfield.</para>
        /// </summary>
        private void txtCredit_TextChanged(object sender, EventArgs e)
        {
            // Credit may not exceed base minus discount. Example: base 100 and discount 20 reject
            // a credit of 90, clear the box and zero the credit; a credit of 30 shows a total of
            // 50.
            isTextChanged = true;
            if (this.txtTotal.Text.Trim() != string.Empty)
            {
                if (txtCredit.Text.Trim() != string.Empty)
                {
                    if (StringUtils.StringToDouble(txtCredit.Text.Trim()) > (this.totalAmountWithoutDiscount - this.DiscountAmount))
                    {
                        CreditAmount = 0;
                        UpdateTotal("AddSalesPriceCreditErroMessage", txtCredit);
                        return;
                    }
                    else
                    {
                        CreditAmount = StringUtils.StringToDouble(txtCredit.Text);
                        UpdateTotal();
                    }
                }
                else
                {
                    CreditAmount = 0;
                    this.txtTotal.Text = (this.totalAmountWithoutDiscount-this.DiscountAmount).DoubleToString();
                }
                // Refreshes the change due after the total moved.
                txtAmountReceived_TextChanged(sender, e);
            }
        }

        /// <summary>
        /// <para>Description  :This method is used to handle Text change event textdiscount.</para>
        /// </summary>
        private void txtDiscount_TextChanged(object sender, EventArgs e)
        {
            // A fixed discount may not exceed base minus credit. A percent is rejected when the
            // total shows 0 or the value is above 99.99; otherwise it is taken from the base, so
            // 12.5% of 200 gives 25 and a total of 175 with no credit.
            isTextChanged = true;
            if (this.txtTotal.Text.Trim() != string.Empty)
            {               
                if (txtDiscount.Text.Trim() != string.Empty)
                {
                    if (cmbDiscountType.SelectedIndex == 0)
                    {
                        if (StringUtils.StringToDouble(txtDiscount.Text.Trim()) > (this.totalAmountWithoutDiscount - this.CreditAmount))
                        {
                            DiscountAmount = 0;
                            UpdateTotal("AddSalesPriceErroMessage", txtDiscount);
                            return;
                        }
                        else
                        {
                            DiscountAmount = StringUtils.StringToDouble(txtDiscount.Text);
                            UpdateTotal();
                        }
                    }
                    else
                    {
                        // Any percent of at least 0.001 is refused while the displayed total is
                        // zero.
                        if (StringUtils.StringToDouble(this.txtTotal.Text.Trim()) == 0.00 && StringUtils.StringToDouble(txtDiscount.Text.Trim()) >= 0.001)
                        {
                            DiscountAmount = 0;
                            UpdateTotal("AddSalesPercentageErrorMessage", txtDiscount);
                            return;
                        }
                        else if (StringUtils.StringToDouble(txtDiscount.Text.Trim()) > 99.99)
                        {
                            DiscountAmount = 0;
                            UpdateTotal("AddEditHappyHoursDiscountLimit", txtDiscount);
                            return;
                        }
                        else
                        {
                            double discount = StringUtils.StringToDouble(txtDiscount.Text.Trim());
                            discount = discount < 0 ? 0 : discount;
                            DiscountAmount = this.totalAmountWithoutDiscount * (discount / 100.0);
                            UpdateTotal();
                        }
                    }                   
                }
                else
                {
                    // An empty box removes the discount, leaving base minus credit.
                    DiscountAmount = 0;
                    this.txtTotal.Text = (this.totalAmountWithoutDiscount-this.CreditAmount).DoubleToString();
                }
                txtAmountReceived_TextChanged(sender, e);
            }
        }

        private void UpdateTotal()
        {
            // Negative amounts count as 0, so the total shown is never raised by a negative
            // discount or credit.
            CreditAmount = CreditAmount < 0 ? 0 : CreditAmount;
            DiscountAmount =DiscountAmount<0?0: DiscountAmount;
            double totalAmount = totalAmountWithoutDiscount - DiscountAmount-CreditAmount;
            txtTotal.Text = totalAmount.DoubleToString();
        }

        private void UpdateTotal(string xiResourceConstant, TextBox xiTextBox)
        {
            // Recomputes with the rejected amount already zeroed, then clears the box, which runs
            // its TextChanged handler again through the empty branch, and shows the error with
            // focus on the box.
            UpdateTotal();
            xiTextBox.Text = string.Empty;
            ShowError(ApplicationSettings.GetResourceString(xiResourceConstant),xiTextBox);
        }

        private void txtTotal_TextChanged(object sender, EventArgs e)
        {
            // Any total change, from code or typing, refreshes the change due.
            txtAmountReceived_TextChanged(sender, e);
        }

        /// <summary>
        /// Focus Handler for multiline textbox description. Removes the accept button when it gets focus.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MultiLineTextBox_GotFocus(object sender, EventArgs e)
        {
            this.AcceptButton = null;
        }

        /// <summary>
        /// Focus Handler for multiline textbox in description. Restores the accept button when it loses focus.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MultiLineTextBox_LostFocus(object sender, EventArgs e)
        {
            this.AcceptButton = this.btnPay;
        }

        /// <summary>
        /// <para>Description  :This method is used to handle Text change event customer name textfield.</para>
        /// </summary>
        private void txtCustomerName_TextChanged(object sender, EventArgs e)
        {
            // Shared handler for the name, terminal, address and quantity boxes; it only marks the
            // form as changed for Cancel.
            isTextChanged = true;
        }

        /// <summary>
        /// <para>Description  :This function to Edit Customer Details from closed session Form</para>
        /// </summary>
        /// <param name="sender">Object of sender</param>
        /// <param name="e">EventArguments</param>
        private void btnEditUser_Click(object sender, EventArgs e)
        {
            // Records the action through SystemMatrixWriter, then opens the customer editor
            // modally in close-session edit mode for this customer.
            this.SystemMatrixBOObject.SystemMatrixWriter("49");
            SearchAddEditCustomer Add_Edit_Customer = new SearchAddEditCustomer();
            Add_Edit_Customer.CustomerID = this.CustomerId;
            Add_Edit_Customer.CloseSessionEdit = true;
            Add_Edit_Customer.ShowDialog();
        }
        
        /// <summary>
        /// <para>Description  :This validates and adds a product to the bill and updates gird.</para>
        /// </summary>
        private void btnAddProduct_Click(object sender, EventArgs e)
        {
            // Checks run in order: a product is chosen, the quantity is valid, the bill was not
            // completed elsewhere, no printer-job update is pending.
            if (cmbProduct.SelectedValue == null || cmbProduct.SelectedValue.ToString().Length == 0)
            {
                ShowError(ApplicationSettings.GetResourceString("AddSalesSelectItem"), cmbProduct);
                return;
            }
            if (QuantityValidation())
            {
                return;
            }

            if (DoAutoFeatureValidations())
            {
                return;
            }
            
            if (InvoiceUpdated())
            {
                return;
            }
           
            // Resets discount, credit and amount received and shows the base, so AddDataGridItems
            // adds to the undiscounted total.
            SetOriginalTotal();
            AddDataGridItems();

            txtQuantity.Text = string.Empty;

            // Once a logged-in monthly member has real items, the bill box shows the open invoice
            // number instead of the placeholder.
            if (CustomerType == CustomerBO.CustomerType.Monthly.ToString() && sessionStatus == TempSessionBO.SessionStatus.LoggedIn.ToString() && getProductServiceListCount() > 0)
            {
                this.txtBillNo.Text = this.InvoiceNo;                
            }
        }

        /// <summary>
        /// <para>Description  :This method is used to delete item from datagridview.</para>
        /// </summary>
        private void btnMinusProduct_Click(object sender, EventArgs e)
        {
            // Requires a selected row and the same completed-bill and printer-job checks as
            // adding, then asks before removing.
            if (dgvSaleProduct.SelectedRows.Count > 0)
            {
                if (DoAutoFeatureValidations())
                {
                    return;
                }

                if (InvoiceUpdated())
                {
                    return;
                }

                DialogResult dresult = ZalrodexConstants.ShowMessageBox(ApplicationSettings.GetResourceString("RemoveSelectedRecord"), this.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk);
                if (dresult == DialogResult.Yes)
                {
                    txtQuantity.Text = string.Empty;
                    SetOriginalTotal();

                    int ItemID = StringUtils.StringToInteger(dgvSaleProduct.GetSelectedColumnValue("ItemId"));
                    DataRow[] SelectedRows = dtItems.Select(string.Format("{0} = {1}", "ItemId", CDBUtils.convertTextToDBString(ItemID.ToString())));
                    //find datarow which contains actual data. 
                    if (SelectedRows != null && SelectedRows.Length > 0)
                    {
                        DataRow oResult = SelectedRows[0];//Select new Row

                        double Price = oResult["Price"].ObjectToDouble();
                        double totalAmount = StringUtils.StringToDouble(txtTotal.Text.Trim());
                        // The total was just reset to the base, so the new base is base minus the
                        // line, for example 57 − 10 = 47; SetOriginalTotal then shows it.
                        totalAmountWithoutDiscount = totalAmount - Price;
                        SetOriginalTotal();

                        int inVoiceId;
                        int Quantity;

                        // Rows from a saved invoice carry InvoiceId. Lines added in this dialog
                        // never touched stored stock, so the quantity returned is the saved line's
                        // (0 for a new line), not the row's, which may hold more added here.
                        if (dtItems.Columns["InvoiceId"] == null)
                        {
                            inVoiceId = 0;
                        }
                        else if (oResult["InvoiceId"].objectToString() == string.Empty)
                        {
                            inVoiceId = 0;
                        }
                        else
                        {
                            inVoiceId = oResult["InvoiceId"].ObjectToInteger();
                        }

                        if (inVoiceId == 0)
                        {
                            Quantity = 0;
                        }
                        else
                        {
                            // The saved quantity of the line is what RemoveProductFromInvoice
                            // returns to stock.
                            DataTable savedLine = BOCommand.Select("SELECT Quanity FROM tInvoiceDetail WHERE Active = true AND ItemId = ? AND InvoiceId = ?", ItemID, inVoiceId);
                            Quantity = savedLine.Rows.Count > 0 ? savedLine.Rows[0]["Quanity"].ObjectToInteger() : 0;
                        }

                        int ItemTypeID = oResult["ItemTypeId"].ObjectToInteger();
                        string conditionProductService = string.Format("{0} = {1}", "ItemId", ItemID);

                        // Read from the first row before removal, since every loaded line shares
                        // the invoice; walk-in tables lack the column, leaving int.MinValue so the
                        // database is not touched.
                        int InvoiceIdNew=int.MinValue;
                        if (dtItems.Columns.Contains("InvoiceId"))
                        {
                            InvoiceIdNew = StringUtils.StringToInteger(dtItems.Rows[0]["InvoiceId"].ToString());
                        }
                        dtItems.Rows.Remove(oResult);

                        RemoveProductFromInvoice(ItemID, Quantity, ItemTypeID, conditionProductService,InvoiceIdNew);
                    }

                    // For logged-out monthly members the bill box shows the invoice number while
                    // items remain or InvoiceNo parses to a positive number, otherwise the
                    // placeholder.
                    if (CustomerType == CustomerBO.CustomerType.Monthly.ToString() && sessionStatus == TempSessionBO.SessionStatus.LoggedOut.ToString())
                    {
                        if (getProductServiceListCount() > 0 || StringUtils.ObjectToInteger(this.InvoiceNo) > 0)
                        {
                            this.txtBillNo.Text = this.InvoiceNo;
                        }
                        else
                        {
                            this.txtBillNo.Text = ApplicationSettings.GetResourceString("txtBillNo");
                        }
                    }
                }
            }
            else
            {
                // Pressing remove with no selected row only shows a message.
                ZalrodexConstants.ShowMessageBox(ApplicationSettings.GetResourceString("AddEditHappyHoursSelectRecords"), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// For a stored invoice: deactivates the item's lines, rewrites the invoice total and
        /// state, and for consumables adds the saved quantity back to stock, for example 18 + 5 =
        /// 23.
        /// </summary>
        private void RemoveProductFromInvoice(int itemId, int quantityInRow, int itemTypeId,string itemCondition,int InvoiceIdNew)
        {
            if (InvoiceIdNew != Int32.MinValue)
            {
                string invoiceCondition = string.Format("{0} = {1}", "InvoiceId", InvoiceIdNew);
                //Delete product or services
                string[] filedsInvoiceDetail = new string[] { "Active" };
                CProcessingStatus processStatus = InvoiceDetailBO.update(new InvoiceDetailEntity { Active = false },
                                                                       string.Format("{0} AND {1}", itemCondition, invoiceCondition), filedsInvoiceDetail);
                //Update invoice data and amount in db.
                processStatus = UpdateInvoice(invoiceCondition);
                if (itemTypeId == ItemTypeConsumables)
                {
                    DataTable tblResultDS = null;
                    processStatus = ProductServicesBO.selectEntities(itemCondition, out tblResultDS, new string[] { "AvailableQuantity" });
                    if (processStatus.ProcessingStatus == CProcessingStatus.Status.Success && tblResultDS != null && tblResultDS.Rows.Count > 0)
                    {
                       ProductServicesEntity objProductServices= new ProductServicesEntity
                                                    {
                                                        ItemId = itemId,
                                                        AvailableQuantity = tblResultDS.Rows[0]["AvailableQuantity"].ObjectToInteger() + quantityInRow
                                                    };
                       processStatus = ProductServicesBO.update(objProductServices, itemCondition, new string[] { "AvailableQuantity" });
                    }
                }
            }
        }

        /// <summary>
        /// <para>Description  :This will update the invoice for cash.if no rows are available it will delete invoice</para>
        /// </summary>
        private CProcessingStatus UpdateInvoice(string invoiceIdCondition)
        {
            // Saves the displayed total. When no active lines remain the invoice is deactivated
            // and marked complete; the row is matched by the number in txtBillNo, not by id.
            CProcessingStatus processStatus=null;
            string[] fieldInvoice;
            InvoiceEntity objInvoice = new InvoiceEntity();
            objInvoice.TotalAmount = StringUtils.StringToDouble(txtTotal.Text);
            string displayCondition = string.Format("{0} = {1}",
                                      "Active", true);
            int rowCount=InvoiceDetailBO.getCount(invoiceIdCondition + " AND " + displayCondition);
            if (rowCount == 0)
            {
                objInvoice.Active = false;
                objInvoice.InvoiceComplete = true;
                fieldInvoice = new string[] { "TotalAmount", "Active", "InvoiceComplete" };
            }
            else
            {
                fieldInvoice = new string[] { "TotalAmount" };
            }
            string displayCondition2 = string.Format("{0} = {1}",
                                      "InvoiceNumber", CDBUtils.convertTextToDBString(txtBillNo.Text));
            processStatus = InvoiceBO.update(objInvoice, displayCondition2, fieldInvoice);
            // Also sets DataSaved, so a removal alone can mark the dialog as having saved data.
            DataSaved = processStatus.ProcessingStatus == CProcessingStatus.Status.Success;
            return processStatus;
        }

        /// <summary>
        /// Clears every adjustment first, then shows the base, so later sums start from the
        /// undiscounted amount.
        /// </summary>
        private void SetOriginalTotal()
        {
            SetCreditDiscountToZero();
                txtTotal.Text = totalAmountWithoutDiscount.ToString();
        }

        private void SetCreditDiscountToZero()
        {
            // Clearing these boxes raises their TextChanged handlers; the fields are zeroed here
            // as well so the final state holds whatever order the handlers run in.
            txtAmountReceived.Text = string.Empty;
                txtDiscount.Text = string.Empty;
                DiscountAmount = 0;
                txtCredit.Text = string.Empty;
                CreditAmount = 0;
        }

        /// <summary>
        /// <para>Description  :this will add current invoice to monthly customer.</para>
        /// </summary>
        private void btnAddToBill_Click(object sender, EventArgs e)
        {
            // Members only. Runs the checks, refuses while the member is flagged as logged out,
            // picks the bill number, saves and closes, whether or not the save succeeded.
            if (CustomerId == Int32.MinValue)
            {
                return;
            }

            if (DoUIValidations())
            {
                return;
            }

            if (DoAutoFeatureValidations())
            {
                return;
            }

            if (DoAutoFeatureValidations())
            {
                return;
            }

            if (InvoiceUpdated())
            {
                return;
            }

            if (memberLoggedOut)
            {
                ZalrodexConstants.ShowMessageBox(ApplicationSettings.GetResourceString("MemberLoggedOutMessage"), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            SetBillNo(false);
            InsertRecord();
            this.Close();
        }

        /// <summary>
        /// <para>Description  :this will close session and generate pay button.</para>
        /// </summary>
        private void btnPay_Click(object sender, EventArgs e)
        {
            try
            {
                // The dialog closes only when PayBill reports success.
                if (PayBill())
                {
                    this.Close();
                }
            }
            catch (Exception ex)
            {
                Log.ErrorLog(System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.Name,
                    System.Reflection.MethodBase.GetCurrentMethod().Name, ex.Message);
            }
        }

        /// <summary>
        /// <para>Description  :This method called when user click on print button .</para>
        /// </summary>
        private void btnPrint_Click(object sender, EventArgs e)
        {
            // Pays first; the bill number is parsed as an integer, and text that does not parse
            // prints as 0.
            if (PayBill())
            {
                int billno = 0;
                try
                {
                    billno = Convert.ToInt32(txtBillNo.Text.Trim()); 
                }
                catch { }

                //this is added to Improve performance by launching print process in separate thread call.
                new Thread(new ParameterizedThreadStart(PrintBill)) { IsBackground = true }.Start(billno);

                // Printing runs on a background thread so the form can close at once; as a
                // background thread it does not keep the process alive on exit.
                this.Close();
            }
        }

        #endregion EventHandlers

        #region ValidationMethods

        /// <summary>
        /// <para>Description  :This method is to show error on UI when validation fails.</para>
        /// </summary>
        private void ShowError(string xiErrorMessage, Control xiControl)
        {
            // Shows the message with the form's caption, then moves focus to the offending
            // control.
            ZalrodexConstants.ShowMessageBox(xiErrorMessage, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            xiControl.Focus();
        }

        /// <summary>
        /// <para>Description  :This function is used to do UI based validations on form.</para>
        /// </summary>
        private bool DoUIValidations()
        {
            // Returns true at the first failure: name, a date later than now, discount, credit, an
            // empty grid, amount received below the total (clears both amount boxes), and a total
            // above the maximum decimal value.
            if (ValidateName())
            {
                return true;
            }
            else if (GaldaRio.DataType.UtilityClass.CompareDate(datePicker.Value, DateTime.Now, GaldaRio.DataType.UtilityClass.DateCheckComparator.degreater))
            {
                ShowError(ApplicationSettings.GetResourceString("AddMemberShipEnteredDate"), datePicker);
                return true;
            }
            else if (ValidateDiscount())
            {
                return true;
            }
            else if (ValidateCredit())
            {
                return true;
            }
            else if (!IsCloseSession)
            {
                if (dgvSaleProduct.DataSource == null || dgvSaleProduct.Rows.Count == 0)
                {
                    ShowError(ApplicationSettings.GetResourceString("AddSalesEmptyGridItems"), btnAddProduct);
                    return true;
                }
            }
            // Applies in every mode, including close-session, where the internet line normally
            // keeps the grid from being empty.
            if (dgvSaleProduct.Rows.Count == 0)
            {
                ShowError(ApplicationSettings.GetResourceString("AddSalesEmptyGridItems"), btnAddProduct);
                return true;
            }
            else if (txtAmountReceived.Text.Trim() != string.Empty && StringUtils.StringToDouble(txtReturnToCustomer.Text) < 0)
            {
                ZalrodexConstants.ShowMessageBox(ApplicationSettings.GetResourceString("AddSalesAmountReceived"), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                txtAmountReceived.Text = string.Empty;
                txtReturnToCustomer.Text = string.Empty;
                return true;
            }
            if (GaldaRio.DataType.UtilityClass.isAllowedNumber(this.txtTotal.Text, ZalrodexConstants.MaxDecimalsValue) == false)
            {
                this.ShowError(ZalrodexConstants.ReplaceLanguageMessage(ApplicationSettings.GetResourceString("TotalPriceMaximumRange")), txtQuantity);
                return true;
            }
            return false;
        }

        /// <summary>
        /// <para>Description  :This method is to validate the discount text.</para>
        /// </summary>
        private bool ValidateDiscount()
        {
            // Checked only when something was typed. The table maps each validation type to its
            // message, and the first failing rule's message is returned.
            if (txtDiscount.Text.Trim() != string.Empty)
            {
                Hashtable messages = new Hashtable()
                {
                    {GaldaRio.DataType.UtilityClass.ValidationType.IS_NUMBER, ApplicationSettings.GetResourceString("NumbersOnlyInDiscountField")},
                    {GaldaRio.DataType.UtilityClass.ValidationType.NO_ZERO_VALUE, ApplicationSettings.GetResourceString("AddSaleNonZeroDiscount")},
                    {GaldaRio.DataType.UtilityClass.ValidationType.MAX_DIGIT,ZalrodexConstants.ReplaceLanguageMessage(ApplicationSettings.GetResourceString("DiscountTenDigits"))},
                    {GaldaRio.DataType.UtilityClass.ValidationType.MAX_VALUE_WITH_SEPERATOR,ZalrodexConstants.ReplaceLanguageMessage(ApplicationSettings.GetResourceString("AddEditHappyHoursDiscoutnTwoDigits"))},
                   };
                string retValue=GaldaRio.DataType.UtilityClass.ValidateNumberField(messages, txtDiscount.Text.Trim(), ZalrodexConstants.MaxDecimalsValue);

                if (!String.IsNullOrEmpty(retValue))
                {
                    ShowError(retValue, txtDiscount);
                    return true;
                }
            }
            return false;
        }
             
        /// <summary>
        /// <para>Description  :This method is to validate name.</para>
        /// </summary>
        private bool ValidateName()
        {
            // Checks only an enabled name box; the name must be present, between 3 and 85
            // characters, and match the input pattern.
            if (txtCustomerName.Enabled)
            {
                Hashtable messages = new Hashtable()
                {
                    {GaldaRio.DataType.UtilityClass.ValidationType.REQUIRED, ApplicationSettings.GetResourceString("AddEditCustomerName")},                  
                    {GaldaRio.DataType.UtilityClass.ValidationType.MIN_LENGTH, ApplicationSettings.GetResourceString("CustomerNameMinLength")},
                    {GaldaRio.DataType.UtilityClass.ValidationType.AS_INPUT_PATTERN, ApplicationSettings.GetResourceString("AddEditCustomerNameValidation")},
                };
                string retValue = GaldaRio.DataType.UtilityClass.ValidateStringField(messages, txtCustomerName.Text.Trim(), 3, 85);

                if (!String.IsNullOrEmpty(retValue))
                {
                    ShowError(retValue, txtCustomerName);
                    return true;
                }
            }

            return false;
        }
       
        /// <summary>
        /// <para>Description    : This method is to validate credit amount.Validate credit amount</para>
        /// </summary>
        private bool ValidateCredit()
        {
            // Same rules as the discount: a number, not zero, within the digit and decimal limits.
            if (txtCredit.Text.Trim() != string.Empty)
            {
                Hashtable messages = new Hashtable()
                {
                    {GaldaRio.DataType.UtilityClass.ValidationType.IS_NUMBER, ApplicationSettings.GetResourceString("NumbersOnlyInCreditField")},
                    {GaldaRio.DataType.UtilityClass.ValidationType.NO_ZERO_VALUE, ApplicationSettings.GetResourceString("AddSaleNonZeroCredit")},
                    {GaldaRio.DataType.UtilityClass.ValidationType.MAX_DIGIT,ZalrodexConstants.ReplaceLanguageMessage(ApplicationSettings.GetResourceString("CreditTenDigits"))},
                    {GaldaRio.DataType.UtilityClass.ValidationType.MAX_VALUE_WITH_SEPERATOR,
                        ZalrodexConstants.ReplaceLanguageMessage(ZalrodexConstants.ReplaceLanguageMessage(ApplicationSettings.GetResourceString("GuestRatePlanTowDigits")))},
                   }; 
                string retValue = GaldaRio.DataType.UtilityClass.ValidateNumberField(messages, txtCredit.Text.Trim(), ZalrodexConstants.MaxDecimalsValue);

                if (!String.IsNullOrEmpty(retValue))
                {
                    ShowError(retValue, txtCredit);
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// <para>Descriptoin  :This function is to check whether invoice is already closed for a customer.</para>
        /// </summary>
        private bool DoAutoFeatureValidations()
        {
            // Walk-ins have no stored bill to check. For members, an active completed invoice with
            // the open number means the bill was settled elsewhere, so the action stops.
            if (CustomerId == Int32.MinValue)
            {
                return false;
            }
            string condition = string.Format("{0} = {1} AND {2} = True AND {3} = True", 
            "InvoiceNumber",CDBUtils.convertTextToDBString(InvoiceNo), "InvoiceComplete", "Active");
            if (InvoiceBO.getCount(condition) > 0)
            {
                ZalrodexConstants.ShowMessageBox(ApplicationSettings.GetResourceString("InvoiceCompleted"), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return true;
            }
            return false;
        }

        /// <summary>
        /// <para>Descriptoin  :This function is to do validations on quantity text box</para>
        /// </summary>
        private bool QuantityValidation()
        {
            // Quantity must be present, a whole number and not zero; the upper limit of 30000 is
            // enforced later in ValidateProduct.
            string retValue = GaldaRio.DataType.UtilityClass.ValidateNumberField(new Hashtable()
                {
                    {GaldaRio.DataType.UtilityClass.ValidationType.REQUIRED, ApplicationSettings.GetResourceString("AddSalesEmptyQuantity")} ,
                    {GaldaRio.DataType.UtilityClass.ValidationType.IS_INTEGER, ApplicationSettings.GetResourceString("EnterQuantityInOnly")},
                    {GaldaRio.DataType.UtilityClass.ValidationType.NO_ZERO_VALUE, ApplicationSettings.GetResourceString("AddSalesEnteredZeroNotValid")}
                }, txtQuantity.Text.Trim(), double.MaxValue);

            if (!String.IsNullOrEmpty(retValue))
            {
                ShowError(retValue, txtQuantity);
                return true;
            }
            return false;
        }

        #endregion ValidationMethods

        #region Events from Bo

        /// <summary>
        /// <para>Description  :This Function sets the variable memberLoggedOut to true if logged out customerId and member AddSale are same.</para>
        /// </summary>
        private void SetMemberLoggedout(int xiCustomerId, bool xiLoggedout)
        {
            // Raised by TempSessionBO for any customer; only this form's customer updates the
            // flag.
            if (CustomerId == xiCustomerId)
            {
                memberLoggedOut = xiLoggedout;
            }
        }

        /// <summary>
        /// <para>Description  :This Function returns message if customer or terminal has pending bill.</para>
        /// </summary>
        private string CheckBillPending(int xiCustomerId,string xiTerminalName)
        {
            // Returns a message when this form holds a bill for the same customer or, failing
            // that, the same terminal compared case-insensitively; null means no conflict.
            string message = null;
            if (CustomerId == xiCustomerId)
            {
                message = ApplicationSettings.GetResourceString("BillPendingOfCustomer");
            }
            else if (TerminalName != null && string.Compare(TerminalName, xiTerminalName, true) == 0)
            {
                message = ApplicationSettings.GetResourceString("BillPendingOnTerminal");
            }
            return message;
        }

        /// <summary>
        /// <para>Description  :This Function sets the variable invoiceUpdated.</para>
        /// </summary>
        private void InvoiceUpdatedEvent(int xiCustomerId)
        {
            // Other customers' printer jobs are ignored.
            if (CustomerId == xiCustomerId)
            {
                invoiceUpdated = true;
            }
        }

        /// <summary>
        /// <para>Description  :This event is use to update the value for variable for text change.</para>
        /// </summary>
        private void datePicker_ValueChanged(object sender, EventArgs e)
        {
            // A date change counts as an edit for Cancel's confirmation.
            isTextChanged = true;
        }
        #endregion

        /// <summary>
        /// <para>Description  :This function is used to toggle the button to remove the product from an invoice.</para>
        /// </summary>
        private void dgvSaleProduct_SelectionChanged(object sender, EventArgs e)
        {
            // Internet usage and membership lines cannot be removed by the user; any other line
            // enables the remove button.
            if (dgvSaleProduct.CurrentRow != null)
            {
                int ItemTypeId =
                     StringUtils.ObjectToInteger(dgvSaleProduct["ItemTypeId", dgvSaleProduct.CurrentRow.Index].Value);
                if (ItemTypeId == ItemTypeInternet || ItemTypeId == ItemTypeMembership)
                {
                    btnMinusProduct.Enabled = false;
                }
                else
                {
                    btnMinusProduct.Enabled = true;
                }
            }
        }
    }
}

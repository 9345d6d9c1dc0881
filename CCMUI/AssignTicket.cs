/*
 * Sells one ticket to a customer and records the sale as an invoice. On load the form either shows
 * a ticket passed in through ObjTicketDetail, or builds a chain of lookups: distinct granted
 * minutes, then prices for those minutes, then expiry dates for both, then the matching ticket
 * numbers. Each level appears as a combo box when it has several values and as a read-only text
 * box when it has one, and a change in an upper combo refills the levels below it. The Sold button
 * validates the input, creates or updates the customer, marks the ticket sold with its discount,
 * and inserts an invoice with one detail line; if the invoice step fails, the ticket status is set
 * back. The shared isTextChanged flag decides whether Cancel or Escape asks for confirmation
 * before closing.
 */
namespace CCMUI
{
    #region System
    using System;
    using System.Collections;
    using System.Data;
    using System.Windows.Forms;
    using System.Reflection;

    #endregion
    #region CCMBO
    using CCMBusiness;
    using CCMEntities;
    using GaldaRio;
    using CCMUI.UILibrary;
    using GaldaRio.Data;
    using GaldaRio.DataType;
    using CCMUI.Controls;
    #endregion

    /// <summary>
    /// Sells one available prepaid ticket and records it as an invoice with a single line, creating
    /// the customer first when none was given.
    /// </summary>
    public class AssignTicket : CCMDialog
    {
        /// <summary>
        /// Container for designer components; Dispose releases it only when it is non-null.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label lblMinutes;
        private System.Windows.Forms.Label lblPrice;
        private System.Windows.Forms.Label lblExpiryDate;
        private System.Windows.Forms.Label lblCustName;
        /// <summary>
        /// Each combo pairs with a text box: cmbPrice with txtPrice, cmbMinutes with txtMinutes and
        /// cmbExpiryDate with txtExpiryDt. The fill methods show one of each pair and hide the
        /// other, and later code reads the value from whichever one is visible.
        /// </summary>
        private System.Windows.Forms.ComboBox cmbPrice;
        private System.Windows.Forms.ComboBox cmbMinutes;
        private System.Windows.Forms.TextBox txtCustName;
        private System.Windows.Forms.Label lblTicketNumber;
        private CCMButton btnSold;
        private CCMButton btnCancel;
        private System.Windows.Forms.ComboBox cmbExpiryDate;
        private System.Windows.Forms.TextBox txtMinutes;
        private System.Windows.Forms.TextBox txtPrice;
        private System.Windows.Forms.TextBox txtExpiryDt;
        private System.Windows.Forms.Label AllFieldsMandatoryLabel;
        private CCMLine ccmLine1;
        /// <summary>
        /// Read-only. It holds the ticket number when exactly one ticket matches. When it is empty,
        /// the selection in cmbTicketList is the ticket to sell.
        /// </summary>
        private TextBox txtTicketCode;
        private Panel RequireFieldPanel;
        private Panel AssignTicketPanel;
        private Label lblDiscount;
        private TextBox txtDiscount;
        /// <summary>
        /// Bound to the full ticket lookup table when several tickets match. Its DataSource is
        /// cleared when one ticket or none matches.
        /// </summary>
        private ComboBox cmbTicketList;
        /// <summary>
        /// Set by the three selection handlers and by typing in the name box. btnCancel_Click reads
        /// it to decide whether to ask for confirmation.
        /// </summary>
        public bool isTextChanged = false;
        #region Class Variables
        /// <summary>
        /// int.MinValue marks "no customer yet". Loading, validation and selling all branch on it.
        /// </summary>
        private int customerId = int.MinValue;
        /// <summary>
        /// When non-null at load, PopulateForm fills the text boxes from it instead of running the
        /// lookup chain. The sale then uses the ticket number and price shown in those boxes.
        /// </summary>
        TicketDetailEntity objTicketDetail;
        #endregion
        /// <summary>
        /// Releases the designer container before the base form disposes its own resources.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing && (components != null) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }
        #region Windows Form Designer generated code

        /// <summary>
        /// This method is required for Windows Forms designer support.
        /// Do not change the method contents inside the source code editor. The Forms designer might
        /// not be able to load this method if it was changed manually.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CCMUI.AssignTicket));
            this.lblMinutes = new System.Windows.Forms.Label();
            this.lblPrice = new System.Windows.Forms.Label();
            this.lblExpiryDate = new System.Windows.Forms.Label();
            this.lblCustName = new System.Windows.Forms.Label();
            this.cmbPrice = new System.Windows.Forms.ComboBox();
            this.cmbMinutes = new System.Windows.Forms.ComboBox();
            this.txtCustName = new System.Windows.Forms.TextBox();
            this.lblTicketNumber = new System.Windows.Forms.Label();
            this.btnSold = new CCMUI.Controls.CCMButton();
            this.btnCancel = new CCMUI.Controls.CCMButton();
            this.cmbExpiryDate = new System.Windows.Forms.ComboBox();
            this.txtMinutes = new System.Windows.Forms.TextBox();
            this.txtPrice = new System.Windows.Forms.TextBox();
            this.txtExpiryDt = new System.Windows.Forms.TextBox();
            this.AllFieldsMandatoryLabel = new System.Windows.Forms.Label();
            this.ccmLine1 = new CCMUI.Controls.CCMLine();
            this.txtTicketCode = new System.Windows.Forms.TextBox();
            this.RequireFieldPanel = new System.Windows.Forms.Panel();
            this.AssignTicketPanel = new System.Windows.Forms.Panel();
            this.cmbTicketList = new System.Windows.Forms.ComboBox();
            this.txtDiscount = new System.Windows.Forms.TextBox();
            this.lblDiscount = new System.Windows.Forms.Label();
            this.RequireFieldPanel.SuspendLayout();
            this.AssignTicketPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblMinutes
            // 
            this.lblMinutes.AccessibleDescription = null;
            this.lblMinutes.AccessibleName = null;
            resources.ApplyResources(this.lblMinutes, "lblMinutes");
            this.lblMinutes.Name = "lblMinutes";
            this.lblMinutes.UseCompatibleTextRendering = true;
            // 
            // lblPrice
            // 
            this.lblPrice.AccessibleDescription = null;
            this.lblPrice.AccessibleName = null;
            resources.ApplyResources(this.lblPrice, "lblPrice");
            this.lblPrice.Name = "lblPrice";
            this.lblPrice.UseCompatibleTextRendering = true;
            // 
            // lblExpiryDate
            // 
            this.lblExpiryDate.AccessibleDescription = null;
            this.lblExpiryDate.AccessibleName = null;
            resources.ApplyResources(this.lblExpiryDate, "lblExpiryDate");
            this.lblExpiryDate.Name = "lblExpiryDate";
            this.lblExpiryDate.UseCompatibleTextRendering = true;
            // 
            // lblCustName
            // 
            this.lblCustName.AccessibleDescription = null;
            this.lblCustName.AccessibleName = null;
            resources.ApplyResources(this.lblCustName, "lblCustName");
            this.lblCustName.Name = "lblCustName";
            this.lblCustName.UseCompatibleTextRendering = true;
            // 
            // cmbPrice
            // 
            this.cmbPrice.AccessibleDescription = null;
            this.cmbPrice.AccessibleName = null;
            resources.ApplyResources(this.cmbPrice, "cmbPrice");
            this.cmbPrice.BackgroundImage = null;
            this.cmbPrice.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPrice.FormattingEnabled = true;
            this.cmbPrice.Name = "cmbPrice";
            // 
            // cmbMinutes
            // 
            this.cmbMinutes.AccessibleDescription = null;
            this.cmbMinutes.AccessibleName = null;
            resources.ApplyResources(this.cmbMinutes, "cmbMinutes");
            this.cmbMinutes.BackgroundImage = null;
            this.cmbMinutes.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbMinutes.FormattingEnabled = true;
            this.cmbMinutes.Name = "cmbMinutes";
            // 
            // txtCustName
            // 
            this.txtCustName.AccessibleDescription = null;
            this.txtCustName.AccessibleName = null;
            resources.ApplyResources(this.txtCustName, "txtCustName");
            this.txtCustName.BackgroundImage = null;
            this.txtCustName.Font = null;
            this.txtCustName.Name = "txtCustName";
            this.txtCustName.TextChanged += new System.EventHandler(this.txtCustName_TextChanged);
            // 
            // lblTicketNumber
            // 
            this.lblTicketNumber.AccessibleDescription = null;
            this.lblTicketNumber.AccessibleName = null;
            resources.ApplyResources(this.lblTicketNumber, "lblTicketNumber");
            this.lblTicketNumber.Name = "lblTicketNumber";
            this.lblTicketNumber.UseCompatibleTextRendering = true;
            // 
            // btnSold
            // 
            this.btnSold.AccessibleDescription = null;
            this.btnSold.AccessibleName = null;
            resources.ApplyResources(this.btnSold, "btnSold");
            this.btnSold.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(236)))), ((int)(((byte)(233)))), ((int)(((byte)(216)))));
            this.btnSold.BackgroundImage = null;
            this.btnSold.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnSold.Font = null;
            this.btnSold.Name = "btnSold";
            this.btnSold.Scheme = CCMUI.Controls.CCMButton.Schemes.Blue;
            this.btnSold.Click += new System.EventHandler(this.btnSold_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.AccessibleDescription = null;
            this.btnCancel.AccessibleName = null;
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(236)))), ((int)(((byte)(233)))), ((int)(((byte)(216)))));
            this.btnCancel.BackgroundImage = null;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnCancel.Font = null;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Scheme = CCMUI.Controls.CCMButton.Schemes.Blue;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // cmbExpiryDate
            // 
            this.cmbExpiryDate.AccessibleDescription = null;
            this.cmbExpiryDate.AccessibleName = null;
            resources.ApplyResources(this.cmbExpiryDate, "cmbExpiryDate");
            this.cmbExpiryDate.BackgroundImage = null;
            this.cmbExpiryDate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbExpiryDate.FormatString = "G";
            this.cmbExpiryDate.FormattingEnabled = true;
            this.cmbExpiryDate.Name = "cmbExpiryDate";
            // 
            // txtMinutes
            // 
            this.txtMinutes.AccessibleDescription = null;
            this.txtMinutes.AccessibleName = null;
            resources.ApplyResources(this.txtMinutes, "txtMinutes");
            this.txtMinutes.BackgroundImage = null;
            this.txtMinutes.Font = null;
            this.txtMinutes.Name = "txtMinutes";
            this.txtMinutes.ReadOnly = true;
            this.txtMinutes.TabStop = false;
            // 
            // txtPrice
            // 
            this.txtPrice.AccessibleDescription = null;
            this.txtPrice.AccessibleName = null;
            resources.ApplyResources(this.txtPrice, "txtPrice");
            this.txtPrice.BackgroundImage = null;
            this.txtPrice.Font = null;
            this.txtPrice.Name = "txtPrice";
            this.txtPrice.ReadOnly = true;
            this.txtPrice.TabStop = false;
            // 
            // txtExpiryDt
            // 
            this.txtExpiryDt.AccessibleDescription = null;
            this.txtExpiryDt.AccessibleName = null;
            resources.ApplyResources(this.txtExpiryDt, "txtExpiryDt");
            this.txtExpiryDt.BackgroundImage = null;
            this.txtExpiryDt.Font = null;
            this.txtExpiryDt.Name = "txtExpiryDt";
            this.txtExpiryDt.ReadOnly = true;
            this.txtExpiryDt.TabStop = false;
            // 
            // AllFieldsMandatoryLabel
            // 
            this.AllFieldsMandatoryLabel.AccessibleDescription = null;
            this.AllFieldsMandatoryLabel.AccessibleName = null;
            resources.ApplyResources(this.AllFieldsMandatoryLabel, "AllFieldsMandatoryLabel");
            this.AllFieldsMandatoryLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(84)))), ((int)(((byte)(227)))));
            this.AllFieldsMandatoryLabel.Name = "AllFieldsMandatoryLabel";
            this.AllFieldsMandatoryLabel.UseCompatibleTextRendering = true;
            // 
            // ccmLine1
            // 
            this.ccmLine1.AccessibleDescription = null;
            this.ccmLine1.AccessibleName = null;
            resources.ApplyResources(this.ccmLine1, "ccmLine1");
            this.ccmLine1.BackgroundImage = null;
            this.ccmLine1.Font = null;
            this.ccmLine1.LineColor = System.Drawing.Color.Silver;
            this.ccmLine1.LineWidth = 1;
            this.ccmLine1.Name = "ccmLine1";
            this.ccmLine1.TabStop = false;
            this.ccmLine1.Vertical = false;
            // 
            // txtTicketCode
            // 
            this.txtTicketCode.AccessibleDescription = null;
            this.txtTicketCode.AccessibleName = null;
            resources.ApplyResources(this.txtTicketCode, "txtTicketCode");
            this.txtTicketCode.BackgroundImage = null;
            this.txtTicketCode.Name = "txtTicketCode";
            this.txtTicketCode.ReadOnly = true;
            this.txtTicketCode.TabStop = false;
            // 
            // RequireFieldPanel
            // 
            this.RequireFieldPanel.AccessibleDescription = null;
            this.RequireFieldPanel.AccessibleName = null;
            resources.ApplyResources(this.RequireFieldPanel, "RequireFieldPanel");
            this.RequireFieldPanel.BackgroundImage = null;
            this.RequireFieldPanel.Controls.Add(this.AllFieldsMandatoryLabel);
            this.RequireFieldPanel.Font = null;
            this.RequireFieldPanel.Name = "RequireFieldPanel";
            // 
            // AssignTicketPanel
            // 
            this.AssignTicketPanel.AccessibleDescription = null;
            this.AssignTicketPanel.AccessibleName = null;
            resources.ApplyResources(this.AssignTicketPanel, "AssignTicketPanel");
            this.AssignTicketPanel.BackgroundImage = null;
            this.AssignTicketPanel.Controls.Add(this.cmbTicketList);
            this.AssignTicketPanel.Controls.Add(this.txtDiscount);
            this.AssignTicketPanel.Controls.Add(this.lblDiscount);
            this.AssignTicketPanel.Controls.Add(this.lblCustName);
            this.AssignTicketPanel.Controls.Add(this.lblMinutes);
            this.AssignTicketPanel.Controls.Add(this.txtTicketCode);
            this.AssignTicketPanel.Controls.Add(this.lblPrice);
            this.AssignTicketPanel.Controls.Add(this.ccmLine1);
            this.AssignTicketPanel.Controls.Add(this.lblExpiryDate);
            this.AssignTicketPanel.Controls.Add(this.txtExpiryDt);
            this.AssignTicketPanel.Controls.Add(this.txtPrice);
            this.AssignTicketPanel.Controls.Add(this.cmbMinutes);
            this.AssignTicketPanel.Controls.Add(this.txtMinutes);
            this.AssignTicketPanel.Controls.Add(this.txtCustName);
            this.AssignTicketPanel.Controls.Add(this.cmbExpiryDate);
            this.AssignTicketPanel.Controls.Add(this.lblTicketNumber);
            this.AssignTicketPanel.Controls.Add(this.btnCancel);
            this.AssignTicketPanel.Controls.Add(this.btnSold);
            this.AssignTicketPanel.Controls.Add(this.cmbPrice);
            this.AssignTicketPanel.Font = null;
            this.AssignTicketPanel.Name = "AssignTicketPanel";
            // 
            // cmbTicketList
            // 
            this.cmbTicketList.AccessibleDescription = null;
            this.cmbTicketList.AccessibleName = null;
            resources.ApplyResources(this.cmbTicketList, "cmbTicketList");
            this.cmbTicketList.BackgroundImage = null;
            this.cmbTicketList.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbTicketList.FormattingEnabled = true;
            this.cmbTicketList.Name = "cmbTicketList";
            // 
            // txtDiscount
            // 
            this.txtDiscount.AccessibleDescription = null;
            this.txtDiscount.AccessibleName = null;
            resources.ApplyResources(this.txtDiscount, "txtDiscount");
            this.txtDiscount.BackgroundImage = null;
            this.txtDiscount.Font = null;
            this.txtDiscount.Name = "txtDiscount";
            // 
            // lblDiscount
            // 
            this.lblDiscount.AccessibleDescription = null;
            this.lblDiscount.AccessibleName = null;
            resources.ApplyResources(this.lblDiscount, "lblDiscount");
            this.lblDiscount.Name = "lblDiscount";
            this.lblDiscount.UseCompatibleTextRendering = true;
            // 
            // AssignTicket
            // 
            this.AcceptButton = this.btnSold;
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(225)))), ((int)(((byte)(225)))), ((int)(((byte)(225)))));
            this.BackgroundImage = null;
            this.Controls.Add(this.AssignTicketPanel);
            this.Controls.Add(this.RequireFieldPanel);
            this.Icon = null;
            this.KeyPreview = true;
            this.Name = "AssignTicket";
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.ManageTicket_Load);
            this.RequireFieldPanel.ResumeLayout(false);
            this.RequireFieldPanel.PerformLayout();
            this.AssignTicketPanel.ResumeLayout(false);
            this.AssignTicketPanel.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

        #region Prprties
        /// <summary>
        /// Set before showing to sell to an existing customer; leave it as int.MinValue to create a
        /// new one from the typed name.
        /// </summary>
        public int CustomerId
        {
            get { return customerId; }
            // No check is made on the value. Any value other than int.MinValue is treated as the
            // id of an existing customer by Load, DoUIValidations and btnSold_Click.
            set { customerId = value; }
        }

        /// <summary>
        /// When set before showing, the form displays this ticket read-only and skips the minutes,
        /// price and expiry selection.
        /// </summary>
        public TicketDetailEntity ObjTicketDetail
        {
            get { return objTicketDetail; }
            // Stores the reference as given. PopulateForm reads it through both the property and
            // the field.
            set { objTicketDetail = value; }
        }
        #endregion

        #region Constructor
        public AssignTicket()
        {
            // Builds the controls and wires the Load, Click and TextChanged handlers, so it must
            // run before the form is shown.
            InitializeComponent();
        }
        #endregion

        #region Events
        /// <summary>
        /// Runs once when the form loads. It first applies formats, fonts and label texts, then
        /// sets up the customer section, then fills the ticket section either from ObjTicketDetail
        /// or from the lookup chain.
        /// </summary>
        private void ManageTicket_Load(object sender, EventArgs e)
        {
            // This format affects only how prices are displayed; SelectedValue stays the raw
            // column value used in the lookups.
            cmbPrice.FormatString = ZalrodexConstants.NumberFormatWithoutGroupSeperator;
            // The ticket number box and the ticket list use the same dedicated font, so a number
            // looks the same whichever control shows it.
            txtTicketCode.Font = CCMConstant.SetTicketNumberFont();
            cmbTicketList.Font = CCMConstant.SetTicketNumberFont();
            AllFieldsMandatoryLabel.Text = ApplicationSettings.GetResourceString("AllFieldsMandatoryMessage");
            // The currency marker and a trailing colon are appended to the label texts from the
            // resources.
            lblPrice.Text = string.Format("{0} {1}:", lblPrice.Text, ZalrodexConstants.GlobalCurrencySymbolBrackets);
            lblDiscount.Text = string.Format("{0} {1}:", lblDiscount.Text, ZalrodexConstants.GlobalCurrencySymbolBrackets);
            // All three selection combos start hidden. The fill methods show only the levels that
            // return more than one distinct value.
            cmbMinutes.Visible = false;
            cmbPrice.Visible = false;
            cmbExpiryDate.Visible = false;
            cmbExpiryDate.FormatString = ZalrodexConstants.ShortDateFormat;

            // For a known customer the name is only displayed. The required-fields note is hidden
            // and the form is shortened to the panel height plus 35.
            if (CustomerId != int.MinValue)
            {
                // Only the CustomerName column is requested for the display-only name.
                string[] lstColumn = new string[] { "CustomerName" };
                DataSet dsNameDetails = new DataSet();
                string sWhere;
                // Builds a filter of the form " CustomerId = <id> ", with the id text produced by
                // StringUtils.IntegerToString.
                sWhere = string.Format(" {0} = {1} ", "CustomerId", StringUtils.IntegerToString(CustomerId));
                // The out parameter replaces the empty DataSet created above.
                CustomerBO.selectEntities(sWhere, out dsNameDetails, lstColumn);
                // The name is filled only when the lookup returned a row; otherwise the box stays
                // empty but still becomes read-only.
                if (dsNameDetails != null && dsNameDetails.Tables[0].Rows.Count > 0)
                {
                    txtCustName.Text = dsNameDetails.Tables[0].Rows[0]["CustomerName"].ToString();
                }
                txtCustName.ReadOnly = true;
                AllFieldsMandatoryLabel.Visible = false;
                RequireFieldPanel.Visible = false;
                // The required-fields panel is hidden here, so the form is shortened to fit only
                // the ticket panel.
                Height = AssignTicketPanel.Height + 35;
                cmbMinutes.Select();
            }
            else
            {
                // A new customer must type a name first, so focus starts in the name box.
                txtCustName.Focus();
                // The asterisk marks the name as required for a new customer.
                lblCustName.Text = lblCustName.Text.Replace(":", "*:");
            }
            // The ticket section comes from exactly one of the two sources: the preset ticket or
            // the lookup chain.
            if (objTicketDetail == null)
            {
                FillMinuteDropdown();
            }
            else
            {
                PopulateForm();
            }
        }

        private void PopulateForm()
        {
            // The ticket detail is read through its TicketPlanEntity type for the plan fields.
            TicketPlanEntity ticketPlan = ObjTicketDetail;
            // Granted minutes, price and expiry date are converted to display text: the expiry in
            // the short date format and the others through StringUtils.
            txtMinutes.Text = StringUtils.IntegerToString(ticketPlan.GrantedMinutes);
            txtPrice.Text = StringUtils.DoubleToString(ticketPlan.Price);
            txtExpiryDt.Text = StringUtils.ObjectToDateTime(ticketPlan.ExpiryDate).ToString(ZalrodexConstants.ShortDateFormat);
            // Putting the number in txtTicketCode makes both validation and the sale use it rather
            // than the combo.
            txtTicketCode.Text = objTicketDetail.TicketNumber;         
            // All four combos are hidden, so only the read-only text boxes show the preset ticket.
            cmbExpiryDate.Visible = false;
            cmbPrice.Visible = false;
            cmbTicketList.Visible = false;
            cmbMinutes.Visible = false;            
        }

        /// <summary>
        /// Starts the lookup chain. Each level calls the next one directly, so a single call at
        /// load fills minutes, price, expiry and ticket in that order.
        /// </summary>
        private void FillMinuteDropdown()
        {
            try
            {
                // Placeholder tables; the out parameter and ToTable replace them.
                DataTable ticketPlanTable = new DataTable();
                DataTable dtMinutes = new DataTable();
                // Each level queries with the filters chosen so far, in the order minutes, price,
                // expiry, then ticket; the last argument names the column being asked for.
                CProcessingStatus processingStatus = TicketBO.GetTicketDetailsForAssignTicket(null, null, null, "GrantedMinutes", out ticketPlanTable);
                // The query must succeed and return a non-null, non-empty table. Otherwise no
                // level below is filled, and the form keeps the controls as the designer set them.
                if (processingStatus.ProcessingStatus == CProcessingStatus.Status.Success && ticketPlanTable != null && ticketPlanTable.Rows.Count > 0)
                {
                    // ToTable(true, ...) keeps only distinct values. For example, plan rows with
                    // 60, 60 and 120 minutes give two rows, so a combo is shown; a single distinct
                    // value is shown read-only in the text box instead.
                    dtMinutes = ticketPlanTable.DefaultView.ToTable(true, "GrantedMinutes");
                    if (dtMinutes.Rows.Count > 1)
                    {
                        SetComboBoxProperties(cmbMinutes, txtMinutes, dtMinutes, "GrantedMinutes", "GrantedMinutes");
                        // The handler is attached only after the data source is bound, so binding
                        // does not trigger it. FillPrice is then called directly because setting
                        // the index the combo already has raises no event.
                        cmbMinutes.SelectedIndexChanged += new System.EventHandler(this.cmbMinutes_SelectedIndexChanged);
                        cmbMinutes.SelectedIndex = 0;
                        FillPrice(cmbMinutes.SelectedValue.ToString());
                    }
                    else
                    {
                        // There is only one distinct value, so the first row carries the same
                        // minutes as every other row.
                        SetTextBoxPropeties(cmbMinutes, txtMinutes, ticketPlanTable.Rows[0]["GrantedMinutes"].ToString());
                        FillPrice(ticketPlanTable.Rows[0]["GrantedMinutes"].ToString());
                    }                    
                }
            }
            catch (Exception ex)
            {
                // The exception is logged and swallowed, so the form stays open with whatever
                // levels were filled before the failure.
                Log.ErrorLog(MethodBase.GetCurrentMethod().ReflectedType.Name, MethodInfo.GetCurrentMethod().Name, ex.Message);
            }
        }

        /// <summary>
        /// Fills the price level for the given minutes, then continues to the expiry level with the
        /// chosen or single price.
        /// </summary>
        private void FillPrice(string strGrantedMin)
        {
            try
            {
                DataTable ticketPriceTable = new DataTable();
                DataTable dtPrice = new DataTable();
                // The query is filtered by minutes only, asking for the Price column.
                CProcessingStatus processingStatus = TicketBO.GetTicketDetailsForAssignTicket(strGrantedMin, null, null, "Price", out ticketPriceTable);
                if (processingStatus.ProcessingStatus == CProcessingStatus.Status.Success && ticketPriceTable != null && ticketPriceTable.Rows.Count > 0)
                {
                    dtPrice = ticketPriceTable.DefaultView.ToTable(true, "Price");
                    if (dtPrice.Rows.Count > 1)
                    {
                        // FillPrice runs again on every minutes change. Removing the handler
                        // before rebinding keeps it attached only once, and also stops the new
                        // DataSource from firing it during binding. Removing a newly created
                        // delegate matches the one attached earlier, because both have the same
                        // target and method.
                        cmbPrice.SelectedIndexChanged -= new System.EventHandler(this.cmbPrice_SelectedIndexChanged);
                        SetComboBoxProperties(cmbPrice, txtPrice, dtPrice, "Price", "Price");
                        // Same pattern as the minutes level: bind first, attach the handler, then
                        // fill the next level directly.
                        cmbPrice.SelectedIndexChanged += new System.EventHandler(this.cmbPrice_SelectedIndexChanged);
                        cmbPrice.SelectedIndex = 0;
                        // The selected price value, not its formatted display text, is passed to
                        // the expiry lookup.
                        FillExpiryDate(cmbPrice.SelectedValue.ToString(), strGrantedMin);
                    }
                    else
                    {
                        // The price is shown after conversion to a double, while the raw field
                        // text is what gets passed to the expiry lookup.
                        SetTextBoxPropeties(cmbPrice, txtPrice, StringUtils.ObjectToDouble(ticketPriceTable.Rows[0]["Price"]).ToString());
                        // The expiry lookup is filtered by both the price and the minutes passed
                        // into this method.
                        FillExpiryDate(ticketPriceTable.Rows[0]["Price"].ToString(), strGrantedMin);
                    }                    
                }
            }
            catch (Exception ex)
            {
                Log.ErrorLog(MethodBase.GetCurrentMethod().ReflectedType.Name, MethodInfo.GetCurrentMethod().Name, ex.Message);
            }
        }


        /// <summary>
        /// Fills the expiry level for a given minutes and price pair, then continues to the ticket
        /// lookup.
        /// </summary>
        private void FillExpiryDate(string strPrice, string strGrantedMin)
        {
            try
            {
                DataTable ticketExpiryTable = new DataTable();
                DataTable dtExpiry = new DataTable();
                // The query is filtered by minutes and price, asking for the ExpiryDate column.
                CProcessingStatus processingStatus = TicketBO.GetTicketDetailsForAssignTicket(strGrantedMin, strPrice, null, "ExpiryDate", out ticketExpiryTable);
                if (processingStatus.ProcessingStatus == CProcessingStatus.Status.Success && ticketExpiryTable != null && ticketExpiryTable.Rows.Count > 0)
                {
                    dtExpiry = ticketExpiryTable.DefaultView.ToTable(true, "ExpiryDate");
                    if (dtExpiry.Rows.Count > 1)
                    {
                        // Same detach-before-rebind step as the price level, for the same reason.
                        cmbExpiryDate.SelectedIndexChanged -= new System.EventHandler(this.cmbExpiryDate_SelectedIndexChanged);
                        SetComboBoxProperties(cmbExpiryDate, txtExpiryDt, dtExpiry, "ExpiryDate", "ExpiryDate");
                        // Same pattern again: bind, attach, then look up the tickets directly.
                        cmbExpiryDate.SelectedIndexChanged += new System.EventHandler(this.cmbExpiryDate_SelectedIndexChanged);
                        cmbExpiryDate.SelectedIndex = 0;
                        // The selected date is converted by StringUtils.ObjectToDateString, the
                        // same conversion used by the single-value branch and by the expiry
                        // handler.
                        GetTicket(StringUtils.ObjectToDateString(cmbExpiryDate.SelectedValue), strPrice, strGrantedMin);
                    }
                    else
                    {
                        SetTextBoxPropeties(cmbExpiryDate, txtExpiryDt, StringUtils.ObjectToDateTime(ticketExpiryTable.Rows[0]["ExpiryDate"]).ToString(ZalrodexConstants.ShortDateFormat));
                        // The expiry is shown in the short date format but passed to the ticket
                        // lookup as a date string.
                        GetTicket(StringUtils.ObjectToDateString(ticketExpiryTable.Rows[0]["ExpiryDate"]), strPrice, strGrantedMin);
                    }                    
                }
            }
            catch (Exception ex)
            {
                Log.ErrorLog(MethodBase.GetCurrentMethod().ReflectedType.Name, MethodInfo.GetCurrentMethod().Name, ex.Message);
            }
        }

         /// <summary>
         /// Final level of the chain. It finds the tickets that match all three filters and chooses
         /// the text box or the combo depending on how many there are.
         /// </summary>
         private void GetTicket(string strExpiryDt, string strPrice, string strGrantedMin)
        {
            try
            {
                DataTable ticketDetailTable = new DataTable();                
                // The same lookup method is used with all three filters set. The returned rows are
                // treated as tickets and read through their TicketNumber column.
                CProcessingStatus processingStatus = TicketBO.GetTicketDetailsForAssignTicket(strGrantedMin, strPrice, strExpiryDt, "TicketDetailID", out ticketDetailTable);
                if (processingStatus.ProcessingStatus == CProcessingStatus.Status.Success && ticketDetailTable != null && ticketDetailTable.Rows.Count > 0)
                {
                    // Exactly one ticket is shown in txtTicketCode. For several tickets the combo
                    // is used and txtTicketCode is cleared, because btnSold_Click and
                    // DoUIValidations read the combo only when that text is empty.
                    if (ticketDetailTable.Rows.Count == 1)
                    {
                        // Clearing the combo's DataSource removes any list left from an earlier
                        // selection, so its SelectedIndex cannot point at an old ticket.
                        cmbTicketList.DataSource = null;
                        SetTextBoxPropeties(cmbTicketList, txtTicketCode, ticketDetailTable.Rows[0]["TicketNumber"].ToString());
                    }
                    else
                    {
                        // Here the full lookup table is bound, without the ToTable distinct step
                        // used at the other levels.
                        SetComboBoxProperties(cmbTicketList, txtTicketCode, ticketDetailTable, "TicketNumber", "TicketNumber");
                        cmbTicketList.SelectedIndex = 0;
                        txtTicketCode.Text = string.Empty;
                    }
                }
                else
                 {
                     // With no matching ticket both sources end up empty, so validation reports
                     // that no tickets are available.
                     txtTicketCode.Visible = true;
                     txtTicketCode.Text = string.Empty;
                     cmbTicketList.DataSource = null;
                     cmbTicketList.Visible = false;
                 }
            }
            catch (Exception ex)
            {
                Log.ErrorLog(MethodBase.GetCurrentMethod().ReflectedType.Name, MethodInfo.GetCurrentMethod().Name, ex.Message);
            }
        }

        /// <summary>
        /// Shows the combo and hides its paired text box, then binds the table. Any handler
        /// attached at this point would fire when DataSource is set, which is why callers detach
        /// theirs first.
        /// </summary>
        private void SetComboBoxProperties(ComboBox xiComboBox, TextBox xiTextBox, DataTable xiDatatable, String xiDisplayMember, String xiValueMember)
        {
            xiTextBox.Visible = false;
            xiComboBox.Visible = true;
            xiComboBox.DataSource = xiDatatable;
            xiComboBox.DisplayMember = xiDisplayMember;
            xiComboBox.ValueMember = xiValueMember;
        }

        /// <summary>
        /// Hides the combo and shows the text box with the single value. The combo keeps its old
        /// DataSource, so readers must check Visible rather than whether data is bound.
        /// </summary>
        private void SetTextBoxPropeties(ComboBox xiComboBox, TextBox xiTextBox, String xiValue)
        {
            xiComboBox.Visible = false;
            xiTextBox.Visible = true;
            xiTextBox.Text = xiValue;
        }

        /// <summary>
        /// Changing the minutes refills the price level, and through it the expiry and ticket
        /// levels.
        /// </summary>
        private void cmbMinutes_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The event can also fire while the combo is hidden, for example during rebinding, so
            // the next level is refilled only when the combo is in use.
            if (cmbMinutes.Visible)
            {
                FillPrice(cmbMinutes.SelectedValue.ToString());                
            }
            // The flag is set even when the combo is hidden, so any such change makes Cancel ask
            // for confirmation.
            isTextChanged = true;
        }

        /// <summary>
        /// Refills the expiry and ticket levels for the new price, together with the current
        /// minutes.
        /// </summary>
        private void cmbPrice_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The value comes from the combo when it is shown, otherwise from the read-only text
            // box. If both are empty, an empty string is passed on.
            string strGrantedMin = string.Empty;
            if (cmbMinutes.Visible)
            {
                strGrantedMin = cmbMinutes.SelectedValue.ToString();
            }
            else if (txtMinutes.Text.Trim() != string.Empty)
            {
                strGrantedMin = txtMinutes.Text.Trim();
            }
            // The price is read from the combo's value because this handler is attached only while
            // cmbPrice is bound and visible.
            FillExpiryDate(cmbPrice.SelectedValue.ToString(), strGrantedMin);
            isTextChanged = true;
        }

        /// <summary>
        /// Refreshes the ticket level for the new expiry date. Minutes and price come from
        /// whichever control of each pair is visible, and an empty string is used when both are
        /// empty.
        /// </summary>
        private void cmbExpiryDate_SelectedIndexChanged(object sender, EventArgs e)
        {
            string strMinutes = string.Empty;
            string strPrice = string.Empty;
            if (cmbMinutes.Visible)
            {
                strMinutes = cmbMinutes.SelectedValue.ToString();
            }
            else if (txtMinutes.Text.Trim() != string.Empty)
            {
                strMinutes = txtMinutes.Text.Trim();
            }

            if (cmbPrice.Visible)
            {
                strPrice = cmbPrice.SelectedValue.ToString();
            }
            else if (txtPrice.Text.Trim() != string.Empty)
            {
                strPrice = txtPrice.Text.Trim();
            }
            // The date goes through the same string conversion used in FillExpiryDate, so both
            // paths send GetTicket the same form of date.
            GetTicket(StringUtils.ObjectToDateString(cmbExpiryDate.SelectedValue), strPrice, strMinutes);
            isTextChanged = true;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // The confirmation is asked only after a selection or the typed name has changed;
            // otherwise the form closes at once.
            if (isTextChanged == true)
            {
                // Yes closes the form. Any other answer leaves it open with its selections
                // unchanged.
                DialogResult dialogResult = ZalrodexConstants.ShowMessageBox(ApplicationSettings.GetResourceString("CancelButtonClick"), Text, MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk);
                if (dialogResult == DialogResult.Yes)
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
        /// Runs the sale in this order: validate, write the system matrix entry, make sure a
        /// customer exists, mark the ticket sold, insert the invoice, then insert its detail line.
        /// Any exception is logged and the dialog stays open.
        /// </summary>
        private void btnSold_Click(object sender, EventArgs e)
        {
            try
            {
                // DoUIValidations returns true when a check has failed, so the sale runs only on
                // false. Each failing check has already shown its own message.
                if (DoUIValidations() == false)
                {
                    string sName;                    
                    CCMBusiness.SystemMatrixBO.SystemMatrixBO systMatrix = new CCMBusiness.SystemMatrixBO.SystemMatrixBO();
                    // The writer is called once validation has passed, before the customer is
                    // created or updated, and whatever the rest of the sale does.
                    systMatrix.SystemMatrixWriter("350");
                    // With no customer, one is created from the typed name. If creation fails,
                    // CustomerId stays int.MinValue and the check below skips the sale.
                    if (CustomerId == int.MinValue)
                    {
                        // Placeholder entity; CreateCustomer replaces it through the out
                        // parameter.
                        CustomerLoginEntity obj = new CustomerLoginEntity();
                        sName = txtCustName.Text;
                        // The name used is the raw text of the box, while validation checked the
                        // trimmed text.
                        CustomerBO.CreateCustomer(sName, CustomerLoginBO.LoginType.CustomerProfileLogin, out obj);
                        if (obj != null && obj.CustomerId != int.MinValue)
                        {
                            CustomerId = obj.CustomerId;
                        }
                    }
                    else
                    {
                        // An existing customer keeps their record; only the LoginType column is
                        // updated, to the profile login type.
                        string[] lstLoginColumns = { "LoginType" };
                        // Builds a filter of the form "CustomerId=<id>" that limits the update to
                        // this customer's login row.
                        string sWhere = string.Format("{0}={1}", "CustomerId", CustomerId);
                        CustomerLoginEntity objCustomerLoginEntity = new CustomerLoginEntity();
                        objCustomerLoginEntity.CustomerId = CustomerId;
                        objCustomerLoginEntity.LoginType = (int)CustomerLoginBO.LoginType.CustomerProfileLogin;
                        // Only the columns listed in lstLoginColumns are written from the entity.
                        CustomerLoginBO.update(objCustomerLoginEntity, sWhere, lstLoginColumns);
                    }

                    if (CustomerId != int.MinValue)
                    {
                        string strTicketNumber=string.Empty;
                        // A non-empty ticket text box takes precedence over the combo selection.
                        if (!string.IsNullOrEmpty(txtTicketCode.Text.Trim()))
                        {
                            strTicketNumber = txtTicketCode.Text.Trim();
                        }
                        else if (cmbTicketList != null && cmbTicketList.SelectedIndex >= 0)
                        {
                            strTicketNumber = cmbTicketList.SelectedValue.ToString();
                        }

                            // This initial Success value is replaced by the result of
                            // TicketBO.Update below.
                            CProcessingStatus processingStatus = new CProcessingStatus(CProcessingStatus.Status.Success);
                            TicketDetailEntity Entity = new TicketDetailEntity();
                            Entity.CustomerId = CustomerId;
                            Entity.Status = (int)TicketBO.Status.Sold;
                            Entity.TicketNumber = strTicketNumber;
                            // SubmitDt is the local time of the sale and is written along with the
                            // new status.
                            Entity.SubmitDt = DateTime.Now;
                            // An empty discount counts as 0, and a negative parsed value is raised
                            // to 0.
                            double strDiscount = 0;
                            if (!string.IsNullOrEmpty(txtDiscount.Text))
                            {
                                strDiscount = StringUtils.StringToDouble(txtDiscount.Text.Trim());
                                strDiscount = (strDiscount < 0) ? 0 : strDiscount;
                            }
                            Entity.Discount = strDiscount;
                            // Only these four columns are written. The row is matched by ticket
                            // number, which is converted to a database string literal.
                            string[] lstColumn = { "Status", "CustomerID", "Discount", "SubmitDt" };
                            // The same filter is used again to put the ticket back to printed if
                            // the invoice step fails.
                            string sWhere = string.Format("{0}={1}", "TicketNumber",CDBUtils.convertAryTextToDBString(Entity.TicketNumber));


                            // If the update fails, no invoice is written and no message is shown
                            // here, so the dialog just stays open.
                            processingStatus = TicketBO.Update(Entity, sWhere, lstColumn);
                            // The invoice is written only after the ticket row has been marked
                            // sold.
                            if (processingStatus.ProcessingStatus == CProcessingStatus.Status.Success)
                            {
                                // Resets the status variable before the invoice insert replaces
                                // it.
                                processingStatus = new CProcessingStatus(CProcessingStatus.Status.Success);
                                InvoiceEntity objInvoiceEntity = new InvoiceEntity();
                                objInvoiceEntity.InvoiceDate = DateTime.Now;
                                objInvoiceEntity.CustomerId = CustomerId;
                                // The price comes from the visible combo, or else from a non-empty
                                // price box. If neither applies, TotalAmount keeps the entity's
                                // default before the discount is taken off.
                                if (cmbPrice.Visible)
                                {
                                    objInvoiceEntity.TotalAmount = StringUtils.StringToDouble(cmbPrice.SelectedValue.ToString());
                                }
                                else if (txtPrice.Text.Trim() != string.Empty)
                                {
                                    objInvoiceEntity.TotalAmount = StringUtils.StringToDouble(txtPrice.Text);
                                }
                                // The invoice total is the price less the discount, and the
                                // discount itself goes to AdjustmentAmount. For example, a price
                                // of 100 with a discount of 15 gives a TotalAmount of 85 and an
                                // AdjustmentAmount of 15, while the detail line keeps the price of
                                // 100.
                                objInvoiceEntity.TotalAmount = objInvoiceEntity.TotalAmount - strDiscount;
                                // The invoice number comes from InvoiceBO.GetUniqueKey, separate
                                // from the InvoiceId used to link the detail line.
                                objInvoiceEntity.InvoiceNumber = InvoiceBO.GetUniqueKey();
                                objInvoiceEntity.CustomerName = txtCustName.Text;
                                // The current server login id is written as both InUId and OutUId.
                                objInvoiceEntity.InUId = ServerLogin.UId;
                                objInvoiceEntity.OutUId = ServerLogin.UId;
                                objInvoiceEntity.Extra1 = 0;
                                objInvoiceEntity.Active = true;
                                objInvoiceEntity.AdjustmentAmount = strDiscount;
                                objInvoiceEntity.SubmitDt = DateTime.Now;
                                objInvoiceEntity.InvoiceComplete = true;                               
                                processingStatus = InvoiceBO.insert(objInvoiceEntity);
                                // The id passed to InsertInvoiceDetail is read from the entity
                                // after the insert call.
                                int invoiceid = objInvoiceEntity.InvoiceId;
                                // The dialog closes with OK only when both the invoice and its
                                // single detail line were inserted; otherwise the ticket is put
                                // back to printed, the failure is shown and the dialog stays open.
                                if (processingStatus.ProcessingStatus == CProcessingStatus.Status.Success && InsertInvoiceDetail(invoiceid))
                                {
                                    ZalrodexConstants.ShowMessageBox(ApplicationSettings.GetResourceString("MSG_TicketAssignedSuccesfully"), Text, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                    this.DialogResult = DialogResult.OK;
                                    Close();
                                }
                                else
                                {
                                    // Only the Status column is written back, through the same
                                    // TicketNumber filter. CustomerID, Discount and SubmitDt keep
                                    // the values written by the first update.
                                    Entity.Status = (int)TicketBO.Status.Printed;
                                    TicketBO.Update(Entity, sWhere, "Status");
                                    ZalrodexConstants.ShowMessageBox(ApplicationSettings.GetResourceString("MSG_ThereHasBeenSomeError"), Text, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                }
                            }
                    }
                }
            }
            catch (Exception ex)
            {
                // Exceptions from any step are logged here and the dialog stays open.
                Log.ErrorLog(MethodBase.GetCurrentMethod().ReflectedType.Name, MethodInfo.GetCurrentMethod().Name, ex.Message);
            }
        }

        /// <summary>
        /// Adds the single detail line for the sold ticket. It returns true only when the insert
        /// reports success, and false when the insert fails or throws.
        /// </summary>
        private bool InsertInvoiceDetail(int invoiceID)
        {
            try
            {
                InvoiceDetailEntity entity = new InvoiceDetailEntity();
                entity.InvoiceId = invoiceID;
                // The line is typed as a sold-ticket item.
                entity.ItemTypeId = (int)CustomerOrderBO.ItemTypeEnum.SoldTicket;
                entity.Active = true;
                // Each sale records exactly one ticket.
                entity.Quanity = 1;
                // The price is chosen by the same visible-control rule as the invoice total, but
                // without the discount taken off.
                if (cmbPrice.Visible)
                {
                    entity.Price = StringUtils.StringToDouble(cmbPrice.SelectedValue.ToString());
                }
                else if (txtPrice.Text.Trim() != string.Empty)
                {
                    entity.Price = StringUtils.StringToDouble(txtPrice.Text);
                }
                // The description has the form "ItemName=<ticket text>,<currency symbol> <price>".
                // For example, a price of 100 gives "ItemName=<ticket text>,<symbol> 100".
                string msg = string.Format("{0}={1},{2} {3}", "ItemName", ApplicationSettings.GetResourceString("ML_Ticket"), ZalrodexConstants.GlobalCurrencySymbol, entity.Price);
                entity.InvoiceDetailDesc = msg;
                entity.SubmitDt = DateTime.Now;
                CProcessingStatus processStatus = new CProcessingStatus(CProcessingStatus.Status.Success);
                // The insert result replaces the placeholder Success status created just above.
                processStatus = InvoiceDetailBO.insert(entity);
                if (processStatus.ProcessingStatus == CProcessingStatus.Status.Success)
                {
                    return true;
                }
            }
            catch (Exception ex)
            {
                Log.ErrorLog(MethodBase.GetCurrentMethod().ReflectedType.Name, MethodInfo.GetCurrentMethod().Name, ex.Message);
            }
            // Reached when the insert did not succeed or an exception was logged.
            return false;
        }

        /// <summary>
        /// Shows the message, then moves focus to the field that failed so it can be corrected.
        /// </summary>
        private void ShowError(string xiMessage, Control xiControl)
        {
            ZalrodexConstants.ShowMessageBox(xiMessage, Text, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            xiControl.Focus();
        }

        /// <summary>
        /// Checks run in order: a ticket must be available, then either a valid new name or no
        /// active session for an existing customer, then the discount. The first failure stops the
        /// rest.
        /// </summary>
        private bool DoUIValidations()
        {
            // The return value is reversed from a usual success flag: true means a check failed,
            // and false means the sale may go on.
            try
            {
                if (string.IsNullOrEmpty(txtTicketCode.Text.Trim()))
                {
                    // SelectedIndex is -1 once GetTicket has cleared the combo's DataSource, so a
                    // lookup with no tickets ends here.
                    if (cmbTicketList == null || cmbTicketList.SelectedIndex < 0)
                    {
                        ZalrodexConstants.ShowMessageBox(ApplicationSettings.GetResourceString("NoTicketsAvaliable"), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return true;
                    }
                }

                if (CustomerId == int.MinValue)
                {
                    // Each rule key is paired with the resource message shown when that rule
                    // fails.
                    Hashtable htMapping = new Hashtable();
                    htMapping.Add(UtilityInterface.MandatoryValidation, ApplicationSettings.GetResourceString("AddEditCustomerName"));
                    htMapping.Add((UtilityInterface.CountLessThanNum), ApplicationSettings.GetResourceString("CustomerNameMinLength"));
                    htMapping.Add((UtilityInterface.InvNameStartCharacter), ApplicationSettings.GetResourceString("AddEditCustomerNameValidation"));
                    htMapping.Add((UtilityInterface.SplCharNotAllowed), ApplicationSettings.GetResourceString("NameCanNotStartWithSpecialChar"));
                    // The trimmed name is checked with 3 and 85 passed as its length bounds, plus
                    // the start-character and special-character rules mapped above.
                    String strError = UtilityClass.ValidateStringField(htMapping, txtCustName.Text.Trim(), 3, 85);
                    if (!String.IsNullOrEmpty(strError))
                    {
                        ShowError(strError, txtCustName);
                        return true;
                    }
                }
                else if (TempSessionBO.isSessionActive(CustomerId) == true)
                {
                    ZalrodexConstants.ShowMessageBox(ApplicationSettings.GetResourceString("TicketAssignWhileSession"), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return true;
                }

                // The discount is checked last, after the ticket and the customer checks have
                // passed.
                if (DiscountValidation() == true)
                {
                    return true;
                }
            }
            catch (Exception ex)
            {
                // An exception is logged and execution falls through to return false, which
                // btnSold_Click treats as passed validation.
                Log.ErrorLog(MethodBase.GetCurrentMethod().ReflectedType.Name, MethodInfo.GetCurrentMethod().Name, ex.Message);
            }
            return false;
        }

        /// <summary>
        /// Returns true when the discount text fails validation, after showing the message and
        /// focusing the discount box. An empty discount passes, and btnSold_Click then uses 0.
        /// </summary>
        private bool DiscountValidation()
        {
            if (txtDiscount.Text.Trim() != string.Empty)
            {
                // The price found here is passed as the upper limit for the discount. When no
                // price can be read the limit stays 0, and a negative price is also treated as 0.
                double numberFieldMaxSize = 0;
                if (cmbPrice.Visible)
                {
                    numberFieldMaxSize = StringUtils.StringToDouble(cmbPrice.SelectedValue.ToString());
                }
                else if (txtPrice.Text.Trim() != string.Empty)
                {
                    numberFieldMaxSize = StringUtils.StringToDouble(txtPrice.Text);
                }
                if (numberFieldMaxSize < 0)
                {
                    numberFieldMaxSize = 0;
                }
                Hashtable htMapping = new Hashtable();
                htMapping.Add(UtilityInterface.OnlyNumeric, ApplicationSettings.GetResourceString("NumbersOnlyInDiscountField"));
                htMapping.Add(UtilityInterface.LessThanMaxValue, ApplicationSettings.GetResourceString("TicketDiscountGtrPrice"));
                // This message is passed through ReplaceLanguageMessage before it is stored,
                // unlike the other two messages.
                htMapping.Add(UtilityInterface.NumberFieldMaxStringLength, ZalrodexConstants.ReplaceLanguageMessage(ApplicationSettings.GetResourceString("AddEditHappyHoursDiscoutnTwoDigits")));
                string sErrMsg = UtilityClass.ValidateNumberField(htMapping, txtDiscount.Text.Trim(), numberFieldMaxSize);
                if (!string.IsNullOrEmpty(sErrMsg))
                {
                    ShowError(sErrMsg, txtDiscount);
                    return true;
                }
            }

            return false;
        }

        #endregion

        private void txtCustName_TextChanged(object sender, EventArgs e)
        {
            // Only typing by the user counts as a change. Text set while loading, with the box
            // unfocused, does not trigger the cancel prompt.
            if (txtCustName.ContainsFocus)
            {
                isTextChanged = true;
            }
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            base.OnKeyPress(e);
            // Escape goes through the same path as the Cancel button, so unsaved changes still ask
            // for confirmation. KeyPreview lets the form see the key first.
            if (e.KeyChar == (char)Keys.Escape)
            {
                // A placeholder sender and empty arguments are passed, because btnCancel_Click
                // uses neither.
                btnCancel_Click(new Object(), new EventArgs());
            }
        }
    }
}

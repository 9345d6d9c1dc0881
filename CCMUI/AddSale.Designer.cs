namespace CCMUI
{
    partial class AddSale
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AddSale));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            this.lblCustomer = new System.Windows.Forms.Label();
            this.txtCustomerName = new System.Windows.Forms.TextBox();
            this.txtTerminal = new System.Windows.Forms.TextBox();
            this.lblTerminal = new System.Windows.Forms.Label();
            this.txtAddress = new System.Windows.Forms.TextBox();
            this.lblAddress = new System.Windows.Forms.Label();
            this.lblDate = new System.Windows.Forms.Label();
            this.txtBillNo = new System.Windows.Forms.TextBox();
            this.lblBillNo = new System.Windows.Forms.Label();
            this.txtQuantity = new System.Windows.Forms.TextBox();
            this.lblQuantity = new System.Windows.Forms.Label();
            this.lblItem = new System.Windows.Forms.Label();
            this.cmbProduct = new System.Windows.Forms.ComboBox();
            this.lblSalesPrice = new System.Windows.Forms.Label();
            this.cmbDiscountType = new System.Windows.Forms.ComboBox();
            this.lblDiscount = new System.Windows.Forms.Label();
            this.txtDiscount = new System.Windows.Forms.TextBox();
            this.txtTotal = new System.Windows.Forms.TextBox();
            this.lblTotal = new System.Windows.Forms.Label();
            this.lblDescription = new System.Windows.Forms.Label();
            this.txtAmountReceived = new System.Windows.Forms.TextBox();
            this.lblAmountReceived = new System.Windows.Forms.Label();
            this.txtReturnToCustomer = new System.Windows.Forms.TextBox();
            this.lblReturnToCustomer = new System.Windows.Forms.Label();
            this.datePicker = new System.Windows.Forms.DateTimePicker();
            this.label3 = new System.Windows.Forms.Label();
            this.lblItemPrice = new System.Windows.Forms.Label();
            this.lblMessage = new System.Windows.Forms.Label();
            this.btnAddProduct = new CCMUI.Controls.CCMButton();
            this.btnMinusProduct = new CCMUI.Controls.CCMButton();
            this.btnAddToBill = new CCMUI.Controls.CCMButton();
            this.btnPay = new CCMUI.Controls.CCMButton();
            this.btnCancel = new CCMUI.Controls.CCMButton();
            this.CCMLineObject = new CCMUI.Controls.CCMLine();
            this.dgvSaleProduct = new CCMUI.Controls.CMSDataGridView();
            this.ItemId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ItemTypeId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ItemName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Quanity = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Price = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.HelpPanel = new System.Windows.Forms.Panel();
            this.QH_TypeOfDiscountText = new System.Windows.Forms.Label();
            this.QH_TypeOfDiscountTitle = new System.Windows.Forms.Label();
            this.QH_DiscountDiscText = new System.Windows.Forms.Label();
            this.QH_DiscountDiscTitle = new System.Windows.Forms.Label();
            this.QH_AddRemoveText = new System.Windows.Forms.Label();
            this.QH_GeneralDescriptionText = new System.Windows.Forms.Label();
            this.QH_AddRemoveTitle = new System.Windows.Forms.Label();
            this.QH_GeneralDescriptionTitle = new System.Windows.Forms.Label();
            this.HelpInnerPanel = new System.Windows.Forms.Panel();
            this.QHelpLabel = new System.Windows.Forms.Label();
            this.AllFieldsMandatoryLabel = new System.Windows.Forms.Label();
            this.ReloginButton = new CCMUI.Controls.CCMButton();
            this.CCMSeparatorLine = new CCMUI.Controls.CCMLine();
            this.txtDescription = new System.Windows.Forms.TextBox();
            this.panelLeftSide = new System.Windows.Forms.Panel();
            this.btnEditUser = new CCMUI.Controls.CCMButton();
            this.btnPrint = new CCMUI.Controls.CCMButton();
            this.txtCredit = new System.Windows.Forms.TextBox();
            this.lblPrevCreditAmount = new System.Windows.Forms.Label();
            this.txtPrevCreditAmount = new System.Windows.Forms.TextBox();
            this.lblCredit = new System.Windows.Forms.Label();
            this.expandCollapseSplitContUCAddSale = new CCMUI.Controls.ExpandCollapseSplitContUC();
            ((System.ComponentModel.ISupportInitialize)(this.dgvSaleProduct)).BeginInit();
            this.HelpPanel.SuspendLayout();
            this.HelpInnerPanel.SuspendLayout();
            this.panelLeftSide.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblCustomer
            // 
            this.lblCustomer.AccessibleDescription = null;
            this.lblCustomer.AccessibleName = null;
            resources.ApplyResources(this.lblCustomer, "lblCustomer");
            this.lblCustomer.Name = "lblCustomer";
            this.lblCustomer.UseCompatibleTextRendering = true;
            // 
            // txtCustomerName
            // 
            this.txtCustomerName.AccessibleDescription = null;
            this.txtCustomerName.AccessibleName = null;
            resources.ApplyResources(this.txtCustomerName, "txtCustomerName");
            this.txtCustomerName.BackgroundImage = null;
            this.txtCustomerName.Name = "txtCustomerName";
            this.txtCustomerName.TextChanged += new System.EventHandler(this.txtCustomerName_TextChanged);
            // 
            // txtTerminal
            // 
            this.txtTerminal.AccessibleDescription = null;
            this.txtTerminal.AccessibleName = null;
            resources.ApplyResources(this.txtTerminal, "txtTerminal");
            this.txtTerminal.BackgroundImage = null;
            this.txtTerminal.Name = "txtTerminal";
            this.txtTerminal.TabStop = false;
            this.txtTerminal.TextChanged += new System.EventHandler(this.txtCustomerName_TextChanged);
            // 
            // lblTerminal
            // 
            this.lblTerminal.AccessibleDescription = null;
            this.lblTerminal.AccessibleName = null;
            resources.ApplyResources(this.lblTerminal, "lblTerminal");
            this.lblTerminal.Name = "lblTerminal";
            // 
            // txtAddress
            // 
            this.txtAddress.AccessibleDescription = null;
            this.txtAddress.AccessibleName = null;
            resources.ApplyResources(this.txtAddress, "txtAddress");
            this.txtAddress.BackgroundImage = null;
            this.txtAddress.Name = "txtAddress";
            this.txtAddress.TextChanged += new System.EventHandler(this.txtCustomerName_TextChanged);
            // 
            // lblAddress
            // 
            this.lblAddress.AccessibleDescription = null;
            this.lblAddress.AccessibleName = null;
            resources.ApplyResources(this.lblAddress, "lblAddress");
            this.lblAddress.Name = "lblAddress";
            this.lblAddress.UseCompatibleTextRendering = true;
            // 
            // lblDate
            // 
            this.lblDate.AccessibleDescription = null;
            this.lblDate.AccessibleName = null;
            this.lblDate.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            resources.ApplyResources(this.lblDate, "lblDate");
            this.lblDate.Name = "lblDate";
            // 
            // txtBillNo
            // 
            this.txtBillNo.AccessibleDescription = null;
            this.txtBillNo.AccessibleName = null;
            resources.ApplyResources(this.txtBillNo, "txtBillNo");
            this.txtBillNo.BackgroundImage = null;
            this.txtBillNo.Name = "txtBillNo";
            this.txtBillNo.ReadOnly = true;
            this.txtBillNo.TabStop = false;
            // 
            // lblBillNo
            // 
            this.lblBillNo.AccessibleDescription = null;
            this.lblBillNo.AccessibleName = null;
            resources.ApplyResources(this.lblBillNo, "lblBillNo");
            this.lblBillNo.Name = "lblBillNo";
            this.lblBillNo.UseCompatibleTextRendering = true;
            // 
            // txtQuantity
            // 
            this.txtQuantity.AccessibleDescription = null;
            this.txtQuantity.AccessibleName = null;
            resources.ApplyResources(this.txtQuantity, "txtQuantity");
            this.txtQuantity.BackgroundImage = null;
            this.txtQuantity.Name = "txtQuantity";
            this.txtQuantity.TextChanged += new System.EventHandler(this.txtCustomerName_TextChanged);
            this.txtQuantity.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtQuantity_KeyPress);
            // 
            // lblQuantity
            // 
            this.lblQuantity.AccessibleDescription = null;
            this.lblQuantity.AccessibleName = null;
            resources.ApplyResources(this.lblQuantity, "lblQuantity");
            this.lblQuantity.Name = "lblQuantity";
            this.lblQuantity.UseCompatibleTextRendering = true;
            // 
            // lblItem
            // 
            this.lblItem.AccessibleDescription = null;
            this.lblItem.AccessibleName = null;
            resources.ApplyResources(this.lblItem, "lblItem");
            this.lblItem.Name = "lblItem";
            this.lblItem.UseCompatibleTextRendering = true;
            // 
            // cmbProduct
            // 
            this.cmbProduct.AccessibleDescription = null;
            this.cmbProduct.AccessibleName = null;
            resources.ApplyResources(this.cmbProduct, "cmbProduct");
            this.cmbProduct.BackgroundImage = null;
            this.cmbProduct.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbProduct.FormattingEnabled = true;
            this.cmbProduct.Name = "cmbProduct";
            this.cmbProduct.SelectedIndexChanged += new System.EventHandler(this.cmbProduct_SelectedIndexChanged);
            // 
            // lblSalesPrice
            // 
            this.lblSalesPrice.AccessibleDescription = null;
            this.lblSalesPrice.AccessibleName = null;
            resources.ApplyResources(this.lblSalesPrice, "lblSalesPrice");
            this.lblSalesPrice.Name = "lblSalesPrice";
            this.lblSalesPrice.UseCompatibleTextRendering = true;
            // 
            // cmbDiscountType
            // 
            this.cmbDiscountType.AccessibleDescription = null;
            this.cmbDiscountType.AccessibleName = null;
            resources.ApplyResources(this.cmbDiscountType, "cmbDiscountType");
            this.cmbDiscountType.BackgroundImage = null;
            this.cmbDiscountType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDiscountType.FormattingEnabled = true;
            this.cmbDiscountType.Items.AddRange(new object[] {
            resources.GetString("cmbDiscountType.Items"),
            resources.GetString("cmbDiscountType.Items1")});
            this.cmbDiscountType.Name = "cmbDiscountType";
            this.cmbDiscountType.SelectedIndexChanged += new System.EventHandler(this.cmbDiscountType_SelectedIndexChanged);
            // 
            // lblDiscount
            // 
            this.lblDiscount.AccessibleDescription = null;
            this.lblDiscount.AccessibleName = null;
            resources.ApplyResources(this.lblDiscount, "lblDiscount");
            this.lblDiscount.Name = "lblDiscount";
            this.lblDiscount.UseCompatibleTextRendering = true;
            // 
            // txtDiscount
            // 
            this.txtDiscount.AccessibleDescription = null;
            this.txtDiscount.AccessibleName = null;
            resources.ApplyResources(this.txtDiscount, "txtDiscount");
            this.txtDiscount.BackgroundImage = null;
            this.txtDiscount.Name = "txtDiscount";
            this.txtDiscount.TextChanged += new System.EventHandler(this.txtDiscount_TextChanged);
            this.txtDiscount.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtDiscount_KeyPress);
            // 
            // txtTotal
            // 
            this.txtTotal.AccessibleDescription = null;
            this.txtTotal.AccessibleName = null;
            resources.ApplyResources(this.txtTotal, "txtTotal");
            this.txtTotal.BackgroundImage = null;
            this.txtTotal.Name = "txtTotal";
            this.txtTotal.ReadOnly = true;
            this.txtTotal.TabStop = false;
            this.txtTotal.TextChanged += new System.EventHandler(this.txtTotal_TextChanged);
            // 
            // lblTotal
            // 
            this.lblTotal.AccessibleDescription = null;
            this.lblTotal.AccessibleName = null;
            resources.ApplyResources(this.lblTotal, "lblTotal");
            this.lblTotal.Name = "lblTotal";
            this.lblTotal.UseCompatibleTextRendering = true;
            // 
            // lblDescription
            // 
            this.lblDescription.AccessibleDescription = null;
            this.lblDescription.AccessibleName = null;
            resources.ApplyResources(this.lblDescription, "lblDescription");
            this.lblDescription.Name = "lblDescription";
            this.lblDescription.UseCompatibleTextRendering = true;
            // 
            // txtAmountReceived
            // 
            this.txtAmountReceived.AccessibleDescription = null;
            this.txtAmountReceived.AccessibleName = null;
            resources.ApplyResources(this.txtAmountReceived, "txtAmountReceived");
            this.txtAmountReceived.BackgroundImage = null;
            this.txtAmountReceived.Name = "txtAmountReceived";
            this.txtAmountReceived.TextChanged += new System.EventHandler(this.txtAmountReceived_TextChanged);
            this.txtAmountReceived.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtAmountReceived_KeyPress);
            // 
            // lblAmountReceived
            // 
            this.lblAmountReceived.AccessibleDescription = null;
            this.lblAmountReceived.AccessibleName = null;
            resources.ApplyResources(this.lblAmountReceived, "lblAmountReceived");
            this.lblAmountReceived.Name = "lblAmountReceived";
            this.lblAmountReceived.UseCompatibleTextRendering = true;
            // 
            // txtReturnToCustomer
            // 
            this.txtReturnToCustomer.AccessibleDescription = null;
            this.txtReturnToCustomer.AccessibleName = null;
            resources.ApplyResources(this.txtReturnToCustomer, "txtReturnToCustomer");
            this.txtReturnToCustomer.BackgroundImage = null;
            this.txtReturnToCustomer.Name = "txtReturnToCustomer";
            this.txtReturnToCustomer.ReadOnly = true;
            this.txtReturnToCustomer.TabStop = false;
            // 
            // lblReturnToCustomer
            // 
            this.lblReturnToCustomer.AccessibleDescription = null;
            this.lblReturnToCustomer.AccessibleName = null;
            resources.ApplyResources(this.lblReturnToCustomer, "lblReturnToCustomer");
            this.lblReturnToCustomer.Name = "lblReturnToCustomer";
            this.lblReturnToCustomer.UseCompatibleTextRendering = true;
            // 
            // datePicker
            // 
            this.datePicker.AccessibleDescription = null;
            this.datePicker.AccessibleName = null;
            resources.ApplyResources(this.datePicker, "datePicker");
            this.datePicker.BackgroundImage = null;
            this.datePicker.CalendarFont = null;
            this.datePicker.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.datePicker.Name = "datePicker";
            this.datePicker.ValueChanged += new System.EventHandler(this.datePicker_ValueChanged);
            // 
            // label3
            // 
            this.label3.AccessibleDescription = null;
            this.label3.AccessibleName = null;
            resources.ApplyResources(this.label3, "label3");
            this.label3.Font = null;
            this.label3.Name = "label3";
            // 
            // lblItemPrice
            // 
            this.lblItemPrice.AccessibleDescription = null;
            this.lblItemPrice.AccessibleName = null;
            resources.ApplyResources(this.lblItemPrice, "lblItemPrice");
            this.lblItemPrice.Name = "lblItemPrice";
            // 
            // lblMessage
            // 
            this.lblMessage.AccessibleDescription = null;
            this.lblMessage.AccessibleName = null;
            resources.ApplyResources(this.lblMessage, "lblMessage");
            this.lblMessage.Font = null;
            this.lblMessage.Name = "lblMessage";
            // 
            // btnAddProduct
            // 
            this.btnAddProduct.AccessibleDescription = null;
            this.btnAddProduct.AccessibleName = null;
            resources.ApplyResources(this.btnAddProduct, "btnAddProduct");
            this.btnAddProduct.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(225)))), ((int)(((byte)(225)))), ((int)(((byte)(225)))));
            this.btnAddProduct.BackgroundImage = null;
            this.btnAddProduct.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnAddProduct.Font = null;
            this.btnAddProduct.Name = "btnAddProduct";
            this.btnAddProduct.Scheme = CCMUI.Controls.CCMButton.Schemes.Blue;
            this.btnAddProduct.Click += new System.EventHandler(this.btnAddProduct_Click);
            // 
            // btnMinusProduct
            // 
            this.btnMinusProduct.AccessibleDescription = null;
            this.btnMinusProduct.AccessibleName = null;
            resources.ApplyResources(this.btnMinusProduct, "btnMinusProduct");
            this.btnMinusProduct.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(225)))), ((int)(((byte)(225)))), ((int)(((byte)(225)))));
            this.btnMinusProduct.BackgroundImage = null;
            this.btnMinusProduct.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnMinusProduct.Font = null;
            this.btnMinusProduct.Name = "btnMinusProduct";
            this.btnMinusProduct.Scheme = CCMUI.Controls.CCMButton.Schemes.Blue;
            this.btnMinusProduct.Click += new System.EventHandler(this.btnMinusProduct_Click);
            // 
            // btnAddToBill
            // 
            this.btnAddToBill.AccessibleDescription = null;
            this.btnAddToBill.AccessibleName = null;
            resources.ApplyResources(this.btnAddToBill, "btnAddToBill");
            this.btnAddToBill.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(225)))), ((int)(((byte)(225)))), ((int)(((byte)(225)))));
            this.btnAddToBill.BackgroundImage = null;
            this.btnAddToBill.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnAddToBill.Font = null;
            this.btnAddToBill.Name = "btnAddToBill";
            this.btnAddToBill.Scheme = CCMUI.Controls.CCMButton.Schemes.Blue;
            this.btnAddToBill.Click += new System.EventHandler(this.btnAddToBill_Click);
            // 
            // btnPay
            // 
            this.btnPay.AccessibleDescription = null;
            this.btnPay.AccessibleName = null;
            resources.ApplyResources(this.btnPay, "btnPay");
            this.btnPay.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(225)))), ((int)(((byte)(225)))), ((int)(((byte)(225)))));
            this.btnPay.BackgroundImage = null;
            this.btnPay.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnPay.Font = null;
            this.btnPay.Name = "btnPay";
            this.btnPay.Scheme = CCMUI.Controls.CCMButton.Schemes.Blue;
            this.btnPay.Click += new System.EventHandler(this.btnPay_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.AccessibleDescription = null;
            this.btnCancel.AccessibleName = null;
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(225)))), ((int)(((byte)(225)))), ((int)(((byte)(225)))));
            this.btnCancel.BackgroundImage = null;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnCancel.Font = null;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Scheme = CCMUI.Controls.CCMButton.Schemes.Blue;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // CCMLineObject
            // 
            this.CCMLineObject.AccessibleDescription = null;
            this.CCMLineObject.AccessibleName = null;
            resources.ApplyResources(this.CCMLineObject, "CCMLineObject");
            this.CCMLineObject.BackgroundImage = null;
            this.CCMLineObject.Font = null;
            this.CCMLineObject.LineColor = System.Drawing.Color.Silver;
            this.CCMLineObject.LineWidth = 2;
            this.CCMLineObject.Name = "CCMLineObject";
            this.CCMLineObject.TabStop = false;
            this.CCMLineObject.Vertical = false;
            // 
            // dgvSaleProduct
            // 
            this.dgvSaleProduct.AbsoluteResize = false;
            this.dgvSaleProduct.AccessibleDescription = null;
            this.dgvSaleProduct.AccessibleName = null;
            this.dgvSaleProduct.AllowUserToAddRows = false;
            this.dgvSaleProduct.AllowUserToDeleteRows = false;
            resources.ApplyResources(this.dgvSaleProduct, "dgvSaleProduct");
            this.dgvSaleProduct.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvSaleProduct.BackgroundColor = System.Drawing.Color.White;
            this.dgvSaleProduct.BackgroundImage = null;
            this.dgvSaleProduct.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(136)))), ((int)(((byte)(176)))), ((int)(((byte)(228)))));
            this.dgvSaleProduct.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.SingleHorizontal;
            this.dgvSaleProduct.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(207)))), ((int)(((byte)(221)))), ((int)(((byte)(240)))));
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(207)))), ((int)(((byte)(221)))), ((int)(((byte)(240)))));
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvSaleProduct.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvSaleProduct.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvSaleProduct.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ItemId,
            this.ItemTypeId,
            this.ItemName,
            this.Quanity,
            this.Price});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvSaleProduct.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgvSaleProduct.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.dgvSaleProduct.Font = null;
            this.dgvSaleProduct.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(136)))), ((int)(((byte)(176)))), ((int)(((byte)(228)))));
            this.dgvSaleProduct.MultiSelect = false;
            this.dgvSaleProduct.Name = "dgvSaleProduct";
            this.dgvSaleProduct.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(240)))), ((int)(((byte)(194)))));
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(240)))), ((int)(((byte)(194)))));
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvSaleProduct.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dgvSaleProduct.RowHeadersVisible = false;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(240)))), ((int)(((byte)(194)))));
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.Color.Black;
            this.dgvSaleProduct.RowsDefaultCellStyle = dataGridViewCellStyle4;
            this.dgvSaleProduct.RowTemplate.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvSaleProduct.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvSaleProduct.SortColumns = null;
            this.dgvSaleProduct.SelectionChanged += new System.EventHandler(this.dgvSaleProduct_SelectionChanged);
            // 
            // ItemId
            // 
            this.ItemId.FillWeight = 65F;
            resources.ApplyResources(this.ItemId, "ItemId");
            this.ItemId.Name = "ItemId";
            this.ItemId.ReadOnly = true;
            this.ItemId.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // ItemTypeId
            // 
            this.ItemTypeId.FillWeight = 65F;
            resources.ApplyResources(this.ItemTypeId, "ItemTypeId");
            this.ItemTypeId.Name = "ItemTypeId";
            this.ItemTypeId.ReadOnly = true;
            this.ItemTypeId.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // ItemName
            // 
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.ItemName.DefaultCellStyle = dataGridViewCellStyle5;
            this.ItemName.FillWeight = 65F;
            resources.ApplyResources(this.ItemName, "ItemName");
            this.ItemName.Name = "ItemName";
            this.ItemName.ReadOnly = true;
            this.ItemName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Quanity
            // 
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.Quanity.DefaultCellStyle = dataGridViewCellStyle6;
            this.Quanity.FillWeight = 65F;
            resources.ApplyResources(this.Quanity, "Quanity");
            this.Quanity.Name = "Quanity";
            this.Quanity.ReadOnly = true;
            this.Quanity.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Price
            // 
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.Price.DefaultCellStyle = dataGridViewCellStyle7;
            this.Price.FillWeight = 65F;
            resources.ApplyResources(this.Price, "Price");
            this.Price.Name = "Price";
            this.Price.ReadOnly = true;
            // 
            // HelpPanel
            // 
            this.HelpPanel.AccessibleDescription = null;
            this.HelpPanel.AccessibleName = null;
            resources.ApplyResources(this.HelpPanel, "HelpPanel");
            this.HelpPanel.BackgroundImage = null;
            this.HelpPanel.Controls.Add(this.QH_TypeOfDiscountText);
            this.HelpPanel.Controls.Add(this.QH_TypeOfDiscountTitle);
            this.HelpPanel.Controls.Add(this.QH_DiscountDiscText);
            this.HelpPanel.Controls.Add(this.QH_DiscountDiscTitle);
            this.HelpPanel.Controls.Add(this.QH_AddRemoveText);
            this.HelpPanel.Controls.Add(this.QH_GeneralDescriptionText);
            this.HelpPanel.Controls.Add(this.QH_AddRemoveTitle);
            this.HelpPanel.Controls.Add(this.QH_GeneralDescriptionTitle);
            this.HelpPanel.Controls.Add(this.HelpInnerPanel);
            this.HelpPanel.Name = "HelpPanel";
            // 
            // QH_TypeOfDiscountText
            // 
            this.QH_TypeOfDiscountText.AccessibleDescription = null;
            this.QH_TypeOfDiscountText.AccessibleName = null;
            resources.ApplyResources(this.QH_TypeOfDiscountText, "QH_TypeOfDiscountText");
            this.QH_TypeOfDiscountText.Font = null;
            this.QH_TypeOfDiscountText.Name = "QH_TypeOfDiscountText";
            // 
            // QH_TypeOfDiscountTitle
            // 
            this.QH_TypeOfDiscountTitle.AccessibleDescription = null;
            this.QH_TypeOfDiscountTitle.AccessibleName = null;
            resources.ApplyResources(this.QH_TypeOfDiscountTitle, "QH_TypeOfDiscountTitle");
            this.QH_TypeOfDiscountTitle.ForeColor = System.Drawing.Color.Black;
            this.QH_TypeOfDiscountTitle.Name = "QH_TypeOfDiscountTitle";
            // 
            // QH_DiscountDiscText
            // 
            this.QH_DiscountDiscText.AccessibleDescription = null;
            this.QH_DiscountDiscText.AccessibleName = null;
            resources.ApplyResources(this.QH_DiscountDiscText, "QH_DiscountDiscText");
            this.QH_DiscountDiscText.Font = null;
            this.QH_DiscountDiscText.Name = "QH_DiscountDiscText";
            // 
            // QH_DiscountDiscTitle
            // 
            this.QH_DiscountDiscTitle.AccessibleDescription = null;
            this.QH_DiscountDiscTitle.AccessibleName = null;
            resources.ApplyResources(this.QH_DiscountDiscTitle, "QH_DiscountDiscTitle");
            this.QH_DiscountDiscTitle.ForeColor = System.Drawing.Color.Black;
            this.QH_DiscountDiscTitle.Name = "QH_DiscountDiscTitle";
            // 
            // QH_AddRemoveText
            // 
            this.QH_AddRemoveText.AccessibleDescription = null;
            this.QH_AddRemoveText.AccessibleName = null;
            resources.ApplyResources(this.QH_AddRemoveText, "QH_AddRemoveText");
            this.QH_AddRemoveText.Name = "QH_AddRemoveText";
            // 
            // QH_GeneralDescriptionText
            // 
            this.QH_GeneralDescriptionText.AccessibleDescription = null;
            this.QH_GeneralDescriptionText.AccessibleName = null;
            resources.ApplyResources(this.QH_GeneralDescriptionText, "QH_GeneralDescriptionText");
            this.QH_GeneralDescriptionText.Name = "QH_GeneralDescriptionText";
            // 
            // QH_AddRemoveTitle
            // 
            this.QH_AddRemoveTitle.AccessibleDescription = null;
            this.QH_AddRemoveTitle.AccessibleName = null;
            resources.ApplyResources(this.QH_AddRemoveTitle, "QH_AddRemoveTitle");
            this.QH_AddRemoveTitle.ForeColor = System.Drawing.Color.Black;
            this.QH_AddRemoveTitle.Name = "QH_AddRemoveTitle";
            // 
            // QH_GeneralDescriptionTitle
            // 
            this.QH_GeneralDescriptionTitle.AccessibleDescription = null;
            this.QH_GeneralDescriptionTitle.AccessibleName = null;
            resources.ApplyResources(this.QH_GeneralDescriptionTitle, "QH_GeneralDescriptionTitle");
            this.QH_GeneralDescriptionTitle.ForeColor = System.Drawing.Color.Black;
            this.QH_GeneralDescriptionTitle.Name = "QH_GeneralDescriptionTitle";
            // 
            // HelpInnerPanel
            // 
            this.HelpInnerPanel.AccessibleDescription = null;
            this.HelpInnerPanel.AccessibleName = null;
            resources.ApplyResources(this.HelpInnerPanel, "HelpInnerPanel");
            this.HelpInnerPanel.BackColor = System.Drawing.Color.DarkGray;
            this.HelpInnerPanel.BackgroundImage = null;
            this.HelpInnerPanel.Controls.Add(this.QHelpLabel);
            this.HelpInnerPanel.Name = "HelpInnerPanel";
            // 
            // QHelpLabel
            // 
            this.QHelpLabel.AccessibleDescription = null;
            this.QHelpLabel.AccessibleName = null;
            resources.ApplyResources(this.QHelpLabel, "QHelpLabel");
            this.QHelpLabel.ForeColor = System.Drawing.Color.White;
            this.QHelpLabel.Name = "QHelpLabel";
            // 
            // AllFieldsMandatoryLabel
            // 
            this.AllFieldsMandatoryLabel.AccessibleDescription = null;
            this.AllFieldsMandatoryLabel.AccessibleName = null;
            resources.ApplyResources(this.AllFieldsMandatoryLabel, "AllFieldsMandatoryLabel");
            this.AllFieldsMandatoryLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(84)))), ((int)(((byte)(227)))));
            this.AllFieldsMandatoryLabel.Name = "AllFieldsMandatoryLabel";
            // 
            // ReloginButton
            // 
            this.ReloginButton.AccessibleDescription = null;
            this.ReloginButton.AccessibleName = null;
            resources.ApplyResources(this.ReloginButton, "ReloginButton");
            this.ReloginButton.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(225)))), ((int)(((byte)(225)))), ((int)(((byte)(225)))));
            this.ReloginButton.BackgroundImage = null;
            this.ReloginButton.DialogResult = System.Windows.Forms.DialogResult.None;
            this.ReloginButton.Font = null;
            this.ReloginButton.Name = "ReloginButton";
            this.ReloginButton.Scheme = CCMUI.Controls.CCMButton.Schemes.Blue;
            this.ReloginButton.Click += new System.EventHandler(this.ReloginSession_Click);
            // 
            // CCMSeparatorLine
            // 
            this.CCMSeparatorLine.AccessibleDescription = null;
            this.CCMSeparatorLine.AccessibleName = null;
            resources.ApplyResources(this.CCMSeparatorLine, "CCMSeparatorLine");
            this.CCMSeparatorLine.BackgroundImage = null;
            this.CCMSeparatorLine.Font = null;
            this.CCMSeparatorLine.LineColor = System.Drawing.Color.Silver;
            this.CCMSeparatorLine.LineWidth = 2;
            this.CCMSeparatorLine.Name = "CCMSeparatorLine";
            this.CCMSeparatorLine.TabStop = false;
            this.CCMSeparatorLine.Vertical = false;
            // 
            // txtDescription
            // 
            this.txtDescription.AccessibleDescription = null;
            this.txtDescription.AccessibleName = null;
            resources.ApplyResources(this.txtDescription, "txtDescription");
            this.txtDescription.BackgroundImage = null;
            this.txtDescription.Name = "txtDescription";
            // 
            // panelLeftSide
            // 
            this.panelLeftSide.AccessibleDescription = null;
            this.panelLeftSide.AccessibleName = null;
            resources.ApplyResources(this.panelLeftSide, "panelLeftSide");
            this.panelLeftSide.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(225)))), ((int)(((byte)(225)))), ((int)(((byte)(225)))));
            this.panelLeftSide.BackgroundImage = null;
            this.panelLeftSide.Controls.Add(this.ReloginButton);
            this.panelLeftSide.Controls.Add(this.btnEditUser);
            this.panelLeftSide.Controls.Add(this.btnPrint);
            this.panelLeftSide.Controls.Add(this.btnAddToBill);
            this.panelLeftSide.Controls.Add(this.btnCancel);
            this.panelLeftSide.Controls.Add(this.txtCredit);
            this.panelLeftSide.Controls.Add(this.lblPrevCreditAmount);
            this.panelLeftSide.Controls.Add(this.txtPrevCreditAmount);
            this.panelLeftSide.Controls.Add(this.lblCredit);
            this.panelLeftSide.Controls.Add(this.txtTerminal);
            this.panelLeftSide.Controls.Add(this.AllFieldsMandatoryLabel);
            this.panelLeftSide.Controls.Add(this.txtDescription);
            this.panelLeftSide.Controls.Add(this.lblCustomer);
            this.panelLeftSide.Controls.Add(this.CCMSeparatorLine);
            this.panelLeftSide.Controls.Add(this.txtCustomerName);
            this.panelLeftSide.Controls.Add(this.lblTerminal);
            this.panelLeftSide.Controls.Add(this.lblAddress);
            this.panelLeftSide.Controls.Add(this.dgvSaleProduct);
            this.panelLeftSide.Controls.Add(this.txtAddress);
            this.panelLeftSide.Controls.Add(this.lblBillNo);
            this.panelLeftSide.Controls.Add(this.CCMLineObject);
            this.panelLeftSide.Controls.Add(this.txtBillNo);
            this.panelLeftSide.Controls.Add(this.lblDescription);
            this.panelLeftSide.Controls.Add(this.lblDate);
            this.panelLeftSide.Controls.Add(this.lblItem);
            this.panelLeftSide.Controls.Add(this.btnPay);
            this.panelLeftSide.Controls.Add(this.lblQuantity);
            this.panelLeftSide.Controls.Add(this.txtQuantity);
            this.panelLeftSide.Controls.Add(this.btnMinusProduct);
            this.panelLeftSide.Controls.Add(this.cmbProduct);
            this.panelLeftSide.Controls.Add(this.btnAddProduct);
            this.panelLeftSide.Controls.Add(this.lblSalesPrice);
            this.panelLeftSide.Controls.Add(this.lblMessage);
            this.panelLeftSide.Controls.Add(this.lblDiscount);
            this.panelLeftSide.Controls.Add(this.lblItemPrice);
            this.panelLeftSide.Controls.Add(this.cmbDiscountType);
            this.panelLeftSide.Controls.Add(this.label3);
            this.panelLeftSide.Controls.Add(this.txtDiscount);
            this.panelLeftSide.Controls.Add(this.datePicker);
            this.panelLeftSide.Controls.Add(this.lblTotal);
            this.panelLeftSide.Controls.Add(this.txtReturnToCustomer);
            this.panelLeftSide.Controls.Add(this.txtTotal);
            this.panelLeftSide.Controls.Add(this.lblReturnToCustomer);
            this.panelLeftSide.Controls.Add(this.lblAmountReceived);
            this.panelLeftSide.Controls.Add(this.txtAmountReceived);
            this.panelLeftSide.Font = null;
            this.panelLeftSide.Name = "panelLeftSide";
            this.panelLeftSide.Resize += new System.EventHandler(this.panelLeftSide_Resize);
            // 
            // btnEditUser
            // 
            this.btnEditUser.AccessibleDescription = null;
            this.btnEditUser.AccessibleName = null;
            resources.ApplyResources(this.btnEditUser, "btnEditUser");
            this.btnEditUser.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(225)))), ((int)(((byte)(225)))), ((int)(((byte)(225)))));
            this.btnEditUser.BackgroundImage = null;
            this.btnEditUser.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnEditUser.Font = null;
            this.btnEditUser.Name = "btnEditUser";
            this.btnEditUser.Scheme = CCMUI.Controls.CCMButton.Schemes.Blue;
            this.btnEditUser.Click += new System.EventHandler(this.btnEditUser_Click);
            // 
            // btnPrint
            // 
            this.btnPrint.AccessibleDescription = null;
            this.btnPrint.AccessibleName = null;
            resources.ApplyResources(this.btnPrint, "btnPrint");
            this.btnPrint.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(225)))), ((int)(((byte)(225)))), ((int)(((byte)(225)))));
            this.btnPrint.BackgroundImage = null;
            this.btnPrint.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnPrint.Font = null;
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Scheme = CCMUI.Controls.CCMButton.Schemes.Blue;
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // txtCredit
            // 
            this.txtCredit.AccessibleDescription = null;
            this.txtCredit.AccessibleName = null;
            resources.ApplyResources(this.txtCredit, "txtCredit");
            this.txtCredit.BackgroundImage = null;
            this.txtCredit.Name = "txtCredit";
            this.txtCredit.TextChanged += new System.EventHandler(this.txtCredit_TextChanged);
            this.txtCredit.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtAmountReceived_KeyPress);
            // 
            // lblPrevCreditAmount
            // 
            this.lblPrevCreditAmount.AccessibleDescription = null;
            this.lblPrevCreditAmount.AccessibleName = null;
            resources.ApplyResources(this.lblPrevCreditAmount, "lblPrevCreditAmount");
            this.lblPrevCreditAmount.Name = "lblPrevCreditAmount";
            this.lblPrevCreditAmount.UseCompatibleTextRendering = true;
            // 
            // txtPrevCreditAmount
            // 
            this.txtPrevCreditAmount.AccessibleDescription = null;
            this.txtPrevCreditAmount.AccessibleName = null;
            resources.ApplyResources(this.txtPrevCreditAmount, "txtPrevCreditAmount");
            this.txtPrevCreditAmount.BackgroundImage = null;
            this.txtPrevCreditAmount.Name = "txtPrevCreditAmount";
            this.txtPrevCreditAmount.ReadOnly = true;
            this.txtPrevCreditAmount.TabStop = false;
            // 
            // lblCredit
            // 
            this.lblCredit.AccessibleDescription = null;
            this.lblCredit.AccessibleName = null;
            resources.ApplyResources(this.lblCredit, "lblCredit");
            this.lblCredit.Name = "lblCredit";
            this.lblCredit.UseCompatibleTextRendering = true;
            // 
            // expandCollapseSplitContUCAddSale
            // 
            this.expandCollapseSplitContUCAddSale.AccessibleDescription = null;
            this.expandCollapseSplitContUCAddSale.AccessibleName = null;
            resources.ApplyResources(this.expandCollapseSplitContUCAddSale, "expandCollapseSplitContUCAddSale");
            this.expandCollapseSplitContUCAddSale.BackgroundImage = null;
            this.expandCollapseSplitContUCAddSale.Font = null;
            this.expandCollapseSplitContUCAddSale.Name = "expandCollapseSplitContUCAddSale";
            this.expandCollapseSplitContUCAddSale.UC_HorizontalLblText = null;
            this.expandCollapseSplitContUCAddSale.UC_IsExpanded = false;
            this.expandCollapseSplitContUCAddSale.UC_IsSplitFixed = false;
            this.expandCollapseSplitContUCAddSale.UC_PageName = "AddSale";
            this.expandCollapseSplitContUCAddSale.UC_SplitContBorderStyle = System.Windows.Forms.BorderStyle.None;
            this.expandCollapseSplitContUCAddSale.UC_SplitDistance = 105;
            this.expandCollapseSplitContUCAddSale.UC_SplitOrientiation = CCMUI.Controls.ExpandCollapseSplitContUC.enum_Orientiation.Vertical;
            this.expandCollapseSplitContUCAddSale.UC_Vertical2lblText = "QUICK HELP";
            this.expandCollapseSplitContUCAddSale.UC_Verticallbl1Text = "Quick Help";
            // 
            // AddSale
            // 
            this.AcceptButton = this.btnPay;
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = null;
            this.Controls.Add(this.expandCollapseSplitContUCAddSale);
            this.Controls.Add(this.panelLeftSide);
            this.Controls.Add(this.HelpPanel);
            this.Font = null;
            this.Icon = null;
            this.KeyPreview = true;
            this.Name = "AddSale";
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.AddSale_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.AddSale_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.dgvSaleProduct)).EndInit();
            this.HelpPanel.ResumeLayout(false);
            this.HelpInnerPanel.ResumeLayout(false);
            this.HelpInnerPanel.PerformLayout();
            this.panelLeftSide.ResumeLayout(false);
            this.panelLeftSide.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label lblCustomer;
        private System.Windows.Forms.TextBox txtCustomerName;
        private System.Windows.Forms.TextBox txtTerminal;
        private System.Windows.Forms.Label lblTerminal;
        private System.Windows.Forms.TextBox txtAddress;
        private System.Windows.Forms.Label lblAddress;
        private System.Windows.Forms.Label lblDate;
        private System.Windows.Forms.TextBox txtBillNo;
        private System.Windows.Forms.Label lblBillNo;
        private System.Windows.Forms.TextBox txtQuantity;
        private System.Windows.Forms.Label lblQuantity;
        private System.Windows.Forms.Label lblItem;
        private System.Windows.Forms.ComboBox cmbProduct;
        private System.Windows.Forms.Label lblSalesPrice;
        private System.Windows.Forms.ComboBox cmbDiscountType;
        private System.Windows.Forms.Label lblDiscount;
        private System.Windows.Forms.TextBox txtDiscount;
        private System.Windows.Forms.TextBox txtTotal;
        private System.Windows.Forms.Label lblTotal;
        private System.Windows.Forms.Label lblDescription;
        private System.Windows.Forms.TextBox txtAmountReceived;
        private System.Windows.Forms.Label lblAmountReceived;
        private System.Windows.Forms.TextBox txtReturnToCustomer;
        private System.Windows.Forms.Label lblReturnToCustomer;
        private System.Windows.Forms.DateTimePicker datePicker;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label lblItemPrice;
        private System.Windows.Forms.Label lblMessage;
        private CCMUI.Controls.CCMButton btnAddProduct;
        private CCMUI.Controls.CCMButton btnMinusProduct;
        private CCMUI.Controls.CCMButton btnAddToBill;
        private CCMUI.Controls.CCMButton btnPay;
        private CCMUI.Controls.CCMButton btnCancel;
        private CCMUI.Controls.CCMLine CCMLineObject;
        private CCMUI.Controls.CMSDataGridView dgvSaleProduct;
        private System.Windows.Forms.Panel HelpPanel;
        private System.Windows.Forms.Label QH_AddRemoveText;
        private System.Windows.Forms.Label QH_GeneralDescriptionText;
        private System.Windows.Forms.Label QH_AddRemoveTitle;
        private System.Windows.Forms.Label QH_GeneralDescriptionTitle;
        private System.Windows.Forms.Panel HelpInnerPanel;
        private System.Windows.Forms.Label QHelpLabel;
        private System.Windows.Forms.Label QH_DiscountDiscTitle;
        private System.Windows.Forms.Label QH_DiscountDiscText;
        private System.Windows.Forms.Label AllFieldsMandatoryLabel;
        private CCMUI.Controls.CCMButton ReloginButton;
        private CCMUI.Controls.CCMLine CCMSeparatorLine;
        private System.Windows.Forms.TextBox txtDescription;
        private System.Windows.Forms.Panel panelLeftSide;
        private CCMUI.Controls.ExpandCollapseSplitContUC expandCollapseSplitContUCAddSale;
        private System.Windows.Forms.DataGridViewTextBoxColumn ItemId;
        private System.Windows.Forms.DataGridViewTextBoxColumn ItemTypeId;
        private System.Windows.Forms.DataGridViewTextBoxColumn ItemName;
        private System.Windows.Forms.DataGridViewTextBoxColumn Quanity;
        private System.Windows.Forms.DataGridViewTextBoxColumn Price;
        private CCMUI.Controls.CCMButton btnPrint;
        private System.Windows.Forms.Label lblCredit;
        private System.Windows.Forms.TextBox txtCredit;
        private System.Windows.Forms.Label lblPrevCreditAmount;
        private System.Windows.Forms.TextBox txtPrevCreditAmount;
        private CCMUI.Controls.CCMButton btnEditUser;
        private System.Windows.Forms.Label QH_TypeOfDiscountText;
        private System.Windows.Forms.Label QH_TypeOfDiscountTitle;
    }
}

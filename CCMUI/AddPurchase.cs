/*
 * Collects a product purchase (date, quantity, unit cost, notes), validates it, adds the quantity
 * to the product's stock and then records a purchase detail row. The constructor builds the
 * controls and binds the product list; Load then applies labels and preselects ItemID, so a caller
 * must set ItemID and AvailableQuantity before the form is shown. Edits to quantity, cost and
 * notes recompute the read-only total and set isTextChanged, which Cancel and Escape read to
 * decide whether to ask before closing. Save runs DoValidation first and writes nothing if any
 * check fails.
 */
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using GaldaRio.DataType;
using CCMBusiness;
using CCMEntities;
using GaldaRio;
using CCMUI.UILibrary;
using CCMUI.Controls;

namespace CCMUI
{
	public class AddPurchase : CCMDialog
	{
	    #region Private Veriables
	    
        /// <summary>
        /// Set by date changes and by edits to quantity, cost or notes; it stays true once set and
        /// makes Cancel ask for confirmation.
        /// </summary>
        private bool isTextChanged = false;
        /// <summary>
        /// True only after the user confirms the discard prompt; closing with no changes leaves it
        /// false.
        /// </summary>
        public bool CancelButtonClicked = false;
        /// <summary>
        /// Product to preselect in the list when the form loads.
        /// </summary>
        public int ItemID=0;
        /// <summary>
        /// Current stock that DoValidation adds the entered quantity to for the 30000 cap; while it
        /// stays int.MinValue that sum is negative, so the cap only takes effect once the caller
        /// sets it.
        /// </summary>
        public int AvailableQuantity = int.MinValue;

        /// <summary>
        /// Markers that FillControls uses to splice the currency symbol into the cost and total
        /// labels.
        /// </summary>
        private const string star = "*", colan = ":", space = " ";

	    #endregion Private Variables

        #region Designer Constructor

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.DateTimePicker datePicker;
        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.ComboBox cmbProductList;
        private System.Windows.Forms.TextBox txtQuantity;
        private System.Windows.Forms.Label lblPurchaseDate;
        private System.Windows.Forms.Label lblNotes;
        private System.Windows.Forms.Label lblQuantity;
        private System.Windows.Forms.TextBox txtNotes;
        private System.Windows.Forms.TextBox txtCost;
        private System.Windows.Forms.Label lblTotalCost;
        private System.Windows.Forms.Label lblCost;
        private System.Windows.Forms.TextBox txtTotalCost;
        private CCMUI.Controls.CCMButton SaveButton;
        private CCMUI.Controls.CCMButton CancelButton;
        private CCMUI.Controls.CCMLine ccmLine1;
        private System.Windows.Forms.Label AllFieldsMandatoryLabel;
        #endregion

        #region Constructor
		public AddPurchase()
		{
			InitializeComponent();

            // The list is bound here, before Load, so FillControls can select ItemID against rows
            // that already exist.
            FillDropdown();
        }

		private void AddPurchase_Load(object sender, EventArgs e)
		{
			FillControls();
		}

		#endregion Constructor

		#region Control Events

        private void SaveButton_Click(object sender, System.EventArgs e)
		{
            try
            {
                //To Check whether all the required data saved in controls
                bool isError = DoValidation();
                //If no error save data into database
                if (!isError)
                {
                    GaldaRio.CProcessingStatus status = null;
                    ProductServicesEntity objProductServicesEntity = new ProductServicesEntity();
                    PurchaseDetailEntity objPurchaseDetailEntity = new PurchaseDetailEntity();

                    // Keeps only the whole part of the quantity: 12, the separator, then 7 becomes
                    // 12. Writing it back to the box fires TextChanged, which recomputes the total
                    // from the truncated value.
                    if (txtQuantity.Text.Contains(ZalrodexConstants.NumberDecimalSeparatorString))
                    {
                        string[] strQuanty = txtQuantity.Text.Split(ZalrodexConstants.NumberDecimalSeparatorChar);
                        txtQuantity.Text = strQuanty[0];
                    }
                    if (ItemID.ToString() != string.Empty)
                    {
                        // The stock of the item picked in the list, the one its purchase row is written for.
                        ProductServicesBO.GetProductServices(StringUtils.ObjectToInteger(cmbProductList.SelectedValue), objProductServicesEntity);
                        // New stock is entered quantity plus current stock, e.g. 5 entered with 20
                        // on hand stores 25.
                        int quantity = StringUtils.StringToInteger(txtQuantity.Text.Trim()) + objProductServicesEntity.AvailableQuantity;
                        objProductServicesEntity.AvailableQuantity = quantity;

                    }
                    else
                    {
                        objProductServicesEntity.AvailableQuantity = StringUtils.StringToInteger(txtQuantity.Text.Trim());
                    }
                    if (ItemID.ToString() != string.Empty)
                    {
                        status = ProductServicesBO.update(objProductServicesEntity);
                    }
                    else
                    {
                        status = ProductServicesBO.insert(objProductServicesEntity);
                    }
                    // The purchase row is written only when the stock save reports Success; a null
                    // status counts as failure.
                    if (status != null && status.ProcessingStatus == GaldaRio.CProcessingStatus.Status.Success)
                    {
                        // Taken from the same list selection as the stock update, so both writes
                        // refer to one item.
                        objPurchaseDetailEntity.ItemId = StringUtils.StringToInteger(cmbProductList.SelectedValue.ToString());
                        objPurchaseDetailEntity.PurchaseDt = datePicker.Value.Date;
                        objPurchaseDetailEntity.Quantity = StringUtils.StringToInteger(txtQuantity.Text.Trim());
                        // SubmitDt keeps the full current time, while PurchaseDt above keeps only
                        // the date part of the picker.
                        objPurchaseDetailEntity.SubmitDt = System.DateTime.Now;
                        objPurchaseDetailEntity.Active = true;
                        objPurchaseDetailEntity.Notes = txtNotes.Text.Trim();

                        // A cost without the separator gets it plus "00" appended, so 45 becomes
                        // 45 then separator then 00 before Convert.ToDecimal.
                        if (!txtCost.Text.Contains(ZalrodexConstants.NumberDecimalSeparatorString))
                        {
                            objPurchaseDetailEntity.Price = Convert.ToDecimal(txtCost.Text.Trim() + ZalrodexConstants.NumberDecimalSeparatorString + "00");
                        }
                        else
                        {
                            objPurchaseDetailEntity.Price = Convert.ToDecimal(txtCost.Text.Trim());
                        }
                        // This dialog always stores an empty supplier and purchase id 0.
                        objPurchaseDetailEntity.PurchaseFrom = string.Empty;
                        objPurchaseDetailEntity.PurchaseId = 0;
                        if (objPurchaseDetailEntity.PurchaseDetailId < 0)
                        {
                            PurchaseDetailBO.Insert(objPurchaseDetailEntity);
                        }
                        
                    }
                    // Reached once validation passes, whatever the save status was; only an
                    // exception keeps the dialog open.
                    this.Close();
                   
                }
            }
            catch (Exception ecp)
            {
                // Any failure while saving is shown as its message and the form stays open for
                // another try.
                ZalrodexConstants.ShowMessageBox(ecp.Message);
            }
        }
		private void CancelButton_Click(object sender, System.EventArgs e)
		{
            // With unsaved edits the user must confirm; answering No leaves the dialog open with
            // its data.
            if (isTextChanged)
            {
                DialogResult result = ZalrodexConstants.ShowMessageBox(ApplicationSettings.GetResourceString("CancelButtonClick"),
                                                      ApplicationSettings.GetResourceString("AddPurachase"),
                                                      MessageBoxButtons.YesNo,
                                                      MessageBoxIcon.Asterisk);
                CancelButtonClicked = (result == DialogResult.Yes) ? true : false;
                if (CancelButtonClicked)
                {
                    this.Close();
                    return;
                }
            }
            else
            {
                this.Close();
                return;
            }
		}

        protected override void OnKeyPress(System.Windows.Forms.KeyPressEventArgs e)
        {
            base.OnKeyPress(e);
            // The designer sets KeyPreview, so Escape reaches this override from any control and
            // follows the same confirm-or-close path as Cancel.
            if (e.KeyChar == (char)Keys.Escape)
            {
                CancelButton_Click(new object(), new EventArgs());
            }
        }
        private void datePicker_ValueChanged(object sender, EventArgs e)
        {
            isTextChanged = true;
        }

        /// <summary>
        /// Shared TextChanged handler for quantity, cost and notes. An empty quantity or cost
        /// clears the total; an invalid one shows its message and leaves the previous total.
        /// Example: cost 2.5 and quantity 4 give 10.0.
        /// </summary>
        private void txtCostQuantity_TextChanged(object sender, System.EventArgs e)
        {
            if (txtQuantity.Text != string.Empty)
            {
                // Validation runs on every keystroke, so a bad character shows its message box
                // immediately.
                bool isError = DoQuantityValidation();
                if (!isError)
                {
                    if (txtCost.Text != string.Empty)
                    {
                        isError = DoCostValidation();
                        if (!isError)
                        {
                            txtTotalCost.Text = (StringUtils.StringToDecimal(txtCost.Text) * StringUtils.StringToDecimal(txtQuantity.Text)).ToString();
                        }
                    }
                    else
                    {
                        txtTotalCost.Text = string.Empty;
                    }
                }
            }
            else
            {
                txtTotalCost.Text = string.Empty;
            }
            // Notes edits go through this handler too, so they also count as changes for the
            // Cancel prompt.
            isTextChanged = true;
        }

        private void MultiLineTextBox_GotFocus(object sender, EventArgs e)
        {
            // Clearing AcceptButton while notes has focus means Enter there does not trigger Save.
            AcceptButton = null;
        }

        private void MultiLineTextBox_LostFocus(object sender, EventArgs e)
        {
            // Restores Enter-to-save once focus leaves notes.
            AcceptButton = SaveButton;
        }
		#endregion Control Events

        #region FillControl

        /// <summary>
        /// Runs on Load, after the caller has had the chance to set ItemID and AvailableQuantity.
        /// </summary>
        private void FillControls()
        {
            AllFieldsMandatoryLabel.Text = ApplicationSettings.GetResourceString("AllFieldsMandatoryMessage");
            
            // Puts a space and the bracketed currency symbol just before the existing star or
            // colon in the label text.
            lblCost.Text = lblCost.Text.Replace(star, space + ZalrodexConstants.GlobalCurrencySymbolBrackets + star);
            lblTotalCost.Text = lblTotalCost.Text.Replace(colan, space + ZalrodexConstants.GlobalCurrencySymbolBrackets + colan);

            if (ItemID.ToString() != string.Empty)
            {
                // Selects the list row whose ItemId equals ItemID.
                cmbProductList.SelectedValue = ItemID;
            }
            datePicker.CustomFormat = ZalrodexConstants.ShortDateFormat;
            AcceptButton = SaveButton;
        }

        private void FillDropdown()
        {
            DataTable dtProductlist = new DataTable();
            // Loads only rows of the Product kind; ItemName is shown and ItemId is the value used
            // for saving.
            ProductServicesBO.GetProductList((int)CProductService.ProductService.Product, out dtProductlist);
            cmbProductList.DataSource = dtProductlist;
            cmbProductList.DisplayMember = "ItemName";
            cmbProductList.ValueMember = "ItemId";
        }
        #endregion

        #region Public methods
        //To validate the form controls
        public bool DoValidation()
        {
            // Returns true when input is invalid. The checks short-circuit in order date and
            // product, then quantity, then cost, so only the first failing check shows its
            // message.
            try
            {
                if (DoPageControlValidation() || DoQuantityValidation() || DoCostValidation())
                {
                    return true;
                }
                int currentQuantity = StringUtils.StringToInteger(txtQuantity.Text);
                int sumOfQunatity = currentQuantity + AvailableQuantity;
                // Example: 25000 in stock plus 6000 entered gives 31000, which is refused with the
                // maximum-range message.
                if (sumOfQunatity > 30000)
                {
                    ZalrodexConstants.ShowMessageBox(ApplicationSettings.GetResourceString("QuantityMaximumRange"), ApplicationSettings.GetResourceString("AddPurachase"), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                    return true;
                }

            }
            catch (Exception)
            {
                // Any exception here is treated as invalid input, with no message shown.
                return true;
            }
            return false;
        }

        /// <summary>
        /// Returns true when the cost is invalid. Each rule code maps to its own message;
        /// UtilityClass.ValidateNumberField returns the message for the failing rule, and an empty
        /// result means the cost passed.
        /// </summary>
        public bool DoCostValidation()
        {
            try
            {
                Hashtable validateBooking = new Hashtable();
                validateBooking.Add((int)CCMUtility.AddNewCGroup.FieldEmpty, ApplicationSettings.GetResourceString("AddNewPurchaseCost"));
                validateBooking.Add((int)CCMUtility.AddNewCGroup.MinusValue, ApplicationSettings.GetResourceString("AddNewPurchaseCostLessThanZero"));
                validateBooking.Add((int)CCMUtility.AddNewCGroup.DecimalsMoreThanPoints, ZalrodexConstants.ReplaceLanguageMessage(ApplicationSettings.GetResourceString("GuestRatePlanTowDigits")));
                validateBooking.Add((int)CCMUtility.AddNewCGroup.NumberGreaterThanMinimumValue, ApplicationSettings.GetResourceString("AddNewPurchaseCostMessage"));
                validateBooking.Add((int)CCMUtility.AddNewCGroup.NoOfDigitValidation, ApplicationSettings.GetResourceString("AddNewPurchaseSixDigits"));
                string message = string.Empty;
                message = UtilityClass.ValidateNumberField(validateBooking, txtCost.Text.Trim(), ZalrodexConstants.MaxDecimalsValue);
                validateBooking.Clear();
                if (!(String.IsNullOrEmpty(message)))
                {
                    ZalrodexConstants.ShowMessageBox(message, ApplicationSettings.GetResourceString("AddPurachase"), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                    txtCost.Focus();
                    // Focus returns to the cost box so the user can correct it right away.
                    return true;
                }
            }
            catch (Exception ecp)
            {
                Log.ErrorLog(System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ecp.Message);
                // Exceptions are logged under this class and method name and counted as a failure.
                return true;
            }
            return false;
        }

        /// <summary>
        /// Returns true when the quantity is invalid, using the same rule-to-message table approach
        /// as cost, with the empty, negative and digits-only rules and 9999 as the limit argument.
        /// </summary>
        public bool DoQuantityValidation()
        {
            try
            {
                string message = string.Empty;
                Hashtable validateBooking = new Hashtable();
                validateBooking.Add((int)CCMUtility.AddNewCGroup.FieldEmpty, ApplicationSettings.GetResourceString("AddNewPurchaseQuantity"));

                validateBooking.Add((int)CCMUtility.AddNewCGroup.MinusValue, ApplicationSettings.GetResourceString("AddNewPurchaseZeroQuantity"));
                validateBooking.Add((int)CCMUtility.AddNewCGroup.OnlyNumber, ApplicationSettings.GetResourceString("AddSalesEnterNumberOnly"));

                message = UtilityClass.ValidateNumberField(validateBooking, txtQuantity.Text.Trim(), 9999);
                validateBooking.Clear();
                if (!String.IsNullOrEmpty(message))
                {
                    ZalrodexConstants.ShowMessageBox(message, ApplicationSettings.GetResourceString("AddPurachase"), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                    txtQuantity.Focus();
                    // Focus returns to the quantity box so the user can correct it right away.
                    return true;
                }
            }
            catch (Exception ecp)
            {
                Log.ErrorLog(System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ecp.Message);
                return true;
            }
            return false;
        }

        /// <summary>
        /// Returns true on the first failing check: first the purchase date, then the product
        /// selection.
        /// </summary>
        public bool DoPageControlValidation()
        {
            // Both values pass through ObjectToDate before comparing; the date is refused when
            // CompareDate reports the current date LessThan the picked one.
            if (UtilityClass.CompareDate(StringUtils.ObjectToDate(DateTime.Now), StringUtils.ObjectToDate(datePicker.Value), UtilityClass.DateCheckComparator.LessThan))
            {
                ZalrodexConstants.ShowMessageBox(ApplicationSettings.GetResourceString("PurchaseDateLessThanCurrentDate"), ApplicationSettings.GetResourceString("AddPurachase"), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                datePicker.Focus();
                return true;
            }
            // A missing product: none picked, or the placeholder resource string shown.
            if (cmbProductList.SelectedValue == null || cmbProductList.Text == ApplicationSettings.GetResourceString("SelectDropDown"))
            {
                ZalrodexConstants.ShowMessageBox(ApplicationSettings.GetResourceString("AddNewPurchaseName"), ApplicationSettings.GetResourceString("AddPurachase"), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                cmbProductList.Focus();
                return true;
            }
            return false;
        }
        
        #endregion

        /// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Only on an explicit Dispose are the designer components released; the base class
			// handles the rest in both cases.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AddPurchase));
            this.datePicker = new System.Windows.Forms.DateTimePicker();
            this.lblName = new System.Windows.Forms.Label();
            this.cmbProductList = new System.Windows.Forms.ComboBox();
            this.txtQuantity = new System.Windows.Forms.TextBox();
            this.lblPurchaseDate = new System.Windows.Forms.Label();
            this.lblNotes = new System.Windows.Forms.Label();
            this.lblQuantity = new System.Windows.Forms.Label();
            this.txtNotes = new System.Windows.Forms.TextBox();
            this.txtCost = new System.Windows.Forms.TextBox();
            this.lblTotalCost = new System.Windows.Forms.Label();
            this.lblCost = new System.Windows.Forms.Label();
            this.txtTotalCost = new System.Windows.Forms.TextBox();
            this.SaveButton = new CCMUI.Controls.CCMButton();
            this.CancelButton = new CCMUI.Controls.CCMButton();
            this.ccmLine1 = new CCMUI.Controls.CCMLine();
            this.AllFieldsMandatoryLabel = new System.Windows.Forms.Label();
            this.SuspendLayout();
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
            // lblName
            // 
            this.lblName.AccessibleDescription = null;
            this.lblName.AccessibleName = null;
            resources.ApplyResources(this.lblName, "lblName");
            this.lblName.ForeColor = System.Drawing.Color.Black;
            this.lblName.Name = "lblName";
            this.lblName.UseCompatibleTextRendering = true;
            // 
            // cmbProductList
            // 
            this.cmbProductList.AccessibleDescription = null;
            this.cmbProductList.AccessibleName = null;
            resources.ApplyResources(this.cmbProductList, "cmbProductList");
            this.cmbProductList.BackgroundImage = null;
            this.cmbProductList.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbProductList.FormattingEnabled = true;
            this.cmbProductList.Name = "cmbProductList";
            // 
            // txtQuantity
            // 
            this.txtQuantity.AccessibleDescription = null;
            this.txtQuantity.AccessibleName = null;
            resources.ApplyResources(this.txtQuantity, "txtQuantity");
            this.txtQuantity.BackgroundImage = null;
            this.txtQuantity.Name = "txtQuantity";
            this.txtQuantity.TextChanged += new System.EventHandler(this.txtCostQuantity_TextChanged);
            // 
            // lblPurchaseDate
            // 
            this.lblPurchaseDate.AccessibleDescription = null;
            this.lblPurchaseDate.AccessibleName = null;
            resources.ApplyResources(this.lblPurchaseDate, "lblPurchaseDate");
            this.lblPurchaseDate.ForeColor = System.Drawing.Color.Black;
            this.lblPurchaseDate.Name = "lblPurchaseDate";
            this.lblPurchaseDate.UseCompatibleTextRendering = true;
            // 
            // lblNotes
            // 
            this.lblNotes.AccessibleDescription = null;
            this.lblNotes.AccessibleName = null;
            resources.ApplyResources(this.lblNotes, "lblNotes");
            this.lblNotes.ForeColor = System.Drawing.Color.Black;
            this.lblNotes.Name = "lblNotes";
            this.lblNotes.UseCompatibleTextRendering = true;
            // 
            // lblQuantity
            // 
            this.lblQuantity.AccessibleDescription = null;
            this.lblQuantity.AccessibleName = null;
            resources.ApplyResources(this.lblQuantity, "lblQuantity");
            this.lblQuantity.ForeColor = System.Drawing.Color.Black;
            this.lblQuantity.Name = "lblQuantity";
            this.lblQuantity.UseCompatibleTextRendering = true;
            // 
            // txtNotes
            // 
            this.txtNotes.AccessibleDescription = null;
            this.txtNotes.AccessibleName = null;
            resources.ApplyResources(this.txtNotes, "txtNotes");
            this.txtNotes.BackgroundImage = null;
            this.txtNotes.Name = "txtNotes";
            this.txtNotes.TextChanged += new System.EventHandler(this.txtCostQuantity_TextChanged);
            this.txtNotes.GotFocus += new System.EventHandler(this.MultiLineTextBox_GotFocus);
            this.txtNotes.LostFocus += new System.EventHandler(this.MultiLineTextBox_LostFocus);
            // 
            // txtCost
            // 
            this.txtCost.AccessibleDescription = null;
            this.txtCost.AccessibleName = null;
            resources.ApplyResources(this.txtCost, "txtCost");
            this.txtCost.BackgroundImage = null;
            this.txtCost.Name = "txtCost";
            this.txtCost.TextChanged += new System.EventHandler(this.txtCostQuantity_TextChanged);
            // 
            // lblTotalCost
            // 
            this.lblTotalCost.AccessibleDescription = null;
            this.lblTotalCost.AccessibleName = null;
            resources.ApplyResources(this.lblTotalCost, "lblTotalCost");
            this.lblTotalCost.ForeColor = System.Drawing.Color.Black;
            this.lblTotalCost.Name = "lblTotalCost";
            this.lblTotalCost.UseCompatibleTextRendering = true;
            // 
            // lblCost
            // 
            this.lblCost.AccessibleDescription = null;
            this.lblCost.AccessibleName = null;
            resources.ApplyResources(this.lblCost, "lblCost");
            this.lblCost.ForeColor = System.Drawing.Color.Black;
            this.lblCost.Name = "lblCost";
            this.lblCost.UseCompatibleTextRendering = true;
            // 
            // txtTotalCost
            // 
            this.txtTotalCost.AccessibleDescription = null;
            this.txtTotalCost.AccessibleName = null;
            resources.ApplyResources(this.txtTotalCost, "txtTotalCost");
            this.txtTotalCost.BackgroundImage = null;
            this.txtTotalCost.Name = "txtTotalCost";
            // 
            // SaveButton
            // 
            this.SaveButton.AccessibleDescription = null;
            this.SaveButton.AccessibleName = null;
            resources.ApplyResources(this.SaveButton, "SaveButton");
            this.SaveButton.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(225)))), ((int)(((byte)(225)))), ((int)(((byte)(225)))));
            this.SaveButton.BackgroundImage = null;
            this.SaveButton.DialogResult = System.Windows.Forms.DialogResult.None;
            this.SaveButton.Font = null;
            this.SaveButton.Name = "SaveButton";
            this.SaveButton.Scheme = CCMUI.Controls.CCMButton.Schemes.Blue;
            this.SaveButton.Click += new System.EventHandler(this.SaveButton_Click);
            // 
            // CancelButton
            // 
            this.CancelButton.AccessibleDescription = null;
            this.CancelButton.AccessibleName = null;
            resources.ApplyResources(this.CancelButton, "CancelButton");
            this.CancelButton.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(225)))), ((int)(((byte)(225)))), ((int)(((byte)(225)))));
            this.CancelButton.BackgroundImage = null;
            this.CancelButton.DialogResult = System.Windows.Forms.DialogResult.None;
            this.CancelButton.Font = null;
            this.CancelButton.Name = "CancelButton";
            this.CancelButton.Scheme = CCMUI.Controls.CCMButton.Schemes.Blue;
            this.CancelButton.Click += new System.EventHandler(this.CancelButton_Click);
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
            // AllFieldsMandatoryLabel
            // 
            this.AllFieldsMandatoryLabel.AccessibleDescription = null;
            this.AllFieldsMandatoryLabel.AccessibleName = null;
            resources.ApplyResources(this.AllFieldsMandatoryLabel, "AllFieldsMandatoryLabel");
            this.AllFieldsMandatoryLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(84)))), ((int)(((byte)(227)))));
            this.AllFieldsMandatoryLabel.Name = "AllFieldsMandatoryLabel";
            this.AllFieldsMandatoryLabel.UseCompatibleTextRendering = true;
            // 
            // AddPurchase
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = null;
            this.Controls.Add(this.AllFieldsMandatoryLabel);
            this.Controls.Add(this.ccmLine1);
            this.Controls.Add(this.CancelButton);
            this.Controls.Add(this.SaveButton);
            this.Controls.Add(this.datePicker);
            this.Controls.Add(this.lblName);
            this.Controls.Add(this.cmbProductList);
            this.Controls.Add(this.txtQuantity);
            this.Controls.Add(this.lblPurchaseDate);
            this.Controls.Add(this.lblNotes);
            this.Controls.Add(this.lblQuantity);
            this.Controls.Add(this.txtNotes);
            this.Controls.Add(this.txtCost);
            this.Controls.Add(this.lblTotalCost);
            this.Controls.Add(this.lblCost);
            this.Controls.Add(this.txtTotalCost);
            this.Font = null;
            this.Icon = null;
            this.KeyPreview = true;
            this.Name = "AddPurchase";
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.AddPurchase_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion

	}
}

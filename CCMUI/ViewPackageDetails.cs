/*
 * Shows a read-only summary of one customer's active plan in a dialog. The caller sets CustomerID
 * and CustomerName before the form loads, because the Load handler reads them. PopulateControls
 * asks CustomerPlanBO for the active plan. It fills the fields only when the lookup succeeds and
 * returns a plan. Escape, Enter and the cancel button all close the form.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using GaldaRio;

namespace CCMUI
{
	/// <summary>
	/// Summary description for ViewPackageDetails.
	/// </summary>
	public class ViewPackageDetails : CCMDialog
	{
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.Label CustomerNameTextBox;
        private System.Windows.Forms.Label PriceTextBox;
        private System.Windows.Forms.Label PriceLabel;
        private System.Windows.Forms.Label ValidDaysTextBox;
        private System.Windows.Forms.Label ValidDaysLabel;
        private System.Windows.Forms.Label MinutesLabel;
        private System.Windows.Forms.Label CustomerNameLabel;
        private System.Windows.Forms.Label MinutesTetxBox;
        private System.Windows.Forms.Label PackageLabel;
        private CCMUI.Controls.CCMLine ccmLine1;
        private CCMUI.Controls.CCMButton CancelButton;
        private TextBox PackageTextBox;
        private System.Windows.Forms.Label ExpiresOnTextBox;
        private System.Windows.Forms.Label label2;


		#region Properties

		/// <summary>
		/// Stays int.MinValue until set, and the filter then uses that value as the customer id.
		/// </summary>
		private int customerID = int.MinValue;
        public int CustomerID
		{
			get { return customerID; }
			set { customerID = value; }
		}

		private string customerName = string.Empty;
		public string CustomerName
		{
			get { return customerName; }
			set { customerName = value; }
		}

		#endregion

		public ViewPackageDetails()
		{
			InitializeComponent();
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing && components != null )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region PopulateControls
		private void PopulateControls()
		{
			CustomerNameTextBox.Text = customerName;
            
			CCMBusiness.CustomerPlan customerPlan = new CCMBusiness.CustomerPlan();
            string filter = string.Empty;
            // For customer 42 this gives "CustomerId = 42 AND Active = True".
            filter = "CustomerId" + " = " + customerID + " AND " + "Active" + " = True";
			GaldaRio.CProcessingStatus cps = CCMBusiness.CustomerPlanBO.selectEntity(filter, customerPlan);
			if(cps.ProcessingStatus == GaldaRio.CProcessingStatus.Status.Success)
			{
				// An id of int.MinValue means no plan came back, so the fields are left as they
				// are.
				if(customerPlan.CustomerRatePlanId!=int.MinValue)
				{
					this.PackageTextBox.Text         = customerPlan.PlanName;
					// Remaining minutes, so 500 granted less 120 consumed shows 380.
					this.MinutesTetxBox.Text		 = (customerPlan.TotalMinuteGranted-customerPlan.TotalMinutesConsumed).ToString();
					this.ValidDaysTextBox.Text		 = GaldaRio.DataType.StringUtils.DateToString(customerPlan.DateOfExpiry,true);
					PriceTextBox.Text				 = customerPlan.Price.ToString();
					// The shown date is DateOfExpiry moved by ExpiryDays days.
					ExpiresOnTextBox.Text			 = GaldaRio.DataType.StringUtils.DateToString(customerPlan.DateOfExpiry.AddDays(customerPlan.ExpiryDays),true);
				}
			
			}
            
		}
		#endregion PopulateControls

		private void ViewPackageDetails_Load(object sender, System.EventArgs e)
		{
			// Inserts the currency symbol before every colon in the label text.
			PriceLabel.Text = PriceLabel.Text.Replace(":", ZalrodexConstants.GlobalCurrencySymbolBrackets + ":");
			PopulateControls();
		   // Pressing Enter then clicks the cancel button and closes the dialog.
		   this.AcceptButton = this.CancelButton;
			CancelButton.Focus();
		}

		private void CancelButton_Click(object sender, System.EventArgs e)
		{
			Close();
		}

		protected override void OnKeyPress(KeyPressEventArgs e)
		{
			base.OnKeyPress(e);
			// Character 27 is Escape. KeyPreview, set in InitializeComponent, lets the form see it
			// even when a child control has focus.
			if (e.KeyChar == 27) CancelButton_Click(new object(), new EventArgs());
		}

        #region Windows Form Designer generated code
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ViewPackageDetails));
            this.CustomerNameTextBox = new System.Windows.Forms.Label();
            this.PriceTextBox = new System.Windows.Forms.Label();
            this.PriceLabel = new System.Windows.Forms.Label();
            this.ValidDaysTextBox = new System.Windows.Forms.Label();
            this.ValidDaysLabel = new System.Windows.Forms.Label();
            this.MinutesLabel = new System.Windows.Forms.Label();
            this.CustomerNameLabel = new System.Windows.Forms.Label();
            this.MinutesTetxBox = new System.Windows.Forms.Label();
            this.PackageLabel = new System.Windows.Forms.Label();
            this.ccmLine1 = new CCMUI.Controls.CCMLine();
            this.CancelButton = new CCMUI.Controls.CCMButton();
            this.PackageTextBox = new System.Windows.Forms.TextBox();
            this.ExpiresOnTextBox = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // CustomerNameTextBox
            // 
            this.CustomerNameTextBox.AccessibleDescription = null;
            this.CustomerNameTextBox.AccessibleName = null;
            resources.ApplyResources(this.CustomerNameTextBox, "CustomerNameTextBox");
            this.CustomerNameTextBox.Font = null;
            this.CustomerNameTextBox.Name = "CustomerNameTextBox";
            // 
            // PriceTextBox
            // 
            this.PriceTextBox.AccessibleDescription = null;
            this.PriceTextBox.AccessibleName = null;
            resources.ApplyResources(this.PriceTextBox, "PriceTextBox");
            this.PriceTextBox.Font = null;
            this.PriceTextBox.Name = "PriceTextBox";
            // 
            // PriceLabel
            // 
            this.PriceLabel.AccessibleDescription = null;
            this.PriceLabel.AccessibleName = null;
            resources.ApplyResources(this.PriceLabel, "PriceLabel");
            this.PriceLabel.Name = "PriceLabel";
            // 
            // ValidDaysTextBox
            // 
            this.ValidDaysTextBox.AccessibleDescription = null;
            this.ValidDaysTextBox.AccessibleName = null;
            resources.ApplyResources(this.ValidDaysTextBox, "ValidDaysTextBox");
            this.ValidDaysTextBox.Font = null;
            this.ValidDaysTextBox.Name = "ValidDaysTextBox";
            // 
            // ValidDaysLabel
            // 
            this.ValidDaysLabel.AccessibleDescription = null;
            this.ValidDaysLabel.AccessibleName = null;
            resources.ApplyResources(this.ValidDaysLabel, "ValidDaysLabel");
            this.ValidDaysLabel.Name = "ValidDaysLabel";
            // 
            // MinutesLabel
            // 
            this.MinutesLabel.AccessibleDescription = null;
            this.MinutesLabel.AccessibleName = null;
            resources.ApplyResources(this.MinutesLabel, "MinutesLabel");
            this.MinutesLabel.Name = "MinutesLabel";
            // 
            // CustomerNameLabel
            // 
            this.CustomerNameLabel.AccessibleDescription = null;
            this.CustomerNameLabel.AccessibleName = null;
            resources.ApplyResources(this.CustomerNameLabel, "CustomerNameLabel");
            this.CustomerNameLabel.Name = "CustomerNameLabel";
            // 
            // MinutesTetxBox
            // 
            this.MinutesTetxBox.AccessibleDescription = null;
            this.MinutesTetxBox.AccessibleName = null;
            resources.ApplyResources(this.MinutesTetxBox, "MinutesTetxBox");
            this.MinutesTetxBox.Font = null;
            this.MinutesTetxBox.Name = "MinutesTetxBox";
            // 
            // PackageLabel
            // 
            this.PackageLabel.AccessibleDescription = null;
            this.PackageLabel.AccessibleName = null;
            resources.ApplyResources(this.PackageLabel, "PackageLabel");
            this.PackageLabel.Name = "PackageLabel";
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
            this.ccmLine1.Vertical = false;
            // 
            // CancelButton
            // 
            this.CancelButton.AccessibleDescription = null;
            this.CancelButton.AccessibleName = null;
            resources.ApplyResources(this.CancelButton, "CancelButton");
            this.CancelButton.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(225)))), ((int)(((byte)(225)))), ((int)(((byte)(225)))));
            this.CancelButton.BackgroundImage = null;
            this.CancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.CancelButton.Font = null;
            this.CancelButton.Name = "CancelButton";
            this.CancelButton.Scheme = CCMUI.Controls.CCMButton.Schemes.Blue;
            this.CancelButton.Click += new System.EventHandler(this.CancelButton_Click);
            // 
            // PackageTextBox
            // 
            this.PackageTextBox.AccessibleDescription = null;
            this.PackageTextBox.AccessibleName = null;
            resources.ApplyResources(this.PackageTextBox, "PackageTextBox");
            this.PackageTextBox.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(225)))), ((int)(((byte)(225)))), ((int)(((byte)(225)))));
            this.PackageTextBox.BackgroundImage = null;
            this.PackageTextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.PackageTextBox.Font = null;
            this.PackageTextBox.ForeColor = System.Drawing.SystemColors.ControlText;
            this.PackageTextBox.Name = "PackageTextBox";
            this.PackageTextBox.ReadOnly = true;
            // 
            // ExpiresOnTextBox
            // 
            this.ExpiresOnTextBox.AccessibleDescription = null;
            this.ExpiresOnTextBox.AccessibleName = null;
            resources.ApplyResources(this.ExpiresOnTextBox, "ExpiresOnTextBox");
            this.ExpiresOnTextBox.Font = null;
            this.ExpiresOnTextBox.Name = "ExpiresOnTextBox";
            // 
            // label2
            // 
            this.label2.AccessibleDescription = null;
            this.label2.AccessibleName = null;
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // ViewPackageDetails
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = null;
            this.Controls.Add(this.ExpiresOnTextBox);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.PackageTextBox);
            this.Controls.Add(this.CancelButton);
            this.Controls.Add(this.ccmLine1);
            this.Controls.Add(this.PackageLabel);
            this.Controls.Add(this.CustomerNameTextBox);
            this.Controls.Add(this.PriceTextBox);
            this.Controls.Add(this.PriceLabel);
            this.Controls.Add(this.ValidDaysTextBox);
            this.Controls.Add(this.ValidDaysLabel);
            this.Controls.Add(this.MinutesLabel);
            this.Controls.Add(this.CustomerNameLabel);
            this.Controls.Add(this.MinutesTetxBox);
            this.Font = null;
            this.Icon = null;
            this.KeyPreview = true;
            this.Name = "ViewPackageDetails";
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.ViewPackageDetails_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        } 
        #endregion
	}
}

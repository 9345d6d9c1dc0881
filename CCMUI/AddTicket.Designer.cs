namespace CCMUI
{
    partial class AddTicket
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AddTicket));
            this.AllFieldsMandatoryLabel = new System.Windows.Forms.Label();
            this.lblNumerofTickets = new System.Windows.Forms.Label();
            this.lblMinutes = new System.Windows.Forms.Label();
            this.lblExpiryDate = new System.Windows.Forms.Label();
            this.txtNumberOfTickets = new System.Windows.Forms.TextBox();
            this.txtMinutes = new System.Windows.Forms.TextBox();
            this.datePickerExpiry = new System.Windows.Forms.DateTimePicker();
            this.lblSampleTicket = new System.Windows.Forms.Label();
            this.CCMLineObject = new CCMUI.Controls.CCMLine();
            this.btnSavePrint = new CCMUI.Controls.CCMButton();
            this.lblPrice = new System.Windows.Forms.Label();
            this.txtPrice = new System.Windows.Forms.TextBox();
            this.GenerateTicketHeaderLabel = new System.Windows.Forms.Label();
            this.chkPasswordRequired = new System.Windows.Forms.CheckBox();
            this.lblPasswordRequired = new System.Windows.Forms.Label();
            this.lblAddCafeName = new System.Windows.Forms.Label();
            this.chkAddCafeName = new System.Windows.Forms.CheckBox();
            this.lblAddCafeAddress = new System.Windows.Forms.Label();
            this.chkAddCafeAddress = new System.Windows.Forms.CheckBox();
            this.lblBottomText = new System.Windows.Forms.Label();
            this.txtBottomText = new System.Windows.Forms.TextBox();
            this.prePaidMemberReportDataset1 = new CCMUI.CCMDataSet.PrePaidMemberReportDataset();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lblSampleBottomText = new System.Windows.Forms.Label();
            this.ccmLine1 = new CCMUI.Controls.CCMLine();
            this.lblSampleUserNameValue = new System.Windows.Forms.Label();
            this.lblSamplePriceValue = new System.Windows.Forms.Label();
            this.lblSampleCurrentDate = new System.Windows.Forms.Label();
            this.lblSamplePasswordValue = new System.Windows.Forms.Label();
            this.lblSamplePassword = new System.Windows.Forms.Label();
            this.lblSampleExpiryDate = new System.Windows.Forms.Label();
            this.lblSamplePrice = new System.Windows.Forms.Label();
            this.lblSampleMinutes = new System.Windows.Forms.Label();
            this.lblSampleExpiryDateValue = new System.Windows.Forms.Label();
            this.lblSampleMinutesValue = new System.Windows.Forms.Label();
            this.lblSampleUserName = new System.Windows.Forms.Label();
            this.lblSampleCafeAddress = new System.Windows.Forms.Label();
            this.lblSampleCafeName = new System.Windows.Forms.Label();
            this.expandCollapseSplitContUCGenerateTicket = new CCMUI.Controls.ExpandCollapseSplitContUC();
            this.HelpPanel = new System.Windows.Forms.Panel();
            this.QH_HowToGenerateTicketTitle = new System.Windows.Forms.Label();
            this.QH_HowToGenerateTicketText = new System.Windows.Forms.Label();
            this.pnlLeft = new System.Windows.Forms.Panel();
            this.prePaidMemberReportDataset1.BeginInit();
            this.panel1.SuspendLayout();
            this.HelpPanel.SuspendLayout();
            this.pnlLeft.SuspendLayout();
            this.SuspendLayout();

            // 
            // AllFieldsMandatoryLabel
            // 
            resources.ApplyResources(this.AllFieldsMandatoryLabel, "AllFieldsMandatoryLabel");
            this.AllFieldsMandatoryLabel.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(84)), ((System.Byte)(227)));
            this.AllFieldsMandatoryLabel.Name = "AllFieldsMandatoryLabel";

            // 
            // lblNumerofTickets
            // 
            resources.ApplyResources(this.lblNumerofTickets, "lblNumerofTickets");
            this.lblNumerofTickets.BackColor = System.Drawing.Color.Transparent;
            this.lblNumerofTickets.Name = "lblNumerofTickets";
            this.lblNumerofTickets.UseCompatibleTextRendering = true;

            // 
            // lblMinutes
            // 
            resources.ApplyResources(this.lblMinutes, "lblMinutes");
            this.lblMinutes.BackColor = System.Drawing.Color.Transparent;
            this.lblMinutes.Name = "lblMinutes";
            this.lblMinutes.UseCompatibleTextRendering = true;

            // 
            // lblExpiryDate
            // 
            resources.ApplyResources(this.lblExpiryDate, "lblExpiryDate");
            this.lblExpiryDate.BackColor = System.Drawing.Color.Transparent;
            this.lblExpiryDate.Name = "lblExpiryDate";
            this.lblExpiryDate.UseCompatibleTextRendering = true;

            // 
            // txtNumberOfTickets
            // 
            resources.ApplyResources(this.txtNumberOfTickets, "txtNumberOfTickets");
            this.txtNumberOfTickets.Name = "txtNumberOfTickets";
            this.txtNumberOfTickets.TextChanged += new System.EventHandler(this.txtNumberOfTickets_TextChanged);
            this.txtNumberOfTickets.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtNumberOfTickets_KeyPress);

            // 
            // txtMinutes
            // 
            resources.ApplyResources(this.txtMinutes, "txtMinutes");
            this.txtMinutes.Name = "txtMinutes";
            this.txtMinutes.TextChanged += new System.EventHandler(this.txtMinutes_TextChanged);
            this.txtMinutes.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtMinutes_KeyPress);

            // 
            // datePickerExpiry
            // 
            resources.ApplyResources(this.datePickerExpiry, "datePickerExpiry");
            this.datePickerExpiry.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.datePickerExpiry.Name = "datePickerExpiry";
            this.datePickerExpiry.ValueChanged += new System.EventHandler(this.datePickerExpiry_ValueChanged);

            // 
            // lblSampleTicket
            // 
            resources.ApplyResources(this.lblSampleTicket, "lblSampleTicket");
            this.lblSampleTicket.BackColor = System.Drawing.Color.Transparent;
            this.lblSampleTicket.Name = "lblSampleTicket";
            this.lblSampleTicket.UseCompatibleTextRendering = true;

            // 
            // CCMLineObject
            // 
            resources.ApplyResources(this.CCMLineObject, "CCMLineObject");
            this.CCMLineObject.BackColor = System.Drawing.Color.Transparent;
            this.CCMLineObject.LineColor = System.Drawing.Color.Black;
            this.CCMLineObject.LineWidth = 1;
            this.CCMLineObject.Name = "CCMLineObject";
            this.CCMLineObject.TabStop = false;
            this.CCMLineObject.Vertical = false;

            // 
            // btnSavePrint
            // 
            this.btnSavePrint.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(236)), ((System.Byte)(233)), ((System.Byte)(216)));
            this.btnSavePrint.DialogResult = System.Windows.Forms.DialogResult.None;
            resources.ApplyResources(this.btnSavePrint, "btnSavePrint");
            this.btnSavePrint.Name = "btnSavePrint";
            this.btnSavePrint.Scheme = CCMUI.Controls.CCMButton.Schemes.Blue;
            this.btnSavePrint.Click += new System.EventHandler(this.btnSavePrint_Click);

            // 
            // lblPrice
            // 
            resources.ApplyResources(this.lblPrice, "lblPrice");
            this.lblPrice.BackColor = System.Drawing.Color.Transparent;
            this.lblPrice.Name = "lblPrice";
            this.lblPrice.UseCompatibleTextRendering = true;

            // 
            // txtPrice
            // 
            resources.ApplyResources(this.txtPrice, "txtPrice");
            this.txtPrice.Name = "txtPrice";
            this.txtPrice.TextChanged += new System.EventHandler(this.txtPrice_TextChanged);
            this.txtPrice.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPrice_KeyPress);

            // 
            // GenerateTicketHeaderLabel
            // 
            this.GenerateTicketHeaderLabel.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(165)), ((System.Byte)(165)), ((System.Byte)(165)));
            resources.ApplyResources(this.GenerateTicketHeaderLabel, "GenerateTicketHeaderLabel");
            this.GenerateTicketHeaderLabel.ForeColor = System.Drawing.Color.Black;
            this.GenerateTicketHeaderLabel.Name = "GenerateTicketHeaderLabel";

            // 
            // chkPasswordRequired
            // 
            resources.ApplyResources(this.chkPasswordRequired, "chkPasswordRequired");
            this.chkPasswordRequired.Name = "chkPasswordRequired";
            this.chkPasswordRequired.UseVisualStyleBackColor = true;
            this.chkPasswordRequired.CheckedChanged += new System.EventHandler(this.chkPasswordRequired_CheckedChanged);

            // 
            // lblPasswordRequired
            // 
            resources.ApplyResources(this.lblPasswordRequired, "lblPasswordRequired");
            this.lblPasswordRequired.Name = "lblPasswordRequired";
            this.lblPasswordRequired.UseCompatibleTextRendering = true;

            // 
            // lblAddCafeName
            // 
            resources.ApplyResources(this.lblAddCafeName, "lblAddCafeName");
            this.lblAddCafeName.Name = "lblAddCafeName";
            this.lblAddCafeName.UseCompatibleTextRendering = true;

            // 
            // chkAddCafeName
            // 
            resources.ApplyResources(this.chkAddCafeName, "chkAddCafeName");
            this.chkAddCafeName.Name = "chkAddCafeName";
            this.chkAddCafeName.UseVisualStyleBackColor = true;
            this.chkAddCafeName.CheckedChanged += new System.EventHandler(this.chkAddCafeName_CheckedChanged);

            // 
            // lblAddCafeAddress
            // 
            resources.ApplyResources(this.lblAddCafeAddress, "lblAddCafeAddress");
            this.lblAddCafeAddress.Name = "lblAddCafeAddress";
            this.lblAddCafeAddress.UseCompatibleTextRendering = true;

            // 
            // chkAddCafeAddress
            // 
            resources.ApplyResources(this.chkAddCafeAddress, "chkAddCafeAddress");
            this.chkAddCafeAddress.Name = "chkAddCafeAddress";
            this.chkAddCafeAddress.UseVisualStyleBackColor = true;
            this.chkAddCafeAddress.CheckedChanged += new System.EventHandler(this.chkAddCafeAddress_CheckedChanged);

            // 
            // lblBottomText
            // 
            resources.ApplyResources(this.lblBottomText, "lblBottomText");
            this.lblBottomText.Name = "lblBottomText";
            this.lblBottomText.UseCompatibleTextRendering = true;

            // 
            // txtBottomText
            // 
            resources.ApplyResources(this.txtBottomText, "txtBottomText");
            this.txtBottomText.Name = "txtBottomText";
            this.txtBottomText.TextChanged += new System.EventHandler(this.txtBottomText_TextChanged);

            // 
            // prePaidMemberReportDataset1
            // 
            this.prePaidMemberReportDataset1.DataSetName = "PrePaidMemberReportDataset";
            this.prePaidMemberReportDataset1.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;

            // 
            // panel1
            // 
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.lblSampleBottomText);
            this.panel1.Controls.Add(this.ccmLine1);
            this.panel1.Controls.Add(this.lblSampleUserNameValue);
            this.panel1.Controls.Add(this.lblSamplePriceValue);
            this.panel1.Controls.Add(this.lblSampleCurrentDate);
            this.panel1.Controls.Add(this.lblSamplePasswordValue);
            this.panel1.Controls.Add(this.lblSamplePassword);
            this.panel1.Controls.Add(this.lblSampleExpiryDate);
            this.panel1.Controls.Add(this.lblSamplePrice);
            this.panel1.Controls.Add(this.lblSampleMinutes);
            this.panel1.Controls.Add(this.lblSampleExpiryDateValue);
            this.panel1.Controls.Add(this.lblSampleMinutesValue);
            this.panel1.Controls.Add(this.lblSampleUserName);
            this.panel1.Controls.Add(this.lblSampleCafeAddress);
            this.panel1.Controls.Add(this.lblSampleCafeName);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // lblSampleBottomText
            // 
            this.lblSampleBottomText.AutoEllipsis = true;
            this.lblSampleBottomText.ForeColor = System.Drawing.Color.Silver;
            resources.ApplyResources(this.lblSampleBottomText, "lblSampleBottomText");
            this.lblSampleBottomText.Name = "lblSampleBottomText";
            // 
            // ccmLine1
            // 
            resources.ApplyResources(this.ccmLine1, "ccmLine1");
            this.ccmLine1.LineColor = System.Drawing.Color.Silver;
            this.ccmLine1.LineWidth = 2;
            this.ccmLine1.Name = "ccmLine1";
            this.ccmLine1.TabStop = false;
            this.ccmLine1.Vertical = false;
            // 
            // lblSampleUserNameValue
            // 
            resources.ApplyResources(this.lblSampleUserNameValue, "lblSampleUserNameValue");
            this.lblSampleUserNameValue.Name = "lblSampleUserNameValue";
            // 
            // lblSamplePriceValue
            // 
            resources.ApplyResources(this.lblSamplePriceValue, "lblSamplePriceValue");
            this.lblSamplePriceValue.Name = "lblSamplePriceValue";
            // 
            // lblSampleCurrentDate
            // 
            resources.ApplyResources(this.lblSampleCurrentDate, "lblSampleCurrentDate");
            this.lblSampleCurrentDate.Name = "lblSampleCurrentDate";
            // 
            // lblSamplePasswordValue
            // 
            resources.ApplyResources(this.lblSamplePasswordValue, "lblSamplePasswordValue");
            this.lblSamplePasswordValue.Name = "lblSamplePasswordValue";
            // 
            // lblSamplePassword
            // 
            resources.ApplyResources(this.lblSamplePassword, "lblSamplePassword");
            this.lblSamplePassword.Name = "lblSamplePassword";
            // 
            // lblSampleExpiryDate
            // 
            resources.ApplyResources(this.lblSampleExpiryDate, "lblSampleExpiryDate");
            this.lblSampleExpiryDate.Name = "lblSampleExpiryDate";
            // 
            // lblSamplePrice
            // 
            resources.ApplyResources(this.lblSamplePrice, "lblSamplePrice");
            this.lblSamplePrice.Name = "lblSamplePrice";
            // 
            // lblSampleMinutes
            // 
            resources.ApplyResources(this.lblSampleMinutes, "lblSampleMinutes");
            this.lblSampleMinutes.Name = "lblSampleMinutes";
            // 
            // lblSampleExpiryDateValue
            // 
            resources.ApplyResources(this.lblSampleExpiryDateValue, "lblSampleExpiryDateValue");
            this.lblSampleExpiryDateValue.Name = "lblSampleExpiryDateValue";
            // 
            // lblSampleMinutesValue
            // 
            resources.ApplyResources(this.lblSampleMinutesValue, "lblSampleMinutesValue");
            this.lblSampleMinutesValue.Name = "lblSampleMinutesValue";
            // 
            // lblSampleUserName
            // 
            resources.ApplyResources(this.lblSampleUserName, "lblSampleUserName");
            this.lblSampleUserName.Name = "lblSampleUserName";
            // 
            // lblSampleCafeAddress
            // 
            this.lblSampleCafeAddress.AutoEllipsis = true;
            resources.ApplyResources(this.lblSampleCafeAddress, "lblSampleCafeAddress");
            this.lblSampleCafeAddress.Name = "lblSampleCafeAddress";
            // 
            // lblSampleCafeName
            // 
            this.lblSampleCafeName.AutoEllipsis = true;
            resources.ApplyResources(this.lblSampleCafeName, "lblSampleCafeName");
            this.lblSampleCafeName.Name = "lblSampleCafeName";

            // 
            // expandCollapseSplitContUCGenerateTicket
            // 
            resources.ApplyResources(this.expandCollapseSplitContUCGenerateTicket, "expandCollapseSplitContUCGenerateTicket");
            this.expandCollapseSplitContUCGenerateTicket.Name = "expandCollapseSplitContUCGenerateTicket";
            this.expandCollapseSplitContUCGenerateTicket.UC_HorizontalLblText = "Quick Help";
            this.expandCollapseSplitContUCGenerateTicket.UC_IsExpanded = false;
            this.expandCollapseSplitContUCGenerateTicket.UC_IsSplitFixed = true;
            this.expandCollapseSplitContUCGenerateTicket.UC_PageName = PageName;
            this.expandCollapseSplitContUCGenerateTicket.UC_SplitContBorderStyle = System.Windows.Forms.BorderStyle.None;
            this.expandCollapseSplitContUCGenerateTicket.UC_SplitDistance = 105;
            this.expandCollapseSplitContUCGenerateTicket.UC_SplitOrientiation = CCMUI.Controls.ExpandCollapseSplitContUC.enum_Orientiation.Vertical;
            this.expandCollapseSplitContUCGenerateTicket.UC_Vertical2lblText = "QUICK HELP";
            this.expandCollapseSplitContUCGenerateTicket.UC_Verticallbl1Text = "Quick Help";

            // 
            // HelpPanel
            // 
            this.HelpPanel.BackColor = System.Drawing.Color.Transparent;
            this.HelpPanel.Controls.Add(this.QH_HowToGenerateTicketTitle);
            this.HelpPanel.Controls.Add(this.QH_HowToGenerateTicketText);
            resources.ApplyResources(this.HelpPanel, "HelpPanel");
            this.HelpPanel.Name = "HelpPanel";

            // 
            // QH_HowToGenerateTicketTitle
            // 
            resources.ApplyResources(this.QH_HowToGenerateTicketTitle, "QH_HowToGenerateTicketTitle");
            this.QH_HowToGenerateTicketTitle.ForeColor = System.Drawing.Color.Black;
            this.QH_HowToGenerateTicketTitle.Name = "QH_HowToGenerateTicketTitle";

            // 
            // QH_HowToGenerateTicketText
            // 
            resources.ApplyResources(this.QH_HowToGenerateTicketText, "QH_HowToGenerateTicketText");
            this.QH_HowToGenerateTicketText.ForeColor = System.Drawing.Color.Black;
            this.QH_HowToGenerateTicketText.Name = "QH_HowToGenerateTicketText";

            // 
            // pnlLeft
            // 
            this.pnlLeft.Controls.Add(this.GenerateTicketHeaderLabel);
            this.pnlLeft.Controls.Add(this.AllFieldsMandatoryLabel);
            this.pnlLeft.Controls.Add(this.panel1);
            this.pnlLeft.Controls.Add(this.btnSavePrint);
            this.pnlLeft.Controls.Add(this.lblNumerofTickets);
            this.pnlLeft.Controls.Add(this.txtBottomText);
            this.pnlLeft.Controls.Add(this.lblMinutes);
            this.pnlLeft.Controls.Add(this.lblBottomText);
            this.pnlLeft.Controls.Add(this.lblExpiryDate);
            this.pnlLeft.Controls.Add(this.lblAddCafeAddress);
            this.pnlLeft.Controls.Add(this.txtNumberOfTickets);
            this.pnlLeft.Controls.Add(this.chkAddCafeAddress);
            this.pnlLeft.Controls.Add(this.txtMinutes);
            this.pnlLeft.Controls.Add(this.lblAddCafeName);
            this.pnlLeft.Controls.Add(this.datePickerExpiry);
            this.pnlLeft.Controls.Add(this.chkAddCafeName);
            this.pnlLeft.Controls.Add(this.lblSampleTicket);
            this.pnlLeft.Controls.Add(this.lblPasswordRequired);
            this.pnlLeft.Controls.Add(this.CCMLineObject);
            this.pnlLeft.Controls.Add(this.chkPasswordRequired);
            this.pnlLeft.Controls.Add(this.lblPrice);
            this.pnlLeft.Controls.Add(this.txtPrice);
            resources.ApplyResources(this.pnlLeft, "pnlLeft");
            this.pnlLeft.Name = "pnlLeft";
            this.pnlLeft.Resize += new System.EventHandler(this.pnlLeft_Resize);

            // 
            // AddTicket
            // 
            this.AcceptButton = this.btnSavePrint;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.HelpPanel);
            this.Controls.Add(this.pnlLeft);
            this.Controls.Add(this.expandCollapseSplitContUCGenerateTicket);
            this.KeyPreview = true;
            this.Name = PageName;
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.AddTicket_Load);
            this.prePaidMemberReportDataset1.EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.HelpPanel.ResumeLayout(false);
            this.HelpPanel.PerformLayout();
            this.pnlLeft.ResumeLayout(false);
            this.pnlLeft.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion
        private CCMBusiness.SystemMatrixBO.SystemMatrixBO SystemMatrixBOObject = new CCMBusiness.SystemMatrixBO.SystemMatrixBO();
        private System.Windows.Forms.Label AllFieldsMandatoryLabel;
        private System.Windows.Forms.Label lblNumerofTickets;
        private System.Windows.Forms.Label lblMinutes;
        private System.Windows.Forms.Label lblExpiryDate;
        private System.Windows.Forms.TextBox txtNumberOfTickets;
        private System.Windows.Forms.TextBox txtMinutes;
        private System.Windows.Forms.DateTimePicker datePickerExpiry;
        private System.Windows.Forms.Label lblSampleTicket;
        private CCMUI.Controls.CCMLine CCMLineObject;
        private CCMUI.Controls.CCMButton btnSavePrint;
        private System.Windows.Forms.Label lblPrice;
        private System.Windows.Forms.TextBox txtPrice;
        public System.Windows.Forms.Label GenerateTicketHeaderLabel;
        private System.Windows.Forms.CheckBox chkPasswordRequired;
        private System.Windows.Forms.Label lblPasswordRequired;
        private string sCafeName = "@CafeName";
        private System.Windows.Forms.Label lblAddCafeName;
        private System.Windows.Forms.CheckBox chkAddCafeName;
        private System.Windows.Forms.Label lblAddCafeAddress;
        private System.Windows.Forms.CheckBox chkAddCafeAddress;
        private System.Windows.Forms.Label lblBottomText;
        private System.Windows.Forms.TextBox txtBottomText;
        private CCMUI.CCMDataSet.PrePaidMemberReportDataset prePaidMemberReportDataset1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label lblSampleMinutesValue;
        private System.Windows.Forms.Label lblSampleUserName;
        private System.Windows.Forms.Label lblSampleCafeAddress;
        private System.Windows.Forms.Label lblSampleCafeName;
        private System.Windows.Forms.Label lblSamplePriceValue;
        private System.Windows.Forms.Label lblSampleCurrentDate;
        private System.Windows.Forms.Label lblSamplePasswordValue;
        private System.Windows.Forms.Label lblSamplePassword;
        private System.Windows.Forms.Label lblSampleExpiryDate;
        private System.Windows.Forms.Label lblSamplePrice;
        private System.Windows.Forms.Label lblSampleMinutes;
        private System.Windows.Forms.Label lblSampleExpiryDateValue;
        private System.Windows.Forms.Label lblSampleUserNameValue;
        private CCMUI.Controls.CCMLine ccmLine1;
        private System.Windows.Forms.Label lblSampleBottomText;
        private CCMUI.Controls.ExpandCollapseSplitContUC expandCollapseSplitContUCGenerateTicket;
        private System.Windows.Forms.Panel HelpPanel;
        private System.Windows.Forms.Label QH_HowToGenerateTicketTitle;
        private System.Windows.Forms.Label QH_HowToGenerateTicketText;
        private System.Windows.Forms.Panel pnlLeft;
        private int yLocationLblSampleMinutes;
        private int yLocationLblSamplePrice;
        private int yLocationLblSampleExpiryDate;
        private const string PageName = "AddTicket";
        private const string hyphen = "-";
        private const string colonspace = ": ";
        private const string space = " ";
        private const string star = "*";
    }
}

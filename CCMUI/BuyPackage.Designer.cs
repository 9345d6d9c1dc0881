namespace CCMUI
{
    partial class BuyPackage
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BuyPackage));
            this.MinutesTetxBox = new System.Windows.Forms.TextBox();
            this.CustomerNameLabel = new System.Windows.Forms.Label();
            this.PackageDropDownList = new System.Windows.Forms.ComboBox();
            this.MinutesLabel = new System.Windows.Forms.Label();
            this.ValidDaysLabel = new System.Windows.Forms.Label();
            this.ValidDaysTextBox = new System.Windows.Forms.TextBox();
            this.PriceTextBox = new System.Windows.Forms.TextBox();
            this.PriceLabel = new System.Windows.Forms.Label();
            this.PackageRequiredLabel = new System.Windows.Forms.Label();
            this.CustomerNameTextBox = new System.Windows.Forms.TextBox();
            this.BuyRenewLabel = new System.Windows.Forms.Label();
            this.ccmLine1 = new CCMUI.Controls.CCMLine();
            this.PayButton = new CCMUI.Controls.CCMButton();
            this.CancelButton = new CCMUI.Controls.CCMButton();
            this.panel1 = new System.Windows.Forms.Panel();
            this.ExpiryDaysTextBox = new System.Windows.Forms.TextBox();
            this.ExpiryDaysLabel = new System.Windows.Forms.Label();
            this.ExistingPackageDetailPanel = new System.Windows.Forms.Panel();
            this.MinutesToCarryForwardTextBox = new System.Windows.Forms.TextBox();
            this.PackageExpiresInValueLabel = new System.Windows.Forms.Label();
            this.ValidDaysValueLabel = new System.Windows.Forms.Label();
            this.MinutesRemainingValueLabel = new System.Windows.Forms.Label();
            this.ExistingPackageValueLabel = new System.Windows.Forms.Label();
            this.MinutesToCarryForwardLabel = new System.Windows.Forms.Label();
            this.CarryForwardExistingMinutesCheckBox = new System.Windows.Forms.CheckBox();
            this.ExistingPackageExpiresInDaysLabel = new System.Windows.Forms.Label();
            this.MinutesRemainingLabel = new System.Windows.Forms.Label();
            this.ExistingPackageValidDays = new System.Windows.Forms.Label();
            this.ExistingMembershipPackageLabel = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.AllFieldsMandatoryLabel = new System.Windows.Forms.Label();
            this.HelpInnerPanel = new System.Windows.Forms.Panel();
            this.QHelpLabel = new System.Windows.Forms.Label();
            this.QH_CarryForwardMinutesTitle = new System.Windows.Forms.Label();
            this.QH_CarryForwardMinutesPointOneText = new System.Windows.Forms.Label();
            this.QH_BuyRenewPackageTitle = new System.Windows.Forms.Label();
            this.QH_BuyRenewPackageText = new System.Windows.Forms.Label();
            this.HelpPanel = new System.Windows.Forms.Panel();
            this.QH_RenewMembershipPackageText = new System.Windows.Forms.Label();
            this.QH_RenewMembershipPackageTitle = new System.Windows.Forms.Label();
            this.QH_CarryForwardMinutesPointTwoText = new System.Windows.Forms.Label();
            this.PayPrintButton = new CCMUI.Controls.CCMButton();
            this.panel1.SuspendLayout();
            this.ExistingPackageDetailPanel.SuspendLayout();
            this.HelpInnerPanel.SuspendLayout();
            this.HelpPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // MinutesTetxBox
            // 
            resources.ApplyResources(this.MinutesTetxBox, "MinutesTetxBox");
            this.MinutesTetxBox.Name = "MinutesTetxBox";
            this.MinutesTetxBox.ReadOnly = true;
            this.MinutesTetxBox.TabStop = false;
            // 
            // CustomerNameLabel
            // 
            resources.ApplyResources(this.CustomerNameLabel, "CustomerNameLabel");
            this.CustomerNameLabel.Name = "CustomerNameLabel";
            this.CustomerNameLabel.UseCompatibleTextRendering = true;
            // 
            // PackageDropDownList
            // 
            this.PackageDropDownList.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.PackageDropDownList, "PackageDropDownList");
            this.PackageDropDownList.FormattingEnabled = true;
            this.PackageDropDownList.Name = "PackageDropDownList";
            // 
            // MinutesLabel
            // 
            resources.ApplyResources(this.MinutesLabel, "MinutesLabel");
            this.MinutesLabel.Name = "MinutesLabel";
            this.MinutesLabel.UseCompatibleTextRendering = true;
            // 
            // ValidDaysLabel
            // 
            resources.ApplyResources(this.ValidDaysLabel, "ValidDaysLabel");
            this.ValidDaysLabel.Name = "ValidDaysLabel";
            this.ValidDaysLabel.UseCompatibleTextRendering = true;
            // 
            // ValidDaysTextBox
            // 
            resources.ApplyResources(this.ValidDaysTextBox, "ValidDaysTextBox");
            this.ValidDaysTextBox.Name = "ValidDaysTextBox";
            this.ValidDaysTextBox.ReadOnly = true;
            this.ValidDaysTextBox.TabStop = false;
            // 
            // PriceTextBox
            // 
            resources.ApplyResources(this.PriceTextBox, "PriceTextBox");
            this.PriceTextBox.Name = "PriceTextBox";
            this.PriceTextBox.ReadOnly = true;
            this.PriceTextBox.TabStop = false;
            // 
            // PriceLabel
            // 
            resources.ApplyResources(this.PriceLabel, "PriceLabel");
            this.PriceLabel.Name = "PriceLabel";
            this.PriceLabel.UseCompatibleTextRendering = true;
            // 
            // PackageRequiredLabel
            // 
            resources.ApplyResources(this.PackageRequiredLabel, "PackageRequiredLabel");
            this.PackageRequiredLabel.Name = "PackageRequiredLabel";
            this.PackageRequiredLabel.UseCompatibleTextRendering = true;
            // 
            // CustomerNameTextBox
            // 
            resources.ApplyResources(this.CustomerNameTextBox, "CustomerNameTextBox");
            this.CustomerNameTextBox.Name = "CustomerNameTextBox";
            this.CustomerNameTextBox.ReadOnly = true;
            this.CustomerNameTextBox.TabStop = false;
            // 
            // BuyRenewLabel
            // 
            resources.ApplyResources(this.BuyRenewLabel, "BuyRenewLabel");
            this.BuyRenewLabel.ForeColor = System.Drawing.Color.FromArgb(0, 84, 227);
            this.BuyRenewLabel.Name = "BuyRenewLabel";
            this.BuyRenewLabel.UseCompatibleTextRendering = true;
            // 
            // ccmLine1
            // 
            this.ccmLine1.LineColor = System.Drawing.Color.Silver;
            this.ccmLine1.LineWidth = 1;
            resources.ApplyResources(this.ccmLine1, "ccmLine1");
            this.ccmLine1.Name = "ccmLine1";
            this.ccmLine1.TabStop = false;
            this.ccmLine1.Vertical = false;
            // 
            // PayButton
            // 
            this.PayButton.BackColor = System.Drawing.Color.FromArgb(0, 225, 225, 225);
            this.PayButton.DialogResult = System.Windows.Forms.DialogResult.None;
            resources.ApplyResources(this.PayButton, "PayButton");
            this.PayButton.Name = "PayButton";
            this.PayButton.Scheme = CCMUI.Controls.CCMButton.Schemes.Blue;
            this.PayButton.Click += new System.EventHandler(this.PayButton_Click);
            // 
            // CancelButton
            // 
            this.CancelButton.BackColor = System.Drawing.Color.FromArgb(0, 225, 225, 225);
            this.CancelButton.DialogResult = System.Windows.Forms.DialogResult.None;
            resources.ApplyResources(this.CancelButton, "CancelButton");
            this.CancelButton.Name = "CancelButton";
            this.CancelButton.Scheme = CCMUI.Controls.CCMButton.Schemes.Blue;
            this.CancelButton.Click += new System.EventHandler(this.CancelButton_Click);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.ExpiryDaysTextBox);
            this.panel1.Controls.Add(this.ExpiryDaysLabel);
            this.panel1.Controls.Add(this.MinutesTetxBox);
            this.panel1.Controls.Add(this.CustomerNameLabel);
            this.panel1.Controls.Add(this.PackageDropDownList);
            this.panel1.Controls.Add(this.MinutesLabel);
            this.panel1.Controls.Add(this.ValidDaysLabel);
            this.panel1.Controls.Add(this.CustomerNameTextBox);
            this.panel1.Controls.Add(this.ValidDaysTextBox);
            this.panel1.Controls.Add(this.PackageRequiredLabel);
            this.panel1.Controls.Add(this.PriceLabel);
            this.panel1.Controls.Add(this.PriceTextBox);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // ExpiryDaysTextBox
            // 
            resources.ApplyResources(this.ExpiryDaysTextBox, "ExpiryDaysTextBox");
            this.ExpiryDaysTextBox.Name = "ExpiryDaysTextBox";
            this.ExpiryDaysTextBox.ReadOnly = true;
            this.ExpiryDaysTextBox.TabStop = false;
            // 
            // ExpiryDaysLabel
            // 
            resources.ApplyResources(this.ExpiryDaysLabel, "ExpiryDaysLabel");
            this.ExpiryDaysLabel.Name = "ExpiryDaysLabel";
            this.ExpiryDaysLabel.UseCompatibleTextRendering = true;
            // 
            // ExistingPackageDetailPanel
            // 
            this.ExistingPackageDetailPanel.Controls.Add(this.MinutesToCarryForwardTextBox);
            this.ExistingPackageDetailPanel.Controls.Add(this.PackageExpiresInValueLabel);
            this.ExistingPackageDetailPanel.Controls.Add(this.ValidDaysValueLabel);
            this.ExistingPackageDetailPanel.Controls.Add(this.MinutesRemainingValueLabel);
            this.ExistingPackageDetailPanel.Controls.Add(this.ExistingPackageValueLabel);
            this.ExistingPackageDetailPanel.Controls.Add(this.MinutesToCarryForwardLabel);
            this.ExistingPackageDetailPanel.Controls.Add(this.CarryForwardExistingMinutesCheckBox);
            this.ExistingPackageDetailPanel.Controls.Add(this.ExistingPackageExpiresInDaysLabel);
            this.ExistingPackageDetailPanel.Controls.Add(this.MinutesRemainingLabel);
            this.ExistingPackageDetailPanel.Controls.Add(this.ExistingPackageValidDays);
            this.ExistingPackageDetailPanel.Controls.Add(this.ExistingMembershipPackageLabel);
            this.ExistingPackageDetailPanel.Controls.Add(this.label1);
            resources.ApplyResources(this.ExistingPackageDetailPanel, "ExistingPackageDetailPanel");
            this.ExistingPackageDetailPanel.Name = "ExistingPackageDetailPanel";
            // 
            // MinutesToCarryForwardTextBox
            // 
            resources.ApplyResources(this.MinutesToCarryForwardTextBox, "MinutesToCarryForwardTextBox");
            this.MinutesToCarryForwardTextBox.Name = "MinutesToCarryForwardTextBox";
            // 
            // PackageExpiresInValueLabel
            // 
            resources.ApplyResources(this.PackageExpiresInValueLabel, "PackageExpiresInValueLabel");
            this.PackageExpiresInValueLabel.Name = "PackageExpiresInValueLabel";
            // 
            // ValidDaysValueLabel
            // 
            resources.ApplyResources(this.ValidDaysValueLabel, "ValidDaysValueLabel");
            this.ValidDaysValueLabel.Name = "ValidDaysValueLabel";
            // 
            // MinutesRemainingValueLabel
            // 
            resources.ApplyResources(this.MinutesRemainingValueLabel, "MinutesRemainingValueLabel");
            this.MinutesRemainingValueLabel.Name = "MinutesRemainingValueLabel";
            // 
            // ExistingPackageValueLabel
            // 
            resources.ApplyResources(this.ExistingPackageValueLabel, "ExistingPackageValueLabel");
            this.ExistingPackageValueLabel.Name = "ExistingPackageValueLabel";
            // 
            // MinutesToCarryForwardLabel
            // 
            resources.ApplyResources(this.MinutesToCarryForwardLabel, "MinutesToCarryForwardLabel");
            this.MinutesToCarryForwardLabel.Name = "MinutesToCarryForwardLabel";
            this.MinutesToCarryForwardLabel.UseCompatibleTextRendering = true;
            // 
            // CarryForwardExistingMinutesCheckBox
            // 
            resources.ApplyResources(this.CarryForwardExistingMinutesCheckBox, "CarryForwardExistingMinutesCheckBox");
            this.CarryForwardExistingMinutesCheckBox.Name = "CarryForwardExistingMinutesCheckBox";
            this.CarryForwardExistingMinutesCheckBox.UseCompatibleTextRendering = true;
            this.CarryForwardExistingMinutesCheckBox.UseVisualStyleBackColor = true;
            this.CarryForwardExistingMinutesCheckBox.CheckedChanged += new System.EventHandler(this.CarryForwardExistingMinutesCheckBox_CheckedChanged);
            // 
            // ExistingPackageExpiresInDaysLabel
            // 
            resources.ApplyResources(this.ExistingPackageExpiresInDaysLabel, "ExistingPackageExpiresInDaysLabel");
            this.ExistingPackageExpiresInDaysLabel.Name = "ExistingPackageExpiresInDaysLabel";
            this.ExistingPackageExpiresInDaysLabel.UseCompatibleTextRendering = true;
            // 
            // MinutesRemainingLabel
            // 
            resources.ApplyResources(this.MinutesRemainingLabel, "MinutesRemainingLabel");
            this.MinutesRemainingLabel.Name = "MinutesRemainingLabel";
            this.MinutesRemainingLabel.UseCompatibleTextRendering = true;
            // 
            // ExistingPackageValidDays
            // 
            resources.ApplyResources(this.ExistingPackageValidDays, "ExistingPackageValidDays");
            this.ExistingPackageValidDays.Name = "ExistingPackageValidDays";
            this.ExistingPackageValidDays.UseCompatibleTextRendering = true;
            // 
            // ExistingMembershipPackageLabel
            // 
            resources.ApplyResources(this.ExistingMembershipPackageLabel, "ExistingMembershipPackageLabel");
            this.ExistingMembershipPackageLabel.Name = "ExistingMembershipPackageLabel";
            this.ExistingMembershipPackageLabel.UseCompatibleTextRendering = true;
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.ForeColor = System.Drawing.Color.FromArgb(0, 84, 227);
            this.label1.Name = "label1";
            this.label1.UseCompatibleTextRendering = true;
            // 
            // AllFieldsMandatoryLabel
            // 
            resources.ApplyResources(this.AllFieldsMandatoryLabel, "AllFieldsMandatoryLabel");
            this.AllFieldsMandatoryLabel.ForeColor = System.Drawing.Color.FromArgb(0, 84, 227);
            this.AllFieldsMandatoryLabel.Name = "AllFieldsMandatoryLabel";
            this.AllFieldsMandatoryLabel.UseCompatibleTextRendering = true;
            // 
            // HelpInnerPanel
            // 
            resources.ApplyResources(this.HelpInnerPanel, "HelpInnerPanel");
            this.HelpInnerPanel.BackColor = System.Drawing.Color.DarkGray;
            this.HelpInnerPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.HelpInnerPanel.Controls.Add(this.QHelpLabel);
            this.HelpInnerPanel.Name = "HelpInnerPanel";
            // 
            // QHelpLabel
            // 
            resources.ApplyResources(this.QHelpLabel, "QHelpLabel");
            this.QHelpLabel.ForeColor = System.Drawing.Color.White;
            this.QHelpLabel.Name = "QHelpLabel";
            // 
            // QH_CarryForwardMinutesTitle
            // 
            resources.ApplyResources(this.QH_CarryForwardMinutesTitle, "QH_CarryForwardMinutesTitle");
            this.QH_CarryForwardMinutesTitle.ForeColor = System.Drawing.Color.Black;
            this.QH_CarryForwardMinutesTitle.Name = "QH_CarryForwardMinutesTitle";
            // 
            // QH_CarryForwardMinutesPointOneText
            // 
            resources.ApplyResources(this.QH_CarryForwardMinutesPointOneText, "QH_CarryForwardMinutesPointOneText");
            this.QH_CarryForwardMinutesPointOneText.Name = "QH_CarryForwardMinutesPointOneText";
            // 
            // QH_BuyRenewPackageTitle
            // 
            resources.ApplyResources(this.QH_BuyRenewPackageTitle, "QH_BuyRenewPackageTitle");
            this.QH_BuyRenewPackageTitle.ForeColor = System.Drawing.Color.Black;
            this.QH_BuyRenewPackageTitle.Name = "QH_BuyRenewPackageTitle";
            // 
            // QH_BuyRenewPackageText
            // 
            resources.ApplyResources(this.QH_BuyRenewPackageText, "QH_BuyRenewPackageText");
            this.QH_BuyRenewPackageText.ForeColor = System.Drawing.Color.Black;
            this.QH_BuyRenewPackageText.Name = "QH_BuyRenewPackageText";
            // 
            // HelpPanel
            // 
            resources.ApplyResources(this.HelpPanel, "HelpPanel");
            this.HelpPanel.BackColor = System.Drawing.Color.Transparent;
            this.HelpPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.HelpPanel.Controls.Add(this.QH_RenewMembershipPackageText);
            this.HelpPanel.Controls.Add(this.QH_RenewMembershipPackageTitle);
            this.HelpPanel.Controls.Add(this.QH_CarryForwardMinutesPointTwoText);
            this.HelpPanel.Controls.Add(this.QH_BuyRenewPackageText);
            this.HelpPanel.Controls.Add(this.QH_BuyRenewPackageTitle);
            this.HelpPanel.Controls.Add(this.QH_CarryForwardMinutesPointOneText);
            this.HelpPanel.Controls.Add(this.QH_CarryForwardMinutesTitle);
            this.HelpPanel.Controls.Add(this.HelpInnerPanel);
            this.HelpPanel.Name = "HelpPanel";
            // 
            // QH_RenewMembershipPackageText
            // 
            resources.ApplyResources(this.QH_RenewMembershipPackageText, "QH_RenewMembershipPackageText");
            this.QH_RenewMembershipPackageText.ForeColor = System.Drawing.Color.Black;
            this.QH_RenewMembershipPackageText.Name = "QH_RenewMembershipPackageText";
            // 
            // QH_RenewMembershipPackageTitle
            // 
            resources.ApplyResources(this.QH_RenewMembershipPackageTitle, "QH_RenewMembershipPackageTitle");
            this.QH_RenewMembershipPackageTitle.ForeColor = System.Drawing.Color.Black;
            this.QH_RenewMembershipPackageTitle.Name = "QH_RenewMembershipPackageTitle";
            // 
            // QH_CarryForwardMinutesPointTwoText
            // 
            resources.ApplyResources(this.QH_CarryForwardMinutesPointTwoText, "QH_CarryForwardMinutesPointTwoText");
            this.QH_CarryForwardMinutesPointTwoText.ForeColor = System.Drawing.Color.Black;
            this.QH_CarryForwardMinutesPointTwoText.Name = "QH_CarryForwardMinutesPointTwoText";
            // 
            // PayPrintButton
            // 
            this.PayPrintButton.BackColor = System.Drawing.Color.FromArgb(0, 225, 225, 225);
            this.PayPrintButton.DialogResult = System.Windows.Forms.DialogResult.None;
            resources.ApplyResources(this.PayPrintButton, "PayPrintButton");
            this.PayPrintButton.Name = "PayPrintButton";
            this.PayPrintButton.Scheme = CCMUI.Controls.CCMButton.Schemes.Blue;
            this.PayPrintButton.Click += new System.EventHandler(this.PayPrintButton_Click);
            // 
            // BuyPackage
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.PayPrintButton);
            this.Controls.Add(this.HelpPanel);
            this.Controls.Add(this.AllFieldsMandatoryLabel);
            this.Controls.Add(this.ExistingPackageDetailPanel);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.CancelButton);
            this.Controls.Add(this.PayButton);
            this.Controls.Add(this.ccmLine1);
            this.Controls.Add(this.BuyRenewLabel);
            this.KeyPreview = true;
            this.Name = "BuyPackage";
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.BuysPackage_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.BuyPackage_FormClosing);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ExistingPackageDetailPanel.ResumeLayout(false);
            this.ExistingPackageDetailPanel.PerformLayout();
            this.HelpInnerPanel.ResumeLayout(false);
            this.HelpInnerPanel.PerformLayout();
            this.HelpPanel.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TextBox MinutesTetxBox;
        private System.Windows.Forms.Label CustomerNameLabel;
        private System.Windows.Forms.ComboBox PackageDropDownList;
        private System.Windows.Forms.Label MinutesLabel;
        private System.Windows.Forms.Label ValidDaysLabel;
        private System.Windows.Forms.TextBox ValidDaysTextBox;
        private System.Windows.Forms.TextBox PriceTextBox;
        private System.Windows.Forms.Label PriceLabel;
        private System.Windows.Forms.Label PackageRequiredLabel;
        private System.Windows.Forms.TextBox CustomerNameTextBox;
        private System.Windows.Forms.Label BuyRenewLabel;
        private CCMUI.Controls.CCMLine ccmLine1;
        private CCMUI.Controls.CCMButton PayButton;
        private CCMUI.Controls.CCMButton CancelButton;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel ExistingPackageDetailPanel;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.CheckBox CarryForwardExistingMinutesCheckBox;
        private System.Windows.Forms.Label ExistingPackageExpiresInDaysLabel;
        private System.Windows.Forms.Label MinutesRemainingLabel;
        private System.Windows.Forms.Label ExistingPackageValidDays;
        private System.Windows.Forms.Label ExistingMembershipPackageLabel;
        private System.Windows.Forms.Label MinutesToCarryForwardLabel;
        private System.Windows.Forms.Label ExistingPackageValueLabel;
        private System.Windows.Forms.Label ValidDaysValueLabel;
        private System.Windows.Forms.Label MinutesRemainingValueLabel;
        private System.Windows.Forms.TextBox MinutesToCarryForwardTextBox;
        private System.Windows.Forms.Label PackageExpiresInValueLabel;
        private System.Windows.Forms.TextBox ExpiryDaysTextBox;
        private System.Windows.Forms.Label ExpiryDaysLabel;
        private System.Windows.Forms.Label AllFieldsMandatoryLabel;
        private System.Windows.Forms.Panel HelpInnerPanel;
        private System.Windows.Forms.Label QHelpLabel;
        private System.Windows.Forms.Label QH_CarryForwardMinutesTitle;
        private System.Windows.Forms.Label QH_CarryForwardMinutesPointOneText;
        private System.Windows.Forms.Label QH_BuyRenewPackageTitle;
        private System.Windows.Forms.Label QH_BuyRenewPackageText;
        private System.Windows.Forms.Panel HelpPanel;
        private System.Windows.Forms.Label QH_CarryForwardMinutesPointTwoText;
        private CCMUI.Controls.CCMButton PayPrintButton;
        private System.Windows.Forms.Label QH_RenewMembershipPackageTitle;
        private System.Windows.Forms.Label QH_RenewMembershipPackageText;
    }
}

namespace CCMUI
{
    partial class RenewSession
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RenewSession));
            this.HeadingLabel = new System.Windows.Forms.Label();
            this.CustomerNameLabel = new System.Windows.Forms.Label();
            this.CustomerNameTextBox = new System.Windows.Forms.TextBox();
            this.ExtendedTimeLabel = new System.Windows.Forms.Label();
            this.ExtendedTimeTextBox = new System.Windows.Forms.TextBox();
            this.minslabel3 = new System.Windows.Forms.Label();
            this.ccmLine1 = new CCMUI.Controls.CCMLine();
            this.CancelCancelButton = new CCMUI.Controls.CCMButton();
            this.RenewButton = new CCMUI.Controls.CCMButton();
            this.minslabel1 = new System.Windows.Forms.Label();
            this.TimeRemainingTextBox = new System.Windows.Forms.TextBox();
            this.TimeRemainingLabel = new System.Windows.Forms.Label();
            this.TerminalNameLabel = new System.Windows.Forms.Label();
            this.TerminalNameTextBox = new System.Windows.Forms.TextBox();
            this.minslabel2 = new System.Windows.Forms.Label();
            this.TotalSessionDurationTextBox = new System.Windows.Forms.TextBox();
            this.TotalSessionDurationLabel = new System.Windows.Forms.Label();
            this.AllFieldsMandatoryLabel = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // HeadingLabel
            // 
            this.HeadingLabel.AccessibleDescription = null;
            this.HeadingLabel.AccessibleName = null;
            resources.ApplyResources(this.HeadingLabel, "HeadingLabel");
            this.HeadingLabel.ForeColor = System.Drawing.Color.FromArgb(0, 84, 227);
            this.HeadingLabel.Name = "HeadingLabel";
            // 
            // CustomerNameLabel
            // 
            this.CustomerNameLabel.AccessibleDescription = null;
            this.CustomerNameLabel.AccessibleName = null;
            resources.ApplyResources(this.CustomerNameLabel, "CustomerNameLabel");
            this.CustomerNameLabel.Name = "CustomerNameLabel";
            // 
            // CustomerNameTextBox
            // 
            this.CustomerNameTextBox.AccessibleDescription = null;
            this.CustomerNameTextBox.AccessibleName = null;
            resources.ApplyResources(this.CustomerNameTextBox, "CustomerNameTextBox");
            this.CustomerNameTextBox.BackgroundImage = null;
            this.CustomerNameTextBox.Name = "CustomerNameTextBox";
            this.CustomerNameTextBox.ReadOnly = true;
            this.CustomerNameTextBox.TabStop = false;
            // 
            // ExtendedTimeLabel
            // 
            this.ExtendedTimeLabel.AccessibleDescription = null;
            this.ExtendedTimeLabel.AccessibleName = null;
            resources.ApplyResources(this.ExtendedTimeLabel, "ExtendedTimeLabel");
            this.ExtendedTimeLabel.Name = "ExtendedTimeLabel";
            // 
            // ExtendedTimeTextBox
            // 
            this.ExtendedTimeTextBox.AccessibleDescription = null;
            this.ExtendedTimeTextBox.AccessibleName = null;
            resources.ApplyResources(this.ExtendedTimeTextBox, "ExtendedTimeTextBox");
            this.ExtendedTimeTextBox.BackgroundImage = null;
            this.ExtendedTimeTextBox.Name = "ExtendedTimeTextBox";
            this.ExtendedTimeTextBox.TextChanged += new System.EventHandler(this.DataChanged);
            // 
            // minslabel3
            // 
            this.minslabel3.AccessibleDescription = null;
            this.minslabel3.AccessibleName = null;
            resources.ApplyResources(this.minslabel3, "minslabel3");
            this.minslabel3.Name = "minslabel3";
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
            // CancelCancelButton
            // 
            this.CancelCancelButton.AccessibleDescription = null;
            this.CancelCancelButton.AccessibleName = null;
            resources.ApplyResources(this.CancelCancelButton, "CancelCancelButton");
            this.CancelCancelButton.BackColor = System.Drawing.Color.FromArgb(0, 225, 225, 225);
            this.CancelCancelButton.BackgroundImage = null;
            this.CancelCancelButton.DialogResult = System.Windows.Forms.DialogResult.None;
            this.CancelCancelButton.Name = "CancelCancelButton";
            this.CancelCancelButton.Scheme = CCMUI.Controls.CCMButton.Schemes.Blue;
            this.CancelCancelButton.Click += new System.EventHandler(this.CancelCancelButton_Click);
            // 
            // RenewButton
            // 
            this.RenewButton.AccessibleDescription = null;
            this.RenewButton.AccessibleName = null;
            resources.ApplyResources(this.RenewButton, "RenewButton");
            this.RenewButton.BackColor = System.Drawing.Color.FromArgb(0, 225, 225, 225);
            this.RenewButton.BackgroundImage = null;
            this.RenewButton.DialogResult = System.Windows.Forms.DialogResult.None;
            this.RenewButton.Name = "RenewButton";
            this.RenewButton.Scheme = CCMUI.Controls.CCMButton.Schemes.Blue;
            this.RenewButton.Click += new System.EventHandler(this.RenewButton_Click);
            // 
            // minslabel1
            // 
            this.minslabel1.AccessibleDescription = null;
            this.minslabel1.AccessibleName = null;
            resources.ApplyResources(this.minslabel1, "minslabel1");
            this.minslabel1.Name = "minslabel1";
            // 
            // TimeRemainingTextBox
            // 
            this.TimeRemainingTextBox.AccessibleDescription = null;
            this.TimeRemainingTextBox.AccessibleName = null;
            resources.ApplyResources(this.TimeRemainingTextBox, "TimeRemainingTextBox");
            this.TimeRemainingTextBox.BackColor = System.Drawing.SystemColors.Control;
            this.TimeRemainingTextBox.BackgroundImage = null;
            this.TimeRemainingTextBox.Name = "TimeRemainingTextBox";
            this.TimeRemainingTextBox.ReadOnly = true;
            this.TimeRemainingTextBox.TabStop = false;
            // 
            // TimeRemainingLabel
            // 
            this.TimeRemainingLabel.AccessibleDescription = null;
            this.TimeRemainingLabel.AccessibleName = null;
            resources.ApplyResources(this.TimeRemainingLabel, "TimeRemainingLabel");
            this.TimeRemainingLabel.Name = "TimeRemainingLabel";
            // 
            // TerminalNameLabel
            // 
            this.TerminalNameLabel.AccessibleDescription = null;
            this.TerminalNameLabel.AccessibleName = null;
            resources.ApplyResources(this.TerminalNameLabel, "TerminalNameLabel");
            this.TerminalNameLabel.Name = "TerminalNameLabel";
            // 
            // TerminalNameTextBox
            // 
            this.TerminalNameTextBox.AccessibleDescription = null;
            this.TerminalNameTextBox.AccessibleName = null;
            resources.ApplyResources(this.TerminalNameTextBox, "TerminalNameTextBox");
            this.TerminalNameTextBox.BackgroundImage = null;
            this.TerminalNameTextBox.Name = "TerminalNameTextBox";
            this.TerminalNameTextBox.ReadOnly = true;
            this.TerminalNameTextBox.TabStop = false;
            // 
            // minslabel2
            // 
            this.minslabel2.AccessibleDescription = null;
            this.minslabel2.AccessibleName = null;
            resources.ApplyResources(this.minslabel2, "minslabel2");
            this.minslabel2.Name = "minslabel2";
            // 
            // TotalSessionDurationTextBox
            // 
            this.TotalSessionDurationTextBox.AccessibleDescription = null;
            this.TotalSessionDurationTextBox.AccessibleName = null;
            resources.ApplyResources(this.TotalSessionDurationTextBox, "TotalSessionDurationTextBox");
            this.TotalSessionDurationTextBox.BackColor = System.Drawing.SystemColors.Control;
            this.TotalSessionDurationTextBox.BackgroundImage = null;
            this.TotalSessionDurationTextBox.Name = "TotalSessionDurationTextBox";
            this.TotalSessionDurationTextBox.ReadOnly = true;
            this.TotalSessionDurationTextBox.TabStop = false;
            // 
            // TotalSessionDurationLabel
            // 
            this.TotalSessionDurationLabel.AccessibleDescription = null;
            this.TotalSessionDurationLabel.AccessibleName = null;
            resources.ApplyResources(this.TotalSessionDurationLabel, "TotalSessionDurationLabel");
            this.TotalSessionDurationLabel.Name = "TotalSessionDurationLabel";
            // 
            // AllFieldsMandatoryLabel
            // 
            this.AllFieldsMandatoryLabel.AccessibleDescription = null;
            this.AllFieldsMandatoryLabel.AccessibleName = null;
            resources.ApplyResources(this.AllFieldsMandatoryLabel, "AllFieldsMandatoryLabel");
            this.AllFieldsMandatoryLabel.ForeColor = System.Drawing.Color.FromArgb(0, 84, 227);
            this.AllFieldsMandatoryLabel.Name = "AllFieldsMandatoryLabel";
            // 
            // RenewSession
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = null;
            this.Controls.Add(this.AllFieldsMandatoryLabel);
            this.Controls.Add(this.minslabel2);
            this.Controls.Add(this.TotalSessionDurationTextBox);
            this.Controls.Add(this.TotalSessionDurationLabel);
            this.Controls.Add(this.TerminalNameLabel);
            this.Controls.Add(this.TerminalNameTextBox);
            this.Controls.Add(this.minslabel1);
            this.Controls.Add(this.TimeRemainingTextBox);
            this.Controls.Add(this.TimeRemainingLabel);
            this.Controls.Add(this.CancelCancelButton);
            this.Controls.Add(this.RenewButton);
            this.Controls.Add(this.ccmLine1);
            this.Controls.Add(this.minslabel3);
            this.Controls.Add(this.ExtendedTimeTextBox);
            this.Controls.Add(this.ExtendedTimeLabel);
            this.Controls.Add(this.CustomerNameLabel);
            this.Controls.Add(this.CustomerNameTextBox);
            this.Controls.Add(this.HeadingLabel);
            this.Font = null;
            this.Icon = null;
            this.KeyPreview = true;
            this.Name = "RenewSession";
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.ExtendAutologoutTime_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label HeadingLabel;
        private System.Windows.Forms.Label CustomerNameLabel;
        private System.Windows.Forms.TextBox CustomerNameTextBox;
        private System.Windows.Forms.Label ExtendedTimeLabel;
        private System.Windows.Forms.TextBox ExtendedTimeTextBox;
        private System.Windows.Forms.Label minslabel3;
        private CCMUI.Controls.CCMLine ccmLine1;
        private CCMUI.Controls.CCMButton CancelCancelButton;
        private CCMUI.Controls.CCMButton RenewButton;
        private System.Windows.Forms.Label minslabel1;
        private System.Windows.Forms.TextBox TimeRemainingTextBox;
        private System.Windows.Forms.Label TimeRemainingLabel;
        private System.Windows.Forms.Label TerminalNameLabel;
        private System.Windows.Forms.TextBox TerminalNameTextBox;
        private System.Windows.Forms.Label minslabel2;
        private System.Windows.Forms.TextBox TotalSessionDurationTextBox;
        private System.Windows.Forms.Label TotalSessionDurationLabel;
        private System.Windows.Forms.Label AllFieldsMandatoryLabel;
    }
}

namespace CCMUI
{
    partial class VersionCompatibility : CCMDialog
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label FT_VersionCompatibilityText;
        private System.Windows.Forms.Label FT_ConnectToInternetText;
        private System.Windows.Forms.Label FT_RestartServerText;
        private System.Windows.Forms.Label FT_AccountManagerText;
        private CCMUI.Controls.CCMButton OKButton;
        private CCMUI.Controls.CCMLine ccmLine1;
        private System.Windows.Forms.Label FT_ContactOfficeText;
        private System.Windows.Forms.Label FT_ContactDetailsText;
        private System.Windows.Forms.LinkLabel ClickHereLabel;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label FT_VersionCompatibilityLineText2;
        private System.Windows.Forms.LinkLabel CafeManagerLinkLabel;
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
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VersionCompatibility));
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.FT_VersionCompatibilityText = new System.Windows.Forms.Label();
            this.FT_ConnectToInternetText = new System.Windows.Forms.Label();
            this.FT_RestartServerText = new System.Windows.Forms.Label();
            this.FT_AccountManagerText = new System.Windows.Forms.Label();
            this.OKButton = new CCMUI.Controls.CCMButton();
            this.ccmLine1 = new CCMUI.Controls.CCMLine();
            this.FT_ContactOfficeText = new System.Windows.Forms.Label();
            this.FT_ContactDetailsText = new System.Windows.Forms.Label();
            this.ClickHereLabel = new System.Windows.Forms.LinkLabel();
            this.label6 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.FT_VersionCompatibilityLineText2 = new System.Windows.Forms.Label();
            this.CafeManagerLinkLabel = new System.Windows.Forms.LinkLabel();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // pictureBox1
            // 
            this.pictureBox1.AccessibleDescription = null;
            this.pictureBox1.AccessibleName = null;
            resources.ApplyResources(this.pictureBox1, "pictureBox1");
            this.pictureBox1.BackgroundImage = null;
            this.pictureBox1.Font = null;
            this.pictureBox1.Image = global::GaldaRio.ZalrodexConstants.GetResourceBitmap("Information_icon_C2R");
            this.pictureBox1.ImageLocation = null;
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.TabStop = false;
            // 
            // FT_VersionCompatibilityText
            // 
            this.FT_VersionCompatibilityText.AccessibleDescription = null;
            this.FT_VersionCompatibilityText.AccessibleName = null;
            resources.ApplyResources(this.FT_VersionCompatibilityText, "FT_VersionCompatibilityText");
            this.FT_VersionCompatibilityText.Name = "FT_VersionCompatibilityText";
            // 
            // FT_ConnectToInternetText
            // 
            this.FT_ConnectToInternetText.AccessibleDescription = null;
            this.FT_ConnectToInternetText.AccessibleName = null;
            resources.ApplyResources(this.FT_ConnectToInternetText, "FT_ConnectToInternetText");
            this.FT_ConnectToInternetText.Name = "FT_ConnectToInternetText";
            // 
            // FT_RestartServerText
            // 
            this.FT_RestartServerText.AccessibleDescription = null;
            this.FT_RestartServerText.AccessibleName = null;
            resources.ApplyResources(this.FT_RestartServerText, "FT_RestartServerText");
            this.FT_RestartServerText.Name = "FT_RestartServerText";
            // 
            // FT_AccountManagerText
            // 
            this.FT_AccountManagerText.AccessibleDescription = null;
            this.FT_AccountManagerText.AccessibleName = null;
            resources.ApplyResources(this.FT_AccountManagerText, "FT_AccountManagerText");
            this.FT_AccountManagerText.Name = "FT_AccountManagerText";
            // 
            // OKButton
            // 
            this.OKButton.AccessibleDescription = null;
            this.OKButton.AccessibleName = null;
            resources.ApplyResources(this.OKButton, "OKButton");
            this.OKButton.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(225)))), ((int)(((byte)(225)))), ((int)(((byte)(225)))));
            this.OKButton.BackgroundImage = null;
            this.OKButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.OKButton.Font = null;
            this.OKButton.Name = "OKButton";
            this.OKButton.Scheme = CCMUI.Controls.CCMButton.Schemes.Blue;
            this.OKButton.Click += new System.EventHandler(this.OKButton_Click);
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
            // FT_ContactOfficeText
            // 
            this.FT_ContactOfficeText.AccessibleDescription = null;
            this.FT_ContactOfficeText.AccessibleName = null;
            resources.ApplyResources(this.FT_ContactOfficeText, "FT_ContactOfficeText");
            this.FT_ContactOfficeText.Name = "FT_ContactOfficeText";
            // 
            // FT_ContactDetailsText
            // 
            this.FT_ContactDetailsText.AccessibleDescription = null;
            this.FT_ContactDetailsText.AccessibleName = null;
            resources.ApplyResources(this.FT_ContactDetailsText, "FT_ContactDetailsText");
            this.FT_ContactDetailsText.Name = "FT_ContactDetailsText";
            // 
            // ClickHereLabel
            // 
            this.ClickHereLabel.AccessibleDescription = null;
            this.ClickHereLabel.AccessibleName = null;
            resources.ApplyResources(this.ClickHereLabel, "ClickHereLabel");
            this.ClickHereLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(25)))));
            this.ClickHereLabel.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.ClickHereLabel.Name = "ClickHereLabel";
            this.ClickHereLabel.TabStop = true;
            this.ClickHereLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.ClickHereLabel_LinkClicked);
            // 
            // label6
            // 
            this.label6.AccessibleDescription = null;
            this.label6.AccessibleName = null;
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // label1
            // 
            this.label1.AccessibleDescription = null;
            this.label1.AccessibleName = null;
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // FT_VersionCompatibilityLineText2
            // 
            this.FT_VersionCompatibilityLineText2.AccessibleDescription = null;
            this.FT_VersionCompatibilityLineText2.AccessibleName = null;
            resources.ApplyResources(this.FT_VersionCompatibilityLineText2, "FT_VersionCompatibilityLineText2");
            this.FT_VersionCompatibilityLineText2.Name = "FT_VersionCompatibilityLineText2";
            // 
            // CafeManagerLinkLabel
            // 
            this.CafeManagerLinkLabel.AccessibleDescription = null;
            this.CafeManagerLinkLabel.AccessibleName = null;
            resources.ApplyResources(this.CafeManagerLinkLabel, "CafeManagerLinkLabel");
            this.CafeManagerLinkLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(25)))));
            this.CafeManagerLinkLabel.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.CafeManagerLinkLabel.Name = "CafeManagerLinkLabel";
            this.CafeManagerLinkLabel.TabStop = true;
            // 
            // VersionCompatibility
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = null;
            this.Controls.Add(this.CafeManagerLinkLabel);
            this.Controls.Add(this.FT_VersionCompatibilityLineText2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.ClickHereLabel);
            this.Controls.Add(this.FT_ContactDetailsText);
            this.Controls.Add(this.ccmLine1);
            this.Controls.Add(this.OKButton);
            this.Controls.Add(this.FT_ContactOfficeText);
            this.Controls.Add(this.FT_AccountManagerText);
            this.Controls.Add(this.FT_RestartServerText);
            this.Controls.Add(this.FT_ConnectToInternetText);
            this.Controls.Add(this.FT_VersionCompatibilityText);
            this.Controls.Add(this.pictureBox1);
            this.Font = null;
            this.Icon = null;
            this.Name = "VersionCompatibility";
            this.ShowInTaskbar = false;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.VersionCompatibility_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}

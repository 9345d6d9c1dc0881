namespace CCMUI
{
    partial class PrinterHowToSetup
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PrinterHowToSetup));
            this.HowToSetupPrintManagerPanel = new System.Windows.Forms.Panel();
            this.lblBullet7 = new System.Windows.Forms.Label();
            this.lblBullet6 = new System.Windows.Forms.Label();
            this.lblBullet5 = new System.Windows.Forms.Label();
            this.FT_ThisCanBeDoneBySimpleText = new System.Windows.Forms.Label();
            this.FT_AServiceRepresentsAnythingOtherThanText = new System.Windows.Forms.Label();
            this.FT_OnceYouHaveCreatedServiceText = new System.Windows.Forms.Label();
            this.lblBullet4 = new System.Windows.Forms.Label();
            this.HeadingLabel = new System.Windows.Forms.Label();
            this.ConfigureButton = new System.Windows.Forms.Button();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.FT_ToUseThisFeatureText = new System.Windows.Forms.Label();
            this.FT_Step2YouCanAutomaticallyAddPrintTitle = new System.Windows.Forms.Label();
            this.FT_NetworkPrintersConnectedText = new System.Windows.Forms.Label();
            this.lblBullet3 = new System.Windows.Forms.Label();
            this.FT_SharedPrintersConnectedText = new System.Windows.Forms.Label();
            this.lblBullet2 = new System.Windows.Forms.Label();
            this.FT_PrintersDirectlyAttachedThisMachineText = new System.Windows.Forms.Label();
            this.lblBullet1 = new System.Windows.Forms.Label();
            this.FT_Step1CheckPrintersText = new System.Windows.Forms.Label();
            this.FT_Step1CheckPrintersTitle = new System.Windows.Forms.Label();
            this.FT_HowToSetupPrintManagerTitle = new System.Windows.Forms.Label();
            this.HowToSetupPrintManagerPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // HowToSetupPrintManagerPanel
            // 
            this.HowToSetupPrintManagerPanel.AccessibleDescription = null;
            this.HowToSetupPrintManagerPanel.AccessibleName = null;
            resources.ApplyResources(this.HowToSetupPrintManagerPanel, "HowToSetupPrintManagerPanel");
            this.HowToSetupPrintManagerPanel.BackgroundImage = null;
            this.HowToSetupPrintManagerPanel.Controls.Add(this.lblBullet7);
            this.HowToSetupPrintManagerPanel.Controls.Add(this.lblBullet6);
            this.HowToSetupPrintManagerPanel.Controls.Add(this.lblBullet5);
            this.HowToSetupPrintManagerPanel.Controls.Add(this.FT_ThisCanBeDoneBySimpleText);
            this.HowToSetupPrintManagerPanel.Controls.Add(this.FT_AServiceRepresentsAnythingOtherThanText);
            this.HowToSetupPrintManagerPanel.Controls.Add(this.FT_OnceYouHaveCreatedServiceText);
            this.HowToSetupPrintManagerPanel.Controls.Add(this.lblBullet4);
            this.HowToSetupPrintManagerPanel.Controls.Add(this.HeadingLabel);
            this.HowToSetupPrintManagerPanel.Controls.Add(this.ConfigureButton);
            this.HowToSetupPrintManagerPanel.Controls.Add(this.pictureBox1);
            this.HowToSetupPrintManagerPanel.Controls.Add(this.FT_ToUseThisFeatureText);
            this.HowToSetupPrintManagerPanel.Controls.Add(this.FT_Step2YouCanAutomaticallyAddPrintTitle);
            this.HowToSetupPrintManagerPanel.Controls.Add(this.FT_NetworkPrintersConnectedText);
            this.HowToSetupPrintManagerPanel.Controls.Add(this.lblBullet3);
            this.HowToSetupPrintManagerPanel.Controls.Add(this.FT_SharedPrintersConnectedText);
            this.HowToSetupPrintManagerPanel.Controls.Add(this.lblBullet2);
            this.HowToSetupPrintManagerPanel.Controls.Add(this.FT_PrintersDirectlyAttachedThisMachineText);
            this.HowToSetupPrintManagerPanel.Controls.Add(this.lblBullet1);
            this.HowToSetupPrintManagerPanel.Controls.Add(this.FT_Step1CheckPrintersText);
            this.HowToSetupPrintManagerPanel.Controls.Add(this.FT_Step1CheckPrintersTitle);
            this.HowToSetupPrintManagerPanel.Controls.Add(this.FT_HowToSetupPrintManagerTitle);
            this.HowToSetupPrintManagerPanel.Name = "HowToSetupPrintManagerPanel";
            this.HowToSetupPrintManagerPanel.Paint += new System.Windows.Forms.PaintEventHandler(this.HowToSetupPrintManagerPanel_Paint);
            // 
            // lblBullet7
            // 
            this.lblBullet7.AccessibleDescription = null;
            this.lblBullet7.AccessibleName = null;
            resources.ApplyResources(this.lblBullet7, "lblBullet7");
            this.lblBullet7.ForeColor = System.Drawing.Color.Black;
            this.lblBullet7.Name = "lblBullet7";
            // 
            // lblBullet6
            // 
            this.lblBullet6.AccessibleDescription = null;
            this.lblBullet6.AccessibleName = null;
            resources.ApplyResources(this.lblBullet6, "lblBullet6");
            this.lblBullet6.ForeColor = System.Drawing.Color.Black;
            this.lblBullet6.Name = "lblBullet6";
            // 
            // lblBullet5
            // 
            this.lblBullet5.AccessibleDescription = null;
            this.lblBullet5.AccessibleName = null;
            resources.ApplyResources(this.lblBullet5, "lblBullet5");
            this.lblBullet5.ForeColor = System.Drawing.Color.Black;
            this.lblBullet5.Name = "lblBullet5";
            // 
            // FT_ThisCanBeDoneBySimpleText
            // 
            this.FT_ThisCanBeDoneBySimpleText.AccessibleDescription = null;
            this.FT_ThisCanBeDoneBySimpleText.AccessibleName = null;
            resources.ApplyResources(this.FT_ThisCanBeDoneBySimpleText, "FT_ThisCanBeDoneBySimpleText");
            this.FT_ThisCanBeDoneBySimpleText.ForeColor = System.Drawing.Color.Black;
            this.FT_ThisCanBeDoneBySimpleText.Name = "FT_ThisCanBeDoneBySimpleText";
            // 
            // FT_AServiceRepresentsAnythingOtherThanText
            // 
            this.FT_AServiceRepresentsAnythingOtherThanText.AccessibleDescription = null;
            this.FT_AServiceRepresentsAnythingOtherThanText.AccessibleName = null;
            resources.ApplyResources(this.FT_AServiceRepresentsAnythingOtherThanText, "FT_AServiceRepresentsAnythingOtherThanText");
            this.FT_AServiceRepresentsAnythingOtherThanText.ForeColor = System.Drawing.Color.Black;
            this.FT_AServiceRepresentsAnythingOtherThanText.Name = "FT_AServiceRepresentsAnythingOtherThanText";
            // 
            // FT_OnceYouHaveCreatedServiceText
            // 
            this.FT_OnceYouHaveCreatedServiceText.AccessibleDescription = null;
            this.FT_OnceYouHaveCreatedServiceText.AccessibleName = null;
            resources.ApplyResources(this.FT_OnceYouHaveCreatedServiceText, "FT_OnceYouHaveCreatedServiceText");
            this.FT_OnceYouHaveCreatedServiceText.ForeColor = System.Drawing.Color.Black;
            this.FT_OnceYouHaveCreatedServiceText.Name = "FT_OnceYouHaveCreatedServiceText";
            // 
            // lblBullet4
            // 
            this.lblBullet4.AccessibleDescription = null;
            this.lblBullet4.AccessibleName = null;
            resources.ApplyResources(this.lblBullet4, "lblBullet4");
            this.lblBullet4.ForeColor = System.Drawing.Color.Black;
            this.lblBullet4.Name = "lblBullet4";
            this.lblBullet4.UseCompatibleTextRendering = true;
            // 
            // HeadingLabel
            // 
            this.HeadingLabel.AccessibleDescription = null;
            this.HeadingLabel.AccessibleName = null;
            resources.ApplyResources(this.HeadingLabel, "HeadingLabel");
            this.HeadingLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(165)))), ((int)(((byte)(165)))), ((int)(((byte)(165)))));
            this.HeadingLabel.ForeColor = System.Drawing.Color.Black;
            this.HeadingLabel.Name = "HeadingLabel";
            // 
            // ConfigureButton
            // 
            this.ConfigureButton.AccessibleDescription = null;
            this.ConfigureButton.AccessibleName = null;
            resources.ApplyResources(this.ConfigureButton, "ConfigureButton");
            this.ConfigureButton.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(236)))), ((int)(((byte)(233)))), ((int)(((byte)(216)))));
            this.ConfigureButton.BackgroundImage = null;
            this.ConfigureButton.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ConfigureButton.Name = "ConfigureButton";
            this.ConfigureButton.UseVisualStyleBackColor = false;
            this.ConfigureButton.Click += new System.EventHandler(this.ConfigureButton_Click);
            // 
            // pictureBox1
            // 
            this.pictureBox1.AccessibleDescription = null;
            this.pictureBox1.AccessibleName = null;
            resources.ApplyResources(this.pictureBox1, "pictureBox1");
            this.pictureBox1.BackgroundImage = null;
            this.pictureBox1.Font = null;
            this.pictureBox1.ImageLocation = null;
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.TabStop = false;
            // 
            // FT_ToUseThisFeatureText
            // 
            this.FT_ToUseThisFeatureText.AccessibleDescription = null;
            this.FT_ToUseThisFeatureText.AccessibleName = null;
            resources.ApplyResources(this.FT_ToUseThisFeatureText, "FT_ToUseThisFeatureText");
            this.FT_ToUseThisFeatureText.ForeColor = System.Drawing.Color.Black;
            this.FT_ToUseThisFeatureText.Name = "FT_ToUseThisFeatureText";
            // 
            // FT_Step2YouCanAutomaticallyAddPrintTitle
            // 
            this.FT_Step2YouCanAutomaticallyAddPrintTitle.AccessibleDescription = null;
            this.FT_Step2YouCanAutomaticallyAddPrintTitle.AccessibleName = null;
            resources.ApplyResources(this.FT_Step2YouCanAutomaticallyAddPrintTitle, "FT_Step2YouCanAutomaticallyAddPrintTitle");
            this.FT_Step2YouCanAutomaticallyAddPrintTitle.ForeColor = System.Drawing.Color.Black;
            this.FT_Step2YouCanAutomaticallyAddPrintTitle.Name = "FT_Step2YouCanAutomaticallyAddPrintTitle";
            // 
            // FT_NetworkPrintersConnectedText
            // 
            this.FT_NetworkPrintersConnectedText.AccessibleDescription = null;
            this.FT_NetworkPrintersConnectedText.AccessibleName = null;
            resources.ApplyResources(this.FT_NetworkPrintersConnectedText, "FT_NetworkPrintersConnectedText");
            this.FT_NetworkPrintersConnectedText.ForeColor = System.Drawing.Color.Black;
            this.FT_NetworkPrintersConnectedText.Name = "FT_NetworkPrintersConnectedText";
            // 
            // lblBullet3
            // 
            this.lblBullet3.AccessibleDescription = null;
            this.lblBullet3.AccessibleName = null;
            resources.ApplyResources(this.lblBullet3, "lblBullet3");
            this.lblBullet3.ForeColor = System.Drawing.Color.Black;
            this.lblBullet3.Name = "lblBullet3";
            this.lblBullet3.UseCompatibleTextRendering = true;
            // 
            // FT_SharedPrintersConnectedText
            // 
            this.FT_SharedPrintersConnectedText.AccessibleDescription = null;
            this.FT_SharedPrintersConnectedText.AccessibleName = null;
            resources.ApplyResources(this.FT_SharedPrintersConnectedText, "FT_SharedPrintersConnectedText");
            this.FT_SharedPrintersConnectedText.ForeColor = System.Drawing.Color.Black;
            this.FT_SharedPrintersConnectedText.Name = "FT_SharedPrintersConnectedText";
            // 
            // lblBullet2
            // 
            this.lblBullet2.AccessibleDescription = null;
            this.lblBullet2.AccessibleName = null;
            resources.ApplyResources(this.lblBullet2, "lblBullet2");
            this.lblBullet2.ForeColor = System.Drawing.Color.Black;
            this.lblBullet2.Name = "lblBullet2";
            this.lblBullet2.UseCompatibleTextRendering = true;
            // 
            // FT_PrintersDirectlyAttachedThisMachineText
            // 
            this.FT_PrintersDirectlyAttachedThisMachineText.AccessibleDescription = null;
            this.FT_PrintersDirectlyAttachedThisMachineText.AccessibleName = null;
            resources.ApplyResources(this.FT_PrintersDirectlyAttachedThisMachineText, "FT_PrintersDirectlyAttachedThisMachineText");
            this.FT_PrintersDirectlyAttachedThisMachineText.ForeColor = System.Drawing.Color.Black;
            this.FT_PrintersDirectlyAttachedThisMachineText.Name = "FT_PrintersDirectlyAttachedThisMachineText";
            // 
            // lblBullet1
            // 
            this.lblBullet1.AccessibleDescription = null;
            this.lblBullet1.AccessibleName = null;
            resources.ApplyResources(this.lblBullet1, "lblBullet1");
            this.lblBullet1.ForeColor = System.Drawing.Color.Black;
            this.lblBullet1.Name = "lblBullet1";
            this.lblBullet1.UseCompatibleTextRendering = true;
            // 
            // FT_Step1CheckPrintersText
            // 
            this.FT_Step1CheckPrintersText.AccessibleDescription = null;
            this.FT_Step1CheckPrintersText.AccessibleName = null;
            resources.ApplyResources(this.FT_Step1CheckPrintersText, "FT_Step1CheckPrintersText");
            this.FT_Step1CheckPrintersText.ForeColor = System.Drawing.Color.Black;
            this.FT_Step1CheckPrintersText.Name = "FT_Step1CheckPrintersText";
            // 
            // FT_Step1CheckPrintersTitle
            // 
            this.FT_Step1CheckPrintersTitle.AccessibleDescription = null;
            this.FT_Step1CheckPrintersTitle.AccessibleName = null;
            resources.ApplyResources(this.FT_Step1CheckPrintersTitle, "FT_Step1CheckPrintersTitle");
            this.FT_Step1CheckPrintersTitle.ForeColor = System.Drawing.Color.Black;
            this.FT_Step1CheckPrintersTitle.Name = "FT_Step1CheckPrintersTitle";
            // 
            // FT_HowToSetupPrintManagerTitle
            // 
            this.FT_HowToSetupPrintManagerTitle.AccessibleDescription = null;
            this.FT_HowToSetupPrintManagerTitle.AccessibleName = null;
            resources.ApplyResources(this.FT_HowToSetupPrintManagerTitle, "FT_HowToSetupPrintManagerTitle");
            this.FT_HowToSetupPrintManagerTitle.ForeColor = System.Drawing.Color.Black;
            this.FT_HowToSetupPrintManagerTitle.Name = "FT_HowToSetupPrintManagerTitle";
            // 
            // PrinterHowToSetup
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = null;
            this.Controls.Add(this.HowToSetupPrintManagerPanel);
            this.Font = null;
            this.Icon = null;
            this.Name = "PrinterHowToSetup";
            this.ShowInTaskbar = false;
            this.HowToSetupPrintManagerPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel HowToSetupPrintManagerPanel;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label FT_ToUseThisFeatureText;
        private System.Windows.Forms.Label FT_Step2YouCanAutomaticallyAddPrintTitle;
        private System.Windows.Forms.Label FT_NetworkPrintersConnectedText;
        private System.Windows.Forms.Label lblBullet3;
        private System.Windows.Forms.Label FT_SharedPrintersConnectedText;
        private System.Windows.Forms.Label lblBullet2;
        private System.Windows.Forms.Label FT_PrintersDirectlyAttachedThisMachineText;
        private System.Windows.Forms.Label lblBullet1;
        private System.Windows.Forms.Label FT_Step1CheckPrintersText;
        private System.Windows.Forms.Label FT_Step1CheckPrintersTitle;
        private System.Windows.Forms.Label FT_HowToSetupPrintManagerTitle;
        private System.Windows.Forms.Button ConfigureButton;
        private System.Windows.Forms.Label HeadingLabel;
        private System.Windows.Forms.Label lblBullet7;
        private System.Windows.Forms.Label lblBullet6;
        private System.Windows.Forms.Label lblBullet5;
        private System.Windows.Forms.Label FT_ThisCanBeDoneBySimpleText;
        private System.Windows.Forms.Label FT_AServiceRepresentsAnythingOtherThanText;
        private System.Windows.Forms.Label FT_OnceYouHaveCreatedServiceText;
        private System.Windows.Forms.Label lblBullet4;

    }
}

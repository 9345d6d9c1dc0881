namespace CCMUI.MiniCCMUI
{
    partial class OpenBaseForm_Mini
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OpenBaseForm_Mini));
            this.AutoBackupTruePanel = new System.Windows.Forms.Panel();
            this.MyDataBackupPathLabel = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.label1 = new System.Windows.Forms.Label();
            this.WaitPictureBox = new System.Windows.Forms.PictureBox();
            this.CancelButton = new CCMUI.Controls.CCMButton();
            this.SkipBackupAndCloseButton = new CCMUI.Controls.CCMButton();
            this.TakeBackupAndCloseButton = new CCMUI.Controls.CCMButton();
            this.AutoBackupTruePanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.WaitPictureBox)).BeginInit();
            this.SuspendLayout();
            // 
            // AutoBackupTruePanel
            // 
            this.AutoBackupTruePanel.Controls.Add(this.MyDataBackupPathLabel);
            this.AutoBackupTruePanel.Controls.Add(this.pictureBox1);
            this.AutoBackupTruePanel.Controls.Add(this.label1);
            resources.ApplyResources(this.AutoBackupTruePanel, "AutoBackupTruePanel");
            this.AutoBackupTruePanel.Name = "AutoBackupTruePanel";
            // 
            // MyDataBackupPathLabel
            // 
            resources.ApplyResources(this.MyDataBackupPathLabel, "MyDataBackupPathLabel");
            this.MyDataBackupPathLabel.Name = "MyDataBackupPathLabel";
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = global::GaldaRio.ZalrodexConstants.GetResourceBitmap("Information_icon_C2R");
            resources.ApplyResources(this.pictureBox1, "pictureBox1");
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.TabStop = false;
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // WaitPictureBox
            // 
            this.WaitPictureBox.Image = global::GaldaRio.ZalrodexConstants.GetResourceBitmap("ProgressBar");
            resources.ApplyResources(this.WaitPictureBox, "WaitPictureBox");
            this.WaitPictureBox.Name = "WaitPictureBox";
            this.WaitPictureBox.TabStop = false;
            this.WaitPictureBox.UseWaitCursor = true;
            // 
            // CancelButton
            // 
            resources.ApplyResources(this.CancelButton, "CancelButton");
            this.CancelButton.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(225)))), ((int)(((byte)(225)))), ((int)(((byte)(225)))));
            this.CancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.CancelButton.Name = "CancelButton";
            this.CancelButton.Scheme = CCMUI.Controls.CCMButton.Schemes.Blue;
            this.CancelButton.Click += new System.EventHandler(this.CancelButton_Click);
            // 
            // SkipBackupAndCloseButton
            // 
            resources.ApplyResources(this.SkipBackupAndCloseButton, "SkipBackupAndCloseButton");
            this.SkipBackupAndCloseButton.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(225)))), ((int)(((byte)(225)))), ((int)(((byte)(225)))));
            this.SkipBackupAndCloseButton.DialogResult = System.Windows.Forms.DialogResult.None;
            this.SkipBackupAndCloseButton.Name = "SkipBackupAndCloseButton";
            this.SkipBackupAndCloseButton.Scheme = CCMUI.Controls.CCMButton.Schemes.Blue;
            this.SkipBackupAndCloseButton.Click += new System.EventHandler(this.SkipBackupAndCloseButton_Click);
            // 
            // TakeBackupAndCloseButton
            // 
            resources.ApplyResources(this.TakeBackupAndCloseButton, "TakeBackupAndCloseButton");
            this.TakeBackupAndCloseButton.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(225)))), ((int)(((byte)(225)))), ((int)(((byte)(225)))));
            this.TakeBackupAndCloseButton.DialogResult = System.Windows.Forms.DialogResult.None;
            this.TakeBackupAndCloseButton.Name = "TakeBackupAndCloseButton";
            this.TakeBackupAndCloseButton.Scheme = CCMUI.Controls.CCMButton.Schemes.Blue;
            this.TakeBackupAndCloseButton.Click += new System.EventHandler(this.TakeBackupAndCloseButton_Click);
            // 
            // OpenBaseForm_Mini
            // 
            this.AcceptButton = this.TakeBackupAndCloseButton;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(225)))), ((int)(((byte)(225)))), ((int)(((byte)(225)))));
            this.Controls.Add(this.WaitPictureBox);
            this.Controls.Add(this.CancelButton);
            this.Controls.Add(this.AutoBackupTruePanel);
            this.Controls.Add(this.SkipBackupAndCloseButton);
            this.Controls.Add(this.TakeBackupAndCloseButton);
            this.KeyPreview = true;
            this.Name = "OpenBaseForm_Mini";
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.OpenBaseForm_Mini_Load);
            this.AutoBackupTruePanel.ResumeLayout(false);
            this.AutoBackupTruePanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.WaitPictureBox)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label label1;

        private Controls.CCMButton CancelButton;
        private Controls.CCMButton SkipBackupAndCloseButton;
        private Controls.CCMButton TakeBackupAndCloseButton;
        private System.Windows.Forms.Panel AutoBackupTruePanel;
        private System.Windows.Forms.PictureBox WaitPictureBox;
        private System.Windows.Forms.Label MyDataBackupPathLabel;
    }
}

namespace CCMUI
{
    partial class DownloadCCMHelpFile
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label HelpFilelabel;
        private CCMUI.Controls.CCMButton DownloadButton;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.PictureBox pictureBoxProgressBar;
        private System.Windows.Forms.Label labelFileSize;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DownloadCCMHelpFile));
            this.HelpFilelabel = new System.Windows.Forms.Label();
            this.DownloadButton = new CCMUI.Controls.CCMButton();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.pictureBoxProgressBar = new System.Windows.Forms.PictureBox();
            this.labelFileSize = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxProgressBar)).BeginInit();
            this.SuspendLayout();
            // 
            // HelpFilelabel
            // 
            this.HelpFilelabel.AccessibleDescription = null;
            this.HelpFilelabel.AccessibleName = null;
            resources.ApplyResources(this.HelpFilelabel, "HelpFilelabel");
            this.HelpFilelabel.Name = "HelpFilelabel";
            // 
            // DownloadButton
            // 
            this.DownloadButton.AccessibleDescription = null;
            this.DownloadButton.AccessibleName = null;
            resources.ApplyResources(this.DownloadButton, "DownloadButton");
            this.DownloadButton.BackColor = System.Drawing.Color.FromArgb(0, 227, 241, 254);
            this.DownloadButton.BackgroundImage = null;
            this.DownloadButton.DialogResult = System.Windows.Forms.DialogResult.None;
            this.DownloadButton.Font = null;
            this.DownloadButton.Name = "DownloadButton";
            this.DownloadButton.Scheme = CCMUI.Controls.CCMButton.Schemes.Blue;
            this.DownloadButton.Click += new System.EventHandler(this.DownloadButton_Click);
            // 
            // pictureBox1
            // 
            this.pictureBox1.AccessibleDescription = null;
            this.pictureBox1.AccessibleName = null;
            resources.ApplyResources(this.pictureBox1, "pictureBox1");
            this.pictureBox1.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox1.BackgroundImage = null;
            this.pictureBox1.Font = null;
            this.pictureBox1.Image = (System.Drawing.Image)GaldaRio.ZalrodexConstants.GetResourceBitmap("Help");
            this.pictureBox1.ImageLocation = null;
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.TabStop = false;
            // 
            // pictureBoxProgressBar
            // 
            this.pictureBoxProgressBar.AccessibleDescription = null;
            this.pictureBoxProgressBar.AccessibleName = null;
            resources.ApplyResources(this.pictureBoxProgressBar, "pictureBoxProgressBar");
            this.pictureBoxProgressBar.BackgroundImage = null;
            this.pictureBoxProgressBar.Font = null;
            this.pictureBoxProgressBar.Image = (System.Drawing.Image)GaldaRio.ZalrodexConstants.GetResourceBitmap("ProgressBar");
            this.pictureBoxProgressBar.ImageLocation = null;
            this.pictureBoxProgressBar.Name = "pictureBoxProgressBar";
            this.pictureBoxProgressBar.TabStop = false;
            // 
            // labelFileSize
            // 
            this.labelFileSize.AccessibleDescription = null;
            this.labelFileSize.AccessibleName = null;
            resources.ApplyResources(this.labelFileSize, "labelFileSize");
            this.labelFileSize.Name = "labelFileSize";
            // 
            // DownloadCCMHelpFile
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(227, 241, 254);
            this.BackgroundImage = null;
            this.Controls.Add(this.labelFileSize);
            this.Controls.Add(this.pictureBoxProgressBar);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.DownloadButton);
            this.Controls.Add(this.HelpFilelabel);
            this.Font = null;
            this.KeyPreview = true;
            this.Name = "DownloadCCMHelpFile";
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.DownloadCCMHelpFile_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.DownloadCCMHelpFile_FormClosing);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.DownloadCCMHelpFile_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxProgressBar)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}

namespace CCMUI
{
    partial class HowToStart
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.WebBrowser webBrowserObject;
        private System.Windows.Forms.Label OfflineLabel;
        private System.Windows.Forms.PictureBox waitPictureBox;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(HowToStart));
            this.webBrowserObject = new System.Windows.Forms.WebBrowser();
            this.OfflineLabel = new System.Windows.Forms.Label();
            this.waitPictureBox = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.waitPictureBox)).BeginInit();
            this.SuspendLayout();
            // 
            // webBrowserObject
            // 
            this.webBrowserObject.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            resources.ApplyResources(this.webBrowserObject, "webBrowserObject");
            this.webBrowserObject.IsWebBrowserContextMenuEnabled = false;
            this.webBrowserObject.MinimumSize = new System.Drawing.Size(20, 20);
            this.webBrowserObject.Name = "webBrowserObject";
            this.webBrowserObject.ScrollBarsEnabled = false;
            this.webBrowserObject.TabStop = false;
            this.webBrowserObject.WebBrowserShortcutsEnabled = false;
            this.webBrowserObject.Navigated += new System.Windows.Forms.WebBrowserNavigatedEventHandler(this.webBrowserObject_Navigated);
            // 
            // OfflineLabel
            // 
            resources.ApplyResources(this.OfflineLabel, "OfflineLabel");
            this.OfflineLabel.BackColor = System.Drawing.Color.White;
            this.OfflineLabel.Name = "OfflineLabel";
            // 
            // waitPictureBox
            // 
            this.waitPictureBox.BackColor = System.Drawing.Color.White;
            this.waitPictureBox.Image = GaldaRio.ZalrodexConstants.GetResourceBitmap("srchanim");
            resources.ApplyResources(this.waitPictureBox, "waitPictureBox");
            this.waitPictureBox.Name = "waitPictureBox";
            this.waitPictureBox.TabStop = false;
            // 
            // HowToStart
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.waitPictureBox);
            this.Controls.Add(this.OfflineLabel);
            this.Controls.Add(this.webBrowserObject);
            this.Name = "HowToStart";
            this.Load += new System.EventHandler(this.HowToStart_Load);
            ((System.ComponentModel.ISupportInitialize)(this.waitPictureBox)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}

using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using GaldaRio;
namespace CCMUI
{
    partial class NoticeBoard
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
            ComponentResourceManager XoResource = new ComponentResourceManager(typeof(NoticeBoard));
            this.waitPictureBox = new System.Windows.Forms.PictureBox();
            this.UpperLabel = new System.Windows.Forms.Label();
            this.LowerLabel = new System.Windows.Forms.Label();
            this.webBrowserObject = new System.Windows.Forms.WebBrowser();
            ((System.ComponentModel.ISupportInitialize)(this.waitPictureBox)).BeginInit();
            this.SuspendLayout();
            // 
            // waitPictureBox
            // 
            this.waitPictureBox.AccessibleDescription = null;
            this.waitPictureBox.AccessibleName = null;
            XoResource.ApplyResources(this.waitPictureBox, "waitPictureBox");
            this.waitPictureBox.BackColor = System.Drawing.Color.White;
            this.waitPictureBox.BackgroundImage = null;
            this.waitPictureBox.Font = null;
            this.waitPictureBox.Image = ZalrodexConstants.GetResourceBitmap("srchanim");
            this.waitPictureBox.ImageLocation = null;
            this.waitPictureBox.Name = "waitPictureBox";
            this.waitPictureBox.TabStop = false;
            // 
            // UpperLabel
            // 
            this.UpperLabel.AccessibleDescription = null;
            this.UpperLabel.AccessibleName = null;
            XoResource.ApplyResources(this.UpperLabel, "UpperLabel");
            this.UpperLabel.BackColor = System.Drawing.Color.White;         
            this.UpperLabel.Name = "UpperLabel";
            // 
            // LowerLabel
            // 
            this.LowerLabel.AccessibleDescription = null;
            this.LowerLabel.AccessibleName = null;
            XoResource.ApplyResources(this.LowerLabel, "LowerLabel");
            this.LowerLabel.BackColor = System.Drawing.Color.White;
            this.LowerLabel.Name = "LowerLabel";
            // 
            // webBrowserObject
            // 
            this.webBrowserObject.AccessibleDescription = null;
            this.webBrowserObject.AccessibleName = null;
            this.webBrowserObject.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            XoResource.ApplyResources(this.webBrowserObject, "webBrowserObject");
            this.webBrowserObject.IsWebBrowserContextMenuEnabled = false;
            this.webBrowserObject.MinimumSize = new System.Drawing.Size(20, 20);
            this.webBrowserObject.Name = "webBrowserObject";
            this.webBrowserObject.ScrollBarsEnabled = false;
            this.webBrowserObject.TabStop = false;
            this.webBrowserObject.WebBrowserShortcutsEnabled = false;
            this.webBrowserObject.Navigated += new System.Windows.Forms.WebBrowserNavigatedEventHandler(this.webBrowserObject_Navigated);
            // 
            // NoticeBoard
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            XoResource.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = null;
            this.Controls.Add(this.waitPictureBox);
            this.Controls.Add(this.UpperLabel);
            this.Controls.Add(this.LowerLabel);
            this.Controls.Add(this.webBrowserObject);
            this.Font = null;
            this.Icon = null;
            this.Name = "NoticeBoard";
            this.Load += new System.EventHandler(this.NoticeBoard_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.NoticeBoard_FormClosing);
            this.Resize += new System.EventHandler(this.NoticeBoard_Resize);
            ((System.ComponentModel.ISupportInitialize)(this.waitPictureBox)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
        private System.Windows.Forms.PictureBox waitPictureBox;
        private Label UpperLabel;
        private Label LowerLabel;        
        private WebBrowser webBrowserObject;
    }
}

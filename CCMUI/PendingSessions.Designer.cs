using System;
using GaldaRio;
namespace CCMUI
{
    partial class PendingSessions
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PendingSessions));
            this.WaitPictureBox = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.WaitPictureBox)).BeginInit();
            this.SuspendLayout();
            // 
            // WaitPictureBox
            // 
            this.WaitPictureBox.AccessibleDescription = null;
            this.WaitPictureBox.AccessibleName = null;
            resources.ApplyResources(this.WaitPictureBox, "WaitPictureBox");
            this.WaitPictureBox.BackgroundImage = null;
            this.WaitPictureBox.Font = null;
            this.WaitPictureBox.Image = ZalrodexConstants.GetResourceBitmap("ProgressBar");
            this.WaitPictureBox.ImageLocation = null;
            this.WaitPictureBox.Name = "WaitPictureBox";
            this.WaitPictureBox.TabStop = false;
            this.WaitPictureBox.UseWaitCursor = true;
            // 
            // PendingSessions
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, thisName);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = null;
            this.ControlBox = false;
            this.Controls.Add(this.WaitPictureBox);
            this.Font = null;
            this.Icon = null;
            this.Name = "PendingSessions";
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.PendingSessions_Load);
            ((System.ComponentModel.ISupportInitialize)(this.WaitPictureBox)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.PictureBox WaitPictureBox;
    }
}

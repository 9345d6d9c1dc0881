namespace Zalrodex.C2R.LiveUpdate
{
    partial class CCMLiveUpdate
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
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
            this.components = new System.ComponentModel.Container();
            this.panel1 = new System.Windows.Forms.Panel();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.chkLiveUpdate = new System.Windows.Forms.CheckBox();
            this.chkApplying = new System.Windows.Forms.CheckBox();
            this.chkExtracting = new System.Windows.Forms.CheckBox();
            this.chkDownloading = new System.Windows.Forms.CheckBox();
            this.label1 = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.SearchOnlineLabel = new System.Windows.Forms.Label();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.pictureBox2);
            this.panel1.Controls.Add(this.chkLiveUpdate);
            this.panel1.Controls.Add(this.chkApplying);
            this.panel1.Controls.Add(this.chkExtracting);
            this.panel1.Controls.Add(this.chkDownloading);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.pictureBox1);
            this.panel1.Controls.Add(this.SearchOnlineLabel);
            this.panel1.Location = new System.Drawing.Point(6, 2);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(500, 234);
            this.panel1.TabIndex = 6;
            // 
            // pictureBox2
            // 
            this.pictureBox2.Image = GaldaRio.ZalrodexConstants.GetResourceBitmap("ProgressBar");
            this.pictureBox2.Location = new System.Drawing.Point(10, 109);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(431, 21);
            this.pictureBox2.TabIndex = 49;
            this.pictureBox2.TabStop = false;
            // 
            // chkLiveUpdate
            // 
            this.chkLiveUpdate.AutoSize = true;
            this.chkLiveUpdate.Enabled = false;
            this.chkLiveUpdate.Location = new System.Drawing.Point(11, 204);
            this.chkLiveUpdate.Name = "chkLiveUpdate";
            this.chkLiveUpdate.Size = new System.Drawing.Size(296, 17);
            this.chkLiveUpdate.TabIndex = 48;
            this.chkLiveUpdate.Text = "Live update completed. Starting RALNOVIO Cafe Register...";
            this.chkLiveUpdate.UseVisualStyleBackColor = true;
            // 
            // chkApplying
            // 
            this.chkApplying.AutoSize = true;
            this.chkApplying.Enabled = false;
            this.chkApplying.Location = new System.Drawing.Point(11, 182);
            this.chkApplying.Name = "chkApplying";
            this.chkApplying.Size = new System.Drawing.Size(109, 17);
            this.chkApplying.TabIndex = 47;
            this.chkApplying.Text = "Applying updates";
            this.chkApplying.UseVisualStyleBackColor = true;
            // 
            // chkExtracting
            // 
            this.chkExtracting.AutoSize = true;
            this.chkExtracting.Enabled = false;
            this.chkExtracting.Location = new System.Drawing.Point(11, 159);
            this.chkExtracting.Name = "chkExtracting";
            this.chkExtracting.Size = new System.Drawing.Size(75, 17);
            this.chkExtracting.TabIndex = 46;
            this.chkExtracting.Text = "Extracting";
            this.chkExtracting.UseVisualStyleBackColor = true;
            // 
            // chkDownloading
            // 
            this.chkDownloading.AutoSize = true;
            this.chkDownloading.Enabled = false;
            this.chkDownloading.Location = new System.Drawing.Point(11, 136);
            this.chkDownloading.Name = "chkDownloading";
            this.chkDownloading.Size = new System.Drawing.Size(172, 17);
            this.chkDownloading.TabIndex = 45;
            this.chkDownloading.Text = "Downloading required updates";
            this.chkDownloading.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(9, 69);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(469, 37);
            this.label1.TabIndex = 44;
            this.label1.Text = "There are important updates available on the server and they must be executed before you can continue. Please wait as we download the required updates.";
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = GaldaRio.ZalrodexConstants.GetResourceBitmap("MAINPage_Logo");
            this.pictureBox1.Location = new System.Drawing.Point(10, 3);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(160, 52);
            this.pictureBox1.TabIndex = 43;
            this.pictureBox1.TabStop = false;
            // 
            // SearchOnlineLabel
            // 
            this.SearchOnlineLabel.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.SearchOnlineLabel.Location = new System.Drawing.Point(172, 7);
            this.SearchOnlineLabel.Name = "SearchOnlineLabel";
            this.SearchOnlineLabel.Size = new System.Drawing.Size(293, 38);
            this.SearchOnlineLabel.TabIndex = 42;
            this.SearchOnlineLabel.Text = "RALNOVIO Cafe Register Live Update";
            // 
            // timer1
            // 
            this.timer1.Interval = 2000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // CCMLiveUpdate
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(511, 242);
            this.Controls.Add(this.panel1);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.Name = "CCMLiveUpdate";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "RALNOVIO Cafe Register";
            this.Load += new System.EventHandler(this.CCMLiveUpdate_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CCMLiveUpdate_KeyDown);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label SearchOnlineLabel;
        private System.Windows.Forms.CheckBox chkLiveUpdate;
        private System.Windows.Forms.CheckBox chkApplying;
        private System.Windows.Forms.CheckBox chkExtracting;
        private System.Windows.Forms.CheckBox chkDownloading;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.Timer timer1;
    }
}

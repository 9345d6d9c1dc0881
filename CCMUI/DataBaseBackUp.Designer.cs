namespace CCMUI
{
  partial class DataBaseBackUp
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
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DataBaseBackUp));
      this.BackupPathTextBox = new System.Windows.Forms.TextBox();
      this.BackupFolderPathLabel = new System.Windows.Forms.Label();
      this.StartBackupButton = new CCMUI.Controls.CCMButton();
      this.CancelCancelButton = new CCMUI.Controls.CCMButton();
      this.BrowserButton = new CCMUI.Controls.CCMButton();
      this.ccmLine1 = new CCMUI.Controls.CCMLine();
      this.BackupFolderBrowser = new System.Windows.Forms.FolderBrowserDialog();
      this.BackupFileLabel = new System.Windows.Forms.Label();
      this.BackupFileNameTextbox = new System.Windows.Forms.TextBox();
      this.WaitPictureBox = new System.Windows.Forms.PictureBox();
      this.AllFieldsMandatoryLabel = new System.Windows.Forms.Label();
      this.labelBakupitems = new System.Windows.Forms.Label();
      this.labelBakupStore = new System.Windows.Forms.Label();
      this.labelBakupRecommendation = new System.Windows.Forms.Label();
      ((System.ComponentModel.ISupportInitialize)(this.WaitPictureBox)).BeginInit();
      this.SuspendLayout();
      // 
      // BackupPathTextBox
      // 
      this.BackupPathTextBox.AccessibleDescription = null;
      this.BackupPathTextBox.AccessibleName = null;
      resources.ApplyResources(this.BackupPathTextBox, "BackupPathTextBox");
      this.BackupPathTextBox.BackgroundImage = null;
      this.BackupPathTextBox.Name = "BackupPathTextBox";
      this.BackupPathTextBox.ReadOnly = true;
      this.BackupPathTextBox.TabStop = false;
      this.BackupPathTextBox.TextChanged += new System.EventHandler(this.TextBox_TextChanged);
      // 
      // BackupFolderPathLabel
      // 
      this.BackupFolderPathLabel.AccessibleDescription = null;
      this.BackupFolderPathLabel.AccessibleName = null;
      resources.ApplyResources(this.BackupFolderPathLabel, "BackupFolderPathLabel");
      this.BackupFolderPathLabel.Name = "BackupFolderPathLabel";
      this.BackupFolderPathLabel.UseCompatibleTextRendering = true;
      // 
      // StartBackupButton
      // 
      this.StartBackupButton.AccessibleDescription = null;
      this.StartBackupButton.AccessibleName = null;
      resources.ApplyResources(this.StartBackupButton, "StartBackupButton");
      this.StartBackupButton.BackColor = System.Drawing.Color.FromArgb(0, 225, 225, 225);
      this.StartBackupButton.BackgroundImage = null;
      this.StartBackupButton.DialogResult = System.Windows.Forms.DialogResult.None;
      this.StartBackupButton.Font = null;
      this.StartBackupButton.Name = "StartBackupButton";
      this.StartBackupButton.Scheme = CCMUI.Controls.CCMButton.Schemes.Blue;
      this.StartBackupButton.Click += new System.EventHandler(this.StartBackupButton_Click);
      // 
      // CancelCancelButton
      // 
      this.CancelCancelButton.AccessibleDescription = null;
      this.CancelCancelButton.AccessibleName = null;
      resources.ApplyResources(this.CancelCancelButton, "CancelCancelButton");
      this.CancelCancelButton.BackColor = System.Drawing.Color.FromArgb(0, 225, 225, 225);
      this.CancelCancelButton.BackgroundImage = null;
      this.CancelCancelButton.DialogResult = System.Windows.Forms.DialogResult.None;
      this.CancelCancelButton.Font = null;
      this.CancelCancelButton.Name = "CancelCancelButton";
      this.CancelCancelButton.Scheme = CCMUI.Controls.CCMButton.Schemes.Blue;
      this.CancelCancelButton.Click += new System.EventHandler(this.CancelCancelButton_Click);
      // 
      // BrowserButton
      // 
      this.BrowserButton.AccessibleDescription = null;
      this.BrowserButton.AccessibleName = null;
      resources.ApplyResources(this.BrowserButton, "BrowserButton");
      this.BrowserButton.BackColor = System.Drawing.Color.FromArgb(0, 225, 225, 225);
      this.BrowserButton.BackgroundImage = null;
      this.BrowserButton.DialogResult = System.Windows.Forms.DialogResult.None;
      this.BrowserButton.Font = null;
      this.BrowserButton.Name = "BrowserButton";
      this.BrowserButton.Scheme = CCMUI.Controls.CCMButton.Schemes.Blue;
      this.BrowserButton.Click += new System.EventHandler(this.BrowserButton_Click);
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
      // BackupFolderBrowser
      // 
      resources.ApplyResources(this.BackupFolderBrowser, "BackupFolderBrowser");
      // 
      // BackupFileLabel
      // 
      this.BackupFileLabel.AccessibleDescription = null;
      this.BackupFileLabel.AccessibleName = null;
      resources.ApplyResources(this.BackupFileLabel, "BackupFileLabel");
      this.BackupFileLabel.Name = "BackupFileLabel";
      this.BackupFileLabel.UseCompatibleTextRendering = true;
      // 
      // BackupFileNameTextbox
      // 
      this.BackupFileNameTextbox.AccessibleDescription = null;
      this.BackupFileNameTextbox.AccessibleName = null;
      resources.ApplyResources(this.BackupFileNameTextbox, "BackupFileNameTextbox");
      this.BackupFileNameTextbox.BackgroundImage = null;
      this.BackupFileNameTextbox.Name = "BackupFileNameTextbox";
      this.BackupFileNameTextbox.TextChanged += new System.EventHandler(this.TextBox_TextChanged);
      // 
      // WaitPictureBox
      // 
      this.WaitPictureBox.AccessibleDescription = null;
      this.WaitPictureBox.AccessibleName = null;
      resources.ApplyResources(this.WaitPictureBox, "WaitPictureBox");
      this.WaitPictureBox.BackgroundImage = null;
      this.WaitPictureBox.Font = null;
      this.WaitPictureBox.Image = GaldaRio.ZalrodexConstants.GetResourceBitmap("ProgressBar");
      this.WaitPictureBox.ImageLocation = null;
      this.WaitPictureBox.Name = "WaitPictureBox";
      this.WaitPictureBox.TabStop = false;
      this.WaitPictureBox.UseWaitCursor = true;
      // 
      // AllFieldsMandatoryLabel
      // 
      this.AllFieldsMandatoryLabel.AccessibleDescription = null;
      this.AllFieldsMandatoryLabel.AccessibleName = null;
      resources.ApplyResources(this.AllFieldsMandatoryLabel, "AllFieldsMandatoryLabel");
      this.AllFieldsMandatoryLabel.ForeColor = System.Drawing.Color.FromArgb(0, 84, 227);
      this.AllFieldsMandatoryLabel.Name = "AllFieldsMandatoryLabel";
      this.AllFieldsMandatoryLabel.UseCompatibleTextRendering = true;
      // 
      // labelBakupitems
      // 
      this.labelBakupitems.AccessibleDescription = null;
      this.labelBakupitems.AccessibleName = null;
      resources.ApplyResources(this.labelBakupitems, "labelBakupitems");
      this.labelBakupitems.ForeColor = System.Drawing.Color.FromArgb(0, 84, 227);
      this.labelBakupitems.Name = "labelBakupitems";
      // 
      // labelBakupStore
      // 
      this.labelBakupStore.AccessibleDescription = null;
      this.labelBakupStore.AccessibleName = null;
      resources.ApplyResources(this.labelBakupStore, "labelBakupStore");
      this.labelBakupStore.ForeColor = System.Drawing.Color.FromArgb(0, 84, 227);
      this.labelBakupStore.Name = "labelBakupStore";
      this.labelBakupStore.UseCompatibleTextRendering = true;
      // 
      // labelBakupRecommendation
      // 
      this.labelBakupRecommendation.AccessibleDescription = null;
      this.labelBakupRecommendation.AccessibleName = null;
      resources.ApplyResources(this.labelBakupRecommendation, "labelBakupRecommendation");
      this.labelBakupRecommendation.ForeColor = System.Drawing.Color.FromArgb(0, 84, 227);
      this.labelBakupRecommendation.Name = "labelBakupRecommendation";
      this.labelBakupRecommendation.UseCompatibleTextRendering = true;
      // 
      // DataBaseBackUp
      // 
      this.AcceptButton = this.BrowserButton;
      this.AccessibleDescription = null;
      this.AccessibleName = null;
      resources.ApplyResources(this, "$this");
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.BackgroundImage = null;
      this.Controls.Add(this.labelBakupRecommendation);
      this.Controls.Add(this.labelBakupStore);
      this.Controls.Add(this.labelBakupitems);
      this.Controls.Add(this.AllFieldsMandatoryLabel);
      this.Controls.Add(this.WaitPictureBox);
      this.Controls.Add(this.BackupFileNameTextbox);
      this.Controls.Add(this.BackupFileLabel);
      this.Controls.Add(this.ccmLine1);
      this.Controls.Add(this.BrowserButton);
      this.Controls.Add(this.CancelCancelButton);
      this.Controls.Add(this.StartBackupButton);
      this.Controls.Add(this.BackupFolderPathLabel);
      this.Controls.Add(this.BackupPathTextBox);
      this.Font = null;
      this.Icon = null;
      this.KeyPreview = true;
      this.Name = "DataBaseBackUp";
      this.ShowInTaskbar = false;
      this.Load += new System.EventHandler(this.DataBaseBackUp_Load);
      this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.DataBaseBackUp_FormClosing);
      ((System.ComponentModel.ISupportInitialize)(this.WaitPictureBox)).EndInit();
      this.ResumeLayout(false);
      this.PerformLayout();

    }

    #endregion

    private System.Windows.Forms.TextBox BackupPathTextBox;
    private System.Windows.Forms.Label BackupFolderPathLabel;
    private CCMUI.Controls.CCMButton StartBackupButton;
    private CCMUI.Controls.CCMButton CancelCancelButton;
    private CCMUI.Controls.CCMButton BrowserButton;
    private CCMUI.Controls.CCMLine ccmLine1;
    private System.Windows.Forms.FolderBrowserDialog BackupFolderBrowser;
    private System.Windows.Forms.Label BackupFileLabel;
    private System.Windows.Forms.TextBox BackupFileNameTextbox;
    private System.Windows.Forms.PictureBox WaitPictureBox;
    private System.Windows.Forms.Label AllFieldsMandatoryLabel;
    private System.Windows.Forms.Label labelBakupitems;
    private System.Windows.Forms.Label labelBakupStore;
    private System.Windows.Forms.Label labelBakupRecommendation;
  }
}

namespace CCMUI
{
    partial class PurchaseReport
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PurchaseReport));
            this.ReportPanelPurchase = new System.Windows.Forms.Panel();
            this.PurchaseBackButton = new CCMUI.Controls.CCMButton();
            this.btnPurchaseReport = new CCMUI.Controls.CCMButton();
            this.cmbItemName = new System.Windows.Forms.ComboBox();
            this.lblItemName = new System.Windows.Forms.Label();
            this.ToDatePicker = new System.Windows.Forms.DateTimePicker();
            this.FromDatePicker = new System.Windows.Forms.DateTimePicker();
            this.label18 = new System.Windows.Forms.Label();
            this.lblToDate = new System.Windows.Forms.Label();
            this.lblFromDate = new System.Windows.Forms.Label();
            this.PurchaseReportViewer = new Microsoft.Reporting.WinForms.ReportViewer();
            this.lblNoData = new System.Windows.Forms.Label();
            this.ccmTopLine = new CCMUI.Controls.CCMLine();
            this.ReportPanelPurchase.SuspendLayout();
            this.SuspendLayout();
            // 
            // ReportPanelPurchase
            // 
            this.ReportPanelPurchase.AccessibleDescription = null;
            this.ReportPanelPurchase.AccessibleName = null;
            resources.ApplyResources(this.ReportPanelPurchase, "ReportPanelPurchase");
            this.ReportPanelPurchase.BackgroundImage = null;
            this.ReportPanelPurchase.Controls.Add(this.PurchaseBackButton);
            this.ReportPanelPurchase.Controls.Add(this.btnPurchaseReport);
            this.ReportPanelPurchase.Controls.Add(this.cmbItemName);
            this.ReportPanelPurchase.Controls.Add(this.lblItemName);
            this.ReportPanelPurchase.Controls.Add(this.ToDatePicker);
            this.ReportPanelPurchase.Controls.Add(this.FromDatePicker);
            this.ReportPanelPurchase.Controls.Add(this.label18);
            this.ReportPanelPurchase.Controls.Add(this.lblToDate);
            this.ReportPanelPurchase.Controls.Add(this.lblFromDate);
            this.ReportPanelPurchase.Name = "ReportPanelPurchase";
            // 
            // PurchaseBackButton
            // 
            this.PurchaseBackButton.AccessibleDescription = null;
            this.PurchaseBackButton.AccessibleName = null;
            resources.ApplyResources(this.PurchaseBackButton, "PurchaseBackButton");
            this.PurchaseBackButton.BackColor = System.Drawing.Color.FromArgb(0, 236, 233, 216);
            this.PurchaseBackButton.BackgroundImage = null;
            this.PurchaseBackButton.DialogResult = System.Windows.Forms.DialogResult.None;
            this.PurchaseBackButton.Font = null;
            this.PurchaseBackButton.Name = "PurchaseBackButton";
            this.PurchaseBackButton.Scheme = CCMUI.Controls.CCMButton.Schemes.Blue;
            this.PurchaseBackButton.Click += new System.EventHandler(this.PurchaseBackButton_Click);
            // 
            // btnPurchaseReport
            // 
            this.btnPurchaseReport.AccessibleDescription = null;
            this.btnPurchaseReport.AccessibleName = null;
            resources.ApplyResources(this.btnPurchaseReport, "btnPurchaseReport");
            this.btnPurchaseReport.BackColor = System.Drawing.Color.FromArgb(0, 236, 233, 216);
            this.btnPurchaseReport.BackgroundImage = null;
            this.btnPurchaseReport.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnPurchaseReport.Font = null;
            this.btnPurchaseReport.Name = "btnPurchaseReport";
            this.btnPurchaseReport.Scheme = CCMUI.Controls.CCMButton.Schemes.Blue;
            this.btnPurchaseReport.Click += new System.EventHandler(this.btnPurchaseReport_Click);
            // 
            // cmbItemName
            // 
            this.cmbItemName.AccessibleDescription = null;
            this.cmbItemName.AccessibleName = null;
            resources.ApplyResources(this.cmbItemName, "cmbItemName");
            this.cmbItemName.BackgroundImage = null;
            this.cmbItemName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbItemName.FormattingEnabled = true;
            this.cmbItemName.Name = "cmbItemName";
            // 
            // lblItemName
            // 
            this.lblItemName.AccessibleDescription = null;
            this.lblItemName.AccessibleName = null;
            resources.ApplyResources(this.lblItemName, "lblItemName");
            this.lblItemName.Name = "lblItemName";
            // 
            // ToDatePicker
            // 
            this.ToDatePicker.AccessibleDescription = null;
            this.ToDatePicker.AccessibleName = null;
            resources.ApplyResources(this.ToDatePicker, "ToDatePicker");
            this.ToDatePicker.BackgroundImage = null;
            this.ToDatePicker.CalendarFont = null;
            this.ToDatePicker.Font = null;
            this.ToDatePicker.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.ToDatePicker.Name = "ToDatePicker";
            // 
            // FromDatePicker
            // 
            this.FromDatePicker.AccessibleDescription = null;
            this.FromDatePicker.AccessibleName = null;
            resources.ApplyResources(this.FromDatePicker, "FromDatePicker");
            this.FromDatePicker.BackgroundImage = null;
            this.FromDatePicker.CalendarFont = null;
            this.FromDatePicker.Font = null;
            this.FromDatePicker.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.FromDatePicker.Name = "FromDatePicker";
            // 
            // label18
            // 
            this.label18.AccessibleDescription = null;
            this.label18.AccessibleName = null;
            resources.ApplyResources(this.label18, "label18");
            this.label18.ForeColor = System.Drawing.Color.FromArgb(0, 84, 227);
            this.label18.Name = "label18";
            // 
            // lblToDate
            // 
            this.lblToDate.AccessibleDescription = null;
            this.lblToDate.AccessibleName = null;
            resources.ApplyResources(this.lblToDate, "lblToDate");
            this.lblToDate.Name = "lblToDate";
            // 
            // lblFromDate
            // 
            this.lblFromDate.AccessibleDescription = null;
            this.lblFromDate.AccessibleName = null;
            resources.ApplyResources(this.lblFromDate, "lblFromDate");
            this.lblFromDate.Name = "lblFromDate";
            // 
            // PurchaseReportViewer
            // 
            this.PurchaseReportViewer.AccessibleDescription = null;
            this.PurchaseReportViewer.AccessibleName = null;
            resources.ApplyResources(this.PurchaseReportViewer, "PurchaseReportViewer");
            this.PurchaseReportViewer.BackgroundImage = null;
            this.PurchaseReportViewer.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.PurchaseReportViewer.Font = null;
            this.PurchaseReportViewer.Name = "PurchaseReportViewer";
            // 
            // lblNoData
            // 
            this.lblNoData.AccessibleDescription = null;
            this.lblNoData.AccessibleName = null;
            resources.ApplyResources(this.lblNoData, "lblNoData");
            this.lblNoData.ForeColor = System.Drawing.Color.Black;
            this.lblNoData.Name = "lblNoData";
            // 
            // ccmTopLine
            // 
            this.ccmTopLine.AccessibleDescription = null;
            this.ccmTopLine.AccessibleName = null;
            resources.ApplyResources(this.ccmTopLine, "ccmTopLine");
            this.ccmTopLine.BackgroundImage = null;
            this.ccmTopLine.Font = null;
            this.ccmTopLine.LineColor = System.Drawing.Color.Black;
            this.ccmTopLine.LineWidth = 1;
            this.ccmTopLine.Name = "ccmTopLine";
            this.ccmTopLine.Vertical = false;
            // 
            // PurchaseReport
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = null;
            this.Controls.Add(this.ccmTopLine);
            this.Controls.Add(this.lblNoData);
            this.Controls.Add(this.PurchaseReportViewer);
            this.Controls.Add(this.ReportPanelPurchase);
            this.Font = null;
            this.Icon = null;
            this.Name = "PurchaseReport";
            this.Load += new System.EventHandler(this.PurchaseReport_Load);
            this.Resize += new System.EventHandler(this.PurchaseReport_Resize);
            this.ReportPanelPurchase.ResumeLayout(false);
            this.ReportPanelPurchase.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Panel ReportPanelPurchase;
        private System.Windows.Forms.ComboBox cmbItemName;
        private System.Windows.Forms.Label lblItemName;
        private System.Windows.Forms.DateTimePicker ToDatePicker;
        private System.Windows.Forms.DateTimePicker FromDatePicker;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label lblToDate;
        private System.Windows.Forms.Label lblFromDate;
        private CCMUI.Controls.CCMButton btnPurchaseReport;
        private Microsoft.Reporting.WinForms.ReportViewer PurchaseReportViewer;
        private System.Windows.Forms.Label lblNoData;
        private CCMUI.Controls.CCMLine ccmTopLine;
        private CCMUI.Controls.CCMButton PurchaseBackButton;
    }
}

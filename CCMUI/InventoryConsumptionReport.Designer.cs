namespace CCMUI
{
    partial class InventoryConsumptionReport
    {
        private System.ComponentModel.IContainer components = null;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(InventoryConsumptionReport));
            this.ReportPanelInventoryConsumption = new System.Windows.Forms.Panel();
            this.InventoryConsumeBackButton = new CCMUI.Controls.CCMButton();
            this.ToDatePicker = new System.Windows.Forms.DateTimePicker();
            this.lblToDate = new System.Windows.Forms.Label();
            this.FromDatePicker = new System.Windows.Forms.DateTimePicker();
            this.lblFromDate = new System.Windows.Forms.Label();
            this.cmbProduct = new System.Windows.Forms.ComboBox();
            this.btnInventoryReport = new CCMUI.Controls.CCMButton();
            this.lblInventoryItemName = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.InventoryConsumptionReportViewer = new Microsoft.Reporting.WinForms.ReportViewer();
            this.lblNoData = new System.Windows.Forms.Label();
            this.ccmTopLine = new CCMUI.Controls.CCMLine();
            this.ReportPanelInventoryConsumption.SuspendLayout();
            this.SuspendLayout();
            // 
            // ReportPanelInventoryConsumption
            // 
            this.ReportPanelInventoryConsumption.AccessibleDescription = null;
            this.ReportPanelInventoryConsumption.AccessibleName = null;
            resources.ApplyResources(this.ReportPanelInventoryConsumption, "ReportPanelInventoryConsumption");
            this.ReportPanelInventoryConsumption.BackgroundImage = null;
            this.ReportPanelInventoryConsumption.Controls.Add(this.InventoryConsumeBackButton);
            this.ReportPanelInventoryConsumption.Controls.Add(this.ToDatePicker);
            this.ReportPanelInventoryConsumption.Controls.Add(this.lblToDate);
            this.ReportPanelInventoryConsumption.Controls.Add(this.FromDatePicker);
            this.ReportPanelInventoryConsumption.Controls.Add(this.lblFromDate);
            this.ReportPanelInventoryConsumption.Controls.Add(this.cmbProduct);
            this.ReportPanelInventoryConsumption.Controls.Add(this.btnInventoryReport);
            this.ReportPanelInventoryConsumption.Controls.Add(this.lblInventoryItemName);
            this.ReportPanelInventoryConsumption.Controls.Add(this.label22);
            this.ReportPanelInventoryConsumption.Name = "ReportPanelInventoryConsumption";
            // 
            // InventoryConsumeBackButton
            // 
            this.InventoryConsumeBackButton.AccessibleDescription = null;
            this.InventoryConsumeBackButton.AccessibleName = null;
            resources.ApplyResources(this.InventoryConsumeBackButton, "InventoryConsumeBackButton");
            this.InventoryConsumeBackButton.BackColor = System.Drawing.Color.FromArgb(0, 236, 233, 216);
            this.InventoryConsumeBackButton.BackgroundImage = null;
            this.InventoryConsumeBackButton.DialogResult = System.Windows.Forms.DialogResult.None;
            this.InventoryConsumeBackButton.Font = null;
            this.InventoryConsumeBackButton.Name = "InventoryConsumeBackButton";
            this.InventoryConsumeBackButton.Scheme = CCMUI.Controls.CCMButton.Schemes.Blue;
            this.InventoryConsumeBackButton.Click += new System.EventHandler(this.InventoryConsumeBackButton_Click);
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
            // lblToDate
            // 
            this.lblToDate.AccessibleDescription = null;
            this.lblToDate.AccessibleName = null;
            resources.ApplyResources(this.lblToDate, "lblToDate");
            this.lblToDate.ForeColor = System.Drawing.Color.Black;
            this.lblToDate.Name = "lblToDate";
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
            // lblFromDate
            // 
            this.lblFromDate.AccessibleDescription = null;
            this.lblFromDate.AccessibleName = null;
            resources.ApplyResources(this.lblFromDate, "lblFromDate");
            this.lblFromDate.ForeColor = System.Drawing.Color.Black;
            this.lblFromDate.Name = "lblFromDate";
            // 
            // cmbProduct
            // 
            this.cmbProduct.AccessibleDescription = null;
            this.cmbProduct.AccessibleName = null;
            resources.ApplyResources(this.cmbProduct, "cmbProduct");
            this.cmbProduct.BackgroundImage = null;
            this.cmbProduct.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbProduct.Font = null;
            this.cmbProduct.FormattingEnabled = true;
            this.cmbProduct.Name = "cmbProduct";
            // 
            // btnInventoryReport
            // 
            this.btnInventoryReport.AccessibleDescription = null;
            this.btnInventoryReport.AccessibleName = null;
            resources.ApplyResources(this.btnInventoryReport, "btnInventoryReport");
            this.btnInventoryReport.BackColor = System.Drawing.Color.FromArgb(0, 236, 233, 216);
            this.btnInventoryReport.BackgroundImage = null;
            this.btnInventoryReport.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnInventoryReport.Font = null;
            this.btnInventoryReport.Name = "btnInventoryReport";
            this.btnInventoryReport.Scheme = CCMUI.Controls.CCMButton.Schemes.Blue;
            this.btnInventoryReport.Click += new System.EventHandler(this.btnInventoryReport_Click);
            // 
            // lblInventoryItemName
            // 
            this.lblInventoryItemName.AccessibleDescription = null;
            this.lblInventoryItemName.AccessibleName = null;
            resources.ApplyResources(this.lblInventoryItemName, "lblInventoryItemName");
            this.lblInventoryItemName.Name = "lblInventoryItemName";
            // 
            // label22
            // 
            this.label22.AccessibleDescription = null;
            this.label22.AccessibleName = null;
            resources.ApplyResources(this.label22, "label22");
            this.label22.ForeColor = System.Drawing.Color.FromArgb(0, 84, 227);
            this.label22.Name = "label22";
            // 
            // InventoryConsumptionReportViewer
            // 
            this.InventoryConsumptionReportViewer.AccessibleDescription = null;
            this.InventoryConsumptionReportViewer.AccessibleName = null;
            resources.ApplyResources(this.InventoryConsumptionReportViewer, "InventoryConsumptionReportViewer");
            this.InventoryConsumptionReportViewer.BackgroundImage = null;
            this.InventoryConsumptionReportViewer.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.InventoryConsumptionReportViewer.Font = null;
            this.InventoryConsumptionReportViewer.LocalReport.DisplayName = "ProductandServiceConsumptionReport";
            this.InventoryConsumptionReportViewer.Name = "InventoryConsumptionReportViewer";
            this.InventoryConsumptionReportViewer.ServerReport.DisplayName = "ProductandServiceConsumptionReport";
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
            // InventoryConsumptionReport
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.BackgroundImage = null;
            this.Controls.Add(this.ccmTopLine);
            this.Controls.Add(this.lblNoData);
            this.Controls.Add(this.InventoryConsumptionReportViewer);
            this.Controls.Add(this.ReportPanelInventoryConsumption);
            this.Font = null;
            this.Icon = null;
            this.Name = "InventoryConsumptionReport";
            this.Load += new System.EventHandler(this.InventoryConsumptionReport_Load);
            this.Resize += new System.EventHandler(this.InventoryConsumptionReport_Resize);
            this.ReportPanelInventoryConsumption.ResumeLayout(false);
            this.ReportPanelInventoryConsumption.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Panel ReportPanelInventoryConsumption;
        private CCMUI.Controls.CCMButton btnInventoryReport;
        private System.Windows.Forms.Label lblInventoryItemName;
        private System.Windows.Forms.Label label22;
        private Microsoft.Reporting.WinForms.ReportViewer InventoryConsumptionReportViewer;
        private System.Windows.Forms.ComboBox cmbProduct;
        private System.Windows.Forms.DateTimePicker ToDatePicker;
        private System.Windows.Forms.Label lblToDate;
        private System.Windows.Forms.DateTimePicker FromDatePicker;
        private System.Windows.Forms.Label lblFromDate;
        private System.Windows.Forms.Label lblNoData;
        private CCMUI.Controls.CCMLine ccmTopLine;
        private CCMUI.Controls.CCMButton InventoryConsumeBackButton;
    }
}

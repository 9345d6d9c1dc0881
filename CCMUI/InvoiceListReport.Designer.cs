namespace CCMUI
{
    partial class InvoiceListReport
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(InvoiceListReport));
            this.ReportPanelCollection = new System.Windows.Forms.Panel();
            this.InvoiceListBackButton = new CCMUI.Controls.CCMButton();
            this.btnShowInvoiceListReport = new CCMUI.Controls.CCMButton();
            this.ToDatePicker = new System.Windows.Forms.DateTimePicker();
            this.FromDatePicker = new System.Windows.Forms.DateTimePicker();
            this.label1 = new System.Windows.Forms.Label();
            this.lblToDate = new System.Windows.Forms.Label();
            this.lblFromDate = new System.Windows.Forms.Label();
            this.InvoiceListReportViewer = new Microsoft.Reporting.WinForms.ReportViewer();
            this.lblNoData = new System.Windows.Forms.Label();
            this.ccmTopLine = new CCMUI.Controls.CCMLine();
            this.ReportPanelCollection.SuspendLayout();
            this.SuspendLayout();
            // 
            // ReportPanelCollection
            // 
            this.ReportPanelCollection.AccessibleDescription = null;
            this.ReportPanelCollection.AccessibleName = null;
            resources.ApplyResources(this.ReportPanelCollection, "ReportPanelCollection");
            this.ReportPanelCollection.BackgroundImage = null;
            this.ReportPanelCollection.Controls.Add(this.InvoiceListBackButton);
            this.ReportPanelCollection.Controls.Add(this.btnShowInvoiceListReport);
            this.ReportPanelCollection.Controls.Add(this.ToDatePicker);
            this.ReportPanelCollection.Controls.Add(this.FromDatePicker);
            this.ReportPanelCollection.Controls.Add(this.label1);
            this.ReportPanelCollection.Controls.Add(this.lblToDate);
            this.ReportPanelCollection.Controls.Add(this.lblFromDate);
            this.ReportPanelCollection.Name = "ReportPanelCollection";
            // 
            // InvoiceListBackButton
            // 
            this.InvoiceListBackButton.AccessibleDescription = null;
            this.InvoiceListBackButton.AccessibleName = null;
            resources.ApplyResources(this.InvoiceListBackButton, "InvoiceListBackButton");
            this.InvoiceListBackButton.BackColor = System.Drawing.Color.FromArgb(0, 236, 233, 216);
            this.InvoiceListBackButton.BackgroundImage = null;
            this.InvoiceListBackButton.DialogResult = System.Windows.Forms.DialogResult.None;
            this.InvoiceListBackButton.Font = null;
            this.InvoiceListBackButton.Name = "InvoiceListBackButton";
            this.InvoiceListBackButton.Scheme = CCMUI.Controls.CCMButton.Schemes.Blue;
            this.InvoiceListBackButton.Click += new System.EventHandler(this.InvoiceListBackButton_Click);
            // 
            // btnShowInvoiceListReport
            // 
            this.btnShowInvoiceListReport.AccessibleDescription = null;
            this.btnShowInvoiceListReport.AccessibleName = null;
            resources.ApplyResources(this.btnShowInvoiceListReport, "btnShowInvoiceListReport");
            this.btnShowInvoiceListReport.BackColor = System.Drawing.Color.FromArgb(0, 236, 233, 216);
            this.btnShowInvoiceListReport.BackgroundImage = null;
            this.btnShowInvoiceListReport.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnShowInvoiceListReport.Font = null;
            this.btnShowInvoiceListReport.Name = "btnShowInvoiceListReport";
            this.btnShowInvoiceListReport.Scheme = CCMUI.Controls.CCMButton.Schemes.Blue;
            this.btnShowInvoiceListReport.Click += new System.EventHandler(this.btnShowInvoiceListReport_Click);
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
            // label1
            // 
            this.label1.AccessibleDescription = null;
            this.label1.AccessibleName = null;
            resources.ApplyResources(this.label1, "label1");
            this.label1.ForeColor = System.Drawing.Color.FromArgb(0, 84, 227);
            this.label1.Name = "label1";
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
            // InvoiceListReportViewer
            // 
            this.InvoiceListReportViewer.AccessibleDescription = null;
            this.InvoiceListReportViewer.AccessibleName = null;
            resources.ApplyResources(this.InvoiceListReportViewer, "InvoiceListReportViewer");
            this.InvoiceListReportViewer.BackgroundImage = null;
            this.InvoiceListReportViewer.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.InvoiceListReportViewer.Font = null;
            this.InvoiceListReportViewer.Name = "InvoiceListReportViewer";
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
            // InvoiceListReport
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = null;
            this.Controls.Add(this.ccmTopLine);
            this.Controls.Add(this.lblNoData);
            this.Controls.Add(this.InvoiceListReportViewer);
            this.Controls.Add(this.ReportPanelCollection);
            this.Font = null;
            this.Icon = null;
            this.Name = "InvoiceListReport";
            this.Load += new System.EventHandler(this.InvoiceListReport_Load);
            this.Resize += new System.EventHandler(this.InvoiceListReport_Resize);
            this.ReportPanelCollection.ResumeLayout(false);
            this.ReportPanelCollection.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Panel ReportPanelCollection;
        private CCMUI.Controls.CCMButton btnShowInvoiceListReport;
        private System.Windows.Forms.DateTimePicker ToDatePicker;
        private System.Windows.Forms.DateTimePicker FromDatePicker;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lblToDate;
        private System.Windows.Forms.Label lblFromDate;
        private Microsoft.Reporting.WinForms.ReportViewer InvoiceListReportViewer;
        private System.Windows.Forms.Label lblNoData;
        private CCMUI.Controls.CCMLine ccmTopLine;
        private CCMUI.Controls.CCMButton InvoiceListBackButton;
    }
}

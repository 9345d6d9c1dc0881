namespace CCMUI
{
    partial class PrinterSummaryReport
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PrinterSummaryReport));
            this.ReportPanelPCUsage = new System.Windows.Forms.Panel();
            this.PrinterSummaryBackButton = new CCMUI.Controls.CCMButton();
            this.ShowButton = new CCMUI.Controls.CCMButton();
            this.PrinterNameDropDown = new System.Windows.Forms.ComboBox();
            this.TerminalNameLabel = new System.Windows.Forms.Label();
            this.ToDatePicker = new System.Windows.Forms.DateTimePicker();
            this.ToDateLabel = new System.Windows.Forms.Label();
            this.FromDatePicker = new System.Windows.Forms.DateTimePicker();
            this.label26 = new System.Windows.Forms.Label();
            this.FromDateLabel = new System.Windows.Forms.Label();
            this.PrinterSummaryReportViewer = new Microsoft.Reporting.WinForms.ReportViewer();
            this.lblNoData = new System.Windows.Forms.Label();
            this.ccmTopLine = new CCMUI.Controls.CCMLine();
            this.ReportPanelPCUsage.SuspendLayout();
            this.SuspendLayout();
            // 
            // ReportPanelPCUsage
            // 
            this.ReportPanelPCUsage.AccessibleDescription = null;
            this.ReportPanelPCUsage.AccessibleName = null;
            resources.ApplyResources(this.ReportPanelPCUsage, "ReportPanelPCUsage");
            this.ReportPanelPCUsage.BackgroundImage = null;
            this.ReportPanelPCUsage.Controls.Add(this.PrinterSummaryBackButton);
            this.ReportPanelPCUsage.Controls.Add(this.ShowButton);
            this.ReportPanelPCUsage.Controls.Add(this.PrinterNameDropDown);
            this.ReportPanelPCUsage.Controls.Add(this.TerminalNameLabel);
            this.ReportPanelPCUsage.Controls.Add(this.ToDatePicker);
            this.ReportPanelPCUsage.Controls.Add(this.ToDateLabel);
            this.ReportPanelPCUsage.Controls.Add(this.FromDatePicker);
            this.ReportPanelPCUsage.Controls.Add(this.label26);
            this.ReportPanelPCUsage.Controls.Add(this.FromDateLabel);
            this.ReportPanelPCUsage.ForeColor = System.Drawing.Color.CornflowerBlue;
            this.ReportPanelPCUsage.Name = "ReportPanelPCUsage";
            // 
            // PrinterSummaryBackButton
            // 
            this.PrinterSummaryBackButton.AccessibleDescription = null;
            this.PrinterSummaryBackButton.AccessibleName = null;
            resources.ApplyResources(this.PrinterSummaryBackButton, "PrinterSummaryBackButton");
            this.PrinterSummaryBackButton.BackColor = System.Drawing.Color.FromArgb(0, 236, 233, 216);
            this.PrinterSummaryBackButton.BackgroundImage = null;
            this.PrinterSummaryBackButton.DialogResult = System.Windows.Forms.DialogResult.None;
            this.PrinterSummaryBackButton.Font = null;
            this.PrinterSummaryBackButton.Name = "PrinterSummaryBackButton";
            this.PrinterSummaryBackButton.Scheme = CCMUI.Controls.CCMButton.Schemes.Blue;
            this.PrinterSummaryBackButton.Click += new System.EventHandler(this.PrinterSummaryBackButton_Click);
            // 
            // ShowButton
            // 
            this.ShowButton.AccessibleDescription = null;
            this.ShowButton.AccessibleName = null;
            resources.ApplyResources(this.ShowButton, "ShowButton");
            this.ShowButton.BackColor = System.Drawing.Color.FromArgb(0, 236, 233, 216);
            this.ShowButton.BackgroundImage = null;
            this.ShowButton.DialogResult = System.Windows.Forms.DialogResult.None;
            this.ShowButton.Font = null;
            this.ShowButton.Name = "ShowButton";
            this.ShowButton.Scheme = CCMUI.Controls.CCMButton.Schemes.Blue;
            this.ShowButton.Click += new System.EventHandler(this.ShowButton_Click);
            // 
            // PrinterNameDropDown
            // 
            this.PrinterNameDropDown.AccessibleDescription = null;
            this.PrinterNameDropDown.AccessibleName = null;
            resources.ApplyResources(this.PrinterNameDropDown, "PrinterNameDropDown");
            this.PrinterNameDropDown.BackgroundImage = null;
            this.PrinterNameDropDown.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.PrinterNameDropDown.Font = null;
            this.PrinterNameDropDown.FormattingEnabled = true;
            this.PrinterNameDropDown.Name = "PrinterNameDropDown";
            // 
            // TerminalNameLabel
            // 
            this.TerminalNameLabel.AccessibleDescription = null;
            this.TerminalNameLabel.AccessibleName = null;
            resources.ApplyResources(this.TerminalNameLabel, "TerminalNameLabel");
            this.TerminalNameLabel.ForeColor = System.Drawing.Color.Black;
            this.TerminalNameLabel.Name = "TerminalNameLabel";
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
            // ToDateLabel
            // 
            this.ToDateLabel.AccessibleDescription = null;
            this.ToDateLabel.AccessibleName = null;
            resources.ApplyResources(this.ToDateLabel, "ToDateLabel");
            this.ToDateLabel.ForeColor = System.Drawing.Color.Black;
            this.ToDateLabel.Name = "ToDateLabel";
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
            // label26
            // 
            this.label26.AccessibleDescription = null;
            this.label26.AccessibleName = null;
            resources.ApplyResources(this.label26, "label26");
            this.label26.ForeColor = System.Drawing.Color.FromArgb(0, 84, 227);
            this.label26.Name = "label26";
            // 
            // FromDateLabel
            // 
            this.FromDateLabel.AccessibleDescription = null;
            this.FromDateLabel.AccessibleName = null;
            resources.ApplyResources(this.FromDateLabel, "FromDateLabel");
            this.FromDateLabel.ForeColor = System.Drawing.Color.Black;
            this.FromDateLabel.Name = "FromDateLabel";
            // 
            // PrinterSummaryReportViewer
            // 
            this.PrinterSummaryReportViewer.AccessibleDescription = null;
            this.PrinterSummaryReportViewer.AccessibleName = null;
            resources.ApplyResources(this.PrinterSummaryReportViewer, "PrinterSummaryReportViewer");
            this.PrinterSummaryReportViewer.BackgroundImage = null;
            this.PrinterSummaryReportViewer.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.PrinterSummaryReportViewer.Font = null;
            this.PrinterSummaryReportViewer.LocalReport.DisplayName = "PrinterSummaryReport";
            this.PrinterSummaryReportViewer.Name = "PrinterSummaryReportViewer";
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
            // PrinterSummaryReport
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.BackgroundImage = null;
            this.Controls.Add(this.ccmTopLine);
            this.Controls.Add(this.lblNoData);
            this.Controls.Add(this.PrinterSummaryReportViewer);
            this.Controls.Add(this.ReportPanelPCUsage);
            this.Font = null;
            this.Icon = null;
            this.Name = "PrinterSummaryReport";
            this.Load += new System.EventHandler(this.TerminalPrinterUsageReport_Load);
            this.Resize += new System.EventHandler(this.PrinterSummaryReport_Resize);
            this.ReportPanelPCUsage.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Panel ReportPanelPCUsage;
        private CCMUI.Controls.CCMButton ShowButton;
        private System.Windows.Forms.ComboBox PrinterNameDropDown;
        private System.Windows.Forms.Label TerminalNameLabel;
        private System.Windows.Forms.DateTimePicker ToDatePicker;
        private System.Windows.Forms.Label ToDateLabel;
        private System.Windows.Forms.DateTimePicker FromDatePicker;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.Label FromDateLabel;
        private Microsoft.Reporting.WinForms.ReportViewer PrinterSummaryReportViewer;
        private System.Windows.Forms.Label lblNoData;
        private CCMUI.Controls.CCMLine ccmTopLine;
        private CCMUI.Controls.CCMButton PrinterSummaryBackButton;
    }
}

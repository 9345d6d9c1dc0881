namespace CCMUI
{
    partial class DailyRegisterReport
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
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DailyRegisterReport));
            this.ReportPanelPCUsage = new System.Windows.Forms.Panel();
            this.DailyRegBackButton = new CCMUI.Controls.CCMButton();
            this.labelToDate = new System.Windows.Forms.Label();
            this.labelFromDate = new System.Windows.Forms.Label();
            this.ShowButton = new CCMUI.Controls.CCMButton();
            this.dateTimePickerToDate = new System.Windows.Forms.DateTimePicker();
            this.DatePicker = new System.Windows.Forms.DateTimePicker();
            this.label26 = new System.Windows.Forms.Label();
            this.DailyRegisterReportViewer = new Microsoft.Reporting.WinForms.ReportViewer();
            this.lblNoData = new System.Windows.Forms.Label();
            this.ccmTopLine = new CCMUI.Controls.CCMLine();
            this.ReportPanelPCUsage.SuspendLayout();
            this.SuspendLayout();
            // 
            // ReportPanelPCUsage
            // 
            resources.ApplyResources(this.ReportPanelPCUsage, "ReportPanelPCUsage");
            this.ReportPanelPCUsage.Controls.Add(this.DailyRegBackButton);
            this.ReportPanelPCUsage.Controls.Add(this.labelToDate);
            this.ReportPanelPCUsage.Controls.Add(this.labelFromDate);
            this.ReportPanelPCUsage.Controls.Add(this.ShowButton);
            this.ReportPanelPCUsage.Controls.Add(this.dateTimePickerToDate);
            this.ReportPanelPCUsage.Controls.Add(this.DatePicker);
            this.ReportPanelPCUsage.Controls.Add(this.label26);
            this.ReportPanelPCUsage.ForeColor = System.Drawing.Color.CornflowerBlue;
            this.ReportPanelPCUsage.Name = "ReportPanelPCUsage";
            // 
            // DailyRegBackButton
            // 
            this.DailyRegBackButton.BackColor = System.Drawing.Color.FromArgb(0, 236, 233, 216);
            this.DailyRegBackButton.DialogResult = System.Windows.Forms.DialogResult.None;
            resources.ApplyResources(this.DailyRegBackButton, "DailyRegBackButton");
            this.DailyRegBackButton.Name = "DailyRegBackButton";
            this.DailyRegBackButton.Scheme = CCMUI.Controls.CCMButton.Schemes.Blue;
            this.DailyRegBackButton.Click += new System.EventHandler(this.DailyRegBackButton_Click);
            // 
            // labelToDate
            // 
            resources.ApplyResources(this.labelToDate, "labelToDate");
            this.labelToDate.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelToDate.Name = "labelToDate";
            // 
            // labelFromDate
            // 
            resources.ApplyResources(this.labelFromDate, "labelFromDate");
            this.labelFromDate.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelFromDate.Name = "labelFromDate";
            // 
            // ShowButton
            // 
            this.ShowButton.BackColor = System.Drawing.Color.FromArgb(0, 236, 233, 216);
            this.ShowButton.DialogResult = System.Windows.Forms.DialogResult.None;
            resources.ApplyResources(this.ShowButton, "ShowButton");
            this.ShowButton.Name = "ShowButton";
            this.ShowButton.Scheme = CCMUI.Controls.CCMButton.Schemes.Blue;
            this.ShowButton.Click += new System.EventHandler(this.ShowButton_Click);
            // 
            // dateTimePickerToDate
            // 
            resources.ApplyResources(this.dateTimePickerToDate, "dateTimePickerToDate");
            this.dateTimePickerToDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePickerToDate.Name = "dateTimePickerToDate";
            // 
            // DatePicker
            // 
            resources.ApplyResources(this.DatePicker, "DatePicker");
            this.DatePicker.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.DatePicker.Name = "DatePicker";
            // 
            // label26
            // 
            resources.ApplyResources(this.label26, "label26");
            this.label26.ForeColor = System.Drawing.Color.FromArgb(0, 84, 227);
            this.label26.Name = "label26";
            // 
            // DailyRegisterReportViewer
            // 
            resources.ApplyResources(this.DailyRegisterReportViewer, "DailyRegisterReportViewer");
            this.DailyRegisterReportViewer.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.DailyRegisterReportViewer.Name = "DailyRegisterReportViewer";
            // 
            // lblNoData
            // 
            resources.ApplyResources(this.lblNoData, "lblNoData");
            this.lblNoData.ForeColor = System.Drawing.Color.Black;
            this.lblNoData.Name = "lblNoData";
            // 
            // ccmTopLine
            // 
            resources.ApplyResources(this.ccmTopLine, "ccmTopLine");
            this.ccmTopLine.LineColor = System.Drawing.Color.Black;
            this.ccmTopLine.LineWidth = 1;
            this.ccmTopLine.Name = "ccmTopLine";
            this.ccmTopLine.Vertical = false;
            // 
            // DailyRegisterReport
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.ccmTopLine);
            this.Controls.Add(this.lblNoData);
            this.Controls.Add(this.DailyRegisterReportViewer);
            this.Controls.Add(this.ReportPanelPCUsage);
            this.Name = "DailyRegisterReport";
            this.Load += new System.EventHandler(this.DailyRegisterReport_Load);
            this.Resize += new System.EventHandler(this.DailyRegisterReport_Resize);
            this.ReportPanelPCUsage.ResumeLayout(false);
            this.ReportPanelPCUsage.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Panel ReportPanelPCUsage;
        private System.Windows.Forms.DateTimePicker DatePicker;
        private System.Windows.Forms.Label label26;
        private Microsoft.Reporting.WinForms.ReportViewer DailyRegisterReportViewer;
        private System.Windows.Forms.Label lblNoData;
        private CCMUI.Controls.CCMButton ShowButton;
        private System.Windows.Forms.Label labelFromDate;
        private CCMUI.Controls.CCMLine ccmTopLine;
        private CCMUI.Controls.CCMButton DailyRegBackButton;
        private System.Windows.Forms.Label labelToDate;
        private System.Windows.Forms.DateTimePicker dateTimePickerToDate;
    }
}

namespace CCMUI
{
    partial class TicketSummaryReport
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TicketSummaryReport));
            this.ReportPanelPCUsage = new System.Windows.Forms.Panel();
            this.ToDatePicker = new System.Windows.Forms.DateTimePicker();
            this.lblToDate = new System.Windows.Forms.Label();
            this.FromDatePicker = new System.Windows.Forms.DateTimePicker();
            this.lblFromDate = new System.Windows.Forms.Label();
            this.TicketSummaryBackButton = new CCMUI.Controls.CCMButton();
            this.ShowButton = new CCMUI.Controls.CCMButton();
            this.label26 = new System.Windows.Forms.Label();
            this.TicketSummaryReportViewer = new Microsoft.Reporting.WinForms.ReportViewer();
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
            this.ReportPanelPCUsage.Controls.Add(this.ToDatePicker);
            this.ReportPanelPCUsage.Controls.Add(this.lblToDate);
            this.ReportPanelPCUsage.Controls.Add(this.FromDatePicker);
            this.ReportPanelPCUsage.Controls.Add(this.lblFromDate);
            this.ReportPanelPCUsage.Controls.Add(this.TicketSummaryBackButton);
            this.ReportPanelPCUsage.Controls.Add(this.ShowButton);
            this.ReportPanelPCUsage.Controls.Add(this.label26);
            this.ReportPanelPCUsage.ForeColor = System.Drawing.Color.CornflowerBlue;
            this.ReportPanelPCUsage.Name = "ReportPanelPCUsage";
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
            // TicketSummaryBackButton
            // 
            this.TicketSummaryBackButton.AccessibleDescription = null;
            this.TicketSummaryBackButton.AccessibleName = null;
            resources.ApplyResources(this.TicketSummaryBackButton, "TicketSummaryBackButton");
            this.TicketSummaryBackButton.BackColor = System.Drawing.Color.FromArgb(0, 236, 233, 216);
            this.TicketSummaryBackButton.BackgroundImage = null;
            this.TicketSummaryBackButton.DialogResult = System.Windows.Forms.DialogResult.None;
            this.TicketSummaryBackButton.Font = null;
            this.TicketSummaryBackButton.Name = "TicketSummaryBackButton";
            this.TicketSummaryBackButton.Scheme = CCMUI.Controls.CCMButton.Schemes.Blue;
            this.TicketSummaryBackButton.Click += new System.EventHandler(this.TicketSummaryBackButton_Click);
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
            // label26
            // 
            this.label26.AccessibleDescription = null;
            this.label26.AccessibleName = null;
            resources.ApplyResources(this.label26, "label26");
            this.label26.ForeColor = System.Drawing.Color.FromArgb(0, 84, 227);
            this.label26.Name = "label26";
            // 
            // TicketSummaryReportViewer
            // 
            this.TicketSummaryReportViewer.AccessibleDescription = null;
            this.TicketSummaryReportViewer.AccessibleName = null;
            resources.ApplyResources(this.TicketSummaryReportViewer, "TicketSummaryReportViewer");
            this.TicketSummaryReportViewer.BackgroundImage = null;
            this.TicketSummaryReportViewer.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.TicketSummaryReportViewer.Font = null;
            this.TicketSummaryReportViewer.Name = "TicketSummaryReportViewer";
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
            // TicketSummaryReport
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = null;
            this.Controls.Add(this.ccmTopLine);
            this.Controls.Add(this.lblNoData);
            this.Controls.Add(this.TicketSummaryReportViewer);
            this.Controls.Add(this.ReportPanelPCUsage);
            this.Font = null;
            this.Icon = null;
            this.Name = "TicketSummaryReport";
            this.Load += new System.EventHandler(this.TicketSummaryReport_Load);
            this.Resize += new System.EventHandler(this.TicketSummaryReport_Resize);
            this.ReportPanelPCUsage.ResumeLayout(false);
            this.ReportPanelPCUsage.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Panel ReportPanelPCUsage;
        private System.Windows.Forms.Label label26;
        private Microsoft.Reporting.WinForms.ReportViewer TicketSummaryReportViewer;
        private System.Windows.Forms.Label lblNoData;
        private CCMUI.Controls.CCMButton ShowButton;
        private CCMUI.Controls.CCMLine ccmTopLine;
        private CCMUI.Controls.CCMButton TicketSummaryBackButton;
        private System.Windows.Forms.DateTimePicker ToDatePicker;
        private System.Windows.Forms.Label lblToDate;
        private System.Windows.Forms.DateTimePicker FromDatePicker;
        private System.Windows.Forms.Label lblFromDate;
    }
}

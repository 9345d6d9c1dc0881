namespace CCMUI
{
    partial class TicketHistoryReport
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TicketHistoryReport));
            this.ReportPanelPCUsage = new System.Windows.Forms.Panel();
            this.cmbStatus = new System.Windows.Forms.ComboBox();
            this.lblTicketStatus = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.DatePickerExpiryDt = new System.Windows.Forms.DateTimePicker();
            this.txtMinutes = new System.Windows.Forms.TextBox();
            this.lblMinutes = new System.Windows.Forms.Label();
            this.TicketHistoryBackButton = new CCMUI.Controls.CCMButton();
            this.lblPrintDt = new System.Windows.Forms.Label();
            this.ShowButton = new CCMUI.Controls.CCMButton();
            this.DatePickerPrintedDt = new System.Windows.Forms.DateTimePicker();
            this.label26 = new System.Windows.Forms.Label();
            this.TicketHistoryReportViewer = new Microsoft.Reporting.WinForms.ReportViewer();
            this.lblNoData = new System.Windows.Forms.Label();
            this.ReportPanelPCUsage.SuspendLayout();
            this.SuspendLayout();
            // 
            // ReportPanelPCUsage
            // 
            this.ReportPanelPCUsage.AccessibleDescription = null;
            this.ReportPanelPCUsage.AccessibleName = null;
            resources.ApplyResources(this.ReportPanelPCUsage, "ReportPanelPCUsage");
            this.ReportPanelPCUsage.BackgroundImage = null;
            this.ReportPanelPCUsage.Controls.Add(this.cmbStatus);
            this.ReportPanelPCUsage.Controls.Add(this.lblTicketStatus);
            this.ReportPanelPCUsage.Controls.Add(this.label1);
            this.ReportPanelPCUsage.Controls.Add(this.DatePickerExpiryDt);
            this.ReportPanelPCUsage.Controls.Add(this.txtMinutes);
            this.ReportPanelPCUsage.Controls.Add(this.lblMinutes);
            this.ReportPanelPCUsage.Controls.Add(this.TicketHistoryBackButton);
            this.ReportPanelPCUsage.Controls.Add(this.lblPrintDt);
            this.ReportPanelPCUsage.Controls.Add(this.ShowButton);
            this.ReportPanelPCUsage.Controls.Add(this.DatePickerPrintedDt);
            this.ReportPanelPCUsage.Controls.Add(this.label26);
            this.ReportPanelPCUsage.ForeColor = System.Drawing.Color.CornflowerBlue;
            this.ReportPanelPCUsage.Name = "ReportPanelPCUsage";
            // 
            // cmbStatus
            // 
            this.cmbStatus.AccessibleDescription = null;
            this.cmbStatus.AccessibleName = null;
            resources.ApplyResources(this.cmbStatus, "cmbStatus");
            this.cmbStatus.BackgroundImage = null;
            this.cmbStatus.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbStatus.FormattingEnabled = true;
            this.cmbStatus.Name = "cmbStatus";
            // 
            // lblTicketStatus
            // 
            this.lblTicketStatus.AccessibleDescription = null;
            this.lblTicketStatus.AccessibleName = null;
            resources.ApplyResources(this.lblTicketStatus, "lblTicketStatus");
            this.lblTicketStatus.Font = null;
            this.lblTicketStatus.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblTicketStatus.Name = "lblTicketStatus";
            // 
            // label1
            // 
            this.label1.AccessibleDescription = null;
            this.label1.AccessibleName = null;
            resources.ApplyResources(this.label1, "label1");
            this.label1.Font = null;
            this.label1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label1.Name = "label1";
            // 
            // DatePickerExpiryDt
            // 
            this.DatePickerExpiryDt.AccessibleDescription = null;
            this.DatePickerExpiryDt.AccessibleName = null;
            resources.ApplyResources(this.DatePickerExpiryDt, "DatePickerExpiryDt");
            this.DatePickerExpiryDt.BackgroundImage = null;
            this.DatePickerExpiryDt.CalendarFont = null;
            this.DatePickerExpiryDt.Font = null;
            this.DatePickerExpiryDt.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.DatePickerExpiryDt.Name = "DatePickerExpiryDt";
            // 
            // txtMinutes
            // 
            this.txtMinutes.AccessibleDescription = null;
            this.txtMinutes.AccessibleName = null;
            resources.ApplyResources(this.txtMinutes, "txtMinutes");
            this.txtMinutes.BackgroundImage = null;
            this.txtMinutes.Font = null;
            this.txtMinutes.Name = "txtMinutes";
            this.txtMinutes.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtMinutes_KeyPress);
            // 
            // lblMinutes
            // 
            this.lblMinutes.AccessibleDescription = null;
            this.lblMinutes.AccessibleName = null;
            resources.ApplyResources(this.lblMinutes, "lblMinutes");
            this.lblMinutes.Font = null;
            this.lblMinutes.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblMinutes.Name = "lblMinutes";
            // 
            // TicketHistoryBackButton
            // 
            this.TicketHistoryBackButton.AccessibleDescription = null;
            this.TicketHistoryBackButton.AccessibleName = null;
            resources.ApplyResources(this.TicketHistoryBackButton, "TicketHistoryBackButton");
            this.TicketHistoryBackButton.BackColor = System.Drawing.Color.FromArgb(0, 236, 233, 216);
            this.TicketHistoryBackButton.BackgroundImage = null;
            this.TicketHistoryBackButton.DialogResult = System.Windows.Forms.DialogResult.None;
            this.TicketHistoryBackButton.Font = null;
            this.TicketHistoryBackButton.Name = "TicketHistoryBackButton";
            this.TicketHistoryBackButton.Scheme = CCMUI.Controls.CCMButton.Schemes.Blue;
            this.TicketHistoryBackButton.Click += new System.EventHandler(this.TicketHistoryBackButton_Click);
            // 
            // lblPrintDt
            // 
            this.lblPrintDt.AccessibleDescription = null;
            this.lblPrintDt.AccessibleName = null;
            resources.ApplyResources(this.lblPrintDt, "lblPrintDt");
            this.lblPrintDt.Font = null;
            this.lblPrintDt.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblPrintDt.Name = "lblPrintDt";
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
            // DatePickerPrintedDt
            // 
            this.DatePickerPrintedDt.AccessibleDescription = null;
            this.DatePickerPrintedDt.AccessibleName = null;
            resources.ApplyResources(this.DatePickerPrintedDt, "DatePickerPrintedDt");
            this.DatePickerPrintedDt.BackgroundImage = null;
            this.DatePickerPrintedDt.CalendarFont = null;
            this.DatePickerPrintedDt.Font = null;
            this.DatePickerPrintedDt.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.DatePickerPrintedDt.Name = "DatePickerPrintedDt";
            // 
            // label26
            // 
            this.label26.AccessibleDescription = null;
            this.label26.AccessibleName = null;
            resources.ApplyResources(this.label26, "label26");
            this.label26.ForeColor = System.Drawing.Color.FromArgb(0, 84, 227);
            this.label26.Name = "label26";
            // 
            // TicketHistoryReportViewer
            // 
            this.TicketHistoryReportViewer.AccessibleDescription = null;
            this.TicketHistoryReportViewer.AccessibleName = null;
            resources.ApplyResources(this.TicketHistoryReportViewer, "TicketHistoryReportViewer");
            this.TicketHistoryReportViewer.BackgroundImage = null;
            this.TicketHistoryReportViewer.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.TicketHistoryReportViewer.Font = null;
            this.TicketHistoryReportViewer.Name = "TicketHistoryReportViewer";
            // 
            // lblNoData
            // 
            this.lblNoData.AccessibleDescription = null;
            this.lblNoData.AccessibleName = null;
            resources.ApplyResources(this.lblNoData, "lblNoData");
            this.lblNoData.ForeColor = System.Drawing.Color.Black;
            this.lblNoData.Name = "lblNoData";
            // 
            // TicketHistoryReport
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = null;
            this.Controls.Add(this.lblNoData);
            this.Controls.Add(this.TicketHistoryReportViewer);
            this.Controls.Add(this.ReportPanelPCUsage);
            this.Font = null;
            this.Icon = null;
            this.Name = "TicketHistoryReport";
            this.Load += new System.EventHandler(this.TicketHistoryReport_Load);
            this.Resize += new System.EventHandler(this.TicketHistoryReport_Resize);
            this.ReportPanelPCUsage.ResumeLayout(false);
            this.ReportPanelPCUsage.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Panel ReportPanelPCUsage;
        private System.Windows.Forms.DateTimePicker DatePickerPrintedDt;
        private System.Windows.Forms.Label label26;
        private Microsoft.Reporting.WinForms.ReportViewer TicketHistoryReportViewer;
        private System.Windows.Forms.Label lblNoData;
        private CCMUI.Controls.CCMButton ShowButton;
        private System.Windows.Forms.Label lblPrintDt;
        private CCMUI.Controls.CCMButton TicketHistoryBackButton;
        private System.Windows.Forms.TextBox txtMinutes;
        private System.Windows.Forms.Label lblMinutes;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.DateTimePicker DatePickerExpiryDt;
        private System.Windows.Forms.Label lblTicketStatus;
        private System.Windows.Forms.ComboBox cmbStatus;
    }
}

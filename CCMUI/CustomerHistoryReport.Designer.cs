namespace CCMUI
{
    partial class CustomerHistoryReport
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CustomerHistoryReport));
            this.ReportPanelAdjustment = new System.Windows.Forms.Panel();
            this.CustomerHistoryBackButton = new CCMUI.Controls.CCMButton();
            this.ShowCustomerHistoryReportButton = new CCMUI.Controls.CCMButton();
            this.cmbCustomerName = new System.Windows.Forms.ComboBox();
            this.ToDatePicker = new System.Windows.Forms.DateTimePicker();
            this.lblCustomerName = new System.Windows.Forms.Label();
            this.FromDatePicker = new System.Windows.Forms.DateTimePicker();
            this.label8 = new System.Windows.Forms.Label();
            this.lblToDate = new System.Windows.Forms.Label();
            this.lblFromDate = new System.Windows.Forms.Label();
            this.CustomerHistoryReportViewer = new Microsoft.Reporting.WinForms.ReportViewer();
            this.lblNoData = new System.Windows.Forms.Label();
            this.ccmTopLine = new CCMUI.Controls.CCMLine();
            this.ReportPanelAdjustment.SuspendLayout();
            this.SuspendLayout();
            // 
            // ReportPanelAdjustment
            // 
            this.ReportPanelAdjustment.AccessibleDescription = null;
            this.ReportPanelAdjustment.AccessibleName = null;
            resources.ApplyResources(this.ReportPanelAdjustment, "ReportPanelAdjustment");
            this.ReportPanelAdjustment.BackgroundImage = null;
            this.ReportPanelAdjustment.Controls.Add(this.CustomerHistoryBackButton);
            this.ReportPanelAdjustment.Controls.Add(this.ShowCustomerHistoryReportButton);
            this.ReportPanelAdjustment.Controls.Add(this.cmbCustomerName);
            this.ReportPanelAdjustment.Controls.Add(this.ToDatePicker);
            this.ReportPanelAdjustment.Controls.Add(this.lblCustomerName);
            this.ReportPanelAdjustment.Controls.Add(this.FromDatePicker);
            this.ReportPanelAdjustment.Controls.Add(this.label8);
            this.ReportPanelAdjustment.Controls.Add(this.lblToDate);
            this.ReportPanelAdjustment.Controls.Add(this.lblFromDate);
            this.ReportPanelAdjustment.Name = "ReportPanelAdjustment";
            // 
            // CustomerHistoryBackButton
            // 
            this.CustomerHistoryBackButton.AccessibleDescription = null;
            this.CustomerHistoryBackButton.AccessibleName = null;
            resources.ApplyResources(this.CustomerHistoryBackButton, "CustomerHistoryBackButton");
            this.CustomerHistoryBackButton.BackColor = System.Drawing.Color.FromArgb(0, 236, 233, 216);
            this.CustomerHistoryBackButton.BackgroundImage = null;
            this.CustomerHistoryBackButton.DialogResult = System.Windows.Forms.DialogResult.None;
            this.CustomerHistoryBackButton.Font = null;
            this.CustomerHistoryBackButton.Name = "CustomerHistoryBackButton";
            this.CustomerHistoryBackButton.Scheme = CCMUI.Controls.CCMButton.Schemes.Blue;
            this.CustomerHistoryBackButton.Click += new System.EventHandler(this.CustomerHistoryBackButton_Click);
            // 
            // ShowCustomerHistoryReportButton
            // 
            this.ShowCustomerHistoryReportButton.AccessibleDescription = null;
            this.ShowCustomerHistoryReportButton.AccessibleName = null;
            resources.ApplyResources(this.ShowCustomerHistoryReportButton, "ShowCustomerHistoryReportButton");
            this.ShowCustomerHistoryReportButton.BackColor = System.Drawing.Color.FromArgb(0, 236, 233, 216);
            this.ShowCustomerHistoryReportButton.BackgroundImage = null;
            this.ShowCustomerHistoryReportButton.DialogResult = System.Windows.Forms.DialogResult.None;
            this.ShowCustomerHistoryReportButton.Font = null;
            this.ShowCustomerHistoryReportButton.Name = "ShowCustomerHistoryReportButton";
            this.ShowCustomerHistoryReportButton.Scheme = CCMUI.Controls.CCMButton.Schemes.Blue;
            this.ShowCustomerHistoryReportButton.Click += new System.EventHandler(this.ShowCustomerHistoryReportButton_Click);
            // 
            // cmbCustomerName
            // 
            this.cmbCustomerName.AccessibleDescription = null;
            this.cmbCustomerName.AccessibleName = null;
            resources.ApplyResources(this.cmbCustomerName, "cmbCustomerName");
            this.cmbCustomerName.BackgroundImage = null;
            this.cmbCustomerName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCustomerName.FormattingEnabled = true;
            this.cmbCustomerName.Name = "cmbCustomerName";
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
            // lblCustomerName
            // 
            this.lblCustomerName.AccessibleDescription = null;
            this.lblCustomerName.AccessibleName = null;
            resources.ApplyResources(this.lblCustomerName, "lblCustomerName");
            this.lblCustomerName.Name = "lblCustomerName";
            this.lblCustomerName.UseCompatibleTextRendering = true;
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
            // label8
            // 
            this.label8.AccessibleDescription = null;
            this.label8.AccessibleName = null;
            resources.ApplyResources(this.label8, "label8");
            this.label8.ForeColor = System.Drawing.Color.FromArgb(0, 84, 227);
            this.label8.Name = "label8";
            this.label8.UseCompatibleTextRendering = true;
            // 
            // lblToDate
            // 
            this.lblToDate.AccessibleDescription = null;
            this.lblToDate.AccessibleName = null;
            resources.ApplyResources(this.lblToDate, "lblToDate");
            this.lblToDate.Name = "lblToDate";
            this.lblToDate.UseCompatibleTextRendering = true;
            // 
            // lblFromDate
            // 
            this.lblFromDate.AccessibleDescription = null;
            this.lblFromDate.AccessibleName = null;
            resources.ApplyResources(this.lblFromDate, "lblFromDate");
            this.lblFromDate.Name = "lblFromDate";
            this.lblFromDate.UseCompatibleTextRendering = true;
            // 
            // CustomerHistoryReportViewer
            // 
            this.CustomerHistoryReportViewer.AccessibleDescription = null;
            this.CustomerHistoryReportViewer.AccessibleName = null;
            resources.ApplyResources(this.CustomerHistoryReportViewer, "CustomerHistoryReportViewer");
            this.CustomerHistoryReportViewer.BackgroundImage = null;
            this.CustomerHistoryReportViewer.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.CustomerHistoryReportViewer.Font = null;
            this.CustomerHistoryReportViewer.LocalReport.DisplayName = "UserHistoryReport";
            this.CustomerHistoryReportViewer.Name = "CustomerHistoryReportViewer";
            this.CustomerHistoryReportViewer.ServerReport.DisplayName = "UserHistoryReport";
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
            // CustomerHistoryReport
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = null;
            this.Controls.Add(this.ccmTopLine);
            this.Controls.Add(this.lblNoData);
            this.Controls.Add(this.CustomerHistoryReportViewer);
            this.Controls.Add(this.ReportPanelAdjustment);
            this.Font = null;
            this.Icon = null;
            this.Name = "CustomerHistoryReport";
            this.Load += new System.EventHandler(this.CustomerHistoryReport_Load);
            this.Resize += new System.EventHandler(this.CustomerHistoryReport_Resize);
            this.ReportPanelAdjustment.ResumeLayout(false);
            this.ReportPanelAdjustment.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Panel ReportPanelAdjustment;
        private CCMUI.Controls.CCMButton ShowCustomerHistoryReportButton;
        private System.Windows.Forms.ComboBox cmbCustomerName;
        private System.Windows.Forms.Label lblCustomerName;
        private System.Windows.Forms.DateTimePicker ToDatePicker;
        private System.Windows.Forms.DateTimePicker FromDatePicker;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label lblToDate;
        private System.Windows.Forms.Label lblFromDate;
        private Microsoft.Reporting.WinForms.ReportViewer CustomerHistoryReportViewer;
        private System.Windows.Forms.Label lblNoData;
        private CCMUI.Controls.CCMLine ccmTopLine;
        private CCMUI.Controls.CCMButton CustomerHistoryBackButton;
    }
}

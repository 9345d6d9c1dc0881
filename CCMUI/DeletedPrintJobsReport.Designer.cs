namespace CCMUI
{
    partial class DeletedPrintJobsReport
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DeletedPrintJobsReport));
            this.ReportPanelPrintUsage = new System.Windows.Forms.Panel();
            this.DeletedPrintJobBackButton = new CCMUI.Controls.CCMButton();
            this.EmployeeNameDropDown = new System.Windows.Forms.ComboBox();
            this.EmployeeNameLabel = new System.Windows.Forms.Label();
            this.TerminalNameDropDown = new System.Windows.Forms.ComboBox();
            this.TerminalNameLabel = new System.Windows.Forms.Label();
            this.ShowButton = new CCMUI.Controls.CCMButton();
            this.CustomerNameDropDown = new System.Windows.Forms.ComboBox();
            this.CustomerNameLabel = new System.Windows.Forms.Label();
            this.PrintersNameDropDown = new System.Windows.Forms.ComboBox();
            this.PrintNameLabel = new System.Windows.Forms.Label();
            this.ToDatePicker = new System.Windows.Forms.DateTimePicker();
            this.ToDateLabel = new System.Windows.Forms.Label();
            this.FromDatePicker = new System.Windows.Forms.DateTimePicker();
            this.label26 = new System.Windows.Forms.Label();
            this.FromDateLabel = new System.Windows.Forms.Label();
            this.DeletedPrintJobsReportViewer = new Microsoft.Reporting.WinForms.ReportViewer();
            this.lblNoData = new System.Windows.Forms.Label();
            this.ccmTopLine = new CCMUI.Controls.CCMLine();
            this.ReportPanelPrintUsage.SuspendLayout();
            this.SuspendLayout();
            // 
            // ReportPanelPrintUsage
            // 
            this.ReportPanelPrintUsage.AccessibleDescription = null;
            this.ReportPanelPrintUsage.AccessibleName = null;
            resources.ApplyResources(this.ReportPanelPrintUsage, "ReportPanelPrintUsage");
            this.ReportPanelPrintUsage.BackgroundImage = null;
            this.ReportPanelPrintUsage.Controls.Add(this.DeletedPrintJobBackButton);
            this.ReportPanelPrintUsage.Controls.Add(this.EmployeeNameDropDown);
            this.ReportPanelPrintUsage.Controls.Add(this.EmployeeNameLabel);
            this.ReportPanelPrintUsage.Controls.Add(this.TerminalNameDropDown);
            this.ReportPanelPrintUsage.Controls.Add(this.TerminalNameLabel);
            this.ReportPanelPrintUsage.Controls.Add(this.ShowButton);
            this.ReportPanelPrintUsage.Controls.Add(this.CustomerNameDropDown);
            this.ReportPanelPrintUsage.Controls.Add(this.CustomerNameLabel);
            this.ReportPanelPrintUsage.Controls.Add(this.PrintersNameDropDown);
            this.ReportPanelPrintUsage.Controls.Add(this.PrintNameLabel);
            this.ReportPanelPrintUsage.Controls.Add(this.ToDatePicker);
            this.ReportPanelPrintUsage.Controls.Add(this.ToDateLabel);
            this.ReportPanelPrintUsage.Controls.Add(this.FromDatePicker);
            this.ReportPanelPrintUsage.Controls.Add(this.label26);
            this.ReportPanelPrintUsage.Controls.Add(this.FromDateLabel);
            this.ReportPanelPrintUsage.ForeColor = System.Drawing.Color.CornflowerBlue;
            this.ReportPanelPrintUsage.Name = "ReportPanelPrintUsage";
            // 
            // DeletedPrintJobBackButton
            // 
            this.DeletedPrintJobBackButton.AccessibleDescription = null;
            this.DeletedPrintJobBackButton.AccessibleName = null;
            resources.ApplyResources(this.DeletedPrintJobBackButton, "DeletedPrintJobBackButton");
            this.DeletedPrintJobBackButton.BackColor = System.Drawing.Color.FromArgb(0, 236, 233, 216);
            this.DeletedPrintJobBackButton.BackgroundImage = null;
            this.DeletedPrintJobBackButton.DialogResult = System.Windows.Forms.DialogResult.None;
            this.DeletedPrintJobBackButton.Font = null;
            this.DeletedPrintJobBackButton.Name = "DeletedPrintJobBackButton";
            this.DeletedPrintJobBackButton.Scheme = CCMUI.Controls.CCMButton.Schemes.Blue;
            this.DeletedPrintJobBackButton.Click += new System.EventHandler(this.DeletedPrintJobBackButton_Click);
            // 
            // EmployeeNameDropDown
            // 
            this.EmployeeNameDropDown.AccessibleDescription = null;
            this.EmployeeNameDropDown.AccessibleName = null;
            resources.ApplyResources(this.EmployeeNameDropDown, "EmployeeNameDropDown");
            this.EmployeeNameDropDown.BackgroundImage = null;
            this.EmployeeNameDropDown.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.EmployeeNameDropDown.Font = null;
            this.EmployeeNameDropDown.FormattingEnabled = true;
            this.EmployeeNameDropDown.Name = "EmployeeNameDropDown";
            // 
            // EmployeeNameLabel
            // 
            this.EmployeeNameLabel.AccessibleDescription = null;
            this.EmployeeNameLabel.AccessibleName = null;
            resources.ApplyResources(this.EmployeeNameLabel, "EmployeeNameLabel");
            this.EmployeeNameLabel.ForeColor = System.Drawing.Color.Black;
            this.EmployeeNameLabel.Name = "EmployeeNameLabel";
            // 
            // TerminalNameDropDown
            // 
            this.TerminalNameDropDown.AccessibleDescription = null;
            this.TerminalNameDropDown.AccessibleName = null;
            resources.ApplyResources(this.TerminalNameDropDown, "TerminalNameDropDown");
            this.TerminalNameDropDown.BackgroundImage = null;
            this.TerminalNameDropDown.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.TerminalNameDropDown.Font = null;
            this.TerminalNameDropDown.FormattingEnabled = true;
            this.TerminalNameDropDown.Name = "TerminalNameDropDown";
            // 
            // TerminalNameLabel
            // 
            this.TerminalNameLabel.AccessibleDescription = null;
            this.TerminalNameLabel.AccessibleName = null;
            resources.ApplyResources(this.TerminalNameLabel, "TerminalNameLabel");
            this.TerminalNameLabel.ForeColor = System.Drawing.Color.Black;
            this.TerminalNameLabel.Name = "TerminalNameLabel";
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
            // CustomerNameDropDown
            // 
            this.CustomerNameDropDown.AccessibleDescription = null;
            this.CustomerNameDropDown.AccessibleName = null;
            resources.ApplyResources(this.CustomerNameDropDown, "CustomerNameDropDown");
            this.CustomerNameDropDown.BackgroundImage = null;
            this.CustomerNameDropDown.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CustomerNameDropDown.Font = null;
            this.CustomerNameDropDown.FormattingEnabled = true;
            this.CustomerNameDropDown.Name = "CustomerNameDropDown";
            // 
            // CustomerNameLabel
            // 
            this.CustomerNameLabel.AccessibleDescription = null;
            this.CustomerNameLabel.AccessibleName = null;
            resources.ApplyResources(this.CustomerNameLabel, "CustomerNameLabel");
            this.CustomerNameLabel.ForeColor = System.Drawing.Color.Black;
            this.CustomerNameLabel.Name = "CustomerNameLabel";
            // 
            // PrintersNameDropDown
            // 
            this.PrintersNameDropDown.AccessibleDescription = null;
            this.PrintersNameDropDown.AccessibleName = null;
            resources.ApplyResources(this.PrintersNameDropDown, "PrintersNameDropDown");
            this.PrintersNameDropDown.BackgroundImage = null;
            this.PrintersNameDropDown.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.PrintersNameDropDown.Font = null;
            this.PrintersNameDropDown.FormattingEnabled = true;
            this.PrintersNameDropDown.Name = "PrintersNameDropDown";
            // 
            // PrintNameLabel
            // 
            this.PrintNameLabel.AccessibleDescription = null;
            this.PrintNameLabel.AccessibleName = null;
            resources.ApplyResources(this.PrintNameLabel, "PrintNameLabel");
            this.PrintNameLabel.ForeColor = System.Drawing.Color.Black;
            this.PrintNameLabel.Name = "PrintNameLabel";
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
            // DeletedPrintJobsReportViewer
            // 
            this.DeletedPrintJobsReportViewer.AccessibleDescription = null;
            this.DeletedPrintJobsReportViewer.AccessibleName = null;
            resources.ApplyResources(this.DeletedPrintJobsReportViewer, "DeletedPrintJobsReportViewer");
            this.DeletedPrintJobsReportViewer.BackgroundImage = null;
            this.DeletedPrintJobsReportViewer.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.DeletedPrintJobsReportViewer.Font = null;
            this.DeletedPrintJobsReportViewer.Name = "DeletedPrintJobsReportViewer";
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
            // DeletedPrintJobsReport
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = null;
            this.Controls.Add(this.ccmTopLine);
            this.Controls.Add(this.lblNoData);
            this.Controls.Add(this.DeletedPrintJobsReportViewer);
            this.Controls.Add(this.ReportPanelPrintUsage);
            this.Font = null;
            this.Icon = null;
            this.Name = "DeletedPrintJobsReport";
            this.Load += new System.EventHandler(this.DeletedPrintJobsReport_Load);
            this.ReportPanelPrintUsage.ResumeLayout(false);
            this.ReportPanelPrintUsage.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Panel ReportPanelPrintUsage;
        private System.Windows.Forms.ComboBox EmployeeNameDropDown;
        private System.Windows.Forms.Label EmployeeNameLabel;
        private System.Windows.Forms.ComboBox TerminalNameDropDown;
        private System.Windows.Forms.Label TerminalNameLabel;
        private CCMUI.Controls.CCMButton ShowButton;
        private System.Windows.Forms.ComboBox CustomerNameDropDown;
        private System.Windows.Forms.Label CustomerNameLabel;
        private System.Windows.Forms.ComboBox PrintersNameDropDown;
        private System.Windows.Forms.Label PrintNameLabel;
        private System.Windows.Forms.DateTimePicker ToDatePicker;
        private System.Windows.Forms.Label ToDateLabel;
        private System.Windows.Forms.DateTimePicker FromDatePicker;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.Label FromDateLabel;
        private Microsoft.Reporting.WinForms.ReportViewer DeletedPrintJobsReportViewer;
        private System.Windows.Forms.Label lblNoData;
        private CCMUI.Controls.CCMLine ccmTopLine;
        private CCMUI.Controls.CCMButton DeletedPrintJobBackButton;
    }
}

namespace CCMUI
{
    partial class CustomerListReport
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CustomerListReport));
            ReportPanelCustomerList = new System.Windows.Forms.Panel();
            CustomerListBackButton = new CCMUI.Controls.CCMButton();
            lblType = new System.Windows.Forms.Label();
            cmbType = new System.Windows.Forms.ComboBox();
            btnCustomerListReport = new CCMUI.Controls.CCMButton();
            custRpt_ToDatePicker = new System.Windows.Forms.DateTimePicker();
            custRpt_FromDatePicker = new System.Windows.Forms.DateTimePicker();
            label33 = new System.Windows.Forms.Label();
            lblToDate = new System.Windows.Forms.Label();
            lblFromDate = new System.Windows.Forms.Label();
            CustomerListReportViewer = new Microsoft.Reporting.WinForms.ReportViewer();
            lblNoData = new System.Windows.Forms.Label();
            ccmTopLine = new CCMUI.Controls.CCMLine();
            ReportPanelCustomerList.SuspendLayout();
            SuspendLayout();
            // 
            // ReportPanelCustomerList
            // 
            ReportPanelCustomerList.AccessibleDescription = null;
            ReportPanelCustomerList.AccessibleName = null;
            resources.ApplyResources(ReportPanelCustomerList, "ReportPanelCustomerList");
            ReportPanelCustomerList.BackgroundImage = null;
            ReportPanelCustomerList.Controls.Add(CustomerListBackButton);
            ReportPanelCustomerList.Controls.Add(lblType);
            ReportPanelCustomerList.Controls.Add(cmbType);
            ReportPanelCustomerList.Controls.Add(btnCustomerListReport);
            ReportPanelCustomerList.Controls.Add(custRpt_ToDatePicker);
            ReportPanelCustomerList.Controls.Add(custRpt_FromDatePicker);
            ReportPanelCustomerList.Controls.Add(label33);
            ReportPanelCustomerList.Controls.Add(lblToDate);
            ReportPanelCustomerList.Controls.Add(lblFromDate);
            ReportPanelCustomerList.Name = "ReportPanelCustomerList";
            // 
            // CustomerListBackButton
            // 
            CustomerListBackButton.AccessibleDescription = null;
            CustomerListBackButton.AccessibleName = null;
            resources.ApplyResources(CustomerListBackButton, "CustomerListBackButton");
            CustomerListBackButton.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(236)))), ((int)(((byte)(233)))), ((int)(((byte)(216)))));
            CustomerListBackButton.BackgroundImage = null;
            CustomerListBackButton.DialogResult = System.Windows.Forms.DialogResult.None;
            CustomerListBackButton.Font = null;
            CustomerListBackButton.Name = "CustomerListBackButton";
            CustomerListBackButton.Scheme = CCMUI.Controls.CCMButton.Schemes.Blue;
            CustomerListBackButton.Click += new System.EventHandler(CustomerListBackButton_Click);
            // 
            // lblType
            // 
            lblType.AccessibleDescription = null;
            lblType.AccessibleName = null;
            resources.ApplyResources(lblType, "lblType");
            lblType.ForeColor = System.Drawing.Color.Black;
            lblType.Name = "lblType";
            lblType.UseCompatibleTextRendering = true;
            // 
            // cmbType
            // 
            cmbType.AccessibleDescription = null;
            cmbType.AccessibleName = null;
            resources.ApplyResources(cmbType, "cmbType");
            cmbType.BackgroundImage = null;
            cmbType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cmbType.Font = null;
            cmbType.FormattingEnabled = true;
            cmbType.Name = "cmbType";
            // 
            // btnCustomerListReport
            // 
            btnCustomerListReport.AccessibleDescription = null;
            btnCustomerListReport.AccessibleName = null;
            resources.ApplyResources(btnCustomerListReport, "btnCustomerListReport");
            btnCustomerListReport.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(236)))), ((int)(((byte)(233)))), ((int)(((byte)(216)))));
            btnCustomerListReport.BackgroundImage = null;
            btnCustomerListReport.DialogResult = System.Windows.Forms.DialogResult.None;
            btnCustomerListReport.Font = null;
            btnCustomerListReport.Name = "btnCustomerListReport";
            btnCustomerListReport.Scheme = CCMUI.Controls.CCMButton.Schemes.Blue;
            btnCustomerListReport.Click += new System.EventHandler(btnCustomerListReport_Click);
            // 
            // custRpt_ToDatePicker
            // 
            custRpt_ToDatePicker.AccessibleDescription = null;
            custRpt_ToDatePicker.AccessibleName = null;
            resources.ApplyResources(custRpt_ToDatePicker, "custRpt_ToDatePicker");
            custRpt_ToDatePicker.BackgroundImage = null;
            custRpt_ToDatePicker.CalendarFont = null;
            custRpt_ToDatePicker.Font = null;
            custRpt_ToDatePicker.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            custRpt_ToDatePicker.Name = "custRpt_ToDatePicker";
            // 
            // custRpt_FromDatePicker
            // 
            custRpt_FromDatePicker.AccessibleDescription = null;
            custRpt_FromDatePicker.AccessibleName = null;
            resources.ApplyResources(custRpt_FromDatePicker, "custRpt_FromDatePicker");
            custRpt_FromDatePicker.BackgroundImage = null;
            custRpt_FromDatePicker.CalendarFont = null;
            custRpt_FromDatePicker.Font = null;
            custRpt_FromDatePicker.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            custRpt_FromDatePicker.Name = "custRpt_FromDatePicker";
            // 
            // label33
            // 
            label33.AccessibleDescription = null;
            label33.AccessibleName = null;
            resources.ApplyResources(label33, "label33");
            label33.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(84)))), ((int)(((byte)(227)))));
            label33.Name = "label33";
            label33.UseCompatibleTextRendering = true;
            // 
            // lblToDate
            // 
            lblToDate.AccessibleDescription = null;
            lblToDate.AccessibleName = null;
            resources.ApplyResources(lblToDate, "lblToDate");
            lblToDate.Name = "lblToDate";
            lblToDate.UseCompatibleTextRendering = true;
            // 
            // lblFromDate
            // 
            lblFromDate.AccessibleDescription = null;
            lblFromDate.AccessibleName = null;
            resources.ApplyResources(lblFromDate, "lblFromDate");
            lblFromDate.Name = "lblFromDate";
            lblFromDate.UseCompatibleTextRendering = true;
            // 
            // CustomerListReportViewer
            // 
            CustomerListReportViewer.AccessibleDescription = null;
            CustomerListReportViewer.AccessibleName = null;
            resources.ApplyResources(CustomerListReportViewer, "CustomerListReportViewer");
            CustomerListReportViewer.BackgroundImage = null;
            CustomerListReportViewer.BorderStyle = System.Windows.Forms.BorderStyle.None;
            CustomerListReportViewer.Font = null;
            CustomerListReportViewer.LocalReport.DisplayName = "UserListReport";
            CustomerListReportViewer.Name = "CustomerListReportViewer";
            CustomerListReportViewer.ServerReport.DisplayName = "UserListReport";
            // 
            // lblNoData
            // 
            lblNoData.AccessibleDescription = null;
            lblNoData.AccessibleName = null;
            resources.ApplyResources(lblNoData, "lblNoData");
            lblNoData.ForeColor = System.Drawing.Color.Black;
            lblNoData.Name = "lblNoData";
            // 
            // ccmTopLine
            // 
            ccmTopLine.AccessibleDescription = null;
            ccmTopLine.AccessibleName = null;
            resources.ApplyResources(ccmTopLine, "ccmTopLine");
            ccmTopLine.BackgroundImage = null;
            ccmTopLine.Font = null;
            ccmTopLine.LineColor = System.Drawing.Color.Black;
            ccmTopLine.LineWidth = 1;
            ccmTopLine.Name = "ccmTopLine";
            ccmTopLine.Vertical = false;
            // 
            // CustomerListReport
            // 
            AccessibleDescription = null;
            AccessibleName = null;
            resources.ApplyResources(this, "$this");
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            BackgroundImage = null;
            Controls.Add(ccmTopLine);
            Controls.Add(lblNoData);
            Controls.Add(CustomerListReportViewer);
            Controls.Add(ReportPanelCustomerList);
            Font = null;
            Icon = null;
            Name = "CustomerListReport";
            Load += new System.EventHandler(CustomerListReport_Load);
            Resize += new System.EventHandler(CustomerListReport_Resize);
            ReportPanelCustomerList.ResumeLayout(false);
            ReportPanelCustomerList.PerformLayout();
            ResumeLayout(false);
            PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Panel ReportPanelCustomerList;
        private System.Windows.Forms.DateTimePicker custRpt_ToDatePicker;
        private System.Windows.Forms.DateTimePicker custRpt_FromDatePicker;
        private System.Windows.Forms.Label label33;
        private System.Windows.Forms.Label lblToDate;
        private System.Windows.Forms.Label lblFromDate;
        private CCMUI.Controls.CCMButton btnCustomerListReport;
        private Microsoft.Reporting.WinForms.ReportViewer CustomerListReportViewer;
        private System.Windows.Forms.Label lblNoData;
        private System.Windows.Forms.ComboBox cmbType;
        private System.Windows.Forms.Label lblType;
        private CCMUI.Controls.CCMLine ccmTopLine;
        private CCMUI.Controls.CCMButton CustomerListBackButton;
    }
}

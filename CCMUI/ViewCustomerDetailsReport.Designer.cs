namespace CCMUI
{
    partial class ViewCustomerDetailsReport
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ViewCustomerDetailsReport));
            this.ReportPanelViewCustomer = new System.Windows.Forms.Panel();
            this.CustDetailBackButton = new CCMUI.Controls.CCMButton();
            this.btnShowViewCustomerReport = new CCMUI.Controls.CCMButton();
            this.label41 = new System.Windows.Forms.Label();
            this.custRpt_cmbViewCustomerName = new System.Windows.Forms.ComboBox();
            this.label42 = new System.Windows.Forms.Label();
            this.ViewCustomerDetailsReportViewer = new Microsoft.Reporting.WinForms.ReportViewer();
            this.lblNoData = new System.Windows.Forms.Label();
            this.ccmTopLine = new CCMUI.Controls.CCMLine();
            this.ReportPanelViewCustomer.SuspendLayout();
            this.SuspendLayout();
            // 
            // ReportPanelViewCustomer
            // 
            this.ReportPanelViewCustomer.AccessibleDescription = null;
            this.ReportPanelViewCustomer.AccessibleName = null;
            resources.ApplyResources(this.ReportPanelViewCustomer, "ReportPanelViewCustomer");
            this.ReportPanelViewCustomer.BackgroundImage = null;
            this.ReportPanelViewCustomer.Controls.Add(this.CustDetailBackButton);
            this.ReportPanelViewCustomer.Controls.Add(this.btnShowViewCustomerReport);
            this.ReportPanelViewCustomer.Controls.Add(this.label41);
            this.ReportPanelViewCustomer.Controls.Add(this.custRpt_cmbViewCustomerName);
            this.ReportPanelViewCustomer.Controls.Add(this.label42);
            this.ReportPanelViewCustomer.Name = "ReportPanelViewCustomer";
            // 
            // CustDetailBackButton
            // 
            this.CustDetailBackButton.AccessibleDescription = null;
            this.CustDetailBackButton.AccessibleName = null;
            resources.ApplyResources(this.CustDetailBackButton, "CustDetailBackButton");
            this.CustDetailBackButton.BackColor = System.Drawing.Color.FromArgb(0, 236, 233, 216);
            this.CustDetailBackButton.BackgroundImage = null;
            this.CustDetailBackButton.DialogResult = System.Windows.Forms.DialogResult.None;
            this.CustDetailBackButton.Font = null;
            this.CustDetailBackButton.Name = "CustDetailBackButton";
            this.CustDetailBackButton.Scheme = CCMUI.Controls.CCMButton.Schemes.Blue;
            this.CustDetailBackButton.Click += new System.EventHandler(this.CustDetailBackButton_Click);
            // 
            // btnShowViewCustomerReport
            // 
            this.btnShowViewCustomerReport.AccessibleDescription = null;
            this.btnShowViewCustomerReport.AccessibleName = null;
            resources.ApplyResources(this.btnShowViewCustomerReport, "btnShowViewCustomerReport");
            this.btnShowViewCustomerReport.BackColor = System.Drawing.Color.FromArgb(0, 236, 233, 216);
            this.btnShowViewCustomerReport.BackgroundImage = null;
            this.btnShowViewCustomerReport.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnShowViewCustomerReport.Font = null;
            this.btnShowViewCustomerReport.Name = "btnShowViewCustomerReport";
            this.btnShowViewCustomerReport.Scheme = CCMUI.Controls.CCMButton.Schemes.Blue;
            this.btnShowViewCustomerReport.Click += new System.EventHandler(this.btnShowViewCustomerReport_Click);
            // 
            // label41
            // 
            this.label41.AccessibleDescription = null;
            this.label41.AccessibleName = null;
            resources.ApplyResources(this.label41, "label41");
            this.label41.Name = "label41";
            // 
            // custRpt_cmbViewCustomerName
            // 
            this.custRpt_cmbViewCustomerName.AccessibleDescription = null;
            this.custRpt_cmbViewCustomerName.AccessibleName = null;
            resources.ApplyResources(this.custRpt_cmbViewCustomerName, "custRpt_cmbViewCustomerName");
            this.custRpt_cmbViewCustomerName.BackgroundImage = null;
            this.custRpt_cmbViewCustomerName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.custRpt_cmbViewCustomerName.FormattingEnabled = true;
            this.custRpt_cmbViewCustomerName.Name = "custRpt_cmbViewCustomerName";
            // 
            // label42
            // 
            this.label42.AccessibleDescription = null;
            this.label42.AccessibleName = null;
            resources.ApplyResources(this.label42, "label42");
            this.label42.ForeColor = System.Drawing.Color.FromArgb(0, 84, 227);
            this.label42.Name = "label42";
            // 
            // ViewCustomerDetailsReportViewer
            // 
            this.ViewCustomerDetailsReportViewer.AccessibleDescription = null;
            this.ViewCustomerDetailsReportViewer.AccessibleName = null;
            resources.ApplyResources(this.ViewCustomerDetailsReportViewer, "ViewCustomerDetailsReportViewer");
            this.ViewCustomerDetailsReportViewer.BackgroundImage = null;
            this.ViewCustomerDetailsReportViewer.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.ViewCustomerDetailsReportViewer.Font = null;
            this.ViewCustomerDetailsReportViewer.LocalReport.DisplayName = "UserDetailsReport";
            this.ViewCustomerDetailsReportViewer.Name = "ViewCustomerDetailsReportViewer";
            this.ViewCustomerDetailsReportViewer.ServerReport.DisplayName = "UserDetailsReport";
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
            // ViewCustomerDetailsReport
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = null;
            this.Controls.Add(this.ccmTopLine);
            this.Controls.Add(this.lblNoData);
            this.Controls.Add(this.ViewCustomerDetailsReportViewer);
            this.Controls.Add(this.ReportPanelViewCustomer);
            this.Font = null;
            this.Icon = null;
            this.Name = "ViewCustomerDetailsReport";
            this.Load += new System.EventHandler(this.ViewCustomerDetailsReport_Load);
            this.Resize += new System.EventHandler(this.ViewCustomerDetailsReport_Resize);
            this.ReportPanelViewCustomer.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Panel ReportPanelViewCustomer;
        private System.Windows.Forms.Label label41;
        private System.Windows.Forms.ComboBox custRpt_cmbViewCustomerName;
        private System.Windows.Forms.Label label42;
        private CCMUI.Controls.CCMButton btnShowViewCustomerReport;
        private Microsoft.Reporting.WinForms.ReportViewer ViewCustomerDetailsReportViewer;
        private System.Windows.Forms.Label lblNoData;
        private CCMUI.Controls.CCMLine ccmTopLine;
        private CCMUI.Controls.CCMButton CustDetailBackButton;
    }
}

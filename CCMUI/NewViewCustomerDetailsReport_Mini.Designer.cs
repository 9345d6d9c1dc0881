namespace CCMUI
{
    partial class NewViewCustomerDetailsReport_Mini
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NewViewCustomerDetailsReport_Mini));
            this.ReportPanelViewCustomer = new System.Windows.Forms.Panel();
            this.BackccmButton = new CCMUI.Controls.CCMButton();
            this.custrpt_CustNameTextBox = new System.Windows.Forms.TextBox();
            this.btnShowViewCustomerReport = new CCMUI.Controls.CCMButton();
            this.label41 = new System.Windows.Forms.Label();
            this.label42 = new System.Windows.Forms.Label();
            this.ViewCustomerReportViewer = new Microsoft.Reporting.WinForms.ReportViewer();
            this.lblNoData = new System.Windows.Forms.Label();
            this.ccmTopLine = new CCMUI.Controls.CCMLine();
            this.ReportPanelViewCustomer.SuspendLayout();
            this.SuspendLayout();
            // 
            // ReportPanelViewCustomer
            // 
            this.ReportPanelViewCustomer.Controls.Add(this.BackccmButton);
            this.ReportPanelViewCustomer.Controls.Add(this.custrpt_CustNameTextBox);
            this.ReportPanelViewCustomer.Controls.Add(this.btnShowViewCustomerReport);
            this.ReportPanelViewCustomer.Controls.Add(this.label41);
            this.ReportPanelViewCustomer.Controls.Add(this.label42);
            resources.ApplyResources(this.ReportPanelViewCustomer, "ReportPanelViewCustomer");
            this.ReportPanelViewCustomer.Name = "ReportPanelViewCustomer";
            // 
            // BackccmButton
            // 
            this.BackccmButton.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(236)))), ((int)(((byte)(233)))), ((int)(((byte)(216)))));
            this.BackccmButton.DialogResult = System.Windows.Forms.DialogResult.None;
            resources.ApplyResources(this.BackccmButton, "BackccmButton");
            this.BackccmButton.Name = "BackccmButton";
            this.BackccmButton.Scheme = CCMUI.Controls.CCMButton.Schemes.Blue;
            this.BackccmButton.Click += new System.EventHandler(this.BackccmButton_Click);
            // 
            // custrpt_CustNameTextBox
            // 
            resources.ApplyResources(this.custrpt_CustNameTextBox, "custrpt_CustNameTextBox");
            this.custrpt_CustNameTextBox.Name = "custrpt_CustNameTextBox";
            this.custrpt_CustNameTextBox.TextChanged += new System.EventHandler(this.custrpt_CustNameTextBox_TextChanged);
            // 
            // btnShowViewCustomerReport
            // 
            this.btnShowViewCustomerReport.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(236)))), ((int)(((byte)(233)))), ((int)(((byte)(216)))));
            this.btnShowViewCustomerReport.DialogResult = System.Windows.Forms.DialogResult.None;
            resources.ApplyResources(this.btnShowViewCustomerReport, "btnShowViewCustomerReport");
            this.btnShowViewCustomerReport.Name = "btnShowViewCustomerReport";
            this.btnShowViewCustomerReport.Scheme = CCMUI.Controls.CCMButton.Schemes.Blue;
            this.btnShowViewCustomerReport.Click += new System.EventHandler(this.btnShowViewCustomerReport_Click);
            // 
            // label41
            // 
            resources.ApplyResources(this.label41, "label41");
            this.label41.Name = "label41";
            // 
            // label42
            // 
            resources.ApplyResources(this.label42, "label42");
            this.label42.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(84)))), ((int)(((byte)(227)))));
            this.label42.Name = "label42";
            // 
            // ViewCustomerReportViewer
            // 
            resources.ApplyResources(this.ViewCustomerReportViewer, "ViewCustomerReportViewer");
            this.ViewCustomerReportViewer.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.ViewCustomerReportViewer.LocalReport.DisplayName = "CustomerDetailsReport";
            this.ViewCustomerReportViewer.LocalReport.ReportEmbeddedResource = "CCMUI.MiniReports.CustomerReport_Mini.rdlc";
            this.ViewCustomerReportViewer.Name = "ViewCustomerReportViewer";
            this.ViewCustomerReportViewer.Load += new System.EventHandler(this.ViewCustomerReportViewer_Load);
            this.ViewCustomerReportViewer.Back += new Microsoft.Reporting.WinForms.BackEventHandler(this.ViewCustomerReportViewer_Back);
            // 
            // lblNoData
            // 
            resources.ApplyResources(this.lblNoData, "lblNoData");
            this.lblNoData.ForeColor = System.Drawing.Color.Black;
            this.lblNoData.Name = "lblNoData";
            // 
            // ccmTopLine
            // 
            this.ccmTopLine.LineColor = System.Drawing.Color.Black;
            this.ccmTopLine.LineWidth = 1;
            resources.ApplyResources(this.ccmTopLine, "ccmTopLine");
            this.ccmTopLine.Name = "ccmTopLine";
            this.ccmTopLine.Vertical = false;
            // 
            // NewViewCustomerDetailsReport_Mini
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.ccmTopLine);
            this.Controls.Add(this.lblNoData);
            this.Controls.Add(this.ViewCustomerReportViewer);
            this.Controls.Add(this.ReportPanelViewCustomer);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "NewViewCustomerDetailsReport_Mini";
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.NewViewCustomerDetailsReport_Load);
            this.ReportPanelViewCustomer.ResumeLayout(false);
            this.ReportPanelViewCustomer.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.Windows.Forms.Panel ReportPanelViewCustomer;
        private CCMUI.Controls.CCMButton btnShowViewCustomerReport;
        private System.Windows.Forms.Label label41;
        private System.Windows.Forms.Label label42;
        private Microsoft.Reporting.WinForms.ReportViewer ViewCustomerReportViewer;
        private System.Windows.Forms.Label lblNoData;
        private System.Windows.Forms.TextBox custrpt_CustNameTextBox;
        private CCMUI.Controls.CCMButton BackccmButton;
        private CCMUI.Controls.CCMLine ccmTopLine;

    }
}

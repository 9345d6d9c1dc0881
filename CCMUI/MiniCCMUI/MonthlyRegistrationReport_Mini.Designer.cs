namespace CCMUI.MiniCCMUI
{
    public partial class MonthlyRegistrationReport_Mini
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MonthlyRegistrationReport_Mini));
            this.ReportPanelMonthlyCollection = new System.Windows.Forms.Panel();
            this.btnShowMonthlyRegistrationReport = new CCMUI.Controls.CCMButton();
            this.cmbFromYear = new System.Windows.Forms.ComboBox();
            this.cmbFromMonth = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.lblFromYear = new System.Windows.Forms.Label();
            this.lblMonth = new System.Windows.Forms.Label();
            this.lblNoData = new System.Windows.Forms.Label();
            this.MonthlyCollectionReportViewer = new Microsoft.Reporting.WinForms.ReportViewer();
            this.ccmTopLine = new CCMUI.Controls.CCMLine();
            this.ReportPanelMonthlyCollection.SuspendLayout();
            this.SuspendLayout();
            // 
            // ReportPanelMonthlyCollection
            // 
            this.ReportPanelMonthlyCollection.Controls.Add(this.btnShowMonthlyRegistrationReport);
            this.ReportPanelMonthlyCollection.Controls.Add(this.cmbFromYear);
            this.ReportPanelMonthlyCollection.Controls.Add(this.cmbFromMonth);
            this.ReportPanelMonthlyCollection.Controls.Add(this.label5);
            this.ReportPanelMonthlyCollection.Controls.Add(this.lblFromYear);
            this.ReportPanelMonthlyCollection.Controls.Add(this.lblMonth);
            resources.ApplyResources(this.ReportPanelMonthlyCollection, "ReportPanelMonthlyCollection");
            this.ReportPanelMonthlyCollection.Name = "ReportPanelMonthlyCollection";
            // 
            // btnShowMonthlyRegistrationReport
            // 
            this.btnShowMonthlyRegistrationReport.BackColor = System.Drawing.Color.FromArgb(0, 236, 233, 216);
            this.btnShowMonthlyRegistrationReport.DialogResult = System.Windows.Forms.DialogResult.None;
            resources.ApplyResources(this.btnShowMonthlyRegistrationReport, "btnShowMonthlyRegistrationReport");
            this.btnShowMonthlyRegistrationReport.Name = "btnShowMonthlyRegistrationReport";
            this.btnShowMonthlyRegistrationReport.Scheme = CCMUI.Controls.CCMButton.Schemes.Blue;
            this.btnShowMonthlyRegistrationReport.Click += new System.EventHandler(this.btnShowMonthlyRegistrationReport_Click);
            // 
            // cmbFromYear
            // 
            this.cmbFromYear.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbFromYear.FormattingEnabled = true;
            resources.ApplyResources(this.cmbFromYear, "cmbFromYear");
            this.cmbFromYear.Name = "cmbFromYear";
            this.cmbFromYear.SelectedIndexChanged += new System.EventHandler(this.cmbChangeIndex_SelectedIndexChanged);
            // 
            // cmbFromMonth
            // 
            this.cmbFromMonth.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbFromMonth.FormattingEnabled = true;
            resources.ApplyResources(this.cmbFromMonth, "cmbFromMonth");
            this.cmbFromMonth.Name = "cmbFromMonth";
            this.cmbFromMonth.SelectedIndexChanged += new System.EventHandler(this.cmbChangeIndex_SelectedIndexChanged);
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.ForeColor = System.Drawing.Color.FromArgb(0, 84, 227);
            this.label5.Name = "label5";
            // 
            // lblFromYear
            // 
            resources.ApplyResources(this.lblFromYear, "lblFromYear");
            this.lblFromYear.Name = "lblFromYear";
            // 
            // lblMonth
            // 
            resources.ApplyResources(this.lblMonth, "lblMonth");
            this.lblMonth.Name = "lblMonth";
            // 
            // lblNoData
            // 
            resources.ApplyResources(this.lblNoData, "lblNoData");
            this.lblNoData.ForeColor = System.Drawing.Color.Black;
            this.lblNoData.Name = "lblNoData";
            // 
            // MonthlyCollectionReportViewer
            // 
            resources.ApplyResources(this.MonthlyCollectionReportViewer, "MonthlyCollectionReportViewer");
            this.MonthlyCollectionReportViewer.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.MonthlyCollectionReportViewer.LocalReport.DisplayName = "MonthlyRegisterReport";
            this.MonthlyCollectionReportViewer.Name = "MonthlyCollectionReportViewer";
            this.MonthlyCollectionReportViewer.Load += new System.EventHandler(this.MonthlyCollectionReportViewer_Load);
            // 
            // ccmTopLine
            // 
            this.ccmTopLine.LineColor = System.Drawing.Color.Black;
            this.ccmTopLine.LineWidth = 1;
            resources.ApplyResources(this.ccmTopLine, "ccmTopLine");
            this.ccmTopLine.Name = "ccmTopLine";
            this.ccmTopLine.Vertical = false;
            // 
            // MonthlyRegistrationReport_Mini
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.ccmTopLine);
            this.Controls.Add(this.lblNoData);
            this.Controls.Add(this.MonthlyCollectionReportViewer);
            this.Controls.Add(this.ReportPanelMonthlyCollection);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "MonthlyRegistrationReport_Mini";
            this.Load += new System.EventHandler(this.MonthlyRegistrationReport_Load);
            this.ReportPanelMonthlyCollection.ResumeLayout(false);
            this.ReportPanelMonthlyCollection.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Panel ReportPanelMonthlyCollection;
        private CCMUI.Controls.CCMButton btnShowMonthlyRegistrationReport;
        private System.Windows.Forms.ComboBox cmbFromYear;
        private System.Windows.Forms.ComboBox cmbFromMonth;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label lblFromYear;
        private System.Windows.Forms.Label lblMonth;
        private System.Windows.Forms.Label lblNoData;
        private Microsoft.Reporting.WinForms.ReportViewer MonthlyCollectionReportViewer;
        private CCMUI.Controls.CCMLine ccmTopLine;
    }
}

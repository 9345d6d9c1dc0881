namespace CCMUI
{
    partial class DailyBandwidthConsumptionReport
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DailyBandwidthConsumptionReport));
            this.BandwidthConsumptionReportViewer = new Microsoft.Reporting.WinForms.ReportViewer();
            this.bandwithRpt_ToDatePicket = new System.Windows.Forms.DateTimePicker();
            this.ReportPanelServerDown = new System.Windows.Forms.Panel();
            this.lblFromDate = new System.Windows.Forms.Label();
            this.BandwidthTmBackButton = new CCMUI.Controls.CCMButton();
            this.btnBandwidthConsumptionReport = new CCMUI.Controls.CCMButton();
            this.bandwidthRpt_FromDatePicker = new System.Windows.Forms.DateTimePicker();
            this.label37 = new System.Windows.Forms.Label();
            this.label38 = new System.Windows.Forms.Label();
            this.label39 = new System.Windows.Forms.Label();
            this.lblNoData = new System.Windows.Forms.Label();
            this.ReportPanelServerDown.SuspendLayout();
            this.SuspendLayout();
            // 
            // BandwidthConsumptionReportViewer
            // 
            resources.ApplyResources(this.BandwidthConsumptionReportViewer, "BandwidthConsumptionReportViewer");
            this.BandwidthConsumptionReportViewer.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.BandwidthConsumptionReportViewer.Name = "BandwidthConsumptionReportViewer";
            // 
            // bandwithRpt_ToDatePicket
            // 
            resources.ApplyResources(this.bandwithRpt_ToDatePicket, "bandwithRpt_ToDatePicket");
            this.bandwithRpt_ToDatePicket.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.bandwithRpt_ToDatePicket.Name = "bandwithRpt_ToDatePicket";
            // 
            // ReportPanelServerDown
            // 
            this.ReportPanelServerDown.Controls.Add(this.lblFromDate);
            this.ReportPanelServerDown.Controls.Add(this.BandwidthTmBackButton);
            this.ReportPanelServerDown.Controls.Add(this.btnBandwidthConsumptionReport);
            this.ReportPanelServerDown.Controls.Add(this.bandwithRpt_ToDatePicket);
            this.ReportPanelServerDown.Controls.Add(this.bandwidthRpt_FromDatePicker);
            this.ReportPanelServerDown.Controls.Add(this.label37);
            this.ReportPanelServerDown.Controls.Add(this.label38);
            this.ReportPanelServerDown.Controls.Add(this.label39);
            resources.ApplyResources(this.ReportPanelServerDown, "ReportPanelServerDown");
            this.ReportPanelServerDown.Name = "ReportPanelServerDown";
            // 
            // lblFromDate
            // 
            resources.ApplyResources(this.lblFromDate, "lblFromDate");
            this.lblFromDate.Name = "lblFromDate";
            // 
            // BandwidthTmBackButton
            // 
            this.BandwidthTmBackButton.BackColor = System.Drawing.Color.FromArgb(0, 236, 233, 216);
            this.BandwidthTmBackButton.DialogResult = System.Windows.Forms.DialogResult.None;
            resources.ApplyResources(this.BandwidthTmBackButton, "BandwidthTmBackButton");
            this.BandwidthTmBackButton.Name = "BandwidthTmBackButton";
            this.BandwidthTmBackButton.Scheme = CCMUI.Controls.CCMButton.Schemes.Blue;
            this.BandwidthTmBackButton.Click += new System.EventHandler(this.BandwidthTmBackButton_Click);
            // 
            // btnBandwidthConsumptionReport
            // 
            this.btnBandwidthConsumptionReport.BackColor = System.Drawing.Color.FromArgb(0, 236, 233, 216);
            this.btnBandwidthConsumptionReport.DialogResult = System.Windows.Forms.DialogResult.None;
            resources.ApplyResources(this.btnBandwidthConsumptionReport, "btnBandwidthConsumptionReport");
            this.btnBandwidthConsumptionReport.Name = "btnBandwidthConsumptionReport";
            this.btnBandwidthConsumptionReport.Scheme = CCMUI.Controls.CCMButton.Schemes.Blue;
            this.btnBandwidthConsumptionReport.Click += new System.EventHandler(this.btnBandwidthConsumptionReport_Click);
            // 
            // bandwidthRpt_FromDatePicker
            // 
            resources.ApplyResources(this.bandwidthRpt_FromDatePicker, "bandwidthRpt_FromDatePicker");
            this.bandwidthRpt_FromDatePicker.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.bandwidthRpt_FromDatePicker.Name = "bandwidthRpt_FromDatePicker";
            // 
            // label37
            // 
            resources.ApplyResources(this.label37, "label37");
            this.label37.ForeColor = System.Drawing.Color.FromArgb(0, 84, 227);
            this.label37.Name = "label37";
            // 
            // label38
            // 
            resources.ApplyResources(this.label38, "label38");
            this.label38.Name = "label38";
            // 
            // label39
            // 
            resources.ApplyResources(this.label39, "label39");
            this.label39.Name = "label39";
            // 
            // lblNoData
            // 
            resources.ApplyResources(this.lblNoData, "lblNoData");
            this.lblNoData.ForeColor = System.Drawing.Color.Black;
            this.lblNoData.Name = "lblNoData";
            // 
            // DailyBandwidthConsumptionReport
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lblNoData);
            this.Controls.Add(this.ReportPanelServerDown);
            this.Controls.Add(this.BandwidthConsumptionReportViewer);
            this.Name = "DailyBandwidthConsumptionReport";
            this.Load += new System.EventHandler(this.DailyBandwidthConsumptionReport_Load);
            this.Resize += new System.EventHandler(this.DailyBandwidthConsumptionReport_Resize);
            this.ReportPanelServerDown.ResumeLayout(false);
            this.ReportPanelServerDown.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Microsoft.Reporting.WinForms.ReportViewer BandwidthConsumptionReportViewer;
        private CCMUI.Controls.CCMButton BandwidthTmBackButton;
        private CCMUI.Controls.CCMButton btnBandwidthConsumptionReport;
        private System.Windows.Forms.DateTimePicker bandwithRpt_ToDatePicket;
        private System.Windows.Forms.Panel ReportPanelServerDown;
        private System.Windows.Forms.DateTimePicker bandwidthRpt_FromDatePicker;
        private System.Windows.Forms.Label label37;
        private System.Windows.Forms.Label label38;
        private System.Windows.Forms.Label label39;
        private System.Windows.Forms.Label lblNoData;
        private System.Windows.Forms.Label lblFromDate;
    }
}

namespace CCMUI.MiniCCMUI
{
    partial class OtherProductsReport_Mini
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OtherProductsReport_Mini));
            this.ReportPanelPCUsage = new System.Windows.Forms.Panel();
            this.BackccmButton = new CCMUI.Controls.CCMButton();
            this.label1 = new System.Windows.Forms.Label();
            this.ShowButton = new CCMUI.Controls.CCMButton();
            this.DatePicker = new System.Windows.Forms.DateTimePicker();
            this.label26 = new System.Windows.Forms.Label();
            this.OtherProductsReportViewer = new Microsoft.Reporting.WinForms.ReportViewer();
            this.lblNoData = new System.Windows.Forms.Label();
            this.ccmTopLine = new CCMUI.Controls.CCMLine();
            this.ReportPanelPCUsage.SuspendLayout();
            this.SuspendLayout();
            // 
            // ReportPanelPCUsage
            // 
            resources.ApplyResources(this.ReportPanelPCUsage, "ReportPanelPCUsage");
            this.ReportPanelPCUsage.Controls.Add(this.BackccmButton);
            this.ReportPanelPCUsage.Controls.Add(this.label1);
            this.ReportPanelPCUsage.Controls.Add(this.ShowButton);
            this.ReportPanelPCUsage.Controls.Add(this.DatePicker);
            this.ReportPanelPCUsage.Controls.Add(this.label26);
            this.ReportPanelPCUsage.ForeColor = System.Drawing.Color.CornflowerBlue;
            this.ReportPanelPCUsage.Name = "ReportPanelPCUsage";
            // 
            // BackccmButton
            // 
            this.BackccmButton.BackColor = System.Drawing.Color.FromArgb(0, 236, 233, 216);
            this.BackccmButton.DialogResult = System.Windows.Forms.DialogResult.None;
            resources.ApplyResources(this.BackccmButton, "BackccmButton");
            this.BackccmButton.Name = "BackccmButton";
            this.BackccmButton.Scheme = CCMUI.Controls.CCMButton.Schemes.Blue;
            this.BackccmButton.Click += new System.EventHandler(this.BackccmButton_Click);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label1.Name = "label1";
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
            // DatePicker
            // 
            resources.ApplyResources(this.DatePicker, "DatePicker");
            this.DatePicker.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.DatePicker.Name = "DatePicker";
            this.DatePicker.ValueChanged += new System.EventHandler(this.DatePicker_ValueChanged);
            // 
            // label26
            // 
            resources.ApplyResources(this.label26, "label26");
            this.label26.ForeColor = System.Drawing.Color.FromArgb(0, 84, 227);
            this.label26.Name = "label26";
            // 
            // OtherProductsReportViewer
            // 
            resources.ApplyResources(this.OtherProductsReportViewer, "OtherProductsReportViewer");
            this.OtherProductsReportViewer.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.OtherProductsReportViewer.LocalReport.DisplayName = "OtherProductsReport";
            this.OtherProductsReportViewer.Name = "OtherProductsReportViewer";
            this.OtherProductsReportViewer.Back += new Microsoft.Reporting.WinForms.BackEventHandler(this.OtherProductsReportViewer_Back);
            this.OtherProductsReportViewer.Drillthrough += new Microsoft.Reporting.WinForms.DrillthroughEventHandler(this.OtherProductsReportViewer_Drillthrough);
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
            // OtherProductsReport_Mini
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.ccmTopLine);
            this.Controls.Add(this.lblNoData);
            this.Controls.Add(this.ReportPanelPCUsage);
            this.Controls.Add(this.OtherProductsReportViewer);
            this.Name = "OtherProductsReport_Mini";
            this.Load += new System.EventHandler(this.OtherProductsReport_Mini_Load);
            this.ReportPanelPCUsage.ResumeLayout(false);
            this.ReportPanelPCUsage.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Panel ReportPanelPCUsage;
        private System.Windows.Forms.Label label1;
        private CCMUI.Controls.CCMButton ShowButton;
        private System.Windows.Forms.DateTimePicker DatePicker;
        private System.Windows.Forms.Label label26;
        private Microsoft.Reporting.WinForms.ReportViewer OtherProductsReportViewer;
        private System.Windows.Forms.Label lblNoData;
        private CCMUI.Controls.CCMLine ccmTopLine;
        private CCMUI.Controls.CCMButton BackccmButton;
    }
}

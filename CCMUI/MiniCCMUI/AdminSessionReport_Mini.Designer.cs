namespace CCMUI.MiniCCMUI
{
    partial class AdminSessionReport_Mini
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AdminSessionReport_Mini));
            this.ReportPanelPCUsage = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.ShowButton = new CCMUI.Controls.CCMButton();
            this.DatePicker = new System.Windows.Forms.DateTimePicker();
            this.label26 = new System.Windows.Forms.Label();
            this.AdminSessionReportViewer = new Microsoft.Reporting.WinForms.ReportViewer();
            this.lblNoData = new System.Windows.Forms.Label();
            this.ccmTopLine = new CCMUI.Controls.CCMLine();
            this.ReportPanelPCUsage.SuspendLayout();
            this.SuspendLayout();
            // 
            // ReportPanelPCUsage
            // 
            resources.ApplyResources(this.ReportPanelPCUsage, "ReportPanelPCUsage");
            this.ReportPanelPCUsage.BackColor = System.Drawing.Color.White;
            this.ReportPanelPCUsage.Controls.Add(this.label1);
            this.ReportPanelPCUsage.Controls.Add(this.ShowButton);
            this.ReportPanelPCUsage.Controls.Add(this.DatePicker);
            this.ReportPanelPCUsage.Controls.Add(this.label26);
            this.ReportPanelPCUsage.ForeColor = System.Drawing.Color.CornflowerBlue;
            this.ReportPanelPCUsage.Name = "ReportPanelPCUsage";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label1.Name = "label1";
            // 
            // ShowButton
            // 
            this.ShowButton.BackColor = System.Drawing.Color.FromArgb(0, 255, 255, 255);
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
            // AdminSessionReportViewer
            // 
            resources.ApplyResources(this.AdminSessionReportViewer, "AdminSessionReportViewer");
            this.AdminSessionReportViewer.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.AdminSessionReportViewer.LocalReport.DisplayName = "AdminSessionReport";
            this.AdminSessionReportViewer.Name = "AdminSessionReportViewer";
            this.AdminSessionReportViewer.ShowContextMenu = false;
            // 
            // lblNoData
            // 
            resources.ApplyResources(this.lblNoData, "lblNoData");
            this.lblNoData.BackColor = System.Drawing.Color.White;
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
            // AdminSessionReport_Mini
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.ccmTopLine);
            this.Controls.Add(this.lblNoData);
            this.Controls.Add(this.ReportPanelPCUsage);
            this.Controls.Add(this.AdminSessionReportViewer);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "AdminSessionReport_Mini";
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.AdminSessionReport_Mini_Load);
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
        private Microsoft.Reporting.WinForms.ReportViewer AdminSessionReportViewer;
        private System.Windows.Forms.Label lblNoData;
        private CCMUI.Controls.CCMLine ccmTopLine;
    }
}

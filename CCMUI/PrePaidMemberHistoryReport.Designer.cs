#pragma warning disable 1591

namespace CCMUI
{
    partial class PrePaidMemberHistoryReport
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PrePaidMemberHistoryReport));
            this.ReportPanelPrePaidMemberHistory = new System.Windows.Forms.Panel();
            this.MemberHistoryBackButton = new CCMUI.Controls.CCMButton();
            this.lblToYear = new System.Windows.Forms.Label();
            this.cmbToYear = new System.Windows.Forms.ComboBox();
            this.cmbToMonth = new System.Windows.Forms.ComboBox();
            this.lblToMonth = new System.Windows.Forms.Label();
            this.lblTotalMinutes = new System.Windows.Forms.Label();
            this.PakageLabel = new System.Windows.Forms.Label();
            this.lblPackagePrice = new System.Windows.Forms.Label();
            this.lblPackageName = new System.Windows.Forms.Label();
            this.btnShowPrePaidMemberHistory = new CCMUI.Controls.CCMButton();
            this.lblPrice = new System.Windows.Forms.Label();
            this.lblPakageName = new System.Windows.Forms.Label();
            this.lblCustomerName = new System.Windows.Forms.Label();
            this.prepaidHistory_cmbCustomer = new System.Windows.Forms.ComboBox();
            this.label28 = new System.Windows.Forms.Label();
            this.PrePaidMemberHistoryReportViewer = new Microsoft.Reporting.WinForms.ReportViewer();
            this.lblNoData = new System.Windows.Forms.Label();
            this.ccmTopLine = new CCMUI.Controls.CCMLine();
            this.ReportPanelPrePaidMemberHistory.SuspendLayout();
            this.SuspendLayout();
            // 
            // ReportPanelPrePaidMemberHistory
            // 
            this.ReportPanelPrePaidMemberHistory.AccessibleDescription = null;
            this.ReportPanelPrePaidMemberHistory.AccessibleName = null;
            resources.ApplyResources(this.ReportPanelPrePaidMemberHistory, "ReportPanelPrePaidMemberHistory");
            this.ReportPanelPrePaidMemberHistory.BackgroundImage = null;
            this.ReportPanelPrePaidMemberHistory.Controls.Add(this.MemberHistoryBackButton);
            this.ReportPanelPrePaidMemberHistory.Controls.Add(this.lblToYear);
            this.ReportPanelPrePaidMemberHistory.Controls.Add(this.cmbToYear);
            this.ReportPanelPrePaidMemberHistory.Controls.Add(this.cmbToMonth);
            this.ReportPanelPrePaidMemberHistory.Controls.Add(this.lblToMonth);
            this.ReportPanelPrePaidMemberHistory.Controls.Add(this.lblTotalMinutes);
            this.ReportPanelPrePaidMemberHistory.Controls.Add(this.PakageLabel);
            this.ReportPanelPrePaidMemberHistory.Controls.Add(this.lblPackagePrice);
            this.ReportPanelPrePaidMemberHistory.Controls.Add(this.lblPackageName);
            this.ReportPanelPrePaidMemberHistory.Controls.Add(this.btnShowPrePaidMemberHistory);
            this.ReportPanelPrePaidMemberHistory.Controls.Add(this.lblPrice);
            this.ReportPanelPrePaidMemberHistory.Controls.Add(this.lblPakageName);
            this.ReportPanelPrePaidMemberHistory.Controls.Add(this.lblCustomerName);
            this.ReportPanelPrePaidMemberHistory.Controls.Add(this.prepaidHistory_cmbCustomer);
            this.ReportPanelPrePaidMemberHistory.Controls.Add(this.label28);
            this.ReportPanelPrePaidMemberHistory.Name = "ReportPanelPrePaidMemberHistory";
            // 
            // MemberHistoryBackButton
            // 
            this.MemberHistoryBackButton.AccessibleDescription = null;
            this.MemberHistoryBackButton.AccessibleName = null;
            resources.ApplyResources(this.MemberHistoryBackButton, "MemberHistoryBackButton");
            this.MemberHistoryBackButton.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(236)))), ((int)(((byte)(233)))), ((int)(((byte)(216)))));
            this.MemberHistoryBackButton.BackgroundImage = null;
            this.MemberHistoryBackButton.DialogResult = System.Windows.Forms.DialogResult.None;
            this.MemberHistoryBackButton.Font = null;
            this.MemberHistoryBackButton.Name = "MemberHistoryBackButton";
            this.MemberHistoryBackButton.Scheme = CCMUI.Controls.CCMButton.Schemes.Blue;
            this.MemberHistoryBackButton.Click += new System.EventHandler(this.MemberHistoryBackButton_Click);
            // 
            // lblToYear
            // 
            this.lblToYear.AccessibleDescription = null;
            this.lblToYear.AccessibleName = null;
            resources.ApplyResources(this.lblToYear, "lblToYear");
            this.lblToYear.Name = "lblToYear";
            // 
            // cmbToYear
            // 
            this.cmbToYear.AccessibleDescription = null;
            this.cmbToYear.AccessibleName = null;
            resources.ApplyResources(this.cmbToYear, "cmbToYear");
            this.cmbToYear.BackgroundImage = null;
            this.cmbToYear.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbToYear.Font = null;
            this.cmbToYear.FormattingEnabled = true;
            this.cmbToYear.Name = "cmbToYear";
            // 
            // cmbToMonth
            // 
            this.cmbToMonth.AccessibleDescription = null;
            this.cmbToMonth.AccessibleName = null;
            resources.ApplyResources(this.cmbToMonth, "cmbToMonth");
            this.cmbToMonth.BackgroundImage = null;
            this.cmbToMonth.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbToMonth.Font = null;
            this.cmbToMonth.FormattingEnabled = true;
            this.cmbToMonth.Name = "cmbToMonth";
            // 
            // lblToMonth
            // 
            this.lblToMonth.AccessibleDescription = null;
            this.lblToMonth.AccessibleName = null;
            resources.ApplyResources(this.lblToMonth, "lblToMonth");
            this.lblToMonth.Name = "lblToMonth";
            // 
            // lblTotalMinutes
            // 
            this.lblTotalMinutes.AccessibleDescription = null;
            this.lblTotalMinutes.AccessibleName = null;
            resources.ApplyResources(this.lblTotalMinutes, "lblTotalMinutes");
            this.lblTotalMinutes.Font = null;
            this.lblTotalMinutes.Name = "lblTotalMinutes";
            // 
            // PakageLabel
            // 
            this.PakageLabel.AccessibleDescription = null;
            this.PakageLabel.AccessibleName = null;
            resources.ApplyResources(this.PakageLabel, "PakageLabel");
            this.PakageLabel.Font = null;
            this.PakageLabel.Name = "PakageLabel";
            // 
            // lblPackagePrice
            // 
            this.lblPackagePrice.AccessibleDescription = null;
            this.lblPackagePrice.AccessibleName = null;
            resources.ApplyResources(this.lblPackagePrice, "lblPackagePrice");
            this.lblPackagePrice.Font = null;
            this.lblPackagePrice.Name = "lblPackagePrice";
            // 
            // lblPackageName
            // 
            this.lblPackageName.AccessibleDescription = null;
            this.lblPackageName.AccessibleName = null;
            resources.ApplyResources(this.lblPackageName, "lblPackageName");
            this.lblPackageName.Font = null;
            this.lblPackageName.Name = "lblPackageName";
            // 
            // btnShowPrePaidMemberHistory
            // 
            this.btnShowPrePaidMemberHistory.AccessibleDescription = null;
            this.btnShowPrePaidMemberHistory.AccessibleName = null;
            resources.ApplyResources(this.btnShowPrePaidMemberHistory, "btnShowPrePaidMemberHistory");
            this.btnShowPrePaidMemberHistory.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(236)))), ((int)(((byte)(233)))), ((int)(((byte)(216)))));
            this.btnShowPrePaidMemberHistory.BackgroundImage = null;
            this.btnShowPrePaidMemberHistory.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnShowPrePaidMemberHistory.Font = null;
            this.btnShowPrePaidMemberHistory.Name = "btnShowPrePaidMemberHistory";
            this.btnShowPrePaidMemberHistory.Scheme = CCMUI.Controls.CCMButton.Schemes.Blue;
            this.btnShowPrePaidMemberHistory.Click += new System.EventHandler(this.btnShowPrePaidMemberHistory_Click);
            // 
            // lblPrice
            // 
            this.lblPrice.AccessibleDescription = null;
            this.lblPrice.AccessibleName = null;
            resources.ApplyResources(this.lblPrice, "lblPrice");
            this.lblPrice.Font = null;
            this.lblPrice.Name = "lblPrice";
            // 
            // lblPakageName
            // 
            this.lblPakageName.AccessibleDescription = null;
            this.lblPakageName.AccessibleName = null;
            resources.ApplyResources(this.lblPakageName, "lblPakageName");
            this.lblPakageName.Font = null;
            this.lblPakageName.Name = "lblPakageName";
            // 
            // lblCustomerName
            // 
            this.lblCustomerName.AccessibleDescription = null;
            this.lblCustomerName.AccessibleName = null;
            resources.ApplyResources(this.lblCustomerName, "lblCustomerName");
            this.lblCustomerName.Name = "lblCustomerName";
            // 
            // prepaidHistory_cmbCustomer
            // 
            this.prepaidHistory_cmbCustomer.AccessibleDescription = null;
            this.prepaidHistory_cmbCustomer.AccessibleName = null;
            resources.ApplyResources(this.prepaidHistory_cmbCustomer, "prepaidHistory_cmbCustomer");
            this.prepaidHistory_cmbCustomer.BackgroundImage = null;
            this.prepaidHistory_cmbCustomer.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.prepaidHistory_cmbCustomer.FormattingEnabled = true;
            this.prepaidHistory_cmbCustomer.Name = "prepaidHistory_cmbCustomer";
            this.prepaidHistory_cmbCustomer.TabStop = false;
            this.prepaidHistory_cmbCustomer.SelectedIndexChanged += new System.EventHandler(this.prepaidHistory_cmbCustomer_SelectedIndexChanged);
            // 
            // label28
            // 
            this.label28.AccessibleDescription = null;
            this.label28.AccessibleName = null;
            resources.ApplyResources(this.label28, "label28");
            this.label28.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(84)))), ((int)(((byte)(227)))));
            this.label28.Name = "label28";
            // 
            // PrePaidMemberHistoryReportViewer
            // 
            this.PrePaidMemberHistoryReportViewer.AccessibleDescription = null;
            this.PrePaidMemberHistoryReportViewer.AccessibleName = null;
            resources.ApplyResources(this.PrePaidMemberHistoryReportViewer, "PrePaidMemberHistoryReportViewer");
            this.PrePaidMemberHistoryReportViewer.BackgroundImage = null;
            this.PrePaidMemberHistoryReportViewer.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.PrePaidMemberHistoryReportViewer.Font = null;
            this.PrePaidMemberHistoryReportViewer.LocalReport.DisplayName = "MemberHistoryReport";
            this.PrePaidMemberHistoryReportViewer.Name = "PrePaidMemberHistoryReportViewer";
            this.PrePaidMemberHistoryReportViewer.ServerReport.DisplayName = "MemberHistoryReport";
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
            // PrePaidMemberHistoryReport
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = null;
            this.Controls.Add(this.ccmTopLine);
            this.Controls.Add(this.lblNoData);
            this.Controls.Add(this.PrePaidMemberHistoryReportViewer);
            this.Controls.Add(this.ReportPanelPrePaidMemberHistory);
            this.Font = null;
            this.Icon = null;
            this.Name = "PrePaidMemberHistoryReport";
            this.Load += new System.EventHandler(this.PrePaidMemberHistoryReport_Load);
            this.Resize += new System.EventHandler(this.PrePaidMemberHistoryReport_Resize);
            this.ReportPanelPrePaidMemberHistory.ResumeLayout(false);
            this.ReportPanelPrePaidMemberHistory.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
#pragma warning restore 1591

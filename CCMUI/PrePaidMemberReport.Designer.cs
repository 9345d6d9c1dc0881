namespace CCMUI
{
    partial class PrePaidMemberReport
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PrePaidMemberReport));
            this.ReportPanelPrePaidMember = new System.Windows.Forms.Panel();
            this.MemberListBackButton = new CCMUI.Controls.CCMButton();
            this.ToDatePicker = new System.Windows.Forms.DateTimePicker();
            this.label2 = new System.Windows.Forms.Label();
            this.FromDatePicker = new System.Windows.Forms.DateTimePicker();
            this.label1 = new System.Windows.Forms.Label();
            this.btnPrePaidMember = new CCMUI.Controls.CCMButton();
            this.cmbPrepaidScheme = new System.Windows.Forms.ComboBox();
            this.lblSchemeName = new System.Windows.Forms.Label();
            this.cmbCustomer = new System.Windows.Forms.ComboBox();
            this.lblCustomerName = new System.Windows.Forms.Label();
            this.label24 = new System.Windows.Forms.Label();
            this.PrePaidMemberReportViewer = new Microsoft.Reporting.WinForms.ReportViewer();
            this.lblNoData = new System.Windows.Forms.Label();
            this.ccmTopLine = new CCMUI.Controls.CCMLine();
            this.ReportPanelPrePaidMember.SuspendLayout();
            this.SuspendLayout();
            // 
            // ReportPanelPrePaidMember
            // 
            this.ReportPanelPrePaidMember.AccessibleDescription = null;
            this.ReportPanelPrePaidMember.AccessibleName = null;
            resources.ApplyResources(this.ReportPanelPrePaidMember, "ReportPanelPrePaidMember");
            this.ReportPanelPrePaidMember.BackgroundImage = null;
            this.ReportPanelPrePaidMember.Controls.Add(this.MemberListBackButton);
            this.ReportPanelPrePaidMember.Controls.Add(this.ToDatePicker);
            this.ReportPanelPrePaidMember.Controls.Add(this.label2);
            this.ReportPanelPrePaidMember.Controls.Add(this.FromDatePicker);
            this.ReportPanelPrePaidMember.Controls.Add(this.label1);
            this.ReportPanelPrePaidMember.Controls.Add(this.btnPrePaidMember);
            this.ReportPanelPrePaidMember.Controls.Add(this.cmbPrepaidScheme);
            this.ReportPanelPrePaidMember.Controls.Add(this.lblSchemeName);
            this.ReportPanelPrePaidMember.Controls.Add(this.cmbCustomer);
            this.ReportPanelPrePaidMember.Controls.Add(this.lblCustomerName);
            this.ReportPanelPrePaidMember.Controls.Add(this.label24);
            this.ReportPanelPrePaidMember.Name = "ReportPanelPrePaidMember";
            // 
            // MemberListBackButton
            // 
            this.MemberListBackButton.AccessibleDescription = null;
            this.MemberListBackButton.AccessibleName = null;
            resources.ApplyResources(this.MemberListBackButton, "MemberListBackButton");
            this.MemberListBackButton.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(236)))), ((int)(((byte)(233)))), ((int)(((byte)(216)))));
            this.MemberListBackButton.BackgroundImage = null;
            this.MemberListBackButton.DialogResult = System.Windows.Forms.DialogResult.None;
            this.MemberListBackButton.Font = null;
            this.MemberListBackButton.Name = "MemberListBackButton";
            this.MemberListBackButton.Scheme = CCMUI.Controls.CCMButton.Schemes.Blue;
            this.MemberListBackButton.Click += new System.EventHandler(this.MemberListBackButton_Click);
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
            // label2
            // 
            this.label2.AccessibleDescription = null;
            this.label2.AccessibleName = null;
            resources.ApplyResources(this.label2, "label2");
            this.label2.Font = null;
            this.label2.Name = "label2";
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
            // label1
            // 
            this.label1.AccessibleDescription = null;
            this.label1.AccessibleName = null;
            resources.ApplyResources(this.label1, "label1");
            this.label1.Font = null;
            this.label1.Name = "label1";
            // 
            // btnPrePaidMember
            // 
            this.btnPrePaidMember.AccessibleDescription = null;
            this.btnPrePaidMember.AccessibleName = null;
            resources.ApplyResources(this.btnPrePaidMember, "btnPrePaidMember");
            this.btnPrePaidMember.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(236)))), ((int)(((byte)(233)))), ((int)(((byte)(216)))));
            this.btnPrePaidMember.BackgroundImage = null;
            this.btnPrePaidMember.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnPrePaidMember.Font = null;
            this.btnPrePaidMember.Name = "btnPrePaidMember";
            this.btnPrePaidMember.Scheme = CCMUI.Controls.CCMButton.Schemes.Blue;
            this.btnPrePaidMember.Click += new System.EventHandler(this.btnPrePaidMember_Click);
            // 
            // cmbPrepaidScheme
            // 
            this.cmbPrepaidScheme.AccessibleDescription = null;
            this.cmbPrepaidScheme.AccessibleName = null;
            resources.ApplyResources(this.cmbPrepaidScheme, "cmbPrepaidScheme");
            this.cmbPrepaidScheme.BackgroundImage = null;
            this.cmbPrepaidScheme.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPrepaidScheme.FormattingEnabled = true;
            this.cmbPrepaidScheme.Name = "cmbPrepaidScheme";
            // 
            // lblSchemeName
            // 
            this.lblSchemeName.AccessibleDescription = null;
            this.lblSchemeName.AccessibleName = null;
            resources.ApplyResources(this.lblSchemeName, "lblSchemeName");
            this.lblSchemeName.Name = "lblSchemeName";
            // 
            // cmbCustomer
            // 
            this.cmbCustomer.AccessibleDescription = null;
            this.cmbCustomer.AccessibleName = null;
            resources.ApplyResources(this.cmbCustomer, "cmbCustomer");
            this.cmbCustomer.BackgroundImage = null;
            this.cmbCustomer.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCustomer.FormattingEnabled = true;
            this.cmbCustomer.Name = "cmbCustomer";
            // 
            // lblCustomerName
            // 
            this.lblCustomerName.AccessibleDescription = null;
            this.lblCustomerName.AccessibleName = null;
            resources.ApplyResources(this.lblCustomerName, "lblCustomerName");
            this.lblCustomerName.Name = "lblCustomerName";
            // 
            // label24
            // 
            this.label24.AccessibleDescription = null;
            this.label24.AccessibleName = null;
            resources.ApplyResources(this.label24, "label24");
            this.label24.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(84)))), ((int)(((byte)(227)))));
            this.label24.Name = "label24";
            // 
            // PrePaidMemberReportViewer
            // 
            this.PrePaidMemberReportViewer.AccessibleDescription = null;
            this.PrePaidMemberReportViewer.AccessibleName = null;
            resources.ApplyResources(this.PrePaidMemberReportViewer, "PrePaidMemberReportViewer");
            this.PrePaidMemberReportViewer.BackgroundImage = null;
            this.PrePaidMemberReportViewer.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.PrePaidMemberReportViewer.Font = null;
            this.PrePaidMemberReportViewer.LocalReport.DisplayName = "MemberListReport";
            this.PrePaidMemberReportViewer.Name = "PrePaidMemberReportViewer";
            this.PrePaidMemberReportViewer.ServerReport.DisplayName = "MemberListReport";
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
            // PrePaidMemberReport
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = null;
            this.Controls.Add(this.ccmTopLine);
            this.Controls.Add(this.lblNoData);
            this.Controls.Add(this.PrePaidMemberReportViewer);
            this.Controls.Add(this.ReportPanelPrePaidMember);
            this.Font = null;
            this.Icon = null;
            this.Name = "PrePaidMemberReport";
            this.Load += new System.EventHandler(this.PrePaidMemberReport_Load);
            this.Resize += new System.EventHandler(this.PrePaidMemberReport_Resize);
            this.ReportPanelPrePaidMember.ResumeLayout(false);
            this.ReportPanelPrePaidMember.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Panel ReportPanelPrePaidMember;
        private System.Windows.Forms.ComboBox cmbPrepaidScheme;
        private System.Windows.Forms.Label lblSchemeName;
        private System.Windows.Forms.ComboBox cmbCustomer;
        private System.Windows.Forms.Label lblCustomerName;
        private System.Windows.Forms.Label label24;
        private CCMUI.Controls.CCMButton btnPrePaidMember;
        private Microsoft.Reporting.WinForms.ReportViewer PrePaidMemberReportViewer;
        private System.Windows.Forms.DateTimePicker FromDatePicker;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.DateTimePicker ToDatePicker;
        private System.Windows.Forms.Label lblNoData;
        private CCMUI.Controls.CCMLine ccmTopLine;
        private CCMUI.Controls.CCMButton MemberListBackButton;


    }
}

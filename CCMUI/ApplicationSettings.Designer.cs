using CCMBusiness.SystemMatrixBO;

namespace CCMUI
{
    partial class ApplicationSettings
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ApplicationSettings));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            this.SubmitButton = new CCMUI.Controls.CCMButton();
            this.CancelButton = new CCMUI.Controls.CCMButton();
            this.ClosedWindowCheckBox = new System.Windows.Forms.CheckBox();
            this.PanelBackground = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panelLanguage = new System.Windows.Forms.Panel();
            this.labelLanguage = new System.Windows.Forms.Label();
            this.comboBoxLanguage = new System.Windows.Forms.ComboBox();
            this.ClientConfigurationPanel = new System.Windows.Forms.Panel();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.checkBoxEnableUserLogin = new System.Windows.Forms.CheckBox();
            this.checkBoxEnableDirectLogin = new System.Windows.Forms.CheckBox();
            this.PanelBandwidthMonitor = new System.Windows.Forms.Panel();
            this.labelDownLoadProgress = new System.Windows.Forms.Label();
            this.pictureBoxDownload = new System.Windows.Forms.PictureBox();
            this.BandwidthccmLine = new CCMUI.Controls.CCMLine();
            this.labelMBDownload = new System.Windows.Forms.Label();
            this.textBoxPercentageLimitDownload = new System.Windows.Forms.TextBox();
            this.checkBoxAlertUser = new System.Windows.Forms.CheckBox();
            this.checkBoxDownloadLimit = new System.Windows.Forms.CheckBox();
            this.FT_EnableUsageLimitText = new System.Windows.Forms.Label();
            this.checkBoxDownloadProgress = new System.Windows.Forms.CheckBox();
            this.checkBoxEnableBandwidth = new System.Windows.Forms.CheckBox();
            this.panelReceiptCustomization = new System.Windows.Forms.Panel();
            this.textBoxReceiptFooter = new System.Windows.Forms.TextBox();
            this.labelReceiptFooter = new System.Windows.Forms.Label();
            this.textBoxReceiptHeader = new System.Windows.Forms.TextBox();
            this.labelReceiptHeader = new System.Windows.Forms.Label();
            this.CafeDetailsPanel = new System.Windows.Forms.Panel();
            this.txtCafeAddress = new System.Windows.Forms.TextBox();
            this.CyberCafeNameLabel = new System.Windows.Forms.Label();
            this.txtCyberCafeName = new System.Windows.Forms.TextBox();
            this.AllfieldCafeDetailsLabel = new System.Windows.Forms.Label();
            this.CafeAddressLabel = new System.Windows.Forms.Label();
            this.GeneralPanel = new System.Windows.Forms.Panel();
            this.label2 = new System.Windows.Forms.Label();
            this.FT_EnableSMSService_1909BoldText2 = new System.Windows.Forms.Label();
            this.FT_EnableSMSService_1909BoldText = new System.Windows.Forms.Label();
            this.FT_EnableSMSService_StartText = new System.Windows.Forms.Label();
            this.FT_EnableSMSServiceText = new System.Windows.Forms.Label();
            this.checkBoxEnableSMSService = new System.Windows.Forms.CheckBox();
            this.FT_CloseApplicationOnCustomerLogoutText2 = new System.Windows.Forms.Label();
            this.FT_CloseApplicationOnCustomerLogoutText1 = new System.Windows.Forms.Label();
            this.PanelRatePlans = new System.Windows.Forms.Panel();
            this.AllfieldRatePlanLabel = new System.Windows.Forms.Label();
            this.FT_PulseBasedMembershipHeaderText = new System.Windows.Forms.Label();
            this.FT_InformationClientTerminalText = new System.Windows.Forms.Label();
            this.labelDisplayPulseInformation = new System.Windows.Forms.Label();
            this.DisplayPulseBaseInformationCheckBox = new System.Windows.Forms.CheckBox();
            this.label11 = new System.Windows.Forms.Label();
            this.PulseMinutesTextBox = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.PulseBaseMembershipcheckBox = new System.Windows.Forms.CheckBox();
            this.FT_ImportantEnablePulseBasedText = new System.Windows.Forms.Label();
            this.PrinterSettingsPanel = new System.Windows.Forms.Panel();
            this.label16 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.AddToBillCheckBox = new System.Windows.Forms.CheckBox();
            this.MonitorCheckBox = new System.Windows.Forms.CheckBox();
            this.AutoPauseCheckBox = new System.Windows.Forms.CheckBox();
            this.ColorRateDD = new System.Windows.Forms.ComboBox();
            this.label18 = new System.Windows.Forms.Label();
            this.BWRateDD = new System.Windows.Forms.ComboBox();
            this.label19 = new System.Windows.Forms.Label();
            this.AutoServerPanel = new System.Windows.Forms.Panel();
            this.BlinkCCMServerCheckBox = new System.Windows.Forms.CheckBox();
            this.labelBlinkCCMServer = new System.Windows.Forms.Label();
            this.FT_ImportantCloseSessionText = new System.Windows.Forms.Label();
            this.AutoLogoffCheckBox = new System.Windows.Forms.CheckBox();
            this.panelEmployees = new System.Windows.Forms.Panel();
            this.dgvUserData = new CCMUI.Controls.CMSDataGridView();
            this.UID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.EmployeeName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Type = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.buttonDeleteEmployee = new CCMUI.Controls.CCMButton();
            this.buttonEditEmployee = new CCMUI.Controls.CCMButton();
            this.buttonAddNewEmployee = new CCMUI.Controls.CCMButton();
            this.FT_SelectEmployeeText = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.labelPrinterSettings = new System.Windows.Forms.Label();
            this.listViewSettingTabs = new System.Windows.Forms.ListView();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.AllFieldsMandatoryLabel = new System.Windows.Forms.Label();
            this.panelAppSettings = new System.Windows.Forms.Panel();
            this.ccmLineAboveSave = new CCMUI.Controls.CCMLine();
            this.ccmLineAppSettingSeperator = new CCMUI.Controls.CCMLine();
            this.LabelAppSetting = new System.Windows.Forms.Label();
            this.HelpPanel = new System.Windows.Forms.Panel();
            this.QH_ClientConfigurationTitle = new System.Windows.Forms.Label();
            this.QH_ClientConfigurationText = new System.Windows.Forms.Label();
            this.QH_BandwidthMonitorText = new System.Windows.Forms.Label();
            this.QH_BandwidthMonitorTitle = new System.Windows.Forms.Label();
            this.QH_RecieptCustomizationTitle = new System.Windows.Forms.Label();
            this.QH_RecieptCustomizationText = new System.Windows.Forms.Label();
            this.QH_PrinterSettingsTitle = new System.Windows.Forms.Label();
            this.QH_PrinterSettingText = new System.Windows.Forms.Label();
            this.QH_CafeDetailsText = new System.Windows.Forms.Label();
            this.QH_CafeDetailsTitle = new System.Windows.Forms.Label();
            this.QH_GeneralTitle = new System.Windows.Forms.Label();
            this.QH_GeneralText = new System.Windows.Forms.Label();
            this.panelLeftSide = new System.Windows.Forms.Panel();
            this.expandCollapseSplitContUCForSettings = new CCMUI.Controls.ExpandCollapseSplitContUC();
            this.PanelBackground.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panelLanguage.SuspendLayout();
            this.ClientConfigurationPanel.SuspendLayout();
            this.PanelBandwidthMonitor.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxDownload)).BeginInit();
            this.panelReceiptCustomization.SuspendLayout();
            this.CafeDetailsPanel.SuspendLayout();
            this.GeneralPanel.SuspendLayout();
            this.PanelRatePlans.SuspendLayout();
            this.PrinterSettingsPanel.SuspendLayout();
            this.AutoServerPanel.SuspendLayout();
            this.panelEmployees.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvUserData)).BeginInit();
            this.panelAppSettings.SuspendLayout();
            this.HelpPanel.SuspendLayout();
            this.panelLeftSide.SuspendLayout();
            this.SuspendLayout();
            // 
            // SubmitButton
            // 
            this.SubmitButton.BackColor = System.Drawing.Color.FromArgb(0, 236, 233, 216);
            this.SubmitButton.DialogResult = System.Windows.Forms.DialogResult.None;
            resources.ApplyResources(this.SubmitButton, "SubmitButton");
            this.SubmitButton.Name = "SubmitButton";
            this.SubmitButton.Scheme = CCMUI.Controls.CCMButton.Schemes.Blue;
            this.SubmitButton.Click += new System.EventHandler(this.SubmitButton_Click);
            // 
            // CancelButton
            // 
            resources.ApplyResources(this.CancelButton, "CancelButton");
            this.CancelButton.BackColor = System.Drawing.Color.FromArgb(0, 236, 233, 216);
            this.CancelButton.DialogResult = System.Windows.Forms.DialogResult.None;
            this.CancelButton.Name = "CancelButton";
            this.CancelButton.Scheme = CCMUI.Controls.CCMButton.Schemes.Blue;
            this.CancelButton.Click += new System.EventHandler(this.CancelButton_Click);
            // 
            // ClosedWindowCheckBox
            // 
            resources.ApplyResources(this.ClosedWindowCheckBox, "ClosedWindowCheckBox");
            this.ClosedWindowCheckBox.Name = "ClosedWindowCheckBox";
            this.ClosedWindowCheckBox.UseVisualStyleBackColor = true;
            this.ClosedWindowCheckBox.CheckedChanged += new System.EventHandler(this.txtCyberCafeName_TextChanged);
            // 
            // PanelBackground
            // 
            resources.ApplyResources(this.PanelBackground, "PanelBackground");
            this.PanelBackground.Controls.Add(this.panel2);
            this.PanelBackground.Controls.Add(this.label21);
            this.PanelBackground.Controls.Add(this.labelPrinterSettings);
            this.PanelBackground.Name = "PanelBackground";
            // 
            // panel2
            // 
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.BackColor = System.Drawing.Color.White;
            this.panel2.Controls.Add(this.panelLanguage);
            this.panel2.Controls.Add(this.ClientConfigurationPanel);
            this.panel2.Controls.Add(this.PanelBandwidthMonitor);
            this.panel2.Controls.Add(this.panelReceiptCustomization);
            this.panel2.Controls.Add(this.CafeDetailsPanel);
            this.panel2.Controls.Add(this.GeneralPanel);
            this.panel2.Controls.Add(this.PanelRatePlans);
            this.panel2.Controls.Add(this.PrinterSettingsPanel);
            this.panel2.Controls.Add(this.AutoServerPanel);
            this.panel2.Controls.Add(this.panelEmployees);
            this.panel2.Name = "panel2";
            this.panel2.Resize += new System.EventHandler(this.panel2_Resize);
            // 
            // panelLanguage
            // 
            this.panelLanguage.Controls.Add(this.labelLanguage);
            this.panelLanguage.Controls.Add(this.comboBoxLanguage);
            resources.ApplyResources(this.panelLanguage, "panelLanguage");
            this.panelLanguage.Name = "panelLanguage";
            // 
            // labelLanguage
            // 
            resources.ApplyResources(this.labelLanguage, "labelLanguage");
            this.labelLanguage.Name = "labelLanguage";
            this.labelLanguage.UseCompatibleTextRendering = true;
            // 
            // comboBoxLanguage
            // 
            this.comboBoxLanguage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.comboBoxLanguage, "comboBoxLanguage");
            this.comboBoxLanguage.FormattingEnabled = true;
            this.comboBoxLanguage.Name = "comboBoxLanguage";
            this.comboBoxLanguage.SelectedIndexChanged += new System.EventHandler(this.comboBoxLanguage_SelectedIndexChanged);
            // 
            // ClientConfigurationPanel
            // 
            resources.ApplyResources(this.ClientConfigurationPanel, "ClientConfigurationPanel");
            this.ClientConfigurationPanel.BackColor = System.Drawing.Color.Transparent;
            this.ClientConfigurationPanel.Controls.Add(this.label3);
            this.ClientConfigurationPanel.Controls.Add(this.label4);
            this.ClientConfigurationPanel.Controls.Add(this.checkBoxEnableUserLogin);
            this.ClientConfigurationPanel.Controls.Add(this.checkBoxEnableDirectLogin);
            this.ClientConfigurationPanel.Name = "ClientConfigurationPanel";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // checkBoxEnableUserLogin
            // 
            resources.ApplyResources(this.checkBoxEnableUserLogin, "checkBoxEnableUserLogin");
            this.checkBoxEnableUserLogin.Name = "checkBoxEnableUserLogin";
            this.checkBoxEnableUserLogin.UseVisualStyleBackColor = true;
            this.checkBoxEnableUserLogin.CheckedChanged += new System.EventHandler(this.checkBoxEnableUserLogin_CheckedChanged);
            // 
            // checkBoxEnableDirectLogin
            // 
            resources.ApplyResources(this.checkBoxEnableDirectLogin, "checkBoxEnableDirectLogin");
            this.checkBoxEnableDirectLogin.Name = "checkBoxEnableDirectLogin";
            this.checkBoxEnableDirectLogin.UseVisualStyleBackColor = true;
            this.checkBoxEnableDirectLogin.CheckedChanged += new System.EventHandler(this.checkBoxEnableDirectLogin_CheckedChanged);
            // 
            // PanelBandwidthMonitor
            // 
            this.PanelBandwidthMonitor.Controls.Add(this.labelDownLoadProgress);
            this.PanelBandwidthMonitor.Controls.Add(this.pictureBoxDownload);
            this.PanelBandwidthMonitor.Controls.Add(this.BandwidthccmLine);
            this.PanelBandwidthMonitor.Controls.Add(this.labelMBDownload);
            this.PanelBandwidthMonitor.Controls.Add(this.textBoxPercentageLimitDownload);
            this.PanelBandwidthMonitor.Controls.Add(this.checkBoxAlertUser);
            this.PanelBandwidthMonitor.Controls.Add(this.checkBoxDownloadLimit);
            this.PanelBandwidthMonitor.Controls.Add(this.FT_EnableUsageLimitText);
            this.PanelBandwidthMonitor.Controls.Add(this.checkBoxDownloadProgress);
            this.PanelBandwidthMonitor.Controls.Add(this.checkBoxEnableBandwidth);
            resources.ApplyResources(this.PanelBandwidthMonitor, "PanelBandwidthMonitor");
            this.PanelBandwidthMonitor.Name = "PanelBandwidthMonitor";
            // 
            // labelDownLoadProgress
            // 
            resources.ApplyResources(this.labelDownLoadProgress, "labelDownLoadProgress");
            this.labelDownLoadProgress.Name = "labelDownLoadProgress";
            // 
            // pictureBoxDownload
            // 
            this.pictureBoxDownload.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.pictureBoxDownload, "pictureBoxDownload");
            this.pictureBoxDownload.Name = "pictureBoxDownload";
            this.pictureBoxDownload.TabStop = false;
            // 
            // BandwidthccmLine
            // 
            resources.ApplyResources(this.BandwidthccmLine, "BandwidthccmLine");
            this.BandwidthccmLine.LineColor = System.Drawing.Color.FromArgb(150, 150, 150);
            this.BandwidthccmLine.LineWidth = 1;
            this.BandwidthccmLine.Name = "BandwidthccmLine";
            this.BandwidthccmLine.TabStop = false;
            this.BandwidthccmLine.Vertical = false;
            // 
            // labelMBDownload
            // 
            resources.ApplyResources(this.labelMBDownload, "labelMBDownload");
            this.labelMBDownload.Name = "labelMBDownload";
            // 
            // textBoxPercentageLimitDownload
            // 
            resources.ApplyResources(this.textBoxPercentageLimitDownload, "textBoxPercentageLimitDownload");
            this.textBoxPercentageLimitDownload.Name = "textBoxPercentageLimitDownload";
            this.textBoxPercentageLimitDownload.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBoxPercentageLimitDownload_KeyDown);
            this.textBoxPercentageLimitDownload.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxPercentageLimitDownload_KeyPress);
            this.textBoxPercentageLimitDownload.LostFocus += new System.EventHandler(this.textBoxPercentageLimitDownload_LostFocus);
            // 
            // checkBoxAlertUser
            // 
            resources.ApplyResources(this.checkBoxAlertUser, "checkBoxAlertUser");
            this.checkBoxAlertUser.Name = "checkBoxAlertUser";
            this.checkBoxAlertUser.UseVisualStyleBackColor = true;
            this.checkBoxAlertUser.CheckedChanged += new System.EventHandler(this.checkBoxAlertUser_CheckedChanged);
            // 
            // checkBoxDownloadLimit
            // 
            resources.ApplyResources(this.checkBoxDownloadLimit, "checkBoxDownloadLimit");
            this.checkBoxDownloadLimit.Name = "checkBoxDownloadLimit";
            this.checkBoxDownloadLimit.UseVisualStyleBackColor = true;
            this.checkBoxDownloadLimit.CheckedChanged += new System.EventHandler(this.checkBoxDownloadLimit_CheckedChanged);
            // 
            // FT_EnableUsageLimitText
            // 
            resources.ApplyResources(this.FT_EnableUsageLimitText, "FT_EnableUsageLimitText");
            this.FT_EnableUsageLimitText.Name = "FT_EnableUsageLimitText";
            // 
            // checkBoxDownloadProgress
            // 
            resources.ApplyResources(this.checkBoxDownloadProgress, "checkBoxDownloadProgress");
            this.checkBoxDownloadProgress.Name = "checkBoxDownloadProgress";
            this.checkBoxDownloadProgress.UseVisualStyleBackColor = true;
            this.checkBoxDownloadProgress.CheckedChanged += new System.EventHandler(this.checkBoxInternetUsage_CheckedChanged);
            // 
            // checkBoxEnableBandwidth
            // 
            resources.ApplyResources(this.checkBoxEnableBandwidth, "checkBoxEnableBandwidth");
            this.checkBoxEnableBandwidth.Name = "checkBoxEnableBandwidth";
            this.checkBoxEnableBandwidth.UseVisualStyleBackColor = true;
            this.checkBoxEnableBandwidth.CheckedChanged += new System.EventHandler(this.checkBoxEnableBandwidth_CheckedChanged);
            // 
            // panelReceiptCustomization
            // 
            resources.ApplyResources(this.panelReceiptCustomization, "panelReceiptCustomization");
            this.panelReceiptCustomization.BackColor = System.Drawing.Color.Transparent;
            this.panelReceiptCustomization.Controls.Add(this.textBoxReceiptFooter);
            this.panelReceiptCustomization.Controls.Add(this.labelReceiptFooter);
            this.panelReceiptCustomization.Controls.Add(this.textBoxReceiptHeader);
            this.panelReceiptCustomization.Controls.Add(this.labelReceiptHeader);
            this.panelReceiptCustomization.Name = "panelReceiptCustomization";
            // 
            // textBoxReceiptFooter
            // 
            resources.ApplyResources(this.textBoxReceiptFooter, "textBoxReceiptFooter");
            this.textBoxReceiptFooter.Name = "textBoxReceiptFooter";
            this.textBoxReceiptFooter.TextChanged += new System.EventHandler(this.textBoxReceipt_TextChanged);
            // 
            // labelReceiptFooter
            // 
            resources.ApplyResources(this.labelReceiptFooter, "labelReceiptFooter");
            this.labelReceiptFooter.Name = "labelReceiptFooter";
            // 
            // textBoxReceiptHeader
            // 
            resources.ApplyResources(this.textBoxReceiptHeader, "textBoxReceiptHeader");
            this.textBoxReceiptHeader.Name = "textBoxReceiptHeader";
            this.textBoxReceiptHeader.TextChanged += new System.EventHandler(this.textBoxReceipt_TextChanged);
            // 
            // labelReceiptHeader
            // 
            resources.ApplyResources(this.labelReceiptHeader, "labelReceiptHeader");
            this.labelReceiptHeader.Name = "labelReceiptHeader";
            // 
            // CafeDetailsPanel
            // 
            resources.ApplyResources(this.CafeDetailsPanel, "CafeDetailsPanel");
            this.CafeDetailsPanel.BackColor = System.Drawing.Color.Transparent;
            this.CafeDetailsPanel.Controls.Add(this.txtCafeAddress);
            this.CafeDetailsPanel.Controls.Add(this.CyberCafeNameLabel);
            this.CafeDetailsPanel.Controls.Add(this.txtCyberCafeName);
            this.CafeDetailsPanel.Controls.Add(this.AllfieldCafeDetailsLabel);
            this.CafeDetailsPanel.Controls.Add(this.CafeAddressLabel);
            this.CafeDetailsPanel.Name = "CafeDetailsPanel";
            // 
            // txtCafeAddress
            // 
            resources.ApplyResources(this.txtCafeAddress, "txtCafeAddress");
            this.txtCafeAddress.Name = "txtCafeAddress";
            this.txtCafeAddress.TextChanged += new System.EventHandler(this.txtCyberCafeAddress_TextChanged);
            // 
            // CyberCafeNameLabel
            // 
            resources.ApplyResources(this.CyberCafeNameLabel, "CyberCafeNameLabel");
            this.CyberCafeNameLabel.Name = "CyberCafeNameLabel";
            // 
            // txtCyberCafeName
            // 
            resources.ApplyResources(this.txtCyberCafeName, "txtCyberCafeName");
            this.txtCyberCafeName.Name = "txtCyberCafeName";
            this.txtCyberCafeName.TextChanged += new System.EventHandler(this.txtCyberCafeName_TextChanged);
            // 
            // AllfieldCafeDetailsLabel
            // 
            resources.ApplyResources(this.AllfieldCafeDetailsLabel, "AllfieldCafeDetailsLabel");
            this.AllfieldCafeDetailsLabel.ForeColor = System.Drawing.Color.FromArgb(0, 84, 227);
            this.AllfieldCafeDetailsLabel.Name = "AllfieldCafeDetailsLabel";
            // 
            // CafeAddressLabel
            // 
            resources.ApplyResources(this.CafeAddressLabel, "CafeAddressLabel");
            this.CafeAddressLabel.Name = "CafeAddressLabel";
            // 
            // GeneralPanel
            // 
            resources.ApplyResources(this.GeneralPanel, "GeneralPanel");
            this.GeneralPanel.BackColor = System.Drawing.Color.Transparent;
            this.GeneralPanel.Controls.Add(this.label2);
            this.GeneralPanel.Controls.Add(this.FT_EnableSMSService_1909BoldText2);
            this.GeneralPanel.Controls.Add(this.FT_EnableSMSService_1909BoldText);
            this.GeneralPanel.Controls.Add(this.FT_EnableSMSService_StartText);
            this.GeneralPanel.Controls.Add(this.FT_EnableSMSServiceText);
            this.GeneralPanel.Controls.Add(this.checkBoxEnableSMSService);
            this.GeneralPanel.Controls.Add(this.FT_CloseApplicationOnCustomerLogoutText2);
            this.GeneralPanel.Controls.Add(this.FT_CloseApplicationOnCustomerLogoutText1);
            this.GeneralPanel.Controls.Add(this.ClosedWindowCheckBox);
            this.GeneralPanel.Name = "GeneralPanel";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // FT_EnableSMSService_1909BoldText2
            // 
            resources.ApplyResources(this.FT_EnableSMSService_1909BoldText2, "FT_EnableSMSService_1909BoldText2");
            this.FT_EnableSMSService_1909BoldText2.ForeColor = System.Drawing.Color.Gray;
            this.FT_EnableSMSService_1909BoldText2.Name = "FT_EnableSMSService_1909BoldText2";
            // 
            // FT_EnableSMSService_1909BoldText
            // 
            resources.ApplyResources(this.FT_EnableSMSService_1909BoldText, "FT_EnableSMSService_1909BoldText");
            this.FT_EnableSMSService_1909BoldText.ForeColor = System.Drawing.Color.Gray;
            this.FT_EnableSMSService_1909BoldText.Name = "FT_EnableSMSService_1909BoldText";
            // 
            // FT_EnableSMSService_StartText
            // 
            resources.ApplyResources(this.FT_EnableSMSService_StartText, "FT_EnableSMSService_StartText");
            this.FT_EnableSMSService_StartText.ForeColor = System.Drawing.Color.Gray;
            this.FT_EnableSMSService_StartText.Name = "FT_EnableSMSService_StartText";
            // 
            // FT_EnableSMSServiceText
            // 
            resources.ApplyResources(this.FT_EnableSMSServiceText, "FT_EnableSMSServiceText");
            this.FT_EnableSMSServiceText.ForeColor = System.Drawing.Color.Gray;
            this.FT_EnableSMSServiceText.Name = "FT_EnableSMSServiceText";
            // 
            // checkBoxEnableSMSService
            // 
            resources.ApplyResources(this.checkBoxEnableSMSService, "checkBoxEnableSMSService");
            this.checkBoxEnableSMSService.Name = "checkBoxEnableSMSService";
            this.checkBoxEnableSMSService.UseVisualStyleBackColor = true;
            this.checkBoxEnableSMSService.Click += new System.EventHandler(this.checkBoxEnableSMSService_Click);
            // 
            // FT_CloseApplicationOnCustomerLogoutText2
            // 
            resources.ApplyResources(this.FT_CloseApplicationOnCustomerLogoutText2, "FT_CloseApplicationOnCustomerLogoutText2");
            this.FT_CloseApplicationOnCustomerLogoutText2.Name = "FT_CloseApplicationOnCustomerLogoutText2";
            // 
            // FT_CloseApplicationOnCustomerLogoutText1
            // 
            resources.ApplyResources(this.FT_CloseApplicationOnCustomerLogoutText1, "FT_CloseApplicationOnCustomerLogoutText1");
            this.FT_CloseApplicationOnCustomerLogoutText1.Name = "FT_CloseApplicationOnCustomerLogoutText1";
            // 
            // PanelRatePlans
            // 
            resources.ApplyResources(this.PanelRatePlans, "PanelRatePlans");
            this.PanelRatePlans.BackColor = System.Drawing.Color.Transparent;
            this.PanelRatePlans.Controls.Add(this.AllfieldRatePlanLabel);
            this.PanelRatePlans.Controls.Add(this.FT_PulseBasedMembershipHeaderText);
            this.PanelRatePlans.Controls.Add(this.FT_InformationClientTerminalText);
            this.PanelRatePlans.Controls.Add(this.labelDisplayPulseInformation);
            this.PanelRatePlans.Controls.Add(this.DisplayPulseBaseInformationCheckBox);
            this.PanelRatePlans.Controls.Add(this.label11);
            this.PanelRatePlans.Controls.Add(this.PulseMinutesTextBox);
            this.PanelRatePlans.Controls.Add(this.label12);
            this.PanelRatePlans.Controls.Add(this.PulseBaseMembershipcheckBox);
            this.PanelRatePlans.Controls.Add(this.FT_ImportantEnablePulseBasedText);
            this.PanelRatePlans.Name = "PanelRatePlans";
            // 
            // AllfieldRatePlanLabel
            // 
            resources.ApplyResources(this.AllfieldRatePlanLabel, "AllfieldRatePlanLabel");
            this.AllfieldRatePlanLabel.ForeColor = System.Drawing.Color.FromArgb(0, 84, 227);
            this.AllfieldRatePlanLabel.Name = "AllfieldRatePlanLabel";
            // 
            // FT_PulseBasedMembershipHeaderText
            // 
            resources.ApplyResources(this.FT_PulseBasedMembershipHeaderText, "FT_PulseBasedMembershipHeaderText");
            this.FT_PulseBasedMembershipHeaderText.Name = "FT_PulseBasedMembershipHeaderText";
            // 
            // FT_InformationClientTerminalText
            // 
            resources.ApplyResources(this.FT_InformationClientTerminalText, "FT_InformationClientTerminalText");
            this.FT_InformationClientTerminalText.Name = "FT_InformationClientTerminalText";
            this.FT_InformationClientTerminalText.MouseClick += new System.Windows.Forms.MouseEventHandler(this.control_RightMouseClick);
            // 
            // labelDisplayPulseInformation
            // 
            resources.ApplyResources(this.labelDisplayPulseInformation, "labelDisplayPulseInformation");
            this.labelDisplayPulseInformation.Name = "labelDisplayPulseInformation";
            this.labelDisplayPulseInformation.MouseClick += new System.Windows.Forms.MouseEventHandler(this.control_RightMouseClick);
            // 
            // DisplayPulseBaseInformationCheckBox
            // 
            resources.ApplyResources(this.DisplayPulseBaseInformationCheckBox, "DisplayPulseBaseInformationCheckBox");
            this.DisplayPulseBaseInformationCheckBox.Name = "DisplayPulseBaseInformationCheckBox";
            this.DisplayPulseBaseInformationCheckBox.UseVisualStyleBackColor = true;
            this.DisplayPulseBaseInformationCheckBox.CheckedChanged += new System.EventHandler(this.DisplayPulseBaseInformationCheckBox_CheckedChanged);
            // 
            // label11
            // 
            resources.ApplyResources(this.label11, "label11");
            this.label11.Name = "label11";
            // 
            // PulseMinutesTextBox
            // 
            resources.ApplyResources(this.PulseMinutesTextBox, "PulseMinutesTextBox");
            this.PulseMinutesTextBox.Name = "PulseMinutesTextBox";
            this.PulseMinutesTextBox.TextChanged += new System.EventHandler(this.PulseMinutesTextBox_TextChanged);
            // 
            // label12
            // 
            resources.ApplyResources(this.label12, "label12");
            this.label12.Name = "label12";
            // 
            // PulseBaseMembershipcheckBox
            // 
            resources.ApplyResources(this.PulseBaseMembershipcheckBox, "PulseBaseMembershipcheckBox");
            this.PulseBaseMembershipcheckBox.Name = "PulseBaseMembershipcheckBox";
            this.PulseBaseMembershipcheckBox.UseVisualStyleBackColor = true;
            this.PulseBaseMembershipcheckBox.CheckedChanged += new System.EventHandler(this.PulseBaseMembershipcheckBox_CheckedChanged);
            // 
            // FT_ImportantEnablePulseBasedText
            // 
            resources.ApplyResources(this.FT_ImportantEnablePulseBasedText, "FT_ImportantEnablePulseBasedText");
            this.FT_ImportantEnablePulseBasedText.Name = "FT_ImportantEnablePulseBasedText";
            // 
            // PrinterSettingsPanel
            // 
            resources.ApplyResources(this.PrinterSettingsPanel, "PrinterSettingsPanel");
            this.PrinterSettingsPanel.BackColor = System.Drawing.Color.Transparent;
            this.PrinterSettingsPanel.Controls.Add(this.label16);
            this.PrinterSettingsPanel.Controls.Add(this.label17);
            this.PrinterSettingsPanel.Controls.Add(this.AddToBillCheckBox);
            this.PrinterSettingsPanel.Controls.Add(this.MonitorCheckBox);
            this.PrinterSettingsPanel.Controls.Add(this.AutoPauseCheckBox);
            this.PrinterSettingsPanel.Controls.Add(this.ColorRateDD);
            this.PrinterSettingsPanel.Controls.Add(this.label18);
            this.PrinterSettingsPanel.Controls.Add(this.BWRateDD);
            this.PrinterSettingsPanel.Controls.Add(this.label19);
            this.PrinterSettingsPanel.Name = "PrinterSettingsPanel";
            // 
            // label16
            // 
            resources.ApplyResources(this.label16, "label16");
            this.label16.Name = "label16";
            // 
            // label17
            // 
            resources.ApplyResources(this.label17, "label17");
            this.label17.Name = "label17";
            // 
            // AddToBillCheckBox
            // 
            resources.ApplyResources(this.AddToBillCheckBox, "AddToBillCheckBox");
            this.AddToBillCheckBox.ForeColor = System.Drawing.Color.Black;
            this.AddToBillCheckBox.Name = "AddToBillCheckBox";
            this.AddToBillCheckBox.UseVisualStyleBackColor = true;
            this.AddToBillCheckBox.CheckedChanged += new System.EventHandler(this.AddToBillCheckBox_CheckedChanged);
            // 
            // MonitorCheckBox
            // 
            resources.ApplyResources(this.MonitorCheckBox, "MonitorCheckBox");
            this.MonitorCheckBox.Name = "MonitorCheckBox";
            this.MonitorCheckBox.UseVisualStyleBackColor = true;
            this.MonitorCheckBox.CheckedChanged += new System.EventHandler(this.MonitorCheckBox_CheckedChanged);
            // 
            // AutoPauseCheckBox
            // 
            resources.ApplyResources(this.AutoPauseCheckBox, "AutoPauseCheckBox");
            this.AutoPauseCheckBox.Name = "AutoPauseCheckBox";
            this.AutoPauseCheckBox.UseVisualStyleBackColor = true;
            // 
            // ColorRateDD
            // 
            this.ColorRateDD.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.ColorRateDD, "ColorRateDD");
            this.ColorRateDD.FormattingEnabled = true;
            this.ColorRateDD.Items.AddRange(new object[] {
            resources.GetString("ColorRateDD.Items")});
            this.ColorRateDD.Name = "ColorRateDD";
            // 
            // label18
            // 
            resources.ApplyResources(this.label18, "label18");
            this.label18.Name = "label18";
            // 
            // BWRateDD
            // 
            this.BWRateDD.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.BWRateDD.FormattingEnabled = true;
            this.BWRateDD.Items.AddRange(new object[] {
            resources.GetString("BWRateDD.Items")});
            resources.ApplyResources(this.BWRateDD, "BWRateDD");
            this.BWRateDD.Name = "BWRateDD";
            this.BWRateDD.SelectedIndexChanged += new System.EventHandler(this.DropDown_SelectedIndexChanged);
            // 
            // label19
            // 
            resources.ApplyResources(this.label19, "label19");
            this.label19.Name = "label19";
            // 
            // AutoServerPanel
            // 
            resources.ApplyResources(this.AutoServerPanel, "AutoServerPanel");
            this.AutoServerPanel.BackColor = System.Drawing.Color.Transparent;
            this.AutoServerPanel.Controls.Add(this.BlinkCCMServerCheckBox);
            this.AutoServerPanel.Controls.Add(this.labelBlinkCCMServer);
            this.AutoServerPanel.Controls.Add(this.FT_ImportantCloseSessionText);
            this.AutoServerPanel.Controls.Add(this.AutoLogoffCheckBox);
            this.AutoServerPanel.Name = "AutoServerPanel";
            // 
            // BlinkCCMServerCheckBox
            // 
            resources.ApplyResources(this.BlinkCCMServerCheckBox, "BlinkCCMServerCheckBox");
            this.BlinkCCMServerCheckBox.Name = "BlinkCCMServerCheckBox";
            this.BlinkCCMServerCheckBox.UseVisualStyleBackColor = true;
            this.BlinkCCMServerCheckBox.CheckedChanged += new System.EventHandler(this.BlinkCCMServerCheckBox_CheckedChanged);
            // 
            // labelBlinkCCMServer
            // 
            resources.ApplyResources(this.labelBlinkCCMServer, "labelBlinkCCMServer");
            this.labelBlinkCCMServer.Name = "labelBlinkCCMServer";
            this.labelBlinkCCMServer.MouseClick += new System.Windows.Forms.MouseEventHandler(this.control_RightMouseClick);
            // 
            // FT_ImportantCloseSessionText
            // 
            resources.ApplyResources(this.FT_ImportantCloseSessionText, "FT_ImportantCloseSessionText");
            this.FT_ImportantCloseSessionText.Name = "FT_ImportantCloseSessionText";
            // 
            // AutoLogoffCheckBox
            // 
            resources.ApplyResources(this.AutoLogoffCheckBox, "AutoLogoffCheckBox");
            this.AutoLogoffCheckBox.Name = "AutoLogoffCheckBox";
            this.AutoLogoffCheckBox.UseVisualStyleBackColor = true;
            this.AutoLogoffCheckBox.CheckedChanged += new System.EventHandler(this.AutoLogoffCheckBox_CheckedChanged);
            // 
            // panelEmployees
            // 
            resources.ApplyResources(this.panelEmployees, "panelEmployees");
            this.panelEmployees.BackColor = System.Drawing.Color.Transparent;
            this.panelEmployees.Controls.Add(this.dgvUserData);
            this.panelEmployees.Controls.Add(this.buttonDeleteEmployee);
            this.panelEmployees.Controls.Add(this.buttonEditEmployee);
            this.panelEmployees.Controls.Add(this.buttonAddNewEmployee);
            this.panelEmployees.Controls.Add(this.FT_SelectEmployeeText);
            this.panelEmployees.Name = "panelEmployees";
            // 
            // dgvUserData
            // 
            this.dgvUserData.AbsoluteResize = false;
            this.dgvUserData.AllowUserToAddRows = false;
            this.dgvUserData.AllowUserToDeleteRows = false;
            this.dgvUserData.AllowUserToResizeColumns = false;
            this.dgvUserData.AllowUserToResizeRows = false;
            this.dgvUserData.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvUserData.BackgroundColor = System.Drawing.Color.White;
            this.dgvUserData.BorderColor = System.Drawing.Color.FromArgb(136, 176, 228);
            this.dgvUserData.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvUserData.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.SingleHorizontal;
            this.dgvUserData.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(207, 221, 240);
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Arial", 8F);
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvUserData.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            resources.ApplyResources(this.dgvUserData, "dgvUserData");
            this.dgvUserData.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvUserData.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.UID,
            this.EmployeeName,
            this.Type});
            this.dgvUserData.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.dgvUserData.GridColor = System.Drawing.Color.FromArgb(136, 176, 228);
            this.dgvUserData.MultiSelect = false;
            this.dgvUserData.Name = "dgvUserData";
            this.dgvUserData.ReadOnly = true;
            this.dgvUserData.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(255, 240, 194);
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.FromArgb(255, 240, 194);
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvUserData.RowHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dgvUserData.RowHeadersVisible = false;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.FromArgb(220, 220, 250);
            this.dgvUserData.RowsDefaultCellStyle = dataGridViewCellStyle3;
            this.dgvUserData.RowTemplate.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvUserData.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvUserData.SortColumns = null;
            this.dgvUserData.StandardTab = true;
            this.dgvUserData.CurrentCellSelectionChange += new System.EventHandler(this.dgvUserData_CurrentCellSelectionChange);
            this.dgvUserData.CellMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgvUserData_CellMouseDoubleClick);
            this.dgvUserData.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgvUserData_KeyDown);
            // 
            // UID
            // 
            resources.ApplyResources(this.UID, "UID");
            this.UID.Name = "UId";
            this.UID.ReadOnly = true;
            // 
            // EmployeeName
            // 
            resources.ApplyResources(this.EmployeeName, Column_EmployeeName);
            this.EmployeeName.Name = Column_EmployeeName;
            this.EmployeeName.ReadOnly = true;
            // 
            // Type
            // 
            resources.ApplyResources(this.Type, Column_Type);
            this.Type.Name = Column_Type;
            this.Type.ReadOnly = true;
            // 
            // buttonDeleteEmployee
            // 
            this.buttonDeleteEmployee.BackColor = System.Drawing.Color.FromArgb(0, 255, 255, 255);
            this.buttonDeleteEmployee.DialogResult = System.Windows.Forms.DialogResult.None;
            resources.ApplyResources(this.buttonDeleteEmployee, "buttonDeleteEmployee");
            this.buttonDeleteEmployee.Name = "buttonDeleteEmployee";
            this.buttonDeleteEmployee.Scheme = CCMUI.Controls.CCMButton.Schemes.Blue;
            this.buttonDeleteEmployee.Click += new System.EventHandler(this.buttonDeleteEmployee_Click);
            // 
            // buttonEditEmployee
            // 
            this.buttonEditEmployee.BackColor = System.Drawing.Color.FromArgb(0, 255, 255, 255);
            this.buttonEditEmployee.DialogResult = System.Windows.Forms.DialogResult.None;
            resources.ApplyResources(this.buttonEditEmployee, "buttonEditEmployee");
            this.buttonEditEmployee.Name = "buttonEditEmployee";
            this.buttonEditEmployee.Scheme = CCMUI.Controls.CCMButton.Schemes.Blue;
            this.buttonEditEmployee.Click += new System.EventHandler(this.buttonEditEmployee_Click);
            // 
            // buttonAddNewEmployee
            // 
            this.buttonAddNewEmployee.BackColor = System.Drawing.Color.FromArgb(0, 255, 255, 255);
            this.buttonAddNewEmployee.DialogResult = System.Windows.Forms.DialogResult.None;
            resources.ApplyResources(this.buttonAddNewEmployee, "buttonAddNewEmployee");
            this.buttonAddNewEmployee.Name = "buttonAddNewEmployee";
            this.buttonAddNewEmployee.Scheme = CCMUI.Controls.CCMButton.Schemes.Blue;
            this.buttonAddNewEmployee.Click += new System.EventHandler(this.buttonAddNewEmployee_Click);
            // 
            // FT_SelectEmployeeText
            // 
            resources.ApplyResources(this.FT_SelectEmployeeText, "FT_SelectEmployeeText");
            this.FT_SelectEmployeeText.Name = "FT_SelectEmployeeText";
            // 
            // label21
            // 
            resources.ApplyResources(this.label21, "label21");
            this.label21.BackColor = System.Drawing.Color.Transparent;
            this.label21.Name = "label21";
            // 
            // labelPrinterSettings
            // 
            this.labelPrinterSettings.BackColor = System.Drawing.Color.FromArgb(132, 149, 185);
            resources.ApplyResources(this.labelPrinterSettings, "labelPrinterSettings");
            this.labelPrinterSettings.ForeColor = System.Drawing.Color.White;
            this.labelPrinterSettings.Name = "labelPrinterSettings";
            // 
            // listViewSettingTabs
            // 
            this.listViewSettingTabs.Activation = System.Windows.Forms.ItemActivation.OneClick;
            resources.ApplyResources(this.listViewSettingTabs, "listViewSettingTabs");
            this.listViewSettingTabs.AllowColumnReorder = true;
            this.listViewSettingTabs.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.listViewSettingTabs.FullRowSelect = true;
            this.listViewSettingTabs.GridLines = true;
            this.listViewSettingTabs.HideSelection = false;
            this.listViewSettingTabs.Items.AddRange(new System.Windows.Forms.ListViewItem[] {
            ((System.Windows.Forms.ListViewItem)(resources.GetObject("listViewSettingTabs.Items"))),
            ((System.Windows.Forms.ListViewItem)(resources.GetObject("listViewSettingTabs.Items1"))),
            ((System.Windows.Forms.ListViewItem)(resources.GetObject("listViewSettingTabs.Items2"))),
            ((System.Windows.Forms.ListViewItem)(resources.GetObject("listViewSettingTabs.Items3"))),
            ((System.Windows.Forms.ListViewItem)(resources.GetObject("listViewSettingTabs.Items4"))),
            ((System.Windows.Forms.ListViewItem)(resources.GetObject("listViewSettingTabs.Items5"))),
            ((System.Windows.Forms.ListViewItem)(resources.GetObject("listViewSettingTabs.Items6"))),
            ((System.Windows.Forms.ListViewItem)(resources.GetObject("listViewSettingTabs.Items7"))),
            ((System.Windows.Forms.ListViewItem)(resources.GetObject("listViewSettingTabs.Items8"))),
            ((System.Windows.Forms.ListViewItem)(resources.GetObject("listViewSettingTabs.Items9")))});
            this.listViewSettingTabs.MultiSelect = false;
            this.listViewSettingTabs.Name = "listViewSettingTabs";
            this.listViewSettingTabs.Scrollable = false;
            this.listViewSettingTabs.ShowItemToolTips = true;
            this.listViewSettingTabs.UseCompatibleStateImageBehavior = false;
            this.listViewSettingTabs.View = System.Windows.Forms.View.Tile;
            this.listViewSettingTabs.SelectedIndexChanged += new System.EventHandler(this.listViewSettingTabs_SelectedIndexChanged);
            // 
            // dataGridViewTextBoxColumn1
            // 
            resources.ApplyResources(this.dataGridViewTextBoxColumn1, "dataGridViewTextBoxColumn1");
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn2
            // 
            resources.ApplyResources(this.dataGridViewTextBoxColumn2, "dataGridViewTextBoxColumn2");
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            this.dataGridViewTextBoxColumn2.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn3
            // 
            resources.ApplyResources(this.dataGridViewTextBoxColumn3, "dataGridViewTextBoxColumn3");
            this.dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
            this.dataGridViewTextBoxColumn3.ReadOnly = true;
            // 
            // AllFieldsMandatoryLabel
            // 
            resources.ApplyResources(this.AllFieldsMandatoryLabel, "AllFieldsMandatoryLabel");
            this.AllFieldsMandatoryLabel.ForeColor = System.Drawing.Color.FromArgb(0, 84, 227);
            this.AllFieldsMandatoryLabel.Name = "AllFieldsMandatoryLabel";
            // 
            // panelAppSettings
            // 
            this.panelAppSettings.Controls.Add(this.listViewSettingTabs);
            this.panelAppSettings.Controls.Add(this.SubmitButton);
            this.panelAppSettings.Controls.Add(this.ccmLineAboveSave);
            this.panelAppSettings.Controls.Add(this.ccmLineAppSettingSeperator);
            this.panelAppSettings.Controls.Add(this.AllFieldsMandatoryLabel);
            this.panelAppSettings.Controls.Add(this.PanelBackground);
            this.panelAppSettings.Controls.Add(this.CancelButton);
            resources.ApplyResources(this.panelAppSettings, "panelAppSettings");
            this.panelAppSettings.Name = "panelAppSettings";
            // 
            // ccmLineAboveSave
            // 
            this.ccmLineAboveSave.LineColor = System.Drawing.Color.Black;
            this.ccmLineAboveSave.LineWidth = 1;
            resources.ApplyResources(this.ccmLineAboveSave, "ccmLineAboveSave");
            this.ccmLineAboveSave.Name = "ccmLineAboveSave";
            this.ccmLineAboveSave.Vertical = false;
            // 
            // ccmLineAppSettingSeperator
            // 
            resources.ApplyResources(this.ccmLineAppSettingSeperator, "ccmLineAppSettingSeperator");
            this.ccmLineAppSettingSeperator.LineColor = System.Drawing.Color.Black;
            this.ccmLineAppSettingSeperator.LineWidth = 1;
            this.ccmLineAppSettingSeperator.Name = "ccmLineAppSettingSeperator";
            this.ccmLineAppSettingSeperator.Vertical = true;
            // 
            // LabelAppSetting
            // 
            resources.ApplyResources(this.LabelAppSetting, "LabelAppSetting");
            this.LabelAppSetting.ForeColor = System.Drawing.Color.FromArgb(0, 84, 227);
            this.LabelAppSetting.Name = "LabelAppSetting";
            // 
            // HelpPanel
            // 
            resources.ApplyResources(this.HelpPanel, "HelpPanel");
            this.HelpPanel.BackColor = System.Drawing.Color.Transparent;
            this.HelpPanel.Controls.Add(this.QH_ClientConfigurationTitle);
            this.HelpPanel.Controls.Add(this.QH_ClientConfigurationText);
            this.HelpPanel.Controls.Add(this.QH_BandwidthMonitorText);
            this.HelpPanel.Controls.Add(this.QH_BandwidthMonitorTitle);
            this.HelpPanel.Controls.Add(this.QH_RecieptCustomizationTitle);
            this.HelpPanel.Controls.Add(this.QH_RecieptCustomizationText);
            this.HelpPanel.Controls.Add(this.QH_PrinterSettingsTitle);
            this.HelpPanel.Controls.Add(this.QH_PrinterSettingText);
            this.HelpPanel.Controls.Add(this.QH_CafeDetailsText);
            this.HelpPanel.Controls.Add(this.QH_CafeDetailsTitle);
            this.HelpPanel.Controls.Add(this.QH_GeneralTitle);
            this.HelpPanel.Controls.Add(this.QH_GeneralText);
            this.HelpPanel.Name = "HelpPanel";
            // 
            // QH_ClientConfigurationTitle
            // 
            resources.ApplyResources(this.QH_ClientConfigurationTitle, "QH_ClientConfigurationTitle");
            this.QH_ClientConfigurationTitle.ForeColor = System.Drawing.Color.Black;
            this.QH_ClientConfigurationTitle.Name = "QH_ClientConfigurationTitle";
            // 
            // QH_ClientConfigurationText
            // 
            resources.ApplyResources(this.QH_ClientConfigurationText, "QH_ClientConfigurationText");
            this.QH_ClientConfigurationText.ForeColor = System.Drawing.Color.Black;
            this.QH_ClientConfigurationText.Name = "QH_ClientConfigurationText";
            // 
            // QH_BandwidthMonitorText
            // 
            resources.ApplyResources(this.QH_BandwidthMonitorText, "QH_BandwidthMonitorText");
            this.QH_BandwidthMonitorText.ForeColor = System.Drawing.Color.Black;
            this.QH_BandwidthMonitorText.Name = "QH_BandwidthMonitorText";
            // 
            // QH_BandwidthMonitorTitle
            // 
            resources.ApplyResources(this.QH_BandwidthMonitorTitle, "QH_BandwidthMonitorTitle");
            this.QH_BandwidthMonitorTitle.ForeColor = System.Drawing.Color.Black;
            this.QH_BandwidthMonitorTitle.Name = "QH_BandwidthMonitorTitle";
            // 
            // QH_RecieptCustomizationTitle
            // 
            resources.ApplyResources(this.QH_RecieptCustomizationTitle, "QH_RecieptCustomizationTitle");
            this.QH_RecieptCustomizationTitle.ForeColor = System.Drawing.Color.Black;
            this.QH_RecieptCustomizationTitle.Name = "QH_RecieptCustomizationTitle";
            // 
            // QH_RecieptCustomizationText
            // 
            resources.ApplyResources(this.QH_RecieptCustomizationText, "QH_RecieptCustomizationText");
            this.QH_RecieptCustomizationText.ForeColor = System.Drawing.Color.Black;
            this.QH_RecieptCustomizationText.Name = "QH_RecieptCustomizationText";
            // 
            // QH_PrinterSettingsTitle
            // 
            resources.ApplyResources(this.QH_PrinterSettingsTitle, "QH_PrinterSettingsTitle");
            this.QH_PrinterSettingsTitle.ForeColor = System.Drawing.Color.Black;
            this.QH_PrinterSettingsTitle.Name = "QH_PrinterSettingsTitle";
            // 
            // QH_PrinterSettingText
            // 
            resources.ApplyResources(this.QH_PrinterSettingText, "QH_PrinterSettingText");
            this.QH_PrinterSettingText.ForeColor = System.Drawing.Color.Black;
            this.QH_PrinterSettingText.Name = "QH_PrinterSettingText";
            // 
            // QH_CafeDetailsText
            // 
            resources.ApplyResources(this.QH_CafeDetailsText, "QH_CafeDetailsText");
            this.QH_CafeDetailsText.ForeColor = System.Drawing.Color.Black;
            this.QH_CafeDetailsText.Name = "QH_CafeDetailsText";
            // 
            // QH_CafeDetailsTitle
            // 
            resources.ApplyResources(this.QH_CafeDetailsTitle, "QH_CafeDetailsTitle");
            this.QH_CafeDetailsTitle.ForeColor = System.Drawing.Color.Black;
            this.QH_CafeDetailsTitle.Name = "QH_CafeDetailsTitle";
            // 
            // QH_GeneralTitle
            // 
            resources.ApplyResources(this.QH_GeneralTitle, "QH_GeneralTitle");
            this.QH_GeneralTitle.ForeColor = System.Drawing.Color.Black;
            this.QH_GeneralTitle.Name = "QH_GeneralTitle";
            // 
            // QH_GeneralText
            // 
            resources.ApplyResources(this.QH_GeneralText, "QH_GeneralText");
            this.QH_GeneralText.ForeColor = System.Drawing.Color.Black;
            this.QH_GeneralText.Name = "QH_GeneralText";
            // 
            // panelLeftSide
            // 
            this.panelLeftSide.Controls.Add(this.LabelAppSetting);
            this.panelLeftSide.Controls.Add(this.panelAppSettings);
            resources.ApplyResources(this.panelLeftSide, "panelLeftSide");
            this.panelLeftSide.Name = "panelLeftSide";
            this.panelLeftSide.Resize += new System.EventHandler(this.panelLeftSide_Resize);
            // 
            // expandCollapseSplitContUCForSettings
            // 
            resources.ApplyResources(this.expandCollapseSplitContUCForSettings, "expandCollapseSplitContUCForSettings");
            this.expandCollapseSplitContUCForSettings.Name = "expandCollapseSplitContUCForSettings";
            this.expandCollapseSplitContUCForSettings.UC_HorizontalLblText = "Quick Help";
            this.expandCollapseSplitContUCForSettings.UC_IsExpanded = false;
            this.expandCollapseSplitContUCForSettings.UC_IsSplitFixed = false;
            this.expandCollapseSplitContUCForSettings.UC_PageName = "ApplicationSettings";
            this.expandCollapseSplitContUCForSettings.UC_SplitContBorderStyle = System.Windows.Forms.BorderStyle.None;
            this.expandCollapseSplitContUCForSettings.UC_SplitDistance = 105;
            this.expandCollapseSplitContUCForSettings.UC_SplitOrientiation = CCMUI.Controls.ExpandCollapseSplitContUC.enum_Orientiation.Vertical;
            this.expandCollapseSplitContUCForSettings.UC_Vertical2lblText = "QUICK HELP";
            this.expandCollapseSplitContUCForSettings.UC_Verticallbl1Text = "Quick Help";
            // 
            // ApplicationSettings
            // 
            this.AcceptButton = this.SubmitButton;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.expandCollapseSplitContUCForSettings);
            this.Controls.Add(this.panelLeftSide);
            this.Controls.Add(this.HelpPanel);
            this.KeyPreview = true;
            this.Name = "ApplicationSettings";
            this.Opacity = 0D;
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.ApplicationSettings_Load);
            this.PanelBackground.ResumeLayout(false);
            this.PanelBackground.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panelLanguage.ResumeLayout(false);
            this.panelLanguage.PerformLayout();
            this.ClientConfigurationPanel.ResumeLayout(false);
            this.ClientConfigurationPanel.PerformLayout();
            this.PanelBandwidthMonitor.ResumeLayout(false);
            this.PanelBandwidthMonitor.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxDownload)).EndInit();
            this.panelReceiptCustomization.ResumeLayout(false);
            this.panelReceiptCustomization.PerformLayout();
            this.CafeDetailsPanel.ResumeLayout(false);
            this.CafeDetailsPanel.PerformLayout();
            this.GeneralPanel.ResumeLayout(false);
            this.GeneralPanel.PerformLayout();
            this.PanelRatePlans.ResumeLayout(false);
            this.PanelRatePlans.PerformLayout();
            this.PrinterSettingsPanel.ResumeLayout(false);
            this.PrinterSettingsPanel.PerformLayout();
            this.AutoServerPanel.ResumeLayout(false);
            this.AutoServerPanel.PerformLayout();
            this.panelEmployees.ResumeLayout(false);
            this.panelEmployees.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvUserData)).EndInit();
            this.panelAppSettings.ResumeLayout(false);
            this.panelAppSettings.PerformLayout();
            this.HelpPanel.ResumeLayout(false);
            this.HelpPanel.PerformLayout();
            this.panelLeftSide.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private CCMUI.Controls.CCMButton SubmitButton;
        private CCMUI.Controls.CCMButton CancelButton;
        private System.Windows.Forms.CheckBox ClosedWindowCheckBox;
        private System.Windows.Forms.Panel PanelBackground;
        private System.Windows.Forms.Panel GeneralPanel;
        private System.Windows.Forms.Panel AutoServerPanel;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label FT_CloseApplicationOnCustomerLogoutText1;
        private System.Windows.Forms.Label FT_ImportantCloseSessionText;
        private System.Windows.Forms.CheckBox AutoLogoffCheckBox;
        private System.Windows.Forms.CheckBox BlinkCCMServerCheckBox;
        private System.Windows.Forms.Label labelBlinkCCMServer;
        private System.Windows.Forms.Label FT_CloseApplicationOnCustomerLogoutText2;
        private System.Windows.Forms.Panel PanelRatePlans;
        private System.Windows.Forms.Label labelDisplayPulseInformation;
        private System.Windows.Forms.CheckBox DisplayPulseBaseInformationCheckBox;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.TextBox PulseMinutesTextBox;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.CheckBox PulseBaseMembershipcheckBox;
        private System.Windows.Forms.Label FT_ImportantEnablePulseBasedText;
        private System.Windows.Forms.Label FT_PulseBasedMembershipHeaderText;
        private System.Windows.Forms.Label FT_InformationClientTerminalText;
        private System.Windows.Forms.ListView listViewSettingTabs;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Panel panelEmployees;
        private System.Windows.Forms.Label FT_SelectEmployeeText;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        private CCMUI.Controls.CCMButton buttonDeleteEmployee;
        private CCMUI.Controls.CCMButton buttonEditEmployee;
        private CCMUI.Controls.CCMButton buttonAddNewEmployee;
        private CCMUI.Controls.CMSDataGridView dgvUserData;
        private System.Windows.Forms.DataGridViewTextBoxColumn UID;
        private System.Windows.Forms.DataGridViewTextBoxColumn EmployeeName;
        private System.Windows.Forms.DataGridViewTextBoxColumn Type;
        private System.Windows.Forms.Label AllFieldsMandatoryLabel;
        private System.Windows.Forms.Label AllfieldRatePlanLabel;
        private System.Windows.Forms.Panel CafeDetailsPanel;
        private System.Windows.Forms.TextBox txtCafeAddress;
        private System.Windows.Forms.Label CyberCafeNameLabel;
        private System.Windows.Forms.TextBox txtCyberCafeName;
        private System.Windows.Forms.Label AllfieldCafeDetailsLabel;
        private System.Windows.Forms.Label CafeAddressLabel;
        private System.Windows.Forms.Label labelPrinterSettings;
        private System.Windows.Forms.Panel PrinterSettingsPanel;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.CheckBox AddToBillCheckBox;
        private System.Windows.Forms.CheckBox MonitorCheckBox;
        private System.Windows.Forms.CheckBox AutoPauseCheckBox;
        private System.Windows.Forms.ComboBox ColorRateDD;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.ComboBox BWRateDD;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Panel panelAppSettings;
        private System.Windows.Forms.Label LabelAppSetting;
        private System.Windows.Forms.Panel HelpPanel;
        private System.Windows.Forms.Label QH_PrinterSettingText;
        private System.Windows.Forms.Label QH_CafeDetailsText;
        private System.Windows.Forms.Label QH_CafeDetailsTitle;
        private System.Windows.Forms.Label QH_GeneralTitle;
        private System.Windows.Forms.Label QH_GeneralText;
        private System.Windows.Forms.Panel panelLeftSide;
        private CCMUI.Controls.ExpandCollapseSplitContUC expandCollapseSplitContUCForSettings;
        private System.Windows.Forms.Label QH_PrinterSettingsTitle;
        private System.Windows.Forms.Panel panelReceiptCustomization;
        private System.Windows.Forms.TextBox textBoxReceiptFooter;
        private System.Windows.Forms.Label labelReceiptFooter;
        private System.Windows.Forms.TextBox textBoxReceiptHeader;
        private System.Windows.Forms.Label labelReceiptHeader;
        private System.Windows.Forms.Panel PanelBandwidthMonitor;
        private System.Windows.Forms.TextBox textBoxPercentageLimitDownload;
        private System.Windows.Forms.CheckBox checkBoxAlertUser;
        private System.Windows.Forms.CheckBox checkBoxDownloadLimit;
        private System.Windows.Forms.CheckBox checkBoxDownloadProgress;
        private System.Windows.Forms.Label FT_EnableUsageLimitText;
        private System.Windows.Forms.CheckBox checkBoxEnableBandwidth;
        private System.Windows.Forms.Label labelMBDownload;
        private CCMUI.Controls.CCMLine BandwidthccmLine;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.CheckBox checkBoxEnableSMSService;
        private CCMUI.Controls.CCMLine ccmLineAppSettingSeperator;
        private System.Windows.Forms.Panel ClientConfigurationPanel;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.CheckBox checkBoxEnableUserLogin;
        private System.Windows.Forms.CheckBox checkBoxEnableDirectLogin;
        private CCMUI.Controls.CCMLine ccmLineAboveSave;
        private System.Windows.Forms.Label FT_EnableSMSServiceText;
        private System.Windows.Forms.Label FT_EnableSMSService_StartText;
        private System.Windows.Forms.Label FT_EnableSMSService_1909BoldText2;
        private System.Windows.Forms.Label FT_EnableSMSService_1909BoldText;
        private System.Windows.Forms.Label QH_ClientConfigurationTitle;
        private System.Windows.Forms.Label QH_ClientConfigurationText;
        private System.Windows.Forms.Label QH_BandwidthMonitorText;
        private System.Windows.Forms.Label QH_BandwidthMonitorTitle;
        private System.Windows.Forms.Label QH_RecieptCustomizationTitle;
        private System.Windows.Forms.Label QH_RecieptCustomizationText;
        private System.Windows.Forms.PictureBox pictureBoxDownload;
        private System.Windows.Forms.Label labelDownLoadProgress;
     
        private System.Windows.Forms.Panel panelLanguage;
        private System.Windows.Forms.ComboBox comboBoxLanguage;
        private System.Windows.Forms.Label labelLanguage;
    }
}

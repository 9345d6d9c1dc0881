namespace CCMUI
{
    partial class MainPage
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainPage));
            this.splitContainerMain = new System.Windows.Forms.SplitContainer();
            this.splitContainerBottom = new System.Windows.Forms.SplitContainer();
            this.TopPanel = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.pbxLogoImage = new System.Windows.Forms.PictureBox();
            this.VersionNumberLabel = new System.Windows.Forms.Label();
            this.CCMTopSideLine = new CCMUI.Controls.CCMLine();
            this.TopLogoPanel = new System.Windows.Forms.Panel();
            this.ccmLineTopPanelBottom = new CCMUI.Controls.CCMLine();
            this.TopLine = new CCMUI.Controls.CCMLine();
            this.ToolStripTopHorizontalPanel = new System.Windows.Forms.Panel();
            this.panelForToolStripButtonGroup = new System.Windows.Forms.Panel();
            this.ToolStripButtonGroup = new System.Windows.Forms.ToolStrip();
            this.labelLockServer = new System.Windows.Forms.ToolStripButton();
            this.labelSettings = new System.Windows.Forms.ToolStripButton();
            this.labelHowToStart = new System.Windows.Forms.ToolStripButton();
            this.DaysLabel = new System.Windows.Forms.Label();
            this.EmployeeNameCurrentLabel = new System.Windows.Forms.Label();
            this.DateTimeLabel = new System.Windows.Forms.Label();
            this.ToolStripMenu = new System.Windows.Forms.ToolStrip();
            this.labelHome = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.labelCustomers = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator11 = new System.Windows.Forms.ToolStripSeparator();
            this.labelRatePlan = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator12 = new System.Windows.Forms.ToolStripSeparator();
            this.labelInventory = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator20 = new System.Windows.Forms.ToolStripSeparator();
            this.labelPrint = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator21 = new System.Windows.Forms.ToolStripSeparator();
            this.labelBandwidth = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.labelUrlBlocking = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
            this.labelTickets = new System.Windows.Forms.ToolStripButton();
            this.labelReports = new System.Windows.Forms.ToolStripButton();
            this.labelNoticeBoard = new System.Windows.Forms.ToolStripButton();
            this.comboBoxEmpoyee = new System.Windows.Forms.ComboBox();
            this.pbSearchBox = new System.Windows.Forms.PictureBox();
            this.txtSearchBox = new System.Windows.Forms.TextBox();
            this.CafeName = new System.Windows.Forms.Label();
            this.CafeCodeLabel = new System.Windows.Forms.Label();
            this.panelsPrint = new System.Windows.Forms.Panel();
            this.ToolStripPrintManager = new System.Windows.Forms.ToolStrip();
            this.btnHowToSetPM = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator58 = new System.Windows.Forms.ToolStripSeparator();
            this.buttonPrinterSettings = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator62 = new System.Windows.Forms.ToolStripSeparator();
            this.buttonPrintManSettings = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator59 = new System.Windows.Forms.ToolStripSeparator();
            this.btnViewPrinterSettings = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator60 = new System.Windows.Forms.ToolStripSeparator();
            this.buttonPrinterUsageReport = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator61 = new System.Windows.Forms.ToolStripSeparator();
            this.buttonPrinterSummaryReport = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator63 = new System.Windows.Forms.ToolStripSeparator();
            this.panelsReports = new System.Windows.Forms.Panel();
            this.ToolStripReport = new System.Windows.Forms.ToolStrip();
            this.btnDailyRegisterReport = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator25 = new System.Windows.Forms.ToolStripSeparator();
            this.btnCollectionReport = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator26 = new System.Windows.Forms.ToolStripSeparator();
            this.btnSummaryCollectionReport = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator27 = new System.Windows.Forms.ToolStripSeparator();
            this.btnPrinterUsage = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator28 = new System.Windows.Forms.ToolStripSeparator();
            this.btnMonthlyCollectionReport = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator29 = new System.Windows.Forms.ToolStripSeparator();
            this.btnMoreReports = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator30 = new System.Windows.Forms.ToolStripSeparator();
            this.panelsInventory = new System.Windows.Forms.Panel();
            this.ToolStripInventory = new System.Windows.Forms.ToolStrip();
            this._MenulabelAddNewService = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator42 = new System.Windows.Forms.ToolStripSeparator();
            this._MenulabelAddNewProduct = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator43 = new System.Windows.Forms.ToolStripSeparator();
            this._MenulabelAddSale = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator44 = new System.Windows.Forms.ToolStripSeparator();
            this._MenulabelProductServiceConsumptionReport = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator46 = new System.Windows.Forms.ToolStripSeparator();
            this._MenulabelViewInventoryReport = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator45 = new System.Windows.Forms.ToolStripSeparator();
            this._MenulabelViewPurchaseReport = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator47 = new System.Windows.Forms.ToolStripSeparator();
            this.buttonAddEditRatePlan = new System.Windows.Forms.Button();
            this.Terminal = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Customer = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Logout = new System.Windows.Forms.DataGridViewButtonColumn();
            this.LeftPanel = new System.Windows.Forms.Panel();
            this.panelSearchHelpGroup = new System.Windows.Forms.Panel();
            this.SubLeftPanel = new System.Windows.Forms.Panel();
            this.panelsHome = new System.Windows.Forms.Panel();
            this.ToolStripHome = new System.Windows.Forms.ToolStrip();
            this._MenulabelAddCustomer = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator15 = new System.Windows.Forms.ToolStripSeparator();
            this._MenulabelAssignTicket = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this._MenulabelFindCustomer = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator18 = new System.Windows.Forms.ToolStripSeparator();
            this._MenulabelSale = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator14 = new System.Windows.Forms.ToolStripSeparator();
            this._MenulabelReConnectAllTerminals = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator13 = new System.Windows.Forms.ToolStripSeparator();
            this._MenulabelShutDownAllTerminals = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator16 = new System.Windows.Forms.ToolStripSeparator();
            this._MenulabelRestartAllTerminals = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator19 = new System.Windows.Forms.ToolStripSeparator();
            this._MenulabelViewCollectionReport = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator17 = new System.Windows.Forms.ToolStripSeparator();
            this._MenulabelDailyRegisterReport = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator33 = new System.Windows.Forms.ToolStripSeparator();
            this.panelsCustomers = new System.Windows.Forms.Panel();
            this.ToolStripCustomers = new System.Windows.Forms.ToolStrip();
            this._MenulabelAddNewCustomer = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator51 = new System.Windows.Forms.ToolStripSeparator();
            this._MenulabelShowAllCustomers = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator52 = new System.Windows.Forms.ToolStripSeparator();
            this._MenulabelRelatedDailyRegisterReport = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator56 = new System.Windows.Forms.ToolStripSeparator();
            this._MenulabelViewMemberHistoryReport = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator55 = new System.Windows.Forms.ToolStripSeparator();
            this._MenulabelViewMemberListReport = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator53 = new System.Windows.Forms.ToolStripSeparator();
            this._MenulabelViewCustomerListReport = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator54 = new System.Windows.Forms.ToolStripSeparator();
            this._MenulabelViewCustomerHistoryReport = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator57 = new System.Windows.Forms.ToolStripSeparator();
            this.panelsRatePlan = new System.Windows.Forms.Panel();
            this.ToolStripRatePlan = new System.Windows.Forms.ToolStrip();
            this._MenulabelManageRatePlan = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator49 = new System.Windows.Forms.ToolStripSeparator();
            this._MenulabelGuestRate = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator48 = new System.Windows.Forms.ToolStripSeparator();
            this._MenulabelManagePackages = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator35 = new System.Windows.Forms.ToolStripSeparator();
            this._MenulabelMembershipPlan = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator36 = new System.Windows.Forms.ToolStripSeparator();
            this._MenulabelRelatedMemberListReport = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator38 = new System.Windows.Forms.ToolStripSeparator();
            this._MenulabelRelatedMemberHistoryReport = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator39 = new System.Windows.Forms.ToolStripSeparator();
            this.panelsSettings = new System.Windows.Forms.Panel();
            this.ToolStripSettings = new System.Windows.Forms.ToolStrip();
            this.tsbtnApplicationSettings = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator64 = new System.Windows.Forms.ToolStripSeparator();
            this.tsBtnBackup = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator68 = new System.Windows.Forms.ToolStripSeparator();
            this.tsBtnRestore = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator69 = new System.Windows.Forms.ToolStripSeparator();
            this.tsBtnScheduleBackup = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator72 = new System.Windows.Forms.ToolStripSeparator();
            this.tsBtnSwitchEmployee = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator73 = new System.Windows.Forms.ToolStripSeparator();
            this.tsBtnClinckSpeedManager = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsBtnPowerSave = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.panelsHowToStart = new System.Windows.Forms.Panel();
            this.ToolStripHelp = new System.Windows.Forms.ToolStrip();
            this.tsBtnFAQ = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator67 = new System.Windows.Forms.ToolStripSeparator();
            this.tsBtnDownloadQuickStartGuide = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator65 = new System.Windows.Forms.ToolStripSeparator();
            this.tsBtnDownloadManual = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator66 = new System.Windows.Forms.ToolStripSeparator();
            this.tsBtnKnowledgeBase = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator50 = new System.Windows.Forms.ToolStripSeparator();
            this.tsBtnTrainingVideos = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator70 = new System.Windows.Forms.ToolStripSeparator();
            this.tsBtnProductSlideShow = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator71 = new System.Windows.Forms.ToolStripSeparator();
            this.tsBtnUsefulDownloads = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            this.panelsTickets = new System.Windows.Forms.Panel();
            this.ToolStripTicket = new System.Windows.Forms.ToolStrip();
            this.tsBtnSearchTicket = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator10 = new System.Windows.Forms.ToolStripSeparator();
            this.tsBtnAssignTicket = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.tsBtnGenerateTicket = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator22 = new System.Windows.Forms.ToolStripSeparator();
            this.tsBtnTicketSummaryReport = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator23 = new System.Windows.Forms.ToolStripSeparator();
            this.tsBtnTicketDetailReport = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator40 = new System.Windows.Forms.ToolStripSeparator();
            this.VersionPanel = new System.Windows.Forms.Panel();
            this.ccmLineBelowSearchBox = new CCMUI.Controls.CCMLine();
            this.LeftTopPanel = new System.Windows.Forms.Panel();
            this.LeftSideLine = new CCMUI.Controls.CCMLine();
            this.TimeTimer = new System.Windows.Forms.Timer(this.components);
            this.quickStartToolTip = new System.Windows.Forms.ToolTip(this.components);
            this.BlinkTimer = new System.Windows.Forms.Timer(this.components);
            this.CCMhelpProvider = new System.Windows.Forms.HelpProvider();
            this.tsBtnPendingSessions = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.splitContainerMain.Panel2.SuspendLayout();
            this.splitContainerMain.SuspendLayout();
            this.splitContainerBottom.SuspendLayout();
            this.TopPanel.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbxLogoImage)).BeginInit();
            this.TopLogoPanel.SuspendLayout();
            this.ToolStripTopHorizontalPanel.SuspendLayout();
            this.panelForToolStripButtonGroup.SuspendLayout();
            this.ToolStripButtonGroup.SuspendLayout();
            this.ToolStripMenu.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbSearchBox)).BeginInit();
            this.panelsPrint.SuspendLayout();
            this.ToolStripPrintManager.SuspendLayout();
            this.panelsReports.SuspendLayout();
            this.ToolStripReport.SuspendLayout();
            this.panelsInventory.SuspendLayout();
            this.ToolStripInventory.SuspendLayout();
            this.LeftPanel.SuspendLayout();
            this.panelSearchHelpGroup.SuspendLayout();
            this.SubLeftPanel.SuspendLayout();
            this.panelsHome.SuspendLayout();
            this.ToolStripHome.SuspendLayout();
            this.panelsCustomers.SuspendLayout();
            this.ToolStripCustomers.SuspendLayout();
            this.panelsRatePlan.SuspendLayout();
            this.ToolStripRatePlan.SuspendLayout();
            this.panelsSettings.SuspendLayout();
            this.ToolStripSettings.SuspendLayout();
            this.panelsHowToStart.SuspendLayout();
            this.ToolStripHelp.SuspendLayout();
            this.panelsTickets.SuspendLayout();
            this.ToolStripTicket.SuspendLayout();
            this.VersionPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainerMain
            // 
            resources.ApplyResources(this.splitContainerMain, "splitContainerMain");
            this.splitContainerMain.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainerMain.Name = "splitContainerMain";
            // 
            // splitContainerMain.Panel1
            // 
            resources.ApplyResources(this.splitContainerMain.Panel1, "splitContainerMain.Panel1");
            this.splitContainerMain.Panel1.BackColor = System.Drawing.Color.White;
            this.CCMhelpProvider.SetShowHelp(this.splitContainerMain.Panel1, ((bool)(resources.GetObject("splitContainerMain.Panel1.ShowHelp"))));
            // 
            // splitContainerMain.Panel2
            // 
            this.splitContainerMain.Panel2.BackColor = System.Drawing.Color.White;
            this.splitContainerMain.Panel2.Controls.Add(this.splitContainerBottom);
            this.CCMhelpProvider.SetShowHelp(this.splitContainerMain.Panel2, ((bool)(resources.GetObject("splitContainerMain.Panel2.ShowHelp"))));
            this.CCMhelpProvider.SetShowHelp(this.splitContainerMain, ((bool)(resources.GetObject("splitContainerMain.ShowHelp"))));
            // 
            // splitContainerBottom
            // 
            resources.ApplyResources(this.splitContainerBottom, "splitContainerBottom");
            this.splitContainerBottom.Name = "splitContainerBottom";
            this.CCMhelpProvider.SetShowHelp(this.splitContainerBottom.Panel1, ((bool)(resources.GetObject("splitContainerBottom.Panel1.ShowHelp"))));
            this.CCMhelpProvider.SetShowHelp(this.splitContainerBottom.Panel2, ((bool)(resources.GetObject("splitContainerBottom.Panel2.ShowHelp"))));
            this.CCMhelpProvider.SetShowHelp(this.splitContainerBottom, ((bool)(resources.GetObject("splitContainerBottom.ShowHelp"))));
            // 
            // TopPanel
            // 
            this.TopPanel.BackColor = System.Drawing.Color.White;
            this.TopPanel.Controls.Add(this.panel1);
            this.TopPanel.Controls.Add(this.TopLogoPanel);
            this.TopPanel.Controls.Add(this.TopLine);
            this.TopPanel.Controls.Add(this.ToolStripTopHorizontalPanel);
            resources.ApplyResources(this.TopPanel, "TopPanel");
            this.TopPanel.Name = "TopPanel";
            this.CCMhelpProvider.SetShowHelp(this.TopPanel, ((bool)(resources.GetObject("TopPanel.ShowHelp"))));
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.pbxLogoImage);
            this.panel1.Controls.Add(this.VersionNumberLabel);
            this.panel1.Controls.Add(this.CCMTopSideLine);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            this.CCMhelpProvider.SetShowHelp(this.panel1, ((bool)(resources.GetObject("panel1.ShowHelp"))));
            // 
            // pbxLogoImage
            // 
            this.pbxLogoImage.BackColor = System.Drawing.Color.Transparent;
            this.pbxLogoImage.Image = ((System.Drawing.Image)(GaldaRio.ZalrodexConstants.GetResourceBitmap(MainPageCacheString)));
            resources.ApplyResources(this.pbxLogoImage, "pbxLogoImage");
            this.pbxLogoImage.InitialImage = null;
            this.pbxLogoImage.Name = "pbxLogoImage";
            this.CCMhelpProvider.SetShowHelp(this.pbxLogoImage, ((bool)(resources.GetObject("pbxLogoImage.ShowHelp"))));
            this.pbxLogoImage.TabStop = false;
            // 
            // VersionNumberLabel
            // 
            this.VersionNumberLabel.AutoEllipsis = true;
            this.VersionNumberLabel.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.VersionNumberLabel, "VersionNumberLabel");
            this.VersionNumberLabel.ForeColor = System.Drawing.SystemColors.ControlText;
            this.VersionNumberLabel.Name = "VersionNumberLabel";
            this.CCMhelpProvider.SetShowHelp(this.VersionNumberLabel, ((bool)(resources.GetObject("VersionNumberLabel.ShowHelp"))));
            // 
            // CCMTopSideLine
            // 
            resources.ApplyResources(this.CCMTopSideLine, "CCMTopSideLine");
            this.CCMTopSideLine.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(200)))), ((int)(((byte)(200)))));
            this.CCMTopSideLine.LineWidth = 2;
            this.CCMTopSideLine.Name = "CCMTopSideLine";
            this.CCMhelpProvider.SetShowHelp(this.CCMTopSideLine, ((bool)(resources.GetObject("CCMTopSideLine.ShowHelp"))));
            this.CCMTopSideLine.Vertical = true;
            // 
            // TopLogoPanel
            // 
            this.TopLogoPanel.BackColor = System.Drawing.Color.Transparent;
            this.TopLogoPanel.Controls.Add(this.ccmLineTopPanelBottom);
            resources.ApplyResources(this.TopLogoPanel, "TopLogoPanel");
            this.TopLogoPanel.Name = "TopLogoPanel";
            this.CCMhelpProvider.SetShowHelp(this.TopLogoPanel, ((bool)(resources.GetObject("TopLogoPanel.ShowHelp"))));
            // 
            // ccmLineTopPanelBottom
            // 
            resources.ApplyResources(this.ccmLineTopPanelBottom, "ccmLineTopPanelBottom");
            this.ccmLineTopPanelBottom.LineColor = System.Drawing.Color.Black;
            this.ccmLineTopPanelBottom.LineWidth = 1;
            this.ccmLineTopPanelBottom.Name = "ccmLineTopPanelBottom";
            this.CCMhelpProvider.SetShowHelp(this.ccmLineTopPanelBottom, ((bool)(resources.GetObject("ccmLineTopPanelBottom.ShowHelp"))));
            this.ccmLineTopPanelBottom.Vertical = false;
            // 
            // TopLine
            // 
            resources.ApplyResources(this.TopLine, "TopLine");
            this.TopLine.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(200)))), ((int)(((byte)(200)))));
            this.TopLine.LineWidth = 1;
            this.TopLine.Name = "TopLine";
            this.CCMhelpProvider.SetShowHelp(this.TopLine, ((bool)(resources.GetObject("TopLine.ShowHelp"))));
            this.TopLine.Vertical = false;
            // 
            // ToolStripTopHorizontalPanel
            // 
            resources.ApplyResources(this.ToolStripTopHorizontalPanel, "ToolStripTopHorizontalPanel");
            this.ToolStripTopHorizontalPanel.BackColor = System.Drawing.Color.Transparent;
            this.ToolStripTopHorizontalPanel.Controls.Add(this.panelForToolStripButtonGroup);
            this.ToolStripTopHorizontalPanel.Controls.Add(this.DaysLabel);
            this.ToolStripTopHorizontalPanel.Controls.Add(this.EmployeeNameCurrentLabel);
            this.ToolStripTopHorizontalPanel.Controls.Add(this.DateTimeLabel);
            this.ToolStripTopHorizontalPanel.Controls.Add(this.ToolStripMenu);
            this.ToolStripTopHorizontalPanel.Name = "ToolStripTopHorizontalPanel";
            this.CCMhelpProvider.SetShowHelp(this.ToolStripTopHorizontalPanel, ((bool)(resources.GetObject("ToolStripTopHorizontalPanel.ShowHelp"))));
            // 
            // panelForToolStripButtonGroup
            // 
            this.panelForToolStripButtonGroup.Controls.Add(this.ToolStripButtonGroup);
            resources.ApplyResources(this.panelForToolStripButtonGroup, "panelForToolStripButtonGroup");
            this.panelForToolStripButtonGroup.Name = "panelForToolStripButtonGroup";
            this.CCMhelpProvider.SetShowHelp(this.panelForToolStripButtonGroup, ((bool)(resources.GetObject("panelForToolStripButtonGroup.ShowHelp"))));
            // 
            // ToolStripButtonGroup
            // 
            resources.ApplyResources(this.ToolStripButtonGroup, "ToolStripButtonGroup");
            this.ToolStripButtonGroup.BackColor = System.Drawing.Color.Transparent;
            this.ToolStripButtonGroup.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.ToolStripButtonGroup.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.labelLockServer,
            this.labelSettings,
            this.labelHowToStart});
            this.ToolStripButtonGroup.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.VerticalStackWithOverflow;
            this.ToolStripButtonGroup.Name = "ToolStripButtonGroup";
            this.ToolStripButtonGroup.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.CCMhelpProvider.SetShowHelp(this.ToolStripButtonGroup, ((bool)(resources.GetObject("ToolStripButtonGroup.ShowHelp"))));
            // 
            // labelLockServer
            // 
            this.labelLockServer.Image = ((System.Drawing.Image)(GaldaRio.ZalrodexConstants.GetResourceBitmap("LockServer")));
            resources.ApplyResources(this.labelLockServer, "labelLockServer");
            this.labelLockServer.Margin = new System.Windows.Forms.Padding(0, 1, 0, 1);
            this.labelLockServer.Name = "labelLockServer";
            this.labelLockServer.Tag = "Help";
            this.labelLockServer.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.labelLockServer.Click += new System.EventHandler(this.toolStripMenuItem_LockServer_Click);
            // 
            // labelSettings
            // 
            this.labelSettings.Image = ((System.Drawing.Image)(GaldaRio.ZalrodexConstants.GetResourceBitmap("Settings")));
            resources.ApplyResources(this.labelSettings, "labelSettings");
            this.labelSettings.Margin = new System.Windows.Forms.Padding(0, 1, 0, 1);
            this.labelSettings.Name = "labelSettings";
            this.labelSettings.Tag = "Settings";
            this.labelSettings.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.labelSettings.Click += new System.EventHandler(this.labelSettings_Click);
            // 
            // labelHowToStart
            // 
            this.labelHowToStart.Image = ((System.Drawing.Image)(GaldaRio.ZalrodexConstants.GetResourceBitmap("Help")));
            resources.ApplyResources(this.labelHowToStart, "labelHowToStart");
            this.labelHowToStart.Margin = new System.Windows.Forms.Padding(0, 1, 0, 1);
            this.labelHowToStart.Name = "labelHowToStart";
            this.labelHowToStart.Tag = "Lock Server";
            this.labelHowToStart.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.labelHowToStart.Click += new System.EventHandler(this.MenuLabel_Click);
            // 
            // DaysLabel
            // 
            this.DaysLabel.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.DaysLabel, "DaysLabel");
            this.DaysLabel.ForeColor = System.Drawing.Color.Black;
            this.DaysLabel.Name = "DaysLabel";
            this.CCMhelpProvider.SetShowHelp(this.DaysLabel, ((bool)(resources.GetObject("DaysLabel.ShowHelp"))));
            // 
            // EmployeeNameCurrentLabel
            // 
            this.EmployeeNameCurrentLabel.AutoEllipsis = true;
            this.EmployeeNameCurrentLabel.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.EmployeeNameCurrentLabel, "EmployeeNameCurrentLabel");
            this.EmployeeNameCurrentLabel.ForeColor = System.Drawing.SystemColors.ControlText;
            this.EmployeeNameCurrentLabel.Name = "EmployeeNameCurrentLabel";
            this.CCMhelpProvider.SetShowHelp(this.EmployeeNameCurrentLabel, ((bool)(resources.GetObject("EmployeeNameCurrentLabel.ShowHelp"))));
            // 
            // DateTimeLabel
            // 
            this.DateTimeLabel.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.DateTimeLabel, "DateTimeLabel");
            this.DateTimeLabel.ForeColor = System.Drawing.Color.Black;
            this.DateTimeLabel.Name = "DateTimeLabel";
            this.CCMhelpProvider.SetShowHelp(this.DateTimeLabel, ((bool)(resources.GetObject("DateTimeLabel.ShowHelp"))));
            // 
            // ToolStripMenu
            // 
            resources.ApplyResources(this.ToolStripMenu, "ToolStripMenu");
            this.ToolStripMenu.BackColor = System.Drawing.Color.Transparent;
            this.ToolStripMenu.GripMargin = new System.Windows.Forms.Padding(1, 0, 0, 0);
            this.ToolStripMenu.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.ToolStripMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.labelHome,
            this.toolStripSeparator6,
            this.labelCustomers,
            this.toolStripSeparator11,
            this.labelRatePlan,
            this.toolStripSeparator12,
            this.labelInventory,
            this.toolStripSeparator20,
            this.labelPrint,
            this.toolStripSeparator21,
            this.labelBandwidth,
            this.toolStripSeparator7,
            this.labelUrlBlocking,
            this.toolStripSeparator9,
            this.labelTickets,
            this.labelReports,
            this.labelNoticeBoard});
            this.ToolStripMenu.Name = "ToolStripMenu";
            this.ToolStripMenu.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.CCMhelpProvider.SetShowHelp(this.ToolStripMenu, ((bool)(resources.GetObject("ToolStripMenu.ShowHelp"))));
            this.ToolStripMenu.TabStop = true;
            // 
            // labelHome
            // 
            resources.ApplyResources(this.labelHome, "labelHome");
            this.labelHome.Image = ((System.Drawing.Image)(GaldaRio.ZalrodexConstants.GetResourceBitmap("Home")));
            this.labelHome.Name = "labelHome";
            this.labelHome.Click += new System.EventHandler(this.MenuLabel_Click);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Margin = new System.Windows.Forms.Padding(0, 0, 0, 1);
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            resources.ApplyResources(this.toolStripSeparator6, "toolStripSeparator6");
            // 
            // labelCustomers
            // 
            resources.ApplyResources(this.labelCustomers, "labelCustomers");
            this.labelCustomers.Image = ((System.Drawing.Image)(GaldaRio.ZalrodexConstants.GetResourceBitmap("Users")));
            this.labelCustomers.Name = "labelCustomers";
            this.labelCustomers.Click += new System.EventHandler(this.MenuLabel_Click);
            // 
            // toolStripSeparator11
            // 
            this.toolStripSeparator11.Name = "toolStripSeparator11";
            resources.ApplyResources(this.toolStripSeparator11, "toolStripSeparator11");
            // 
            // labelRatePlan
            // 
            resources.ApplyResources(this.labelRatePlan, "labelRatePlan");
            this.labelRatePlan.Image = ((System.Drawing.Image)(GaldaRio.ZalrodexConstants.GetResourceBitmap("RatePlan")));
            this.labelRatePlan.Name = "labelRatePlan";
            this.labelRatePlan.Click += new System.EventHandler(this.MenuLabel_Click);
            // 
            // toolStripSeparator12
            // 
            this.toolStripSeparator12.Name = "toolStripSeparator12";
            resources.ApplyResources(this.toolStripSeparator12, "toolStripSeparator12");
            // 
            // labelInventory
            // 
            resources.ApplyResources(this.labelInventory, "labelInventory");
            this.labelInventory.Image = ((System.Drawing.Image)(GaldaRio.ZalrodexConstants.GetResourceBitmap("Products_Services")));
            this.labelInventory.Name = "labelInventory";
            this.labelInventory.Click += new System.EventHandler(this.MenuLabel_Click);
            // 
            // toolStripSeparator20
            // 
            this.toolStripSeparator20.Name = "toolStripSeparator20";
            resources.ApplyResources(this.toolStripSeparator20, "toolStripSeparator20");
            // 
            // labelPrint
            // 
            resources.ApplyResources(this.labelPrint, "labelPrint");
            this.labelPrint.Image = ((System.Drawing.Image)(GaldaRio.ZalrodexConstants.GetResourceBitmap("PrintManager")));
            this.labelPrint.Name = "labelPrint";
            this.labelPrint.Click += new System.EventHandler(this.MenuLabel_Click);
            // 
            // toolStripSeparator21
            // 
            this.toolStripSeparator21.Name = "toolStripSeparator21";
            resources.ApplyResources(this.toolStripSeparator21, "toolStripSeparator21");
            // 
            // labelBandwidth
            // 
            resources.ApplyResources(this.labelBandwidth, BANDWIDTHLABELSTRING);
            this.labelBandwidth.Image = ((System.Drawing.Image)(GaldaRio.ZalrodexConstants.GetResourceBitmap("BandwidthMonitor")));
            this.labelBandwidth.Name = BANDWIDTHLABELSTRING;
            this.labelBandwidth.Click += new System.EventHandler(this.MenuLabel_Click);
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            resources.ApplyResources(this.toolStripSeparator7, "toolStripSeparator7");
            // 
            // labelUrlBlocking
            // 
            resources.ApplyResources(this.labelUrlBlocking, URLBLOCKINGLABELSTRING);
            this.labelUrlBlocking.Image = ((System.Drawing.Image)(GaldaRio.ZalrodexConstants.GetResourceBitmap("BlockWebsites")));
            this.labelUrlBlocking.Name = URLBLOCKINGLABELSTRING;
            this.labelUrlBlocking.Click += new System.EventHandler(this.MenuLabel_Click);
            // 
            // toolStripSeparator9
            // 
            this.toolStripSeparator9.Name = "toolStripSeparator9";
            resources.ApplyResources(this.toolStripSeparator9, "toolStripSeparator9");
            // 
            // labelTickets
            // 
            resources.ApplyResources(this.labelTickets, "labelTickets");
            this.labelTickets.Image = ((System.Drawing.Image)(GaldaRio.ZalrodexConstants.GetResourceBitmap("Tickets")));
            this.labelTickets.Name = "labelTickets";
            this.labelTickets.Click += new System.EventHandler(this.MenuLabel_Click);
            // 
            // labelReports
            // 
            resources.ApplyResources(this.labelReports, "labelReports");
            this.labelReports.Image = ((System.Drawing.Image)(GaldaRio.ZalrodexConstants.GetResourceBitmap("Reports")));
            this.labelReports.Name = "labelReports";
            this.labelReports.Click += new System.EventHandler(this.MenuLabel_Click);
            // 
            // labelNoticeBoard
            // 
            resources.ApplyResources(this.labelNoticeBoard, "labelNoticeBoard");
            this.labelNoticeBoard.Image = ((System.Drawing.Image)(GaldaRio.ZalrodexConstants.GetResourceBitmap("NoticeBoard")));
            this.labelNoticeBoard.Name = "labelNoticeBoard";
            this.labelNoticeBoard.Click += new System.EventHandler(this.labelNoticeBoard_Click);
            // 
            // comboBoxEmpoyee
            // 
            this.comboBoxEmpoyee.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.comboBoxEmpoyee, "comboBoxEmpoyee");
            this.comboBoxEmpoyee.FormattingEnabled = true;
            this.comboBoxEmpoyee.Name = "comboBoxEmpoyee";
            this.CCMhelpProvider.SetShowHelp(this.comboBoxEmpoyee, ((bool)(resources.GetObject("comboBoxEmpoyee.ShowHelp"))));
            this.comboBoxEmpoyee.SelectionChangeCommitted += new System.EventHandler(this.comboBoxEmpoyee_SelectionChangeCommitted);
            // 
            // pbSearchBox
            // 
            this.pbSearchBox.Image = ((System.Drawing.Image)(GaldaRio.ZalrodexConstants.GetResourceBitmap("imgSearch")));
            this.pbSearchBox.InitialImage = null;
            resources.ApplyResources(this.pbSearchBox, "pbSearchBox");
            this.pbSearchBox.Name = "pbSearchBox";
            this.CCMhelpProvider.SetShowHelp(this.pbSearchBox, ((bool)(resources.GetObject("pbSearchBox.ShowHelp"))));
            this.pbSearchBox.TabStop = false;
            this.pbSearchBox.MouseLeave += new System.EventHandler(this.pbSearchBox_MouseLeave);
            this.pbSearchBox.Click += new System.EventHandler(this.pbSearchBox_Click);
            this.pbSearchBox.MouseHover += new System.EventHandler(this.pbSearchBox_MouseHover);
            // 
            // txtSearchBox
            // 
            this.txtSearchBox.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            resources.ApplyResources(this.txtSearchBox, "txtSearchBox");
            this.txtSearchBox.ForeColor = System.Drawing.SystemColors.ControlText;
            this.txtSearchBox.Name = "txtSearchBox";
            this.CCMhelpProvider.SetShowHelp(this.txtSearchBox, ((bool)(resources.GetObject("txtSearchBox.ShowHelp"))));
            this.txtSearchBox.MouseLeave += new System.EventHandler(this.txtSearchBox_MouseLeave);
            this.txtSearchBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtSearchBox_KeyDown);
            this.txtSearchBox.MouseClick += new System.Windows.Forms.MouseEventHandler(this.txtSearchBox_MouseClick);
            // 
            // CafeName
            // 
            resources.ApplyResources(this.CafeName, "CafeName");
            this.CafeName.AutoEllipsis = true;
            this.CafeName.BackColor = System.Drawing.Color.Transparent;
            this.CafeName.ForeColor = System.Drawing.SystemColors.ControlText;
            this.CafeName.Name = "CafeName";
            this.CCMhelpProvider.SetShowHelp(this.CafeName, ((bool)(resources.GetObject("CafeName.ShowHelp"))));
            // 
            // CafeCodeLabel
            // 
            resources.ApplyResources(this.CafeCodeLabel, "CafeCodeLabel");
            this.CafeCodeLabel.BackColor = System.Drawing.Color.Transparent;
            this.CafeCodeLabel.ForeColor = System.Drawing.SystemColors.ControlText;
            this.CafeCodeLabel.Name = "CafeCodeLabel";
            this.CCMhelpProvider.SetShowHelp(this.CafeCodeLabel, ((bool)(resources.GetObject("CafeCodeLabel.ShowHelp"))));
            // 
            // panelsPrint
            // 
            this.panelsPrint.Controls.Add(this.ToolStripPrintManager);
            resources.ApplyResources(this.panelsPrint, "panelsPrint");
            this.panelsPrint.Name = "panelsPrint";
            this.CCMhelpProvider.SetShowHelp(this.panelsPrint, ((bool)(resources.GetObject("panelsPrint.ShowHelp"))));
            // 
            // ToolStripPrintManager
            // 
            resources.ApplyResources(this.ToolStripPrintManager, "ToolStripPrintManager");
            this.ToolStripPrintManager.BackColor = System.Drawing.Color.Transparent;
            this.ToolStripPrintManager.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.ToolStripPrintManager.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnHowToSetPM,
            this.toolStripSeparator58,
            this.buttonPrinterSettings,
            this.toolStripSeparator62,
            this.buttonPrintManSettings,
            this.toolStripSeparator59,
            this.btnViewPrinterSettings,
            this.toolStripSeparator60,
            this.buttonPrinterUsageReport,
            this.toolStripSeparator61,
            this.buttonPrinterSummaryReport,
            this.toolStripSeparator63});
            this.ToolStripPrintManager.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.VerticalStackWithOverflow;
            this.ToolStripPrintManager.Name = "ToolStripPrintManager";
            this.ToolStripPrintManager.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.CCMhelpProvider.SetShowHelp(this.ToolStripPrintManager, ((bool)(resources.GetObject("ToolStripPrintManager.ShowHelp"))));
            this.ToolStripPrintManager.TabStop = true;
            // 
            // btnHowToSetPM
            // 
            resources.ApplyResources(this.btnHowToSetPM, "btnHowToSetPM");
            this.btnHowToSetPM.Image = ((System.Drawing.Image)(GaldaRio.ZalrodexConstants.GetResourceBitmap("HowToSetupPrintManager")));
            this.btnHowToSetPM.Name = "btnHowToSetPM";
            this.btnHowToSetPM.Click += new System.EventHandler(this.btnHowToSetPM_Click);
            // 
            // toolStripSeparator58
            // 
            this.toolStripSeparator58.Name = "toolStripSeparator58";
            resources.ApplyResources(this.toolStripSeparator58, "toolStripSeparator58");
            // 
            // buttonPrinterSettings
            // 
            resources.ApplyResources(this.buttonPrinterSettings, "buttonPrinterSettings");
            this.buttonPrinterSettings.ForeColor = System.Drawing.SystemColors.ControlText;
            this.buttonPrinterSettings.Image = ((System.Drawing.Image)(GaldaRio.ZalrodexConstants.GetResourceBitmap("ManagePrintJobs")));
            this.buttonPrinterSettings.Name = "buttonPrinterSettings";
            this.buttonPrinterSettings.Click += new System.EventHandler(this.buttonPrinterSettings_Click);
            // 
            // toolStripSeparator62
            // 
            this.toolStripSeparator62.Name = "toolStripSeparator62";
            resources.ApplyResources(this.toolStripSeparator62, "toolStripSeparator62");
            // 
            // buttonPrintManSettings
            // 
            resources.ApplyResources(this.buttonPrintManSettings, "buttonPrintManSettings");
            this.buttonPrintManSettings.Image = ((System.Drawing.Image)(GaldaRio.ZalrodexConstants.GetResourceBitmap("PrintManagerSettings")));
            this.buttonPrintManSettings.Name = "buttonPrintManSettings";
            this.buttonPrintManSettings.Click += new System.EventHandler(this.buttonPrintManSettings_Click);
            // 
            // toolStripSeparator59
            // 
            this.toolStripSeparator59.Name = "toolStripSeparator59";
            resources.ApplyResources(this.toolStripSeparator59, "toolStripSeparator59");
            // 
            // btnViewPrinterSettings
            // 
            resources.ApplyResources(this.btnViewPrinterSettings, "btnViewPrinterSettings");
            this.btnViewPrinterSettings.Image = ((System.Drawing.Image)(GaldaRio.ZalrodexConstants.GetResourceBitmap("ViewPrinterSettings")));
            this.btnViewPrinterSettings.Name = "btnViewPrinterSettings";
            this.btnViewPrinterSettings.Click += new System.EventHandler(this.btnViewPrinterSettings_Click);
            // 
            // toolStripSeparator60
            // 
            this.toolStripSeparator60.Name = "toolStripSeparator60";
            resources.ApplyResources(this.toolStripSeparator60, "toolStripSeparator60");
            // 
            // buttonPrinterUsageReport
            // 
            resources.ApplyResources(this.buttonPrinterUsageReport, "buttonPrinterUsageReport");
            this.buttonPrinterUsageReport.Image = ((System.Drawing.Image)(GaldaRio.ZalrodexConstants.GetResourceBitmap("PrinterUsageReport")));
            this.buttonPrinterUsageReport.Name = "buttonPrinterUsageReport";
            this.buttonPrinterUsageReport.Click += new System.EventHandler(this.buttonPrinterUsageReport_Click);
            // 
            // toolStripSeparator61
            // 
            this.toolStripSeparator61.Name = "toolStripSeparator61";
            resources.ApplyResources(this.toolStripSeparator61, "toolStripSeparator61");
            // 
            // buttonPrinterSummaryReport
            // 
            resources.ApplyResources(this.buttonPrinterSummaryReport, "buttonPrinterSummaryReport");
            this.buttonPrinterSummaryReport.AutoToolTip = false;
            this.buttonPrinterSummaryReport.Image = ((System.Drawing.Image)(GaldaRio.ZalrodexConstants.GetResourceBitmap("PrinterSummaryReport")));
            this.buttonPrinterSummaryReport.Name = "buttonPrinterSummaryReport";
            this.buttonPrinterSummaryReport.Click += new System.EventHandler(this.buttonPrinterSummaryReport_Click);
            // 
            // toolStripSeparator63
            // 
            this.toolStripSeparator63.Name = "toolStripSeparator63";
            resources.ApplyResources(this.toolStripSeparator63, "toolStripSeparator63");
            // 
            // panelsReports
            // 
            this.panelsReports.Controls.Add(this.ToolStripReport);
            resources.ApplyResources(this.panelsReports, "panelsReports");
            this.panelsReports.Name = "panelsReports";
            this.CCMhelpProvider.SetShowHelp(this.panelsReports, ((bool)(resources.GetObject("panelsReports.ShowHelp"))));
            // 
            // ToolStripReport
            // 
            resources.ApplyResources(this.ToolStripReport, "ToolStripReport");
            this.ToolStripReport.BackColor = System.Drawing.Color.Transparent;
            this.ToolStripReport.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.ToolStripReport.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnDailyRegisterReport,
            this.toolStripSeparator25,
            this.btnCollectionReport,
            this.toolStripSeparator26,
            this.btnSummaryCollectionReport,
            this.toolStripSeparator27,
            this.btnPrinterUsage,
            this.toolStripSeparator28,
            this.btnMonthlyCollectionReport,
            this.toolStripSeparator29,
            this.btnMoreReports,
            this.toolStripSeparator30});
            this.ToolStripReport.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.VerticalStackWithOverflow;
            this.ToolStripReport.Name = "ToolStripReport";
            this.ToolStripReport.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.CCMhelpProvider.SetShowHelp(this.ToolStripReport, ((bool)(resources.GetObject("ToolStripReport.ShowHelp"))));
            this.ToolStripReport.TabStop = true;
            // 
            // btnDailyRegisterReport
            // 
            resources.ApplyResources(this.btnDailyRegisterReport, "btnDailyRegisterReport");
            this.btnDailyRegisterReport.Image = ((System.Drawing.Image)(GaldaRio.ZalrodexConstants.GetResourceBitmap("DailyRegisterReport")));
            this.btnDailyRegisterReport.Name = "btnDailyRegisterReport";
            this.btnDailyRegisterReport.Click += new System.EventHandler(this.btnDailyRegisterReport_Click);
            // 
            // toolStripSeparator25
            // 
            this.toolStripSeparator25.Margin = new System.Windows.Forms.Padding(0, 0, 0, 1);
            this.toolStripSeparator25.Name = "toolStripSeparator25";
            resources.ApplyResources(this.toolStripSeparator25, "toolStripSeparator25");
            // 
            // btnCollectionReport
            // 
            resources.ApplyResources(this.btnCollectionReport, "btnCollectionReport");
            this.btnCollectionReport.Image = ((System.Drawing.Image)(GaldaRio.ZalrodexConstants.GetResourceBitmap("CollectionReport")));
            this.btnCollectionReport.Name = "btnCollectionReport";
            this.btnCollectionReport.Click += new System.EventHandler(this.buttonCollectionReportHome_Click);
            // 
            // toolStripSeparator26
            // 
            this.toolStripSeparator26.Name = "toolStripSeparator26";
            resources.ApplyResources(this.toolStripSeparator26, "toolStripSeparator26");
            // 
            // btnSummaryCollectionReport
            // 
            resources.ApplyResources(this.btnSummaryCollectionReport, "btnSummaryCollectionReport");
            this.btnSummaryCollectionReport.Image = ((System.Drawing.Image)(GaldaRio.ZalrodexConstants.GetResourceBitmap("SummaryCollectionReport")));
            this.btnSummaryCollectionReport.Name = "btnSummaryCollectionReport";
            this.btnSummaryCollectionReport.Click += new System.EventHandler(this.btnSummaryCollectionReport_Click);
            // 
            // toolStripSeparator27
            // 
            this.toolStripSeparator27.Name = "toolStripSeparator27";
            resources.ApplyResources(this.toolStripSeparator27, "toolStripSeparator27");
            // 
            // btnPrinterUsage
            // 
            resources.ApplyResources(this.btnPrinterUsage, "btnPrinterUsage");
            this.btnPrinterUsage.Image = ((System.Drawing.Image)(GaldaRio.ZalrodexConstants.GetResourceBitmap("PrinterUsageReport")));
            this.btnPrinterUsage.Name = "btnPrinterUsage";
            this.btnPrinterUsage.Click += new System.EventHandler(this.btnPrinterUsage_Click);
            // 
            // toolStripSeparator28
            // 
            this.toolStripSeparator28.Name = "toolStripSeparator28";
            resources.ApplyResources(this.toolStripSeparator28, "toolStripSeparator28");
            // 
            // btnMonthlyCollectionReport
            // 
            resources.ApplyResources(this.btnMonthlyCollectionReport, "btnMonthlyCollectionReport");
            this.btnMonthlyCollectionReport.Image = ((System.Drawing.Image)(GaldaRio.ZalrodexConstants.GetResourceBitmap("MonthlyCollectionReport")));
            this.btnMonthlyCollectionReport.Name = "btnMonthlyCollectionReport";
            this.btnMonthlyCollectionReport.Click += new System.EventHandler(this.btnMonthlyCollectionReport_Click);
            // 
            // toolStripSeparator29
            // 
            this.toolStripSeparator29.Name = "toolStripSeparator29";
            resources.ApplyResources(this.toolStripSeparator29, "toolStripSeparator29");
            // 
            // btnMoreReports
            // 
            resources.ApplyResources(this.btnMoreReports, "btnMoreReports");
            this.btnMoreReports.AutoToolTip = false;
            this.btnMoreReports.Image = ((System.Drawing.Image)(GaldaRio.ZalrodexConstants.GetResourceBitmap("MoreReports")));
            this.btnMoreReports.Name = "btnMoreReports";
            this.btnMoreReports.Click += new System.EventHandler(this.btnMoreReports_Click);
            // 
            // toolStripSeparator30
            // 
            this.toolStripSeparator30.Name = "toolStripSeparator30";
            resources.ApplyResources(this.toolStripSeparator30, "toolStripSeparator30");
            // 
            // panelsInventory
            // 
            this.panelsInventory.Controls.Add(this.ToolStripInventory);
            resources.ApplyResources(this.panelsInventory, "panelsInventory");
            this.panelsInventory.Name = "panelsInventory";
            this.CCMhelpProvider.SetShowHelp(this.panelsInventory, ((bool)(resources.GetObject("panelsInventory.ShowHelp"))));
            // 
            // ToolStripInventory
            // 
            resources.ApplyResources(this.ToolStripInventory, "ToolStripInventory");
            this.ToolStripInventory.BackColor = System.Drawing.Color.Transparent;
            this.ToolStripInventory.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.ToolStripInventory.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this._MenulabelAddNewService,
            this.toolStripSeparator42,
            this._MenulabelAddNewProduct,
            this.toolStripSeparator43,
            this._MenulabelAddSale,
            this.toolStripSeparator44,
            this._MenulabelProductServiceConsumptionReport,
            this.toolStripSeparator46,
            this._MenulabelViewInventoryReport,
            this.toolStripSeparator45,
            this._MenulabelViewPurchaseReport,
            this.toolStripSeparator47});
            this.ToolStripInventory.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.VerticalStackWithOverflow;
            this.ToolStripInventory.Name = "ToolStripInventory";
            this.ToolStripInventory.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.CCMhelpProvider.SetShowHelp(this.ToolStripInventory, ((bool)(resources.GetObject("ToolStripInventory.ShowHelp"))));
            this.ToolStripInventory.TabStop = true;
            // 
            // _MenulabelAddNewService
            // 
            resources.ApplyResources(this._MenulabelAddNewService, "_MenulabelAddNewService");
            this._MenulabelAddNewService.Image = ((System.Drawing.Image)(GaldaRio.ZalrodexConstants.GetResourceBitmap("AddNewService")));
            this._MenulabelAddNewService.Name = "_MenulabelAddNewService";
            this._MenulabelAddNewService.Click += new System.EventHandler(this.LeftMenu_Click);
            // 
            // toolStripSeparator42
            // 
            this.toolStripSeparator42.Margin = new System.Windows.Forms.Padding(0, 0, 0, 1);
            this.toolStripSeparator42.Name = "toolStripSeparator42";
            resources.ApplyResources(this.toolStripSeparator42, "toolStripSeparator42");
            // 
            // _MenulabelAddNewProduct
            // 
            resources.ApplyResources(this._MenulabelAddNewProduct, "_MenulabelAddNewProduct");
            this._MenulabelAddNewProduct.Image = ((System.Drawing.Image)(GaldaRio.ZalrodexConstants.GetResourceBitmap("AddNewProduct")));
            this._MenulabelAddNewProduct.Name = "_MenulabelAddNewProduct";
            this._MenulabelAddNewProduct.Click += new System.EventHandler(this.buttonAddNewProduct_Click);
            // 
            // toolStripSeparator43
            // 
            this.toolStripSeparator43.Name = "toolStripSeparator43";
            resources.ApplyResources(this.toolStripSeparator43, "toolStripSeparator43");
            // 
            // _MenulabelAddSale
            // 
            resources.ApplyResources(this._MenulabelAddSale, "_MenulabelAddSale");
            this._MenulabelAddSale.AutoToolTip = false;
            this._MenulabelAddSale.Image = ((System.Drawing.Image)(GaldaRio.ZalrodexConstants.GetResourceBitmap("AddASale")));
            this._MenulabelAddSale.Name = "_MenulabelAddSale";
            this._MenulabelAddSale.Click += new System.EventHandler(this.buttonAddSale_Click);
            // 
            // toolStripSeparator44
            // 
            this.toolStripSeparator44.Name = "toolStripSeparator44";
            resources.ApplyResources(this.toolStripSeparator44, "toolStripSeparator44");
            // 
            // _MenulabelProductServiceConsumptionReport
            // 
            resources.ApplyResources(this._MenulabelProductServiceConsumptionReport, "_MenulabelProductServiceConsumptionReport");
            this._MenulabelProductServiceConsumptionReport.Image = ((System.Drawing.Image)(GaldaRio.ZalrodexConstants.GetResourceBitmap("ProductAndServiceConsumptionReport")));
            this._MenulabelProductServiceConsumptionReport.Name = "_MenulabelProductServiceConsumptionReport";
            this._MenulabelProductServiceConsumptionReport.Click += new System.EventHandler(this.LeftMenu_Click);
            // 
            // toolStripSeparator46
            // 
            this.toolStripSeparator46.Name = "toolStripSeparator46";
            resources.ApplyResources(this.toolStripSeparator46, "toolStripSeparator46");
            // 
            // _MenulabelViewInventoryReport
            // 
            resources.ApplyResources(this._MenulabelViewInventoryReport, "_MenulabelViewInventoryReport");
            this._MenulabelViewInventoryReport.Image = ((System.Drawing.Image)(GaldaRio.ZalrodexConstants.GetResourceBitmap("ProductListReport")));
            this._MenulabelViewInventoryReport.Name = "_MenulabelViewInventoryReport";
            this._MenulabelViewInventoryReport.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this._MenulabelViewInventoryReport.Click += new System.EventHandler(this.LeftMenu_Click);
            // 
            // toolStripSeparator45
            // 
            this.toolStripSeparator45.BackColor = System.Drawing.Color.Maroon;
            this.toolStripSeparator45.ForeColor = System.Drawing.Color.DarkRed;
            this.toolStripSeparator45.Name = "toolStripSeparator45";
            resources.ApplyResources(this.toolStripSeparator45, "toolStripSeparator45");
            // 
            // _MenulabelViewPurchaseReport
            // 
            resources.ApplyResources(this._MenulabelViewPurchaseReport, "_MenulabelViewPurchaseReport");
            this._MenulabelViewPurchaseReport.Image = ((System.Drawing.Image)(GaldaRio.ZalrodexConstants.GetResourceBitmap("PurchaseReport")));
            this._MenulabelViewPurchaseReport.Name = "_MenulabelViewPurchaseReport";
            this._MenulabelViewPurchaseReport.Click += new System.EventHandler(this.LeftMenu_Click);
            // 
            // toolStripSeparator47
            // 
            this.toolStripSeparator47.Name = "toolStripSeparator47";
            resources.ApplyResources(this.toolStripSeparator47, "toolStripSeparator47");
            // 
            // buttonAddEditRatePlan
            // 
            this.buttonAddEditRatePlan.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.buttonAddEditRatePlan, "buttonAddEditRatePlan");
            this.buttonAddEditRatePlan.Image = ((System.Drawing.Image)(GaldaRio.ZalrodexConstants.GetResourceBitmap("rate_plan")));
            this.buttonAddEditRatePlan.Name = "buttonAddEditRatePlan";
            this.CCMhelpProvider.SetShowHelp(this.buttonAddEditRatePlan, ((bool)(resources.GetObject("buttonAddEditRatePlan.ShowHelp"))));
            this.buttonAddEditRatePlan.UseVisualStyleBackColor = false;
            this.buttonAddEditRatePlan.Click += new System.EventHandler(this.buttonAddEditRatePlan_Click);
            // 
            // Terminal
            // 
            resources.ApplyResources(this.Terminal, "Terminal");
            this.Terminal.Name = "Terminal";
            this.Terminal.ReadOnly = true;
            this.Terminal.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Customer
            // 
            resources.ApplyResources(this.Customer, "Customer");
            this.Customer.Name = "Customer";
            this.Customer.ReadOnly = true;
            this.Customer.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Logout
            // 
            this.Logout.Name = "Logout";
            this.Logout.ReadOnly = true;
            this.Logout.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Logout.Text = "Logout";
            this.Logout.UseColumnTextForButtonValue = true;
            // 
            // LeftPanel
            // 
            this.LeftPanel.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.LeftPanel, "LeftPanel");
            this.LeftPanel.Controls.Add(this.panelSearchHelpGroup);
            this.LeftPanel.Controls.Add(this.SubLeftPanel);
            this.LeftPanel.Controls.Add(this.VersionPanel);
            this.LeftPanel.Controls.Add(this.LeftTopPanel);
            this.LeftPanel.Controls.Add(this.LeftSideLine);
            this.LeftPanel.Name = "LeftPanel";
            this.CCMhelpProvider.SetShowHelp(this.LeftPanel, ((bool)(resources.GetObject("LeftPanel.ShowHelp"))));
            // 
            // panelSearchHelpGroup
            // 
            this.panelSearchHelpGroup.Controls.Add(this.comboBoxEmpoyee);
            this.panelSearchHelpGroup.Controls.Add(this.pbSearchBox);
            this.panelSearchHelpGroup.Controls.Add(this.txtSearchBox);
            resources.ApplyResources(this.panelSearchHelpGroup, "panelSearchHelpGroup");
            this.panelSearchHelpGroup.Name = "panelSearchHelpGroup";
            this.CCMhelpProvider.SetShowHelp(this.panelSearchHelpGroup, ((bool)(resources.GetObject("panelSearchHelpGroup.ShowHelp"))));
            // 
            // SubLeftPanel
            // 
            this.SubLeftPanel.BackColor = System.Drawing.Color.Transparent;
            this.SubLeftPanel.Controls.Add(this.panelsHome);
            this.SubLeftPanel.Controls.Add(this.panelsCustomers);
            this.SubLeftPanel.Controls.Add(this.panelsRatePlan);
            this.SubLeftPanel.Controls.Add(this.panelsInventory);
            this.SubLeftPanel.Controls.Add(this.panelsReports);
            this.SubLeftPanel.Controls.Add(this.panelsPrint);
            this.SubLeftPanel.Controls.Add(this.panelsSettings);
            this.SubLeftPanel.Controls.Add(this.panelsHowToStart);
            this.SubLeftPanel.Controls.Add(this.panelsTickets);
            resources.ApplyResources(this.SubLeftPanel, "SubLeftPanel");
            this.SubLeftPanel.Name = "SubLeftPanel";
            this.CCMhelpProvider.SetShowHelp(this.SubLeftPanel, ((bool)(resources.GetObject("SubLeftPanel.ShowHelp"))));
            // 
            // panelsHome
            // 
            this.panelsHome.Controls.Add(this.ToolStripHome);
            resources.ApplyResources(this.panelsHome, "panelsHome");
            this.panelsHome.Name = "panelsHome";
            this.CCMhelpProvider.SetShowHelp(this.panelsHome, ((bool)(resources.GetObject("panelsHome.ShowHelp"))));
            // 
            // ToolStripHome
            // 
            resources.ApplyResources(this.ToolStripHome, "ToolStripHome");
            this.ToolStripHome.BackColor = System.Drawing.Color.Transparent;
            this.ToolStripHome.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.ToolStripHome.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this._MenulabelAddCustomer,
            this.toolStripSeparator15,
            this._MenulabelAssignTicket,
            this.toolStripSeparator4,
            this._MenulabelFindCustomer,
            this.toolStripSeparator18,
            this._MenulabelSale,
            this.toolStripSeparator14,
            this._MenulabelReConnectAllTerminals,
            this.toolStripSeparator13,
            this._MenulabelShutDownAllTerminals,
            this.toolStripSeparator16,
            this._MenulabelRestartAllTerminals,
            this.toolStripSeparator19,
            this._MenulabelViewCollectionReport,
            this.toolStripSeparator17,
            this._MenulabelDailyRegisterReport,
            this.toolStripSeparator33});
            this.ToolStripHome.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.VerticalStackWithOverflow;
            this.ToolStripHome.Name = "ToolStripHome";
            this.ToolStripHome.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.CCMhelpProvider.SetShowHelp(this.ToolStripHome, ((bool)(resources.GetObject("ToolStripHome.ShowHelp"))));
            this.ToolStripHome.TabStop = true;
            // 
            // _MenulabelAddCustomer
            // 
            resources.ApplyResources(this._MenulabelAddCustomer, "_MenulabelAddCustomer");
            this._MenulabelAddCustomer.Image = ((System.Drawing.Image)(GaldaRio.ZalrodexConstants.GetResourceBitmap("AddUser")));
            this._MenulabelAddCustomer.Name = "_MenulabelAddCustomer";
            this._MenulabelAddCustomer.Click += new System.EventHandler(this.LeftMenu_Click);
            // 
            // toolStripSeparator15
            // 
            this.toolStripSeparator15.Name = "toolStripSeparator15";
            resources.ApplyResources(this.toolStripSeparator15, "toolStripSeparator15");
            // 
            // _MenulabelAssignTicket
            // 
            resources.ApplyResources(this._MenulabelAssignTicket, "_MenulabelAssignTicket");
            this._MenulabelAssignTicket.Image = ((System.Drawing.Image)(GaldaRio.ZalrodexConstants.GetResourceBitmap("AssignTicket")));
            this._MenulabelAssignTicket.Name = "_MenulabelAssignTicket";
            this._MenulabelAssignTicket.Click += new System.EventHandler(this._MenulabelAssignTicket_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            resources.ApplyResources(this.toolStripSeparator4, "toolStripSeparator4");
            // 
            // _MenulabelFindCustomer
            // 
            resources.ApplyResources(this._MenulabelFindCustomer, "_MenulabelFindCustomer");
            this._MenulabelFindCustomer.AutoToolTip = false;
            this._MenulabelFindCustomer.Image = ((System.Drawing.Image)(GaldaRio.ZalrodexConstants.GetResourceBitmap("FindUser")));
            this._MenulabelFindCustomer.Name = "_MenulabelFindCustomer";
            this._MenulabelFindCustomer.Click += new System.EventHandler(this.buttonFindCustomer_Click);
            // 
            // toolStripSeparator18
            // 
            this.toolStripSeparator18.Name = "toolStripSeparator18";
            resources.ApplyResources(this.toolStripSeparator18, "toolStripSeparator18");
            // 
            // _MenulabelSale
            // 
            resources.ApplyResources(this._MenulabelSale, "_MenulabelSale");
            this._MenulabelSale.Image = ((System.Drawing.Image)(GaldaRio.ZalrodexConstants.GetResourceBitmap("AddASale")));
            this._MenulabelSale.Name = "_MenulabelSale";
            this._MenulabelSale.Click += new System.EventHandler(this.buttonAddSaleHome_Click);
            // 
            // toolStripSeparator14
            // 
            this.toolStripSeparator14.Name = "toolStripSeparator14";
            resources.ApplyResources(this.toolStripSeparator14, "toolStripSeparator14");
            // 
            // _MenulabelReConnectAllTerminals
            // 
            resources.ApplyResources(this._MenulabelReConnectAllTerminals, "_MenulabelReConnectAllTerminals");
            this._MenulabelReConnectAllTerminals.Image = ((System.Drawing.Image)(GaldaRio.ZalrodexConstants.GetResourceBitmap("ReconnectAllTerminals")));
            this._MenulabelReConnectAllTerminals.Name = "_MenulabelReConnectAllTerminals";
            this._MenulabelReConnectAllTerminals.Click += new System.EventHandler(this.LeftMenu_Click);
            // 
            // toolStripSeparator13
            // 
            this.toolStripSeparator13.Name = "toolStripSeparator13";
            resources.ApplyResources(this.toolStripSeparator13, "toolStripSeparator13");
            // 
            // _MenulabelShutDownAllTerminals
            // 
            resources.ApplyResources(this._MenulabelShutDownAllTerminals, "_MenulabelShutDownAllTerminals");
            this._MenulabelShutDownAllTerminals.ForeColor = System.Drawing.SystemColors.ControlText;
            this._MenulabelShutDownAllTerminals.Image = ((System.Drawing.Image)(GaldaRio.ZalrodexConstants.GetResourceBitmap("ShutDownAllTerminals")));
            this._MenulabelShutDownAllTerminals.Name = "_MenulabelShutDownAllTerminals";
            this._MenulabelShutDownAllTerminals.Click += new System.EventHandler(this.LeftMenu_Click);
            // 
            // toolStripSeparator16
            // 
            this.toolStripSeparator16.Name = "toolStripSeparator16";
            resources.ApplyResources(this.toolStripSeparator16, "toolStripSeparator16");
            // 
            // _MenulabelRestartAllTerminals
            // 
            resources.ApplyResources(this._MenulabelRestartAllTerminals, "_MenulabelRestartAllTerminals");
            this._MenulabelRestartAllTerminals.Image = ((System.Drawing.Image)(GaldaRio.ZalrodexConstants.GetResourceBitmap("RestartAllTerminals")));
            this._MenulabelRestartAllTerminals.Name = "_MenulabelRestartAllTerminals";
            this._MenulabelRestartAllTerminals.Click += new System.EventHandler(this.LeftMenu_Click);
            // 
            // toolStripSeparator19
            // 
            this.toolStripSeparator19.Name = "toolStripSeparator19";
            resources.ApplyResources(this.toolStripSeparator19, "toolStripSeparator19");
            // 
            // _MenulabelViewCollectionReport
            // 
            resources.ApplyResources(this._MenulabelViewCollectionReport, "_MenulabelViewCollectionReport");
            this._MenulabelViewCollectionReport.Image = ((System.Drawing.Image)(GaldaRio.ZalrodexConstants.GetResourceBitmap("CollectionReport")));
            this._MenulabelViewCollectionReport.Name = "_MenulabelViewCollectionReport";
            this._MenulabelViewCollectionReport.Click += new System.EventHandler(this.LeftMenu_Click);
            // 
            // toolStripSeparator17
            // 
            this.toolStripSeparator17.Name = "toolStripSeparator17";
            resources.ApplyResources(this.toolStripSeparator17, "toolStripSeparator17");
            // 
            // _MenulabelDailyRegisterReport
            // 
            resources.ApplyResources(this._MenulabelDailyRegisterReport, "_MenulabelDailyRegisterReport");
            this._MenulabelDailyRegisterReport.Image = ((System.Drawing.Image)(GaldaRio.ZalrodexConstants.GetResourceBitmap("DailyRegisterReport")));
            this._MenulabelDailyRegisterReport.Name = "_MenulabelDailyRegisterReport";
            this._MenulabelDailyRegisterReport.Click += new System.EventHandler(this.buttonDailyRegisterHome_Click);
            // 
            // toolStripSeparator33
            // 
            this.toolStripSeparator33.BackColor = System.Drawing.Color.Maroon;
            this.toolStripSeparator33.ForeColor = System.Drawing.Color.DarkRed;
            this.toolStripSeparator33.Name = "toolStripSeparator33";
            resources.ApplyResources(this.toolStripSeparator33, "toolStripSeparator33");
            // 
            // panelsCustomers
            // 
            this.panelsCustomers.Controls.Add(this.ToolStripCustomers);
            resources.ApplyResources(this.panelsCustomers, "panelsCustomers");
            this.panelsCustomers.Name = "panelsCustomers";
            this.CCMhelpProvider.SetShowHelp(this.panelsCustomers, ((bool)(resources.GetObject("panelsCustomers.ShowHelp"))));
            // 
            // ToolStripCustomers
            // 
            resources.ApplyResources(this.ToolStripCustomers, "ToolStripCustomers");
            this.ToolStripCustomers.BackColor = System.Drawing.Color.Transparent;
            this.ToolStripCustomers.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.ToolStripCustomers.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this._MenulabelAddNewCustomer,
            this.toolStripSeparator51,
            this._MenulabelShowAllCustomers,
            this.toolStripSeparator52,
            this._MenulabelRelatedDailyRegisterReport,
            this.toolStripSeparator56,
            this._MenulabelViewMemberHistoryReport,
            this.toolStripSeparator55,
            this._MenulabelViewMemberListReport,
            this.toolStripSeparator53,
            this._MenulabelViewCustomerListReport,
            this.toolStripSeparator54,
            this._MenulabelViewCustomerHistoryReport,
            this.toolStripSeparator57});
            this.ToolStripCustomers.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.VerticalStackWithOverflow;
            this.ToolStripCustomers.Name = "ToolStripCustomers";
            this.ToolStripCustomers.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.CCMhelpProvider.SetShowHelp(this.ToolStripCustomers, ((bool)(resources.GetObject("ToolStripCustomers.ShowHelp"))));
            this.ToolStripCustomers.TabStop = true;
            // 
            // _MenulabelAddNewCustomer
            // 
            resources.ApplyResources(this._MenulabelAddNewCustomer, "_MenulabelAddNewCustomer");
            this._MenulabelAddNewCustomer.Image = ((System.Drawing.Image)(GaldaRio.ZalrodexConstants.GetResourceBitmap("AddUser")));
            this._MenulabelAddNewCustomer.Name = "_MenulabelAddNewCustomer";
            this._MenulabelAddNewCustomer.Click += new System.EventHandler(this.buttonAddcustomer_Click);
            // 
            // toolStripSeparator51
            // 
            this.toolStripSeparator51.Margin = new System.Windows.Forms.Padding(0, 0, 0, 1);
            this.toolStripSeparator51.Name = "toolStripSeparator51";
            resources.ApplyResources(this.toolStripSeparator51, "toolStripSeparator51");
            // 
            // _MenulabelShowAllCustomers
            // 
            resources.ApplyResources(this._MenulabelShowAllCustomers, "_MenulabelShowAllCustomers");
            this._MenulabelShowAllCustomers.AutoToolTip = false;
            this._MenulabelShowAllCustomers.Image = ((System.Drawing.Image)(GaldaRio.ZalrodexConstants.GetResourceBitmap("ShowAllUsersOfMyCafe")));
            this._MenulabelShowAllCustomers.Name = "_MenulabelShowAllCustomers";
            this._MenulabelShowAllCustomers.Click += new System.EventHandler(this.buttonShowAllCustomers_Click);
            // 
            // toolStripSeparator52
            // 
            this.toolStripSeparator52.Name = "toolStripSeparator52";
            resources.ApplyResources(this.toolStripSeparator52, "toolStripSeparator52");
            // 
            // _MenulabelRelatedDailyRegisterReport
            // 
            resources.ApplyResources(this._MenulabelRelatedDailyRegisterReport, "_MenulabelRelatedDailyRegisterReport");
            this._MenulabelRelatedDailyRegisterReport.Image = ((System.Drawing.Image)(GaldaRio.ZalrodexConstants.GetResourceBitmap("DailyRegisterReport")));
            this._MenulabelRelatedDailyRegisterReport.Name = "_MenulabelRelatedDailyRegisterReport";
            this._MenulabelRelatedDailyRegisterReport.Click += new System.EventHandler(this.LeftMenu_Click);
            // 
            // toolStripSeparator56
            // 
            this.toolStripSeparator56.BackColor = System.Drawing.Color.Maroon;
            this.toolStripSeparator56.ForeColor = System.Drawing.Color.DarkRed;
            this.toolStripSeparator56.Name = "toolStripSeparator56";
            resources.ApplyResources(this.toolStripSeparator56, "toolStripSeparator56");
            // 
            // _MenulabelViewMemberHistoryReport
            // 
            resources.ApplyResources(this._MenulabelViewMemberHistoryReport, "_MenulabelViewMemberHistoryReport");
            this._MenulabelViewMemberHistoryReport.Image = ((System.Drawing.Image)(GaldaRio.ZalrodexConstants.GetResourceBitmap("MemberHistoryReport")));
            this._MenulabelViewMemberHistoryReport.Name = "_MenulabelViewMemberHistoryReport";
            this._MenulabelViewMemberHistoryReport.Click += new System.EventHandler(this.LeftMenu_Click);
            // 
            // toolStripSeparator55
            // 
            this.toolStripSeparator55.Name = "toolStripSeparator55";
            resources.ApplyResources(this.toolStripSeparator55, "toolStripSeparator55");
            // 
            // _MenulabelViewMemberListReport
            // 
            resources.ApplyResources(this._MenulabelViewMemberListReport, "_MenulabelViewMemberListReport");
            this._MenulabelViewMemberListReport.Image = ((System.Drawing.Image)(GaldaRio.ZalrodexConstants.GetResourceBitmap("MemberListReport")));
            this._MenulabelViewMemberListReport.Name = "_MenulabelViewMemberListReport";
            this._MenulabelViewMemberListReport.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this._MenulabelViewMemberListReport.Click += new System.EventHandler(this.LeftMenu_Click);
            // 
            // toolStripSeparator53
            // 
            this.toolStripSeparator53.Name = "toolStripSeparator53";
            resources.ApplyResources(this.toolStripSeparator53, "toolStripSeparator53");
            // 
            // _MenulabelViewCustomerListReport
            // 
            resources.ApplyResources(this._MenulabelViewCustomerListReport, "_MenulabelViewCustomerListReport");
            this._MenulabelViewCustomerListReport.Image = ((System.Drawing.Image)(GaldaRio.ZalrodexConstants.GetResourceBitmap("UserListReport")));
            this._MenulabelViewCustomerListReport.Name = "_MenulabelViewCustomerListReport";
            this._MenulabelViewCustomerListReport.Click += new System.EventHandler(this.LeftMenu_Click);
            // 
            // toolStripSeparator54
            // 
            this.toolStripSeparator54.Name = "toolStripSeparator54";
            resources.ApplyResources(this.toolStripSeparator54, "toolStripSeparator54");
            // 
            // _MenulabelViewCustomerHistoryReport
            // 
            resources.ApplyResources(this._MenulabelViewCustomerHistoryReport, "_MenulabelViewCustomerHistoryReport");
            this._MenulabelViewCustomerHistoryReport.ForeColor = System.Drawing.SystemColors.ControlText;
            this._MenulabelViewCustomerHistoryReport.Image = ((System.Drawing.Image)(GaldaRio.ZalrodexConstants.GetResourceBitmap("UserHistoryReport")));
            this._MenulabelViewCustomerHistoryReport.Name = "_MenulabelViewCustomerHistoryReport";
            this._MenulabelViewCustomerHistoryReport.Click += new System.EventHandler(this.LeftMenu_Click);
            // 
            // toolStripSeparator57
            // 
            this.toolStripSeparator57.Name = "toolStripSeparator57";
            resources.ApplyResources(this.toolStripSeparator57, "toolStripSeparator57");
            // 
            // panelsRatePlan
            // 
            this.panelsRatePlan.Controls.Add(this.ToolStripRatePlan);
            resources.ApplyResources(this.panelsRatePlan, "panelsRatePlan");
            this.panelsRatePlan.Name = "panelsRatePlan";
            this.CCMhelpProvider.SetShowHelp(this.panelsRatePlan, ((bool)(resources.GetObject("panelsRatePlan.ShowHelp"))));
            // 
            // ToolStripRatePlan
            // 
            resources.ApplyResources(this.ToolStripRatePlan, "ToolStripRatePlan");
            this.ToolStripRatePlan.BackColor = System.Drawing.Color.Transparent;
            this.ToolStripRatePlan.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.ToolStripRatePlan.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this._MenulabelManageRatePlan,
            this.toolStripSeparator49,
            this._MenulabelGuestRate,
            this.toolStripSeparator48,
            this._MenulabelManagePackages,
            this.toolStripSeparator35,
            this._MenulabelMembershipPlan,
            this.toolStripSeparator36,
            this._MenulabelRelatedMemberListReport,
            this.toolStripSeparator38,
            this._MenulabelRelatedMemberHistoryReport,
            this.toolStripSeparator39});
            this.ToolStripRatePlan.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.VerticalStackWithOverflow;
            this.ToolStripRatePlan.Name = "ToolStripRatePlan";
            this.ToolStripRatePlan.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.CCMhelpProvider.SetShowHelp(this.ToolStripRatePlan, ((bool)(resources.GetObject("ToolStripRatePlan.ShowHelp"))));
            this.ToolStripRatePlan.TabStop = true;
            // 
            // _MenulabelManageRatePlan
            // 
            resources.ApplyResources(this._MenulabelManageRatePlan, "_MenulabelManageRatePlan");
            this._MenulabelManageRatePlan.Image = ((System.Drawing.Image)(GaldaRio.ZalrodexConstants.GetResourceBitmap("ManagePostPaidRatePlan")));
            this._MenulabelManageRatePlan.Name = "_MenulabelManageRatePlan";
            this._MenulabelManageRatePlan.Click += new System.EventHandler(this.buttonManageRatePlan_Click);
            // 
            // toolStripSeparator49
            // 
            this.toolStripSeparator49.Name = "toolStripSeparator49";
            resources.ApplyResources(this.toolStripSeparator49, "toolStripSeparator49");
            // 
            // _MenulabelGuestRate
            // 
            resources.ApplyResources(this._MenulabelGuestRate, "_MenulabelGuestRate");
            this._MenulabelGuestRate.Image = ((System.Drawing.Image)(GaldaRio.ZalrodexConstants.GetResourceBitmap("AddPostPaidRatePlan")));
            this._MenulabelGuestRate.Margin = new System.Windows.Forms.Padding(0, 0, 0, 2);
            this._MenulabelGuestRate.Name = "_MenulabelGuestRate";
            this._MenulabelGuestRate.Click += new System.EventHandler(this.buttonAddEditRatePlan_Click);
            // 
            // toolStripSeparator48
            // 
            this.toolStripSeparator48.Name = "toolStripSeparator48";
            resources.ApplyResources(this.toolStripSeparator48, "toolStripSeparator48");
            // 
            // _MenulabelManagePackages
            // 
            resources.ApplyResources(this._MenulabelManagePackages, "_MenulabelManagePackages");
            this._MenulabelManagePackages.Image = ((System.Drawing.Image)(GaldaRio.ZalrodexConstants.GetResourceBitmap("ManagePrePaidRatePlan")));
            this._MenulabelManagePackages.Name = "_MenulabelManagePackages";
            this._MenulabelManagePackages.Click += new System.EventHandler(this.buttonManageMembershipPackage_Click);
            // 
            // toolStripSeparator35
            // 
            this.toolStripSeparator35.Margin = new System.Windows.Forms.Padding(0, 0, 0, 1);
            this.toolStripSeparator35.Name = "toolStripSeparator35";
            resources.ApplyResources(this.toolStripSeparator35, "toolStripSeparator35");
            // 
            // _MenulabelMembershipPlan
            // 
            resources.ApplyResources(this._MenulabelMembershipPlan, "_MenulabelMembershipPlan");
            this._MenulabelMembershipPlan.AutoToolTip = false;
            this._MenulabelMembershipPlan.Image = ((System.Drawing.Image)(GaldaRio.ZalrodexConstants.GetResourceBitmap("AddNewPrePaidRatePlan")));
            this._MenulabelMembershipPlan.Name = "_MenulabelMembershipPlan";
            this._MenulabelMembershipPlan.Click += new System.EventHandler(this.buttonAddNewPackage_Click);
            // 
            // toolStripSeparator36
            // 
            this.toolStripSeparator36.Name = "toolStripSeparator36";
            resources.ApplyResources(this.toolStripSeparator36, "toolStripSeparator36");
            // 
            // _MenulabelRelatedMemberListReport
            // 
            resources.ApplyResources(this._MenulabelRelatedMemberListReport, "_MenulabelRelatedMemberListReport");
            this._MenulabelRelatedMemberListReport.Image = ((System.Drawing.Image)(GaldaRio.ZalrodexConstants.GetResourceBitmap("MemberListReport")));
            this._MenulabelRelatedMemberListReport.Name = "_MenulabelRelatedMemberListReport";
            this._MenulabelRelatedMemberListReport.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this._MenulabelRelatedMemberListReport.Click += new System.EventHandler(this.LeftMenu_Click);
            // 
            // toolStripSeparator38
            // 
            this.toolStripSeparator38.BackColor = System.Drawing.Color.Maroon;
            this.toolStripSeparator38.ForeColor = System.Drawing.Color.DarkRed;
            this.toolStripSeparator38.Name = "toolStripSeparator38";
            resources.ApplyResources(this.toolStripSeparator38, "toolStripSeparator38");
            // 
            // _MenulabelRelatedMemberHistoryReport
            // 
            resources.ApplyResources(this._MenulabelRelatedMemberHistoryReport, "_MenulabelRelatedMemberHistoryReport");
            this._MenulabelRelatedMemberHistoryReport.Image = ((System.Drawing.Image)(GaldaRio.ZalrodexConstants.GetResourceBitmap("MemberHistoryReport")));
            this._MenulabelRelatedMemberHistoryReport.Name = "_MenulabelRelatedMemberHistoryReport";
            this._MenulabelRelatedMemberHistoryReport.Click += new System.EventHandler(this.LeftMenu_Click);
            // 
            // toolStripSeparator39
            // 
            this.toolStripSeparator39.Name = "toolStripSeparator39";
            resources.ApplyResources(this.toolStripSeparator39, "toolStripSeparator39");
            // 
            // panelsSettings
            // 
            this.panelsSettings.Controls.Add(this.ToolStripSettings);
            resources.ApplyResources(this.panelsSettings, "panelsSettings");
            this.panelsSettings.Name = "panelsSettings";
            this.CCMhelpProvider.SetShowHelp(this.panelsSettings, ((bool)(resources.GetObject("panelsSettings.ShowHelp"))));
            // 
            // ToolStripSettings
            // 
            resources.ApplyResources(this.ToolStripSettings, "ToolStripSettings");
            this.ToolStripSettings.BackColor = System.Drawing.Color.Transparent;
            this.ToolStripSettings.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.ToolStripSettings.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbtnApplicationSettings,
            this.toolStripSeparator64,
            this.tsBtnBackup,
            this.toolStripSeparator68,
            this.tsBtnRestore,
            this.toolStripSeparator69,
            this.tsBtnScheduleBackup,
            this.toolStripSeparator72,
            this.tsBtnSwitchEmployee,
            this.toolStripSeparator73,
            this.tsBtnClinckSpeedManager,
            this.toolStripSeparator1,
            this.tsBtnPowerSave,
            this.toolStripSeparator2,
            this.tsBtnPendingSessions,
            this.toolStripSeparator3});
            this.ToolStripSettings.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.VerticalStackWithOverflow;
            this.ToolStripSettings.Name = "ToolStripSettings";
            this.ToolStripSettings.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.CCMhelpProvider.SetShowHelp(this.ToolStripSettings, ((bool)(resources.GetObject("ToolStripSettings.ShowHelp"))));
            this.ToolStripSettings.TabStop = true;
            // 
            // tsbtnApplicationSettings
            // 
            resources.ApplyResources(this.tsbtnApplicationSettings, "tsbtnApplicationSettings");
            this.tsbtnApplicationSettings.Image = ((System.Drawing.Image)(GaldaRio.ZalrodexConstants.GetResourceBitmap("Settings")));
            this.tsbtnApplicationSettings.Name = "tsbtnApplicationSettings";
            this.tsbtnApplicationSettings.Click += new System.EventHandler(this.tsbtnApplicationSettings_Click);
            // 
            // toolStripSeparator64
            // 
            this.toolStripSeparator64.BackColor = System.Drawing.Color.Transparent;
            this.toolStripSeparator64.ForeColor = System.Drawing.SystemColors.Control;
            this.toolStripSeparator64.Margin = new System.Windows.Forms.Padding(0, 0, 0, 1);
            this.toolStripSeparator64.Name = "toolStripSeparator64";
            resources.ApplyResources(this.toolStripSeparator64, "toolStripSeparator64");
            // 
            // tsBtnBackup
            // 
            resources.ApplyResources(this.tsBtnBackup, "tsBtnBackup");
            this.tsBtnBackup.Image = ((System.Drawing.Image)(GaldaRio.ZalrodexConstants.GetResourceBitmap("Backup")));
            this.tsBtnBackup.Name = "tsBtnBackup";
            this.tsBtnBackup.Click += new System.EventHandler(this.tsBtnBackup_Click);
            // 
            // toolStripSeparator68
            // 
            this.toolStripSeparator68.Name = "toolStripSeparator68";
            resources.ApplyResources(this.toolStripSeparator68, "toolStripSeparator68");
            // 
            // tsBtnRestore
            // 
            resources.ApplyResources(this.tsBtnRestore, "tsBtnRestore");
            this.tsBtnRestore.Image = ((System.Drawing.Image)(GaldaRio.ZalrodexConstants.GetResourceBitmap("Restore")));
            this.tsBtnRestore.Name = "tsBtnRestore";
            this.tsBtnRestore.Click += new System.EventHandler(this.tsBtnRestore_Click);
            // 
            // toolStripSeparator69
            // 
            this.toolStripSeparator69.Name = "toolStripSeparator69";
            resources.ApplyResources(this.toolStripSeparator69, "toolStripSeparator69");
            // 
            // tsBtnScheduleBackup
            // 
            resources.ApplyResources(this.tsBtnScheduleBackup, "tsBtnScheduleBackup");
            this.tsBtnScheduleBackup.Image = ((System.Drawing.Image)(GaldaRio.ZalrodexConstants.GetResourceBitmap("ScheduledBackup")));
            this.tsBtnScheduleBackup.Name = "tsBtnScheduleBackup";
            this.tsBtnScheduleBackup.Click += new System.EventHandler(this.tsButtonScheduleBackup_Click);
            // 
            // toolStripSeparator72
            // 
            this.toolStripSeparator72.Name = "toolStripSeparator72";
            resources.ApplyResources(this.toolStripSeparator72, "toolStripSeparator72");
            // 
            // tsBtnSwitchEmployee
            // 
            resources.ApplyResources(this.tsBtnSwitchEmployee, "tsBtnSwitchEmployee");
            this.tsBtnSwitchEmployee.Image = ((System.Drawing.Image)(GaldaRio.ZalrodexConstants.GetResourceBitmap("SwitchEmployee")));
            this.tsBtnSwitchEmployee.Name = "tsBtnSwitchEmployee";
            this.tsBtnSwitchEmployee.Click += new System.EventHandler(this.tsButtonSwitchEmployee_Click);
            // 
            // toolStripSeparator73
            // 
            this.toolStripSeparator73.Name = "toolStripSeparator73";
            resources.ApplyResources(this.toolStripSeparator73, "toolStripSeparator73");
            // 
            // tsBtnClinckSpeedManager
            // 
            resources.ApplyResources(this.tsBtnClinckSpeedManager, "tsBtnClinckSpeedManager");
            this.tsBtnClinckSpeedManager.Image = ((System.Drawing.Image)(GaldaRio.ZalrodexConstants.GetResourceBitmap("iCafeManagerSpeedManager")));
            this.tsBtnClinckSpeedManager.Name = "tsBtnClinckSpeedManager";
            this.tsBtnClinckSpeedManager.Click += new System.EventHandler(this.tsBtnClinckSpeedManager_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            // 
            // tsBtnPowerSave
            // 
            resources.ApplyResources(this.tsBtnPowerSave, "tsBtnPowerSave");
            this.tsBtnPowerSave.Image = ((System.Drawing.Image)(GaldaRio.ZalrodexConstants.GetResourceBitmap("PowerSave")));
            this.tsBtnPowerSave.Name = "tsBtnPowerSave";
            this.tsBtnPowerSave.Click += new System.EventHandler(this.tsBtnPowerSave_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            resources.ApplyResources(this.toolStripSeparator2, "toolStripSeparator2");
            // 
            // panelsHowToStart
            // 
            this.panelsHowToStart.Controls.Add(this.ToolStripHelp);
            resources.ApplyResources(this.panelsHowToStart, "panelsHowToStart");
            this.panelsHowToStart.Name = "panelsHowToStart";
            this.CCMhelpProvider.SetShowHelp(this.panelsHowToStart, ((bool)(resources.GetObject("panelsHowToStart.ShowHelp"))));
            // 
            // ToolStripHelp
            // 
            resources.ApplyResources(this.ToolStripHelp, "ToolStripHelp");
            this.ToolStripHelp.BackColor = System.Drawing.Color.Transparent;
            this.ToolStripHelp.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.ToolStripHelp.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsBtnFAQ,
            this.toolStripSeparator67,
            this.tsBtnDownloadQuickStartGuide,
            this.toolStripSeparator65,
            this.tsBtnDownloadManual,
            this.toolStripSeparator66,
            this.tsBtnKnowledgeBase,
            this.toolStripSeparator50,
            this.tsBtnTrainingVideos,
            this.toolStripSeparator70,
            this.tsBtnProductSlideShow,
            this.toolStripSeparator71,
            this.tsBtnUsefulDownloads,
            this.toolStripSeparator8});
            this.ToolStripHelp.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.VerticalStackWithOverflow;
            this.ToolStripHelp.Name = "ToolStripHelp";
            this.ToolStripHelp.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.CCMhelpProvider.SetShowHelp(this.ToolStripHelp, ((bool)(resources.GetObject("ToolStripHelp.ShowHelp"))));
            this.ToolStripHelp.TabStop = true;
            // 
            // tsBtnFAQ
            // 
            resources.ApplyResources(this.tsBtnFAQ, "tsBtnFAQ");
            this.tsBtnFAQ.Image = ((System.Drawing.Image)(GaldaRio.ZalrodexConstants.GetResourceBitmap("FAQ")));
            this.tsBtnFAQ.Name = "tsBtnFAQ";
            this.tsBtnFAQ.Click += new System.EventHandler(this.tsBtnFAQ_Click);
            // 
            // toolStripSeparator67
            // 
            this.toolStripSeparator67.Name = "toolStripSeparator67";
            resources.ApplyResources(this.toolStripSeparator67, "toolStripSeparator67");
            // 
            // tsBtnDownloadQuickStartGuide
            // 
            resources.ApplyResources(this.tsBtnDownloadQuickStartGuide, "tsBtnDownloadQuickStartGuide");
            this.tsBtnDownloadQuickStartGuide.Image = ((System.Drawing.Image)(GaldaRio.ZalrodexConstants.GetResourceBitmap("DownloadQuickStartGuide")));
            this.tsBtnDownloadQuickStartGuide.Name = "tsBtnDownloadQuickStartGuide";
            this.tsBtnDownloadQuickStartGuide.Click += new System.EventHandler(this.starterKitLinkLabel_Click);
            // 
            // toolStripSeparator65
            // 
            this.toolStripSeparator65.Name = "toolStripSeparator65";
            resources.ApplyResources(this.toolStripSeparator65, "toolStripSeparator65");
            // 
            // tsBtnDownloadManual
            // 
            resources.ApplyResources(this.tsBtnDownloadManual, "tsBtnDownloadManual");
            this.tsBtnDownloadManual.Image = ((System.Drawing.Image)(GaldaRio.ZalrodexConstants.GetResourceBitmap("DownloadManual")));
            this.tsBtnDownloadManual.Name = "tsBtnDownloadManual";
            this.tsBtnDownloadManual.Click += new System.EventHandler(this.productManualLinkLabel_Click);
            // 
            // toolStripSeparator66
            // 
            this.toolStripSeparator66.Name = "toolStripSeparator66";
            resources.ApplyResources(this.toolStripSeparator66, "toolStripSeparator66");
            // 
            // tsBtnKnowledgeBase
            // 
            resources.ApplyResources(this.tsBtnKnowledgeBase, "tsBtnKnowledgeBase");
            this.tsBtnKnowledgeBase.Image = ((System.Drawing.Image)(GaldaRio.ZalrodexConstants.GetResourceBitmap("KnowledgeBase")));
            this.tsBtnKnowledgeBase.Name = "tsBtnKnowledgeBase";
            this.tsBtnKnowledgeBase.Click += new System.EventHandler(this.tsBtnHowToStart_Click);
            // 
            // toolStripSeparator50
            // 
            this.toolStripSeparator50.Margin = new System.Windows.Forms.Padding(0, 0, 0, 1);
            this.toolStripSeparator50.Name = "toolStripSeparator50";
            resources.ApplyResources(this.toolStripSeparator50, "toolStripSeparator50");
            // 
            // tsBtnTrainingVideos
            // 
            resources.ApplyResources(this.tsBtnTrainingVideos, "tsBtnTrainingVideos");
            this.tsBtnTrainingVideos.Image = ((System.Drawing.Image)(GaldaRio.ZalrodexConstants.GetResourceBitmap("TrainingVideos")));
            this.tsBtnTrainingVideos.Name = "tsBtnTrainingVideos";
            this.tsBtnTrainingVideos.Click += new System.EventHandler(this.detailedHelpLinkLabel_Click);
            // 
            // toolStripSeparator70
            // 
            this.toolStripSeparator70.BackColor = System.Drawing.Color.Maroon;
            this.toolStripSeparator70.ForeColor = System.Drawing.Color.DarkRed;
            this.toolStripSeparator70.Name = "toolStripSeparator70";
            resources.ApplyResources(this.toolStripSeparator70, "toolStripSeparator70");
            // 
            // tsBtnProductSlideShow
            // 
            resources.ApplyResources(this.tsBtnProductSlideShow, "tsBtnProductSlideShow");
            this.tsBtnProductSlideShow.Image = ((System.Drawing.Image)(GaldaRio.ZalrodexConstants.GetResourceBitmap("ProductSlideShow")));
            this.tsBtnProductSlideShow.Name = "tsBtnProductSlideShow";
            this.tsBtnProductSlideShow.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.tsBtnProductSlideShow.Click += new System.EventHandler(this.productPresentationLinkLabel_Click);
            // 
            // toolStripSeparator71
            // 
            this.toolStripSeparator71.Name = "toolStripSeparator71";
            resources.ApplyResources(this.toolStripSeparator71, "toolStripSeparator71");
            // 
            // tsBtnUsefulDownloads
            // 
            resources.ApplyResources(this.tsBtnUsefulDownloads, "tsBtnUsefulDownloads");
            this.tsBtnUsefulDownloads.Image = ((System.Drawing.Image)(GaldaRio.ZalrodexConstants.GetResourceBitmap("UsefulDownloads")));
            this.tsBtnUsefulDownloads.Name = "tsBtnUsefulDownloads";
            this.tsBtnUsefulDownloads.Click += new System.EventHandler(this.tsBtnContactUs_Click);
            // 
            // toolStripSeparator8
            // 
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            resources.ApplyResources(this.toolStripSeparator8, "toolStripSeparator8");
            // 
            // panelsTickets
            // 
            this.panelsTickets.Controls.Add(this.ToolStripTicket);
            resources.ApplyResources(this.panelsTickets, "panelsTickets");
            this.panelsTickets.Name = "panelsTickets";
            this.CCMhelpProvider.SetShowHelp(this.panelsTickets, ((bool)(resources.GetObject("panelsTickets.ShowHelp"))));
            // 
            // ToolStripTicket
            // 
            resources.ApplyResources(this.ToolStripTicket, "ToolStripTicket");
            this.ToolStripTicket.BackColor = System.Drawing.Color.Transparent;
            this.ToolStripTicket.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.ToolStripTicket.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsBtnSearchTicket,
            this.toolStripSeparator10,
            this.tsBtnAssignTicket,
            this.toolStripSeparator5,
            this.tsBtnGenerateTicket,
            this.toolStripSeparator22,
            this.tsBtnTicketSummaryReport,
            this.toolStripSeparator23,
            this.tsBtnTicketDetailReport,
            this.toolStripSeparator40});
            this.ToolStripTicket.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.VerticalStackWithOverflow;
            this.ToolStripTicket.Name = "ToolStripTicket";
            this.ToolStripTicket.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.CCMhelpProvider.SetShowHelp(this.ToolStripTicket, ((bool)(resources.GetObject("ToolStripTicket.ShowHelp"))));
            this.ToolStripTicket.TabStop = true;
            // 
            // tsBtnSearchTicket
            // 
            resources.ApplyResources(this.tsBtnSearchTicket, "tsBtnSearchTicket");
            this.tsBtnSearchTicket.Image = ((System.Drawing.Image)(GaldaRio.ZalrodexConstants.GetResourceBitmap("SearchTicket")));
            this.tsBtnSearchTicket.Name = "tsBtnSearchTicket";
            this.tsBtnSearchTicket.Click += new System.EventHandler(this.tsBtnSearchTicket_Click);
            // 
            // toolStripSeparator10
            // 
            this.toolStripSeparator10.Name = "toolStripSeparator10";
            resources.ApplyResources(this.toolStripSeparator10, "toolStripSeparator10");
            // 
            // tsBtnAssignTicket
            // 
            resources.ApplyResources(this.tsBtnAssignTicket, "tsBtnAssignTicket");
            this.tsBtnAssignTicket.Image = ((System.Drawing.Image)(GaldaRio.ZalrodexConstants.GetResourceBitmap("AssignTicket")));
            this.tsBtnAssignTicket.Name = "tsBtnAssignTicket";
            this.tsBtnAssignTicket.Click += new System.EventHandler(this.tsBtnAssignTicket_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            resources.ApplyResources(this.toolStripSeparator5, "toolStripSeparator5");
            // 
            // tsBtnGenerateTicket
            // 
            resources.ApplyResources(this.tsBtnGenerateTicket, "tsBtnGenerateTicket");
            this.tsBtnGenerateTicket.Image = ((System.Drawing.Image)(GaldaRio.ZalrodexConstants.GetResourceBitmap("GenerateTickets")));
            this.tsBtnGenerateTicket.Name = "tsBtnGenerateTicket";
            this.tsBtnGenerateTicket.Click += new System.EventHandler(this.tsBtnGenerateTicket_Click);
            // 
            // toolStripSeparator22
            // 
            this.toolStripSeparator22.Name = "toolStripSeparator22";
            resources.ApplyResources(this.toolStripSeparator22, "toolStripSeparator22");
            // 
            // tsBtnTicketSummaryReport
            // 
            resources.ApplyResources(this.tsBtnTicketSummaryReport, "tsBtnTicketSummaryReport");
            this.tsBtnTicketSummaryReport.Image = ((System.Drawing.Image)(GaldaRio.ZalrodexConstants.GetResourceBitmap("TicketSummaryReport")));
            this.tsBtnTicketSummaryReport.Name = "tsBtnTicketSummaryReport";
            this.tsBtnTicketSummaryReport.Click += new System.EventHandler(this.tsBtnTicketSummaryReport_Click);
            // 
            // toolStripSeparator23
            // 
            this.toolStripSeparator23.Margin = new System.Windows.Forms.Padding(0, 0, 0, 1);
            this.toolStripSeparator23.Name = "toolStripSeparator23";
            resources.ApplyResources(this.toolStripSeparator23, "toolStripSeparator23");
            // 
            // tsBtnTicketDetailReport
            // 
            resources.ApplyResources(this.tsBtnTicketDetailReport, "tsBtnTicketDetailReport");
            this.tsBtnTicketDetailReport.Image = ((System.Drawing.Image)(GaldaRio.ZalrodexConstants.GetResourceBitmap("TicketDetailReport")));
            this.tsBtnTicketDetailReport.Name = "tsBtnTicketDetailReport";
            this.tsBtnTicketDetailReport.Click += new System.EventHandler(this.tsBtnTicketDetailReport_Click);
            // 
            // toolStripSeparator40
            // 
            this.toolStripSeparator40.Name = "toolStripSeparator40";
            resources.ApplyResources(this.toolStripSeparator40, "toolStripSeparator40");
            // 
            // VersionPanel
            // 
            this.VersionPanel.Controls.Add(this.ccmLineBelowSearchBox);
            this.VersionPanel.Controls.Add(this.CafeCodeLabel);
            this.VersionPanel.Controls.Add(this.CafeName);
            resources.ApplyResources(this.VersionPanel, "VersionPanel");
            this.VersionPanel.Name = "VersionPanel";
            this.CCMhelpProvider.SetShowHelp(this.VersionPanel, ((bool)(resources.GetObject("VersionPanel.ShowHelp"))));
            // 
            // ccmLineBelowSearchBox
            // 
            resources.ApplyResources(this.ccmLineBelowSearchBox, "ccmLineBelowSearchBox");
            this.ccmLineBelowSearchBox.LineColor = System.Drawing.Color.Black;
            this.ccmLineBelowSearchBox.LineWidth = 1;
            this.ccmLineBelowSearchBox.Name = "ccmLineBelowSearchBox";
            this.CCMhelpProvider.SetShowHelp(this.ccmLineBelowSearchBox, ((bool)(resources.GetObject("ccmLineBelowSearchBox.ShowHelp"))));
            this.ccmLineBelowSearchBox.Vertical = false;
            // 
            // LeftTopPanel
            // 
            resources.ApplyResources(this.LeftTopPanel, "LeftTopPanel");
            this.LeftTopPanel.Name = "LeftTopPanel";
            this.CCMhelpProvider.SetShowHelp(this.LeftTopPanel, ((bool)(resources.GetObject("LeftTopPanel.ShowHelp"))));
            // 
            // LeftSideLine
            // 
            resources.ApplyResources(this.LeftSideLine, "LeftSideLine");
            this.LeftSideLine.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(200)))), ((int)(((byte)(200)))));
            this.LeftSideLine.LineWidth = 1;
            this.LeftSideLine.Name = "LeftSideLine";
            this.CCMhelpProvider.SetShowHelp(this.LeftSideLine, ((bool)(resources.GetObject("LeftSideLine.ShowHelp"))));
            this.LeftSideLine.Vertical = true;
            // 
            // TimeTimer
            // 
            this.TimeTimer.Tick += new System.EventHandler(this.TimeTimer_Tick);
            // 
            // quickStartToolTip
            // 
            this.quickStartToolTip.IsBalloon = true;
            this.quickStartToolTip.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Info;
            this.quickStartToolTip.ToolTipTitle = "Quick Start Guide";
            // 
            // BlinkTimer
            // 
            this.BlinkTimer.Interval = 500;
            this.BlinkTimer.Tick += new System.EventHandler(this.BlinkTimer_Tick);
            // 
            // tsBtnPendingSessions
            // 
            resources.ApplyResources(this.tsBtnPendingSessions, "tsBtnPendingSessions");
            this.tsBtnPendingSessions.Image = ((System.Drawing.Image)(GaldaRio.ZalrodexConstants.GetResourceBitmap("session")));
            this.tsBtnPendingSessions.Name = "tsBtnPendingSessions";
            this.tsBtnPendingSessions.Click += new System.EventHandler(this.tsBtnPendingSessions_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            resources.ApplyResources(this.toolStripSeparator3, "toolStripSeparator3");
            // 
            // MainPage
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ControlBox = true;
            this.Controls.Add(this.splitContainerMain);
            this.Controls.Add(this.LeftPanel);
            this.Controls.Add(this.TopPanel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.MinimizeBox = true;
            this.Name = MainPageCacheString;
            this.CCMhelpProvider.SetShowHelp(this, ((bool)(resources.GetObject("$this.ShowHelp"))));
            this.Deactivate += new System.EventHandler(this.MainPage_Deactivate);
            this.Load += new System.EventHandler(this.MainPage_Load);
            this.Activated += new System.EventHandler(this.MainPage_Activated);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainPage_FormClosing);
            this.Resize += new System.EventHandler(this.MainPage_Resize);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.MainPage_KeyDown);
            this.splitContainerMain.Panel2.ResumeLayout(false);
            this.splitContainerMain.ResumeLayout(false);
            this.splitContainerBottom.ResumeLayout(false);
            this.TopPanel.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pbxLogoImage)).EndInit();
            this.TopLogoPanel.ResumeLayout(false);
            this.ToolStripTopHorizontalPanel.ResumeLayout(false);
            this.panelForToolStripButtonGroup.ResumeLayout(false);
            this.ToolStripButtonGroup.ResumeLayout(false);
            this.ToolStripButtonGroup.PerformLayout();
            this.ToolStripMenu.ResumeLayout(false);
            this.ToolStripMenu.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbSearchBox)).EndInit();
            this.panelsPrint.ResumeLayout(false);
            this.ToolStripPrintManager.ResumeLayout(false);
            this.ToolStripPrintManager.PerformLayout();
            this.panelsReports.ResumeLayout(false);
            this.ToolStripReport.ResumeLayout(false);
            this.ToolStripReport.PerformLayout();
            this.panelsInventory.ResumeLayout(false);
            this.ToolStripInventory.ResumeLayout(false);
            this.ToolStripInventory.PerformLayout();
            this.LeftPanel.ResumeLayout(false);
            this.panelSearchHelpGroup.ResumeLayout(false);
            this.panelSearchHelpGroup.PerformLayout();
            this.SubLeftPanel.ResumeLayout(false);
            this.panelsHome.ResumeLayout(false);
            this.ToolStripHome.ResumeLayout(false);
            this.ToolStripHome.PerformLayout();
            this.panelsCustomers.ResumeLayout(false);
            this.ToolStripCustomers.ResumeLayout(false);
            this.ToolStripCustomers.PerformLayout();
            this.panelsRatePlan.ResumeLayout(false);
            this.ToolStripRatePlan.ResumeLayout(false);
            this.ToolStripRatePlan.PerformLayout();
            this.panelsSettings.ResumeLayout(false);
            this.ToolStripSettings.ResumeLayout(false);
            this.ToolStripSettings.PerformLayout();
            this.panelsHowToStart.ResumeLayout(false);
            this.ToolStripHelp.ResumeLayout(false);
            this.ToolStripHelp.PerformLayout();
            this.panelsTickets.ResumeLayout(false);
            this.ToolStripTicket.ResumeLayout(false);
            this.ToolStripTicket.PerformLayout();
            this.VersionPanel.ResumeLayout(false);
            this.VersionPanel.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}

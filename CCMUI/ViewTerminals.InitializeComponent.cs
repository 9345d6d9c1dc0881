/*
 * Builds the terminal form's panels, grid columns, context menu and timer, and wires their event
 * handlers.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using CCMUI.Controls;
namespace CCMUI
{
    public partial class ViewTerminals : CCMForm
    {
        #region Private Methods
        /// <summary>
        /// Layout stays suspended while controls are added and styled, then resumes once at the
        /// end.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle TimeOutCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle InternetUsageRsCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle ProductsCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle TotalAmountRsCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle TimeRemainingCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle TimeInCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle DurationCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle DownloadCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle CreditAmountCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ViewTerminals));
            this.splitContainer = new System.Windows.Forms.SplitContainer();
            this.SetSessionButton = new CCMUI.Controls.CCMButton();
            this.CustomerLoginButton = new CCMUI.Controls.CCMButton();
            this.NoTerminalPanel = new System.Windows.Forms.Panel();
            this.ClickHere2Label = new System.Windows.Forms.Label();
            this.ClickHere1Label = new System.Windows.Forms.Label();
            this.NoTerminalLabel4 = new System.Windows.Forms.Label();
            this.NoTerminalLabel2 = new System.Windows.Forms.Label();
            this.NoTerminalLabel1 = new System.Windows.Forms.Label();
            this.cmbTerminalsLayout = new System.Windows.Forms.ComboBox();
            this.LoginViewCustomerDetailsButton = new CCMUI.Controls.CCMButton();
            this.CloseSessionButton = new CCMUI.Controls.CCMButton();
            this.LoginViewDetailsButton = new CCMUI.Controls.CCMButton();
            this.AutoServerStatusLabel = new System.Windows.Forms.Label();
            this.StatusCountPanel = new System.Windows.Forms.Panel();
            this.ccmLine4 = new CCMUI.Controls.CCMLine();
            this.ccmLine3 = new CCMUI.Controls.CCMLine();
            this.ccmLine2 = new CCMUI.Controls.CCMLine();
            this.ccmLine1 = new CCMUI.Controls.CCMLine();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.TerminalsCountLabel = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.ConnectedCount = new System.Windows.Forms.Label();
            this.IdleCount = new System.Windows.Forms.Label();
            this.SwitchedOffCount = new System.Windows.Forms.Label();
            this.BusyCount = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.TerminalListGrid = new CCMUI.Controls.CMSDataGridView();
            this.TerminalStatus = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TerminalName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CustomerName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CustomerType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TimeOut = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.InternetUsage = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ProductsServices = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Amount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TimeRemaining = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TimeIn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Duration = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Download = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CreditAmount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ccmSpitUpperLine = new CCMUI.Controls.CCMLine();
            this.TerminalListView = new System.Windows.Forms.ListView();
            this.HeadingTextLabel = new System.Windows.Forms.Label();
            this.CCMSpitBottomLine = new CCMUI.Controls.CCMLine();
            this.EventLogPanel = new System.Windows.Forms.Panel();
            this.panelSetCafeCode = new System.Windows.Forms.Panel();
            this.freeHelpLineLbl4 = new System.Windows.Forms.Label();
            this.freeHelpLineLbl1 = new System.Windows.Forms.Label();
            this.freeHelpLineLbl3 = new System.Windows.Forms.Label();
            this.freeHelpLineLbl2 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.linkLabel1 = new System.Windows.Forms.LinkLabel();
            this.label9 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.SetCafeHoldayGB = new System.Windows.Forms.GroupBox();
            this.SetCafeHolidayButton = new System.Windows.Forms.Button();
            this.EndDatePicker = new System.Windows.Forms.DateTimePicker();
            this.StartDatePicker = new System.Windows.Forms.DateTimePicker();
            this.label2 = new System.Windows.Forms.Label();
            this.startDatelabel = new System.Windows.Forms.Label();
            this.CallCentreImage = new System.Windows.Forms.PictureBox();
            this.freehelpLineGbox = new System.Windows.Forms.GroupBox();
            this.RightClickMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.AddSaleMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.CloseSessionMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ReLoginSessionMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.TransferMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.CustomerLoginMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.RenewPackageMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ExtendLogoutMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ViewCustomerDetailsMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.PowerSavetoolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.TerminalSecurityMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.DeleteTerminalMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ShutdownTerminalMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.RestartTerminalMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.CloseCafeClientMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.RemoteViewMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.SetGammingTerminalToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.TerminalImageToolTip = new System.Windows.Forms.ToolTip(this.components);
            this.ViewLabel = new System.Windows.Forms.Label();
            this.HelpTopPanel = new System.Windows.Forms.Panel();
            this.QH_RestrictedTaskText = new System.Windows.Forms.Label();
            this.QH_RestrictedTaskTitle = new System.Windows.Forms.Label();
            this.QH_AdministrativeTaskText = new System.Windows.Forms.Label();
            this.QH_AdministrativeTaskTitle = new System.Windows.Forms.Label();
            this.QH_RemoteViewerText = new System.Windows.Forms.Label();
            this.QH_RemoteViewerTitle = new System.Windows.Forms.Label();
            this.QH_UserTypesText = new System.Windows.Forms.Label();
            this.QH_ClientTerminalsText = new System.Windows.Forms.Label();
            this.QH_ClientTerminalsTitle = new System.Windows.Forms.Label();
            this.QH_HowtoAssignTerminalText = new System.Windows.Forms.Label();
            this.QH_HowtoAssignTerminalTitle = new System.Windows.Forms.Label();
            this.QH_TransferSessionText = new System.Windows.Forms.Label();
            this.QH_TransferSessionTitle = new System.Windows.Forms.Label();
            this.QH_CloseSessionText = new System.Windows.Forms.Label();
            this.QH_CloseSessionTitle = new System.Windows.Forms.Label();
            this.QH_WalkInCustomersTitle = new System.Windows.Forms.Label();
            this.QH_HowToSetSessionTimeOfCustomerText = new System.Windows.Forms.Label();
            this.QH_HowToSetSessionTimeOfCustomerTitle = new System.Windows.Forms.Label();
            this.HelpInnerPanel = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.expandCollapseSplitContUC1 = new CCMUI.Controls.ExpandCollapseSplitContUC();
            this.ccmLine6 = new CCMUI.Controls.CCMLine();
            this.ccmLine7 = new CCMUI.Controls.CCMLine();
            this.RightHelpPanel = new System.Windows.Forms.Panel();
            this.LeftPanel = new System.Windows.Forms.Panel();
            this.SmallImageList = new System.Windows.Forms.ImageList(this.components);
            this.TerminalInfoTimer = new System.Windows.Forms.Timer(this.components);
            this.splitContainer.Panel1.SuspendLayout();
            this.splitContainer.Panel2.SuspendLayout();
            this.splitContainer.SuspendLayout();
            this.NoTerminalPanel.SuspendLayout();
            this.StatusCountPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TerminalListGrid)).BeginInit();
            this.panelSetCafeCode.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SetCafeHoldayGB.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.CallCentreImage)).BeginInit();
            this.RightClickMenu.SuspendLayout();
            this.HelpTopPanel.SuspendLayout();
            this.HelpInnerPanel.SuspendLayout();
            this.RightHelpPanel.SuspendLayout();
            this.LeftPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer
            // 
            resources.ApplyResources(this.splitContainer, "splitContainer");
            this.splitContainer.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer.ForeColor = System.Drawing.SystemColors.ControlText;
            this.splitContainer.Name = "splitContainer";
            // 
            // splitContainer.Panel1
            // 
            this.splitContainer.Panel1.Controls.Add(this.SetSessionButton);
            this.splitContainer.Panel1.Controls.Add(this.CustomerLoginButton);
            this.splitContainer.Panel1.Controls.Add(this.NoTerminalPanel);
            this.splitContainer.Panel1.Controls.Add(this.cmbTerminalsLayout);
            this.splitContainer.Panel1.Controls.Add(this.LoginViewCustomerDetailsButton);
            this.splitContainer.Panel1.Controls.Add(this.CloseSessionButton);
            this.splitContainer.Panel1.Controls.Add(this.LoginViewDetailsButton);
            this.splitContainer.Panel1.Controls.Add(this.AutoServerStatusLabel);
            this.splitContainer.Panel1.Controls.Add(this.StatusCountPanel);
            this.splitContainer.Panel1.Controls.Add(this.TerminalListGrid);
            this.splitContainer.Panel1.Controls.Add(this.ccmSpitUpperLine);
            this.splitContainer.Panel1.Controls.Add(this.TerminalListView);
            this.splitContainer.Panel1.Controls.Add(this.HeadingTextLabel);
            // 
            // splitContainer.Panel2
            // 
            this.splitContainer.Panel2.Controls.Add(this.CCMSpitBottomLine);
            this.splitContainer.Panel2.Controls.Add(this.EventLogPanel);
            this.splitContainer.TabStop = false;
            this.splitContainer.SplitterMoved += new System.Windows.Forms.SplitterEventHandler(this.splitContainer_SplitterMoved);
            // 
            // SetSessionButton
            // 
            resources.ApplyResources(this.SetSessionButton, "SetSessionButton");
            this.SetSessionButton.BackColor = System.Drawing.Color.FromArgb(0, 240, 240, 240);
            this.SetSessionButton.DialogResult = System.Windows.Forms.DialogResult.None;
            this.SetSessionButton.Name = "SetSessionButton";
            this.SetSessionButton.Scheme = CCMUI.Controls.CCMButton.Schemes.Blue;
            this.SetSessionButton.Click += new System.EventHandler(this.SetSessionButton_Click);
            // 
            // CustomerLoginButton
            // 
            resources.ApplyResources(this.CustomerLoginButton, "CustomerLoginButton");
            this.CustomerLoginButton.BackColor = System.Drawing.Color.FromArgb(0, 240, 240, 240);
            this.CustomerLoginButton.DialogResult = System.Windows.Forms.DialogResult.None;
            this.CustomerLoginButton.Name = "CustomerLoginButton";
            this.CustomerLoginButton.Scheme = CCMUI.Controls.CCMButton.Schemes.Blue;
            this.CustomerLoginButton.Click += new System.EventHandler(this.CustomerLoginButton_Click);
            // 
            // NoTerminalPanel
            // 
            resources.ApplyResources(this.NoTerminalPanel, "NoTerminalPanel");
            this.NoTerminalPanel.BackColor = System.Drawing.Color.White;
            this.NoTerminalPanel.Controls.Add(this.ClickHere2Label);
            this.NoTerminalPanel.Controls.Add(this.ClickHere1Label);
            this.NoTerminalPanel.Controls.Add(this.NoTerminalLabel4);
            this.NoTerminalPanel.Controls.Add(this.NoTerminalLabel2);
            this.NoTerminalPanel.Controls.Add(this.NoTerminalLabel1);
            this.NoTerminalPanel.Name = "NoTerminalPanel";
            // 
            // ClickHere2Label
            // 
            resources.ApplyResources(this.ClickHere2Label, "ClickHere2Label");
            this.ClickHere2Label.ForeColor = System.Drawing.Color.Blue;
            this.ClickHere2Label.Name = "ClickHere2Label";
            this.ClickHere2Label.Click += new System.EventHandler(this.ClickHere2Label_Click);
            this.ClickHere2Label.MouseEnter += new System.EventHandler(this.ClickHere2Label_MouseEnter);
            // 
            // ClickHere1Label
            // 
            resources.ApplyResources(this.ClickHere1Label, "ClickHere1Label");
            this.ClickHere1Label.ForeColor = System.Drawing.Color.Blue;
            this.ClickHere1Label.Name = "ClickHere1Label";
            this.ClickHere1Label.UseCompatibleTextRendering = true;
            this.ClickHere1Label.Click += new System.EventHandler(this.ClickHere1Label_Click);
            this.ClickHere1Label.MouseEnter += new System.EventHandler(this.ClickHere2Label_MouseEnter);
            // 
            // NoTerminalLabel4
            // 
            resources.ApplyResources(this.NoTerminalLabel4, "NoTerminalLabel4");
            this.NoTerminalLabel4.ForeColor = System.Drawing.Color.Black;
            this.NoTerminalLabel4.Name = "NoTerminalLabel4";
            // 
            // NoTerminalLabel2
            // 
            resources.ApplyResources(this.NoTerminalLabel2, "NoTerminalLabel2");
            this.NoTerminalLabel2.ForeColor = System.Drawing.Color.Black;
            this.NoTerminalLabel2.Name = "NoTerminalLabel2";
            this.NoTerminalLabel2.UseCompatibleTextRendering = true;
            // 
            // NoTerminalLabel1
            // 
            resources.ApplyResources(this.NoTerminalLabel1, "NoTerminalLabel1");
            this.NoTerminalLabel1.ForeColor = System.Drawing.Color.Red;
            this.NoTerminalLabel1.Name = "NoTerminalLabel1";
            // 
            // cmbTerminalsLayout
            // 
            resources.ApplyResources(this.cmbTerminalsLayout, "cmbTerminalsLayout");
            this.cmbTerminalsLayout.BackColor = System.Drawing.Color.White;
            this.cmbTerminalsLayout.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbTerminalsLayout.ForeColor = System.Drawing.Color.Black;
            this.cmbTerminalsLayout.FormattingEnabled = true;
            this.cmbTerminalsLayout.Items.AddRange(new object[] {
            resources.GetString("cmbTerminalsLayout.Items"),
            resources.GetString("cmbTerminalsLayout.Items1")});
            this.cmbTerminalsLayout.Name = "cmbTerminalsLayout";
            this.cmbTerminalsLayout.SelectedIndexChanged += new System.EventHandler(this.cmbTerminalsLayout_SelectedIndexChanged);
            // 
            // LoginViewCustomerDetailsButton
            // 
            resources.ApplyResources(this.LoginViewCustomerDetailsButton, "LoginViewCustomerDetailsButton");
            this.LoginViewCustomerDetailsButton.BackColor = System.Drawing.Color.FromArgb(0, 240, 240, 240);
            this.LoginViewCustomerDetailsButton.DialogResult = System.Windows.Forms.DialogResult.None;
            this.LoginViewCustomerDetailsButton.Name = "LoginViewCustomerDetailsButton";
            this.LoginViewCustomerDetailsButton.Scheme = CCMUI.Controls.CCMButton.Schemes.Blue;
            this.LoginViewCustomerDetailsButton.Click += new System.EventHandler(this.LoginViewCustomerDetailsButton_Click);
            // 
            // CloseSessionButton
            // 
            resources.ApplyResources(this.CloseSessionButton, "CloseSessionButton");
            this.CloseSessionButton.BackColor = System.Drawing.Color.FromArgb(0, 240, 240, 240);
            this.CloseSessionButton.DialogResult = System.Windows.Forms.DialogResult.None;
            this.CloseSessionButton.Name = "CloseSessionButton";
            this.CloseSessionButton.Scheme = CCMUI.Controls.CCMButton.Schemes.Blue;
            this.CloseSessionButton.Click += new System.EventHandler(this.CloseSessionButton_Click);
            // 
            // LoginViewDetailsButton
            // 
            resources.ApplyResources(this.LoginViewDetailsButton, "LoginViewDetailsButton");
            this.LoginViewDetailsButton.BackColor = System.Drawing.Color.FromArgb(0, 240, 240, 240);
            this.LoginViewDetailsButton.DialogResult = System.Windows.Forms.DialogResult.None;
            this.LoginViewDetailsButton.Name = "LoginViewDetailsButton";
            this.LoginViewDetailsButton.Scheme = CCMUI.Controls.CCMButton.Schemes.Blue;
            this.LoginViewDetailsButton.Click += new System.EventHandler(this.LoginViewDetailsButton_Click);
            // 
            // AutoServerStatusLabel
            // 
            resources.ApplyResources(this.AutoServerStatusLabel, "AutoServerStatusLabel");
            this.AutoServerStatusLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(165)))), ((int)(((byte)(165)))), ((int)(((byte)(165)))));
            this.AutoServerStatusLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), TerminalListGridRowHeight, ((int)(((byte)(195)))));
            this.AutoServerStatusLabel.Name = "AutoServerStatusLabel";
            // 
            // StatusCountPanel
            // 
            resources.ApplyResources(this.StatusCountPanel, "StatusCountPanel");
            this.StatusCountPanel.BackColor = System.Drawing.Color.Silver;
            this.StatusCountPanel.Controls.Add(this.ccmLine4);
            this.StatusCountPanel.Controls.Add(this.ccmLine3);
            this.StatusCountPanel.Controls.Add(this.ccmLine2);
            this.StatusCountPanel.Controls.Add(this.ccmLine1);
            this.StatusCountPanel.Controls.Add(this.label3);
            this.StatusCountPanel.Controls.Add(this.label4);
            this.StatusCountPanel.Controls.Add(this.label5);
            this.StatusCountPanel.Controls.Add(this.TerminalsCountLabel);
            this.StatusCountPanel.Controls.Add(this.label7);
            this.StatusCountPanel.Controls.Add(this.ConnectedCount);
            this.StatusCountPanel.Controls.Add(this.IdleCount);
            this.StatusCountPanel.Controls.Add(this.SwitchedOffCount);
            this.StatusCountPanel.Controls.Add(this.BusyCount);
            this.StatusCountPanel.Controls.Add(this.label12);
            this.StatusCountPanel.ForeColor = System.Drawing.Color.Black;
            this.StatusCountPanel.Name = "StatusCountPanel";
            // 
            // ccmLine4
            // 
            this.ccmLine4.ForeColor = System.Drawing.Color.Black;
            this.ccmLine4.LineColor = System.Drawing.Color.Black;
            this.ccmLine4.LineWidth = 1;
            resources.ApplyResources(this.ccmLine4, "ccmLine4");
            this.ccmLine4.Name = "ccmLine4";
            this.ccmLine4.TabStop = false;
            this.ccmLine4.Vertical = true;
            // 
            // ccmLine3
            // 
            this.ccmLine3.ForeColor = System.Drawing.Color.Black;
            this.ccmLine3.LineColor = System.Drawing.Color.Black;
            this.ccmLine3.LineWidth = 1;
            resources.ApplyResources(this.ccmLine3, "ccmLine3");
            this.ccmLine3.Name = "ccmLine3";
            this.ccmLine3.TabStop = false;
            this.ccmLine3.Vertical = true;
            // 
            // ccmLine2
            // 
            this.ccmLine2.ForeColor = System.Drawing.Color.Black;
            this.ccmLine2.LineColor = System.Drawing.Color.Black;
            this.ccmLine2.LineWidth = 1;
            resources.ApplyResources(this.ccmLine2, "ccmLine2");
            this.ccmLine2.Name = "ccmLine2";
            this.ccmLine2.TabStop = false;
            this.ccmLine2.Vertical = true;
            // 
            // ccmLine1
            // 
            this.ccmLine1.ForeColor = System.Drawing.Color.Black;
            this.ccmLine1.LineColor = System.Drawing.Color.Black;
            this.ccmLine1.LineWidth = 1;
            resources.ApplyResources(this.ccmLine1, "ccmLine1");
            this.ccmLine1.Name = "ccmLine1";
            this.ccmLine1.TabStop = false;
            this.ccmLine1.Vertical = true;
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.ForeColor = System.Drawing.Color.Black;
            this.label3.Name = "label3";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.ForeColor = System.Drawing.Color.Black;
            this.label4.Name = "label4";
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.ForeColor = System.Drawing.Color.Black;
            this.label5.Name = "label5";
            // 
            // TerminalsCountLabel
            // 
            resources.ApplyResources(this.TerminalsCountLabel, "TerminalsCountLabel");
            this.TerminalsCountLabel.ForeColor = System.Drawing.Color.Black;
            this.TerminalsCountLabel.Name = "TerminalsCountLabel";
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.ForeColor = System.Drawing.Color.Black;
            this.label7.Name = "label7";
            // 
            // ConnectedCount
            // 
            resources.ApplyResources(this.ConnectedCount, "ConnectedCount");
            this.ConnectedCount.ForeColor = System.Drawing.Color.Black;
            this.ConnectedCount.Name = "ConnectedCount";
            // 
            // IdleCount
            // 
            resources.ApplyResources(this.IdleCount, "IdleCount");
            this.IdleCount.ForeColor = System.Drawing.Color.Black;
            this.IdleCount.Name = "IdleCount";
            // 
            // SwitchedOffCount
            // 
            resources.ApplyResources(this.SwitchedOffCount, "SwitchedOffCount");
            this.SwitchedOffCount.ForeColor = System.Drawing.Color.Black;
            this.SwitchedOffCount.Name = "SwitchedOffCount";
            // 
            // BusyCount
            // 
            resources.ApplyResources(this.BusyCount, "BusyCount");
            this.BusyCount.ForeColor = System.Drawing.Color.Black;
            this.BusyCount.Name = "BusyCount";
            // 
            // label12
            // 
            resources.ApplyResources(this.label12, "label12");
            this.label12.ForeColor = System.Drawing.Color.Black;
            this.label12.Name = "label12";
            // 
            // TerminalListGrid
            // 
            this.TerminalListGrid.AbsoluteResize = true;
            this.TerminalListGrid.AllowUserToAddRows = false;
            this.TerminalListGrid.AllowUserToDeleteRows = false;
            resources.ApplyResources(this.TerminalListGrid, "TerminalListGrid");
            this.TerminalListGrid.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.TerminalListGrid.BackgroundColor = System.Drawing.Color.White;
            this.TerminalListGrid.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(136)))), ((int)(((byte)(176)))), ((int)(((byte)(228)))));
            this.TerminalListGrid.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.TerminalListGrid.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.SingleHorizontal;
            this.TerminalListGrid.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(207)))), ((int)(((byte)(221)))), ((int)(((byte)(240)))));
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Tahoma", 8.25F);
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(207)))), ((int)(((byte)(221)))), ((int)(((byte)(240)))));
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.TerminalListGrid.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.TerminalListGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.TerminalListGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.TerminalStatus,
            this.TerminalName,
            this.CustomerName,
            this.CustomerType,
            this.TimeOut,
            this.InternetUsage,
            this.ProductsServices,
            this.Amount,
            this.TimeRemaining,
            this.TimeIn,
            this.Duration,
            this.Download,
            this.CreditAmount});
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Tahoma", 8.25F);
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.TerminalListGrid.DefaultCellStyle = dataGridViewCellStyle3;
            this.TerminalListGrid.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.TerminalListGrid.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(136)))), ((int)(((byte)(176)))), ((int)(((byte)(228)))));
            this.TerminalListGrid.MultiSelect = false;
            this.TerminalListGrid.Name = "TerminalListGrid";
            this.TerminalListGrid.ReadOnly = true;
            this.TerminalListGrid.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(240)))), ((int)(((byte)(194)))));
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Tahoma", 8.25F);
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(240)))), ((int)(((byte)(194)))));
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.TerminalListGrid.RowHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.TerminalListGrid.RowHeadersVisible = false;
            dataGridViewCellStyle5.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle5.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(240)))), ((int)(((byte)(194)))));
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.Color.Black;
            this.TerminalListGrid.RowsDefaultCellStyle = dataGridViewCellStyle5;
            this.TerminalListGrid.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TerminalListGrid.RowTemplate.Height = 25;
            this.TerminalListGrid.RowTemplate.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.TerminalListGrid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.TerminalListGrid.SortColumns = null;
            this.TerminalListGrid.TabStop = false;
            this.TerminalListGrid.CellMouseUp += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.TerminalListGrid_CellMouseUp);
            this.TerminalListGrid.Sorted += new System.EventHandler(this.TerminalListGrid_Sorted);
            this.TerminalListGrid.MouseUp += new System.Windows.Forms.MouseEventHandler(this.TerminalListGrid_MouseUp);
            this.TerminalListGrid.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.TerminalListGrid_CellClick);
            this.TerminalListGrid.SelectionChanged += new System.EventHandler(this.TerminalListGrid_SelectionChanged);
            this.TerminalListGrid.DataBindingComplete += new System.Windows.Forms.DataGridViewBindingCompleteEventHandler(this.TerminalListGrid_DataBindingComplete);
            // 
            // TerminalStatus
            // 
            this.TerminalStatus.DataPropertyName = "TerminalStatus";
            dataGridViewCellStyle6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle6.ForeColor = System.Drawing.Color.Blue;
            dataGridViewCellStyle6.NullValue = null;
            dataGridViewCellStyle6.SelectionForeColor = System.Drawing.Color.Blue;
            this.TerminalStatus.DefaultCellStyle = dataGridViewCellStyle6;
            this.TerminalStatus.FillWeight = 60F;
            resources.ApplyResources(this.TerminalStatus, "TerminalStatus");
            this.TerminalStatus.Name = "TerminalStatus";
            this.TerminalStatus.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // TerminalName
            // 
            this.TerminalName.DataPropertyName = "TerminalName";
            this.TerminalName.FillWeight = 48F;
            resources.ApplyResources(this.TerminalName, "TerminalName");
            this.TerminalName.Name = "TerminalName";
            this.TerminalName.ReadOnly = true;
            // 
            // CustomerName
            // 
            this.CustomerName.DataPropertyName = "CustomerName";
            this.CustomerName.FillWeight = 60F;
            resources.ApplyResources(this.CustomerName, "CustomerName");
            this.CustomerName.Name = "CustomerName";
            // 
            // CustomerType
            // 
            this.CustomerType.DataPropertyName = "CustomerType";
            this.CustomerType.FillWeight = 45F;
            resources.ApplyResources(this.CustomerType, "CustomerType");
            this.CustomerType.Name = "CustomerType";
            // 
            // TimeOut
            // 
            TimeOutCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            TimeOutCellStyle.Format = "hh:mm tt";
            this.TimeOut.DefaultCellStyle = TimeOutCellStyle;
            this.TimeOut.FillWeight = 44F;
            resources.ApplyResources(this.TimeOut, Column_TimeOut);
            this.TimeOut.Name = Column_TimeOut;
            // 
            // InternetUsage
            // 
            this.InternetUsage.DataPropertyName = Column_InternetUsageRs;
            InternetUsageRsCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.InternetUsage.DefaultCellStyle = InternetUsageRsCellStyle;
            this.InternetUsage.FillWeight = 50F;
            resources.ApplyResources(this.InternetUsage, "InternetUsage");
            this.InternetUsage.Name = "InternetUsage";
            // 
            // ProductsServices
            // 
            this.ProductsServices.DataPropertyName = Column_ProductServiceRs;
            ProductsCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.ProductsServices.DefaultCellStyle = ProductsCellStyle;
            this.ProductsServices.FillWeight = 50F;
            resources.ApplyResources(this.ProductsServices, "ProductsServices");
            this.ProductsServices.Name = "ProductsServices";
            // 
            // Amount
            // 
            this.Amount.DataPropertyName = Column_TotalAmountRs;
            TotalAmountRsCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            TotalAmountRsCellStyle.Format = "N2";
            this.Amount.DefaultCellStyle = TotalAmountRsCellStyle;
            this.Amount.FillWeight = 48F;
            resources.ApplyResources(this.Amount, AMOUNT);
            this.Amount.Name = AMOUNT;
            // 
            // TimeRemaining
            // 
            this.TimeRemaining.DataPropertyName = Column_TimeRemaining;
            TimeRemainingCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.TimeRemaining.DefaultCellStyle = TimeRemainingCellStyle;
            this.TimeRemaining.FillWeight = 64F;
            resources.ApplyResources(this.TimeRemaining, Column_TimeRemaining);
            this.TimeRemaining.Name = Column_TimeRemaining;
            // 
            // TimeIn
            // 
            this.TimeIn.DataPropertyName = Column_TimeIn;
            TimeInCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            TimeInCellStyle.NullValue = null;
            this.TimeIn.DefaultCellStyle = TimeInCellStyle;
            this.TimeIn.FillWeight = 44F;
            resources.ApplyResources(this.TimeIn, Column_TimeIn);
            this.TimeIn.Name = Column_TimeIn;
            // 
            // Duration
            // 
            this.Duration.DataPropertyName = Column_Duration;
            DurationCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.Duration.DefaultCellStyle = DurationCellStyle;
            this.Duration.FillWeight = 52F;
            resources.ApplyResources(this.Duration, Column_Duration);
            this.Duration.Name = Column_Duration;
            // 
            // Download
            // 
            this.Download.DataPropertyName = Column_Download;
            DownloadCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            DownloadCellStyle.Format = "N4";
            DownloadCellStyle.NullValue = null;
            this.Download.DefaultCellStyle = DownloadCellStyle;
            resources.ApplyResources(this.Download, Column_Download);
            this.Download.Name = Column_Download;
            // 
            // CreditAmount
            // 
            this.CreditAmount.DataPropertyName = "CreditAmount";
            CreditAmountCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            CreditAmountCellStyle.Padding = new System.Windows.Forms.Padding(0, 0, 4, 0);
            this.CreditAmount.DefaultCellStyle = CreditAmountCellStyle;
            resources.ApplyResources(this.CreditAmount, "CreditAmount");
            this.CreditAmount.Name = "CreditAmount";
            // 
            // ccmSpitUpperLine
            // 
            resources.ApplyResources(this.ccmSpitUpperLine, "ccmSpitUpperLine");
            this.ccmSpitUpperLine.ForeColor = System.Drawing.Color.Gray;
            this.ccmSpitUpperLine.LineColor = System.Drawing.Color.Gray;
            this.ccmSpitUpperLine.LineWidth = 1;
            this.ccmSpitUpperLine.Name = "ccmSpitUpperLine";
            this.ccmSpitUpperLine.Vertical = false;
            // 
            // TerminalListView
            // 
            resources.ApplyResources(this.TerminalListView, "TerminalListView");
            this.TerminalListView.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.TerminalListView.Name = "TerminalListView";
            this.TerminalListView.UseCompatibleStateImageBehavior = false;
            this.TerminalListView.SelectedIndexChanged += new System.EventHandler(this.TerminalListView_SelectedIndexChanged);
            this.TerminalListView.MouseUp += new System.Windows.Forms.MouseEventHandler(this.TerminalListView_MouseUp);
            // 
            // HeadingTextLabel
            // 
            resources.ApplyResources(this.HeadingTextLabel, "HeadingTextLabel");
            this.HeadingTextLabel.Name = "HeadingTextLabel";
            // 
            // CCMSpitBottomLine
            // 
            resources.ApplyResources(this.CCMSpitBottomLine, "CCMSpitBottomLine");
            this.CCMSpitBottomLine.ForeColor = System.Drawing.Color.Gray;
            this.CCMSpitBottomLine.LineColor = System.Drawing.Color.Gray;
            this.CCMSpitBottomLine.LineWidth = 5;
            this.CCMSpitBottomLine.Name = "CCMSpitBottomLine";
            this.CCMSpitBottomLine.Vertical = false;
            // 
            // EventLogPanel
            // 
            resources.ApplyResources(this.EventLogPanel, "EventLogPanel");
            this.EventLogPanel.Name = "EventLogPanel";
            // 
            // panelSetCafeCode
            // 
            this.panelSetCafeCode.Controls.Add(this.freeHelpLineLbl4);
            this.panelSetCafeCode.Controls.Add(this.freeHelpLineLbl1);
            this.panelSetCafeCode.Controls.Add(this.freeHelpLineLbl3);
            this.panelSetCafeCode.Controls.Add(this.freeHelpLineLbl2);
            this.panelSetCafeCode.Controls.Add(this.groupBox1);
            this.panelSetCafeCode.Controls.Add(this.SetCafeHoldayGB);
            this.panelSetCafeCode.Controls.Add(this.CallCentreImage);
            this.panelSetCafeCode.Controls.Add(this.freehelpLineGbox);
            resources.ApplyResources(this.panelSetCafeCode, "panelSetCafeCode");
            this.panelSetCafeCode.Name = "panelSetCafeCode";
            // 
            // freeHelpLineLbl4
            // 
            resources.ApplyResources(this.freeHelpLineLbl4, "freeHelpLineLbl4");
            this.freeHelpLineLbl4.Name = "freeHelpLineLbl4";
            // 
            // freeHelpLineLbl1
            // 
            resources.ApplyResources(this.freeHelpLineLbl1, "freeHelpLineLbl1");
            this.freeHelpLineLbl1.Name = "freeHelpLineLbl1";
            // 
            // freeHelpLineLbl3
            // 
            resources.ApplyResources(this.freeHelpLineLbl3, "freeHelpLineLbl3");
            this.freeHelpLineLbl3.Name = "freeHelpLineLbl3";
            // 
            // freeHelpLineLbl2
            // 
            resources.ApplyResources(this.freeHelpLineLbl2, "freeHelpLineLbl2");
            this.freeHelpLineLbl2.Name = "freeHelpLineLbl2";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.linkLabel1);
            this.groupBox1.Controls.Add(this.label9);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.label8);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // linkLabel1
            // 
            resources.ApplyResources(this.linkLabel1, "linkLabel1");
            this.linkLabel1.Name = "linkLabel1";
            this.linkLabel1.TabStop = true;
            this.linkLabel1.Click += new System.EventHandler(this.linkLabel1_Click);
            // 
            // label9
            // 
            resources.ApplyResources(this.label9, "label9");
            this.label9.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(84)))), ((int)(((byte)(227)))));
            this.label9.Name = "label9";
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.ForeColor = System.Drawing.Color.Red;
            this.label6.Name = "label6";
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.ForeColor = System.Drawing.Color.Red;
            this.label8.Name = "label8";
            // 
            // SetCafeHoldayGB
            // 
            this.SetCafeHoldayGB.Controls.Add(this.SetCafeHolidayButton);
            this.SetCafeHoldayGB.Controls.Add(this.EndDatePicker);
            this.SetCafeHoldayGB.Controls.Add(this.StartDatePicker);
            this.SetCafeHoldayGB.Controls.Add(this.label2);
            this.SetCafeHoldayGB.Controls.Add(this.startDatelabel);
            resources.ApplyResources(this.SetCafeHoldayGB, "SetCafeHoldayGB");
            this.SetCafeHoldayGB.Name = "SetCafeHoldayGB";
            this.SetCafeHoldayGB.TabStop = false;
            // 
            // SetCafeHolidayButton
            // 
            resources.ApplyResources(this.SetCafeHolidayButton, "SetCafeHolidayButton");
            this.SetCafeHolidayButton.Name = "SetCafeHolidayButton";
            this.SetCafeHolidayButton.UseVisualStyleBackColor = true;
            this.SetCafeHolidayButton.Click += new System.EventHandler(this.SetCafeHolidayButton_Click);
            // 
            // EndDatePicker
            // 
            resources.ApplyResources(this.EndDatePicker, "EndDatePicker");
            this.EndDatePicker.Name = "EndDatePicker";
            // 
            // StartDatePicker
            // 
            resources.ApplyResources(this.StartDatePicker, "StartDatePicker");
            this.StartDatePicker.Name = "StartDatePicker";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // startDatelabel
            // 
            resources.ApplyResources(this.startDatelabel, "startDatelabel");
            this.startDatelabel.Name = "startDatelabel";
            // 
            // CallCentreImage
            // 
            resources.ApplyResources(this.CallCentreImage, "CallCentreImage");
            this.CallCentreImage.Name = "CallCentreImage";
            this.CallCentreImage.TabStop = false;
            // 
            // freehelpLineGbox
            // 
            resources.ApplyResources(this.freehelpLineGbox, "freehelpLineGbox");
            this.freehelpLineGbox.Name = "freehelpLineGbox";
            this.freehelpLineGbox.TabStop = false;
            // 
            // RightClickMenu
            // 
            this.RightClickMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.AddSaleMenuItem,
            this.CloseSessionMenuItem,
            this.ReLoginSessionMenuItem,
            this.TransferMenuItem,
            this.CustomerLoginMenuItem,
            this.toolStripSeparator1,
            this.RenewPackageMenuItem,
            this.ExtendLogoutMenuItem,
            this.ViewCustomerDetailsMenuItem,
            this.toolStripSeparator2,
            this.PowerSavetoolStripMenuItem,
            this.TerminalSecurityMenuItem,
            this.DeleteTerminalMenuItem,
            this.ShutdownTerminalMenuItem,
            this.RestartTerminalMenuItem,
            this.CloseCafeClientMenuItem,
             this.RemoteViewMenuItem,
            this.SetGammingTerminalToolStripMenuItem});
            this.RightClickMenu.Name = "RightClickMenu";
            resources.ApplyResources(this.RightClickMenu, "RightClickMenu");
            this.RightClickMenu.Closed += new System.Windows.Forms.ToolStripDropDownClosedEventHandler(this.RightClickMenu_Closed);
            // 
            // AddSaleMenuItem
            // 
            resources.ApplyResources(this.AddSaleMenuItem, "AddSaleMenuItem");
            this.AddSaleMenuItem.Name = "AddSaleMenuItem";
            this.AddSaleMenuItem.Click += new System.EventHandler(this.AddSaleMenuItem_Click);
            // 
            // CloseSessionMenuItem
            // 
            resources.ApplyResources(this.CloseSessionMenuItem, "CloseSessionMenuItem");
            this.CloseSessionMenuItem.Name = "CloseSessionMenuItem";
            this.CloseSessionMenuItem.Click += new System.EventHandler(this.CloseSessionMenuItem_Click);
            // 
            // ReLoginSessionMenuItem
            // 
            resources.ApplyResources(this.ReLoginSessionMenuItem, "ReLoginSessionMenuItem");
            this.ReLoginSessionMenuItem.Name = "ReLoginSessionMenuItem";
            this.ReLoginSessionMenuItem.Click += new System.EventHandler(this.ReLoginMenuItem_Click);
            // 
            // TransferMenuItem
            // 
            resources.ApplyResources(this.TransferMenuItem, "TransferMenuItem");
            this.TransferMenuItem.Name = "TransferMenuItem";
            this.TransferMenuItem.Click += new System.EventHandler(this.TransferMenuItem_Click);
            // 
            // CustomerLoginMenuItem
            // 
            resources.ApplyResources(this.CustomerLoginMenuItem, "CustomerLoginMenuItem");
            this.CustomerLoginMenuItem.Name = "CustomerLoginMenuItem";
            this.CustomerLoginMenuItem.Click += new System.EventHandler(this.CustomerLoginMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            // 
            // RenewPackageMenuItem
            // 
            resources.ApplyResources(this.RenewPackageMenuItem, "RenewPackageMenuItem");
            this.RenewPackageMenuItem.Name = "RenewPackageMenuItem";
            this.RenewPackageMenuItem.Click += new System.EventHandler(this.RenewPackageMenuItem_Click);
            // 
            // ExtendLogoutMenuItem
            // 
            resources.ApplyResources(this.ExtendLogoutMenuItem, "ExtendLogoutMenuItem");
            this.ExtendLogoutMenuItem.Name = "ExtendLogoutMenuItem";
            this.ExtendLogoutMenuItem.Click += new System.EventHandler(this.ExtendLogoutMenuItem_Click);
            // 
            // ViewCustomerDetailsMenuItem
            // 
            this.ViewCustomerDetailsMenuItem.Name = "ViewCustomerDetailsMenuItem";
            resources.ApplyResources(this.ViewCustomerDetailsMenuItem, "ViewCustomerDetailsMenuItem");
            this.ViewCustomerDetailsMenuItem.Click += new System.EventHandler(this.ViewCustomerDetailsMenuItem_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            resources.ApplyResources(this.toolStripSeparator2, "toolStripSeparator2");
            // 
            // PowerSavetoolStripMenuItem
            // 
            this.PowerSavetoolStripMenuItem.Name = "PowerSavetoolStripMenuItem";
            resources.ApplyResources(this.PowerSavetoolStripMenuItem, "PowerSavetoolStripMenuItem");
            this.PowerSavetoolStripMenuItem.Click += new System.EventHandler(this.PowerSavetoolStripMenuItem_Click);
            // 
            // TerminalSecurityMenuItem
            // 
            this.TerminalSecurityMenuItem.Name = "TerminalSecurityMenuItem";
            resources.ApplyResources(this.TerminalSecurityMenuItem, "TerminalSecurityMenuItem");
            this.TerminalSecurityMenuItem.Click += new System.EventHandler(this.TerminalSecurityMenuItem_Click);
            // 
            // DeleteTerminalMenuItem
            // 
            resources.ApplyResources(this.DeleteTerminalMenuItem, "DeleteTerminalMenuItem");
            this.DeleteTerminalMenuItem.Name = "DeleteTerminalMenuItem";
            this.DeleteTerminalMenuItem.Click += new System.EventHandler(this.DeleteTerminalMenuItem_Click);
            // 
            // ShutdownTerminalMenuItem
            // 
            resources.ApplyResources(this.ShutdownTerminalMenuItem, "ShutdownTerminalMenuItem");
            this.ShutdownTerminalMenuItem.Name = "ShutdownTerminalMenuItem";
            this.ShutdownTerminalMenuItem.Click += new System.EventHandler(this.ShutdownTerminalMenuItem_Click);
            // 
            // RestartTerminalMenuItem
            // 
            resources.ApplyResources(this.RestartTerminalMenuItem, "RestartTerminalMenuItem");
            this.RestartTerminalMenuItem.Name = "RestartTerminalMenuItem";
            this.RestartTerminalMenuItem.Click += new System.EventHandler(this.RestartTerminalMenuItem_Click);
            // 
            // CloseCafeClientMenuItem
            // 
            resources.ApplyResources(this.CloseCafeClientMenuItem, "CloseCafeClientMenuItem");
            this.CloseCafeClientMenuItem.Name = "CloseCafeClientMenuItem";
            this.CloseCafeClientMenuItem.Click += new System.EventHandler(this.CloseCafeClientMenuItem_Click);
            // 
            // RemoteViewMenuItem
            // 
            this.RemoteViewMenuItem.Name = "RemoteViewMenuItem";
            resources.ApplyResources(this.RemoteViewMenuItem, "RemoteViewMenuItem");
            this.RemoteViewMenuItem.Click += new System.EventHandler(this.RemoteViewMenuItem_Click);
            // 
            // SetGammingTerminalToolStripMenuItem
            // 
            this.SetGammingTerminalToolStripMenuItem.Name = "SetGammingTerminalToolStripMenuItem";
            resources.ApplyResources(this.SetGammingTerminalToolStripMenuItem, "SetGammingTerminalToolStripMenuItem");
            this.SetGammingTerminalToolStripMenuItem.Click += new System.EventHandler(this.SetGammingTerminalToolStripMenuItem_Click);
            // 
            // TerminalImageToolTip
            // 
            this.TerminalImageToolTip.AutomaticDelay = TerminalListGridColumnHeaderHeight;
            this.TerminalImageToolTip.AutoPopDelay = 3000;
            this.TerminalImageToolTip.BackColor = System.Drawing.SystemColors.ScrollBar;
            this.TerminalImageToolTip.InitialDelay = TerminalListGridColumnHeaderHeight;
            this.TerminalImageToolTip.IsBalloon = true;
            this.TerminalImageToolTip.ReshowDelay = 1;
            this.TerminalImageToolTip.ShowAlways = true;
            this.TerminalImageToolTip.StripAmpersands = true;
            this.TerminalImageToolTip.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Info;
            this.TerminalImageToolTip.ToolTipTitle = "Terminal Information";
            // 
            // ViewLabel
            // 
            resources.ApplyResources(this.ViewLabel, "ViewLabel");
            this.ViewLabel.Name = "ViewLabel";
            // 
            // HelpTopPanel
            // 
            this.HelpTopPanel.BackColor = System.Drawing.Color.Transparent;
            this.HelpTopPanel.Controls.Add(this.panelSetCafeCode);
            this.HelpTopPanel.Controls.Add(this.QH_RestrictedTaskText);
            this.HelpTopPanel.Controls.Add(this.QH_RestrictedTaskTitle);
            this.HelpTopPanel.Controls.Add(this.QH_AdministrativeTaskText);
            this.HelpTopPanel.Controls.Add(this.QH_AdministrativeTaskTitle);
            this.HelpTopPanel.Controls.Add(this.QH_RemoteViewerText);
            this.HelpTopPanel.Controls.Add(this.QH_RemoteViewerTitle);
            this.HelpTopPanel.Controls.Add(this.QH_UserTypesText);
            this.HelpTopPanel.Controls.Add(this.QH_ClientTerminalsText);
            this.HelpTopPanel.Controls.Add(this.QH_ClientTerminalsTitle);
            this.HelpTopPanel.Controls.Add(this.QH_HowtoAssignTerminalText);
            this.HelpTopPanel.Controls.Add(this.QH_HowtoAssignTerminalTitle);
            this.HelpTopPanel.Controls.Add(this.QH_TransferSessionText);
            this.HelpTopPanel.Controls.Add(this.QH_TransferSessionTitle);
            this.HelpTopPanel.Controls.Add(this.QH_CloseSessionText);
            this.HelpTopPanel.Controls.Add(this.QH_CloseSessionTitle);
            this.HelpTopPanel.Controls.Add(this.QH_WalkInCustomersTitle);
            this.HelpTopPanel.Controls.Add(this.QH_HowToSetSessionTimeOfCustomerText);
            this.HelpTopPanel.Controls.Add(this.QH_HowToSetSessionTimeOfCustomerTitle);
            this.HelpTopPanel.Controls.Add(this.HelpInnerPanel);
            resources.ApplyResources(this.HelpTopPanel, "HelpTopPanel");
            this.HelpTopPanel.Name = "HelpTopPanel";
            // 
            // QH_RestrictedTaskText
            // 
            resources.ApplyResources(this.QH_RestrictedTaskText, "QH_RestrictedTaskText");
            this.QH_RestrictedTaskText.Name = "QH_RestrictedTaskText";
            // 
            // QH_RestrictedTaskTitle
            // 
            resources.ApplyResources(this.QH_RestrictedTaskTitle, "QH_RestrictedTaskTitle");
            this.QH_RestrictedTaskTitle.ForeColor = System.Drawing.Color.Black;
            this.QH_RestrictedTaskTitle.Name = "QH_RestrictedTaskTitle";
            // 
            // QH_AdministrativeTaskText
            // 
            resources.ApplyResources(this.QH_AdministrativeTaskText, "QH_AdministrativeTaskText");
            this.QH_AdministrativeTaskText.Name = "QH_AdministrativeTaskText";
            // 
            // QH_AdministrativeTaskTitle
            // 
            resources.ApplyResources(this.QH_AdministrativeTaskTitle, "QH_AdministrativeTaskTitle");
            this.QH_AdministrativeTaskTitle.ForeColor = System.Drawing.Color.Black;
            this.QH_AdministrativeTaskTitle.Name = "QH_AdministrativeTaskTitle";
            // 
            // QH_RemoteViewerText
            // 
            resources.ApplyResources(this.QH_RemoteViewerText, "QH_RemoteViewerText");
            this.QH_RemoteViewerText.Name = "QH_RemoteViewerText";
            // 
            // QH_RemoteViewerTitle
            // 
            resources.ApplyResources(this.QH_RemoteViewerTitle, "QH_RemoteViewerTitle");
            this.QH_RemoteViewerTitle.ForeColor = System.Drawing.Color.Black;
            this.QH_RemoteViewerTitle.Name = "QH_RemoteViewerTitle";
            // 
            // QH_UserTypesText
            // 
            this.QH_UserTypesText.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.QH_UserTypesText, "QH_UserTypesText");
            this.QH_UserTypesText.Name = "QH_UserTypesText";
            // 
            // QH_ClientTerminalsText
            // 
            resources.ApplyResources(this.QH_ClientTerminalsText, "QH_ClientTerminalsText");
            this.QH_ClientTerminalsText.Name = "QH_ClientTerminalsText";
            // 
            // QH_ClientTerminalsTitle
            // 
            resources.ApplyResources(this.QH_ClientTerminalsTitle, "QH_ClientTerminalsTitle");
            this.QH_ClientTerminalsTitle.ForeColor = System.Drawing.Color.Black;
            this.QH_ClientTerminalsTitle.Name = "QH_ClientTerminalsTitle";
            // 
            // QH_HowtoAssignTerminalText
            // 
            resources.ApplyResources(this.QH_HowtoAssignTerminalText, "QH_HowtoAssignTerminalText");
            this.QH_HowtoAssignTerminalText.Name = "QH_HowtoAssignTerminalText";
            // 
            // QH_HowtoAssignTerminalTitle
            // 
            resources.ApplyResources(this.QH_HowtoAssignTerminalTitle, "QH_HowtoAssignTerminalTitle");
            this.QH_HowtoAssignTerminalTitle.ForeColor = System.Drawing.Color.Black;
            this.QH_HowtoAssignTerminalTitle.Name = "QH_HowtoAssignTerminalTitle";
            // 
            // QH_TransferSessionText
            // 
            resources.ApplyResources(this.QH_TransferSessionText, "QH_TransferSessionText");
            this.QH_TransferSessionText.Name = "QH_TransferSessionText";
            // 
            // QH_TransferSessionTitle
            // 
            resources.ApplyResources(this.QH_TransferSessionTitle, "QH_TransferSessionTitle");
            this.QH_TransferSessionTitle.ForeColor = System.Drawing.Color.Black;
            this.QH_TransferSessionTitle.Name = "QH_TransferSessionTitle";
            // 
            // QH_CloseSessionText
            // 
            resources.ApplyResources(this.QH_CloseSessionText, "QH_CloseSessionText");
            this.QH_CloseSessionText.Name = "QH_CloseSessionText";
            // 
            // QH_CloseSessionTitle
            // 
            resources.ApplyResources(this.QH_CloseSessionTitle, "QH_CloseSessionTitle");
            this.QH_CloseSessionTitle.ForeColor = System.Drawing.Color.Black;
            this.QH_CloseSessionTitle.Name = "QH_CloseSessionTitle";
            // 
            // QH_WalkInCustomersTitle
            // 
            resources.ApplyResources(this.QH_WalkInCustomersTitle, "QH_WalkInCustomersTitle");
            this.QH_WalkInCustomersTitle.ForeColor = System.Drawing.Color.Black;
            this.QH_WalkInCustomersTitle.Name = "QH_WalkInCustomersTitle";
            // 
            // QH_HowToSetSessionTimeOfCustomerText
            // 
            resources.ApplyResources(this.QH_HowToSetSessionTimeOfCustomerText, "QH_HowToSetSessionTimeOfCustomerText");
            this.QH_HowToSetSessionTimeOfCustomerText.Name = "QH_HowToSetSessionTimeOfCustomerText";
            // 
            // QH_HowToSetSessionTimeOfCustomerTitle
            // 
            resources.ApplyResources(this.QH_HowToSetSessionTimeOfCustomerTitle, "QH_HowToSetSessionTimeOfCustomerTitle");
            this.QH_HowToSetSessionTimeOfCustomerTitle.ForeColor = System.Drawing.Color.Black;
            this.QH_HowToSetSessionTimeOfCustomerTitle.Name = "QH_HowToSetSessionTimeOfCustomerTitle";
            // 
            // HelpInnerPanel
            // 
            this.HelpInnerPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(129)))), ((int)(((byte)(189)))));
            this.HelpInnerPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.HelpInnerPanel.Controls.Add(this.label1);
            resources.ApplyResources(this.HelpInnerPanel, "HelpInnerPanel");
            this.HelpInnerPanel.Name = "HelpInnerPanel";
            // 
            // label1
            // 
            this.label1.ForeColor = System.Drawing.Color.White;
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // expandCollapseSplitContUC1
            // 
            resources.ApplyResources(this.expandCollapseSplitContUC1, "expandCollapseSplitContUC1");
            this.expandCollapseSplitContUC1.Name = "expandCollapseSplitContUC1";
            this.expandCollapseSplitContUC1.UC_HorizontalLblText = "Quick Help";
            this.expandCollapseSplitContUC1.UC_IsExpanded = false;
            this.expandCollapseSplitContUC1.UC_IsSplitFixed = false;
            this.expandCollapseSplitContUC1.UC_PageName = PageName;
            this.expandCollapseSplitContUC1.UC_SplitContBorderStyle = System.Windows.Forms.BorderStyle.None;
            this.expandCollapseSplitContUC1.UC_SplitDistance = 105;
            this.expandCollapseSplitContUC1.UC_SplitOrientiation = CCMUI.Controls.ExpandCollapseSplitContUC.enum_Orientiation.Vertical;
            this.expandCollapseSplitContUC1.UC_Vertical2lblText = "QUICK HELP";
            this.expandCollapseSplitContUC1.UC_Verticallbl1Text = "Quick Help";
            // 
            // ccmLine6
            // 
            resources.ApplyResources(this.ccmLine6, "ccmLine6");
            this.ccmLine6.LineColor = System.Drawing.Color.White;
            this.ccmLine6.LineWidth = 0;
            this.ccmLine6.Name = "ccmLine6";
            this.ccmLine6.Vertical = false;
            // 
            // ccmLine7
            // 
            resources.ApplyResources(this.ccmLine7, "ccmLine7");
            this.ccmLine7.LineColor = System.Drawing.Color.White;
            this.ccmLine7.LineWidth = 1;
            this.ccmLine7.Name = "ccmLine7";
            this.ccmLine7.Vertical = true;
            // 
            // RightHelpPanel
            // 
            resources.ApplyResources(this.RightHelpPanel, "RightHelpPanel");
            this.RightHelpPanel.Controls.Add(this.HelpTopPanel);
            this.RightHelpPanel.Name = "RightHelpPanel";
            // 
            // LeftPanel
            // 
            resources.ApplyResources(this.LeftPanel, "LeftPanel");
            this.LeftPanel.Controls.Add(this.splitContainer);
            this.LeftPanel.Name = "LeftPanel";
            // 
            // SmallImageList
            // 
            this.SmallImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("SmallImageList.ImageStream")));
            this.SmallImageList.TransparentColor = System.Drawing.Color.Transparent;
            this.SmallImageList.Images.SetKeyName(0, "SwitchedOff.png");
            this.SmallImageList.Images.SetKeyName(1, "Idle.png");
            this.SmallImageList.Images.SetKeyName(2, "Busy.png");
            this.SmallImageList.Images.SetKeyName(3, "AbnormalOff.gif");
            this.SmallImageList.Images.SetKeyName(4, "sessionfinished.gif");
            this.SmallImageList.Images.SetKeyName(5, "RestartAbnormalOffUser.png");
            this.SmallImageList.Images.SetKeyName(6, "AwaitingRelogin.png");      
            this.SmallImageList.Images.SetKeyName(7, "BusyRegUser.png");
            this.SmallImageList.Images.SetKeyName(8, "AbnormalOffRegUser.png");
            this.SmallImageList.Images.SetKeyName(9, "SessionFinishedRegUser.png");
            this.SmallImageList.Images.SetKeyName(10, "RestartAbnormalOffRegUser.png");
            this.SmallImageList.Images.SetKeyName(11, "BusyMember.png");     
            this.SmallImageList.Images.SetKeyName(12, "AbnormalOffMember.png");
            this.SmallImageList.Images.SetKeyName(13, "RestartAbnormalOffMember.png");
            this.SmallImageList.Images.SetKeyName(14, "SessionFinishedMember.png");               
            this.SmallImageList.Images.SetKeyName(15, "creditBusyuser.png.png");             
            this.SmallImageList.Images.SetKeyName(16, "CreditBusyRegUser.png");              
            this.SmallImageList.Images.SetKeyName(17, "CreditBusyMember.png");

            //
            // TerminalInfoTimer
            // 
            this.TerminalInfoTimer.Interval = 60000;
            this.TerminalInfoTimer.Tick += new System.EventHandler(this.TerminalInfoTimer_Tick);
            // 
            // ViewTerminals
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.LeftPanel);
            this.Controls.Add(this.RightHelpPanel);
            this.Controls.Add(this.ccmLine7);
            this.Controls.Add(this.ccmLine6);
            this.Controls.Add(this.ViewLabel);
            this.Controls.Add(this.expandCollapseSplitContUC1);
            this.Name = PageName;
            this.Load += new System.EventHandler(this.ViewTerminals_Load);
            this.Shown += new System.EventHandler(this.ViewTerminals_Shown);
            this.splitContainer.Panel1.ResumeLayout(false);
            this.splitContainer.Panel2.ResumeLayout(false);
            this.splitContainer.ResumeLayout(false);
            this.NoTerminalPanel.ResumeLayout(false);
            this.StatusCountPanel.ResumeLayout(false);
            this.StatusCountPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TerminalListGrid)).EndInit();
            this.panelSetCafeCode.ResumeLayout(false);
            this.panelSetCafeCode.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.SetCafeHoldayGB.ResumeLayout(false);
            this.SetCafeHoldayGB.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.CallCentreImage)).EndInit();
            this.RightClickMenu.ResumeLayout(false);
            this.HelpTopPanel.ResumeLayout(false);
            this.HelpTopPanel.PerformLayout();
            this.HelpInnerPanel.ResumeLayout(false);
            this.HelpInnerPanel.PerformLayout();
            this.RightHelpPanel.ResumeLayout(false);
            this.LeftPanel.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}

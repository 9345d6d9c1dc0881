namespace CCMUI
{
    partial class SessionScreen_Mini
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SessionScreen_Mini));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle11 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle12 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle13 = new System.Windows.Forms.DataGridViewCellStyle();
            this.HelpPanel = new System.Windows.Forms.Panel();
            this.label10 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.ILabel11 = new System.Windows.Forms.Label();
            this.ILabel1 = new System.Windows.Forms.Label();
            this.QuickHelpTopPanel = new System.Windows.Forms.Panel();
            this.ExpandCollapseLabel = new System.Windows.Forms.Label();
            this.labelQuickHelp = new System.Windows.Forms.Label();
            this.TerminalListView = new System.Windows.Forms.TableLayoutPanel();
            this.SessionGrid = new CCMUI.Controls.CMSDataGridView();
            this.SessionID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CustName = new System.Windows.Forms.DataGridViewLinkColumn();
            this.Terminal = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TimeIn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TimeOut = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Total = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Amount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.OtherProductPrice = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TotalCalculatedAmount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Status = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CustomerId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CustomerSessionId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.LabelTotalSessionsCount = new System.Windows.Forms.Label();
            this.LabelTerminals = new System.Windows.Forms.Label();
            this.ConnectedTerminalsCount = new System.Windows.Forms.Label();
            this.LabelIdle = new System.Windows.Forms.Label();
            this.IdleCount = new System.Windows.Forms.Label();
            this.BusyCount = new System.Windows.Forms.Label();
            this.LabelBusy = new System.Windows.Forms.Label();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.DriveSpaceMessageLabel = new System.Windows.Forms.Label();
            this.ccmLine2 = new CCMUI.Controls.CCMLine();
            this.ccmLine1 = new CCMUI.Controls.CCMLine();
            this.LabelIdleTerminalList = new System.Windows.Forms.Label();
            this.PanelSessionFooter = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.LabelTotal = new System.Windows.Forms.Label();
            this.LabelTotalAmount = new System.Windows.Forms.Label();
            this.ExpandCollapseSplitCont = new System.Windows.Forms.SplitContainer();
            this.QuickHelpSplitCont = new System.Windows.Forms.SplitContainer();
            this.NavigationPanel = new System.Windows.Forms.Panel();
            this.VerticalQHelpLabel = new System.Windows.Forms.Label();
            this.HelpPanel.SuspendLayout();
            this.QuickHelpTopPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SessionGrid)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.PanelSessionFooter.SuspendLayout();
            this.ExpandCollapseSplitCont.Panel1.SuspendLayout();
            this.ExpandCollapseSplitCont.Panel2.SuspendLayout();
            this.ExpandCollapseSplitCont.SuspendLayout();
            this.QuickHelpSplitCont.Panel1.SuspendLayout();
            this.QuickHelpSplitCont.Panel2.SuspendLayout();
            this.QuickHelpSplitCont.SuspendLayout();
            this.NavigationPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // HelpPanel
            // 
            this.HelpPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(216)))), ((int)(((byte)(232)))));
            this.HelpPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.HelpPanel.Controls.Add(this.label10);
            this.HelpPanel.Controls.Add(this.label11);
            this.HelpPanel.Controls.Add(this.label7);
            this.HelpPanel.Controls.Add(this.label9);
            this.HelpPanel.Controls.Add(this.label8);
            this.HelpPanel.Controls.Add(this.label6);
            this.HelpPanel.Controls.Add(this.label5);
            this.HelpPanel.Controls.Add(this.label4);
            this.HelpPanel.Controls.Add(this.label3);
            this.HelpPanel.Controls.Add(this.label2);
            this.HelpPanel.Controls.Add(this.ILabel11);
            this.HelpPanel.Controls.Add(this.ILabel1);
            resources.ApplyResources(this.HelpPanel, "HelpPanel");
            this.HelpPanel.Name = "HelpPanel";
            // 
            // label10
            // 
            resources.ApplyResources(this.label10, "label10");
            this.label10.Name = "label10";
            // 
            // label11
            // 
            resources.ApplyResources(this.label11, "label11");
            this.label11.ForeColor = System.Drawing.Color.Black;
            this.label11.Name = "label11";
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // 
            // label9
            // 
            resources.ApplyResources(this.label9, "label9");
            this.label9.ForeColor = System.Drawing.Color.Black;
            this.label9.Name = "label9";
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.Name = "label8";
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.ForeColor = System.Drawing.Color.Black;
            this.label6.Name = "label6";
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.ForeColor = System.Drawing.Color.Black;
            this.label4.Name = "label4";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.ForeColor = System.Drawing.Color.Black;
            this.label2.Name = "label2";
            // 
            // ILabel11
            // 
            resources.ApplyResources(this.ILabel11, "ILabel11");
            this.ILabel11.Name = "ILabel11";
            // 
            // ILabel1
            // 
            resources.ApplyResources(this.ILabel1, "ILabel1");
            this.ILabel1.ForeColor = System.Drawing.Color.Black;
            this.ILabel1.Name = "ILabel1";
            // 
            // QuickHelpTopPanel
            // 
            this.QuickHelpTopPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(129)))), ((int)(((byte)(189)))));
            resources.ApplyResources(this.QuickHelpTopPanel, "QuickHelpTopPanel");
            this.QuickHelpTopPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.QuickHelpTopPanel.Controls.Add(this.ExpandCollapseLabel);
            this.QuickHelpTopPanel.Controls.Add(this.labelQuickHelp);
            this.QuickHelpTopPanel.Name = "QuickHelpTopPanel";
            // 
            // ExpandCollapseLabel
            // 
            resources.ApplyResources(this.ExpandCollapseLabel, "ExpandCollapseLabel");
            this.ExpandCollapseLabel.BackColor = System.Drawing.Color.Transparent;
            this.ExpandCollapseLabel.Image = GaldaRio.ZalrodexConstants.GetResourceBitmap("RightSideNewNew");
            this.ExpandCollapseLabel.Name = "ExpandCollapseLabel";
            this.ExpandCollapseLabel.Tag = "SHOW";
            this.ExpandCollapseLabel.Click += new System.EventHandler(this.ExpandCollapseLabel_Click);
            this.ExpandCollapseLabel.MouseHover += new System.EventHandler(this.ExpandCollapseLabel_MouseHover);
            // 
            // labelQuickHelp
            // 
            resources.ApplyResources(this.labelQuickHelp, "labelQuickHelp");
            this.labelQuickHelp.ForeColor = System.Drawing.Color.White;
            this.labelQuickHelp.Name = "labelQuickHelp";
            // 
            // TerminalListView
            // 
            resources.ApplyResources(this.TerminalListView, "TerminalListView");
            this.TerminalListView.BackColor = System.Drawing.Color.White;
            this.TerminalListView.Name = "TerminalListView";
            this.TerminalListView.CellPaint += new System.Windows.Forms.TableLayoutCellPaintEventHandler(this.TerminalListView_CellPaint);
            // 
            // SessionGrid
            // 
            this.SessionGrid.AbsoluteResize = true;
            this.SessionGrid.AllowUserToAddRows = false;
            this.SessionGrid.AllowUserToDeleteRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.SessionGrid.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            resources.ApplyResources(this.SessionGrid, "SessionGrid");
            this.SessionGrid.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.SessionGrid.BackgroundColor = System.Drawing.Color.White;
            this.SessionGrid.BorderColor = System.Drawing.Color.Black;
            this.SessionGrid.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.SingleHorizontal;
            this.SessionGrid.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.Silver;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(207)))), ((int)(((byte)(221)))), ((int)(((byte)(240)))));
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.SessionGrid.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.SessionGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.SessionGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.SessionID,
            this.CustName,
            this.Terminal,
            this.TimeIn,
            this.TimeOut,
            this.Total,
            this.Amount,
            this.OtherProductPrice,
            this.TotalCalculatedAmount,
            this.Status,
            this.CustomerId,
            this.CustomerSessionId});
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(176)))), ((int)(((byte)(196)))), ((int)(((byte)(222)))));
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.SessionGrid.DefaultCellStyle = dataGridViewCellStyle3;
            this.SessionGrid.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.SessionGrid.EnableHeadersVisualStyles = false;
            this.SessionGrid.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(150)))), ((int)(((byte)(150)))), ((int)(((byte)(150)))));
            this.SessionGrid.MultiSelect = false;
            this.SessionGrid.Name = "SessionGrid";
            this.SessionGrid.ReadOnly = true;
            this.SessionGrid.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(240)))), ((int)(((byte)(194)))));
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(240)))), ((int)(((byte)(194)))));
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.SessionGrid.RowHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.SessionGrid.RowHeadersVisible = false;
            dataGridViewCellStyle5.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle5.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle5.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(52)))), ((int)(((byte)(70)))), ((int)(((byte)(244)))));
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.Color.White;
            this.SessionGrid.RowsDefaultCellStyle = dataGridViewCellStyle5;
            this.SessionGrid.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.SessionGrid.RowTemplate.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.SessionGrid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.SessionGrid.SortColumns = null;
            this.SessionGrid.StandardTab = true;
            this.SessionGrid.Sorted += new System.EventHandler(this.SessionGrid_Sorted);
            this.SessionGrid.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.SessionGrid_CellDoubleClick);
            this.SessionGrid.CurrentCellSelectionChange += new System.EventHandler(this.SessionGrid_CurrentCellSelectionChange);
            this.SessionGrid.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.SessionGrid_CellFormatting);
            this.SessionGrid.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.SessionGrid_CellPainting);
            this.SessionGrid.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.SessionGrid_CellClick);
            this.SessionGrid.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.SessionGrid_CellContentClick);
            this.SessionGrid.DataBindingComplete += new System.Windows.Forms.DataGridViewBindingCompleteEventHandler(this.SessionGrid_DataBindingComplete);
            // 
            // SessionID
            // 
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle6.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.SessionID.DefaultCellStyle = dataGridViewCellStyle6;
            this.SessionID.FillWeight = 5F;
            resources.ApplyResources(this.SessionID, "SessionID");
            this.SessionID.Name = "SessionID";
            this.SessionID.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // CustName
            // 
            this.CustName.ActiveLinkColor = System.Drawing.Color.White;
            dataGridViewCellStyle7.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle7.SelectionForeColor = System.Drawing.Color.White;
            this.CustName.DefaultCellStyle = dataGridViewCellStyle7;
            this.CustName.FillWeight = 56F;
            resources.ApplyResources(this.CustName, "CustName");
            this.CustName.LinkColor = System.Drawing.Color.Blue;
            this.CustName.Name = "CustName";
            this.CustName.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.CustName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.CustName.VisitedLinkColor = System.Drawing.Color.Blue;
            // 
            // Terminal
            // 
            this.Terminal.FillWeight = 60F;
            resources.ApplyResources(this.Terminal, "Terminal");
            this.Terminal.Name = "Terminal";
            // 
            // TimeIn
            // 
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle8.Format = "hh:mm tt";
            dataGridViewCellStyle8.NullValue = null;
            this.TimeIn.DefaultCellStyle = dataGridViewCellStyle8;
            this.TimeIn.FillWeight = 44F;
            resources.ApplyResources(this.TimeIn, "TimeIn");
            this.TimeIn.Name = "TimeIn";
            // 
            // TimeOut
            // 
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle9.Format = "hh:mm tt";
            this.TimeOut.DefaultCellStyle = dataGridViewCellStyle9;
            this.TimeOut.FillWeight = 44F;
            resources.ApplyResources(this.TimeOut, "TimeOut");
            this.TimeOut.Name = "TimeOut";
            // 
            // Total
            // 
            dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.Total.DefaultCellStyle = dataGridViewCellStyle10;
            this.Total.FillWeight = 49F;
            resources.ApplyResources(this.Total, "Total");
            this.Total.Name = "Total";
            // 
            // Amount
            // 
            dataGridViewCellStyle11.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle11.NullValue = "00";
            this.Amount.DefaultCellStyle = dataGridViewCellStyle11;
            this.Amount.FillWeight = 49F;
            resources.ApplyResources(this.Amount, "Amount");
            this.Amount.Name = "Amount";
            // 
            // OtherProductPrice
            // 
            dataGridViewCellStyle12.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle12.NullValue = "00";
            this.OtherProductPrice.DefaultCellStyle = dataGridViewCellStyle12;
            this.OtherProductPrice.FillWeight = 49F;
            resources.ApplyResources(this.OtherProductPrice, "OtherProductPrice");
            this.OtherProductPrice.Name = "OtherProductPrice";
            // 
            // TotalCalculatedAmount
            // 
            dataGridViewCellStyle13.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle13.Format = "N0";
            dataGridViewCellStyle13.NullValue = "00";
            this.TotalCalculatedAmount.DefaultCellStyle = dataGridViewCellStyle13;
            this.TotalCalculatedAmount.FillWeight = 49F;
            resources.ApplyResources(this.TotalCalculatedAmount, "TotalCalculatedAmount");
            this.TotalCalculatedAmount.Name = "TotalCalculatedAmount";
            // 
            // Status
            // 
            this.Status.FillWeight = 70F;
            resources.ApplyResources(this.Status, "Status");
            this.Status.Name = "Status";
            // 
            // CustomerId
            // 
            resources.ApplyResources(this.CustomerId, "CustomerId");
            this.CustomerId.Name = "CustomerId";
            // 
            // CustomerSessionId
            // 
            resources.ApplyResources(this.CustomerSessionId, "CustomerSessionId");
            this.CustomerSessionId.Name = "CustomerSessionId";
            // 
            // LabelTotalSessionsCount
            // 
            resources.ApplyResources(this.LabelTotalSessionsCount, "LabelTotalSessionsCount");
            this.LabelTotalSessionsCount.ForeColor = System.Drawing.Color.Black;
            this.LabelTotalSessionsCount.Name = "LabelTotalSessionsCount";
            // 
            // LabelTerminals
            // 
            resources.ApplyResources(this.LabelTerminals, "LabelTerminals");
            this.LabelTerminals.ForeColor = System.Drawing.Color.Black;
            this.LabelTerminals.Name = "LabelTerminals";
            // 
            // ConnectedTerminalsCount
            // 
            resources.ApplyResources(this.ConnectedTerminalsCount, "ConnectedTerminalsCount");
            this.ConnectedTerminalsCount.ForeColor = System.Drawing.Color.Black;
            this.ConnectedTerminalsCount.Name = "ConnectedTerminalsCount";
            // 
            // LabelIdle
            // 
            resources.ApplyResources(this.LabelIdle, "LabelIdle");
            this.LabelIdle.ForeColor = System.Drawing.Color.Black;
            this.LabelIdle.Name = "LabelIdle";
            // 
            // IdleCount
            // 
            resources.ApplyResources(this.IdleCount, "IdleCount");
            this.IdleCount.ForeColor = System.Drawing.Color.Black;
            this.IdleCount.Name = "IdleCount";
            // 
            // BusyCount
            // 
            resources.ApplyResources(this.BusyCount, "BusyCount");
            this.BusyCount.ForeColor = System.Drawing.Color.Black;
            this.BusyCount.Name = "BusyCount";
            // 
            // LabelBusy
            // 
            resources.ApplyResources(this.LabelBusy, "LabelBusy");
            this.LabelBusy.ForeColor = System.Drawing.Color.Black;
            this.LabelBusy.Name = "LabelBusy";
            // 
            // splitContainer1
            // 
            resources.ApplyResources(this.splitContainer1, "splitContainer1");
            this.splitContainer1.BackColor = System.Drawing.Color.White;
            this.splitContainer1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.BackColor = System.Drawing.Color.Silver;
            this.splitContainer1.Panel1.Controls.Add(this.DriveSpaceMessageLabel);
            this.splitContainer1.Panel1.Controls.Add(this.ccmLine2);
            this.splitContainer1.Panel1.Controls.Add(this.ccmLine1);
            this.splitContainer1.Panel1.Controls.Add(this.LabelIdleTerminalList);
            this.splitContainer1.Panel1.Controls.Add(this.LabelIdle);
            this.splitContainer1.Panel1.Controls.Add(this.IdleCount);
            this.splitContainer1.Panel1.Controls.Add(this.LabelBusy);
            this.splitContainer1.Panel1.Controls.Add(this.BusyCount);
            this.splitContainer1.Panel1.Controls.Add(this.LabelTerminals);
            this.splitContainer1.Panel1.Controls.Add(this.ConnectedTerminalsCount);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.TerminalListView);
            // 
            // DriveSpaceMessageLabel
            // 
            resources.ApplyResources(this.DriveSpaceMessageLabel, "DriveSpaceMessageLabel");
            this.DriveSpaceMessageLabel.BackColor = System.Drawing.Color.Red;
            this.DriveSpaceMessageLabel.Name = "DriveSpaceMessageLabel";
            // 
            // ccmLine2
            // 
            this.ccmLine2.LineColor = System.Drawing.Color.Black;
            this.ccmLine2.LineWidth = 1;
            resources.ApplyResources(this.ccmLine2, "ccmLine2");
            this.ccmLine2.Name = "ccmLine2";
            this.ccmLine2.Vertical = true;
            // 
            // ccmLine1
            // 
            this.ccmLine1.LineColor = System.Drawing.Color.Black;
            this.ccmLine1.LineWidth = 1;
            resources.ApplyResources(this.ccmLine1, "ccmLine1");
            this.ccmLine1.Name = "ccmLine1";
            this.ccmLine1.Vertical = true;
            // 
            // LabelIdleTerminalList
            // 
            this.LabelIdleTerminalList.BackColor = System.Drawing.Color.Silver;
            resources.ApplyResources(this.LabelIdleTerminalList, "LabelIdleTerminalList");
            this.LabelIdleTerminalList.Name = "LabelIdleTerminalList";
            // 
            // PanelSessionFooter
            // 
            resources.ApplyResources(this.PanelSessionFooter, "PanelSessionFooter");
            this.PanelSessionFooter.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.PanelSessionFooter.Controls.Add(this.label1);
            this.PanelSessionFooter.Controls.Add(this.LabelTotal);
            this.PanelSessionFooter.Controls.Add(this.LabelTotalAmount);
            this.PanelSessionFooter.Controls.Add(this.LabelTotalSessionsCount);
            this.PanelSessionFooter.Name = "PanelSessionFooter";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // LabelTotal
            // 
            resources.ApplyResources(this.LabelTotal, "LabelTotal");
            this.LabelTotal.ForeColor = System.Drawing.Color.Black;
            this.LabelTotal.Name = "LabelTotal";
            // 
            // LabelTotalAmount
            // 
            resources.ApplyResources(this.LabelTotalAmount, "LabelTotalAmount");
            this.LabelTotalAmount.ForeColor = System.Drawing.Color.Black;
            this.LabelTotalAmount.Name = "LabelTotalAmount";
            // 
            // ExpandCollapseSplitCont
            // 
            resources.ApplyResources(this.ExpandCollapseSplitCont, "ExpandCollapseSplitCont");
            this.ExpandCollapseSplitCont.Name = "ExpandCollapseSplitCont";
            // 
            // ExpandCollapseSplitCont.Panel1
            // 
            this.ExpandCollapseSplitCont.Panel1.Controls.Add(this.SessionGrid);
            this.ExpandCollapseSplitCont.Panel1.Controls.Add(this.PanelSessionFooter);
            this.ExpandCollapseSplitCont.Panel1.Controls.Add(this.splitContainer1);
            // 
            // ExpandCollapseSplitCont.Panel2
            // 
            this.ExpandCollapseSplitCont.Panel2.Controls.Add(this.QuickHelpSplitCont);
            // 
            // QuickHelpSplitCont
            // 
            resources.ApplyResources(this.QuickHelpSplitCont, "QuickHelpSplitCont");
            this.QuickHelpSplitCont.Name = "QuickHelpSplitCont";
            // 
            // QuickHelpSplitCont.Panel1
            // 
            this.QuickHelpSplitCont.Panel1.Controls.Add(this.QuickHelpTopPanel);
            // 
            // QuickHelpSplitCont.Panel2
            // 
            this.QuickHelpSplitCont.Panel2.Controls.Add(this.HelpPanel);
            this.QuickHelpSplitCont.Panel2.Controls.Add(this.NavigationPanel);
            // 
            // NavigationPanel
            // 
            this.NavigationPanel.BackColor = System.Drawing.Color.Silver;
            this.NavigationPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.NavigationPanel.Controls.Add(this.VerticalQHelpLabel);
            resources.ApplyResources(this.NavigationPanel, "NavigationPanel");
            this.NavigationPanel.Name = "NavigationPanel";
            this.NavigationPanel.MouseLeave += new System.EventHandler(this.NavigationPanel_MouseLeave);
            this.NavigationPanel.Click += new System.EventHandler(this.ExpandCollapseLabel_Click);
            this.NavigationPanel.MouseHover += new System.EventHandler(this.NavigationPanel_MouseHover);
            // 
            // VerticalQHelpLabel
            // 
            resources.ApplyResources(this.VerticalQHelpLabel, "VerticalQHelpLabel");
            this.VerticalQHelpLabel.ForeColor = System.Drawing.Color.Black;
            this.VerticalQHelpLabel.Name = "VerticalQHelpLabel";
            this.VerticalQHelpLabel.Click += new System.EventHandler(this.ExpandCollapseLabel_Click);
            this.VerticalQHelpLabel.MouseHover += new System.EventHandler(this.VerticalQHelpLabel_MouseHover);
            // 
            // SessionScreen_Mini
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.ExpandCollapseSplitCont);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "SessionScreen_Mini";
            this.Load += new System.EventHandler(this.ViewTerminals_Load);
            this.Shown += new System.EventHandler(this.SessionScreen_Mini_Shown);
            this.HelpPanel.ResumeLayout(false);
            this.HelpPanel.PerformLayout();
            this.QuickHelpTopPanel.ResumeLayout(false);
            this.QuickHelpTopPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SessionGrid)).EndInit();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.PerformLayout();
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.PanelSessionFooter.ResumeLayout(false);
            this.PanelSessionFooter.PerformLayout();
            this.ExpandCollapseSplitCont.Panel1.ResumeLayout(false);
            this.ExpandCollapseSplitCont.Panel2.ResumeLayout(false);
            this.ExpandCollapseSplitCont.ResumeLayout(false);
            this.QuickHelpSplitCont.Panel1.ResumeLayout(false);
            this.QuickHelpSplitCont.Panel2.ResumeLayout(false);
            this.QuickHelpSplitCont.ResumeLayout(false);
            this.NavigationPanel.ResumeLayout(false);
            this.NavigationPanel.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel HelpPanel;
        private System.Windows.Forms.Panel QuickHelpTopPanel;
        private System.Windows.Forms.Label labelQuickHelp;
        private CCMUI.Controls.CMSDataGridView SessionGrid;
        private System.Windows.Forms.Label LabelTerminals;
        private System.Windows.Forms.Label ConnectedTerminalsCount;
        private System.Windows.Forms.Label LabelIdle;
        private System.Windows.Forms.Label IdleCount;
        private System.Windows.Forms.Label BusyCount;
        private System.Windows.Forms.Label LabelBusy;
        private System.Windows.Forms.Label LabelTotalSessionsCount;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.Label LabelIdleTerminalList;
        private System.Windows.Forms.TableLayoutPanel TerminalListView;
        private CCMUI.Controls.CCMLine ccmLine2;
        private CCMUI.Controls.CCMLine ccmLine1;
        private System.Windows.Forms.Panel PanelSessionFooter;
        private System.Windows.Forms.Label LabelTotal;
        private System.Windows.Forms.Label LabelTotalAmount;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.SplitContainer ExpandCollapseSplitCont;
        private System.Windows.Forms.SplitContainer QuickHelpSplitCont;
        private System.Windows.Forms.Label ExpandCollapseLabel;
        private System.Windows.Forms.Panel NavigationPanel;
        private System.Windows.Forms.Label VerticalQHelpLabel;
        private System.Windows.Forms.Label ILabel11;
        private System.Windows.Forms.Label ILabel1;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.DataGridViewTextBoxColumn SessionID;
        private System.Windows.Forms.DataGridViewLinkColumn CustName;
        private System.Windows.Forms.DataGridViewTextBoxColumn Terminal;
        private System.Windows.Forms.DataGridViewTextBoxColumn TimeIn;
        private System.Windows.Forms.DataGridViewTextBoxColumn TimeOut;
        private System.Windows.Forms.DataGridViewTextBoxColumn Total;
        private System.Windows.Forms.DataGridViewTextBoxColumn Amount;
        private System.Windows.Forms.DataGridViewTextBoxColumn OtherProductPrice;
        private System.Windows.Forms.DataGridViewTextBoxColumn TotalCalculatedAmount;
        private System.Windows.Forms.DataGridViewTextBoxColumn Status;
        private System.Windows.Forms.DataGridViewTextBoxColumn CustomerId;
        private System.Windows.Forms.DataGridViewTextBoxColumn CustomerSessionId;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label DriveSpaceMessageLabel;
    }
}

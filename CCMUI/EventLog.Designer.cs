namespace CCMUI
{
    partial class EventLog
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

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EventLog));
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle14 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle15 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle16 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle17 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle18 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle19 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle20 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle21 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle22 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle23 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle24 = new System.Windows.Forms.DataGridViewCellStyle();
            this.eventLogLabel = new System.Windows.Forms.TabPage();
            this.eventLogGrid = new CCMUI.Controls.CMSDataGridView();
            this.TerminalName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DateTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Message = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.autoEventLogLabel = new System.Windows.Forms.TabPage();
            this.autoEventLogGrid = new CCMUI.Controls.CMSDataGridView();
            this.CustomerId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CustomerName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CustomerType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TerminalName1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TimeIn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TimeOut = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Duration = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Amount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ViewDetails = new System.Windows.Forms.DataGridViewLinkColumn();
            this.CustomerSessionID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.terminalInfoLabel = new System.Windows.Forms.TabPage();
            this.terminalInfoGrid = new CCMUI.Controls.CMSDataGridView();
            this.Terminal_TerminalName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.UserName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.UserType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.InternetUsageRs = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ProductServiceRs = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TotalAmountRs = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TimeRemaining = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Terminal_TimeIn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Terminal_Duration = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Download = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.alertLabel = new System.Windows.Forms.TabPage();
            this.DriveSpaceMessageLabel = new System.Windows.Forms.Label();
            this.DuplicateTerminalLabel = new System.Windows.Forms.Label();
            this.tabControlEventLog = new System.Windows.Forms.TabControl();
            this.eventLogLabel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.eventLogGrid)).BeginInit();
            this.autoEventLogLabel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.autoEventLogGrid)).BeginInit();
            this.terminalInfoLabel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.terminalInfoGrid)).BeginInit();
            this.alertLabel.SuspendLayout();
            this.tabControlEventLog.SuspendLayout();
            this.SuspendLayout();
            // 
            // eventLogLabel
            // 
            this.eventLogLabel.AccessibleDescription = null;
            this.eventLogLabel.AccessibleName = null;
            resources.ApplyResources(this.eventLogLabel, "eventLogLabel");
            this.eventLogLabel.BackColor = System.Drawing.Color.Transparent;
            this.eventLogLabel.BackgroundImage = null;
            this.eventLogLabel.Controls.Add(this.eventLogGrid);
            this.eventLogLabel.Font = null;
            this.eventLogLabel.Name = "eventLogLabel";
            this.eventLogLabel.UseVisualStyleBackColor = true;
            // 
            // eventLogGrid
            // 
            this.eventLogGrid.AbsoluteResize = true;
            this.eventLogGrid.AccessibleDescription = null;
            this.eventLogGrid.AccessibleName = null;
            this.eventLogGrid.AllowUserToAddRows = false;
            this.eventLogGrid.AllowUserToDeleteRows = false;
            resources.ApplyResources(this.eventLogGrid, "eventLogGrid");
            this.eventLogGrid.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.eventLogGrid.BackgroundColor = System.Drawing.Color.White;
            this.eventLogGrid.BackgroundImage = null;
            this.eventLogGrid.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(136)))), ((int)(((byte)(176)))), ((int)(((byte)(228)))));
            this.eventLogGrid.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.SingleHorizontal;
            this.eventLogGrid.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(207)))), ((int)(((byte)(221)))), ((int)(((byte)(240)))));
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(207)))), ((int)(((byte)(221)))), ((int)(((byte)(240)))));
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.eventLogGrid.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.eventLogGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.eventLogGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.TerminalName,
            this.DateTime,
            this.Message});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.eventLogGrid.DefaultCellStyle = dataGridViewCellStyle2;
            this.eventLogGrid.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.eventLogGrid.Font = null;
            this.eventLogGrid.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(136)))), ((int)(((byte)(176)))), ((int)(((byte)(228)))));
            this.eventLogGrid.MultiSelect = false;
            this.eventLogGrid.Name = "eventLogGrid";
            this.eventLogGrid.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(240)))), ((int)(((byte)(194)))));
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(240)))), ((int)(((byte)(194)))));
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.eventLogGrid.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.eventLogGrid.RowHeadersVisible = false;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(240)))), ((int)(((byte)(194)))));
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.Color.Black;
            this.eventLogGrid.RowsDefaultCellStyle = dataGridViewCellStyle4;
            this.eventLogGrid.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.eventLogGrid.RowTemplate.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.eventLogGrid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.eventLogGrid.SortColumns = null;
            // 
            // TerminalName
            // 
            this.TerminalName.FillWeight = 87.94416F;
            resources.ApplyResources(this.TerminalName, "TerminalName");
            this.TerminalName.Name = "TerminalName";
            this.TerminalName.ReadOnly = true;
            this.TerminalName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // DateTime
            // 
            this.DateTime.FillWeight = 90.91312F;
            resources.ApplyResources(this.DateTime, "DateTime");
            this.DateTime.Name = "DateTime";
            this.DateTime.ReadOnly = true;
            this.DateTime.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Message
            // 
            this.Message.FillWeight = 171.1427F;
            resources.ApplyResources(this.Message, "Message");
            this.Message.Name = "Message";
            this.Message.ReadOnly = true;
            this.Message.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // autoEventLogLabel
            // 
            this.autoEventLogLabel.AccessibleDescription = null;
            this.autoEventLogLabel.AccessibleName = null;
            resources.ApplyResources(this.autoEventLogLabel, "autoEventLogLabel");
            this.autoEventLogLabel.BackgroundImage = null;
            this.autoEventLogLabel.Controls.Add(this.autoEventLogGrid);
            this.autoEventLogLabel.Font = null;
            this.autoEventLogLabel.Name = "autoEventLogLabel";
            this.autoEventLogLabel.UseVisualStyleBackColor = true;
            // 
            // autoEventLogGrid
            // 
            this.autoEventLogGrid.AbsoluteResize = true;
            this.autoEventLogGrid.AccessibleDescription = null;
            this.autoEventLogGrid.AccessibleName = null;
            this.autoEventLogGrid.AllowUserToAddRows = false;
            this.autoEventLogGrid.AllowUserToDeleteRows = false;
            resources.ApplyResources(this.autoEventLogGrid, "autoEventLogGrid");
            this.autoEventLogGrid.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.autoEventLogGrid.BackgroundColor = System.Drawing.Color.White;
            this.autoEventLogGrid.BackgroundImage = null;
            this.autoEventLogGrid.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(136)))), ((int)(((byte)(176)))), ((int)(((byte)(228)))));
            this.autoEventLogGrid.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.SingleHorizontal;
            this.autoEventLogGrid.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(207)))), ((int)(((byte)(221)))), ((int)(((byte)(240)))));
            dataGridViewCellStyle5.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle5.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(207)))), ((int)(((byte)(221)))), ((int)(((byte)(240)))));
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle5.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.autoEventLogGrid.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle5;
            this.autoEventLogGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.autoEventLogGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.CustomerId,
            this.CustomerName,
            this.CustomerType,
            this.TerminalName1,
            this.TimeIn,
            this.TimeOut,
            this.Duration,
            this.Amount,
            this.ViewDetails,
            this.CustomerSessionID});
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle6.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle6.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle6.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle6.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle6.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle6.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.autoEventLogGrid.DefaultCellStyle = dataGridViewCellStyle6;
            this.autoEventLogGrid.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.autoEventLogGrid.Font = null;
            this.autoEventLogGrid.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(136)))), ((int)(((byte)(176)))), ((int)(((byte)(228)))));
            this.autoEventLogGrid.MultiSelect = false;
            this.autoEventLogGrid.Name = "autoEventLogGrid";
            this.autoEventLogGrid.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle7.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(240)))), ((int)(((byte)(194)))));
            dataGridViewCellStyle7.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle7.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle7.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(240)))), ((int)(((byte)(194)))));
            dataGridViewCellStyle7.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle7.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.autoEventLogGrid.RowHeadersDefaultCellStyle = dataGridViewCellStyle7;
            this.autoEventLogGrid.RowHeadersVisible = false;
            dataGridViewCellStyle8.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle8.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle8.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(240)))), ((int)(((byte)(194)))));
            dataGridViewCellStyle8.SelectionForeColor = System.Drawing.Color.Black;
            this.autoEventLogGrid.RowsDefaultCellStyle = dataGridViewCellStyle8;
            this.autoEventLogGrid.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.autoEventLogGrid.RowTemplate.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.autoEventLogGrid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.autoEventLogGrid.SortColumns = null;
            this.autoEventLogGrid.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.autoEventLogGrid_CellContentClick);
            // 
            // CustomerId
            // 
            this.CustomerId.FillWeight = 10F;
            resources.ApplyResources(this.CustomerId, "CustomerId");
            this.CustomerId.Name = "CustomerId";
            this.CustomerId.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // CustomerName
            // 
            this.CustomerName.FillWeight = 54F;
            resources.ApplyResources(this.CustomerName, "CustomerName");
            this.CustomerName.Name = "CustomerName";
            // 
            // CustomerType
            // 
            this.CustomerType.FillWeight = 52F;
            resources.ApplyResources(this.CustomerType, "CustomerType");
            this.CustomerType.Name = "CustomerType";
            // 
            // TerminalName1
            // 
            this.TerminalName1.FillWeight = 66F;
            resources.ApplyResources(this.TerminalName1, "TerminalName1");
            this.TerminalName1.Name = "TerminalName1";
            this.TerminalName1.ReadOnly = true;
            // 
            // TimeIn
            // 
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle9.Format = "hh:mm tt";
            dataGridViewCellStyle9.NullValue = null;
            this.TimeIn.DefaultCellStyle = dataGridViewCellStyle9;
            this.TimeIn.FillWeight = 44F;
            resources.ApplyResources(this.TimeIn, "TimeIn");
            this.TimeIn.Name = "TimeIn";
            // 
            // TimeOut
            // 
            dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle10.Format = "hh:mm tt";
            this.TimeOut.DefaultCellStyle = dataGridViewCellStyle10;
            this.TimeOut.FillWeight = 44F;
            resources.ApplyResources(this.TimeOut, "TimeOut");
            this.TimeOut.Name = "TimeOut";
            // 
            // Duration
            // 
            dataGridViewCellStyle11.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.Duration.DefaultCellStyle = dataGridViewCellStyle11;
            this.Duration.FillWeight = 54F;
            resources.ApplyResources(this.Duration, "Duration");
            this.Duration.Name = "Duration";
            // 
            // Amount
            // 
            dataGridViewCellStyle12.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle12.Format = "N2";
            dataGridViewCellStyle12.NullValue = "0.00";
            this.Amount.DefaultCellStyle = dataGridViewCellStyle12;
            this.Amount.FillWeight = 62F;
            resources.ApplyResources(this.Amount, "Amount");
            this.Amount.Name = "Amount";
            // 
            // ViewDetails
            // 
            this.ViewDetails.ActiveLinkColor = System.Drawing.Color.Blue;
            dataGridViewCellStyle13.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle13.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle13.ForeColor = System.Drawing.Color.Blue;
            dataGridViewCellStyle13.SelectionForeColor = System.Drawing.Color.Blue;
            this.ViewDetails.DefaultCellStyle = dataGridViewCellStyle13;
            this.ViewDetails.FillWeight = 64F;
            resources.ApplyResources(this.ViewDetails, "ViewDetails");
            this.ViewDetails.Name = "ViewDetails";
            this.ViewDetails.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.ViewDetails.VisitedLinkColor = System.Drawing.Color.Blue;
            // 
            // CustomerSessionID
            // 
            this.CustomerSessionID.HeaderText = GaldaRio.ZalrodexConstants.GetResourceString("String3");
            resources.ApplyResources(this.CustomerSessionID, "CustomerSessionID");
            this.CustomerSessionID.Name = "CustomerSessionId";
            // 
            // terminalInfoLabel
            // 
            this.terminalInfoLabel.AccessibleDescription = null;
            this.terminalInfoLabel.AccessibleName = null;
            resources.ApplyResources(this.terminalInfoLabel, "terminalInfoLabel");
            this.terminalInfoLabel.BackgroundImage = null;
            this.terminalInfoLabel.Controls.Add(this.terminalInfoGrid);
            this.terminalInfoLabel.Font = null;
            this.terminalInfoLabel.Name = "terminalInfoLabel";
            this.terminalInfoLabel.UseVisualStyleBackColor = true;
            // 
            // terminalInfoGrid
            // 
            this.terminalInfoGrid.AbsoluteResize = true;
            this.terminalInfoGrid.AccessibleDescription = null;
            this.terminalInfoGrid.AccessibleName = null;
            this.terminalInfoGrid.AllowUserToAddRows = false;
            this.terminalInfoGrid.AllowUserToDeleteRows = false;
            resources.ApplyResources(this.terminalInfoGrid, "terminalInfoGrid");
            this.terminalInfoGrid.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.terminalInfoGrid.BackgroundColor = System.Drawing.Color.White;
            this.terminalInfoGrid.BackgroundImage = null;
            this.terminalInfoGrid.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(136)))), ((int)(((byte)(176)))), ((int)(((byte)(228)))));
            this.terminalInfoGrid.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.SingleHorizontal;
            this.terminalInfoGrid.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle14.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle14.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(207)))), ((int)(((byte)(221)))), ((int)(((byte)(240)))));
            dataGridViewCellStyle14.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle14.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle14.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(207)))), ((int)(((byte)(221)))), ((int)(((byte)(240)))));
            dataGridViewCellStyle14.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle14.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.terminalInfoGrid.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle14;
            this.terminalInfoGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.terminalInfoGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Terminal_TerminalName,
            this.UserName,
            this.UserType,
            this.InternetUsageRs,
            this.ProductServiceRs,
            this.TotalAmountRs,
            this.TimeRemaining,
            this.Terminal_TimeIn,
            this.Terminal_Duration,
            this.Download});
            dataGridViewCellStyle15.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle15.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle15.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle15.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle15.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle15.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle15.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.terminalInfoGrid.DefaultCellStyle = dataGridViewCellStyle15;
            this.terminalInfoGrid.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.terminalInfoGrid.Font = null;
            this.terminalInfoGrid.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(136)))), ((int)(((byte)(176)))), ((int)(((byte)(228)))));
            this.terminalInfoGrid.MultiSelect = false;
            this.terminalInfoGrid.Name = "terminalInfoGrid";
            this.terminalInfoGrid.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle16.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle16.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(240)))), ((int)(((byte)(194)))));
            dataGridViewCellStyle16.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle16.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle16.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(240)))), ((int)(((byte)(194)))));
            dataGridViewCellStyle16.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle16.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.terminalInfoGrid.RowHeadersDefaultCellStyle = dataGridViewCellStyle16;
            this.terminalInfoGrid.RowHeadersVisible = false;
            dataGridViewCellStyle17.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle17.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle17.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(240)))), ((int)(((byte)(194)))));
            dataGridViewCellStyle17.SelectionForeColor = System.Drawing.Color.Black;
            this.terminalInfoGrid.RowsDefaultCellStyle = dataGridViewCellStyle17;
            this.terminalInfoGrid.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.terminalInfoGrid.RowTemplate.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.terminalInfoGrid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.terminalInfoGrid.SortColumns = null;
            this.terminalInfoGrid.Sorted += new System.EventHandler(this.terminalInfoGrid_Sorted);
            // 
            // Terminal_TerminalName
            // 
            this.Terminal_TerminalName.FillWeight = 66F;
            resources.ApplyResources(this.Terminal_TerminalName, "Terminal_TerminalName");
            this.Terminal_TerminalName.Name = "Terminal_TerminalName";
            this.Terminal_TerminalName.ReadOnly = true;
            // 
            // UserName
            // 
            this.UserName.FillWeight = 79F;
            resources.ApplyResources(this.UserName, "UserName");
            this.UserName.Name = "UserName";
            // 
            // UserType
            // 
            this.UserType.FillWeight = 80F;
            resources.ApplyResources(this.UserType, "UserType");
            this.UserType.Name = "UserType";
            // 
            // InternetUsageRs
            // 
            dataGridViewCellStyle18.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.InternetUsageRs.DefaultCellStyle = dataGridViewCellStyle18;
            resources.ApplyResources(this.InternetUsageRs, "InternetUsageRs");
            this.InternetUsageRs.Name = "InternetUsageRs";
            // 
            // ProductServiceRs
            // 
            dataGridViewCellStyle19.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.ProductServiceRs.DefaultCellStyle = dataGridViewCellStyle19;
            resources.ApplyResources(this.ProductServiceRs, "ProductServiceRs");
            this.ProductServiceRs.Name = "ProductServiceRs";
            // 
            // TotalAmountRs
            // 
            dataGridViewCellStyle20.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle20.Format = "N2";
            dataGridViewCellStyle20.NullValue = "0.00";
            this.TotalAmountRs.DefaultCellStyle = dataGridViewCellStyle20;
            this.TotalAmountRs.FillWeight = 80F;
            resources.ApplyResources(this.TotalAmountRs, "TotalAmountRs");
            this.TotalAmountRs.Name = "TotalAmountRs";
            // 
            // TimeRemaining
            // 
            dataGridViewCellStyle21.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.TimeRemaining.DefaultCellStyle = dataGridViewCellStyle21;
            resources.ApplyResources(this.TimeRemaining, "TimeRemaining");
            this.TimeRemaining.Name = "TimeRemaining";
            // 
            // Terminal_TimeIn
            // 
            dataGridViewCellStyle22.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle22.Format = "hh:mm tt";
            dataGridViewCellStyle22.NullValue = null;
            this.Terminal_TimeIn.DefaultCellStyle = dataGridViewCellStyle22;
            this.Terminal_TimeIn.FillWeight = 44F;
            resources.ApplyResources(this.Terminal_TimeIn, "Terminal_TimeIn");
            this.Terminal_TimeIn.Name = "Terminal_TimeIn";
            // 
            // Terminal_Duration
            // 
            dataGridViewCellStyle23.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.Terminal_Duration.DefaultCellStyle = dataGridViewCellStyle23;
            this.Terminal_Duration.FillWeight = 70F;
            resources.ApplyResources(this.Terminal_Duration, "Terminal_Duration");
            this.Terminal_Duration.Name = "Terminal_Duration";
            // 
            // Download
            // 
            dataGridViewCellStyle24.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle24.Format = "N4";
            this.Download.DefaultCellStyle = dataGridViewCellStyle24;
            this.Download.FillWeight = 50F;
            resources.ApplyResources(this.Download, "Download");
            this.Download.Name = "Download";
            // 
            // alertLabel
            // 
            this.alertLabel.AccessibleDescription = null;
            this.alertLabel.AccessibleName = null;
            resources.ApplyResources(this.alertLabel, "alertLabel");
            this.alertLabel.BackgroundImage = null;
            this.alertLabel.Controls.Add(this.DriveSpaceMessageLabel);
            this.alertLabel.Controls.Add(this.DuplicateTerminalLabel);
            this.alertLabel.Font = null;
            this.alertLabel.Name = "alertLabel";
            this.alertLabel.UseVisualStyleBackColor = true;
            // 
            // DriveSpaceMessageLabel
            // 
            this.DriveSpaceMessageLabel.AccessibleDescription = null;
            this.DriveSpaceMessageLabel.AccessibleName = null;
            resources.ApplyResources(this.DriveSpaceMessageLabel, "DriveSpaceMessageLabel");
            this.DriveSpaceMessageLabel.BackColor = System.Drawing.Color.Transparent;
            this.DriveSpaceMessageLabel.Name = "DriveSpaceMessageLabel";
            // 
            // DuplicateTerminalLabel
            // 
            this.DuplicateTerminalLabel.AccessibleDescription = null;
            this.DuplicateTerminalLabel.AccessibleName = null;
            resources.ApplyResources(this.DuplicateTerminalLabel, "DuplicateTerminalLabel");
            this.DuplicateTerminalLabel.BackColor = System.Drawing.Color.Transparent;
            this.DuplicateTerminalLabel.Name = "DuplicateTerminalLabel";
            // 
            // tabControlEventLog
            // 
            this.tabControlEventLog.AccessibleDescription = null;
            this.tabControlEventLog.AccessibleName = null;
            resources.ApplyResources(this.tabControlEventLog, "tabControlEventLog");
            this.tabControlEventLog.BackgroundImage = null;
            this.tabControlEventLog.Controls.Add(this.alertLabel);
            this.tabControlEventLog.Controls.Add(this.terminalInfoLabel);
            this.tabControlEventLog.Controls.Add(this.autoEventLogLabel);
            this.tabControlEventLog.Controls.Add(this.eventLogLabel);
            this.tabControlEventLog.Font = null;
            this.tabControlEventLog.Name = "tabControlEventLog";
            this.tabControlEventLog.SelectedIndex = 0;
            this.tabControlEventLog.SelectedIndexChanged += new System.EventHandler(this.tabControlEventLog_SelectedIndexChanged);
            // 
            // EventLog
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.BackgroundImage = null;
            this.Controls.Add(this.tabControlEventLog);
            this.Font = null;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = null;
            this.Name = "EventLog";
            this.Load += new System.EventHandler(this.EventLog_Load);
            this.eventLogLabel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.eventLogGrid)).EndInit();
            this.autoEventLogLabel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.autoEventLogGrid)).EndInit();
            this.terminalInfoLabel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.terminalInfoGrid)).EndInit();
            this.alertLabel.ResumeLayout(false);
            this.tabControlEventLog.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TabPage eventLogLabel;
        private CCMUI.Controls.CMSDataGridView eventLogGrid;
        private System.Windows.Forms.DataGridViewTextBoxColumn TerminalName;
        private System.Windows.Forms.DataGridViewTextBoxColumn DateTime;
        private System.Windows.Forms.DataGridViewTextBoxColumn Message;
        private System.Windows.Forms.TabPage autoEventLogLabel;
        private CCMUI.Controls.CMSDataGridView autoEventLogGrid;
        private System.Windows.Forms.TabPage terminalInfoLabel;
        private CCMUI.Controls.CMSDataGridView terminalInfoGrid;
        private System.Windows.Forms.TabPage alertLabel;
        private System.Windows.Forms.Label DriveSpaceMessageLabel;
        private System.Windows.Forms.Label DuplicateTerminalLabel;
        private System.Windows.Forms.TabControl tabControlEventLog;
        private System.Windows.Forms.DataGridViewTextBoxColumn CustomerId;
        private System.Windows.Forms.DataGridViewTextBoxColumn CustomerName;
        private System.Windows.Forms.DataGridViewTextBoxColumn CustomerType;
        private System.Windows.Forms.DataGridViewTextBoxColumn TerminalName1;
        private System.Windows.Forms.DataGridViewTextBoxColumn TimeIn;
        private System.Windows.Forms.DataGridViewTextBoxColumn TimeOut;
        private System.Windows.Forms.DataGridViewTextBoxColumn Duration;
        private System.Windows.Forms.DataGridViewTextBoxColumn Amount;
        private System.Windows.Forms.DataGridViewLinkColumn ViewDetails;
        private System.Windows.Forms.DataGridViewTextBoxColumn CustomerSessionID;
        private System.Windows.Forms.DataGridViewTextBoxColumn Terminal_TerminalName;
        private System.Windows.Forms.DataGridViewTextBoxColumn UserName;
        private System.Windows.Forms.DataGridViewTextBoxColumn UserType;
        private System.Windows.Forms.DataGridViewTextBoxColumn InternetUsageRs;
        private System.Windows.Forms.DataGridViewTextBoxColumn ProductServiceRs;
        private System.Windows.Forms.DataGridViewTextBoxColumn TotalAmountRs;
        private System.Windows.Forms.DataGridViewTextBoxColumn TimeRemaining;
        private System.Windows.Forms.DataGridViewTextBoxColumn Terminal_TimeIn;
        private System.Windows.Forms.DataGridViewTextBoxColumn Terminal_Duration;
        private System.Windows.Forms.DataGridViewTextBoxColumn Download;
    }
}

namespace CCMUI
{
    partial class ViewCustomers
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.PictureBox WaitPictureBox;
        private System.Windows.Forms.Button ViewPackageDetailsButton;
        private System.Windows.Forms.Button BuyPackageButton;
        private System.Windows.Forms.Panel HelpInnerPanel;
        private System.Windows.Forms.Label QHelpLabel;
        private System.Windows.Forms.Label QH_ImportCustomerTitle;
        private System.Windows.Forms.Label QH_CreateMembersTitle;
        private System.Windows.Forms.Label QH_ImportCustomerText;
        private System.Windows.Forms.Label QH_CreateMembersText;
        private System.Windows.Forms.Label QH_AddNewCustomerTitle;
        private System.Windows.Forms.Label QH_AddNewCustomerText;
        private System.Windows.Forms.Label QH_FindCustomerTitle;
        private System.Windows.Forms.Label QH_FindCustomerText;
        private System.Windows.Forms.Panel HelpPanel;
        private System.Windows.Forms.Label FT_FindCustomerText;
        private System.Windows.Forms.Label FT_RegisteredCustomerListText;
        private CCMUI.Controls.CCMButton SearchOnlineDataBaseButton;
        private CCMUI.Controls.CCMButton DeleteButton;
        private CCMUI.Controls.CCMButton ViewFullDetailsButton;
        private CCMUI.Controls.CCMButton EditButton;
        private CCMUI.Controls.CCMButton FindButton;
        private System.Windows.Forms.Label MobileLabel;
        public System.Windows.Forms.TextBox MobileTextBox;
        private System.Windows.Forms.Label LoginIDLabel;
        public System.Windows.Forms.TextBox LoginIDTextBox;
        private System.Windows.Forms.Label NameLabel;
        public System.Windows.Forms.TextBox NameTextBox;
        private CCMUI.Controls.CMSDataGridView CustomerGrid;
        private System.Windows.Forms.Panel panelDetails;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label labelRegCustomerCount;
        private System.Windows.Forms.Label labelRegMemberCount;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label labelRegTotalCustomer;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.ContextMenuStrip RightClickMenu;
        private System.Windows.Forms.ToolStripMenuItem EditCustomerMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ViewCustomerDetailsMenuItem;
        private System.Windows.Forms.ToolStripMenuItem DeleteCustomerMenuItem;
        private System.Windows.Forms.ToolStripMenuItem convertToMemberMenuItem;
        private System.Windows.Forms.ToolStripMenuItem viewMembershipDetailsMenuItem;
        private System.Windows.Forms.Panel panelFindCustomer;
        private System.Windows.Forms.Panel panelRegisteredCustList;
        private CCMUI.Controls.ExpandCollapseSplitContUC expandCollapseSplitContUCOuter;
        private CCMUI.Controls.ExpandCollapseSplitContUC expandCollapseSplitContUCInner;
        private System.Windows.Forms.Panel panel1;
        public System.Windows.Forms.Label ViewCustomerLabel;
        private System.Windows.Forms.ToolStripMenuItem assignTerminalMenuItem;
        private System.Windows.Forms.ToolStripComboBox toolStripComboBox1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label lableUserCount;
        private System.Windows.Forms.Label lableUser;
        private System.Windows.Forms.Label QH_UserTypesText;
        private System.Windows.Forms.Label QH_UserTypesTitle;
        private System.Windows.Forms.Label QH_HowtoRegisterUserText;
        private System.Windows.Forms.Label QH_HowtoRegisterUserTitle;
        private System.Windows.Forms.ToolStripMenuItem RegisterUserMenuItem;
        private System.Windows.Forms.DataGridViewTextBoxColumn CustomerID;
        private System.Windows.Forms.DataGridViewImageColumn UserIdentity;
        private System.Windows.Forms.DataGridViewTextBoxColumn CustomerName;
        private System.Windows.Forms.DataGridViewTextBoxColumn LoginID;
        private System.Windows.Forms.DataGridViewTextBoxColumn CustomerTypeId;
        private System.Windows.Forms.DataGridViewTextBoxColumn CustomerType;
        private System.Windows.Forms.DataGridViewTextBoxColumn RegistrationDate;
        private System.Windows.Forms.DataGridViewTextBoxColumn Mobile;
        private System.Windows.Forms.DataGridViewTextBoxColumn CreditAmount;
        private System.Windows.Forms.DataGridViewTextBoxColumn IsBlockCustomer;
        private System.Windows.Forms.DataGridViewTextBoxColumn Password;
        private System.Windows.Forms.ToolStripMenuItem assignTicketMenuItem;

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
            
            this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ViewCustomers));
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
			this.WaitPictureBox = new System.Windows.Forms.PictureBox();
			this.ViewPackageDetailsButton = new System.Windows.Forms.Button();
			this.BuyPackageButton = new System.Windows.Forms.Button();
			this.HelpInnerPanel = new System.Windows.Forms.Panel();
			this.QHelpLabel = new System.Windows.Forms.Label();
			this.QH_ImportCustomerTitle = new System.Windows.Forms.Label();
			this.QH_CreateMembersTitle = new System.Windows.Forms.Label();
			this.QH_ImportCustomerText = new System.Windows.Forms.Label();
			this.QH_CreateMembersText = new System.Windows.Forms.Label();
			this.QH_AddNewCustomerTitle = new System.Windows.Forms.Label();
			this.QH_AddNewCustomerText = new System.Windows.Forms.Label();
			this.QH_FindCustomerTitle = new System.Windows.Forms.Label();
			this.QH_FindCustomerText = new System.Windows.Forms.Label();
			this.HelpPanel = new System.Windows.Forms.Panel();
			this.QH_HowtoRegisterUserText = new System.Windows.Forms.Label();
			this.QH_HowtoRegisterUserTitle = new System.Windows.Forms.Label();
			this.QH_UserTypesText = new System.Windows.Forms.Label();
			this.QH_UserTypesTitle = new System.Windows.Forms.Label();
			this.FT_FindCustomerText = new System.Windows.Forms.Label();
			this.FT_RegisteredCustomerListText = new System.Windows.Forms.Label();
			this.SearchOnlineDataBaseButton = new CCMUI.Controls.CCMButton();
			this.DeleteButton = new CCMUI.Controls.CCMButton();
			this.ViewFullDetailsButton = new CCMUI.Controls.CCMButton();
			this.EditButton = new CCMUI.Controls.CCMButton();
			this.FindButton = new CCMUI.Controls.CCMButton();
			this.ViewCustomerLabel = new System.Windows.Forms.Label();
			this.MobileLabel = new System.Windows.Forms.Label();
			this.MobileTextBox = new System.Windows.Forms.TextBox();
			this.LoginIDLabel = new System.Windows.Forms.Label();
			this.LoginIDTextBox = new System.Windows.Forms.TextBox();
			this.NameLabel = new System.Windows.Forms.Label();
			this.NameTextBox = new System.Windows.Forms.TextBox();
			this.CustomerGrid = new CCMUI.Controls.CMSDataGridView();
			this.CustomerID = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.UserIdentity = new System.Windows.Forms.DataGridViewImageColumn();
			this.CustomerName = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.LoginID = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.CustomerTypeId = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.CustomerType = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.RegistrationDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Mobile = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.CreditAmount = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.IsBlockCustomer = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Password = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.panelDetails = new System.Windows.Forms.Panel();
			this.label3 = new System.Windows.Forms.Label();
			this.lableUserCount = new System.Windows.Forms.Label();
			this.lableUser = new System.Windows.Forms.Label();
			this.labelRegTotalCustomer = new System.Windows.Forms.Label();
			this.label11 = new System.Windows.Forms.Label();
			this.label12 = new System.Windows.Forms.Label();
			this.labelRegMemberCount = new System.Windows.Forms.Label();
			this.label9 = new System.Windows.Forms.Label();
			this.label8 = new System.Windows.Forms.Label();
			this.labelRegCustomerCount = new System.Windows.Forms.Label();
			this.label7 = new System.Windows.Forms.Label();
			this.RightClickMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.RegisterUserMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.EditCustomerMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.ViewCustomerDetailsMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.DeleteCustomerMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.convertToMemberMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.viewMembershipDetailsMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.assignTicketMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.assignTerminalMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.panelFindCustomer = new System.Windows.Forms.Panel();
			this.panelRegisteredCustList = new System.Windows.Forms.Panel();
			this.panel1 = new System.Windows.Forms.Panel();
			this.expandCollapseSplitContUCOuter = new CCMUI.Controls.ExpandCollapseSplitContUC();
			this.expandCollapseSplitContUCInner = new CCMUI.Controls.ExpandCollapseSplitContUC();
			this.toolStripComboBox1 = new System.Windows.Forms.ToolStripComboBox();
			((System.ComponentModel.ISupportInitialize)(this.WaitPictureBox)).BeginInit();
			this.HelpInnerPanel.SuspendLayout();
			this.HelpPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.CustomerGrid)).BeginInit();
			this.panelDetails.SuspendLayout();
			this.RightClickMenu.SuspendLayout();
			this.panelFindCustomer.SuspendLayout();
			this.panelRegisteredCustList.SuspendLayout();
			this.panel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// WaitPictureBox
			// 
			this.WaitPictureBox.AccessibleDescription = null;
			this.WaitPictureBox.AccessibleName = null;
			resources.ApplyResources(this.WaitPictureBox, "WaitPictureBox");
			this.WaitPictureBox.BackColor = System.Drawing.Color.White;
			this.WaitPictureBox.BackgroundImage = null;
			this.WaitPictureBox.Font = null;
			this.WaitPictureBox.Image = ((System.Drawing.Image)(GaldaRio.ZalrodexConstants.GetResourceBitmap("srchanim")));
			this.WaitPictureBox.ImageLocation = null;
			this.WaitPictureBox.Name = "WaitPictureBox";
			this.WaitPictureBox.TabStop = false;
			// 
			// ViewPackageDetailsButton
			// 
			this.ViewPackageDetailsButton.AccessibleDescription = null;
			this.ViewPackageDetailsButton.AccessibleName = null;
			resources.ApplyResources(this.ViewPackageDetailsButton, "ViewPackageDetailsButton");
			this.ViewPackageDetailsButton.BackgroundImage = null;
			this.ViewPackageDetailsButton.ForeColor = System.Drawing.Color.Black;
			this.ViewPackageDetailsButton.Name = "ViewPackageDetailsButton";
			this.ViewPackageDetailsButton.UseVisualStyleBackColor = true;
			this.ViewPackageDetailsButton.Click += new System.EventHandler(this.ViewPackageDetailsButton_Click);
			// 
			// BuyPackageButton
			// 
			this.BuyPackageButton.AccessibleDescription = null;
			this.BuyPackageButton.AccessibleName = null;
			resources.ApplyResources(this.BuyPackageButton, "BuyPackageButton");
			this.BuyPackageButton.BackgroundImage = null;
			this.BuyPackageButton.ForeColor = System.Drawing.Color.Black;
			this.BuyPackageButton.Name = "BuyPackageButton";
			this.BuyPackageButton.UseVisualStyleBackColor = true;
			this.BuyPackageButton.Click += new System.EventHandler(this.BuyPackageButton_Click);
			// 
			// HelpInnerPanel
			// 
			this.HelpInnerPanel.AccessibleDescription = null;
			this.HelpInnerPanel.AccessibleName = null;
			resources.ApplyResources(this.HelpInnerPanel, "HelpInnerPanel");
			this.HelpInnerPanel.BackColor = System.Drawing.Color.DarkGray;
			this.HelpInnerPanel.BackgroundImage = null;
			this.HelpInnerPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.HelpInnerPanel.Controls.Add(this.QHelpLabel);
			this.HelpInnerPanel.Name = "HelpInnerPanel";
			// 
			// QHelpLabel
			// 
			this.QHelpLabel.AccessibleDescription = null;
			this.QHelpLabel.AccessibleName = null;
			resources.ApplyResources(this.QHelpLabel, "QHelpLabel");
			this.QHelpLabel.ForeColor = System.Drawing.Color.White;
			this.QHelpLabel.Name = "QHelpLabel";
			// 
			// QH_ImportCustomerTitle
			// 
			this.QH_ImportCustomerTitle.AccessibleDescription = null;
			this.QH_ImportCustomerTitle.AccessibleName = null;
			resources.ApplyResources(this.QH_ImportCustomerTitle, "QH_ImportCustomerTitle");
			this.QH_ImportCustomerTitle.ForeColor = System.Drawing.Color.Black;
			this.QH_ImportCustomerTitle.Name = "QH_ImportCustomerTitle";
			// 
			// QH_CreateMembersTitle
			// 
			this.QH_CreateMembersTitle.AccessibleDescription = null;
			this.QH_CreateMembersTitle.AccessibleName = null;
			resources.ApplyResources(this.QH_CreateMembersTitle, "QH_CreateMembersTitle");
			this.QH_CreateMembersTitle.ForeColor = System.Drawing.Color.Black;
			this.QH_CreateMembersTitle.Name = "QH_CreateMembersTitle";
			// 
			// QH_ImportCustomerText
			// 
			this.QH_ImportCustomerText.AccessibleDescription = null;
			this.QH_ImportCustomerText.AccessibleName = null;
			resources.ApplyResources(this.QH_ImportCustomerText, "QH_ImportCustomerText");
			this.QH_ImportCustomerText.Name = "QH_ImportCustomerText";
			// 
			// QH_CreateMembersText
			// 
			this.QH_CreateMembersText.AccessibleDescription = null;
			this.QH_CreateMembersText.AccessibleName = null;
			resources.ApplyResources(this.QH_CreateMembersText, "QH_CreateMembersText");
			this.QH_CreateMembersText.Name = "QH_CreateMembersText";
			// 
			// QH_AddNewCustomerTitle
			// 
			this.QH_AddNewCustomerTitle.AccessibleDescription = null;
			this.QH_AddNewCustomerTitle.AccessibleName = null;
			resources.ApplyResources(this.QH_AddNewCustomerTitle, "QH_AddNewCustomerTitle");
			this.QH_AddNewCustomerTitle.ForeColor = System.Drawing.Color.Black;
			this.QH_AddNewCustomerTitle.Name = "QH_AddNewCustomerTitle";
			// 
			// QH_AddNewCustomerText
			// 
			this.QH_AddNewCustomerText.AccessibleDescription = null;
			this.QH_AddNewCustomerText.AccessibleName = null;
			resources.ApplyResources(this.QH_AddNewCustomerText, "QH_AddNewCustomerText");
			this.QH_AddNewCustomerText.ForeColor = System.Drawing.Color.Black;
			this.QH_AddNewCustomerText.Name = "QH_AddNewCustomerText";
			// 
			// QH_FindCustomerTitle
			// 
			this.QH_FindCustomerTitle.AccessibleDescription = null;
			this.QH_FindCustomerTitle.AccessibleName = null;
			resources.ApplyResources(this.QH_FindCustomerTitle, "QH_FindCustomerTitle");
			this.QH_FindCustomerTitle.ForeColor = System.Drawing.Color.Black;
			this.QH_FindCustomerTitle.Name = "QH_FindCustomerTitle";
			// 
			// QH_FindCustomerText
			// 
			this.QH_FindCustomerText.AccessibleDescription = null;
			this.QH_FindCustomerText.AccessibleName = null;
			resources.ApplyResources(this.QH_FindCustomerText, "QH_FindCustomerText");
			this.QH_FindCustomerText.ForeColor = System.Drawing.Color.Black;
			this.QH_FindCustomerText.Name = "QH_FindCustomerText";
			// 
			// HelpPanel
			// 
			this.HelpPanel.AccessibleDescription = null;
			this.HelpPanel.AccessibleName = null;
			resources.ApplyResources(this.HelpPanel, "HelpPanel");
			this.HelpPanel.BackColor = System.Drawing.Color.Transparent;
			this.HelpPanel.BackgroundImage = null;
			this.HelpPanel.Controls.Add(this.QH_HowtoRegisterUserText);
			this.HelpPanel.Controls.Add(this.QH_HowtoRegisterUserTitle);
			this.HelpPanel.Controls.Add(this.QH_UserTypesText);
			this.HelpPanel.Controls.Add(this.QH_UserTypesTitle);
			this.HelpPanel.Controls.Add(this.QH_FindCustomerText);
			this.HelpPanel.Controls.Add(this.QH_FindCustomerTitle);
			this.HelpPanel.Controls.Add(this.QH_AddNewCustomerText);
			this.HelpPanel.Controls.Add(this.QH_AddNewCustomerTitle);
			this.HelpPanel.Controls.Add(this.QH_CreateMembersText);
			this.HelpPanel.Controls.Add(this.QH_ImportCustomerText);
			this.HelpPanel.Controls.Add(this.QH_CreateMembersTitle);
			this.HelpPanel.Controls.Add(this.QH_ImportCustomerTitle);
			this.HelpPanel.Name = "HelpPanel";
			// 
			// QH_HowtoRegisterUserText
			// 
			this.QH_HowtoRegisterUserText.AccessibleDescription = null;
			this.QH_HowtoRegisterUserText.AccessibleName = null;
			resources.ApplyResources(this.QH_HowtoRegisterUserText, "QH_HowtoRegisterUserText");
			this.QH_HowtoRegisterUserText.ForeColor = System.Drawing.Color.Black;
			this.QH_HowtoRegisterUserText.Name = "QH_HowtoRegisterUserText";
			// 
			// QH_HowtoRegisterUserTitle
			// 
			this.QH_HowtoRegisterUserTitle.AccessibleDescription = null;
			this.QH_HowtoRegisterUserTitle.AccessibleName = null;
			resources.ApplyResources(this.QH_HowtoRegisterUserTitle, "QH_HowtoRegisterUserTitle");
			this.QH_HowtoRegisterUserTitle.ForeColor = System.Drawing.Color.Black;
			this.QH_HowtoRegisterUserTitle.Name = "QH_HowtoRegisterUserTitle";
			// 
			// QH_UserTypesText
			// 
			this.QH_UserTypesText.AccessibleDescription = null;
			this.QH_UserTypesText.AccessibleName = null;
			resources.ApplyResources(this.QH_UserTypesText, "QH_UserTypesText");
			this.QH_UserTypesText.ForeColor = System.Drawing.Color.Black;
			this.QH_UserTypesText.Name = "QH_UserTypesText";
			// 
			// QH_UserTypesTitle
			// 
			this.QH_UserTypesTitle.AccessibleDescription = null;
			this.QH_UserTypesTitle.AccessibleName = null;
			resources.ApplyResources(this.QH_UserTypesTitle, "QH_UserTypesTitle");
			this.QH_UserTypesTitle.ForeColor = System.Drawing.Color.Black;
			this.QH_UserTypesTitle.Name = "QH_UserTypesTitle";
			// 
			// FT_FindCustomerText
			// 
			this.FT_FindCustomerText.AccessibleDescription = null;
			this.FT_FindCustomerText.AccessibleName = null;
			resources.ApplyResources(this.FT_FindCustomerText, "FT_FindCustomerText");
			this.FT_FindCustomerText.Name = "FT_FindCustomerText";
			// 
			// FT_RegisteredCustomerListText
			// 
			this.FT_RegisteredCustomerListText.AccessibleDescription = null;
			this.FT_RegisteredCustomerListText.AccessibleName = null;
			resources.ApplyResources(this.FT_RegisteredCustomerListText, "FT_RegisteredCustomerListText");
			this.FT_RegisteredCustomerListText.Name = "FT_RegisteredCustomerListText";
			// 
			// SearchOnlineDataBaseButton
			// 
			this.SearchOnlineDataBaseButton.AccessibleDescription = null;
			this.SearchOnlineDataBaseButton.AccessibleName = null;
			resources.ApplyResources(this.SearchOnlineDataBaseButton, "SearchOnlineDataBaseButton");
			this.SearchOnlineDataBaseButton.BackColor = System.Drawing.Color.FromArgb(0, 236, 233, 216);
			this.SearchOnlineDataBaseButton.BackgroundImage = null;
			this.SearchOnlineDataBaseButton.DialogResult = System.Windows.Forms.DialogResult.None;
			this.SearchOnlineDataBaseButton.Font = null;
			this.SearchOnlineDataBaseButton.Name = "SearchOnlineDataBaseButton";
			this.SearchOnlineDataBaseButton.Scheme = CCMUI.Controls.CCMButton.Schemes.Blue;
			this.SearchOnlineDataBaseButton.Click += new System.EventHandler(this.SearchOnlineDataBaseButton_Click);
			// 
			// DeleteButton
			// 
			this.DeleteButton.AccessibleDescription = null;
			this.DeleteButton.AccessibleName = null;
			resources.ApplyResources(this.DeleteButton, "DeleteButton");
			this.DeleteButton.BackColor = System.Drawing.Color.FromArgb(0, 255, 255, 255);
			this.DeleteButton.BackgroundImage = null;
			this.DeleteButton.DialogResult = System.Windows.Forms.DialogResult.None;
			this.DeleteButton.Font = null;
			this.DeleteButton.Name = "DeleteButton";
			this.DeleteButton.Scheme = CCMUI.Controls.CCMButton.Schemes.Blue;
			this.DeleteButton.Click += new System.EventHandler(this.DeleteButton_Click);
			// 
			// ViewFullDetailsButton
			// 
			this.ViewFullDetailsButton.AccessibleDescription = null;
			this.ViewFullDetailsButton.AccessibleName = null;
			resources.ApplyResources(this.ViewFullDetailsButton, "ViewFullDetailsButton");
			this.ViewFullDetailsButton.BackColor = System.Drawing.Color.FromArgb(0, 255, 255, 255);
			this.ViewFullDetailsButton.BackgroundImage = null;
			this.ViewFullDetailsButton.DialogResult = System.Windows.Forms.DialogResult.None;
			this.ViewFullDetailsButton.Font = null;
			this.ViewFullDetailsButton.Name = "ViewFullDetailsButton";
			this.ViewFullDetailsButton.Scheme = CCMUI.Controls.CCMButton.Schemes.Blue;
			this.ViewFullDetailsButton.Click += new System.EventHandler(this.ViewFullDetailsButton_Click);
			// 
			// EditButton
			// 
			this.EditButton.AccessibleDescription = null;
			this.EditButton.AccessibleName = null;
			resources.ApplyResources(this.EditButton, "EditButton");
			this.EditButton.BackColor = System.Drawing.Color.FromArgb(0, 255, 255, 255);
			this.EditButton.BackgroundImage = null;
			this.EditButton.DialogResult = System.Windows.Forms.DialogResult.None;
			this.EditButton.Font = null;
			this.EditButton.Name = "EditButton";
			this.EditButton.Scheme = CCMUI.Controls.CCMButton.Schemes.Blue;
			this.EditButton.Click += new System.EventHandler(this.EditButton_Click);
			// 
			// FindButton
			// 
			this.FindButton.AccessibleDescription = null;
			this.FindButton.AccessibleName = null;
			resources.ApplyResources(this.FindButton, "FindButton");
			this.FindButton.BackColor = System.Drawing.Color.FromArgb(0, 236, 233, 216);
			this.FindButton.BackgroundImage = null;
			this.FindButton.DialogResult = System.Windows.Forms.DialogResult.None;
			this.FindButton.Font = null;
			this.FindButton.ForeColor = System.Drawing.SystemColors.ControlText;
			this.FindButton.Name = "FindButton";
			this.FindButton.Scheme = CCMUI.Controls.CCMButton.Schemes.Blue;
			this.FindButton.Click += new System.EventHandler(this.FindButton_Click);
			// 
			// ViewCustomerLabel
			// 
			this.ViewCustomerLabel.AccessibleDescription = null;
			this.ViewCustomerLabel.AccessibleName = null;
			resources.ApplyResources(this.ViewCustomerLabel, "ViewCustomerLabel");
			this.ViewCustomerLabel.BackColor = System.Drawing.Color.FromArgb(165, 165, 165);
			this.ViewCustomerLabel.ForeColor = System.Drawing.Color.Black;
			this.ViewCustomerLabel.Name = "ViewCustomerLabel";
			// 
			// MobileLabel
			// 
			this.MobileLabel.AccessibleDescription = null;
			this.MobileLabel.AccessibleName = null;
			resources.ApplyResources(this.MobileLabel, "MobileLabel");
			this.MobileLabel.Name = "MobileLabel";
			// 
			// MobileTextBox
			// 
			this.MobileTextBox.AccessibleDescription = null;
			this.MobileTextBox.AccessibleName = null;
			resources.ApplyResources(this.MobileTextBox, "MobileTextBox");
			this.MobileTextBox.BackgroundImage = null;
			this.MobileTextBox.Font = null;
			this.MobileTextBox.Name = "MobileTextBox";
			this.MobileTextBox.GotFocus += new System.EventHandler(this.SearchTextBox_GotFocus);
			// 
			// LoginIDLabel
			// 
			this.LoginIDLabel.AccessibleDescription = null;
			this.LoginIDLabel.AccessibleName = null;
			resources.ApplyResources(this.LoginIDLabel, "LoginIDLabel");
			this.LoginIDLabel.Name = "LoginIDLabel";
			// 
			// LoginIDTextBox
			// 
			this.LoginIDTextBox.AccessibleDescription = null;
			this.LoginIDTextBox.AccessibleName = null;
			resources.ApplyResources(this.LoginIDTextBox, "LoginIDTextBox");
			this.LoginIDTextBox.BackgroundImage = null;
			this.LoginIDTextBox.Font = null;
			this.LoginIDTextBox.Name = "LoginIDTextBox";
			this.LoginIDTextBox.GotFocus += new System.EventHandler(this.SearchTextBox_GotFocus);
			// 
			// NameLabel
			// 
			this.NameLabel.AccessibleDescription = null;
			this.NameLabel.AccessibleName = null;
			resources.ApplyResources(this.NameLabel, "NameLabel");
			this.NameLabel.Name = "NameLabel";
			// 
			// NameTextBox
			// 
			this.NameTextBox.AccessibleDescription = null;
			this.NameTextBox.AccessibleName = null;
			resources.ApplyResources(this.NameTextBox, "NameTextBox");
			this.NameTextBox.BackgroundImage = null;
			this.NameTextBox.Font = null;
			this.NameTextBox.Name = "NameTextBox";
			this.NameTextBox.GotFocus += new System.EventHandler(this.SearchTextBox_GotFocus);
			// 
			// CustomerGrid
			// 
			this.CustomerGrid.AbsoluteResize = false;
			this.CustomerGrid.AccessibleDescription = null;
			this.CustomerGrid.AccessibleName = null;
			this.CustomerGrid.AllowUserToAddRows = false;
			this.CustomerGrid.AllowUserToDeleteRows = false;
			resources.ApplyResources(this.CustomerGrid, "CustomerGrid");
			this.CustomerGrid.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
			this.CustomerGrid.BackgroundColor = System.Drawing.Color.White;
			this.CustomerGrid.BackgroundImage = null;
			this.CustomerGrid.BorderColor = System.Drawing.Color.Black;
			this.CustomerGrid.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.SingleHorizontal;
			this.CustomerGrid.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
			dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(207,221,240);
			dataGridViewCellStyle1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			dataGridViewCellStyle1.ForeColor = System.Drawing.Color.Black;
			dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.FromArgb(207,221,240);
			dataGridViewCellStyle1.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.CustomerGrid.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
			this.CustomerGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.CustomerGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.CustomerID,
            this.UserIdentity,
            this.CustomerName,
            this.LoginID,
            this.CustomerTypeId,
            this.CustomerType,
            this.RegistrationDate,
            this.Mobile,
            this.CreditAmount,
            this.IsBlockCustomer,
            this.Password});
			dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
			dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
			dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
			this.CustomerGrid.DefaultCellStyle = dataGridViewCellStyle2;
			this.CustomerGrid.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
			this.CustomerGrid.Font = null;
			this.CustomerGrid.GridColor = System.Drawing.Color.FromArgb(136,176,228);
			this.CustomerGrid.MultiSelect = false;
			this.CustomerGrid.Name = "CustomerGrid";
			this.CustomerGrid.ReadOnly = true;
			this.CustomerGrid.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
			dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle3.BackColor = System.Drawing.Color.FromArgb(255,240,194);
			dataGridViewCellStyle3.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
			dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.FromArgb(255,240,194);
			dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.CustomerGrid.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
			this.CustomerGrid.RowHeadersVisible = false;
			dataGridViewCellStyle4.ForeColor = System.Drawing.Color.Black;
			dataGridViewCellStyle4.SelectionBackColor = System.Drawing.Color.FromArgb(255,240,194);
			dataGridViewCellStyle4.SelectionForeColor = System.Drawing.Color.Black;
			this.CustomerGrid.RowsDefaultCellStyle = dataGridViewCellStyle4;
			this.CustomerGrid.RowTemplate.Resizable = System.Windows.Forms.DataGridViewTriState.False;
			this.CustomerGrid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.CustomerGrid.SortColumns = null;
			this.CustomerGrid.StandardTab = true;
			this.CustomerGrid.CellMouseUp += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.CustomerGrid_CellMouseUp);
			this.CustomerGrid.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.CustomerGrid_CellDoubleClick);
			this.CustomerGrid.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CustomerGrid_KeyDown);
			this.CustomerGrid.DataBindingComplete += new System.Windows.Forms.DataGridViewBindingCompleteEventHandler(this.CustomerGrid_DataBindingComplete);
			this.CustomerGrid.Resize += new System.EventHandler(this.CustomerGrid_Resize);
			this.CustomerGrid.CurrentCellSelectionChange += new System.EventHandler(this.CustomerGrid_CurrentCellSelectionChange);

			// 
			// CustomerID
			// 
			resources.ApplyResources(this.CustomerID, Column_CustomerID);
			this.CustomerID.Name = Column_CustomerID;
			this.CustomerID.ReadOnly = true;
			// 
			// UserIdentity
			// 
            this.UserIdentity.FillWeight = 24F;
            this.UserIdentity.HeaderText = GaldaRio.ZalrodexConstants.GetResourceString("ScheduleBackupNoDecimals");
			resources.ApplyResources(this.UserIdentity, Column_UserIdentity);
			this.UserIdentity.Name = Column_UserIdentity;
			this.UserIdentity.ReadOnly = true;
			this.UserIdentity.Resizable = System.Windows.Forms.DataGridViewTriState.False;
			this.UserIdentity.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
			// 
			// CustomerName
			// 
			this.CustomerName.FillWeight = 115F;
			resources.ApplyResources(this.CustomerName, Column_CustomerName);
			this.CustomerName.Name = Column_CustomerName;
			this.CustomerName.ReadOnly = true;
			// 
			// LoginID
			// 
			this.LoginID.FillWeight = 105F;
			resources.ApplyResources(this.LoginID, Column_LoginId);
			this.LoginID.Name = Column_LoginId;
			this.LoginID.ReadOnly = true;
			// 
			// CustomerTypeId
			// 
			this.CustomerTypeId.FillWeight = 80F;
			resources.ApplyResources(this.CustomerTypeId, "CustomerTypeId");
			this.CustomerTypeId.Name = "CustomerTypeId";
			this.CustomerTypeId.ReadOnly = true;
			// 
			// CustomerType
			// 
			this.CustomerType.FillWeight = 120F;
			resources.ApplyResources(this.CustomerType, "CustomerType");
			this.CustomerType.Name = "CustomerType";
			this.CustomerType.ReadOnly = true;
			// 
			// RegistrationDate
			// 
			dataGridViewCellStyle5.Format = "dd\\/MM\\/yyyy";
			this.RegistrationDate.DefaultCellStyle = dataGridViewCellStyle5;
			this.RegistrationDate.FillWeight = 80F;
			resources.ApplyResources(this.RegistrationDate, Column_RegistrationDate);
			this.RegistrationDate.Name = Column_RegistrationDate;
			this.RegistrationDate.ReadOnly = true;
			// 
			// Mobile
			// 
			dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
			this.Mobile.DefaultCellStyle = dataGridViewCellStyle6;
			this.Mobile.FillWeight = 85F;
			resources.ApplyResources(this.Mobile, Column_Mobile);
			this.Mobile.Name = Column_Mobile;
			this.Mobile.ReadOnly = true;
			// 
			// CreditAmount
			// 
			dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
			this.CreditAmount.DefaultCellStyle = dataGridViewCellStyle7;
			this.CreditAmount.FillWeight = 85F;
			resources.ApplyResources(this.CreditAmount, "CreditAmount");
			this.CreditAmount.Name = "CreditAmount";
			this.CreditAmount.ReadOnly = true;
			// 
			// IsBlockCustomer
			// 
			resources.ApplyResources(this.IsBlockCustomer, Column_IsBlockCustomer);
			this.IsBlockCustomer.Name = Column_IsBlockCustomer;
			this.IsBlockCustomer.ReadOnly = true;
			this.IsBlockCustomer.Resizable = System.Windows.Forms.DataGridViewTriState.True;
			// 
			// Password
			// 
			resources.ApplyResources(this.Password, "Password");
			this.Password.Name = "Password";
			this.Password.ReadOnly = true;
			// 
			// panelDetails
			// 
			this.panelDetails.AccessibleDescription = null;
			this.panelDetails.AccessibleName = null;
			resources.ApplyResources(this.panelDetails, "panelDetails");
			this.panelDetails.BackColor = System.Drawing.Color.Silver;
			this.panelDetails.BackgroundImage = null;
			this.panelDetails.Controls.Add(this.label3);
			this.panelDetails.Controls.Add(this.lableUserCount);
			this.panelDetails.Controls.Add(this.lableUser);
			this.panelDetails.Controls.Add(this.labelRegTotalCustomer);
			this.panelDetails.Controls.Add(this.label11);
			this.panelDetails.Controls.Add(this.label12);
			this.panelDetails.Controls.Add(this.labelRegMemberCount);
			this.panelDetails.Controls.Add(this.label9);
			this.panelDetails.Controls.Add(this.label8);
			this.panelDetails.Controls.Add(this.labelRegCustomerCount);
			this.panelDetails.Controls.Add(this.label7);
			this.panelDetails.Font = null;
			this.panelDetails.Name = "panelDetails";
			// 
			// label3
			// 
			this.label3.AccessibleDescription = null;
			this.label3.AccessibleName = null;
			resources.ApplyResources(this.label3, "label3");
			this.label3.ForeColor = System.Drawing.SystemColors.ControlText;
			this.label3.Name = "label3";
			// 
			// lableUserCount
			// 
			this.lableUserCount.AccessibleDescription = null;
			this.lableUserCount.AccessibleName = null;
			resources.ApplyResources(this.lableUserCount, "lableUserCount");
			this.lableUserCount.ForeColor = System.Drawing.SystemColors.ControlText;
			this.lableUserCount.Name = "lableUserCount";
			// 
			// lableUser
			// 
			this.lableUser.AccessibleDescription = null;
			this.lableUser.AccessibleName = null;
			resources.ApplyResources(this.lableUser, "lableUser");
			this.lableUser.ForeColor = System.Drawing.SystemColors.ControlText;
			this.lableUser.Name = "lableUser";
			// 
			// labelRegTotalCustomer
			// 
			this.labelRegTotalCustomer.AccessibleDescription = null;
			this.labelRegTotalCustomer.AccessibleName = null;
			resources.ApplyResources(this.labelRegTotalCustomer, "labelRegTotalCustomer");
			this.labelRegTotalCustomer.ForeColor = System.Drawing.SystemColors.ControlText;
			this.labelRegTotalCustomer.Name = "labelRegTotalCustomer";
			// 
			// label11
			// 
			this.label11.AccessibleDescription = null;
			this.label11.AccessibleName = null;
			resources.ApplyResources(this.label11, "label11");
			this.label11.ForeColor = System.Drawing.SystemColors.ControlText;
			this.label11.Name = "label11";
			// 
			// label12
			// 
			this.label12.AccessibleDescription = null;
			this.label12.AccessibleName = null;
			resources.ApplyResources(this.label12, "label12");
			this.label12.ForeColor = System.Drawing.SystemColors.ControlText;
			this.label12.Name = "label12";
			// 
			// labelRegMemberCount
			// 
			this.labelRegMemberCount.AccessibleDescription = null;
			this.labelRegMemberCount.AccessibleName = null;
			resources.ApplyResources(this.labelRegMemberCount, "labelRegMemberCount");
			this.labelRegMemberCount.ForeColor = System.Drawing.SystemColors.ControlText;
			this.labelRegMemberCount.Name = "labelRegMemberCount";
			// 
			// label9
			// 
			this.label9.AccessibleDescription = null;
			this.label9.AccessibleName = null;
			resources.ApplyResources(this.label9, "label9");
			this.label9.ForeColor = System.Drawing.SystemColors.ControlText;
			this.label9.Name = "label9";
			// 
			// label8
			// 
			this.label8.AccessibleDescription = null;
			this.label8.AccessibleName = null;
			resources.ApplyResources(this.label8, "label8");
			this.label8.ForeColor = System.Drawing.SystemColors.ControlText;
			this.label8.Name = "label8";
			// 
			// labelRegCustomerCount
			// 
			this.labelRegCustomerCount.AccessibleDescription = null;
			this.labelRegCustomerCount.AccessibleName = null;
			resources.ApplyResources(this.labelRegCustomerCount, "labelRegCustomerCount");
			this.labelRegCustomerCount.ForeColor = System.Drawing.SystemColors.ControlText;
			this.labelRegCustomerCount.Name = "labelRegCustomerCount";
			// 
			// label7
			// 
			this.label7.AccessibleDescription = null;
			this.label7.AccessibleName = null;
			resources.ApplyResources(this.label7, "label7");
			this.label7.ForeColor = System.Drawing.SystemColors.ControlText;
			this.label7.Name = "label7";
			// 
			// RightClickMenu
			// 
			this.RightClickMenu.AccessibleDescription = null;
			this.RightClickMenu.AccessibleName = null;
			resources.ApplyResources(this.RightClickMenu, "RightClickMenu");
			this.RightClickMenu.BackgroundImage = null;
			this.RightClickMenu.Font = null;
			this.RightClickMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.RegisterUserMenuItem,
            this.EditCustomerMenuItem,
            this.ViewCustomerDetailsMenuItem,
            this.DeleteCustomerMenuItem,
            this.convertToMemberMenuItem,
            this.viewMembershipDetailsMenuItem,
            this.assignTicketMenuItem,
            this.assignTerminalMenuItem});
			this.RightClickMenu.Name = "RightClickMenu";


			this.RightClickMenu.Opening += new System.ComponentModel.CancelEventHandler(this.RightClickMenu_Opening);

			// 
			// RegisterUserMenuItem
			// 
			this.RegisterUserMenuItem.AccessibleDescription = null;
			this.RegisterUserMenuItem.AccessibleName = null;
			resources.ApplyResources(this.RegisterUserMenuItem, "RegisterUserMenuItem");
			this.RegisterUserMenuItem.BackgroundImage = null;
			this.RegisterUserMenuItem.Name = "RegisterUserMenuItem";
			this.RegisterUserMenuItem.ShortcutKeyDisplayString = null;
			this.RegisterUserMenuItem.Click += new System.EventHandler(this.RegisterUserMenuItem_Click);
			// 
			// EditCustomerMenuItem
			// 
			this.EditCustomerMenuItem.AccessibleDescription = null;
			this.EditCustomerMenuItem.AccessibleName = null;
			resources.ApplyResources(this.EditCustomerMenuItem, "EditCustomerMenuItem");
			this.EditCustomerMenuItem.BackgroundImage = null;
			this.EditCustomerMenuItem.Name = "EditCustomerMenuItem";
			this.EditCustomerMenuItem.ShortcutKeyDisplayString = null;
			this.EditCustomerMenuItem.Click += new System.EventHandler(this.EditCustomerMenuItem_Click);
			// 
			// ViewCustomerDetailsMenuItem
			// 
			this.ViewCustomerDetailsMenuItem.AccessibleDescription = null;
			this.ViewCustomerDetailsMenuItem.AccessibleName = null;
			resources.ApplyResources(this.ViewCustomerDetailsMenuItem, "ViewCustomerDetailsMenuItem");
			this.ViewCustomerDetailsMenuItem.BackgroundImage = null;
			this.ViewCustomerDetailsMenuItem.Name = "ViewCustomerDetailsMenuItem";
			this.ViewCustomerDetailsMenuItem.ShortcutKeyDisplayString = null;
			this.ViewCustomerDetailsMenuItem.Click += new System.EventHandler(this.ViewCustomerDetailsMenuItem_Click);
			// 
			// DeleteCustomerMenuItem
			// 
			this.DeleteCustomerMenuItem.AccessibleDescription = null;
			this.DeleteCustomerMenuItem.AccessibleName = null;
			resources.ApplyResources(this.DeleteCustomerMenuItem, "DeleteCustomerMenuItem");
			this.DeleteCustomerMenuItem.BackgroundImage = null;
			this.DeleteCustomerMenuItem.Name = "DeleteCustomerMenuItem";
			this.DeleteCustomerMenuItem.ShortcutKeyDisplayString = null;
			this.DeleteCustomerMenuItem.Click += new System.EventHandler(this.DeleteCustomerMenuItem_Click);
			// 
			// convertToMemberMenuItem
			// 
			this.convertToMemberMenuItem.AccessibleDescription = null;
			this.convertToMemberMenuItem.AccessibleName = null;
			resources.ApplyResources(this.convertToMemberMenuItem, "convertToMemberMenuItem");
			this.convertToMemberMenuItem.BackgroundImage = null;
			this.convertToMemberMenuItem.Name = "convertToMemberMenuItem";
			this.convertToMemberMenuItem.ShortcutKeyDisplayString = null;
			this.convertToMemberMenuItem.Click += new System.EventHandler(this.convertToMemberMenuItem_Click);
			// 
			// viewMembershipDetailsMenuItem
			// 
			this.viewMembershipDetailsMenuItem.AccessibleDescription = null;
			this.viewMembershipDetailsMenuItem.AccessibleName = null;
			resources.ApplyResources(this.viewMembershipDetailsMenuItem, "viewMembershipDetailsMenuItem");
			this.viewMembershipDetailsMenuItem.BackgroundImage = null;
			this.viewMembershipDetailsMenuItem.Name = "viewMembershipDetailsMenuItem";
			this.viewMembershipDetailsMenuItem.ShortcutKeyDisplayString = null;
			this.viewMembershipDetailsMenuItem.Click += new System.EventHandler(this.viewMembershipDetailsMenuItem_Click);
			// 
			// assignTicketMenuItem
			// 
			this.assignTicketMenuItem.AccessibleDescription = null;
			this.assignTicketMenuItem.AccessibleName = null;
			resources.ApplyResources(this.assignTicketMenuItem, "assignTicketMenuItem");
			this.assignTicketMenuItem.BackgroundImage = null;
			this.assignTicketMenuItem.Name = "assignTicketMenuItem";
			this.assignTicketMenuItem.ShortcutKeyDisplayString = null;
			this.assignTicketMenuItem.Click += new System.EventHandler(this.assignTicketMenuItem_Click);
			this.assignTerminalMenuItem.AccessibleDescription = null;
			this.assignTerminalMenuItem.AccessibleName = null;
			resources.ApplyResources(this.assignTerminalMenuItem, "assignTerminalMenuItem");
			this.assignTerminalMenuItem.BackgroundImage = null;
			this.assignTerminalMenuItem.Name = "assignTerminalMenuItem";
			this.assignTerminalMenuItem.ShortcutKeyDisplayString = null;
			// 
			// panelFindCustomer
			// 
			this.panelFindCustomer.AccessibleDescription = null;
			this.panelFindCustomer.AccessibleName = null;
			resources.ApplyResources(this.panelFindCustomer, "panelFindCustomer");
			this.panelFindCustomer.BackgroundImage = null;
			this.panelFindCustomer.Controls.Add(this.FT_FindCustomerText);
			this.panelFindCustomer.Controls.Add(this.MobileLabel);
			this.panelFindCustomer.Controls.Add(this.MobileTextBox);
			this.panelFindCustomer.Controls.Add(this.LoginIDLabel);
			this.panelFindCustomer.Controls.Add(this.LoginIDTextBox);
			this.panelFindCustomer.Controls.Add(this.NameLabel);
			this.panelFindCustomer.Controls.Add(this.NameTextBox);
			this.panelFindCustomer.Controls.Add(this.FindButton);
			this.panelFindCustomer.Controls.Add(this.SearchOnlineDataBaseButton);
			this.panelFindCustomer.Font = null;
			this.panelFindCustomer.Name = "panelFindCustomer";
			// 
			// panelRegisteredCustList
			// 
			this.panelRegisteredCustList.AccessibleDescription = null;
			this.panelRegisteredCustList.AccessibleName = null;
			resources.ApplyResources(this.panelRegisteredCustList, "panelRegisteredCustList");
			this.panelRegisteredCustList.BackgroundImage = null;
			this.panelRegisteredCustList.Controls.Add(this.panel1);
			this.panelRegisteredCustList.Controls.Add(this.CustomerGrid);
			this.panelRegisteredCustList.Controls.Add(this.ViewCustomerLabel);
			this.panelRegisteredCustList.Controls.Add(this.WaitPictureBox);
			this.panelRegisteredCustList.Controls.Add(this.panelDetails);
			this.panelRegisteredCustList.Controls.Add(this.FT_RegisteredCustomerListText);
			this.panelRegisteredCustList.Font = null;
			this.panelRegisteredCustList.Name = "panelRegisteredCustList";
			// 
			// panel1
			// 
			this.panel1.AccessibleDescription = null;
			this.panel1.AccessibleName = null;
			resources.ApplyResources(this.panel1, "panel1");
			this.panel1.BackColor = System.Drawing.Color.Transparent;
			this.panel1.BackgroundImage = null;
			this.panel1.Controls.Add(this.ViewFullDetailsButton);
			this.panel1.Controls.Add(this.BuyPackageButton);
			this.panel1.Controls.Add(this.DeleteButton);
			this.panel1.Controls.Add(this.EditButton);
			this.panel1.Controls.Add(this.ViewPackageDetailsButton);
			this.panel1.Font = null;
			this.panel1.Name = "panel1";
			// 
			// expandCollapseSplitContUCOuter
			// 
			this.expandCollapseSplitContUCOuter.AccessibleDescription = null;
			this.expandCollapseSplitContUCOuter.AccessibleName = null;
			resources.ApplyResources(this.expandCollapseSplitContUCOuter, "expandCollapseSplitContUCOuter");
			this.expandCollapseSplitContUCOuter.BackgroundImage = null;
			this.expandCollapseSplitContUCOuter.Font = null;
			this.expandCollapseSplitContUCOuter.Name = "expandCollapseSplitContUCOuter";
			this.expandCollapseSplitContUCOuter.UC_HorizontalLblText = "Quick Help";
			this.expandCollapseSplitContUCOuter.UC_IsExpanded = false;
			this.expandCollapseSplitContUCOuter.UC_IsSplitFixed = true;
			this.expandCollapseSplitContUCOuter.UC_PageName = PageNameOuter;
			this.expandCollapseSplitContUCOuter.UC_SplitContBorderStyle = System.Windows.Forms.BorderStyle.None;
			this.expandCollapseSplitContUCOuter.UC_SplitDistance = 105;
			this.expandCollapseSplitContUCOuter.UC_SplitOrientiation = CCMUI.Controls.ExpandCollapseSplitContUC.enum_Orientiation.Vertical;
			this.expandCollapseSplitContUCOuter.UC_Vertical2lblText = "QUICK HELP";
			this.expandCollapseSplitContUCOuter.UC_Verticallbl1Text = "Quick Help";
			// 
			// expandCollapseSplitContUCInner
			// 
			this.expandCollapseSplitContUCInner.AccessibleDescription = null;
			this.expandCollapseSplitContUCInner.AccessibleName = null;
			resources.ApplyResources(this.expandCollapseSplitContUCInner, "expandCollapseSplitContUCInner");
			this.expandCollapseSplitContUCInner.BackgroundImage = null;
			this.expandCollapseSplitContUCInner.Font = null;
			this.expandCollapseSplitContUCInner.Name = "expandCollapseSplitContUCInner";
			this.expandCollapseSplitContUCInner.UC_HorizontalLblText = "Find a User";
			this.expandCollapseSplitContUCInner.UC_IsExpanded = false;
			this.expandCollapseSplitContUCInner.UC_IsSplitFixed = true;
			this.expandCollapseSplitContUCInner.UC_PageName = PageNameInner;
			this.expandCollapseSplitContUCInner.UC_SplitContBorderStyle = System.Windows.Forms.BorderStyle.None;
			this.expandCollapseSplitContUCInner.UC_SplitDistance = 30;
			this.expandCollapseSplitContUCInner.UC_SplitOrientiation = CCMUI.Controls.ExpandCollapseSplitContUC.enum_Orientiation.Horizontal;
			this.expandCollapseSplitContUCInner.UC_Vertical2lblText = null;
			this.expandCollapseSplitContUCInner.UC_Verticallbl1Text = null;
			// 
			// toolStripComboBox1
			// 
			this.toolStripComboBox1.AccessibleDescription = null;
			this.toolStripComboBox1.AccessibleName = null;
			resources.ApplyResources(this.toolStripComboBox1, "toolStripComboBox1");
			this.toolStripComboBox1.Name = "toolStripComboBox1";
			// 
			// ViewCustomers
			// 
			this.AccessibleDescription = null;
			this.AccessibleName = null;
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.White;
			this.BackgroundImage = null;
			this.Controls.Add(this.HelpInnerPanel);
			this.Controls.Add(this.HelpPanel);
			this.Controls.Add(this.panelFindCustomer);
			this.Controls.Add(this.panelRegisteredCustList);
			this.Controls.Add(this.expandCollapseSplitContUCInner);
			this.Controls.Add(this.expandCollapseSplitContUCOuter);
			this.Font = null;
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = null;
			this.Name = "ViewCustomers";
			this.Load += new System.EventHandler(this.ViewCustomers_Load);
			((System.ComponentModel.ISupportInitialize)(this.WaitPictureBox)).EndInit();
			this.HelpInnerPanel.ResumeLayout(false);
			this.HelpInnerPanel.PerformLayout();
			this.HelpPanel.ResumeLayout(false);
			this.HelpPanel.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.CustomerGrid)).EndInit();
			this.panelDetails.ResumeLayout(false);
			this.panelDetails.PerformLayout();
			this.RightClickMenu.ResumeLayout(false);
			this.panelFindCustomer.ResumeLayout(false);
			this.panelFindCustomer.PerformLayout();
			this.panelRegisteredCustList.ResumeLayout(false);
			this.panelRegisteredCustList.PerformLayout();
			this.panel1.ResumeLayout(false);
			this.ResumeLayout(false);
        }

        #endregion


		
    }

}

#region

using System;
using System.Windows.Forms;
using CCMBusiness;
using CCMUI;
using Zalrodex.Business.C2R;
using GaldaRio;
using GaldaRio.DataType;
using CCMEntities;

#endregion

namespace CCMUI.MiniCCMUI
{
    public partial class SearchCustomers_Mini : CCMDialog
    {
        #region private variables

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.PictureBox WaitPictureBox;
        private System.Windows.Forms.Label FindTextLabel;
        private System.Windows.Forms.Label SelectLabel;
        private CCMUI.Controls.CCMButton CancelButton;
        private CCMUI.Controls.CCMButton AssignSessionIDButton;
        private CCMUI.Controls.CCMButton ViewDetailsButton;
        private CCMUI.Controls.CCMButton FindButton;
        public System.Windows.Forms.TextBox NameTextBox;
        private CCMUI.Controls.CMSDataGridView CustomerGrid;
        private CCMUI.Controls.CCMButton EditButton;
        private System.Windows.Forms.Label ViewCustomerLabel;
        private CCMUI.Controls.CCMLine ccmLine2;
        private CCMUI.Controls.CCMLine ccmLine1;
        private System.Windows.Forms.DataGridViewTextBoxColumn CustomerID;
        private System.Windows.Forms.DataGridViewImageColumn UserIdentity;
        private System.Windows.Forms.DataGridViewLinkColumn CustomerName;
        private System.Windows.Forms.DataGridViewTextBoxColumn Gender;
        private System.Windows.Forms.DataGridViewTextBoxColumn EmailID;
        private System.Windows.Forms.DataGridViewTextBoxColumn Mobile;
        private System.Windows.Forms.DataGridViewTextBoxColumn LoginID;
        private System.Windows.Forms.DataGridViewTextBoxColumn CustomerTypeId;
        private System.Windows.Forms.DataGridViewTextBoxColumn CustomerType;
        private System.Windows.Forms.DataGridViewTextBoxColumn RegistrationDate;
        private System.Windows.Forms.DataGridViewTextBoxColumn IsBlockCustomer;
        #endregion

        #region public variables

        public bool isFindLocalButtonClick = false;
        private bool isTextChanged = false;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion
        #region Web Designer Generated Code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SearchCustomers_Mini));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            this.WaitPictureBox = new System.Windows.Forms.PictureBox();
            this.FindTextLabel = new System.Windows.Forms.Label();
            this.SelectLabel = new System.Windows.Forms.Label();
            this.CancelButton = new CCMUI.Controls.CCMButton();
            this.AssignSessionIDButton = new CCMUI.Controls.CCMButton();
            this.ViewDetailsButton = new CCMUI.Controls.CCMButton();
            this.FindButton = new CCMUI.Controls.CCMButton();
            this.NameTextBox = new System.Windows.Forms.TextBox();
            this.CustomerGrid = new CCMUI.Controls.CMSDataGridView();
            this.EditButton = new CCMUI.Controls.CCMButton();
            this.ViewCustomerLabel = new System.Windows.Forms.Label();
            this.ccmLine2 = new CCMUI.Controls.CCMLine();
            this.ccmLine1 = new CCMUI.Controls.CCMLine();
            this.CustomerID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.UserIdentity = new System.Windows.Forms.DataGridViewImageColumn();
            this.CustomerName = new System.Windows.Forms.DataGridViewLinkColumn();
            this.Gender = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.EmailID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Mobile = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.LoginID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CustomerTypeId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CustomerType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.RegistrationDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.IsBlockCustomer = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.WaitPictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CustomerGrid)).BeginInit();
            this.SuspendLayout();
            // 
            // WaitPictureBox
            // 
            this.WaitPictureBox.BackColor = System.Drawing.Color.White;
            this.WaitPictureBox.Image = ((System.Drawing.Image)(ZalrodexConstants.GetResourceBitmap("srchanim")));
            resources.ApplyResources(this.WaitPictureBox, "WaitPictureBox");
            this.WaitPictureBox.Name = "WaitPictureBox";
            this.WaitPictureBox.TabStop = false;
            // 
            // FindTextLabel
            // 
            resources.ApplyResources(this.FindTextLabel, "FindTextLabel");
            this.FindTextLabel.Name = "FindTextLabel";
            // 
            // SelectLabel
            // 
            resources.ApplyResources(this.SelectLabel, "SelectLabel");
            this.SelectLabel.Name = "SelectLabel";
            // 
            // CancelButton
            // 
            this.CancelButton.BackColor = System.Drawing.Color.FromArgb(0, 225, 225, 225);
            this.CancelButton.DialogResult = System.Windows.Forms.DialogResult.None;
            resources.ApplyResources(this.CancelButton, "CancelButton");
            this.CancelButton.Name = "CancelButton";
            this.CancelButton.Scheme = CCMUI.Controls.CCMButton.Schemes.Blue;
            this.CancelButton.Click += new System.EventHandler(this.CancelButton_Click);
            // 
            // AssignSessionIDButton
            // 
            this.AssignSessionIDButton.BackColor = System.Drawing.Color.FromArgb(0, 225, 225, 225);
            this.AssignSessionIDButton.DialogResult = System.Windows.Forms.DialogResult.None;
            resources.ApplyResources(this.AssignSessionIDButton, "AssignSessionIDButton");
            this.AssignSessionIDButton.Name = "AssignSessionIDButton";
            this.AssignSessionIDButton.Scheme = CCMUI.Controls.CCMButton.Schemes.Blue;
            this.AssignSessionIDButton.Click += new System.EventHandler(this.AssignSessionIDButton_Click);
            // 
            // ViewDetailsButton
            // 
            this.ViewDetailsButton.BackColor = System.Drawing.Color.FromArgb(0, 225, 225, 225);
            this.ViewDetailsButton.DialogResult = System.Windows.Forms.DialogResult.None;
            resources.ApplyResources(this.ViewDetailsButton, "ViewDetailsButton");
            this.ViewDetailsButton.Name = "ViewDetailsButton";
            this.ViewDetailsButton.Scheme = CCMUI.Controls.CCMButton.Schemes.Blue;
            this.ViewDetailsButton.Click += new System.EventHandler(this.ViewDetailsButton_Click);
            // 
            // FindButton
            // 
            this.FindButton.BackColor = System.Drawing.Color.FromArgb(0, 225, 225, 225);
            this.FindButton.DialogResult = System.Windows.Forms.DialogResult.None;
            resources.ApplyResources(this.FindButton, "FindButton");
            this.FindButton.ForeColor = System.Drawing.SystemColors.ControlText;
            this.FindButton.Name = "FindButton";
            this.FindButton.Scheme = CCMUI.Controls.CCMButton.Schemes.Blue;
            this.FindButton.Click += new System.EventHandler(this.FindButton_Click);
            this.FindButton.LostFocus += new System.EventHandler(this.SearchTextBox_LostFocus);
            // 
            // NameTextBox
            // 
            resources.ApplyResources(this.NameTextBox, "NameTextBox");
            this.NameTextBox.Name = "NameTextBox";
            this.NameTextBox.TextChanged += new System.EventHandler(this.NameTextBox_TextChanged);
            this.NameTextBox.GotFocus += new System.EventHandler(this.SearchTextBox_GotFocus);
            this.NameTextBox.LostFocus += new System.EventHandler(this.SearchTextBox_LostFocus);
            // 
            // CustomerGrid
            // 
            this.CustomerGrid.AbsoluteResize = false;
            this.CustomerGrid.AllowUserToAddRows = false;
            this.CustomerGrid.AllowUserToDeleteRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(240, 240, 240);
            this.CustomerGrid.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            resources.ApplyResources(this.CustomerGrid, "CustomerGrid");
            this.CustomerGrid.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.CustomerGrid.BackgroundColor = System.Drawing.Color.White;
            this.CustomerGrid.BorderColor = System.Drawing.Color.Black;
            this.CustomerGrid.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.SingleHorizontal;
            this.CustomerGrid.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.Silver;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.FromArgb(207, 221, 240);
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.CustomerGrid.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.CustomerGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.CustomerGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.CustomerID,
            this.UserIdentity,
            this.CustomerName,
            this.Gender,
            this.EmailID,
            this.Mobile,
            this.LoginID,
            this.CustomerTypeId,
            this.CustomerType,
            this.RegistrationDate,
            this.IsBlockCustomer});
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.CustomerGrid.DefaultCellStyle = dataGridViewCellStyle3;
            this.CustomerGrid.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.CustomerGrid.EnableHeadersVisualStyles = false;
            this.CustomerGrid.GridColor = System.Drawing.Color.FromArgb(150, 150, 150);
            this.CustomerGrid.MultiSelect = false;
            this.CustomerGrid.Name = "CustomerGrid";
            this.CustomerGrid.ReadOnly = true;
            this.CustomerGrid.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.Color.FromArgb(255, 240, 194);
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.Color.FromArgb(255, 240, 194);
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.CustomerGrid.RowHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.CustomerGrid.RowHeadersVisible = false;
            dataGridViewCellStyle5.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.Color.LightSteelBlue;
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.Color.White;
            this.CustomerGrid.RowsDefaultCellStyle = dataGridViewCellStyle5;
            this.CustomerGrid.RowTemplate.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.CustomerGrid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.CustomerGrid.SortColumns = null;
            this.CustomerGrid.StandardTab = true;
            this.CustomerGrid.Sorted += new System.EventHandler(this.CustomerGrid_Sorted);
            this.CustomerGrid.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.CustomerGrid_CellDoubleClick);
            this.CustomerGrid.CurrentCellSelectionChange += new System.EventHandler(this.CustomerGrid_CurrentCellSelectionChange);
            this.CustomerGrid.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.CustomerGrid_CellFormatting);
            this.CustomerGrid.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CustomerGrid_KeyDown);
            this.CustomerGrid.DataBindingComplete += new System.Windows.Forms.DataGridViewBindingCompleteEventHandler(this.CustomerGrid_DataBindingComplete);
            this.CustomerGrid.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.CustomerGrid_CellContentClick);
            // 
            // EditButton
            // 
            this.EditButton.BackColor = System.Drawing.Color.FromArgb(0, 225, 225, 225);
            this.EditButton.DialogResult = System.Windows.Forms.DialogResult.None;
            resources.ApplyResources(this.EditButton, "EditButton");
            this.EditButton.Name = "EditButton";
            this.EditButton.Scheme = CCMUI.Controls.CCMButton.Schemes.Blue;
            this.EditButton.Click += new System.EventHandler(this.EditButton_Click);
            // 
            // ViewCustomerLabel
            // 
            resources.ApplyResources(this.ViewCustomerLabel, "ViewCustomerLabel");
            this.ViewCustomerLabel.ForeColor = System.Drawing.Color.FromArgb(52, 70, 244);
            this.ViewCustomerLabel.Name = "ViewCustomerLabel";
            // 
            // ccmLine2
            // 
            this.ccmLine2.LineColor = System.Drawing.Color.FromArgb(150, 150, 150);
            this.ccmLine2.LineWidth = 1;
            resources.ApplyResources(this.ccmLine2, "ccmLine2");
            this.ccmLine2.Name = "ccmLine2";
            this.ccmLine2.TabStop = false;
            this.ccmLine2.Vertical = false;

            this.ccmLine1.LineColor = System.Drawing.Color.FromArgb(150, 150, 150);
            this.ccmLine1.LineWidth = 1;
            resources.ApplyResources(this.ccmLine1, "ccmLine1");
            this.ccmLine1.Name = "ccmLine1";
            this.ccmLine1.TabStop = false;
            this.ccmLine1.Vertical = false;
            // 
            // CustomerID
            // 
            resources.ApplyResources(this.CustomerID, "CustomerID");
            this.CustomerID.Name = "CustomerID";
            this.CustomerID.ReadOnly = true;
            // 
            // UserIdentity
            // 
            this.UserIdentity.FillWeight = 24F;
            resources.ApplyResources(this.UserIdentity, "UserIdentity");
            this.UserIdentity.Name = "UserIdentity";
            this.UserIdentity.ReadOnly = true;
            this.UserIdentity.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.UserIdentity.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // CustomerName
            // 
            this.CustomerName.ActiveLinkColor = System.Drawing.Color.White;
            dataGridViewCellStyle6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle6.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle6.SelectionForeColor = System.Drawing.Color.White;
            this.CustomerName.DefaultCellStyle = dataGridViewCellStyle6;
            this.CustomerName.FillWeight = 130F;
            resources.ApplyResources(this.CustomerName, "CustomerName");
            this.CustomerName.LinkColor = System.Drawing.Color.Blue;
            this.CustomerName.Name = "CustomerName";
            this.CustomerName.ReadOnly = true;
            this.CustomerName.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.CustomerName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.CustomerName.VisitedLinkColor = System.Drawing.Color.Blue;
            // 
            // Gender
            // 
            this.Gender.FillWeight = 80F;
            resources.ApplyResources(this.Gender, "Gender");
            this.Gender.Name = "Gender";
            this.Gender.ReadOnly = true;
            // 
            // EmailID
            // 
            this.EmailID.FillWeight = 140F;
            resources.ApplyResources(this.EmailID, "EmailID");
            this.EmailID.Name = "EmailID";
            this.EmailID.ReadOnly = true;
            // 
            // Mobile
            // 
            this.Mobile.FillWeight = 95F;
            resources.ApplyResources(this.Mobile, "Mobile");
            this.Mobile.Name = "Mobile";
            this.Mobile.ReadOnly = true;
            // 
            // LoginID
            // 
            this.LoginID.FillWeight = 105F;
            resources.ApplyResources(this.LoginID, "LoginID");
            this.LoginID.Name = "LoginID";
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
            dataGridViewCellStyle7.Format = "dd\\/MM\\/yyyy";
            this.RegistrationDate.DefaultCellStyle = dataGridViewCellStyle7;
            this.RegistrationDate.FillWeight = 80F;
            resources.ApplyResources(this.RegistrationDate, "RegistrationDate");
            this.RegistrationDate.Name = "RegistrationDate";
            this.RegistrationDate.ReadOnly = true;
            // 
            // IsBlockCustomer
            // 
            resources.ApplyResources(this.IsBlockCustomer, "IsBlockCustomer");
            this.IsBlockCustomer.Name = "IsBlockCustomer";
            this.IsBlockCustomer.ReadOnly = true;
            this.IsBlockCustomer.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // SearchCustomers_Mini
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(225, 225, 225);
            this.Controls.Add(this.ccmLine1);
            this.Controls.Add(this.ccmLine2);
            this.Controls.Add(this.ViewCustomerLabel);
            this.Controls.Add(this.EditButton);
            this.Controls.Add(this.WaitPictureBox);
            this.Controls.Add(this.FindTextLabel);
            this.Controls.Add(this.SelectLabel);
            this.Controls.Add(this.CancelButton);
            this.Controls.Add(this.AssignSessionIDButton);
            this.Controls.Add(this.ViewDetailsButton);
            this.Controls.Add(this.FindButton);
            this.Controls.Add(this.NameTextBox);
            this.Controls.Add(this.CustomerGrid);
            this.KeyPreview = true;
            this.Name = "SearchCustomers_Mini";
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.ViewCustomers_Load);
            ((System.ComponentModel.ISupportInitialize)(this.WaitPictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CustomerGrid)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}

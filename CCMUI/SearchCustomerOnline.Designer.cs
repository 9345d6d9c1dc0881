using CCMUI.UILibrary;
using CCMUI.Controls;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
namespace CCMUI 
{
	public partial class SearchCustomerOnline : CCMDialog
	{
		#region Component Designer generated code
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
					components.Dispose();
			}
			base.Dispose( disposing );
		}
		#endregion

        #region Designer generated code
        #region Private Variables
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        #endregion
        #region Controls Declaration

        /// <summary>  
        /// Panel 3 in which the searched customers are listed.
        /// </summary>
        private System.Windows.Forms.Panel panel3;
        
        /// <summary>
        /// Panel 4 in which Customer is Added/Edited.
        /// </summary>
        private System.Windows.Forms.Panel panel4;

        /// <summary>
        /// Label of CustomerGrid in which the founded result will displayed.
        /// </summary>
        private System.Windows.Forms.Label CustomerGridLabel;

        /// <summary>
        /// Separator line above the buttons.
        /// </summary>
        private CCMLine ccmLine1;

        /// <summary>
        /// NextButton is used to go NextButton panel
        /// </summary>
        private CCMButton NextButton;

        /// <summary>
        /// CancelButton is used to Cancel the Search Customer Panel.
        /// </summary>
        private CCMButton CancelButton;

        /// <summary>
        /// PreviousButton is used to go back to Previous Panel
        /// </summary>
        private CCMButton PreviousButton;

        /// <summary>
        /// CustomerGrid is used to show the searched result.
        /// </summary>
        private CMSDataGridView CustomerGrid;

        /// <summary>
        /// CustomerID is used to store the CustomerID of the Customer.
        /// </summary>
        private DataGridViewTextBoxColumn CustomerID;

        /// <summary>
        /// CustomerName of the Customer is stored in CustomerName column.
        /// </summary>
        private DataGridViewTextBoxColumn CustomerName;

        /// <summary>
        /// LoginID of the Customer is stored in LoginID column.
        /// </summary>
        private DataGridViewTextBoxColumn LoginID;

        /// <summary>
        /// CustomerTypeStatus of the Customer is stored in CustomerTypeStatus column.
        /// </summary>
        private DataGridViewTextBoxColumn CustomerTypeStatus;

        /// <summary>
        /// CustomerType of the Customer is stored in CustomerType column.
        /// </summary>
        private DataGridViewTextBoxColumn CustomerType;

        /// <summary>
        /// Mobile Number of the Customer is stored in Mobile column.
        /// </summary>
        private DataGridViewTextBoxColumn Mobile;

        /// <summary>
        /// IsVerified is used to differentiate the Customer is Verified or Not.
        /// </summary>
        private DataGridViewTextBoxColumn IsVerified;

        /// <summary>
        /// This is wait image picture box which display the wait image.
        /// </summary>
        private PictureBox WaitPictureBox;

        /// <summary>
        /// It is the label displayed in front of the search result.
        /// </summary>
        private System.Windows.Forms.Label customerCountLabel1;

        /// <summary>
        /// It displays the number of results with the search criteria in bold.
        /// </summary>
        private RichTextBox customerCountLabel;

        /// <summary>
        /// This is Register User Button which used to Register new Customer.
        /// </summary>
        private CCMButton RegisterUserButton;

        #endregion

        #region Component Initialization methods

        /// <summary>
        /// Required method for Designer support - do not modify
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SearchCustomerOnline));
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
            this.panel3 = new System.Windows.Forms.Panel();
            this.customerCountLabel = new System.Windows.Forms.RichTextBox();
            this.customerCountLabel1 = new System.Windows.Forms.Label();
            this.WaitPictureBox = new System.Windows.Forms.PictureBox();
            this.CustomerGrid = new CCMUI.Controls.CMSDataGridView();
            this.CustomerID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CustomerName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.LoginID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CustomerTypeStatus = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CustomerType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Mobile = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.IsVerified = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CustomerGridLabel = new System.Windows.Forms.Label();
            this.panel4 = new System.Windows.Forms.Panel();
            this.ccmLine1 = new CCMUI.Controls.CCMLine();
            this.NextButton = new CCMUI.Controls.CCMButton();
            this.CancelButton = new CCMUI.Controls.CCMButton();
            this.PreviousButton = new CCMUI.Controls.CCMButton();
            this.RegisterUserButton = new CCMUI.Controls.CCMButton();
            this.panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.WaitPictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CustomerGrid)).BeginInit();
            this.SuspendLayout();
            // 
            // panel3
            // 
            this.panel3.AccessibleDescription = null;
            this.panel3.AccessibleName = null;
            resources.ApplyResources(this.panel3, "panel3");
            this.panel3.BackColor = System.Drawing.Color.White;
            this.panel3.BackgroundImage = null;
            this.panel3.Controls.Add(this.customerCountLabel);
            this.panel3.Controls.Add(this.customerCountLabel1);
            this.panel3.Controls.Add(this.WaitPictureBox);
            this.panel3.Controls.Add(this.CustomerGrid);
            this.panel3.Controls.Add(this.CustomerGridLabel);
            this.panel3.Font = null;
            this.panel3.Name = "panel3";
            // 
            // customerCountLabel
            // 
            this.customerCountLabel.AccessibleDescription = null;
            this.customerCountLabel.AccessibleName = null;
            resources.ApplyResources(this.customerCountLabel, "customerCountLabel");
            this.customerCountLabel.BackColor = System.Drawing.Color.White;
            this.customerCountLabel.BackgroundImage = null;
            this.customerCountLabel.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.customerCountLabel.Name = "customerCountLabel";
            this.customerCountLabel.ReadOnly = true;
            this.customerCountLabel.TabStop = false;
            this.customerCountLabel.Text = GaldaRio.ZalrodexConstants.GetResourceString("String3");
            // 
            // customerCountLabel1
            // 
            this.customerCountLabel1.AccessibleDescription = null;
            this.customerCountLabel1.AccessibleName = null;
            resources.ApplyResources(this.customerCountLabel1, "customerCountLabel1");
            this.customerCountLabel1.BackColor = System.Drawing.Color.Transparent;
            this.customerCountLabel1.ForeColor = System.Drawing.Color.Black;
            this.customerCountLabel1.Name = "customerCountLabel1";
            // 
            // WaitPictureBox
            // 
            this.WaitPictureBox.AccessibleDescription = null;
            this.WaitPictureBox.AccessibleName = null;
            resources.ApplyResources(this.WaitPictureBox, "WaitPictureBox");
            this.WaitPictureBox.BackColor = System.Drawing.Color.White;
            this.WaitPictureBox.BackgroundImage = null;
            this.WaitPictureBox.Font = null;
            this.WaitPictureBox.Image = GaldaRio.ZalrodexConstants.GetResourceBitmap("srchanim");
            this.WaitPictureBox.ImageLocation = null;
            this.WaitPictureBox.Name = "WaitPictureBox";
            this.WaitPictureBox.TabStop = false;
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
            this.CustomerGrid.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(136)))), ((int)(((byte)(176)))), ((int)(((byte)(228)))));
            this.CustomerGrid.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.SingleHorizontal;
            this.CustomerGrid.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(207)))), ((int)(((byte)(221)))), ((int)(((byte)(240)))));
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(207)))), ((int)(((byte)(221)))), ((int)(((byte)(240)))));
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.CustomerGrid.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.CustomerGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.CustomerGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.CustomerID,
            this.CustomerName,
            this.LoginID,
            this.CustomerTypeStatus,
            this.CustomerType,
            this.Mobile,
            this.IsVerified});
            this.CustomerGrid.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.CustomerGrid.Font = null;
            this.CustomerGrid.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(136)))), ((int)(((byte)(176)))), ((int)(((byte)(228)))));
            this.CustomerGrid.MultiSelect = false;
            this.CustomerGrid.Name = "CustomerGrid";
            this.CustomerGrid.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(240)))), ((int)(((byte)(194)))));
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(240)))), ((int)(((byte)(194)))));
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.CustomerGrid.RowHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.CustomerGrid.RowHeadersVisible = false;
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(240)))), ((int)(((byte)(194)))));
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.Black;
            this.CustomerGrid.RowsDefaultCellStyle = dataGridViewCellStyle3;
            this.CustomerGrid.RowTemplate.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.CustomerGrid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.CustomerGrid.SortColumns = null;
            this.CustomerGrid.StandardTab = true;
            this.CustomerGrid.CurrentCellSelectionChange += new System.EventHandler(this.CustomerGrid_CurrentCellSelectionChange);
            this.CustomerGrid.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CustomerGrid_KeyDown);
            // 
            // CustomerID
            // 
            resources.ApplyResources(this.CustomerID, "CustomerID");
            this.CustomerID.Name = "CustomerId";
            this.CustomerID.ReadOnly = true;
            // 
            // CustomerName
            // 
            resources.ApplyResources(this.CustomerName, "CustomerName");
            this.CustomerName.Name = "CustomerName";
            this.CustomerName.ReadOnly = true;
            // 
            // LoginID
            // 
            resources.ApplyResources(this.LoginID, "LoginID");
            this.LoginID.Name = "LoginID";
            this.LoginID.ReadOnly = true;
            // 
            // CustomerTypeStatus
            // 
            resources.ApplyResources(this.CustomerTypeStatus, "CustomerTypeStatus");
            this.CustomerTypeStatus.Name = "CustomerTypeStatus";
            this.CustomerTypeStatus.ReadOnly = true;
            // 
            // CustomerType
            // 
            resources.ApplyResources(this.CustomerType, "CustomerType");
            this.CustomerType.Name = "CustomerType";
            this.CustomerType.ReadOnly = true;
            // 
            // Mobile
            // 
            resources.ApplyResources(this.Mobile, "Mobile");
            this.Mobile.Name = "Mobile";
            this.Mobile.ReadOnly = true;
            // 
            // IsVerified
            // 
            resources.ApplyResources(this.IsVerified, "IsVerified");
            this.IsVerified.Name = "IsVerified";
            this.IsVerified.ReadOnly = true;
            // 
            // CustomerGridLabel
            // 
            this.CustomerGridLabel.AccessibleDescription = null;
            this.CustomerGridLabel.AccessibleName = null;
            resources.ApplyResources(this.CustomerGridLabel, "CustomerGridLabel");
            this.CustomerGridLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(84)))), ((int)(((byte)(227)))));
            this.CustomerGridLabel.Name = "CustomerGridLabel";
            // 
            // panel4
            // 
            this.panel4.AccessibleDescription = null;
            this.panel4.AccessibleName = null;
            resources.ApplyResources(this.panel4, "panel4");
            this.panel4.BackgroundImage = null;
            this.panel4.Font = null;
            this.panel4.Name = "panel4";
            // 
            // ccmLine1
            // 
            this.ccmLine1.AccessibleDescription = null;
            this.ccmLine1.AccessibleName = null;
            this.ccmLine1.LineColor = System.Drawing.Color.Silver;
            this.ccmLine1.LineWidth = 1;
            resources.ApplyResources(this.ccmLine1, "ccmLine1");
            this.ccmLine1.BackgroundImage = null;
            this.ccmLine1.Font = null;
            this.ccmLine1.Name = "ccmLine1";
            this.ccmLine1.TabStop = false;
            this.ccmLine1.Vertical = false;
            // 
            // NextButton
            // 
            this.NextButton.AccessibleDescription = null;
            this.NextButton.AccessibleName = null;
            this.NextButton.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.NextButton.BackgroundImage = null;
            this.NextButton.DialogResult = System.Windows.Forms.DialogResult.None;
            resources.ApplyResources(this.NextButton, "NextButton");
            this.NextButton.Font = null;
            this.NextButton.Name = "NextButton";
            this.NextButton.Scheme = CCMUI.Controls.CCMButton.Schemes.Blue;
            this.NextButton.Click += new System.EventHandler(this.NextButton_Click);
            // 
            // CancelButton
            // 
            this.CancelButton.AccessibleDescription = null;
            this.CancelButton.AccessibleName = null;
            this.CancelButton.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.CancelButton.BackgroundImage = null;
            this.CancelButton.DialogResult = System.Windows.Forms.DialogResult.None;
            resources.ApplyResources(this.CancelButton, "CancelButton");
            this.CancelButton.Font = null;
            this.CancelButton.Name = "CancelButton";
            this.CancelButton.Scheme = CCMUI.Controls.CCMButton.Schemes.Blue;
            this.CancelButton.Click += new System.EventHandler(this.CancelButton_Click);
            // 
            // PreviousButton
            // 
            this.PreviousButton.AccessibleDescription = null;
            this.PreviousButton.AccessibleName = null;
            this.PreviousButton.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.PreviousButton.BackgroundImage = null;
            this.PreviousButton.DialogResult = System.Windows.Forms.DialogResult.None;
            resources.ApplyResources(this.PreviousButton, "PreviousButton");
            this.PreviousButton.Font = null;
            this.PreviousButton.Name = "PreviousButton";
            this.PreviousButton.Scheme = CCMUI.Controls.CCMButton.Schemes.Blue;
            this.PreviousButton.Click += new System.EventHandler(this.PreviousButton_Click);
            // 
            // RegisterUserButton
            // 
            this.RegisterUserButton.AccessibleDescription = null;
            this.RegisterUserButton.AccessibleName = null;
            this.RegisterUserButton.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.RegisterUserButton.BackgroundImage = null;
            this.RegisterUserButton.DialogResult = System.Windows.Forms.DialogResult.None;
            resources.ApplyResources(this.RegisterUserButton, "RegisterUserButton");
            this.RegisterUserButton.Font = null;
            this.RegisterUserButton.Name = "RegisterUserButton";
            this.RegisterUserButton.Scheme = CCMUI.Controls.CCMButton.Schemes.Blue;
            this.RegisterUserButton.Click += new System.EventHandler(this.RegisterUserButton_Click);
            // 
            // SearchCustomerOnline
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.BackgroundImage = null;
            this.Controls.Add(this.RegisterUserButton);
            this.Controls.Add(this.PreviousButton);
            this.Controls.Add(this.CancelButton);
            this.Controls.Add(this.NextButton);
            this.Controls.Add(this.ccmLine1);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.panel4);
            this.Font = null;
            this.Icon = null;
            this.KeyPreview = true;
            this.Name = "SearchCustomerOnline";
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.SearchCustomerOnline_Load);
            this.Move += new System.EventHandler(this.SearchCustomerOnline_Move);
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.WaitPictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CustomerGrid)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        #endregion
    }
}

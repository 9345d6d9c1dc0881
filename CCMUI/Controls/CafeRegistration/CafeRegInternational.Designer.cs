namespace CCMUI.Controls.CafeRegistration
{
    partial class CafeRegInternational
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// 
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CafeRegInternational));
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.AllFieldsMandatoryLabel = new System.Windows.Forms.Label();
            this.ccmLine1 = new CCMLine();
            this.labelCafeCode = new System.Windows.Forms.Label();
            this.CafeCodetextBox = new System.Windows.Forms.TextBox();
            this.labelCafeName = new System.Windows.Forms.Label();
            this.FinishButton = new CCMButton();
            this.CancelButton = new CCMButton();
            this.labelOwnerID = new System.Windows.Forms.Label();
            this.OwnerEmailIDTextBox = new System.Windows.Forms.TextBox();
            this.BottomLine = new CCMLine();
            this.labelOwnerFirstName = new System.Windows.Forms.Label();
            this.OwnerFirstNameTextBox = new System.Windows.Forms.TextBox();
            this.CafeNameTextBox = new System.Windows.Forms.TextBox();
            this.labelOpenTermsCondition = new System.Windows.Forms.LinkLabel();
            this.labelCountry = new System.Windows.Forms.Label();
            this.checkBoxReceiveMailer = new System.Windows.Forms.CheckBox();
            this.checkBoxTermsCondition = new System.Windows.Forms.CheckBox();
            this.CountryDropDown = new System.Windows.Forms.ComboBox();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            this.splitContainer1.AccessibleDescription = null;
            this.splitContainer1.AccessibleName = null;
            resources.ApplyResources(this.splitContainer1, "splitContainer1");
            this.splitContainer1.BackgroundImage = null;
            this.splitContainer1.Font = null;
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.AccessibleDescription = null;
            this.splitContainer1.Panel1.AccessibleName = null;
            resources.ApplyResources(this.splitContainer1.Panel1, "splitContainer1.Panel1");
            this.splitContainer1.Panel1.BackgroundImage = null;
            this.splitContainer1.Panel1.Controls.Add(this.AllFieldsMandatoryLabel);
            this.splitContainer1.Panel1.Controls.Add(this.ccmLine1);
            this.splitContainer1.Panel1.Controls.Add(this.labelCafeCode);
            this.splitContainer1.Panel1.Controls.Add(this.CafeCodetextBox);
            this.splitContainer1.Panel1.Font = null;
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.AccessibleDescription = null;
            this.splitContainer1.Panel2.AccessibleName = null;
            resources.ApplyResources(this.splitContainer1.Panel2, "splitContainer1.Panel2");
            this.splitContainer1.Panel2.BackgroundImage = null;
            this.splitContainer1.Panel2.Controls.Add(this.labelCafeName);
            this.splitContainer1.Panel2.Controls.Add(this.FinishButton);
            this.splitContainer1.Panel2.Controls.Add(this.CancelButton);
            this.splitContainer1.Panel2.Controls.Add(this.labelOwnerID);
            this.splitContainer1.Panel2.Controls.Add(this.OwnerEmailIDTextBox);
            this.splitContainer1.Panel2.Controls.Add(this.BottomLine);
            this.splitContainer1.Panel2.Controls.Add(this.labelOwnerFirstName);
            this.splitContainer1.Panel2.Controls.Add(this.OwnerFirstNameTextBox);
            this.splitContainer1.Panel2.Controls.Add(this.CafeNameTextBox);
            this.splitContainer1.Panel2.Controls.Add(this.labelOpenTermsCondition);
            this.splitContainer1.Panel2.Controls.Add(this.labelCountry);
            this.splitContainer1.Panel2.Controls.Add(this.checkBoxReceiveMailer);
            this.splitContainer1.Panel2.Controls.Add(this.checkBoxTermsCondition);
            this.splitContainer1.Panel2.Controls.Add(this.CountryDropDown);
            this.splitContainer1.Panel2.Font = null;
            // 
            // AllFieldsMandatoryLabel
            // 
            this.AllFieldsMandatoryLabel.AccessibleDescription = null;
            this.AllFieldsMandatoryLabel.AccessibleName = null;
            resources.ApplyResources(this.AllFieldsMandatoryLabel, "AllFieldsMandatoryLabel");
            this.AllFieldsMandatoryLabel.ForeColor = System.Drawing.Color.FromArgb(0, 84, 227);
            this.AllFieldsMandatoryLabel.Name = "AllFieldsMandatoryLabel";
            // 
            // ccmLine1
            // 
            this.ccmLine1.AccessibleDescription = null;
            this.ccmLine1.AccessibleName = null;
            resources.ApplyResources(this.ccmLine1, "ccmLine1");
            this.ccmLine1.BackgroundImage = null;
            this.ccmLine1.Font = null;
            this.ccmLine1.LineColor = System.Drawing.Color.Silver;
            this.ccmLine1.LineWidth = 1;
            this.ccmLine1.Name = "ccmLine1";
            this.ccmLine1.TabStop = false;
            this.ccmLine1.Vertical = false;
            // 
            // labelCafeCode
            // 
            this.labelCafeCode.AccessibleDescription = null;
            this.labelCafeCode.AccessibleName = null;
            resources.ApplyResources(this.labelCafeCode, "labelCafeCode");
            this.labelCafeCode.BackColor = System.Drawing.Color.Transparent;
            this.labelCafeCode.Name = "labelCafeCode";
            this.labelCafeCode.UseCompatibleTextRendering = true;
            // 
            // CafeCodetextBox
            // 
            this.CafeCodetextBox.AccessibleDescription = null;
            this.CafeCodetextBox.AccessibleName = null;
            resources.ApplyResources(this.CafeCodetextBox, "CafeCodetextBox");
            this.CafeCodetextBox.BackgroundImage = null;
            this.CafeCodetextBox.Name = "CafeCodetextBox";
            this.CafeCodetextBox.ReadOnly = true;
            // 
            // labelCafeName
            // 
            this.labelCafeName.AccessibleDescription = null;
            this.labelCafeName.AccessibleName = null;
            resources.ApplyResources(this.labelCafeName, "labelCafeName");
            this.labelCafeName.BackColor = System.Drawing.Color.Transparent;
            this.labelCafeName.Name = "labelCafeName";
            this.labelCafeName.UseCompatibleTextRendering = true;
            // 
            // FinishButton
            // 
            this.FinishButton.AccessibleDescription = null;
            this.FinishButton.AccessibleName = null;
            resources.ApplyResources(this.FinishButton, "FinishButton");
            this.FinishButton.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(236)))), ((int)(((byte)(233)))), ((int)(((byte)(216)))));
            this.FinishButton.BackgroundImage = null;
            this.FinishButton.DialogResult = System.Windows.Forms.DialogResult.None;
            this.FinishButton.Font = null;
            this.FinishButton.Name = "FinishButton";
            this.FinishButton.Scheme = CCMButton.Schemes.Blue;
            this.FinishButton.Click += new System.EventHandler(this.FinishButton_Click);
            // 
            // CancelButton
            // 
            this.CancelButton.AccessibleDescription = null;
            this.CancelButton.AccessibleName = null;
            resources.ApplyResources(this.CancelButton, "CancelButton");
            this.CancelButton.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(236)))), ((int)(((byte)(233)))), ((int)(((byte)(216)))));
            this.CancelButton.BackgroundImage = null;
            this.CancelButton.DialogResult = System.Windows.Forms.DialogResult.None;
            this.CancelButton.Font = null;
            this.CancelButton.Name = "CancelButton";
            this.CancelButton.Scheme = CCMButton.Schemes.Blue;
            this.CancelButton.Click += new System.EventHandler(this.CancelButton_Click);
            // 
            // labelOwnerID
            // 
            this.labelOwnerID.AccessibleDescription = null;
            this.labelOwnerID.AccessibleName = null;
            resources.ApplyResources(this.labelOwnerID, "labelOwnerID");
            this.labelOwnerID.BackColor = System.Drawing.Color.Transparent;
            this.labelOwnerID.Name = "labelOwnerID";
            this.labelOwnerID.UseCompatibleTextRendering = true;
            // 
            // OwnerEmailIDTextBox
            // 
            this.OwnerEmailIDTextBox.AccessibleDescription = null;
            this.OwnerEmailIDTextBox.AccessibleName = null;
            resources.ApplyResources(this.OwnerEmailIDTextBox, "OwnerEmailIDTextBox");
            this.OwnerEmailIDTextBox.BackgroundImage = null;
            this.OwnerEmailIDTextBox.Name = "OwnerEmailIDTextBox";
            // 
            // BottomLine
            // 
            this.BottomLine.AccessibleDescription = null;
            this.BottomLine.AccessibleName = null;
            resources.ApplyResources(this.BottomLine, "BottomLine");
            this.BottomLine.BackgroundImage = null;
            this.BottomLine.Font = null;
            this.BottomLine.LineColor = System.Drawing.Color.Silver;
            this.BottomLine.LineWidth = 1;
            this.BottomLine.Name = "BottomLine";
            this.BottomLine.TabStop = false;
            this.BottomLine.Vertical = false;
            // 
            // labelOwnerFirstName
            // 
            this.labelOwnerFirstName.AccessibleDescription = null;
            this.labelOwnerFirstName.AccessibleName = null;
            resources.ApplyResources(this.labelOwnerFirstName, "labelOwnerFirstName");
            this.labelOwnerFirstName.BackColor = System.Drawing.Color.Transparent;
            this.labelOwnerFirstName.Name = "labelOwnerFirstName";
            this.labelOwnerFirstName.UseCompatibleTextRendering = true;
            // 
            // OwnerFirstNameTextBox
            // 
            this.OwnerFirstNameTextBox.AccessibleDescription = null;
            this.OwnerFirstNameTextBox.AccessibleName = null;
            resources.ApplyResources(this.OwnerFirstNameTextBox, "OwnerFirstNameTextBox");
            this.OwnerFirstNameTextBox.BackgroundImage = null;
            this.OwnerFirstNameTextBox.Name = "OwnerFirstNameTextBox";
            // 
            // CafeNameTextBox
            // 
            this.CafeNameTextBox.AccessibleDescription = null;
            this.CafeNameTextBox.AccessibleName = null;
            resources.ApplyResources(this.CafeNameTextBox, "CafeNameTextBox");
            this.CafeNameTextBox.BackgroundImage = null;
            this.CafeNameTextBox.Name = "CafeNameTextBox";
            // 
            // labelOpenTermsCondition
            // 
            this.labelOpenTermsCondition.AccessibleDescription = null;
            this.labelOpenTermsCondition.AccessibleName = null;
            resources.ApplyResources(this.labelOpenTermsCondition, "labelOpenTermsCondition");
            this.labelOpenTermsCondition.Font = null;
            this.labelOpenTermsCondition.ForeColor = System.Drawing.Color.FromArgb(0, 84, 227);
            this.labelOpenTermsCondition.LinkColor = System.Drawing.Color.FromArgb(0, 84, 227);
            this.labelOpenTermsCondition.Name = "labelOpenTermsCondition";
            this.labelOpenTermsCondition.TabStop = true;
            this.labelOpenTermsCondition.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.labelOpenTermsCondition_LinkClicked);
            // 
            // labelCountry
            // 
            this.labelCountry.AccessibleDescription = null;
            this.labelCountry.AccessibleName = null;
            resources.ApplyResources(this.labelCountry, "labelCountry");
            this.labelCountry.BackColor = System.Drawing.Color.Transparent;
            this.labelCountry.Name = "labelCountry";
            this.labelCountry.UseCompatibleTextRendering = true;
            // 
            // checkBoxReceiveMailer
            // 
            this.checkBoxReceiveMailer.AccessibleDescription = null;
            this.checkBoxReceiveMailer.AccessibleName = null;
            resources.ApplyResources(this.checkBoxReceiveMailer, "checkBoxReceiveMailer");
            this.checkBoxReceiveMailer.BackgroundImage = null;
            this.checkBoxReceiveMailer.Font = null;
            this.checkBoxReceiveMailer.ForeColor = System.Drawing.Color.FromArgb(0, 84, 227);
            this.checkBoxReceiveMailer.Name = "checkBoxReceiveMailer";
            this.checkBoxReceiveMailer.UseVisualStyleBackColor = true;
            // 
            // checkBoxTermsCondition
            // 
            this.checkBoxTermsCondition.AccessibleDescription = null;
            this.checkBoxTermsCondition.AccessibleName = null;
            resources.ApplyResources(this.checkBoxTermsCondition, "checkBoxTermsCondition");
            this.checkBoxTermsCondition.BackgroundImage = null;
            this.checkBoxTermsCondition.Font = null;
            this.checkBoxTermsCondition.ForeColor = System.Drawing.Color.FromArgb(0, 84, 227);
            this.checkBoxTermsCondition.Name = "checkBoxTermsCondition";
            this.checkBoxTermsCondition.UseVisualStyleBackColor = true;
            // 
            // CountryDropDown
            // 
            this.CountryDropDown.AccessibleDescription = null;
            this.CountryDropDown.AccessibleName = null;
            resources.ApplyResources(this.CountryDropDown, "CountryDropDown");
            this.CountryDropDown.BackgroundImage = null;
            this.CountryDropDown.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CountryDropDown.FormattingEnabled = true;
            this.CountryDropDown.Name = "CountryDropDown";
            // 
            // CafeRegInternational
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = null;
            this.Controls.Add(this.splitContainer1);
            this.Name = "CafeRegInternational";
            this.Load += new System.EventHandler(this.CafeRegInternational_Load);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.PerformLayout();
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.Panel2.PerformLayout();
            this.splitContainer1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ComboBox CountryDropDown;
        private System.Windows.Forms.Label labelCountry;
        private System.Windows.Forms.Label labelCafeCode;
        private CCMLine ccmLine1;
        public System.Windows.Forms.TextBox CafeCodetextBox;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.Label AllFieldsMandatoryLabel;
        private System.Windows.Forms.Label labelCafeName;
        public CCMButton FinishButton;
        private CCMButton CancelButton;
        private System.Windows.Forms.Label labelOwnerID;
        private System.Windows.Forms.TextBox OwnerEmailIDTextBox;
        private CCMLine BottomLine;
        private System.Windows.Forms.Label labelOwnerFirstName;
        private System.Windows.Forms.TextBox OwnerFirstNameTextBox;
        public System.Windows.Forms.TextBox CafeNameTextBox;
        private System.Windows.Forms.LinkLabel labelOpenTermsCondition;
        private System.Windows.Forms.CheckBox checkBoxReceiveMailer;
        private System.Windows.Forms.CheckBox checkBoxTermsCondition;


    }
}

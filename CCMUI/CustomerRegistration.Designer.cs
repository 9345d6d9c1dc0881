namespace CCMUI
{
    using CCMUI.Controls;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public partial class CustomerRegistration : CCMDialog
    {
        private IContainer components;
        private Button buttonFinishSendRegister;
        private Button buttonCancel;
        private Label LoginIDLabel;
        private TextBox LoginIDTextBox;
        private CCMLine ccmLine1;
        private Label lblEmailInfo;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(CustomerRegistration));
            this.buttonFinishSendRegister = new Button();
            this.buttonCancel = new Button();
            this.LoginIDLabel = new Label();
            this.LoginIDTextBox = new TextBox();
            this.ccmLine1 = new CCMLine();
            this.lblEmailInfo = new Label();
            base.SuspendLayout();
            resources.ApplyResources(this.buttonFinishSendRegister, "buttonFinishSendRegister");
            this.buttonFinishSendRegister.Name = "buttonFinishSendRegister";
            this.buttonFinishSendRegister.UseVisualStyleBackColor = true;
            this.buttonFinishSendRegister.Click += new EventHandler(this.buttonFinishSendRegister_Click);
            resources.ApplyResources(this.buttonCancel, "buttonCancel");
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new EventHandler(this.buttonCancel_Click);
            resources.ApplyResources(this.LoginIDLabel, "LoginIDLabel");
            this.LoginIDLabel.Name = "LoginIDLabel";
            resources.ApplyResources(this.LoginIDTextBox, "LoginIDTextBox");
            this.LoginIDTextBox.Name = "LoginIDTextBox";
            this.ccmLine1.LineColor = Color.Silver;
            this.ccmLine1.LineWidth = 1;
            resources.ApplyResources(this.ccmLine1, "ccmLine1");
            this.ccmLine1.Name = "ccmLine1";
            this.ccmLine1.TabStop = false;
            this.ccmLine1.Vertical = false;
            resources.ApplyResources(this.lblEmailInfo, "lblEmailInfo");
            this.lblEmailInfo.BackColor = Color.FromArgb(0xe1, 0xe1, 0xe1);
            this.lblEmailInfo.ForeColor = Color.RoyalBlue;
            this.lblEmailInfo.Name = "lblEmailInfo";
            this.lblEmailInfo.UseMnemonic = false;
            resources.ApplyResources(this, "$this");
            base.AutoScaleMode = AutoScaleMode.Font;
            base.Controls.Add(this.lblEmailInfo);
            base.Controls.Add(this.ccmLine1);
            base.Controls.Add(this.LoginIDLabel);
            base.Controls.Add(this.LoginIDTextBox);
            base.Controls.Add(this.buttonCancel);
            base.Controls.Add(this.buttonFinishSendRegister);
            base.Name = "CustomerRegistration";
            base.Load += new EventHandler(this.CustomerRegistration_Load);
            base.FormClosing += new FormClosingEventHandler(this.CustomerRegistration_FormClosing);
            base.ResumeLayout(false);
            base.PerformLayout();
        }
    }
}

namespace CCMUI
{
    partial class CafeCodeConfiguration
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CafeCodeConfiguration));
            this.lblTerminalName = new System.Windows.Forms.Label();
            this.txtTerminalName = new System.Windows.Forms.Label();
            this.txtCafeCode = new System.Windows.Forms.Label();
            this.lblTerminalCafeCode = new System.Windows.Forms.Label();
            this.rdbChangeNothing = new System.Windows.Forms.RadioButton();
            this.rdbChangeServerSide = new System.Windows.Forms.RadioButton();
            this.chkApplyAllTerminals = new System.Windows.Forms.CheckBox();
            this.ccmLine1 = new CCMUI.Controls.CCMLine();
            this.btnCancel = new CCMUI.Controls.CCMButton();
            this.btnSave = new CCMUI.Controls.CCMButton();
            this.SuspendLayout();
            // 
            // lblTerminalName
            // 
            this.lblTerminalName.AccessibleDescription = null;
            this.lblTerminalName.AccessibleName = null;
            resources.ApplyResources(this.lblTerminalName, "lblTerminalName");
            this.lblTerminalName.Name = "lblTerminalName";
            this.lblTerminalName.UseCompatibleTextRendering = true;
            // 
            // txtTerminalName
            // 
            this.txtTerminalName.AccessibleDescription = null;
            this.txtTerminalName.AccessibleName = null;
            resources.ApplyResources(this.txtTerminalName, "txtTerminalName");
            this.txtTerminalName.Name = "txtTerminalName";
            this.txtTerminalName.UseCompatibleTextRendering = true;
            // 
            // txtCafeCode
            // 
            this.txtCafeCode.AccessibleDescription = null;
            this.txtCafeCode.AccessibleName = null;
            resources.ApplyResources(this.txtCafeCode, "txtCafeCode");
            this.txtCafeCode.Name = "txtCafeCode";
            this.txtCafeCode.UseCompatibleTextRendering = true;
            // 
            // lblTerminalCafeCode
            // 
            this.lblTerminalCafeCode.AccessibleDescription = null;
            this.lblTerminalCafeCode.AccessibleName = null;
            resources.ApplyResources(this.lblTerminalCafeCode, "lblTerminalCafeCode");
            this.lblTerminalCafeCode.Name = "lblTerminalCafeCode";
            this.lblTerminalCafeCode.UseCompatibleTextRendering = true;
            // 
            // rdbChangeNothing
            // 
            this.rdbChangeNothing.AccessibleDescription = null;
            this.rdbChangeNothing.AccessibleName = null;
            resources.ApplyResources(this.rdbChangeNothing, "rdbChangeNothing");
            this.rdbChangeNothing.BackgroundImage = null;
            this.rdbChangeNothing.Font = null;
            this.rdbChangeNothing.Name = "rdbChangeNothing";
            this.rdbChangeNothing.TabStop = true;
            this.rdbChangeNothing.UseVisualStyleBackColor = true;
            // 
            // rdbChangeServerSide
            // 
            this.rdbChangeServerSide.AccessibleDescription = null;
            this.rdbChangeServerSide.AccessibleName = null;
            resources.ApplyResources(this.rdbChangeServerSide, "rdbChangeServerSide");
            this.rdbChangeServerSide.BackgroundImage = null;
            this.rdbChangeServerSide.Font = null;
            this.rdbChangeServerSide.Name = "rdbChangeServerSide";
            this.rdbChangeServerSide.TabStop = true;
            this.rdbChangeServerSide.UseVisualStyleBackColor = true;
            // 
            // chkApplyAllTerminals
            // 
            this.chkApplyAllTerminals.AccessibleDescription = null;
            this.chkApplyAllTerminals.AccessibleName = null;
            resources.ApplyResources(this.chkApplyAllTerminals, "chkApplyAllTerminals");
            this.chkApplyAllTerminals.BackgroundImage = null;
            this.chkApplyAllTerminals.Font = null;
            this.chkApplyAllTerminals.Name = "chkApplyAllTerminals";
            this.chkApplyAllTerminals.UseVisualStyleBackColor = true;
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
            // btnCancel
            // 
            this.btnCancel.AccessibleDescription = null;
            this.btnCancel.AccessibleName = null;
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.BackColor = System.Drawing.Color.FromArgb(0, 225, 225, 225);
            this.btnCancel.BackgroundImage = null;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnCancel.Font = null;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Scheme = CCMUI.Controls.CCMButton.Schemes.Blue;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnSave
            // 
            this.btnSave.AccessibleDescription = null;
            this.btnSave.AccessibleName = null;
            resources.ApplyResources(this.btnSave, "btnSave");
            this.btnSave.BackColor = System.Drawing.Color.FromArgb(0, 225, 225, 225);
            this.btnSave.BackgroundImage = null;
            this.btnSave.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnSave.Font = null;
            this.btnSave.Name = "btnSave";
            this.btnSave.Scheme = CCMUI.Controls.CCMButton.Schemes.Blue;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // CafeCodeConfiguration
            // 
            this.AcceptButton = this.btnSave;
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = null;
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.ccmLine1);
            this.Controls.Add(this.chkApplyAllTerminals);
            this.Controls.Add(this.rdbChangeServerSide);
            this.Controls.Add(this.rdbChangeNothing);
            this.Controls.Add(this.lblTerminalCafeCode);
            this.Controls.Add(this.txtCafeCode);
            this.Controls.Add(this.txtTerminalName);
            this.Controls.Add(this.lblTerminalName);
            this.Icon = null;
            this.Name = "CafeCodeConfiguration";
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.CafeCodeConfiguration_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.CafeCodeConfiguration_FormClosing);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label lblTerminalName;
        private System.Windows.Forms.Label txtTerminalName;
        private System.Windows.Forms.Label txtCafeCode;
        private System.Windows.Forms.Label lblTerminalCafeCode;
        private System.Windows.Forms.RadioButton rdbChangeNothing;
        private System.Windows.Forms.RadioButton rdbChangeServerSide;
        private System.Windows.Forms.CheckBox chkApplyAllTerminals;
        private CCMUI.Controls.CCMLine ccmLine1;
        private CCMUI.Controls.CCMButton btnCancel;
        private CCMUI.Controls.CCMButton btnSave;
    }
}

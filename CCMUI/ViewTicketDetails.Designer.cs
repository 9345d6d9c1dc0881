namespace CCMUI
{
    partial class ViewTicketDetails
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
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ViewTicketDetails));
            this.lblCustName = new System.Windows.Forms.Label();
            this.lblMinutes = new System.Windows.Forms.Label();
            this.lblPrice = new System.Windows.Forms.Label();
            this.lblExpiryDate = new System.Windows.Forms.Label();
            this.lblTicketNumber = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.ccmLine1 = new CCMUI.Controls.CCMLine();
            this.ccmLine2 = new CCMUI.Controls.CCMLine();
            this.ccmLine3 = new CCMUI.Controls.CCMLine();
            this.btnClose = new CCMUI.Controls.CCMButton();
            this.txtTicketNo = new System.Windows.Forms.Label();
            this.txtExpiryDate = new System.Windows.Forms.Label();
            this.txtPrice = new System.Windows.Forms.Label();
            this.txtBalanceMin = new System.Windows.Forms.Label();
            this.txtUsedMin = new System.Windows.Forms.Label();
            this.txtDuration = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.txtAssignTo = new System.Windows.Forms.Label();
            this.txtDtofSale = new System.Windows.Forms.Label();
            this.txtStatus = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lblCustName
            // 
            this.lblCustName.AccessibleDescription = null;
            this.lblCustName.AccessibleName = null;
            resources.ApplyResources(this.lblCustName, "lblCustName");
            this.lblCustName.Name = "lblCustName";
            this.lblCustName.UseCompatibleTextRendering = true;
            // 
            // lblMinutes
            // 
            this.lblMinutes.AccessibleDescription = null;
            this.lblMinutes.AccessibleName = null;
            resources.ApplyResources(this.lblMinutes, "lblMinutes");
            this.lblMinutes.Name = "lblMinutes";
            this.lblMinutes.UseCompatibleTextRendering = true;
            // 
            // lblPrice
            // 
            this.lblPrice.AccessibleDescription = null;
            this.lblPrice.AccessibleName = null;
            resources.ApplyResources(this.lblPrice, "lblPrice");
            this.lblPrice.Name = "lblPrice";
            this.lblPrice.UseCompatibleTextRendering = true;
            // 
            // lblExpiryDate
            // 
            this.lblExpiryDate.AccessibleDescription = null;
            this.lblExpiryDate.AccessibleName = null;
            resources.ApplyResources(this.lblExpiryDate, "lblExpiryDate");
            this.lblExpiryDate.Name = "lblExpiryDate";
            this.lblExpiryDate.UseCompatibleTextRendering = true;
            // 
            // lblTicketNumber
            // 
            this.lblTicketNumber.AccessibleDescription = null;
            this.lblTicketNumber.AccessibleName = null;
            resources.ApplyResources(this.lblTicketNumber, "lblTicketNumber");
            this.lblTicketNumber.Name = "lblTicketNumber";
            this.lblTicketNumber.UseCompatibleTextRendering = true;
            // 
            // label1
            // 
            this.label1.AccessibleDescription = null;
            this.label1.AccessibleName = null;
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            this.label1.UseCompatibleTextRendering = true;
            // 
            // label2
            // 
            this.label2.AccessibleDescription = null;
            this.label2.AccessibleName = null;
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            this.label2.UseCompatibleTextRendering = true;
            // 
            // label3
            // 
            this.label3.AccessibleDescription = null;
            this.label3.AccessibleName = null;
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            this.label3.UseCompatibleTextRendering = true;
            // 
            // label4
            // 
            this.label4.AccessibleDescription = null;
            this.label4.AccessibleName = null;
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            this.label4.UseCompatibleTextRendering = true;
            //
            // label5
            // 
            this.label5.AccessibleDescription = null;
            this.label5.AccessibleName = null;
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            this.label5.UseCompatibleTextRendering = true;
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
            // ccmLine2
            // 
            this.ccmLine2.AccessibleDescription = null;
            this.ccmLine2.AccessibleName = null;
            resources.ApplyResources(this.ccmLine2, "ccmLine2");
            this.ccmLine2.BackgroundImage = null;
            this.ccmLine2.Font = null;
            this.ccmLine2.LineColor = System.Drawing.Color.Silver;
            this.ccmLine2.LineWidth = 1;
            this.ccmLine2.Name = "ccmLine2";
            this.ccmLine2.TabStop = false;
            this.ccmLine2.Vertical = false;
            // 
            // ccmLine3
            // 
            this.ccmLine3.AccessibleDescription = null;
            this.ccmLine3.AccessibleName = null;
            resources.ApplyResources(this.ccmLine3, "ccmLine3");
            this.ccmLine3.BackgroundImage = null;
            this.ccmLine3.Font = null;
            this.ccmLine3.LineColor = System.Drawing.Color.Silver;
            this.ccmLine3.LineWidth = 1;
            this.ccmLine3.Name = "ccmLine3";
            this.ccmLine3.TabStop = false;
            this.ccmLine3.Vertical = false;
            // 
            // btnClose
            // 
            this.btnClose.AccessibleDescription = null;
            this.btnClose.AccessibleName = null;
            resources.ApplyResources(this.btnClose, "btnClose");
            this.btnClose.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(225)))), ((int)(((byte)(225)))), ((int)(((byte)(225)))));
            this.btnClose.BackgroundImage = null;
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnClose.Font = null;
            this.btnClose.Name = "btnClose";
            this.btnClose.Scheme = CCMUI.Controls.CCMButton.Schemes.Blue;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // txtTicketNo
            // 
            this.txtTicketNo.AccessibleDescription = null;
            this.txtTicketNo.AccessibleName = null;
            resources.ApplyResources(this.txtTicketNo, "txtTicketNo");
            this.txtTicketNo.Name = "txtTicketNo";
            // 
            // txtExpiryDate
            // 
            this.txtExpiryDate.AccessibleDescription = null;
            this.txtExpiryDate.AccessibleName = null;
            resources.ApplyResources(this.txtExpiryDate, "txtExpiryDate");
            this.txtExpiryDate.Name = "txtExpiryDate";
            // 
            // txtPrice
            // 
            this.txtPrice.AccessibleDescription = null;
            this.txtPrice.AccessibleName = null;
            resources.ApplyResources(this.txtPrice, "txtPrice");
            this.txtPrice.Name = "txtPrice";
            // 
            // txtBalanceMin
            // 
            this.txtBalanceMin.AccessibleDescription = null;
            this.txtBalanceMin.AccessibleName = null;
            resources.ApplyResources(this.txtBalanceMin, "txtBalanceMin");
            this.txtBalanceMin.Name = "txtBalanceMin";
            // 
            // txtUsedMin
            // 
            this.txtUsedMin.AccessibleDescription = null;
            this.txtUsedMin.AccessibleName = null;
            resources.ApplyResources(this.txtUsedMin, "txtUsedMin");
            this.txtUsedMin.Name = "txtUsedMin";
            // 
            // txtDuration
            // 
            this.txtDuration.AccessibleDescription = null;
            this.txtDuration.AccessibleName = null;
            resources.ApplyResources(this.txtDuration, "txtDuration");
            this.txtDuration.Name = "txtDuration";
            // 
            // label11
            // 
            this.label11.AccessibleDescription = null;
            this.label11.AccessibleName = null;
            resources.ApplyResources(this.label11, "label11");
            this.label11.Name = "label11";
            // 
            // txtAssignTo
            // 
            this.txtAssignTo.AccessibleDescription = null;
            this.txtAssignTo.AccessibleName = null;
            resources.ApplyResources(this.txtAssignTo, "txtAssignTo");
            this.txtAssignTo.Name = "txtAssignTo";
            // 
            // txtDtofSale
            // 
            this.txtDtofSale.AccessibleDescription = null;
            this.txtDtofSale.AccessibleName = null;
            resources.ApplyResources(this.txtDtofSale, "txtDtofSale");
            this.txtDtofSale.Name = "txtDtofSale";
            // 
            // txtStatus
            // 
            this.txtStatus.AccessibleDescription = null;
            this.txtStatus.AccessibleName = null;
            resources.ApplyResources(this.txtStatus, "txtStatus");
            this.txtStatus.Name = "txtStatus";
            // 
            // ViewTicketDetails
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(225)))), ((int)(((byte)(225)))), ((int)(((byte)(225)))));
            this.BackgroundImage = null;
            this.Controls.Add(this.txtStatus);
            this.Controls.Add(this.txtDtofSale);
            this.Controls.Add(this.txtAssignTo);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.txtDuration);
            this.Controls.Add(this.txtUsedMin);
            this.Controls.Add(this.txtBalanceMin);
            this.Controls.Add(this.txtPrice);
            this.Controls.Add(this.txtExpiryDate);
            this.Controls.Add(this.txtTicketNo);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.ccmLine3);
            this.Controls.Add(this.ccmLine2);
            this.Controls.Add(this.ccmLine1);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lblCustName);
            this.Controls.Add(this.lblMinutes);
            this.Controls.Add(this.lblPrice);
            this.Controls.Add(this.lblExpiryDate);
            this.Controls.Add(this.lblTicketNumber);
            this.Icon = null;
            this.KeyPreview = true;
            this.Name = "ViewTicketDetails";
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.ViewTicketDetails_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblCustName;
        private System.Windows.Forms.Label lblMinutes;
        private System.Windows.Forms.Label lblPrice;
        private System.Windows.Forms.Label lblExpiryDate;
        private System.Windows.Forms.Label lblTicketNumber;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private CCMUI.Controls.CCMLine ccmLine1;
        private CCMUI.Controls.CCMLine ccmLine2;
        private CCMUI.Controls.CCMLine ccmLine3;
        private CCMUI.Controls.CCMButton btnClose;
        private System.Windows.Forms.Label txtTicketNo;
        private System.Windows.Forms.Label txtExpiryDate;
        private System.Windows.Forms.Label txtPrice;
        private System.Windows.Forms.Label txtBalanceMin;
        private System.Windows.Forms.Label txtUsedMin;
        private System.Windows.Forms.Label txtDuration;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label txtAssignTo;
        private System.Windows.Forms.Label txtDtofSale;
        private System.Windows.Forms.Label txtStatus;
    }
}

using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using CCMEntities;
using CCMUI.Controls;
using CCMUI.UILibrary;
using GaldaRio.DataType;
using CCMBusiness;
using GaldaRio;
using CCMBusiness.LiveUpdate;
using System.Management;
using CCMBusiness.SystemMatrixBO;
using System.Xml.Serialization;



namespace CCMUI
{
    partial class ProductActivation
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ProductActivation));
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.txtCafeCode = new System.Windows.Forms.TextBox();
            this.ActivationProdcutButton = new CCMButton();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.ccmButton1 = new CCMButton();
            this.ccmLine1 = new CCMUI.Controls.CCMLine();
            this.label5 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.label1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(84)))), ((int)(((byte)(227)))));
            this.label1.Location = new System.Drawing.Point(9, 13);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(299, 16);
            this.label1.TabIndex = 0;
            this.label1.Text = "Please check your Email and Activate your Product.";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Tahoma", 8.75F);
            this.label2.Location = new System.Drawing.Point(11, 66);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(138, 14);
            this.label2.TabIndex = 1;
            this.label2.Text = "Enter Your Cafe Code*:";
            // 
            // txtCafeCode
            // 
            this.txtCafeCode.Location = new System.Drawing.Point(153, 66);
            this.txtCafeCode.MaxLength = 15;
            this.txtCafeCode.Name = "txtCafeCode";
            this.txtCafeCode.Size = new System.Drawing.Size(155, 20);
            this.txtCafeCode.TabIndex = 2;
            // 
            // ActivationProdcutButton
            // 
            this.ActivationProdcutButton.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(225)))), ((int)(((byte)(225)))), ((int)(((byte)(225)))));
            this.ActivationProdcutButton.DialogResult = System.Windows.Forms.DialogResult.None;
            this.ActivationProdcutButton.Location = new System.Drawing.Point(317, 63);
            this.ActivationProdcutButton.Name = "ActivationProdcutButton";
            this.ActivationProdcutButton.Scheme = CCMButton.Schemes.Blue;
            this.ActivationProdcutButton.Size = new System.Drawing.Size(102, 29);
            this.ActivationProdcutButton.TabIndex = 3;
            this.ActivationProdcutButton.Text = "Activate &Product";
            this.ActivationProdcutButton.Click += new System.EventHandler(this.ActivationProdcutButton_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.label3.ForeColor = System.Drawing.Color.Red;
            this.label3.Location = new System.Drawing.Point(9, 102);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(279, 16);
            this.label3.TabIndex = 4;
            this.label3.Text = "For Help, please call our Free Helpline number:";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
            this.label4.ForeColor = System.Drawing.Color.Red;
            this.label4.Location = new System.Drawing.Point(282, 102);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(104, 16);
            this.label4.TabIndex = 5;
            this.label4.Text = "1800 555 0100";
            // 
            // ccmButton1
            // 
            this.ccmButton1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(225)))), ((int)(((byte)(225)))), ((int)(((byte)(225)))));
            this.ccmButton1.DialogResult = System.Windows.Forms.DialogResult.None;
            this.ccmButton1.Location = new System.Drawing.Point(317, 146);
            this.ccmButton1.Name = "ccmButton1";
            this.ccmButton1.Scheme = CCMButton.Schemes.Blue;
            this.ccmButton1.Size = new System.Drawing.Size(102, 29);
            this.ccmButton1.TabIndex = 6;
            this.ccmButton1.Text = "Activate &Later";
            this.ccmButton1.Click += new System.EventHandler(this.ccmButton1_Click);
            // 
            // ccmLine1
            // 
            this.ccmLine1.LineColor = System.Drawing.Color.Silver;
            this.ccmLine1.LineWidth = 1;
            this.ccmLine1.Location = new System.Drawing.Point(6, 134);
            this.ccmLine1.Name = "ccmLine1";
            this.ccmLine1.Size = new System.Drawing.Size(423, 10);
            this.ccmLine1.TabIndex = 68;
            this.ccmLine1.TabStop = false;
            this.ccmLine1.Vertical = false;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.label5.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(84)))), ((int)(((byte)(227)))));
            this.label5.Location = new System.Drawing.Point(9, 31);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(227, 16);
            this.label5.TabIndex = 69;
            this.label5.Text = "Activate to get lifetime free Software. ";
            // 
            // ProductActivation
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(438, 190);
            this.ControlBox = false;
            this.Controls.Add(this.label5);
            this.Controls.Add(this.ccmLine1);
            this.Controls.Add(this.ccmButton1);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.ActivationProdcutButton);
            this.Controls.Add(this.txtCafeCode);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "ProductActivation";
            this.ShowIcon = true;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "iCafe Manager - Product Activation";
            this.Load += new System.EventHandler(this.ProductActivation_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ProductActivation_FormClosing);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        #region Veriables
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtCafeCode;
        private CCMButton ActivationProdcutButton;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private CCMButton ccmButton1;
        private CCMLine ccmLine1;
        private Label label5;
       
        #endregion     
    }
}

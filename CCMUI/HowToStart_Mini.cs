/*
 * Builds a fixed information screen entirely in code by nesting labels inside panels. Text and
 * layout come from the form's resources, and icons are loaded by name through
 * ZalrodexConstants.GetResourceBitmap. Once the form loads, label1 is moved to the middle of the
 * form.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using GaldaRio;

namespace CCMUI
{
    public class HowToStart_Mini : CCMForm
    {
        private System.ComponentModel.IContainer components;
        private Label label1;
        private Label HowtoStartC2RLbl;
        private Label Contentlabel;
        private Label TokenNumberLbl;
        private Panel TokenNumPanel;
        private Label TokenNumContentLbl;
        private Panel CreditDiscountPanel;
        private Label CrdeitDiscountContentlbl;
        private Label CreditDisountLbl;
        private Panel OtherProductpanel;
        private Label OtherProdContentLbl;
        private Label OtherProductLbl;
        private Panel ReLoginTransferPanel;
        private Label ReloginTransContentLbl;
        private Label ReloginTransferLbl;
        private Panel C2ROfferPanel;
        private Label CustregistrationLbl;
        private Label RatePlanLbl;
        private Label BackupRestorelbl;
        private Label Reportslbl;
        private Label SessiontimeLbl;
        private Label ReloginandTransferLbl;
        private Label CreditDiscountLbl;
        private Label BillingOtherProdsLbl;
        private Label C2ROfferslbl;
        private Panel TokensPanel;
        private Panel HowtoStartPanel;

        CCMBusiness.SystemMatrixBO.SystemMatrixBO SystemMatrixBOObject = new CCMBusiness.SystemMatrixBO.SystemMatrixBO();

        public HowToStart_Mini()
        {
            // Creates the controls and attaches the Load handler, so HowToStart_Load runs only
            // after this call.
            InitializeComponent();
        }
        /// <summary>
        /// Layout is suspended while children are added and their resources applied, then resumed
        /// once, so panels are not laid out repeatedly along the way.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(HowToStart_Mini));
            this.label1 = new System.Windows.Forms.Label();
            this.HowtoStartC2RLbl = new System.Windows.Forms.Label();
            this.Contentlabel = new System.Windows.Forms.Label();
            this.TokenNumberLbl = new System.Windows.Forms.Label();
            this.TokenNumPanel = new System.Windows.Forms.Panel();
            this.TokenNumContentLbl = new System.Windows.Forms.Label();
            this.CreditDiscountPanel = new System.Windows.Forms.Panel();
            this.CrdeitDiscountContentlbl = new System.Windows.Forms.Label();
            this.CreditDisountLbl = new System.Windows.Forms.Label();
            this.OtherProductpanel = new System.Windows.Forms.Panel();
            this.OtherProdContentLbl = new System.Windows.Forms.Label();
            this.OtherProductLbl = new System.Windows.Forms.Label();
            this.ReLoginTransferPanel = new System.Windows.Forms.Panel();
            this.ReloginTransContentLbl = new System.Windows.Forms.Label();
            this.ReloginTransferLbl = new System.Windows.Forms.Label();
            this.C2ROfferPanel = new System.Windows.Forms.Panel();
            this.C2ROfferslbl = new System.Windows.Forms.Label();
            this.BillingOtherProdsLbl = new System.Windows.Forms.Label();
            this.CreditDiscountLbl = new System.Windows.Forms.Label();
            this.ReloginandTransferLbl = new System.Windows.Forms.Label();
            this.SessiontimeLbl = new System.Windows.Forms.Label();
            this.Reportslbl = new System.Windows.Forms.Label();
            this.BackupRestorelbl = new System.Windows.Forms.Label();
            this.CustregistrationLbl = new System.Windows.Forms.Label();
            this.RatePlanLbl = new System.Windows.Forms.Label();
            this.TokensPanel = new System.Windows.Forms.Panel();
            this.HowtoStartPanel = new System.Windows.Forms.Panel();
            this.TokenNumPanel.SuspendLayout();
            this.CreditDiscountPanel.SuspendLayout();
            this.OtherProductpanel.SuspendLayout();
            this.ReLoginTransferPanel.SuspendLayout();
            this.C2ROfferPanel.SuspendLayout();
            this.TokensPanel.SuspendLayout();
            this.HowtoStartPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // HowtoStartC2RLbl
            // 
            resources.ApplyResources(this.HowtoStartC2RLbl, "HowtoStartC2RLbl");
            this.HowtoStartC2RLbl.BackColor = System.Drawing.Color.Transparent;
            this.HowtoStartC2RLbl.ForeColor = System.Drawing.Color.Red;
            this.HowtoStartC2RLbl.Name = "HowtoStartC2RLbl";
            // 
            // Contentlabel
            // 
            this.Contentlabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(150)))), ((int)(((byte)(70)))));
            resources.ApplyResources(this.Contentlabel, "Contentlabel");
            this.Contentlabel.ForeColor = System.Drawing.Color.White;
            this.Contentlabel.Name = "Contentlabel";
            // 
            // TokenNumberLbl
            // 
            resources.ApplyResources(this.TokenNumberLbl, "TokenNumberLbl");
            this.TokenNumberLbl.Image = ((System.Drawing.Image)(ZalrodexConstants.GetResourceBitmap("TokenNumber")));
            this.TokenNumberLbl.Name = "TokenNumberLbl";
            // 
            // TokenNumPanel
            // 
            this.TokenNumPanel.Controls.Add(this.TokenNumContentLbl);
            this.TokenNumPanel.Controls.Add(this.TokenNumberLbl);
            resources.ApplyResources(this.TokenNumPanel, "TokenNumPanel");
            this.TokenNumPanel.Name = "TokenNumPanel";
            // 
            // TokenNumContentLbl
            // 
            this.TokenNumContentLbl.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(213)))), ((int)(((byte)(211)))));
            resources.ApplyResources(this.TokenNumContentLbl, "TokenNumContentLbl");
            this.TokenNumContentLbl.Name = "TokenNumContentLbl";
            // 
            // CreditDiscountPanel
            // 
            this.CreditDiscountPanel.Controls.Add(this.CrdeitDiscountContentlbl);
            this.CreditDiscountPanel.Controls.Add(this.CreditDisountLbl);
            resources.ApplyResources(this.CreditDiscountPanel, "CreditDiscountPanel");
            this.CreditDiscountPanel.Name = "CreditDiscountPanel";
            // 
            // CrdeitDiscountContentlbl
            // 
            this.CrdeitDiscountContentlbl.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(225)))), ((int)(((byte)(232)))), ((int)(((byte)(212)))));
            resources.ApplyResources(this.CrdeitDiscountContentlbl, "CrdeitDiscountContentlbl");
            this.CrdeitDiscountContentlbl.Name = "CrdeitDiscountContentlbl";
            // 
            // CreditDisountLbl
            // 
            resources.ApplyResources(this.CreditDisountLbl, "CreditDisountLbl");
            this.CreditDisountLbl.Image = ((System.Drawing.Image)(ZalrodexConstants.GetResourceBitmap("Credit")));
            this.CreditDisountLbl.Name = "CreditDisountLbl";
            // 
            // OtherProductpanel
            // 
            this.OtherProductpanel.Controls.Add(this.OtherProdContentLbl);
            this.OtherProductpanel.Controls.Add(this.OtherProductLbl);
            resources.ApplyResources(this.OtherProductpanel, "OtherProductpanel");
            this.OtherProductpanel.Name = "OtherProductpanel";
            // 
            // OtherProdContentLbl
            // 
            this.OtherProdContentLbl.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(215)))), ((int)(((byte)(210)))), ((int)(((byte)(221)))));
            resources.ApplyResources(this.OtherProdContentLbl, "OtherProdContentLbl");
            this.OtherProdContentLbl.Name = "OtherProdContentLbl";
            // 
            // OtherProductLbl
            // 
            resources.ApplyResources(this.OtherProductLbl, "OtherProductLbl");
            this.OtherProductLbl.Image = ((System.Drawing.Image)(ZalrodexConstants.GetResourceBitmap("OtherProduct")));
            this.OtherProductLbl.Name = "OtherProductLbl";
            // 
            // ReLoginTransferPanel
            // 
            this.ReLoginTransferPanel.Controls.Add(this.ReloginTransContentLbl);
            this.ReLoginTransferPanel.Controls.Add(this.ReloginTransferLbl);
            resources.ApplyResources(this.ReLoginTransferPanel, "ReLoginTransferPanel");
            this.ReLoginTransferPanel.Name = "ReLoginTransferPanel";
            // 
            // ReloginTransContentLbl
            // 
            this.ReloginTransContentLbl.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(225)))), ((int)(((byte)(229)))));
            resources.ApplyResources(this.ReloginTransContentLbl, "ReloginTransContentLbl");
            this.ReloginTransContentLbl.Name = "ReloginTransContentLbl";
            // 
            // ReloginTransferLbl
            // 
            resources.ApplyResources(this.ReloginTransferLbl, "ReloginTransferLbl");
            this.ReloginTransferLbl.Image = ((System.Drawing.Image)(ZalrodexConstants.GetResourceBitmap("Re_Login")));
            this.ReloginTransferLbl.Name = "ReloginTransferLbl";
            // 
            // C2ROfferPanel
            // 
            this.C2ROfferPanel.BackColor = System.Drawing.Color.Transparent;
            this.C2ROfferPanel.Controls.Add(this.C2ROfferslbl);
            this.C2ROfferPanel.Controls.Add(this.BillingOtherProdsLbl);
            this.C2ROfferPanel.Controls.Add(this.CreditDiscountLbl);
            this.C2ROfferPanel.Controls.Add(this.ReloginandTransferLbl);
            this.C2ROfferPanel.Controls.Add(this.SessiontimeLbl);
            this.C2ROfferPanel.Controls.Add(this.Reportslbl);
            this.C2ROfferPanel.Controls.Add(this.BackupRestorelbl);
            this.C2ROfferPanel.Controls.Add(this.CustregistrationLbl);
            this.C2ROfferPanel.Controls.Add(this.RatePlanLbl);
            resources.ApplyResources(this.C2ROfferPanel, "C2ROfferPanel");
            this.C2ROfferPanel.Name = "C2ROfferPanel";
            // 
            // C2ROfferslbl
            // 
            resources.ApplyResources(this.C2ROfferslbl, "C2ROfferslbl");
            this.C2ROfferslbl.Name = "C2ROfferslbl";
            // 
            // BillingOtherProdsLbl
            // 
            resources.ApplyResources(this.BillingOtherProdsLbl, "BillingOtherProdsLbl");
            this.BillingOtherProdsLbl.Image = ((System.Drawing.Image)(ZalrodexConstants.GetResourceBitmap("Billing__OtherProducts")));
            this.BillingOtherProdsLbl.Name = "BillingOtherProdsLbl";
            // 
            // CreditDiscountLbl
            // 
            resources.ApplyResources(this.CreditDiscountLbl, "CreditDiscountLbl");
            this.CreditDiscountLbl.Image = ((System.Drawing.Image)(ZalrodexConstants.GetResourceBitmap("CreditDiscount")));
            this.CreditDiscountLbl.Name = "CreditDiscountLbl";
            // 
            // ReloginandTransferLbl
            // 
            resources.ApplyResources(this.ReloginandTransferLbl, "ReloginandTransferLbl");
            this.ReloginandTransferLbl.Image = ((System.Drawing.Image)(ZalrodexConstants.GetResourceBitmap("EasyCustomerRe_login")));
            this.ReloginandTransferLbl.Name = "ReloginandTransferLbl";
            // 
            // SessiontimeLbl
            // 
            resources.ApplyResources(this.SessiontimeLbl, "SessiontimeLbl");
            this.SessiontimeLbl.Image = ((System.Drawing.Image)(ZalrodexConstants.GetResourceBitmap("SessionTimer")));
            this.SessiontimeLbl.Name = "SessiontimeLbl";
            // 
            // Reportslbl
            // 
            resources.ApplyResources(this.Reportslbl, "Reportslbl");
            this.Reportslbl.Image = ((System.Drawing.Image)(ZalrodexConstants.GetResourceBitmap("Reports")));
            this.Reportslbl.Name = "Reportslbl";
            // 
            // BackupRestorelbl
            // 
            resources.ApplyResources(this.BackupRestorelbl, "BackupRestorelbl");
            this.BackupRestorelbl.Image = ((System.Drawing.Image)(ZalrodexConstants.GetResourceBitmap("BackupRestore")));
            this.BackupRestorelbl.Name = "BackupRestorelbl";
            // 
            // CustregistrationLbl
            // 
            resources.ApplyResources(this.CustregistrationLbl, "CustregistrationLbl");
            this.CustregistrationLbl.Image = ((System.Drawing.Image)(ZalrodexConstants.GetResourceBitmap("CustomerRegistration")));
            this.CustregistrationLbl.Name = "CustregistrationLbl";
            // 
            // RatePlanLbl
            // 
            resources.ApplyResources(this.RatePlanLbl, "RatePlanLbl");
            this.RatePlanLbl.Image = ((System.Drawing.Image)(ZalrodexConstants.GetResourceBitmap("Rate_Plan_Accounting")));
            this.RatePlanLbl.Name = "RatePlanLbl";
            // 
            // TokensPanel
            // 
            this.TokensPanel.BackColor = System.Drawing.Color.Transparent;
            this.TokensPanel.Controls.Add(this.OtherProductpanel);
            this.TokensPanel.Controls.Add(this.TokenNumPanel);
            this.TokensPanel.Controls.Add(this.CreditDiscountPanel);
            this.TokensPanel.Controls.Add(this.ReLoginTransferPanel);
            resources.ApplyResources(this.TokensPanel, "TokensPanel");
            this.TokensPanel.Name = "TokensPanel";
            // 
            // HowtoStartPanel
            // 
            this.HowtoStartPanel.Controls.Add(this.HowtoStartC2RLbl);
            this.HowtoStartPanel.Controls.Add(this.Contentlabel);
            this.HowtoStartPanel.Controls.Add(this.TokensPanel);
            this.HowtoStartPanel.Controls.Add(this.C2ROfferPanel);
            resources.ApplyResources(this.HowtoStartPanel, "HowtoStartPanel");
            this.HowtoStartPanel.Name = "HowtoStartPanel";
            // 
            // HowToStart_Mini
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.HowtoStartPanel);
            this.Controls.Add(this.label1);
            this.Name = "HowToStart_Mini";
            this.Load += new System.EventHandler(this.HowToStart_Load);
            this.TokenNumPanel.ResumeLayout(false);
            this.CreditDiscountPanel.ResumeLayout(false);
            this.OtherProductpanel.ResumeLayout(false);
            this.ReLoginTransferPanel.ResumeLayout(false);
            this.C2ROfferPanel.ResumeLayout(false);
            this.C2ROfferPanel.PerformLayout();
            this.TokensPanel.ResumeLayout(false);
            this.HowtoStartPanel.ResumeLayout(false);
            this.HowtoStartPanel.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void HowToStart_Load(object sender, EventArgs e)
        {
            // Uses the sizes at load time, e.g. form 800 wide and label 200 wide gives x = 400 −
            // 100 = 300. Only the label's top edge sits at half height.
            label1.Location = new Point((this.Width / 2) - (label1.Width / 2), this.Height / 2);
        }
        protected override void Dispose(bool disposing)
        {
            // Managed components are released only on explicit disposal, not during finalization.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }   
    }
}

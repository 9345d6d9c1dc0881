using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using CCMEntities;
using CCMBusiness;
using CCMUI.UILibrary;
using GaldaRio;
namespace CCMUI.Controls
{
    partial class ExpandCollapseSplitContUC
    {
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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ExpandCollapseSplitContUC));
            this.HorizontalPanel = new System.Windows.Forms.Panel();
            this.HorizontalLbl = new System.Windows.Forms.Label();
            this.HorizontalExpandlbl = new System.Windows.Forms.Label();
            this.VerticalPanel = new System.Windows.Forms.Panel();
            this.Vertical2lbl = new System.Windows.Forms.Label();
            this.LeftArrowLabel = new System.Windows.Forms.Label();
            this.QuickHelpPanel = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.RightArrowLabel = new System.Windows.Forms.Label();
            this.Verticallbl1 = new System.Windows.Forms.Label();

            this.HorizontalPanel.SuspendLayout();
            this.VerticalPanel.SuspendLayout();
            this.QuickHelpPanel.SuspendLayout();
            this.SuspendLayout();

            resources.ApplyResources(this.HorizontalPanel, "HorizontalPanel");
            this.HorizontalPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(165)))), ((int)(((byte)(165)))), ((int)(((byte)(165)))));
            this.HorizontalPanel.Controls.Add(this.HorizontalLbl);
            this.HorizontalPanel.Controls.Add(this.HorizontalExpandlbl);
            this.HorizontalPanel.Name = "HorizontalPanel";
            this.HorizontalPanel.ForeColor = System.Drawing.Color.White;
            this.HorizontalPanel.Cursor = Cursors.Hand;
            this.HorizontalPanel.Click += new System.EventHandler(HorizontalExpandlbl_Click);

            resources.ApplyResources(this.HorizontalLbl, "HorizontalLbl");
            this.HorizontalLbl.ForeColor = System.Drawing.Color.Black;
            this.HorizontalLbl.Name = "HorizontalLbl";
            this.HorizontalLbl.MouseLeave += new System.EventHandler(HorizontalLbl_MouseLeave);
            this.HorizontalLbl.Click += new System.EventHandler(HorizontalExpandlbl_Click);
            this.HorizontalLbl.MouseHover += new System.EventHandler(HorizontalLbl_MouseHover);

            resources.ApplyResources(this.HorizontalExpandlbl, "HorizontalExpandlbl");
            this.HorizontalExpandlbl.Image = ((System.Drawing.Image)(ZalrodexConstants.GetResourceBitmap("UpArrowNew")));
            this.HorizontalExpandlbl.Name = "HorizontalExpandlbl";
            this.HorizontalExpandlbl.Click += new System.EventHandler(this.HorizontalExpandlbl_Click);

            //verticalpanel

            resources.ApplyResources(this.VerticalPanel, "VerticalPanel");
            this.VerticalPanel.BackColor = System.Drawing.Color.Silver;
            this.VerticalPanel.Controls.Add(this.Vertical2lbl);
            this.VerticalPanel.Controls.Add(this.LeftArrowLabel);
            this.VerticalPanel.Name = "VerticalPanel";
            this.VerticalPanel.MouseLeave += new System.EventHandler(VerticalPanel_MouseLeave);
            this.VerticalPanel.Click += new System.EventHandler(VerticalPanel_Click);
            this.VerticalPanel.MouseHover += new System.EventHandler(this.VerticalPanel_MouseHover);


            resources.ApplyResources(this.Vertical2lbl, "Vertical2lbl");
            this.Vertical2lbl.Image = ((System.Drawing.Image)(ZalrodexConstants.GetResourceBitmap("Vertical2lbl")));
            this.Vertical2lbl.Name = "Vertical2lbl";

            resources.ApplyResources(this.LeftArrowLabel, "LeftArrowLabel");
            this.LeftArrowLabel.BackColor = System.Drawing.Color.Silver;
            this.LeftArrowLabel.Image = ((System.Drawing.Image)(ZalrodexConstants.GetResourceBitmap("LeftArrowLabel")));
            this.LeftArrowLabel.Name = "LeftArrowLabel";
            this.LeftArrowLabel.MouseLeave += new System.EventHandler(LeftArrowLabel_MouseLeave);
            this.LeftArrowLabel.Click += new System.EventHandler(LeftArrowLabel_Click);
            this.LeftArrowLabel.MouseHover += new System.EventHandler(LeftArrowLabel_MouseHover);


            //Quick HElp Panel

            resources.ApplyResources(this.QuickHelpPanel, "QuickHelpPanel");
            this.QuickHelpPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(129)))), ((int)(((byte)(189)))));
            this.QuickHelpPanel.Controls.Add(this.panel1);
            this.QuickHelpPanel.Controls.Add(this.RightArrowLabel);
            this.QuickHelpPanel.Controls.Add(this.Verticallbl1);
            this.QuickHelpPanel.ForeColor = System.Drawing.Color.White;
            this.QuickHelpPanel.Name = "QuickHelpPanel";

            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.BackColor = System.Drawing.Color.White;
            this.panel1.ForeColor = System.Drawing.Color.Black;
            this.panel1.Name = "panel1";

            resources.ApplyResources(this.RightArrowLabel, "RightArrowLabel");
            this.RightArrowLabel.BackColor = System.Drawing.Color.Transparent;
            this.RightArrowLabel.Image = (System.Drawing.Image)(ZalrodexConstants.GetResourceBitmap("RightSideNewNew"));
            this.RightArrowLabel.Name = "RightArrowLabel";
            this.RightArrowLabel.MouseHover += new System.EventHandler(this.RightArrowLabel_MouseHover);
            this.RightArrowLabel.MouseLeave += new System.EventHandler(this.RightArrowLabel_MouseLeave);
            this.RightArrowLabel.Click += new System.EventHandler(this.RightArrowLabel_Click);

            resources.ApplyResources(this.Verticallbl1, "Verticallbl1");
            this.Verticallbl1.Name = "Verticallbl1";

            //UC

            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.VerticalPanel);
            this.Controls.Add(this.QuickHelpPanel);
            this.Controls.Add(this.HorizontalPanel);
            this.Name = "ExpandCollapseSplitContUC";
            this.Load += new System.EventHandler(this.ExpandCollapseSplitContUC_Load);

            this.HorizontalPanel.ResumeLayout(false);
            this.HorizontalPanel.PerformLayout();
            this.VerticalPanel.ResumeLayout(false);
            this.QuickHelpPanel.ResumeLayout(false);
            this.QuickHelpPanel.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.ComponentModel.IContainer components;

        private Panel HorizontalPanel;
        private Label HorizontalLbl;
        private Label HorizontalExpandlbl;
        private Panel VerticalPanel;
        private Label LeftArrowLabel;
        private Label Vertical2lbl;
        private Panel QuickHelpPanel;
        private Label RightArrowLabel;
        private Label Verticallbl1;
        private Panel panel1;
    }
}

using System;
using System.Collections.Generic;
using System.Text;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using GaldaRio;
using CCMUI.Controls;
using System.Data;
using CCMBusiness;
using System.Management;
using CCMUI.UILibrary;
using CCMEntities;

namespace CCMUI
{
    public partial class PrinterSetupWizard2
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
        # region " Designer generated Code "

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PrinterSetupWizard2));
            PrinterListView = new System.Windows.Forms.ListView();
            HelpPanel = new System.Windows.Forms.Panel();
            QH_HowDoIAddaServiceText = new System.Windows.Forms.Label();
            QH_HowToCollectMoneyText = new System.Windows.Forms.Label();
            QH_HowToEnablePrintManagerText = new System.Windows.Forms.Label();
            QH_HowToEnablePrintManagerTitle = new System.Windows.Forms.Label();
            QH_HowDoIAddaServiceTitle = new System.Windows.Forms.Label();
            QH_HowToCollectMoneyTitle = new System.Windows.Forms.Label();
            panel2 = new System.Windows.Forms.Panel();
            ccmLineAboveSaveButton = new CCMLine();
            ccmLineSeperator = new CCMLine();
            SaveButton = new CCMButton();
            txtboxPricePerPage = new System.Windows.Forms.TextBox();
            iconBox = new System.Windows.Forms.PictureBox();
            lblPricePerPage = new System.Windows.Forms.Label();
            FT_IfYouDoNotHaveAnyServiceText = new System.Windows.Forms.Label();
            FT_IndicatesThatPrintManagerText = new System.Windows.Forms.Label();
            FT_SelectAServiceWhichShouldBeText = new System.Windows.Forms.Label();
            FT_AutomaticallyAddPrintsToText = new System.Windows.Forms.Label();
            AddToBillCheckBox = new System.Windows.Forms.CheckBox();
            label1 = new System.Windows.Forms.Label();
            printerLabel = new System.Windows.Forms.Label();
            FT_EnablePrintManagerText = new System.Windows.Forms.Label();
            MonitorCheckBox = new System.Windows.Forms.CheckBox();
            AutoPauseCheckBox = new System.Windows.Forms.CheckBox();
            FT_AutomaticallyPausePrintJobsText = new System.Windows.Forms.Label();
            ColorRateDD = new System.Windows.Forms.ComboBox();
            label5 = new System.Windows.Forms.Label();
            BWRateDD = new System.Windows.Forms.ComboBox();
            label6 = new System.Windows.Forms.Label();
            ImageList = new System.Windows.Forms.ImageList(this.components);
            PrinterSettingPanel = new System.Windows.Forms.Panel();
            HeadingLabel = new System.Windows.Forms.Label();
            expandCollapseSplitContUCPrintManager = new ExpandCollapseSplitContUC();
            HelpPanel.SuspendLayout();
            panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(iconBox)).BeginInit();
            PrinterSettingPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // PrinterListView
            // 
            PrinterListView.AccessibleDescription = null;
            PrinterListView.AccessibleName = null;
            resources.ApplyResources(PrinterListView, "PrinterListView");
            PrinterListView.BackgroundImage = null;
            PrinterListView.BorderStyle = System.Windows.Forms.BorderStyle.None;
            PrinterListView.FullRowSelect = true;
            PrinterListView.GridLines = true;
            PrinterListView.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            PrinterListView.HideSelection = false;
            PrinterListView.MultiSelect = false;
            PrinterListView.Name = "PrinterListView";
            PrinterListView.ShowGroups = false;
            PrinterListView.ShowItemToolTips = true;
            PrinterListView.Sorting = System.Windows.Forms.SortOrder.Ascending;
            PrinterListView.UseCompatibleStateImageBehavior = false;
            PrinterListView.SelectedIndexChanged += new System.EventHandler(this.PrinterListView_SelectedIndexChanged);
            // 
            // HelpPanel
            // 
            HelpPanel.AccessibleDescription = null;
            HelpPanel.AccessibleName = null;
            resources.ApplyResources(HelpPanel, "HelpPanel");
            HelpPanel.BackColor = System.Drawing.Color.Transparent;
            HelpPanel.BackgroundImage = null;
            HelpPanel.Controls.Add(this.QH_HowDoIAddaServiceText);
            HelpPanel.Controls.Add(this.QH_HowToCollectMoneyText);
            HelpPanel.Controls.Add(this.QH_HowToEnablePrintManagerText);
            HelpPanel.Controls.Add(this.QH_HowToEnablePrintManagerTitle);
            HelpPanel.Controls.Add(this.QH_HowDoIAddaServiceTitle);
            HelpPanel.Controls.Add(this.QH_HowToCollectMoneyTitle);
            HelpPanel.Name = "HelpPanel";
            // 
            // QH_HowDoIAddaServiceText
            // 
            this.QH_HowDoIAddaServiceText.AccessibleDescription = null;
            this.QH_HowDoIAddaServiceText.AccessibleName = null;
            resources.ApplyResources(this.QH_HowDoIAddaServiceText, "QH_HowDoIAddaServiceText");
            this.QH_HowDoIAddaServiceText.Name = "QH_HowDoIAddaServiceText";
            // 
            // QH_HowToCollectMoneyText
            // 
            this.QH_HowToCollectMoneyText.AccessibleDescription = null;
            this.QH_HowToCollectMoneyText.AccessibleName = null;
            resources.ApplyResources(this.QH_HowToCollectMoneyText, "QH_HowToCollectMoneyText");
            this.QH_HowToCollectMoneyText.Name = "QH_HowToCollectMoneyText";
            // 
            // QH_HowToEnablePrintManagerText
            // 
            this.QH_HowToEnablePrintManagerText.AccessibleDescription = null;
            this.QH_HowToEnablePrintManagerText.AccessibleName = null;
            resources.ApplyResources(this.QH_HowToEnablePrintManagerText, "QH_HowToEnablePrintManagerText");
            this.QH_HowToEnablePrintManagerText.Name = "QH_HowToEnablePrintManagerText";
            // 
            // QH_HowToEnablePrintManagerTitle
            // 
            this.QH_HowToEnablePrintManagerTitle.AccessibleDescription = null;
            this.QH_HowToEnablePrintManagerTitle.AccessibleName = null;
            resources.ApplyResources(this.QH_HowToEnablePrintManagerTitle, "QH_HowToEnablePrintManagerTitle");
            this.QH_HowToEnablePrintManagerTitle.Name = "QH_HowToEnablePrintManagerTitle";
            // 
            // QH_HowDoIAddaServiceTitle
            // 
            this.QH_HowDoIAddaServiceTitle.AccessibleDescription = null;
            this.QH_HowDoIAddaServiceTitle.AccessibleName = null;
            resources.ApplyResources(this.QH_HowDoIAddaServiceTitle, "QH_HowDoIAddaServiceTitle");
            this.QH_HowDoIAddaServiceTitle.Name = "QH_HowDoIAddaServiceTitle";
            // 
            // QH_HowToCollectMoneyTitle
            // 
            this.QH_HowToCollectMoneyTitle.AccessibleDescription = null;
            this.QH_HowToCollectMoneyTitle.AccessibleName = null;
            resources.ApplyResources(this.QH_HowToCollectMoneyTitle, "QH_HowToCollectMoneyTitle");
            this.QH_HowToCollectMoneyTitle.Name = "QH_HowToCollectMoneyTitle";
            // 
            // panel2
            // 
            panel2.AccessibleDescription = null;
            panel2.AccessibleName = null;
            resources.ApplyResources(panel2, "panel2");
            panel2.BackgroundImage = null;
            panel2.Controls.Add(this.ccmLineAboveSaveButton);
            panel2.Controls.Add(this.ccmLineSeperator);
            panel2.Controls.Add(this.SaveButton);
            panel2.Controls.Add(this.txtboxPricePerPage);
            panel2.Controls.Add(this.iconBox);
            panel2.Controls.Add(this.lblPricePerPage);
            panel2.Controls.Add(this.FT_IfYouDoNotHaveAnyServiceText);
            panel2.Controls.Add(this.FT_IndicatesThatPrintManagerText);
            panel2.Controls.Add(this.FT_SelectAServiceWhichShouldBeText);
            panel2.Controls.Add(this.FT_AutomaticallyAddPrintsToText);
            panel2.Controls.Add(this.AddToBillCheckBox);
            panel2.Controls.Add(this.label1);
            panel2.Controls.Add(this.printerLabel);
            panel2.Controls.Add(this.FT_EnablePrintManagerText);
            panel2.Controls.Add(this.MonitorCheckBox);
            panel2.Controls.Add(this.AutoPauseCheckBox);
            panel2.Controls.Add(this.FT_AutomaticallyPausePrintJobsText);
            panel2.Controls.Add(this.ColorRateDD);
            panel2.Controls.Add(this.label5);
            panel2.Controls.Add(this.BWRateDD);
            panel2.Controls.Add(this.label6);
            panel2.Font = null;
            panel2.Name = "panel2";
            panel2.TabStop = true;
            // 
            // ccmLineAboveSaveButton
            // 
            this.ccmLineAboveSaveButton.AccessibleDescription = null;
            this.ccmLineAboveSaveButton.AccessibleName = null;
            resources.ApplyResources(this.ccmLineAboveSaveButton, "ccmLineAboveSaveButton");
            this.ccmLineAboveSaveButton.BackColor = System.Drawing.Color.Black;
            this.ccmLineAboveSaveButton.BackgroundImage = null;
            this.ccmLineAboveSaveButton.Font = null;
            this.ccmLineAboveSaveButton.LineColor = System.Drawing.Color.Black;
            this.ccmLineAboveSaveButton.LineWidth = 1;
            this.ccmLineAboveSaveButton.Name = "ccmLineAboveSaveButton";
            this.ccmLineAboveSaveButton.Vertical = false;
            // 
            // ccmLineSeperator
            // 
            this.ccmLineSeperator.AccessibleDescription = null;
            this.ccmLineSeperator.AccessibleName = null;
            resources.ApplyResources(this.ccmLineSeperator, "ccmLineSeperator");
            this.ccmLineSeperator.BackgroundImage = null;
            this.ccmLineSeperator.Font = null;
            this.ccmLineSeperator.LineColor = System.Drawing.Color.Black;
            this.ccmLineSeperator.LineWidth = 1;
            this.ccmLineSeperator.Name = "ccmLineSeperator";
            this.ccmLineSeperator.Vertical = true;
            // 
            // SaveButton
            // 
            this.SaveButton.AccessibleDescription = null;
            this.SaveButton.AccessibleName = null;
            resources.ApplyResources(this.SaveButton, "SaveButton");
            this.SaveButton.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(236)))), ((int)(((byte)(233)))), ((int)(((byte)(216)))));
            this.SaveButton.BackgroundImage = null;
            this.SaveButton.DialogResult = System.Windows.Forms.DialogResult.None;
            this.SaveButton.Font = null;
            this.SaveButton.Name = "SaveButton";
            this.SaveButton.Scheme = CCMButton.Schemes.Blue;
            this.SaveButton.Click += new System.EventHandler(this.SaveButton_Click);
            // 
            // txtboxPricePerPage
            // 
            this.txtboxPricePerPage.AccessibleDescription = null;
            this.txtboxPricePerPage.AccessibleName = null;
            resources.ApplyResources(this.txtboxPricePerPage, "txtboxPricePerPage");
            this.txtboxPricePerPage.BackgroundImage = null;
            this.txtboxPricePerPage.Font = null;
            this.txtboxPricePerPage.Name = "txtboxPricePerPage";
            this.txtboxPricePerPage.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtboxPricePerPage_KeyUp);
            this.txtboxPricePerPage.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtboxPricePerPage_KeyPress);
            // 
            // iconBox
            // 
            this.iconBox.AccessibleDescription = null;
            this.iconBox.AccessibleName = null;
            resources.ApplyResources(this.iconBox, "iconBox");
            this.iconBox.BackgroundImage = null;
            this.iconBox.Font = null;
            this.iconBox.Image = ((System.Drawing.Image)(ZalrodexConstants.GetResourceBitmap("RightClick")));
            this.iconBox.ImageLocation = null;
            this.iconBox.Name = "iconBox";
            this.iconBox.TabStop = false;
            // 
            // lblPricePerPage
            // 
            this.lblPricePerPage.AccessibleDescription = null;
            this.lblPricePerPage.AccessibleName = null;
            resources.ApplyResources(this.lblPricePerPage, "lblPricePerPage");
            this.lblPricePerPage.Name = "lblPricePerPage";
            // 
            // FT_IfYouDoNotHaveAnyServiceText
            // 
            this.FT_IfYouDoNotHaveAnyServiceText.AccessibleDescription = null;
            this.FT_IfYouDoNotHaveAnyServiceText.AccessibleName = null;
            resources.ApplyResources(this.FT_IfYouDoNotHaveAnyServiceText, "FT_IfYouDoNotHaveAnyServiceText");
            this.FT_IfYouDoNotHaveAnyServiceText.Name = "FT_IfYouDoNotHaveAnyServiceText";
            // 
            // FT_IndicatesThatPrintManagerText
            // 
            this.FT_IndicatesThatPrintManagerText.AccessibleDescription = null;
            this.FT_IndicatesThatPrintManagerText.AccessibleName = null;
            resources.ApplyResources(this.FT_IndicatesThatPrintManagerText, "FT_IndicatesThatPrintManagerText");
            this.FT_IndicatesThatPrintManagerText.Name = "FT_IndicatesThatPrintManagerText";
            // 
            // FT_SelectAServiceWhichShouldBeText
            // 
            this.FT_SelectAServiceWhichShouldBeText.AccessibleDescription = null;
            this.FT_SelectAServiceWhichShouldBeText.AccessibleName = null;
            resources.ApplyResources(this.FT_SelectAServiceWhichShouldBeText, "FT_SelectAServiceWhichShouldBeText");
            this.FT_SelectAServiceWhichShouldBeText.Name = "FT_SelectAServiceWhichShouldBeText";
            // 
            // FT_AutomaticallyAddPrintsToText
            // 
            this.FT_AutomaticallyAddPrintsToText.AccessibleDescription = null;
            this.FT_AutomaticallyAddPrintsToText.AccessibleName = null;
            resources.ApplyResources(this.FT_AutomaticallyAddPrintsToText, "FT_AutomaticallyAddPrintsToText");
            this.FT_AutomaticallyAddPrintsToText.Name = "FT_AutomaticallyAddPrintsToText";
            this.FT_AutomaticallyAddPrintsToText.Click += new System.EventHandler(this.AddToBillCheckBox_CheckedChanged);
            this.FT_AutomaticallyAddPrintsToText.MouseClick += new System.Windows.Forms.MouseEventHandler(this.CheckboxLabelClick);
            // 
            // AddToBillCheckBox
            // 
            this.AddToBillCheckBox.AccessibleDescription = null;
            this.AddToBillCheckBox.AccessibleName = null;
            resources.ApplyResources(this.AddToBillCheckBox, "AddToBillCheckBox");
            this.AddToBillCheckBox.BackgroundImage = null;
            this.AddToBillCheckBox.Font = null;
            this.AddToBillCheckBox.ForeColor = System.Drawing.Color.Black;
            this.AddToBillCheckBox.Name = "AddToBillCheckBox";
            this.AddToBillCheckBox.UseVisualStyleBackColor = true;
            this.AddToBillCheckBox.CheckedChanged += new System.EventHandler(this.AddToBillCheckBox_CheckedChanged);
            // 
            // label1
            // 
            this.label1.AccessibleDescription = null;
            this.label1.AccessibleName = null;
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // printerLabel
            // 
            this.printerLabel.AccessibleDescription = null;
            this.printerLabel.AccessibleName = null;
            resources.ApplyResources(this.printerLabel, "printerLabel");
            this.printerLabel.AutoEllipsis = true;
            this.printerLabel.Name = "printerLabel";
            // 
            // FT_EnablePrintManagerText
            // 
            this.FT_EnablePrintManagerText.AccessibleDescription = null;
            this.FT_EnablePrintManagerText.AccessibleName = null;
            resources.ApplyResources(this.FT_EnablePrintManagerText, "FT_EnablePrintManagerText");
            this.FT_EnablePrintManagerText.Name = "FT_EnablePrintManagerText";
            this.FT_EnablePrintManagerText.Click += new System.EventHandler(this.MonitorCheckBox_CheckedChanged);
            this.FT_EnablePrintManagerText.MouseClick += new System.Windows.Forms.MouseEventHandler(this.CheckboxLabelClick);
            // 
            // MonitorCheckBox
            // 
            this.MonitorCheckBox.AccessibleDescription = null;
            this.MonitorCheckBox.AccessibleName = null;
            resources.ApplyResources(this.MonitorCheckBox, "MonitorCheckBox");
            this.MonitorCheckBox.BackgroundImage = null;
            this.MonitorCheckBox.Font = null;
            this.MonitorCheckBox.Name = "MonitorCheckBox";
            this.MonitorCheckBox.UseVisualStyleBackColor = true;
            this.MonitorCheckBox.CheckedChanged += new System.EventHandler(this.MonitorCheckBox_CheckedChanged);
            // 
            // AutoPauseCheckBox
            // 
            this.AutoPauseCheckBox.AccessibleDescription = null;
            this.AutoPauseCheckBox.AccessibleName = null;
            resources.ApplyResources(this.AutoPauseCheckBox, "AutoPauseCheckBox");
            this.AutoPauseCheckBox.BackgroundImage = null;
            this.AutoPauseCheckBox.Font = null;
            this.AutoPauseCheckBox.Name = "AutoPauseCheckBox";
            this.AutoPauseCheckBox.UseVisualStyleBackColor = true;
            this.AutoPauseCheckBox.CheckedChanged += new System.EventHandler(this.AutoPauseCheckBox_CheckedChanged);
            // 
            // FT_AutomaticallyPausePrintJobsText
            // 
            this.FT_AutomaticallyPausePrintJobsText.AccessibleDescription = null;
            this.FT_AutomaticallyPausePrintJobsText.AccessibleName = null;
            resources.ApplyResources(this.FT_AutomaticallyPausePrintJobsText, "FT_AutomaticallyPausePrintJobsText");
            this.FT_AutomaticallyPausePrintJobsText.Name = "FT_AutomaticallyPausePrintJobsText";
            this.FT_AutomaticallyPausePrintJobsText.Click += new System.EventHandler(this.AutoPauseCheckBox_CheckedChanged);
            this.FT_AutomaticallyPausePrintJobsText.MouseClick += new System.Windows.Forms.MouseEventHandler(this.CheckboxLabelClick);
            // 
            // ColorRateDD
            // 
            this.ColorRateDD.AccessibleDescription = null;
            this.ColorRateDD.AccessibleName = null;
            resources.ApplyResources(this.ColorRateDD, "ColorRateDD");
            this.ColorRateDD.BackgroundImage = null;
            this.ColorRateDD.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ColorRateDD.Font = null;
            this.ColorRateDD.FormattingEnabled = true;
            this.ColorRateDD.Items.AddRange(new object[] {
            resources.GetString("ColorRateDD.Items")});
            this.ColorRateDD.Name = "ColorRateDD";
            // 
            // label5
            // 
            this.label5.AccessibleDescription = null;
            this.label5.AccessibleName = null;
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // BWRateDD
            // 
            this.BWRateDD.AccessibleDescription = null;
            this.BWRateDD.AccessibleName = null;
            resources.ApplyResources(this.BWRateDD, "BWRateDD");
            this.BWRateDD.BackgroundImage = null;
            this.BWRateDD.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.BWRateDD.Font = null;
            this.BWRateDD.FormattingEnabled = true;
            this.BWRateDD.Items.AddRange(new object[] {
            resources.GetString("BWRateDD.Items")});
            this.BWRateDD.Name = "BWRateDD";
            this.BWRateDD.SelectedIndexChanged += new System.EventHandler(this.DropDown_SelectedIndexChanged);
            // 
            // label6
            // 
            this.label6.AccessibleDescription = null;
            this.label6.AccessibleName = null;
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // ImageList
            // 
            this.ImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ImageList.ImageStream")));
            this.ImageList.TransparentColor = System.Drawing.Color.Transparent;
            this.ImageList.Images.SetKeyName(0, "PrinterPooled.gif");
            this.ImageList.Images.SetKeyName(1, "Printer.gif");
            this.ImageList.Images.SetKeyName(2, "SharedPrinterPooled.gif");
            this.ImageList.Images.SetKeyName(3, "SharedPrinter.gif");
            this.ImageList.Images.SetKeyName(4, "NtwPrinterPooled.gif");
            this.ImageList.Images.SetKeyName(5, "NtwPrinter.gif");
            // 
            // PrinterSettingPanel
            // 
            this.PrinterSettingPanel.AccessibleDescription = null;
            this.PrinterSettingPanel.AccessibleName = null;
            resources.ApplyResources(this.PrinterSettingPanel, "PrinterSettingPanel");
            this.PrinterSettingPanel.BackgroundImage = null;
            this.PrinterSettingPanel.Controls.Add(this.HeadingLabel);
            this.PrinterSettingPanel.Controls.Add(panel2);
            this.PrinterSettingPanel.Controls.Add(PrinterListView);
            this.PrinterSettingPanel.Font = null;
            this.PrinterSettingPanel.Name = "PrinterSettingPanel";
            this.PrinterSettingPanel.Resize += new System.EventHandler(this.PrinterSettingPanel_Resize);
            // 
            // HeadingLabel
            // 
            this.HeadingLabel.AccessibleDescription = null;
            this.HeadingLabel.AccessibleName = null;
            resources.ApplyResources(this.HeadingLabel, "HeadingLabel");
            this.HeadingLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(165)))), ((int)(((byte)(165)))), ((int)(((byte)(165)))));
            this.HeadingLabel.ForeColor = System.Drawing.Color.Black;
            this.HeadingLabel.Name = "HeadingLabel";
            // 
            // expandCollapseSplitContUCPrintManager
            // 
            this.expandCollapseSplitContUCPrintManager.AccessibleDescription = null;
            this.expandCollapseSplitContUCPrintManager.AccessibleName = null;
            resources.ApplyResources(this.expandCollapseSplitContUCPrintManager, "expandCollapseSplitContUCPrintManager");
            this.expandCollapseSplitContUCPrintManager.BackgroundImage = null;
            this.expandCollapseSplitContUCPrintManager.Name = "expandCollapseSplitContUCPrintManager";
            this.expandCollapseSplitContUCPrintManager.UC_HorizontalLblText = "Quick Help";
            this.expandCollapseSplitContUCPrintManager.UC_IsExpanded = false;
            this.expandCollapseSplitContUCPrintManager.UC_IsSplitFixed = false;
            this.expandCollapseSplitContUCPrintManager.UC_PageName = "PrinterSetupWizard2";
            this.expandCollapseSplitContUCPrintManager.UC_SplitContBorderStyle = System.Windows.Forms.BorderStyle.None;
            this.expandCollapseSplitContUCPrintManager.UC_SplitDistance = 105;
            this.expandCollapseSplitContUCPrintManager.UC_SplitOrientiation = ExpandCollapseSplitContUC.enum_Orientiation.Vertical;
            this.expandCollapseSplitContUCPrintManager.UC_Vertical2lblText = "QUICK HELP";
            this.expandCollapseSplitContUCPrintManager.UC_Verticallbl1Text = "Quick Help";
            // 
            // PrinterSetupWizard2
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = null;
            this.Controls.Add(this.expandCollapseSplitContUCPrintManager);
            this.Controls.Add(HelpPanel);
            this.Controls.Add(this.PrinterSettingPanel);
            this.Font = null;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = null;
            this.KeyPreview = true;
            this.Name = "PrinterSetupWizard2";
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.PrinterSetupWizard2_Load);
            HelpPanel.ResumeLayout(false);
            panel2.ResumeLayout(false);
            panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(iconBox)).EndInit();
            PrinterSettingPanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        #region " Windows Form Designer generated code "

        private System.Windows.Forms.ListView PrinterListView;
        private System.Windows.Forms.Panel HelpPanel;
        private CCMButton SaveButton;
        private System.Windows.Forms.ImageList ImageList;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label printerLabel;
        private System.Windows.Forms.Label FT_EnablePrintManagerText;
        private System.Windows.Forms.CheckBox MonitorCheckBox;
        private System.Windows.Forms.CheckBox AutoPauseCheckBox;
        private System.Windows.Forms.Label FT_AutomaticallyPausePrintJobsText;
        private System.Windows.Forms.ComboBox ColorRateDD;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ComboBox BWRateDD;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label FT_AutomaticallyAddPrintsToText;
        private System.Windows.Forms.CheckBox AddToBillCheckBox;
        private System.Windows.Forms.Label FT_SelectAServiceWhichShouldBeText;
        private System.Windows.Forms.PictureBox iconBox;
        private System.Windows.Forms.Panel PrinterSettingPanel;
        private System.Windows.Forms.Label FT_IfYouDoNotHaveAnyServiceText;
        private System.Windows.Forms.Label HeadingLabel;
        private System.Windows.Forms.Label FT_IndicatesThatPrintManagerText;
        private ExpandCollapseSplitContUC expandCollapseSplitContUCPrintManager;
        private System.Windows.Forms.Label lblPricePerPage;
        private System.Windows.Forms.TextBox txtboxPricePerPage;
        private CCMLine ccmLineSeperator;
        private System.Windows.Forms.Label QH_HowToCollectMoneyText;
        private System.Windows.Forms.Label QH_HowToCollectMoneyTitle;
        private System.Windows.Forms.Label QH_HowDoIAddaServiceText;
        private System.Windows.Forms.Label QH_HowDoIAddaServiceTitle;
        private System.Windows.Forms.Label QH_HowToEnablePrintManagerTitle;
        private System.Windows.Forms.Label QH_HowToEnablePrintManagerText;
        private CCMLine ccmLineAboveSaveButton;

        #endregion

    }
}

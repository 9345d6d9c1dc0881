/*
 * Shows two read-only job grids with running totals: one lists jobs on the printers in
 * PrinterJobBO.SelectedPrinterList that are not in status 256 or 128 and not Active, and the other
 * lists today's jobs in status 128 that are Active, with a pages total and a price total. On Load
 * the form sets the label texts, docks its panels into a split container, binds the grid columns,
 * raises the shared GetDataFromDatabase flag and loads once. After that, an 800 ms timer calls
 * GetPrinterData, which reloads only while that flag is set and clears it under a lock that every
 * instance shares. A reload starts a short background thread that posts PopulateGrid to the UI
 * thread. PopulateGrid queries PrinterJobBO.GetPrinterJobs with built filter strings, rewrites the
 * page and price cells to line totals, binds the grids and resizes them. A grid Resize handler
 * then restacks the panels beneath the grids, and a quick-help link records a click before opening
 * a tracking URL.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using CCMUI.Controls;

namespace CCMUI
{
    /// <summary>
    /// Summary description for ViewPausedJobs.
    /// </summary>
    public class ViewPausedJobs : CCMForm
    {
        /// <summary>
        /// Gets or sets the system matrix BO object.
        /// </summary>
        /// <value>The system matrix BO object.</value>
        private CCMBusiness.SystemMatrixBO.SystemMatrixBO SystemMatrixBOObject = new CCMBusiness.SystemMatrixBO.SystemMatrixBO();

        #region Windows Form Designer generated code

        /// <summary>
        /// Holds the components created with it, including printerTimer, so Dispose releases the
        /// timer along with the form.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel HelpPanel;
        private System.Windows.Forms.Label QH_WhatIsPrintManagerTitle;
        private System.Windows.Forms.Panel HelpInnerPanel;
        private System.Windows.Forms.Label QHelpLabel;
        private System.Windows.Forms.Label QH_WhatIsPrintManagerText;
        private System.Windows.Forms.Label QH_WhatIsDisplayedInTheActiveCompletedText;
        private System.Windows.Forms.Label QH_WhatIsDisplayedInTheActiveCompletedTitle;
        private System.Windows.Forms.Panel parentPausedStatusPanel;
        private System.Windows.Forms.Label QH_WhatIsCompletedPrintJobsText;
        private System.Windows.Forms.Label QH_WhatIsCompletedPrintJobsTitle;
        private System.Windows.Forms.Label ForDetailsClickHereLabel;
        private System.Windows.Forms.Panel pausedStatusPanel;
        private CCMUI.Controls.CCMLine ccmLine6;
        private CCMUI.Controls.CCMLine ccmLine7;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label label20;
        /// <summary>
        /// Only ActiveJobCount and TotalPausedPagesCount in this panel are written by the code;
        /// they hold the paused row count and the sum of pages × copies.
        /// </summary>
        private System.Windows.Forms.Label PausedJobCount;
        private System.Windows.Forms.Label TotalPausedPagesCount;
        private System.Windows.Forms.Label ActiveJobCount;
        private Label FT_CompletedPrintJobsText;
        /// <summary>
        /// Lists today's Active jobs in status 128, newest SubmitDt first. Its column names end in
        /// 1 so they stay apart from PausedGrid's.
        /// </summary>
        private CCMUI.Controls.CMSDataGridView PrintedGrid;
        private Label FT_ManagePrintJobsText;
        private Label HeadingLabel;
        /// <summary>
        /// Interval 800 ms. It starts at the end of Load and stops in FormClosing, and each tick
        /// calls GetPrinterData on the UI thread.
        /// </summary>
        private Timer printerTimer;
        /// <summary>
        /// Lists non-Active jobs on the selected printers that are in neither status 256 nor 128.
        /// Selection is preserved across refreshes through lastSelectedRowIndex.
        /// </summary>
        private CCMUI.Controls.CMSDataGridView PausedGrid;
        private System.Windows.Forms.Panel printedStatusPanel;
        private CCMUI.Controls.CCMLine ccmLine3;
        private CCMUI.Controls.CCMLine ccmLine4;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label14;
        /// <summary>
        /// Totals for PrintedGrid: the row count, the sum of pages × copies, and the sum of the
        /// rewritten Price values formatted with NumberFormat.
        /// </summary>
        private System.Windows.Forms.Label PrintedJobsCount;
        private System.Windows.Forms.Label TotalPrintedPagesCount;
        private System.Windows.Forms.Label AmountCount;
        private System.Windows.Forms.Panel parentPrintedStatusPanel;
        private System.Windows.Forms.Panel LetSidePanel;
        private CCMUI.Controls.ExpandCollapseSplitContUC expandCollapseSplitContUCPrint;
        private System.Windows.Forms.Label CompletedJobLabel;
        private System.Windows.Forms.Label QH_WhyIsTheTotalPageCountIncorrectText;
        private System.Windows.Forms.Label QH_WhyIsTheTotalPageCountIncorrectTitle;

        /// <summary>
        /// These strings index grid columns by their designer Name, so they must match the names
        /// given in InitializeComponent exactly. JobID is a column name; the bound data field is
        /// spelled JobId.
        /// </summary>
        private const string Column_JobID = "JobID";
        private const string Column_Pages = "Pages";
        /// <summary>
        /// The constants ending in 1 are used only with PrintedGrid.
        /// </summary>
        private const string Column_JobID1 = "JobID1";
        private const string Column_PrinterName1 = "PrinterName1";
        private const string Column_DisplayPrinterName1 = "DisplayPrinterName1";
        private const string Column_DocumentName1 = "DocumentName1";
        private const string Column_TerminalName1 = "TerminalName1";
        private const string Column_CustomerId1 = "CustomerId1";
        private const string Column_CustomerName1 = "CustomerName1";
        private const string Column_Copies1 = "Copies1";
        private const string Column_Pages1 = "Pages1";
        private const string Column_PagesPrinted1 = "PagesPrinted1";
        private const string Column_Color1 = "Color1";
        private const string Column_Duplex1 = "Duplex1";
        private const string Column_Amount1 = "Amount1";
        /// <summary>
        /// PrintedGrid's columns. Amount1 exists only here, and its format is replaced in
        /// BindPrintedGrid.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn PrinterName1;
        private System.Windows.Forms.DataGridViewTextBoxColumn DisplayPrinterName1;
        private System.Windows.Forms.DataGridViewTextBoxColumn JobID1;
        private System.Windows.Forms.DataGridViewTextBoxColumn TerminalName1;
        private System.Windows.Forms.DataGridViewTextBoxColumn CustomerId1;
        private System.Windows.Forms.DataGridViewTextBoxColumn CustomerName1;
        private System.Windows.Forms.DataGridViewTextBoxColumn DocumentName1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Copies1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Pages1;
        private System.Windows.Forms.DataGridViewTextBoxColumn PagesPrinted1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Color1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Duplex1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Amount1;
        /// <summary>
        /// PausedGrid's columns. JobStatus exists only here and is bound to StatusString.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn PrinterName;
        private System.Windows.Forms.DataGridViewTextBoxColumn DisplayPrinterName;
        private System.Windows.Forms.DataGridViewTextBoxColumn JobID;
        private System.Windows.Forms.DataGridViewTextBoxColumn TerminalName;
        private System.Windows.Forms.DataGridViewTextBoxColumn CustomerId;
        private System.Windows.Forms.DataGridViewTextBoxColumn CustomerName;
        private System.Windows.Forms.DataGridViewTextBoxColumn DocumentName;
        private System.Windows.Forms.DataGridViewTextBoxColumn Copies;
        private System.Windows.Forms.DataGridViewTextBoxColumn Pages;
        private System.Windows.Forms.DataGridViewTextBoxColumn PagesPrinted;
        private System.Windows.Forms.DataGridViewTextBoxColumn Color;
        private System.Windows.Forms.DataGridViewTextBoxColumn Duplex;
        private System.Windows.Forms.DataGridViewTextBoxColumn JobStatus;

        protected override void Dispose(bool disposing)
        {
            // Managed components are released only when disposing is true. On the finalizer path
            // (false) only the base runs.
            if (disposing)
            {
                // components is null when InitializeComponent never ran, so the null check keeps
                // Dispose from throwing in that case.
                if (components != null)
                {
                    components.Dispose();
                }
            }
            // The base call always runs, whether disposing is true or false.
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ViewPausedJobs));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle11 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle14 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle15 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle16 = new System.Windows.Forms.DataGridViewCellStyle();
            this.HelpPanel = new System.Windows.Forms.Panel();
            this.QH_WhyIsTheTotalPageCountIncorrectText = new System.Windows.Forms.Label();
            this.QH_WhyIsTheTotalPageCountIncorrectTitle = new System.Windows.Forms.Label();
            this.ForDetailsClickHereLabel = new System.Windows.Forms.Label();
            this.QH_WhatIsCompletedPrintJobsText = new System.Windows.Forms.Label();
            this.QH_WhatIsCompletedPrintJobsTitle = new System.Windows.Forms.Label();
            this.QH_WhatIsDisplayedInTheActiveCompletedText = new System.Windows.Forms.Label();
            this.QH_WhatIsDisplayedInTheActiveCompletedTitle = new System.Windows.Forms.Label();
            this.QH_WhatIsPrintManagerText = new System.Windows.Forms.Label();
            this.QH_WhatIsPrintManagerTitle = new System.Windows.Forms.Label();
            this.HelpInnerPanel = new System.Windows.Forms.Panel();
            this.QHelpLabel = new System.Windows.Forms.Label();
            this.parentPausedStatusPanel = new System.Windows.Forms.Panel();
            this.pausedStatusPanel = new System.Windows.Forms.Panel();
            this.ccmLine6 = new CCMUI.Controls.CCMLine();
            this.ccmLine7 = new CCMUI.Controls.CCMLine();
            this.label18 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.PausedJobCount = new System.Windows.Forms.Label();
            this.TotalPausedPagesCount = new System.Windows.Forms.Label();
            this.ActiveJobCount = new System.Windows.Forms.Label();
            this.FT_CompletedPrintJobsText = new System.Windows.Forms.Label();
            this.PrintedGrid = new CCMUI.Controls.CMSDataGridView();
            this.PrinterName1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DisplayPrinterName1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.JobID1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TerminalName1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CustomerId1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CustomerName1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DocumentName1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Copies1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Pages1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PagesPrinted1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Color1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Duplex1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Amount1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.FT_ManagePrintJobsText = new System.Windows.Forms.Label();
            this.HeadingLabel = new System.Windows.Forms.Label();
            this.printerTimer = new System.Windows.Forms.Timer(this.components);
            this.PausedGrid = new CCMUI.Controls.CMSDataGridView();
            this.PrinterName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DisplayPrinterName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.JobID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TerminalName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CustomerId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CustomerName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DocumentName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Copies = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Pages = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PagesPrinted = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Color = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Duplex = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.JobStatus = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.printedStatusPanel = new System.Windows.Forms.Panel();
            this.ccmLine3 = new CCMUI.Controls.CCMLine();
            this.ccmLine4 = new CCMUI.Controls.CCMLine();
            this.label12 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.PrintedJobsCount = new System.Windows.Forms.Label();
            this.TotalPrintedPagesCount = new System.Windows.Forms.Label();
            this.AmountCount = new System.Windows.Forms.Label();
            this.parentPrintedStatusPanel = new System.Windows.Forms.Panel();
            this.LetSidePanel = new System.Windows.Forms.Panel();
            this.CompletedJobLabel = new System.Windows.Forms.Label();
            this.expandCollapseSplitContUCPrint = new CCMUI.Controls.ExpandCollapseSplitContUC();
            this.HelpPanel.SuspendLayout();
            this.HelpInnerPanel.SuspendLayout();
            this.parentPausedStatusPanel.SuspendLayout();
            this.pausedStatusPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PrintedGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PausedGrid)).BeginInit();
            this.printedStatusPanel.SuspendLayout();
            this.parentPrintedStatusPanel.SuspendLayout();
            this.LetSidePanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // HelpPanel
            // 
            resources.ApplyResources(this.HelpPanel, "HelpPanel");
            this.HelpPanel.BackColor = System.Drawing.Color.Transparent;
            this.HelpPanel.Controls.Add(this.QH_WhyIsTheTotalPageCountIncorrectText);
            this.HelpPanel.Controls.Add(this.QH_WhyIsTheTotalPageCountIncorrectTitle);
            this.HelpPanel.Controls.Add(this.ForDetailsClickHereLabel);
            this.HelpPanel.Controls.Add(this.QH_WhatIsCompletedPrintJobsText);
            this.HelpPanel.Controls.Add(this.QH_WhatIsCompletedPrintJobsTitle);
            this.HelpPanel.Controls.Add(this.QH_WhatIsDisplayedInTheActiveCompletedText);
            this.HelpPanel.Controls.Add(this.QH_WhatIsDisplayedInTheActiveCompletedTitle);
            this.HelpPanel.Controls.Add(this.QH_WhatIsPrintManagerText);
            this.HelpPanel.Controls.Add(this.QH_WhatIsPrintManagerTitle);
            this.HelpPanel.Controls.Add(this.HelpInnerPanel);
            this.HelpPanel.Name = "HelpPanel";
            // 
            // QH_WhyIsTheTotalPageCountIncorrectText
            // 
            resources.ApplyResources(this.QH_WhyIsTheTotalPageCountIncorrectText, "QH_WhyIsTheTotalPageCountIncorrectText");
            this.QH_WhyIsTheTotalPageCountIncorrectText.ForeColor = System.Drawing.Color.Black;
            this.QH_WhyIsTheTotalPageCountIncorrectText.Name = "QH_WhyIsTheTotalPageCountIncorrectText";
            // 
            // QH_WhyIsTheTotalPageCountIncorrectTitle
            // 
            resources.ApplyResources(this.QH_WhyIsTheTotalPageCountIncorrectTitle, "QH_WhyIsTheTotalPageCountIncorrectTitle");
            this.QH_WhyIsTheTotalPageCountIncorrectTitle.ForeColor = System.Drawing.Color.Black;
            this.QH_WhyIsTheTotalPageCountIncorrectTitle.Name = "QH_WhyIsTheTotalPageCountIncorrectTitle";
            // 
            // ForDetailsClickHereLabel
            // 
            resources.ApplyResources(this.ForDetailsClickHereLabel, "ForDetailsClickHereLabel");
            this.ForDetailsClickHereLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(84)))), ((int)(((byte)(227)))));
            this.ForDetailsClickHereLabel.Name = "ForDetailsClickHereLabel";
            this.ForDetailsClickHereLabel.Click += new System.EventHandler(this.ForDetailsClickHereLabel_Click);
            this.ForDetailsClickHereLabel.MouseEnter += new System.EventHandler(this.ForDetailsClickHereLabel_MouseEnter);
            // 
            // QH_WhatIsCompletedPrintJobsText
            // 
            resources.ApplyResources(this.QH_WhatIsCompletedPrintJobsText, "QH_WhatIsCompletedPrintJobsText");
            this.QH_WhatIsCompletedPrintJobsText.ForeColor = System.Drawing.Color.Black;
            this.QH_WhatIsCompletedPrintJobsText.Name = "QH_WhatIsCompletedPrintJobsText";
            // 
            // QH_WhatIsCompletedPrintJobsTitle
            // 
            resources.ApplyResources(this.QH_WhatIsCompletedPrintJobsTitle, "QH_WhatIsCompletedPrintJobsTitle");
            this.QH_WhatIsCompletedPrintJobsTitle.ForeColor = System.Drawing.Color.Black;
            this.QH_WhatIsCompletedPrintJobsTitle.Name = "QH_WhatIsCompletedPrintJobsTitle";
            // 
            // QH_WhatIsDisplayedInTheActiveCompletedText
            // 
            resources.ApplyResources(this.QH_WhatIsDisplayedInTheActiveCompletedText, "QH_WhatIsDisplayedInTheActiveCompletedText");
            this.QH_WhatIsDisplayedInTheActiveCompletedText.ForeColor = System.Drawing.Color.Black;
            this.QH_WhatIsDisplayedInTheActiveCompletedText.Name = "QH_WhatIsDisplayedInTheActiveCompletedText";
            // 
            // QH_WhatIsDisplayedInTheActiveCompletedTitle
            // 
            resources.ApplyResources(this.QH_WhatIsDisplayedInTheActiveCompletedTitle, "QH_WhatIsDisplayedInTheActiveCompletedTitle");
            this.QH_WhatIsDisplayedInTheActiveCompletedTitle.ForeColor = System.Drawing.Color.Black;
            this.QH_WhatIsDisplayedInTheActiveCompletedTitle.Name = "QH_WhatIsDisplayedInTheActiveCompletedTitle";
            // 
            // QH_WhatIsPrintManagerText
            // 
            resources.ApplyResources(this.QH_WhatIsPrintManagerText, "QH_WhatIsPrintManagerText");
            this.QH_WhatIsPrintManagerText.ForeColor = System.Drawing.Color.Black;
            this.QH_WhatIsPrintManagerText.Name = "QH_WhatIsPrintManagerText";
            // 
            // QH_WhatIsPrintManagerTitle
            // 
            resources.ApplyResources(this.QH_WhatIsPrintManagerTitle, "QH_WhatIsPrintManagerTitle");
            this.QH_WhatIsPrintManagerTitle.ForeColor = System.Drawing.Color.Black;
            this.QH_WhatIsPrintManagerTitle.Name = "QH_WhatIsPrintManagerTitle";
            // 
            // HelpInnerPanel
            // 
            resources.ApplyResources(this.HelpInnerPanel, "HelpInnerPanel");
            this.HelpInnerPanel.BackColor = System.Drawing.Color.DarkGray;
            this.HelpInnerPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.HelpInnerPanel.Controls.Add(this.QHelpLabel);
            this.HelpInnerPanel.Name = "HelpInnerPanel";
            // 
            // QHelpLabel
            // 
            resources.ApplyResources(this.QHelpLabel, "QHelpLabel");
            this.QHelpLabel.ForeColor = System.Drawing.Color.White;
            this.QHelpLabel.Name = "QHelpLabel";
            // 
            // parentPausedStatusPanel
            // 
            resources.ApplyResources(this.parentPausedStatusPanel, "parentPausedStatusPanel");
            this.parentPausedStatusPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(150)))), ((int)(((byte)(150)))), ((int)(((byte)(150)))));
            this.parentPausedStatusPanel.Controls.Add(this.pausedStatusPanel);
            this.parentPausedStatusPanel.Name = "parentPausedStatusPanel";
            // 
            // pausedStatusPanel
            // 
            resources.ApplyResources(this.pausedStatusPanel, "pausedStatusPanel");
            this.pausedStatusPanel.BackColor = System.Drawing.Color.Silver;
            this.pausedStatusPanel.Controls.Add(this.ccmLine6);
            this.pausedStatusPanel.Controls.Add(this.ccmLine7);
            this.pausedStatusPanel.Controls.Add(this.label18);
            this.pausedStatusPanel.Controls.Add(this.label19);
            this.pausedStatusPanel.Controls.Add(this.label20);
            this.pausedStatusPanel.Controls.Add(this.PausedJobCount);
            this.pausedStatusPanel.Controls.Add(this.TotalPausedPagesCount);
            this.pausedStatusPanel.Controls.Add(this.ActiveJobCount);
            this.pausedStatusPanel.Name = "pausedStatusPanel";
            // 
            // ccmLine6
            // 
            resources.ApplyResources(this.ccmLine6, "ccmLine6");
            this.ccmLine6.LineColor = System.Drawing.SystemColors.ControlText;
            this.ccmLine6.LineWidth = 1;
            this.ccmLine6.Name = "ccmLine6";
            this.ccmLine6.TabStop = false;
            this.ccmLine6.Vertical = true;
            // 
            // ccmLine7
            // 
            resources.ApplyResources(this.ccmLine7, "ccmLine7");
            this.ccmLine7.LineColor = System.Drawing.SystemColors.ControlText;
            this.ccmLine7.LineWidth = 1;
            this.ccmLine7.Name = "ccmLine7";
            this.ccmLine7.TabStop = false;
            this.ccmLine7.Vertical = true;
            // 
            // label18
            // 
            resources.ApplyResources(this.label18, "label18");
            this.label18.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label18.Name = "label18";
            // 
            // label19
            // 
            resources.ApplyResources(this.label19, "label19");
            this.label19.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label19.Name = "label19";
            // 
            // label20
            // 
            resources.ApplyResources(this.label20, "label20");
            this.label20.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label20.Name = "label20";
            // 
            // PausedJobCount
            // 
            resources.ApplyResources(this.PausedJobCount, "PausedJobCount");
            this.PausedJobCount.ForeColor = System.Drawing.SystemColors.ControlText;
            this.PausedJobCount.Name = "PausedJobCount";
            // 
            // TotalPausedPagesCount
            // 
            resources.ApplyResources(this.TotalPausedPagesCount, "TotalPausedPagesCount");
            this.TotalPausedPagesCount.ForeColor = System.Drawing.SystemColors.ControlText;
            this.TotalPausedPagesCount.Name = "TotalPausedPagesCount";
            // 
            // ActiveJobCount
            // 
            resources.ApplyResources(this.ActiveJobCount, "ActiveJobCount");
            this.ActiveJobCount.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ActiveJobCount.Name = "ActiveJobCount";
            // 
            // FT_CompletedPrintJobsText
            // 
            resources.ApplyResources(this.FT_CompletedPrintJobsText, "FT_CompletedPrintJobsText");
            this.FT_CompletedPrintJobsText.Name = "FT_CompletedPrintJobsText";
            // 
            // PrintedGrid
            // 
            this.PrintedGrid.AbsoluteResize = false;
            this.PrintedGrid.AllowUserToAddRows = false;
            this.PrintedGrid.AllowUserToDeleteRows = false;
            resources.ApplyResources(this.PrintedGrid, "PrintedGrid");
            this.PrintedGrid.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.PrintedGrid.BackgroundColor = System.Drawing.Color.White;
            this.PrintedGrid.BorderColor = System.Drawing.Color.Black;
            this.PrintedGrid.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.PrintedGrid.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.SingleHorizontal;
            this.PrintedGrid.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(207)))), ((int)(((byte)(221)))), ((int)(((byte)(240)))));
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(207)))), ((int)(((byte)(221)))), ((int)(((byte)(240)))));
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.PrintedGrid.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.PrintedGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.PrintedGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.PrinterName1,
            this.DisplayPrinterName1,
            this.JobID1,
            this.TerminalName1,
            this.CustomerId1,
            this.CustomerName1,
            this.DocumentName1,
            this.Copies1,
            this.Pages1,
            this.PagesPrinted1,
            this.Color1,
            this.Duplex1,
            this.Amount1});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.PrintedGrid.DefaultCellStyle = dataGridViewCellStyle2;
            this.PrintedGrid.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.PrintedGrid.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(136)))), ((int)(((byte)(176)))), ((int)(((byte)(228)))));
            this.PrintedGrid.MultiSelect = false;
            this.PrintedGrid.Name = "PrintedGrid";
            this.PrintedGrid.ReadOnly = true;
            this.PrintedGrid.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(240)))), ((int)(((byte)(194)))));
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(240)))), ((int)(((byte)(194)))));
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.PrintedGrid.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.PrintedGrid.RowHeadersVisible = false;
            dataGridViewCellStyle4.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(240)))), ((int)(((byte)(194)))));
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.Color.Black;
            this.PrintedGrid.RowsDefaultCellStyle = dataGridViewCellStyle4;
            this.PrintedGrid.RowTemplate.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.PrintedGrid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.PrintedGrid.SortColumns = null;
            this.PrintedGrid.Resize += new System.EventHandler(this.PrinterGrid_Resize);
            // 
            // PrinterName1
            // 
            this.PrinterName1.FillWeight = 65F;
            resources.ApplyResources(this.PrinterName1, "PrinterName1");
            this.PrinterName1.Name = "PrinterName1";
            this.PrinterName1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // DisplayPrinterName1
            // 
            this.DisplayPrinterName1.FillWeight = 65F;
            resources.ApplyResources(this.DisplayPrinterName1, "DisplayPrinterName1");
            this.DisplayPrinterName1.Name = "DisplayPrinterName1";
            this.DisplayPrinterName1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // JobID1
            // 
            this.JobID1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.JobID1.FillWeight = 15F;
            resources.ApplyResources(this.JobID1, "JobID1");
            this.JobID1.Name = "JobID1";
            this.JobID1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // TerminalName1
            // 
            this.TerminalName1.FillWeight = 70F;
            resources.ApplyResources(this.TerminalName1, "TerminalName1");
            this.TerminalName1.Name = "TerminalName1";
            this.TerminalName1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // CustomerId1
            // 
            this.CustomerId1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.CustomerId1.FillWeight = 15F;
            resources.ApplyResources(this.CustomerId1, "CustomerId1");
            this.CustomerId1.Name = "CustomerId1";
            this.CustomerId1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // CustomerName1
            // 
            this.CustomerName1.FillWeight = 60F;
            resources.ApplyResources(this.CustomerName1, "CustomerName1");
            this.CustomerName1.Name = "CustomerName1";
            this.CustomerName1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // DocumentName1
            // 
            this.DocumentName1.FillWeight = 60F;
            resources.ApplyResources(this.DocumentName1, "DocumentName1");
            this.DocumentName1.Name = "DocumentName1";
            this.DocumentName1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Copies1
            // 
            this.Copies1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.Copies1.FillWeight = 15F;
            resources.ApplyResources(this.Copies1, "Copies1");
            this.Copies1.Name = "Copies1";
            this.Copies1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Pages1
            // 
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.Pages1.DefaultCellStyle = dataGridViewCellStyle5;
            this.Pages1.FillWeight = 50F;
            resources.ApplyResources(this.Pages1, "Pages1");
            this.Pages1.Name = "Pages1";
            this.Pages1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // PagesPrinted1
            // 
            this.PagesPrinted1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.PagesPrinted1.FillWeight = 15F;
            resources.ApplyResources(this.PagesPrinted1, "PagesPrinted1");
            this.PagesPrinted1.Name = "PagesPrinted1";
            this.PagesPrinted1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Color1
            // 
            this.Color1.FillWeight = 40F;
            resources.ApplyResources(this.Color1, "Color1");
            this.Color1.Name = "Color1";
            this.Color1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Duplex1
            // 
            this.Duplex1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.Duplex1.FillWeight = 15F;
            resources.ApplyResources(this.Duplex1, "Duplex1");
            this.Duplex1.Name = "Duplex1";
            this.Duplex1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Amount1
            // 
            dataGridViewCellStyle10.Format = "N2";
            dataGridViewCellStyle10.NullValue = null;
            this.Amount1.DefaultCellStyle = dataGridViewCellStyle10;
            this.Amount1.FillWeight = 40F;
            resources.ApplyResources(this.Amount1, "Amount1");
            this.Amount1.Name = "Amount1";
            this.Amount1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // FT_ManagePrintJobsText
            // 
            resources.ApplyResources(this.FT_ManagePrintJobsText, "FT_ManagePrintJobsText");
            this.FT_ManagePrintJobsText.Name = "FT_ManagePrintJobsText";
            // 
            // HeadingLabel
            // 
            resources.ApplyResources(this.HeadingLabel, "HeadingLabel");
            this.HeadingLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(165)))), ((int)(((byte)(165)))), ((int)(((byte)(165)))));
            this.HeadingLabel.ForeColor = System.Drawing.Color.Black;
            this.HeadingLabel.Name = "HeadingLabel";
            // 
            // printerTimer
            // 
            this.printerTimer.Interval = 800;
            this.printerTimer.Tick += new System.EventHandler(this.printerTimer_Tick);
            // 
            // PausedGrid
            // 
            this.PausedGrid.AbsoluteResize = false;
            this.PausedGrid.AllowUserToAddRows = false;
            this.PausedGrid.AllowUserToDeleteRows = false;
            resources.ApplyResources(this.PausedGrid, "PausedGrid");
            this.PausedGrid.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.PausedGrid.BackgroundColor = System.Drawing.Color.White;
            this.PausedGrid.BorderColor = System.Drawing.Color.Black;
            this.PausedGrid.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.PausedGrid.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.SingleHorizontal;
            this.PausedGrid.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle9.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(207)))), ((int)(((byte)(221)))), ((int)(((byte)(240)))));
            dataGridViewCellStyle9.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle9.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle9.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(207)))), ((int)(((byte)(221)))), ((int)(((byte)(240)))));
            dataGridViewCellStyle9.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle9.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.PausedGrid.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle9;
            this.PausedGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.PausedGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.PrinterName,
            this.DisplayPrinterName,
            this.JobID,
            this.TerminalName,
            this.CustomerId,
            this.CustomerName,
            this.DocumentName,
            this.Copies,
            this.Pages,
            this.PagesPrinted,
            this.Color,
            this.Duplex,
            this.JobStatus});
            dataGridViewCellStyle11.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle11.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle11.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle11.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle11.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle11.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle11.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.PausedGrid.DefaultCellStyle = dataGridViewCellStyle11;
            this.PausedGrid.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.PausedGrid.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(136)))), ((int)(((byte)(176)))), ((int)(((byte)(228)))));
            this.PausedGrid.MultiSelect = false;
            this.PausedGrid.Name = "PausedGrid";
            this.PausedGrid.ReadOnly = true;
            this.PausedGrid.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle14.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle14.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(240)))), ((int)(((byte)(194)))));
            dataGridViewCellStyle14.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle14.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle14.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(240)))), ((int)(((byte)(194)))));
            dataGridViewCellStyle14.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle14.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.PausedGrid.RowHeadersDefaultCellStyle = dataGridViewCellStyle14;
            this.PausedGrid.RowHeadersVisible = false;
            dataGridViewCellStyle15.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle15.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(240)))), ((int)(((byte)(194)))));
            dataGridViewCellStyle15.SelectionForeColor = System.Drawing.Color.Black;
            this.PausedGrid.RowsDefaultCellStyle = dataGridViewCellStyle15;
            this.PausedGrid.RowTemplate.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.PausedGrid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.PausedGrid.SortColumns = null;
            this.PausedGrid.Resize += new System.EventHandler(this.PrinterGrid_Resize);
            // 
            // PrinterName
            // 
            this.PrinterName.FillWeight = 65F;
            resources.ApplyResources(this.PrinterName, "PrinterName");
            this.PrinterName.Name = "PrinterName";
            this.PrinterName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // DisplayPrinterName
            // 
            this.DisplayPrinterName.FillWeight = 65F;
            resources.ApplyResources(this.DisplayPrinterName, "DisplayPrinterName");
            this.DisplayPrinterName.Name = "DisplayPrinterName";
            this.DisplayPrinterName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // JobID
            // 
            this.JobID.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.JobID.FillWeight = 15F;
            resources.ApplyResources(this.JobID, "JobID");
            this.JobID.Name = "JobID";
            this.JobID.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // TerminalName
            // 
            this.TerminalName.FillWeight = 70F;
            resources.ApplyResources(this.TerminalName, "TerminalName");
            this.TerminalName.Name = "TerminalName";
            this.TerminalName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // CustomerId
            // 
            this.CustomerId.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.CustomerId.FillWeight = 15F;
            resources.ApplyResources(this.CustomerId, "CustomerId");
            this.CustomerId.Name = "CustomerId";
            this.CustomerId.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // CustomerName
            // 
            this.CustomerName.FillWeight = 75F;
            resources.ApplyResources(this.CustomerName, "CustomerName");
            this.CustomerName.Name = "CustomerName";
            this.CustomerName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // DocumentName
            // 
            this.DocumentName.FillWeight = 75F;
            resources.ApplyResources(this.DocumentName, "DocumentName");
            this.DocumentName.Name = "DocumentName";
            this.DocumentName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Copies
            // 
            this.Copies.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.Copies.FillWeight = 15F;
            resources.ApplyResources(this.Copies, "Copies");
            this.Copies.Name = "Copies";
            this.Copies.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Pages
            // 
            dataGridViewCellStyle16.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.Pages.DefaultCellStyle = dataGridViewCellStyle16;
            this.Pages.FillWeight = 50F;
            resources.ApplyResources(this.Pages, "Pages");
            this.Pages.Name = "Pages";
            this.Pages.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // PagesPrinted
            // 
            this.PagesPrinted.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.PagesPrinted.FillWeight = 15F;
            resources.ApplyResources(this.PagesPrinted, "PagesPrinted");
            this.PagesPrinted.Name = "PagesPrinted";
            this.PagesPrinted.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Color
            // 
            this.Color.FillWeight = 40F;
            resources.ApplyResources(this.Color, "Color");
            this.Color.Name = "Color";
            this.Color.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Duplex
            // 
            this.Duplex.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.Duplex.FillWeight = 10F;
            resources.ApplyResources(this.Duplex, "Duplex");
            this.Duplex.Name = "Duplex";
            this.Duplex.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // JobStatus
            // 
            this.JobStatus.FillWeight = 15F;
            resources.ApplyResources(this.JobStatus, "JobStatus");
            this.JobStatus.Name = "JobStatus";
            this.JobStatus.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // printedStatusPanel
            // 
            resources.ApplyResources(this.printedStatusPanel, "printedStatusPanel");
            this.printedStatusPanel.BackColor = System.Drawing.Color.Silver;
            this.printedStatusPanel.Controls.Add(this.ccmLine3);
            this.printedStatusPanel.Controls.Add(this.ccmLine4);
            this.printedStatusPanel.Controls.Add(this.label12);
            this.printedStatusPanel.Controls.Add(this.label13);
            this.printedStatusPanel.Controls.Add(this.label14);
            this.printedStatusPanel.Controls.Add(this.PrintedJobsCount);
            this.printedStatusPanel.Controls.Add(this.TotalPrintedPagesCount);
            this.printedStatusPanel.Controls.Add(this.AmountCount);
            this.printedStatusPanel.Name = "printedStatusPanel";
            // 
            // ccmLine3
            // 
            resources.ApplyResources(this.ccmLine3, "ccmLine3");
            this.ccmLine3.LineColor = System.Drawing.SystemColors.ControlText;
            this.ccmLine3.LineWidth = 1;
            this.ccmLine3.Name = "ccmLine3";
            this.ccmLine3.TabStop = false;
            this.ccmLine3.Vertical = true;
            // 
            // ccmLine4
            // 
            resources.ApplyResources(this.ccmLine4, "ccmLine4");
            this.ccmLine4.LineColor = System.Drawing.SystemColors.ControlText;
            this.ccmLine4.LineWidth = 1;
            this.ccmLine4.Name = "ccmLine4";
            this.ccmLine4.TabStop = false;
            this.ccmLine4.Vertical = true;
            // 
            // label12
            // 
            resources.ApplyResources(this.label12, "label12");
            this.label12.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label12.Name = "label12";
            // 
            // label13
            // 
            resources.ApplyResources(this.label13, "label13");
            this.label13.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label13.Name = "label13";
            // 
            // label14
            // 
            resources.ApplyResources(this.label14, "label14");
            this.label14.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label14.Name = "label14";
            // 
            // PrintedJobsCount
            // 
            resources.ApplyResources(this.PrintedJobsCount, "PrintedJobsCount");
            this.PrintedJobsCount.ForeColor = System.Drawing.SystemColors.ControlText;
            this.PrintedJobsCount.Name = "PrintedJobsCount";
            // 
            // TotalPrintedPagesCount
            // 
            resources.ApplyResources(this.TotalPrintedPagesCount, "TotalPrintedPagesCount");
            this.TotalPrintedPagesCount.ForeColor = System.Drawing.SystemColors.ControlText;
            this.TotalPrintedPagesCount.Name = "TotalPrintedPagesCount";
            // 
            // AmountCount
            // 
            resources.ApplyResources(this.AmountCount, "AmountCount");
            this.AmountCount.ForeColor = System.Drawing.SystemColors.ControlText;
            this.AmountCount.Name = "AmountCount";
            // 
            // parentPrintedStatusPanel
            // 
            resources.ApplyResources(this.parentPrintedStatusPanel, "parentPrintedStatusPanel");
            this.parentPrintedStatusPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(150)))), ((int)(((byte)(150)))), ((int)(((byte)(150)))));
            this.parentPrintedStatusPanel.Controls.Add(this.printedStatusPanel);
            this.parentPrintedStatusPanel.Name = "parentPrintedStatusPanel";
            // 
            // LetSidePanel
            // 
            this.LetSidePanel.Controls.Add(this.CompletedJobLabel);
            this.LetSidePanel.Controls.Add(this.parentPrintedStatusPanel);
            this.LetSidePanel.Controls.Add(this.PausedGrid);
            this.LetSidePanel.Controls.Add(this.parentPausedStatusPanel);
            this.LetSidePanel.Controls.Add(this.HeadingLabel);
            this.LetSidePanel.Controls.Add(this.PrintedGrid);
            this.LetSidePanel.Controls.Add(this.FT_ManagePrintJobsText);
            this.LetSidePanel.Controls.Add(this.FT_CompletedPrintJobsText);
            resources.ApplyResources(this.LetSidePanel, "LetSidePanel");
            this.LetSidePanel.Name = "LetSidePanel";
            // 
            // CompletedJobLabel
            // 
            resources.ApplyResources(this.CompletedJobLabel, "CompletedJobLabel");
            this.CompletedJobLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(165)))), ((int)(((byte)(165)))), ((int)(((byte)(165)))));
            this.CompletedJobLabel.Name = "CompletedJobLabel";
            // 
            // expandCollapseSplitContUCPrint
            // 
            resources.ApplyResources(this.expandCollapseSplitContUCPrint, "expandCollapseSplitContUCPrint");
            this.expandCollapseSplitContUCPrint.Name = "expandCollapseSplitContUCPrint";
            this.expandCollapseSplitContUCPrint.UC_HorizontalLblText = "Quick Help";
            this.expandCollapseSplitContUCPrint.UC_IsExpanded = false;
            this.expandCollapseSplitContUCPrint.UC_IsSplitFixed = true;
            this.expandCollapseSplitContUCPrint.UC_PageName = "ViewPausedJobs";
            this.expandCollapseSplitContUCPrint.UC_SplitContBorderStyle = System.Windows.Forms.BorderStyle.None;
            this.expandCollapseSplitContUCPrint.UC_SplitDistance = 105;
            this.expandCollapseSplitContUCPrint.UC_SplitOrientiation = CCMUI.Controls.ExpandCollapseSplitContUC.enum_Orientiation.Vertical;
            this.expandCollapseSplitContUCPrint.UC_Vertical2lblText = "QUICK HELP";
            this.expandCollapseSplitContUCPrint.UC_Verticallbl1Text = "Quick Help";
            // 
            // ViewPausedJobs
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.HelpPanel);
            this.Controls.Add(this.expandCollapseSplitContUCPrint);
            this.Controls.Add(this.LetSidePanel);
            this.Name = "ViewPausedJobs";
            this.Load += new System.EventHandler(this.ViewPrintingJobs_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ViewPrintingJobs_FormClosing);
            this.HelpPanel.ResumeLayout(false);
            this.HelpPanel.PerformLayout();
            this.HelpInnerPanel.ResumeLayout(false);
            this.HelpInnerPanel.PerformLayout();
            this.parentPausedStatusPanel.ResumeLayout(false);
            this.pausedStatusPanel.ResumeLayout(false);
            this.pausedStatusPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PrintedGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PausedGrid)).EndInit();
            this.printedStatusPanel.ResumeLayout(false);
            this.printedStatusPanel.PerformLayout();
            this.parentPrintedStatusPanel.ResumeLayout(false);
            this.LetSidePanel.ResumeLayout(false);
            this.LetSidePanel.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
        #endregion

        /// <summary>
        /// Because the field is static, two open copies of this form block each other's
        /// GetPrinterData calls rather than reloading in parallel.
        /// </summary>
        private static object syncLock = new object();
        /// <summary>
        /// Written in GetPrinterData before the reload is posted, and read later on the UI thread
        /// in PopulatePausedGrid after the new data source is set.
        /// </summary>
        private int lastSelectedRowIndex;

        /// <summary>
        /// Initializes a new instance of the <see cref="ViewPausedJobs"/> class.
        /// </summary>
        public ViewPausedJobs()
        {
            // Creates every control and wires its events. ApplyStyles and ApplyColors below need
            // these controls to exist.
            InitializeComponent();
            // Grid styles and ColorManager colours are applied after InitializeComponent, so they
            // override the designer values.
            PausedGrid.ApplyStyles();
            PrintedGrid.ApplyStyles();
            // Sets only back and fore colours on the help panels and the two header labels.
            ApplyColors();
        }

        /// <summary>
        /// Applies the colors.
        /// </summary>
        private void ApplyColors()
        {
            // The method names are used as they stand. The two header labels share one back and
            // fore colour pair.
            this.HelpInnerPanel.BackColor = UILibrary.ColorManager.QuiickHelpHeaderPane();
            this.HelpPanel.BackColor = UILibrary.ColorManager.QuickHelpMiddlePanel();
            this.HeadingLabel.BackColor = UILibrary.ColorManager.HeaderBackColor();
            this.HeadingLabel.ForeColor = UILibrary.ColorManager.HeaderForeColor();
            this.CompletedJobLabel.BackColor = UILibrary.ColorManager.HeaderBackColor();
            this.CompletedJobLabel.ForeColor = UILibrary.ColorManager.HeaderForeColor();
        }

        /// <summary>
        /// Binds the paused grid.
        /// </summary>
        private void BindPausedGrid()
        {
            // A column name that is missing from the grid throws here and is caught below.
            try
            {
                // With automatic column generation off, only the named columns are shown. Each
                // DataPropertyName must match a column name returned by GetPrinterJobs. JobStatus
                // displays the StatusString text, not the numeric status.
                PausedGrid.AutoGenerateColumns = false;
                // The JobID column reads the field named JobId. The lookup uses the column name,
                // and the binding uses the data field name.
                PausedGrid.Columns[Column_JobID].DataPropertyName = "JobId";
                PausedGrid.Columns["PrinterName"].DataPropertyName = "PrinterName";
                PausedGrid.Columns["DisplayPrinterName"].DataPropertyName = "DisplayPrinterName";
                PausedGrid.Columns["DocumentName"].DataPropertyName = "DocumentName";
                PausedGrid.Columns["TerminalName"].DataPropertyName = "TerminalName";
                PausedGrid.Columns["CustomerId"].DataPropertyName = "CustomerId";
                PausedGrid.Columns["CustomerName"].DataPropertyName = "CustomerName";
                // Copies is shown as stored. Only NoOfPages and, in the printed grid, Price are
                // rewritten before binding.
                PausedGrid.Columns["Copies"].DataPropertyName = "Copies";
                // NoOfPages holds pages × copies by the time it is displayed, because
                // PopulatePausedGrid rewrites it before binding.
                PausedGrid.Columns[Column_Pages].DataPropertyName = "NoOfPages";
                PausedGrid.Columns["PagesPrinted"].DataPropertyName = "PagesPrinted";
                PausedGrid.Columns["Color"].DataPropertyName = "Color";
                PausedGrid.Columns["Duplex"].DataPropertyName = "Duplex";
                PausedGrid.Columns["JobStatus"].DataPropertyName = "StatusString";

            }
            catch (Exception ex)
            {
                // Exceptions are only logged. Columns bound before the failure keep their
                // bindings, and those after it stay unbound.
                GaldaRio.Log.ErrorLog(System.Reflection.MethodInfo.GetCurrentMethod().ReflectedType.Name, System.Reflection.MethodInfo.GetCurrentMethod().Name, ex.Message);
            }
        }

        /// <summary>
        /// Binds the printed grid.
        /// </summary>
        private void BindPrintedGrid()
        {
            // Same approach as BindPausedGrid, but every column is looked up through the constants
            // ending in 1.
            try
            {
                PrintedGrid.AutoGenerateColumns = false;
                PrintedGrid.Columns[Column_JobID1].DataPropertyName = "JobId";
                PrintedGrid.Columns[Column_PrinterName1].DataPropertyName = "PrinterName";
                PrintedGrid.Columns[Column_DisplayPrinterName1].DataPropertyName = "DisplayPrinterName";
                PrintedGrid.Columns[Column_DocumentName1].DataPropertyName = "DocumentName";
                PrintedGrid.Columns[Column_TerminalName1].DataPropertyName = "TerminalName";
                PrintedGrid.Columns[Column_CustomerId1].DataPropertyName = "CustomerId";
                PrintedGrid.Columns[Column_CustomerName1].DataPropertyName = "CustomerName";
                PrintedGrid.Columns[Column_Copies1].DataPropertyName = "Copies";
                // As in the paused grid, this cell shows pages × copies after PopulatePrintedGrid
                // rewrites NoOfPages.
                PrintedGrid.Columns[Column_Pages1].DataPropertyName = "NoOfPages";
                PrintedGrid.Columns[Column_PagesPrinted1].DataPropertyName = "PagesPrinted";
                PrintedGrid.Columns[Column_Color1].DataPropertyName = "Color";
                PrintedGrid.Columns[Column_Duplex1].DataPropertyName = "Duplex";
                // Price holds the line total (per-page price × pages × copies) by the time it is
                // displayed, because PopulatePrintedGrid rewrites it.
                PrintedGrid.Columns[Column_Amount1].DataPropertyName = "Price";
                // This replaces the designer's N2 format, so the Amount column and the AmountCount
                // label use the same number format.
                PrintedGrid.Columns[Column_Amount1].DefaultCellStyle.Format = GaldaRio.ZalrodexConstants.NumberFormat;

            }
            catch (Exception ex)
            {
                // The failure is only logged. Columns bound before it keep their DataPropertyName.
                GaldaRio.Log.ErrorLog(System.Reflection.MethodInfo.GetCurrentMethod().ReflectedType.Name, System.Reflection.MethodInfo.GetCurrentMethod().Name, ex.Message);
            }
        }

        /// <summary>
        /// Fills the colapsible control.
        /// </summary>
        /// <param name="sender">The sender.</param>
        private void FillColapsibleControl(object sender)
        {
            // Any exception from the split container is logged, and Load continues with the
            // bindings.
            try
            {
                // Filling the form lets the split container own the whole client area once the
                // panels are moved into it.
                expandCollapseSplitContUCPrint.Dock = System.Windows.Forms.DockStyle.Fill;
                // The grids and their totals go into the top or left pane, and the quick-help
                // panel goes into the other pane.
                expandCollapseSplitContUCPrint.AddControlsTopLeft(LetSidePanel);
                expandCollapseSplitContUCPrint.AddControlsBottomRight(HelpPanel);


                // Passes the Load sender and this class's name, the same name set as UC_PageName
                // in the designer.
                expandCollapseSplitContUCPrint.SetQuickHelpMode(sender, System.Reflection.MethodInfo.GetCurrentMethod().ReflectedType.Name);
            }
            catch (Exception ex)
            {
                // If this fails, the panels may stay where the designer put them, and only a log
                // entry records it.
                GaldaRio.Log.ErrorLog(System.Reflection.MethodInfo.GetCurrentMethod().ReflectedType.Name, System.Reflection.MethodInfo.GetCurrentMethod().Name, ex.Message);
            }
        }

       
        /// <summary>
        /// Sets the size of the label font.
        /// </summary>
        private void SetLabelFontSize()
        {
            // Titles get the questions font and answer texts get the answers font, each from a
            // fresh CCMConstant call. Runs at the end of Load.
            QH_WhatIsPrintManagerTitle.Font = CCMConstant.SetQuestionsFont();
            QH_WhatIsDisplayedInTheActiveCompletedTitle.Font = CCMConstant.SetQuestionsFont();
            QH_WhatIsCompletedPrintJobsTitle.Font = CCMConstant.SetQuestionsFont();
            QH_WhatIsPrintManagerText.Font = CCMConstant.SetAnswersFont();
            QH_WhatIsDisplayedInTheActiveCompletedText.Font = CCMConstant.SetAnswersFont();
            QH_WhatIsCompletedPrintJobsText.Font = CCMConstant.SetAnswersFont();
        }

        #region print view methods

        /// <summary>
        /// Gets the printer list.
        /// </summary>
        private void GetPrinterData()
        {
            // The lock object is static, so every open instance of this form shares it. It
            // serialises the read-and-clear of the shared GetDataFromDatabase flag, so a single
            // raised flag triggers only one reload.
            lock (syncLock)
            {
                // The selected row index is captured before the data source is replaced, because
                // rebinding resets the current row. With no current row, it defaults to 0, so the
                // first row gets selected after the refresh.
                lastSelectedRowIndex = PausedGrid.CurrentRow == null ? 0 : PausedGrid.CurrentRow.Index;
                // A tick reloads only when the flag is true. Clearing it before PopulateControls
                // means the next 800 ms tick does nothing until the flag is raised again. In this
                // form, only Load raises it.
                if (CCMBusiness.PrinterJobBO.GetDataFromDatabase)
                {
                    CCMBusiness.PrinterJobBO.GetDataFromDatabase = false;
                    // Returns as soon as the worker thread starts, so the lock is held only
                    // briefly.
                    PopulateControls();
                }
            }
        }

        /// <summary>
        /// Populates the grid.
        /// </summary>
        private void PopulateGrid()
        {
            // The printer list is read again on every reload, so a change to it shows up at the
            // next reload that runs.
            System.Collections.ArrayList PrinterArrayList = CCMBusiness.PrinterJobBO.SelectedPrinterList;
            // With no printer list, neither grid is refreshed, and the labels keep their previous
            // text (initially the "0" values set in SetDefaultLabelText).
            if (PrinterArrayList == null) return;

            // The paused grid is filled first, then the printed grid, and only then are the
            // heights set, so both sizes reflect the new row counts. A height change raises
            // Resize, which restacks the panels.
            PopulatePausedGrid(PrinterArrayList);
            PopulatePrintedGrid();
            SetGridHeight();

        }

        /// <summary>
        /// Populates the paused grid.
        /// </summary>
        /// <param name="PrinterArrayList">The printer array list.</param>
        private void PopulatePausedGrid(ArrayList PrinterArrayList)
        {
            try
            {
                // Sum of pages × copies over all paused rows, written to TotalPausedPagesCount
                // after binding.
                int pagesCount = 0;
                string printerNames = string.Empty;

                // Each element is cast to string. A non-string element throws, the outer catch
                // logs it, and the grid and totals keep their previous values.
                foreach (string printerName in PrinterArrayList)
                {
                    // The separator is added only before the second and later names, so the list
                    // has no leading or trailing comma.
                    if (printerNames.Length > 0) printerNames += ", ";
                    printerNames += GaldaRio.Data.CDBUtils.convertTextToDBString(printerName);
                }

                // Example result: PrinterName IN ('A', 'B') AND (JobStatus <> 256 AND JobStatus <>
                // 128) AND tPrinterJob.Active = False. A bool formats as "False", and the printer
                // names are quoted by convertTextToDBString.
                string printername = string.Format("{0} IN ({1})", "PrinterName", printerNames);
                string jobstatus = string.Format("{0} <> {1}", "JobStatus", 256);
                // Status 128 with Active true is exactly what PopulatePrintedGrid selects.
                // Excluding 128 here, and requiring Active false, keeps a job from being listed in
                // both grids.
                string jobcancelled = string.Format("{0} <> {1}", "JobStatus", 128);
                string jobActive = string.Format("{0}.{1} = {2}", "tPrinterJob", "Active", false);
                // Joins the four parts into one filter string for GetPrinterJobs. The parentheses
                // wrap only the two status tests.
                string query = string.Format("{0} AND ({1} AND {2}) AND {3}", printername, jobstatus, jobcancelled, jobActive);
                // Receives the filter string and returns the matching rows as a DataTable, or
                // null.
                DataTable dtPrinterJob = CCMBusiness.PrinterJobBO.GetPrinterJobs(query);
                // A null result becomes an empty table, so the grid clears and both paused totals
                // show 0 instead of stale values.
                if (dtPrinterJob == null) dtPrinterJob = new DataTable();

                int pages;
                int copies;
                foreach (DataRow dr in dtPrinterJob.Rows)
                {
                    // The table value is overwritten, so the Pages column shows the total sheets
                    // (pages × copies) rather than pages per copy. Negative values are clamped to
                    // 0 before multiplying. Example: 3 pages, 2 copies gives 6, both in the cell
                    // and in the running total.
                    pages = GaldaRio.DataType.StringUtils.ObjectToInteger(dr["NoOfPages"]);
                    // Both values go through ObjectToInteger before the clamp, so the
                    // multiplication always uses integers of at least 0.
                    copies = GaldaRio.DataType.StringUtils.ObjectToInteger(dr["Copies"]);
                    if (pages < 0) pages = 0;
                    if (copies < 0) copies = 0;
                    dr["NoOfPages"] = pages * copies;
                    pagesCount += (pages * copies);
                }

                // Binding happens only after every row has been rewritten, so the grid never shows
                // per-copy page counts. Replacing the data source resets the current row, which is
                // why the index was saved earlier.
                PausedGrid.DataSource = dtPrinterJob;
                TotalPausedPagesCount.Text = pagesCount.ToString();
                // ActiveJobCount shows the number of rows in the paused table.
                ActiveJobCount.Text = dtPrinterJob.Rows.Count.ToString();

                // Selection is restored only if the old row index still exists. When the list has
                // shrunk below it, the default selection from rebinding is kept.
                if (PausedGrid.Rows.Count > lastSelectedRowIndex)
                {
                    // Failures here are logged on their own. By this point the data source and
                    // totals are already set, so a failed reselect does not undo the refresh.
                    try
                    {
                        // The row index was saved before the reload. Setting CurrentCell throws if
                        // the cell cannot be made current, for example when its column is hidden,
                        // and the inner catch handles that.
                        PausedGrid.CurrentCell = PausedGrid["DisplayPrinterName", lastSelectedRowIndex];
                        if (PausedGrid.CurrentCell != null)
                        {
                            // Selecting the cell also highlights the whole row, because the grid
                            // uses FullRowSelect.
                            PausedGrid.CurrentCell.Selected = true;
                        }
                    }
                    catch (Exception ex)
                    {
                        GaldaRio.Log.ErrorLog(System.Reflection.MethodInfo.GetCurrentMethod().ReflectedType.Name, System.Reflection.MethodInfo.GetCurrentMethod().Name, ex.Message);
                    }
                }
            }
            catch (Exception ex)
            {
                // Any earlier failure, such as in the query, leaves the previous data source and
                // totals in place.
                GaldaRio.Log.ErrorLog(System.Reflection.MethodInfo.GetCurrentMethod().ReflectedType.Name, System.Reflection.MethodInfo.GetCurrentMethod().Name, ex.Message);
            }
        }

        /// <summary>
        /// Populates the printed grid.
        /// </summary>
        private void PopulatePrintedGrid()
        {
            try
            {
                // Running totals of pages × copies and of the rewritten prices, written to the
                // totals labels after binding.
                int pagesCount = 0;
                double amount = 0;
                // This query has no PrinterName filter, so the completed list is not limited to
                // the selected printers. Only the paused grid uses SelectedPrinterList.
                string completedOnly = string.Format("{0} = {1}", "JobStatus", 128);
                // A bool formats as True, so the filter so far is JobStatus = 128 AND
                // tPrinterJob.Active = True.
                string showActive = string.Format("{0} = {1}", "tPrinterJob.Active", true);
                string query = completedOnly + " AND " + showActive;
                // "Today" is taken from SubmitDt, from 00:00:00 to 23:59:59 of the local date. The
                // # delimiters mark the bounds as date literals in the filter string.
                string fromDate = string.Format("{0} 00:00:00", GaldaRio.DataType.StringUtils.DateToString(DateTime.Now));
                // Both bounds use the same formatted local date, so the range covers a single
                // calendar day.
                string toDate = string.Format("{0} 23:59:59", GaldaRio.DataType.StringUtils.DateToString(DateTime.Now));
                string completedDate = string.Format("{0}.{1} BETWEEN #{2}# AND #{3}#",
                    "tPrinterJob", "SubmitDt", fromDate, toDate);
                // The full filter is JobStatus = 128 AND tPrinterJob.Active = True AND
                // tPrinterJob.SubmitDt BETWEEN #date 00:00:00# AND #date 23:59:59#.
                query = query + " AND " + completedDate;
                DataTable dtPrinterJob = CCMBusiness.PrinterJobBO.GetPrinterJobs(query);
                // A DataTable binds through its DefaultView, so this sort sets the display order:
                // newest SubmitDt first, and on equal times the higher JobId first. An empty
                // replacement table gets no sort.
                if (dtPrinterJob == null)
                    dtPrinterJob = new DataTable();
                else
                    dtPrinterJob.DefaultView.Sort = string.Format("{0} DESC, {1} DESC ", "SubmitDt", "JobId");

                int pages;
                int copies;
                double price;
                // The loop runs over the table's stored row order, not the sorted view. The totals
                // do not depend on order.
                foreach (DataRow dr in dtPrinterJob.Rows)
                {
                    pages = GaldaRio.DataType.StringUtils.ObjectToInteger(dr["NoOfPages"]);
                    copies = GaldaRio.DataType.StringUtils.ObjectToInteger(dr["Copies"]);
                    if (pages < 0) pages = 0;
                    if (copies < 0) copies = 0;
                    // Same rewrite as in the paused grid: NoOfPages becomes the total sheets for
                    // the row.
                    dr["NoOfPages"] = pages * copies;
                    pagesCount += (pages * copies);
                    
                    // Price is read as a per-page value and replaced with the line total, using
                    // the already clamped pages and copies. Example: 0.10 × 3 pages × 2 copies =
                    // 0.60. The Amount column is bound to Price, so it shows this total. The rows
                    // are refetched on every refresh, so the multiplication is never applied twice
                    // to the same row.
                    price = GaldaRio.DataType.StringUtils.ObjectToDouble(dr["Price"]);
                    // Negative prices count as 0, just as negative pages and copies do.
                    if (price < 0) price = 0;
                    dr["Price"] = (price * pages * copies);
                    // Example: rows totalling 0.60 and 1.50 leave amount at 2.10, which
                    // AmountCount shows in NumberFormat.
                    amount += price * pages * copies;
                }

                PrintedGrid.DataSource = dtPrinterJob;
                // The job count is the number of rows in the table, including rows with zero
                // pages.
                PrintedJobsCount.Text = dtPrinterJob.Rows.Count.ToString();
                TotalPrintedPagesCount.Text = pagesCount.ToString();
                // Uses the same NumberFormat that BindPrintedGrid sets on the Amount column, so
                // the total and the cells match.
                AmountCount.Text = amount.ToString(GaldaRio.ZalrodexConstants.NumberFormat);
            }
            catch (Exception ex)
            {
                // On failure the printed grid and its three labels keep their previous values.
                GaldaRio.Log.ErrorLog(System.Reflection.MethodInfo.GetCurrentMethod().ReflectedType.Name, System.Reflection.MethodInfo.GetCurrentMethod().Name, ex.Message);
            }
        }

        /// <summary>
        /// Sets the height of the grid.
        /// </summary>
        private void SetGridHeight()
        {
            // Both grids are resized after every refresh, because the row counts change.
            CCMUI.UILibrary.CommonClass.setGridViewSize(0, PausedGrid, 3, PausedGrid.RowTemplate.Height, 0);
            // Both calls use the same helper and each grid's own row template height. Only the
            // third argument differs: 3 for the paused grid and 10 for the printed grid.
            CCMUI.UILibrary.CommonClass.setGridViewSize(0, PrintedGrid, 10, PrintedGrid.RowTemplate.Height, 0);
        }

        /// <summary>
        /// Sets the default label text.
        /// </summary>
        private void SetDefaultLabelText()
        {
            // This appends the currency symbol to the existing header and label text, so it must
            // run once per form instance. Calling it again would append the symbol a second time.
            Amount1.HeaderText = string.Format("{0} {1}", Amount1.HeaderText, GaldaRio.ZalrodexConstants.GlobalCurrencySymbolBrackets);
            // Every colon in label14's text is replaced with the currency-colon text, which is
            // also why this method must run only once.
            label14.Text = label14.Text.Replace(":", GaldaRio.ZalrodexConstants.GlobalCurrencySymbolColon);

            // These starting values stay visible until the first refresh writes real counts.
            TotalPausedPagesCount.Text = "0";
            ActiveJobCount.Text = "0";
            PrintedJobsCount.Text = "0";
            TotalPrintedPagesCount.Text = "0";
            AmountCount.Text = "0";
        }

        #endregion

        #region Events
        /// <summary>
        /// Applies the lock.
        /// </summary>
        /// <param name="xiLock">if set to <c>true</c> [xi lock].</param>
        public override void ApplyLock(bool xiLock)
        {
            // Passes the lock state straight to the base form. This form adds no lock behaviour of
            // its own.
            base.ApplyLock(xiLock);
        }

        /// <summary>
        /// Populates the controls.
        /// </summary>
        private void PopulateControls()
        {

            // The worker thread does no data work itself. It only posts PopulateGrid back to the
            // UI thread with BeginInvoke, so the grids and labels are always touched from the
            // thread that owns them. Because the post is asynchronous, GetPrinterData returns and
            // releases its lock before the grids are actually refilled.
            System.Threading.ThreadStart startPopConThread = delegate
            {
                // InvokeRequired is false when neither the form nor a parent has a window handle,
                // and then PopulateGrid runs directly on this worker thread. After Load, the
                // handle exists and the BeginInvoke branch is taken.
                if (this.InvokeRequired)
                {
                    // BeginInvoke queues the call and returns, so the worker thread ends without
                    // waiting for the grids to fill.
                    this.BeginInvoke((MethodInvoker)PopulateGrid);
                }
                else
                {
                    PopulateGrid();
                }
            };

            System.Threading.Thread PopulateControlsThread = new System.Threading.Thread(startPopConThread);
            // Marked as a background thread so it never keeps the process alive on its own.
            PopulateControlsThread.IsBackground = true;
            PopulateControlsThread.Start();
        }

        /// <summary>
        /// Handles the Load event of the ViewPrintingJobs control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void ViewPrintingJobs_Load(object sender, System.EventArgs e)
        {
            // Order matters. The label texts and currency symbols are set first. The panels are
            // moved into the split container next, and the column bindings come before any data
            // arrives. The timer starts only after the first load has been requested.
            SetDefaultLabelText();
            FillColapsibleControl(sender);

            // The bindings must exist before the first data source is set, or the grids would bind
            // with no DataPropertyName on any column.
            BindPausedGrid();
            BindPrintedGrid();

            // Raising the flag before the first GetPrinterData forces an immediate load instead of
            // waiting for a timer tick.
            CCMBusiness.PrinterJobBO.GetDataFromDatabase = true;
            // With the flag just raised, this call clears it and starts the first reload. The
            // grids fill only after Load returns, when the posted PopulateGrid runs.
            GetPrinterData();

            // From now on, ticks reload only when something sets GetDataFromDatabase to true
            // again.
            printerTimer.Start();
            // Runs after the first reload is posted, so the help-label fonts are applied
            // independently of the data.
            SetLabelFontSize();
        }

        /// <summary>
        /// Handles the FormClosing event of the ViewPrintingJobs control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Windows.Forms.FormClosingEventArgs"/> instance containing the event data.</param>
        private void ViewPrintingJobs_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            // Stopping the timer here prevents ticks from starting refreshes while the form is
            // closing. The timer itself is disposed through components.
            printerTimer.Stop();
        }

        /// <summary>
        /// Handles the Tick event of the printerTimer control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void printerTimer_Tick(object sender, System.EventArgs e)
        {
            // A WinForms timer ticks on the UI thread, so the lock in GetPrinterData is taken
            // there as well.
            GetPrinterData();
        }
        #endregion

        #region Special Events for Resize

        /// <summary>
        /// Handles the Resize event of the PrinterGrid control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void PrinterGrid_Resize(object sender, System.EventArgs e)
        {
            // Both grids share this handler, and Resize can fire during InitializeComponent's
            // layout, so any failure is logged rather than thrown.
            try
            {
                // Each element is placed below the previous one, so a height change in either grid
                // moves everything beneath it: the completed label 30 px under the paused totals,
                // the text 10 px below that, and the printed grid 5 px further. Both grids share
                // this handler.
                parentPausedStatusPanel.Width = PausedGrid.Width;
                parentPausedStatusPanel.Top = this.PausedGrid.Bottom;
                CompletedJobLabel.Top = parentPausedStatusPanel.Bottom + 30;
                FT_CompletedPrintJobsText.Top = CompletedJobLabel.Bottom + 10;
                PrintedGrid.Top = FT_CompletedPrintJobsText.Bottom + 5;
                parentPrintedStatusPanel.Top = PrintedGrid.Bottom;
                parentPrintedStatusPanel.Width = PrintedGrid.Width;
                // Keeps the completed-jobs header as wide as the heading above the paused grid.
                CompletedJobLabel.Width = HeadingLabel.Width;
                // The help panel is kept 10 px from the form's right edge and stretched down to
                // the bottom of the printed totals panel.
                HelpPanel.Left = this.Width - HelpPanel.Width - 10;
                // Example: with HelpPanel.Top at 20 and the printed totals panel ending at 520,
                // the help panel becomes 500 px tall.
                HelpPanel.Height = parentPrintedStatusPanel.Bottom - HelpPanel.Top;
            }
            catch (Exception ex)
            {
                // On failure the layout keeps the positions set before the exception.
                GaldaRio.Log.ErrorLog(System.Reflection.MethodInfo.GetCurrentMethod().ReflectedType.Name, System.Reflection.MethodInfo.GetCurrentMethod().Name, ex.Message);
            }

        }

        #endregion

        #region Events for Url

        /// <summary>
        /// Handles the Click event of the ForDetailsClickHereLabel control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void ForDetailsClickHereLabel_Click(object sender, System.EventArgs e)
        {
            // The click is recorded before the browser is launched, so it is written even if the
            // launch fails.
            SystemMatrixBOObject.SystemMatrixWriter("166");
            // The wait cursor stays until the last line, including while the message box is open
            // on failure.
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
            try
            {
                // The placeholder is appended and then swapped for the stored tracking parameters.
                // Process.Start opens the URL with the system's default handler.
                string url = string.Format("{0}{1}{2}", CCMConstant.ClickTrackingURL, "Owner=554&TerminalID=0&", "##UrlPrameter##");
                // The fixed query text stays in front of the placeholder, and the stored
                // parameters replace the placeholder at the end of the URL.
                url = url.Replace("##UrlPrameter##", CCMBusiness.ApplicationSettingBO.ClickTrackingParameters());
                System.Diagnostics.Process.Start(url);
            }
            catch (Exception ex)
            {
                // The message text and caption both come from resource strings, and the message
                // box is shown before the error is logged.
                GaldaRio.ZalrodexConstants.ShowMessageBox(CCMUI.UILibrary.ApplicationSettings.GetResourceString("AboutWindowUrlError"), CCMUI.UILibrary.ApplicationSettings.GetResourceString("ViewWaitingJob"),
                    System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                GaldaRio.Log.ErrorLog(System.Reflection.MethodInfo.GetCurrentMethod().ReflectedType.Name, System.Reflection.MethodInfo.GetCurrentMethod().Name, ex.Message);
            }
            // The cursor is reset after the catch, so it returns to the default whether or not the
            // launch succeeded.
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
        }

        /// <summary>
        /// Handles the MouseEnter event of the ForDetailsClickHereLabel control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void ForDetailsClickHereLabel_MouseEnter(object sender, System.EventArgs e)
        {
            // The cast is checked, so attaching this handler to a control that is not a Label does
            // nothing instead of throwing.
            Label lbl = sender as Label;
            if (lbl != null)
            {
                // Control.Cursor applies only while the pointer is over that control, so no
                // MouseLeave handler is needed to restore the normal cursor elsewhere.
                lbl.Cursor = Cursors.Hand;
            }
        }

        #endregion
    }
}

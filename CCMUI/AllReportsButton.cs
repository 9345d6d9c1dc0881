/*
 * Shows a fixed-size form of report-launch buttons, sorted into group boxes, and opens the chosen
 * report form. The constructor first builds the controls, then enables or disables each report
 * button from the current user's permissions. Every wired report button shares one Click handler,
 * which routes on the clicked button's Name. For each report it calls SystemMatrixWriter with that
 * report's own code string, makes sure ViewTerminals holds the main page object, and hands a new
 * report form to the main page's OpenForm. A button left disabled by the permission pass never
 * raises Click from the user, so its report cannot be opened from here.
 */
namespace CCMUI
{
    #region Using Directives
    using System;
    using System.Drawing;
    using System.Windows.Forms;

    using GaldaRio;
    using CCMUI.UILibrary;
    using CCMBusiness.SystemMatrixBO;

    #endregion

    /// <summary>
    /// Inherits CCMForm. Its only state besides the designer controls is the name constants and one
    /// SystemMatrixBO instance that every click reuses.
    /// </summary>
    public class AllReportsButton : CCMUI.CCMForm
    {
        #region Variables

        /// <summary>
        /// Container that owns toolTip1, because the tooltip is built with this container. Dispose
        /// releases it; it is null until InitializeComponent runs.
        /// </summary>
        private  System.ComponentModel.IContainer components;
        /// <summary>
        /// These constants must match, character for character, the Name strings given to the
        /// buttons in InitializeComponent, since the click handler switches on Button.Name. If a
        /// button is renamed without updating its constant, that button's click falls to the
        /// default case and opens the daily register report instead.
        /// </summary>
        private const string BTNCOLLECTIONREPORT = "btnCollectionReport";
        private const string BTNSUMMARYCOLLECTIONREPORT = "btnSummaryCollectionReport";
        private const string BTNMONTHLYCOLLECTIONREPORT = "btnMonthlyCollectionReport";
        private const string BTNINVOICELISTREPORT = "btnInvoiceListReport";
        private const string BTNINVOICEDETAILREPORT = "btnInvoiceDetailReport";
        private const string BTNADJUSTMENTREPORT = "btnAdjustmentReport";
        private const string BTNPURCHASEREPORT = "btnPurchaseReport";
        private const string BTNPRINTERUSAGEREPORT = "btnPrinterUsageReport";
        private const string BTNPRINTERSUMMARYREPORT = "btnPrinterSummaryReport";
        private const string BTNPRODUCTANDSERVICECONSUMPTIONREPORT = "btnProductandServiceConsumptionReport";
        private const string BTNPRODUCTLISTREPORT = "btnProductListReport";
        private const string BTNCUSTOMERHISTORYREPORT = "btnCustomerHistoryReport";
        private const string BTNCUSTOMERDETAILSREPORT = "btnCustomerDetailsReport";
        private const string BTNCUSTOMERLISTREPORT = "btnCustomerListReport";
        private const string BTNMEMBERHISTORYREPORT = "btnMemberHistoryReport";
        private const string BTNMEMBERLISTREPORT = "btnMemberListReport";
        private const string BTNTERMINALUSAGEREPORT = "btnTerminalUsageReport";
        private const string BTNSERVERUPTIMEREPORT = "btnServerUpTimeReport";
        private const string BTNCLOSECAFECLIENTREPORT = "btnCloseCafeClientReport";
        private const string BTNCREDITREPORT = "btnCreditReport";
        private const string BTNURLBLOKINGREPORT = "btnURLBlokingReport";
        private const string BTNDAILYBANDWIDTHCONSUMPTIONREPORT = "btnDailyBandwidthConsumptionReport";
        private const string BTNTICKETSUMMARYREPORT = "btnTicketSummaryReport";
        private const string BTNTICKETHISTORYREPORT = "btnTicketHistoryReport";
        /// <summary>
        /// Created once per form and shared by all switch cases in the click handler, so each
        /// report launch calls SystemMatrixWriter on the same object.
        /// </summary>
        private SystemMatrixBO SystemMatrixBOObject = new SystemMatrixBO(); 

        #endregion

        #region Controls

        /// <summary>
        /// The four named group boxes hold the finance, product and service, customer and cafe
        /// management buttons. The printer buttons sit in groupBoxPrinterReport, groupBox1 holds
        /// the bandwidth and URL blocking buttons, and groupBox2 holds the two ticket buttons.
        /// </summary>
        private System.Windows.Forms.GroupBox groupBoxFinanceReport;
        private System.Windows.Forms.GroupBox groupBoxProductAndServiceReport;
        private System.Windows.Forms.GroupBox groupBoxCustomerReport;
        private System.Windows.Forms.GroupBox groupBoxCafeManagementReport;
        private System.Windows.Forms.Button btnInvoiceListReport;
        private System.Windows.Forms.Button btnCollectionReport;
        private System.Windows.Forms.Button btnSummaryCollectionReport;
        private System.Windows.Forms.Button btnMonthlyCollectionReport;
        private System.Windows.Forms.Button btnInvoiceDetailReport;
        private System.Windows.Forms.Button btnAdjustmentReport;
        private System.Windows.Forms.Button btnPurchaseReport;
        private System.Windows.Forms.Button btnProductandServiceConsumptionReport;
        private System.Windows.Forms.Button btnProductListReport;
        private System.Windows.Forms.Button btnMemberHistoryReport;
        private System.Windows.Forms.Button btnCustomerHistoryReport;
        private System.Windows.Forms.Button btnCustomerDetailsReport;
        private System.Windows.Forms.Button btnCustomerListReport;
        private System.Windows.Forms.Button btnMemberListReport;
        private System.Windows.Forms.Button btnTerminalUsageReport;
        private System.Windows.Forms.Button btnServerUpTimeReport;
        private System.Windows.Forms.Button btnCloseCafeClientReport;
        private System.Windows.Forms.Button btnPrinterUsageReport; 
        private System.Windows.Forms.Button btnPrinterSummaryReport;
        private System.Windows.Forms.GroupBox groupBoxPrinterReport;
        /// <summary>
        /// One tooltip serves every group box, button and the form itself; each tooltip text comes
        /// from the form's resources under the control's name plus ".ToolTip".
        /// </summary>
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.Button btnCreditReport;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Button btnDailyBandwidthConsumptionReport;
        private System.Windows.Forms.Button btnURLBlokingReport;
        private System.Windows.Forms.Button btnTicketSummaryReport;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Button btnTicketHistoryReport;

        #endregion


        #region Member Function

        /// <summary>
        /// Constructor
        /// </summary>
        public AllReportsButton()
        {
            // Must run first: it creates every button field, and ApplyPermissionsForReports below
            // reads them, so calling that first would dereference null fields.
            InitializeComponent();
            // Sets each report button's Enabled state once at construction; the method is public,
            // so it can be called again later to refresh the buttons.
            ApplyPermissionsForReports();
        }

        /// <summary>
        /// Method for cleanup any resources being used
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // Managed components are released only on an explicit dispose; on the finalizer path
            // (disposing false) the container is left alone.
            if (disposing)
            {
                // The null check covers a form torn down before InitializeComponent assigned the
                // container.
                if (components != null)
                {
                    // Disposing the container also disposes toolTip1, since the tooltip was
                    // registered with it.
                    components.Dispose();
                }
            }
            // The base form's cleanup still runs on both paths, after this form's own components
            // are released.
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer supported code
        /// Do not modify the contents of this method
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AllReportsButton));
            this.groupBoxFinanceReport = new System.Windows.Forms.GroupBox();
            this.btnCreditReport = new System.Windows.Forms.Button();
            this.btnPurchaseReport = new System.Windows.Forms.Button();
            this.btnAdjustmentReport = new System.Windows.Forms.Button();
            this.btnInvoiceListReport = new System.Windows.Forms.Button();
            this.btnMonthlyCollectionReport = new System.Windows.Forms.Button();
            this.btnSummaryCollectionReport = new System.Windows.Forms.Button();
            this.btnInvoiceDetailReport = new System.Windows.Forms.Button();
            this.btnCollectionReport = new System.Windows.Forms.Button();
            this.groupBoxProductAndServiceReport = new System.Windows.Forms.GroupBox();
            this.btnProductListReport = new System.Windows.Forms.Button();
            this.btnProductandServiceConsumptionReport = new System.Windows.Forms.Button();
            this.groupBoxCustomerReport = new System.Windows.Forms.GroupBox();
            this.btnMemberHistoryReport = new System.Windows.Forms.Button();
            this.btnCustomerListReport = new System.Windows.Forms.Button();
            this.btnCustomerDetailsReport = new System.Windows.Forms.Button();
            this.btnMemberListReport = new System.Windows.Forms.Button();
            this.btnCustomerHistoryReport = new System.Windows.Forms.Button();
            this.groupBoxCafeManagementReport = new System.Windows.Forms.GroupBox();
            this.btnCloseCafeClientReport = new System.Windows.Forms.Button();
            this.btnServerUpTimeReport = new System.Windows.Forms.Button();
            this.btnTerminalUsageReport = new System.Windows.Forms.Button();
            this.btnPrinterUsageReport = new System.Windows.Forms.Button();
            this.btnPrinterSummaryReport = new System.Windows.Forms.Button();
            this.groupBoxPrinterReport = new System.Windows.Forms.GroupBox();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.button1 = new System.Windows.Forms.Button();
            this.btnURLBlokingReport = new System.Windows.Forms.Button();
            this.btnDailyBandwidthConsumptionReport = new System.Windows.Forms.Button();
            this.btnTicketSummaryReport = new System.Windows.Forms.Button();
            this.btnTicketHistoryReport = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.groupBoxFinanceReport.SuspendLayout();
            this.groupBoxProductAndServiceReport.SuspendLayout();
            this.groupBoxCustomerReport.SuspendLayout();
            this.groupBoxCafeManagementReport.SuspendLayout();
            this.groupBoxPrinterReport.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBoxFinanceReport
            // 
            this.groupBoxFinanceReport.AccessibleDescription = null;
            this.groupBoxFinanceReport.AccessibleName = null;
            resources.ApplyResources(this.groupBoxFinanceReport, "groupBoxFinanceReport");
            this.groupBoxFinanceReport.BackColor = System.Drawing.Color.Transparent;
            this.groupBoxFinanceReport.BackgroundImage = null;
            this.groupBoxFinanceReport.Controls.Add(this.btnCreditReport);
            this.groupBoxFinanceReport.Controls.Add(this.btnPurchaseReport);
            this.groupBoxFinanceReport.Controls.Add(this.btnAdjustmentReport);
            this.groupBoxFinanceReport.Controls.Add(this.btnInvoiceListReport);
            this.groupBoxFinanceReport.Controls.Add(this.btnMonthlyCollectionReport);
            this.groupBoxFinanceReport.Controls.Add(this.btnSummaryCollectionReport);
            this.groupBoxFinanceReport.Controls.Add(this.btnInvoiceDetailReport);
            this.groupBoxFinanceReport.Controls.Add(this.btnCollectionReport);
            this.groupBoxFinanceReport.Font = null;
            this.groupBoxFinanceReport.Name = "groupBoxFinanceReport";
            this.groupBoxFinanceReport.TabStop = false;
            this.toolTip1.SetToolTip(this.groupBoxFinanceReport, resources.GetString("groupBoxFinanceReport.ToolTip"));
            // 
            // btnCreditReport
            // 
            this.btnCreditReport.AccessibleDescription = null;
            this.btnCreditReport.AccessibleName = null;
            resources.ApplyResources(this.btnCreditReport, "btnCreditReport");
            this.btnCreditReport.BackColor = System.Drawing.Color.Transparent;
            this.btnCreditReport.BackgroundImage = null;
            this.btnCreditReport.Image = GaldaRio.ZalrodexConstants.GetResourceBitmap("Reports"); 
            this.btnCreditReport.Name = "btnCreditReport";
            this.toolTip1.SetToolTip(this.btnCreditReport, resources.GetString("btnCreditReport.ToolTip"));
            this.btnCreditReport.UseVisualStyleBackColor = false;
            this.btnCreditReport.Click += new System.EventHandler(this.btnCollectionReport_Click);
            // 
            // btnPurchaseReport
            // 
            this.btnPurchaseReport.AccessibleDescription = null;
            this.btnPurchaseReport.AccessibleName = null;
            resources.ApplyResources(this.btnPurchaseReport, "btnPurchaseReport");
            this.btnPurchaseReport.BackColor = System.Drawing.Color.Transparent;
            this.btnPurchaseReport.BackgroundImage = null;
            this.btnPurchaseReport.Image = GaldaRio.ZalrodexConstants.GetResourceBitmap("PurchaseReport"); 
            this.btnPurchaseReport.Name = "btnPurchaseReport";
            this.toolTip1.SetToolTip(this.btnPurchaseReport, resources.GetString("btnPurchaseReport.ToolTip"));
            this.btnPurchaseReport.UseVisualStyleBackColor = false;
            this.btnPurchaseReport.Click += new System.EventHandler(this.btnCollectionReport_Click);
            // 
            // btnAdjustmentReport
            // 
            this.btnAdjustmentReport.AccessibleDescription = null;
            this.btnAdjustmentReport.AccessibleName = null;
            resources.ApplyResources(this.btnAdjustmentReport, "btnAdjustmentReport");
            this.btnAdjustmentReport.BackColor = System.Drawing.Color.Transparent;
            this.btnAdjustmentReport.BackgroundImage = null;
            this.btnAdjustmentReport.Image = GaldaRio.ZalrodexConstants.GetResourceBitmap("Reports"); 
            this.btnAdjustmentReport.Name = "btnAdjustmentReport";
            this.toolTip1.SetToolTip(this.btnAdjustmentReport, resources.GetString("btnAdjustmentReport.ToolTip"));
            this.btnAdjustmentReport.UseVisualStyleBackColor = false;
            this.btnAdjustmentReport.Click += new System.EventHandler(this.btnCollectionReport_Click);
            // 
            // btnInvoiceListReport
            // 
            this.btnInvoiceListReport.AccessibleDescription = null;
            this.btnInvoiceListReport.AccessibleName = null;
            resources.ApplyResources(this.btnInvoiceListReport, "btnInvoiceListReport");
            this.btnInvoiceListReport.BackColor = System.Drawing.Color.Transparent;
            this.btnInvoiceListReport.BackgroundImage = null;
            this.btnInvoiceListReport.Image = GaldaRio.ZalrodexConstants.GetResourceBitmap("Reports"); 
            this.btnInvoiceListReport.Name = "btnInvoiceListReport";
            this.toolTip1.SetToolTip(this.btnInvoiceListReport, resources.GetString("btnInvoiceListReport.ToolTip"));
            this.btnInvoiceListReport.UseVisualStyleBackColor = false;
            this.btnInvoiceListReport.Click += new System.EventHandler(this.btnCollectionReport_Click);
            // 
            // btnMonthlyCollectionReport
            // 
            this.btnMonthlyCollectionReport.AccessibleDescription = null;
            this.btnMonthlyCollectionReport.AccessibleName = null;
            resources.ApplyResources(this.btnMonthlyCollectionReport, "btnMonthlyCollectionReport");
            this.btnMonthlyCollectionReport.BackColor = System.Drawing.Color.Transparent;
            this.btnMonthlyCollectionReport.BackgroundImage = null;
            this.btnMonthlyCollectionReport.Image = GaldaRio.ZalrodexConstants.GetResourceBitmap("MonthlyCollectionReport"); 
            this.btnMonthlyCollectionReport.Name = "btnMonthlyCollectionReport";
            this.toolTip1.SetToolTip(this.btnMonthlyCollectionReport, resources.GetString("btnMonthlyCollectionReport.ToolTip"));
            this.btnMonthlyCollectionReport.UseVisualStyleBackColor = false;
            this.btnMonthlyCollectionReport.Click += new System.EventHandler(this.btnCollectionReport_Click);
            // 
            // btnSummaryCollectionReport
            // 
            this.btnSummaryCollectionReport.AccessibleDescription = null;
            this.btnSummaryCollectionReport.AccessibleName = null;
            resources.ApplyResources(this.btnSummaryCollectionReport, "btnSummaryCollectionReport");
            this.btnSummaryCollectionReport.BackColor = System.Drawing.Color.Transparent;
            this.btnSummaryCollectionReport.BackgroundImage = null;
            this.btnSummaryCollectionReport.Image = GaldaRio.ZalrodexConstants.GetResourceBitmap("SummaryCollectionReport"); 
            this.btnSummaryCollectionReport.Name = "btnSummaryCollectionReport";
            this.toolTip1.SetToolTip(this.btnSummaryCollectionReport, resources.GetString("btnSummaryCollectionReport.ToolTip"));
            this.btnSummaryCollectionReport.UseVisualStyleBackColor = false;
            this.btnSummaryCollectionReport.Click += new System.EventHandler(this.btnCollectionReport_Click);
            // 
            // btnInvoiceDetailReport
            // 
            this.btnInvoiceDetailReport.AccessibleDescription = null;
            this.btnInvoiceDetailReport.AccessibleName = null;
            resources.ApplyResources(this.btnInvoiceDetailReport, "btnInvoiceDetailReport");
            this.btnInvoiceDetailReport.BackColor = System.Drawing.Color.Transparent;
            this.btnInvoiceDetailReport.BackgroundImage = null;
            this.btnInvoiceDetailReport.Image = GaldaRio.ZalrodexConstants.GetResourceBitmap("Reports"); 
            this.btnInvoiceDetailReport.Name = "btnInvoiceDetailReport";
            this.toolTip1.SetToolTip(this.btnInvoiceDetailReport, resources.GetString("btnInvoiceDetailReport.ToolTip"));
            this.btnInvoiceDetailReport.UseVisualStyleBackColor = false;
            this.btnInvoiceDetailReport.Click += new System.EventHandler(this.btnCollectionReport_Click);
            // 
            // btnCollectionReport
            // 
            this.btnCollectionReport.AccessibleDescription = null;
            this.btnCollectionReport.AccessibleName = null;
            resources.ApplyResources(this.btnCollectionReport, "btnCollectionReport");
            this.btnCollectionReport.BackColor = System.Drawing.Color.Transparent;
            this.btnCollectionReport.BackgroundImage = null;
            this.btnCollectionReport.Image = GaldaRio.ZalrodexConstants.GetResourceBitmap("CollectionReport"); 
            this.btnCollectionReport.Name = "btnCollectionReport";
            this.toolTip1.SetToolTip(this.btnCollectionReport, resources.GetString("btnCollectionReport.ToolTip"));
            this.btnCollectionReport.UseVisualStyleBackColor = false;
            this.btnCollectionReport.Click += new System.EventHandler(this.btnCollectionReport_Click);
            // 
            // groupBoxProductAndServiceReport
            // 
            this.groupBoxProductAndServiceReport.AccessibleDescription = null;
            this.groupBoxProductAndServiceReport.AccessibleName = null;
            resources.ApplyResources(this.groupBoxProductAndServiceReport, "groupBoxProductAndServiceReport");
            this.groupBoxProductAndServiceReport.BackColor = System.Drawing.Color.Transparent;
            this.groupBoxProductAndServiceReport.BackgroundImage = null;
            this.groupBoxProductAndServiceReport.Controls.Add(this.btnProductListReport);
            this.groupBoxProductAndServiceReport.Controls.Add(this.btnProductandServiceConsumptionReport);
            this.groupBoxProductAndServiceReport.Font = null;
            this.groupBoxProductAndServiceReport.Name = "groupBoxProductAndServiceReport";
            this.groupBoxProductAndServiceReport.TabStop = false;
            this.toolTip1.SetToolTip(this.groupBoxProductAndServiceReport, resources.GetString("groupBoxProductAndServiceReport.ToolTip"));
            // 
            // btnProductListReport
            // 
            this.btnProductListReport.AccessibleDescription = null;
            this.btnProductListReport.AccessibleName = null;
            resources.ApplyResources(this.btnProductListReport, "btnProductListReport");
            this.btnProductListReport.BackColor = System.Drawing.Color.Transparent;
            this.btnProductListReport.BackgroundImage = null;
            this.btnProductListReport.Image = GaldaRio.ZalrodexConstants.GetResourceBitmap("ProductListReport"); 
            this.btnProductListReport.Name = "btnProductListReport";
            this.toolTip1.SetToolTip(this.btnProductListReport, resources.GetString("btnProductListReport.ToolTip"));
            this.btnProductListReport.UseVisualStyleBackColor = false;
            this.btnProductListReport.Click += new System.EventHandler(this.btnCollectionReport_Click);
            // 
            // btnProductandServiceConsumptionReport
            // 
            this.btnProductandServiceConsumptionReport.AccessibleDescription = null;
            this.btnProductandServiceConsumptionReport.AccessibleName = null;
            resources.ApplyResources(this.btnProductandServiceConsumptionReport, "btnProductandServiceConsumptionReport");
            this.btnProductandServiceConsumptionReport.BackColor = System.Drawing.Color.Transparent;
            this.btnProductandServiceConsumptionReport.BackgroundImage = null;
            this.btnProductandServiceConsumptionReport.Image = GaldaRio.ZalrodexConstants.GetResourceBitmap("ProductAndServiceConsumptionReport"); 
            this.btnProductandServiceConsumptionReport.Name = "btnProductandServiceConsumptionReport";
            this.toolTip1.SetToolTip(this.btnProductandServiceConsumptionReport, resources.GetString("btnProductandServiceConsumptionReport.ToolTip"));
            this.btnProductandServiceConsumptionReport.UseVisualStyleBackColor = false;
            this.btnProductandServiceConsumptionReport.Click += new System.EventHandler(this.btnCollectionReport_Click);
            // 
            // groupBoxCustomerReport
            // 
            this.groupBoxCustomerReport.AccessibleDescription = null;
            this.groupBoxCustomerReport.AccessibleName = null;
            resources.ApplyResources(this.groupBoxCustomerReport, "groupBoxCustomerReport");
            this.groupBoxCustomerReport.BackColor = System.Drawing.Color.Transparent;
            this.groupBoxCustomerReport.BackgroundImage = null;
            this.groupBoxCustomerReport.Controls.Add(this.btnMemberHistoryReport);
            this.groupBoxCustomerReport.Controls.Add(this.btnCustomerListReport);
            this.groupBoxCustomerReport.Controls.Add(this.btnCustomerDetailsReport);
            this.groupBoxCustomerReport.Controls.Add(this.btnMemberListReport);
            this.groupBoxCustomerReport.Controls.Add(this.btnCustomerHistoryReport);
            this.groupBoxCustomerReport.Font = null;
            this.groupBoxCustomerReport.Name = "groupBoxCustomerReport";
            this.groupBoxCustomerReport.TabStop = false;
            this.toolTip1.SetToolTip(this.groupBoxCustomerReport, resources.GetString("groupBoxCustomerReport.ToolTip"));
            // 
            // btnMemberHistoryReport
            // 
            this.btnMemberHistoryReport.AccessibleDescription = null;
            this.btnMemberHistoryReport.AccessibleName = null;
            resources.ApplyResources(this.btnMemberHistoryReport, "btnMemberHistoryReport");
            this.btnMemberHistoryReport.BackColor = System.Drawing.Color.Transparent;
            this.btnMemberHistoryReport.BackgroundImage = null;
            this.btnMemberHistoryReport.Image = GaldaRio.ZalrodexConstants.GetResourceBitmap("MemberHistoryReport"); 
            this.btnMemberHistoryReport.Name = "btnMemberHistoryReport";
            this.toolTip1.SetToolTip(this.btnMemberHistoryReport, resources.GetString("btnMemberHistoryReport.ToolTip"));
            this.btnMemberHistoryReport.UseVisualStyleBackColor = false;
            this.btnMemberHistoryReport.Click += new System.EventHandler(this.btnCollectionReport_Click);
            // 
            // btnCustomerListReport
            // 
            this.btnCustomerListReport.AccessibleDescription = null;
            this.btnCustomerListReport.AccessibleName = null;
            resources.ApplyResources(this.btnCustomerListReport, "btnCustomerListReport");
            this.btnCustomerListReport.BackColor = System.Drawing.Color.Transparent;
            this.btnCustomerListReport.BackgroundImage = null;
            this.btnCustomerListReport.Image = GaldaRio.ZalrodexConstants.GetResourceBitmap("UserListReport"); 
            this.btnCustomerListReport.Name = "btnCustomerListReport";
            this.toolTip1.SetToolTip(this.btnCustomerListReport, resources.GetString("btnCustomerListReport.ToolTip"));
            this.btnCustomerListReport.UseVisualStyleBackColor = false;
            this.btnCustomerListReport.Click += new System.EventHandler(this.btnCollectionReport_Click);
            // 
            // btnCustomerDetailsReport
            // 
            this.btnCustomerDetailsReport.AccessibleDescription = null;
            this.btnCustomerDetailsReport.AccessibleName = null;
            resources.ApplyResources(this.btnCustomerDetailsReport, "btnCustomerDetailsReport");
            this.btnCustomerDetailsReport.BackColor = System.Drawing.Color.Transparent;
            this.btnCustomerDetailsReport.BackgroundImage = null;
            this.btnCustomerDetailsReport.Image = GaldaRio.ZalrodexConstants.GetResourceBitmap("Reports"); 
            this.btnCustomerDetailsReport.Name = "btnCustomerDetailsReport";
            this.toolTip1.SetToolTip(this.btnCustomerDetailsReport, resources.GetString("btnCustomerDetailsReport.ToolTip"));
            this.btnCustomerDetailsReport.UseVisualStyleBackColor = false;
            this.btnCustomerDetailsReport.Click += new System.EventHandler(this.btnCollectionReport_Click);
            // 
            // btnMemberListReport
            // 
            this.btnMemberListReport.AccessibleDescription = null;
            this.btnMemberListReport.AccessibleName = null;
            resources.ApplyResources(this.btnMemberListReport, "btnMemberListReport");
            this.btnMemberListReport.BackColor = System.Drawing.Color.Transparent;
            this.btnMemberListReport.BackgroundImage = null;
            this.btnMemberListReport.Image = GaldaRio.ZalrodexConstants.GetResourceBitmap("MemberListReport"); 
            this.btnMemberListReport.Name = "btnMemberListReport";
            this.toolTip1.SetToolTip(this.btnMemberListReport, resources.GetString("btnMemberListReport.ToolTip"));
            this.btnMemberListReport.UseVisualStyleBackColor = false;
            this.btnMemberListReport.Click += new System.EventHandler(this.btnCollectionReport_Click);
            // 
            // btnCustomerHistoryReport
            // 
            this.btnCustomerHistoryReport.AccessibleDescription = null;
            this.btnCustomerHistoryReport.AccessibleName = null;
            resources.ApplyResources(this.btnCustomerHistoryReport, "btnCustomerHistoryReport");
            this.btnCustomerHistoryReport.BackColor = System.Drawing.Color.Transparent;
            this.btnCustomerHistoryReport.BackgroundImage = null;
            this.btnCustomerHistoryReport.Image = GaldaRio.ZalrodexConstants.GetResourceBitmap("UserHistoryReport"); 
            this.btnCustomerHistoryReport.Name = "btnCustomerHistoryReport";
            this.toolTip1.SetToolTip(this.btnCustomerHistoryReport, resources.GetString("btnCustomerHistoryReport.ToolTip"));
            this.btnCustomerHistoryReport.UseVisualStyleBackColor = false;
            this.btnCustomerHistoryReport.Click += new System.EventHandler(this.btnCollectionReport_Click);
            // 
            // groupBoxCafeManagementReport
            // 
            this.groupBoxCafeManagementReport.AccessibleDescription = null;
            this.groupBoxCafeManagementReport.AccessibleName = null;
            resources.ApplyResources(this.groupBoxCafeManagementReport, "groupBoxCafeManagementReport");
            this.groupBoxCafeManagementReport.BackColor = System.Drawing.Color.Transparent;
            this.groupBoxCafeManagementReport.BackgroundImage = null;
            this.groupBoxCafeManagementReport.Controls.Add(this.btnCloseCafeClientReport);
            this.groupBoxCafeManagementReport.Controls.Add(this.btnServerUpTimeReport);
            this.groupBoxCafeManagementReport.Controls.Add(this.btnTerminalUsageReport);
            this.groupBoxCafeManagementReport.Font = null;
            this.groupBoxCafeManagementReport.Name = "groupBoxCafeManagementReport";
            this.groupBoxCafeManagementReport.TabStop = false;
            this.toolTip1.SetToolTip(this.groupBoxCafeManagementReport, resources.GetString("groupBoxCafeManagementReport.ToolTip"));
            // 
            // btnCloseCafeClientReport
            // 
            this.btnCloseCafeClientReport.AccessibleDescription = null;
            this.btnCloseCafeClientReport.AccessibleName = null;
            resources.ApplyResources(this.btnCloseCafeClientReport, "btnCloseCafeClientReport");
            this.btnCloseCafeClientReport.BackColor = System.Drawing.Color.Transparent;
            this.btnCloseCafeClientReport.BackgroundImage = null;
            this.btnCloseCafeClientReport.Image = GaldaRio.ZalrodexConstants.GetResourceBitmap("Reports"); 
            this.btnCloseCafeClientReport.Name = "btnCloseCafeClientReport";
            this.toolTip1.SetToolTip(this.btnCloseCafeClientReport, resources.GetString("btnCloseCafeClientReport.ToolTip"));
            this.btnCloseCafeClientReport.UseVisualStyleBackColor = false;
            this.btnCloseCafeClientReport.Click += new System.EventHandler(this.btnCollectionReport_Click);
            // 
            // btnServerUpTimeReport
            // 
            this.btnServerUpTimeReport.AccessibleDescription = null;
            this.btnServerUpTimeReport.AccessibleName = null;
            resources.ApplyResources(this.btnServerUpTimeReport, "btnServerUpTimeReport");
            this.btnServerUpTimeReport.BackColor = System.Drawing.Color.Transparent;
            this.btnServerUpTimeReport.BackgroundImage = null;
            this.btnServerUpTimeReport.Image = GaldaRio.ZalrodexConstants.GetResourceBitmap("Reports"); 
            this.btnServerUpTimeReport.Name = "btnServerUpTimeReport";
            this.toolTip1.SetToolTip(this.btnServerUpTimeReport, resources.GetString("btnServerUpTimeReport.ToolTip"));
            this.btnServerUpTimeReport.UseVisualStyleBackColor = false;
            this.btnServerUpTimeReport.Click += new System.EventHandler(this.btnCollectionReport_Click);
            // 
            // btnTerminalUsageReport
            // 
            this.btnTerminalUsageReport.AccessibleDescription = null;
            this.btnTerminalUsageReport.AccessibleName = null;
            resources.ApplyResources(this.btnTerminalUsageReport, "btnTerminalUsageReport");
            this.btnTerminalUsageReport.BackColor = System.Drawing.Color.Transparent;
            this.btnTerminalUsageReport.BackgroundImage = null;
            this.btnTerminalUsageReport.Image = GaldaRio.ZalrodexConstants.GetResourceBitmap("TerminalUsageReport"); 
            this.btnTerminalUsageReport.Name = "btnTerminalUsageReport";
            this.toolTip1.SetToolTip(this.btnTerminalUsageReport, resources.GetString("btnTerminalUsageReport.ToolTip"));
            this.btnTerminalUsageReport.UseVisualStyleBackColor = false;
            this.btnTerminalUsageReport.Click += new System.EventHandler(this.btnCollectionReport_Click);
            // 
            // btnPrinterUsageReport
            // 
            this.btnPrinterUsageReport.AccessibleDescription = null;
            this.btnPrinterUsageReport.AccessibleName = null;
            resources.ApplyResources(this.btnPrinterUsageReport, "btnPrinterUsageReport");
            this.btnPrinterUsageReport.BackColor = System.Drawing.Color.Transparent;
            this.btnPrinterUsageReport.BackgroundImage = null;
            this.btnPrinterUsageReport.Image = GaldaRio.ZalrodexConstants.GetResourceBitmap("PrinterUsageReport"); 
            this.btnPrinterUsageReport.Name = "btnPrinterUsageReport";
            this.toolTip1.SetToolTip(this.btnPrinterUsageReport, resources.GetString("btnPrinterUsageReport.ToolTip"));
            this.btnPrinterUsageReport.UseVisualStyleBackColor = false;
            this.btnPrinterUsageReport.Click += new System.EventHandler(this.btnCollectionReport_Click);
            // 
            // btnPrinterSummaryReport
            // 
            this.btnPrinterSummaryReport.AccessibleDescription = null;
            this.btnPrinterSummaryReport.AccessibleName = null;
            resources.ApplyResources(this.btnPrinterSummaryReport, "btnPrinterSummaryReport");
            this.btnPrinterSummaryReport.BackColor = System.Drawing.Color.Transparent;
            this.btnPrinterSummaryReport.BackgroundImage = null;
            this.btnPrinterSummaryReport.Image = GaldaRio.ZalrodexConstants.GetResourceBitmap("PrinterSummaryReport"); 
            this.btnPrinterSummaryReport.Name = "btnPrinterSummaryReport";
            this.toolTip1.SetToolTip(this.btnPrinterSummaryReport, resources.GetString("btnPrinterSummaryReport.ToolTip"));
            this.btnPrinterSummaryReport.UseVisualStyleBackColor = false;
            this.btnPrinterSummaryReport.Click += new System.EventHandler(this.btnCollectionReport_Click);
            // 
            // groupBoxPrinterReport
            // 
            this.groupBoxPrinterReport.AccessibleDescription = null;
            this.groupBoxPrinterReport.AccessibleName = null;
            resources.ApplyResources(this.groupBoxPrinterReport, "groupBoxPrinterReport");
            this.groupBoxPrinterReport.BackColor = System.Drawing.Color.Transparent;
            this.groupBoxPrinterReport.BackgroundImage = null;
            this.groupBoxPrinterReport.Controls.Add(this.btnPrinterUsageReport);
            this.groupBoxPrinterReport.Controls.Add(this.btnPrinterSummaryReport);
            this.groupBoxPrinterReport.Font = null;
            this.groupBoxPrinterReport.Name = "groupBoxPrinterReport";
            this.groupBoxPrinterReport.TabStop = false;
            this.toolTip1.SetToolTip(this.groupBoxPrinterReport, resources.GetString("groupBoxPrinterReport.ToolTip"));
            // 
            // button1
            // 
            this.button1.AccessibleDescription = null;
            this.button1.AccessibleName = null;
            resources.ApplyResources(this.button1, "button1");
            this.button1.BackColor = System.Drawing.Color.Transparent;
            this.button1.BackgroundImage = null;
            this.button1.Image = GaldaRio.ZalrodexConstants.GetResourceBitmap("PrinterUsageReport");
            this.button1.Name = "button1";
            this.toolTip1.SetToolTip(this.button1, resources.GetString("button1.ToolTip"));
            this.button1.UseVisualStyleBackColor = false;
            // 
            // btnURLBlokingReport
            // 
            this.btnURLBlokingReport.AccessibleDescription = null;
            this.btnURLBlokingReport.AccessibleName = null;
            resources.ApplyResources(this.btnURLBlokingReport, "btnURLBlokingReport");
            this.btnURLBlokingReport.BackColor = System.Drawing.Color.Transparent;
            this.btnURLBlokingReport.BackgroundImage = null;
            this.btnURLBlokingReport.Image = GaldaRio.ZalrodexConstants.GetResourceBitmap("Reports");
            this.btnURLBlokingReport.Name = "btnURLBlokingReport";
            this.toolTip1.SetToolTip(this.btnURLBlokingReport, resources.GetString("btnURLBlokingReport.ToolTip"));
            this.btnURLBlokingReport.UseVisualStyleBackColor = false;
            this.btnURLBlokingReport.Click += new System.EventHandler(this.btnCollectionReport_Click);
            // 
            // btnDailyBandwidthConsumptionReport
            // 
            this.btnDailyBandwidthConsumptionReport.AccessibleDescription = null;
            this.btnDailyBandwidthConsumptionReport.AccessibleName = null;
            resources.ApplyResources(this.btnDailyBandwidthConsumptionReport, "btnDailyBandwidthConsumptionReport");
            this.btnDailyBandwidthConsumptionReport.BackColor = System.Drawing.Color.Transparent;
            this.btnDailyBandwidthConsumptionReport.BackgroundImage = null;
            this.btnDailyBandwidthConsumptionReport.Image = GaldaRio.ZalrodexConstants.GetResourceBitmap("Reports");
            this.btnDailyBandwidthConsumptionReport.Name = "btnDailyBandwidthConsumptionReport";
            this.toolTip1.SetToolTip(this.btnDailyBandwidthConsumptionReport, resources.GetString("btnDailyBandwidthConsumptionReport.ToolTip"));
            this.btnDailyBandwidthConsumptionReport.UseVisualStyleBackColor = false;
            this.btnDailyBandwidthConsumptionReport.Click += new System.EventHandler(this.btnCollectionReport_Click);
            // 
            // btnTicketSummaryReport
            // 
            this.btnTicketSummaryReport.AccessibleDescription = null;
            this.btnTicketSummaryReport.AccessibleName = null;
            resources.ApplyResources(this.btnTicketSummaryReport, "btnTicketSummaryReport");
            this.btnTicketSummaryReport.BackColor = System.Drawing.Color.Transparent;
            this.btnTicketSummaryReport.BackgroundImage = null;
            this.btnTicketSummaryReport.Image = GaldaRio.ZalrodexConstants.GetResourceBitmap("TicketSummaryReport");
            this.btnTicketSummaryReport.Name = "btnTicketSummaryReport";
            this.toolTip1.SetToolTip(this.btnTicketSummaryReport, resources.GetString("btnTicketSummaryReport.ToolTip"));
            this.btnTicketSummaryReport.UseVisualStyleBackColor = false;
            this.btnTicketSummaryReport.Click += new System.EventHandler(this.btnCollectionReport_Click);
            // 
            // btnTicketHistoryReport
            // 
            this.btnTicketHistoryReport.AccessibleDescription = null;
            this.btnTicketHistoryReport.AccessibleName = null;
            resources.ApplyResources(this.btnTicketHistoryReport, "btnTicketHistoryReport");
            this.btnTicketHistoryReport.BackColor = System.Drawing.Color.Transparent;
            this.btnTicketHistoryReport.BackgroundImage = null;
            this.btnTicketHistoryReport.Image = GaldaRio.ZalrodexConstants.GetResourceBitmap("TicketDetailReport"); 
            this.btnTicketHistoryReport.Name = "btnTicketHistoryReport";
            this.toolTip1.SetToolTip(this.btnTicketHistoryReport, resources.GetString("btnTicketHistoryReport.ToolTip"));
            this.btnTicketHistoryReport.UseVisualStyleBackColor = false;
            this.btnTicketHistoryReport.Click += new System.EventHandler(this.btnCollectionReport_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.AccessibleDescription = null;
            this.groupBox1.AccessibleName = null;
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.BackgroundImage = null;
            this.groupBox1.Controls.Add(this.btnDailyBandwidthConsumptionReport);
            this.groupBox1.Controls.Add(this.btnURLBlokingReport);
            this.groupBox1.Font = null;
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            this.toolTip1.SetToolTip(this.groupBox1, resources.GetString("groupBox1.ToolTip"));
            // 
            // groupBox2
            // 
            this.groupBox2.AccessibleDescription = null;
            this.groupBox2.AccessibleName = null;
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.BackgroundImage = null;
            this.groupBox2.Controls.Add(this.btnTicketSummaryReport);
            this.groupBox2.Controls.Add(this.btnTicketHistoryReport);
            this.groupBox2.Font = null;
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            this.toolTip1.SetToolTip(this.groupBox2, resources.GetString("groupBox2.ToolTip"));
            // 
            // AllReportsButton
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.BackgroundImage = null;
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.groupBoxCafeManagementReport);
            this.Controls.Add(this.groupBoxCustomerReport);
            this.Controls.Add(this.groupBoxProductAndServiceReport);
            this.Controls.Add(this.groupBoxPrinterReport);
            this.Controls.Add(this.groupBoxFinanceReport);
            this.Font = null;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = null;
            this.Name = "AllReportsButton";
            this.ShowInTaskbar = false;
            this.toolTip1.SetToolTip(this, resources.GetString("$this.ToolTip"));
            this.groupBoxFinanceReport.ResumeLayout(false);
            this.groupBoxProductAndServiceReport.ResumeLayout(false);
            this.groupBoxCustomerReport.ResumeLayout(false);
            this.groupBoxCafeManagementReport.ResumeLayout(false);
            this.groupBoxPrinterReport.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.ResumeLayout(false);

        } 


        /// <summary>
        /// An event which calls the appropriate other events to open
        /// the child form selected by the operator
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCollectionReport_Click(object sender, System.EventArgs e)
        {
            // Fetches the ViewTerminals object through its static GetObject; the report form is
            // opened through that object's MainPageObject.
            ViewTerminals objViewTerminals = ViewTerminals.GetObject();

            // The button's Name is the routing key, so the handler expects sender to be one of
            // this form's Buttons.
            string reportName = (sender as Button).Name;

            // Fills MainPageObject lazily on first use, so the OpenForm calls in every case below
            // have a main page to call on.
            if (objViewTerminals.MainPageObject == null)
            {
                MainPage mainPage =MainPage.GetMainPageObject();
                objViewTerminals.MainPageObject = mainPage;
            }

            // Each case follows one pattern: call SystemMatrixWriter with the report's code, build
            // a new report form, and pass it to OpenForm. Some cases also set isBackButtonEnable
            // to true first. For example, clicking btnPurchaseReport gives the Name
            // "btnPurchaseReport", which matches BTNPURCHASEREPORT. SystemMatrixWriter then gets
            // "80", and a PurchaseReport with isBackButtonEnable true is opened.
            switch (reportName)
            {
                // The writer call comes before the form is created, so a report that is
                // constructed but fails to open has still been written to SystemMatrixWriter.
                case BTNCOLLECTIONREPORT:
                    SystemMatrixBOObject.SystemMatrixWriter("77");
                    CollectionReport objCollectionReport = new CollectionReport();
                    objCollectionReport.isBackButtonEnable = true;
                    objViewTerminals.MainPageObject.OpenForm(objCollectionReport);
                    break;
                case BTNSUMMARYCOLLECTIONREPORT:
                    SystemMatrixBOObject.SystemMatrixWriter("78");
                    SummaryCollectionReport objSummaryCollectionReport = new SummaryCollectionReport();
                    objSummaryCollectionReport.isBackButtonEnable = true;
                    objViewTerminals.MainPageObject.OpenForm(objSummaryCollectionReport);
                    break;
                case BTNMONTHLYCOLLECTIONREPORT:
                    SystemMatrixBOObject.SystemMatrixWriter("79");
                    MonthlyCollectionReport objMonthlyCollectionReport = new MonthlyCollectionReport();
                    objMonthlyCollectionReport.isBackButtonEnable = true;
                    objViewTerminals.MainPageObject.OpenForm(objMonthlyCollectionReport);
                    break;
                // This case, and the invoice detail, adjustment, customer details, server up time,
                // close cafe client, credit, URL blocking and bandwidth cases, leave
                // isBackButtonEnable at whatever the report form sets for itself.
                case BTNINVOICELISTREPORT:
                    SystemMatrixBOObject.SystemMatrixWriter("82");
                    InvoiceListReport objInvoiceListReport = new InvoiceListReport();
                    objViewTerminals.MainPageObject.OpenForm(objInvoiceListReport);
                    break;
                case BTNINVOICEDETAILREPORT:
                    SystemMatrixBOObject.SystemMatrixWriter("81");
                    InvoiceDetailReport objInvoiceDetailReport = new InvoiceDetailReport();
                    objViewTerminals.MainPageObject.OpenForm(objInvoiceDetailReport);
                    break;
                case BTNADJUSTMENTREPORT:
                    SystemMatrixBOObject.SystemMatrixWriter("83");
                    AdjustmentReport objAdjustmentReport = new AdjustmentReport();
                    objViewTerminals.MainPageObject.OpenForm(objAdjustmentReport);
                    break;
                case BTNPURCHASEREPORT:
                    SystemMatrixBOObject.SystemMatrixWriter("80");
                    PurchaseReport objPurchaseReport = new PurchaseReport();
                    objPurchaseReport.isBackButtonEnable = true;
                    objViewTerminals.MainPageObject.OpenForm(objPurchaseReport);
                    break;
                case BTNPRINTERUSAGEREPORT:
                    SystemMatrixBOObject.SystemMatrixWriter("112");
                    PrinterUsageReport objPrinterUsageReport = new PrinterUsageReport();
                    objPrinterUsageReport.isBackButtonEnable = true;
                    objViewTerminals.MainPageObject.OpenForm(objPrinterUsageReport);
                    break;
                case BTNPRINTERSUMMARYREPORT:
                    SystemMatrixBOObject.SystemMatrixWriter("114");
                    PrinterSummaryReport objPrinterSummaryReport = new PrinterSummaryReport();
                    objPrinterSummaryReport.isBackButtonEnable = true;
                    objViewTerminals.MainPageObject.OpenForm(objPrinterSummaryReport);
                    break;
                // The product and service consumption button opens an InventoryConsumptionReport,
                // and the product list button below opens an InventoryReport.
                case BTNPRODUCTANDSERVICECONSUMPTIONREPORT:
                    SystemMatrixBOObject.SystemMatrixWriter("93");
                    InventoryConsumptionReport objInventoryConsumptionReport = new InventoryConsumptionReport();
                    objInventoryConsumptionReport.isBackButtonEnable = true;
                    objViewTerminals.MainPageObject.OpenForm(objInventoryConsumptionReport);
                    break;
                case BTNPRODUCTLISTREPORT:
                    SystemMatrixBOObject.SystemMatrixWriter("92");
                    InventoryReport objInventoryReport = new InventoryReport();
                    objInventoryReport.isBackButtonEnable = true;
                    objViewTerminals.MainPageObject.OpenForm(objInventoryReport);
                    break;
                case BTNCUSTOMERHISTORYREPORT:
                    SystemMatrixBOObject.SystemMatrixWriter("85");
                    CustomerHistoryReport objCustomerHistoryReport = new CustomerHistoryReport();
                    objCustomerHistoryReport.isBackButtonEnable = true;
                    objViewTerminals.MainPageObject.OpenForm(objCustomerHistoryReport);
                    break;
                case BTNCUSTOMERDETAILSREPORT:
                    SystemMatrixBOObject.SystemMatrixWriter("86");
                    ViewCustomerDetailsReport objViewCustomerDetailsReport = new ViewCustomerDetailsReport();
                    objViewTerminals.MainPageObject.OpenForm(objViewCustomerDetailsReport);
                    break;
                case BTNCUSTOMERLISTREPORT:
                    SystemMatrixBOObject.SystemMatrixWriter("84");
                    CustomerListReport objCustomerListReport = new CustomerListReport();
                    objCustomerListReport.isBackButtonEnable = true;
                    objViewTerminals.MainPageObject.OpenForm(objCustomerListReport);
                    break;
                // Both member buttons open prepaid member report forms: the history button opens
                // PrePaidMemberHistoryReport and the list button opens PrePaidMemberReport.
                case BTNMEMBERHISTORYREPORT:
                    SystemMatrixBOObject.SystemMatrixWriter("87");
                    PrePaidMemberHistoryReport objMemberHistoryReport = new PrePaidMemberHistoryReport();
                    objMemberHistoryReport.isBackButtonEnable = true;
                    objViewTerminals.MainPageObject.OpenForm(objMemberHistoryReport);
                    break;
                case BTNMEMBERLISTREPORT:
                    SystemMatrixBOObject.SystemMatrixWriter("88");
                    PrePaidMemberReport objMemberListReport = new PrePaidMemberReport();
                    objMemberListReport.isBackButtonEnable = true;
                    objViewTerminals.MainPageObject.OpenForm(objMemberListReport);
                    break;
                case BTNTERMINALUSAGEREPORT:
                    SystemMatrixBOObject.SystemMatrixWriter("89");
                    TerminalUsageReport objTerminalUsageReport = new TerminalUsageReport();
                    objTerminalUsageReport.isBackButtonEnable = true;
                    objViewTerminals.MainPageObject.OpenForm(objTerminalUsageReport);
                    break;
                // The server up time button opens a ServerUpDownTimeReport.
                case BTNSERVERUPTIMEREPORT:
                    SystemMatrixBOObject.SystemMatrixWriter("90");
                    ServerUpDownTimeReport objServerUpTimeReport = new ServerUpDownTimeReport();
                    objViewTerminals.MainPageObject.OpenForm(objServerUpTimeReport);
                    break;
                case BTNCLOSECAFECLIENTREPORT:
                    SystemMatrixBOObject.SystemMatrixWriter("91");
                    CloseCafeClientReport objCloseCafeClientReport = new CloseCafeClientReport();
                    objViewTerminals.MainPageObject.OpenForm(objCloseCafeClientReport);
                    break;

                // The credit button sits in the finance group box but, like all the others, is
                // routed only by its Name.
                case BTNCREDITREPORT:
                    SystemMatrixBOObject.SystemMatrixWriter("263");
                    CreditReport objCreditReport = new CreditReport();
                    objViewTerminals.MainPageObject.OpenForm(objCreditReport);
                    break;
                case BTNURLBLOKINGREPORT:
                    SystemMatrixBOObject.SystemMatrixWriter("278");
                    URLBlokingReport objURLBlokingReport = new URLBlokingReport();
                    objViewTerminals.MainPageObject.OpenForm(objURLBlokingReport);
                    break;
                case BTNDAILYBANDWIDTHCONSUMPTIONREPORT:
                    SystemMatrixBOObject.SystemMatrixWriter("279");
                    DailyBandwidthConsumptionReport objDailyBandwidthConsumptionReport = new DailyBandwidthConsumptionReport();
                    objViewTerminals.MainPageObject.OpenForm(objDailyBandwidthConsumptionReport);
                    break;
                case BTNTICKETSUMMARYREPORT:
                    SystemMatrixBOObject.SystemMatrixWriter("343");
                    TicketSummaryReport objTicketSummaryReport = new TicketSummaryReport();
                    objTicketSummaryReport.isBackButtonEnable = true;
                    objViewTerminals.MainPageObject.OpenForm(objTicketSummaryReport);
                    break;
                // Enabled by the TICKET_DETAIL_REPORT permission in ApplyPermissionsForReports,
                // although its constant and form are named for ticket history.
                case BTNTICKETHISTORYREPORT:
                    SystemMatrixBOObject.SystemMatrixWriter("344");
                    TicketHistoryReport objTicketHistoryReport = new TicketHistoryReport();
                    objTicketHistoryReport.isBackButtonEnable = true; 
                    objViewTerminals.MainPageObject.OpenForm(objTicketHistoryReport);
                    break;
                // None of the buttons wired in InitializeComponent reaches this case. It handles
                // any other Button whose Name matches no constant, passing code "76" and opening
                // the daily register report.
                default:
                    SystemMatrixBOObject.SystemMatrixWriter("76");
                    DailyRegisterReport objDailyRegisterReport = new DailyRegisterReport();
                    objViewTerminals.MainPageObject.OpenForm(objDailyRegisterReport);
                    break;
            }
        }

        #region ApplyPermissionsForReports
        /// <summary>
        /// Applies the user's permissions to the report buttons.
        /// </summary>
        public void ApplyPermissionsForReports()
        {
            // Each line sets one button's Enabled flag from SetUserPermission for the matching
            // SystemPermission value, so each button's state is decided on its own. Because a
            // disabled button does not raise Click from the user, these flags are what keep
            // unpermitted reports from being launched through this form.
            btnPurchaseReport.Enabled = UILibrary.CommonClass.SetUserPermission(SystemPermission.PURCHASE_INVOICE_REPORT);
            btnCollectionReport.Enabled = UILibrary.CommonClass.SetUserPermission(SystemPermission.COLLECTION_INVOICE_REPORT);
            btnAdjustmentReport.Enabled = UILibrary.CommonClass.SetUserPermission(SystemPermission.ADJUSTMENT_INVOICE_REPORT);
            btnMonthlyCollectionReport.Enabled = UILibrary.CommonClass.SetUserPermission(SystemPermission.MONTHLY_COLLECTION_INVOICE_REPORT);
            btnSummaryCollectionReport.Enabled = UILibrary.CommonClass.SetUserPermission(SystemPermission.SUMMARY_COLLECTION_INVOICE_REPORT);
            btnMemberHistoryReport.Enabled = UILibrary.CommonClass.SetUserPermission(SystemPermission.PREPAID_MEMBER_HISTORY_REPORT);
            btnCustomerListReport.Enabled = UILibrary.CommonClass.SetUserPermission(SystemPermission.CUSTOMER_LIST_REPORT);
            btnCustomerDetailsReport.Enabled = UILibrary.CommonClass.SetUserPermission(SystemPermission.CUSTOMER_DETAILS_REPORT);
            btnInvoiceDetailReport.Enabled = UILibrary.CommonClass.SetUserPermission(SystemPermission.INVOICE_DETAIL_REPORT);
            btnInvoiceListReport.Enabled = UILibrary.CommonClass.SetUserPermission(SystemPermission.INVOICE_LIST_REPORT);
            btnPrinterUsageReport.Enabled = UILibrary.CommonClass.SetUserPermission(SystemPermission.PRINTER_USAGE_REPORT);
            btnPrinterSummaryReport.Enabled = UILibrary.CommonClass.SetUserPermission(SystemPermission.PRINTER_SUMMARY_REPORT);
            btnTerminalUsageReport.Enabled = UILibrary.CommonClass.SetUserPermission(SystemPermission.TERMINAL_USAGE_REPORT);
            btnServerUpTimeReport.Enabled = UILibrary.CommonClass.SetUserPermission(SystemPermission.SERVER_UP_DOWN_TIME_REPORT);
            btnCloseCafeClientReport.Enabled = UILibrary.CommonClass.SetUserPermission(SystemPermission.CLOSE_CAFE_CLIENTS_REPORT);
            btnProductandServiceConsumptionReport.Enabled = UILibrary.CommonClass.SetUserPermission(SystemPermission.PRODUCT_AND_SERVICE_CONSUMPTION_REPORT);
            btnProductListReport.Enabled = UILibrary.CommonClass.SetUserPermission(SystemPermission.PRODUCT_LIST_REPORT);
            btnCustomerHistoryReport.Enabled = UILibrary.CommonClass.SetUserPermission(SystemPermission.CUSTOMER_HISTORY_REPORT);
            btnMemberListReport.Enabled = UILibrary.CommonClass.SetUserPermission(SystemPermission.PREPAID_MEMBER_LIST_REPORT);
            btnCreditReport.Enabled = UILibrary.CommonClass.SetUserPermission(SystemPermission.CREDIT_REPORT);
            btnURLBlokingReport.Enabled = UILibrary.CommonClass.SetUserPermission(SystemPermission.URL_BLOKING_REPORT);
            btnDailyBandwidthConsumptionReport.Enabled = UILibrary.CommonClass.SetUserPermission(SystemPermission.DAILY_BANDWIDTH_CONSUMPTION_REPORT);
            btnTicketSummaryReport.Enabled = UILibrary.CommonClass.SetUserPermission(SystemPermission.TICKET_SUMMARY_REPORT);
            // The ticket history button is enabled by the TICKET_DETAIL_REPORT permission; a new
            // report button needs both a line here and a case in the click handler, or it stays
            // enabled as the designer left it.
            btnTicketHistoryReport.Enabled = UILibrary.CommonClass.SetUserPermission(SystemPermission.TICKET_DETAIL_REPORT);
        } 
        #endregion

        #endregion
    }
}

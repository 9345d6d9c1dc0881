/*
 * Declares the main window's state as a partial form derived from CCMForm. It holds string
 * constants (a file-name pattern, folder and key names, a date format, and upper-case keys that
 * echo the toolbar field names) and fields for the top tool strip, the per-section panels with
 * their own tool strips, labels, timers and the embedded child form. Besides disposal, OpenForm is
 * the only behaviour: it turns any Form into a borderless child that fills SubLeftPanel and
 * records it in m_CurrentForm. Dispose releases the components container and then defers to the
 * base form.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Diagnostics;
using System.IO.Compression;
using System.Web.Mail;

using CCMBusiness;
using CCMEntities;
using System.Management;
using ICSharpCode.SharpZipLib.Zip;

namespace CCMUI {
    public partial class MainPage : CCMForm
    {

        // INITIALISATION LOADING========
        private const int MinHeight  = 1024;
        private const int MinWidth = 768;
        /// <summary>
        /// An EventLog from System.Diagnostics; only the field is declared.
        /// </summary>
        private EventLog EventLogObject;
        #region Constants
        /// <summary>
        /// The asterisk makes this read as a file-name pattern rather than one name: with a
        /// wildcard search it would match URLData_a.csv and URLData_01.csv alike, but not
        /// URLData.csv, which lacks the underscore.
        /// </summary>
        private const string OLDURLCSV_FILENAME = "URLData_*.csv";
        private const string OLDTEMPURLTRACKINGDETAILS_FOLDER = "OldTempUrlTrackingDetails";
        private const string URLTRACKING_FOLDER_NAME = "WebsiteTracking";
        private const string URLTRACKING_DAILY_KEY_NAME = "URLTracking_Daily";

        private const string URLTRACKINGSETTINGS = "URLTrackingSettings";
        /// <summary>
        /// A .NET custom date format with two-digit day, two-digit month and four-digit year and no
        /// separators, so the fifth day of the third month becomes 0503 followed by the year. Each
        /// result is exactly eight characters.
        /// </summary>
        private const string dateformat = "ddMMyyyy";

        /// <summary>
        /// This prefix and "panels" below match the start of the field names in this class, such as
        /// labelHome and labelCustomers for the tool strip buttons, and panelsHome and
        /// panelsRatePlan for the section panels.
        /// </summary>
        private const string label = "label";
        private const string panels = "panels";

        private const string MainPageCacheString = "MainPage";
        /// <summary>
        /// Matches the prefix of the sub-menu button fields, such as _MenulabelAddCustomer and
        /// _MenulabelSale; the section buttons on the top strip start with "label" instead.
        /// </summary>
        private const string MenuControlStartString = "_Menu";
        private const string FontTahomaName = "Tahoma";

        /// <summary>
        /// Paired with the argument below, this names the Windows control.exe process; "control.exe
        /// printers" opens the system's printers folder.
        /// </summary>
        private const string controlProcessName = "control.exe";
        private const string controlProcessArgumentName = "printers";
        /// <summary>
        /// A key name only; the tracking id itself is not stored in this class.
        /// </summary>
        private const string UserLoginTrackingIdKey = "UserLoginTrackingId";

        /// <summary>
        /// A relative path that starts with a forward slash; it carries no drive or base folder of
        /// its own.
        /// </summary>
        private const string OriginalDBPath = "/Database/C3MOriginal.tdc";

        // Control constants
        private const string HOWTOSTART = "HOWTOSTART";

        /// <summary>
        /// Each control constant's value is its own name spelled in upper case. The section keys
        /// further down (INVENTORY, RATEPLAN, CUSTOMERS and so on) match the upper-cased suffixes
        /// of the labelX button and panelsX panel fields; for example, RATEPLAN matches
        /// labelRatePlan and panelsRatePlan.
        /// </summary>
        private const string ADDCUSTOMER = "ADDCUSTOMER";
        private const string ADDNEWSERVICE = "ADDNEWSERVICE";
        private const string SHUTDOWNALLTERMINALS = "SHUTDOWNALLTERMINALS";
        private const string RESTARTALLTERMINALS = "RESTARTALLTERMINALS";
        private const string RECONNECTALLTERMINALS = "RECONNECTALLTERMINALS";

        /// <summary>
        /// The report keys keep the upper-cased wording of their sub-menu buttons; for example,
        /// VIEWPURCHASEREPORT matches _MenulabelViewPurchaseReport.
        /// </summary>
        private const string VIEWPURCHASEREPORT = "VIEWPURCHASEREPORT";
        private const string VIEWINVENTORYREPORT = "VIEWINVENTORYREPORT";
        private const string VIEWCOLLECTIONREPORT = "VIEWCOLLECTIONREPORT";
        private const string PRODUCTSERVICECONSUMPTIONREPORT = "PRODUCTSERVICECONSUMPTIONREPORT";
        private const string RELATEDDAILYREGISTERREPORT = "RELATEDDAILYREGISTERREPORT";
        private const string VIEWCUSTOMERLISTREPORT = "VIEWCUSTOMERLISTREPORT";
        private const string VIEWCUSTOMERHISTORYREPORT = "VIEWCUSTOMERHISTORYREPORT";
        private const string RELATEDMEMBERHISTORYREPORT = "RELATEDMEMBERHISTORYREPORT";
        private const string VIEWMEMBERHISTORYREPORT = "VIEWMEMBERHISTORYREPORT";
        private const string RELATEDMEMBERLISTREPORT = "RELATEDMEMBERLISTREPORT";
        private const string VIEWMEMBERLISTREPORT = "VIEWMEMBERLISTREPORT";

        private const string INVENTORY = "INVENTORY";
        private const string RATEPLAN = "RATEPLAN";
        private const string PRINT = "PRINT";
        private const string HOME = "HOME";
        private const string CUSTOMERS = "CUSTOMERS";
        private const string REPORTS = "REPORTS";
        private const string SETTINGS = "SETTINGS";
        private const string NOTICEBOARD = "NOTICEBOARD";
        private const string URLBLOCKING = "URLBLOCKING";
        private const string BANDWIDTH = "BANDWIDTH";

        private const string TICKETS = "TICKETS";
        // Control constants

        private const string BANDWIDTHLABELSTRING = "labelBandwidth";
        /// <summary>
        /// The value is exactly the name of the labelUrlBlocking field, just as the bandwidth
        /// constant above names labelBandwidth. This holds only while those field names stay
        /// unchanged.
        /// </summary>
        private const string URLBLOCKINGLABELSTRING = "labelUrlBlocking";

        /// <summary>
        /// The value is the assembly name of the WinForms Report Viewer library, not a message
        /// text.
        /// </summary>
        private const string ReportViewerError = "Microsoft.ReportViewer.WinForms";

        #endregion

        #region LeftSide Components


        /// <summary>
        /// OpenForm overwrites this with each form it embeds, so it only refers to the most recent
        /// one; the earlier reference is dropped without being closed here.
        /// </summary>
        private Form m_CurrentForm;



        /// <summary>
        /// Stores the left side panels
        /// </summary>
        private Panel[] LeftSidePanels;

        #endregion


        #region LeftTop Components

        /// <summary>
        /// Static, so a single value is shared by every MainPage instance. Because it is also
        /// public and not read-only, any code can reassign it; the initial value comes from
        /// Constants.CacheWrapper.
        /// </summary>
        public static string homepage = Constants.CacheWrapper.HOMEPAGECHANNEL1;
        private string currentReportLabel;

        #endregion

        int currentHeight;
        int currentWidth;
        int heightDiff;
      
        /// <summary>
        /// Public flags that other classes can set or read directly; both start as false.
        /// </summary>
        public bool RestoreApplication;
        public bool isLockServer;

        /// <summary>
        /// Embeds newForm in the content area instead of opening a separate window. The text
        /// parameter becomes the form's Text, and the form is shown at once. The caller keeps
        /// ownership of newForm; this method only parents it, shows it and remembers it.
        /// </summary>
        public void OpenForm(Form newForm, string text) {
            // The state is reset to Normal before docking, so the form's size comes from Dock.Fill
            // below rather than from a maximized or minimized state.
            newForm.WindowState = FormWindowState.Normal;

            newForm.Text = text;
            newForm.Icon = Properties.Resources.CCM;
            newForm.StartPosition = FormStartPosition.CenterScreen;
            // TopLevel must be false before Parent is set, because WinForms throws when a
            // top-level form is added to another control.
            newForm.TopLevel = false;
            newForm.Parent = this.SubLeftPanel;
            // Fill makes the child resize with SubLeftPanel, and no border leaves no caption bar
            // or frame. The Text and Icon set above are therefore not shown as a title bar while
            // the form is embedded.
            newForm.Dock = DockStyle.Fill;
            newForm.FormBorderStyle = FormBorderStyle.None;
            newForm.Show();

            // Recorded only after Show returns, so m_CurrentForm still holds the previous form if
            // Show throws.
            m_CurrentForm = newForm;

        }

        /// <summary>
        /// Typed with its full namespace path through CCMBusiness.
        /// </summary>
        private CCMBusiness.SystemMatrixBO.SystemMatrixBO SystemMatrixBOObject;


        ViewCustomers oViewCustomers;
        ViewRatePlan oViewRatePlan;
        ProductsServices oProductsServices;
        PrinterHowToSetup oPrinterHowToSetup;
        ApplicationSettings oApplicationSettings;
        HowToStart oHowToStart;

        #region Form Components
        /// <summary>
        /// The designer container for non-visual components. Dispose checks it for null, because it
        /// exists only when such components were added.
        /// </summary>
        private IContainer components;
        private Panel TopPanel;
        private Panel LeftPanel;
        /// <summary>
        /// Public, like splitContainerBottom, so code outside this form can reach the splitter
        /// layout directly.
        /// </summary>
        public SplitContainer splitContainerMain;
        private Panel SubLeftPanel;
        private Panel LeftTopPanel;
        public SplitContainer splitContainerBottom;
        private DataGridViewTextBoxColumn Terminal;
        private DataGridViewTextBoxColumn Customer;
        private DataGridViewButtonColumn Logout;
        /// <summary>
        /// With only System.Windows.Forms in scope for Timer, this and BlinkTimer are Windows Forms
        /// timers, which raise Tick on the UI thread.
        /// </summary>
        private Timer TimeTimer;
        private Label CafeCodeLabel;
        private ToolTip quickStartToolTip;
        private Label CafeName;
        private Label EmployeeNameCurrentLabel;
        private Timer BlinkTimer;
        private HelpProvider CCMhelpProvider;
        private Panel ToolStripTopHorizontalPanel;
        private ToolStrip ToolStripMenu;
        private ToolStripSeparator toolStripSeparator6;
        private ToolStripButton labelCustomers;
        private ToolStripSeparator toolStripSeparator11;
        private ToolStripButton labelRatePlan;
        private ToolStripSeparator toolStripSeparator12;
        private ToolStripButton labelInventory;
        private ToolStripSeparator toolStripSeparator20;
        private ToolStripButton labelPrint;
        private ToolStripSeparator toolStripSeparator21;
        private ToolStripButton labelReports;
        private Button buttonAddEditRatePlan;
        private Controls.CCMLine LeftSideLine;
        private Controls.CCMLine TopLine;
        private Panel TopLogoPanel;
        private Panel panelsHome;
        private ToolStrip ToolStripHome;
        private ToolStripButton _MenulabelAddCustomer;
        private ToolStripButton _MenulabelFindCustomer;
        private ToolStripSeparator toolStripSeparator13;
        private ToolStripButton _MenulabelSale;
        private ToolStripSeparator toolStripSeparator14;
        private ToolStripButton _MenulabelDailyRegisterReport;
        private ToolStripSeparator toolStripSeparator15;
        private ToolStripButton _MenulabelViewCollectionReport;
        private ToolStripSeparator toolStripSeparator16;
        private ToolStripSeparator toolStripSeparator17;
        private ToolStripButton _MenulabelShutDownAllTerminals;
        private ToolStripSeparator toolStripSeparator33;
        private ToolStripButton _MenulabelRestartAllTerminals;
        private ToolStripSeparator toolStripSeparator18;
        private ToolStripButton _MenulabelReConnectAllTerminals;
        private ToolStripSeparator toolStripSeparator19;
        private Panel panelsRatePlan;
        private ToolStrip ToolStripRatePlan;
        private ToolStripButton _MenulabelManageRatePlan;
        private ToolStripSeparator toolStripSeparator49;
        private ToolStripButton _MenulabelGuestRate;
        private ToolStripSeparator toolStripSeparator48;
        private ToolStripButton _MenulabelManagePackages;
        private ToolStripSeparator toolStripSeparator35;
        private ToolStripButton _MenulabelMembershipPlan;
        private ToolStripSeparator toolStripSeparator36;
        private ToolStripButton _MenulabelRelatedMemberListReport;
        private ToolStripSeparator toolStripSeparator38;
        private ToolStripButton _MenulabelRelatedMemberHistoryReport;
        private ToolStripSeparator toolStripSeparator39;
        private Panel panelsInventory;
        private ToolStrip ToolStripInventory;
        private ToolStripButton _MenulabelAddNewService;
        private ToolStripSeparator toolStripSeparator42;
        private ToolStripButton _MenulabelAddNewProduct;
        private ToolStripSeparator toolStripSeparator43;
        private ToolStripButton _MenulabelAddSale;
        private ToolStripSeparator toolStripSeparator44;
        private ToolStripButton _MenulabelViewInventoryReport;
        private ToolStripSeparator toolStripSeparator45;
        private ToolStripButton _MenulabelViewPurchaseReport;
        private ToolStripSeparator toolStripSeparator46;
        private ToolStripButton _MenulabelProductServiceConsumptionReport;
        private ToolStripSeparator toolStripSeparator47;
        private Panel panelsReports;
        private ToolStrip ToolStripReport;
        private ToolStripButton btnDailyRegisterReport;
        private ToolStripSeparator toolStripSeparator25;
        private ToolStripButton btnCollectionReport;
        private ToolStripSeparator toolStripSeparator26;
        private ToolStripButton btnSummaryCollectionReport;
        private ToolStripSeparator toolStripSeparator27;
        private ToolStripButton btnPrinterUsage;
        private ToolStripSeparator toolStripSeparator28;
        private ToolStripButton btnMonthlyCollectionReport;
        private ToolStripSeparator toolStripSeparator29;
        private ToolStripButton btnMoreReports;
        private ToolStripSeparator toolStripSeparator30;
        private Panel panelsCustomers;
        private ToolStrip ToolStripCustomers;
        private ToolStripButton _MenulabelAddNewCustomer;
        private ToolStripSeparator toolStripSeparator51;
        /// <summary>
        /// The only tool strip button in this class declared public, so other classes can click it
        /// or change it.
        /// </summary>
        public ToolStripButton _MenulabelShowAllCustomers;
        private ToolStripSeparator toolStripSeparator52;
        private ToolStripButton _MenulabelRelatedDailyRegisterReport;
        private ToolStripSeparator toolStripSeparator53;
        private ToolStripButton _MenulabelViewCustomerListReport;
        private ToolStripSeparator toolStripSeparator54;
        private ToolStripButton _MenulabelViewCustomerHistoryReport;
        private ToolStripSeparator toolStripSeparator55;
        private ToolStripButton _MenulabelViewMemberListReport;
        private ToolStripSeparator toolStripSeparator56;
        private ToolStripButton _MenulabelViewMemberHistoryReport;
        private ToolStripSeparator toolStripSeparator57;
        private Panel panelsPrint;
        private ToolStrip ToolStripPrintManager;
        private ToolStripButton btnHowToSetPM;
        private ToolStripSeparator toolStripSeparator58;
        private ToolStripButton buttonPrintManSettings;
        private ToolStripSeparator toolStripSeparator59;
        private ToolStripButton btnViewPrinterSettings;
        private ToolStripSeparator toolStripSeparator60;
        private ToolStripButton buttonPrinterUsageReport;
        private ToolStripSeparator toolStripSeparator61;
        private ToolStripButton buttonPrinterSummaryReport;
        private ToolStripSeparator toolStripSeparator62;
        private ToolStripButton buttonPrinterSettings;
        private ToolStripSeparator toolStripSeparator63;
        private Panel panelsHowToStart;
        private ToolStrip ToolStripHelp;
        private ToolStripButton tsBtnDownloadManual;
        private ToolStripSeparator toolStripSeparator50;
        private ToolStripButton tsBtnFAQ;
        private ToolStripSeparator toolStripSeparator70;
        private ToolStripButton tsBtnProductSlideShow;
        private ToolStripSeparator toolStripSeparator71;
        private ToolStripButton tsBtnKnowledgeBase;
        private ToolStripButton tsBtnTrainingVideos;
        private ToolStripSeparator toolStripSeparator65;
        private ToolStripButton tsBtnDownloadQuickStartGuide;
        private ToolStripSeparator toolStripSeparator66;
        private ToolStripSeparator toolStripSeparator67;
        private ToolStrip ToolStripSettings;
        private ToolStripButton tsbtnApplicationSettings;
        private ToolStripSeparator toolStripSeparator64;
        private ToolStripButton tsBtnBackup;
        private ToolStripSeparator toolStripSeparator68;
        private ToolStripButton tsBtnRestore;
        private ToolStripSeparator toolStripSeparator69;
        private ToolStripButton tsBtnScheduleBackup;
        private ToolStripSeparator toolStripSeparator72;
        private ToolStripButton tsBtnSwitchEmployee;
        private ToolStripSeparator toolStripSeparator73;
        private Panel panelsSettings;
        private Panel VersionPanel;
        private Label DaysLabel;
        private Label DateTimeLabel;
        private Label VersionNumberLabel;
        private PictureBox pbxLogoImage;
        private Controls.CCMLine CCMTopSideLine;
        private ToolStripButton labelBandwidth;
        private ToolStripSeparator toolStripSeparator7;
        private ToolStripButton labelUrlBlocking;
        private ToolStripSeparator toolStripSeparator9;
        private TextBox txtSearchBox;
        private PictureBox pbSearchBox;
        private ToolStripButton labelHome;
        private ToolStripButton labelNoticeBoard;
        private Panel panel1;
        /// <summary>
        /// The name keeps its spelling; any designer code that refers to this combo box must use
        /// the same name.
        /// </summary>
        private ComboBox comboBoxEmpoyee;
        private Controls.CCMLine ccmLineTopPanelBottom;
        private Controls.CCMLine ccmLineBelowSearchBox;
        private ToolStripButton tsBtnUsefulDownloads;
        private ToolStripSeparator toolStripSeparator8;
        private Panel panelSearchHelpGroup;
        private ToolStripButton tsBtnClinckSpeedManager;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripButton tsBtnPowerSave;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripButton _MenulabelAssignTicket;
        private ToolStripSeparator toolStripSeparator4;
        private Panel panelForToolStripButtonGroup;
        private ToolStrip ToolStripButtonGroup;
        private ToolStripButton labelSettings;
        private ToolStripButton labelLockServer;
        private ToolStripButton labelHowToStart;
        private ToolStripButton labelTickets;
        private Panel panelsTickets;
        private ToolStrip ToolStripTicket;
        private ToolStripButton tsBtnGenerateTicket;
        private ToolStripSeparator toolStripSeparator5;
        private ToolStripButton tsBtnAssignTicket;
        private ToolStripSeparator toolStripSeparator10;
        private ToolStripButton tsBtnSearchTicket;
        private ToolStripSeparator toolStripSeparator22;
        private ToolStripButton tsBtnTicketSummaryReport;
        private ToolStripSeparator toolStripSeparator23;
        private ToolStripButton tsBtnTicketDetailReport;
        private ToolStripSeparator toolStripSeparator40;
        private ToolStripButton tsBtnPendingSessions;
        private ToolStripSeparator toolStripSeparator3;
        /// <summary>
        /// Holds references to buttons already declared above; no separate control is created for
        /// them here.
        /// </summary>
        private ToolStripButton currentToolStripButton;
        private ToolStripButton currentLeftLabel;
        #endregion

        #region Dispose
        /// <summary>
        /// The standard disposal pattern: with disposing true the call comes from Dispose(), so
        /// managed components are released; with false (a finalizer) they are left alone.
        /// base.Dispose runs in both cases, so CCMForm's own cleanup is never skipped.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
    }
}

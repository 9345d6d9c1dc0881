 /*
  * Handles the main window's menu, toolbar and shortcut clicks, plus daily archiving of
  * URL-tracking folders. Most click handlers first write an audit status code through
  * SystemMatrixWriter. They then either show a modal dialog or embed a form in the main area
  * through DesignMenuOnClick or OpenForm. Navigation is usually guarded by Confirmation, which
  * asks before unsaved changes are lost. Dialogs that change customers or products refresh the
  * list form held in m_CurrentForm when it is the one on screen. Handlers that may be raised off
  * the UI thread re-post themselves with BeginInvoke. The archiving routine runs under a lock and
  * is gated by a date key kept in the INI file.
  */
 using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Reflection;
using GaldaRio.Data;
using System.Management;
using System.Diagnostics;
using System.IO;
using System.Web;



using GaldaRio;
using CCMUI.UILibrary;
using CCMBusiness;
using CCMBusiness.IniFile;
using GaldaRio.DataType;

namespace CCMUI
{
    public partial class MainPage : CCMForm
    {
        /// <summary>
        /// Holds the single main page instance; GetMainPageObject refreshes it from the shared
        /// cache on every call.
        /// </summary>
        private static MainPage MainPageObject = null;
        /// <summary>
        /// Contains the key value of question while doing page load forms (MainPage)
        /// not to show taht form while doing page load (first time)
        /// </summary>
        public static Hashtable QuickHelpStatus = null; 
        /// <summary>
        /// Lock object that keeps SetUrlTrackingFoldersZipActivity from moving, zipping and
        /// deleting the tracking folders from two callers at once.
        /// </summary>
        private static readonly Object syncLock = new Object();

        /// <summary>
        /// Starts at int.MinValue rather than zero until a logout tracking id is assigned
        /// elsewhere.
        /// </summary>
        public static int logoutTrackingId = int.MinValue;
        public static int prevUserID = 0;

        public static bool disableRightClickonTerminal = false;
        /// <summary>
        /// Set by populateEmpoyeeData only after the employee combo is bound to at least one row;
        /// comboBoxEmpoyee_SelectionChangeCommitted ignores selections while it is false.
        /// </summary>
        private static bool isEmployeePopulated = false;
        private static bool isClose = false;
        /// <summary>
        /// Reuses the cached settings screen unless it is missing or disposed. Sets the bandwidth
        /// flag before setPanelToShow is called, and marks the screen Cached. Callers such as
        /// labelBandwidth_Click pass true to open it in bandwidth mode.
        /// </summary>
        private void setApplicationSetting(bool isBandwidthSetting)
        {
            // Cancel closes the screen, which disposes it; a new one is made then.
            if (oApplicationSettings == null || oApplicationSettings.IsDisposed)
            {
                oApplicationSettings = new ApplicationSettings(true);
            }
            // Assigned before setPanelToShow so the panel choice runs with the flag for this call.
            oApplicationSettings.BandwidthCall = isBandwidthSetting;
            oApplicationSettings.setPanelToShow();
            oApplicationSettings.Cached = true;
        }

        /// <summary>
        /// Returns the cached main page, creating one and storing it under MainPageCacheString when
        /// the cache has none. Later calls then get the same instance while it stays in the cache.
        /// </summary>
        public static MainPage GetMainPageObject()
        {
            MainPageObject = Cache.GetFromCache(MainPageCacheString) as MainPage;
            if (MainPageObject == null)
            {
                MainPageObject = new MainPage();
                MainPageObject.Cached = true;
                Cache.AddToCache(MainPageCacheString, MainPageObject);
            }
            return MainPageObject;
        }        

        #region Private Methods

        #region SetBackGroundColor

        /// <summary>
        ///4.0.0.7 Menu change replaced MainPage body color with parts
        /// 1. Panel-Left side Panel
        /// 2. Panel-Top Panel
        /// 3. Panel-Top Logo Panel       
        /// </summary>
        /// 
        private void SetBackgroundColor()
        {
            LeftPanel.BackColor = ColorManager.MainPageLeftPanelBackColor();
            TopPanel.BackColor = ColorManager.MainPageTopPanelBackColor();
            TopLogoPanel.BackColor = ColorManager.MainPageTopLogoPanelBackColor();
            // Four of the divider lines share one fixed RGB colour, while the line under the
            // search box takes ColorManager's line colour.
            TopLine.LineColor = Color.FromArgb(202, 198, 175);
            LeftSideLine.LineColor = Color.FromArgb(202, 198, 175);
            ccmLineTopPanelBottom.LineColor = Color.FromArgb(202, 198, 175);
            CCMTopSideLine.LineColor = Color.FromArgb(202, 198, 175);
            ccmLineBelowSearchBox.LineColor = ColorManager.CCMLineColor();
        }

#endregion SetBackGroundColor
        #endregion

        #region Event Handler

        /// <summary>
        /// Acts only when the clicked button is not already the current one and Confirmation allows
        /// leaving the current screen. The Settings menu is opened whichever button raised the
        /// event.
        /// </summary>
        private void labelSettings_Click(object sender, System.EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            // The cast throws unless the sender is a ToolStripButton, so this handler must only be
            // wired to tool strip buttons.
            ToolStripButton currentButton = (ToolStripButton)sender;
            if (currentToolStripButton != currentButton && Confirmation())
            {
                DesignMenuOnClick(labelSettings);
                // Compares against the localized Home caption. When the Home button is clicked,
                // its blink timer is stopped and its highlight cleared.
                if (currentButton.Text == UILibrary.ApplicationSettings.GetResourceString("ML_Home"))
                {
                    this.BlinkTimer.Stop();
                    this.labelHome.BackColor = Color.Transparent;
                }
            }
            // Reset outside the if so the wait cursor is cleared even when nothing was opened.
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Unlike labelSettings_Click, the wait cursor is only shown after Confirmation passes, so
        /// a refused confirmation never changes the cursor.
        /// </summary>
        private void labelNoticeBoard_Click(object sender, EventArgs e)
        {
            if (Confirmation())
            {
                this.Cursor = Cursors.WaitCursor;
                DesignMenuOnClick(labelNoticeBoard, null);
                this.Cursor = Cursors.Default;
            }
        }

        #endregion Event Handler

        #region Shortcuts

        #region MainPageButtonClick

        /// <summary>
        /// Shows the sale dialog modally and disposes it when closed; nothing on the main page is
        /// refreshed afterwards.
        /// </summary>
        private void buttonAddSaleHome_Click(object sender, EventArgs e)
        {
            //64.	ResourceString(2051) = ProgrameStatus(290)
            SystemMatrixBOObject.SystemMatrixWriter("290");
            using (AddSale frmSaleProduct = new AddSale())
            {
                frmSaleProduct.ShowDialog();
            }
        }

        private void buttonFindCustomer_Click(object sender, EventArgs e)
        {
            //4.	Title:Customers,Status:2
            SystemMatrixBOObject.SystemMatrixWriter("2");
            // Opens the customer list under the Customers menu; a new ViewCustomers instance is
            // created on each click.
            DesignMenuOnClick(labelCustomers, new ViewCustomers());
        }

        private void buttonDailyRegisterHome_Click(object sender, EventArgs e)
        {
            //76.	Title:Reports,Status:4
            SystemMatrixBOObject.SystemMatrixWriter("4");
            DesignMenuOnClick(labelReports, new DailyRegisterReport());
        }

        private void buttonCollectionReportHome_Click(object sender, EventArgs e)
        {
            //321.	ResourceString(2322) = ProgrameStatus(320)
            SystemMatrixBOObject.SystemMatrixWriter("320");
            DesignMenuOnClick(labelReports, new CollectionReport());

        }

        private void buttonAddEditRatePlan_Click(object sender, EventArgs e)
        {
            //127.	Title:Rate Plan,Status:54
            SystemMatrixBOObject.SystemMatrixWriter("54");
            DesignMenuOnClick(labelRatePlan, new ViewRatePlan());           
        }

        private void buttonAddNewPackage_Click(object sender, EventArgs e)
        {
            //130.	Title:Rate Plan,Status:55
            SystemMatrixBOObject.SystemMatrixWriter("55");
            // This shortcut and buttonManageMembershipPackage_Click both open
            // ManageMembershipPackages and differ only in the status code written.
            DesignMenuOnClick(labelRatePlan, new ManageMembershipPackages());
        }


        private void buttonManageMembershipPackage_Click(object sender, EventArgs e)
        {
            //137.	ViewMembershipPackages1,Description : Title:Rate Plan,Status:59
            SystemMatrixBOObject.SystemMatrixWriter("59");
            DesignMenuOnClick(labelRatePlan, new ManageMembershipPackages());


        }

        private void buttonManageRatePlan_Click(object sender, EventArgs e)
        {
            //131.	Title:Rate Plan,Status:58
            SystemMatrixBOObject.SystemMatrixWriter("58");
            DesignMenuOnClick(labelRatePlan, new ViewRatePlan());
        }

        /// <summary>
        /// After the add/edit customer dialog closes, refreshes the customer list if it is the
        /// embedded form, and selects the customer id the dialog reports. With another form on
        /// screen the list is not touched.
        /// </summary>
        private void buttonAddcustomer_Click(object sender, EventArgs e)
        {
            //5.	Title:Customers,Status:38

            SystemMatrixBOObject.SystemMatrixWriter("38");
            using (SearchAddEditCustomer objAddEditCustomer = new SearchAddEditCustomer())
            {
                objAddEditCustomer.ShowDialog();

                // The as cast below yields null for any other form type, so both checks are needed
                // before using list-only members.
                if (m_CurrentForm != null)
                {
                    ViewCustomers objViewCustomer =
                        m_CurrentForm as ViewCustomers;
                    if (objViewCustomer != null)
                    {
                        objViewCustomer.PopulateControls();
                        objViewCustomer.SelectRow(objAddEditCustomer.CustomerID);
                    }
                }
            }
        }

        /// <summary>
        /// Does nothing unless the embedded form is the customer list. It reloads every customer,
        /// blanks the three filter boxes and swaps the heading to the localized show-all text.
        /// </summary>
        private void buttonShowAllCustomers_Click(object sender, EventArgs e)
        {

            //128.    Title:Customer,Status:39
            SystemMatrixBOObject.SystemMatrixWriter("39");
            if (m_CurrentForm != null)
            {

                ViewCustomers objViewCustomer =
                         m_CurrentForm as ViewCustomers;

                if (objViewCustomer != null)
                {

                    objViewCustomer.ShowAllCustomers();
                    // Resets the cursor after the reload even though this handler never sets a
                    // wait cursor itself.
                    this.Cursor = Cursors.Default;


                    objViewCustomer.MobileTextBox.Text = string.Empty;
                    objViewCustomer.LoginIDTextBox.Text = string.Empty;
                    objViewCustomer.NameTextBox.Text = string.Empty;
                    objViewCustomer.ViewCustomerLabel.Text = UILibrary.ApplicationSettings.GetResourceString("ShowAllCustomerLabel");
                }
            }
        }

        /// <summary>
        /// Opens the purchase dialog in insert mode. When it closes, reloads the products list if
        /// that is the embedded form and selects InsertedItemID.
        /// </summary>
        private void buttonAddNewProduct_Click(object sender, EventArgs e)
        {   //89.	ResourceString(2069) = ProgrameStatus(67)
            SystemMatrixBOObject.SystemMatrixWriter("67");
            using (AddNewPurchase frmAddNewPurchase = new AddNewPurchase())
            {
                // Set before ShowDialog so the dialog starts in insert mode.
                frmAddNewPurchase.Insert = true;
                frmAddNewPurchase.ShowDialog();

                if (m_CurrentForm != null)
                {
                    ProductsServices objProductsServices =
                        m_CurrentForm as ProductsServices;
                    if (objProductsServices != null)
                    {
                        objProductsServices.PopulateControls();
                        objProductsServices.SelectRow(frmAddNewPurchase.InsertedItemID);
                    }
                }
            }            
        }

        /// <summary>
        /// Unlike buttonAddSaleHome_Click, this sale dialog is not wrapped in a using block.
        /// </summary>
        private void buttonAddSale_Click(object sender, EventArgs e)
        {
            //75.	Title:Add Sale,Description : ProductID-15&EmployeeID-1,Status:63
            SystemMatrixBOObject.SystemMatrixWriter("63");
            AddSale frmSaleProduct = new AddSale();
            frmSaleProduct.ShowDialog();
            // The products list, when on display, shows the stock the sale left.
            ProductsServices objProductsServices = m_CurrentForm as ProductsServices;
            if (objProductsServices != null)
            {
                objProductsServices.PopulateControls();
            }

        }

        #endregion MainPageButtonClick

        #region ApplicationSetting

        /// <summary>
        /// May be called from a non-UI thread. In that case it posts itself to the UI thread with
        /// BeginInvoke and returns at once, so the caller never waits for the form to open.
        /// </summary>
        private void StartPrinterSettings()
        {
            if(this.InvokeRequired)
            {
                this.BeginInvoke(new MethodInvoker(StartPrinterSettings));
                return;
            }
            // Any exception while opening the paused-jobs form is swallowed, so a failure here
            // shows nothing to the user.
            try
            {
                OpenForm(new ViewPausedJobs());
            }
            catch
            {
                // Ignore Exceptions
            }
        }

        /// <summary>
        /// Asks Confirmation before leaving the current screen; buttonPrintManSettings_Click below
        /// opens its wizard without that check.
        /// </summary>
        private void btnHowToSetPM_Click(object sender, EventArgs e)
        {
            if (Confirmation())
            {
                OpenFormAccordingClick("161", new PrinterHowToSetup());
            }

        }

        private void buttonPrintManSettings_Click(object sender, EventArgs e)
        {
            OpenFormAccordingClick("160", new PrinterSetupWizard2());
        }

        /// <summary>
        /// Launches an external process from controlProcessName and controlProcessArgumentName. A
        /// start failure is only logged, and the finally block resets the wait cursor on both
        /// paths.
        /// </summary>
        private void btnViewPrinterSettings_Click(object sender, EventArgs e)
        {
            try
            {
                SystemMatrixBOObject.SystemMatrixWriter("111");
                Cursor.Current = Cursors.WaitCursor;
                ProcessStartInfo processInfo = new ProcessStartInfo(controlProcessName)
                {
                    Arguments = controlProcessArgumentName
                };
                Process.Start(processInfo);
            }
            catch (Exception ex)
            {
                Log.ErrorLog(MethodBase.GetCurrentMethod().ReflectedType.Name, MethodBase.GetCurrentMethod().Name, ex.Message);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        #endregion

        #region PrinterSection

        /// <summary>
        /// The report form is built inside the try, so an exception from its constructor also
        /// reaches ShowReportErrorMessage. Nothing is opened or logged when Confirmation is
        /// refused.
        /// </summary>
        private void buttonPrinterSummaryReport_Click(object sender, EventArgs e)
        {
            try
            {
                if (Confirmation())
                {
                    //108.	ResourceString(2109) = ProgrameStatus(110)
                    SystemMatrixBOObject.SystemMatrixWriter("110");
                    DesignMenuOnClick(labelReports, new PrinterSummaryReport());
                }
            }
            catch (Exception ex)
            {
                ShowReportErrorMessage(ex);   
            }
        }

        private void buttonPrinterUsageReport_Click(object sender, EventArgs e)
        {
            try
            {
                if (Confirmation())
                {
                    //5.	ResourceString(2107) = ProgrameStatus(108)
                    SystemMatrixBOObject.SystemMatrixWriter("108");
                    DesignMenuOnClick(labelReports, new PrinterUsageReport());
                }
            }
            catch(Exception ex)
            {
                ShowReportErrorMessage(ex);   
            }
        }

        /// <summary>
        /// Opens the all-reports form without a Confirmation check, as the other
        /// OpenFormAccordingClick shortcuts do.
        /// </summary>
        private void btnMoreReports_Click(object sender, EventArgs e)
        {
            //121.	ResourceString(2303) = ProgrameStatus(305)
            OpenFormAccordingClick("305", new AllReportsButton());
        }

        private void btnPrinterUsage_Click(object sender, EventArgs e)
        {
            //326.	ResourceString(2324) = ProgrameStatus(323)
            OpenFormAccordingClick("323", new PrinterUsageReport());
        }

        #endregion PrinterSection

        private void btnSummaryCollectionReport_Click(object sender, EventArgs e)
        {
            //330.	ResourceString(2308) = ProgrameStatus(321)
            OpenFormAccordingClick("321", new SummaryCollectionReport());
        }

        private void btnMonthlyCollectionReport_Click(object sender, EventArgs e)
        {
            //332.	ResourceString(2310) = ProgrameStatus(322)
            OpenFormAccordingClick("322", new MonthlyCollectionReport());
        }

        private void btnDailyRegisterReport_Click(object sender, EventArgs e)
        {
            OpenFormAccordingClick("76", new DailyRegisterReport());
        }

        /// <summary>
        /// Writes the audit status before opening the form. The caller has already constructed the
        /// form, so its constructor runs before any status is written.
        /// </summary>
        private void OpenFormAccordingClick(string xiSystemMatrix, CCMForm xiFormObject)
        {
            SystemMatrixBOObject.SystemMatrixWriter(xiSystemMatrix);
            OpenForm(xiFormObject);
        }

        /// <summary>
        /// Calls CCMForm.CloseConfirmation directly instead of Confirmation, so it is asked even
        /// when no change is pending. The header is set to the settings title only after the user
        /// agrees.
        /// </summary>
        private void tsbtnApplicationSettings_Click(object sender, System.EventArgs e)
        {
            try
            {
                if (CCMForm.CloseConfirmation())
                {
                    CCMForm.HeaderString = UILibrary.ApplicationSettings.GetResourceString("ApplicationSetting");

                    DesignMenuOnClick(this.labelSettings);
                }
            }
            catch
            {
                // Ignore Exceptions
            }
        }

        /// <summary>
        /// Open Backup Form
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>

        private void tsBtnBackup_Click(object sender, System.EventArgs e)
        {
            // The backup dialog is shown modally and is not disposed here.
            SystemMatrixBOObject.SystemMatrixWriter("15");
            DataBaseBackUp dbBackUp = new DataBaseBackUp();
            dbBackUp.ShowDialog();
        }

        /// <summary>
        /// Shows the restore dialog with a reference to this page. Only when the dialog reports
        /// CancelEvent does it start the server, open the UDP socket and send the startup message.
        /// The two static RunThread flags are set last, once the server and socket are up.
        /// </summary>
        private void tsBtnRestore_Click(object sender, System.EventArgs e)
        {
            SystemMatrixBOObject.SystemMatrixWriter("16");
            Restore dbRestore = new Restore();
            dbRestore.mainPageObject = this;
            dbRestore.ShowDialog();
            if (dbRestore.CancelEvent)
            {
                Server server = new Server();
                server.StartServer(); // Restart the Server.
                server.OpenUDPSocket();
                server.SendStartupMessage(); // Sends the Wake on LAN to terminal nodes
                Server.RunThread = true; // Starts Receiving and Sending LAN Messages.
                Initialization.RunThread = true;
            }
            // Clears only this local reference; the dialog object itself is not disposed here.
            dbRestore = null;
        }

        private void tsButtonScheduleBackup_Click(object sender, System.EventArgs e)
        {
            SystemMatrixBOObject.SystemMatrixWriter("122");
            using (ScheduleBackup objScheduleBackup = new ScheduleBackup())
            {
                objScheduleBackup.ShowDialog();
            }
        }

        /// <summary>
        /// If pendingSessions is exists show pendingSessions
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsBtnPendingSessions_Click(object sender, System.EventArgs e)
        {
            SystemMatrixBOObject.SystemMatrixWriter("377");
            // The condition becomes "CustomerSessionId IS NULL OR CustomerId IS NULL", counting
            // temporary sessions missing either id. The dialog opens only when that count is above
            // zero; otherwise the click shows nothing.
            int pendingSession = TempSessionBO.getCount(string.Format("{0} IS NULL OR {1} IS NULL",
                "CustomerSessionId", "CustomerId"));
            if (pendingSession > 0)
            {
                PendingSessions objPendingSessions = new PendingSessions();
                objPendingSessions.ShowDialog();
            }
        }

        /// <summary>
        /// The audit code depends on whether the How To Start button is current: 333 when it is,
        /// 327 otherwise. The tracking link then opens with its own owner value.
        /// </summary>
        private void tsBtnHowToStart_Click(object sender, EventArgs e)
        {
            //401.	XMl(333) = ProgrameStatus(333)
            if (currentToolStripButton == labelHowToStart)
            {
                SystemMatrixBOObject.SystemMatrixWriter("333");
            }
            //401.	XMl(327) = ProgrameStatus(327)
            else
            {
                SystemMatrixBOObject.SystemMatrixWriter("327");
            }
            CliCKTrackingURL("Owner=550&TerminalID=0&");
        }

        /// <summary>
        /// Picks between two audit codes the same way as tsBtnHowToStart_Click, then opens the FAQ
        /// tracking link.
        /// </summary>
        private void tsBtnFAQ_Click(object sender, EventArgs e)
        {
            //403.	XMl(325) = ProgrameStatus(95)
            if (currentToolStripButton == labelHowToStart)
            {
                SystemMatrixBOObject.SystemMatrixWriter("95");
            }
            //403.	XMl(325) = ProgrameStatus(324)
            else
            {
                SystemMatrixBOObject.SystemMatrixWriter("324");
            }

            CliCKTrackingURL("Owner=547&TerminalID=0&");
        }

        /// <summary>
        /// Archives URL-tracking folders at most once per day. The folder comes from the
        /// UrlTrackingFilePath setting or a default under the startup path. Attributes are cleared
        /// and free space on its drive is checked. Files matching OLDURLCSV_FILENAME are then
        /// parked in a side folder while the earlier day folders are zipped, and moved back
        /// afterwards. Any failure is logged and ends the run.
        /// </summary>
        private void SetUrlTrackingFoldersZipActivity()
        {
            try
            {
                // Held for the whole check, move, zip and move-back sequence, so a second caller
                // cannot touch the same folders halfway through.
                lock (syncLock)
                {
                    if (ExecuteUrlTrackingCompression())
                    {
                        string UrlTrackingFilePath = AdditionalSettingBO.GetAdditionalSettingValue("UrlTrackingFilePath");
                        if (string.IsNullOrEmpty(UrlTrackingFilePath))
                        {
                            // An empty or missing setting falls back to the fixed folder name
                            // under the application's startup directory.
                            UrlTrackingFilePath = Path.Combine(Application.StartupPath, URLTRACKING_FOLDER_NAME);
                        }
                        Boolean isUrlTrackingFolderExists = true;
                        if (Directory.Exists(UrlTrackingFilePath))
                        {
                            ClientLiveUpdateBO.ClearAttributes(UrlTrackingFilePath);
                            string DriveName = string.Empty;
                            DirectoryInfo objDirInf = new DirectoryInfo(UrlTrackingFilePath);
                            // Takes the root of the folder's parent, for example a drive root, for
                            // the free-space check.
                            DriveName = objDirInf.Parent.Root.ToString();
                            // When the drive check returns false, nothing is moved or zipped, and
                            // the daily key stays unchanged so the next call tries again.
                            isUrlTrackingFolderExists = URLTrackingBO.CheckDriveSpaceforEventLog(DriveName);

                            if (isUrlTrackingFolderExists)
                            {
                                string OldTempUrlTrackingDetails = string.Empty;
                                if (Directory.Exists(UrlTrackingFilePath))
                                {
                                    // Built by plain concatenation rather than Path.Combine, so
                                    // OLDTEMPURLTRACKINGDETAILS_FOLDER supplies any separator
                                    // itself.
                                    OldTempUrlTrackingDetails = UrlTrackingFilePath + OLDTEMPURLTRACKINGDETAILS_FOLDER;
                                    // Argument order is destination first: this moves the matching
                                    // files out of the tracking root into the side folder,
                                    // creating it if needed.
                                    MoveFiles(OldTempUrlTrackingDetails, UrlTrackingFilePath);
                                }
                                // The date string passed here is today's date in dateformat. It
                                // becomes the INI key value written after each successful zip.
                                CompressPreviousDayFiles(ApplicationSettingBO.CafeCode
                                    , dateformat
                                    , StringUtils.objectToString(DateTime.Now.ToString(dateformat))
                                    , UrlTrackingFilePath);
                                // Runs after zipping to return the parked files to the tracking
                                // root and remove the side folder.
                                MoveOldUrlTrackingFile(UrlTrackingFilePath, OldTempUrlTrackingDetails);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Log.ErrorLog(MethodBase.GetCurrentMethod().ReflectedType.Name, MethodBase.GetCurrentMethod().Name, ex.Message);
            }
        }

        /// <summary>
        /// Returns true when the INI file is missing, its key is empty, or the stored value differs
        /// from today's date formatted with dateformat. It returns false only when the key already
        /// equals today's string. The key is written only after a successful zip, so a day with
        /// nothing zipped keeps returning true.
        /// </summary>
        private static bool ExecuteUrlTrackingCompression()
        {
            Boolean isExecuteCompression = false;
            string CurrentCompressionDate = string.Empty;
            if (File.Exists(IniFileBO.InIFilePath))
            {
                IniFileBO objIniFile = new IniFileBO();
                CurrentCompressionDate = StringUtils.objectToString(objIniFile.IniReadValue(URLTRACKINGSETTINGS, URLTRACKING_DAILY_KEY_NAME));
            }
            if (string.IsNullOrEmpty(CurrentCompressionDate))
            {
                isExecuteCompression = true;
            }
            else
            {
                if (DateTime.Now.ToString(dateformat) != CurrentCompressionDate)
                {
                    isExecuteCompression = true;
                }
            }
            return isExecuteCompression;
        }

        /// <summary>
        /// Zips every subfolder of the tracking path except the side folder and any folder whose
        /// name contains today's date string. Each zip takes the .csv files named for that folder.
        /// After a successful zip the folder is deleted recursively and the INI daily key is set to
        /// xiKeyValue.
        /// </summary>
        private static void CompressPreviousDayFiles(string CafeCode, string dateformat, string xiKeyValue, string UrlTrackingFilePath)
        {
            FastZipUtils objFastZipUtils = new FastZipUtils();
            String[] UrlTrackingFolders = Directory.GetDirectories(UrlTrackingFilePath);
            foreach (string UrlTrackingFolder in UrlTrackingFolders)
            {
                DirectoryInfo UrlTrackingfolder = new DirectoryInfo(UrlTrackingFolder);
                // Both skips use Contains on the folder name, so any folder whose name merely
                // includes the side-folder name or today's date string is also left alone.
                if (UrlTrackingfolder.Name.Contains(OLDTEMPURLTRACKINGDETAILS_FOLDER))
                { continue; }
                if (UrlTrackingfolder.Name.Contains(DateTime.Now.ToString(dateformat)))
                { continue; }
                // With CafeCode "C7" and a folder named "F", the first archive is "C7_F.zip"
                // inside the tracking folder.
                string zipFileName = Path.Combine(UrlTrackingFilePath, string.Format("{0}_{1}.zip", CafeCode, UrlTrackingfolder.Name));
                if (File.Exists(zipFileName))
                {
                    // If that name is taken, the count of files matching the "C7_F????.zip"
                    // pattern becomes the suffix. With two matches the new name is "C7_F_2.zip".
                    string[] ZipFiles = Directory.GetFiles(UrlTrackingFilePath, string.Format("{0}_{1}????.zip", CafeCode, UrlTrackingfolder.Name));
                    zipFileName = string.Format(@"{0}//{1}_{2}_{3}.zip", UrlTrackingFilePath, CafeCode, UrlTrackingfolder.Name, ZipFiles.Length);
                }
                CProcessingStatus objCProcessingStatus = objFastZipUtils.ZipFolder(zipFileName, UrlTrackingFilePath, true, ".csv", UrlTrackingfolder.Name);
                // On a failed zip the folder is kept and the INI key is not written, so that
                // folder is retried on a later run.
                if (objCProcessingStatus.ProcessingStatus == CProcessingStatus.Status.Success)
                {
                    if (Directory.Exists(UrlTrackingFolder))
                    {
                        Directory.Delete(UrlTrackingFolder, true);
                        if (File.Exists(IniFileBO.InIFilePath))
                        {
                            IniFileBO objIniFile = new IniFileBO();
                            objIniFile.IniWriteValue(URLTRACKINGSETTINGS, URLTRACKING_DAILY_KEY_NAME, xiKeyValue);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Moves the parked files back to the tracking root and then removes the side folder. The
        /// non-recursive Directory.Delete throws if anything else is left inside, and that
        /// exception reaches the caller's catch and is logged.
        /// </summary>
        private static void MoveOldUrlTrackingFile(string UrlTrackingFilePath, string OldTempUrlTrackingDetails)
        {
            if (Directory.Exists(OldTempUrlTrackingDetails))
            {
                MoveFiles(UrlTrackingFilePath, OldTempUrlTrackingDetails);
                Directory.Delete(OldTempUrlTrackingDetails);
            }
        }

        /// <summary>
        /// Moves files whose names match OLDURLCSV_FILENAME from SourcePath into DestinationPath,
        /// creating the destination first. Nothing happens when the source folder does not exist.
        /// </summary>
        private static void MoveFiles(string DestinationPath, string SourcePath)
        {
            if (Directory.Exists(SourcePath))
            {
                if (!Directory.Exists(DestinationPath))
                {
                    Directory.CreateDirectory(DestinationPath);
                }
                string[] oldCSVPath = Directory.GetFiles(SourcePath, OLDURLCSV_FILENAME);
                if (oldCSVPath != null)
                {
                    foreach (string file in oldCSVPath)
                    {
                        FileInfo fileInfo = new FileInfo(file);
                        // File.Move throws if a file with the same name already exists in the
                        // destination, which ends the whole archiving run through the caller's
                        // catch.
                        File.Move(file, Path.Combine(DestinationPath, fileInfo.Name));
                    }
                }
            }
        }

        /// <summary>
        /// Drive-space alert handler that may be raised off the UI thread. It re-posts itself
        /// through DataBindDelegate with the same arguments and returns. On the UI thread it reuses
        /// the single EventLog form kept in EventLog.objForm, creating and registering one if none
        /// exists, and shows the message under the "DiskSpace" tag.
        /// </summary>
        private void URLTrackingBO_CLINCKServerDriveSpace(string xiMessage, int xiInterval)
        {
            try
            {
                if (this.InvokeRequired)
                {
                    this.BeginInvoke(new DataBindDelegate(URLTrackingBO_CLINCKServerDriveSpace), xiMessage, xiInterval);
                    return;
                }
                if (EventLog.objForm == null)
                {
                    EventLogObject = new EventLog();
                    EventLog.objForm = EventLogObject;
                }
                else
                {
                    EventLogObject = EventLog.objForm;
                }
                EventLogObject.ShowAlertMessage(xiMessage, "DiskSpace");
            }
            catch (Exception ex)
            {
                Log.ErrorLog(MethodBase.GetCurrentMethod().ReflectedType.Name, MethodBase.GetCurrentMethod().Name, ex.Message);
            }
        }

        /// <summary>
        /// Opens the application settings in bandwidth mode. It shows the Settings left panels,
        /// writes status 154, prepares the settings screen with the bandwidth flag and collapses
        /// the right split panel. The screen is then embedded when it exists.
        /// </summary>
        private void labelBandwidth_Click(object sender, EventArgs e)
        {
            ShowLeftSidePanels(this.labelSettings.Name);
            SystemMatrixBOObject.SystemMatrixWriter("154");
            try
            {
                // Exceptions while preparing the settings screen are swallowed, so the form opened
                // below may be left in its earlier state.
                setApplicationSetting(true);
            }
            catch
            {
                //Exception
            }

            splitContainerMain.Panel2Collapsed = true;

            if (oApplicationSettings != null)
            {
                OpenForm(oApplicationSettings);
            }

            // The current button is moved to the bandwidth label only when some button was already
            // current; a null current button stays null.
            if (currentToolStripButton != null)
            {
                currentToolStripButton = this.labelBandwidth;
            }
        }
        /// <summary>
        /// Returns true at once when no unsaved change is flagged. Otherwise it makes sure a header
        /// exists, using the application title when none is set, and returns the answer from
        /// CCMForm.CloseConfirmation.
        /// </summary>
        public bool Confirmation()
        {
            Boolean result = true;
            if (CCMForm.isChange)
            {
                if (string.IsNullOrEmpty(CCMForm.HeaderString))
                {
                    CCMForm.HeaderString = UILibrary.ApplicationSettings.GetResourceString("CyberCafeManager");
                }
                result = CCMForm.CloseConfirmation();
            }
            return result;
        }

        /// <summary>
        /// Builds an external search link from the search box and opens it with the system handler.
        /// Any exception, including a failed Process.Start, shows the localized URL error message
        /// instead.
        /// </summary>
        private void SearchText()
        {
            try
            {
                #region AuditStatus
                //400.	ProgrameStatus = 291
                SystemMatrixBOObject.SystemMatrixWriter("291");

                #endregion AuditStatus
                // Angle brackets are stripped before URL encoding. For input "a b<c>", this gives
                // "a bc", which UrlEncode turns into "a+bc" and is sent as "&q=a+bc".
                string strSearchText = txtSearchBox.Text.Replace("<", string.Empty).Replace(">", string.Empty);
                strSearchText = HttpUtility.UrlEncode(strSearchText);
                string strLinkSearchText = UILibrary.CommonClass.GetClickTrackingURL("Owner=556&TerminalID=0&");
                // The emptiness check uses the raw box text, so text made only of brackets still
                // passes and sends an empty query.
                if (txtSearchBox.Text.Trim() == string.Empty)
                {
                    ZalrodexConstants.ShowMessageBox(UILibrary.ApplicationSettings.GetResourceString("SearchTextMsg"), UILibrary.ApplicationSettings.GetResourceString("CyberCafeManager"),
                    MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    txtSearchBox.Focus();
                }
                else
                {
                    // A fixed site-name string is removed from the encoded text before it is
                    // appended to the tracking link.
                    strSearchText = strSearchText.Replace("vendorsite.example", string.Empty);
                    strLinkSearchText += string.Format("{0}{1}", "&q=", strSearchText);
                    System.Diagnostics.Process.Start(strLinkSearchText);
                }
            }
            catch
            {
                ZalrodexConstants.ShowMessageBox(UILibrary.ApplicationSettings.GetResourceString("AboutWindowUrlError"), UILibrary.ApplicationSettings.GetResourceString("CyberCafeManager"),
                    MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// Clears the box on click when it holds only the localized placeholder text or whitespace,
        /// so the user types into an empty box.
        /// </summary>
        private void txtSearchBox_MouseClick(object sender, MouseEventArgs e)
        {
            if (txtSearchBox.Text.Trim() == UILibrary.ApplicationSettings.GetResourceString("ML_DefaultSearchText") ||
                txtSearchBox.Text.Trim() == string.Empty)
            {
                txtSearchBox.Text = string.Empty;
            }
        }

        /// <summary>
        /// Restores the placeholder when the pointer leaves an empty box, and moves focus to the
        /// search picture so the box does not keep the placeholder while focused.
        /// </summary>
        private void txtSearchBox_MouseLeave(object sender, EventArgs e)
        {
            if (txtSearchBox.Text.Trim() == string.Empty)
            {
                txtSearchBox.Text = UILibrary.ApplicationSettings.GetResourceString("ML_DefaultSearchText");
                pbSearchBox.Focus();
            }
        }

        /// <summary>
        /// Enter searches only when the text is neither the placeholder nor blank; otherwise it
        /// shows the prompt message and refocuses the box.
        /// </summary>
        private void txtSearchBox_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == System.Windows.Forms.Keys.Return)
            {
                if (txtSearchBox.Text.Trim() != UILibrary.ApplicationSettings.GetResourceString("ML_DefaultSearchText") &&
                    txtSearchBox.Text.Trim() != string.Empty)
                {
                    SearchText();
                }
                else
                {
                    ZalrodexConstants.ShowMessageBox(UILibrary.ApplicationSettings.GetResourceString("SearchTextMsg"), UILibrary.ApplicationSettings.GetResourceString("CyberCafeManager"),
                        MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    txtSearchBox.Focus();
                }
            }
        }

        /// <summary>
        /// Same rule as the Enter key, but after the prompt focus goes to the picture box rather
        /// than the text box.
        /// </summary>
        private void pbSearchBox_Click(object sender, EventArgs e)
        {
            if (txtSearchBox.Text.Trim() != UILibrary.ApplicationSettings.GetResourceString("ML_DefaultSearchText") &&
                txtSearchBox.Text.Trim() != string.Empty)
            {
                SearchText();
            }
            else
            {
                ZalrodexConstants.ShowMessageBox(UILibrary.ApplicationSettings.GetResourceString("SearchTextMsg"), UILibrary.ApplicationSettings.GetResourceString("CyberCafeManager"),
                    MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                pbSearchBox.Focus();
            }
        }

        private void pbSearchBox_MouseHover(object sender, EventArgs e)
        {
            pbSearchBox.Cursor = Cursors.Hand;
        }

        private void pbSearchBox_MouseLeave(object sender, EventArgs e)
        {
            pbSearchBox.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Fills the switch-employee combo with active users, leaving out the user whose Name
        /// equals a fixed account name. A localized prompt row is inserted at index 0 so the first
        /// entry is not a real employee. Any exception is swallowed and leaves the flag false.
        /// </summary>
        public void populateEmpoyeeData()
        {
            try
            {
                // Cleared first so selection events raised while the combo is rebound are ignored
                // by comboBoxEmpoyee_SelectionChangeCommitted.
                isEmployeePopulated = false;
                // Placeholder 1 is the first user table name, placeholders 2 and 3 are the Name
                // and Active columns, and placeholder 0 is the converted excluded name.
                string t_Condition = string.Format("{1}.{2} <> {0} AND {1}.{3} = True",
                    CDBUtils.convertAryTextToDBString("iiplteam"), UserBO.TableName[0], "Name", "Active");
                DataTable dtUserList = UserBO.GetUserDataList(t_Condition);
                if (dtUserList != null)
                {
                    // When no users match, the combo keeps its old data source and the flag stays
                    // false.
                    if (dtUserList.Rows.Count > 0)
                    {
                        DataRow newRow = dtUserList.NewRow();
                        newRow["Name"] = UILibrary.ApplicationSettings.GetResourceString("SwitchEmpoyeeComboText");
                        dtUserList.Rows.InsertAt(newRow, 0);
                        comboBoxEmpoyee.DataSource = dtUserList;
                        comboBoxEmpoyee.DisplayMember = "Name";
                        // Set only after the data source and display member are in place.
                        isEmployeePopulated = true;
                    }
                }
            }
            catch
            {
                //Exception ignored
            }
        }
        /// <summary>
        /// Forwards a committed selection to the switch-employee button handler only when the list
        /// has been populated and the server is not locked.
        /// </summary>
        private void comboBoxEmpoyee_SelectionChangeCommitted(object sender, EventArgs e)
        {
            if (isEmployeePopulated && !isLockServer)
            {
                tsButtonSwitchEmployee_Click(sender, e);
            }
        }

        /// <summary>
        /// Picks the audit code from the current button as the other help links do, then opens the
        /// contact tracking link. A failure shows the URL error message and is also logged.
        /// </summary>
        private void tsBtnContactUs_Click(object sender, EventArgs e)
        {
            //395.	XMl(331) = ProgrameStatus(332)
            if (currentToolStripButton == labelHowToStart)
            {
                SystemMatrixBOObject.SystemMatrixWriter("332");
            }
            //395.	XMl(331) = ProgrameStatus(330)
            else
            {
                SystemMatrixBOObject.SystemMatrixWriter("330");
            }
            try
            {
                CliCKTrackingURL("Owner=553&TerminalID=0&");
            }
            catch (Exception ex)
            {
                ZalrodexConstants.ShowMessageBox(UILibrary.ApplicationSettings.GetResourceString("AboutWindowUrlError"), UILibrary.ApplicationSettings.GetResourceString("FAQ1"),
                    MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                Log.ErrorLog(MethodBase.GetCurrentMethod().ReflectedType.Name, MethodBase.GetCurrentMethod().Name, ex.Message);
            }
        }
        #region CLinck
        #region AuditStatus

        /// <summary>
        /// 379.	ProgrameStatus = 295
        /// Open ViewTerminals Form and then client socket should be in Active condition
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>

        private void tsBtnClinckSpeedManager_Click(object sender, EventArgs e)
        {
            SystemMatrixBOObject.SystemMatrixWriter("295");
            ViewTerminals viewTerminalsObject = ViewTerminals.GetObject();
            // Set before ChangeTerminalSetting so that call runs with full settings rather than
            // power-save only.
            viewTerminalsObject.isOnlyPowerSave = false;
            viewTerminalsObject.ChangeTerminalSetting(true);
        }


        /// <summary>
        /// 380.	ProgrameStatus = 296
        /// Open ViewTerminals Form and then client socket should be in Active condition
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>

        private void tsBtnPowerSave_Click(object sender, EventArgs e)
        {
            SystemMatrixBOObject.SystemMatrixWriter("296");
            ViewTerminals viewTerminalsObject = ViewTerminals.GetObject();
            viewTerminalsObject.isOnlyPowerSave = true;
            viewTerminalsObject.ChangeTerminalSetting(true);
        }
        #endregion AuditStatus
        #endregion CLinck

        #region Ticket
        /// <summary>
        /// After the assign-ticket dialog closes, reloads the customer list if it is the embedded
        /// form and selects the CustomerId the dialog reports.
        /// </summary>
        private void _MenulabelAssignTicket_Click(object sender, EventArgs e)
        {
            SystemMatrixBOObject.SystemMatrixWriter("342");
            using (AssignTicket frmAssignCustomerTicket = new AssignTicket())
            {
                frmAssignCustomerTicket.ShowDialog();
                if (m_CurrentForm != null)
                {
                    ViewCustomers objViewCustomer =
                        m_CurrentForm as ViewCustomers;
                    if (objViewCustomer != null)
                    {
                        objViewCustomer.PopulateControls();
                        objViewCustomer.SelectRow(frmAssignCustomerTicket.CustomerId);
                    }
                }
            }
        }

        /// <summary>
        /// Embeds the ticket form in the main area through OpenForm instead of showing it as a
        /// dialog.
        /// </summary>
        private void tsBtnGenerateTicket_Click(object sender, EventArgs e)
        {
            //80.	ResourceString(2384) = ProgrameStatus(338)
            SystemMatrixBOObject.SystemMatrixWriter("338");
            AddTicket objAddTicket = new AddTicket();
            OpenForm(objAddTicket);
        }

        /// <summary>
        /// Unlike _MenulabelAssignTicket_Click, this only shows the dialog and does not refresh any
        /// embedded customer list.
        /// </summary>
        private void tsBtnAssignTicket_Click(object sender, EventArgs e)
        {
            //Client need to log when Assign Ticket is clicked, hence program status changed from 345 to 346
            SystemMatrixBOObject.SystemMatrixWriter("346");
            using (AssignTicket frmAssignCustomerTicket = new AssignTicket())
            {
                frmAssignCustomerTicket.ShowDialog();
            }
        }

        /// <summary>
        /// Opens the Tickets menu screen without passing a form, so DesignMenuOnClick shows that
        /// menu's own content.
        /// </summary>
        private void tsBtnSearchTicket_Click(object sender, EventArgs e)
        {
            SystemMatrixBOObject.SystemMatrixWriter("347");
            DesignMenuOnClick(labelTickets);
        }
        
        private void tsBtnTicketSummaryReport_Click(object sender, EventArgs e)
        {
            SystemMatrixBOObject.SystemMatrixWriter("348");
            DesignMenuOnClick(labelReports, new TicketSummaryReport());
        }

        private void tsBtnTicketDetailReport_Click(object sender, EventArgs e)
        {
            SystemMatrixBOObject.SystemMatrixWriter("349");
            DesignMenuOnClick(labelReports, new TicketHistoryReport());
        }


        #endregion
        #endregion Shortcuts


        #region Delegates

        /// <summary>
        /// Its signature matches URLTrackingBO_CLINCKServerDriveSpace, so that handler can post
        /// itself back to the UI thread with BeginInvoke.
        /// </summary>
        public delegate void DataBindDelegate(string xiMessage, int xiInterval);
       
        #endregion Delegates

    }
}

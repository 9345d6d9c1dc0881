/*
 * Runs the main window's lifecycle. The constructor loads the cafe settings and starts background
 * workers for URL-tracking archiving, the top-sites upload, ticket expiry and, when the settings
 * file enables it, the revenue upload. It also builds the event log form, registers the
 * drive-space and scheduled-backup events, and opens Home. Load starts the one-second clock,
 * applies the cafe details and permissions, and may prompt for a backup; Activated refreshes
 * these. Lock, unlock and switch-employee each show a modal login, then re-apply permissions and
 * reopen the current page, sharing isLockServer and disableRightClickonTerminal. Closing goes
 * through an exit dialog that ends the process, and WndProc stops maximizing and caption drags.
 */
using System;
using System.Data;
using System.Globalization;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using System.Drawing;
using CCMUI.UILibrary;
using CCMBusiness;
using CCMBusiness.LiveUpdate;
using CCMBusiness.DatabaseBackup;
using CCMEntities;
using System.Diagnostics;
using GaldaRio;
using System.IO;

namespace CCMUI
{
    public partial class MainPage : CCMForm
    {
        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="MainPage"/> class.
        /// </summary>
        public MainPage()
        {
            // InitializeComponent has to run first, because every later step here reads or sets
            // designer-created controls such as the labels, the split container and the menu
            // buttons.
            InitializeComponent();

            // Placeholder buttons give currentToolStripButton and currentLeftLabel a non-null
            // value, so handlers that compare with them or read them before any real menu click do
            // not meet null.
            currentToolStripButton = new ToolStripButton();
            currentLeftLabel = new ToolStripButton();
            SystemMatrixBOObject = new CCMBusiness.SystemMatrixBO.SystemMatrixBO();

            // The wait cursor covers the synchronous setup below and is reset only on the last
            // line; nothing in the constructor catches exceptions, so a throw leaves before that
            // reset.
            this.Cursor = Cursors.WaitCursor;
            this.WindowState = FormWindowState.Normal;
            // The cafe information is fetched first, ahead of the worker threads, the event
            // registrations and the Home page that follow.
            CCMBusiness.ApplicationSettingBO.GetCafeInformation();
            // The workers start before the Home page is drawn, so their first runs overlap the
            // rest of the constructor and the Load handler.
            InitializeThread();
            PopulateEventLogGrid();
            GetLeftSidePanels();
            RegisterEvents();
            // Opens the Home page and clears the first-install flag once it has been seen.
            InilializeLoadForm();
            // The quick-help table kept here is written back by MainPage_FormClosing before any
            // other closing step.
            QuickHelpStatus = QuickHelpStatusBO.getHashTableQuickHelpStatus();
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Assigns the default values.
        /// </summary>
        private void AssignDefaultValues()
        {
            // The form takes the working-area size, and the third argument is what the working
            // area loses to docked bars; with a 1080-pixel monitor and a 1040-pixel working area,
            // heightDiff becomes 40.
            GetCurrentScreenSize(Screen.PrimaryScreen.WorkingArea.Width,
                Screen.PrimaryScreen.WorkingArea.Height,
                SystemInformation.PrimaryMonitorSize.Height - Screen.PrimaryScreen.WorkingArea.Height);
            CafeName.Text = ApplicationSettingBO.CafeName;
            // The version is appended to the label's designer text rather than replacing it, so
            // each call of this method adds it again.
            string version = CCMLiveUpdate.VersionNumber("Display Version");
            VersionNumberLabel.Text = string.Format("{0} {1}", VersionNumberLabel.Text, version);
            txtSearchBox.ForeColor = Color.Gray;
            // The employee name comes from the static ServerLogin.name, which the login dialog
            // sets; Activated and GetServerLogin refresh the label from the same field.
            EmployeeNameCurrentLabel.Text = ServerLogin.name;
        }

        /// <summary>
        /// Gets the current screen size.
        /// </summary>
        /// <param name="width">The width.</param>
        /// <param name="height">The height.</param>
        /// <param name="heightDifference">The height difference.</param>
        private void GetCurrentScreenSize(int width, int height, int heightDifference)
        {
            // Width and height are set in one call: setting the width alone raises Resize, whose handler
            // sizes the form again inside it, and Mono then moves the window back to its old height.
            this.Size = new Size(width, height);
            // heightDiff is kept so that MainPage_Resize and GetMonitorSize can subtract the same
            // bar height from the full monitor height.
            heightDiff = heightDifference;
        }
        /// <summary>
        /// Raises the shared run flag, starts initialization, records the running time and then
        /// launches the background workers; the revenue worker depends on the settings file.
        /// </summary>
        private void InitializeThread()
        {
            // The shared RunThread flag is raised before the initialization thread below is
            // started.
            Server.RunThread = true;
            Initialization.InitializeThread(CCMConstant.CustomerPhotoPath);

            Server server = new Server();
            // This database update runs synchronously on the UI thread, before any of the workers
            // below start.
            server.UpdateRunningTimeInDB();

            #region Run URLTracking Folders Zip Activity Thread
            // This function for cronjob for URLTracking Folders Zip Activity
            Thread URLTrackingFoldersZipActivityThread =
                new Thread(SetUrlTrackingFoldersZipActivity);
            // The runtime does not wait for background threads at exit, so none of these workers
            // keeps the process alive after the window closes.
            URLTrackingFoldersZipActivityThread.IsBackground = true;
            URLTrackingFoldersZipActivityThread.Start();
            #endregion      
            //Code for Sending Top20 sites to Live Server.

            Thread SendTop20URLThread;
            // Same background pattern: the top-sites upload runs on its own thread, and nothing
            // here waits for it or reads its result.
            SendTop20URLThread = new Thread(URLTrackingBO.SendTop20Sites_LiveServer);
            SendTop20URLThread.IsBackground = true;
            SendTop20URLThread.Start();

            Thread selfSupportThread;
            // The ticket-expiry update also runs unattended on a background thread.
            selfSupportThread = new Thread(TicketBO.UpdateExpiryStatus);
            selfSupportThread.IsBackground = true;
            selfSupportThread.Start();

            // Whether revenue is uploaded is decided from the settings file, not from anything
            // loaded in the constructor.
            SendRevenueToServer();

        }

        /// <summary>
        /// Sends the cafe revenue to the live server when revenue collection is enabled.
        /// </summary>
        private static void SendRevenueToServer()
        {
            // The flag starts false, so a missing settings file means no revenue upload and no
            // change to any setting.
            bool isRevenueSendingEnabled = false;
            if (File.Exists(CCMBusiness.IniFile.IniFileBO.InIFilePath))
            {
                CCMBusiness.IniFile.IniFileBO objIniFileBO = new CCMBusiness.IniFile.IniFileBO();
                // The value is trimmed and upper-cased before the test, so " y " counts as "Y" and
                // enables sending.
                string status = GaldaRio.DataType.StringUtils.objectToString(objIniFileBO.IniReadValue("DataCollection", "CafeRevenueStatus")).ToUpper().Trim();
                isRevenueSendingEnabled = status == "Y" ? true : false;


                // Only a non-empty value other than Y clears the stored revenue date; for example
                // "N" clears it, while an empty or missing value leaves the file untouched.
                if (!isRevenueSendingEnabled && !string.IsNullOrEmpty(status))
                {
                    objIniFileBO.IniWriteValue("CafeRevenue", "CafeRevenueDate", null);

                }

            }

            // The upload thread is started only when the value was Y; in every other case nothing
            // is sent.
            if (isRevenueSendingEnabled)
            {
                Thread SendRevenueToServer;
                SendRevenueToServer = new Thread(DataCollectionBO.SendCollectionRevenue_LiveServer);
                SendRevenueToServer.IsBackground = true;
                SendRevenueToServer.Start();
            }


        }
        /// <summary>
        /// Used to register events
        /// </summary>
        private void RegisterEvents()
        {
            //Event Registration for URLTracking Server Space Monitoring.
            if (!URLTrackingBO.IsHandleRegistered_CLINCKServerDriveSpace())
            {
                // The registration check keeps the handler from being attached twice to the static
                // event if this runs more than once.
                URLTrackingBO.CLINCKServerDriveSpace += new URLTrackingBO.ServerDriveSpaceHandler(URLTrackingBO_CLINCKServerDriveSpace);
            }
            // The ScheduleBackup instance exists only for the registration call; the using block
            // disposes it as soon as that call returns.
            using (ScheduleBackup backup = new ScheduleBackup())
            {
                backup.RegisterScheduledEvent();
            }
        }

        /// <summary>
        /// Inilializes the load form.
        /// </summary>
        private void InilializeLoadForm()
        {
            // Home is selected through the one-argument overload, which refuses the bandwidth and
            // URL-blocking buttons on restricted systems and passes every other button through.
            DesignMenuOnClick(labelHome);

            DataTable dt = new DataTable();
            // The out parameter replaces the empty table created above, so dt holds whatever the
            // query returned.
            CProcessingStatus cProcessingStatus = ApplicationSettingBO.GetNewInstallationInfo(out dt);
            if (cProcessingStatus.ProcessingStatus == CProcessingStatus.Status.Success)
            {
                if (dt.Rows.Count > 0)
                {
                    // true.ToString() gives "True" and the comparison ignores case, so "true" or
                    // "TRUE" also match; resetting the flag to false means this runs only on the
                    // first start after installation.
                    if (string.Compare(dt.Rows[0]["KeyValue"].ToString(), true.ToString(), true) == 0)
                    {
                        ApplicationSettingBO.updateNewIntallationInfoToFalse();
                    }
                }
            }
        }
        /// <summary>
        /// Drops the cached form instances, so any code that tests them for null has to create them
        /// again; unlock and switch-employee call this after a new login.
        /// </summary>
        public void createFormObjects()
        {

            oViewCustomers = null;
            oViewRatePlan = null;
            oProductsServices = null;
            oPrinterHowToSetup = null;

            oApplicationSettings = null;
            oHowToStart = null;
        }
        #endregion

        #region Events

        /// <summary>
        /// Handles the Load event of the MainPage control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void MainPage_Load(object sender, EventArgs e)
        {
            // One try covers the whole Load sequence, so an exception skips every remaining step,
            // and the catch only resets the cursor and logs the message.
            try
            {
                this.WindowState = FormWindowState.Normal;
                SetBackgroundColor();
                this.Cursor = Cursors.WaitCursor;
                NoticBoardProcess();
                // A 1000 ms interval makes TimeTimer_Tick refresh the clock labels once a second.
                TimeTimer.Interval = 1000;
                TimeTimer.Start();
                // The first SetClock call fills the labels at once instead of leaving them empty
                // until the first tick.
                SetClock();
                ShowReportLabels();
                DeleteOrginalDatabseBackUpFile();

                // The screen size, cafe name, version and employee name are applied only after the
                // clock and report labels are set up.
                AssignDefaultValues();
                SetCafeDetails();
                // To show AutoBackup Prompt functionality.
                PromptForBackup();

                // The cursor is reset before the employee list is loaded, so that load runs with
                // the normal cursor.
                this.Cursor = Cursors.Default;

                populateEmpoyeeData();

                // The comparison ignores case, so every culture except en-IN may get the cafe-code
                // prompt.
                if (string.Compare(ZalrodexConstants.culture.Name, "en-IN", true) != 0)
                {
                    if (ApplicationSettingBO.ShowCafeConfig)
                    {
                        TerminalBO.FillConfigList();
                        // From here, a cafe-code change from a terminal calls
                        // ShowCafeCodeConfiguration, which detaches itself while its dialog is
                        // open.
                        TerminalBO.ChangeCafeCode += new TerminalBO.ChangeCafeCodeHandler(ShowCafeCodeConfiguration);
                    }
                }

            }
            catch (Exception exception)
            {
                this.Cursor = Cursors.Default;
                // Only the exception message is logged, together with the class and method names
                // found through reflection; the stack trace is not kept.
                Log.ErrorLog(MethodBase.GetCurrentMethod().ReflectedType.Name, MethodBase.GetCurrentMethod().Name, exception.Message);
            }
        }

        /// <summary>
        /// Shows the cafe-code dialog for a terminal whose name and code are both absent from the
        /// config list, and makes sure this happens on the UI thread.
        /// </summary>
        private void ShowCafeCodeConfiguration(string terminalName, string cafeCode)
        {
            try
            {
                if (this.InvokeRequired == true)
                {
                    // BeginInvoke queues the same call on the UI thread and returns at once; the
                    // queued call finds InvokeRequired false and takes the else branch.
                    this.BeginInvoke(new TerminalBO.ChangeCafeCodeHandler(ShowCafeCodeConfiguration), terminalName, cafeCode);
                }
                else
                {
                    // The dialog appears only when neither the terminal name nor the cafe code is
                    // already in the config list.
                    if (!TerminalBO.ConfigListContains(terminalName) && !TerminalBO.ConfigListContains(cafeCode))
                    {
                        // The handler detaches before the modal dialog, so events raised while it
                        // is open do not stack more dialogs; a new delegate removes it because
                        // delegates compare equal by target and method.
                        TerminalBO.ChangeCafeCode -= new TerminalBO.ChangeCafeCodeHandler(ShowCafeCodeConfiguration);
                        CafeCodeConfiguration conformation = new CafeCodeConfiguration() { TerminalName = terminalName, CafeCode = cafeCode };
                        using (conformation)
                        {
                            conformation.ShowDialog(this);
                        }
                        // The handler is attached again only if ShowCafeConfig is still true after
                        // the dialog; otherwise no further prompts appear.
                        if (ApplicationSettingBO.ShowCafeConfig)
                        {
                            TerminalBO.ChangeCafeCode += new TerminalBO.ChangeCafeCodeHandler(ShowCafeCodeConfiguration);
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                Log.ErrorLog(MethodBase.GetCurrentMethod().ReflectedType.Name, MethodBase.GetCurrentMethod().Name, exception.Message);
            }
        }

        /// <summary>
        /// Handles the Resize event of the MainPage control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void MainPage_Resize(object sender, EventArgs e)
        {
            try
            {
                // Below the minimum monitor size, a message is shown and the process ends at once
                // with exit code -1.
                if (SystemInformation.PrimaryMonitorSize.Width < MinHeight ||
                    SystemInformation.PrimaryMonitorSize.Height < MinWidth)
                {
                    GaldaRio.ZalrodexConstants.ShowMessageBox(ApplicationSettings.GetResourceString("ResolutionErrorMessage"),
                                    ApplicationSettings.GetResourceString("CyberCafeManager"),
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Information);
                    System.Environment.Exit(-1);
                }
                // Nothing happens unless the monitor size differs from the one recorded at the
                // last resize.
                if (currentWidth != SystemInformation.PrimaryMonitorSize.Width || currentHeight != SystemInformation.PrimaryMonitorSize.Height)
                {
                    // The current page is redrawn for the new size only when a menu button with
                    // text has been selected.
                    if (currentToolStripButton.Text != string.Empty)
                    {
                        DesignMenuOnClick(currentToolStripButton, null);
                    }

                    // For a 1366 by 768 monitor with heightDiff 40, the form is sized to 1366 by
                    // 728.
                    GetCurrentScreenSize(SystemInformation.PrimaryMonitorSize.Width,
                        SystemInformation.PrimaryMonitorSize.Height - heightDiff,
                        heightDiff);

                    // The form's own width and the full monitor height are stored, so a later
                    // Resize on the same monitor skips this block.
                    currentWidth = this.Width;
                    currentHeight = SystemInformation.PrimaryMonitorSize.Height;
                }
            }
            catch (Exception exception)
            {
                Log.ErrorLog(MethodBase.GetCurrentMethod().ReflectedType.Name, MethodBase.GetCurrentMethod().Name, exception.Message);
            }
        }

        /// <summary>
        /// Handles the FormClosing event of the MainPage control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Windows.Forms.FormClosingEventArgs"/> instance containing the event data.</param>
        private void MainPage_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Quick-help status is saved before any early return or cancel, so it is written even
            // when the window stays open.
            QuickHelpStatusBO.SaveQuickHelpStatus(QuickHelpStatus);
            // With RestoreApplication set, the handler returns leaving Cancel untouched, so the
            // form closes without the exit dialog and the wait cursor is never set.
            if (RestoreApplication)
                return;
            this.Cursor = Cursors.WaitCursor;
            // While the server is locked the close is refused; ShowReportLabels clears this flag
            // again after unlocking.
            if (disableRightClickonTerminal)
                e.Cancel = true;
            else
            {
                // CloseApplication sets isClose, so a closing pass that runs after it does not
                // show the exit dialog a second time.
                if (!isClose)
                {
                    CloseOnAutoBackup(e);

                }
            }
            this.Cursor = Cursors.Default;

        }
        /// <summary>
        /// Closes the on auto backup.
        /// </summary>
        /// <param name="e">The <see cref="System.Windows.Forms.FormClosingEventArgs"/> instance containing the event data.</param>
        private static void CloseOnAutoBackup(FormClosingEventArgs e)
        {
            // The exit dialog decides the close. With auto backup set, Cancel keeps the form open and
            // any other answer ends the process (Yes after the dialog's backup, No without one), as
            // nothing else would end it once the form closed. Without auto backup, No or Cancel keep
            // the form open and any other answer (Yes, or the dialog shut by its close box) exits too.
            AutoBackupOnCCMExit autoBackupOnCCMExitObject = new AutoBackupOnCCMExit();
            // The dialog's answers are read inside the using block, before the dialog is disposed.
            using (autoBackupOnCCMExitObject)
            {
                autoBackupOnCCMExitObject.ShowDialog();
                //closing of the applicaion.
                if (DataBaseBackupBO.IsAutoBackupSet)
                {
                    if (autoBackupOnCCMExitObject.IsCancelButtonPressed)
                    {
                        e.Cancel = true;
                    }
                    else
                    {
                        CloseApplication();
                    }
                }
                else
                {
                    if (autoBackupOnCCMExitObject.ShutDownServerYes)
                        CloseApplication();
                    else if (autoBackupOnCCMExitObject.ShutDownServerNo || autoBackupOnCCMExitObject.IsCancelButtonPressed)
                        e.Cancel = true;
                    else
                        CloseApplication();
                }
            }
        }

        /// <summary>
        /// Closes the application.
        /// </summary>
        private static void CloseApplication()
        {
            // The server process is closed and isClose set before the last closing step, and then
            // the process ends.
            ClosingServerProcess();
            isClose = true;
            closeClinckSpeedManager(2);
            // Environment.Exit ends the process with code -1 at once, so the FormClosing handler
            // never returns normally after this call.
            Environment.Exit(-1);
        }
        /// <summary>
        /// Handles the Activated event of the MainPage control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void MainPage_Activated(object sender, EventArgs e)
        {
            try
            {
                // The name is read again on every activation, since a login dialog may have
                // changed the employee.
                EmployeeNameCurrentLabel.Text = ServerLogin.name;
                // While locked, the report labels stay disabled; only an unlock re-enables them.
                if (!isLockServer)
                {
                    ShowReportLabels();
                }
                SetCafeDetails();
                // The monitor and working area are measured again on activation, so a moved or
                // resized taskbar is picked up.
                GetMonitorSize();
            }
            catch (Exception exception)
            {
                Log.ErrorLog(MethodBase.GetCurrentMethod().ReflectedType.Name, MethodBase.GetCurrentMethod().Name, exception.Message);
            }
        }

        /// <summary>
        /// Handles the Deactivate event of the MainPage control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void MainPage_Deactivate(object sender, EventArgs e)
        {
            // Deactivation also re-applies the monitor size, keeping the form matched to the
            // working area while another window has focus.
            GetMonitorSize();
        }

        /// <summary>
        /// Gets the monitor size.
        /// </summary>
        private void GetMonitorSize()
        {
            // heightDiff is measured again here; for a 900-pixel monitor and an 860-pixel working
            // area it is 40, and the form height becomes 860, the working-area height, with the
            // full monitor width.
            heightDiff = SystemInformation.PrimaryMonitorSize.Height - Screen.PrimaryScreen.WorkingArea.Height;
            GetCurrentScreenSize(SystemInformation.PrimaryMonitorSize.Width,
                SystemInformation.PrimaryMonitorSize.Height - heightDiff,
                heightDiff);
        }

        /// <summary>
        /// Menu button click.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void MenuLabel_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            ToolStripButton ctrlHeaderMenu = (ToolStripButton)sender;
            // The && short-circuits, so Confirmation is asked only when a different page is
            // chosen; clicking the current page does nothing.
            if (currentToolStripButton != ctrlHeaderMenu && Confirmation())
            {
                this.DesignMenuOnClick(ctrlHeaderMenu);
            }
            // On the How-to-start page while locked, the lock label is drawn black and
            // How-to-start takes the header color, so the highlight stays on the page shown.
            if (isLockServer && (currentToolStripButton == labelHowToStart))
            {
                labelLockServer.ForeColor = Color.Black;
                labelHowToStart.ForeColor = ColorManager.HeaderBackColor();
            }
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Handles the Click event of the LeftMenu control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void LeftMenu_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            ToolStripButton ctrlHeaderMenu = (ToolStripButton)sender;
            // Only buttons whose name starts with MenuControlStartString open a form, and ShowForm
            // receives the full button name.
            if (ctrlHeaderMenu.Name.StartsWith(MenuControlStartString))
            {
                ShowForm(ctrlHeaderMenu.Name);
            }
            // The clicked button is recorded as current even when no form was opened for it.
            currentLeftLabel = ctrlHeaderMenu;
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Handles the Click event of the toolStripMenuItem_LockServer control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void toolStripMenuItem_LockServer_Click(object sender, EventArgs e)
        {
            // Nothing changes unless Confirmation returns true.
            if (Confirmation())
            {
                // isLockServer is set before the branch; on the unlock path UnLockServer clears it
                // only after a login that was not closed.
                isLockServer = true;
                EmployeeNameCurrentLabel.Text = ServerLogin.name;
                if (currentToolStripButton == labelHowToStart)
                {
                    labelHowToStart.ForeColor = Color.Black;
                }
                labelLockServer.ForeColor = ColorManager.HeaderBackColor();
                // Enabled Home or Customers labels mean the server is unlocked, so this menu item
                // locks; otherwise the same item unlocks.
                if (labelHome.Enabled || labelCustomers.Enabled)
                {
                    // This flag also makes MainPage_FormClosing cancel any close while the lock
                    // lasts.
                    disableRightClickonTerminal = true;
                    labelLockServer.Text = ApplicationSettings.GetResourceString("labelUnLockServer");
                    EnableDisableHomePageControls(false);
                    // A locked server does not stay on the Reports page; it switches to Home.
                    if (currentToolStripButton != null && currentToolStripButton.Name == labelReports.Name)
                    {
                        DesignMenuOnClick(labelHome, null);
                    }

                    // The as cast yields null for anything that is not a CCMForm, and then the
                    // lock and flag steps inside are skipped.
                    CCMForm currentForm = m_CurrentForm as CCMForm;
                    if (currentForm != null)
                    {
                        currentForm.ApplyLock(true);
                        ViewCustomers.isDisableRightClickCustomer = false;
                        SearchTicket.isDisableRightClickTicket = false;
                        // The system matrix entry is written only when a current form exists to be
                        // locked.
                        SystemMatrixBOObject.SystemMatrixWriter("12");
                    }

                }
                else
                {
                    UnLockServer();
                }

                SetCafeDetails();
            }
        }

        /// <summary>
        /// Shows reportLabels after the server is unlocked
        /// </summary>
        public void UnLockServer()
        {
            // The matrix entry is written before the login dialog, so it is recorded even if that
            // dialog is closed.
            SystemMatrixBOObject.SystemMatrixWriter("13");
            GetServerLogin();
            // If the login dialog was closed, the server stays locked and none of the re-enabling
            // below runs.
            if (!ServerLogin.isCloseClickAfterReLogin)
            {
                // ShowReportLabels enables the controls again by permission and clears
                // disableRightClickonTerminal, so closing is allowed again.
                ShowReportLabels();
                isLockServer = false;
                CCMForm currentForm = m_CurrentForm as CCMForm;
                if (currentForm != null)
                {
                    currentForm.ApplyLock(false);

                    // The cached forms are dropped before the current page is reopened, so that
                    // page is built again.
                    createFormObjects(); //instead of loading the corresponding Form Objects.

                    if (currentToolStripButton != null)
                    {
                        // A URL-blocking page the new employee has no permission for is replaced
                        // by Home; any other current page is reopened by its button name.
                        if (currentToolStripButton.Name == labelUrlBlocking.Name && !ServerLogin.Permission.ContainsValue(CCMUI.UILibrary.CommonClass.UrlBlockingFormId))
                        {
                            DesignMenuOnClick(labelHome, null);
                        }
                        else
                        {
                            if (currentToolStripButton == labelHowToStart)
                            {
                                labelHowToStart.ForeColor = ColorManager.HeaderBackColor();
                            }
                            // On How-to-start, the header color is put back on that label before
                            // the page is reopened.
                            ShowStartupFormOnMenuClicked(currentToolStripButton.Name, null);
                        }
                    }

                }
                SetCafeDetails();
                // The menu item's text goes back to the lock wording, so the next click locks
                // again.
                labelLockServer.Text = ApplicationSettings.GetResourceString("labelLockServer");
                ViewCustomers.isDisableRightClickCustomer = true;
                SearchTicket.isDisableRightClickTicket = true;
                labelLockServer.ForeColor = Color.Black;
            }
        }

        private ServerLogin GetServerLogin()
        {
            // The form's name is stored in homepage before the login dialog opens.
            homepage = this.Name;
            ServerLogin serverLogin = new ServerLogin();

            serverLogin.ShowInTaskbar = false;
            // ShowDialog blocks until the login closes, and the lines below read the static name
            // it may have changed.
            serverLogin.ShowDialog();

            // The label shows whatever ServerLogin.name holds once the dialog has closed.
            EmployeeNameCurrentLabel.Text = ServerLogin.name;

            comboBoxEmpoyee.Text = ApplicationSettings.GetResourceString("SwitchEmpoyeeComboText");
            // The instance is returned so that the caller can read its CancelEvent after it
            // closes.
            return serverLogin;
        }
        private void tsButtonSwitchEmployee_Click(object sender, EventArgs e)
        {
            // The matrix entry is written before the login dialog opens, whatever its outcome.
            SystemMatrixBOObject.SystemMatrixWriter("14");
            ServerLogin serverLogin = GetServerLogin();
            // This flag is cleared at once, so the reopening below runs only once for each time
            // the flag is set.
            if (ServerLogin.isCloseClickAfterSwitchUser)
            {
                ServerLogin.isCloseClickAfterSwitchUser = false;
                createFormObjects();

                // The Reports page, or the URL-blocking page when the new employee lacks its
                // permission, becomes Home; any other current page is reopened by its button name.
                if (currentToolStripButton != null && currentToolStripButton.Name == labelReports.Name || (currentToolStripButton.Name == labelUrlBlocking.Name && !ServerLogin.Permission.ContainsValue(CCMUI.UILibrary.CommonClass.UrlBlockingFormId)))
                {
                    DesignMenuOnClick(labelHome, null);
                }
                else if (currentToolStripButton != null)
                {
                    ShowStartupFormOnMenuClicked(currentToolStripButton.Name, null);
                }
            }
            // The branch above clears this flag, so after it this test passes unless a call it
            // made set the flag again.
            if (!ServerLogin.isCloseClickAfterSwitchUser)
            {
                ShowReportLabels();
            }
            // The backup prompt is skipped when the login was cancelled.
            if (!serverLogin.CancelEvent)
            {
                //To show AutoBackup Prompt functionality on Switch user  as well.
                PromptForBackup();
            }
        }

        #region Url Tracking in ccm

        /// <summary>
        /// CliCKs the tracking URL.
        /// </summary>
        /// <param name="xiLink">The xi link.</param>
        private static void CliCKTrackingURL(string xiLink)
        {
            try
            {
                // The tracking address from CommonClass is opened with Process.Start; any failure,
                // whatever its kind, shows the URL error message.
                Process.Start(CommonClass.GetClickTrackingURL(xiLink));
            }
            catch
            {
                GaldaRio.ZalrodexConstants.ShowMessageBox(ApplicationSettings.GetResourceString("AboutWindowUrlError"),
                   ApplicationSettings.GetResourceString("CyberCafeManager"),
                   MessageBoxButtons.OK,
                   MessageBoxIcon.Information);
            }
        }
        /// <summary>
        /// Handles the Click event of the detailedHelpLinkLabel control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void detailedHelpLinkLabel_Click(object sender, EventArgs e)
        {
            // Each of the four link handlers writes one of two matrix codes, chosen by whether
            // How-to-start is the current page, and then opens a tracking link whose query string
            // is passed unchanged.
            if (currentToolStripButton == labelHowToStart)
            {
                SystemMatrixBOObject.SystemMatrixWriter("181");
            }
            else
            {
                SystemMatrixBOObject.SystemMatrixWriter("328");
            }
            CliCKTrackingURL("Owner=551&TerminalID=0&");

        }

        /// <summary>
        /// Handles the Click event of the starterKitLinkLabel control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void starterKitLinkLabel_Click(object sender, EventArgs e)
        {
            if (currentToolStripButton == labelHowToStart)
            {
                SystemMatrixBOObject.SystemMatrixWriter("182");
            }
            else
            {
                SystemMatrixBOObject.SystemMatrixWriter("325");
            }
            // The starter-kit link uses its own query string; only the matrix codes and the query
            // differ from the other link handlers.
            CliCKTrackingURL("Owner=548&TerminalID=0&");
        }

        /// <summary>
        /// Handles the Click event of the productPresentationLinkLabel control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void productPresentationLinkLabel_Click(object sender, EventArgs e)
        {
            if (currentToolStripButton == labelHowToStart)
            {
                SystemMatrixBOObject.SystemMatrixWriter("184");
            }
            else
            {
                SystemMatrixBOObject.SystemMatrixWriter("329");
            }
            // Same pattern for the product presentation link.
            CliCKTrackingURL("Owner=552&TerminalID=0&");
        }

        /// <summary>
        /// Handles the Click event of the productManualLinkLabel control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void productManualLinkLabel_Click(object sender, EventArgs e)
        {
            if (currentToolStripButton == labelHowToStart)
            {
                SystemMatrixBOObject.SystemMatrixWriter("185");
            }
            else
            {
                SystemMatrixBOObject.SystemMatrixWriter("326");
            }

            // Same pattern for the product manual link.
            CliCKTrackingURL("Owner=549&TerminalID=0&");
        }
        #endregion
        /// <summary>
        /// Time Timer.Tick call will load the time and date.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void TimeTimer_Tick(object sender, EventArgs e)
        {
            // Runs once a second on the UI thread, at the interval set in MainPage_Load.
            SetClock();
        }

        /// <summary>
        /// Handles the WndProc event of the MainPage control.
        /// </summary>
        /// <param name="m">The m.</param>
        protected override void WndProc(ref Message m)
        {
            try
            {
                // These are the standard Win32 message and parameter values for the system-command
                // and non-client mouse messages.
                const int WM_SYSCOMMAND = 0x112;
                const int SC_MAXIMIZE = 0xF030;
                const int HTCAPTION = 2;// hit test on the caption bar
                const int WM_NCLBUTTONDOWN = 0xA1;//Left mouse button pressed in the non-client area
                if (m.Msg == WM_SYSCOMMAND)
                {
                    // A maximize command is swallowed, so the window never maximizes from the
                    // title bar button or the system menu.
                    if (m.WParam.ToInt32() == SC_MAXIMIZE)
                    {
                        return;
                    }
                }
                if (m.Msg == WM_NCLBUTTONDOWN)
                {
                    // A left press on the caption is swallowed, so the window cannot be dragged by
                    // its title bar; presses on other non-client areas still reach the base class.
                    if (m.WParam.ToInt32() == HTCAPTION)
                    {
                        return;
                    }
                }
                // Every other message reaches the base handler, and an exception there is logged
                // instead of being raised.
                base.WndProc(ref m);
            }
            catch (Exception exception)
            {
                Log.ErrorLog(MethodBase.GetCurrentMethod().ReflectedType.Name, MethodBase.GetCurrentMethod().Name, exception.Message);
            }
        }

        /// <summary>
        /// Blink, while pressing by the mouse the Home Button will blink.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void BlinkTimer_Tick(object sender, EventArgs e)
        {
            // Each tick swaps the color; a label starting in any color other than Transparent
            // becomes Transparent first and Orange on the next tick.
            labelHome.BackColor = (labelHome.BackColor == Color.Transparent) ? Color.Orange : Color.Transparent;
        }

        /// <summary>
        /// Handles the KeyDown event of the MainPage control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Windows.Forms.KeyEventArgs"/> instance containing the event data.</param>
        private void MainPage_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.F1)
                {
                    SystemMatrixBOObject.SystemMatrixWriter("178");
                    // The help file is looked for under the Help folder of the startup directory.
                    string xiHelpPath = Application.StartupPath + "\\Help\\CLINCK Help.chm";
                    // Only a missing help file starts the download; when the file is present
                    // nothing else happens here.
                    if (!File.Exists(xiHelpPath))
                    {
                        Thread downloadCHMThread = new Thread(ShowDownLoadForm);
                        downloadCHMThread.IsBackground = true;
                        downloadCHMThread.Start();
                    }
                }
            }
            catch (Exception exception)
            {
                Log.ErrorLog(MethodBase.GetCurrentMethod().ReflectedType.Name, MethodBase.GetCurrentMethod().Name, exception.Message);
            }
        }

        /// <summary>
        /// Shows the download form.
        /// </summary>
        private void ShowDownLoadForm()
        {
            // Convert.ToString gives an empty string for a missing entry, which counts as not
            // opened; the comparison ignores case.
            if (Convert.ToString(Cache.GetFromCache("IsDownloadPageOpened")).ToLower() != "TRUE".ToLower())
            {
                string helpLiveUrlString = CCMBusiness.RealTimeSyncBO.RealTimeSyncBO.CHMFileUrl(CommonClass.GetClickTrackingURL("Owner=558&TerminalID=0&response=url&"));
                // An empty address from the server means no download form is shown.
                if (!string.IsNullOrEmpty(helpLiveUrlString))
                {
                    DownloadCCMHelpFile downloadCCMHelpFile = new DownloadCCMHelpFile() { HelpLiveUrlString = helpLiveUrlString, StartPosition = FormStartPosition.CenterScreen, TopMost = true };
                    using (downloadCCMHelpFile)
                    {
                        downloadCCMHelpFile.ShowDialog();
                    }
                }
            }
        }
        #endregion

        #region Methods

        /// <summary>
        /// Sets the clock.
        /// </summary>
        protected void SetClock()
        {
            // The time string is formatted once and used by both branches below.
            String timeStr = GaldaRio.DataType.StringUtils.DateToString(DateTime.Now, true);

            // This test uses ZalrodexConstants.Language, while the Arabic test below uses
            // culture.Name.
            if (ZalrodexConstants.Language.ToLower() == "en-IN".ToLower())
            {
                string shortDate;
                // The day name comes from the DayOfWeek enum name trimmed to three letters, so
                // Wednesday shows as Wed; every enum name has at least six letters.
                DayOfWeek shortDay = DateTime.Now.DayOfWeek;
                shortDate = Convert.ToString(shortDay);
                DateTimeLabel.Text = String.Format("{0}, {1}", (shortDate).Remove(3), timeStr);
                // This branch formats the long time with the invariant culture, while the else
                // branch uses the current culture.
                DaysLabel.Text = DateTime.Now.ToString(ZalrodexConstants.LongTimeFormat, DateTimeFormatInfo.InvariantInfo);
            }
            else
            {
                if (GaldaRio.ZalrodexConstants.culture.Name.ToLower() == "ar".ToLower())
                {
                    // For Arabic the short day name goes on its own line above the time, instead
                    // of being separated by a comma.
                    DateTimeLabel.Text = String.Format("{0}{1}", DateTime.Now.ToString("ddd"), System.Environment.NewLine) + timeStr;
                }
                else
                {
                    DateTimeLabel.Text = String.Format("{0}, {1}", DateTime.Now.ToString("ddd"), timeStr);
                }
                // Long time in the current culture, which can differ from the invariant output
                // used in the en-IN branch.
                DaysLabel.Text = DateTime.Now.ToString(ZalrodexConstants.LongTimeFormat);
            }

        }

        /// <summary>
        /// Saves the login tracking.
        /// </summary>
        /// <param name="xiUserId">Login User's Userid.</param>
        public void SaveLoginTracking(int xiUserId)
        {
            // Writes one tracking row for the login and remembers its id for the later logout
            // update.
            UserLoginTrackingEntity objUserLoginTracking = new UserLoginTrackingEntity();
            objUserLoginTracking.UId = xiUserId;
            objUserLoginTracking.LoginTime = System.DateTime.Now;
            // Login and logout are both set to the current time on insert; a later update is
            // expected to change the logout time.
            objUserLoginTracking.LogOutTime = System.DateTime.Now;
            UserLoginTrackingBO.insert(objUserLoginTracking);
            // The id is read back from the entity after the insert, so insert has to fill
            // UserLoginTrackId before this line.
            logoutTrackingId = objUserLoginTracking.UserLoginTrackId;
            prevUserID = xiUserId;
            ServerLogin.serverLoginPrevUserID = xiUserId;//This is for serverLogin LostFocus event while user is still not logged in
            // The same id is also put in the shared cache under UserLoginTrackingIdKey, so code
            // outside this form can find it.
            Cache.AddToCache(UserLoginTrackingIdKey, objUserLoginTracking.UserLoginTrackId);
        }

        /// <summary>
        /// Shows the report labels.
        /// </summary>
        public void ShowReportLabels()
        {
            // Every home control is enabled first, and the permission setters below then disable
            // the ones the employee may not use.
            EnableDisableHomePageControls(true);
            SetPermissionToMenuClick();
            SetPermissionToBtnClick();
            SetPermissionToToolStrip();

            labelUrlBlocking.Enabled = CommonClass.SetUserPermission(CommonClass.UrlBlockingFormId);
            labelBandwidth.Enabled = CommonClass.SetUserPermission((int)Permission.Preferences);
            // Reports is enabled if the employee has any one of these twenty permission ids; the
            // loop stops at the first match.
            int[] permissionPeromMenu = new int[] { 
                                                    1031, 1032, 1033, 1034, 1035,
                                                    1037, 1038, 1039, 1040, 1041,
                                                    1042, 1043, 1046, 1047, 1048,
                                                    1050, 1051, 1056, 1062, 1063
            };
            // Reports starts disabled, so an employee without any of the ids cannot open it.
            labelReports.Enabled = false;
            for (int i = 0; i < permissionPeromMenu.Length; i++)
            {
                if (CommonClass.SetUserPermission(permissionPeromMenu[i]))
                {
                    labelReports.Enabled = true;
                    break;
                }
            }

            // Clearing this flag ends the lock-time refusal in MainPage_FormClosing.
            disableRightClickonTerminal = false;
        }

        /// <summary>
        /// Sets the permission to tool strip.
        /// </summary>
        private void SetPermissionToToolStrip()
        {
            // The settings button uses the same Preferences permission as the bandwidth label.
            tsbtnApplicationSettings.Enabled = CommonClass.SetUserPermission((int)Permission.Preferences);
            tsBtnBackup.Enabled = CommonClass.SetUserPermission(CommonClass.CreateBackupFormId);
            tsBtnRestore.Enabled = CommonClass.SetUserPermission(CommonClass.RestoreFormId);
            tsBtnScheduleBackup.Enabled = CommonClass.SetUserPermission(CommonClass.AutoBackupFormId);
            tsBtnPowerSave.Enabled = CommonClass.SetUserPermission(CommonClass.PowerScheduleFormId);
            tsBtnClinckSpeedManager.Enabled = CommonClass.SetUserPermission(CommonClass.BoosterFormId);
            tsBtnAssignTicket.Enabled = CommonClass.SetUserPermission(CommonClass.AssignTicketFormId);
            tsBtnGenerateTicket.Enabled = CommonClass.SetUserPermission(CommonClass.GenerateTicketFormId);
            tsBtnTicketSummaryReport.Enabled = CommonClass.SetUserPermission(CommonClass.PrintTicketSummaryId);
            tsBtnTicketDetailReport.Enabled = CommonClass.SetUserPermission(CommonClass.PrintTicketDetailID);
        }

        /// <summary>
        /// Sets the permission to BTN click.
        /// </summary>
        private void SetPermissionToBtnClick()
        {

            // Both the view-settings and the print-settings printer buttons depend on the same
            // launcher form permission.
            btnCollectionReport.Enabled = CommonClass.SetUserPermission(CommonClass.PrintCollectionReportSettingsID);
            btnMonthlyCollectionReport.Enabled = CommonClass.SetUserPermission(CommonClass.PrintCollectionReportBetweenDatesID);
            btnSummaryCollectionReport.Enabled = CommonClass.SetUserPermission(CommonClass.PrintCollectionReportBetweenDatesSummaryID);
            buttonPrinterUsageReport.Enabled = CommonClass.SetUserPermission(CommonClass.PrintPrintUsageReportSettingsID);
            buttonPrinterSummaryReport.Enabled = CommonClass.SetUserPermission(CommonClass.PrintPrintUsageReportBetweenDates);
            btnDailyRegisterReport.Enabled = CommonClass.SetUserPermission(CommonClass.PrintDailyRegisterReportSettingsID);
            buttonPrintManSettings.Enabled = CommonClass.SetUserPermission(CommonClass.PrinterSetupLauncherFormId);
            btnViewPrinterSettings.Enabled = CommonClass.SetUserPermission(CommonClass.PrinterSetupLauncherFormId);
            btnPrinterUsage.Enabled = CommonClass.SetUserPermission(CommonClass.PrintPrintUsageReportSettingsID);
        }

        /// <summary>
        /// Sets the permission to menu click.
        /// </summary>
        private void SetPermissionToMenuClick()
        {
            // Each menu label is enabled by its own permission id; several labels share an id,
            // such as the two sale entries.
            _MenulabelViewPurchaseReport.Enabled = CommonClass.SetUserPermission(CommonClass.PrintPurchaseReportSettingsID);
            _MenulabelViewInventoryReport.Enabled = CommonClass.SetUserPermission(CommonClass.PrintInventoryReportSettingsID);
            _MenulabelViewCollectionReport.Enabled = CommonClass.SetUserPermission(CommonClass.PrintCollectionReportSettingsID);
            _MenulabelViewMemberHistoryReport.Enabled = CommonClass.SetUserPermission(CommonClass.PrintMemberHistoryReportSettingsID);
            _MenulabelViewCustomerListReport.Enabled = CommonClass.SetUserPermission(CommonClass.PrintCustomerListReportSettingsID);
            _MenulabelViewMemberListReport.Enabled = CommonClass.SetUserPermission(CommonClass.PrintMemberListReportSettingsID);
            _MenulabelRestartAllTerminals.Enabled = CommonClass.SetUserPermission(CommonClass.RebootPCFormId);
            _MenulabelShutDownAllTerminals.Enabled = CommonClass.SetUserPermission(CommonClass.ShutDownPCFormId);
            _MenulabelSale.Enabled = CommonClass.SetUserPermission(CommonClass.SaleFormId);
            _MenulabelAddCustomer.Enabled = CommonClass.SetUserPermission(CommonClass.EditCustomerFormId);
            _MenulabelViewCustomerHistoryReport.Enabled = CommonClass.SetUserPermission(CommonClass.PrintCustomerHistoryReportSettingsID);
            _MenulabelDailyRegisterReport.Enabled = CommonClass.SetUserPermission(CommonClass.PrintDailyRegisterReportSettingsID);
            _MenulabelFindCustomer.Enabled = CommonClass.SetUserPermission(CommonClass.ShowAllCustomerFormId);
            _MenulabelReConnectAllTerminals.Enabled = true;
            _MenulabelAddNewCustomer.Enabled = CommonClass.SetUserPermission(CommonClass.EditCustomerFormId);
            // This true value is overwritten by the permission check further down, and the later
            // assignment decides.
            _MenulabelShowAllCustomers.Enabled = true;
            _MenulabelProductServiceConsumptionReport.Enabled = CommonClass.SetUserPermission(CommonClass.PrintProductServiceConsumptionReportSettingsID);
            _MenulabelMembershipPlan.Enabled = CommonClass.SetUserPermission(CommonClass.ManagePackagesFormId);
            _MenulabelRelatedDailyRegisterReport.Enabled = CommonClass.SetUserPermission(CommonClass.PrintDailyRegisterReportSettingsID);
            _MenulabelRelatedMemberListReport.Enabled = CommonClass.SetUserPermission(CommonClass.PrintMemberListReportSettingsID);
            _MenulabelRelatedMemberHistoryReport.Enabled = CommonClass.SetUserPermission(CommonClass.PrintMemberHistoryReportSettingsID);
            _MenulabelGuestRate.Enabled = CommonClass.SetUserPermission(CommonClass.ManageRatePlanFormId);
            _MenulabelShowAllCustomers.Enabled = CommonClass.SetUserPermission(CommonClass.ShowAllCustomerFormId);
            _MenulabelAddSale.Enabled = CommonClass.SetUserPermission(CommonClass.SaleFormId);
            _MenulabelManageRatePlan.Enabled = CommonClass.SetUserPermission(CommonClass.ManageRatePlanFormId);
            _MenulabelManagePackages.Enabled = CommonClass.SetUserPermission(CommonClass.ManagePackagesFormId);
            _MenulabelAddNewProduct.Enabled = CommonClass.SetUserPermission(CommonClass.ProductsServicesFormId);
            _MenulabelAddNewService.Enabled = CommonClass.SetUserPermission(CommonClass.ProductsServicesFormId);
            _MenulabelAssignTicket.Enabled = CommonClass.SetUserPermission(CommonClass.AssignTicketFormId);

            // On the restricted system, restart-all and shutdown-all are turned off after their
            // permission checks, whatever those returned.
            if (GaldaRio.ZalrodexConstants.CheckNComputingSystem())
            {
                _MenulabelRestartAllTerminals.Enabled = false;
                _MenulabelShutDownAllTerminals.Enabled = false;
            }
        }


        /// <summary>
        /// Populates the event log grid.
        /// </summary>
        private void PopulateEventLogGrid()
        {
            // The second bottom panel is collapsed, so the event log has no visible area here.
            splitContainerBottom.Panel2Collapsed = true;
            EventLog _eventLog = new EventLog();
            // The new form is kept in the static objForm, which is how other code reaches this
            // instance.
            EventLog.objForm = _eventLog;
            _eventLog.Dock = System.Windows.Forms.DockStyle.Fill;
            // TopLevel false lets the form be placed inside another control; this method does not
            // add it to any container.
            _eventLog.TopLevel = false;
            _eventLog.AutoScroll = true;
        }

        /// <summary>
        /// Designs the menu on click.
        /// </summary>
        /// <param name="xiToolStripButton">The xi menu label.</param>
        private void DesignMenuOnClick(ToolStripButton xiToolStripButton)
        {
            //Bandwidth and Url blocking button should be disabled if the system is a terminal
            bool isNComputing = GaldaRio.ZalrodexConstants.CheckNComputingSystem();
            // Other systems pass every button on; the restricted system passes all buttons except
            // bandwidth and URL blocking.
            if ((!isNComputing) || (isNComputing
                && xiToolStripButton.Name != BANDWIDTHLABELSTRING && xiToolStripButton.Name != URLBLOCKINGLABELSTRING))
            {
                DesignMenuOnClick(xiToolStripButton, null);
            }
            else
            {
                // Those two buttons get a warning instead, and the current page stays unchanged.
                GaldaRio.ZalrodexConstants.ShowMessageBox(ApplicationSettings.GetResourceString("MS_TerminalServerMsg"),
                    ApplicationSettings.GetResourceString("CyberCafeManager"),
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Warning);
            }
        }
        #endregion
    }
}

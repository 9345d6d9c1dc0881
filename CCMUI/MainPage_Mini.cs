/*
 * Runs the main window: a top bar of tabs, sub-menu buttons on side panels, and Panel1 of
 * splitContainerMain, where OpenForm docks one page at a time. Top-bar clicks go through
 * DesignMenuOnClick, which shows the side panel matching the button's name and loads the tab's
 * page. Side buttons named "_Menulabel..." go to ShowForm for dialogs, token actions and reports.
 * The constructor sets the server run flags and synchronises, and Load sizes the window, starts
 * the clock and launches background report and URL-tracking threads. tempLabel holds the current
 * tab, notice-board state comes from the ini file, and a confirmed close ends the process after
 * ClosingServerProcess.
 */
#region Namespace
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.IO;
using System.Globalization;
using System.Windows.Forms;
using System.Threading;
using System.Diagnostics;
using CCMBusiness;
using CCMEntities;
using Zalrodex.Business.C2R;
using GaldaRio;
using GaldaRio.DataType;
using CCMUI.UILibrary;
using ServerApplicationSessionBO = CCMBusiness.ServerApplicationSessionBO;
using EWSBO = CCMBusiness.EWSBO;
using System.ComponentModel;
#endregion
namespace CCMUI
{
    #region Class Definition
    /// <summary>
    /// This is the Main Page of the application.
    /// </summary>
    public class MainPage_Mini : CCMForm
    {
        #region private constants

        /// <summary>
        /// Method names passed to the error log, so each logged failure names the routine it came
        /// from. They are written as the method names with parentheses.
        /// </summary>
        private const string FUNCTIONNAME_SETURLTRACKINGFOLDERSZIPACTIVITY = "SetUrlTrackingFoldersZipActivity()";
        private const string FUNCTIONNAME_CLEARATTRIBUTES = "ClearAttributes()";
        /// <summary>
        /// Module name given to most error-log calls in this class, together with a method name
        /// string.
        /// </summary>
        private const string MODULENAME = "MainPage_Mini.cs";

        /// <summary>
        /// Folder name combined with the start-up directory when the UrlTrackingFilePath setting is
        /// empty. Only the zip routine falls back to it.
        /// </summary>
        private const string URLTRACKINGFOLDER = "UrlTracking";
        private const string FUNCTIONNAME_SETURLTRACKINGFILEDATACLEANUPACTIVITY = "SetUrlTrackingFileDataCleanUpActivity()";
        #endregion
        #region private member variables
        

        /// <summary>
        /// Compared against the monitor width in MainPage_Resize.
        /// </summary>
        private int FixHeight = 1024;
        /// <summary>
        /// Compared against the monitor height in MainPage_Resize.
        /// </summary>
        private int FixWidth = 768;
        /// <summary>
        /// Static, so the flag is shared by every instance. While it is true, MainPage_FormClosing
        /// skips both confirmation dialogs and cancels the close, so the close button has no
        /// effect.
        /// </summary>
        private static bool isClose = false;
        /// <summary>
        /// The top-bar button whose page is current. A blank button means none is current.
        /// </summary>
        ToolStripButton tempLabel = new ToolStripButton();
        /// <summary>
        /// Last side-menu button clicked, recorded by LeftMenu_Click on every click.
        /// DesignColorMenuOnClick resets its font to regular Tahoma 8.25 when it leaves a tab.
        /// </summary>
        ToolStripButton tempLeftLabel = new ToolStripButton();
        public static int prevUserID = 0;
        public static string homepage;
        /// <summary>
        /// Remembered report button name for the Reports tab. When it is non-empty,
        /// ShowStartupFormOnMenuClicked passes it to ShowForm instead of opening the daily register
        /// report. It must therefore be a full "_Menulabel..." name, because ShowForm cuts off the
        /// first ten characters.
        /// </summary>
        string tempReportLabel;
        /// <summary>
        /// Monitor size the window was last laid out for by MainPage_Resize. It is compared with
        /// the current primary monitor size to decide whether the layout is rebuilt.
        /// </summary>
        int currentHeight = 0;
        int currentWidth = 0;
        /// <summary>
        /// Pixels of the primary monitor that lie outside the working area, such as a docked
        /// taskbar. It is recomputed on load, activation and deactivation, and subtracted from the
        /// monitor height to get the window height.
        /// </summary>
        int heightDiff = 0;
        /// <summary>
        /// Usage recorder. Most menu actions first pass it a fixed numeric string through
        /// SystemMatrixWriter and then do their work. Each action has its own string.
        /// </summary>
        private CCMBusiness.SystemMatrixBO.SystemMatrixBO SystemMatrixBOObject = new CCMBusiness.SystemMatrixBO.SystemMatrixBO();
        public static int logoutTrackingId = Int32.MinValue;
        /// <summary>
        /// Page now hosted in Panel1 of splitContainerMain, set by OpenForm. MainPage_Activated
        /// checks it before reloading a tab after a menu logout, and OpenForm compares its name to
        /// skip a repeated "HowToStart" page.
        /// </summary>
        Form m_CurrentForm;
        /// <summary>
        /// Shared setup-guide page for the Print tab, created together with the form. The tab marks
        /// it Cached each time it is shown, so OpenForm detaches it rather than disposing it when
        /// another page takes its place.
        /// </summary>
        PrinterHowToSetup oPrinterHowToSetup = new PrinterHowToSetup();
        /// <summary>
        /// Cached side panels. GetLeftSidePanels fills it on first use, and ShowLeftSidePanels then
        /// searches it by name.
        /// </summary>
        Panel[] LeftSidePanels = null;
        /// <summary>
        /// for Triple clicks enter in application.
        /// </summary>
        public bool RestoreApplication;
        /// <summary>
        /// Set in MainPage_Deactivate and cleared in MainPage_Activated, so it reads true while
        /// another window has focus.
        /// </summary>
        public bool isDeactivate;
        /// <summary>
        /// Public flag that this class never sets to true. When it is true and the hosted page is a
        /// CCMForm, the next activation clears it and reloads the current tab's page once.
        /// </summary>
        public bool isMenuLogoutClick;
        /// <summary>
        /// Static flag shared by all instances. When it is true, closing is refused with no
        /// dialogs, exactly as with isClose.
        /// </summary>
        public static bool disableRightClickonTerminal = false;
        /// <summary>
        /// Static, so every instance of this form shares the same lock.
        /// </summary>
        private static object syncLock = new object();
        #endregion

        #region Constructor

        /// <summary>
        /// Default Constructor
        /// </summary>
        public MainPage_Mini()
        {
            // Builds the controls first, because every later step in the constructor reads or
            // changes them.
            InitializeComponent();
            // The wait cursor covers the database and synchronisation work below and is reset at
            // the end. There is no try block here, so an exception from any step leaves the
            // constructor and reaches the code that creates the form.
            Cursor = Cursors.WaitCursor;
            WindowState = FormWindowState.Normal;

            // Getting Cafe Details in the object which need for display header.
            ApplicationSettingBO.GetCafeInformation();
            // The employee name label stays hidden in this window.
            EmployeeNameCurrentLabel.Visible = false;
            // Opening the Sessions tab here also sets tempLabel, which MainPage_Resize uses to
            // rebuild the page after a resolution change.
            DesignMenuOnClick(labelSessions);
            // Both RunThread flags are set before the Server object and the synchronisation below,
            // the same order labelRestore_Click uses on restart.
            Server.RunThread = true;
            Initialization.RunThread = true;

           
            // This Server object is used only for the running-time update after the
            // synchronisation steps. labelRestore_Click builds its own instance when it restarts
            // the server.
            Server serverObject = new Server();

            // The synchronisation runs on the UI thread before the window is shown, in the order
            // first, second, third and fifth priority. The first, second and fifth steps receive
            // the customer photo path.
            Initialization.SynchronizeForPriorityFirst(CCMConstant.CustomerPhotoPath);
            Initialization.SynchronizeForPrioritySecond(CCMConstant.CustomerPhotoPath);
            Initialization.SynchronizeForPriorityThird();
            Initialization.SynchronizeForPriorityFifth(CCMConstant.CustomerPhotoPath);

            // The running time is recorded only after every synchronisation step has returned.
            serverObject.UpdateRunningTimeInDB();

            // Mointor Thread
            CheckNoticBroadBlink();
            // Reached only when every step above has run without throwing.
            Cursor = Cursors.Default;

        }

        #endregion

        #region Methods

        /// <summary>
        /// Event to handle Timer tick event
        /// </summary>
        /// <param name="sender">The object which sends the event</param>
        /// <param name="e">Event arguments</param>
        private void TimeTimer_Tick(object sender, EventArgs e)
        {
            // Fires once a second, because MainPage_Load sets the interval to 1000 ms, so the date
            // and time labels lag by at most a second.
            SetClock();
        }

        /// <summary>
        /// Event to handle Load.
        /// </summary>
        /// <param name="sender">The object which sends the event</param>
        /// <param name="e">Event arguments</param>
        private void MainPage_Load(object sender, EventArgs e)
        {
            // One try covers the whole load. A failure in any step logs the message and skips all
            // later steps, so an early failure means, for example, that none of the background
            // threads start.
            try
            {
                // The window is put back in the normal state before it is sized to the working
                // area.
                WindowState = FormWindowState.Normal;
                // Sized to the working area. heightDiff keeps the gap outside it so later resizes
                // leave the same space free.
                // Width and height are set in one call: setting the width alone raises Resize, whose handler
                // sizes the form again inside it, and Mono then moves the window back to its old height.
                Size = Screen.PrimaryScreen.WorkingArea.Size;
                heightDiff = SystemInformation.PrimaryMonitorSize.Height - Screen.PrimaryScreen.WorkingArea.Height;
                // Wait cursor for the rest of the load. Both the success path and the catch set it
                // back to the default.
                Cursor = Cursors.WaitCursor;

                // Start clock.
                TimeTimer.Interval = 1000;
                TimeTimer.Start();
                // Called once now so the clock shows before the first one-second tick.
                SetClock();

                // Set cafe Details
                CafeCodeLabel.Text = ApplicationSettingBO.CafeCode.ToUpper();
                // The header labels are filled here and again just below by
                // ChangeHeaderTextAcordingAutoServerMode. That method has its own try, so a
                // failure there does not stop the load.
                CafeName.Text = ApplicationSettingBO.CafeName;

                // Display current DB version
                string DBVersion = CCMBusiness.LiveUpdate.CCMLiveUpdate.VersionNumber("DB Version");
                // The label shows the value stored under "DB Version", prefixed with "Version: ".
                VersionNumberLabel.Text = "Version: " + DBVersion;

                ChangeHeaderTextAcordingAutoServerMode();
                // Button widths are worked out once the top bar exists. MainPage_Resize repeats
                // this after a resolution change.
                SetToolStripWidth();
                // Runs after the constructor has already opened Sessions. A notice board updated
                // today replaces that page with the notice board page.
                NoticBoardProcess();

                // Thread for for Url Tracking Data Clean up
                Thread urlTrackingFileDataCleanUpThread = new Thread(SetUrlTrackingFileDataCleanUpActivity);
                // Runs as a background thread so an unfinished cleanup or zip does not keep the
                // process alive.
                urlTrackingFileDataCleanUpThread.IsBackground = true;
                // The cleanup thread starts before the zip thread, but the two then run side by
                // side. Only the zip routine takes syncLock.
                urlTrackingFileDataCleanUpThread.Start();

                // Thread if first login of the day to zip incase of pending zipping
                Thread zipUrlTrackingFolderThread = new Thread(SetUrlTrackingFoldersZipActivity);
                zipUrlTrackingFolderThread.IsBackground = true;
                // The zip thread also runs in the background. Its lock on the static syncLock
                // keeps two zip runs from overlapping.
                zipUrlTrackingFolderThread.Start();




                // Thread for sending Live Usage report
                bool isCollectionRevenueReport = false;
                // Holds the CafeRevenueStatus value read from the ini file, after upper-casing and
                // trimming.
                string fileSendResult;
                CCMBusiness.IniFile.IniFileBO objIniFileBO1;

                //Check for CollectionRevenue settings
                if (File.Exists(CCMBusiness.IniFile.IniFileBO.InIFilePath))
                {
                    // The ini object is created only when the ini file exists. With no file the
                    // revenue report stays off and nothing is written.
                    objIniFileBO1 = new CCMBusiness.IniFile.IniFileBO();
                    // Only "Y", in any case and with surrounding spaces ignored, turns the revenue
                    // report on.
                    fileSendResult = GaldaRio.DataType.StringUtils.objectToString(objIniFileBO1.IniReadValue("DataCollection", "CafeRevenueStatus")).ToUpper().Trim();
                    isCollectionRevenueReport = (fileSendResult == "Y") ? true : false;

                    // Any other non-empty value clears CafeRevenueDate. An empty or missing value
                    // leaves it alone.
                    if (!string.IsNullOrEmpty(fileSendResult) && !isCollectionRevenueReport)
                    {
                        // Example: a stored value of "N" turns the report off and clears the
                        // revenue date. A value of " y " counts as "Y" after trimming and
                        // upper-casing.
                        objIniFileBO1.IniWriteValue("CafeRevenue", "CafeRevenueDate", null);
                    }
                }

                // The usage report thread starts on every load. The revenue thread below starts
                // only when the setting is "Y".
                Thread LiveUsageThread = new Thread(URLTrackingBO.SendTop20Sites_LiveServer);
                LiveUsageThread.IsBackground = true;
                // Runs in the background, and the load carries on without waiting for the report
                // to be sent.
                LiveUsageThread.Start();

                // Thread if first login of the day in addition to live report
                // Thread for sending Live Collection Revenue report
                if (isCollectionRevenueReport)
                {
                    Thread LiveRevenueReportThread = new Thread(DataCollectionBO.SendCollectionRevenue_LiveServer);
                    LiveRevenueReportThread.IsBackground = true;
                    // Also a background thread, started after the usage report thread.
                    LiveRevenueReportThread.Start();
                }

                // panel1, which holds the Settings, About and help buttons, is kept at the right
                // edge of the top bar.
                panel1.Left = ToolStripTopHorizontalPanel.Right;
                Cursor = Cursors.Default;
            }
            catch (Exception ex)
            {
                Cursor = Cursors.Default;
                // The failure is logged asynchronously, and the window stays open with whatever
                // steps had finished.
                EWSBO.RealTimeSaveErrorAsync(ex.Message, "MainPage_Load", MODULENAME);

            }
        }

        /// <summary>
        /// Sets up the notice-board button from the NoticeBoardDate stored in the ini file. An
        /// update from today highlights the button and opens the notice board. An update one to
        /// four days old only highlights it. Anything else turns the button into Help.
        /// </summary>
        void NoticBoardProcess()
        {
            try
            {
                CultureInfo MyCultureInfo = new CultureInfo("en-US");
                // The date goes to a short-date string and back so the time of day is dropped, and
                // the difference below counts calendar days.
                string ShortdateStringTodayDate = DateTime.Now.ToShortDateString().ToString(MyCultureInfo);
                // The text is read back with the current culture, which gives today's date at
                // midnight, so the day count below ignores the time of day.
                DateTime todayData = Convert.ToDateTime(ShortdateStringTodayDate);
                // Stays empty when the ini file does not exist, which leads to the Help layout
                // further down.
                string NoticeBoardDateLastUpdated = string.Empty;

                // Reading informaction about NoticeBoard
                if (File.Exists(CCMBusiness.IniFile.IniFileBO.InIFilePath))
                {
                    CCMBusiness.IniFile.IniFileBO objIniFileBO = new CCMBusiness.IniFile.IniFileBO();
                    // Read through ReadNoticeBoardStatus, which logs a read failure and returns an
                    // empty string instead of throwing.
                    NoticeBoardDateLastUpdated = ReadNoticeBoardStatus("NoticeBoard", "NoticeBoardDate").ToString();
                }


                // Only a non-empty stored date leads to the day comparison.
                if (!string.IsNullOrEmpty(NoticeBoardDateLastUpdated))
                {


                    DateTimeFormatInfo Dtfi = new DateTimeFormatInfo();
                    // A new DateTimeFormatInfo does not depend on culture, so the stored date is
                    // parsed the same way whatever the regional settings are. A value that fails
                    // to parse is logged, and the buttons keep what they held.
                    DateTime dt = DateTime.Parse(NoticeBoardDateLastUpdated, Dtfi);
                    string ShortdateStringLastUpdateDate = dt.ToShortDateString().ToString(MyCultureInfo);
                    // The stored date is cut to midnight in the same way as today, so both sides
                    // of the subtraction are whole days.
                    DateTime LastUpdateDate = Convert.ToDateTime(ShortdateStringLastUpdateDate);

                    // Today minus the last update date. A stored date in the future gives a
                    // negative span.
                    TimeSpan DiffrenceDate = todayData.Subtract(LastUpdateDate);

                    // Example: updated yesterday at 23:00 and checked today at 08:00 gives 1 day,
                    // not 0.
                    int DiffrenceDays = DiffrenceDate.Days;

                    DateTime dtD = new DateTime(LastUpdateDate.Year, LastUpdateDate.Month, LastUpdateDate.Day);

                    // Updated today: the button is highlighted and the notice board page opens
                    // straight away.
                    if (DiffrenceDays == 0)
                    {
                        labelNoticeBoard.BackColor = Color.Orange;
                        labelNoticeBoard.Text = "Notice Board";
                        labelNoticeBoard.Image = GaldaRio.ZalrodexConstants.GetResourceBitmap("notice_board");
                        labelHowToStart.Text = "Help";

                        // Create and Run Help Event

                        string ShowHelp = string.Empty;

                        // The text was set to "Notice Board" just above, so this test always takes
                        // the else branch. The notice board page opens and labelNoticeBoard
                        // becomes the current tab.
                        if (labelNoticeBoard.Text == "Help")
                        {
                            ShowHelp = "labelHowToStart";
                            tempLabel = labelHowToStart;

                        }
                        else
                        {
                            ShowHelp = "labelNoticeBoard";
                            tempLabel = labelNoticeBoard;
                        }

                        // The same two steps, in the same order, as the notice board button's own
                        // click handler.
                        ShowLeftSidePanels(ShowHelp);
                        // ShowHelp holds a button name, not a label text.
                        // ShowStartupFormOnMenuClicked strips "label" from it and matches
                        // NOTICEBOARD.
                        ShowStartupFormOnMenuClicked(ShowHelp, null);
                    }
                    else
                    {
                        // One to four days old: the button is highlighted, but nothing is opened.
                        if (DiffrenceDays > 0 && DiffrenceDays < 5)
                        {
                            // A slightly older update still highlights the button for the user,
                            // but the current page is left as it is.
                            labelNoticeBoard.BackColor = Color.Orange;
                            labelNoticeBoard.Text = "Notice Board";
                            labelNoticeBoard.Image = GaldaRio.ZalrodexConstants.GetResourceBitmap("notice_board");
                            labelHowToStart.Text = "Help";

                        }
                        else
                        {
                            // Five or more days old, or a date in the future (negative
                            // difference): the button goes back to Help, and labelHowToStart
                            // offers the notice board instead.
                            labelNoticeBoard.BackColor = Color.Transparent;
                            // From here the top-bar button reads "Help", so its click handler
                            // opens the how-to-start page instead of the notice board.
                            labelNoticeBoard.Text = "Help";
                            labelNoticeBoard.Image = GaldaRio.ZalrodexConstants.GetResourceBitmap("help_C2R");
                            labelHowToStart.Text = "Notice Board";
                        }
                    }

                }
                else
                {
                    // With no stored date or no ini file, the layout is the same Help layout as
                    // for an old update.
                    labelNoticeBoard.BackColor = Color.Transparent;
                    // Same Help layout as for an old update.
                    labelNoticeBoard.Text = "Help";
                    labelNoticeBoard.Image = GaldaRio.ZalrodexConstants.GetResourceBitmap("help_C2R");
                    labelHowToStart.Text = "Notice Board";
                }

            }
            catch (Exception ex)
            {
                // Any failure, such as a stored date that cannot be parsed, is logged. The buttons
                // keep the text and image they already had.
                EWSBO.RealTimeSaveErrorAsync(ex.Message, "NoticBoardProcess()", MODULENAME);
            }

        }
        
        /// <summary>
        /// Event to handle Resize.
        /// </summary>
        /// <param name="sender">The object which sends the event</param>
        /// <param name="e">Event arguments</param>
        private void MainPage_Resize(object sender, EventArgs e)
        {
            // Resize fires both for user actions and for the size changes this form makes to
            // itself.
            try
            {

                // Ends the process when the primary monitor is narrower than 1024 or shorter than
                // 768 pixels. Environment.Exit does not go through FormClosing, so the
                // open-session checks are skipped.
                if (SystemInformation.PrimaryMonitorSize.Width < FixHeight || SystemInformation.PrimaryMonitorSize.Height < FixWidth)
                {
                    // The message text comes from the resource string ResolutionErrorMessage_C2R.
                    string message = ApplicationSettings.GetResourceString("ResolutionErrorMessage_C2R");
                    MessageBox.Show(message, ApplicationSettings.GetResourceString("CafeRegister"),
                                    MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    // The process ends with exit code -1.
                    Environment.Exit(-1);
                }

                // currentWidth and currentHeight start at 0, so the first Resize always lays the
                // window out. Later ones do so only after the monitor resolution changes.
                if (currentWidth != SystemInformation.PrimaryMonitorSize.Width || currentHeight != SystemInformation.PrimaryMonitorSize.Height)
                {
                    // Reloads the current tab's page so it is rebuilt at the new size. tempLabel
                    // is blank only when no tab is current, as after DesignColorMenuOnClick.
                    if (!string.IsNullOrEmpty(tempLabel.Text))
                        DesignMenuOnClick(tempLabel);


                    // The width always matches the full monitor width, as in the activation and
                    // deactivation handlers.
                    Width = SystemInformation.PrimaryMonitorSize.Width;
                    // heightDiff is the part of the screen outside the working area. Example: a
                    // 768-pixel monitor with a 728-pixel working area gives 40, so the window ends
                    // up 728 high.
                    Height = SystemInformation.PrimaryMonitorSize.Height - heightDiff;
                    // Saved after the new size is set, so later Resize events at the same
                    // resolution skip this block.
                    currentWidth = SystemInformation.PrimaryMonitorSize.Width;
                    currentHeight = SystemInformation.PrimaryMonitorSize.Height;

                    // Button widths depend on splitContainerMain's width, so they are worked out
                    // again after the window size changes.
                    SetToolStripWidth();
                }
            }
            catch (Exception ex)
            {
                // Logged with the module name "MainPage".
                EWSBO.RealTimeSaveErrorAsync(ex.Message, "MainPage_Resize", "MainPage");
            }
        }

        /// <summary>
        /// Event to handle Form Closing.
        /// </summary>
        /// <param name="sender">The object which sends the event</param>
        /// <param name="e">Event args</param>
        private void MainPage_FormClosing(object sender, FormClosingEventArgs e)
        {
            // While RestoreApplication is set, the close goes ahead with no checks, because
            // e.Cancel is left as it came.
            if (RestoreApplication)
                return;
            // The cursor is set back only on the paths that cancel. An accepted close ends the
            // process first.
            Cursor = Cursors.WaitCursor;

            // When either static flag is set, the close request is always cancelled below.
            if ((!disableRightClickonTerminal) && (!isClose))
            {
                // Select count of token's whose status is open.
                string filterString = string.Format("{0}={1}", "SessionStatus", (int)MSessionIDBO.SessionStatus.OPEN);
                // Starts as Yes so that, with no open tokens, the flow goes straight to the exit
                // confirmation.
                DialogResult sessionResult = System.Windows.Forms.DialogResult.Yes;
                // The open-sessions dialog appears only when at least one token is OPEN. With
                // none, sessionResult stays Yes and the exit confirmation comes next.
                if (MSessionIDBO.getCount(filterString) > 0)
                {
                    CCMUI.MiniCCMUI.OpenSessionDetails_Mini objOpenSessionDetails = new CCMUI.MiniCCMUI.OpenSessionDetails_Mini();
                    // Any answer other than Yes leaves sessionResult unequal to Yes and falls
                    // through to the cancel below.
                    sessionResult = objOpenSessionDetails.ShowDialog();
                }
                if (sessionResult == DialogResult.Yes)
                {
                    CCMUI.MiniCCMUI.OpenBaseForm_Mini obj = new CCMUI.MiniCCMUI.OpenBaseForm_Mini();
                    // The second confirmation. Only Yes ends the application.
                    DialogResult result = obj.ShowDialog();
                    if (result == DialogResult.Yes)
                    {
                        // Servers and connections are shut down first because Environment.Exit
                        // ends the process at once, without the normal form teardown.
                        ClosingServerProcess();
                        // Ends the process with exit code -1 straight after the server shutdown.
                        Environment.Exit(-1);

                        e.Cancel = false;
                        return;

                    }

                }
            }
            // Every path that does not exit the process ends here, so the window closes only after
            // both confirmations.
            e.Cancel = true;
            // Cursor restored after a refused close.
            Cursor = Cursors.Default;
        }

        /// <summary>
        /// Event to handle Form activated event.
        /// </summary>
        /// <param name="sender">The object which sends the event</param>
        /// <param name="e">Event arguments</param>
        private void MainPage_Activated(object sender, EventArgs e)
        {
            try
            {

                // Without calling this method in activated event of main page 
                // it does not change to live server.
                ChangeHeaderTextAcordingAutoServerMode();

                // The as-cast gives null when no page is hosted or the page is not a CCMForm. In
                // that case no reload is attempted.
                CCMForm ccmForm = m_CurrentForm as CCMForm;
                if (ccmForm != null && isMenuLogoutClick)
                {
                    // Cleared first so the page is reopened only once after a logout from the
                    // menu.
                    isMenuLogoutClick = false;
                    // Passes the current tab's button name, so that tab's page is rebuilt. The
                    // side panels are not switched again.
                    ShowStartupFormOnMenuClicked(tempLabel.Name, null);

                }
                // Cleared once the header refresh and any reload above have run.
                isDeactivate = false;
                // Worked out again on each activation so the window keeps matching the current
                // working area.
                heightDiff = SystemInformation.PrimaryMonitorSize.Height - Screen.PrimaryScreen.WorkingArea.Height;
                // Same sizing as in MainPage_Resize. Doing it on each activation picks up a
                // working area that changed while the window was inactive.
                Width = SystemInformation.PrimaryMonitorSize.Width;
                Height = SystemInformation.PrimaryMonitorSize.Height - heightDiff;

            }
            catch (Exception exc)
            {
                // Logged synchronously through EWSBO.SaveError, unlike most handlers in this
                // class, which use RealTimeSaveErrorAsync.
                EWSBO.SaveError(exc.Message, "MainPage_Activated", MODULENAME);
            }

        }

        /// <summary>
        /// Event to handle Form deactivate events.
        /// </summary>
        /// <param name="sender">The object which sends the event</param>
        /// <param name="e">Event arguments</param>
        private void MainPage_Deactivate(object sender, EventArgs e)
        {
            // Set before the try, so the flag changes even if the resizing below fails.
            isDeactivate = true;
            try
            {
                // The same working-area sizing is applied when focus leaves the window.
                heightDiff = SystemInformation.PrimaryMonitorSize.Height - Screen.PrimaryScreen.WorkingArea.Height;
                Width = SystemInformation.PrimaryMonitorSize.Width;
                Height = SystemInformation.PrimaryMonitorSize.Height - heightDiff;
            }
            catch (Exception exc)
            {
                // Logged synchronously, as in the activation handler.
                EWSBO.SaveError(exc.Message, "MainPage_Deactivate", MODULENAME);
            }
        }

        /// <summary>
        /// Method to prevent the window from being moved.
        /// </summary>
        /// <param name="m">A reference to the message to set.</param>
        protected override void WndProc(ref System.Windows.Forms.Message m)
        {
            // Every window message passes through here, so each check is only a pair of integer
            // comparisons before the base call.
            try
            {
                // These two messages are swallowed instead of being passed to base.WndProc, which
                // keeps the window from being moved. All other messages pass through unchanged.
                if (m.Msg == 0x112)
                {
                    if ((m.WParam).ToInt32() == 0XF010)
                    {
                        return;
                    }
                }
                // A second message and parameter pair that is also dropped without reaching the
                // base window procedure.
                if (m.Msg == 161)
                {
                    if ((m.WParam).ToInt32() == 2)
                    {
                        return;
                    }
                }
                // Only messages that were not dropped above reach the standard handling.
                base.WndProc(ref m);
            }
            catch (Exception ex)
            {
                // An exception in the base handling is logged, and the message is then treated as
                // handled.
                EWSBO.RealTimeSaveErrorAsync(ex.Message, "WndProc()", MODULENAME);
            }

        }

        /// <summary>
        /// HeaderLabel_Click event.
        /// </summary>
        /// <param name="sender">The object which sends the event</param>
        /// <param name="e">Event args</param>
        private void MenuLabel_Click(object sender, EventArgs e)
        {
            Cursor = Cursors.WaitCursor;
            // The designer wires this handler to the Sessions, Reports and Print buttons of the
            // top bar, so the sender is always a ToolStripButton.
            ToolStripButton xiLabel = (ToolStripButton)sender;
            // Clicking the tab that is already current does nothing.
            if (tempLabel != xiLabel)
                DesignMenuOnClick(xiLabel);
            // Cursor restored after the page has loaded.
            Cursor = Cursors.Default;
        }

        /// <summary>
        /// HeaderRatePlan_Click event.
        /// </summary>
        /// <param name="sender">The object which sends the event</param>
        /// <param name="e">Event args</param>
        private void labelRatePlan_Click(object sender, EventArgs e)
        {
            // The rate plan dialog is modal, and the current page stays in place behind it.
            SystemMatrixBOObject.SystemMatrixWriter("216");

            GuestRatePlan guestForm = new GuestRatePlan();
            guestForm.ShowDialog();
        }

        /// <summary>
        /// Event to handle Menu Item Setting click event
        /// </summary>
        /// <param name="sender">The object which sends the event</param>
        /// <param name="e">Event arguments</param>
        private void labelSettings_Click(object sender, EventArgs e)
        {
            SystemMatrixBOObject.SystemMatrixWriter("188");
            // The settings dialog is created with true, centred on this window and shown with this
            // window as its owner.
            ApplicationSettings objSetting = new ApplicationSettings(true);
            objSetting.StartPosition = FormStartPosition.CenterParent;
            objSetting.ShowDialog(this);
        }

        /// <summary>
        /// HeaderRestore_Click event.
        /// </summary>
        /// <param name="sender">The object which sends the event</param>
        /// <param name="e">Event args</param>
        private void labelRestore_Click(object sender, EventArgs e)
        {
            // Records the restore action before the dialog opens.
            SystemMatrixBOObject.SystemMatrixWriter("192");
           
            Restore objRestore = new Restore();
            // The dialog gets a reference back to this window.
            objRestore.mainPageObject_Mini = this;
            objRestore.ShowDialog();
            // The server is restarted only when the restore dialog sets CancelEvent. Server, UDP
            // socket and startup message come first, then the RunThread flags.
            if (objRestore.CancelEvent)
            {
                // A new Server object is used for the restart. The steps run in the reverse order
                // of ClosingServerProcess, so the run flags are set last.
                Server serverObject = new Server();
                serverObject.StartServer();
                serverObject.OpenUDPSocket();
                serverObject.SendStartupMessage();
                Server.RunThread = true;
                Initialization.RunThread = true;

            }
            // The dialog reference is dropped once its result has been read.
            objRestore = null;        
        }

        /// <summary>
        /// HeaderDatabaseBackup_Click event.
        /// </summary>
        /// <param name="sender">The object which sends the event</param>
        /// <param name="e">Event args</param>
        private void labelBackUp_Click(object sender, EventArgs e)
        {
            SystemMatrixBOObject.SystemMatrixWriter("190");
            DataBaseBackUp objBackup = new DataBaseBackUp();
            // Modal backup dialog. Nothing in this window changes after it closes.
            objBackup.ShowDialog();
        }
        #region Menu_Items

        /// <summary>
        ///Menu Item ContactUs Click event.
        /// </summary>
        /// <param name="sender">The object which sends the event</param>
        /// <param name="e">Event args</param>
        private void labelContactUs_Click(object sender, EventArgs e)
        {
            SystemMatrixBOObject.SystemMatrixWriter("24");
            // The form is built before the wait cursor is shown. This window keeps the wait cursor
            // while the modal dialog is open.
            ContactUS_Mini contactUsform = new ContactUS_Mini();
            Cursor = Cursors.WaitCursor;
            contactUsform.ShowDialog();
            Cursor = Cursors.Default;
        }


        /// <summary>
        /// Menu Item About Click event.
        /// </summary>
        /// <param name="sender">The object which sends the event</param>
        /// <param name="e">Event args</param>
        private void labelAbout_Click(object sender, EventArgs e)
        {
            SystemMatrixBOObject.SystemMatrixWriter("218");

            AboutWindow aboutForm = new AboutWindow();
            // Kept out of the taskbar while it is open.
            aboutForm.ShowInTaskbar = false;
            aboutForm.ShowDialog();
        }

        /// <summary>
        /// Menu Item Click event.
        /// </summary>
        /// <param name="sender">The object which sends the event</param>
        /// <param name="e">Event args</param>
        private void LeftMenu_Click(object sender, EventArgs e)
        {
            Cursor = Cursors.WaitCursor;
            // The designer wires this handler to the side-panel buttons whose names start with
            // "_Menulabel".
            ToolStripButton xiLabel = (ToolStripButton)sender;
            // Only items named with the "_Menu" prefix go to ShowForm, which strips ten characters
            // from the name. Every clicked item becomes tempLeftLabel.
            if (xiLabel.Name.StartsWith("_Menu"))
            {
                // The full name is passed, and ShowForm removes the "_Menulabel" prefix itself.
                ShowForm(xiLabel.Name);
            }
            // Recorded even for items without the prefix.
            tempLeftLabel = xiLabel;
            Cursor = Cursors.Default;
        }

        #endregion

        /// <summary>
        /// labelHowToStart1_Click event.
        /// </summary>
        /// <param name="sender">The object which sends the event</param>
        /// <param name="e">Event args</param>
        private void labelHowToStart1_Click(System.Object sender, System.EventArgs e)
        {
            // Goes through the top-bar help button, so the how-to-start page opens and that button
            // becomes tempLabel.
            DesignMenuOnClick(labelHowToStart);
        }

        #region Miscellaneous Methods

        /// <summary>
        /// Method which will start and update clock.
        /// </summary>
        protected void SetClock()
        {
            // StringUtils.DateToString formats the current date, and the short day name is put in
            // front of it below.
            string Date = StringUtils.DateToString(System.DateTime.Now, true);
            DayOfWeek dayOfWeek = System.DateTime.Now.DayOfWeek;
            // DayOfWeek names are English whatever the culture, so Remove(3) gives "Mon", "Tue"
            // and so on.
            DateDayLabel.Text = Convert.ToString(dayOfWeek).Remove(3) + ", " + Date;
            // The time label is filled from its own separate reading of the clock.
            TimeLabel.Text = StringUtils.TimeToString(System.DateTime.Now);
        }

        /// <summary>
        /// This method is use to chage the cafe details (Name, Number).
        /// </summary>
        public void ChangeHeaderTextAcordingAutoServerMode()
        {
            // Called on load and on every activation, so the header follows any change to the
            // stored cafe code and name.
            try
            {
                // The cafe code and name are read again on each call. A failure is logged and the
                // labels keep their old text.
                CafeCodeLabel.Text = ApplicationSettingBO.CafeCode.ToUpper();
                CafeName.Text = ApplicationSettingBO.CafeName;

            }
            catch (Exception ex)
            {
                EWSBO.RealTimeSaveErrorAsync(ex.Message, "ChangeHeaderTextAcordingAutoServerMode()", MODULENAME);
            }


        }

        /// <summary>
        /// This method counts the top tool strip items that have a text and returns the count.
        /// </summary>
        /// <returns></returns>
        private int GetToolStripButtonCount()
        {
            // Counts top-bar items with non-empty text. The result is the divisor in
            // SetToolStripWidth.
            int CountToolStripButtons = 0;
            foreach (ToolStripItem ctrl in toolStripTop.Items)
            {
                // Separators carry no text, so only real buttons are counted.
                if (!string.IsNullOrEmpty(ctrl.Text))
                    CountToolStripButtons++;
            }
            // Example: the top bar holds nine buttons between its separators, so with every button
            // labelled this returns 9.
            return CountToolStripButtons;
        }

        /// <summary>
        /// This Method Sets the width of tool strip buttons on page load.
        /// </summary>
        private void SetToolStripWidth()
        {
            // An empty count divides by zero on the next step.
            int ToolStripButtonCount = GetToolStripButtonCount();
            // Divides the width, less a fixed 270 pixels, evenly among the labelled buttons.
            // Example: a 1270-pixel splitContainerMain with 9 labelled buttons gives (1270 - 270)
            // / 9 = 111 by integer division. A count of zero throws DivideByZeroException, which
            // the callers' catch blocks log.
            int MinimumWidth = ((splitContainerMain.Width - 270) / ToolStripButtonCount);
            // Only labelled items are resized, and separators keep their width.
            foreach (ToolStripItem ctrl in toolStripTop.Items)
            {
                if (!string.IsNullOrEmpty(ctrl.Text))
                {
                    // The per-button adjustments are keyed on the visible text, not on the button.
                    // So labelNoticeBoard gets the same +6 whether it reads "Help" or "Notice
                    // Board".
                    if (ctrl.Text == "About")
                        ctrl.Width = MinimumWidth - 5;
                    else if (ctrl.Text == "Help")
                        ctrl.Width = MinimumWidth + 6;
                    else if (ctrl.Text == "Notice Board")
                        ctrl.Width = MinimumWidth + 6;
                    else if (ctrl.Text == "URL Tracking")
                        ctrl.Width = MinimumWidth + 8;
                    else if (ctrl.Text == "Print Manager")
                        ctrl.Width = MinimumWidth + 15;
                    else if (ctrl.Text == "Contact Us")
                        ctrl.Width = MinimumWidth + 1;
                    else
                        ctrl.Width = MinimumWidth;
                }

            }
            // The strip is sized for one more slot than there are buttons, plus 90 pixels. With 9
            // buttons at 111 this gives 10 * 111 + 90 = 1200.
            toolStripTop.Width = (((ToolStripButtonCount + 1) * MinimumWidth) + 90);
            // panel1 is moved to the new right edge of the top bar because the bar's width has
            // just changed.
            panel1.Left = ToolStripTopHorizontalPanel.Right;
        }

        /// <summary>
        /// Method to populate sessions, Session IDs count when Session IDs form is navigated.
        /// </summary>
        public void PopulateSessionsCount(int UnusedCount, int OpenCount, int PausedCount)
        {
            // Writes the three counts as plain numbers into the Sessions side panel.
            UnusedSessionIDsCount.Text = UnusedCount.ToString();
            OpenSessionIDsCount.Text = OpenCount.ToString();
            PausedSessionIDsCount.Text = PausedCount.ToString();
        }

        /// <summary>
        /// Method to Enable or Disable tokens.
        /// </summary>
        /// <param name="xiPause"></param>
        /// <param name="xiOpen"></param>
        /// <param name="xiClose"></param>
        /// <param name="xiSettimer"></param>
        private void EnableDisableTokenButtons(bool xiPause, bool xiOpen, bool xiClose, bool xiSettimer)
        {
            // Applied in the order pause, open, close, timer, matching the parameter order.
            _MenulabelPauseSession.Enabled = xiPause;
            _MenulabelOpenSession.Enabled = xiOpen;
            _MenulabelCloseSession.Enabled = xiClose;
            _MenulabelSessionTimer.Enabled = xiSettimer;
        }
        /// <summary>
        /// Enable/Disable Pause, open, close and timer buttons aas per session status.
        /// </summary>
        /// <param name="xiTokenStatus">Session Status</param>
        public void EnableDisableTokenButtons(string xiTokenStatus)
        {
            try
            {
                // The flags are in the order pause, open, close, timer. Active and OPEN enable all
                // but Open, PAUSED (which MSessionIDBO.OpenSessionID reopens) enables all but Pause,
                // and RESERVED, UNUSED and BLOCKED disable all four. Any other status leaves the buttons as they are.
                if (xiTokenStatus == StringUtils.objectToString(MSessionIDBO.SessionStatus.Active) ||
                     xiTokenStatus == StringUtils.objectToString(MSessionIDBO.SessionStatus.OPEN))
                {
                    // Example: an OPEN token enables Pause, Close and Timer and disables Open.
                    EnableDisableTokenButtons(true, false, true, true);
                }
                if (xiTokenStatus == StringUtils.objectToString(MSessionIDBO.SessionStatus.PAUSED))
                {
                    // Example: a PAUSED token can be opened, closed or given a timer, but not
                    // paused again.
                    EnableDisableTokenButtons(false, true, true, true);
                }
                if (xiTokenStatus == StringUtils.objectToString(MSessionIDBO.SessionStatus.RESERVED) ||
                     xiTokenStatus == StringUtils.objectToString(MSessionIDBO.SessionStatus.UNUSED) ||
                     xiTokenStatus == StringUtils.objectToString(MSessionIDBO.SessionStatus.BLOCKED))
                {
                    // Tokens with any of these three statuses get no session actions.
                    EnableDisableTokenButtons(false, false, false, false);
                }
            }
            catch (Exception ex)
            {
                // A failure is logged, and the buttons keep whatever state they had reached.
                EWSBO.RealTimeSaveErrorAsync(ex.Message, "EnableDisableTokenButtons", MODULENAME);
            }

        }

        #endregion

        #region Form Navigation Code Start

        /// <summary>
        /// Method to navigate form from the specified Menu action.
        /// </summary>
        /// <param name="LabelID">Menu item Id</param>
        public void ShowForm(string LabelID)
        {
            // Drops the fixed ten-character "_Menulabel" prefix, so "_MenulabelPauseSession"
            // becomes "PauseSession" and matches "PAUSESESSION" below. A name shorter than ten
            // characters throws here, and a remainder that matches no case does nothing.
            string LabelName = LabelID.Substring(10, LabelID.Length - 10);
            // The upper-cased remainder picks the action, and each action records its own usage
            // code first.
            switch (LabelName.ToUpper())
            {
                case "NEWCUSTOMER":
                    SystemMatrixBOObject.SystemMatrixWriter("195");
                    CCMUI.MiniCCMUI.AddEditCustomer_Mini objAddEditCustomer = new CCMUI.MiniCCMUI.AddEditCustomer_Mini();
                    // The customer dialogs are modal and do not replace the hosted page.
                    objAddEditCustomer.ShowDialog();
                    break;
                case "SEARCHCUSTOMER":
                    SystemMatrixBOObject.SystemMatrixWriter("197");
                    CCMUI.MiniCCMUI.SearchCustomers_Mini objSearchCustomers = new CCMUI.MiniCCMUI.SearchCustomers_Mini();
                    objSearchCustomers.ShowDialog();
                    break;
                case "PAUSESESSION":
                    SystemMatrixBOObject.SystemMatrixWriter("200");
                    // The pause, open, close and timer actions all work on the token held by the
                    // instance from SessionScreen_Mini.GetObject. The Sessions tab uses the same
                    // call to get its page.
                    SessionScreen_Mini activeForm = SessionScreen_Mini.GetObject();
                    // The database check decides whether pausing is allowed. When it is not, only
                    // the validation message is shown.
                    if (MSessionIDBO.VerifySessionIdStatus(activeForm.iSessionID, MSessionIDBO.VerifySessionStatusCommand.PAUSE))
                    {
                        string confirmString = string.Empty;
                        // Only an OPEN token shows its last logout time in the confirmation.
                        if (activeForm.SessionStatus == StringUtils.objectToString(MSessionIDBO.SessionStatus.OPEN))
                        {
                            confirmString = "Token Number " + activeForm.iSessionID +
                                                 " has been assigned to '" + activeForm.CustomerName.ToUpper() +
                                                 "' and is " + (activeForm.SessionStatus) + " currently." + Environment.NewLine +
                                                 "Last Logout Time was " + activeForm.LastLogOutTime + ". Would you like to Pause it?";
                        }
                        else
                        {
                            confirmString = "Token Number " + activeForm.iSessionID +
                                                 " has been assigned to '" + activeForm.CustomerName.ToUpper() +
                                                 "' and is " + (activeForm.SessionStatus) + " currently." + Environment.NewLine +
                                                 "Would you like to Pause it?";
                        }
                        DialogResult result = MessageBox.Show(confirmString, ApplicationSettings.GetResourceString("PauseSession_Mini"),
                                                  MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                        if (result == DialogResult.Yes)
                        {
                            // The session screen itself does the pausing after a Yes answer.
                            activeForm.PauseSession();
                        }
                    }
                    else
                    {
                        // Shown when the database check refuses the pause.
                        MessageBox.Show(ApplicationSettings.GetResourceString("PauseSessionValidation"),
                                              ApplicationSettings.GetResourceString("PauseSession_Mini"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                    break;

                case "OPENSESSION":
                    SystemMatrixBOObject.SystemMatrixWriter("201");
                    SessionScreen_Mini openForm = SessionScreen_Mini.GetObject();
                    // Reopening is offered only when the session screen's own status reads PAUSED.
                    // Unlike pause and close, the status is not checked again through
                    // VerifySessionIdStatus.
                    if (openForm.SessionStatus == StringUtils.objectToString(MSessionIDBO.SessionStatus.PAUSED))
                    {
                        DialogResult result = MessageBox.Show("Token Number " + openForm.iSessionID +
                                                   " has been assigned to '" + openForm.CustomerName.ToUpper() +
                                                   "' and is " + (openForm.SessionStatus) + " currently. " +
                                                   Environment.NewLine + "Would you like to Open it? ",
                                                   ApplicationSettings.GetResourceString("OpenSession_Mini"),
                                                   MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                        if (result == DialogResult.Yes)
                        {
                            // The session screen itself does the reopening after a Yes answer.
                            openForm.OpenSession();
                        }
                    }
                    else
                    {
                        MessageBox.Show(ApplicationSettings.GetResourceString("OpenSessionValidation"),
                                              ApplicationSettings.GetResourceString("OpenSession_Mini"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                    break;

                case "CLOSESESSION":
                    SystemMatrixBOObject.SystemMatrixWriter("202");
                    SessionScreen_Mini closeForm = SessionScreen_Mini.GetObject();
                    // The same database check as for pause, but with the CLOSE command.
                    if (MSessionIDBO.VerifySessionIdStatus(closeForm.iSessionID, MSessionIDBO.VerifySessionStatusCommand.CLOSE))
                    {
                        DialogResult result = MessageBox.Show("Token Number " + closeForm.iSessionID +
                                                   " has been assigned to '" + closeForm.CustomerName.ToUpper() +
                                                    "' and is " + (closeForm.SessionStatus) + " currently. " +
                                                    Environment.NewLine + "Would you like to Close it? ",
                                                    ApplicationSettings.GetResourceString("CloseToken_Mini"),
                                                    MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                        if (result == DialogResult.Yes)
                        {
                            CloseSession_Mini closeSession = new CloseSession_Mini();
                            // The token is handed to the close dialog before it is shown.
                            closeSession.SessionID = closeForm.iSessionID;
                            closeSession.ShowDialog();
                        }
                    }
                    else
                    {
                        MessageBox.Show(ApplicationSettings.GetResourceString("CloseSessionValidation"),
                                              ApplicationSettings.GetResourceString("CloseToken_Mini"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                    break;

                case "SESSIONTIMER":
                    SystemMatrixBOObject.SystemMatrixWriter("203");
                    SessionScreen_Mini sessionTimerForm = SessionScreen_Mini.GetObject();
                    // Uses the CLOSE verification, so a timer is offered for the same tokens that
                    // could be closed.
                    if (MSessionIDBO.VerifySessionIdStatus(sessionTimerForm.iSessionID, MSessionIDBO.VerifySessionStatusCommand.CLOSE))
                    {
                        bool bIsLogoutTimerset = false;
                        // All three start at 0 before the two lookups fill them.
                        int sessionTimerTotalTime, timerLogoutTime, remainingTimerForSession;

                        sessionTimerTotalTime = timerLogoutTime = remainingTimerForSession = 0;

                        // Fills whether a logout timer is set for this token and what its time is.
                        MCustomerSessionBO.GetGuestLogOutTime(sessionTimerForm.iSessionID, out bIsLogoutTimerset,
                                                              out timerLogoutTime, out sessionTimerTotalTime);

                        // This replaces the total that GetGuestLogOutTime returned. Only
                        // timerLogoutTime and bIsLogoutTimerset are kept from that call.
                        sessionTimerTotalTime = MTempSessionBO.GetTotalSessionTimeforMini(sessionTimerForm.iSessionID);

                        // The timer less the session total is used only when the timer has not
                        // been used up. Example: a timer of 60 with a total of 45 leaves 15, so
                        // the "already set" message shows. A timer of 60 with a total of 60 leaves
                        // 0, so a new timer is offered.
                        if (timerLogoutTime >= sessionTimerTotalTime)
                        {
                            remainingTimerForSession = timerLogoutTime - sessionTimerTotalTime;
                        }

                        // Both conditions are needed. A timer that is set but used up, or a token
                        // with no timer at all, gets the offer to set one.
                        if (bIsLogoutTimerset && remainingTimerForSession > 0)
                        {
                            // The remaining value is formatted by MApplicationSettingBO.TimeFormat
                            // and ends the message with a full stop.
                            string getCurrentTimeForSession = MApplicationSettingBO.TimeFormat(remainingTimerForSession) + ".";
                            MessageBox.Show("Timer is already set for Token Number " + sessionTimerForm.iSessionID +
                                                   " has been assigned to '" + sessionTimerForm.CustomerName.ToUpper() +
                                                    "' and remaining time is " + getCurrentTimeForSession,
                                                    ApplicationSettings.GetResourceString("SetSession_Mini"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        }
                        else
                        {
                            DialogResult result = MessageBox.Show("Token Number " + sessionTimerForm.iSessionID +
                                                       " has been assigned to '" + sessionTimerForm.CustomerName.ToUpper() +
                                                        "' and is " + (sessionTimerForm.SessionStatus) + " currently." + Environment.NewLine +
                                                        "Would you like to set a session time for it? ",
                                                        ApplicationSettings.GetResourceString("SetSession_Mini"),
                                                        MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                            if (result == DialogResult.Yes)
                            {
                                SessionTimer_Mini session = new SessionTimer_Mini();
                                // The dialog receives the token and the customer name before it
                                // opens.
                                session.SessionID = sessionTimerForm.iSessionID;
                                session.CustomerName = sessionTimerForm.CustomerName;
                                session.ShowDialog();
                            }
                        }
                    }
                    else
                    {
                        MessageBox.Show(ApplicationSettings.GetResourceString("SessionTimerValidation"),
                                             ApplicationSettings.GetResourceString("SetSession_Mini"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                    break;

                case "SHOWALLUNUSEDSESSIONIDS":
                    SystemMatrixBOObject.SystemMatrixWriter("204");
                    UnusedSessionIDs_Mini unusedSessionIdsForm = new UnusedSessionIDs_Mini();
                    // Unused token numbers open in a modal dialog rather than in the content area.
                    unusedSessionIdsForm.ShowDialog();
                    break;
                case "DAILYREGISTERREPORT":
                    SystemMatrixBOObject.SystemMatrixWriter("207");
                    DailyRegisterReport_Mini dailyRegisterReport = new DailyRegisterReport_Mini();
                    // Reports open through OpenForm and replace the page hosted in Panel1. The
                    // side panel and tempLabel are left as they were.
                    OpenForm(dailyRegisterReport);
                    break;
                case "MONTHLYREGISTERREPORT":
                    SystemMatrixBOObject.SystemMatrixWriter("208");
                    CCMUI.MiniCCMUI.MonthlyRegistrationReport_Mini monthlyRegistrationReport = new CCMUI.MiniCCMUI.MonthlyRegistrationReport_Mini();
                    OpenForm(monthlyRegistrationReport);
                    break;
                case "CUSTOMERDETAILSREPORT":
                    SystemMatrixBOObject.SystemMatrixWriter("209");
                    NewViewCustomerDetailsReport_Mini viewCustomerDetailsReport = new NewViewCustomerDetailsReport_Mini();
                    OpenForm(viewCustomerDetailsReport);
                    break;
                case "EXPORTCUSTOMERDETAILSTOEXCEL":
                    SystemMatrixBOObject.SystemMatrixWriter("210");
                    // The export runs on the UI thread and shows its own dialogs.
                    ExportAllCustomersDetailReport();
                    break;
                case "OTHERPRODUCTSREPORT":
                    SystemMatrixBOObject.SystemMatrixWriter("211");
                    CCMUI.MiniCCMUI.OtherProductsReport_Mini otherProductsReport = new CCMUI.MiniCCMUI.OtherProductsReport_Mini();
                    OpenForm(otherProductsReport);
                    break;
                case "DISCOUNTREPORT":
                    SystemMatrixBOObject.SystemMatrixWriter("212");
                    CCMUI.MiniCCMUI.DiscountReport_Mini discountReport = new CCMUI.MiniCCMUI.DiscountReport_Mini();
                    OpenForm(discountReport);
                    break;
                case "ADMINSESSIONREPORT":
                    SystemMatrixBOObject.SystemMatrixWriter("213");
                    CCMUI.MiniCCMUI.AdminSessionReport_Mini adminSessionReport = new CCMUI.MiniCCMUI.AdminSessionReport_Mini();
                    OpenForm(adminSessionReport);
                    break;
                case "CREDITREPORT":
                    SystemMatrixBOObject.SystemMatrixWriter("214");
                    CreditReport credtiReport = new CreditReport();
                    // Also hosted in Panel1, replacing the current page.
                    OpenForm(credtiReport);
                    break;
                case "SEARCHSESSIONID":
                    SystemMatrixBOObject.SystemMatrixWriter("215");
                    CCMUI.MiniCCMUI.SearchSessionID_Mini searchTokenId = new CCMUI.MiniCCMUI.SearchSessionID_Mini();
                    // The token search is hosted in Panel1 like the reports.
                    OpenForm(searchTokenId);
                    break;

                case "DETAILEDHELP":
                    try
                    {
                        SystemMatrixBOObject.SystemMatrixWriter("181");
                        // Opens the click-tracking address built by
                        // CommonClass.GetClickTrackingURL. Only the Owner value differs between
                        // the help links.
                        Process.Start(CommonClass.GetClickTrackingURL("Owner=490&TerminalID=0&"));
                    }
                    catch (Exception ex)
                    {

                        // A failure to open the address shows a message but is not logged in this
                        // case.
                        MessageBox.Show(ApplicationSettings.GetResourceString("AboutWindowUrlError"), ApplicationSettings.GetResourceString("CafeRegister"),
                                        MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                    break;
                case "FAQ":
                    // Here the usage code is recorded outside the try, unlike the other help
                    // links.
                    SystemMatrixBOObject.SystemMatrixWriter("95");
                    try
                    {
                        Process.Start(CommonClass.GetClickTrackingURL("Owner=489&TerminalID=0&"));
                    }
                    catch (Exception ex)
                    {

                        MessageBox.Show(ApplicationSettings.GetResourceString("AboutWindowUrlError"), ApplicationSettings.GetResourceString("FAQ1"),
                                        MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        // This link also logs the exception, under the name
                        // toolStripMenuItem_FAQ_Click.
                        EWSBO.RealTimeSaveErrorAsync(ex, "toolStripMenuItem_FAQ_Click", MODULENAME);
                    }
                    break;
                case "STARTERKIT":
                    try
                    {
                        SystemMatrixBOObject.SystemMatrixWriter("182");
                        // Same pattern as the other help links, with its own Owner value.
                        Process.Start(CommonClass.GetClickTrackingURL("Owner=491&TerminalID=0&"));
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ApplicationSettings.GetResourceString("AboutWindowUrlError"), ApplicationSettings.GetResourceString("CafeRegister"),
                                        MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }

                    break;

                case "PRODUCTPRESENTATION":
                    try
                    {
                        SystemMatrixBOObject.SystemMatrixWriter("184");
                        // Same pattern, with its own Owner value.
                        Process.Start(CommonClass.GetClickTrackingURL("Owner=493&TerminalID=0&"));
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ApplicationSettings.GetResourceString("AboutWindowUrlError"), ApplicationSettings.GetResourceString("CafeRegister"),
                                        MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                    break;

                case "PRODUCTMANUAL":
                    try
                    {
                        SystemMatrixBOObject.SystemMatrixWriter("185");
                        // Same pattern, with its own Owner value.
                        Process.Start(CommonClass.GetClickTrackingURL("Owner=492&TerminalID=0&"));
                    }
                    catch (Exception ex)
                    {

                        MessageBox.Show(ApplicationSettings.GetResourceString("AboutWindowUrlError"), ApplicationSettings.GetResourceString("CafeRegister"),
                                      MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                    break;

                case "PRINTERUSAGE":
                    //CR:Printer Settings
                    try
                    {
                        SystemMatrixBOObject.SystemMatrixWriter("108");
                        // Switches to the Reports tab with this report as its page, so the Reports
                        // side panel shows and labelReports becomes the current tab.
                        DesignMenuOnClick(labelReports, new PrinterUsageReport());
                    }
                    catch (Exception ex)
                    {
                        // Only a failure that names the report viewer assembly gets a message. Any
                        // other exception here is dropped without notice.
                        if (ex.Message.Contains("Microsoft.ReportViewer.WinForms"))
                        {
                            MessageBox.Show("Please install the ReportViewer.exe to see the reports.", ApplicationSettings.GetResourceString("CafeRegister"),
                                           MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                        }
                    }

                    break;

                case "PRINTERSUMMARYREPORT":
                    try
                    {
                        SystemMatrixBOObject.SystemMatrixWriter("110");
                        // Same as the printer usage case, with the summary report instead.
                        DesignMenuOnClick(labelReports, new PrinterSummaryReport());
                    }
                    catch (Exception ex)
                    {
                        if (ex.Message.Contains("Microsoft.ReportViewer.WinForms"))
                        {
                            MessageBox.Show("Please install the ReportViewer.exe to see the reports.", ApplicationSettings.GetResourceString("CafeRegister"),
                                         MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                        }

                    }


                    break;

            }



        }

        


        #endregion Form Navigation Code Ends

        #region Design Navigation Code Start


        /// <summary>
        /// Method to navigate form from the specified Menu item.
        /// </summary>
        /// <param name="xiLabel">Menu item Id</param>
        private void DesignMenuOnClick(ToolStripButton xiLabel)
        {
            // A null form means each tab opens its default page.
            DesignMenuOnClick(xiLabel, null);
        }

        /// <summary>
        /// Method to navigate form from the specified Menu item.
        /// </summary>
        /// <param name="xiLabel">Menu item Id</param>
        /// <param name="xiFormObject">Form Object</param>
        private void DesignMenuOnClick(ToolStripButton xiLabel, CCMForm xiFormObject)
        {
            // The side panel is switched first, and the NOTICEBOARD case depends on that order.
            ShowLeftSidePanels(xiLabel.Name);
            ShowStartupFormOnMenuClicked(xiLabel.Name, xiFormObject);
            // tempLabel is set only after the page has loaded, so during loading it still names
            // the previous tab.
            tempLabel = xiLabel;
        }

        /// <summary>
        /// Method to navigate form from the specified Menu item.
        /// </summary>
        /// <param name="xiLabel">Menu item Id</param>
        private void DesignColorMenuOnClick(ToolStripButton xiLabel)
        {
            // tempLabel is then replaced by a new blank button, so no tab counts as current. The
            // next tab click always navigates, and MainPage_Resize skips its page reload.
            if (tempLabel != xiLabel)
            {
                // The previous side-menu button gets the regular font back.
                tempLeftLabel.Font = new Font("Tahoma", (float)8.25, FontStyle.Regular, GraphicsUnit.Point, (byte)(0));

                // Same panel and page steps as DesignMenuOnClick, without recording the tab.
                ShowLeftSidePanels(xiLabel.Name);
                ShowStartupFormOnMenuClicked(xiLabel.Name, null);
                tempLabel = new ToolStripButton();
            }
        }
        #endregion Design Navigation Code Ends

        #region Export Customer Details

        /// <summary>
        /// Method to export the details of all active customers to an Excel workbook.
        /// </summary>
        public void ExportAllCustomersDetailReport()
        {
            try
            {
                // Formats to "Active = True", so only active customers are fetched.
                string filterString = string.Format("{0} = {1}", "Active", true);
                // Replaced by the out parameter of the query below.
                DataTable customerDetailsTable = new DataTable();
                CProcessingStatus xoProcessingStatus = MCustomerBO.GetFilterDataForExportAllCustomerDetailReport(filterString, out customerDetailsTable);
                // The export goes ahead only when the query reports NO_ERROR and returned at least
                // one row.
                if (xoProcessingStatus.ProcessingStatus == CProcessingStatus.Status.NO_ERROR && customerDetailsTable != null && customerDetailsTable.Rows.Count > 0)
                {
                    // Only the .xls workbook type is offered.
                    saveFileDialog1.Filter = "Excel Workbook(*.xls)|*.xls";
                    // Day, month, year, hour, minute and second are appended with no padding or
                    // separators.
                    saveFileDialog1.FileName = "All Customer Details_" + DateTime.Now.Day + DateTime.Now.Month + DateTime.Now.Year +
                                               DateTime.Now.Hour + DateTime.Now.Minute + DateTime.Now.Second + ".xls";
                    // Cancelling the save dialog ends the export with no message.
                    if (saveFileDialog1.ShowDialog() == DialogResult.OK)
                    {
                        string exportFilePath = saveFileDialog1.FileName;
                        // The rows are written to the chosen path, and a success message names
                        // that path.
                        MCustomerBO.ExportDataTableToExcel(customerDetailsTable, exportFilePath);
                        MessageBox.Show("Exported successfully at the path " + exportFilePath, "Export All Customer Details to Excel",
                                        MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                }
                else if (customerDetailsTable.Rows.Count == 0)
                {
                    // Reached whenever no rows came back, whatever the processing status was.
                    MessageBox.Show("There are no records availabe to export.", "Export All Customer Details to Excel",
                                    MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else
                {
                    // Reached when rows came back but the processing status was not NO_ERROR.
                    MessageBox.Show("There was some problem while exporting the report. Please try again.", "Export All Customer Details to Excel",
                                    MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
            catch (Exception ex)
            {
                // The exception object itself is logged, not just its message.
                EWSBO.RealTimeSaveErrorAsync(ex, "ExportAllCustomersDetailReport()", MODULENAME);
            }
        }

        #endregion

        #region Application exit code release database connection

        /// <summary>
        /// Method that returns a processing status without error.
        /// </summary>
        /// <returns>GaldaRio.CProcessingStatus Object</returns>
        public static CProcessingStatus UpdateServerApplicationSession()
        {
            // Returns a new NO_ERROR status and has no other effect.
            CProcessingStatus xoProcessingStatus = new CProcessingStatus(CProcessingStatus.Status.NO_ERROR);
            // ClosingServerProcess calls this after stopping the server and ignores the result.
            return xoProcessingStatus;
        }

        /// <summary>
        /// Method that returns a processing status without error.
        /// </summary>
        /// <returns>GaldaRio.CProcessingStatus Object</returns>
        public static CProcessingStatus UpdateUserLoginTracking()
        {
            // Always NO_ERROR, and ClosingServerProcess uses it as the condition for the whole
            // shutdown.
            CProcessingStatus xoProcessingStatus = new CProcessingStatus(CProcessingStatus.Status.NO_ERROR);
            return xoProcessingStatus;
        }

        /// <summary>
        /// Close session server logic.
        /// </summary>
        public static void ClosingServerProcess()
        {
            // Static, so it needs no window. MainPage_FormClosing calls it just before
            // Environment.Exit.
            try
            {
                // UpdateUserLoginTracking always returns NO_ERROR, so this block always runs.
                if (UpdateUserLoginTracking().ProcessingStatus == CProcessingStatus.Status.NO_ERROR)
                {
                    // Both RunThread flags are cleared before the server is stopped.
                    // labelRestore_Click sets them back to true when it restarts the server.
                    Server.RunThread = false;
                    Initialization.RunThread = false;

                    // A new Server object is created here to stop the server. No instance is kept
                    // between calls.
                    Server server = new Server();

                    // Stops the server with true passed.
                    server.StopServer(true);
                    UpdateServerApplicationSession();

                    // A failure to release the connection is ignored because the caller in this
                    // form exits the process right after.
                    try
                    {
                        (new GaldaRio.Data.COleDbHelper()).ReleaseConnection();
                    }
                    catch { }
                }
            }
            catch (Exception ex)
            {
                // A failure before the connection release is logged, and the caller still exits.
                EWSBO.RealTimeSaveErrorAsync(ex.Message, "CloseServerProcess()", MODULENAME);
            }

        }

        #endregion

        #region Notice Board Blinking Code        

        /// <summary>
        /// This Method starts the background thread that monitors the notice board status.
        /// </summary>
        private void CheckNoticBroadBlink()
        {
            // Started from the constructor, and the thread lasts as long as the process.
            Thread MointorThreadObject = new Thread(MointorThread);
            MointorThreadObject.IsBackground = true;
            MointorThreadObject.Start();
        }

        /// <summary>
        /// Thread Method that checks the notice board status every 5 minutes.
        /// </summary>
        private void MointorThread()
        {
            while (true)
            {
                // The first check comes five minutes after start-up. The loop never ends, and
                // IsBackground keeps it from holding the process open.
                Thread.Sleep(300000); // waiting for 5 mins.
                // Each pass may change labels, so NoticBoardStatus hands its work over to the UI
                // thread.
                NoticBoardStatus();
            }
        }

        /// <summary>
        /// Called from the monitor thread, runs on the UI thread and reacts only when NoticeBoardStatus reads "Updated".
        /// </summary>
        private void NoticBoardStatus()
        {
            // Declared before the try but used only inside it.
            string val = string.Empty;
            try
            {
                if (InvokeRequired)
                {
                    // BeginInvoke queues the call on the UI thread and returns at once, so the
                    // monitor thread goes back to sleep without waiting.
                    BeginInvoke(new MethodInvoker(NoticBoardStatus));
                    return;
                }
                CCMBusiness.IniFile.IniFileBO objIniFileBO = new CCMBusiness.IniFile.IniFileBO();
                // Reads NoticeBoardStatus from the NoticeBoard section of the ini file.
                val = objIniFileBO.IniReadValue("NoticeBoard", "NoticeBoardStatus");
                // Surrounding spaces are ignored, but the match is case-sensitive, so "updated"
                // does nothing.
                if (!string.IsNullOrEmpty(val) && val.Trim() == "Updated")
                {

                    // The flag is rewritten to "Done" before the button changes, so each update
                    // highlights it once rather than on every five-minute pass.
                    objIniFileBO.IniWriteValue("NoticeBoard", "NoticeBoardStatus", "Done");
                    // The same highlighted layout NoticBoardProcess uses for a recent update. The
                    // current page is not changed.
                    labelNoticeBoard.BackColor = Color.Orange;
                    labelNoticeBoard.Text = "Notice Board";
                    labelNoticeBoard.Image = GaldaRio.ZalrodexConstants.GetResourceBitmap("notice_board");
                    labelHowToStart.Text = "Help";
                }

                
            }
            catch (Exception ex)
            {
                // Logged with the names "CustomerIdCardStatus" and
                // "ServerApplicationSessionBO.cs".
                EWSBO.RealTimeSaveErrorAsync(ex.Message, "CustomerIdCardStatus", "ServerApplicationSessionBO.cs");
            }
        }

        /// <summary>
        /// If reading the ini value throws, the error is logged and the empty string is returned.
        /// </summary>
        private static object ReadNoticeBoardStatus(string xiSection,string xiKey)
        {
            // Returned as an object, and callers convert it with ToString.
            object noticeStatus=string.Empty;
            try
            {
                CCMBusiness.IniFile.IniFileBO objIniFileBO = new CCMBusiness.IniFile.IniFileBO();
                // The section and key come from the caller.
                noticeStatus = objIniFileBO.IniReadValue(xiSection, xiKey);
            }
            catch (Exception ex)
            {
                EWSBO.RealTimeSaveErrorAsync(ex.Message, "ReadNoticeBoardStatus", "ServerApplicationSessionBO.cs");
            }
            // Either the value read or the empty string set at the start.
            return noticeStatus;
        }
        #endregion

        /// <summary>
        /// This Method will open the URL Tracking Report Form.
        /// </summary>
        /// <param name="sender">The object which sends the event</param>
        /// <param name="e">Event arguments</param>
        private void labelUrlTracking_Click(object sender, EventArgs e)
        {
            SystemMatrixBOObject.SystemMatrixWriter("232");
            CCMUI.MiniCCMUI.URLTracking_Mini urlTrackingForm = new CCMUI.MiniCCMUI.URLTracking_Mini();
            // The URL tracking report is a modal dialog. Its top-bar button has no side panel or
            // hosted page.
            urlTrackingForm.ShowDialog();

        }

        #region Url Tracking Folder Zip
        /// <summary>
        ///  This Method to Create url tracking folder zip activity for the day.
        /// </summary>  
        private void SetUrlTrackingFoldersZipActivity()
        {
            // The body runs under the static syncLock, so two runs never zip or delete folders at
            // the same time.
            try
            {
                // Setting the sync lock.
                lock (syncLock)
                {
                    // The cafe code prefixes every archive name made below.
                    string currentCafeCode = CCMBusiness.ApplicationSettingBO.CafeCode.ToString();
                    bool isPerformCompressZipping = false;
                    // The stamp written after a successful zip. It uses the same eight-digit day,
                    // month, four-digit year format as the comparison below.
                    string dateFormat = StringUtils.objectToString(System.DateTime.Now.ToString("ddMMyyyy"));
                    string urlTrackingDate = string.Empty;
                    if (File.Exists(CCMBusiness.IniFile.IniFileBO.InIFilePath))
                    {
                        CCMBusiness.IniFile.IniFileBO objIniFileBO = new CCMBusiness.IniFile.IniFileBO();
                        // An absent key reads as empty, which counts as not yet zipped today.
                        urlTrackingDate = StringUtils.objectToString(objIniFileBO.IniReadValue("URLTrackingSettings", "URLTracking_Daily"));
                    }
                    // The zip runs once per calendar day by comparing ddMMyyyy text. A missing
                    // stamp or a missing ini file counts as not yet done.
                    if (string.IsNullOrEmpty(urlTrackingDate))
                    {
                        isPerformCompressZipping = true;
                    }
                    else if (System.DateTime.Now.ToString("ddMMyyyy") != urlTrackingDate)
                    {
                        isPerformCompressZipping = true;
                    }
                    if (isPerformCompressZipping)
                    {
                        // The archives go in the folder named by UrlTrackingFilePath, the same
                        // folder the cleanup thread scans.
                        string destinationFilePath = CCMBusiness.AdditionalSettingBO.GetAdditionalSettingValue("UrlTrackingFilePath");
                        if (string.IsNullOrEmpty(destinationFilePath))
                        {
                            // With no configured path, the UrlTracking folder under the start-up
                            // directory is used. The cleanup thread has no such fallback.
                            destinationFilePath = System.IO.Path.Combine(Application.StartupPath, URLTRACKINGFOLDER);
                        }
                        // Starts true and is used only when the folder exists.
                        bool isthershouldeligibleDiskspace = true;
                        if (System.IO.Directory.Exists(destinationFilePath))
                        {
                            // File attributes are reset to Normal first so the recursive delete
                            // after zipping is not blocked by read-only files.
                            ClearAttributes(destinationFilePath);
                            string driveName = string.Empty;
                            System.IO.DirectoryInfo dirpath = new System.IO.DirectoryInfo(destinationFilePath);
                            // The drive root is taken from the folder's parent, so the space check
                            // runs on the drive that holds the folder.
                            driveName = dirpath.Parent.Root.ToString();

                            // The space check is made on the root of the drive holding the folder.
                            // If it fails, nothing is zipped and the stamp is not written, so the
                            // next start tries again.
                            isthershouldeligibleDiskspace = URLTrackingBO.CheckDriveSpaceforEventLog(driveName);
                            if (isthershouldeligibleDiskspace)
                            {
                                UILibrary.FastZipUtils zipClass = new UILibrary.FastZipUtils();
                                // Each direct subfolder is zipped into its own archive inside the
                                // tracking folder itself.
                                string[] entries = Directory.GetDirectories(destinationFilePath);
                                foreach (var entry in entries)
                                {
                                    System.IO.DirectoryInfo dir = new System.IO.DirectoryInfo(entry);
                                    // Example: cafe code "ABC" and subfolder "Logs" give
                                    // "ABC_Logs.zip" in the tracking folder.
                                    string directoryName = System.IO.Path.Combine(destinationFilePath, currentCafeCode + @"_" + dir.Name + ".zip");
                                    // When an archive with the plain name already exists, the new
                                    // one gets "_" plus the count of archives matching the
                                    // ????.zip pattern as a suffix.
                                    if (System.IO.File.Exists(directoryName))
                                    {
                                        // Counts the existing archives for this subfolder that
                                        // match the suffix pattern. The count becomes the suffix
                                        // of the new name.
                                        string[] fileContents = System.IO.Directory.GetFiles(destinationFilePath, currentCafeCode + "_" + dir.Name + "????.zip");
                                        directoryName = System.IO.Path.Combine(destinationFilePath, currentCafeCode + "_" + dir.Name + "_" + fileContents.Length + ".zip");
                                    }
                                    // Zips the subfolder into the chosen archive, passing ".csv"
                                    // and the subfolder name to the zip helper.
                                    CProcessingStatus iResult = zipClass.ZipFolder(directoryName, destinationFilePath, true, ".csv", dir.Name);
                                    if (iResult.ProcessingStatus == CProcessingStatus.Status.NO_ERROR)
                                    {
                                        // The folder's existence is checked again just before it
                                        // is deleted.
                                        if (System.IO.Directory.Exists(entry))
                                        {
                                            // A folder is deleted only after its zip reports
                                            // NO_ERROR. The daily stamp is written after each
                                            // success, so a run in which no folder zips is
                                            // repeated at the next start.
                                            System.IO.Directory.Delete(entry, true);
                                            if (File.Exists(CCMBusiness.IniFile.IniFileBO.InIFilePath))
                                            {
                                                CCMBusiness.IniFile.IniFileBO objIniFileBO = new CCMBusiness.IniFile.IniFileBO();
                                                // Written with the date taken when the run started,
                                                // even if the run crosses midnight.
                                                objIniFileBO.IniWriteValue("URLTrackingSettings", "URLTracking_Daily", dateFormat);
                                            }
                                        }
                                    }
                                }
                            }

                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // The exception object is logged, and the stamp keeps whatever value it had
                // reached.
                EWSBO.RealTimeSaveErrorAsync(ex, FUNCTIONNAME_SETURLTRACKINGFOLDERSZIPACTIVITY, MODULENAME);
            }
        }

        /// <summary>
        /// To Clear the Attributes of the folder
        /// </summary>
        /// <param name="currentDir">current Dir </param>
        public static void ClearAttributes(string currentDir)
        {
            // Works depth-first through every subfolder, then resets each file. An error is logged
            // and ends the walk of that folder only, and the parent folders carry on.
            try
            {
                // A missing folder is passed over with nothing to do.
                if (System.IO.Directory.Exists(currentDir))
                {
                    // Subfolders are handled before the files of this folder.
                    string[] subDirs = System.IO.Directory.GetDirectories(currentDir);
                    foreach (string dir in subDirs)
                        ClearAttributes(dir);
                    string[] files;
                    files = files = System.IO.Directory.GetFiles(currentDir);
                    foreach (string file in files)
                        System.IO.File.SetAttributes(file, System.IO.FileAttributes.Normal);

                }
            }
            catch (Exception ex)
            {
                // Logged with the ClearAttributes name. The walk of the calling folder goes on.
                EWSBO.RealTimeSaveErrorAsync(ex, FUNCTIONNAME_CLEARATTRIBUTES, MODULENAME);
            }
        }
        #endregion

        #region URL Tracking CR
        #region SetUrlTrackingFileDataCleanUpActivity
        /// <summary>
        ///  This Method Schedules Url Tracking Data Clean up process after a specific day.
        /// </summary>  
        private void SetUrlTrackingFileDataCleanUpActivity()
        {
            try
            {
                // Checks if Url Tracking is Enabled or not
                string enableUrlTracking = AdditionalSettingBO.GetAdditionalSettingValue("EnableUrlTracking");
                // Stays empty when URL tracking is off.
                string filePath = string.Empty;
                // Nothing is cleaned unless EnableUrlTracking reads as true.
                if (StringUtils.ObjectToBool(enableUrlTracking))
                {
                    int daySetting = StringUtils.ObjectToInteger(AdditionalSettingBO.GetAdditionalSettingValue("UrlTrackingFileLimit"));
                    // Unlike the zip routine, this has no start-up directory fallback.
                    filePath = AdditionalSettingBO.GetAdditionalSettingValue("UrlTrackingFilePath");
                    //Checks for the file path 
                    if (Directory.Exists(filePath))
                    {
                        // Only .zip files at the top level are candidates, so the subfolders still
                        // waiting to be zipped are never touched here.
                        string[] totalFiles = Directory.GetFiles(filePath, "*.zip");
                        //Check's for the file in the specified path.
                        foreach (var eachFile in totalFiles)
                        {
                            try
                            {
                                // Each file has its own try, so one locked or missing archive does
                                // not stop the rest.
                                if (!CheckFileDate(File.GetCreationTime(eachFile)))
                                {
                                    // Deletion depends on the file's creation time, not on any
                                    // date in its name.
                                    File.Delete(eachFile);
                                }
                            }
                            catch (Exception ex)
                            {
                                EWSBO.RealTimeSaveErrorAsync(ex, FUNCTIONNAME_SETURLTRACKINGFILEDATACLEANUPACTIVITY, MODULENAME);
                            }
                        }
                    }
                    else if (filePath != string.Empty && !Directory.Exists(filePath))
                    {
                        try
                        {
                            // A configured path that does not exist yet is created. An empty
                            // setting skips this.
                            Directory.CreateDirectory(filePath);
                        }
                        catch (Exception ex)
                        {
                            // A failure to create the folder is logged, and the cleanup ends for
                            // this start.
                            EWSBO.RealTimeSaveErrorAsync(ex, FUNCTIONNAME_SETURLTRACKINGFILEDATACLEANUPACTIVITY, MODULENAME);
                        }

                    }
                }
            }
            catch (Exception ex)
            {
                // Any other failure, such as reading the settings, is logged here.
                EWSBO.RealTimeSaveErrorAsync(ex, FUNCTIONNAME_SETURLTRACKINGFILEDATACLEANUPACTIVITY, MODULENAME);
            }
        }

        /// <summary>
        /// Check's the date to be deleted or not
        /// </summary>
        /// <param name="xiFileCreationTime">xiFileCreationTime</param>
        /// <returns></returns>
        private bool CheckFileDate(DateTime xiFileCreationTime)
        {
            // Returns false, meaning delete, when the file was created on a day before today minus
            // UrlTrackingFileLimit days. Only the dates are compared, not the times.
            int daySetting = StringUtils.ObjectToInteger(AdditionalSettingBO.GetAdditionalSettingValue("UrlTrackingFileLimit"));
            // A missing or unreadable limit comes back as Int32.MinValue and is treated as 0, so
            // every archive created before today is deleted.
            daySetting = daySetting == Int32.MinValue ? 0 : daySetting;
            // Date drops the time, so the cutoff is midnight of the day that many days back.
            DateTime todaysdate = DateTime.Now.AddDays(-daySetting).Date;
            // Example with a limit of 7: a file created 8 days ago is before the cutoff and is
            // deleted. One created exactly 7 days ago equals the cutoff and is kept.
            int tempDifferenceDays = todaysdate.CompareTo(xiFileCreationTime.Date);
            // A positive result means the cutoff falls after the file's creation date.
            if (tempDifferenceDays > 0)
            {
                return false;
            }
            return true;
        }
        #endregion
        #endregion

        #region Print Manager
        /// <summary>
        /// Handler for start printer settings
        /// </summary>
        private void StartPrinterSettings()
        {
            // Called off the UI thread, it queues itself with BeginInvoke and returns before the
            // page is shown. On the UI thread it runs directly. Any failure to open the page is
            // ignored.
            if (InvokeRequired)
            {
                // Posting back keeps page creation on the UI thread when a background thread calls
                // this.
                BeginInvoke(new MethodInvoker(StartPrinterSettings));
                return;
            }
            try
            {
                // The paused-jobs page replaces the current page in Panel1.
                OpenForm(new ViewPausedJobs());
            }
            catch { }
        }

        /// <summary>
        /// Creates a new setup guide on each click. It is not marked Cached, so OpenForm disposes
        /// it when another page replaces it, unlike the shared instance the Print tab uses.
        /// </summary>
        private void btnHowToSetPM_Click(object sender, EventArgs e)
        {
            SystemMatrixBOObject.SystemMatrixWriter("161");
            PrinterHowToSetup howtoSetupForm = new PrinterHowToSetup();
            // Hosted in Panel1. The side panel and tempLabel are not changed.
            OpenForm(howtoSetupForm);

        }


        private void buttonPrinterSettings_Click(object sender, EventArgs e)
        {
            SystemMatrixBOObject.SystemMatrixWriter("105");

            //CR: Printer Settings
            DataTable xoPrinterDetailsTable = null;

            // null is passed as the first argument, and the table comes back through the out
            // parameter.
            PrinterDetailsBO.SelectEntities(null, out xoPrinterDetailsTable);
            // A DataTable expression that picks the rows whose Selected column is true.
            DataRow[] selectedPrinters = xoPrinterDetailsTable.Select("Selected = true");
            // Same rule as the Print tab: with a printer marked Selected the paused-jobs page
            // opens, otherwise the setup guide opens.
            if (selectedPrinters != null && selectedPrinters.Length > 0)
            {
                // Opens the paused-jobs page, directly or by posting to the UI thread.
                StartPrinterSettings();
            }
            else
            {
                PrinterHowToSetup howtoSetupForm = new PrinterHowToSetup();
                OpenForm(howtoSetupForm);
            }
        }

        private void buttonPrintManSettings_Click(object sender, EventArgs e)
        {
            SystemMatrixBOObject.SystemMatrixWriter("160");
            // The setup wizard is hosted in Panel1 and replaces the current page.
            PrinterSetupWizard2 wizard = new PrinterSetupWizard2();

            OpenForm(wizard);
        }

        private void btnViewPrinterSettings_Click(object sender, EventArgs e)
        {
            try
            {
                SystemMatrixBOObject.SystemMatrixWriter("111");
                // Cursor.Current is set for the application, and the finally block resets it
                // whether or not the start works.
                Cursor.Current = Cursors.WaitCursor;
                //This run's the printer dialog box
                ProcessStartInfo ps = new ProcessStartInfo();
                // Opens the Windows Printers folder through the Control Panel.
                ps.FileName = "control.exe";
                ps.Arguments = "printers";
                System.Diagnostics.Process.Start(ps);
            }
            catch (Exception ex)
            {
                // Logged synchronously with "Open Printer Dialog" and the module "CCMUI".
                EWSBO.SaveError(ex.Message, "Open Printer Dialog", "CCMUI");
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }
        private void buttonPrinterUsageReport_Click(object sender, EventArgs e)
        {
            try
            {
                SystemMatrixBOObject.SystemMatrixWriter("108");
                // The same action as the _MenulabelPrinterUsage report button: the Reports tab
                // with this report as its page.
                DesignMenuOnClick(labelReports, new PrinterUsageReport());
            }
            catch (Exception ex)
            {
                if (ex.Message.Contains("Microsoft.ReportViewer.WinForms"))
                {
                    // Only this assembly message is shown. Any other exception is dropped.
                    MessageBox.Show("Please install the ReportViewer.exe to see the reports.", ApplicationSettings.GetResourceString("CafeRegister"),
                                   MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                }
            }
        }

        private void buttonPrinterSummaryReport_Click(object sender, EventArgs e)
        {
            try
            {
                SystemMatrixBOObject.SystemMatrixWriter("110");
                // Same as the usage report button, with the summary report.
                DesignMenuOnClick(labelReports, new PrinterSummaryReport());
            }
            catch (Exception ex)
            {
                if (ex.Message.Contains("Microsoft.ReportViewer.WinForms"))
                {
                    MessageBox.Show("Please install the ReportViewer.exe to see the reports.", ApplicationSettings.GetResourceString("CafeRegister"),
                                 MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                }

            }
        }

        private void labelHowToStart_Click(System.Object sender, System.EventArgs e)
        {
            Cursor = Cursors.WaitCursor;
            // The designer wires this handler only to labelHowToStart, in the button group beside
            // the top bar.
            ToolStripButton xiLabel = (ToolStripButton)sender;

            string ShowHelp = string.Empty;

            // The button's current text decides the page, not the button itself. "Help" opens the
            // how-to-start page and anything else opens the notice board, because
            // NoticBoardProcess swaps the texts of the two buttons.
            if (xiLabel.Text == "Help")
            {
                ShowHelp = "labelHowToStart";
                // tempLabel is set to the button whose page opens, which may not be the button
                // that was clicked.
                tempLabel = labelHowToStart;

            }
            else
            {
                ShowHelp = "labelNoticeBoard";
                tempLabel = labelNoticeBoard;
            }

            // Side panel first, then the page, as in DesignMenuOnClick.
            ShowLeftSidePanels(ShowHelp);
            ShowStartupFormOnMenuClicked(ShowHelp, null);
            // Cursor restored once the page has loaded.
            Cursor = Cursors.Default;
        }

        private void labelNoticeBoard_Click(object sender, EventArgs e)
        {
            // Any exception from the page switch is caught and ignored, with nothing logged.
            try
            {
                Cursor = Cursors.WaitCursor;
                // Create and Run Help Event

                string ShowHelp = string.Empty;

                // Decided by labelNoticeBoard's current text, for the same reason.
                if (labelNoticeBoard.Text == "Help")
                {
                    ShowHelp = "labelHowToStart";
                    tempLabel = labelHowToStart;

                }
                else
                {
                    ShowHelp = "labelNoticeBoard";
                    // The top-bar button is recorded as the current tab.
                    tempLabel = labelNoticeBoard;
                }

                ShowLeftSidePanels(ShowHelp);
                // Loads the page named in ShowHelp.
                ShowStartupFormOnMenuClicked(ShowHelp, null);
                Cursor = Cursors.Default;
            }
            catch (Exception ex)
            {
            }
        }
        #endregion

        #endregion Methods


        /// <summary>
        /// Shows the side panel that belongs to a top-bar button and hides the others.
        /// </summary>
        private void ShowLeftSidePanels(string xiMenuLabelID)
        {
            // The panel list is built once, on first use.
            if (LeftSidePanels == null || LeftSidePanels.Length == 0)
            {
                // Called only while the cache is empty.
                GetLeftSidePanels();
            }
            // Replacing "label" with "panels" maps each top-bar button name onto its side panel
            // name.
            string MenuLabelName = "label";
            string PanelName = "panels";

            // Maps a top-bar button to its side panel by name, so "labelReports" becomes
            // "panelsReports". Every occurrence of "label" is replaced, and the match below
            // ignores case.
            string actualPanelName = xiMenuLabelID.Replace(MenuLabelName, PanelName);

            // Only the matching panel is shown and every other one is hidden. A button with no
            // panel of its own, such as "labelNoticeBoard", leaves all side panels hidden.
            foreach (Panel containerPanel in LeftSidePanels)
            {
                // true makes the comparison ignore case.
                if (string.Compare(containerPanel.Name, actualPanelName, true) == 0)
                {
                    containerPanel.Visible = true;
                }
                else
                {
                    containerPanel.Visible = false;
                }
            }
        }

        private void GetLeftSidePanels()
        {
            // Collects only direct Panel children of SubLeftPanel. Panels added later are not
            // picked up because the cached array is not rebuilt.
            if (LeftSidePanels == null || LeftSidePanels.Length == 0)
            {
                // A temporary list. Only direct children are scanned, not panels nested inside
                // other panels.
                ArrayList Panels = new ArrayList();
                foreach (Control ctrl in SubLeftPanel.Controls)
                {
                    if (ctrl is Panel)
                    {
                        Panels.Add(ctrl as Panel);
                    }
                }
                // Converted to a typed array for the cache, and the list is dropped.
                LeftSidePanels = (Panel[])Panels.ToArray(typeof(Panel));
                Panels = null;
            }
        }

        //CR. PrinterSetup_New - Start

        private void ShowStartupFormOnMenuClicked(string xiMenuLabelID, CCMForm xiFormObject)
        {
            // Loads the page for a top-bar button into Panel1. xiFormObject is used only by the
            // Reports tab, in place of its default page. The key is the button name without
            // "label", matched case-insensitively, so "labelSessions" becomes "SESSIONS". Names
            // that match no case, such as "labelHowToStart1", load nothing, which is why that
            // button's handler goes through labelHowToStart.
            xiMenuLabelID = xiMenuLabelID.Replace("label", "");

            // Stays null for the cases that open their page some other way, or not at all.
            CCMForm loadform = null;
            switch (xiMenuLabelID.ToUpper())
            {
                case "SESSIONS":
                    // Sessions reuses the instance from SessionScreen_Mini.GetObject, as the token
                    // actions in ShowForm do, so the tab and those actions share one screen.
                    SessionScreen_Mini sessionScreenObject = SessionScreen_Mini.GetObject();
                    SystemMatrixBOObject.SystemMatrixWriter("194");
                    // Gives the session screen a back-reference to this window.
                    sessionScreenObject.MainPageObject = this;
                    loadform = sessionScreenObject;
                    // Every page case collapses Panel2, so only Panel1 shows.
                    splitContainerMain.Panel2Collapsed = true;
                    break;

                case "REPORTS":
                    try
                    {
                        // With no form given and no remembered report, the Reports tab opens the
                        // daily register report.
                        if (xiFormObject == null)
                        {
                            if (tempReportLabel == null || tempReportLabel.Length == 0)
                            {
                                loadform = new DailyRegisterReport_Mini();
                            }
                            else
                            {
                                // ShowForm opens the remembered report itself, so loadform stays
                                // null here.
                                ShowForm(tempReportLabel);

                            }
                        }
                        else
                        {
                            loadform = xiFormObject;
                        }
                        // Recorded whether the page came from the caller, the default or the
                        // remembered report.
                        SystemMatrixBOObject.SystemMatrixWriter("206");
                        splitContainerMain.Panel2Collapsed = true;
                        break;
                    }
                    catch (Exception ex)
                    {
                        // Without the report viewer the window falls back to the Sessions tab, and
                        // the return skips OpenForm.
                        if (ex.Message.Contains("Microsoft.ReportViewer.WinForms"))
                        {
                            MessageBox.Show("Please install the ReportViewer.exe to see the reports.", ApplicationSettings.GetResourceString("CafeRegister"),
                                           MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            // This nested call loads Sessions and sets tempLabel to labelSessions.
                            DesignMenuOnClick(labelSessions);
                            // The Reports button is then given a highlight colour and made the
                            // current tab again.
                            labelReports.BackColor = Color.FromArgb(132, 149, 185);
                            tempLabel = labelReports;
                        }
                        // Returning here skips the final OpenForm.
                        return;
                    }


                case "HOWTOSTART":
                    // A new page is built on each visit, unlike Sessions.
                    HowToStart_Mini howtoStartControl = new HowToStart_Mini();
                    SystemMatrixBOObject.SystemMatrixWriter("138");
                    loadform = howtoStartControl;
                    splitContainerMain.Panel2Collapsed = true;
                    break;

                case "NOTICEBOARD":
                    NoticeBoard noticeBoard = new NoticeBoard();
                    SystemMatrixBOObject.SystemMatrixWriter("257");
                    loadform = noticeBoard;
                    splitContainerMain.Panel2Collapsed = true;
                    // The notice board has no side panel of its own, so ShowLeftSidePanels has
                    // just hidden them all, and this shows the help panel again. It works only
                    // because every caller runs ShowLeftSidePanels before this method.
                    panelsHowToStart.Visible = true;

                    break;

                case "PRINT":
                    //CR. Printer Settings - Start
                    DataTable xoPrinterDetailsTable = null;

                    // If at least one printer is marked Selected, the paused-jobs view opens
                    // through StartPrinterSettings and loadform stays null. Otherwise the setup
                    // guide is shown.
                    PrinterDetailsBO.SelectEntities(null, out xoPrinterDetailsTable);
                    DataRow[] selectedPrinters = xoPrinterDetailsTable.Select("Selected = true");
                    if (selectedPrinters != null && selectedPrinters.Length > 0)
                    {
                        // StartPrinterSettings calls OpenForm itself, so loadform stays null in
                        // this branch.
                        StartPrinterSettings();
                    }
                    else
                    {
                        //CR. Printer Settings - End

                        try
                        {
                            // The same PrinterHowToSetup instance is reused on every visit, and
                            // Cached keeps OpenForm from disposing it when another page takes its
                            // place.
                            if (oPrinterHowToSetup == null)
                            {
                                // A new instance is created only when the field has become null.
                                oPrinterHowToSetup = new PrinterHowToSetup();
                                oPrinterHowToSetup.Cached = true;
                                loadform = oPrinterHowToSetup;
                            }
                            else
                            {
                                oPrinterHowToSetup.Cached = true;
                                loadform = oPrinterHowToSetup;
                            }
                        }
                        catch (Exception ex)
                        {
                            // If setting up the shared instance throws, a fresh, uncached guide is
                            // shown instead.
                            loadform = new PrinterHowToSetup();
                        }
                    }

                    // Recorded for both branches of the Print tab.
                    SystemMatrixBOObject.SystemMatrixWriter("135");

                    splitContainerMain.Panel2Collapsed = true;
                    break;
                default:
                    // Names that match no case load nothing and leave the current page in place.
                    break;
            }
            if (loadform != null)
            {
                // Reached with a page for Sessions, HowToStart, NoticeBoard, a Reports page and
                // the Print setup guide.
                OpenForm(loadform);
            }
        }

        /// <summary>
        /// Hosts a form inside Panel1 of splitContainerMain as the current page and replaces
        /// whatever was there.
        /// </summary>
        public void OpenForm(CCMForm xiFormObject)
        {
            try
            {

                // Only a repeat of the "HowToStart" page is ignored. Any other form replaces the
                // current page, even one with the same name.
                if (m_CurrentForm != null && m_CurrentForm.Name == xiFormObject.Name && xiFormObject.Name == "HowToStart")
                {
                    return;
                }
                // Recorded as the current page before the old one is removed.
                m_CurrentForm = xiFormObject;
                // Called on the new page before it is placed in Panel1.
                xiFormObject.DropWindow();

                // The page being replaced is disposed unless it is marked Cached. Cached pages,
                // such as the shared PrinterHowToSetup, are only detached so the same instance can
                // be shown again.
                if (splitContainerMain.Panel1.Controls.Count == 1)
                {
                    // Only a single hosted control is handled. When there is exactly one, it is
                    // released here.
                    CCMForm ccForm = splitContainerMain.Panel1.Controls[0] as CCMForm;
                    if (ccForm != null && !ccForm.Cached)
                    {
                        ccForm.Dispose();
                    }
                    // Panel1 is emptied whether or not the old page was disposed.
                    splitContainerMain.Panel1.Controls.Clear();
                }

                // A Form has to stop being top-level before it can be added as a child control.
                // Its border is removed so it fills Panel1 like an ordinary control.
                m_CurrentForm.TopLevel = false;
                // Sized to Panel1 before docking. Dock Fill then keeps it matched as Panel1
                // resizes.
                m_CurrentForm.Height = splitContainerMain.Panel1.Height;
                m_CurrentForm.Width = splitContainerMain.Panel1.Width;
                m_CurrentForm.FormBorderStyle = FormBorderStyle.None;
                xiFormObject.Dock = DockStyle.Fill;
                splitContainerMain.Panel1.Controls.Add(m_CurrentForm);

                m_CurrentForm.SuspendLayout();
                // Shown between SuspendLayout and ResumeLayout, so its layout runs once after it
                // becomes visible.
                m_CurrentForm.Show();
                m_CurrentForm.ResumeLayout();

                // Keyboard focus moves to the new page.
                m_CurrentForm.Focus();

                // Help is attached per hosted page, so the provider is pointed at the .chm file in
                // the Help folder of the start-up directory on every switch.
                this.CCMhelpProvider.HelpNamespace = Application.StartupPath + @"\Help\" + "CLINCK Help.chm";
                // Topic navigation is set for the hosted page, so pressing F1 there uses the help
                // file set just above.
                CCMhelpProvider.SetHelpNavigator(m_CurrentForm, HelpNavigator.Topic);
            }
            catch (Exception ex)
            {
                if (ex.Message.Contains("Microsoft.ReportViewer.WinForms"))
                {
                    // Any other failure while hosting is dropped, and m_CurrentForm already names
                    // the new page.
                    MessageBox.Show("Please install the ReportViewer.exe to see the reports.", ApplicationSettings.GetResourceString("CafeRegister"),
                                   MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                }
            }
        }

        //CR. PrinterSetup_New - End

        #region Windows Form Designer generated code

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel TopPanel;
        private System.Windows.Forms.Panel LeftPanel;
        /// <summary>
        /// Public container. Panel1 hosts the current page and Panel2 stays collapsed.
        /// </summary>
        public System.Windows.Forms.SplitContainer splitContainerMain;
        /// <summary>
        /// Its direct Panel children are the side panels that ShowLeftSidePanels switches.
        /// </summary>
        private System.Windows.Forms.Panel SubLeftPanel;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Terminal;
        private System.Windows.Forms.DataGridViewTextBoxColumn Customer;
        private System.Windows.Forms.DataGridViewButtonColumn Logout;
        /// <summary>
        /// Drives the clock labels, started in MainPage_Load.
        /// </summary>
        private System.Windows.Forms.Timer TimeTimer;
        private System.Windows.Forms.ToolTip quickStartToolTip;
        public System.Windows.Forms.Label _MenulabelShowAllCustomers;
        private System.Windows.Forms.Timer BlinkTimer;
        /// <summary>
        /// Points at the help file chosen in OpenForm, and per control at the hosted page.
        /// </summary>
        private System.Windows.Forms.HelpProvider CCMhelpProvider;
        private System.Windows.Forms.Label VersionNumberLabel;
        private System.Windows.Forms.Label EmployeeNameCurrentLabel;
        private System.Windows.Forms.Label CafeCodeLabel;
        private System.Windows.Forms.Label CafeName;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_ApplicationSettings;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_DatabaseBackup;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_Restore;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_FAQ;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_OnlineHelp;
        private System.Windows.Forms.ToolStripMenuItem quickStartGuideToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_ReleaseNotes;
        private System.Windows.Forms.ToolStripMenuItem genrateTempoaryPasswordToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_AboutWindow;
        private System.Windows.Forms.ToolStripMenuItem contactUsToolStripMenuItem;
        private System.Windows.Forms.Panel LeftTopPanel;
        private System.Windows.Forms.Label DaysLabel;
        private System.Windows.Forms.Label TimeLabel;
        private System.Windows.Forms.Label DateDayLabel;
        /// <summary>
        /// Used only by the customer export to choose the workbook path.
        /// </summary>
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        /// <summary>
        /// Named to match labelSessions after "label" is replaced with "panels".
        /// </summary>
        private System.Windows.Forms.Panel panelsSessions;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label LabelPausedSessionIDs;
        private System.Windows.Forms.Label LabelOpenSessionIDs;
        private System.Windows.Forms.Label LabelUnusedSessionIDs;
        private System.Windows.Forms.ToolStrip toolStripSession;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator29;
        private System.Windows.Forms.ToolStripButton _MenulabelNewCustomer;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripButton _MenulabelSearchCustomer;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        private System.Windows.Forms.ToolStripButton _MenulabelPauseSession;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
        private System.Windows.Forms.ToolStripButton _MenulabelOpenSession;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator8;
        private System.Windows.Forms.ToolStripButton _MenulabelCloseSession;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator9;
        private System.Windows.Forms.ToolStripButton _MenulabelSessionTimer;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator10;
        private System.Windows.Forms.ToolStripButton _MenulabelShowAllUnusedSessionIDs;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator33;
        private System.Windows.Forms.Panel ToolStripTopHorizontalPanel;
        /// <summary>
        /// Its labelled buttons share the width worked out in SetToolStripWidth.
        /// </summary>
        private System.Windows.Forms.ToolStrip toolStripTop;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator23;
        private System.Windows.Forms.ToolStripButton labelSessions;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripButton labelReports;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator11;
        private System.Windows.Forms.ToolStripButton labelRatePlan;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator12;
        private System.Windows.Forms.ToolStripButton labelRestore;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator19;
        private System.Windows.Forms.ToolStripButton labelBackUp;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator20;
        /// <summary>
        /// Its text and image swap between "Help" and "Notice Board" according to the notice-board
        /// state.
        /// </summary>
        private System.Windows.Forms.ToolStripButton labelNoticeBoard;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator21;
        private System.Windows.Forms.ToolStripButton labelContactUs;
        private System.Windows.Forms.Label label2;
        /// <summary>
        /// Named to match labelReports.
        /// </summary>
        private System.Windows.Forms.Panel panelsReports;
        private System.Windows.Forms.ToolStrip toolStripReport;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator31;
        private System.Windows.Forms.ToolStripButton _MenulabelDailyRegisterReport;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator14;
        private System.Windows.Forms.ToolStripButton _MenulabelMonthlyRegisterReport;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator15;
        private System.Windows.Forms.ToolStripButton _MenulabelCustomerDetailsReport;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator16;
        private System.Windows.Forms.ToolStripButton _MenulabelExportCustomerDetailsToExcel;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator17;
        private System.Windows.Forms.ToolStripButton _MenulabelOtherProductsReport;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator18;
        private System.Windows.Forms.ToolStripButton _MenulabelDiscountReport;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator24;
        private System.Windows.Forms.ToolStripButton _MenulabelAdminSessionReport;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator25;
        private System.Windows.Forms.ToolStripButton _MenulabelCreditReport;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator26;
        private System.Windows.Forms.ToolStripButton _MenulabelSearchSessionID;
        /// <summary>
        /// Named to match labelHowToStart, and also shown for the notice board page.
        /// </summary>
        private System.Windows.Forms.Panel panelsHowToStart;
        private System.Windows.Forms.ToolStrip toolStripHelp;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator30;
        /// <summary>
        /// Its name maps to no page, so its click handler goes through labelHowToStart.
        /// </summary>
        private System.Windows.Forms.ToolStripButton labelHowToStart1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator27;
        private System.Windows.Forms.ToolStripButton _MenulabelFAQ;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator28;
        private System.Windows.Forms.ToolStripButton _MenulabelDetailedHelp;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator34;
        private System.Windows.Forms.ToolStripButton _MenulabelStarterKit;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator35;
        private System.Windows.Forms.ToolStripButton _MenulabelProductManual;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator36;
        private System.Windows.Forms.ToolStripButton _MenulabelProductPresentation;
        private System.Windows.Forms.Label UnusedSessionIDsCount;
        private System.Windows.Forms.Label PausedSessionIDsCount;
        private System.Windows.Forms.Label OpenSessionIDsCount;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator38;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator39;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator40;
        private System.Windows.Forms.ToolStripButton labelUrlTracking;
        /// <summary>
        /// Named to match labelPrint.
        /// </summary>
        private System.Windows.Forms.Panel panelsPrint;
        private System.Windows.Forms.ToolStrip ToolStripPrintManager;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator41;
        private System.Windows.Forms.ToolStripButton btnHowToSetPM;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator42;
        private System.Windows.Forms.ToolStripButton buttonPrinterSettings;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator43;
        private System.Windows.Forms.ToolStripButton buttonPrintManSettings;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator44;
        private System.Windows.Forms.ToolStripButton btnViewPrinterSettings;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator45;
        private System.Windows.Forms.ToolStripButton buttonPrinterUsageReport;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator46;
        private System.Windows.Forms.ToolStripButton buttonPrinterSummaryReport;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator47;
        /// <summary>
        /// Opens the Print tab through MenuLabel_Click.
        /// </summary>
        private System.Windows.Forms.ToolStripButton labelPrint;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator48;
        private System.Windows.Forms.ToolStripButton _MenulabelPrinterUsage;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator49;
        private System.Windows.Forms.ToolStripButton _MenulabelPrinterSummaryReport;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator50;
        /// <summary>
        /// Holds Settings, About and the help button, and sits in panel1 beside the top bar.
        /// </summary>
        private System.Windows.Forms.ToolStrip toolStripButtonGroup;
        private System.Windows.Forms.ToolStripButton labelSettings;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator13;
        private System.Windows.Forms.ToolStripButton labelAboutUs;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator32;
        /// <summary>
        /// Lies in toolStripButtonGroup rather than toolStripTop, so SetToolStripWidth does not
        /// size it.
        /// </summary>
        private System.Windows.Forms.ToolStripButton labelHowToStart;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator37;
        private CCMUI.Controls.CCMLine ccmLine4;
        /// <summary>
        /// Kept at the right edge of the top bar by SetToolStripWidth and MainPage_Load.
        /// </summary>
        private System.Windows.Forms.Panel panel1;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components holds the timers and tooltip created with the container. Other controls
            // are disposed by the base class as children of this form.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The base class runs its own cleanup whether disposing is true or false.
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainPage_Mini));
            this.splitContainerMain = new System.Windows.Forms.SplitContainer();
            this.TopPanel = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.toolStripButtonGroup = new System.Windows.Forms.ToolStrip();
            this.labelSettings = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator13 = new System.Windows.Forms.ToolStripSeparator();
            this.labelAboutUs = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator32 = new System.Windows.Forms.ToolStripSeparator();
            this.labelHowToStart = new System.Windows.Forms.ToolStripButton();
            this.ccmLine4 = new CCMUI.Controls.CCMLine();
            this.DateDayLabel = new System.Windows.Forms.Label();
            this.CafeName = new System.Windows.Forms.Label();
            this.VersionNumberLabel = new System.Windows.Forms.Label();
            this.TimeLabel = new System.Windows.Forms.Label();
            this.ToolStripTopHorizontalPanel = new System.Windows.Forms.Panel();
            this.toolStripTop = new System.Windows.Forms.ToolStrip();
            this.toolStripSeparator23 = new System.Windows.Forms.ToolStripSeparator();
            this.labelSessions = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.labelReports = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator11 = new System.Windows.Forms.ToolStripSeparator();
            this.labelRatePlan = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator12 = new System.Windows.Forms.ToolStripSeparator();
            this.labelRestore = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator19 = new System.Windows.Forms.ToolStripSeparator();
            this.labelBackUp = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator40 = new System.Windows.Forms.ToolStripSeparator();
            this.labelUrlTracking = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator20 = new System.Windows.Forms.ToolStripSeparator();
            this.labelPrint = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator48 = new System.Windows.Forms.ToolStripSeparator();
            this.labelContactUs = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator21 = new System.Windows.Forms.ToolStripSeparator();
            this.labelNoticeBoard = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator37 = new System.Windows.Forms.ToolStripSeparator();
            this.label2 = new System.Windows.Forms.Label();
            this.EmployeeNameCurrentLabel = new System.Windows.Forms.Label();
            this.CafeCodeLabel = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_ApplicationSettings = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItem_DatabaseBackup = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_Restore = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_FAQ = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_OnlineHelp = new System.Windows.Forms.ToolStripMenuItem();
            this.quickStartGuideToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_ReleaseNotes = new System.Windows.Forms.ToolStripMenuItem();
            this.genrateTempoaryPasswordToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItem_AboutWindow = new System.Windows.Forms.ToolStripMenuItem();
            this.contactUsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.panelsSessions = new System.Windows.Forms.Panel();
            this.OpenSessionIDsCount = new System.Windows.Forms.Label();
            this.PausedSessionIDsCount = new System.Windows.Forms.Label();
            this.UnusedSessionIDsCount = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.LabelPausedSessionIDs = new System.Windows.Forms.Label();
            this.LabelOpenSessionIDs = new System.Windows.Forms.Label();
            this.LabelUnusedSessionIDs = new System.Windows.Forms.Label();
            this.toolStripSession = new System.Windows.Forms.ToolStrip();
            this.toolStripSeparator29 = new System.Windows.Forms.ToolStripSeparator();
            this._MenulabelNewCustomer = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this._MenulabelSearchCustomer = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this._MenulabelPauseSession = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this._MenulabelOpenSession = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            this._MenulabelCloseSession = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
            this._MenulabelSessionTimer = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator10 = new System.Windows.Forms.ToolStripSeparator();
            this._MenulabelShowAllUnusedSessionIDs = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator33 = new System.Windows.Forms.ToolStripSeparator();
            this.Terminal = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Customer = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Logout = new System.Windows.Forms.DataGridViewButtonColumn();
            this.LeftPanel = new System.Windows.Forms.Panel();
            this.SubLeftPanel = new System.Windows.Forms.Panel();
            this.panelsReports = new System.Windows.Forms.Panel();
            this.toolStripReport = new System.Windows.Forms.ToolStrip();
            this.toolStripSeparator31 = new System.Windows.Forms.ToolStripSeparator();
            this._MenulabelDailyRegisterReport = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator14 = new System.Windows.Forms.ToolStripSeparator();
            this._MenulabelMonthlyRegisterReport = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator15 = new System.Windows.Forms.ToolStripSeparator();
            this._MenulabelCustomerDetailsReport = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator16 = new System.Windows.Forms.ToolStripSeparator();
            this._MenulabelExportCustomerDetailsToExcel = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator17 = new System.Windows.Forms.ToolStripSeparator();
            this._MenulabelOtherProductsReport = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator18 = new System.Windows.Forms.ToolStripSeparator();
            this._MenulabelDiscountReport = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator24 = new System.Windows.Forms.ToolStripSeparator();
            this._MenulabelAdminSessionReport = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator25 = new System.Windows.Forms.ToolStripSeparator();
            this._MenulabelCreditReport = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator26 = new System.Windows.Forms.ToolStripSeparator();
            this._MenulabelSearchSessionID = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator38 = new System.Windows.Forms.ToolStripSeparator();
            this._MenulabelPrinterUsage = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator49 = new System.Windows.Forms.ToolStripSeparator();
            this._MenulabelPrinterSummaryReport = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator50 = new System.Windows.Forms.ToolStripSeparator();
            this.panelsHowToStart = new System.Windows.Forms.Panel();
            this.toolStripHelp = new System.Windows.Forms.ToolStrip();
            this.toolStripSeparator30 = new System.Windows.Forms.ToolStripSeparator();
            this.labelHowToStart1 = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator27 = new System.Windows.Forms.ToolStripSeparator();
            this._MenulabelFAQ = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator28 = new System.Windows.Forms.ToolStripSeparator();
            this._MenulabelDetailedHelp = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator34 = new System.Windows.Forms.ToolStripSeparator();
            this._MenulabelStarterKit = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator35 = new System.Windows.Forms.ToolStripSeparator();
            this._MenulabelProductManual = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator36 = new System.Windows.Forms.ToolStripSeparator();
            this._MenulabelProductPresentation = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator39 = new System.Windows.Forms.ToolStripSeparator();
            this.panelsPrint = new System.Windows.Forms.Panel();
            this.ToolStripPrintManager = new System.Windows.Forms.ToolStrip();
            this.toolStripSeparator41 = new System.Windows.Forms.ToolStripSeparator();
            this.btnHowToSetPM = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator42 = new System.Windows.Forms.ToolStripSeparator();
            this.buttonPrinterSettings = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator43 = new System.Windows.Forms.ToolStripSeparator();
            this.buttonPrintManSettings = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator44 = new System.Windows.Forms.ToolStripSeparator();
            this.btnViewPrinterSettings = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator45 = new System.Windows.Forms.ToolStripSeparator();
            this.buttonPrinterUsageReport = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator46 = new System.Windows.Forms.ToolStripSeparator();
            this.buttonPrinterSummaryReport = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator47 = new System.Windows.Forms.ToolStripSeparator();
            this.LeftTopPanel = new System.Windows.Forms.Panel();
            this.DaysLabel = new System.Windows.Forms.Label();
            this._MenulabelShowAllCustomers = new System.Windows.Forms.Label();
            this.TimeTimer = new System.Windows.Forms.Timer(this.components);
            this.quickStartToolTip = new System.Windows.Forms.ToolTip(this.components);
            this.BlinkTimer = new System.Windows.Forms.Timer(this.components);
            this.CCMhelpProvider = new System.Windows.Forms.HelpProvider();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.splitContainerMain.SuspendLayout();
            this.TopPanel.SuspendLayout();
            this.panel1.SuspendLayout();
            this.toolStripButtonGroup.SuspendLayout();
            this.ToolStripTopHorizontalPanel.SuspendLayout();
            this.toolStripTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.menuStrip1.SuspendLayout();
            this.panelsSessions.SuspendLayout();
            this.toolStripSession.SuspendLayout();
            this.LeftPanel.SuspendLayout();
            this.SubLeftPanel.SuspendLayout();
            this.panelsReports.SuspendLayout();
            this.toolStripReport.SuspendLayout();
            this.panelsHowToStart.SuspendLayout();
            this.toolStripHelp.SuspendLayout();
            this.panelsPrint.SuspendLayout();
            this.ToolStripPrintManager.SuspendLayout();
            this.LeftTopPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainerMain
            // 
            resources.ApplyResources(this.splitContainerMain, "splitContainerMain");
            this.splitContainerMain.BackColor = System.Drawing.Color.FromArgb(225, 225, 225);
            this.splitContainerMain.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainerMain.Name = "splitContainerMain";
            // 
            // splitContainerMain.Panel1
            // 
            resources.ApplyResources(this.splitContainerMain.Panel1, "splitContainerMain.Panel1");
            this.splitContainerMain.Panel1.BackColor = System.Drawing.Color.White;
            // 
            // splitContainerMain.Panel2
            // 
            this.splitContainerMain.Panel2.BackColor = System.Drawing.Color.White;
            this.splitContainerMain.Panel2Collapsed = true;
            // 
            // TopPanel
            // 
            this.TopPanel.BackColor = System.Drawing.Color.FromArgb(225, 225, 225);
            this.TopPanel.Controls.Add(this.panel1);
            this.TopPanel.Controls.Add(this.ccmLine4);
            this.TopPanel.Controls.Add(this.DateDayLabel);
            this.TopPanel.Controls.Add(this.CafeName);
            this.TopPanel.Controls.Add(this.VersionNumberLabel);
            this.TopPanel.Controls.Add(this.TimeLabel);
            this.TopPanel.Controls.Add(this.ToolStripTopHorizontalPanel);
            this.TopPanel.Controls.Add(this.EmployeeNameCurrentLabel);
            this.TopPanel.Controls.Add(this.CafeCodeLabel);
            this.TopPanel.Controls.Add(this.pictureBox1);
            resources.ApplyResources(this.TopPanel, "TopPanel");
            this.TopPanel.Name = "TopPanel";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.toolStripButtonGroup);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // toolStripButtonGroup
            // 
            resources.ApplyResources(this.toolStripButtonGroup, "toolStripButtonGroup");
            this.toolStripButtonGroup.BackColor = System.Drawing.Color.Transparent;
            this.toolStripButtonGroup.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStripButtonGroup.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.labelSettings,
            this.toolStripSeparator13,
            this.labelAboutUs,
            this.toolStripSeparator32,
            this.labelHowToStart});
            this.toolStripButtonGroup.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.VerticalStackWithOverflow;
            this.toolStripButtonGroup.Name = "toolStripButtonGroup";
            this.toolStripButtonGroup.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.CCMhelpProvider.SetShowHelp(this.toolStripButtonGroup, ((bool)(resources.GetObject("toolStripButtonGroup.ShowHelp"))));
            // 
            // labelSettings
            // 
            this.labelSettings.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            resources.ApplyResources(this.labelSettings, "labelSettings");
            this.labelSettings.Margin = new System.Windows.Forms.Padding(0, 1, 0, 0);
            this.labelSettings.Name = "labelSettings";
            this.labelSettings.Tag = "Settings";
            this.labelSettings.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.labelSettings.Click += new System.EventHandler(this.labelSettings_Click);
            // 
            // toolStripSeparator13
            // 
            this.toolStripSeparator13.Name = "toolStripSeparator13";
            resources.ApplyResources(this.toolStripSeparator13, "toolStripSeparator13");
            // 
            // labelAboutUs
            // 
            this.labelAboutUs.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            resources.ApplyResources(this.labelAboutUs, "labelAboutUs");
            this.labelAboutUs.Margin = new System.Windows.Forms.Padding(0, 1, 0, 0);
            this.labelAboutUs.Name = "labelAboutUs";
            this.labelAboutUs.Tag = "Help";
            this.labelAboutUs.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.labelAboutUs.Click += new System.EventHandler(this.labelAbout_Click);
            // 
            // toolStripSeparator32
            // 
            this.toolStripSeparator32.Name = "toolStripSeparator32";
            resources.ApplyResources(this.toolStripSeparator32, "toolStripSeparator32");
            // 
            // labelHowToStart
            // 
            this.labelHowToStart.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            resources.ApplyResources(this.labelHowToStart, "labelHowToStart");
            this.labelHowToStart.Margin = new System.Windows.Forms.Padding(0, 1, 0, 1);
            this.labelHowToStart.Name = "labelHowToStart";
            this.labelHowToStart.Tag = "Lock Server";
            this.labelHowToStart.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.labelHowToStart.Click += new System.EventHandler(this.labelHowToStart_Click);
            // 
            // ccmLine4
            // 
            resources.ApplyResources(this.ccmLine4, "ccmLine4");
            this.ccmLine4.BackColor = System.Drawing.Color.FromArgb(202, 198, 175);
            this.ccmLine4.ForeColor = System.Drawing.Color.Transparent;
            this.ccmLine4.LineColor = System.Drawing.Color.Transparent;
            this.ccmLine4.LineWidth = 1;
            this.ccmLine4.Name = "ccmLine4";
            this.CCMhelpProvider.SetShowHelp(this.ccmLine4, ((bool)(resources.GetObject("ccmLine4.ShowHelp"))));
            this.ccmLine4.Vertical = true;
            // 
            // DateDayLabel
            // 
            resources.ApplyResources(this.DateDayLabel, "DateDayLabel");
            this.DateDayLabel.Name = "DateDayLabel";
            // 
            // CafeName
            // 
            resources.ApplyResources(this.CafeName, "CafeName");
            this.CafeName.AutoEllipsis = true;
            this.CafeName.ForeColor = System.Drawing.Color.Black;
            this.CafeName.Name = "CafeName";
            // 
            // VersionNumberLabel
            // 
            this.VersionNumberLabel.AutoEllipsis = true;
            this.VersionNumberLabel.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.VersionNumberLabel, "VersionNumberLabel");
            this.VersionNumberLabel.ForeColor = System.Drawing.Color.Black;
            this.VersionNumberLabel.Name = "VersionNumberLabel";
            // 
            // TimeLabel
            // 
            resources.ApplyResources(this.TimeLabel, "TimeLabel");
            this.TimeLabel.ForeColor = System.Drawing.SystemColors.ControlText;
            this.TimeLabel.Name = "TimeLabel";
            // 
            // ToolStripTopHorizontalPanel
            // 
            resources.ApplyResources(this.ToolStripTopHorizontalPanel, "ToolStripTopHorizontalPanel");
            this.ToolStripTopHorizontalPanel.Controls.Add(this.toolStripTop);
            this.ToolStripTopHorizontalPanel.Controls.Add(this.label2);
            this.ToolStripTopHorizontalPanel.Name = "ToolStripTopHorizontalPanel";
            this.CCMhelpProvider.SetShowHelp(this.ToolStripTopHorizontalPanel, ((bool)(resources.GetObject("ToolStripTopHorizontalPanel.ShowHelp"))));
            // 
            // toolStripTop
            // 
            resources.ApplyResources(this.toolStripTop, "toolStripTop");
            this.toolStripTop.BackColor = System.Drawing.Color.FromArgb(225, 225, 225);
            this.toolStripTop.GripMargin = new System.Windows.Forms.Padding(1, 2, 0, 2);
            this.toolStripTop.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStripTop.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripSeparator23,
            this.labelSessions,
            this.toolStripSeparator4,
            this.labelReports,
            this.toolStripSeparator11,
            this.labelRatePlan,
            this.toolStripSeparator12,
            this.labelRestore,
            this.toolStripSeparator19,
            this.labelBackUp,
            this.toolStripSeparator40,
            this.labelUrlTracking,
            this.toolStripSeparator20,
            this.labelPrint,
            this.toolStripSeparator48,
            this.labelContactUs,
            this.toolStripSeparator21,
            this.labelNoticeBoard,
            this.toolStripSeparator37});
            this.toolStripTop.Name = "toolStripTop";
            this.toolStripTop.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.toolStripTop.TabStop = true;
            // 
            // toolStripSeparator23
            // 
            this.toolStripSeparator23.Name = "toolStripSeparator23";
            resources.ApplyResources(this.toolStripSeparator23, "toolStripSeparator23");
            // 
            // labelSessions
            // 
            resources.ApplyResources(this.labelSessions, "labelSessions");
            this.labelSessions.Image = GaldaRio.ZalrodexConstants.GetResourceBitmap("session");
            this.labelSessions.Name = "labelSessions";
            this.labelSessions.Click += new System.EventHandler(this.MenuLabel_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Margin = new System.Windows.Forms.Padding(0, 0, 0, 1);
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            resources.ApplyResources(this.toolStripSeparator4, "toolStripSeparator4");
            // 
            // labelReports
            // 
            resources.ApplyResources(this.labelReports, "labelReports");
            this.labelReports.Image = GaldaRio.ZalrodexConstants.GetResourceBitmap("report_C2R");
            this.labelReports.Name = "labelReports";
            this.labelReports.Click += new System.EventHandler(this.MenuLabel_Click);
            // 
            // toolStripSeparator11
            // 
            this.toolStripSeparator11.Name = "toolStripSeparator11";
            resources.ApplyResources(this.toolStripSeparator11, "toolStripSeparator11");
            // 
            // labelRatePlan
            // 
            resources.ApplyResources(this.labelRatePlan, "labelRatePlan");
            this.labelRatePlan.Image = GaldaRio.ZalrodexConstants.GetResourceBitmap("rate_plan");
            this.labelRatePlan.Name = "labelRatePlan";
            this.labelRatePlan.Click += new System.EventHandler(this.labelRatePlan_Click);
            // 
            // toolStripSeparator12
            // 
            this.toolStripSeparator12.Name = "toolStripSeparator12";
            resources.ApplyResources(this.toolStripSeparator12, "toolStripSeparator12");
            // 
            // labelRestore
            // 
            resources.ApplyResources(this.labelRestore, "labelRestore");
            this.labelRestore.Image = GaldaRio.ZalrodexConstants.GetResourceBitmap("Restore");
            this.labelRestore.Name = "labelRestore";
            this.labelRestore.Click += new System.EventHandler(this.labelRestore_Click);
            // 
            // toolStripSeparator19
            // 
            this.toolStripSeparator19.Name = "toolStripSeparator19";
            resources.ApplyResources(this.toolStripSeparator19, "toolStripSeparator19");
            // 
            // labelBackUp
            // 
            resources.ApplyResources(this.labelBackUp, "labelBackUp");
            this.labelBackUp.Image = GaldaRio.ZalrodexConstants.GetResourceBitmap("Backup");
            this.labelBackUp.Name = "labelBackUp";
            this.labelBackUp.Click += new System.EventHandler(this.labelBackUp_Click);
            // 
            // toolStripSeparator40
            // 
            this.toolStripSeparator40.Name = "toolStripSeparator40";
            resources.ApplyResources(this.toolStripSeparator40, "toolStripSeparator40");
            // 
            // labelUrlTracking
            // 
            resources.ApplyResources(this.labelUrlTracking, "labelUrlTracking");
            this.labelUrlTracking.Image = GaldaRio.ZalrodexConstants.GetResourceBitmap("URLTracking");
            this.labelUrlTracking.Name = "labelUrlTracking";
            this.labelUrlTracking.Click += new System.EventHandler(this.labelUrlTracking_Click);
            // 
            // toolStripSeparator20
            // 
            this.toolStripSeparator20.Name = "toolStripSeparator20";
            resources.ApplyResources(this.toolStripSeparator20, "toolStripSeparator20");
            // 
            // labelPrint
            // 
            resources.ApplyResources(this.labelPrint, "labelPrint");
            this.labelPrint.Image = GaldaRio.ZalrodexConstants.GetResourceBitmap("Print_Manager");
            this.labelPrint.Name = "labelPrint";
            this.labelPrint.Click += new System.EventHandler(this.MenuLabel_Click);
            // 
            // toolStripSeparator48
            // 
            this.toolStripSeparator48.Name = "toolStripSeparator48";
            resources.ApplyResources(this.toolStripSeparator48, "toolStripSeparator48");
            // 
            // labelContactUs
            // 
            resources.ApplyResources(this.labelContactUs, "labelContactUs");
            this.labelContactUs.Image = GaldaRio.ZalrodexConstants.GetResourceBitmap("Contact_C2R");
            this.labelContactUs.Name = "labelContactUs";
            this.labelContactUs.Click += new System.EventHandler(this.labelContactUs_Click);
            // 
            // toolStripSeparator21
            // 
            this.toolStripSeparator21.Name = "toolStripSeparator21";
            resources.ApplyResources(this.toolStripSeparator21, "toolStripSeparator21");
            // 
            // labelNoticeBoard
            // 
            resources.ApplyResources(this.labelNoticeBoard, "labelNoticeBoard");
            this.labelNoticeBoard.Image = GaldaRio.ZalrodexConstants.GetResourceBitmap("help_C2R");
            this.labelNoticeBoard.Name = "labelNoticeBoard";
            this.labelNoticeBoard.Padding = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.labelNoticeBoard.Click += new System.EventHandler(this.labelNoticeBoard_Click);
            // 
            // toolStripSeparator37
            // 
            this.toolStripSeparator37.Name = "toolStripSeparator37";
            resources.ApplyResources(this.toolStripSeparator37, "toolStripSeparator37");
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.AutoEllipsis = true;
            this.label2.ForeColor = System.Drawing.Color.Black;
            this.label2.Name = "label2";
            // 
            // EmployeeNameCurrentLabel
            // 
            resources.ApplyResources(this.EmployeeNameCurrentLabel, "EmployeeNameCurrentLabel");
            this.EmployeeNameCurrentLabel.AutoEllipsis = true;
            this.EmployeeNameCurrentLabel.ForeColor = System.Drawing.Color.Black;
            this.EmployeeNameCurrentLabel.Name = "EmployeeNameCurrentLabel";
            // 
            // CafeCodeLabel
            // 
            resources.ApplyResources(this.CafeCodeLabel, "CafeCodeLabel");
            this.CafeCodeLabel.ForeColor = System.Drawing.Color.Black;
            this.CafeCodeLabel.Name = "CafeCodeLabel";
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = GaldaRio.ZalrodexConstants.GetResourceBitmap("MAINPage_Logo");
            resources.ApplyResources(this.pictureBox1, "pictureBox1");
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.TabStop = false;
            // 
            // menuStrip1
            // 
            this.menuStrip1.BackColor = System.Drawing.Color.FromArgb(125, 176, 228);
            this.menuStrip1.GripMargin = new System.Windows.Forms.Padding(1, 2, 0, 2);
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem1,
            this.helpToolStripMenuItem,
            this.contactUsToolStripMenuItem});
            resources.ApplyResources(this.menuStrip1, "menuStrip1");
            this.menuStrip1.Name = "menuStrip1";
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.BackColor = System.Drawing.Color.FromArgb(125, 176, 228);
            this.toolStripMenuItem1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripMenuItem1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem_ApplicationSettings,
            this.toolStripSeparator1,
            this.toolStripMenuItem_DatabaseBackup,
            this.toolStripMenuItem_Restore,
            this.toolStripSeparator2,
            this.exitToolStripMenuItem});
            this.toolStripMenuItem1.ForeColor = System.Drawing.Color.White;
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            resources.ApplyResources(this.toolStripMenuItem1, "toolStripMenuItem1");
            // 
            // toolStripMenuItem_ApplicationSettings
            // 
            this.toolStripMenuItem_ApplicationSettings.Name = "toolStripMenuItem_ApplicationSettings";
            resources.ApplyResources(this.toolStripMenuItem_ApplicationSettings, "toolStripMenuItem_ApplicationSettings");
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            // 
            // toolStripMenuItem_DatabaseBackup
            // 
            this.toolStripMenuItem_DatabaseBackup.Name = "toolStripMenuItem_DatabaseBackup";
            resources.ApplyResources(this.toolStripMenuItem_DatabaseBackup, "toolStripMenuItem_DatabaseBackup");
            // 
            // toolStripMenuItem_Restore
            // 
            this.toolStripMenuItem_Restore.Name = "toolStripMenuItem_Restore";
            resources.ApplyResources(this.toolStripMenuItem_Restore, "toolStripMenuItem_Restore");
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            resources.ApplyResources(this.toolStripSeparator2, "toolStripSeparator2");
            // 
            // exitToolStripMenuItem
            // 
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            resources.ApplyResources(this.exitToolStripMenuItem, "exitToolStripMenuItem");
            // 
            // helpToolStripMenuItem
            // 
            this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem_FAQ,
            this.toolStripMenuItem_OnlineHelp,
            this.quickStartGuideToolStripMenuItem,
            this.toolStripMenuItem_ReleaseNotes,
            this.genrateTempoaryPasswordToolStripMenuItem,
            this.toolStripSeparator5,
            this.toolStripMenuItem_AboutWindow});
            this.helpToolStripMenuItem.ForeColor = System.Drawing.Color.White;
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            resources.ApplyResources(this.helpToolStripMenuItem, "helpToolStripMenuItem");
            // 
            // toolStripMenuItem_FAQ
            // 
            this.toolStripMenuItem_FAQ.Name = "toolStripMenuItem_FAQ";
            resources.ApplyResources(this.toolStripMenuItem_FAQ, "toolStripMenuItem_FAQ");
            // 
            // toolStripMenuItem_OnlineHelp
            // 
            this.toolStripMenuItem_OnlineHelp.Name = "toolStripMenuItem_OnlineHelp";
            resources.ApplyResources(this.toolStripMenuItem_OnlineHelp, "toolStripMenuItem_OnlineHelp");
            // 
            // quickStartGuideToolStripMenuItem
            // 
            this.quickStartGuideToolStripMenuItem.Name = "quickStartGuideToolStripMenuItem";
            resources.ApplyResources(this.quickStartGuideToolStripMenuItem, "quickStartGuideToolStripMenuItem");
            // 
            // toolStripMenuItem_ReleaseNotes
            // 
            this.toolStripMenuItem_ReleaseNotes.Name = "toolStripMenuItem_ReleaseNotes";
            resources.ApplyResources(this.toolStripMenuItem_ReleaseNotes, "toolStripMenuItem_ReleaseNotes");
            // 
            // genrateTempoaryPasswordToolStripMenuItem
            // 
            resources.ApplyResources(this.genrateTempoaryPasswordToolStripMenuItem, "genrateTempoaryPasswordToolStripMenuItem");
            this.genrateTempoaryPasswordToolStripMenuItem.Name = "genrateTempoaryPasswordToolStripMenuItem";
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            resources.ApplyResources(this.toolStripSeparator5, "toolStripSeparator5");
            // 
            // toolStripMenuItem_AboutWindow
            // 
            this.toolStripMenuItem_AboutWindow.Name = "toolStripMenuItem_AboutWindow";
            resources.ApplyResources(this.toolStripMenuItem_AboutWindow, "toolStripMenuItem_AboutWindow");
            // 
            // contactUsToolStripMenuItem
            // 
            this.contactUsToolStripMenuItem.ForeColor = System.Drawing.Color.White;
            this.contactUsToolStripMenuItem.Name = "contactUsToolStripMenuItem";
            resources.ApplyResources(this.contactUsToolStripMenuItem, "contactUsToolStripMenuItem");
            this.contactUsToolStripMenuItem.Click += new System.EventHandler(this.labelContactUs_Click);
            // 
            // panelsSessions
            // 
            this.panelsSessions.BackColor = System.Drawing.Color.FromArgb(225, 225, 225);
            this.panelsSessions.Controls.Add(this.OpenSessionIDsCount);
            this.panelsSessions.Controls.Add(this.PausedSessionIDsCount);
            this.panelsSessions.Controls.Add(this.UnusedSessionIDsCount);
            this.panelsSessions.Controls.Add(this.label1);
            this.panelsSessions.Controls.Add(this.LabelPausedSessionIDs);
            this.panelsSessions.Controls.Add(this.LabelOpenSessionIDs);
            this.panelsSessions.Controls.Add(this.LabelUnusedSessionIDs);
            this.panelsSessions.Controls.Add(this.toolStripSession);
            resources.ApplyResources(this.panelsSessions, "panelsSessions");
            this.panelsSessions.Name = "panelsSessions";
            // 
            // OpenSessionIDsCount
            // 
            resources.ApplyResources(this.OpenSessionIDsCount, "OpenSessionIDsCount");
            this.OpenSessionIDsCount.ForeColor = System.Drawing.Color.Black;
            this.OpenSessionIDsCount.Name = "OpenSessionIDsCount";
            // 
            // PausedSessionIDsCount
            // 
            resources.ApplyResources(this.PausedSessionIDsCount, "PausedSessionIDsCount");
            this.PausedSessionIDsCount.ForeColor = System.Drawing.Color.Black;
            this.PausedSessionIDsCount.Name = "PausedSessionIDsCount";
            // 
            // UnusedSessionIDsCount
            // 
            resources.ApplyResources(this.UnusedSessionIDsCount, "UnusedSessionIDsCount");
            this.UnusedSessionIDsCount.ForeColor = System.Drawing.Color.Black;
            this.UnusedSessionIDsCount.Name = "UnusedSessionIDsCount";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // LabelPausedSessionIDs
            // 
            resources.ApplyResources(this.LabelPausedSessionIDs, "LabelPausedSessionIDs");
            this.LabelPausedSessionIDs.ForeColor = System.Drawing.Color.Black;
            this.LabelPausedSessionIDs.Name = "LabelPausedSessionIDs";
            // 
            // LabelOpenSessionIDs
            // 
            resources.ApplyResources(this.LabelOpenSessionIDs, "LabelOpenSessionIDs");
            this.LabelOpenSessionIDs.ForeColor = System.Drawing.Color.Black;
            this.LabelOpenSessionIDs.Name = "LabelOpenSessionIDs";
            // 
            // LabelUnusedSessionIDs
            // 
            resources.ApplyResources(this.LabelUnusedSessionIDs, "LabelUnusedSessionIDs");
            this.LabelUnusedSessionIDs.ForeColor = System.Drawing.Color.Black;
            this.LabelUnusedSessionIDs.Name = "LabelUnusedSessionIDs";
            // 
            // toolStripSession
            // 
            resources.ApplyResources(this.toolStripSession, "toolStripSession");
            this.toolStripSession.BackColor = System.Drawing.Color.Transparent;
            this.toolStripSession.GripMargin = new System.Windows.Forms.Padding(2, 0, 2, 2);
            this.toolStripSession.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStripSession.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripSeparator29,
            this._MenulabelNewCustomer,
            this.toolStripSeparator3,
            this._MenulabelSearchCustomer,
            this.toolStripSeparator6,
            this._MenulabelPauseSession,
            this.toolStripSeparator7,
            this._MenulabelOpenSession,
            this.toolStripSeparator8,
            this._MenulabelCloseSession,
            this.toolStripSeparator9,
            this._MenulabelSessionTimer,
            this.toolStripSeparator10,
            this._MenulabelShowAllUnusedSessionIDs,
            this.toolStripSeparator33});
            this.toolStripSession.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.VerticalStackWithOverflow;
            this.toolStripSession.Name = "toolStripSession";
            this.toolStripSession.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.toolStripSession.TabStop = true;
            // 
            // toolStripSeparator29
            // 
            this.toolStripSeparator29.Name = "toolStripSeparator29";
            resources.ApplyResources(this.toolStripSeparator29, "toolStripSeparator29");
            // 
            // _MenulabelNewCustomer
            // 
            resources.ApplyResources(this._MenulabelNewCustomer, "_MenulabelNewCustomer");
            this._MenulabelNewCustomer.Image = GaldaRio.ZalrodexConstants.GetResourceBitmap("new_customer");
            this._MenulabelNewCustomer.Margin = new System.Windows.Forms.Padding(0, 0, 0, 2);
            this._MenulabelNewCustomer.Name = "_MenulabelNewCustomer";
            this._MenulabelNewCustomer.Click += new System.EventHandler(this.LeftMenu_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Margin = new System.Windows.Forms.Padding(0, 0, 0, 1);
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            resources.ApplyResources(this.toolStripSeparator3, "toolStripSeparator3");
            // 
            // _MenulabelSearchCustomer
            // 
            resources.ApplyResources(this._MenulabelSearchCustomer, "_MenulabelSearchCustomer");
            this._MenulabelSearchCustomer.AutoToolTip = false;
            this._MenulabelSearchCustomer.Image = GaldaRio.ZalrodexConstants.GetResourceBitmap("search_customer");
            this._MenulabelSearchCustomer.Name = "_MenulabelSearchCustomer";
            this._MenulabelSearchCustomer.Click += new System.EventHandler(this.LeftMenu_Click);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            resources.ApplyResources(this.toolStripSeparator6, "toolStripSeparator6");
            // 
            // _MenulabelPauseSession
            // 
            resources.ApplyResources(this._MenulabelPauseSession, "_MenulabelPauseSession");
            this._MenulabelPauseSession.Image = GaldaRio.ZalrodexConstants.GetResourceBitmap("pause_session");
            this._MenulabelPauseSession.Name = "_MenulabelPauseSession";
            this._MenulabelPauseSession.Click += new System.EventHandler(this.LeftMenu_Click);
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            resources.ApplyResources(this.toolStripSeparator7, "toolStripSeparator7");
            // 
            // _MenulabelOpenSession
            // 
            resources.ApplyResources(this._MenulabelOpenSession, "_MenulabelOpenSession");
            this._MenulabelOpenSession.Image = GaldaRio.ZalrodexConstants.GetResourceBitmap("open_session");
            this._MenulabelOpenSession.Name = "_MenulabelOpenSession";
            this._MenulabelOpenSession.Click += new System.EventHandler(this.LeftMenu_Click);
            // 
            // toolStripSeparator8
            // 
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            resources.ApplyResources(this.toolStripSeparator8, "toolStripSeparator8");
            // 
            // _MenulabelCloseSession
            // 
            resources.ApplyResources(this._MenulabelCloseSession, "_MenulabelCloseSession");
            this._MenulabelCloseSession.Image = GaldaRio.ZalrodexConstants.GetResourceBitmap("close_session");
            this._MenulabelCloseSession.Name = "_MenulabelCloseSession";
            this._MenulabelCloseSession.Click += new System.EventHandler(this.LeftMenu_Click);
            // 
            // toolStripSeparator9
            // 
            this.toolStripSeparator9.Name = "toolStripSeparator9";
            resources.ApplyResources(this.toolStripSeparator9, "toolStripSeparator9");
            // 
            // _MenulabelSessionTimer
            // 
            resources.ApplyResources(this._MenulabelSessionTimer, "_MenulabelSessionTimer");
            this._MenulabelSessionTimer.Image = GaldaRio.ZalrodexConstants.GetResourceBitmap("session_timer");
            this._MenulabelSessionTimer.Name = "_MenulabelSessionTimer";
            this._MenulabelSessionTimer.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this._MenulabelSessionTimer.Click += new System.EventHandler(this.LeftMenu_Click);
            // 
            // toolStripSeparator10
            // 
            this.toolStripSeparator10.Name = "toolStripSeparator10";
            resources.ApplyResources(this.toolStripSeparator10, "toolStripSeparator10");
            // 
            // _MenulabelShowAllUnusedSessionIDs
            // 
            resources.ApplyResources(this._MenulabelShowAllUnusedSessionIDs, "_MenulabelShowAllUnusedSessionIDs");
            this._MenulabelShowAllUnusedSessionIDs.ForeColor = System.Drawing.SystemColors.ControlText;
            this._MenulabelShowAllUnusedSessionIDs.Image = GaldaRio.ZalrodexConstants.GetResourceBitmap("show_all_unused_token_numbers");
            this._MenulabelShowAllUnusedSessionIDs.Name = "_MenulabelShowAllUnusedSessionIDs";
            this._MenulabelShowAllUnusedSessionIDs.Click += new System.EventHandler(this.LeftMenu_Click);
            // 
            // toolStripSeparator33
            // 
            this.toolStripSeparator33.BackColor = System.Drawing.Color.Maroon;
            this.toolStripSeparator33.ForeColor = System.Drawing.Color.DarkRed;
            this.toolStripSeparator33.Name = "toolStripSeparator33";
            resources.ApplyResources(this.toolStripSeparator33, "toolStripSeparator33");
            // 
            // Terminal
            // 
            resources.ApplyResources(this.Terminal, "Terminal");
            this.Terminal.Name = "Terminal";
            this.Terminal.ReadOnly = true;
            this.Terminal.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Customer
            // 
            resources.ApplyResources(this.Customer, "Customer");
            this.Customer.Name = "Customer";
            this.Customer.ReadOnly = true;
            this.Customer.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Logout
            // 
            this.Logout.HeaderText = GaldaRio.ZalrodexConstants.GetResourceString("String3");
            this.Logout.Name = "Logout";
            this.Logout.ReadOnly = true;
            this.Logout.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Logout.Text = "Logout";
            this.Logout.UseColumnTextForButtonValue = true;
            // 
            // LeftPanel
            // 
            this.LeftPanel.BackColor = System.Drawing.Color.FromArgb(225, 225, 225);
            resources.ApplyResources(this.LeftPanel, "LeftPanel");
            this.LeftPanel.Controls.Add(this.SubLeftPanel);
            this.LeftPanel.Controls.Add(this.LeftTopPanel);
            this.LeftPanel.Name = "LeftPanel";
            // 
            // SubLeftPanel
            // 
            this.SubLeftPanel.BackColor = System.Drawing.Color.Transparent;
            this.SubLeftPanel.Controls.Add(this.panelsReports);
            this.SubLeftPanel.Controls.Add(this.panelsHowToStart);
            this.SubLeftPanel.Controls.Add(this.panelsSessions);
            this.SubLeftPanel.Controls.Add(this.panelsPrint);
            resources.ApplyResources(this.SubLeftPanel, "SubLeftPanel");
            this.SubLeftPanel.Name = "SubLeftPanel";
            // 
            // panelsReports
            // 
            this.panelsReports.BackColor = System.Drawing.Color.FromArgb(225, 225, 225);
            this.panelsReports.Controls.Add(this.toolStripReport);
            resources.ApplyResources(this.panelsReports, "panelsReports");
            this.panelsReports.Name = "panelsReports";
            // 
            // toolStripReport
            // 
            resources.ApplyResources(this.toolStripReport, "toolStripReport");
            this.toolStripReport.BackColor = System.Drawing.Color.Transparent;
            this.toolStripReport.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStripReport.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripSeparator31,
            this._MenulabelDailyRegisterReport,
            this.toolStripSeparator14,
            this._MenulabelMonthlyRegisterReport,
            this.toolStripSeparator15,
            this._MenulabelCustomerDetailsReport,
            this.toolStripSeparator16,
            this._MenulabelExportCustomerDetailsToExcel,
            this.toolStripSeparator17,
            this._MenulabelOtherProductsReport,
            this.toolStripSeparator18,
            this._MenulabelDiscountReport,
            this.toolStripSeparator24,
            this._MenulabelAdminSessionReport,
            this.toolStripSeparator25,
            this._MenulabelCreditReport,
            this.toolStripSeparator26,
            this._MenulabelSearchSessionID,
            this.toolStripSeparator38,
            this._MenulabelPrinterUsage,
            this.toolStripSeparator49,
            this._MenulabelPrinterSummaryReport,
            this.toolStripSeparator50});
            this.toolStripReport.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.VerticalStackWithOverflow;
            this.toolStripReport.Name = "toolStripReport";
            this.toolStripReport.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.toolStripReport.TabStop = true;
            // 
            // toolStripSeparator31
            // 
            this.toolStripSeparator31.Name = "toolStripSeparator31";
            resources.ApplyResources(this.toolStripSeparator31, "toolStripSeparator31");
            // 
            // _MenulabelDailyRegisterReport
            // 
            resources.ApplyResources(this._MenulabelDailyRegisterReport, "_MenulabelDailyRegisterReport");
            this._MenulabelDailyRegisterReport.Image = GaldaRio.ZalrodexConstants.GetResourceBitmap("daily_register_report");
            this._MenulabelDailyRegisterReport.Name = "_MenulabelDailyRegisterReport";
            this._MenulabelDailyRegisterReport.Click += new System.EventHandler(this.LeftMenu_Click);
            // 
            // toolStripSeparator14
            // 
            this.toolStripSeparator14.Margin = new System.Windows.Forms.Padding(0, 0, 0, 1);
            this.toolStripSeparator14.Name = "toolStripSeparator14";
            resources.ApplyResources(this.toolStripSeparator14, "toolStripSeparator14");
            // 
            // _MenulabelMonthlyRegisterReport
            // 
            resources.ApplyResources(this._MenulabelMonthlyRegisterReport, "_MenulabelMonthlyRegisterReport");
            this._MenulabelMonthlyRegisterReport.Image = GaldaRio.ZalrodexConstants.GetResourceBitmap("monthly_register_report_blue");
            this._MenulabelMonthlyRegisterReport.Name = "_MenulabelMonthlyRegisterReport";
            this._MenulabelMonthlyRegisterReport.Click += new System.EventHandler(this.LeftMenu_Click);
            // 
            // toolStripSeparator15
            // 
            this.toolStripSeparator15.Name = "toolStripSeparator15";
            resources.ApplyResources(this.toolStripSeparator15, "toolStripSeparator15");
            // 
            // _MenulabelCustomerDetailsReport
            // 
            resources.ApplyResources(this._MenulabelCustomerDetailsReport, "_MenulabelCustomerDetailsReport");
            this._MenulabelCustomerDetailsReport.Image = GaldaRio.ZalrodexConstants.GetResourceBitmap("customer_detail_report");
            this._MenulabelCustomerDetailsReport.Name = "_MenulabelCustomerDetailsReport";
            this._MenulabelCustomerDetailsReport.Click += new System.EventHandler(this.LeftMenu_Click);
            // 
            // toolStripSeparator16
            // 
            this.toolStripSeparator16.Name = "toolStripSeparator16";
            resources.ApplyResources(this.toolStripSeparator16, "toolStripSeparator16");
            // 
            // _MenulabelExportCustomerDetailsToExcel
            // 
            resources.ApplyResources(this._MenulabelExportCustomerDetailsToExcel, "_MenulabelExportCustomerDetailsToExcel");
            this._MenulabelExportCustomerDetailsToExcel.Image = GaldaRio.ZalrodexConstants.GetResourceBitmap("export_customer_details_to_excel");
            this._MenulabelExportCustomerDetailsToExcel.Name = "_MenulabelExportCustomerDetailsToExcel";
            this._MenulabelExportCustomerDetailsToExcel.Click += new System.EventHandler(this.LeftMenu_Click);
            // 
            // toolStripSeparator17
            // 
            this.toolStripSeparator17.Name = "toolStripSeparator17";
            resources.ApplyResources(this.toolStripSeparator17, "toolStripSeparator17");
            // 
            // _MenulabelOtherProductsReport
            // 
            resources.ApplyResources(this._MenulabelOtherProductsReport, "_MenulabelOtherProductsReport");
            this._MenulabelOtherProductsReport.AutoToolTip = false;
            this._MenulabelOtherProductsReport.Image = GaldaRio.ZalrodexConstants.GetResourceBitmap("other_product_report");
            this._MenulabelOtherProductsReport.Name = "_MenulabelOtherProductsReport";
            this._MenulabelOtherProductsReport.Click += new System.EventHandler(this.LeftMenu_Click);
            // 
            // toolStripSeparator18
            // 
            this.toolStripSeparator18.Name = "toolStripSeparator18";
            resources.ApplyResources(this.toolStripSeparator18, "toolStripSeparator18");
            // 
            // _MenulabelDiscountReport
            // 
            resources.ApplyResources(this._MenulabelDiscountReport, "_MenulabelDiscountReport");
            this._MenulabelDiscountReport.Image = GaldaRio.ZalrodexConstants.GetResourceBitmap("discount_report");
            this._MenulabelDiscountReport.Name = "_MenulabelDiscountReport";
            this._MenulabelDiscountReport.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this._MenulabelDiscountReport.Click += new System.EventHandler(this.LeftMenu_Click);
            // 
            // toolStripSeparator24
            // 
            this.toolStripSeparator24.Name = "toolStripSeparator24";
            resources.ApplyResources(this.toolStripSeparator24, "toolStripSeparator24");
            // 
            // _MenulabelAdminSessionReport
            // 
            resources.ApplyResources(this._MenulabelAdminSessionReport, "_MenulabelAdminSessionReport");
            this._MenulabelAdminSessionReport.AutoToolTip = false;
            this._MenulabelAdminSessionReport.Image = GaldaRio.ZalrodexConstants.GetResourceBitmap("Admin_Session_Report");
            this._MenulabelAdminSessionReport.Name = "_MenulabelAdminSessionReport";
            this._MenulabelAdminSessionReport.Click += new System.EventHandler(this.LeftMenu_Click);
            // 
            // toolStripSeparator25
            // 
            this.toolStripSeparator25.Name = "toolStripSeparator25";
            resources.ApplyResources(this.toolStripSeparator25, "toolStripSeparator25");
            // 
            // _MenulabelCreditReport
            // 
            resources.ApplyResources(this._MenulabelCreditReport, "_MenulabelCreditReport");
            this._MenulabelCreditReport.Image = GaldaRio.ZalrodexConstants.GetResourceBitmap("credit_report_C2R");
            this._MenulabelCreditReport.Name = "_MenulabelCreditReport";
            this._MenulabelCreditReport.Click += new System.EventHandler(this.LeftMenu_Click);
            // 
            // toolStripSeparator26
            // 
            this.toolStripSeparator26.Name = "toolStripSeparator26";
            resources.ApplyResources(this.toolStripSeparator26, "toolStripSeparator26");
            // 
            // _MenulabelSearchSessionID
            // 
            resources.ApplyResources(this._MenulabelSearchSessionID, "_MenulabelSearchSessionID");
            this._MenulabelSearchSessionID.Image = GaldaRio.ZalrodexConstants.GetResourceBitmap("Search_Token_Number");
            this._MenulabelSearchSessionID.Name = "_MenulabelSearchSessionID";
            this._MenulabelSearchSessionID.Click += new System.EventHandler(this.LeftMenu_Click);
            // 
            // toolStripSeparator38
            // 
            this.toolStripSeparator38.Name = "toolStripSeparator38";
            resources.ApplyResources(this.toolStripSeparator38, "toolStripSeparator38");
            // 
            // _MenulabelPrinterUsage
            // 
            resources.ApplyResources(this._MenulabelPrinterUsage, "_MenulabelPrinterUsage");
            this._MenulabelPrinterUsage.Image = GaldaRio.ZalrodexConstants.GetResourceBitmap("product_manual");
            this._MenulabelPrinterUsage.Name = "_MenulabelPrinterUsage";
            this._MenulabelPrinterUsage.Click += new System.EventHandler(this.LeftMenu_Click);
            // 
            // toolStripSeparator49
            // 
            this.toolStripSeparator49.Name = "toolStripSeparator49";
            resources.ApplyResources(this.toolStripSeparator49, "toolStripSeparator49");
            // 
            // _MenulabelPrinterSummaryReport
            // 
            resources.ApplyResources(this._MenulabelPrinterSummaryReport, "_MenulabelPrinterSummaryReport");
            this._MenulabelPrinterSummaryReport.Image = GaldaRio.ZalrodexConstants.GetResourceBitmap("presentation");
            this._MenulabelPrinterSummaryReport.Name = "_MenulabelPrinterSummaryReport";
            this._MenulabelPrinterSummaryReport.Click += new System.EventHandler(this.LeftMenu_Click);
            // 
            // toolStripSeparator50
            // 
            this.toolStripSeparator50.Name = "toolStripSeparator50";
            resources.ApplyResources(this.toolStripSeparator50, "toolStripSeparator50");
            // 
            // panelsHowToStart
            // 
            this.panelsHowToStart.BackColor = System.Drawing.Color.FromArgb(225, 225, 225);
            this.panelsHowToStart.Controls.Add(this.toolStripHelp);
            resources.ApplyResources(this.panelsHowToStart, "panelsHowToStart");
            this.panelsHowToStart.Name = "panelsHowToStart";
            // 
            // toolStripHelp
            // 
            resources.ApplyResources(this.toolStripHelp, "toolStripHelp");
            this.toolStripHelp.BackColor = System.Drawing.Color.Transparent;
            this.toolStripHelp.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStripHelp.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripSeparator30,
            this.labelHowToStart1,
            this.toolStripSeparator27,
            this._MenulabelFAQ,
            this.toolStripSeparator28,
            this._MenulabelDetailedHelp,
            this.toolStripSeparator34,
            this._MenulabelStarterKit,
            this.toolStripSeparator35,
            this._MenulabelProductManual,
            this.toolStripSeparator36,
            this._MenulabelProductPresentation,
            this.toolStripSeparator39});
            this.toolStripHelp.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.VerticalStackWithOverflow;
            this.toolStripHelp.Name = "toolStripHelp";
            this.toolStripHelp.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.toolStripHelp.TabStop = true;
            // 
            // toolStripSeparator30
            // 
            this.toolStripSeparator30.Name = "toolStripSeparator30";
            resources.ApplyResources(this.toolStripSeparator30, "toolStripSeparator30");
            // 
            // labelHowToStart1
            // 
            resources.ApplyResources(this.labelHowToStart1, "labelHowToStart1");
            this.labelHowToStart1.Image = GaldaRio.ZalrodexConstants.GetResourceBitmap("how_to_start");
            this.labelHowToStart1.Name = "labelHowToStart1";
            this.labelHowToStart1.Click += new System.EventHandler(this.labelHowToStart1_Click);
            // 
            // toolStripSeparator27
            // 
            this.toolStripSeparator27.Margin = new System.Windows.Forms.Padding(0, 0, 0, 1);
            this.toolStripSeparator27.Name = "toolStripSeparator27";
            resources.ApplyResources(this.toolStripSeparator27, "toolStripSeparator27");
            // 
            // _MenulabelFAQ
            // 
            resources.ApplyResources(this._MenulabelFAQ, "_MenulabelFAQ");
            this._MenulabelFAQ.Image = GaldaRio.ZalrodexConstants.GetResourceBitmap("FAQ");
            this._MenulabelFAQ.Name = "_MenulabelFAQ";
            this._MenulabelFAQ.Click += new System.EventHandler(this.LeftMenu_Click);
            // 
            // toolStripSeparator28
            // 
            this.toolStripSeparator28.Name = "toolStripSeparator28";
            resources.ApplyResources(this.toolStripSeparator28, "toolStripSeparator28");
            // 
            // _MenulabelDetailedHelp
            // 
            resources.ApplyResources(this._MenulabelDetailedHelp, "_MenulabelDetailedHelp");
            this._MenulabelDetailedHelp.Image = GaldaRio.ZalrodexConstants.GetResourceBitmap("detailed_help");
            this._MenulabelDetailedHelp.Name = "_MenulabelDetailedHelp";
            this._MenulabelDetailedHelp.Click += new System.EventHandler(this.LeftMenu_Click);
            // 
            // toolStripSeparator34
            // 
            this.toolStripSeparator34.Name = "toolStripSeparator34";
            resources.ApplyResources(this.toolStripSeparator34, "toolStripSeparator34");
            // 
            // _MenulabelStarterKit
            // 
            resources.ApplyResources(this._MenulabelStarterKit, "_MenulabelStarterKit");
            this._MenulabelStarterKit.Image = GaldaRio.ZalrodexConstants.GetResourceBitmap("starterkit_C2R");
            this._MenulabelStarterKit.Name = "_MenulabelStarterKit";
            this._MenulabelStarterKit.Click += new System.EventHandler(this.LeftMenu_Click);
            // 
            // toolStripSeparator35
            // 
            this.toolStripSeparator35.Name = "toolStripSeparator35";
            resources.ApplyResources(this.toolStripSeparator35, "toolStripSeparator35");
            // 
            // _MenulabelProductManual
            // 
            resources.ApplyResources(this._MenulabelProductManual, "_MenulabelProductManual");
            this._MenulabelProductManual.AutoToolTip = false;
            this._MenulabelProductManual.Image = GaldaRio.ZalrodexConstants.GetResourceBitmap("product_manual");
            this._MenulabelProductManual.Name = "_MenulabelProductManual";
            this._MenulabelProductManual.Click += new System.EventHandler(this.LeftMenu_Click);
            // 
            // toolStripSeparator36
            // 
            this.toolStripSeparator36.Name = "toolStripSeparator36";
            resources.ApplyResources(this.toolStripSeparator36, "toolStripSeparator36");
            // 
            // _MenulabelProductPresentation
            // 
            resources.ApplyResources(this._MenulabelProductPresentation, "_MenulabelProductPresentation");
            this._MenulabelProductPresentation.Image = GaldaRio.ZalrodexConstants.GetResourceBitmap("presentation");
            this._MenulabelProductPresentation.Name = "_MenulabelProductPresentation";
            this._MenulabelProductPresentation.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this._MenulabelProductPresentation.Click += new System.EventHandler(this.LeftMenu_Click);
            // 
            // toolStripSeparator39
            // 
            this.toolStripSeparator39.Name = "toolStripSeparator39";
            resources.ApplyResources(this.toolStripSeparator39, "toolStripSeparator39");
            // 
            // panelsPrint
            // 
            this.panelsPrint.BackColor = System.Drawing.Color.FromArgb(225, 225, 225);
            this.panelsPrint.Controls.Add(this.ToolStripPrintManager);
            resources.ApplyResources(this.panelsPrint, "panelsPrint");
            this.panelsPrint.Name = "panelsPrint";
            this.CCMhelpProvider.SetShowHelp(this.panelsPrint, ((bool)(resources.GetObject("panelsPrint.ShowHelp"))));
            // 
            // ToolStripPrintManager
            // 
            resources.ApplyResources(this.ToolStripPrintManager, "ToolStripPrintManager");
            this.ToolStripPrintManager.BackColor = System.Drawing.Color.Transparent;
            this.ToolStripPrintManager.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.ToolStripPrintManager.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripSeparator41,
            this.btnHowToSetPM,
            this.toolStripSeparator42,
            this.buttonPrinterSettings,
            this.toolStripSeparator43,
            this.buttonPrintManSettings,
            this.toolStripSeparator44,
            this.btnViewPrinterSettings,
            this.toolStripSeparator45,
            this.buttonPrinterUsageReport,
            this.toolStripSeparator46,
            this.buttonPrinterSummaryReport,
            this.toolStripSeparator47});
            this.ToolStripPrintManager.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.VerticalStackWithOverflow;
            this.ToolStripPrintManager.Name = "ToolStripPrintManager";
            this.ToolStripPrintManager.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.CCMhelpProvider.SetShowHelp(this.ToolStripPrintManager, ((bool)(resources.GetObject("ToolStripPrintManager.ShowHelp"))));
            this.ToolStripPrintManager.TabStop = true;
            // 
            // toolStripSeparator41
            // 
            this.toolStripSeparator41.Name = "toolStripSeparator41";
            resources.ApplyResources(this.toolStripSeparator41, "toolStripSeparator41");
            // 
            // btnHowToSetPM
            // 
            resources.ApplyResources(this.btnHowToSetPM, "btnHowToSetPM");
            this.btnHowToSetPM.Image = GaldaRio.ZalrodexConstants.GetResourceBitmap("how_to_start");
            this.btnHowToSetPM.Name = "btnHowToSetPM";
            this.btnHowToSetPM.Click += new System.EventHandler(this.btnHowToSetPM_Click);
            // 
            // toolStripSeparator42
            // 
            this.toolStripSeparator42.Margin = new System.Windows.Forms.Padding(0, 0, 0, 1);
            this.toolStripSeparator42.Name = "toolStripSeparator42";
            resources.ApplyResources(this.toolStripSeparator42, "toolStripSeparator42");
            // 
            // buttonPrinterSettings
            // 
            resources.ApplyResources(this.buttonPrinterSettings, "buttonPrinterSettings");
            this.buttonPrinterSettings.Image = GaldaRio.ZalrodexConstants.GetResourceBitmap("close_session");
            this.buttonPrinterSettings.Name = "buttonPrinterSettings";
            this.buttonPrinterSettings.Click += new System.EventHandler(this.buttonPrinterSettings_Click);
            // 
            // toolStripSeparator43
            // 
            this.toolStripSeparator43.Name = "toolStripSeparator43";
            resources.ApplyResources(this.toolStripSeparator43, "toolStripSeparator43");
            // 
            // buttonPrintManSettings
            // 
            resources.ApplyResources(this.buttonPrintManSettings, "buttonPrintManSettings");
            this.buttonPrintManSettings.Image = GaldaRio.ZalrodexConstants.GetResourceBitmap("pause_session");
            this.buttonPrintManSettings.Name = "buttonPrintManSettings";
            this.buttonPrintManSettings.Click += new System.EventHandler(this.buttonPrintManSettings_Click);
            // 
            // toolStripSeparator44
            // 
            this.toolStripSeparator44.Name = "toolStripSeparator44";
            resources.ApplyResources(this.toolStripSeparator44, "toolStripSeparator44");
            // 
            // btnViewPrinterSettings
            // 
            resources.ApplyResources(this.btnViewPrinterSettings, "btnViewPrinterSettings");
            this.btnViewPrinterSettings.Image = GaldaRio.ZalrodexConstants.GetResourceBitmap("Product");
            this.btnViewPrinterSettings.Name = "btnViewPrinterSettings";
            this.btnViewPrinterSettings.Click += new System.EventHandler(this.btnViewPrinterSettings_Click);
            // 
            // toolStripSeparator45
            // 
            this.toolStripSeparator45.Name = "toolStripSeparator45";
            resources.ApplyResources(this.toolStripSeparator45, "toolStripSeparator45");
            // 
            // buttonPrinterUsageReport
            // 
            resources.ApplyResources(this.buttonPrinterUsageReport, "buttonPrinterUsageReport");
            this.buttonPrinterUsageReport.Image = GaldaRio.ZalrodexConstants.GetResourceBitmap("product_manual");
            this.buttonPrinterUsageReport.Name = "buttonPrinterUsageReport";
            this.buttonPrinterUsageReport.Click += new System.EventHandler(this.buttonPrinterUsageReport_Click);
            // 
            // toolStripSeparator46
            // 
            this.toolStripSeparator46.Name = "toolStripSeparator46";
            resources.ApplyResources(this.toolStripSeparator46, "toolStripSeparator46");
            // 
            // buttonPrinterSummaryReport
            // 
            resources.ApplyResources(this.buttonPrinterSummaryReport, "buttonPrinterSummaryReport");
            this.buttonPrinterSummaryReport.Image = GaldaRio.ZalrodexConstants.GetResourceBitmap("presentation");
            this.buttonPrinterSummaryReport.Name = "buttonPrinterSummaryReport";
            this.buttonPrinterSummaryReport.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.buttonPrinterSummaryReport.Click += new System.EventHandler(this.buttonPrinterSummaryReport_Click);
            // 
            // toolStripSeparator47
            // 
            this.toolStripSeparator47.Name = "toolStripSeparator47";
            resources.ApplyResources(this.toolStripSeparator47, "toolStripSeparator47");
            // 
            // LeftTopPanel
            // 
            resources.ApplyResources(this.LeftTopPanel, "LeftTopPanel");
            this.LeftTopPanel.Controls.Add(this.DaysLabel);
            this.LeftTopPanel.Name = "LeftTopPanel";
            // 
            // DaysLabel
            // 
            resources.ApplyResources(this.DaysLabel, "DaysLabel");
            this.DaysLabel.ForeColor = System.Drawing.Color.FromArgb(0, 36, 153);
            this.DaysLabel.Name = "DaysLabel";
            // 
            // _MenulabelShowAllCustomers
            // 
            resources.ApplyResources(this._MenulabelShowAllCustomers, "_MenulabelShowAllCustomers");
            this._MenulabelShowAllCustomers.Name = "_MenulabelShowAllCustomers";
            this._MenulabelShowAllCustomers.Click += new System.EventHandler(this.LeftMenu_Click);
            // 
            // TimeTimer
            // 
            this.TimeTimer.Tick += new System.EventHandler(this.TimeTimer_Tick);
            // 
            // quickStartToolTip
            // 
            this.quickStartToolTip.IsBalloon = true;
            this.quickStartToolTip.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Info;
            this.quickStartToolTip.ToolTipTitle = "Quick Start Guide";
            // 
            // BlinkTimer
            // 
            this.BlinkTimer.Interval = 500;
            // 
            // MainPage_Mini
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(225, 225, 225);
            this.ControlBox = true;
            this.Controls.Add(this.splitContainerMain);
            this.Controls.Add(this.LeftPanel);
            this.Controls.Add(this.TopPanel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.MinimizeBox = true;
            this.Name = "MainPage_Mini";
            this.Deactivate += new System.EventHandler(this.MainPage_Deactivate);
            this.Load += new System.EventHandler(this.MainPage_Load);
            this.Activated += new System.EventHandler(this.MainPage_Activated);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainPage_FormClosing);
            this.Resize += new System.EventHandler(this.MainPage_Resize);
            this.splitContainerMain.ResumeLayout(false);
            this.TopPanel.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.toolStripButtonGroup.ResumeLayout(false);
            this.toolStripButtonGroup.PerformLayout();
            this.ToolStripTopHorizontalPanel.ResumeLayout(false);
            this.toolStripTop.ResumeLayout(false);
            this.toolStripTop.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.panelsSessions.ResumeLayout(false);
            this.panelsSessions.PerformLayout();
            this.toolStripSession.ResumeLayout(false);
            this.toolStripSession.PerformLayout();
            this.LeftPanel.ResumeLayout(false);
            this.SubLeftPanel.ResumeLayout(false);
            this.panelsReports.ResumeLayout(false);
            this.toolStripReport.ResumeLayout(false);
            this.toolStripReport.PerformLayout();
            this.panelsHowToStart.ResumeLayout(false);
            this.toolStripHelp.ResumeLayout(false);
            this.toolStripHelp.PerformLayout();
            this.panelsPrint.ResumeLayout(false);
            this.ToolStripPrintManager.ResumeLayout(false);
            this.ToolStripPrintManager.PerformLayout();
            this.LeftTopPanel.ResumeLayout(false);
            this.LeftTopPanel.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
    #endregion
}

using System;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using CCMBusiness;
using CCMEntities;
using CCMUI.Controls;
using CCMUI.UILibrary;
using Zalrodex.Business.C2R;
using GaldaRio;
using GaldaRio.Data;
using GaldaRio.DataType;

namespace CCMUI
{
    /// <summary>
    /// Class for Mini UI session screen.
    /// </summary>
    public partial class SessionScreen_Mini : CCMForm
    {
        #region Data Members
        /// <summary>
        /// Command used when a terminal is shown on the screen.
        /// </summary>
        private const string StartCommand = "ShowTerminal";
        /// <summary>
        /// Creating an instance of Matrix Bussiness Entity.
        /// </summary>
        private CCMBusiness.SystemMatrixBO.SystemMatrixBO SystemMatrixBOObject = new CCMBusiness.SystemMatrixBO.SystemMatrixBO();

        /// <summary>
        /// Holds the Customer Name of the selected grid row.
        /// </summary>
        public string CustomerName = string.Empty;

        /// <summary>
        /// The tracking files already counted into the top 20, so each is counted once.
        /// </summary>
        private readonly System.Collections.Generic.HashSet<string> countedUrlFiles = new System.Collections.Generic.HashSet<string>(StringComparer.OrdinalIgnoreCase);

        /// <summary>
        /// Instance of ViewTermianl class.
        /// </summary>
        private static SessionScreen_Mini ViewTerminalsObject = null;

        /// <summary>
        /// Status of the session
        /// </summary>
        public string SessionStatus = string.Empty;

        /// <summary>
        /// Defining New object for Lock Object.
        /// </summary>
        private static object syncRoot1 = new Object();

        /// <summary>
        /// Lock object. 
        /// </summary>
        private static object syncLock = new Object();

        /// <summary>
        /// Terminal Status.
        /// </summary>
        private TerminalBO.TerminalStatus closeSessionTerminalStatus = TerminalBO.TerminalStatus.Busy;
        public MainPage_Mini MainPageObject;
        public int iSessionID;
        public string LastLogOutTime = String.Empty;
        private int SessionGridRowindex;
        public Thread threadSessions;
        /// <summary>
        /// Splitter distance in pixels, used at load on small screens.
        /// </summary>
        private int Spdis = 606;
        /// <summary>
        /// Wait Timer for server when drive space is low.
        /// </summary>
        private System.Windows.Forms.Timer SerVerDriveSpaceMessageTimer = new System.Windows.Forms.Timer();

        /// <summary>
        /// Method Name for ShowServerDriveSpaceMessage.
        /// </summary>
        private const string FUNCTIONNAME_SERVERDRIVESPACEMESSAGETIMER_TICK = "SerVerDriveSpaceMessageTimer_Tick()";

        /// <summary>
        /// ShowServerDriveSpaceMessage function name.
        /// </summary>
        private const string FUNCTIONNAME_SHOWSERVERDRIVESPACEMESSAGE = "ShowServerDriveSpaceMessage()";

        /// <summary>
        /// Method Name for Url.
        /// </summary>
        private const string FUNCTIONNAME_URLTRACKINGBO_CLINCKSERVERDRIVESPACE = "URLTrackingBO_CLINCKServerDriveSpace()";

        /// <summary>
        /// Module Name.
        /// </summary>
        private const string MODULENAME = "SessionScreen_Mini.cs";

        /// <summary>
        /// URLTracking Folder.
        /// </summary>
        private const string URLTRACKINGFOLDER = "UrlTracking";

        /// <summary>
        /// Function name.
        /// </summary>
        private const string FUNCTIONNAME_URLTRACKINGONLOGOUT = "UrlTrackingOnLogout()";

        #endregion

        #region Delegates
        /// <summary>
        /// Declare the delegate that handles add and delete of terminals.
        /// </summary>
        public delegate void AddDeleteTerminalDelegate();

        /// <summary>
        /// Declare the delegate that shows ShowAllSessionsDelegate message.
        /// </summary>
        private delegate void ShowAllSessionsDelegate();

        /// <summary>
        /// Declare the delegate that updates terminal info.
        /// </summary>
        /// <param name="xiTerminalName">Terminal Name.</param>
        public delegate void UpdateInfoDelegate(string xiTerminalName);

        /// <summary>
        /// Declare the delegate that updates the session counts.
        /// </summary>
        /// <param name="xiTerminalsCount">Number of Terminals.</param>
        /// <param name="xiConnectedCount">Number of Terminals Connected.</param>
        /// <param name="xiSwitchedOffCount">Number of Terminals SwitchedOff.</param>
        /// <param name="xiBusyCount">Number of Terminals Busy.</param>
        /// <param name="xiIdleCount">Number of Terminals Idle.</param>
        public delegate void UpdateCountDelegate(int xiTerminalsCount, int xiConnectedCount, int xiSwitchedOffCount, int xiBusyCount, int xiIdleCount);

        /// <summary>
        /// Declare the delegate that updates the terminal status.
        /// </summary>
        /// <param name="xiTerminal">Terminal Name.</param>
        /// <param name="xiTerminalStatus">Status code.</param>
        /// <param name="xiCommand">Command received from the terminal.</param>
        /// <param name="xiVersion">Version info about terminal.</param>
        public delegate void ChangeStatusDelegate(String xiTerminal, TerminalBO.TerminalStatus xiTerminalStatus, string xiCommand, string xiVersion);

        /// <summary>
        /// Declare the delegate that handles terminal message.
        /// </summary>
        /// <param name="xiTerminalName">Terminal Message.</param>
        public delegate void TerminalMessageDelegate(String xiTerminalName);

        /// <summary>
        /// Declare the delegate that show server drive space.
        /// </summary>
        /// <param name="xiMessage">Variable Message.</param>
        /// <param name="xiInterval">Variable Message.</param>
        public delegate void DataBindDelegate(string xiMessage, int xiInterval);
        #endregion
        #region Constructor

        /// <summary>
        /// Constructor of the view termianl class.
        /// </summary>
        public SessionScreen_Mini()
        {
            // These are static events, so each one keeps a reference to this form for as long as
            // it stays subscribed.
            InitializeComponent();

            // Register for terminal status change event.
            TerminalBO.TerminalStatusChanged += new TerminalBO.TerminalStatusChangedHandler(this.TerminalStatusChanged);

            // Register for duplicate terminal change event.
            TerminalBO.DuplicateTerminalFound += new TerminalBO.DuplicateTerminalFoundHandler(this.DuplicateTerminalFound);

            // Register for terminal added event.
            TerminalBO.TerminalAdded += new TerminalBO.TerminalAddedHandler(this.TerminalAdded);

            // Register for terminal info changed event.
            TempSessionBO.UpdateInfo += new TempSessionBO.UpdateTerminalInfoHandler(this.UpdateTerminalInfo);

            // Register Drive Space Event.
            if (!URLTrackingBO.IsHandleRegistered_CLINCKServerDriveSpace())
            {
                URLTrackingBO.CLINCKServerDriveSpace += new URLTrackingBO.ServerDriveSpaceHandler(this.URLTrackingBO_CLINCKServerDriveSpace);
            }
        }
        #endregion

        /// <summary>
        /// Handles the load event.
        /// </summary>
        /// <param name="sender"> Sender.</param>
        /// <param name="e">EventArgs e.</param>
        void ViewTerminals_Load(object sender, EventArgs e)
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;

                // Show all the sessions.
                ShowAllSessions();

                // The first row is selected at once, so the selected-session fields and the token
                // buttons are set before terminals load.
                if (this.SessionGrid.Rows.Count > 0)
                {
                    SessionGrid_CellClick(sender, new DataGridViewCellEventArgs(0, 0));
                }

                // Populate the terminal on the screen.
                ShowTerminalsOnScreen();

                this.Cursor = Cursors.Default;

                // Either dimension at or below 1024x768 uses the fixed splitter distance.
                if (SystemInformation.PrimaryMonitorSize.Width <= 1024 || SystemInformation.PrimaryMonitorSize.Height <= 768)
                {
                    this.ExpandCollapseSplitCont.SplitterDistance = Spdis;
                }
               
            }
            catch (Exception ex)
            {
                // Save the exception to the log file.
               EWSBO.RealTimeSaveErrorAsync(ex.Message, "ViewTerminals_Load", MODULENAME);
            }
        }

        /// <summary>
        /// Handles the cell click event.
        /// </summary>
        /// <param name="sender">Sender.</param>
        /// <param name="e">EventArgs e.</param>
        private void SessionGrid_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // RowIndex -1 is a header click, which must not change the selection.
                if (this.SessionGrid.CurrentCell != null && e.RowIndex > -1)
                {
                    this.iSessionID = StringUtils.ObjectToInteger(SessionGrid.GetSelectedColumnValue("SessionID"));
                    this.CustomerName = StringUtils.objectToString(SessionGrid.GetSelectedColumnValue("CustName"));
                    this.SessionStatus = StringUtils.objectToString(SessionGrid.GetSelectedColumnValue("Status"));
                    // hh:mm tt gives 12-hour time with the current culture's designator, for
                    // example 14:05 becomes "02:05 PM".
                    this.LastLogOutTime = StringUtils.StringToDateTime(SessionGrid.GetSelectedColumnValue("TimeOut")).ToString("hh:mm tt");
                    this.SessionGridRowindex = this.SessionGrid.CurrentRow.Index;
                    if (MainPageObject != null)
                    {
                        MainPageObject.EnableDisableTokenButtons(SessionStatus);
                    }
                }
            }
            catch (Exception ex)
            {
                // Save the exception to the log file.
                EWSBO.RealTimeSaveErrorAsync(ex.Message, "SessionGrid_CellClick", MODULENAME);
            }
        }

        /// <summary>
        /// Handles the Sorted event of SessionGrid.
        /// </summary>
        /// <param name="sender">sender.</param>
        /// <param name="e">e as eventargs.</param>
        void SessionGrid_Sorted(object sender, EventArgs e)
        {
            try
            {
                if (this.SessionGrid.DataSource != null && this.SessionGrid.Rows.Count > 0 && this.SessionGridRowindex > -1)
                {
                    SetSessionGridBackGroundColor(this.SessionGrid);

                    // After a sort, the selection follows the stored row position, not the
                    // session, so another session may now sit at that index.
                    SessionGrid.CurrentCell = SessionGrid["SessionID", this.SessionGridRowindex];
               
                    if (this.SessionGrid.CurrentCell != null)
                    {
                        this.SessionGrid.CurrentCell.Selected = true;
                        SessionGrid_CellClick(null, new DataGridViewCellEventArgs(this.SessionGrid.CurrentCell.ColumnIndex, this.SessionGrid.CurrentCell.RowIndex));
                    }
                }
            }
            catch (Exception ex)
            {
              // Save the exception to the log file.
              EWSBO.RealTimeSaveErrorAsync(ex.Message, "SessionGrid_Sorted", MODULENAME);
            }
        }
        #region Terminal Events
        /// <summary>
        /// Shows all the terminals.
        /// </summary>
        private void ShowTerminalsOnScreen()
        {
            try
            {
                // Posting with BeginInvoke lets worker-thread callers return at once. The real
                // work happens on the UI thread.
                if (this.InvokeRequired)
                {
                    this.BeginInvoke(new AddDeleteTerminalDelegate(this.ShowTerminalsOnScreen));
                }
                else
                {
                    // Remove all the items from the terminal list
                    this.TerminalListView.Controls.Clear();

                    // Fetch all the terminals to be shown.
                    DataTable terminals = TerminalBO.GetTerminals(null);

                    // If terminals are there.
                    if (terminals != null && terminals.Rows.Count > 0)
                    {
                        foreach (DataRow terminalRow in terminals.Rows)
                        {
                            // Add labels to the list by creating the object of the control locally.
                            CCMListLabelItem terminalItem = new CCMListLabelItem();

                            // Set the properties of the label.
                            terminalItem.TextAlign = ContentAlignment.MiddleLeft;
                            terminalItem.TerminalId = StringUtils.ObjectToInteger(terminalRow["tTerminalId"]);
                            terminalItem.TerminalName = StringUtils.objectToString(terminalRow["TerminalName"]).Trim();
                            terminalItem.Version = StringUtils.objectToString(terminalRow["Version"]);
                            terminalItem.Text = terminalItem.TerminalName.Trim();  
                            terminalItem.Name = terminalItem.TerminalName.Trim();

                            terminalItem.Dock = DockStyle.Fill;
                            terminalItem.AutoSize = true;
                            terminalItem.Padding = new Padding(0, 6, 10, 0);
                            terminalItem.BackColor = Color.Transparent;                          
                            
                            // Check if an item with same name and from pc is already added to the list.  
                            Control[] found = this.TerminalListView.Controls.Find(terminalItem.Name, true);
                            if (found != null && found.Length == 0)
                            {
                                this.TerminalListView.Controls.Add(terminalItem);
                            }

                            // Set the initial terminal status.
                            String status = null;
                            TerminalBO.TerminalStatus terminalStatus = TerminalBO.TerminalStatus.PoweredOff;
                            status = StringUtils.objectToString(terminalRow["TerminalStatus"]);
                            if (status != null && status.Length > 0)
                            {
                                // Enum.Parse ignores case. A name that is not a TerminalStatus
                                // member throws, and the catch ends the loop, so the rows after it
                                // are not added.
                                terminalStatus = (TerminalBO.TerminalStatus)Enum.Parse(typeof(TerminalBO.TerminalStatus), status, true);

                                // A stored Busy status is shown as Offlined at startup. The
                                // terminal stays hidden until it reports again.
                                if (terminalStatus == TerminalBO.TerminalStatus.Busy)
                                {
                                    terminalStatus = TerminalBO.TerminalStatus.Offlined;
                                }
                            }

                            // On the UI thread this call runs at once. Because it reloads the
                            // session grid, every terminal row in the list causes one reload.
                            TerminalStatusChanged(terminalItem.Name, terminalStatus, StartCommand, terminalItem.Version);
                        }

                        ShowCountOnScreen();
                    }
                    else
                    {
                        // When no terminal rows come back, the counters are reset so the panel
                        // shows zero.
                        this.totalTerminals = 0;
                        this.idleTerminals = 0;
                        this.busyTerminals = 0;
                        ShowCountOnScreen();
                    }
                }
            }
            catch (Exception ex)
            {
                // Save the exception to the log file.
               EWSBO.RealTimeSaveErrorAsync(ex.Message, "ShowTerminalsOnScreen", MODULENAME);
            }
        }
        /// <summary>
        /// Duplicate terminal message handler for thread safe operation.
        /// </summary>
        /// <param name="xiTerminalName">The terminal that is duplicate.</param>
        private void DuplicateTerminalFound(String xiTerminalName)
        {
            try
            {
                if (this.InvokeRequired)
                {
                    this.BeginInvoke(new TerminalMessageDelegate(this.DuplicateTerminalFound), new object[] { xiTerminalName });
                }
            }
            catch (Exception ex)
            {
                // Save the exception to the log file.
                EWSBO.RealTimeSaveErrorAsync(ex.Message, "DuplicateTerminalFound", MODULENAME);
            }
        }

        /// <summary>
        /// Terminal added message handler for thread safe operation.
        /// </summary>
        /// <param name="xiTerminalName">The terminal that is added.</param>
        private void TerminalAdded(String xiTerminalName)
        {
            try
            {
                if (this.InvokeRequired)
                {
                    this.BeginInvoke(new TerminalMessageDelegate(this.TerminalAdded), new object[] { xiTerminalName });
                }
                else
                {
                    // Retrieve the Terminal Info from DB. 
                    DataTable temp = TerminalBO.GetTerminals(xiTerminalName);
                    if (temp != null && temp.Rows.Count > 0)
                    {
                        // Get the terminal row from db.
                        DataRow terminalRow = temp.Rows[0];

                        CCMListLabelItem terminalItem = new CCMListLabelItem();

                        // Set the properties of the label.
                        terminalItem.TextAlign = ContentAlignment.MiddleLeft;
                        terminalItem.TerminalId = StringUtils.ObjectToInteger(terminalRow["tTerminalId"]);
                        terminalItem.TerminalName = StringUtils.objectToString(terminalRow["TerminalName"]).Trim();
                        terminalItem.Version = StringUtils.objectToString(terminalRow["Version"]);
                        terminalItem.Text = terminalItem.TerminalName.Trim();
                        terminalItem.Name = terminalItem.TerminalName.Trim();

                        terminalItem.Dock = DockStyle.Fill;
                        terminalItem.AutoSize = true;
                        terminalItem.Padding = new Padding(0, 6, 10, 0);
                        terminalItem.BackColor = Color.Transparent;

                        Control[] found = TerminalListView.Controls.Find(terminalItem.Name, true);
                        if (found != null && found.Length == 0)
                        {
                            TerminalListView.Controls.Add(terminalItem);
                        }

                        String status = StringUtils.objectToString(terminalRow["TerminalStatus"]);

                        // Unlike the full load, any non-empty stored status counts as Busy here.
                        // Only an empty status gives Idle.
                        TerminalBO.TerminalStatus terminalStatus = TerminalBO.TerminalStatus.Idle;

                        if (status != null && status.Length > 0)
                        {
                            terminalStatus = TerminalBO.TerminalStatus.Busy;
                        }
                        
                        // HANDSHAKE lets an idle terminal trigger the offline-session reload in
                        // TerminalStatusChanged.
                        TerminalStatusChanged(terminalItem.Name, terminalStatus, "HANDSHAKE", terminalItem.Version);

                        this.totalTerminals++;

                        ShowCountOnScreen();
                    }
                }
            }
            catch (Exception ex)
            {
                // Save the exception to the log file.
               EWSBO.RealTimeSaveErrorAsync(ex.Message, "TerminalAdded", MODULENAME);
            }
        }

        /// <summary>
        /// Shows the count on screen.
        /// </summary>
        private void ShowCountOnScreen()
        {
            this.IdleCount.Text = this.idleTerminals.ToString(CultureInfo.InvariantCulture);
            this.BusyCount.Text = this.busyTerminals.ToString(CultureInfo.InvariantCulture);

            // Connected is the sum of idle and busy, for example 4 idle and 3 busy show 7.
            int con = this.idleTerminals + this.busyTerminals;

            this.ConnectedTerminalsCount.Text = con.ToString(CultureInfo.InvariantCulture);
        }


        /// <summary>
        /// Updates the terminal info for thread safe operation.
        /// </summary>
        /// <param name="xiTerminalName">Terminal Name.</param>
        private void UpdateTerminalInfo(string xiTerminalName)
        {
            try
            {
                if (this.InvokeRequired)
                {
                    this.BeginInvoke(new UpdateInfoDelegate(this.UpdateTerminalInfo), new object[] { xiTerminalName });
                }
                else
                {
                    // Update the session list for any change.
                    this.ShowAllSessions();
                  
                }
            }
            catch (Exception ex)
            {
                // Save the exception to the log file.
               EWSBO.RealTimeSaveErrorAsync(ex.Message, "UpdateTerminalInfo", MODULENAME);
            }
        }


        /// <summary>
        /// Fills the footer with the session count and the summed amount, and passes the per-state
        /// counts to the main page. It does nothing when the table is null.
        /// </summary>
        private void SessionFooterInfo(DataTable SessionDataTable, DataTable TerminalDataTable)
        {
            try
            {
                if (SessionDataTable != null)
                {
                    this.LabelTotalSessionsCount.Text = StringUtils.objectToString(SessionDataTable.Rows.Count);
                    // The filters compare the SessionStatus column with state names. The first
                    // count passed to PopulateSessionsCount filters on New.
                    string Active = string.Format("{0} = {1}", "SessionStatus", CDBUtils.convertTextToDBString(StringUtils.objectToString(MSessionIDBO.SessionStatus.New)));
                    string Pause = string.Format("{0} = {1}", "SessionStatus", CDBUtils.convertTextToDBString(StringUtils.objectToString(MSessionIDBO.SessionStatus.Pause)));
                    string Open = string.Format("{0} = {1}", "SessionStatus", CDBUtils.convertTextToDBString(StringUtils.objectToString(MSessionIDBO.SessionStatus.Open)));

                    int ActiveSession = StringUtils.ObjectToInteger(SessionDataTable.Compute("COUNT(SessionId)", Active));
                    int OpenSession = StringUtils.ObjectToInteger(SessionDataTable.Compute("COUNT(SessionId)", Open));
                    int pauseSession = StringUtils.ObjectToInteger(SessionDataTable.Compute("COUNT(SessionId)", Pause));

                    if (MainPageObject != null)
                    {
                        MainPageObject.PopulateSessionsCount(ActiveSession,
                    OpenSession, pauseSession);
                    }
                  
                    // Negative sums are shown as 0. With the invariant N0 format, 12345.6 is shown
                    // as "12,346".
                    double totalCalculatedAmount = StringUtils.ObjectToDouble(SessionDataTable.Compute("SUM(TotalCalculatedAmount)", string.Empty));
                    if (totalCalculatedAmount<0)
                    {
                        totalCalculatedAmount = 0;
                    }
   
                    this.LabelTotalAmount.Text = totalCalculatedAmount.ToString("N0", CultureInfo.InvariantCulture.NumberFormat);
                    this.LabelTotalSessionsCount.Text = StringUtils.objectToString(SessionDataTable.Rows.Count);
                }
            }
            catch (Exception ex)
            {
                // Save the exception to the log file.
                EWSBO.RealTimeSaveErrorAsync(ex.Message, "SessionFooterInfo", MODULENAME);
            }
        }
        /// <summary>
        /// Show the server drive space.
        /// </summary>
        /// <param name="xiMessage">Variable Message.</param>
        /// <param name="xiInterval">Time for which the message is shown.</param>
        private void ShowServerDriveSpaceMessage(String xiMessage,int xiInterval)
        {
            try
            {
                this.DriveSpaceMessageLabel.Visible = true;
                this.DriveSpaceMessageLabel.Text = xiMessage;
                // The interval is the time the message stays visible. Windows Forms Timer rejects
                // values below 1 with an exception, which the catch logs.
                this.SerVerDriveSpaceMessageTimer.Interval = xiInterval;
                this.SerVerDriveSpaceMessageTimer.Tick += new EventHandler(SerVerDriveSpaceMessageTimer_Tick);
                this.SerVerDriveSpaceMessageTimer.Start();
            }
            catch (Exception ex)
            {
                // Save the exception to the log file.
               EWSBO.RealTimeSaveErrorAsync(ex.Message, FUNCTIONNAME_SHOWSERVERDRIVESPACEMESSAGE, MODULENAME);
            }
        }
        /// <summary>
        /// Handles the timer tick event.
        /// </summary>
        /// <param name="sender">Sender.</param>
        /// <param name="e">EventArgs e.</param>
        private void SerVerDriveSpaceMessageTimer_Tick(object sender, EventArgs e)
        {
            try
            {
                // If timer object is not null.
                if (this.SerVerDriveSpaceMessageTimer != null)
                {
                    // Stop the object.
                    this.SerVerDriveSpaceMessageTimer.Stop();
                    // Hide the drive space label.
                    this.DriveSpaceMessageLabel.Visible = false;
                    this.DriveSpaceMessageLabel.Text = string.Empty;
                }
            }
            catch (Exception ex)
            {
                // Save the exception to the log file.
               EWSBO.RealTimeSaveErrorAsync(ex.Message, FUNCTIONNAME_SERVERDRIVESPACEMESSAGETIMER_TICK, MODULENAME);
            }
        }
        /// <summary>
        /// Checks for the Drive Space in the URL Tracking Class.
        /// </summary>
        /// <param name="xiMessage">If Available Space is less then will pass The Message. If space is ok then it will be Blank.</param>
        /// <param name="xiInterval">is the time interval for which the message should be displayed till.</param>
        private void URLTrackingBO_CLINCKServerDriveSpace(string xiMessage,int xiInterval)
        {
            try
            {
                // The drive-space event can arrive on a worker thread. BeginInvoke posts the call
                // to the UI thread and returns without waiting.
                if (this.InvokeRequired)
                {
                    // Thread saft operation.
                    this.BeginInvoke(new DataBindDelegate(this.URLTrackingBO_CLINCKServerDriveSpace), new object[] { xiMessage, xiInterval});
                }
                else
                {
                    ShowServerDriveSpaceMessage(xiMessage, xiInterval);
                }
            }
            catch (Exception ex)
            {
                // Save the exception to the log file.
               EWSBO.RealTimeSaveError(ex, FUNCTIONNAME_URLTRACKINGBO_CLINCKSERVERDRIVESPACE, MODULENAME);
            }
        }

        /// <summary>
        /// Updates the Taken time to Recent Website.
        /// </summary>
        /// <param name="xiSessionId">Session Id.</param>
        /// <param name="xiFromDt">Session from date</param>
        /// <param name="xiTerminalname">Terminal Name to Fetch Terminal Code.</param>
        public void UrlTrackingOnLogout(int xiSessionId,string xiFromDt ,string xiTerminalname)
        {
            try
            {
                // Calling function to get Url Filepath.
                string urlFolderPath = AdditionalSettingBO.GetAdditionalSettingValue("UrlTrackingFilePath");

                // If url path is empty.
                if (string.IsNullOrEmpty(urlFolderPath))
                {
                    // An empty setting falls back to a UrlTracking folder next to the executable.
                    urlFolderPath = Path.Combine(Application.StartupPath, URLTRACKINGFOLDER);
                }

                string terminalcode = string.Empty;
                TerminalEntity terminal = new TerminalEntity();
                string wsSqlTerminal = string.Format("{0} = {1}", "TerminalName", CDBUtils.convertTextToDBString(xiTerminalname));
                CProcessingStatus status = TerminalBO.selectEntity(wsSqlTerminal, terminal);

                // Tracking is skipped when no terminal matches the name.
                if (status.ProcessingStatus == CProcessingStatus.Status.STATUSOK)
                {
                    terminalcode = StringUtils.objectToString(terminal.TerminalCode);
                    string pathappend, filepath, filename;
                    DateTime currentDate = DateTime.Now;
                    // The files live under folder\ddMMyyyy\terminal code\, with the current date
                    // rather than the session start. The file name is
                    // sessionId_CustomerName_fromTime.csv, for example "42_Guest_1430.csv".
                    pathappend = Path.Combine(currentDate.ToString("ddMMyyyy"), terminalcode);
                    filepath = Path.Combine(urlFolderPath, pathappend);
                    // CustomerName comes from the selected grid row, so the selected row has to be
                    // the session being tracked.
                    filename = string.Concat(xiSessionId, "_", CustomerName, "_", xiFromDt, ".csv");
                    // A pause whose logout failed counts the stint's file, and Close Token counts every stint of the token: a file is counted once.
                    string trackingFile = Path.Combine(filepath, filename);
                    if (File.Exists(trackingFile) && countedUrlFiles.Add(trackingFile))
                        URLTrackingBO.CalCulateTop20Sites(filepath, filename, urlFolderPath);
                }
            }
            catch (Exception ex)
            {
                // Save the exception to the log file.
               EWSBO.RealTimeSaveError(ex, FUNCTIONNAME_URLTRACKINGONLOGOUT, MODULENAME);
            }
        }

        /// <summary>
        /// Changes the status of a terminal in the list for thread safe operation.
        /// </summary>
        /// <param name="xiTerminalName">Terminal Name.</param>
        /// <param name="xiTerminalStatus">New status of the terminal.</param>
        /// <param name="xiCommand">Command received from the terminal.</param>
        /// <param name="xiVersion">Version info about terminal.</param>
        public void TerminalStatusChanged(String xiTerminalName, TerminalBO.TerminalStatus xiTerminalStatus, string xiCommand, string xiVersion)
        {
            try
            {
                if (this.InvokeRequired)
                {
                    this.BeginInvoke(new ChangeStatusDelegate(this.TerminalStatusChanged), new object[] { xiTerminalName, xiTerminalStatus, xiCommand, xiVersion });
                }
                else
                {
                    // The cast in this loop requires every child of TerminalListView to be a
                    // CCMListLabelItem. Any other control throws InvalidCastException, which is
                    // logged by the catch below.
                    foreach (CCMListLabelItem terminalItem in this.TerminalListView.Controls)
                    {
                        // Names are matched without regard to case. Only the first matching item
                        // is updated.
                        if (string.Compare(terminalItem.Name, xiTerminalName, true) == 0)
                        {
                            switch (xiTerminalStatus)
                            {
                                // Powered-off, offlined and busy terminals are hidden, so the list
                                // shows only idle and unknown terminals. Statuses without a case
                                // here, such as Locked, leave visibility as it was.
                                case TerminalBO.TerminalStatus.PoweredOff:
                                case TerminalBO.TerminalStatus.Offlined:
                                    terminalItem.Visible = false;
                                    break;
                                case TerminalBO.TerminalStatus.Busy:
                                    terminalItem.Visible = false;
                                    break;
                                case TerminalBO.TerminalStatus.Idle:
                                    terminalItem.Visible = true;
                                    // An Idle report may still be turned into Busy below,
                                    // depending on the sessions the grid holds for this terminal.
                                    int activeSessionCount = 0;
                                    if (this.SessionGrid.DataSource != null && this.SessionGrid.Rows.Count > 0)
                                    {
                                        DataTable sessions = (DataTable)this.SessionGrid.DataSource;
                                        if (sessions != null)
                                        {
                                            // Count the active sessions running on this terminal.
                                            string activeFilter = string.Format("{0} = {1}", "SessionStatus", CDBUtils.convertTextToDBString(StringUtils.objectToString(MSessionIDBO.SessionStatus.Active)));
                                            string terminalFilter = string.Format("{0} = {1}", "TerminalName", CDBUtils.convertTextToDBString(xiTerminalName));
                                            string activeTerminalFilter = activeFilter + " AND " + terminalFilter;
                                            activeSessionCount = StringUtils.ObjectToInteger(sessions.Compute("COUNT(SessionId)", activeTerminalFilter));

                                            // A HANDSHAKE from a terminal that still has an
                                            // Offline session in the grid reloads all sessions, so
                                            // that row picks up its new state.
                                            if (string.Compare(xiCommand, "HANDSHAKE", true) == 0)
                                            {
                                                // Refresh the sessions if this terminal has an offline session.
                                                string offlineFilter = string.Format("{0} = {1}", "SessionStatus", CDBUtils.convertTextToDBString(StringUtils.objectToString(MSessionIDBO.SessionStatus.Offline)));
                                                string offlineTerminalFilter = offlineFilter + " AND " + terminalFilter;
                                                int offlineSessionCount = StringUtils.ObjectToInteger(sessions.Compute("COUNT(SessionId)", offlineTerminalFilter));
                                                if (offlineSessionCount > 0)
                                                {
                                                    ShowAllSessions();
                                                }
                                            }
                                        }
                                    }

                                    // A SESSIONHANDSHAKE while the terminal has an Active session
                                    // means the terminal is in use. It is hidden and stored as
                                    // Busy, even though Idle was reported.
                                    if (string.Compare(xiCommand, "SESSIONHANDSHAKE", true) == 0 && activeSessionCount > 0)
                                    {
                                        terminalItem.Visible = false;
                                        xiTerminalStatus = TerminalBO.TerminalStatus.Busy;
                                    }

                                    break;
                                case TerminalBO.TerminalStatus.Unknown:
                                    terminalItem.Visible = true;
                                    break;
                            }

                            if (xiVersion != null && xiVersion.Length > 0)
                            {
                                terminalItem.Version = xiVersion;
                            }

                            // This stores the status after any override above, so the item can
                            // hold Busy although Idle was passed in.
                            terminalItem.TerminalStatus = xiTerminalStatus;
                            break;
                        }
                    }

                    // The session grid is reloaded on every status change, including when no item
                    // matched the name.
                    ShowAllSessions();
                }
            }
            catch (Exception ex)
            {
                // Save the exception to the log file.
                EWSBO.RealTimeSaveErrorAsync(ex.Message, "TerminalStatusChanged", MODULENAME);
            }
        }
        #endregion

        #region Session Methods

        /// <summary>
        /// Handles the Session Grid Row Color
        /// </summary>
       private void SetSessionGridBackGroundColor(DataGridView SessionsGrid)
       {
           #region Try
           try
           {
               for (int iCount = 0; iCount < SessionsGrid.Rows.Count; iCount++)
               {
                   // Setting color to Active Session.
                   if (StringUtils.objectToString(SessionsGrid.Rows[iCount].Cells["Status"].Value) == StringUtils.objectToString(MSessionIDBO.SessionStatus.Active))
                   {
                       SessionsGrid.Rows[iCount].Cells["Status"].Style.ForeColor = ColorManager.SessionActiveColor();

                   }
                   // Setting color to Open Session.
                   else if (StringUtils.objectToString(SessionsGrid.Rows[iCount].Cells["Status"].Value) == StringUtils.objectToString(MSessionIDBO.SessionStatus.Open))
                   {
                       SessionsGrid.Rows[iCount].Cells["Status"].Style.ForeColor = ColorManager.SessionOpenColor();
                   }
                   // Setting color to Pause Session.
                   else if (StringUtils.objectToString(SessionsGrid.Rows[iCount].Cells["Status"].Value) == StringUtils.objectToString(MSessionIDBO.SessionStatus.Pause))
                   {
                       SessionsGrid.Rows[iCount].Cells["Status"].Style.ForeColor = ColorManager.SessionPauseColor();
                   }
                   // Setting color to Close Session.
                   else if (StringUtils.objectToString(SessionsGrid.Rows[iCount].Cells["Status"].Value) == StringUtils.objectToString(MSessionIDBO.SessionStatus.Close))
                   {
                       SessionsGrid.Rows[iCount].Cells["Status"].Style.ForeColor = ColorManager.SessionCloseColor();
                   }
                   // Setting font to Offline Session
                   else if (StringUtils.objectToString(SessionsGrid.Rows[iCount].Cells["Status"].Value) == StringUtils.objectToString(MSessionIDBO.SessionStatus.Offline))
                   {
                       // Offline rows get a bold status and a plain text cell in place of the name
                       // link, so no customer details can be opened from them.
                       SessionsGrid.Rows[iCount].Cells["Status"].Style.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                       SessionGrid.Rows[iCount].Cells["CustName"] = new DataGridViewTextBoxCell();
                   }
               }
           }
           #endregion

           #region Catch Exception
           catch (Exception ex)
           {
               // Save the exception to the log file.
               EWSBO.RealTimeSaveErrorAsync(ex.Message, "SetSessionGridBackGroundColor", MODULENAME);
           }
           #endregion
       }

        /// <summary>
        /// Show the all  active, Closed,pause, session sorted.
        /// </summary>       
        public void ShowAllSessions()
        {
            #region try
            try
            {
                int SessionId = 0;

                DataTable dtAllActiveSessions = new DataTable();

                CProcessingStatus proStatus = MCustomerSessionBO.GetAllSessionDetails(out dtAllActiveSessions);

                // If the fetch fails, the grid keeps its previous data, but the reselect block
                // below still runs.
                if (proStatus.ProcessingStatus == CProcessingStatus.Status.STATUSOK && dtAllActiveSessions != null)
                {
                    // Only the designer columns are shown. Each one is mapped by DataPropertyName
                    // to a column of the returned table.
                    this.SessionGrid.AutoGenerateColumns = false;

                    SessionGrid.Columns["SessionID"].DataPropertyName = "SessionId";
                    SessionGrid.Columns["CustName"].DataPropertyName = "CustomerName";
                    SessionGrid.Columns["Terminal"].DataPropertyName = "TerminalName";
                    SessionGrid.Columns["TimeIn"].DataPropertyName = "FromDt";
                    SessionGrid.Columns["TimeOut"].DataPropertyName = "ToDt";
                    SessionGrid.Columns["Total"].DataPropertyName = "Minutes";
                    SessionGrid.Columns["Amount"].DataPropertyName = "TotalAmount";
                    SessionGrid.Columns["Status"].DataPropertyName = "SessionStatus";
                    SessionGrid.Columns["CustomerId"].DataPropertyName = "CustomerId";
                    SessionGrid.Columns["CustomerSessionId"].DataPropertyName = "CustomerSessionId";
                    SessionGrid.Columns["OtherProductPrice"].DataPropertyName = "OtherProductPrice";
                    // This name is read from the table itself, so a result without
                    // TotalCalculatedAmount throws, and the whole refresh is logged and skipped.
                    SessionGrid.Columns["TotalCalculatedAmount"].DataPropertyName = dtAllActiveSessions.Columns["TotalCalculatedAmount"].ColumnName;

                    // The selected session id is captured before rebinding, because replacing
                    // DataSource resets the current cell. It stays 0 when nothing is selected.
                    if ((this.SessionGrid.DataSource != null && this.SessionGrid.Rows.Count > 0) && (this.SessionGrid.CurrentCell != null))
                    {
                        SessionId = StringUtils.ObjectToInteger(SessionGrid.CurrentRow.Cells["SessionID"].Value);
                    }

                    this.SessionGrid.DataSource = dtAllActiveSessions;

                    if (MainPageObject != null)
                    {
                        // Buttons are first reset to the New state. The reselect at the end
                        // overwrites this through SessionGrid_CellClick.
                        MainPageObject.EnableDisableTokenButtons(StringUtils.objectToString(Zalrodex.Business.C2R.MSessionIDBO.SessionStatus.New));
                    }

                    SessionGrid.Columns["CustName"].HeaderText = "Customer Name";
                    SessionGrid.Columns["Terminal"].HeaderText = "Terminal Name";
                    SessionGrid.Columns["Total"].HeaderText = "Total Time (mins/hrs)";
                    SessionGrid.Columns["TotalCalculatedAmount"].DefaultCellStyle.FormatProvider = CultureInfo.InvariantCulture.NumberFormat;

                    // Grid rows are indexed by table row position, so this relies on the grid
                    // showing the table rows in the same order and count.
                    for (int iCount = 0; iCount < dtAllActiveSessions.Rows.Count; iCount++)
                    {
                        // The stored minutes are replaced by display text from TimeFormat. Empty
                        // cells are left as they are.
                        if (!string.IsNullOrEmpty(StringUtils.objectToString(this.SessionGrid.Rows[iCount].Cells["Total"].Value)))
                        {
                            int iMinutes = StringUtils.ObjectToInteger(this.SessionGrid.Rows[iCount].Cells["Total"].Value);
                            string strMinutes = MApplicationSettingBO.TimeFormat(iMinutes);
                            this.SessionGrid.Rows[iCount].Cells["Total"].Value = strMinutes;
                        }

                        // The numeric state from the table becomes its name in the Status cell.
                        // The colouring, the selection handlers and PauseSession compare against
                        // these names.
                        int intStateID = StringUtils.ObjectToInteger(dtAllActiveSessions.Rows[iCount]["SessionStatus"]);
                        MSessionIDBO.SessionStatus sessionstate = MSessionIDBO.GetSessionState(intStateID);
                        this.SessionGrid.Rows[iCount].Cells["Status"].Value = StringUtils.objectToString(sessionstate);

                    }

                    // This marks the edits from the loop as unchanged rows.
                    dtAllActiveSessions.AcceptChanges();
                    SessionFooterInfo(dtAllActiveSessions, null);
                    SetSessionGridBackGroundColor(SessionGrid);
                }

                // SessionGridRowindex starts at 0, so this block runs even before any row was
                // clicked.
                if (this.SessionGrid.DataSource != null && this.SessionGrid.Rows.Count > 0 && this.SessionGridRowindex > -1)
                { 
                    // This sets only the arrow that SessionGrid_CellPainting draws. No sorting
                    // happens here.
                    SessionGrid.Columns["Status"].HeaderCell.SortGlyphDirection = SortOrder.Descending;

                    GridSelectedRow(SessionId);

                    if (this.SessionGrid.CurrentCell != null)
                    {
                        this.SessionGrid.CurrentCell.Selected = true;
                        // Calling the click handler refreshes the selected-session fields and the
                        // token buttons for the row that was reselected.
                        SessionGrid_CellClick(null, new DataGridViewCellEventArgs(this.SessionGrid.CurrentCell.ColumnIndex, this.SessionGrid.CurrentCell.RowIndex));
                    }
                }
            }
            #endregion

            #region Catch Exception
            catch (Exception ex)
            {
                // Save the exception to the log file.
                EWSBO.RealTimeSaveErrorAsync(ex.Message, "ShowAllSessions", MODULENAME);
            }
            #endregion
        }

        /// <summary>
        /// Used to get the selected grid row
        /// </summary>
        /// <param name="xiSessionId">Session Id of the row to select.</param>
       private void GridSelectedRow(int xiSessionId)
        {
            // Only the SessionID cell of each row is compared with the id; row 0 is used when
            // no row holds it.
            int idx=0;
            foreach (DataGridViewRow dr in SessionGrid.Rows)
            {
                foreach (DataGridViewCell cell in dr.Cells)
                {
                    if (cell.OwningColumn.Name == "SessionID" && StringUtils.ObjectToInteger(cell.Value) == xiSessionId)
                    {
                        idx = dr.Index;
                    }
                }
            }
            SessionGrid.CurrentCell = SessionGrid["SessionID", idx];
        }


        #endregion


        #region Common Methods
        public bool PauseSession()
        {
            // This local hides the SessionStatus field and holds the result. It is false only when
            // staff answer No or an exception is caught.
            bool SessionStatus = true;
            CProcessingStatus PStatus = new CProcessingStatus(CProcessingStatus.Status.STATUSOK);

            #region try
            try
            {

                int SessionId = StringUtils.ObjectToInteger(SessionGrid.GetSelectedColumnValue("SessionID"));
                String TerminalName = StringUtils.objectToString(SessionGrid.GetSelectedColumnValue("Terminal"));
                int CustomerSessionId = StringUtils.ObjectToInteger(SessionGrid.GetSelectedColumnValue("CustomerId"));
                object result = null;

                int intStateValue = 0;

                string currentstatus = StringUtils.objectToString(SessionGrid.GetSelectedColumnValue("Status"));
                bool isLoggedOut = true;
                // Only Active sessions try to log the terminal out first. For other states,
                // isLoggedOut stays true and intStateValue stays 0.
                if (currentstatus == StringUtils.objectToString(MSessionIDBO.SessionStatus.Active))
                {
                    isLoggedOut = MCloseSessionBO.logoutBeforeCloseSession(CustomerSessionId, SessionId, TerminalName, out result,out intStateValue);
                    if (isLoggedOut)
                    {
                        string terminalVersion = TerminalBO.GetTerminalVersion(TerminalName);
                        // After a successful logout, the terminal is marked idle with LOGOUT. That
                        // command does not trigger the busy override.
                        TerminalStatusChanged(TerminalName, TerminalBO.TerminalStatus.Idle, "LOGOUT", terminalVersion);
                    }
                    else
                    {
                        result = null;

                        // Check whether the terminal updated the session recently.
                        TempSessionEntity tempSessionEntity = null;
                        // When logout fails, staff are asked first about the terminal's last
                        // update (only if it looks stale), then about pausing anyway. Answering No
                        // to either cancels the pause.
                        bool isTerminalAlive = MTempSessionBO.CheckSessionLastUpdatedTime(SessionId, TerminalName, out tempSessionEntity);
                        if (!isTerminalAlive)
                        {
                            DialogResult DResultTime = MessageBox.Show(UILibrary.ApplicationSettings.GetResourceString("TimeNotSync"),
                                UILibrary.ApplicationSettings.GetResourceString("PauseSession_Mini"), MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                            SessionStatus = DResultTime == DialogResult.Yes;
                        }

                        if (SessionStatus)
                        {
                            DialogResult DResult = MessageBox.Show(UILibrary.ApplicationSettings.GetResourceString("TerminalNotContactedPause_Mini"),
                                UILibrary.ApplicationSettings.GetResourceString("PauseSession_Mini"), MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                            SessionStatus = DResult == DialogResult.Yes;
                        }
                    }
                }

                if (SessionStatus)
                {
                    TempSessionEntity templastupdated = new TempSessionEntity();
                    string wstempSQL = string.Format("{0} = {1}", "SessionId", SessionId);
                    PStatus = TempSessionBO.selectEntity(wstempSQL, templastupdated);
                    // HHmm is the 24-hour start time, for example 14:30 becomes "1430". It forms
                    // the last part of the tracking file name.
                    String FromTime = StringUtils.objectToString(templastupdated.FromDate.ToString("HHmm")); // Get the String to form the file name
                    PStatus = MSessionIDBO.PauseSessionID(SessionId, intStateValue);
                    if (PStatus.ProcessingStatus == CProcessingStatus.Status.STATUSOK)
                    {
                        // URL tracking runs here only for an Active session whose logout failed
                        // and whose pause staff confirmed.
                        if (!isLoggedOut)
                        {
                            UrlTrackingOnLogout(SessionId, FromTime, TerminalName);
                        }
                      
                        ShowAllSessions();
                    }

                } 
            }

            #endregion
            #region Catch Exception block
            catch (Exception ex)
            {
                SessionStatus = false;
                // Save the exception to the log file.
                EWSBO.RealTimeSaveErrorAsync(ex.Message, "PauseSession", MODULENAME);
            }
            #endregion
            // A pause the business call rejects still returns true. Only declining or an exception
            // gives false.
            return SessionStatus;
        }

        public bool OpenSession()
        {
            bool SessionStatus = true;
            CProcessingStatus PStatus = new CProcessingStatus(CProcessingStatus.Status.STATUSOK);
            #region try
            try
            {
                int SessionId = StringUtils.ObjectToInteger(SessionGrid.GetSelectedColumnValue("SessionID"));
                // Update the Pause to Open
                PStatus = MSessionIDBO.OpenSessionID(SessionId, 0);
                if (PStatus.ProcessingStatus == CProcessingStatus.Status.STATUSOK)
                {
                    ShowAllSessions();
                }
            }
            #endregion
            #region Catch Exception block
            catch (Exception ex)
            {
                SessionStatus = false;
                // Save the exception to the log file.
                EWSBO.RealTimeSaveErrorAsync(ex.Message, "OpenSession", MODULENAME);
            }
            #endregion
            // Returns false only when an exception was caught. A rejected open still returns true,
            // but the grid is not reloaded.
            return SessionStatus;
        }
        #endregion
        #region Singleton Pattern Method

        /// <summary>
        /// Create a singleton object for this class
        /// </summary>
        /// <returns>A ViewTermianl class object.</returns>
        public static SessionScreen_Mini GetObject()
        {
            // The form is looked up in the cache before locking, so most calls do not take the
            // lock.
            ViewTerminalsObject = Cache.GetFromCache("MainScreen") as SessionScreen_Mini;
            if (ViewTerminalsObject == null)
            {
                lock (syncRoot1)
                {
                    // The second check stops a caller that waited on the lock from building
                    // another form and opening the ports a second time.
                    if (ViewTerminalsObject == null)
                    {
                        // Creates a new object.
                        ViewTerminalsObject = new SessionScreen_Mini();

                        ViewTerminalsObject.Cached = true;

                        // Open port for handshacking, logon, logoff, and etc
                        Server server = new Server();
                        server.MapSerializeClassWithEntity();
                        server.SetPortsFromDB();
                        server.StartServer();

                        // Open UDP port for broadcast messages
                        server.OpenUDPSocket();

                        // Send communication channel start up message
                        server.SendStartupMessage();

                        // The form is cached only after the server has started, under the key that
                        // the lookup above reads.
                        Cache.AddToCache("MainScreen", ViewTerminalsObject);

                        // Starting the printer watcher thread
                        ThreadStart printerWatcher = delegate
                        {
                            if (!PrinterJobBO.StartWatcher())
                            {
                                EWSBO.SaveError("Error while opening printer", "ViewTermianl", "CCMUI");
                            }
                        };

                        // The printer watcher runs on a background thread so it does not keep the
                        // process alive. A failed start is only logged.
                        Thread printerWatcherThread = new Thread(printerWatcher);
                        printerWatcherThread.IsBackground = true;
                        printerWatcherThread.Start();
                    }
                }
            }

            return ViewTerminalsObject;
        }

        /// <summary>
        /// Updates the status count.
        /// </summary>
        /// <param name="xiOldStatus">Old status.</param>
        /// <param name="xiNewStatus">New status.</param>
        public static void UpdateStatusCount(TerminalBO.TerminalStatus xiOldStatus, TerminalBO.TerminalStatus xiNewStatus)
        {
            // Keeps the idle and busy counters in step with one terminal's move from an old status
            // to a new one. Nothing changes when both are the same or when no form exists yet.
            // Unknown counts on the idle side and Locked and NotLockedDown on the busy side. The
            // counters are never clamped at zero. For example, with 3 idle and 2 busy, Idle to
            // Busy gives 2 idle and 3 busy, and Idle to PoweredOff then gives 1 idle and 3 busy.
            if (ViewTerminalsObject != null)
            {
                if (xiOldStatus != xiNewStatus)
                {
                    switch (xiOldStatus)
                    {
                        case TerminalBO.TerminalStatus.Offlined:
                        case TerminalBO.TerminalStatus.PoweredOff:
                            // Coming back from Offlined or PoweredOff adds one to the matching
                            // side only. A move to any other status, Unknown included, is not
                            // counted.
                            switch (xiNewStatus)
                            {
                                case TerminalBO.TerminalStatus.Idle:
                                    ViewTerminalsObject.idleTerminals += 1;
                                    break;
                                case TerminalBO.TerminalStatus.Busy:
                                    ViewTerminalsObject.busyTerminals += 1;
                                    break;
                                default:
                                    break;
                            }

                            break;
                        case TerminalBO.TerminalStatus.Idle:
                        case TerminalBO.TerminalStatus.Unknown:
                            // Leaving the idle side always takes one from idle. It adds one to
                            // busy only for Busy, Locked and NotLockedDown.
                            switch (xiNewStatus)
                            {
                                case TerminalBO.TerminalStatus.Offlined:
                                case TerminalBO.TerminalStatus.PoweredOff:
                                    ViewTerminalsObject.idleTerminals--;
                                    break;
                                case TerminalBO.TerminalStatus.Busy:
                                case TerminalBO.TerminalStatus.Locked:
                                case TerminalBO.TerminalStatus.NotLockedDown:
                                    ViewTerminalsObject.idleTerminals--;
                                    ViewTerminalsObject.busyTerminals += 1;
                                    break;
                            }

                            break;
                        case TerminalBO.TerminalStatus.Busy:
                        case TerminalBO.TerminalStatus.Locked:
                        case TerminalBO.TerminalStatus.NotLockedDown:
                            // Leaving the busy side always takes one from busy. It adds one to
                            // idle only for Idle and Unknown.
                            switch (xiNewStatus)
                            {
                                case TerminalBO.TerminalStatus.Offlined:
                                case TerminalBO.TerminalStatus.PoweredOff:
                                    ViewTerminalsObject.busyTerminals--;
                                    break;
                                case TerminalBO.TerminalStatus.Idle:
                                case TerminalBO.TerminalStatus.Unknown:
                                    ViewTerminalsObject.busyTerminals--;
                                    ViewTerminalsObject.idleTerminals += 1;
                                    break;
                            }

                            break;
                        default:
                            break;
                    }

                    // The labels are redrawn only when a transition was processed. This call
                    // touches controls, so it has to run on the UI thread.
                    ViewTerminalsObject.ShowCountOnScreen();
                }
            }
        }

        /// <summary>
        /// This function is used to paint the rows in a zebra strip order.
        /// </summary>      
        private void TerminalListView_CellPaint(object sender, TableLayoutCellPaintEventArgs e)
        {
            // Odd rows (1, 3, 5 and so on) get the alternating shade, giving the zebra pattern.
            if ((e.Row) % 2 != 0)
            {

                e.Graphics.FillRectangle(new SolidBrush(UILibrary.ColorManager.C3MGridAlternatingRowsDefaultCellBackColor()), e.CellBounds);
            }
        }
        #endregion

        /// <summary>
        /// These are the counts behind the status panel. UpdateStatusCount adjusts idle and busy on
        /// each transition.
        /// </summary>
        int totalTerminals = 0;
        int idleTerminals = 0;
        int busyTerminals = 0;

        /// <summary>
        /// Handles the cell double click event.
        /// </summary>
        /// <param name="sender">Sender.</param>
        /// <param name="e">E as DataGridViewCellEventArgs.</param>
        private void SessionGrid_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
        }

        /// <summary>
        /// Handles the CurrentCellSelectionChange
        /// </summary>
        /// <param name="sender">sender.</param>
        /// <param name="e">e as eventargs.</param>
        void SessionGrid_CurrentCellSelectionChange(object sender, EventArgs e)
        {
            #region Try
            try
            {
                // This mirrors the click handler for selection changes that do not come from a
                // click, such as the keyboard.
                if (this.SessionGrid.Rows.Count > 0 && this.SessionGrid.CurrentCell != null)
                {
                    this.iSessionID = StringUtils.ObjectToInteger(SessionGrid.GetSelectedColumnValue("SessionID"));
                    this.CustomerName = StringUtils.objectToString(SessionGrid.GetSelectedColumnValue("CustName"));
                    this.SessionStatus = StringUtils.objectToString(SessionGrid.GetSelectedColumnValue("Status"));
                    this.LastLogOutTime = StringUtils.StringToDateTime(SessionGrid.GetSelectedColumnValue("TimeOut")).ToString("hh:mm tt");
                    this.SessionGridRowindex = this.SessionGrid.CurrentRow.Index;
                    if (MainPageObject != null)
                    {
                        MainPageObject.EnableDisableTokenButtons(SessionStatus);
                    }
                }
            }
            #endregion
            #region Catch Exception
            catch (Exception ex)
            {
                // Save the exception to the log file.
                EWSBO.RealTimeSaveErrorAsync(ex.Message, "SessionGrid_CurrentCellSelectionChange", MODULENAME);
            }
            #endregion
        }

        /// <summary>
        /// Sets the grid colors once the form is shown.
        /// </summary>
        /// <param name="sender">sender.</param>
        /// <param name="e">e as eventargs.</param>
        private void SessionScreen_Mini_Shown(object sender, EventArgs e)
        {
            // Shown runs after Load has bound the grid, so colours and the status arrow are
            // applied once the grid is on screen.
            if (this.SessionGrid.DataSource != null && this.SessionGrid.Rows.Count > 0)
            {
                SetSessionGridBackGroundColor(SessionGrid);
                SessionGrid.Columns["Status"].HeaderCell.SortGlyphDirection = SortOrder.Descending;
            }
        }

        /// <summary>
        /// Mono binds the grid's rows afresh, without their colours, when MainPage_Mini docks the kept screen again (its
        /// DataGridView rebinds as its window is made anew); the rows get their colours back.
        /// </summary>
        private void SessionGrid_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            SetSessionGridBackGroundColor(SessionGrid);
        }

        /// <summary>
        /// Handles the Expand Collapse Event.
        /// </summary>
        /// <param name="sender">sender.</param>
        /// <param name="e">e as Eventargs.</param>
        private void ExpandCollapseLabel_Click(object sender, EventArgs e)
        {
            // The Tag must be SHOW or HIDE in any case, otherwise nothing happens. This handler
            // also serves NavigationPanel and VerticalQHelpLabel clicks.
            if (ExpandCollapseLabel.Tag.ToString().ToUpper() == "SHOW")
            {
                // Expanding moves the splitter right by nine tenths of Panel2, for example 180
                // pixels for a 200-pixel panel.
                ExpandCollapseSplitCont.SplitterDistance = ExpandCollapseSplitCont.SplitterDistance + ExpandCollapseSplitCont.Panel2.Width * 9 / 10;
                
                ExpandCollapseLabel.Tag = "HIDE";
                ExpandCollapseLabel.Image = GaldaRio.ZalrodexConstants.GetResourceBitmap("LeftSideNew");

                this.NavigationPanel.Visible = true;
                this.HelpPanel.Visible = false;
                this.labelQuickHelp.Visible = false;
                // This centres the vertical help label in the navigation panel.
                this.VerticalQHelpLabel.Location = new Point(NavigationPanel.Width / 2 - VerticalQHelpLabel.Width / 2, NavigationPanel.Height / 2 - VerticalQHelpLabel.Height / 2);
                this.QuickHelpTopPanel.BackColor = Color.Silver;
            }
            else if (ExpandCollapseLabel.Tag.ToString().ToUpper() == "HIDE")
            {
                // Collapsing moves the splitter left by (Panel2 width - 8) * 9, for example 180
                // pixels when Panel2 is 28 wide.
                ExpandCollapseSplitCont.SplitterDistance = ExpandCollapseSplitCont.SplitterDistance - (ExpandCollapseSplitCont.Panel2.Width - 8) * 9;
                ExpandCollapseLabel.Tag = "SHOW";
                ExpandCollapseLabel.Image = GaldaRio.ZalrodexConstants.GetResourceBitmap("RightSideNewNew");

                this.NavigationPanel.Visible = false;
                this.HelpPanel.Visible = true;
                this.labelQuickHelp.Visible = true;
                this.QuickHelpTopPanel.BackColor = ColorManager.HeaderBackColor();
            }
        }

        /// <summary>
        /// Expand and Collapse label for Mouse Leave Event
        /// </summary>
        /// <param name="sender">sender.</param>
        /// <param name="e">e as Eventargs.</param>
        private void ExpandCollapseLabel_MouseLeave(object sender, EventArgs e)
        {
            this.ExpandCollapseLabel.BackColor = System.Drawing.Color.Transparent;
        }

        /// <summary>
        /// Expand and Collapse label for Mouse Hover Event.
        /// </summary>
        /// <param name="sender">sender.</param>
        /// <param name="e">e as Eventargs.</param>
        private void ExpandCollapseLabel_MouseHover(object sender, EventArgs e)
        {
            this.ExpandCollapseLabel.Cursor = Cursors.Hand;
        }

        /// <summary>
        /// Holds the last sort arrow drawn, and is reused across header paints.
        /// </summary>
        Image image = null;

        /// <summary>
        /// Handles the cell painting.
        /// </summary>
        private void SessionGrid_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            try
            {
                if (string.Compare(e.RowIndex.ToString(), "-1", true) == 0)
                {
                    // Only header cells that carry a sort glyph are custom painted. All other
                    // cells use the default painting.
                    if (e.ColumnIndex >= 0 && this.SessionGrid.Columns[e.ColumnIndex].HeaderCell.SortGlyphDirection != SortOrder.None)
                    {
                        if (this.SessionGrid.Columns[e.ColumnIndex].HeaderCell.SortGlyphDirection == SortOrder.Ascending)
                        {
                            image = GaldaRio.ZalrodexConstants.GetResourceBitmap("sort_up_arrow");
                        }
                        else if (this.SessionGrid.Columns[e.ColumnIndex].HeaderCell.SortGlyphDirection == SortOrder.Descending)
                        {
                            image = GaldaRio.ZalrodexConstants.GetResourceBitmap("sort_down_arrow");
                        }

                        SolidBrush cellBackground = new SolidBrush(Color.FromName("Silver"));
                        e.Graphics.FillRectangle(cellBackground, e.CellBounds);

                        // Everything except the background is painted, so the silver fill stays.
                        // The arrow is drawn 15 pixels from the right edge, centred vertically.
                        e.Paint(e.ClipBounds, DataGridViewPaintParts.All & ~DataGridViewPaintParts.Background);
                        e.Graphics.DrawImage(image, new Point(e.CellBounds.X + e.CellBounds.Width - 15, e.CellBounds.Y + e.CellBounds.Height / 2 - image.Height / 2));
                        // Handled stops the grid from painting over this cell again.
                        e.Handled = true;
                    }
                }
            }
            catch (Exception ex)
            {
                EWSBO.RealTimeSaveErrorAsync(ex.Message, "SessionGrid_CellPainting", MODULENAME);
            }
        }

        /// <summary>
        /// Handles Session Grid Cell Formatting 
        /// </summary>       
        void SessionGrid_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            #region try
            try
            {
                if (e.RowIndex > -1 && e.ColumnIndex > -1 && SessionGrid.DataSource != null)
                {
                    // The exact type name is compared, so subclasses of DataGridViewLinkCell are
                    // not recoloured.
                    if (SessionGrid.Rows[e.RowIndex].Cells[e.ColumnIndex].GetType().Name == "DataGridViewLinkCell")
                    {
                        // Links in the selected row turn white to stay readable on the selection
                        // colour. Other rows use the column's link colour.
                        if (SessionGrid.Rows[e.RowIndex].Selected == true)
                        {
                            ((DataGridViewLinkCell)SessionGrid.Rows[e.RowIndex].Cells[e.ColumnIndex]).LinkColor = System.Drawing.Color.White;
                            ((DataGridViewLinkCell)SessionGrid.Rows[e.RowIndex].Cells[e.ColumnIndex]).VisitedLinkColor = System.Drawing.Color.White;
                        }
                        else
                        {
                            ((DataGridViewLinkCell)SessionGrid.Rows[e.RowIndex].Cells[e.ColumnIndex]).LinkColor = ((DataGridViewLinkColumn)SessionGrid.Columns[e.ColumnIndex]).LinkColor;
                            ((DataGridViewLinkCell)SessionGrid.Rows[e.RowIndex].Cells[e.ColumnIndex]).VisitedLinkColor = System.Drawing.Color.Blue;
                        }
                    }
                }
            }
            #endregion
            #region Catch Exception
            catch (Exception ex)
            {
                // Save the exception to the log file.
                EWSBO.RealTimeSaveErrorAsync(ex.Message, "SessionGrid_CellFormatting", MODULENAME);
            }
            #endregion
        }

        /// <summary>
        /// Handles the Cell Content Click Event
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e as datagridviewcelleventargs</param>
        void SessionGrid_CellContentClick(object sender, DataGridViewCellEventArgs e)
        { 
            #region try
            try
            {
                if ((this.SessionGrid.CurrentCell != null) && (e.RowIndex > -1) && (e.ColumnIndex > -1) && (StringUtils.objectToString(this.SessionGrid.Columns[e.ColumnIndex].Name) == "CustName"))
                {
                    int customerID = StringUtils.ObjectToInteger(SessionGrid.GetSelectedColumnValue("CustomerID"));
                    string status = StringUtils.objectToString(SessionGrid.GetSelectedColumnValue("Status"));

                    // Offline sessions never open customer details. The dialog is modal and blocks
                    // this screen until it is closed.
                    if (status != StringUtils.objectToString(Zalrodex.Business.C2R.MSessionIDBO.SessionStatus.Offline))
                    {
                        CCMUI.MiniCCMUI.ViewCustomerDetails viewCustomerDetails = new CCMUI.MiniCCMUI.ViewCustomerDetails();
                        viewCustomerDetails.CustomerID = customerID;
                        viewCustomerDetails.ShowDialog();
                    }
                }
            }
            #endregion
            #region Catch Exception
            catch (Exception ex)
            {
                // Save the exception to the log file.
                EWSBO.RealTimeSaveErrorAsync(ex.Message, "SessionGrid_CellContentClick", MODULENAME);
            }
            #endregion
        }

        /// <summary>
        /// Handles the Vertical Quick Help Label.
        /// </summary>
        /// <param name="sender">sender as Object.</param>
        /// <param name="e">e as EventArgs.</param>
        private void VerticalQHelpLabel_MouseHover(object sender, EventArgs e)
        {
            this.NavigationPanel.Cursor = Cursors.Hand;
            this.NavigationPanel.BackColor = ColorManager.C2RExpanCollapseLabelColor();
        }

        /// <summary>
        /// Navigation panel mouse hover event.
        /// </summary>
        /// <param name="sender">sender as Object.</param>
        /// <param name="e">e as EventArgs.</param>
        private void NavigationPanel_MouseHover(object sender, EventArgs e)
        {
            this.NavigationPanel.Cursor = Cursors.Hand;
            this.NavigationPanel.BackColor = ColorManager.C2RExpanCollapseLabelColor();
        }

        /// <summary>
        /// Navigation panel mouse Leave Event.
        /// </summary>
        /// <param name="sender">sender as Object.</param>
        /// <param name="e">e as EventArgs.</param>
        private void NavigationPanel_MouseLeave(object sender, EventArgs e)
        {
            this.NavigationPanel.BackColor = Color.Silver;
        }
    }
}

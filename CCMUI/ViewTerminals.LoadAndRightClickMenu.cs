/*
 * Builds the terminal screen's table and layouts on load, tracks which terminal is chosen in
 * either the list view or the grid, and runs the right-click menu's actions on that terminal.
 * Every menu handler first takes the chosen terminal from getCCMListViewItemByLayout and returns
 * when there is none or, for session actions, when no customer is logged in. It then opens a
 * dialog or sends a message through the business classes and refreshes the screen. The selection
 * is shared through selectedListViewItem and SelectedTerminalName, which both the list view
 * handlers and the grid handlers write. After a dialog changes a session, TerminalInfoTimer_Tick
 * is called directly so Terminal Info updates at once. A nested dialog picks the idle terminal a
 * session moves to, and ChangeTerminalSetting runs an external settings program and saves what it
 * prints.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using CCMBusiness;
using CCMCommunication;
using CCMEntities;
using CCMUI.UILibrary;
using GaldaRio;
using GaldaRio.Data;
using GaldaRio.DataType;
using Zalrodex.Business.C2R;

namespace CCMUI
{
    /// <summary>
    /// The members of the home screen that its other parts use and no part holds: its state, the load,
    /// and the right-click menu handlers, written like the twin SessionScreen_Mini and the forms they open.
    /// </summary>
    public partial class ViewTerminals
    {
        #region Data Members
        private const string StartCommand = "ShowTerminal";
        private const string MainScreen = "MainScreen";
        private const string LoggedInUserId = "LoggedInUserId";
        private const string PageName = "ViewTerminals";
        private const string AMOUNT = "Amount";
        /// <summary>
        /// The Column_ names are the same strings the load gives the terminal table's columns, so
        /// cells read by these names must match that list if either one changes.
        /// </summary>
        private const string Column_gridNameStatusID = "StatusID";
        private const string Column_TimeOut = "TimeOut";
        private const string Column_InternetUsageRs = "InternetUsageRs";
        private const string Column_ProductServiceRs = "ProductServiceRs";
        private const string Column_TotalAmountRs = "TotalAmountRs";
        private const string Column_TimeRemaining = "TimeRemaining";
        private const string Column_TimeIn = "TimeIn";
        private const string Column_Duration = "Duration";
        private const string Column_Download = "Download";
        private const int TerminalListGridRowHeight = 140;
        private const int TerminalListGridColumnHeaderHeight = 500;

        /// <summary>
        /// Placeholders inside the event log texts, replaced with the customer, the customer's type and the terminal.
        /// </summary>
        public static readonly string USERNAME = "##UserName##";
        public static readonly string LOGINTYPE = "##LoginType##";
        public static readonly string TERMINALNAME = "##TerminalName##";

        private CCMBusiness.SystemMatrixBO.SystemMatrixBO SystemMatrixBOObject = new CCMBusiness.SystemMatrixBO.SystemMatrixBO();
        public MainPage MainPageObject;
        public bool isOnlyPowerSave;
        /// <summary>
        /// Written by ChangeTerminalSetting: true only when the settings program exited with code 0
        /// and printed a non-empty setting.
        /// </summary>
        private bool CSMSynchronizeSettings;
        private string LoginState = string.Empty;
        private string currentTerminalName = string.Empty;
        private string SelectedTerminalName = string.Empty;
        private string SelectTerminalName { get { return SelectedTerminalName; } }
        private string closeSessionTerminalName = string.Empty;
        /// <summary>
        /// Stays Busy until CloseSession copies the chosen item's status here.
        /// </summary>
        private TerminalBO.TerminalStatus closeSessionTerminalStatus = TerminalBO.TerminalStatus.Busy;
        private CCMListViewItem selectedTerminalItem;
        private CCMListViewItem selectedListViewItem;
        private RemoteView objRemoteView;
        /// <summary>
        /// RenewSessionObject and TransferSessionObject refer to their dialogs only while
        /// ShowDialog runs; their handlers set them back to null afterwards.
        /// </summary>
        private RenewSession RenewSessionObject;
        private TransferSession TransferSessionObject;
        private DataTable PendingInvoiceTable;
        private int totalTerminals;
        private int busyTerminals;
        private int idleTerminals;
        #endregion

        /// <summary>
        /// Subscribes to TerminalBO's static status-changed, duplicate-found and added events, so
        /// this screen's handlers run whenever those are raised.
        /// </summary>
        public ViewTerminals()
        {
            InitializeComponent();
            TerminalBO.TerminalStatusChanged += new TerminalBO.TerminalStatusChangedHandler(this.TerminalStatusChanged);
            TerminalBO.DuplicateTerminalFound += new TerminalBO.DuplicateTerminalFoundHandler(this.DuplicateTerminalFound);
            TerminalBO.TerminalAdded += new TerminalBO.TerminalAddedHandler(this.TerminalAdded);
        }

        private void ViewTerminals_Load(object sender, EventArgs e)
        {
            try
            {
                // The wait cursor is put back in finally, even when a step below throws.
                this.Cursor = Cursors.WaitCursor;
                // The string columns come first, then the four typed ones; because
                // AutoGenerateColumns is false, the grid shows only the columns it already has and
                // adds none of its own for these.
                TerminalListGridTable = new DataTable();
                foreach (string column in new string[] { "TerminalStatus", "TerminalName", "CustomerName", "CustomerType", Column_TimeOut, Column_InternetUsageRs, Column_ProductServiceRs, Column_TotalAmountRs, Column_TimeRemaining, Column_TimeIn, Column_Duration, Column_Download, Column_gridNameStatusID })
                {
                    TerminalListGridTable.Columns.Add(column, typeof(string));
                }
                TerminalListGridTable.Columns.Add("CustomerId", typeof(int));
                TerminalListGridTable.Columns.Add("CustomerTypeId", typeof(int));
                TerminalListGridTable.Columns.Add("CustomerTypeStatus", typeof(bool));
                TerminalListGridTable.Columns.Add("CreditAmount", typeof(double));
                TerminalListGrid.AutoGenerateColumns = false;
                cmbTerminalsLayout.Items.Clear();
                // List is added first, so index 0 opens the screen in list layout.
                cmbTerminalsLayout.Items.AddRange(new object[] { CCMConstant.TerminalsLayoutList, CCMConstant.TerminalsLayoutGrid });
                cmbTerminalsLayout.SelectedIndex = 0;
                // Both image lists are the small set, so every list view mode uses the same icons.
                TerminalListView.SmallImageList = SmallImageList;
                TerminalListView.LargeImageList = SmallImageList;
                // The event log form is embedded as a child control: TopLevel must be false before
                // a form can be added to a panel's Controls.
                EventLogObjectGrid = GetEvenLogObject();
                EventLog.objForm = EventLogObjectGrid;
                EventLogObjectGrid.TopLevel = false;
                EventLogObjectGrid.FormBorderStyle = FormBorderStyle.None;
                EventLogObjectGrid.Dock = DockStyle.Fill;
                EventLogPanel.Controls.Add(EventLogObjectGrid);
                EventLogObjectGrid.Show();
                // The Terminal Info grid takes the terminal table's columns before its first fill.
                EventLogObjectGrid.SetTerminalInforDataTableStructure(TerminalListGridTable);
                // Terminals are drawn before the collapsible panel and the auto server label are
                // set, and Terminal Info is filled once by a direct tick so it does not stay empty
                // until the timer's first interval after Start.
                ShowTerminalsOnScreen();
                fillInCollapsiable(sender);
                SetAuoServerModeStatus();
                TerminalInfoTimer_Tick(null, EventArgs.Empty);
                TerminalInfoTimer.Start();
            }
            catch (Exception ex)
            {
                // Only the message is saved; the screen stays open with whatever the steps before
                // the failure built.
                EWSBO.RealTimeSaveErrorAsync(ex.Message, "ViewTerminals_Load", "ViewTerminals.cs");
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Runs the selection handler once the form is visible, so the buttons start in the state
        /// the current selection calls for, even with nothing selected.
        /// </summary>
        private void ViewTerminals_Shown(object sender, EventArgs e)
        {
            TerminalListView_SelectedIndexChanged(sender, e);
        }

        /// <summary>
        /// Shows whether the server closes sessions and logs customers in by itself.
        /// </summary>
        public void SetAuoServerModeStatus()
        {
            // Shown only when auto close and auto login are both on; with either one off the label
            // hides.
            AutoServerStatusLabel.Visible = ApplicationSettingBO.AutoCloseSession && ApplicationSettingBO.AutoLogin;
        }

        /// <summary>
        /// Rebinds the grid to the terminal table and repaints the bandwidth colours; state colours
        /// are painted only while the grid layout is chosen.
        /// </summary>
        public void SetGrid()
        {
            TerminalListGrid.DataSource = TerminalListGridTable;
            SetBandWidthLimitColor(TerminalListGrid, false);
            if (cmbTerminalsLayout.Text == CCMConstant.TerminalsLayoutGrid)
            {
                SetTerminalStateColors(TerminalListGrid);
            }
        }

        /// <summary>
        /// Mono binds the grid's rows afresh, without their colours, when MainPage docks the kept screen again (its
        /// DataGridView rebinds as its window is made anew); the rows get their colours back.
        /// </summary>
        private void TerminalListGrid_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            SetGrid();
        }

        /// <summary>
        /// The list item of the terminal in the grid's selected row.
        /// </summary>
        private CCMListViewItem GridRowSelectionToListItemSelection()
        {
            // With no current row, for example an empty grid, the result is null and the shared
            // selection is left as it was.
            if (TerminalListGrid.CurrentRow == null)
            {
                return null;
            }
            // SelectedTerminalName is updated even when no list item matches, so it can name a
            // terminal that has no item; the match uses StringCompare, not ==.
            SelectedTerminalName = StringUtils.objectToString(TerminalListGrid.CurrentRow.Cells["TerminalName"].Value);
            foreach (CCMListViewItem item in TerminalListView.Items)
            {
                if (StringCompare(item.TerminalName, SelectedTerminalName))
                {
                    selectedListViewItem = item;
                    return item;
                }
            }
            return null;
        }

        private void cmbTerminalsLayout_SelectedIndexChanged(object sender, EventArgs e)
        {
            bool isGrid = cmbTerminalsLayout.Text == CCMConstant.TerminalsLayoutGrid;
            TerminalListGrid.Visible = isGrid;
            TerminalListView.Visible = !isGrid;
            if (isGrid)
            {
                // Under Mono an anchored control that was hidden while its pane was resized keeps its old width; the
                // grid takes the pane's width again as it is shown.
                TerminalListGrid.Width = splitContainer.Panel1.ClientSize.Width - 2 * TerminalListGrid.Left;
                SetGrid();
            }
            getButtonEnableDisable();
        }

        private void TerminalListView_SelectedIndexChanged(object sender, EventArgs e)
        {
            // With nothing selected, the last selected item and name are kept; only
            // currentTerminalName is always cleared.
            if (TerminalListView.SelectedItems.Count > 0)
            {
                selectedListViewItem = TerminalListView.SelectedItems[0] as CCMListViewItem;
                SelectedTerminalName = selectedListViewItem.TerminalName;
                SetContextMenuPermission(selectedListViewItem);
            }
            currentTerminalName = string.Empty;
            getButtonEnableDisable();
        }

        private void TerminalListView_MouseUp(object sender, MouseEventArgs e)
        {
            CCMListViewItem item = TerminalListView.GetItemAt(e.X, e.Y) as CCMListViewItem;
            // Only a right click on an item opens the menu, and a click on empty space does
            // nothing. The item is selected and its permissions set before the menu shows, so the
            // entries fit that terminal.
            if (item != null && e.Button == MouseButtons.Right)
            {
                item.Selected = true;
                selectedListViewItem = item;
                SetContextMenuPermission(item);
                RightClickMenu.Show(TerminalListView, e.Location);
            }
        }

        private void TerminalListGrid_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // RowIndex is -1 for a header click, which changes nothing.
            if (e.RowIndex >= 0)
            {
                CCMListViewItem item = GridRowSelectionToListItemSelection();
                if (item != null)
                {
                    SetContextMenuPermission(item);
                }
                getButtonEnableDisable();
            }
        }

        /// <summary>
        /// The buttons are worked out again when the menu closes, after any menu action has run.
        /// </summary>
        private void RightClickMenu_Closed(object sender, ToolStripDropDownClosedEventArgs e)
        {
            getButtonEnableDisable();
        }

        #region Right click menu
        private void CustomerLoginMenuItem_Click(object sender, EventArgs e)
        {
            CCMListViewItem item = getCCMListViewItemByLayout();
            if (item == null)
            {
                return;
            }
            string errorMessage = string.Empty;
            // sent stays true unless the login message fails, so only that branch can show
            // errorMessage; the relogin handler reports its own failures.
            bool sent = true;
            // LoginState picks the branch: RELOGINWALKIN hands over to the relogin handler, LOGIN
            // sends the login command to the client, and any other state or no customer opens the
            // add-customer dialog. For example, CustomerId 0 with LoginState LOGIN still takes the
            // dialog branch.
            if (item.CustomerId > 0 && LoginState == "RELOGINWALKIN")
            {
                ReLoginMenuItem_Click(sender, e);
            }
            else if (item.CustomerId > 0 && LoginState == "LOGIN")
            {
                sent = CustomerLoginBO.SendUserLoginMessageToClient(item.CustomerId, item.TerminalName, Communication.COMMAND_LOGIN, out errorMessage);
            }
            else if (MainPageObject != null)
            {
                // "Add user" on an idle terminal: the customer dialog with this terminal chosen, which logs the
                // customer in there, then the customer list, switched to as MainPage's own menus do; a cancel stays on Home.
                using (SearchAddEditCustomer addCustomer = new SearchAddEditCustomer())
                {
                    addCustomer.TerminalName = item.TerminalName;
                    addCustomer.ShowDialog(this);
                    if (addCustomer.CustomerID > 0)
                    {
                        MainPageObject.ShowBuyPackageToUsers(null);
                    }
                }
            }
            if (!sent)
            {
                ZalrodexConstants.ShowMessageBox(errorMessage, "View Terminal", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        private void CloseSessionMenuItem_Click(object sender, EventArgs e)
        {
            // The menu entry uses the button's handler, so both take the same path.
            CloseSessionButton_Click(sender, e);
        }

        /// <summary>
        /// Closes the selected terminal's session through the sale window, which takes the payment.
        /// </summary>
        private void CloseSession()
        {
            CCMListViewItem item = getCCMListViewItemByLayout();
            // A terminal with no logged-in customer (CustomerId 0 or less) has no session to
            // close.
            if (item == null || item.CustomerId <= 0)
            {
                return;
            }
            // The name and status are copied from the item into fields before the sale window
            // opens; the window also gets the customer, the temporary session and the item itself.
            closeSessionTerminalName = item.TerminalName;
            closeSessionTerminalStatus = item.TerminalStatus;
            OpenAddSaleWindowForCloseSession(item.CustomerId, item.TempSessionId, item);
        }

        private void ReLoginMenuItem_Click(object sender, EventArgs e)
        {
            CCMListViewItem item = getCCMListViewItemByLayout();
            if (item == null || item.CustomerId <= 0)
            {
                return;
            }
            string errorMessage;
            // On failure errorMessage is not shown; a fixed resource message is shown instead.
            if (CustomerLoginBO.SendReLoginMessageToClient(item.CustomerId, item.TerminalName, out errorMessage))
            {
                // As the close-session screen's relogin: the logout is undone (false: no error) and the session runs again.
                if (!TempSessionBO.UndoCustomerLogout(item.CustomerId, item.TerminalName))
                {
                    TerminalBO.ChangeTerminalStatusOnUI(item.TerminalName, TerminalBO.TerminalStatus.Busy, Communication.COMMAND_RELOGIN, item.Version);
                }
            }
            else
            {
                CommonClass.ShowMessage("TerminalNotContacted", "ViewTerminal", MessageBoxButtons.OK);
            }
        }

        private void TransferMenuItem_Click(object sender, EventArgs e)
        {
            CCMListViewItem item = getCCMListViewItemByLayout();
            if (item == null || item.CustomerId <= 0)
            {
                return;
            }
            // Only idle terminals are offered; the dialog also leaves out the old terminal itself
            // and ignores repeated names.
            using (TransferSessionObject = new TransferSession(item.TerminalName, GetTerminalList(TerminalBO.TerminalStatus.IDLE)))
            {
                // Cancel, or OK with no terminal chosen (NewTerminalName null), does nothing.
                if (TransferSessionObject.ShowDialog(this) == DialogResult.OK && !string.IsNullOrEmpty(TransferSessionObject.NewTerminalName))
                {
                    // The session is read once the terminal is picked, with the minutes its terminal reported meanwhile.
                    TempSessionEntity oldSession = new TempSessionEntity();
                    // For terminal T1 and customer 42 the filter reads "<name column> = <T1 as a
                    // DB string> AND <customer column> = 42": the name goes through
                    // convertTextToDBString, and the id is written as a number.
                    TempSessionBO.selectEntity(string.Format("{0} = {1} AND {2} = {3}", TempSessionDBConstants.COLUMN_TERMINALNAME, CDBUtils.convertTextToDBString(item.TerminalName),
                        TempSessionDBConstants.COLUMN_CUSTOMERID, item.CustomerId), oldSession);
                    string newTerminalName = TransferSessionObject.NewTerminalName;
                    string errorMessage;
                    if (TempSessionBO.SendTransferSessionMessageToTerminal(oldSession, newTerminalName, out errorMessage))
                    {
                        // The session now runs on the new terminal: the screens show the new one busy and the old one idle,
                        // or switched off when it had dropped (Abnormal Off), as closing its session leaves it.
                        if (!TempSessionBO.CreateCustomerSesion(oldSession, TerminalSpecificSettingBO.getTerminalID(newTerminalName), newTerminalName))
                        {
                            TerminalBO.ChangeTerminalStatusOnUI(item.TerminalName, item.TerminalStatus == TerminalBO.TerminalStatus.ABNORMALEXIT
                                ? TerminalBO.TerminalStatus.SwitchedOff : TerminalBO.TerminalStatus.Idle, CCMCommand.TRANSFERSESSION, item.Version);
                            TerminalBO.ChangeTerminalStatusOnUI(newTerminalName, TerminalBO.TerminalStatus.Busy, CCMCommand.TRANSFERSESSION, string.Empty);
                            // Terminal Info drops the old terminal's row now, not at the timer's next minute.
                            TerminalInfoTimer_Tick(null, EventArgs.Empty);
                        }
                    }
                    else
                    {
                        ZalrodexConstants.ShowMessageBox(errorMessage, "View Terminal", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
            }
            // The field is cleared once the dialog is disposed, so it never refers to a closed
            // dialog.
            TransferSessionObject = null;
        }

        private void ExtendLogoutMenuItem_Click(object sender, EventArgs e)
        {
            CCMListViewItem item = getCCMListViewItemByLayout();
            if (item == null || item.CustomerId <= 0)
            {
                return;
            }
            using (RenewSessionObject = new RenewSession())
            {
                // The item's Tag is true while the session has no logout time yet: the time is set, not extended.
                RenewSessionObject.FirstTimeSet = true.Equals(((ToolStripItem)sender).Tag);
                RenewSessionObject.CustomerId = item.CustomerId;
                RenewSessionObject.TerminalName = item.TerminalName;
                RenewSessionObject.ShowDialog(this);
            }
            RenewSessionObject = null;
            // A time just set is extended from now on: the Set Session button takes the mode the session now has.
            SetContextMenuPermission(item);
            // Terminal Info shows the new time remaining now, not at the timer's next minute.
            TerminalInfoTimer_Tick(null, EventArgs.Empty);
        }

        private void RenewPackageMenuItem_Click(object sender, EventArgs e)
        {
            CCMListViewItem item = getCCMListViewItemByLayout();
            if (item == null || item.CustomerId <= 0)
            {
                return;
            }
            using (BuyPackage buyPackage = new BuyPackage())
            {
                buyPackage.CustomerID = item.CustomerId;
                buyPackage.CustomerName = item.CustomerName;
                buyPackage.isRenewPackage = true;
                buyPackage.ShowDialog(this);
            }
            // Terminal Info shows the renewal's amount now, not at the timer's next minute.
            TerminalInfoTimer_Tick(null, EventArgs.Empty);
        }

        private void AddSaleMenuItem_Click(object sender, EventArgs e)
        {
            CCMListViewItem item = getCCMListViewItemByLayout();
            if (item == null || item.CustomerId <= 0)
            {
                return;
            }
            using (AddSale addSale = new AddSale())
            {
                addSale.CustomerId = item.CustomerId;
                addSale.TempSessionId = item.TempSessionId;
                addSale.TerminalName = item.TerminalName;
                addSale.VersionNumber = item.Version;
                addSale.CustomerType = item.CustomerLoginType.ToString();
                addSale.LoginType = (int)item.LoginType;
                addSale.ShowDialog(this);
                // The client is told about the sale only when the dialog saved one; a failed send
                // only shows a message.
                if (addSale.DataSaved && !InvoiceBO.SendAddSaleToClient(item.CustomerId, item.TerminalName))
                {
                    CommonClass.ShowMessage("SendAddSaleError", "ViewTerminal", MessageBoxButtons.OK);
                }
            }
            // The item's row is refreshed whether or not a sale was saved.
            UpdateTableView(item);
            // Terminal Info shows the sale's amount now, not at the timer's next minute.
            TerminalInfoTimer_Tick(null, EventArgs.Empty);
        }

        private void ViewCustomerDetailsMenuItem_Click(object sender, EventArgs e)
        {
            LoginViewCustomerDetailsButton_Click(sender, e);
        }

        private void ShutdownTerminalMenuItem_Click(object sender, EventArgs e)
        {
            // Each terminal tool passes its CCMAppToolBO method, which takes the terminal name and
            // returns whether the terminal answered.
            SendAppToolToTerminal(CCMAppToolBO.Shutdown);
        }

        private void RestartTerminalMenuItem_Click(object sender, EventArgs e)
        {
            SendAppToolToTerminal(CCMAppToolBO.Restart);
        }

        private void CloseCafeClientMenuItem_Click(object sender, EventArgs e)
        {
            SendAppToolToTerminal(CCMAppToolBO.CloseCafeClient);
        }

        /// <summary>
        /// Sends the command to the chosen terminal; one that does not answer is reported.
        /// </summary>
        private void SendAppToolToTerminal(Func<string, bool> xiSend)
        {
            // With no terminal chosen nothing is sent and nothing is shown.
            CCMListViewItem item = getCCMListViewItemByLayout();
            if (item != null && !xiSend(item.TerminalName))
            {
                CommonClass.ShowMessage("TerminalNotContacted", "ViewTerminal", MessageBoxButtons.OK);
            }
        }

        private void DeleteTerminalMenuItem_Click(object sender, EventArgs e)
        {
            CCMListViewItem item = getCCMListViewItemByLayout();
            // Only a switched-off terminal can be deleted; any other status returns without
            // asking.
            if (item == null || item.TerminalStatus != TerminalBO.TerminalStatus.SwitchedOff)
            {
                return;
            }
            if (ZalrodexConstants.ShowMessageBox(ApplicationSettings.GetResourceString("DeleteTerminalConfirmation"), "View Terminal", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                TerminalEntity terminal = new TerminalEntity();
                // The terminal's row is not removed: it is read by id, marked inactive and
                // updated, then dropped from the connected list, and the screen is redrawn without
                // it.
                TerminalBO.selectEntity(string.Format("tTerminalId = {0}", item.TerminalId), terminal);
                terminal.Active = false;
                TerminalBO.update(terminal);
                TerminalBO.DeleteTerminalFromConnectedList(item.TerminalName);
                ShowTerminalsOnScreen();
            }
        }
        #endregion

        /// <summary>
        /// Opens the client security manager (CSM.exe) on the selected terminal's settings, or on the common
        /// settings for all terminals, and saves and sends what it returns on its output.
        /// </summary>
        public void ChangeTerminalSetting(bool xiAllTerminals)
        {
            string csmPath = Path.Combine(Application.StartupPath, CCMConstant.CSMExceutableFilePath);
            if (!File.Exists(csmPath))
            {
                ZalrodexConstants.ShowMessageBox(ApplicationSettings.GetResourceString("CSMFilenotfound"), ApplicationSettings.GetResourceString("CSMMessageCaption"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            // The common settings are the defaults; when one terminal is asked for and one is
            // selected, its own power save and security settings replace them.
            int powerSave = AdditionalSettingBO.PowerSaveSetting;
            string csmSetting = AdditionalSettingBO.TerminalSecuritySetting;
            if (!xiAllTerminals && selectedTerminalItem != null)
            {
                TerminalSpecificSettingBO.getTerminalSetting(selectedTerminalItem.TerminalId, out powerSave, out csmSetting);
            }
            CommonClass.IsProcessInstanceRunning(OtherConstants.CSMProcessName, true);
            // The current setting is passed in quotes as the last argument, so spaces inside it
            // stay part of a single argument.
            ProcessStartInfo startInfo = new ProcessStartInfo(csmPath, CCMConstant.CSMExceutableArguments + CCMConstant.CSMExceutableArgumentsDefaultTSETTING + "\"" + csmSetting + "\"");
            startInfo.UseShellExecute = false;
            // UseShellExecute must be false for RedirectStandardOutput to work.
            startInfo.RedirectStandardOutput = true;
            using (Process csm = Process.Start(startInfo))
            {
                // The output is read to its end before WaitForExit, because waiting first could
                // block once the program filled the pipe's buffer.
                string newSetting = csm.StandardOutput.ReadToEnd().Trim();
                csm.WaitForExit();
                // For example, exit code 0 with output "abc " gives "abc", which is saved; exit
                // code 1, or output of only whitespace, stops here with nothing saved.
                CSMSynchronizeSettings = csm.ExitCode == 0 && newSetting.Length > 0;
                if (!CSMSynchronizeSettings)
                {
                    return;
                }
                // All terminals come from GetTerminals with a null filter; if that returns null,
                // the code falls back to the selected terminal and saves nothing when none is
                // selected.
                DataTable terminals = xiAllTerminals ? TerminalBO.GetTerminals((string)null) : null;
                if (terminals == null)
                {
                    if (selectedTerminalItem == null) return;
                    TerminalSpecificSettingBO.SaveSettingsForTerminal(powerSave, newSetting, selectedTerminalItem.TerminalId, isOnlyPowerSave);
                    TerminalSpecificSettingBO.SendTermainalSpecificSettingMsgToTerminal(selectedTerminalItem.TerminalName);
                    return;
                }
                foreach (DataRow terminal in terminals.Rows)
                {
                    // Each terminal gets the same power save value and the new security setting,
                    // saved first and then sent to it by name.
                    TerminalSpecificSettingBO.SaveSettingsForTerminal(powerSave, newSetting, StringUtils.ObjectToInteger(terminal["tTerminalId"]), isOnlyPowerSave);
                    TerminalSpecificSettingBO.SendTermainalSpecificSettingMsgToTerminal(StringUtils.objectToString(terminal["TerminalName"]));
                }
            }
        }

        #region Help panel
        private void ClickHere1Label_Click(object sender, EventArgs e)
        {
            if (MainPageObject != null)
            {
                // Nothing happens when the screen is not hosted by a MainPage.
                MainPageObject.ShowStartupFormOnMenuClicked("HOWTOSTART", null);
            }
        }

        private void ClickHere2Label_Click(object sender, EventArgs e)
        {
            ShowTerminalsOnScreen();
        }

        private void ClickHere2Label_MouseEnter(object sender, EventArgs e)
        {
            // The second label uses the first label's hover handler.
            ClickHereLabel_MouseEnter(sender, e);
        }

        /// <summary>
        /// No part of the program keeps or reads a cafe holiday (no table, setting or report has one), so the
        /// button only closes its panel.
        /// </summary>
        private void SetCafeHolidayButton_Click(object sender, EventArgs e)
        {
            SetCafeHoldayGB.Visible = false;
        }
        #endregion

        /// <summary>
        /// The terminal a session is moved to, chosen among the idle terminals; the list follows their status.
        /// </summary>
        private class TransferSession : Form
        {
            /// <summary>
            /// A drop-down list, so only an offered terminal can be chosen, never typed text.
            /// </summary>
            private readonly ComboBox terminals = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Left = 12, Top = 12, Width = 220 };
            public readonly string OldTerminalName;
            public bool OldTerminalIdle;

            public TransferSession(string xiOldTerminalName, DataTable xiIdleTerminals)
            {
                OldTerminalName = xiOldTerminalName;
                Text = ApplicationSettings.GetResourceString("TransferMenuItem");
                ClientSize = new System.Drawing.Size(244, 80);
                FormBorderStyle = FormBorderStyle.FixedDialog;
                Button ok = new Button { Text = "OK", Left = 157, Top = 45, DialogResult = DialogResult.OK };
                Controls.AddRange(new Control[] { terminals, ok });
                AcceptButton = ok;
                // A null table leaves the list empty, and OK then gives no terminal.
                if (xiIdleTerminals != null)
                {
                    foreach (DataRow row in xiIdleTerminals.Rows)
                    {
                        MarkStatusToIdle(StringUtils.objectToString(row["TerminalName"]), true);
                    }
                }
            }

            /// <summary>
            /// Null while nothing is selected.
            /// </summary>
            public string NewTerminalName { get { return terminals.SelectedItem as string; } }

            public void MarkStatusToIdle(string xiTerminalName, bool xiIdle)
            {
                // Marking T2 idle twice adds it once, and marking the old terminal idle never adds
                // it. Marking T2 not idle removes it, and removing a name that is not listed does
                // nothing.
                if (xiIdle && !terminals.Items.Contains(xiTerminalName) && xiTerminalName != OldTerminalName)
                {
                    terminals.Items.Add(xiTerminalName);
                }
                else if (!xiIdle)
                {
                    terminals.Items.Remove(xiTerminalName);
                }
            }
        }
    }
}

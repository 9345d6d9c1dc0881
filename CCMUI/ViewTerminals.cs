/*
 * Keeps the server's view of client terminals in two parallel forms: a tile list of
 * CCMListViewItem objects in TerminalListView, and a grid bound to TerminalListGridTable.
 * ShowTerminalsOnScreen rebuilds both from TerminalBO, and TerminalAdded appends a single
 * terminal. TerminalStatusChanged is the entry point for status reports; it moves itself onto the
 * UI thread, updates the matching tile, refreshes its grid row through UpdateTableView, and
 * recomputes button states through getButtonEnableDisable. The amount, duration and download
 * columns come from EventLog.getAmountDurationUsage by way of UpadateAmount and UpdateAmount. The
 * totalTerminals, idleTerminals and busyTerminals counters are shared across the form and shown by
 * ShowCountOnScreen. GetObject creates the single cached form and starts the server the first time
 * it runs.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using System.Net.Sockets;
using GaldaRio;

using GaldaRio.Data;
using GaldaRio.DataType;
using CCMUI.UILibrary;
using CCMEntities;
using CCMBusiness;
using Zalrodex.Business.C2R;
using System.Diagnostics;

namespace CCMUI
{
    public partial class ViewTerminals : CCMForm
    {
        #region Methods

        /// <summary>
        /// Brings the grid table in line with a tile. A null argument refreshes only the amount
        /// columns of rows that have a customer. A non-null argument finds that terminal's row by
        /// name and overwrites its status, customer and amount columns, or adds a bare row if none
        /// exists. Nothing happens while TerminalListGridTable is null, and exceptions are logged
        /// rather than thrown.
        /// </summary>
        public void UpdateTableView(CCMListViewItem xiItemObject)
        {
            try
            {
                if (TerminalListGridTable != null)
                {
                    if (xiItemObject == null)
                    {
                        // The DataTable.Select expression becomes "CustomerId IS NOT NULL AND
                        // CustomerId > 0". Rows with no customer, or a customer id of 0 or below,
                        // are skipped, so their amount cells keep whatever they hold.
                        String transferredTerminalFilterString = String.Format("{0} IS NOT NULL AND {0} > 0", "CustomerId");
                        DataRow[] transferedRow = TerminalListGridTable.Select(transferredTerminalFilterString);
                        if (transferedRow != null && transferedRow.Length > 0)
                        {
                            foreach (DataRow dr in transferedRow)
                            {
                                UpadateAmount(dr, StringUtils.ObjectToInteger(dr["CustomerId"]), StringUtils.objectToString(dr["TerminalName"]));
                            }
                            // SetGrid runs once after the loop, and only when at least one row
                            // matched the filter.
                            SetGrid();
                        }
                    }
                    else
                    {
                        // The terminal name goes through CDBUtils.convertTextToDBString before it
                        // is placed in the Select expression. Only the first matching row is
                        // updated; any later duplicates are left untouched.
                        String FilterString = String.Format("{0} = {1}", "TerminalName", CDBUtils.convertTextToDBString(xiItemObject.TerminalName));
                        DataRow[] FilteredDataRow = TerminalListGridTable.Select(FilterString);
                        if (FilteredDataRow != null && FilteredDataRow.Length > 0)
                        {
                            FilteredDataRow[0]["TerminalStatus"] = GetTerminalStatusText(xiItemObject.TerminalStatus);
                            FilteredDataRow[0]["CustomerName"] = xiItemObject.CustomerName;
                            FilteredDataRow[0]["CustomerType"] = CustomerBO.GetCustomerType((int)xiItemObject.CustomerLoginType, xiItemObject.CustomerTypeStatus).ToString();
                            FilteredDataRow[0]["CustomerTypeId"] = (int)xiItemObject.CustomerLoginType;
                            FilteredDataRow[0]["CustomerTypeStatus"] = xiItemObject.CustomerTypeStatus;
                            // The sort column stores the rank as text. For example, BUSY stores
                            // "1" and SWITCHEDOFF stores "7". Every rank is a single digit, so
                            // string order matches numeric order.
                            FilteredDataRow[0][Column_gridNameStatusID] = GetTerminalStatusSortID(xiItemObject.TerminalStatus).ToString();
                            FilteredDataRow[0]["CustomerId"] = xiItemObject.CustomerId;
                            // A positive CustomerId means a session is attached, so the amounts
                            // are fetched again. The credit cell is filled only when the credit is
                            // above zero; zero or less writes DBNull so the cell shows blank.
                            if (xiItemObject.CustomerId > 0)
                            {
                                UpadateAmount(FilteredDataRow[0], xiItemObject.CustomerId, xiItemObject.TerminalName);

                                double dCurrentCreditAmount = MCreditBO.GetCreditAmount(xiItemObject.CustomerId);
                                if (dCurrentCreditAmount > 0)
                                {
                                    FilteredDataRow[0]["CreditAmount"] = dCurrentCreditAmount;
                                }
                                else
                                {
                                    FilteredDataRow[0]["CreditAmount"] = DBNull.Value;
                                }
                            }
                            else
                            {
                                // With no customer, every amount column is cleared. UpdateAmount
                                // turns the empty strings into DBNull for the money and download
                                // columns, and writes empty text to duration, remaining time and
                                // time-in.
                                UpdateAmount(FilteredDataRow[0], String.Empty, String.Empty, String.Empty, String.Empty, String.Empty, String.Empty, String.Empty);                                
                                FilteredDataRow[0]["CreditAmount"] = DBNull.Value;
                            }
                            this.SetGrid();
                        }
                        else
                        {
                            // The terminal has no grid row yet, so one is created with only its
                            // name and status column. AcceptChanges marks it unchanged, and the
                            // DataSource is assigned again so the grid shows the new row.
                            DataRow drNewRow = TerminalListGridTable.NewRow();
                            drNewRow["TerminalName"] = xiItemObject.TerminalName;
                            // This column gets the image index rather than the sort rank used
                            // above. For example, IDLE stores "1" here where the sort rank would
                            // be "4".
                            drNewRow[Column_gridNameStatusID] = GetImageIndexFromTerminalStatus(xiItemObject.TerminalStatus).ToString();
                            TerminalListGridTable.Rows.Add(drNewRow);
                            TerminalListGridTable.AcceptChanges();
                            TerminalListGrid.DataSource = TerminalListGridTable;
                        }
                    }

                }
            }
            catch (Exception exUpdateTableView)
            {
                // The class and method names are read by reflection for the log entry. Callers
                // never see the exception.
                Log.ErrorLog(MethodBase.GetCurrentMethod().ReflectedType.Name, MethodBase.GetCurrentMethod().Name, exUpdateTableView.Message);
            }
            
        }
        
        /// <summary>
        /// Fetches the seven amount and duration strings for one customer on one terminal from the
        /// shared EventLog object, then writes them into the given row through UpdateAmount. Any
        /// failure is logged, and the row keeps whatever was already written.
        /// </summary>
        private static void UpadateAmount(DataRow FilteredDataRow, int CustomerId, string TerminalName)
        {
            try
            {
                EventLog objEventLog = GetEvenLogObject();
                string sDurationTextBox, sRemainingAmount, sInternetUsageAmount, sProductServieAmount, sAmount, sDownload, sStartTime;
                // The out parameters arrive in this order: amount, duration, remaining, internet,
                // product/service, download, start time. UpdateAmount takes duration first and
                // amount fifth, so the two argument lists must be kept matched by name, not by
                // position.
                objEventLog.getAmountDurationUsage(CustomerId, TerminalName, out sAmount, out sDurationTextBox, out sRemainingAmount, out sInternetUsageAmount, out sProductServieAmount, out sDownload, out sStartTime);             

                UpdateAmount(FilteredDataRow, sDurationTextBox, sRemainingAmount, sInternetUsageAmount, sProductServieAmount, sAmount, sDownload, sStartTime);                
                
            }
            catch (Exception exUpdateAmount)
            {
                Log.ErrorLog(MethodBase.GetCurrentMethod().ReflectedType.Name, MethodBase.GetCurrentMethod().Name, exUpdateAmount.Message);
            }
        }

        /// <summary>
        /// Writes the columns one by one in a fixed order. Empty or null money and download values
        /// become DBNull, while duration, remaining time and time-in are stored as given, even when
        /// empty. Exceptions are swallowed silently, so a failing column stops every write after it
        /// and leaves no log entry.
        /// </summary>
        private static void UpdateAmount(DataRow tempDataRow, string sDuration, string sRemaining, string sInternetUsageAmount, string sProductServieAmount, string sAmount, string sDownload, string sStartTime)
        {
            try
            {
                tempDataRow[Column_Duration] = sDuration;

                if (String.IsNullOrEmpty(sAmount))
                {
                    tempDataRow[Column_TotalAmountRs] = DBNull.Value;
                }
                else
                {
                    tempDataRow[Column_TotalAmountRs] = sAmount;
                }
                tempDataRow[Column_TimeRemaining] = sRemaining;
                if (String.IsNullOrEmpty(sInternetUsageAmount))
                {
                    tempDataRow[Column_InternetUsageRs] = DBNull.Value;
                }
                else
                {
                    tempDataRow[Column_InternetUsageRs] = sInternetUsageAmount;
                }
                if (String.IsNullOrEmpty(sProductServieAmount))
                {
                    tempDataRow[Column_ProductServiceRs] = DBNull.Value;
                }
                else
                {
                    tempDataRow[Column_ProductServiceRs] = sProductServieAmount;
                }

                tempDataRow[Column_TimeIn] = sStartTime;

                if (String.IsNullOrEmpty(sDownload))
                {
                    tempDataRow[Column_Download] = DBNull.Value;
                }
                else
                {
                    tempDataRow[Column_Download] = sDownload;
                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// Maps a status to its grid sort rank: BUSY 1, CLOSESESSION 2, LOGGEDOUT 3, IDLE 4,
        /// ABNORMALEXIT 5, RESTART_AFTER_OFF 6, SWITCHEDOFF 7. Any other status, such as
        /// WaitingForCustomerPayment, keeps the initial 0.
        /// </summary>
        private int GetTerminalStatusSortID(TerminalBO.TerminalStatus xiTerminalStatus)
        {
            int iTerminalStatus = 0;
            switch (xiTerminalStatus)
            {
                case TerminalBO.TerminalStatus.BUSY:
                    iTerminalStatus = 1;
                    break;
                case TerminalBO.TerminalStatus.CLOSESESSION:
                    iTerminalStatus = 2;
                    break;
                case TerminalBO.TerminalStatus.LOGGEDOUT:
                    iTerminalStatus = 3;
                    break;
                case TerminalBO.TerminalStatus.IDLE:
                    iTerminalStatus = 4;
                    break;
                case TerminalBO.TerminalStatus.ABNORMALEXIT:
                    iTerminalStatus = 5;
                    break;
                case TerminalBO.TerminalStatus.RESTART_AFTER_OFF:
                    iTerminalStatus = 6;
                    break;
                case TerminalBO.TerminalStatus.SWITCHEDOFF:
                    iTerminalStatus = 7;
                    break;
            }
            return iTerminalStatus;
        }

        /// <summary>
        /// Resolves the selection for whichever layout is showing. When the grid is visible, the
        /// selected grid row is turned into a tile item. Otherwise the remembered tile is used, but
        /// only if the tile list still holds items. Returns null when neither applies.
        /// </summary>
        private CCMListViewItem getCCMListViewItemByLayout()
        {
            CCMListViewItem selectedListViewItemObject = null;
            if (TerminalListGrid.Visible)
            {
                selectedListViewItemObject = GridRowSelectionToListItemSelection();
            }
            else if (this.selectedListViewItem != null && TerminalListView.Items.Count > 0)
            {
                selectedListViewItemObject = this.selectedListViewItem;
            }
            return selectedListViewItemObject;
        }

        /// <summary>
        /// Reads the total from EventLog.getAmountDurationUsage rather than from the grid. It
        /// returns only the total amount string and discards the other six values. The initial
        /// string.Empty assignments are all replaced by the out parameters.
        /// </summary>
        private string getAmountFromTerminalListGrid(int customerId, string terminalserver)
        {
            string sTotalAmount = string.Empty;
            string sUsedDuration, sRemainingDuration, sInternetAmount, sServiceAmount, sDuration, sDownload, sTerminalStartTime;
            sTotalAmount = sUsedDuration = sRemainingDuration = sInternetAmount = sServiceAmount = sDuration = sDownload = sTerminalStartTime =  string.Empty;

            EventLog objEventLog = GetEvenLogObject();
            objEventLog.getAmountDurationUsage(customerId, terminalserver, out sTotalAmount, out sDuration, out sRemainingDuration, out sInternetAmount, out sServiceAmount, out sTerminalStartTime, out sDownload);

            return sTotalAmount;
        }

        /// <summary>
        /// To make the close session enable or disable.
        /// </summary>
        /// <remarks>
        /// Should not allow the user to close a session, if there is no Customer Logged In.
        /// Enable the buttons only when the selected row is new otherwise it is disabled.
        /// </remarks>
        public void getButtonEnableDisable()
        {
            // Nothing changes while MainPageObject is null. When there is no selection or the
            // server is locked, all five action buttons are turned off by the else branch.
            CCMListViewItem selectedListViewItemObject = getCCMListViewItemByLayout();
            if (MainPageObject != null)
            {
                if (selectedListViewItemObject != null && !MainPageObject.isLockServer)
                {
                    // States are recomputed only when the selection differs from
                    // currentTerminalName (compared case-insensitively) or currentTerminalName is
                    // empty. Otherwise every button keeps its previous state.
                    if (currentTerminalName.ToLower() != selectedListViewItemObject.Text.ToLower() || currentTerminalName == string.Empty)
                    {
                        // For a general customer, or a tile with no customer name, Close Session
                        // needs both the CLOSE_SESSION permission and a terminal that is awaiting
                        // login (LOGGEDOUT).
                        if (selectedListViewItemObject.CustomerLoginType == CustomerBO.CustomerType.GENERALCUSTOMER || string.IsNullOrEmpty(selectedListViewItemObject.CustomerName))
                        {
                            CloseSessionButton.Enabled = selectedListViewItemObject.TerminalStatus == TerminalBO.TerminalStatus.LOGGEDOUT
                                && CommonClass.SetUserPermission((int)PermissionBO.Permissions.CLOSE_SESSION);
                        }
                        else
                        {
                            // Off without permission 1029, as for an employee who took over
                            // (Switch Employee, Unlock) from one who had it.
                            CloseSessionButton.Enabled = CommonClass.SetUserPermission((int)PermissionBO.Permissions.CLOSE_SESSION);
                        }
                        // Customer details are available for any customer who is not a general
                        // customer, and for any tile that carries a customer name.
                        LoginViewCustomerDetailsButton.Enabled = selectedListViewItemObject.CustomerLoginType != CustomerBO.CustomerType.GENERALCUSTOMER || !string.IsNullOrEmpty(selectedListViewItemObject.CustomerName);
                        // Login needs the LOGIN_TERMINAL permission and a terminal in IDLE state.
                        CustomerLoginButton.Enabled = CommonClass.SetUserPermission((int)PermissionBO.Permissions.LOGIN_TERMINAL) && selectedListViewItemObject.TerminalStatus == TerminalBO.TerminalStatus.IDLE;

                        // Set Session is allowed only for a BUSY terminal whose customer is not a
                        // merchant admin and whose login is not pinless dial. The operator must
                        // also not be the fixed account named in the literal, compared
                        // case-insensitively.
                        if (ServerLogin.UserName.ToUpper() != "vendorteam".ToUpper() && selectedListViewItemObject.TerminalStatus == TerminalBO.TerminalStatus.BUSY
                           && selectedListViewItemObject.CustomerLoginType != CustomerBO.CustomerType.MERCHANTADMIN
                           && selectedListViewItemObject.LoginType != CustomerLoginBO.LoginType.PINLESSDIAL)
                        {
                            SetSessionButton.Enabled = true;
                        }
                        else
                        {
                            SetSessionButton.Enabled = false;
                        }
                        // The total is parsed as a double. View Details is enabled only for a
                        // positive amount, and it then becomes the form's AcceptButton so that
                        // Enter triggers it.
                        double dAmount = StringUtils.StringToDouble(getAmountFromTerminalListGrid(selectedListViewItemObject.CustomerId, selectedListViewItemObject.TerminalName));
                        LoginViewDetailsButton.Enabled = dAmount > 0;

                        if (LoginViewDetailsButton.Enabled)
                        {
                            AcceptButton = LoginViewDetailsButton;
                        }                            
                    }
                }
                else
                {
                    CommonClass.EnableDisableControls(new Control[] { LoginViewDetailsButton, LoginViewCustomerDetailsButton, CloseSessionButton, CustomerLoginButton, SetSessionButton }, false);
                }
            }
        }

        /// <summary>
        /// When called off the UI thread, it queues itself with BeginInvoke and returns at once. On
        /// the UI thread, it replaces the TERMINALNAME placeholder in the resource text with the
        /// name and shows the alert.
        /// </summary>
        private void DuplicateTerminalFound(string xiTerminalName)
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new TerminalMessageDelegate(DuplicateTerminalFound), new object[] { xiTerminalName });
                return;
            }
            EventLog objEventLog = GetEvenLogObject();
            string sMessageFormat = ApplicationSettings.GetResourceString("DuplicateTerminalNameInfo");
            string sMessage = sMessageFormat.Replace(TERMINALNAME, xiTerminalName);
            objEventLog.ShowAlertMessage(sMessage, "DuplicateTerminal");
        }

        /// <summary>
        /// Adds one terminal reported at run time; if TerminalBO returns no row for the name,
        /// nothing changes. The tile must be in TerminalListView before TerminalStatusChanged runs,
        /// because that method finds terminals only by scanning the tiles. For a name not yet in
        /// the grid table, UpdateTableView takes its new-row branch.
        /// </summary>
        private void TerminalAdded(string xiTerminalName)
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new TerminalMessageDelegate(TerminalAdded), new object[] { xiTerminalName });
                return;
            }
            DataTable dtTerminal = TerminalBO.GetTerminals(xiTerminalName);
            if (dtTerminal != null && dtTerminal.Rows.Count > 0)
            {
                NoTerminalPanel.Visible = false;
                StatusCountPanel.Visible = true;
                DataRow drTerminal = dtTerminal.Rows[0];
                CCMListViewItem newListViewItem = UpdateListView(drTerminal);
                // The credit is looked up separately because UpdateListView does not read it from
                // the row.
                newListViewItem.CreditAmount = MCreditBO.GetCreditAmount(newListViewItem.CustomerId);
                TerminalListView.Items.Add(newListViewItem);
                string sTerminalStatus = StringUtils.objectToString(drTerminal["TerminalStatus"]);
                TerminalBO.TerminalStatus terminalStatus = TerminalBO.TerminalStatus.IDLE;
                // Any non-empty status text counts as BUSY and an empty one as IDLE. The text
                // itself is not parsed here.
                if (sTerminalStatus != null && sTerminalStatus.Length > 0)
                {
                    terminalStatus = TerminalBO.TerminalStatus.BUSY;
                }
                UpdateTableView(newListViewItem);
                TerminalStatusChanged(newListViewItem.Name, terminalStatus, "HANDSHAKE", newListViewItem.Version);
                // The idle and busy counters are not touched here, only the total, before the
                // labels are refreshed.
                totalTerminals++;
                ShowCountOnScreen();
            }
        }

        /// <summary>
        /// Builds a tile from a terminal row without adding it to any list. If a column read
        /// throws, the error is logged and the partly filled item is still returned, so callers
        /// always get a non-null object.
        /// </summary>
        private CCMListViewItem UpdateListView(DataRow terminalRow)
        {
            CCMListViewItem listViewItem = new CCMListViewItem();
            try
            {
                listViewItem.TerminalId = StringUtils.ObjectToInteger(terminalRow["tTerminalId"]);
                listViewItem.TerminalName = StringUtils.objectToString(terminalRow["TerminalName"]);
                listViewItem.CustomerId = StringUtils.ObjectToInteger(terminalRow["CustomerId"]);
                listViewItem.TempSessionId = StringUtils.ObjectToInteger(terminalRow["TempSessionId"]);
                listViewItem.CustomerName = StringUtils.objectToString(terminalRow["CustomerName"]);
                listViewItem.CustomerTypeStatus = StringUtils.ObjectToBool(terminalRow["CustomerTypeStatus"]);
                // A positive CustomerRatePlanId makes the tile a merchant admin whatever
                // CustomerTypeId holds. Otherwise type id 1 or 2 maps to REDIALLERLOGIN, 3 maps to
                // SYSTEMADMIN, and any other value, including 0, maps to GENERALCUSTOMER.
                if (StringUtils.ObjectToInteger(terminalRow["CustomerRatePlanId"]) > 0)
                {
                    listViewItem.CustomerLoginType = CustomerBO.CustomerType.MERCHANTADMIN;
                }
                else
                {
                    int iCustomerTypeId = StringUtils.ObjectToInteger(terminalRow["CustomerTypeId"]);
                    switch (iCustomerTypeId)
                    {
                        case 1:
                        case 2:
                            listViewItem.CustomerLoginType = CustomerBO.CustomerType.REDIALLERLOGIN;
                            break;
                        case 3:
                            listViewItem.CustomerLoginType = CustomerBO.CustomerType.SYSTEMADMIN;
                            break;
                        default:
                            listViewItem.CustomerLoginType = CustomerBO.CustomerType.GENERALCUSTOMER;
                            break;
                    }
                }
                listViewItem.Version = StringUtils.objectToString(terminalRow["Version"]);
                // Name holds the bare terminal name and is the key TerminalStatusChanged matches
                // on. Text is display-only and may include the customer name.
                listViewItem.Text = BuildListItemText(listViewItem.CustomerName, listViewItem.TerminalName);
                listViewItem.Name = listViewItem.TerminalName;
                // 0 is the same index GetImageIndexFromTerminalStatus gives SWITCHEDOFF.
                listViewItem.ImageIndex = 0;
            }
            catch (Exception exUpdateListView)
            {
                Log.ErrorLog(MethodBase.GetCurrentMethod().ReflectedType.Name, MethodBase.GetCurrentMethod().Name, exUpdateListView.Message);
            }
            return listViewItem;
        }

        /// <summary>
        /// Rebuilds both views from the database. Off the UI thread it only queues itself, yet the
        /// CheckValueForTerminalInfo reset at the end still runs on the calling thread, before the
        /// queued reload executes.
        /// </summary>
        private void ShowTerminalsOnScreen()
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new AddDeleteTerminalDelegate(ShowTerminalsOnScreen));
            }
            else
            {
                try
                {
                    // Both views are cleared first so that a reload never duplicates entries (under Mono the grid's
                    // Rows.Clear leaves the bound table's rows); the tiles' live states go to the new tiles, which the
                    // counters count again.
                    Dictionary<string, TerminalBO.TerminalStatus> shownStatus = new Dictionary<string, TerminalBO.TerminalStatus>();
                    // The last shown status of each tile is keyed by terminal name, so it can be
                    // restored after the reload at the TryGetValue step below.
                    foreach (CCMListViewItem shownItem in TerminalListView.Items)
                    {
                        shownStatus[shownItem.Name] = shownItem.TerminalStatus;
                    }
                    TerminalListView.Items.Clear();
                    if (TerminalListGrid.DataSource == null)
                    {
                        TerminalListGrid.Rows.Clear();
                    }
                    if (TerminalListGridTable != null)
                    {
                        TerminalListGridTable.Rows.Clear();
                    }
                    idleTerminals = 0;
                    busyTerminals = 0;
                    // Null is cast so the string overload of GetTerminals is chosen. The returned
                    // row count becomes totalTerminals.
                    DataTable dtTerminals = TerminalBO.GetTerminals((string)null);
                    if (dtTerminals != null && dtTerminals.Rows.Count > 0)
                    {
                        NoTerminalPanel.Visible = false;
                        StatusCountPanel.Visible = true;
                        HeadingTextLabel.Visible = true;
                        // Pending invoices are loaded once per reload, before the loop, and kept
                        // in PendingInvoiceTable.
                        PendingInvoiceTable = InvoiceBO.GetPendingInvoices();
                        foreach (DataRow drTerminal in dtTerminals.Rows)
                        {
                            CCMListViewItem listViewItem = UpdateListView(drTerminal);
                            listViewItem.LoginType = getLoginType(StringUtils.ObjectToInteger(drTerminal["LoginType"]));
                            TerminalListView.Items.Add(listViewItem);
                            // An empty status column leaves the terminal SWITCHEDOFF. Non-empty
                            // text is parsed case-insensitively as an enum name; text that names
                            // no member makes Enum.Parse throw, which the outer catch logs, and
                            // the rest of the reload is abandoned.
                            TerminalBO.TerminalStatus terminalStatus = TerminalBO.TerminalStatus.SWITCHEDOFF;
                            string sTerminalStatus = StringUtils.objectToString(drTerminal["TerminalStatus"]);
                            if (sTerminalStatus != null && sTerminalStatus.Length > 0)
                            {
                                terminalStatus = (TerminalBO.TerminalStatus)Enum.Parse(typeof(TerminalBO.TerminalStatus), sTerminalStatus, true);
                                // At the first load no live connection has been seen yet, so a
                                // terminal recorded as BUSY is shown as ABNORMALEXIT until its
                                // client reports again (a reload keeps the shown state, below).
                                if (terminalStatus == TerminalBO.TerminalStatus.BUSY)
                                {
                                    terminalStatus = TerminalBO.TerminalStatus.ABNORMALEXIT;
                                }
                            }
                            // The grid row is filled alongside the tile; the chained assignments
                            // write the same value to both.
                            DataRow drNewRow = TerminalListGridTable.NewRow();
                            drNewRow["TerminalName"] = listViewItem.TerminalName = StringUtils.objectToString(drTerminal["TerminalName"]);
                            drNewRow["CustomerName"] = listViewItem.CustomerName = StringUtils.objectToString(drTerminal["CustomerName"]);
                            drNewRow["CustomerId"] = listViewItem.CustomerId;
                            drNewRow["CustomerType"] = CustomerBO.GetCustomerType(listViewItem.CustomerLoginType).ToString();

                            EventLog objEventLog = GetEvenLogObject();
                            string sTotalAmount, sDuration, sRemainingDuration, sInternetAmount, sServiceAmount, sTerminalStartTime, sDownload;
                            objEventLog.getAmountDurationUsage(listViewItem.CustomerId, listViewItem.TerminalName, out sTotalAmount, out sDuration, out sRemainingDuration, out sInternetAmount, out sServiceAmount, out sTerminalStartTime, out sDownload);
                            // The amount columns are written while the row is still detached,
                            // before Rows.Add.
                            UpadateAmount(drNewRow, listViewItem.CustomerId, listViewItem.TerminalName);

                            drNewRow["TerminalStatus"] = GetTerminalStatusText(terminalStatus);
                            TerminalListGridTable.Rows.Add(drNewRow);
                            // This runs after the row is added, so any grid update it triggers
                            // finds the row by name. StartCommand is passed as the command.
                            TerminalStatusChanged(listViewItem.Name, terminalStatus, StartCommand, listViewItem.Version);
                            // A terminal that was already shown gets its previous live status
                            // back, on the tile and on its grid row. The terminalStatus variable
                            // is reused as the out target.
                            if (shownStatus.TryGetValue(listViewItem.Name, out terminalStatus))
                            {
                                listViewItem.TerminalStatus = terminalStatus;
                                UpdateTableView(listViewItem);
                            }
                        }
                        // AcceptChanges marks the loaded rows unchanged before the table is bound
                        // to the grid again.
                        TerminalListGridTable.AcceptChanges();
                        TerminalListGrid.DataSource = TerminalListGridTable;
                        totalTerminals = dtTerminals.Rows.Count;
                        TerminalsCountLabel.Text = totalTerminals.ToString();
                        ShowCountOnScreen();
                        SetBandWidthLimitColor(TerminalListGrid, false);
                        // Terminal state colours are applied only when the grid layout is selected
                        // in the layout combo; the bandwidth colour is applied in either layout.
                        if (cmbTerminalsLayout.Text == CCMConstant.TerminalsLayoutGrid)
                        {
                            SetTerminalStateColors(TerminalListGrid);
                        }
                    }
                    else
                    {
                        // No terminals: the empty panel is shown, every counter is zeroed, and the
                        // heading is hidden.
                        NoTerminalPanel.Visible = true;
                        totalTerminals = 0;
                        idleTerminals = 0;
                        busyTerminals = 0;
                        ShowCountOnScreen();
                        HeadingTextLabel.Visible = false;
                    }
                }
                catch (Exception exShowTerminalsOnScreen)
                {
                    Log.ErrorLog(MethodBase.GetCurrentMethod().ReflectedType.Name, MethodBase.GetCurrentMethod().Name, exShowTerminalsOnScreen.Message);
                }
            }
            // The flag is cleared after every call, whichever branch ran.
            CheckValueForTerminalInfo = false;
        }
        #endregion

        /// <summary>
        /// Get the BuildListItemText
        /// </summary>
        private string BuildListItemText(string xiCustomerName, string xiTerminalName)
        {
            // Produces "Customer (Terminal)" when a customer name is present, or just the terminal
            // name when it is null or empty. For example, ("C1", "T1") gives "C1 (T1)" and (null,
            // "T1") gives "T1".
            string sText = string.Empty;
            sText = xiTerminalName;
            if (xiCustomerName != null && xiCustomerName.Length > 0)
            {
                sText = xiCustomerName += String.Format(" ({0})", xiTerminalName);
            }
            return sText;
        }

        /// <summary>
        /// Opens AddSale modally in close-session mode. The terminal name comes from the
        /// closeSessionTerminalName field, not from the item, so that field must be set before the
        /// call. Afterwards the window either closed the session, which triggers a status report,
        /// or saved a sale, which is then sent to the client.
        /// </summary>
        private void OpenAddSaleWindowForCloseSession(int xiCustomerId, int xiTempSessionId, CCMListViewItem xiSelectedListViewItem)
        {
            AddSale addSale = new AddSale();
            addSale.CustomerId = xiCustomerId;
            addSale.TempSessionId = xiTempSessionId;
            addSale.TerminalName = closeSessionTerminalName;
            addSale.VersionNumber = xiSelectedListViewItem.Version;
            addSale.IsCloseSession = true;
            addSale.CustomerType = xiSelectedListViewItem.CustomerLoginType.ToString();
            addSale.LoginType = (int)xiSelectedListViewItem.LoginType;

            // Of the indices GetImageIndexFromTerminalStatus can give a tile, 4, 9 and 14 are the
            // CLOSESESSION images for general, rediller and merchant customers, and 5 is
            // RESTART_AFTER_OFF for other customers. General customers never get the button.
            addSale.ShowReloginButton = (xiSelectedListViewItem.ImageIndex == 4 ||
                                        xiSelectedListViewItem.ImageIndex == 9 ||
                                        xiSelectedListViewItem.ImageIndex == 14 ||
                                        xiSelectedListViewItem.ImageIndex == 5) &&
                                        xiSelectedListViewItem.CustomerLoginType != CustomerBO.CustomerType.GENERALCUSTOMER;

            // Except for the fixed operator account, permission value 1058 must also be present in
            // ServerLogin.Permission. The disableRightClickonTerminal flag then hides the button
            // whatever the outcome here.
            if (addSale.ShowReloginButton && ServerLogin.UserName.ToUpper() != "vendorteam".ToUpper())
            {
                addSale.ShowReloginButton = ServerLogin.Permission.ContainsValue(1058);
            }

            if (MainPage.disableRightClickonTerminal)
                addSale.ShowReloginButton = false;

            // System admins get the "log in as user" text, and every other customer type gets the
            // "re-login session" text.
            if (addSale.ShowReloginButton && xiSelectedListViewItem.CustomerLoginType == CustomerBO.CustomerType.SYSTEMADMIN)
            {
                addSale.ReloginButtonText = ApplicationSettings.GetResourceString("ML_ReLoginasUser");
            }
            else if (addSale.ShowReloginButton)
            {
                addSale.ReloginButtonText = ApplicationSettings.GetResourceString("ML_ReLoginSession");
            }
            // Since the relogin button is also used for re-dial bonus, for redial users relogin button should be disabled...
            if (addSale.ShowReloginButton && xiSelectedListViewItem.LoginType == CustomerLoginBO.LoginType.PINLESSDIAL)
            {
                // For pinless-dial logins, the button's visibility is replaced by the result of
                // the client version check, so the version can hide a button that was shown.
                addSale.ShowReloginButton = TicketBO.isClientSupportTicket(xiSelectedListViewItem.Version);
                addSale.ReloginButtonText = ApplicationSettings.GetResourceString("ML_ReLoginSession");
            }
            addSale.ShowDialog();
            if (addSale.sessionClosed)
            {
                // A terminal that had exited abnormally is reported as switched off once its
                // session is closed; any other terminal becomes IDLE.
                if (this.closeSessionTerminalStatus == TerminalBO.TerminalStatus.ABNORMALEXIT)
                {
                    this.TerminalStatusChanged(this.closeSessionTerminalName, TerminalBO.TerminalStatus.SWITCHEDOFF, string.Empty, xiSelectedListViewItem.Version);
                }
                else
                {
                    this.TerminalStatusChanged(this.closeSessionTerminalName, TerminalBO.TerminalStatus.IDLE, string.Empty, xiSelectedListViewItem.Version);
                }
            }
            else if (addSale.DataSaved)
            {
                // Shows the wait cursor while the sale is sent to the client and restores it
                // afterwards. Each failure asks Retry or Cancel: Retry sends again, while Cancel
                // or a success ends the loop.
                bool bTryAgain = false;
                do
                {
                    Cursor saveCursor = Cursor.Current;
                    Cursor.Current = Cursors.WaitCursor;
                    bool bAddSaleSendSucceeded = InvoiceBO.SendAddSaleToClient(xiCustomerId, this.closeSessionTerminalName);
                    Cursor.Current = saveCursor;
                    if (!bAddSaleSendSucceeded)
                    {
                        DialogResult result = CommonClass.ShowMessage("SendAddSaleError", "ViewTerminal", MessageBoxButtons.RetryCancel);
                        bTryAgain = (result == DialogResult.Retry);
                    }
                    else
                    {
                        bTryAgain = false;
                    }
                } while (bTryAgain);
            }
            addSale = null;
        }

        /// <summary>
        /// Connected is idle plus busy, and switched off is the total minus connected. For example,
        /// total 10, idle 3 and busy 4 give connected 7 and switched off 3. If the counters exceed
        /// the total, the switched-off figure goes negative.
        /// </summary>
        private void ShowCountOnScreen()
        {
            TerminalsCountLabel.Text = totalTerminals.ToString();
            IdleCount.Text = idleTerminals.ToString();
            BusyCount.Text = busyTerminals.ToString();
            int iConnected = idleTerminals + busyTerminals;
            ConnectedCount.Text = iConnected.ToString();
            SwitchedOffCount.Text = (totalTerminals - iConnected).ToString();
        }

        #region Static Methods

        /// <summary>
        /// Creates one instance of ViewTerminals.
        /// If instance doesn't exist it creates one and keeps the reference in cache for further use.
        /// Start the server on creating an instance of ViewTerminals.
        /// Returns the reference to the instance of ViewTerminals.
        /// </summary>
        /// <returns>ViewTerminals</returns>
        public static ViewTerminals GetObject()
        {
            // ViewTerminalsObject is read from the cache on every call, and the lock on syncRoot1
            // with a second null check lets only one caller create the form. On creation the
            // server is configured and started in order (mapping, ports from the database, start,
            // UDP socket, startup message) before the form is cached. An existing form instead
            // runs the selection-changed handler so that its buttons refresh.
            ViewTerminalsObject = Cache.GetFromCache(MainScreen) as ViewTerminals;
            if (ViewTerminalsObject == null)
            {
                lock (syncRoot1)
                {
                    if (ViewTerminalsObject == null)
                    {
                        ViewTerminalsObject = new ViewTerminals();
                        ViewTerminalsObject.Cached = true;
                        Server objServer = new Server();
                        objServer.MapSerializeClassWithEntity();
                        objServer.SetPortsFromDB();
                        objServer.StartServer();
                        objServer.OpenUDPSocket();
                        objServer.SendStartupMessage();

                        Cache.AddToCache(MainScreen, ViewTerminalsObject);

	                    // The printer job watcher starts only when the form is first created. Its
	                    // thread is a background thread, so it does not keep the process alive.
	                    new Thread(new ThreadStart(delegate()
	                    {
		                PrinterJobBO.StartWatcher();
	                    }))
	                    { IsBackground = true }.Start();
                    }
                    else
                    {
                        ViewTerminalsObject.TerminalListView_SelectedIndexChanged(new Object(), new System.EventArgs());
                    }
                }
            }
            else
            {
                ViewTerminalsObject.TerminalListView_SelectedIndexChanged(new Object(), new System.EventArgs());
            }
            

            return ViewTerminalsObject;
        }

        #region Static Methods

        /// <summary>
        /// Maps a status to its basic image: SWITCHEDOFF 0, IDLE 1, BUSY 2, ABNORMALEXIT 3,
        /// CLOSESESSION 4, RESTART_AFTER_OFF 5, LOGGEDOUT 6. Any other status, such as
        /// WaitingForCustomerPayment, gets 0.
        /// </summary>
        public static int GetImageIndexFromTerminalStatus(TerminalBO.TerminalStatus xiTerminalStatus)
        {
            int iImageIndex = 0;
            int t = (int)xiTerminalStatus;
            switch ((TerminalBO.TerminalStatus)t)
            {
                case TerminalBO.TerminalStatus.SWITCHEDOFF:
                    iImageIndex = 0;
                    break;
                case TerminalBO.TerminalStatus.BUSY:
                    iImageIndex = 2;
                    break;
                case TerminalBO.TerminalStatus.IDLE:
                    iImageIndex = 1;
                    break;
                case TerminalBO.TerminalStatus.ABNORMALEXIT:
                    iImageIndex = 3;
                    break;
                case TerminalBO.TerminalStatus.CLOSESESSION:
                    iImageIndex = 4;
                    break;
                case TerminalBO.TerminalStatus.RESTART_AFTER_OFF:
                    iImageIndex = 5;
                    break;
                case TerminalBO.TerminalStatus.LOGGEDOUT:
                    iImageIndex = 6;
                    break;
            }
            return iImageIndex;
        }

        /// <summary>
        /// Returns the localized label from the resource key for each status.
        /// WaitingForCustomerPayment has a label here even though it has no image or sort rank.
        /// Unlisted statuses return an empty string.
        /// </summary>
        public static string GetTerminalStatusText(TerminalBO.TerminalStatus xiTerminalStatus)
        {
            string sTerminalStatus = string.Empty;
            TerminalBO.TerminalStatus t = xiTerminalStatus;
            switch (t)
            {
                case TerminalBO.TerminalStatus.SWITCHEDOFF:
                    sTerminalStatus = ApplicationSettings.GetResourceString("ML_TerminalStateSwitchedOff");
                    break;
                case TerminalBO.TerminalStatus.BUSY:
                    sTerminalStatus = ApplicationSettings.GetResourceString("ML_TerminalStateBusy");
                    break;
                case TerminalBO.TerminalStatus.IDLE:
                    sTerminalStatus = ApplicationSettings.GetResourceString("ML_TerminalStateIdle");
                    break;
                case TerminalBO.TerminalStatus.ABNORMALEXIT:
                    sTerminalStatus = ApplicationSettings.GetResourceString("ML_TerminalStateAbnormalOff");
                    break;
                case TerminalBO.TerminalStatus.CLOSESESSION:
                    sTerminalStatus = ApplicationSettings.GetResourceString("ML_TerminalStateCloseSession");
                    break;
                case TerminalBO.TerminalStatus.RESTART_AFTER_OFF:
                    sTerminalStatus = ApplicationSettings.GetResourceString("ML_TerminalStateRestartAfterOff");
                    break;
                case TerminalBO.TerminalStatus.LOGGEDOUT:
                    sTerminalStatus = ApplicationSettings.GetResourceString("ML_TerminalStateAwaitingLogin");
                    break;
                case TerminalBO.TerminalStatus.WaitingForCustomerPayment:
                    sTerminalStatus = ApplicationSettings.GetResourceString("ML_TerminalStateWaitingForPayment");
                    break;
            }
            return sTerminalStatus;
        }

        /// <summary>
        /// Chooses an image by customer type as well as status. BUSY uses credit too: a merchant
        /// admin with credit 5.0 gets 17, and with credit 0 gets 11. ABNORMALEXIT, CLOSESESSION and
        /// RESTART_AFTER_OFF have rediller, merchant and other variants, with system admins falling
        /// into other. SWITCHEDOFF, IDLE and LOGGEDOUT ignore the type.
        /// </summary>
        public static int GetImageIndexFromTerminalStatus(TerminalBO.TerminalStatus xiTerminalStatus, CustomerBO.CustomerType CustomerLoginType, double dCreditAmount)
        {
            int iImageIndex = 0;
            int t = (int)xiTerminalStatus;
            switch ((TerminalBO.TerminalStatus)t)
            {
                case TerminalBO.TerminalStatus.SWITCHEDOFF:
                    iImageIndex = 0;
                    break;
                case TerminalBO.TerminalStatus.BUSY:
                    if (CustomerLoginType == CustomerBO.CustomerType.REDIALLERLOGIN)
                    {
                        if (dCreditAmount > 0)
                        {
                            iImageIndex = 16;
                        }
                        else
                        {
                            iImageIndex = 7;
                        }
                    }
                    else if (CustomerLoginType == CustomerBO.CustomerType.MERCHANTADMIN)
                    {
                        if (dCreditAmount > 0)
                        {
                            iImageIndex = 17;
                        }
                        else
                        {
                            iImageIndex = 11;
                        }
                    }
                    else
                    {
                        if (dCreditAmount > 0)
                        {
                            iImageIndex = 15;
                        }
                        else
                        {
                            iImageIndex = 2;
                        }
                    }
                    break;
                case TerminalBO.TerminalStatus.IDLE:
                    iImageIndex = 1;
                    break;
                case TerminalBO.TerminalStatus.ABNORMALEXIT:
                    if (CustomerLoginType == CustomerBO.CustomerType.REDIALLERLOGIN)
                    {
                        iImageIndex = 8;
                    }
                    else if (CustomerLoginType == CustomerBO.CustomerType.MERCHANTADMIN)
                    {
                        iImageIndex = 12;
                    }
                    else
                    {
                        iImageIndex = 3;
                    }
                    break;
                case TerminalBO.TerminalStatus.CLOSESESSION:
                    if (CustomerLoginType == CustomerBO.CustomerType.REDIALLERLOGIN)
                    {
                        iImageIndex = 9;
                    }
                    else if (CustomerLoginType == CustomerBO.CustomerType.MERCHANTADMIN)
                    {
                        iImageIndex = 14;
                    }
                    else
                    {
                        iImageIndex = 4;
                    }
                    break;
                case TerminalBO.TerminalStatus.RESTART_AFTER_OFF:
                    if (CustomerLoginType == CustomerBO.CustomerType.REDIALLERLOGIN)
                    {
                        iImageIndex = 10;
                    }
                    else if (CustomerLoginType == CustomerBO.CustomerType.MERCHANTADMIN)
                    {
                        iImageIndex = 13;
                    }
                    else
                    {
                        iImageIndex = 5;
                    }
                    break;
                case TerminalBO.TerminalStatus.LOGGEDOUT:
                    iImageIndex = 6;
                    break;
            }
            return iImageIndex;
        }

        /// <summary>
        /// Returns EventLog.objForm when it is set. Otherwise each call creates a new EventLog that
        /// is not stored here.
        /// </summary>
        private static EventLog GetEvenLogObject()
        {
            EventLog ObjEventLog = null;
            if (EventLog.objForm == null)
            {
                ObjEventLog = new EventLog();
            }
            else
            {
                ObjEventLog = EventLog.objForm;
            }
            return ObjEventLog;
        }
        #endregion

        #endregion
        /// <summary>
        /// Applies a status report to the first tile whose Name matches. An unknown name changes
        /// nothing, and exceptions are swallowed without logging. Off the UI thread it queues
        /// itself with BeginInvoke and returns.
        /// </summary>
        public void TerminalStatusChanged(string xiTerminalName, TerminalBO.TerminalStatus xiTerminalStatus, string xiCommand, string xiVersion)
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new ChangeStatusDelegate(TerminalStatusChanged), new object[] { xiTerminalName, xiTerminalStatus, xiCommand, xiVersion });
                return;
            }

            try
            {
                foreach (CCMListViewItem ccmListViewItem in TerminalListView.Items)
                {
                    if (StringCompare(ccmListViewItem.Name, xiTerminalName))
                    {
                        int t = (int)xiTerminalStatus;
                        switch ((TerminalBO.TerminalStatus)t)
                        {
                            case TerminalBO.TerminalStatus.SWITCHEDOFF:
                                // LOGGEDOUT and any other status have no handler here, but they
                                // are still stored on the tile below.
                                SwitchedOffTerminalStausChange(xiTerminalName, xiTerminalStatus, xiCommand, ccmListViewItem);
                                break;
                            case TerminalBO.TerminalStatus.BUSY:
                                BusyTerminalStatusChange(xiTerminalName, ccmListViewItem);
                                break;
                            case TerminalBO.TerminalStatus.IDLE:
                                // Only the IDLE handler can change the status, and the value it
                                // returns is used for the rest of this method.
                                xiTerminalStatus = IdleTerminalStatusChange(xiTerminalName, xiTerminalStatus, xiCommand, ccmListViewItem);
                                break;
                            case TerminalBO.TerminalStatus.ABNORMALEXIT:
                                AbnormalOffTerminalStatusChange(xiTerminalName, xiTerminalStatus, xiCommand);
                                break;
                            case TerminalBO.TerminalStatus.CLOSESESSION:
                                CloseSessionTerminalStatusChange(xiTerminalName, ccmListViewItem);
                                break;
                        }

                        // The version is kept unless the report carries a non-empty one.
                        if (xiVersion != null && xiVersion.Length > 0)
                        {
                            ccmListViewItem.Version = xiVersion;
                        }
                        ccmListViewItem.TerminalStatus = xiTerminalStatus;
                        ccmListViewItem.Text = BuildListItemText(ccmListViewItem.CustomerName, ccmListViewItem.TerminalName);

                        // The names are compared case-insensitively. A match on the new terminal
                        // of the transfer wins, so the old-terminal branch is checked only when
                        // the new one does not match.
                        if (TransferSessionObject != null && string.Compare(TransferSessionObject.NewTerminalName, ccmListViewItem.TerminalName, true) == 0)
                        {
                            TransferSessionObject.MarkStatusToIdle(xiTerminalName, (xiTerminalStatus == TerminalBO.TerminalStatus.IDLE));
                        }
                        else if (TransferSessionObject != null && string.Compare(TransferSessionObject.OldTerminalName, ccmListViewItem.TerminalName, true) == 0)
                        {
                            if (xiTerminalStatus == TerminalBO.TerminalStatus.IDLE
                                || xiTerminalStatus == TerminalBO.TerminalStatus.CLOSESESSION)
                            {
                                TransferSessionObject.OldTerminalIdle = true;
                            }
                        }

                        // The renewal is told the customer has logged out only when its own
                        // terminal reports CLOSESESSION.
                        if (RenewSessionObject != null && string.Compare(RenewSessionObject.TerminalName, ccmListViewItem.TerminalName, true) == 0
                            && xiTerminalStatus == TerminalBO.TerminalStatus.CLOSESESSION)
                        {
                           RenewSessionObject.CustomerLoggedOut = true;
                        }

                        // While CheckValueForTerminalInfo is set, the grid row and the info grid
                        // are not refreshed; the tile and the button states still are.
                        if (!CheckValueForTerminalInfo)
                        {
                            UpdateTableView(ccmListViewItem);
                        }
                        // The terminal info grid is rebuilt only for BUSY reports, using the
                        // terminals returned by GetTerminalListNotSwitchOffNIdle.
                        if (xiTerminalStatus == TerminalBO.TerminalStatus.BUSY && !CheckValueForTerminalInfo)
                        {
                            EventLog ObjEventLog = GetEvenLogObject();
                            DataTable dtCurrentTerminals = GetTerminalListNotSwitchOffNIdle();
                            ObjEventLog.ShowTerminalInfoGrid(TerminalListGridTable, dtCurrentTerminals, PageLayout, bColapsablePanelStatus, xiTerminalName, ccmListViewItem, false);
                        }
                        // Button states are recomputed for the current selection, which may be a
                        // different terminal from the one just reported.
                        getButtonEnableDisable();
                        // Only the first tile with this name is updated.
                        break;
                    }
                }
            }
            catch
            {
            }
        }        
    }
}

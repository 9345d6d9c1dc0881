/*
 * Shows four kinds of client-terminal information in one tab control: a live terminal-info grid, a
 * grid of sessions closed automatically, a grid of timestamped messages, and two alert labels
 * shown over the form for ten seconds. Static events on CustomerBO and TempSessionBO can fire off
 * the UI thread; the handlers hop onto the UI thread with BeginInvoke and then call one of the
 * BindData overloads. BindData(string, string) appends to dtEventLog. BindData(int, int, string)
 * merges a session row into the auto-close grid's table and drops that terminal from the
 * terminal-info table. ShowTerminalInfoGrid fills testTerminalinfo from amounts built by
 * getAmountDurationUsage, so SetTerminalInforDataTableStructure must create that table first.
 * BindData(string, string) and EventLog_Load reach the grid through the static objForm, which has
 * to reference the displayed instance.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using CCMBusiness.SystemMatrixBO;
using System.Data;
using CCMEntities;
using CCMBusiness;
using GaldaRio.Data;
using GaldaRio.DataType;
using GaldaRio;
using CCMUI.Controls;
using System.Drawing;
using System.Reflection;
using System.Linq;
using System.Globalization;

namespace CCMUI
{
    public partial class EventLog : CCMForm
    {
        /// <summary>
        /// Used only to call SystemMatrixWriter with a fixed code on a user action: a click in the
        /// auto-close grid or a tab change.
        /// </summary>
        private SystemMatrixBO SystemMatrixBOObject = new SystemMatrixBO();
        /// <summary>
        /// Backing table for eventLogGrid. BindData(string, string) adds its three columns on the
        /// first message, and rows then build up for the life of the form; nothing in this class
        /// removes them.
        /// </summary>
        DataTable dtEventLog = new DataTable();
        /// <summary>
        /// Grid column names (the designer's Name values, not table columns). The four amount and
        /// remaining-time names are also used by the static SetDataRowValues as DataTable column
        /// names, so testTerminalinfo's schema must contain columns with exactly those names.
        /// </summary>
        const string COLUMNTERMINALGRID_TERMINALNAME = "Terminal_TerminalName";
        const string COLUMNTERMINALGRID_INTERNETUSAGE = "InternetUsageRs";
        const string COLUMNTERMINALGRID_PRODUCTSERVICES = "ProductServiceRs";
        const string COLUMNTERMINALGRID_TOTALAMOUNT = "TotalAmountRs";
        const string COLUMNTERMINALGRID_TIMEREMAINING = "TimeRemaining";
        const string COLUMNTERMINALGRID_TERMINAL_TIMEIN = "Terminal_TimeIn";
        const string COLUMNTERMINALGRID_DURATION = "Terminal_Duration";
        /// <summary>
        /// Name of the terminal column in autoEventLogGrid; the table column it binds to is
        /// "TerminalName".
        /// </summary>
        const string COLUMNTERMINALTABLE_TERMINALNAME1 = "TerminalName1";
        /// <summary>
        /// Serves both as the eventLogGrid column name and as the dtEventLog column name;
        /// BindData(string, string) relies on the two matching.
        /// </summary>
        const string COLUMNEVENTGRID_DATETIME = "DateTime";
        const string COLUMNEVENTGRID_AMOUNT = "Amount";
        const string COLUMNEVENTGRID_VIEWDETAILS = "ViewDetails";
        /// <summary>
        /// Shown as the remaining time when a session has no guest logout limit, has a rate plan,
        /// or has used up its limit.
        /// </summary>
        const string HYPHEN = "-";
        /// <summary>
        /// Pads hour and minute parts to two digits, so 5 minutes shows as "05".
        /// </summary>
        const char ZERO_CHAR = '0';

        /// <summary>
        /// Read but never assigned in this class. BindData(string, string) and EventLog_Load go
        /// through it to eventLogGrid, so until it points at this form those calls throw, and their
        /// catch blocks log the exception.
        /// </summary>
        public static EventLog objForm;

        /// <summary>
        /// Matches ShowMessageHandler, which takes the terminal name before the message; BindData
        /// takes them in the opposite order.
        /// </summary>
        public delegate void DataBindDelegate(string xiTerminalName, string xiMessage);
        /// <summary>
        /// Matches AutoCloseSessionEvent so that handler can queue itself onto the UI thread with
        /// the same three arguments.
        /// </summary>
        public delegate void DataBindDelegateAuto(int xiCustomerId, int xiCustomerSessionId, string xiTerminalName);

        /// <summary>
        /// Timer object for hiding duplicate terminal message.
        /// </summary>
        System.Windows.Forms.Timer DuplicateMessageTimer = new System.Windows.Forms.Timer();
        /// <summary>
        /// Timer object for hiding hard disk space message.
        /// </summary>
        System.Windows.Forms.Timer SerVerDriveSpaceMessageTimer = new System.Windows.Forms.Timer();

        /// <summary>
        /// Instance of DataTable used to hold client terminal information.
        /// </summary>
        System.Data.DataTable testTerminalinfo;

        #region EventLog
        /// <summary>
        /// Subscribes this form to two static business events. Each subscription is skipped when
        /// the business class reports a handler already in place, so building more than one
        /// EventLog does not stack handlers on those events.
        /// </summary>
        public EventLog()
        {
            // Must come first: the event handlers wired below write into the grids that this call
            // creates.
            InitializeComponent();

            if (!CustomerBO.IsHandleRegistered())
            {
                // register event handler
                CustomerBO.CLINCKServerDisconnected += new CCMBusiness.CustomerBO.ServerDisconnectedHandler(ShowMessageHandler);
            }
            if (!TempSessionBO.IsAutoCloseSessionHandlerRegistered())
            {
                TempSessionBO.AutoCloseSessionEvent += new TempSessionBO.CustomerAutoCloseSessionHandler(AutoCloseSessionEvent);
            }
        }

        /// <summary>
        /// Raised when a customer session is closed automatically. The raiser may be on a worker
        /// thread, and grid and DataTable changes must happen on the UI thread.
        /// </summary>
        void AutoCloseSessionEvent(int xiCustomerId, int xiCustomerSessionId, string xiTerminalName)
        {
            if(this.InvokeRequired)
            {
                // BeginInvoke queues the same call on the form's UI thread and returns without
                // waiting. When the queued call runs, InvokeRequired is false, so it falls through
                // to BindData. The form's window handle must already exist for this to work.
                this.BeginInvoke(new DataBindDelegateAuto(AutoCloseSessionEvent), new object[] { xiCustomerId, xiCustomerSessionId, xiTerminalName });
                return;
            }

            // Runs only on the UI thread: it merges the closed session into the auto-close grid
            // and removes the terminal from terminal info.
            BindData(xiCustomerId, xiCustomerSessionId, xiTerminalName);
        }
        #endregion

        #region EventLog_Load
        /// <summary>
        /// One-time setup when the form first loads. It fixes header text, binding mode and
        /// scrolling, registers the form with ViewTerminals, sets the event-log tab and Download
        /// column visibility, and then applies styles. Any exception is logged, and the rest of the
        /// setup after the failing step is skipped.
        /// </summary>
        private void EventLog_Load(object sender, EventArgs e)
        {
            try
            {
                // Appends the currency text to the headers. Running it twice would append the text
                // twice, so it belongs in this once-per-form path.
                SetControlText();
                AutoScroll = true;
                // With auto-generation off, the grid shows only its designer columns and fills
                // them through DataPropertyName. Extra DataTable columns stay hidden.
                eventLogGrid.AutoGenerateColumns = false;
                eventLogGrid.AllowUserToResizeColumns = true;
               
                // Resets the event-log grid to its first row when the form has a vertical scroll
                // bar. This goes through objForm, so it needs that field set.
                if (VerticalScroll.Visible)
                {
                    objForm.eventLogGrid.FirstDisplayedScrollingRowIndex = 0;
                }
                // Hands this instance to ViewTerminals, which can then reach this form's grids.
                ViewTerminals.EventLogObjectGrid = this;

                // Must run before SetControlStyles. SetControlStyles removes the alert tab, which
                // leaves the tab order that tabControlEventLog_SelectedIndexChanged's switch
                // expects.
                SetVisibility();

                SetControlStyles();
            }
            catch (Exception ex)
            {
                Log.ErrorLog(MethodInfo.GetCurrentMethod().ReflectedType.Name, MethodInfo.GetCurrentMethod().Name, ex.Message);
            }
        }
        #endregion

        #region SetControlStyles
        /// <summary>
        /// Finishes grid appearance after load: shared styles, fixed header heights, no borders,
        /// and time formats for the auto-close grid.
        /// </summary>
        private void SetControlStyles()
        {
            terminalInfoGrid.ApplyStyles();
            autoEventLogGrid.ApplyStyles();
            eventLogGrid.ApplyStyles(); 
            
            // To adjust column width as per header
            autoEventLogGrid.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            // Header height is fixed at 45 pixels on both wide grids. With resizing disabled the
            // height stays put, giving two-line headers room to wrap (the designer sets WrapMode
            // true on the header style).
            autoEventLogGrid.ColumnHeadersHeight = 45;
            terminalInfoGrid.ColumnHeadersHeight = 45;
            // Drops the alert page from the tabs. The designer added pages in the order alert,
            // terminal info, auto event log, event log, so afterwards terminal info sits at index
            // 0, auto event log at 1 and event log at 2. The alert labels are later placed
            // directly on the form by SetControlProperties.
            tabControlEventLog.TabPages.Remove(alertLabel);
            eventLogGrid.BorderStyle = BorderStyle.None;
            terminalInfoGrid.BorderStyle = BorderStyle.None;
            autoEventLogGrid.BorderStyle = BorderStyle.None;
            
            // Replaces the designer's fixed "hh:mm tt" pattern with the application-wide short
            // time pattern.
            autoEventLogGrid.Columns["TimeIn"].DefaultCellStyle.Format = ZalrodexConstants.ShortTimeFormat;
            autoEventLogGrid.Columns["TimeOut"].DefaultCellStyle.Format = ZalrodexConstants.ShortTimeFormat;
            
            // For "en-IN" (compared case-insensitively by lower-casing both sides), the time cells
            // are formatted with invariant-culture date data, so AM/PM designators and separators
            // come from the invariant culture rather than the current one.
            if (ZalrodexConstants.Language.ToLower() == "en-IN".ToLower())
            {
                autoEventLogGrid.Columns["TimeIn"].DefaultCellStyle.FormatProvider = DateTimeFormatInfo.InvariantInfo;
                autoEventLogGrid.Columns["TimeOut"].DefaultCellStyle.FormatProvider = DateTimeFormatInfo.InvariantInfo;
            }
        }
        #endregion

        #region SetControlText
        /// <summary>
        /// Header texts come from the resources and get a space plus
        /// ZalrodexConstants.GlobalCurrencySymbolBrackets appended. A header "Amount" with a
        /// bracket text B becomes "Amount B".
        /// </summary>
        private void SetControlText()
        {
            
            InternetUsageRs.HeaderText = string.Format("{0} {1}", InternetUsageRs.HeaderText, ZalrodexConstants.GlobalCurrencySymbolBrackets);
            Amount.HeaderText          = string.Format("{0} {1}", Amount.HeaderText         , ZalrodexConstants.GlobalCurrencySymbolBrackets); 
            ProductServiceRs.HeaderText= string.Format("{0} {1}", ProductServiceRs.HeaderText, ZalrodexConstants.GlobalCurrencySymbolBrackets); 
            TotalAmountRs.HeaderText   = string.Format("{0} {1}", TotalAmountRs.HeaderText  , ZalrodexConstants.GlobalCurrencySymbolBrackets);
            // Replaces the header text the designer took from the resources with a fixed literal.
            CustomerSessionID.HeaderText = "CustomerSessionID";
        }

        /// <summary>
        /// Public so callers can re-run it after settings change. It shows or hides the event-log
        /// page and the Download column. Failures are logged, not thrown.
        /// </summary>
        public void SetVisibility()
        {
            try
            {
                // CD-837 Don't show event log tab for auto close session & auto login
                if (ApplicationSettingBO.AutoCloseSession && ApplicationSettingBO.AutoLogin)
                {
                    // When both auto close session and auto login are on, the event-log page is
                    // taken out. Pages after it would shift down one index, but it is the last
                    // page.
                    tabControlEventLog.TabPages.Remove(eventLogLabel);
                }
                else if (!tabControlEventLog.TabPages.Contains(eventLogLabel))
                {
                    // Re-adding appends the page at the end, so it returns to its usual last
                    // position.
                    tabControlEventLog.TabPages.Add(eventLogLabel);
                }
                // Also re-applies bandwidth coloring to the terminal-info grid.
                SetVisibulityOfDownloadColumn();
            }
            catch (Exception ex)
            {
                GaldaRio.Log.ErrorLog(MethodInfo.GetCurrentMethod().ReflectedType.Name, MethodInfo.GetCurrentMethod().Name, ex.Message);
            }
        }
        #endregion

        #region BindData
        /// <param name="xiMessage">Message text</param>
        /// <param name="xiTerminalName">Value of terminal name</param>
        public void BindData(string xiMessage, string xiTerminalName)
        {
            try
            {
                // Every call sets binding mode and column mappings again, so it works the same on
                // the first message as on later ones.
                objForm.eventLogGrid.AutoGenerateColumns = false;
                // Adds the schema only on the first call; later calls reuse the same three
                // columns.
                if (dtEventLog.Columns.Count == 0)
                {
                    dtEventLog.Columns.Add("TerminalName", typeof(string));
                    dtEventLog.Columns.Add(COLUMNEVENTGRID_DATETIME, typeof(DateTime));
                    dtEventLog.Columns.Add("Message", typeof(string));
                }
                
                // The three-argument overload stamps the current time and adds the row to
                // dtEventLog at once, before the sort is set.
                SetDataRowValues(dtEventLog.NewRow(), xiTerminalName, xiMessage);

                //Sort dataTable descending
                dtEventLog.DefaultView.Sort = string.Format("[{0}] DESC", dtEventLog.Columns[COLUMNEVENTGRID_DATETIME]);
                // A DataTable bound as DataSource is shown through its DefaultView, so the sort
                // set just above ("[DateTime] DESC", because a DataColumn formats as its name)
                // puts the newest message on top.
                objForm.eventLogGrid.DataSource = dtEventLog;
                // Moves selection and scroll to the top row, which holds the newest message after
                // the descending sort.
                if (objForm != null)
                {
                    if (objForm.eventLogGrid.Rows.Count > 0)
                    {
                        // FirstDisplayedScrollingRowIndex is -1 when the grid shows no rows.
                        // Scrolling and selecting are done only when a row is displayed.
                        if (objForm.eventLogGrid.FirstDisplayedScrollingRowIndex != -1)
                        {
                            objForm.eventLogGrid.Rows[0].Selected = true;
                            objForm.eventLogGrid.FirstDisplayedScrollingRowIndex = 0;
                        }                        
                    }
                }

                objForm.eventLogGrid.Columns["TerminalName"].DataPropertyName = "TerminalName";
                objForm.eventLogGrid.Columns[COLUMNEVENTGRID_DATETIME].DataPropertyName = COLUMNEVENTGRID_DATETIME;
                // Date and time cells use the short date pattern followed by the long time
                // pattern, so a message shows its seconds.
                objForm.eventLogGrid.Columns[COLUMNEVENTGRID_DATETIME].DefaultCellStyle.Format = string.Format("{0} {1}", ZalrodexConstants.ShortDateFormat, ZalrodexConstants.LongTimeFormat);

                // Same invariant-culture rule for "en-IN" as the time columns in SetControlStyles.
                if (ZalrodexConstants.Language.ToLower() == "en-IN".ToLower())
                {
                    objForm.eventLogGrid.Columns[COLUMNEVENTGRID_DATETIME].DefaultCellStyle.FormatProvider = DateTimeFormatInfo.InvariantInfo;
                }

                objForm.eventLogGrid.Columns["Message"].DataPropertyName = "Message";
            }
            catch (Exception ex)
            {
                Log.ErrorLog(MethodInfo.GetCurrentMethod().ReflectedType.Name, MethodInfo.GetCurrentMethod().Name, ex.Message);
            }

        }
        /// <summary>
        /// Used only by BindData(string, string). The timestamp is taken here, at arrival, and that
        /// value drives the descending sort.
        /// </summary>
        private void SetDataRowValues(DataRow xiDataRow, string xiTerminalName, string xiMessage)
        {
            xiDataRow["TerminalName"]           = xiTerminalName;
            xiDataRow[COLUMNEVENTGRID_DATETIME] = System.DateTime.Now;
            xiDataRow["Message"]                = xiMessage;
            dtEventLog.Rows.Add(xiDataRow);
        }

        /// <summary>
        /// Adds or refreshes one automatically closed session in the auto-close grid, then removes
        /// that terminal from the terminal-info table. Data comes from
        /// CustomerSessionBO.GetAutoCloseSessionData. A null or empty result leaves both grids
        /// unchanged.
        /// </summary>
        public void BindData(int xiCustomerId, int xiCustomerSessionId, string xiTerminalName)
        {
            try
            {
                autoEventLogGrid.AutoGenerateColumns = false;
                // Maps designer column names to the table's column names; "TerminalName1" in the
                // grid reads "TerminalName" in the data.
                autoEventLogGrid.Columns[COLUMNTERMINALTABLE_TERMINALNAME1].DataPropertyName = "TerminalName";
                autoEventLogGrid.Columns["CustomerId"].DataPropertyName                      = "CustomerId";
                autoEventLogGrid.Columns["TimeIn"].DataPropertyName                          = "FromDt";
                autoEventLogGrid.Columns["TimeOut"].DataPropertyName                         = "ToDt";
                // Duration shows the data's "Minutes" value as stored, with no formatting from
                // this class.
                autoEventLogGrid.Columns["Duration"].DataPropertyName                        = "Minutes";
                autoEventLogGrid.Columns[COLUMNEVENTGRID_AMOUNT].DataPropertyName            = "TotalAmount";
                autoEventLogGrid.Columns[COLUMNEVENTGRID_AMOUNT].DefaultCellStyle.Format     = ZalrodexConstants.NumberFormat;
                autoEventLogGrid.Columns["CustomerName"].DataPropertyName                    = "CustomerName";
                // Found by the designer Name "CustomerSessionId", not by the field name
                // CustomerSessionID; the lookup is by Name, so the casing must stay as the
                // designer sets it.
                autoEventLogGrid.Columns["CustomerSessionId"].DataPropertyName               = "CustomerSessionId";
                autoEventLogGrid.Columns["CustomerType"].DataPropertyName                    = "CustomerType";
                // The link text comes from a "ViewDetails" data column.
                // autoEventLogGrid_CellContentClick opens details only when that text equals the
                // MS_ViewDetails resource string.
                autoEventLogGrid.Columns[COLUMNEVENTGRID_VIEWDETAILS].DataPropertyName       = COLUMNEVENTGRID_VIEWDETAILS;

                // Every later step works on the first returned row; the other rows are used only
                // to pick the amount.
                DataTable dt = CCMBusiness.CustomerSessionBO.GetAutoCloseSessionData(xiCustomerSessionId, xiTerminalName);
                if (dt != null && dt.Rows.Count > 0)
                {
                    // Clone copies the schema without rows, and ImportRow adds a copy of the first
                    // row. The copy can be edited and moved into the grid table without touching
                    // the result table.
                    DataTable dtAutoEvent = dt.Clone();
                    dtAutoEvent.ImportRow(dt.Rows[0]);

                    // dx ends up as the TotalAmount of the last row whose Active flag is true, or
                    // 0 when none is active. For rows (false, 10), (true, 25), (true, 30) it is
                    // 30.
                    double dx = 0;

                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        if (dt.Rows[i]["Active"].ObjectToBool())
                            dx = dt.Rows[i]["TotalAmount"].ObjectToDouble();
                    }

                    // The merged row needs a CustomerType value. When the data has no such column
                    // it is added last, so every row copied later has the same column order.
                    if (!dtAutoEvent.Columns.Contains("CustomerType"))
                    {
                        dtAutoEvent.Columns.Add("CustomerType", typeof(string));
                    }
                    int ixCustomerPlanRateId  = dtAutoEvent.Rows[0]["CustomerPlanRateId"].ObjectToInteger();
                    bool ixCustomerTypeStatus = dtAutoEvent.Rows[0]["CustomerTypeStatus"].ObjectToBool();

                    // A CustomerPlanRateId of int.MinValue picks between the enterprise-plan label
                    // (when CustomerTypeId is EnterpriseCustomer) and the rate-plan label. Any
                    // other id gets the prepaid label. In each case the row's CustomerTypeStatus
                    // is passed along.
                    if (ixCustomerPlanRateId == int.MinValue)
                    {
                        int customerType = dtAutoEvent.Rows[0]["CustomerTypeId"].ObjectToInteger();
                        if (customerType == (int)CCMEntities.CustomerType.EnterpriseCustomer)
                        {
                            dtAutoEvent.Rows[0]["CustomerType"] = CustomerBO.GetCustomerType((int)CCMEntities.CustomerType.EnterpriseCustomerPlan, ixCustomerTypeStatus);
                        }
                        else
                        {
                            dtAutoEvent.Rows[0]["CustomerType"] = CustomerBO.GetCustomerType((int)CCMEntities.CustomerType.RateplanCustomer, ixCustomerTypeStatus);
                        }
                    }
                    else
                    {
                        dtAutoEvent.Rows[0]["CustomerType"] = CustomerBO.GetCustomerType((int)CCMEntities.CustomerType.PrepaidCustomer, ixCustomerTypeStatus);
                    }

                    // A negative active amount shows as 0. The value is written back as a string
                    // into the TotalAmount column.
                    if (dx < 0)
                        dx = 0;
                    dtAutoEvent.Rows[0]["TotalAmount"] = dx.objectToString();

                    // On the first closed session the grid has no table, and the copied row's
                    // table becomes the source and fixes the schema. Later sessions are merged by
                    // position through ItemArray, so they must arrive with the same columns in the
                    // same order.
                    DataTable dtGrid = autoEventLogGrid.DataSource as DataTable;
                    if (dtGrid != null)
                    {
                        int ixSessionId = dtAutoEvent.Rows[0]["CustomerSessionId"].ObjectToInteger();
                        // Looks up "CustomerSessionId=<id>". If the session is already listed, its
                        // first match is overwritten in place; otherwise a new row is appended. So
                        // a session closed twice shows once.
                        DataRow[] row = dtGrid.Select(string.Format("{0}={1}", "CustomerSessionId", ixSessionId));
                        if (row != null && row.Length > 0)
                        {
                            row[0].ItemArray = dtAutoEvent.Rows[0].ItemArray;
                        }                       
                        else
                        {
                            DataRow drow = dtGrid.NewRow();
                            drow.ItemArray = dtAutoEvent.Rows[0].ItemArray;
                            dtGrid.Rows.Add(drow);
                        }
                    }
                    else
                    {
                        dtGrid = dtAutoEvent;
                    }

                    // Shows the most recently ended session first. The DataColumn formats as its
                    // name, giving "[ToDt] DESC".
                    dtGrid.DefaultView.Sort = string.Format("[{0}] DESC", dtGrid.Columns["ToDt"]);
                    autoEventLogGrid.DataSource = dtGrid;

                    // Selects and scrolls to the top row, the latest session after the sort.
                    if (autoEventLogGrid.Rows.Count > 0)
                    {
                        autoEventLogGrid.Rows[0].Selected = true;
                        autoEventLogGrid.FirstDisplayedScrollingRowIndex = 0;
                    }

                    // The session is closed, so its terminal is taken out of the terminal-info
                    // table by name. This runs only when data was found.
                    DeleteTerminalInfoRow(xiTerminalName, xiCustomerId);
                }
            }
            catch (Exception ex)
            {
                Log.ErrorLog(MethodInfo.GetCurrentMethod().ReflectedType.Name, MethodInfo.GetCurrentMethod().Name, ex.Message);
            }
        }

        /// <summary>
        /// Handler for the server-disconnected event. It hops to the UI thread the same way as
        /// AutoCloseSessionEvent and then passes message and terminal to BindData in that method's
        /// order.
        /// </summary>
        private void ShowMessageHandler(string xiTerminalName, string xiMessage)
        {
            if (InvokeRequired)
            {
                BeginInvoke(new DataBindDelegate(ShowMessageHandler), new object[] { xiTerminalName, xiMessage });
                return;
            }

            BindData(xiMessage, xiTerminalName);
        }



        /// <summary>
        /// Called by the duplicate-terminal timer. Clearing the text as well as hiding the label
        /// leaves nothing stale for the next ShowAlertMessage.
        /// </summary>
        private void HideDuplicateTerminalMessage()
        {
            DuplicateTerminalLabel.Visible = false;
            DuplicateTerminalLabel.Text = string.Empty;
        }

        #endregion

        #region autoEventLogGrid_CellContentClick

        /// <summary>
        /// Opens the bill details of an automatically closed session when its link cell is clicked.
        /// The whole body is skipped while MainPage.disableRightClickonTerminal is set.
        /// </summary>
        private void autoEventLogGrid_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (MainPage.disableRightClickonTerminal)
            {
                return;
            }
            // Written for every click that gets past the check above, including clicks on cells
            // that are not links.
            SystemMatrixBOObject.SystemMatrixWriter("169");
            
               try
               {
                   // RowIndex -1 is the header row. The dialog opens only when the current cell's
                   // text equals the localized "view details" string, and that is true only in the
                   // ViewDetails column.
                   if (e.RowIndex > -1 && autoEventLogGrid.CurrentCell != null && autoEventLogGrid.CurrentCell.Value.objectToString() == ZalrodexConstants.GetResourceString("MS_ViewDetails"))
                   {
                       // Customer id, terminal and session id are read by column name from the
                       // grid's selected row; FullRowSelect makes that the clicked row.
                       ViewBillDetail objViewBillDetail = new ViewBillDetail
                       {
                           CustomerID = autoEventLogGrid.GetSelectedColumnValue("CustomerId").StringToInteger(),
                           TerminalName = autoEventLogGrid.GetSelectedColumnValue(COLUMNTERMINALTABLE_TERMINALNAME1).objectToString(),
                           CustomerSessionID = autoEventLogGrid.GetSelectedColumnValue("CustomerSessionId").StringToInteger(),
                           IsCloseSession = true
                       };
                       // Modal: the code below runs only after the dialog closes.
                       objViewBillDetail.ShowDialog();

                       // Moves the current cell off the link column to the second designer column
                       // (CustomerName) of the same row.
                       autoEventLogGrid.CurrentCell = autoEventLogGrid.CurrentRow.Cells[1];
                   }
               }
               catch
               {}
        }
        #endregion

        #region tabControlEventLog_SelectedIndexChanged
        /// <summary>
        /// Logs which tab was opened, makes its grid visible, lays out the controls on the shown
        /// page, and refreshes bandwidth coloring.
        /// </summary>
        private void tabControlEventLog_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // The cases are tab positions, not pages. They match the order left by
                // SetControlStyles (terminal info, auto event log, event log). When
                // ShowTerminalInfoTab or SetVisibility removes a page, the pages after it move
                // down one position and fall into a lower case.
                int SelectedIndex = tabControlEventLog.SelectedIndex;
                switch (SelectedIndex)
                {
                    case 0:
                        //Terminal Info
                        SystemMatrixBOObject.SystemMatrixWriter("260");
                        terminalInfoGrid.Visible = true;
                        break;
                    case 1:
                        //Auto Event Logs
                        SystemMatrixBOObject.SystemMatrixWriter("165");
                        autoEventLogGrid.Visible = true;
                        break;
                    case 2:
                        //EventLog
                        SystemMatrixBOObject.SystemMatrixWriter("164");
                        break;
                    default:
                        break;

                }
                // The shown grid is laid out: under Mono a grid places its scroll bar only then, so a bar that rows added
                // while another tab showed turned on would stay at the grid's top left corner.
                foreach (Control control in tabControlEventLog.SelectedTab.Controls) control.PerformLayout();
                // Re-applies bandwidth coloring to the terminal-info grid on every tab change,
                // whichever tab was chosen.
                SetBandwidthLimitColor(terminalInfoGrid);
            }
            catch (Exception ex)
            {
                Log.ErrorLog(MethodInfo.GetCurrentMethod().ReflectedType.Name, MethodInfo.GetCurrentMethod().Name, ex.Message);
            }
        }
        #endregion

        #region BindCustomerSessionBlankGrid
        /// <summary>
        /// Detaches the terminal-info grid only; testTerminalinfo keeps its rows. Until a table is
        /// bound again, the selected-terminal path of ShowTerminalInfoGrid does nothing because it
        /// requires a DataSource.
        /// </summary>
        public void BindCustomerSessionBlankGrid()
        {
            terminalInfoGrid.DataSource = null;
        }
        #endregion


        /// <summary>
        /// Stopping first makes the ten-second timer act once: the label hides a single time per
        /// ShowAlertMessage call.
        /// </summary>
        private void DuplicateMessageTimer_Tick(object sender, EventArgs e)
        {
            try
            {
                if (DuplicateMessageTimer != null)
                {
                    DuplicateMessageTimer.Stop();
                    HideDuplicateTerminalMessage();
                }
            }
            catch (Exception ex)
            {
                Log.ErrorLog(MethodInfo.GetCurrentMethod().ReflectedType.Name, MethodInfo.GetCurrentMethod().Name, ex.Message);
            }
        }

        /// <summary>
        /// Shows a red alert over the form for ten seconds. Only the exact type strings
        /// "DuplicateTerminal" and "DiskSpace" do anything; any other type is ignored.
        /// </summary>
        public void ShowAlertMessage(string xiMessage, string xiMessageType)
        {
            try
            {
                if (xiMessageType == "DuplicateTerminal")
                {
                    SetControlProperties(DuplicateTerminalLabel, xiMessage);

                    // 10000 milliseconds gives the ten-second display; the Tick handler stops the
                    // timer and hides the label.
                    DuplicateMessageTimer.Interval = 10000;
                    DuplicateMessageTimer.Tick += new EventHandler(DuplicateMessageTimer_Tick);
                    DuplicateMessageTimer.Start();
                }
                if (xiMessageType == "DiskSpace")
                {
                    SetControlProperties(DriveSpaceMessageLabel, xiMessage);

                    SerVerDriveSpaceMessageTimer.Interval = 10000;
                    SerVerDriveSpaceMessageTimer.Tick += new EventHandler(SerVerDriveSpaceMessageTimer_Tick);
                    SerVerDriveSpaceMessageTimer.Start();
                }
            }
            catch (Exception ex)
            {
                Log.ErrorLog(MethodInfo.GetCurrentMethod().ReflectedType.Name, MethodInfo.GetCurrentMethod().Name, ex.Message);
            }
        }

        /// <summary>
        /// The alert page was removed from the tabs, so its labels are moved onto the form itself.
        /// Adding a control to this.Controls takes it off its previous parent. BringToFront keeps
        /// it above the tab control at the fixed point (304, 10).
        /// </summary>
        private void SetControlProperties(Control xiControl, string xiMessage)
        {
            xiControl.Visible = true;
            xiControl.Text = xiMessage;
            xiControl.ForeColor = Color.Red;
            this.Controls.Add(xiControl);
            xiControl.Location = new System.Drawing.Point(304, 10);
            xiControl.BringToFront();
        }

        //To hide the message after 10 seconds
        private void SerVerDriveSpaceMessageTimer_Tick(object sender, EventArgs e)
        {
            try
            {
                if (SerVerDriveSpaceMessageTimer != null)
                {
                    // Stops before hiding so the timer fires only once for each disk-space alert.
                    SerVerDriveSpaceMessageTimer.Stop();
                    DriveSpaceMessageLabel.Visible = false;
                    DriveSpaceMessageLabel.Text = string.Empty;
                }
            }
            catch (Exception ex)
            {
                Log.ErrorLog(MethodInfo.GetCurrentMethod().ReflectedType.Name, MethodInfo.GetCurrentMethod().Name, ex.Message);
            }
        }

        /// <summary>
        /// method to show terminal information on event log grid
        /// </summary>
        /// <param name="xiTerminalInfo">Client terminal information</param>
        /// <param name="dtActiveTerminalList">Current active terminal list</param>
        /// <param name="PageLayout">View terminals pagelayout</param>
        /// <param name="isQuickHelp">Value of isquickhelp</param>
        /// <param name="sSelectedTerminalName">Selected terminal name</param>
        /// <param name="xiListViewItem">Listview item</param>
        /// <param name="timertikcer">Value for time ticker</param>
        public void ShowTerminalInfoGrid(System.Data.DataTable xiTerminalInfo, 
                                         System.Data.DataTable dtActiveTerminalList, 
                                         string PageLayout,
                                         bool isQuickHelp,
                                         string sSelectedTerminalName,
                                         CCMListViewItem xiListViewItem,
                                         bool timertikcer)
        {
            try
            {
                // false is the path for a terminal selected by the user: it edits the table
                // already bound to the grid. true is the periodic path: it rebuilds
                // testTerminalinfo from xiTerminalInfo, keeping only terminals listed in
                // dtActiveTerminalList.
                if (timertikcer == false)
                {
                    // Needs a selected terminal and a bound table; without either, the call does
                    // nothing.
                    if (!string.IsNullOrEmpty(sSelectedTerminalName) && terminalInfoGrid.DataSource != null)
                    {
                        int iCustomerId = 0;
                        string strCustomerName = string.Empty;
                        int iCustomerType = 0;

                        // The list-view item supplies customer data for a terminal that is not yet
                        // in the table. When it is null, id 0 makes getAmountDurationUsage return
                        // empty strings, and SetRowInTerminalInfoGrid skips the identity columns.
                        if (xiListViewItem != null)
                        {
                            iCustomerId = xiListViewItem.CustomerId;
                            strCustomerName = xiListViewItem.CustomerName;
                            iCustomerType = (int)xiListViewItem.CustomerLoginType;
                        }

                        DataTable dtSession = new DataTable();
                        dtSession = (DataTable)terminalInfoGrid.DataSource;

                        // Moves the selected terminal to row 0 when present, so Rows[0] below is
                        // that terminal's row.
                        dtSession = SetSelectedTerminalAsFirstRow(dtSession, sSelectedTerminalName);

                        if (dtSession.Rows.Count > 0)
                        {
                            // The terminal name goes through convertTextToDBString before it is
                            // put into the filter expression "TerminalName = ...".
                            string sSelectTerminal = string.Format("{0} = {1}", "TerminalName", sSelectedTerminalName.convertTextToDBString());

                            // Compute with Count over the filter returns how many rows carry the
                            // selected terminal name; 0 means it is not in the table.
                            int iTerminalExistInSession = dtSession.Compute(string.Format("Count({0})", "TerminalName"), sSelectTerminal).ObjectToInteger();

                            if (iTerminalExistInSession > 0)
                            {
                                // Reads the CustomerId column of row 0 (the selected terminal
                                // after the move) and passes it on as the customer id.
                                int CustomerSessionId = dtSession.Rows[0]["CustomerId"].ObjectToInteger();

                                string sAmount;
                                string sDuration;
                                string sRemaining;
                                string sInternetUsageAmount;
                                string sProductServieAmount;
                                string sDownload;
                                string sSessionTimeIn;
                                getAmountDurationUsage(CustomerSessionId, sSelectedTerminalName, out sAmount, out sDuration, out sRemaining, out sInternetUsageAmount, out sProductServieAmount, out sDownload, out sSessionTimeIn);

                                // Refreshes the existing row in place. Passing id 0 and an empty
                                // name makes SetRowInTerminalInfoGrid leave the row's customer,
                                // type and terminal columns as they are.
                                SetRowInTerminalInfoGrid(dtSession.Rows[0], sDuration, sRemaining, sInternetUsageAmount, sProductServieAmount, sAmount, sDownload, 0, string.Empty, 0, sSessionTimeIn, string.Empty);

                            }
                            else
                            {
                                string sAmount;
                                string sDuration;
                                string sRemaining;
                                string sInternetUsageAmount;
                                string sProductServieAmount;
                                string sDownload;
                                string sSessionTimeIn;
                                // The terminal is not listed yet, so its figures are computed with
                                // the list-view customer id, and a new row carries the list-view
                                // identity.
                                getAmountDurationUsage(iCustomerId, sSelectedTerminalName, out sAmount, out sDuration, out sRemaining, out sInternetUsageAmount, out sProductServieAmount, out sDownload, out sSessionTimeIn);

                                // The terminal name is written only together with the customer
                                // fields, so with no list-view customer the new row holds figures
                                // but no terminal name.
                                DataRow row = dtSession.NewRow();
                                SetRowInTerminalInfoGrid(row, sDuration, sRemaining, sInternetUsageAmount, sProductServieAmount, sAmount, sDownload, iCustomerId, strCustomerName, iCustomerType, sSessionTimeIn, sSelectedTerminalName);
                                dtSession.Rows.Add(row);
                            }
                        }
                        else
                        {
                            // An empty table gets the same new-row handling as a terminal that is
                            // not listed.
                            string sAmount;
                            string sDuration;
                            string sRemaining;
                            string sInternetUsageAmount;
                            string sProductServieAmount;
                            string sDownload;
                            string sSessionTimeIn;
                            getAmountDurationUsage(iCustomerId, sSelectedTerminalName, out sAmount, out sDuration, out sRemaining, out sInternetUsageAmount, out sProductServieAmount, out sDownload, out sSessionTimeIn);

                            DataRow row = dtSession.NewRow();
                            SetRowInTerminalInfoGrid(row, sDuration, sRemaining, sInternetUsageAmount, sProductServieAmount, sAmount, sDownload, iCustomerId, strCustomerName, iCustomerType, sSessionTimeIn, sSelectedTerminalName);
                            dtSession.Rows.Add(row);
                        }

                        // Marks the edits as unchanged so the table carries no pending row states
                        // into the reorder below.
                        dtSession.AcceptChanges();

                        // Runs again so a row just appended at the end also moves to the top.
                        dtSession = SetSelectedTerminalAsFirstRow(dtSession, sSelectedTerminalName);

                        // Every table this class binds to this grid is testTerminalinfo. So the
                        // rows edited through dtSession are those of the table bound here, unless
                        // SetTerminalInforDataTableStructure replaced testTerminalinfo in between.
                        terminalInfoGrid.DataSource = testTerminalinfo;

                        // Selects the top row, applies bandwidth coloring when enabled, and sets
                        // the page and column visibility for the layout.
                        TerminalInfoSelection(PageLayout, isQuickHelp, dtSession);
                    }
                }
                else if ((xiTerminalInfo != null) && (dtActiveTerminalList != null))
                {
                    // Clear removes rows and keeps the cloned schema. testTerminalinfo must
                    // already have been built by SetTerminalInforDataTableStructure.
                    testTerminalinfo.Clear();
                    foreach (DataRow TerminalInfo in xiTerminalInfo.Rows)
                    {
                        string sTerminalName = TerminalInfo["TerminalName"].objectToString();

                        string sSelectTerminal = string.Format("{0} = {1}", "TerminalName", sTerminalName.convertTextToDBString());
                        // Terminals missing from the active list get no row and drop out of the
                        // grid on this refresh.
                        int iTerminalExistInSession = dtActiveTerminalList.Compute(string.Format("Count({0})", "TerminalName"), sSelectTerminal).ObjectToInteger();
                        if (iTerminalExistInSession > 0)
                        {
                            int iCustomerId = TerminalInfo["CustomerId"].ObjectToInteger();

                            string sAmount;
                            string sDuration;
                            string sRemaining;
                            string sInternetUsageAmount;
                            string sProductServieAmount;
                            string sDownload;
                            string sSessionTimeIn;
                            // Figures are computed per terminal from its own customer id; an id of
                            // 0 or below gives empty strings, which become DBNull below.
                            getAmountDurationUsage(iCustomerId, sTerminalName, out sAmount, out sDuration, out sRemaining, out sInternetUsageAmount, out sProductServieAmount, out sDownload, out sSessionTimeIn);

                            string sCustomerType = TerminalInfo["CustomerType"].ToString();
                            int iCustomerTypeId = TerminalInfo["CustomerTypeId"].ObjectToInteger();
                            bool bCustomerTypeStatus = TerminalInfo["CustomerTypeStatus"].ObjectToBool();

                            DataRow dtSessionRow = testTerminalinfo.NewRow();
                            dtSessionRow["TerminalName"] = sTerminalName;
                            dtSessionRow["CustomerName"] = TerminalInfo["CustomerName"].objectToString();
                            dtSessionRow["CustomerType"] = sCustomerType;
                            // The static overload writes the three amounts, turning empty strings
                            // into DBNull. The designer gives the total column a NullValue of
                            // "0.00", so a missing total shows as 0.00.
                            SetDataRowValues(dtSessionRow, sInternetUsageAmount, sProductServieAmount, sAmount);
                            dtSessionRow[COLUMNTERMINALGRID_TIMEREMAINING]= sRemaining;
                            // On this path the start time comes straight from the source table's
                            // TimeIn; the selected-terminal path uses the time formatted by
                            // getAmountDurationUsage.
                            dtSessionRow["TimeIn"] = TerminalInfo["TimeIn"].objectToString();
                            dtSessionRow["Duration"] = sDuration;
                            if (string.IsNullOrEmpty(sDownload))
                            {
                                dtSessionRow["Download"] = DBNull.Value;
                            }
                            else
                            {
                                dtSessionRow["Download"] = sDownload;
                            }
                            dtSessionRow["CustomerId"] = iCustomerId;
                            testTerminalinfo.Rows.Add(dtSessionRow);
                        }                        
                    }
                    
                    // Unbinding first means the row moves in SetSelectedTerminalAsFirstRow happen
                    // while no grid is attached. Rebinding below then shows the final order in one
                    // pass.
                    terminalInfoGrid.DataSource = null;

                    if (!string.IsNullOrEmpty(sSelectedTerminalName))
                    {
                        testTerminalinfo = SetSelectedTerminalAsFirstRow(testTerminalinfo, sSelectedTerminalName);
                    }

                    // Marks the rebuilt and reordered rows as unchanged before they are shown.
                    testTerminalinfo.AcceptChanges();

                    terminalInfoGrid.DataSource = testTerminalinfo;

                    // Selects the top row and applies bandwidth coloring and page visibility, as
                    // the selected-terminal path does.
                    TerminalInfoSelection(PageLayout, isQuickHelp, testTerminalinfo);
                }
            }
            catch (Exception ex)
            {
                GaldaRio.Log.ErrorLog(MethodInfo.GetCurrentMethod().ReflectedType.Name, MethodInfo.GetCurrentMethod().Name, ex.Message);
            }
        }

        #region SetDataRowValues
        /// <summary>
        /// Set values of the row
        /// </summary>
        /// <param name="objectDataRow">DataRow object</param>
        /// <param name="sInternetUsageAmount">Value of internet usage amount</param>
        /// <param name="sProductServieAmount">Value of product service amount</param>
        /// <param name="sAmount">Value of total amount</param>
        private static void SetDataRowValues(DataRow objectDataRow, string sInternetUsageAmount, string sProductServieAmount, string sAmount)
        {
            // Empty strings, which getAmountDurationUsage returns when it finds no session, are
            // stored as DBNull rather than as text, so a column of numeric type is not handed an
            // empty string.
            if (string.IsNullOrEmpty(sInternetUsageAmount))
            {
                objectDataRow[COLUMNTERMINALGRID_INTERNETUSAGE] = DBNull.Value;
            }
            else
            {
                objectDataRow[COLUMNTERMINALGRID_INTERNETUSAGE] = sInternetUsageAmount;
            }

            if (string.IsNullOrEmpty(sProductServieAmount))
            {
                objectDataRow[COLUMNTERMINALGRID_PRODUCTSERVICES] = DBNull.Value;
            }
            else
            {
                objectDataRow[COLUMNTERMINALGRID_PRODUCTSERVICES] = sProductServieAmount;
            }

            if (string.IsNullOrEmpty(sAmount))
            {
                objectDataRow[COLUMNTERMINALGRID_TOTALAMOUNT] = DBNull.Value;
            }
            else
            {
                objectDataRow[COLUMNTERMINALGRID_TOTALAMOUNT] = sAmount;
            }
        }
        #endregion

        /// <summary>
        /// Runs after the terminal-info grid has been bound. It selects the grid's top row,
        /// recolors when bandwidth limits are on, and then fixes page and column visibility for the
        /// layout.
        /// </summary>
        private void TerminalInfoSelection(string TerminalsPageLayout, bool isQuickHelp, DataTable TerminalInfoDT)
        {
            #region SetSelection
            // Selects and scrolls to the top row only while the terminal-info page is in the tabs;
            // the row count is checked on the table, but the selection is made on the grid.
            if ((TerminalInfoDT.Rows.Count > 0) && (tabControlEventLog.TabPages.Contains(terminalInfoLabel)))
            {
                terminalInfoGrid.Rows[0].Selected = true;
                terminalInfoGrid.FirstDisplayedScrollingRowIndex = 0;
            }
            #endregion

            if (AdditionalSettingBO.isBandwithEnabled)
            {
                SetBandwidthLimitColor(terminalInfoGrid);
            }

            // May remove the terminal-info page or insert it at position 0, depending on layout
            // and quick help.
            ShowTerminalInfoTab(TerminalsPageLayout, isQuickHelp);
        }

        #region SetRowInTerminalInfoGrid

        /// <summary>
        /// Set values of terminal information data row
        /// </summary>
        /// <param name="xiDataRow">DataRow object</param>
        /// <param name="sDuration">Value of duration for customer session</param>
        /// <param name="sRemaining">Remaining duration</param>
        /// <param name="sInternetUsageAmount">Value of internet usage amount</param>
        /// <param name="sProductServieAmount">Value of product service amount</param>
        /// <param name="sAmount">Value of amount for customer session</param>
        /// <param name="sDownload">Value of download count for customer session</param>
        /// <param name="xiCustomerID">Value of customer id</param>
        /// <param name="xiCustomerName">Value of customer name</param>
        /// <param name="xiCustomerTypeStatus">Value of customer type status</param>
        /// <param name="xiStartTime">Start time of the customer session</param>
        /// <param name="TerminalName">Terminal name</param>
        private void SetRowInTerminalInfoGrid(DataRow xiDataRow, 
                                              string sDuration,
                                              string sRemaining,
                                              string sInternetUsageAmount,
                                              string sProductServieAmount,
                                              string sAmount,
                                              string sDownload,
                                              int xiCustomerID,
                                              string xiCustomerName,
                                              int xiCustomerTypeStatus,
                                              string xiStartTime,
                                              string TerminalName)
        {
            try
            {
                // Writes the amounts through the static overload, so empty strings become DBNull
                // here as well.
                SetDataRowValues(xiDataRow, sInternetUsageAmount, sProductServieAmount, sAmount);

                xiDataRow[COLUMNTERMINALGRID_TIMEREMAINING]= sRemaining;
                xiDataRow["Duration"] = sDuration;
                if (string.IsNullOrEmpty(sDownload))
                {
                    xiDataRow["Download"] = DBNull.Value;
                }
                else
                {
                    xiDataRow["Download"] = sDownload;
                }
                // Unlike the amounts, an empty start time is written as an empty string, not
                // DBNull.
                xiDataRow["TimeIn"] = xiStartTime;

                // Identity columns are written only when both the id is non-zero and the name is
                // non-empty; in-place refreshes pass 0 and "" to keep the row's identity. The type
                // label comes from CustomerBO.GetCustomerType with the passed value and false.
                if (xiCustomerID != 0 && !string.IsNullOrEmpty(xiCustomerName))
                {
                    xiDataRow["CustomerId"] = xiCustomerID;
                    xiDataRow["CustomerName"] = xiCustomerName;
                    xiDataRow["CustomerType"] = CustomerBO.GetCustomerType(xiCustomerTypeStatus, false);
                    xiDataRow["TerminalName"] = TerminalName;
                }
            }
            catch (Exception ex)
            {
                Log.ErrorLog(MethodInfo.GetCurrentMethod().ReflectedType.Name, MethodInfo.GetCurrentMethod().Name, ex.Message);
            }
        }
        #endregion

        #region SetTerminalInforDataTableStructure
        /// <summary>
        /// Must run before the periodic path of ShowTerminalInfoGrid. Clone copies xiTerminalInfo's
        /// columns without rows, and that schema has to contain the names the static
        /// SetDataRowValues writes. The column bindings and number formats for the grid are set
        /// here as well.
        /// </summary>
        public void SetTerminalInforDataTableStructure(DataTable xiTerminalInfo)
        {
            //Terminal information
            try
            {
                testTerminalinfo = new System.Data.DataTable();
                // Replaces the table created on the line above; only the cloned schema is kept.
                testTerminalinfo = xiTerminalInfo.Clone();

                terminalInfoGrid.AutoGenerateColumns = false;
                terminalInfoGrid.Columns[COLUMNTERMINALGRID_TERMINALNAME].DataPropertyName = "TerminalName";
                terminalInfoGrid.Columns["UserName"].DataPropertyName                      = "CustomerName";
                terminalInfoGrid.Columns["UserType"].DataPropertyName                      = "CustomerType";
                terminalInfoGrid.Columns[COLUMNTERMINALGRID_INTERNETUSAGE].DataPropertyName= COLUMNTERMINALGRID_INTERNETUSAGE;
                terminalInfoGrid.Columns[COLUMNTERMINALGRID_PRODUCTSERVICES].DataPropertyName = COLUMNTERMINALGRID_PRODUCTSERVICES;
                terminalInfoGrid.Columns[COLUMNTERMINALGRID_TOTALAMOUNT].DataPropertyName = COLUMNTERMINALGRID_TOTALAMOUNT;
                terminalInfoGrid.Columns[COLUMNTERMINALGRID_TIMEREMAINING].DataPropertyName = COLUMNTERMINALGRID_TIMEREMAINING;
                terminalInfoGrid.Columns[COLUMNTERMINALGRID_TERMINAL_TIMEIN].DataPropertyName = "TimeIn";
                terminalInfoGrid.Columns[COLUMNTERMINALGRID_DURATION].DataPropertyName     = "Duration";
                terminalInfoGrid.Columns["Download"].DataPropertyName                      = "Download";
                // The application-wide number pattern overrides the designer's "N2" on the three
                // amount columns.
                terminalInfoGrid.Columns[COLUMNTERMINALGRID_TOTALAMOUNT].DefaultCellStyle.Format = ZalrodexConstants.NumberFormat;
                terminalInfoGrid.Columns[COLUMNTERMINALGRID_INTERNETUSAGE].DefaultCellStyle.Format = ZalrodexConstants.NumberFormat;
                terminalInfoGrid.Columns[COLUMNTERMINALGRID_PRODUCTSERVICES].DefaultCellStyle.Format = ZalrodexConstants.NumberFormat;
            }
            catch(Exception ex)
            {
                Log.ErrorLog(MethodInfo.GetCurrentMethod().ReflectedType.Name, MethodInfo.GetCurrentMethod().Name, ex.Message);
            }
        }
        #endregion

        #region getAmountDurationUsage
        /// <summary>
        /// Works out a terminal's current charges, duration, remaining time, download figure and
        /// start time from the first row returned by TerminalBO.GetCustomerSessionInformation. A
        /// customer id of 0 or below, an empty result or an exception leaves every output as an
        /// empty string.
        /// </summary>
        public void getAmountDurationUsage(int xiCustomerId, string xiTerminalName, out string sAmount, out string sDuration, out string sRemaining, out string sInternetUsageAmount, out string sProductServieAmount, out string sDownload, out string sStartTime)
        {
            sAmount = sDuration = sRemaining = sInternetUsageAmount = sProductServieAmount = sDownload = sStartTime = string.Empty;

            try
            {
                if (xiCustomerId > 0)
                {
                    var customerSessionInformationDT = TerminalBO.GetCustomerSessionInformation(xiCustomerId, xiTerminalName);
                    if (customerSessionInformationDT != null && customerSessionInformationDT.Rows.Count > 0)
                    {
                        DateTime fromDt  = customerSessionInformationDT.Rows[0]["FromDt"].ObjectToDateTime();
                        DateTime toDt    = customerSessionInformationDT.Rows[0]["ToDt"].ObjectToDateTime();
                        TimeSpan TimeDiff = toDt.Subtract(fromDt);
                        double downloadDT = customerSessionInformationDT.Rows[0]["Download"].ObjectToDouble();
                        // Whole minutes between FromDt and ToDt; seconds are dropped. A span of 1
                        // day 2 h 5 min 40 s gives 1440 + 120 + 5 = 1565, shown as "26:05". Hours
                        // beyond 99 simply print with more digits.
                        int totalMinutes = TimeDiff.Days * 24 * 60 + TimeDiff.Hours * 60 + TimeDiff.Minutes;
                        string sessionDuration = string.Format
                            (
                             "{0}:{1}",
                             (totalMinutes / 60).ToString().PadLeft(2, EventLog.ZERO_CHAR),
                             (totalMinutes % 60).ToString().PadLeft(2, EventLog.ZERO_CHAR)
                            );

                        double productServiceAmountCM = 0;
                        // Product and service rows are those whose CustomerSessionId is null or
                        // equals int.MinValue; other rows are not counted as products.
                        string selectProductService = string.Format("{0} IS NULL OR {0} = {1}", "CustomerSessionId", int.MinValue);
                        DataRow[] productservices = customerSessionInformationDT.Select(selectProductService);
                        if (productservices.Length > 0)
                        {
                            foreach (DataRow service in productservices)
                            {
                                // A row adds price times quantity, or nothing when either value is
                                // the MinValue marker. For rows (qty 2, price 15.5) and (1, 10)
                                // the total is 31 + 10 = 41. The column name "Quanity" must match
                                // the data exactly.
                                int qty = service["Quanity"].ObjectToInteger();
                                double pri = service["Price"].ObjectToDouble();
                                if (qty == int.MinValue || pri == double.MinValue)
                                    pri = 0;
                                else
                                    pri = pri * qty;
                                productServiceAmountCM += pri;
                            }
                        }

                        // Internet usage is charged only when CustomerRatePlanId is int.MinValue
                        // and the login type is not Prepaid. It is calculated from the current
                        // time and the elapsed minutes; otherwise it stays 0.
                        int cprId = customerSessionInformationDT.Rows[0]["CustomerRatePlanId"].ObjectToInteger();
                        double internetUsageAmountTimeIn = 0;

                        if (cprId == Int32.MinValue)
                        {
                            int customerType = customerSessionInformationDT.Rows[0]["CustomerTypeId"].ObjectToInteger();
                            int cgTime = customerSessionInformationDT.Rows[0]["GuestLogoutTime"].ObjectToInteger();
                            CustomerLoginBO.LoginType loginType = (CustomerLoginBO.LoginType)
                                customerSessionInformationDT.Rows[0]["LoginType"].ObjectToInteger();
                            if (loginType != CustomerLoginBO.LoginType.Prepaid)
                            {
                                internetUsageAmountTimeIn = Calculator.CalculateInternetUsageAmount(System.DateTime.Now, totalMinutes).ToString().StringToDouble();
                            }
                        }

                        // Total is products plus internet usage; with 41 for products and 20 for
                        // usage, the amount text is "61".
                        double amountTimeIn = productServiceAmountCM + internetUsageAmountTimeIn;

                        sInternetUsageAmount = (internetUsageAmountTimeIn.ToString());
                        sProductServieAmount = (productServiceAmountCM.ToString());
                        sAmount = amountTimeIn.ToString();
                        sDownload = downloadDT.ToString();
                        sDuration = sessionDuration.ToString();
                        // Uses the same first row, so duration and remaining time come from the
                        // same FromDt and ToDt.
                        sRemaining = getRemainingTime(xiCustomerId, xiTerminalName, customerSessionInformationDT.Rows[0]);
                        
                        // For "en-IN" the start time is formatted with the invariant culture, as
                        // the grid columns are; otherwise with the current culture.
                        if (ZalrodexConstants.Language.ToLower() == "en-IN".ToLower())
                        {
                            sStartTime = fromDt.ToString(ZalrodexConstants.ShortTimeFormat, DateTimeFormatInfo.InvariantInfo);
                        }
                        else
                        {
                            sStartTime = fromDt.ToString(ZalrodexConstants.ShortTimeFormat);
                        }
                    }                    
                }
            }
            catch (Exception ex)
            {
                Log.ErrorLog(MethodInfo.GetCurrentMethod().ReflectedType.Name, MethodInfo.GetCurrentMethod().Name, ex.Message);
            }
        }
        #endregion

        #region getRemainingTime
         /// <summary>
        /// get terminal remaining time 
        /// </summary>
        private string getRemainingTime(int xiCustomerId, string xiTerminalName, DataRow DataRowObject)
        {
            // Returned unchanged, as an empty string, if reading the row throws.
            string sRemainTime = string.Empty;
            try
            {
                DateTime fromDt = DataRowObject["FromDt"].ObjectToDateTime();
                DateTime toDt = DataRowObject["ToDt"].ObjectToDateTime();
                TimeSpan tsTimeDiff = toDt.Subtract(fromDt);
                // Elapsed whole minutes, computed the same way as in getAmountDurationUsage.
                int totalMinutes = tsTimeDiff.Days * 24 * 60 + tsTimeDiff.Hours * 60 + tsTimeDiff.Minutes;
                int cprId = DataRowObject["CustomerRatePlanId"].ObjectToInteger();
                // Only sessions without a rate plan (id equal to int.MinValue) and with a positive
                // GuestLogoutTime get a countdown; all other sessions show a hyphen.
                if (cprId == Int32.MinValue)
                {
                    int cgTime = DataRowObject["GuestLogoutTime"].ObjectToInteger();
                    if (cgTime > 0)
                    {
                        // Limit minus elapsed minutes. A limit of 90 with 65 minutes used leaves
                        // 25 and shows "00:25"; 100 minutes used gives -10 and shows a hyphen.
                        int iRemain = cgTime - totalMinutes;
                        sRemainTime = iRemain < 0 ? HYPHEN : string.Format
                                                            (
                                                             "{0}:{1}",
                                                             (iRemain / 60).ToString().PadLeft(2, ZERO_CHAR),
                                                             (iRemain % 60).ToString().PadLeft(2, ZERO_CHAR)
                                                            );
                    }
                    else
                    {
                        sRemainTime = HYPHEN;
                    }
                }
                else
                {
                    sRemainTime = HYPHEN;
                }
            }
            catch (Exception ex)
            {
                Log.ErrorLog(MethodInfo.GetCurrentMethod().ReflectedType.Name, MethodInfo.GetCurrentMethod().Name, ex.Message);
            }
            return sRemainTime;
        }
        #endregion

        #region HideGridColumns
        /// <summary>
        /// Shows every column of the given grid except those whose Name is in the list (exact,
        /// case-sensitive match). A null list leaves column visibility untouched. Afterwards the
        /// terminal-info Download column is always set from the bandwidth setting, overriding the
        /// list.
        /// </summary>
        private void HideGridColumns(DataGridView objectDataGridView, string[] HideColumns)
        {
            try
            {
                if (HideColumns != null)
                {
                    foreach (DataGridViewColumn column in objectDataGridView.Columns)
                    {
                        int elementIndex = Array.IndexOf(HideColumns, column.Name.objectToString());
                        if (elementIndex >= 0)
                        {
                            // Setting Visible on a column does not change the Columns collection,
                            // so the loop can keep enumerating it.
                            objectDataGridView.Columns[column.Name].Visible = false;
                        }
                        else
                        {
                            objectDataGridView.Columns[column.Name].Visible = true;
                        }
                    }
                }
                terminalInfoGrid.Columns["Download"].Visible = CCMBusiness.AdditionalSettingBO.isBandwithEnabled;
            }
            catch (Exception ex)
            {
                Log.ErrorLog(MethodInfo.GetCurrentMethod().ReflectedType.Name, MethodInfo.GetCurrentMethod().Name, ex.Message);
            }
        }
        #endregion

        #region SetBandwidthLimitColor
        /// <summary>
        /// Set internet download bandwidth limit color.
        /// </summary>
        /// <param name="xiDataGridObject">DataGridView object</param>
        private void SetBandwidthLimitColor(DataGridView xiDataGridObject)
        {
            // Coloring is delegated to the ViewTerminals instance; when there is none, nothing is
            // colored.
            var termObj = ViewTerminals.GetObject();
            if (termObj != null)
                termObj.SetBandWidthLimitColor(xiDataGridObject, true);
        }
        #endregion

        #region ShowTerminalInfoTab
        /// <summary>
        /// In the grid layout, the user, money and remaining-time columns are hidden, and the
        /// terminal-info page is kept only for quick help. Any other layout shows all columns and
        /// always keeps the page. A page put back goes to position 0 and is selected.
        /// </summary>
        public void ShowTerminalInfoTab(string PageLayout, bool isQuickHelp)
        {
            try
            {
                if (PageLayout == CCMConstant.TerminalsLayoutGrid)
                {
                    HideGridColumns(terminalInfoGrid, new string[] {"UserName", "UserType", COLUMNTERMINALGRID_INTERNETUSAGE, COLUMNTERMINALGRID_PRODUCTSERVICES, COLUMNTERMINALGRID_TOTALAMOUNT, COLUMNTERMINALGRID_TIMEREMAINING});

                    //To handle event log visibility in case of quick help.
                    if (!isQuickHelp)
                    {
                        if (tabControlEventLog.TabPages.Contains(terminalInfoLabel))
                        {
                            tabControlEventLog.TabPages.Remove(terminalInfoLabel);
                        }
                    }
                    else
                    {
                        if (!tabControlEventLog.TabPages.Contains(terminalInfoLabel))
                        {
                            tabControlEventLog.TabPages.Insert(0, terminalInfoLabel);
                            tabControlEventLog.SelectedIndex = 0;
                        }
                    }
                }
                else
                {
                    HideGridColumns(terminalInfoGrid, new string[] { });
                    if (!tabControlEventLog.TabPages.Contains(terminalInfoLabel))
                    {
                        tabControlEventLog.TabPages.Insert(0, terminalInfoLabel);
                        tabControlEventLog.SelectedIndex = 0;
                    }
                }
            }
            catch (Exception ex)
            {
                Log.ErrorLog(MethodInfo.GetCurrentMethod().ReflectedType.Name, MethodInfo.GetCurrentMethod().Name, ex.Message);
            }
        }
        #endregion

        #region SetSelectedTerminalAsFirstRow
        /// <summary>
        /// This method brings the selected terminal at first position in terminal information grid.
        /// </summary>
        private DataTable SetSelectedTerminalAsFirstRow(DataTable DataTableObjectSession, string sSelectedTerminalName)
        {
            // Moves the first row whose TerminalName equals the given name exactly to position 0.
            // The other rows keep their order, so A, B, C with C selected become C, A, B. With no
            // match the table is unchanged. The same table object is returned, changed in place.
            try
            {
                int iIndex = -1;
                int iCurrentIndex = -1;
                foreach (DataRow drSelected in DataTableObjectSession.Rows)
                {
                    iCurrentIndex++;
                    if (drSelected["TerminalName"].objectToString() == sSelectedTerminalName)
                    {
                        iIndex = iCurrentIndex;
                        break;
                    }
                }
                if (iIndex > -1)
                {
                    // The values are copied into a fresh row before the original is removed, and
                    // that copy is what gets inserted at position 0.
                    DataRow Row = DataTableObjectSession.NewRow();
                    Row.ItemArray = DataTableObjectSession.Rows[iIndex].ItemArray;

                    DataTableObjectSession.Rows.RemoveAt(iIndex);
                    DataTableObjectSession.Rows.InsertAt(Row, 0);
                    // Marks the move as accepted so the table shows no pending delete or add for
                    // it.
                    DataTableObjectSession.AcceptChanges();
                }
            }
            catch (Exception ex)
            {
                Log.ErrorLog(MethodInfo.GetCurrentMethod().ReflectedType.Name, MethodInfo.GetCurrentMethod().Name, ex.Message);
            }

            return DataTableObjectSession;
        }
        #endregion
        
        /// <summary>
        /// To Show hide bandwidth column based on configuration.
        /// </summary>
        public void SetVisibulityOfDownloadColumn()
        {
            // Shows the Download column only when bandwidth limits are on, and re-applies the
            // coloring.
            try
            {
                terminalInfoGrid.Columns["Download"].Visible = CCMBusiness.AdditionalSettingBO.isBandwithEnabled;
                SetBandwidthLimitColor(terminalInfoGrid);
            }
            catch (Exception ex)
            {
                Log.ErrorLog(MethodInfo.GetCurrentMethod().ReflectedType.Name,
                             MethodInfo.GetCurrentMethod().Name,
                             ex.Message);

            }
        }

        /// <summary>
        /// This method deletes the row in terminal information grid.
        /// </summary>
        /// <param name="xiterminalName">Value of terminal name</param>
        /// <param name="xiCustomerId">Value of customer ID</param>
        private void DeleteTerminalInfoRow(string xiterminalName, int xiCustomerId)
        {
            // Removes only the first row with the given terminal name from the bound table, and
            // accepts the change at once. Nothing happens when the grid is unbound or empty; the
            // customer id is not used in the match.
            try
            {
                if (terminalInfoGrid.DataSource != null && terminalInfoGrid.RowCount > 0)
                {
                    DataTable dt = (DataTable)terminalInfoGrid.DataSource;
                    string selectterminal = string.Format("{0} = {1}", "TerminalName", xiterminalName.convertTextToDBString());
                    DataRow[] selectRow = dt.Select(selectterminal);

                    if (selectRow != null && selectRow.Length > 0)
                    {
                        dt.Rows.Remove(selectRow[0]);
                        dt.AcceptChanges();
                    }
                }
            }
            catch (Exception ex)
            {
                Log.ErrorLog(MethodInfo.GetCurrentMethod().ReflectedType.Name,
                             MethodInfo.GetCurrentMethod().Name,
                             ex.Message);

            }
        }

        /// <summary>
        /// Event handler to set terminal internet usage bandwidth.
        /// </summary>
        /// <param name="sender">sender object</param>
        /// <param name="e">event arguments</param>
        private void terminalInfoGrid_Sorted(object sender, EventArgs e)
        {
            // After the user sorts the grid, the bandwidth coloring is run again when bandwidth
            // limits are on and the grid has rows.
            try
            {
                if (AdditionalSettingBO.isBandwithEnabled)
                {
                    if (terminalInfoGrid != null && terminalInfoGrid.RowCount > 0)
                    {
                        SetBandwidthLimitColor(terminalInfoGrid);
                    }
                }
            }
            catch(Exception ex)
            {
                Log.ErrorLog(MethodInfo.GetCurrentMethod().ReflectedType.Name,
                             MethodInfo.GetCurrentMethod().Name,
                             ex.Message);
            }
        }
    }
}

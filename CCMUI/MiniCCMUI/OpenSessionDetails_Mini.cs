/*
 * Lists the sessions that the store reports as open and lets the user close or pause them, either
 * one row at a time or all at once, then tells the caller whether the server may shut down. Load
 * fills the grid from GetOpenSessionDetails. Each row action and each bulk button first reads the
 * session's state again from the store, acts only while it is still Open, and then refreshes the
 * session screen. Closing a session runs generateInvoice, marks the session closed and syncs it,
 * in that order. Handlers set the private ServerClose flag before calling Close, and the
 * FormClosing handler turns that flag into a Yes or No result.
 */
namespace CCMUI.MiniCCMUI
{
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.Windows.Forms;
    using CCMUI.Controls;
    /// <summary>
    /// OpenSessionDetails_Mini
    /// </summary>
    public class OpenSessionDetails_Mini : CCMDialog
    {
        #region Constructor & Decstructor

        #region Constructor

        /// <summary>
        /// Builds the controls, columns and event wiring. The grid stays empty until the Load
        /// handler calls FillOpenSessionGrid.
        /// </summary>
        public OpenSessionDetails_Mini()
        {
            InitializeComponent();
        }
        #endregion
        #endregion
        /// <summary>
        /// One business object shared by all the handlers. Its only use here is to write the action
        /// codes through SystemMatrixWriter after a single or bulk action.
        /// </summary>
        CCMBusiness.SystemMatrixBO.SystemMatrixBO SystemMatrixBOObject = new CCMBusiness.SystemMatrixBO.SystemMatrixBO();
        /// <summary>
        /// Close or pause the session of the clicked row
        /// </summary>
        private void OpenSession_Grid_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // Starts as Success and is replaced by each step's result on the close and pause
            // paths. The catch sets it to Failure.
            GaldaRio.CProcessingStatus ProcessingStatus = new GaldaRio.CProcessingStatus(GaldaRio.CProcessingStatus.Status.Success);
            try
            {
                


                // RowIndex -1 is the header row. Column 0 (SessionID) is excluded, so clicks there
                // do nothing.
                if (e.RowIndex >= 0 && e.ColumnIndex > 0)
                {

                    DataGridViewRow dr = new DataGridViewRow();
                    // The index was checked above, so the lookup stays within the grid's rows. The
                    // new row built on the line before is replaced here before it is used.
                    dr = OpenSession_Grid.Rows[e.RowIndex];
                    double TotalAmount;
                    string CustName;
                    int CustomerId, CustomerSessionID, SessionId;
                    if (dr != null)
                    {
                        // Every value is read by column Name and converted through StringUtils.
                        // The strings here must match the Name values set in InitializeComponent.
                        // The hidden CustomerID and CustomerSessionID columns supply the ids the
                        // invoice needs.
                        TotalAmount = GaldaRio.DataType.StringUtils.ObjectToDouble(dr.Cells["TotalCalculatedAmount"].Value);
                        CustomerId = GaldaRio.DataType.StringUtils.ObjectToInteger(dr.Cells["CustomerID"].Value);
                        CustomerSessionID = GaldaRio.DataType.StringUtils.ObjectToInteger(dr.Cells["CustomerSessionID"].Value);
                        CustName = GaldaRio.DataType.StringUtils.objectToString(dr.Cells["CustName"].Value);
                        SessionId = GaldaRio.DataType.StringUtils.ObjectToInteger(dr.Cells["SessionID"].Value);
                        // This empty entity is replaced through the out parameter of
                        // GetSessionIDInfo before its SessionStatus is read.
                        CCMEntities.SessionIDEntity sessionIDEntity = new CCMEntities.SessionIDEntity();
                        // Button cells are matched by text, not by column index. With
                        // UseColumnTextForButtonValue set, a button cell's value is its column's
                        // Text, so "Close" and "Pause" compare equal here, ignoring case and
                        // surrounding spaces. Renaming a button column's Text is safe, but the
                        // column names "close" and "pause" must stay.
                        if (OpenSession_Grid[e.ColumnIndex, e.RowIndex].Value.ToString().ToUpper().Trim() == ((DataGridViewButtonColumn)OpenSession_Grid.Columns["close"]).Text.ToUpper().Trim())

                        {
                            // Every message box in this dialog takes its caption from the
                            // OpenTokenDetails_Mini resource string. Answering No ends the handler
                            // with nothing changed.
                            DialogResult QuestionResult = MessageBox.Show(CCMUI.UILibrary.ApplicationSettings.GetResourceString("CloseSessionConfirmation"), CCMUI.UILibrary.ApplicationSettings.GetResourceString("OpenTokenDetails_Mini"), MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                            if (QuestionResult == DialogResult.Yes)
                            {
                                // Loads the stored record for this SessionId into sessionIDEntity,
                                // so the check below uses the store's state rather than the
                                // grid's.
                                Zalrodex.Business.C2R.MSessionIDBO.GetSessionIDInfo(SessionId, out sessionIDEntity);
                                // The state is read again from the store rather than trusted from
                                // the grid, because the grid can be out of date. Only a session
                                // that is still Open is invoiced and closed.
                                if (Zalrodex.Business.C2R.MSessionIDBO.GetSessionState(Zalrodex.Business.C2R.MSessionIDBO.SessionStatus.Open) == sessionIDEntity.SessionStatus)
                                {
                                    // The order matters: invoice first, then mark closed, then
                                    // sync. Each step runs only if the one before it succeeded.
                                    // Nothing here undoes an earlier step when a later one fails.
                                    ProcessingStatus = generateInvoice(CustomerId, CustomerSessionID, TotalAmount, CustName);
                                    // A failed invoice skips both the close and the sync. The
                                    // status then holds the invoice failure for the check further
                                    // down.
                                    if (ProcessingStatus.ProcessingStatus == GaldaRio.CProcessingStatus.Status.Success)
                                    {
                                        // On success this replaces the status with the close
                                        // result, which is what decides whether the grid is
                                        // refreshed.
                                        ProcessingStatus = Zalrodex.Business.C2R.MCloseSessionBO.changeStatusToClose(SessionId);
                                        if (ProcessingStatus.ProcessingStatus == GaldaRio.CProcessingStatus.Status.Success)
                                        {
                                            // The sync's result is not kept, so ProcessingStatus
                                            // still holds the close result when it is tested
                                            // below.
                                            Zalrodex.Business.C2R.MCloseSessionBO.RealTimeSync(CustomerSessionID);
                                        }

                                    }
                                    // This check is reached after any of the steps. The refresh
                                    // runs only when the last step that ran succeeded, so a failed
                                    // invoice or close leaves the grid as it was and shows no
                                    // message.
                                    if (ProcessingStatus.ProcessingStatus == GaldaRio.CProcessingStatus.Status.Success)
                                    {
                                        // Code 219 is written only when the invoice and the close
                                        // both succeeded.
                                        SystemMatrixBOObject.SystemMatrixWriter("219");
                                        // The session screen from GetObject is refreshed before
                                        // this grid, so both lists reflect the closed session.
                                        SessionScreen_Mini sessionScreen = SessionScreen_Mini.GetObject();
                                        sessionScreen.ShowAllSessions();
                                        // Refilling after the last session is closed finds an
                                        // empty table. FillOpenSessionGrid then sets ServerClose
                                        // to true and closes this dialog.
                                        FillOpenSessionGrid();
                                    }
                                }
                                else
                                {
                                    // Reached when the store no longer reports the session as
                                    // Open, for example after it was closed or paused elsewhere.
                                    MessageBox.Show(CCMUI.UILibrary.ApplicationSettings.GetResourceString("OpenTokenSelectedClose"), CCMUI.UILibrary.ApplicationSettings.GetResourceString("OpenTokenDetails_Mini"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                                    
                                    // A session whose state changed elsewhere ends the whole
                                    // dialog with a No result instead of leaving the grid showing
                                    // stale rows.
                                    ServerClose = false;
                                    Close();
                                }
                            }
                        }
                        else if (OpenSession_Grid[e.ColumnIndex, e.RowIndex].Value.ToString().ToUpper().Trim() == ((DataGridViewButtonColumn)OpenSession_Grid.Columns["pause"]).Text.ToUpper().Trim())
                        {
                            // The pause branch follows the same shape as the close branch:
                            // confirm, re-read the state, act only on Open, then refresh.
                            DialogResult QuestionResult = MessageBox.Show(CCMUI.UILibrary.ApplicationSettings.GetResourceString("OpenTokenPauseConfirmation"), CCMUI.UILibrary.ApplicationSettings.GetResourceString("OpenTokenDetails_Mini"), MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                            if (QuestionResult == DialogResult.Yes)
                            {
                                // Fresh state from the store, as in the close branch.
                                Zalrodex.Business.C2R.MSessionIDBO.GetSessionIDInfo(SessionId, out sessionIDEntity);
                                if (Zalrodex.Business.C2R.MSessionIDBO.GetSessionState(Zalrodex.Business.C2R.MSessionIDBO.SessionStatus.Open) == sessionIDEntity.SessionStatus)
                                {
                                    // Pausing changes only the session state. No invoice is
                                    // produced.
                                    ProcessingStatus = Zalrodex.Business.C2R.MSessionIDBO.PauseSessionID(SessionId, 0);
                                    // The second argument to PauseSessionID is 0 here and in
                                    // PauseAllTokenButton_Click. A failed pause leaves the grid
                                    // and the dialog unchanged, with no message.
                                    if (ProcessingStatus.ProcessingStatus == GaldaRio.CProcessingStatus.Status.Success)
                                    {
                                        // Code 227 marks a single successful pause.
                                        SystemMatrixBOObject.SystemMatrixWriter("227");
                                        SessionScreen_Mini sessionScreen = SessionScreen_Mini.GetObject();
                                        sessionScreen.ShowAllSessions();
                                        // If this pause emptied the open list, the refill closes
                                        // the dialog with ServerClose true.
                                        FillOpenSessionGrid();
                                    }
                                }
                                else
                                {
                                    // Uses its own resource string, OpenTokenSelectedPause,
                                    // instead of the close message.
                                    MessageBox.Show(CCMUI.UILibrary.ApplicationSettings.GetResourceString("OpenTokenSelectedPause"), CCMUI.UILibrary.ApplicationSettings.GetResourceString("OpenTokenDetails_Mini"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                                   
                                    // The dialog ends with a No result here, as it does in the
                                    // close branch.
                                    ServerClose = false;
                                    Close();
                                }
                            }
                            
                        }

                    }
                    }
                
            }
            catch (Exception ex)
            {
                // Only the message is logged, with the handler and file names. Nothing is shown to
                // the user, and any step that already finished, such as a saved invoice, stays in
                // place.
                ProcessingStatus.ProcessingStatus = GaldaRio.CProcessingStatus.Status.Failure;
                CCMBusiness.EWSBO.SaveError(ex.Message, "OpenSession_Grid_CellContentClick", "OpenSessionDetails_mini.cs");
            }
        }

        #region Loading the Form
        /// <summary>
        /// Runs when the form is first shown. It positions the dialog, loads the grid and then
        /// styles it.
        /// </summary>
        private void OpenSessionDetails_Mini_Load(object sender, EventArgs e)
        {
            // Centres the dialog in the primary screen's working area. For example, a 1920×1040
            // area and a 1000×450 form give the point (460, 295).
            Location = new System.Drawing.Point(Screen.PrimaryScreen.WorkingArea.Width / 2 - Width / 2, Screen.PrimaryScreen.WorkingArea.Height / 2 - Height / 2);
            // When nothing is open, this call closes the dialog with ServerClose true. The lines
            // below still run on the closing form.
            FillOpenSessionGrid();
            // ApplyStylesForC3M runs after the data source is set, so it styles the bound rows.
            OpenSession_Grid.ApplyStylesForC3M();
            // The glyph is set only when rows exist, so an empty or unbound grid shows no sort
            // arrow.
            if (OpenSession_Grid.DataSource != null && OpenSession_Grid.Rows.Count > 0)
            {
                // This only draws the sort arrow. Rows stay in the order the data source returned
                // them.
                OpenSession_Grid.Columns["SessionID"].HeaderCell.SortGlyphDirection = System.Windows.Forms.SortOrder.Descending;
            }
        }
        #endregion
        #region Button Close All Token
         /// <summary>
        /// Close All Token
        /// </summary>
        private void CloseAllTokenButton_Click(object sender, EventArgs e)
        {
            // This status is reused across rows and holds the result of the last step run for the
            // current row.
            GaldaRio.CProcessingStatus ProcessingStatus = new GaldaRio.CProcessingStatus(GaldaRio.CProcessingStatus.Status.Success);
            try
            {
                // Stays true only while every processed row succeeds and no row is found in a
                // changed state.
                bool NoError = true;
                // Answering No leaves the dialog open with nothing changed and no action code
                // written.
                DialogResult dr = MessageBox.Show(CCMUI.UILibrary.ApplicationSettings.GetResourceString("OpenTokenCloseAllConfirmation"), CCMUI.UILibrary.ApplicationSettings.GetResourceString("OpenTokenDetails_Mini"), MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (dr == DialogResult.Yes)
                {
                    // Rows are processed in grid order, and the grid is not refilled inside the
                    // loop. The first session found not Open stops the loop. Sessions before it
                    // stay closed and invoiced, and the rest are left open.
                    foreach (DataGridViewRow dr1 in OpenSession_Grid.Rows)
                    {
                        // Each row is read by column Name in the same way as in the single-row
                        // click handler.
                        double TotalAmount = GaldaRio.DataType.StringUtils.ObjectToDouble(dr1.Cells["TotalCalculatedAmount"].Value);
                        int CustomerId = GaldaRio.DataType.StringUtils.ObjectToInteger(dr1.Cells["CustomerID"].Value);
                        int CustomerSessionID = GaldaRio.DataType.StringUtils.ObjectToInteger(dr1.Cells["CustomerSessionID"].Value);
                        string CustName = GaldaRio.DataType.StringUtils.objectToString(dr1.Cells["CustName"].Value);
                        int SessionId = GaldaRio.DataType.StringUtils.ObjectToInteger(dr1.Cells["SessionID"].Value);
                        CCMEntities.SessionIDEntity sessionIDEntity = new CCMEntities.SessionIDEntity();
                        // Each row's state is read fresh from the store, so a session closed
                        // elsewhere since the grid was filled takes the else branch.
                        Zalrodex.Business.C2R.MSessionIDBO.GetSessionIDInfo(SessionId, out sessionIDEntity);
                        if (Zalrodex.Business.C2R.MSessionIDBO.GetSessionState(Zalrodex.Business.C2R.MSessionIDBO.SessionStatus.Open) == sessionIDEntity.SessionStatus)
                        {
                            // The per-row sequence matches the single close: invoice, then mark
                            // closed, then sync, each only after the previous step succeeds.
                            ProcessingStatus = generateInvoice(CustomerId, CustomerSessionID, TotalAmount, CustName);
                            if (ProcessingStatus.ProcessingStatus == GaldaRio.CProcessingStatus.Status.Success)
                            {
                                ProcessingStatus = Zalrodex.Business.C2R.MCloseSessionBO.changeStatusToClose(SessionId);
                                if (ProcessingStatus.ProcessingStatus == GaldaRio.CProcessingStatus.Status.Success)
                                {
                                    Zalrodex.Business.C2R.MCloseSessionBO.RealTimeSync(CustomerSessionID);
                                }

                            }
                            // Checked after both steps, so a failure in either the invoice or the
                            // close clears NoError. The loop still goes on to the next row.
                            if (ProcessingStatus.ProcessingStatus != GaldaRio.CProcessingStatus.Status.Success)
                            {
                                NoError = false;
                            }
                        }
                        else
                        {
                            // This message is built inline with the session id rather than taken
                            // from a resource string like the others.
                            MessageBox.Show("Token Number " + SessionId + " state has been changed so cannot be Closed currently. Please try again.", CCMUI.UILibrary.ApplicationSettings.GetResourceString("OpenTokenDetails_Mini"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                            // A changed session state clears NoError, as does an invoice or
                            // status failure on a row.
                            NoError =false;
                            break;
                        }
                    }
                    // ServerClose ends up true only when every row was Open and each invoice and
                    // close succeeded. With an empty grid the loop does nothing and the result is
                    // true.
                    if (!NoError)
                    {
                        ServerClose = false;
                    }
                    else
                    {
                        ServerClose = true;
                    }
                    // Each action writes its own code: 219 single close, 227 single pause, 226
                    // close all, 225 pause all. This one is written even when the loop stopped
                    // early.
                    SystemMatrixBOObject.SystemMatrixWriter("226");
                    // The session screen is refreshed whether or not every row succeeded.
                    SessionScreen_Mini sessionScreen = SessionScreen_Mini.GetObject();

                    sessionScreen.ShowAllSessions();
                    // A confirmed bulk close always ends the dialog. The grid is not refilled
                    // first.
                    Close();
                }
            }
            catch (Exception ex)
            {
                // An exception skips everything after it in the try, including Close. The dialog
                // stays open, and rows already processed stay closed.
                CCMBusiness.EWSBO.SaveError(ex.Message, "CloseAllTokenButton_Click", "OpenSessionDetails_mini.cs");
            }
        }

        #endregion

         #region Button Pause All Token
        /// <summary>
        /// Pause All Token
        /// </summary>
        private void PauseAllTokenButton_Click(object sender, EventArgs e)
        {
            // Declared outside the try, unlike in the close-all handler. Only NoError affects the
            // dialog's result.
            GaldaRio.CProcessingStatus ProcessingStatus = new GaldaRio.CProcessingStatus(GaldaRio.CProcessingStatus.Status.Success);
            bool NoError = true;
            try
            {
                DialogResult dr = MessageBox.Show(CCMUI.UILibrary.ApplicationSettings.GetResourceString("OpenTokenPauseAllConfirmation"), CCMUI.UILibrary.ApplicationSettings.GetResourceString("OpenTokenDetails_Mini"), MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (dr == DialogResult.Yes)
                {
                    // Only each row's SessionID is needed, because pausing writes no invoice.
                    foreach (DataGridViewRow dr1 in OpenSession_Grid.Rows)
                    {
                        int SessionId = GaldaRio.DataType.StringUtils.ObjectToInteger(dr1.Cells["SessionID"].Value);
                        CCMEntities.SessionIDEntity sessionIDEntity = new CCMEntities.SessionIDEntity();
                        Zalrodex.Business.C2R.MSessionIDBO.GetSessionIDInfo(SessionId, out sessionIDEntity);
                        if (Zalrodex.Business.C2R.MSessionIDBO.GetSessionState(Zalrodex.Business.C2R.MSessionIDBO.SessionStatus.Open) == sessionIDEntity.SessionStatus)
                        {
                            // A failed pause does not stop the loop, but it leaves ServerClose
                            // false.
                            ProcessingStatus = Zalrodex.Business.C2R.MSessionIDBO.PauseSessionID(SessionId, 0);
                            // A failed pause clears NoError, and the loop moves on to the next
                            // row.
                            if (ProcessingStatus.ProcessingStatus != GaldaRio.CProcessingStatus.Status.Success)
                            {
                                NoError = false;
                            }
                        }
                        else
                        {
                            // Stops at the first session that is not Open. Sessions before it
                            // remain paused, and ServerClose ends up false.
                            MessageBox.Show("Token Number " + SessionId + " state has been changed so cannot be Paused currently. Please try again.", CCMUI.UILibrary.ApplicationSettings.GetResourceString("OpenTokenDetails_Mini"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                          
                            NoError = false;
                            break;
                        }
                    }
                    // ServerClose becomes true only when every row was Open and paused
                    // successfully, or when the grid had no rows.
                    if (!NoError)
                    {
                        ServerClose = false;
                    }
                    else
                        ServerClose = true;
                    // Written even when the loop stopped early or a pause failed.
                    SystemMatrixBOObject.SystemMatrixWriter("225");
                    SessionScreen_Mini sessionScreen = SessionScreen_Mini.GetObject();
                    sessionScreen.ShowAllSessions();
                    // As with close-all, a confirmed bulk pause always ends the dialog, and an
                    // exception before this line leaves it open.
                    Close();
                }
            }
            catch (Exception ex)
            {
                // Logged only. The user sees no message, and sessions already paused stay paused.
                CCMBusiness.EWSBO.SaveError(ex.Message, "PauseAllTokenButton_Click", "OpenSessionDetails_mini.cs");
            }
        }
        #endregion
        /// <summary>
        /// Leaves every session as it is and reports No.
        /// </summary>
        private void CancelButton_Click(object sender, EventArgs e)
        {
            // Set before Close so that FormClosing reads false.
            ServerClose = false;
            Close();
        }

        /// <summary>
        /// Reports Yes without checking whether any session is still open.
        /// </summary>
        private void CloseServerButton_Click(object sender, EventArgs e)
        {
            // Set before Close so that FormClosing maps it to Yes.
            ServerClose = true;
            Close();
        }
        #region On Key Press Message
        /// <summary>
        /// On Escape key press close the form
        /// </summary>
        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            // The base handler runs first, so any other KeyPress subscribers still see the key
            // before the form closes.
            base.OnKeyPress(e);
            // KeyPreview is set, so Escape reaches this handler even when the grid has focus.
            if ((int)e.KeyChar == (int)Keys.Escape)
            {
                // Escape ends the dialog with No and changes no session.
                ServerClose = false;
                Close();
            }
        }
        #endregion
        /// <summary>
        /// Every path that closes the dialog sets ServerClose first, and this handler turns it into
        /// the result the caller sees: true gives Yes, false gives No. It overrides the Cancel
        /// result the designer puts on CancelButton. CloseServerButton has none, since Mono raises
        /// this handler as soon as a button's result is set, before its Click handler sets the flag.
        /// A close from the title bar reports the flag's current value, which starts as false.
        /// </summary>
        private void OpenSessionDetails_Mini_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Only the flag decides the result. Any DialogResult already set by a button is
            // overwritten here on every close.
            if (ServerClose)
            {
                this.DialogResult = DialogResult.Yes;
            }
            else
                this.DialogResult = DialogResult.No;
        }

        #region Fill the Open Token Details
        /// <summary>
        /// Called from Load and after each successful single close or pause. It rebinds the grid to
        /// a fresh query result each time.
        /// </summary>
        private void FillOpenSessionGrid()
        {
            GaldaRio.CProcessingStatus ProcessingStatus = new GaldaRio.CProcessingStatus(GaldaRio.CProcessingStatus.Status.Success);
            try
            {
                DataTable dt = null;
                // The table comes back through the out parameter. When the status is not Success,
                // the grid keeps its old rows.
                ProcessingStatus = Zalrodex.Business.C2R.MCustomerSessionBO.GetOpenSessionDetails(out dt);
                if (ProcessingStatus.ProcessingStatus == GaldaRio.CProcessingStatus.Status.Success)
                {
                    if (dt != null)
                    {
                        if (dt.Rows.Count > 0)
                        {
                            // Only the designer's columns are shown. Each column is tied to a
                            // table column through DataPropertyName, which must be set before
                            // DataSource is assigned. The string indexer on Columns ignores case,
                            // so "CustomerID" finds the column named "CustomerId".
                            OpenSession_Grid.AutoGenerateColumns = false;
                            // Grid column names are on the left and table column names on the
                            // right. A grid column whose DataPropertyName matches no table column
                            // shows empty cells.
                            OpenSession_Grid.Columns["SessionID"].DataPropertyName = "SessionId";
                            OpenSession_Grid.Columns["CustName"].DataPropertyName = "CustomerName";
                            OpenSession_Grid.Columns["Terminal"].DataPropertyName = "TerminalName";
                            OpenSession_Grid.Columns["TimeIn"].DataPropertyName = "FromDt";
                            OpenSession_Grid.Columns["TimeOut"].DataPropertyName = "ToDt";
                            // Total is bound to the minute count and is rewritten as display text
                            // by the loop below.
                            OpenSession_Grid.Columns["Total"].DataPropertyName = "Minutes";
                            OpenSession_Grid.Columns["PrevBalance"].DataPropertyName = "CreditAmount";
                            OpenSession_Grid.Columns["PaidAmount"].DataPropertyName = "PaidAmount";

                            // The click handlers read this column as the invoice amount, so it
                            // must stay bound to the table's TotalAmount.
                            OpenSession_Grid.Columns["TotalCalculatedAmount"].DataPropertyName = "TotalAmount";
                            OpenSession_Grid.Columns["CustomerSessionID"].DataPropertyName = "CustomerSessionId";
                            OpenSession_Grid.Columns["CustomerID"].DataPropertyName = "CustomerId";

                            // Assigning the table creates one grid row for each table row, in the
                            // table's order.
                            OpenSession_Grid.DataSource = dt;
                            // With the invariant number format and the designer's "N0" format,
                            // amounts show without decimals and with comma grouping on every
                            // machine culture. For example, 1234.6 shows as "1,235".
                            OpenSession_Grid.Columns["PrevBalance"].DefaultCellStyle.FormatProvider = System.Globalization.CultureInfo.InvariantCulture.NumberFormat;
                            OpenSession_Grid.Columns["PaidAmount"].DefaultCellStyle.FormatProvider = System.Globalization.CultureInfo.InvariantCulture.NumberFormat;
                            OpenSession_Grid.Columns["TotalCalculatedAmount"].DefaultCellStyle.FormatProvider = System.Globalization.CultureInfo.InvariantCulture.NumberFormat;
                            // This relies on grid rows matching table rows one to one, which holds
                            // because users cannot add rows. Each minute count is replaced by the
                            // text TimeFormat returns, and empty cells are skipped.
                            for (int i = 0; i < dt.Rows.Count; i++)
                            {
                                // Rows whose Total is empty keep their cell as it is. The others
                                // are converted from minutes to text.
                                if (!string.IsNullOrEmpty(GaldaRio.DataType.StringUtils.objectToString(OpenSession_Grid.Rows[i].Cells["Total"].Value)))
                                {
                                    // The minute count is read back as an integer through
                                    // ObjectToInteger before it is formatted.
                                    int Total = GaldaRio.DataType.StringUtils.ObjectToInteger(OpenSession_Grid.Rows[i].Cells["Total"].Value);
                                    // TimeFormat receives the integer minutes. For example, a cell
                                    // bound to 90 is passed as 90, and the returned string becomes
                                    // the cell's value.
                                    string IntervalFormat = Zalrodex.Business.C2R.MApplicationSettingBO.TimeFormat(Total);
                                    OpenSession_Grid.Rows[i].Cells["Total"].Value = IntervalFormat;
                                }
                            }



                        }


                        else
                        {
                            // An empty table means no session is open, so the dialog closes and
                            // reports that the server may shut down. A null table or a failed
                            // query leaves the grid unchanged and the dialog open.
                            ServerClose = true;
                            Close();
                        }
                    }
                }


            }
            catch (Exception ex)
            {
                // The failure is logged and the grid keeps whatever state it reached. Callers have
                // no return value to check.
                ProcessingStatus.ProcessingStatus = GaldaRio.CProcessingStatus.Status.Failure;
                CCMBusiness.EWSBO.SaveError(ex.Message, "FillOpenSessionGrid()", "OpenSessionDetails_mini.cs");
            }
        }
        #endregion
        #region Generate Invoice
        /// <summary>
        /// Builds and saves an invoice for one session, adds a detail line when the amount is
        /// positive, and then marks the customer's credit inactive. Any exception becomes a Failure
        /// status and is logged, so callers only need to check the returned status.
        /// </summary>
        private GaldaRio.CProcessingStatus generateInvoice(int CustomerId, int CustomerSessionID, double totalAmount, string CustName)
        {
            // Starts as Success and is replaced by each call's result in turn. The order is
            // invoice, then optional detail line, then credit update.
            GaldaRio.CProcessingStatus ProcessingStatus = new GaldaRio.CProcessingStatus(GaldaRio.CProcessingStatus.Status.Success);
            try
            {
                //Invoice Entity
                CCMEntities.InvoiceEntity invoiceEntity = new CCMEntities.InvoiceEntity();
                // InvoiceDate and SubmitDt each take the local time when their line runs, so the
                // two can differ slightly.
                invoiceEntity.InvoiceDate = DateTime.Now;
                invoiceEntity.CustomerId = CustomerId;
                invoiceEntity.TotalAmount = totalAmount;
                invoiceEntity.CustomerName = CustName;
                // Address and adjustment fields are fixed to empty or zero. Only the customer id,
                // name and total come from the grid row.
                invoiceEntity.CustomerAddress = string.Empty;
                invoiceEntity.AdjustmentAmount = 0;
                invoiceEntity.AdjustmentNote = string.Empty;
                invoiceEntity.InvoiceComplete = true;
                // The current login user is recorded as both InUId and OutUId.
                invoiceEntity.InUId = ServerLogin.UId;
                invoiceEntity.OutUId = ServerLogin.UId;
                // Extra1 and OtherProductPrice are fixed at zero, so the invoice total is the grid
                // amount alone.
                invoiceEntity.Extra1 = 0;
                invoiceEntity.Active = true;
                invoiceEntity.SubmitDt = DateTime.Now;
                invoiceEntity.OtherProductPrice = 0;
                // The customer session id is passed alongside the entity rather than set on it.
                ProcessingStatus = Zalrodex.Business.C2R.MInvoiceBO.GenerateInvoice(CustomerSessionID, invoiceEntity);
                // A zero or negative amount gives an invoice with no detail line. The credit
                // update below still runs.
                if (totalAmount > 0  && ProcessingStatus.ProcessingStatus == GaldaRio.CProcessingStatus.Status.Success)
                {
                    // The detail line takes invoiceEntity.InvoiceId as it stands after
                    // GenerateInvoice returns.
                    ProcessingStatus = UpdateInvoiceDetail(invoiceEntity.InvoiceId, CustomerSessionID, totalAmount);
                }
                if (ProcessingStatus.ProcessingStatus == GaldaRio.CProcessingStatus.Status.Success)
                {
                    // This runs whenever every earlier step succeeded, whether or not a detail
                    // line was written.
                    ProcessingStatus = Zalrodex.Business.C2R.MCreditBO.UpdateStatus(new CCMEntities.CreditEntity { CustomerId = CustomerId, SubmitDt = DateTime.Now, Active = false });
                }
            }
            catch (Exception ex)
            {
                // An exception at any step ends the sequence. Steps that already finished, such as
                // the saved invoice, are not undone.
                ProcessingStatus.ProcessingStatus = GaldaRio.CProcessingStatus.Status.Failure;
                CCMBusiness.EWSBO.SaveError(ex.Message, "generateInvoice()", "OpenSessionDetails_mini.cs");
            }
            // Returns the result of the last step that ran, or Failure from the catch. The close
            // handlers check this before marking the session closed.
            return ProcessingStatus;
        }

        /// <summary>
        /// Writes one line of quantity 1 priced at the whole amount. An amount of zero or less
        /// writes nothing and returns Success.
        /// </summary>
        private GaldaRio.CProcessingStatus UpdateInvoiceDetail(int InvoiceID, int customerSessionId, double interntUsage)
        {
            // Success is returned as it stands when no write happens.
            GaldaRio.CProcessingStatus ProcessingStatus = new GaldaRio.CProcessingStatus(GaldaRio.CProcessingStatus.Status.Success);
            try
            {
                CCMEntities.InvoiceDetailEntity invoiceDetailEntity = new CCMEntities.InvoiceDetailEntity();
                // The caller passes the InvoiceId that GenerateInvoice left on the invoice entity.
                invoiceDetailEntity.InvoiceId = InvoiceID;
                invoiceDetailEntity.Active = true;
                // ItemTypeId is fixed at 3 for every line this method writes.
                invoiceDetailEntity.ItemTypeId = 3;
                invoiceDetailEntity.Quanity = 1;
                // The line carries the whole total as its price, so quantity times price equals
                // the invoice amount. For example, a total of 150.5 becomes 1 × 150.5.
                invoiceDetailEntity.Price = interntUsage;
                invoiceDetailEntity.CustomerSessionId = customerSessionId;
                invoiceDetailEntity.InvoiceDetailDesc = string.Empty;
                invoiceDetailEntity.SubmitDt = DateTime.Now;
                if (interntUsage > 0)
                {
                    // The status from insertupdateInternetUsage becomes this method's result and
                    // decides whether generateInvoice goes on to the credit update.
                    ProcessingStatus = Zalrodex.Business.C2R.MInvoiceDetailBO.insertupdateInternetUsage(invoiceDetailEntity);
                }
            }
            catch (Exception ex)
            {
                // Logged under this method's name, and Failure is returned so that generateInvoice
                // skips the credit update.
                ProcessingStatus.ProcessingStatus = GaldaRio.CProcessingStatus.Status.Failure;
                CCMBusiness.EWSBO.SaveError(ex.Message, "UpdateInvoiceDetail()", "OpenSessionDetails_mini.cs");
            }
            return ProcessingStatus;
        }
        #endregion
        #region "Windows Forms Code"
        #region Fields

        /// <summary>
        /// Nothing in InitializeComponent assigns this container, so Dispose checks it for null
        /// before disposing it.
        /// </summary>
        private IContainer components;
        #endregion

        #region Methods

        #region Overridden

        /// <summary>
        /// Disposes the container only on an explicit dispose, then lets the base form release its
        /// controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            // Always called, so the base form's cleanup runs on both disposing and finalizing
            // paths.
            base.Dispose(disposing);
        }

        #endregion


        #endregion


        #region "Windows Form Designer generated code"

        /// <summary>
        /// InitializeComponent
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OpenSessionDetails_Mini));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle11 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle12 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle13 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle14 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.Label ccmLabel18;
            System.Windows.Forms.Label ccmLabel1;
            this.OpenSession_Grid = new CCMUI.Controls.CMSDataGridView();
            this.ccmLine1 = new CCMUI.Controls.CCMLine();
            this.CloseServerButton = new CCMUI.Controls.CCMButton();
            this.CancelButton = new CCMUI.Controls.CCMButton();
            this.CloseAllTokenButton = new CCMUI.Controls.CCMButton();
            this.PauseAllTokenButton = new CCMUI.Controls.CCMButton();
            this.SessionID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CustName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Terminal = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TimeIn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TimeOut = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Total = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PrevBalance = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PaidAmount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TotalCalculatedAmount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.close = new System.Windows.Forms.DataGridViewButtonColumn();
            this.pause = new System.Windows.Forms.DataGridViewButtonColumn();
            this.CustomerId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CustomerSessionId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ccmLabel18 = new System.Windows.Forms.Label();
            ccmLabel1 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.OpenSession_Grid)).BeginInit();
            this.SuspendLayout();
            // 
            // ccmLabel18
            // 
            ccmLabel18.AutoSize = true;
            ccmLabel18.Font = new System.Drawing.Font("Tahoma", 9.75F);
            ccmLabel18.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(52)))), ((int)(((byte)(70)))), ((int)(((byte)(244)))));
            ccmLabel18.Location = new System.Drawing.Point(14, -2);
            ccmLabel18.Name = "label10";
            ccmLabel18.Size = new System.Drawing.Size(83, 16);
            ccmLabel18.TabIndex = 98;
            ccmLabel18.Text = "Open Tokens";
            ccmLabel18.Visible = false;
            // 
            // ccmLabel1
            // 
            ccmLabel1.AutoSize = true;
            ccmLabel1.Font = new System.Drawing.Font("Tahoma", 9.75F);
            ccmLabel1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(52)))), ((int)(((byte)(70)))), ((int)(((byte)(244)))));
            ccmLabel1.Location = new System.Drawing.Point(12, 14);
            ccmLabel1.Name = "label1";
            ccmLabel1.Size = new System.Drawing.Size(751, 32);
            ccmLabel1.TabIndex = 101;
            ccmLabel1.Text = resources.GetString("label1.Text");
            // 
            // OpenSession_Grid
            // 
            this.OpenSession_Grid.AbsoluteResize = true;
            this.OpenSession_Grid.AllowUserToAddRows = false;
            this.OpenSession_Grid.AllowUserToDeleteRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.OpenSession_Grid.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.OpenSession_Grid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.OpenSession_Grid.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.OpenSession_Grid.BackgroundColor = System.Drawing.Color.White;
            this.OpenSession_Grid.BorderColor = System.Drawing.Color.Black;
            this.OpenSession_Grid.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.SingleHorizontal;
            this.OpenSession_Grid.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(180)))), ((int)(((byte)(180)))));
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(207)))), ((int)(((byte)(221)))), ((int)(((byte)(240)))));
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.OpenSession_Grid.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.OpenSession_Grid.ColumnHeadersHeight = 40;
            this.OpenSession_Grid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.OpenSession_Grid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.SessionID,
            this.CustName,
            this.Terminal,
            this.TimeIn,
            this.TimeOut,
            this.Total,
            this.PrevBalance,
            this.PaidAmount,
            this.TotalCalculatedAmount,
            this.close,
            this.pause,
            this.CustomerId,
            this.CustomerSessionId});
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(176)))), ((int)(((byte)(196)))), ((int)(((byte)(222)))));
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.OpenSession_Grid.DefaultCellStyle = dataGridViewCellStyle3;
            this.OpenSession_Grid.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.OpenSession_Grid.EnableHeadersVisualStyles = false;
            this.OpenSession_Grid.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(150)))), ((int)(((byte)(150)))), ((int)(((byte)(150)))));
            this.OpenSession_Grid.Location = new System.Drawing.Point(12, 59);
            this.OpenSession_Grid.MultiSelect = false;
            this.OpenSession_Grid.Name = "OpenSession_Grid";
            this.OpenSession_Grid.ReadOnly = true;
            this.OpenSession_Grid.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(240)))), ((int)(((byte)(194)))));
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(240)))), ((int)(((byte)(194)))));
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.OpenSession_Grid.RowHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.OpenSession_Grid.RowHeadersVisible = false;
            this.OpenSession_Grid.RowsDefaultCellStyle = dataGridViewCellStyle3;
            this.OpenSession_Grid.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.OpenSession_Grid.RowTemplate.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.OpenSession_Grid.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.OpenSession_Grid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.OpenSession_Grid.Size = new System.Drawing.Size(972, 296);
            this.OpenSession_Grid.SortColumns = null;
            this.OpenSession_Grid.StandardTab = true;
            this.OpenSession_Grid.TabIndex = 1;
            this.OpenSession_Grid.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.OpenSession_Grid_CellContentClick);
            // 
            // ccmLine1
            // 
            this.ccmLine1.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(150)))), ((int)(((byte)(150)))), ((int)(((byte)(150)))));
            this.ccmLine1.LineWidth = 1;
            this.ccmLine1.Location = new System.Drawing.Point(5, 361);
            this.ccmLine1.Name = "ccmLine1";
            this.ccmLine1.Size = new System.Drawing.Size(986, 10);
            this.ccmLine1.TabIndex = 100;
            this.ccmLine1.TabStop = false;
            this.ccmLine1.Vertical = false;
            // 
            // CloseServerButton
            // 
            this.CloseServerButton.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.CloseServerButton.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(225)))), ((int)(((byte)(225)))), ((int)(((byte)(225)))));
            this.CloseServerButton.DialogResult = System.Windows.Forms.DialogResult.None;
            this.CloseServerButton.Hint = GaldaRio.ZalrodexConstants.GetResourceString("ScheduleBackupNoDecimals");
            this.CloseServerButton.Location = new System.Drawing.Point(827, 377);
            this.CloseServerButton.Name = "CloseServerButton";
            this.CloseServerButton.Scheme = CCMUI.Controls.CCMButton.Schemes.Blue;
            this.CloseServerButton.Size = new System.Drawing.Size(85, 27);
            this.CloseServerButton.TabIndex = 4;
            this.CloseServerButton.Text = "Close &Server";
            this.CloseServerButton.Click += new System.EventHandler(this.CloseServerButton_Click);
            // 
            // CancelButton
            // 
            this.CancelButton.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.CancelButton.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(225)))), ((int)(((byte)(225)))), ((int)(((byte)(225)))));
            this.CancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.CancelButton.Hint = GaldaRio.ZalrodexConstants.GetResourceString("ScheduleBackupNoDecimals");
            this.CancelButton.Location = new System.Drawing.Point(918, 377);
            this.CancelButton.Name = "CancelButton";
            this.CancelButton.Scheme = CCMUI.Controls.CCMButton.Schemes.Blue;
            this.CancelButton.Size = new System.Drawing.Size(67, 27);
            this.CancelButton.TabIndex = 5;
            this.CancelButton.Text = "&Cancel";
            this.CancelButton.Click += new System.EventHandler(this.CancelButton_Click);
            // 
            // CloseAllTokenButton
            // 
            this.CloseAllTokenButton.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.CloseAllTokenButton.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(225)))), ((int)(((byte)(225)))), ((int)(((byte)(225)))));
            this.CloseAllTokenButton.DialogResult = System.Windows.Forms.DialogResult.None;
            this.CloseAllTokenButton.Hint = GaldaRio.ZalrodexConstants.GetResourceString("ScheduleBackupNoDecimals");
            this.CloseAllTokenButton.Location = new System.Drawing.Point(679, 377);
            this.CloseAllTokenButton.Name = "CloseAllTokenButton";
            this.CloseAllTokenButton.Scheme = CCMUI.Controls.CCMButton.Schemes.Blue;
            this.CloseAllTokenButton.Size = new System.Drawing.Size(142, 27);
            this.CloseAllTokenButton.TabIndex = 3;
            this.CloseAllTokenButton.Text = "Close &All Token Numbers";
            this.CloseAllTokenButton.Click += new System.EventHandler(this.CloseAllTokenButton_Click);
            // 
            // PauseAllTokenButton
            // 
            this.PauseAllTokenButton.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.PauseAllTokenButton.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(225)))), ((int)(((byte)(225)))), ((int)(((byte)(225)))));
            this.PauseAllTokenButton.DialogResult = System.Windows.Forms.DialogResult.None;
            this.PauseAllTokenButton.Hint = GaldaRio.ZalrodexConstants.GetResourceString("ScheduleBackupNoDecimals");
            this.PauseAllTokenButton.Location = new System.Drawing.Point(537, 377);
            this.PauseAllTokenButton.Name = "PauseAllTokenButton";
            this.PauseAllTokenButton.Scheme = CCMUI.Controls.CCMButton.Schemes.Blue;
            this.PauseAllTokenButton.Size = new System.Drawing.Size(136, 27);
            this.PauseAllTokenButton.TabIndex = 2;
            this.PauseAllTokenButton.Text = "&Pause All Token Numbers";
            this.PauseAllTokenButton.Click += new System.EventHandler(this.PauseAllTokenButton_Click);
            // 
            // SessionID
            // 
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle5.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle5.Padding = new System.Windows.Forms.Padding(0, 0, 5, 0);
            this.SessionID.DefaultCellStyle = dataGridViewCellStyle5;
            this.SessionID.FillWeight = 80F;
            this.SessionID.HeaderText = "Token Number";
            this.SessionID.MinimumWidth = 80;
            this.SessionID.Name = "SessionID";
            this.SessionID.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // CustName
            // 
            dataGridViewCellStyle6.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CustName.DefaultCellStyle = dataGridViewCellStyle6;
            this.CustName.HeaderText = "Customer Name";
            this.CustName.MinimumWidth = 90;
            this.CustName.Name = "CustName";
            // 
            // Terminal
            // 
            this.Terminal.HeaderText = "Terminal Name";
            this.Terminal.MinimumWidth = 70;
            this.Terminal.Name = "Terminal";
            // 
            // TimeIn
            // 
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle7.Format = "hh:mm tt";
            dataGridViewCellStyle7.NullValue = null;
            this.TimeIn.DefaultCellStyle = dataGridViewCellStyle7;
            this.TimeIn.HeaderText = "Time In";
            this.TimeIn.MinimumWidth = 55;
            this.TimeIn.Name = "TimeIn";
            // 
            // TimeOut
            // 
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle8.Format = "hh:mm tt";
            this.TimeOut.DefaultCellStyle = dataGridViewCellStyle8;
            this.TimeOut.HeaderText = "Time Out";
            this.TimeOut.MinimumWidth = 60;
            this.TimeOut.Name = "TimeOut";
            // 
            // Total
            // 
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle9.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Total.DefaultCellStyle = dataGridViewCellStyle9;
            this.Total.HeaderText = "Total Time (mins/hrs)";
            this.Total.MinimumWidth = 80;
            this.Total.Name = "Total";
            // 
            // PrevBalance
            // 
            dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle10.Format = "N0";
            dataGridViewCellStyle10.NullValue = "0";
            this.PrevBalance.DefaultCellStyle = dataGridViewCellStyle10;
            this.PrevBalance.HeaderText = "Prev. Balance (Rs.)";
            this.PrevBalance.MinimumWidth = 100;
            this.PrevBalance.Name = "PrevBalance";
            this.PrevBalance.ReadOnly = true;
            // 
            // PaidAmount
            // 
            dataGridViewCellStyle11.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle11.Format = "N0";
            dataGridViewCellStyle11.NullValue = "0";
            this.PaidAmount.DefaultCellStyle = dataGridViewCellStyle11;
            this.PaidAmount.HeaderText = "Paid Amount (Rs.)";
            this.PaidAmount.Name = "PaidAmount";
            this.PaidAmount.ReadOnly = true;
            this.PaidAmount.Visible = false;
            // 
            // TotalCalculatedAmount
            // 
            dataGridViewCellStyle12.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle12.Format = "N0";
            dataGridViewCellStyle12.NullValue = "0";
            this.TotalCalculatedAmount.DefaultCellStyle = dataGridViewCellStyle12;
            this.TotalCalculatedAmount.HeaderText = "Total Amount (Rs.)";
            this.TotalCalculatedAmount.MinimumWidth = 90;
            this.TotalCalculatedAmount.Name = "TotalCalculatedAmount";
            this.TotalCalculatedAmount.ReadOnly = true;
            // 
            // close
            // 
            dataGridViewCellStyle13.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle13.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle13.Padding = new System.Windows.Forms.Padding(7, 1, 6, 1);
            this.close.DefaultCellStyle = dataGridViewCellStyle13;
            this.close.FillWeight = 5F;
            this.close.HeaderText = "Close Token Number";
            this.close.MinimumWidth = 90;
            this.close.Name = "close";
            this.close.ReadOnly = true;
            this.close.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.close.Text = "Close";
            this.close.UseColumnTextForButtonValue = true;
            // 
            // pause
            // 
            dataGridViewCellStyle14.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle14.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle14.Padding = new System.Windows.Forms.Padding(7, 1, 8, 1);
            this.pause.DefaultCellStyle = dataGridViewCellStyle14;
            this.pause.FillWeight = 5F;
            this.pause.HeaderText = "Pause Token Number";
            this.pause.MinimumWidth = 90;
            this.pause.Name = "pause";
            this.pause.ReadOnly = true;
            this.pause.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.pause.Text = "Pause";
            this.pause.UseColumnTextForButtonValue = true;
            // 
            // CustomerId
            // 
            this.CustomerId.FillWeight = 5F;
            this.CustomerId.HeaderText = "CustomerId";
            this.CustomerId.Name = "CustomerID";
            this.CustomerId.ReadOnly = true;
            this.CustomerId.Visible = false;
            // 
            // CustomerSessionId
            // 
            this.CustomerSessionId.FillWeight = 5F;
            this.CustomerSessionId.HeaderText = "CustomerSessionId";
            this.CustomerSessionId.Name = "CustomerSessionID";
            this.CustomerSessionId.ReadOnly = true;
            this.CustomerSessionId.Visible = false;
            // 
            // OpenSessionDetails_Mini
            // 
            this.AcceptButton = this.CloseServerButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(225)))), ((int)(((byte)(225)))), ((int)(((byte)(225)))));
            this.ClientSize = new System.Drawing.Size(996, 412);
            this.ControlBox = true;
            this.Controls.Add(this.PauseAllTokenButton);
            this.Controls.Add(this.CloseAllTokenButton);
            this.Controls.Add(ccmLabel1);
            this.Controls.Add(this.CancelButton);
            this.Controls.Add(this.CloseServerButton);
            this.Controls.Add(this.ccmLine1);
            this.Controls.Add(ccmLabel18);
            this.Controls.Add(this.OpenSession_Grid);
            this.KeyPreview = true;
            this.Name = "OpenSessionDetails_Mini";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "Open Token Details";
            this.Load += new System.EventHandler(this.OpenSessionDetails_Mini_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.OpenSessionDetails_Mini_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.OpenSession_Grid)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
      


        #endregion

        /// <summary>
        /// The grid the handlers read by column Name. Every lookup in this class uses
        /// Columns["..."] rather than the column fields below.
        /// </summary>
        private CCMUI.Controls.CMSDataGridView OpenSession_Grid;
        private CCMUI.Controls.CCMLine ccmLine1;
        private CCMUI.Controls.CCMButton CloseServerButton;
        private CCMUI.Controls.CCMButton CancelButton;
        private CCMUI.Controls.CCMButton CloseAllTokenButton;
        private CCMUI.Controls.CCMButton PauseAllTokenButton;
        /// <summary>
        /// Leftmost column. The click handler ignores clicks in column index 0, so clicking a token
        /// number does nothing.
        /// </summary>
        private DataGridViewTextBoxColumn SessionID;
        private DataGridViewTextBoxColumn CustName;
        private DataGridViewTextBoxColumn Terminal;
        private DataGridViewTextBoxColumn TimeIn;
        private DataGridViewTextBoxColumn TimeOut;
        /// <summary>
        /// Bound to minutes, then overwritten with text by FillOpenSessionGrid, so its cells do not
        /// hold a number after loading.
        /// </summary>
        private DataGridViewTextBoxColumn Total;
        private DataGridViewTextBoxColumn PrevBalance;
        /// <summary>
        /// Hidden column, bound and formatted like the other amounts but never read by the
        /// handlers.
        /// </summary>
        private DataGridViewTextBoxColumn PaidAmount;
        private DataGridViewTextBoxColumn TotalCalculatedAmount;
        /// <summary>
        /// These two button columns are the only cells whose clicks start an action. Their Text
        /// values are compared with the clicked cell's value.
        /// </summary>
        private DataGridViewButtonColumn close;
        private DataGridViewButtonColumn pause;
        /// <summary>
        /// Hidden columns whose Name values are "CustomerID" and "CustomerSessionID". They carry
        /// the ids generateInvoice and RealTimeSync need.
        /// </summary>
        private DataGridViewTextBoxColumn CustomerId;
        private DataGridViewTextBoxColumn CustomerSessionId;
        /// <summary>
        /// The only record of whether the server may shut down. It is read in FormClosing and
        /// written on every path that closes the dialog, including FillOpenSessionGrid when no open
        /// sessions remain.
        /// </summary>
        private bool ServerClose;
        #endregion
    }
}

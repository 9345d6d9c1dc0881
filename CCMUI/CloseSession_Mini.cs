using System;
using System.Data;
using System.Windows.Forms;
using CCMEntities;
using GaldaRio;
using Zalrodex.Business.C2R;

namespace CCMUI
{
    /// <summary>
    /// Closes a token (the small edition's session): shows its minutes and amount, logs its terminal out when the
    /// token is running, bills it (MInvoiceBO.GenerateInvoice and its internet-usage line), marks it closed and queues it for the live sync,
    /// in the order OpenSessionDetails_Mini closes a token.
    /// </summary>
    public class CloseSession_Mini : CCMDialog
    {
        public int SessionID;
        private DataGridView SessionGrid = new DataGridView();
        private Label AmountLabel = new Label();
        private Button CloseSessionButton = new Button();
        private int minutes;
        private double amount;

        public CloseSession_Mini()
        {
            Text = ApplicationSettings.GetResourceString("CloseToken_Mini");
            Size = new System.Drawing.Size(520, 320);
            SessionGrid.Dock = DockStyle.Fill;
            SessionGrid.ReadOnly = true;
            SessionGrid.AllowUserToAddRows = false;
            SessionGrid.AutoGenerateColumns = SessionGrid.RowHeadersVisible = false;
            SessionGrid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            AddColumn("TerminalName", ApplicationSettings.GetResourceString("Re_TerminalName"));
            AddColumn("FromDt", ApplicationSettings.GetResourceString("Re_TimeIn"));
            AddColumn("ToDt", ApplicationSettings.GetResourceString("Re_TimeOut"));
            AddColumn("Minutes", ApplicationSettings.GetResourceString("Re_MinutesWithColon").TrimEnd(':'));
            // Times in and out written as the program writes dates (day/month/year), not in the culture's order.
            SessionGrid.Columns[1].DefaultCellStyle.Format = SessionGrid.Columns[2].DefaultCellStyle.Format = ZalrodexConstants.ShortDateFormat + " " + ZalrodexConstants.ShortTimeFormat;
            AmountLabel.Dock = DockStyle.Top;
            CloseSessionButton.Dock = DockStyle.Bottom;
            CloseSessionButton.Text = ApplicationSettings.GetResourceString("CloseToken_Mini") ?? "Close";
            CloseSessionButton.Click += delegate { CloseToken(); };
            Controls.Add(SessionGrid);
            Controls.Add(AmountLabel);
            Controls.Add(CloseSessionButton);
            Load += delegate { PopulateSession(); };
        }

        // The token's lines show under captions; the ids stay in the bound table for CloseToken.
        private void AddColumn(string dataColumn, string caption)
        {
            SessionGrid.Columns.Add(new DataGridViewTextBoxColumn { DataPropertyName = dataColumn, HeaderText = caption });
        }

        private void PopulateSession()
        {
            DataTable sessionTable;
            DateTime toDate;
            MCloseSessionBO.GetCustomerSessionDetails(SessionID, out sessionTable);
            SessionGrid.DataSource = sessionTable;
            MSessionIDBO.GetSessionTotalMinsAmtMini(SessionID, out minutes, out amount, out toDate);
            AmountLabel.Text = string.Format("{0}: {1}   {2}: {3}   {4} {5}: {6}", ApplicationSettings.GetResourceString("ML_Token"), SessionID, ApplicationSettings.GetResourceString("Re_TotalTime"),
                MApplicationSettingBO.TimeFormat(minutes), ApplicationSettings.GetResourceString("Re_TotalAmount"), ZalrodexConstants.GlobalCurrencySymbolBrackets, amount + OtherProducts());
        }

        // Pages printed during the token are already lines of the customer's open invoice, which the bill completes:
        // they are its other products and part of its total.
        private double OtherProducts()
        {
            return Math.Max(0, GaldaRio.DataType.StringUtils.ObjectToDouble(CCMBusiness.BOCommand.Select("SELECT SUM(tInvoiceDetail.Price * tInvoiceDetail.Quanity) FROM tInvoiceDetail INNER JOIN tInvoice ON tInvoiceDetail.InvoiceId = tInvoice.InvoiceId " +
                "WHERE tInvoice.CustomerId = (SELECT CustomerId FROM tSession WHERE SessionId = ?) AND tInvoice.InvoiceComplete = False AND tInvoice.Active = True AND tInvoiceDetail.Active = True", SessionID).Rows[0][0]));
        }

        private void CloseToken()
        {
            SessionIDEntity token;
            MSessionIDBO.GetSessionIDInfo(SessionID, out token);
            if (token == null)
            {
                return;
            }
            object logoutResult = null;
            int pendingMinutes = 0, customerSessionID = 0;
            bool loggedOut = false;
            string lastTerminalName = null;
            DataTable sessionTable = SessionGrid.DataSource as DataTable;
            if (sessionTable != null && sessionTable.Rows.Count > 0)
            {
                DataRow lastStint = sessionTable.Rows[sessionTable.Rows.Count - 1];
                customerSessionID = Convert.ToInt32(lastStint["CustomerSessionId"]);
                lastTerminalName = Convert.ToString(lastStint["TerminalName"]);
                loggedOut = MCloseSessionBO.logoutBeforeCloseSession(token.CustomerId, SessionID, lastTerminalName, out logoutResult, out pendingMinutes);
            }
            bool running = MCloseSessionBO.isSessionUsedAtClient(SessionID);
            MCloseSessionBO.ClearSession(SessionID, pendingMinutes, logoutResult);
            InvoiceEntity invoice = new InvoiceEntity();
            invoice.InvoiceDate = invoice.SubmitDt = DateTime.Now;
            invoice.CustomerId = token.CustomerId;
            // GenerateInvoice adds the customer's open invoice (pages printed during the token) as its other products.
            invoice.OtherProductPrice = 0;
            invoice.TotalAmount = amount;
            invoice.CustomerAddress = invoice.AdjustmentNote = string.Empty;
            // The customer's name is stored with the invoice, as OpenSessionDetails_Mini's close of a token stores it.
            CustomerEntity customer = new CustomerEntity();
            MCustomerBO.selectEntity(token.CustomerId, customer);
            invoice.CustomerName = customer.CustomerName ?? string.Empty;
            invoice.InvoiceComplete = invoice.Active = true;
            invoice.InUId = invoice.OutUId = ServerLogin.UId;
            CProcessingStatus status = MInvoiceBO.GenerateInvoice(customerSessionID, invoice);
            if (amount > 0 && (status.ProcessingStatus == CProcessingStatus.Status.Success || status.ProcessingStatus == CProcessingStatus.Status.SUCCESS))
            {
                status = MInvoiceDetailBO.insertupdateInternetUsage(new InvoiceDetailEntity { InvoiceId = invoice.InvoiceId, Active = true, ItemTypeId = 3, Quanity = 1,
                    Price = amount, CustomerSessionId = customerSessionID, InvoiceDetailDesc = string.Empty, SubmitDt = DateTime.Now });
            }
            if (status.ProcessingStatus == CProcessingStatus.Status.Success || status.ProcessingStatus == CProcessingStatus.Status.SUCCESS)
            {
                MCloseSessionBO.changeStatusToClose(SessionID);
                MCloseSessionBO.RealTimeSync(customerSessionID);
            }
            SessionScreen_Mini sessionScreen = SessionScreen_Mini.GetObject();
            if (sessionScreen != null)
            {
                // The sites of the token's stints are counted into the top 20, as a pause counts them (the screen's selected row, which opened this, gives the name); a file the pause counted is not counted again.
                if (sessionTable != null)
                {
                    foreach (DataRow stint in sessionTable.Rows)
                    {
                        sessionScreen.UrlTrackingOnLogout(SessionID, Convert.ToDateTime(stint["FromDt"]).ToString("HHmm"), Convert.ToString(stint["TerminalName"]));
                    }
                }
                // A terminal that did not answer the logout (its client dropped) stays off the idle list.
                if (running && loggedOut)
                {
                    sessionScreen.TerminalStatusChanged(lastTerminalName, CCMBusiness.TerminalBO.TerminalStatus.Idle, "LOGOUT", CCMBusiness.TerminalBO.GetTerminalVersion(lastTerminalName));
                }
                sessionScreen.ShowAllSessions();
            }
            Close();
        }
    }
}

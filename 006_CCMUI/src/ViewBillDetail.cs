using System;
using System.Data;
using System.Windows.Forms;
using CCMBusiness;
using GaldaRio;
using GaldaRio.DataType;

namespace CCMUI
{
    /// <summary>
    /// The running bill of a terminal's session: its minutes and internet usage so far, and its invoice lines.
    /// From the auto-close log (IsCloseSession) it shows the invoice of the closed session instead.
    /// </summary>
    public class ViewBillDetail : CCMDialog
    {
        public int CustomerID;
        public int CustomerSessionID;
        public string TerminalName = string.Empty;
        public string CustomerType = string.Empty;
        public CustomerLoginBO.LoginType LoginType;
        public bool IsCloseSession;
        private DataGridView BillGrid = new DataGridView();
        private Label UsageLabel = new Label { Dock = DockStyle.Top };

        public ViewBillDetail()
        {
            Text = ApplicationSettings.GetResourceString("MS_ViewDetails");
            Size = new System.Drawing.Size(560, 320);
            BillGrid.Dock = DockStyle.Fill;
            BillGrid.ReadOnly = true;
            BillGrid.AllowUserToAddRows = false;
            Controls.Add(BillGrid);
            Controls.Add(UsageLabel);
            Load += delegate { PopulateBill(); };
        }

        private void PopulateBill()
        {
            DataTable billTable = null;
            if (IsCloseSession)
            {
                InvoiceDetailBO.selectEntities(string.Format("InvoiceId = {0}", InvoiceDetailBO.GetInvoiceID(CustomerSessionID)), out billTable);
            }
            else
            {
                // The session running on the terminal: its minutes so far as the guest rate plan prices them, and
                // the lines billed to it (products and services sold to it); a session logged out and not yet paid
                // shows its pending invoice.
                int minutes = TempSessionBO.GetTotalSessionTime(CustomerID);
                UsageLabel.Text = string.Format("{0}: {1} min  {2} {3}", ApplicationSettings.GetResourceString("InternetUsage") ?? "Internet usage",
                    minutes, ZalrodexConstants.GlobalCurrencySymbolBrackets, Calculator.CalculateInternetUsageAmount(DateTime.MinValue, minutes));
                DataTable session = TempSessionBO.GetTempSessionInfo(TerminalName);
                int invoiceId = session != null && session.Rows.Count > 0 ? StringUtils.ObjectToInteger(session.Rows[0]["InvoiceId"]) : 0;
                if (invoiceId > 0)
                {
                    InvoiceDetailBO.selectEntities(string.Format("InvoiceId = {0} AND Active = True", invoiceId), out billTable);
                }
                else
                {
                    billTable = InvoiceBO.GetPendingInvoice(CustomerID, TerminalName);
                }
            }
            Text = string.Format("{0} {1} {2}", Text, TerminalName, CustomerType).Trim();
            BillGrid.DataSource = billTable;
        }
    }
}

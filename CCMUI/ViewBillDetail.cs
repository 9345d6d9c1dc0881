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
        private Button CloseDialogButton = new Button { Dock = DockStyle.Bottom, DialogResult = DialogResult.Cancel };

        public ViewBillDetail()
        {
            Text = ApplicationSettings.GetResourceString("MS_ViewDetails");
            Size = new System.Drawing.Size(560, 320);
            BillGrid.Dock = DockStyle.Fill;
            BillGrid.ReadOnly = true;
            BillGrid.AllowUserToAddRows = false;
            // The bill's lines: item, quantity, rate and amount.
            BillGrid.AutoGenerateColumns = false;
            foreach (string[] column in new[] { new[] { "ItemName", "BillItem" }, new[] { "Quanity", "BillQuantity" }, new[] { "Price", "BillRate" }, new[] { "Amount", "BillAmount" } })
            {
                BillGrid.Columns.Add(new DataGridViewTextBoxColumn { Name = column[0], DataPropertyName = column[0], HeaderText = ApplicationSettings.GetResourceString(column[1]) });
            }
            BillGrid.Columns["Price"].DefaultCellStyle.Format = BillGrid.Columns["Amount"].DefaultCellStyle.Format = ZalrodexConstants.NumberFormat;
            CloseDialogButton.Text = ApplicationSettings.GetResourceString("Close") ?? "Close";
            CancelButton = CloseDialogButton;
            Controls.Add(BillGrid);
            Controls.Add(UsageLabel);
            Controls.Add(CloseDialogButton);
            Load += delegate { PopulateBill(); };
        }

        private void PopulateBill()
        {
            DataTable billTable = null;
            if (IsCloseSession)
            {
                InvoiceBO.GetInvoiceDetails(string.Format("tInvoice.InvoiceId = {0}", InvoiceDetailBO.GetInvoiceID(CustomerSessionID)), out billTable);
            }
            else
            {
                // The session running on the terminal: its minutes so far as the guest rate plan prices them (none on a
                // membership package or a ticket, as the Home grid reads the session), and
                // the lines of the customer's open invoice, where Add Sale bills what is sold in the session and a
                // logout its usage (read as the close-session screen reads them).
                int minutes = TempSessionBO.GetTotalSessionTime(CustomerID);
                DataTable session = TerminalBO.GetCustomerSessionInformation(CustomerID, TerminalName);
                bool prepaid = session != null && session.Rows.Count > 0 && (session.Rows[0]["CustomerRatePlanId"].ObjectToInteger() != int.MinValue
                    || (CustomerLoginBO.LoginType)session.Rows[0]["LoginType"].ObjectToInteger() == CustomerLoginBO.LoginType.Prepaid);
                UsageLabel.Text = string.Format("{0}: {1} min  {2} {3}", ApplicationSettings.GetResourceString("InternetUsage") ?? "Internet usage",
                    minutes, ZalrodexConstants.GlobalCurrencySymbolBrackets, prepaid ? 0 : Calculator.CalculateInternetUsageAmount(DateTime.MinValue, minutes));
                InvoiceBO.GetInvoiceDetails(string.Format("{0} = {1} AND {2} = false", "CustomerId", CustomerID, "InvoiceComplete"), out billTable);
            }
            if (billTable != null)
            {
                // Internet usage and membership lines name no item; they are named as the close-session screen names them.
                foreach (DataRow line in billTable.Rows)
                {
                    int itemTypeId = line["ItemTypeId"].ObjectToInteger();
                    line["ItemName"] = itemTypeId == 3 ? ApplicationSettings.GetResourceString("InternetUsage") : itemTypeId == 4 ? ApplicationSettings.GetResourceString("MembershipPackage") : line["ItemName"];
                }
                billTable.Columns.Add("Amount", typeof(double), "Quanity * Price");
            }
            Text = string.Format("{0} {1} {2}", Text, TerminalName, CustomerType).Trim();
            BillGrid.DataSource = billTable;
        }
    }
}

using System;
using System.Data;
using System.Windows.Forms;
using CCMBusiness;

namespace CCMUI
{
    /// <summary>
    /// The running bill of a terminal's session: its open invoice lines (internet usage, products and services).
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

        public ViewBillDetail()
        {
            Text = ApplicationSettings.GetResourceString("MS_ViewDetails");
            Size = new System.Drawing.Size(560, 320);
            BillGrid.Dock = DockStyle.Fill;
            BillGrid.ReadOnly = true;
            BillGrid.AllowUserToAddRows = false;
            Controls.Add(BillGrid);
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
                billTable = InvoiceBO.GetPendingInvoice(CustomerID, TerminalName);
            }
            Text = string.Format("{0} {1} {2}", Text, TerminalName, CustomerType).Trim();
            BillGrid.DataSource = billTable;
        }
    }
}

using System;
using System.Data;
using System.Windows.Forms;
using CCMBusiness;
using GaldaRio.DataType;

namespace CCMUI
{
    /// <summary>
    /// Tickets screen: the tickets issued (TicketBO.SelectTickets), found by ticket number; a double click shows
    /// the ticket in ViewTicketDetails unless the right-click menu of the home screen is off
    /// (isDisableRightClickTicket, set while the server is locked).
    /// </summary>
    public class SearchTicket : CCMForm
    {
        public static bool isDisableRightClickTicket;
        private DataGridView TicketGrid = new DataGridView();
        private TextBox TicketTextBox = new TextBox();
        private Button SearchButton = new Button();
        private FlowLayoutPanel TopPanel = new FlowLayoutPanel();

        public SearchTicket()
        {
            Text = HeaderString = ApplicationSettings.GetResourceString("ML_SearchTicket");
            TicketTextBox.Width = 200;
            SearchButton.Text = ApplicationSettings.GetResourceString("Search") ?? "Search";
            SearchButton.Click += delegate { PopulateTickets(); };
            TopPanel.Dock = DockStyle.Top;
            TopPanel.Height = 34;
            TopPanel.Controls.Add(TicketTextBox);
            TopPanel.Controls.Add(SearchButton);
            TicketGrid.Dock = DockStyle.Fill;
            TicketGrid.ReadOnly = true;
            TicketGrid.AllowUserToAddRows = false;
            TicketGrid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            TicketGrid.CellDoubleClick += delegate { ShowTicket(); };
            // The ticket's number, customer, minutes, price, expiry (a date, as ViewTicketDetails shows it) and state under captions; its id and date are hidden (ShowTicket reads the id).
            string[] shown = { "TicketNumber", "CustomerName", "GrantedMinutes", "ConsumedMinutes", "Price", "ExpiryDate", "Status" };
            string[] captions = { "Re_TicketNumber", "lblCustomer", "Re_TotalMins", "Re_UsedMins", "Price", "Re_ExpiryDate", "Re_Status" };
            TicketGrid.DataBindingComplete += delegate
            {
                ShowColumns(TicketGrid, shown, captions);
                if (TicketGrid.Columns.Contains("ExpiryDate")) TicketGrid.Columns["ExpiryDate"].DefaultCellStyle.Format = GaldaRio.ZalrodexConstants.ShortDateFormat;
                TicketGrid.AutoResizeColumns(DataGridViewAutoSizeColumnsMode.AllCells);
            };
            Controls.Add(TicketGrid);
            Controls.Add(TopPanel);
            AcceptButton = SearchButton;
            PopulateTickets();
        }

        private void PopulateTickets()
        {
            DataTable ticketTable;
            TicketBO.SelectTickets("1 = 1", out ticketTable);
            if (ticketTable != null && ticketTable.Columns.Contains("TicketNumber"))
            {
                // A typed % at the start or end is the wildcard (K% those starting with K); text without one matches any part.
                // An inner % stays literal: the DataView's LIKE takes wildcards only at the ends.
                string text = TicketTextBox.Text.Trim();
                if (text.IndexOf('%') < 0)
                {
                    text = "%" + text + "%";
                }
                ticketTable.DefaultView.RowFilter = string.Format("Convert(TicketNumber, 'System.String') LIKE '{0}{1}{2}'", text.StartsWith("%") ? "%" : string.Empty,
                    text.Trim('%').Replace("'", "''").Replace("[", "[[]").Replace("%", "[%]").Replace("*", "[*]"), text.EndsWith("%") ? "%" : string.Empty);
            }
            TicketGrid.DataSource = ticketTable;
        }

        private void ShowTicket()
        {
            if (isDisableRightClickTicket || TicketGrid.CurrentRow == null || !TicketGrid.Columns.Contains("TicketDetailID"))
            {
                return;
            }
            using (ViewTicketDetails details = new ViewTicketDetails())
            {
                details.TicketDetailID = StringUtils.ObjectToInteger(TicketGrid.CurrentRow.Cells["TicketDetailID"].Value);
                details.ShowDialog();
            }
        }
    }
}

/*
 * Builds its layout in code and loads the list in the constructor. PopulateURLs wraps the stored
 * rows in a view that hides D rows. AddURL and RemoveURL change only urlTable and set isChange, so
 * nothing reaches the database until SaveURLs. SaveURLs stores the switch, hands the marked table
 * to URLBlockingBO.SaveURLList, sends the list to the terminals only if that returns true, and
 * then reloads.
 */
using System;
using System.Data;
using System.Windows.Forms;
using CCMBusiness;
using GaldaRio.DataType;

namespace CCMUI
{
    /// <summary>
    /// URL blocking list: the blocked pages and sites (tURLBlockingList). Added rows are marked A and removed rows D
    /// in the list's Status column, as URLBlockingBO.SaveURLList takes them; Save stores them and sends the list to
    /// every terminal. The switch sets EnableUrlBlocking, without which URLBlockingBO sends the terminals empty lists.
    /// </summary>
    public class BlockWebsites : CCMForm
    {
        private DataGridView URLGrid = new DataGridView();
        private TextBox URLTextBox = new TextBox();
        private CheckBox CompleteSiteCheckBox = new CheckBox();
        private CheckBox EnableCheckBox = new CheckBox();
        private FlowLayoutPanel TopPanel = new FlowLayoutPanel();
        private DataTable urlTable;

        public BlockWebsites()
        {
            Text = HeaderString = ApplicationSettings.GetResourceString("BlockWebsite");
            URLTextBox.Width = 260;
            CompleteSiteCheckBox.Text = URLBlockingBO.CompleteSiteString;
            CompleteSiteCheckBox.AutoSize = true;
            TopPanel.Dock = DockStyle.Top;
            TopPanel.Height = 34;
            TopPanel.Controls.Add(URLTextBox);
            TopPanel.Controls.Add(CompleteSiteCheckBox);
            EnableCheckBox.Text = ApplicationSettings.GetResourceString(AdditionalSettingBO.EnableUrlBlocking);
            EnableCheckBox.Text = string.IsNullOrEmpty(EnableCheckBox.Text) ? "Enable URL blocking" : EnableCheckBox.Text;
            EnableCheckBox.AutoSize = true;
            EnableCheckBox.Name = "EnableCheckBox";
            // Ticked only when the stored setting reads True in any letter case; an empty or any
            // other value leaves it off.
            EnableCheckBox.Checked = string.Compare(AdditionalSettingBO.GetAdditionalSettingValue(AdditionalSettingBO.EnableUrlBlocking), bool.TrueString, true) == 0;
            // isChange is inherited from CCMForm. Every edit on this screen sets it, and a reload
            // clears it.
            EnableCheckBox.CheckedChanged += delegate { isChange = true; };
            TopPanel.Controls.Add(EnableCheckBox);
            AddButton("Add", delegate { AddURL(); });
            AddButton("Remove", delegate { RemoveURL(); });
            AddButton("Save", delegate { SaveURLs(); });
            URLGrid.Dock = DockStyle.Fill;
            URLGrid.ReadOnly = true;
            URLGrid.AllowUserToAddRows = false;
            URLGrid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            // The site or page, and whether the complete site is blocked; the id, type id, flag, date and Status (A/D/O) are hidden.
            URLGrid.DataBindingComplete += delegate
            {
                foreach (DataGridViewColumn column in URLGrid.Columns)
                {
                    column.Visible = column.Name == URLBlockingBO.Column_Url || column.Name == URLBlockingBO.CompleteSiteString;
                }
                URLGrid.Columns[URLBlockingBO.Column_Url].HeaderText = ApplicationSettings.GetResourceString("BlockedUrl");
                URLGrid.Columns[URLBlockingBO.Column_Url].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            };
            // The Fill grid is added before the Top panel, so the panel takes its strip first and
            // the grid fills only what remains.
            Controls.Add(URLGrid);
            Controls.Add(TopPanel);
            PopulateURLs();
        }

        private void AddButton(string xiTextKey, EventHandler xiClick)
        {
            Button button = new Button { AutoSize = true, Name = xiTextKey + "Button", Text = ApplicationSettings.GetResourceString(xiTextKey) };
            // A key that names a picture in the language resources gives no text.
            button.Text = string.IsNullOrEmpty(button.Text) ? xiTextKey : button.Text;
            button.Click += xiClick;
            TopPanel.Controls.Add(button);
        }

        private void PopulateURLs()
        {
            urlTable = URLBlockingBO.PopulateUrls() ?? new DataTable();
            if (!urlTable.Columns.Contains(URLBlockingBO.Column_TempStatus))
            {
                // Loaded rows carry no status. The column is added when the query lacks it, so the
                // A and D marks have somewhere to go.
                urlTable.Columns.Add(URLBlockingBO.Column_TempStatus, typeof(string));
            }
            // A computed bool column, true where the URL type equals the complete-site value. It
            // follows any change to the type, and the grid shows it as the complete-site column.
            urlTable.Columns.Add(URLBlockingBO.CompleteSiteString, typeof(bool), string.Format("{0} = {1}", URLBlockingBO.Column_UrlType, (int)URLBlockingBO.URLBlockingType.COMPLETESITE));
            // ISNULL makes loaded rows with no status count as kept, so only D rows are hidden.
            urlTable.DefaultView.RowFilter = string.Format("ISNULL({0}, '') <> 'D'", URLBlockingBO.Column_TempStatus);
            URLGrid.DataSource = urlTable.DefaultView;
            isChange = false;
        }

        private void AddURL()
        {
            string url = URLTextBox.Text.Trim();
            // Blank input, or a URL already listed and not marked D, is ignored. Single quotes are
            // doubled for the filter, so o'x.com is matched as 'o''x.com'.
            if (url == string.Empty || urlTable.Select(string.Format("{0} = '{1}' AND ISNULL({2}, '') <> 'D'", URLBlockingBO.Column_Url, url.Replace("'", "''"), URLBlockingBO.Column_TempStatus)).Length > 0)
            {
                return;
            }
            DataRow row = urlTable.NewRow();
            row[URLBlockingBO.Column_Url] = url;
            row[URLBlockingBO.Column_UrlType] = (int)(CompleteSiteCheckBox.Checked ? URLBlockingBO.URLBlockingType.COMPLETESITE : URLBlockingBO.URLBlockingType.PAGE);
            row[URLBlockingBO.Column_TempStatus] = "A";
            urlTable.Rows.Add(row);
            URLTextBox.Text = string.Empty;
            isChange = true;
        }

        private void RemoveURL()
        {
            foreach (DataGridViewRow gridRow in URLGrid.SelectedRows)
            {
                DataRow row = ((DataRowView)gridRow.DataBoundItem).Row;
                // A row added since the last load was never stored, so it is dropped outright. A
                // stored row is marked D for SaveURLList to delete, and the view filter hides it.
                if (StringUtils.objectToString(row[URLBlockingBO.Column_TempStatus]) == "A")
                {
                    urlTable.Rows.Remove(row);
                }
                else
                {
                    row[URLBlockingBO.Column_TempStatus] = "D";
                }
                isChange = true;
            }
        }

        private void SaveURLs()
        {
            // The switch is saved first and is kept even when the list save fails.
            new UILibrary.ApplicationSettings().SaveAdditinalSetting(AdditionalSettingBO.EnableUrlBlocking, EnableCheckBox.Checked.ToString());
            if (URLBlockingBO.SaveURLList(urlTable, false))
            {
                // Terminals get the list only after SaveURLList reports success.
                URLBlockingBO.SendUrlBlockingListToClients(null);
            }
            // Reloads from URLBlockingBO.PopulateUrls and resets isChange, whatever the save's
            // result.
            PopulateURLs();
        }
    }
}

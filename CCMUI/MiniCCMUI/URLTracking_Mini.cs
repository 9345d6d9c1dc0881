using System.Data;
using System.IO;
using System.Windows.Forms;

namespace CCMUI.MiniCCMUI
{
    /// <summary>
    /// URL tracking of the small edition: the sites the terminals visited most, as URLTrackingBO.CalCulateTop20Sites
    /// counts them into the URL tracking folder (one "site,count" line per site).
    /// </summary>
    public class URLTracking_Mini : CCMDialog
    {
        private DataGridView URLGrid = new DataGridView();

        public URLTracking_Mini()
        {
            // The caption of the main page's button that opens it.
            Text = UILibrary.ApplicationSettings.GetResourceString("labelUrlTracking.Text", typeof(MainPage_Mini));
            Size = new System.Drawing.Size(480, 360);
            URLGrid.Dock = DockStyle.Fill;
            URLGrid.ReadOnly = true;
            URLGrid.AllowUserToAddRows = false;
            Controls.Add(URLGrid);
            // Escape closes it, as the small edition's other dialogs.
            KeyPreview = true;
            KeyPress += delegate(object sender, KeyPressEventArgs e) { if (e.KeyChar == (char)Keys.Escape) Close(); };
            Load += delegate { PopulateURLs(); };
        }

        private void PopulateURLs()
        {
            DataTable urlTable = new DataTable();
            urlTable.Columns.Add("URL");
            urlTable.Columns.Add("Visits", typeof(int));
            string top20File = Path.Combine(CCMBusiness.URLTrackingBO.GetUrlTrackingFolder(), CCMBusiness.URLTrackingBO.TOP20_FILENAME);
            if (File.Exists(top20File))
            {
                foreach (string line in File.ReadAllLines(top20File))
                {
                    string[] parts = line.Split(',');
                    int visits;
                    if (parts.Length == 2 && int.TryParse(parts[1], out visits))
                    {
                        urlTable.Rows.Add(parts[0], visits);
                    }
                }
            }
            urlTable.DefaultView.Sort = "Visits DESC";
            URLGrid.DataSource = urlTable;
            // Each column as wide as its longest text, then the URL column fills what the counts leave of the fixed
            // dialog: short URLs read whole, a longer one is cut rather than pushing the counts out of sight.
            URLGrid.AutoResizeColumns();
            URLGrid.Columns[0].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
        }
    }
}

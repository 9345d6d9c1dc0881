/*
 * Exercises parts of the UI library that run without the full application: zipping and extracting
 * a folder, and how CMSDataGridView resets its scroll position and sort when bound to new rows. It
 * also covers CCMForm's unsaved-changes prompt, saving general settings, and filling the customer
 * report. The prompt is answered by a WinForms timer that finds the modal dialog and sets its
 * result, so the test never waits for a user. CCMForm's HeaderString and isChange are static and
 * shared. The database tests write through TestDatabase.Open.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using CCMBusiness;
using System.Windows.Forms;
using CCMUI;
using CCMUI.UILibrary;
using GaldaRio;
using GaldaRio.Data;
using Microsoft.Reporting.WinForms;
using Xunit;

namespace CCMUI.Tests
{
    public class UiBaseTests
    {
        [Fact]
        public void FastZipUtils_ZipsAFolderAndExtractsItAgain()
        {
            // All files live under one unique temporary root, which the finally block deletes
            // recursively.
            string root = Path.Combine(Path.GetTempPath(), "uibase-" + Guid.NewGuid().ToString("N"));
            string source = Path.Combine(root, "Database");
            // Creating Database\Log also creates Database, and the nested folder checks that
            // subfolders survive the round trip.
            Directory.CreateDirectory(Path.Combine(source, "Log"));
            File.WriteAllText(Path.Combine(source, "CCM.c3m"), "database");
            File.WriteAllText(Path.Combine(source, "Log", "error.log"), "log");
            string zipFile = Path.Combine(root, "backup.zip");
            string target = Path.Combine(root, "restored");
            try
            {
                FastZipUtils zipUtils = new FastZipUtils();
                // ZipFolder and ExtractZipFolder report their outcome in a CProcessingStatus
                // instead of throwing.
                Assert.Equal(CProcessingStatus.Status.OK, zipUtils.ZipFolder(zipFile, source).ProcessingStatus);
                Assert.Equal(CProcessingStatus.Status.OK, zipUtils.ExtractZipFolder(zipFile, target).ProcessingStatus);
                Assert.Equal("database", File.ReadAllText(Path.Combine(target, "CCM.c3m")));
                Assert.Equal("log", File.ReadAllText(Path.Combine(target, "Log", "error.log")));

                // Zipping a folder that does not exist must fail with an ArgumentNullException in
                // the status and leave no zip file behind.
                CProcessingStatus missing = zipUtils.ZipFolder(Path.Combine(root, "none.zip"), Path.Combine(root, "none"));
                Assert.Equal(CProcessingStatus.Status.FAIL, missing.ProcessingStatus);
                Assert.IsType<ArgumentNullException>(missing.Exception);
                Assert.False(File.Exists(Path.Combine(root, "none.zip")));
            }
            finally
            {
                Directory.Delete(root, true);
            }
        }

        /// <summary>Calls CloseConfirmation and answers its question; gives the result and the question's caption.</summary>
        private static bool CloseConfirmation(DialogResult answer, out string caption)
        {
            // Stays null when no dialog is shown, which is how the caller tells that no question
            // was asked.
            string shownCaption = null;
            // A System.Windows.Forms.Timer ticks on the UI thread only while messages are pumped,
            // so it fires inside the modal loop of the dialog that CloseConfirmation opens.
            Timer timer = new Timer { Interval = 50 };
            timer.Tick += (sender, e) =>
            {
                foreach (Form form in Application.OpenForms)
                {
                    if (form.Modal)
                    {
                        // Stopped first so that the dialog is answered only once.
                        timer.Stop();
                        shownCaption = form.Text;
                        // Setting DialogResult on a modal form closes it, and ShowDialog returns
                        // that answer.
                        form.DialogResult = answer;
                        return;
                    }
                }
            };
            timer.Start();
            try
            {
                return CCMForm.CloseConfirmation();
            }
            finally
            {
                // The out parameter is set in the finally block, so it holds the caption even if
                // CloseConfirmation throws.
                timer.Dispose();
                caption = shownCaption;
            }
        }

        [Fact]
        public void CMSDataGridView_BoundToNewRowsAfterAScroll_ShowsItsScrollBarAtTheTop()
        {
            DataTable rows = new DataTable();
            rows.Columns.Add("Name");
            // Forty rows are more than fit in a form 300 pixels high, so the grid gets a vertical
            // scroll bar.
            for (int i = 0; i < 40; i++) rows.Rows.Add("Row " + i);
            using (Form host = new Form { Height = 300 })
            {
                CCMUI.Controls.CMSDataGridView grid = new CCMUI.Controls.CMSDataGridView { Dock = DockStyle.Fill, DataSource = rows };
                host.Controls.Add(grid);
                host.Show();
                // Lets the form lay out the grid so that the scroll bar exists and has a range.
                Application.DoEvents();
                // DataGridView keeps its vertical scroll bar in a non-public property, which is
                // read here through reflection.
                ScrollBar bar = (ScrollBar)typeof(DataGridView).GetProperty("VerticalScrollBar", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(grid);
                bar.Value = 200;
                // Raising OnScroll as a thumb drag makes the grid follow the bar as if the user
                // had scrolled, which the offset check below confirms.
                typeof(ScrollBar).GetMethod("OnScroll", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(bar, new object[] { new ScrollEventArgs(ScrollEventType.ThumbPosition, 200) });
                Assert.Equal(200, grid.VerticalScrollingOffset);
                grid.DataSource = rows.Copy();
                // Rebinding must put the bar back at the top.
                Assert.Equal(0, bar.Value);
            }
        }

        [Fact]
        public void CMSDataGridView_BoundToNewRowsAfterASort_DropsTheOldSortGlyph()
        {
            DataTable rows = new DataTable();
            rows.Columns.Add("Name");
            rows.Rows.Add("A");
            rows.Rows.Add("B");
            using (Form host = new Form())
            {
                // With AutoGenerateColumns off, the grid has only the one column added below,
                // bound by DataPropertyName.
                CCMUI.Controls.CMSDataGridView grid = new CCMUI.Controls.CMSDataGridView { AutoGenerateColumns = false };
                grid.Columns.Add(new DataGridViewTextBoxColumn { DataPropertyName = "Name", SortMode = DataGridViewColumnSortMode.Automatic });
                host.Controls.Add(grid);
                host.Show();
                grid.DataSource = rows;
                // Sorting descending puts B first.
                grid.Sort(grid.Columns[0], System.ComponentModel.ListSortDirection.Descending);
                grid.DataSource = rows.Copy();
                // After rebinding, the rows come in source order again, with A first.
                Assert.Equal("A", grid.Rows[0].Cells[0].Value);
                Assert.NotEqual(SortOrder.Descending, grid.Columns[0].HeaderCell.SortGlyphDirection);
            }
        }

        [Fact]
        public void CCMForm_CloseConfirmation_AsksOnlyWithUnsavedChanges()
        {
            string caption;
            CCMForm.HeaderString = "Application Setting";
            // Static state: each step below depends on the one before it.
            CCMForm.isChange = false;
            // Without unsaved changes no dialog appears, so the answer is never used and the
            // caption stays null.
            Assert.True(CloseConfirmation(DialogResult.No, out caption));
            Assert.Null(caption);

            CCMForm.isChange = true;
            // Answering No cancels the close and keeps the changes flagged.
            Assert.False(CloseConfirmation(DialogResult.No, out caption));
            // The dialog's caption is taken from HeaderString.
            Assert.Equal("Application Setting", caption);
            Assert.True(CCMForm.isChange);

            Assert.True(CloseConfirmation(DialogResult.Yes, out caption));
            // Answering Yes allows the close and clears the flag.
            Assert.False(CCMForm.isChange);
        }
        [Fact]
        public void ApplicationSettings_SaveGeneralInformation_StoresTheSettingsAndCachesTheTrimmedName()
        {
            COleDbHelper db = TestDatabase.Open();
            // The name has surrounding spaces, so the check below shows they are trimmed before
            // caching.
            new UILibrary.ApplicationSettings().SaveGeneralInformation(" Net Cafe ", "1 Main Street", 0, true, false);

            // Reads the active value stored under one setting name.
            Func<string, object> stored = name => db.ExecuteScaler("SELECT KeyValue FROM tApplicationSetting WHERE SettingName = '" + name + "' AND Active = True");
            Assert.Equal("Net Cafe", ApplicationSettingBO.CafeName);
            // The two flags are stored in different forms: "Y" for ClosedWindow and "false" for
            // NetworkLog.
            Assert.Equal("Y", stored("ClosedWindow"));
            Assert.Equal("false", stored("NetworkLog"));
        }

        [Fact]
        public void CustomerDetails_ShowReport_FillsItsTypedDataSetsFromTheCustomerAndHandsThemToTheReport()
        {
            COleDbHelper db = TestDatabase.Open();
            // ExecuteQueryWithIdentity runs the insert and then Select @@Identity, giving the new
            // row's id, which links the session and terminal rows below.
            int customerId = db.ExecuteQueryWithIdentity("INSERT INTO tCustomer (CustomerName, Phone, Gender, Active, CustomerTypeId) VALUES ('Report Customer', '555 0100', 'F', True, 1)", "Select @@Identity");
            int sessionId = db.ExecuteQueryWithIdentity("INSERT INTO tCustomerSession (CustomerId, FromDt, ToDt, Minutes, TotalAmount, Active) VALUES (" + customerId + ", now(), now(), 30, 12.5, True)", "Select @@Identity");
            db.ExecuteQuery("INSERT INTO tCustomerSessionTerminal (CustomerSessionId, TerminalName, FromDt, ToDt, Minutes, Active) VALUES (" + sessionId + ", 'PC-REPORT', now(), now(), 30, True)");

            ReportViewer viewer = new ReportViewer();
            // ShowReport loads the customer's details and logins into typed data sets and adds
            // them to the report.
            CustomerDetails.ShowReport(customerId, viewer.LocalReport);

            // Both data sources must be present, with these names and in this order.
            Assert.Equal(new[] { "CustomerSessionDetailDataset_Mini_SearchCustomerID", "CustomerSessionDetailDataset_Mini_LoginDetails" },
                viewer.LocalReport.DataSources.Select(source => source.Name).ToArray());
            DataTable customer = (DataTable)viewer.LocalReport.DataSources[0].Value;
            // The first source is the very table object held by the static
            // objCustomerSessionDetail.
            Assert.Same(CustomerDetails.objCustomerSessionDetail.SearchCustomerID, customer);
            Assert.Equal("Report Customer", Assert.Single(customer.Rows.Cast<DataRow>())["CustomerName"]);
            DataTable logins = (DataTable)viewer.LocalReport.DataSources[1].Value;
            // The one terminal row inserted above must be the customer's only login row.
            Assert.Equal("PC-REPORT", Assert.Single(logins.Rows.Cast<DataRow>())["TerminalName"]);
        }
    }
}

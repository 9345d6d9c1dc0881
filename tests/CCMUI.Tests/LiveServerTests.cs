/*
 * Drives the program's calls to the live server against a CCMLiveServer.LiveServer that
 * TestLiveServer starts for one test. Each test then checks both what that server recorded and
 * what was left behind locally in the database, ini file or registry. Tests seed their own rows
 * (sync queue entries, customers, invoices, error logs), usually with Guid-based values so
 * assertions match only their own data. They call the same business method a background thread or
 * screen would call, and read back local state only after the server is disposed. Process-wide
 * settings such as the ini path and the thread culture are saved first and restored in finally
 * blocks.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Linq;
using System.Windows.Forms;
using CCMBusiness;
using CCMService.LiveSync;
using Microsoft.Win32;
using GaldaRio;
using GaldaRio.Data;
using Xunit;

namespace CCMUI.Tests
{
    /// <summary>
    /// The live server stand-in (stubs/LiveServer) for one test, where the tests' LiveServerURL setting points
    /// the program's calls (the "LiveServer" collection keeps the tests that listen there one after another).
    /// </summary>
    public sealed class TestLiveServer : IDisposable
    {
        /// <summary>
        /// Public and readonly so tests can query Received for each kind of call, or set the
        /// instance's private fields by reflection.
        /// </summary>
        public readonly CCMLiveServer.LiveServer Server = new CCMLiveServer.LiveServer(ConfigurationManager.AppSettings["LiveServerURL"]);

        /// <summary>
        /// Starts in the constructor, so wrapping the program's calls in a using block is enough to
        /// have the server up before them and stopped after them.
        /// </summary>
        public TestLiveServer()
        {
            Server.Start();
        }

        /// <summary>
        /// Stopping here frees the address for the next test, and assertions on local state then
        /// run with no server left listening.
        /// </summary>
        public void Dispose()
        {
            Server.Stop();
        }
    }

    [Collection("LiveServer")]
    public class LiveServerTests
    {
        [Fact]
        public void TheLiveSyncStepSendsTheQueuedItemAndRemovesItWhenTheServerHasIt()
        {
            COleDbHelper db = TestDatabase.Open();
            // A queue type of the first priority whose request is the row of tEWS named by the queued object id.
            db.ExecuteQuery("INSERT INTO tSystemObjectType (ServiceRequstID, Query, Priority) SELECT 904, 'SELECT EWSId, Message FROM tEWS WHERE EWSId = ##', 1 WHERE NOT EXISTS (SELECT 1 FROM tSystemObjectType WHERE ServiceRequstID = 904)");
            // Gives the queued item a message text that the test can then look for in the posted
            // XML.
            int ewsId = db.ExecuteQueryWithIdentity("INSERT INTO tEWS (EWSNo, ModuleName, FunctionName, Message, SubmitDt) VALUES (1, 'M', 'F', 'queued for the live server', now())", "Select @@Identity");
            int syncId = db.ExecuteQueryWithIdentity("INSERT INTO tSystemObjectSync (ServiceRequstID, SystemObjectID, CreationDt, Active) VALUES (904, '" + ewsId + "', now(), True)", "Select @@Identity");
            string xmlData, status;

            using (TestLiveServer live = new TestLiveServer())
            {
                // What the type-1 live-sync thread does each round.
                CProcessingStatus sent = QueueManager.Synchrize("10", "1", "1", "1", string.Empty, "CAFE1", "KEY1", out xmlData, out status);
                Assert.Equal(CProcessingStatus.Status.Success, sent.ProcessingStatus);
                // Hands on what Synchrize returned through xmlData and status. This must happen
                // before the count below, which expects the queue entry gone.
                Initialization.DeleteAfterSynchrize(xmlData, status);
                // The posted XMLData must carry the tEWS message, which shows that the queued row
                // itself is what went out.
                Assert.Contains(live.Server.Received("LiveSync"), post => post.Fields["XMLData"].Contains("queued for the live server"));
            }

            // Zero rows for this sync id means the queue entry was removed once the server took
            // it.
            Assert.Equal(0, Convert.ToInt32(db.ExecuteScaler("SELECT COUNT(*) FROM tSystemObjectSync WHERE SystemObjectSyncID = " + syncId)));
        }

        [Fact]
        public void TheCustomerSyncSendsTheQueuedCustomerAndKeepsTheLiveIdTheServerGives()
        {
            COleDbHelper db = TestDatabase.Open();
            // Sets the cached PID to the CCM value before the sync, so the run does not depend on
            // what an earlier test left in Cache.
            Cache.AddToCache(ZalrodexConstants.PIDConst, ZalrodexConstants.PID_CCM);
            // A login id fresh on every run lets the assertion pick this customer out of the
            // posted XML and avoids clashes in tCustomerLogin.
            string loginId = "sync" + Guid.NewGuid().ToString("N").Substring(0, 8) + "@example.com";
            // Only this customer waits in the customer-sync queue (request 110, priority 5).
            db.ExecuteQuery("DELETE FROM tSystemObjectSync WHERE ServiceRequstID = 110");
            int customerId = db.ExecuteQueryWithIdentity("INSERT INTO tCustomer (CustomerName, Email, Active) VALUES ('Sync Customer', '" + loginId + "', True)", "Select @@Identity");
            db.ExecuteQuery("INSERT INTO tCustomerLogin (CustomerId, UserId, Pwd, Active) VALUES (" + customerId + ", '" + loginId + "', 'secret', True)");
            int syncId = db.ExecuteQueryWithIdentity("INSERT INTO tSystemObjectSync (ServiceRequstID, SystemObjectID, CreationDt, Active) VALUES (110, '" + customerId + "', now(), True)", "Select @@Identity");
            string xmlData, status;

            using (TestLiveServer live = new TestLiveServer())
            {
                // What the customer-sync thread does each round.
                AddCustomerLiveSync.SynchrizeForAddCustomer("5", "10", "1", "1", string.Empty, "CAFE1", "KEY1", out xmlData, out status);
                // Passes the returned answer on with an empty third argument. The checks below
                // show that this call both removes the queue row and writes the live id.
                Initialization.DeleteAfterSynchrizeForAddCustomer(xmlData, status, string.Empty);
                Assert.Contains(live.Server.Received("AddCustomerSync"), post => post.Fields["XMLData"].Contains(loginId));
            }

            Assert.Equal(0, Convert.ToInt32(db.ExecuteScaler("SELECT COUNT(*) FROM tSystemObjectSync WHERE SystemObjectSyncID = " + syncId)));
            // LiveCustomerID comes only from the server's answer, so any positive value shows it
            // was written back to the login.
            Assert.True(Convert.ToInt32(db.ExecuteScaler("SELECT LiveCustomerID FROM tCustomerLogin WHERE CustomerId = " + customerId)) > 0);
        }

        [Fact]
        public void AnErrorReportReachesTheLiveServer()
        {
            COleDbHelper db = TestDatabase.Open();
            // Error reports go out where the culture is India's only with the EWS log on, and in the full edition
            // only with the EWS service on.
            ZalrodexConstants.EwsLogFlag = true;
            CCMService.Service.ServicesConfiguration.EWSServiceStatus = true;
            // The Guid makes the message unique, so neither the server's record nor the tEWS count
            // can match another test's report.
            string message = "disk full " + Guid.NewGuid().ToString("N");

            using (TestLiveServer live = new TestLiveServer())
            {
                // Called on this thread with no wait afterwards, unlike the async report in the
                // next test, so the post must already be recorded by the assertion.
                EWSBO.RealTimeSaveError(message, "Run", "Backup");
                Assert.Contains(live.Server.Received("RealTimeEWS"), post => post.Fields["Message"] == message && post.Fields["ModuleName"] == "Backup");
            }

            // Delivered, so not kept locally for a later try.
            Assert.Equal(0, Convert.ToInt32(db.ExecuteScaler("SELECT COUNT(*) FROM tEWS WHERE Message = '" + message + "'")));
        }

        [Fact]
        public void AnErrorReportOfAnExceptionOrFromTheBackgroundKeepsItsModuleAndFunction()
        {
            TestDatabase.Open();
            ZalrodexConstants.EwsLogFlag = true;
            CCMService.Service.ServicesConfiguration.EWSServiceStatus = true;
            string thrown = Guid.NewGuid().ToString("N"), queued = Guid.NewGuid().ToString("N");

            using (TestLiveServer live = new TestLiveServer())
            {
                // Passing an Exception instead of a string uses the other overload; its post must
                // still carry Run and Backup as function and module.
                EWSBO.RealTimeSaveError(new Exception(thrown), "Run", "Backup");
                // The async form can return before it sends, which is why the loop below polls the
                // server.
                EWSBO.RealTimeSaveErrorAsync(queued, "Run", "Backup");
                // Polls every 10 ms for at most 1000 rounds, about ten seconds, and stops as soon
                // as the queued message shows up; if it never does, the Contains below fails.
                for (int wait = 0; wait < 1000 && !live.Server.Received("RealTimeEWS").Any(post => post.Fields["Message"] == queued); wait++)
                {
                    System.Threading.Thread.Sleep(10);
                }
                foreach (string message in new[] { thrown, queued })
                {
                    // Each report must match on all three fields, so a post that lost its module
                    // or function name does not count.
                    Assert.Contains(live.Server.Received("RealTimeEWS"), post => post.Fields["Message"] == message && post.Fields["ModuleName"] == "Backup" && post.Fields["FunctionName"] == "Run");
                }
            }
        }

        [Fact]
        public void TheSmallEditionsCustomerSyncKeepsTheLoginIdTheServerGivesAsLoginAndPassword()
        {
            COleDbHelper db = TestDatabase.Open();
            // Two separate ids: local is what the customer is saved with, and given is what the
            // server's answer hands back in place of it.
            string local = "local" + Guid.NewGuid().ToString("N").Substring(0, 8), given = "live" + Guid.NewGuid().ToString("N").Substring(0, 8);
            // As AddEditCustomer_Mini saves a customer: the password is the login id.
            int customerId = db.ExecuteQueryWithIdentity("INSERT INTO tCustomer (CustomerName, Active) VALUES ('Mini Sync Customer', True)", "Select @@Identity");
            db.ExecuteQuery("INSERT INTO tCustomerLogin (CustomerId, UserId, Pwd, Active) VALUES (" + customerId + ", '" + local + "', '" + local + "', True)");
            int syncId = db.ExecuteQueryWithIdentity("INSERT INTO tSystemObjectSync (ServiceRequstID, SystemObjectID, CreationDt, Active) VALUES (110, '" + customerId + "', now(), True)", "Select @@Identity");
            // The live server's answer, in the form its stand-in gives, with a login id of its own.
            string answer = "<CustomerDataSyncResponse><DataSyncResponseItems><CustomerDataSyncResponseItem><Status>Success</Status><SystemObjectSyncID>" + syncId
                          + "</SystemObjectSyncID><SystemObjectID>" + customerId + "</SystemObjectID><LoginID>" + given + "</LoginID><CustomerID>7</CustomerID>"
                          + "</CustomerDataSyncResponseItem></DataSyncResponseItems></CustomerDataSyncResponse>";
            // The answer is passed straight to DeleteAfterSynchrizeForAddCustomer, so no server
            // runs here; InSmallEdition runs the call as the small edition does.
            TestDatabase.InSmallEdition(() => Initialization.DeleteAfterSynchrizeForAddCustomer(answer, "Success", string.Empty));

            // Filtering on UserId = given and reading Pwd lets one assertion show both that the
            // login id was replaced and that the password now equals it.
            Assert.Equal(given, Convert.ToString(db.ExecuteScaler("SELECT Pwd FROM tCustomerLogin WHERE CustomerId = " + customerId + " AND UserId = '" + given + "'")));
        }

        [Fact]
        public void TheSmallEditionsMonthlyRevenueCountsAnInvoiceOnceWhateverItsUsageLines()
        {
            COleDbHelper db = TestDatabase.Open();
            // The ini path is static and shared, so it is saved here and restored in finally for
            // the tests that follow.
            string savedIni = CCMBusiness.IniFile.IniFileBO.InIFilePath;
            // No revenue sent before: last month's goes.
            CCMBusiness.IniFile.IniFileBO.InIFilePath = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "ccm-" + Guid.NewGuid().ToString("N") + ".ini");
            DateTime lastMonth = DateTime.Now.AddMonths(-1);
            // Day 15 exists in every month, so building the date cannot throw, and it sits well
            // inside last month.
            string day = "'" + new DateTime(lastMonth.Year, lastMonth.Month, 15).ToString("yyyy-MM-dd") + " 10:00:00'";
            // One invoice of 100 for two stints of internet use, 40 and 60.
            int invoiceId = db.ExecuteQueryWithIdentity("INSERT INTO tInvoice (InvoiceDate, CustomerId, TotalAmount, AdjustmentAmount, OtherProductPrice, InvoiceComplete, Active, SubmitDt) VALUES (" + day + ", 1, 100, 0, 0, True, True, " + day + ")", "Select @@Identity");
            // Two item-type-3 lines, 40 + 60 = 100, matching the invoice total; counting the
            // invoice's 100 once per line would give 200 instead.
            foreach (int price in new[] { 40, 60 })
                db.ExecuteQuery("INSERT INTO tInvoiceDetail (InvoiceId, ItemTypeId, Price, Quanity, SubmitDt, Active) VALUES (" + invoiceId + ", 3, " + price + ", 1, " + day + ", True)");
            try
            {
                using (TestLiveServer live = new TestLiveServer())
                {
                    // Passed as a method group so the whole send runs inside the small-edition
                    // scope.
                    TestDatabase.InSmallEdition(DataCollectionBO.SendCollectionRevenue_LiveServer);
                    // Assert.Single also fails if the revenue went out more than once.
                    CCMLiveServer.LiveServer.Post sent = Assert.Single(live.Server.Received("CafeRevenueServices"));
                    // TotalAmount must be the invoice's 100 taken once, and InternetUsages the two
                    // lines' sum, also 100.
                    Assert.Equal(100, double.Parse(sent.Fields["TotalAmount"]));
                    Assert.Equal(100, double.Parse(sent.Fields["InternetUsages"]));
                }
            }
            finally
            {
                CCMBusiness.IniFile.IniFileBO.InIFilePath = savedIni;
            }
        }

        [Fact]
        public void TheRefusedCafeStatusCheckLeavesTheLicenceStateAsItWas()
        {
            const string path = "SOFTWARE\\zalrodex\\iCafe Manager\\1.00.0000";
            string[] names = { "CafeStatus", "DaysRemaining", "RegistrationStatus", "IsEmailActivation" };
            // Snapshot of the four values before the check; the comparison after it is element by
            // element, so each value must come back exactly as read here.
            string[] before = names.Select(name => ZalrodexConstants.ReadRegistry(Registry.LocalMachine, path, name)).ToArray();

            using (TestLiveServer live = new TestLiveServer())
            {
                // The start's synchronous check (SplashScreen) for a cafe that is not active.
                CafeKeyActivationBO.SyncCheckCafeCodeStatus("CAFE1");
                // Confirms the check really reached the server, so an unchanged registry cannot
                // come from a call that never went out.
                Assert.Contains(live.Server.Received("GetCafeStatus"), post => post.Fields["CafeCode"] == "CAFE1");
            }

            Assert.Equal(before, names.Select(name => ZalrodexConstants.ReadRegistry(Registry.LocalMachine, path, name)).ToArray());
        }

        [Fact]
        public void TheRegistrationScreenShowsTheRefusalsOfTheLiveServer()
        {
            TestDatabase.Open();
            // SetCulture runs only while culture is still null, so a culture set by an earlier
            // test is kept.
            if (ZalrodexConstants.culture == null)
                ZalrodexConstants.SetCulture();
            // Message boxes the form opens are modal and would block PerformClick; the timer
            // records their text and closes them.
            List<string> shown = new List<string>();
            using (TestLiveServer live = new TestLiveServer())
            using (Timer timer = new Timer { Interval = 50 })
            {
                timer.Tick += delegate
                {
                    // Every 50 ms, each visible modal form has its private msgbox_text field read
                    // by reflection and is closed with OK, which lets the blocked call return.
                    foreach (Form box in Application.OpenForms.Cast<Form>().Where(form => form.Modal && form.Visible).ToArray())
                    {
                        shown.Add((string)box.GetType().GetField("msgbox_text", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(box));
                        box.DialogResult = DialogResult.OK;
                    }
                };
                timer.Start();
                // As the login's reminder link opens it; its Load asks for the state list.
                using (CafeRegistration registration = new CafeRegistration(true) { fromServerLogin = true })
                {
                    // Show rather than ShowDialog, so this thread carries on to fill the code and
                    // click the button.
                    registration.Show();
                    // Controls.Find with true searches nested controls, and Single fails if the
                    // name is missing or repeated.
                    registration.Controls.Find("CafeCodeTextBox", true).Single().Text = "ABC123";
                    ((Button)registration.Controls.Find("ActivateButton", true).Single()).PerformClick();
                }
                // Confirms the code actually went to the server before the shown refusals are
                // checked.
                Assert.Contains(live.Server.Received("CafeCodeVerfiy"), post => post.Fields["CafeCode"] == "ABC123");
            }
            // Both texts must appear in this order, looked up through the same resource strings
            // the form uses.
            Assert.Equal(new[] { "CafeRegistartionFailed", "CafeCodeEnterIsInvalid" }.Select(UILibrary.ApplicationSettings.GetResourceString), shown);
        }

        [Fact]
        public void ANewerNoticeBoardIsMarkedUpdatedWhereDatesReadDayFirst()
        {
            string savedIni = CCMBusiness.IniFile.IniFileBO.InIFilePath;
            // The culture is per thread and changed below, so it is kept here and restored in
            // finally along with the ini path.
            System.Globalization.CultureInfo savedCulture = System.Threading.Thread.CurrentThread.CurrentCulture;
            CCMBusiness.IniFile.IniFileBO.InIFilePath = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "ccm-" + Guid.NewGuid().ToString("N") + ".ini");
            try
            {
                // The board last read on the 10th; the live server's board changed on the 15th.
                new CCMBusiness.IniFile.IniFileBO().IniWriteValue("NoticeBoard", "NoticeBoardDate", "2026-12-10");
                // Done status with an older stored date is the state the check is expected to
                // change.
                new CCMBusiness.IniFile.IniFileBO().IniWriteValue("NoticeBoard", "NoticeBoardStatus", "Done");
                using (TestLiveServer live = new TestLiveServer())
                {
                    // The server's board date is a private field, set by reflection to a day after
                    // the stored one.
                    typeof(CCMLiveServer.LiveServer).GetField("noticeBoardDate", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                        .SetValue(live.Server, new DateTime(2026, 12, 15));
                    // The check's thread in the culture of an Indian Windows (short dates day first).
                    System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("en-IN");
                    // Runs right after the culture change, so the check reads and compares dates
                    // under day-first short dates.
                    ServerApplicationSessionBO.CheckNoticBoardUpdate("CAFE1", string.Empty, "10", string.Empty, string.Empty);
                }
                // Updated shows the newer board was recognised, and the stored date is rewritten
                // in yyyy-MM-dd form.
                Assert.Equal("Updated", new CCMBusiness.IniFile.IniFileBO().IniReadValue("NoticeBoard", "NoticeBoardStatus"));
                Assert.Equal("2026-12-15", new CCMBusiness.IniFile.IniFileBO().IniReadValue("NoticeBoard", "NoticeBoardDate"));
            }
            finally
            {
                System.Threading.Thread.CurrentThread.CurrentCulture = savedCulture;
                // The temp ini is deleted before the path is put back, since after that
                // InIFilePath no longer names it.
                System.IO.File.Delete(CCMBusiness.IniFile.IniFileBO.InIFilePath);
                CCMBusiness.IniFile.IniFileBO.InIFilePath = savedIni;
            }
        }
    }
}

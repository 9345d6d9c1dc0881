/*
 * Runs the native printing and ini code against a spooler kept in a temporary folder, where each
 * printer is a subfolder and each file written into one becomes a print job. TestSpooler fixes
 * that folder and its environment variables once per run, before any spooler call can read them.
 * It gives each test a printer of its own, so tests never see each other's jobs. The print tests
 * feed a job file and then wait, either on the watcher's event or by polling tPrinterJob through
 * WaitForJob. The ini test points the static ini path at a temporary file and restores it
 * afterwards.
 */
using System;
using System.Collections;
using System.IO;
using System.Threading;
using System.Data;
using CCMBusiness;
using CCMBusiness.IniFile;
using GaldaRio.Data;
using GarriVan;
using Xunit;

namespace CCMUI.Tests
{
    /// <summary>The stand-in spooler of stubs/native, in a temporary folder for the whole run.</summary>
    public static class TestSpooler
    {
        /// <summary>
        /// Guards the lazy set-up so that parallel tests share one folder and set the environment
        /// variables only once.
        /// </summary>
        private static readonly object gate = new object();
        private static string folder;

        public static string Folder
        {
            get
            {
                lock (gate)
                {
                    if (folder == null)
                    {
                        // The getter only picks the path; Directory.CreateDirectory in NewPrinter
                        // creates it together with the first printer folder.
                        folder = Path.Combine(Path.GetTempPath(), "ccm-spool-" + Guid.NewGuid().ToString("N"));
                        // Read by the spooler at its first call; jobs nobody pauses print after a minute.
                        Environment.SetEnvironmentVariable("CCM_SPOOL_DIR", folder);
                        Environment.SetEnvironmentVariable("CCM_SPOOL_HOLD_MS", "60000");
                    }
                    return folder;
                }
            }
        }

        /// <summary>A printer of its own for a test: a new folder of the spooler.</summary>
        public static string NewPrinter()
        {
            // The first eight hex digits of a new Guid, as in "Printer 3f2a9c1b", give each test a
            // printer name no other test uses.
            string name = "Printer " + Guid.NewGuid().ToString("N").Substring(0, 8);
            // Going through Folder here also sets the environment variables before the printer can
            // be opened.
            Directory.CreateDirectory(Path.Combine(Folder, name));
            return name;
        }

        public static void Feed(string printer, string document, string text)
        {
            // The text holds key=value lines such as Machine, User and Pages, which the tests
            // expect back as the job's terminal and page count; the printer folder must already
            // exist, so printer has to come from NewPrinter.
            File.WriteAllText(Path.Combine(Folder, printer, document), text);
        }
    }

    public class NativeTests
    {
        [Fact]
        public void PrintWatchReportsAJobFedToThePrinterWithItsTerminalAndPages()
        {
            string printer = TestSpooler.NewPrinter();
            // Checks that the new folder is enumerated as a printer before it is opened.
            AssertListed(printer);
            PrintWatch watch = new PrintWatch(printer);
            // OpenPrinter is expected to report success as 0.
            Assert.Equal(0, watch.OpenPrinter());
            ArrayList received = new ArrayList();
            AutoResetEvent arrived = new AutoResetEvent(false);
            // The event may be raised off the test thread, so the list is locked, and the
            // AutoResetEvent wakes the waiting test.
            watch.JobDataReceived += jobs => { lock (received) received.AddRange(jobs); arrived.Set(); };
            // A fresh printer's queue must start empty, so any job found later comes from the feed
            // below.
            Assert.Empty(watch.GetJobsFromQueue());
            watch.WatchPrinterActivities();
            try
            {
                // In C# "\\\\TERMINAL1" is the text \\TERMINAL1, which must come back unchanged as
                // TerminalName.
                TestSpooler.Feed(printer, "invoice.txt", "Machine=\\\\TERMINAL1\nUser=guest\nPages=3\nbody");
                // Waits at most the same minute as the spooler's hold time.
                Assert.True(arrived.WaitOne(60000));
                Job job = (Job)received[0];
                Assert.Equal("\\\\TERMINAL1", job.TerminalName);
                Assert.Equal("invoice.txt", job.DocumentName);
                Assert.Equal(3, job.NoOfPages);
                // Only this one bit of ChangeReason is checked; the other bits may or may not be
                // set.
                Assert.Equal(256, job.ChangeReason & 256);
                // The job reported by the event must still be in the queue under the same id.
                Assert.Equal(job.JobId, watch.GetJobsFromQueue()[0].JobId);
            }
            finally
            {
                // Runs even when an assertion fails, so the watcher does not stay on the printer.
                watch.ClosePrinter();
            }
        }

        [Fact]
        public void IniValuesAreWrittenToTheFileAndReadBackAfterARestart()
        {
            string saved = IniFileBO.InIFilePath;
            // Each run writes a file of its own, and the finally block restores the saved path so
            // other code keeps its file.
            IniFileBO.InIFilePath = Path.Combine(Path.GetTempPath(), "ccm-" + Guid.NewGuid().ToString("N") + ".ini");
            try
            {
                // A new IniFileBO for every call shows that the values live in the file, not in an
                // instance.
                new IniFileBO().IniWriteValue("Info", "CafeCode", "CAFE1");
                new IniFileBO().IniWriteValue("Language", "iCMLanguage", "en-IN");
                new IniFileBO().IniWriteValue("CafeRevenue", "CafeRevenueDate", "2026-01-01");
                // Writing the same key again replaces its value, so only CAFE2 may remain.
                new IniFileBO().IniWriteValue("Info", "CafeCode", "CAFE2");
                // MainPage clears the revenue date with a null value.
                new IniFileBO().IniWriteValue("CafeRevenue", "CafeRevenueDate", null);

                string text = File.ReadAllText(IniFileBO.InIFilePath);
                Assert.Contains("[Info]", text);
                Assert.Contains("CafeCode=CAFE2", text);
                Assert.DoesNotContain("CafeRevenueDate", text);
                // Section and key are matched without regard to case.
                Assert.Equal("CAFE2", new IniFileBO().IniReadValue("info", "CAFECODE"));
                Assert.Equal("en-IN", new IniFileBO().IniReadValue("Language", "iCMLanguage"));
                // A removed key reads back as an empty string, not null.
                Assert.Equal(string.Empty, new IniFileBO().IniReadValue("CafeRevenue", "CafeRevenueDate"));
            }
            finally
            {
                // File.Delete does not throw when the file is missing, so this holds even if no
                // write happened.
                File.Delete(IniFileBO.InIFilePath);
                IniFileBO.InIFilePath = saved;
            }
        }

        [Fact]
        public void TheNetworkBrowserCountsThisMachine()
        {
            // The database must be open before the browser is called.
            TestDatabase.Open();
            int notInstalled, installed;

            NetworkBrowserBO.getNetworkComputers(out notInstalled, out installed);

            // This machine is the one computer found, and it is counted as not installed.
            Assert.Equal(1, notInstalled);
        }

        [Fact]
        public void APrintJobIsRecordedAgainstTheTerminalsSessionAndBecomesPrintedWhenReleased()
        {
            COleDbHelper db = TestDatabase.Open();
            // Six upper-case hex digits make the terminal name unique, so the session row and the
            // job cannot clash with another test's.
            string terminal = "PRINTPC" + Guid.NewGuid().ToString("N").Substring(0, 6).ToUpper();
            // This session row maps the terminal to customer 41 and session 77, and the job's row
            // must later carry both ids.
            db.ExecuteQuery("INSERT INTO tTempSession (TerminalName, CustomerId, CustomerSessionId, TransferSession, FromDt) VALUES ('" + terminal + "', 41, 77, False, now())");
            string printer = TestSpooler.NewPrinter();
            // The operator holds the jobs of this printer until they are released.
            File.WriteAllText(Path.Combine(TestSpooler.Folder, printer, ".hold"), string.Empty);
            Printer watched = new Printer(printer) { DisplayPrinterName = printer };
            Assert.True(watched.InitializeWatchPrinter());
            watched.StartWatchPrinter();
            try
            {
                TestSpooler.Feed(printer, "menu.txt", "Machine=\\\\" + terminal + "\nPages=2\nmenu");
                // Any row will do, since the printer is new and holds only this job.
                DataRow job = WaitForJob(printer, row => true);
                Assert.Equal(77, Convert.ToInt32(job["CustomerSessionId"]));
                Assert.Equal(41, Convert.ToInt32(job["CustomerId"]));
                // While the printer is held, the job row has JobStatus 1 and is not yet active.
                Assert.Equal(1, Convert.ToInt32(job["JobStatus"]));
                Assert.False(Convert.ToBoolean(job["Active"]));

                IntPtr handle;
                Assert.True(PrintAPI.OpenPrinter(printer, out handle, 0));
                byte none = 0;
                // The call must return nonzero; acting on the held job is what lets its row reach
                // the Printed status awaited below.
                Assert.NotEqual(0, PrintAPI.SetJob(handle, Convert.ToInt32(job["JobId"]), 0, ref none, 2));
                PrintAPI.ClosePrinter(handle);

                DataRow printed = WaitForJob(printer, row => Convert.ToInt32(row["JobStatus"]) == (int)Printer.JOBSTATUS.Printed);
                Assert.True(Convert.ToBoolean(printed["Active"]));
                Assert.Equal(77, Convert.ToInt32(printed["CustomerSessionId"]));
            }
            finally
            {
                watched.CloseWatchPrinter();
                // The session row is removed by its unique terminal name even when the test fails.
                db.ExecuteQuery("DELETE FROM tTempSession WHERE TerminalName = '" + terminal + "'");
            }
        }

        private static DataRow WaitForJob(string printer, Predicate<DataRow> wanted)
        {
            // 600 tries 100 ms apart give about a minute, matching the spooler's hold time.
            for (int tries = 0; tries < 600; tries++)
            {
                // convertTextToDBString turns the printer name into a database string literal for
                // the filter.
                DataTable jobs = PrinterJobBO.GetPrinterJobs("tPrinterJob.PrinterName = " + CDBUtils.convertTextToDBString(printer));
                // A null table is treated like an empty one, and polling goes on.
                if (jobs != null)
                    foreach (DataRow row in jobs.Rows)
                        if (wanted(row))
                            return row;
                Thread.Sleep(100);
            }
            throw new TimeoutException("no such job of " + printer);
        }

        private static void AssertListed(string printer)
        {
            // Both local printers and printer connections are listed, so the check holds whichever
            // way the spooler exposes its folders.
            PRINTER_INFO_2[] printers = PrintAPI.enumPrinters(PrinterEnumFlags.PRINTER_ENUM_LOCAL | PrinterEnumFlags.PRINTER_ENUM_CONNECTIONS);
            Assert.Contains(printers, info => info.pPrinterName == printer);
        }
    }
}

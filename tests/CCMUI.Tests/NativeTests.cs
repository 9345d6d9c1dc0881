using System;
using System.Collections;
using System.IO;
using System.Threading;
using GarriVan;
using Xunit;

namespace CCMUI.Tests
{
    /// <summary>The stand-in spooler of stubs/native, in a temporary folder for the whole run.</summary>
    public static class TestSpooler
    {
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
            string name = "Printer " + Guid.NewGuid().ToString("N").Substring(0, 8);
            Directory.CreateDirectory(Path.Combine(Folder, name));
            return name;
        }

        public static void Feed(string printer, string document, string text)
        {
            File.WriteAllText(Path.Combine(Folder, printer, document), text);
        }
    }

    public class NativeTests
    {
        [Fact]
        public void PrintWatchReportsAJobFedToThePrinterWithItsTerminalAndPages()
        {
            string printer = TestSpooler.NewPrinter();
            AssertListed(printer);
            PrintWatch watch = new PrintWatch(printer);
            Assert.Equal(0, watch.OpenPrinter());
            ArrayList received = new ArrayList();
            AutoResetEvent arrived = new AutoResetEvent(false);
            watch.JobDataReceived += jobs => { lock (received) received.AddRange(jobs); arrived.Set(); };
            Assert.Empty(watch.GetJobsFromQueue());
            watch.WatchPrinterActivities();
            try
            {
                TestSpooler.Feed(printer, "invoice.txt", "Machine=\\\\TERMINAL1\nUser=guest\nPages=3\nbody");
                Assert.True(arrived.WaitOne(60000));
                Job job = (Job)received[0];
                Assert.Equal("\\\\TERMINAL1", job.TerminalName);
                Assert.Equal("invoice.txt", job.DocumentName);
                Assert.Equal(3, job.NoOfPages);
                Assert.Equal(256, job.ChangeReason & 256);
                Assert.Equal(job.JobId, watch.GetJobsFromQueue()[0].JobId);
            }
            finally
            {
                watch.ClosePrinter();
            }
        }

        private static void AssertListed(string printer)
        {
            PRINTER_INFO_2[] printers = PrintAPI.enumPrinters(PrinterEnumFlags.PRINTER_ENUM_LOCAL | PrinterEnumFlags.PRINTER_ENUM_CONNECTIONS);
            Assert.Contains(printers, info => info.pPrinterName == printer);
        }
    }
}

/*
 * TestDatabase prepares one database per test run. It creates a fresh temp folder, copies CCM.sql
 * into it and points COleDbHelper's static connection string at CCM.c3m there; the first test then
 * checks that the file exists and holds the product version. Every test calls Open first, and the
 * lock together with the FilePath check runs this setup once, even when tests from different
 * classes start at the same moment; later calls only return a new helper on the same file.
 * InSmallEdition and InCulture change a process-wide cache entry or the thread's culture for the
 * span of an action and restore it in finally. DatabaseTests writes invoices, lines and tickets
 * through SQL and the DAL classes, then checks that the report queries add up those rows for their
 * day.
 */
using System;
using System.Collections;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using CCMBusiness;
using CCMDAL;
using CCMEntities;
using GaldaRio;
using GaldaRio.Data;
using GaldaRio.DataType;
using Xunit;

namespace CCMUI.Tests
{
    /// <summary>One temporary database per test run, made from CCM.sql the way a missing CCM.c3m is made,
    /// and opened as the program's shared connection (COleDbHelper).</summary>
    public static class TestDatabase
    {
        private static readonly object gate = new object();
        public static string FilePath { get; private set; }

        public static COleDbHelper Open()
        {
            lock (gate)
            {
                // FilePath is null only on the first call; it is set inside the lock, so every
                // caller sees the same folder.
                if (FilePath == null)
                {
                    // A new Guid for each run keeps the files of separate runs apart.
                    string folder = Path.Combine(Path.GetTempPath(), "ccm-tests-" + Guid.NewGuid().ToString("N"));
                    Directory.CreateDirectory(folder);
                    // The script is copied from the Database folder of the build output; File.Copy
                    // throws if it is missing there.
                    File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Database", "CCM.sql"), Path.Combine(folder, "CCM.sql"));
                    FilePath = Path.Combine(folder, "CCM.c3m");
                    // The stand-in spooler takes its folder at its first call, which any screen's printer list may make.
                    Directory.CreateDirectory(TestSpooler.Folder);
                    // The connection string is static, so every COleDbHelper in the process,
                    // including those the business classes create, opens this file.
                    COleDbHelper.ConnectionString = "Provider = Microsoft.Jet.OLEDB.4.0;Data Source =" + FilePath + ";Jet OLEDB:Database Password=";
                }
                return new COleDbHelper();
            }
        }

        /// <summary>Runs the action in the small edition: its PID in the cache, as the small edition's start puts it there.</summary>
        public static void InSmallEdition(Action action)
        {
            // The previous value is saved, even when it is null, so the finally block can put it
            // back.
            object edition = Cache.GetFromCache(ZalrodexConstants.PIDConst);
            Cache.AddToCache(ZalrodexConstants.PIDConst, ZalrodexConstants.PID_C2R);
            try { action(); }
            finally { Cache.AddToCache(ZalrodexConstants.PIDConst, edition); }
        }

        /// <summary>Runs the action with the current culture set to the given one.</summary>
        public static void InCulture(string name, Action action)
        {
            // Only the calling thread's culture changes; work that runs on other threads keeps its
            // own.
            CultureInfo saved = Thread.CurrentThread.CurrentCulture;
            Thread.CurrentThread.CurrentCulture = new CultureInfo(name);
            try { action(); }
            finally { Thread.CurrentThread.CurrentCulture = saved; }
        }
    }

    /// <summary>The Jet SQL of the invoice, report and ticket DAL classes, run on the database the stand-in makes from CCM.sql.</summary>
    public class DatabaseTests
    {
        private const CProcessingStatus.Status Success = CProcessingStatus.Status.Success;

        /// <summary>A complete invoice of the given day, its date and discount written by InvoiceDAL, with the given lines
        /// (item type, item id or int.MinValue, quantity, price) inserted by InvoiceDetailDAL and moved to that day (as if billed then).</summary>
        private static int NewInvoice(DateTime xiDay, params object[][] xiLines)
        {
            COleDbHelper db = TestDatabase.Open();
            // The number is the first 8 characters of a new Guid, so invoices never clash. The row
            // is stamped 10:00 on the given day.
            int invoiceId = db.ExecuteQueryWithIdentity("INSERT INTO tInvoice (InvoiceNumber, CustomerName, AdjustmentNote, InvoiceComplete, SubmitDt, Active) VALUES ('"
                + Guid.NewGuid().ToString("N").Substring(0, 8) + "', 'Kunde', 'Rabatt', True, " + CDBUtils.convertDateToDBString(xiDay.AddHours(10)) + ", True)", "Select @@Identity");
            var invoice = new InvoiceEntity { InvoiceDate = xiDay.AddHours(10), AdjustmentAmount = 2.5 };
            // Only the date and the adjustment of 2.5 are written, and the reports read that
            // adjustment as the discount.
            Assert.Equal(Success, InvoiceDAL.Update(invoice, "InvoiceId = " + invoiceId, InvoiceDAL.Column_InvoiceDate, InvoiceDAL.Column_AdjustmentAmount).ProcessingStatus);
            foreach (object[] line in xiLines)
            {
                // A line with int.MinValue as its item reads back with a null ItemId, as
                // InvoiceLinesGetTheirIdentityAndComeBackWithDatesAndBooleans checks.
                var detail = new InvoiceDetailEntity { InvoiceId = invoiceId, ItemTypeId = (int)line[0], ItemId = (int)line[1], Quanity = (int)line[2], Price = (double)line[3], Active = true };
                Assert.Equal(Success, InvoiceDetailDAL.Insert(detail).ProcessingStatus);
                Assert.True(detail.InvoiceDetailId > 0 && detail.Active);
            }
            // Lines are moved to 11:00 of the given day after they are inserted, because the
            // reports pick lines by that date.
            db.ExecuteQuery("UPDATE tInvoiceDetail SET SubmitDt = " + CDBUtils.convertDateToDBString(xiDay.AddHours(11)) + " WHERE InvoiceId = " + invoiceId);
            return invoiceId;
        }

        [Fact]
        public void MissingDatabaseIsMadeFromTheScriptWithTheProductVersion()
        {
            COleDbHelper db = TestDatabase.Open();
            Assert.True(File.Exists(TestDatabase.FilePath));
            string productVersion = typeof(COleDbHelper).Assembly.GetCustomAttribute<AssemblyInformationalVersionAttribute>().InformationalVersion;
            Assert.Equal(productVersion, db.ExecuteScaler("SELECT KeyValue FROM tApplicationSetting WHERE SettingName = 'DB Version' AND Active = True"));
            // The assembly version and the informational version must be the same text.
            Assert.Equal(typeof(COleDbHelper).Assembly.GetName().Version.ToString(), productVersion);

            // The built-in Admin logs in as ServerLogin checks it and holds the permissions the screens test.
            DataTable admin;
            UserBO.VerifyUserData("ADMIN", "admin", out admin);
            Assert.Equal("admin", ((DataRow)Assert.Single(admin.Rows))["Pwd"]);
            // The permission numbers are checked as values of the returned Hashtable, not as keys.
            Hashtable permissions = SecurityPermissionGroupBO.getHashTableSecurityPermissionGroup(Convert.ToInt32(admin.Rows[0]["UId"]));
            Assert.All(new[] { 1013, 1019, 1023, 1029, 1054, 1055, 1058, 1059, 2001 }, n => Assert.True(permissions.ContainsValue(n)));
        }

        [Fact]
        public void InvoiceLinesGetTheirIdentityAndComeBackWithDatesAndBooleans()
        {
            TestDatabase.Open();
            // Two lines: a type-3 line with no item (30 × 0.5) and a type-1 line for item 1 (2 ×
            // 10).
            int invoiceId = NewInvoice(new DateTime(2031, 1, 5), new object[] { 3, int.MinValue, 30, 0.5 }, new object[] { 1, 1, 2, 10.0 });
            DataTable lines;
            Assert.Equal(Success, InvoiceDetailDAL.SelectEntities("InvoiceId = " + invoiceId + " ORDER BY InvoiceDetailId", out lines).ProcessingStatus);
            Assert.Equal(2, lines.Rows.Count);
            Assert.Equal(typeof(DateTime), lines.Columns["SubmitDt"].DataType);
            Assert.Equal(typeof(bool), lines.Columns["Active"].DataType);
            // Rows come back as DateTime and bool, and the second line carries the 11:00 time
            // NewInvoice set.
            Assert.Equal(new DateTime(2031, 1, 5, 11, 0, 0), lines.Rows[1]["SubmitDt"]);
            Assert.Equal(true, lines.Rows[1]["Active"]);
            Assert.Equal(DBNull.Value, lines.Rows[0]["ItemId"]);
            Assert.True((int)lines.Rows[1]["InvoiceDetailId"] > (int)lines.Rows[0]["InvoiceDetailId"]);
        }

        [Fact]
        public void SummaryMonthlyAndInventoryReportsAddUpTheLinesOfTheirDays()
        {
            TestDatabase.Open();
            var day = new DateTime(2031, 2, 3);
            int itemId = TestDatabase.Open().ExecuteQueryWithIdentity("INSERT INTO tItem (ItemName, ItemTypeId, AvailableQuantity, Active) VALUES ('Cola', 1, 10, True)", "Select @@Identity");
            // Worked totals: type 3 is 60 × 0.5 = 30 internet usage, type 1 is 3 × 12.5 = 37.5
            // sale, type 7 is 1 × 40 = 40 ticket amount, and the discount is the invoice's 2.5.
            int invoiceId = NewInvoice(day, new object[] { 3, int.MinValue, 60, 0.5 }, new object[] { 1, itemId, 3, 12.5 }, new object[] { 7, int.MinValue, 1, 40.0 });

            DataTable summary;
            Assert.Equal(Success, InvoiceDetailDAL.GetDataForSummaryReport(out summary, StringUtils.DateToString(day), StringUtils.DateToString(day)).ProcessingStatus);
            DataRow row = Assert.Single(summary.Rows.Cast<DataRow>());
            // ReportDt comes back as text in ShortDateFormat, not as a date.
            Assert.Equal(day.ToString(ZalrodexConstants.ShortDateFormat), row["ReportDt"]);
            Assert.Equal(30.0, Convert.ToDouble(row["TotalInternetUsage"]));
            Assert.Equal(37.5, Convert.ToDouble(row["TotalSale"]));
            Assert.Equal(40.0, Convert.ToDouble(row["TotalTicketAmount"]));
            Assert.Equal(2.5, Convert.ToDouble(row["TotalDiscount"]));

            DataTable monthly;
            Assert.Equal(Success, InvoiceDetailDAL.GetDataForMonthlyReport(out monthly, "2", "2031", "2", "2031").ProcessingStatus);
            row = Assert.Single(monthly.Rows.Cast<DataRow>());
            // The monthly row is labelled with the month name and year and repeats the same
            // internet and sale totals.
            Assert.Equal("February-2031", row["Month"]);
            Assert.Equal(30.0, Convert.ToDouble(row["TotalInternetUsage"]));
            Assert.Equal(37.5, Convert.ToDouble(row["TotalSale"]));

            DataTable inventory;
            // Only the type-1 line joins an item, giving Cola with 3 sold for 3 × 12.5 = 37.5.
            Assert.Equal(Success, InvoiceDetailDAL.GetDataForInventoryConsumptionReport("tInvoiceDetail.InvoiceId = " + invoiceId, out inventory).ProcessingStatus);
            row = Assert.Single(inventory.Rows.Cast<DataRow>());
            Assert.Equal("Cola", row["ItemName"]);
            Assert.Equal(3, Convert.ToInt32(row["QuantitySold"]));
            Assert.Equal(37.5, Convert.ToDouble(row["TotalPrice"]));
        }

        [Fact]
        public void DatesAndAmountsWrittenInTheCultureAreFoundByJetDateLiterals()
        {
            TestDatabase.Open();
            var day = new DateTime(2031, 3, 4);
            // German culture writes decimals with a comma and dates day first. The line of 2 ×
            // 2.25 = 4.5 and the discount of 2.5 must still be found, which shows values reach the
            // query in a form that does not depend on culture.
            TestDatabase.InCulture("de-DE", () =>
            {
                NewInvoice(day, new object[] { 1, 1, 2, 2.25 });
                DataTable report;
                Assert.Equal(Success, InvoiceDAL.GetDataForAdjustmentReport(string.Empty, string.Empty, StringUtils.DateToString(day), StringUtils.DateToString(day), out report).ProcessingStatus);
                DataRow row = Assert.Single(report.Rows.Cast<DataRow>());
                Assert.Equal(2.5, Convert.ToDouble(row["DiscountPrice"]));
                Assert.Equal("Rabatt", row["Remark"]);
                Assert.StartsWith(day.ToString(ZalrodexConstants.ShortDateFormat), (string)row["AdjDate"]);
                DataTable summary;
                InvoiceDetailDAL.GetDataForSummaryReport(out summary, StringUtils.DateToString(day), StringUtils.DateToString(day));
                Assert.Equal(4.5, Convert.ToDouble(Assert.Single(summary.Rows.Cast<DataRow>())["TotalSale"]));
            });
        }

        [Fact]
        public void TicketsOfAnExpiredPlanAreMarkedExpired()
        {
            COleDbHelper db = TestDatabase.Open();
            // One plan has already expired and one has not; each gets a ticket with Status 1.
            int expired = db.ExecuteQueryWithIdentity("INSERT INTO tMTicketPlan (TicketCount, Price, GrantedMinutes, ExpiryDate, Active) VALUES (1, 10, 60, #01/01/2020#, True)", "Select @@Identity");
            int valid = db.ExecuteQueryWithIdentity("INSERT INTO tMTicketPlan (TicketCount, Price, GrantedMinutes, ExpiryDate, Active) VALUES (1, 10, 60, #01/01/2099#, True)", "Select @@Identity");
            db.ExecuteQuery("INSERT INTO tTicketDetail (TicketPlanID, TicketNumber, Status) VALUES (" + expired + ", 'TKDBOLD', 1)");
            db.ExecuteQuery("INSERT INTO tTicketDetail (TicketPlanID, TicketNumber, Status) VALUES (" + valid + ", 'TKDBNEW', 1)");
            Assert.Equal(CProcessingStatus.Status.SUCCESS, TicketDAL.UpdateExpiryStatus().ProcessingStatus);
            DataTable tickets;
            // The lower-case numbers find the upper-case rows, and DESC puts TKDBOLD first. The
            // expired plan's ticket ends at 4 and the other stays at 1.
            TicketDAL.SelectEntities("TicketNumber IN ('tkdbold', 'tkdbnew') ORDER BY TicketNumber DESC", out tickets, "Status");
            Assert.Equal(new[] { 4, 1 }, tickets.Rows.Cast<DataRow>().Select(r => Convert.ToInt32(r["Status"])).ToArray());
        }

        [Fact]
        public void TicketSummaryCountsOnlyTheStillPrintedTicketsAsPrinted()
        {
            COleDbHelper db = TestDatabase.Open();
            var day = new DateTime(2031, 4, 5);
            // The plan's SubmitDt falls on the report day, so the summary's range includes it.
            int plan = db.ExecuteQueryWithIdentity("INSERT INTO tMTicketPlan (TicketCount, Price, GrantedMinutes, ExpiryDate, SubmitDt, Active) VALUES (3, 9, 77, #01/01/2099#, #04/05/2031#, True)", "Select @@Identity");
            // One ticket printed, one sold, one used.
            foreach (int status in new[] { 0, 1, 3 })
                db.ExecuteQuery("INSERT INTO tTicketDetail (TicketPlanID, TicketNumber, Status) VALUES (" + plan + ", 'TKSUM" + status + "', " + status + ")");
            DataTable summary;
            Assert.Equal(Success, TicketBO.GetTicketSummaryDataReport(day, day, out summary).ProcessingStatus);
            DataRow row = Assert.Single(summary.Rows.Cast<DataRow>());
            // Each of the statuses 0, 1 and 3 is counted once, in its own column.
            Assert.Equal(1, Convert.ToInt32(row["Printed"]));
            Assert.Equal(1, Convert.ToInt32(row["Sold"]));
            Assert.Equal(1, Convert.ToInt32(row["Used"]));
        }
    }
}

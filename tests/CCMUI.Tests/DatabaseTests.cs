using System;
using System.Data;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Threading;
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
                if (FilePath == null)
                {
                    string folder = Path.Combine(Path.GetTempPath(), "ccm-tests-" + Guid.NewGuid().ToString("N"));
                    Directory.CreateDirectory(folder);
                    File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Database", "CCM.sql"), Path.Combine(folder, "CCM.sql"));
                    FilePath = Path.Combine(folder, "CCM.c3m");
                    COleDbHelper.ConnectionString = "Provider = Microsoft.Jet.OLEDB.4.0;Data Source =" + FilePath + ";Jet OLEDB:Database Password=";
                }
                return new COleDbHelper();
            }
        }

        /// <summary>Runs the action with the current culture set to the given one.</summary>
        public static void InCulture(string name, Action action)
        {
            CultureInfo saved = Thread.CurrentThread.CurrentCulture;
            Thread.CurrentThread.CurrentCulture = new CultureInfo(name);
            try { action(); }
            finally { Thread.CurrentThread.CurrentCulture = saved; }
        }
    }

    public class DatabaseTests
    {
        [Fact]
        public void MissingDatabaseIsMadeFromTheScriptWithTheProductVersion()
        {
            COleDbHelper db = TestDatabase.Open();
            Assert.True(File.Exists(TestDatabase.FilePath));
            string productVersion = typeof(COleDbHelper).Assembly.GetCustomAttribute<AssemblyInformationalVersionAttribute>().InformationalVersion;
            Assert.Equal(productVersion, db.ExecuteScaler("SELECT KeyValue FROM tApplicationSetting WHERE SettingName = 'DB Version' AND Active = True"));
            Assert.Equal(typeof(COleDbHelper).Assembly.GetName().Version.ToString(), productVersion);
        }

        [Fact]
        public void InsertReturnsTheIdentityAsInt32()
        {
            COleDbHelper db = TestDatabase.Open();
            int first = db.ExecuteQueryWithIdentity("INSERT INTO tEWS (EWSNo, ModuleName, FunctionName, Message, SubmitDt) VALUES (1, 'M', \"F\", 'identity test 1', now())", "Select @@Identity");
            int second = db.ExecuteQueryWithIdentity("INSERT INTO tEWS (EWSNo, ModuleName, Message) VALUES (2, 'M', 'identity test 2')", "Select @@Identity");
            Assert.True(second > first && first > 0);
            Assert.Equal("F", db.ExecuteScaler("SELECT FunctionName FROM tEWS WHERE EWSId = " + first));
            Assert.Equal("identity test 2", db.ExecuteScaler("SELECT Message FROM tEWS WHERE EWSId = " + second));
        }

        [Fact]
        public void CultureDatesAndNumbersAreStoredAsJetReadsThemAndFoundByDateLiterals()
        {
            COleDbHelper db = TestDatabase.Open();
            var when = new DateTime(2026, 3, 4, 13, 5, 6);
            TestDatabase.InCulture("de-DE", () =>
            {
                db.ExecuteQuery("INSERT INTO tInvoice (InvoiceDate, InvoiceNumber, TotalAmount, Active) VALUES (" + CDBUtils.convertDateToDBString(when) + ", 'culture', " + CDBUtils.convertDoubleToDBString(12.5) + ", True)");
                DataTable found = db.ExecuteDataTable("SELECT InvoiceDate, TotalAmount, Active FROM tInvoice WHERE InvoiceDate BETWEEN #" + StringUtils.DateToString(when) + "# AND #" + StringUtils.DateToString(when) + " 23:59:59# AND InvoiceNumber = 'CULTURE'");
                Assert.Equal(1, found.Rows.Count);
                Assert.Equal(typeof(DateTime), found.Columns["InvoiceDate"].DataType);
                Assert.Equal(typeof(bool), found.Columns["Active"].DataType);
                Assert.Equal(when, found.Rows[0]["InvoiceDate"]);
                Assert.Equal(12.5, found.Rows[0]["TotalAmount"]);
                Assert.Equal(true, found.Rows[0]["Active"]);
                Assert.Equal("04.03.2026 13:05", db.ExecuteScaler("SELECT Format$(InvoiceDate, \"dd/mm/yyyy hh:nn\") FROM tInvoice WHERE InvoiceNumber = 'culture'"));
            });
        }

        [Fact]
        public void JetFunctionsAndOperatorsGiveJetResults()
        {
            COleDbHelper db = TestDatabase.Open();
            DataTable t = db.ExecuteDataTable("SELECT TOP 1 Format(Fix(125/60),\"00\") & \":\" & Format(125 Mod 60,\"00\") AS Duration, CStr(DatePart('m', #12/31/2026 10:00:00 PM#)) AS M, " +
                "DateValue(DATEADD(\"d\",-1,DateSerial(2026, 12+1, 1)) & ' 23:59:59') AS LastDay, IIF(CLng('7') > 6, 'yes', 'no') AS Big, " +
                "datediff(\"n\", #12/31/2026 10:00:00 PM#, #12/31/2026 11:30:00 PM#) AS Minutes FROM tMonth ORDER BY MonthId DESC");
            Assert.Equal(1, t.Rows.Count);
            Assert.Equal("02:05", t.Rows[0]["Duration"]);
            Assert.Equal("12", t.Rows[0]["M"]);
            Assert.Equal(new DateTime(2026, 12, 31), t.Rows[0]["LastDay"]);
            Assert.Equal("yes", t.Rows[0]["Big"]);
            Assert.Equal(90, t.Rows[0]["Minutes"]);
        }
    }
}

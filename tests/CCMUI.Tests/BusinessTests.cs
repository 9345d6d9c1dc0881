/*
 * Runs the business objects against the shared test database and checks their rules. Most tests
 * open the database, then build their own customers, terminals, printers, services or settings
 * through the business objects. They read the results back through the same objects or through
 * direct SQL on the helper that TestDatabase.Open returns. The NewCustomer and NewService helpers
 * assert that every insert succeeds, so a failed setup stops a test before its real checks.
 * Handlers added to the objects' static events, and static or cached settings changed by a test,
 * are removed or put back afterwards so they don't reach later tests.
 */
using System;
using System.Data;
using System.Linq;
using System.Threading;
using CCMBusiness;
using CCMCommunication.SerializeClass;
using CCMEntities;
using GaldaRio;
using Xunit;

// The tests share the program's one database connection and the live-server stand-in's port, so they run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace CCMUI.Tests
{
    /// <summary>The business objects' rules, on the temporary database made from CCM.sql.</summary>
    public class BusinessTests
    {
        /// <summary>
        /// Builds a customer with an active login and returns the customer's id. It opens the
        /// database itself, so tests that start with it need no Open of their own. The customer
        /// type is passed straight through: the tests use 1 for a registered user, 2 for a member
        /// with a package, and 3 for the token kind.
        /// </summary>
        internal static int NewCustomer(string xiName, string xiLoginId, string xiPassword, int xiCustomerTypeId)
        {
            TestDatabase.Open();
            CustomerEntity customer = new CustomerEntity { CustomerName = xiName, CustomerTypeId = xiCustomerTypeId, CustomerTypeStatus = true, Active = true, DOB = DateTime.MinValue };
            Assert.Equal(CProcessingStatus.Status.Success, CustomerBO.insert(customer).ProcessingStatus);
            // CustomerBO.insert has by this point written the new identity into
            // customer.CustomerId, and the login row is linked by that id; building the login
            // before the insert would link it to no customer.
            CustomerLoginEntity login = new CustomerLoginEntity { CustomerId = customer.CustomerId, LoginId = xiLoginId, Pwd = xiPassword, Active = true, SubmitDt = DateTime.Now, UpdateDatetime = DateTime.Now };
            Assert.Equal(CProcessingStatus.Status.Success, CustomerLoginBO.insert(login).ProcessingStatus);
            return customer.CustomerId;
        }

        /// <summary>A new service (item type 2) at the price given; its item id.</summary>
        private static int NewService(string xiName, decimal xiPrice)
        {
            ProductServicesEntity service = new ProductServicesEntity { ItemName = xiName, ItemTypeId = 2, SalesPrice = xiPrice, Active = true, SubmitDt = DateTime.Now };
            Assert.Equal(CProcessingStatus.Status.Success, ProductServicesBO.insert(service).ProcessingStatus);
            DataTable item;
            // The new item is found again by its name, so each test must pass a service name no
            // other test uses ('BW page', 'Duplex rate'). Otherwise Rows[0] could be another
            // test's item.
            ProductServicesBO.selectEntities(string.Format("ItemName = '{0}'", xiName), out item, "ItemId");
            // If the insert wrote nothing, Rows[0] throws here rather than returning a wrong id.
            return Convert.ToInt32(item.Rows[0]["ItemId"]);
        }

        [Fact]
        public void InsertedCustomerIsFoundByTheLocalSearch()
        {
            int customerId = NewCustomer("Search Person", "searchperson", "pw", 1);
            CustomerEntity criteria = new CustomerEntity();
            // A Like search on the prefix 'Search Pers' has to match the 'Search Person' inserted
            // above.
            criteria.SearchItemCollection.AddToSearchItem("tCustomer", "CustomerName", CCMEntities.SearchItemExpression.Like, "Search Pers");
            DataTable found = null;
            using (ManualResetEvent done = new ManualResetEvent(false))
            {
                // The search answers on another thread through a static event, so the handler is
                // attached before the call. The test then blocks until the handler signals.
                CustomerBO.LocalSearchCompletedDelegate handler = (status, table) => { found = table; done.Set(); };
                CustomerBO.LocalSearchCompleted += handler;
                CustomerBO.LocalSearchCustomersAsyn(criteria);
                // The wait is bounded at 30 seconds. If the event never fires, found stays null
                // and Assert.NotNull fails instead of hanging the run.
                done.WaitOne(30000);
                // The handler is detached at once, so a later test's search can't write into this
                // test's variables.
                CustomerBO.LocalSearchCompleted -= handler;
            }
            Assert.NotNull(found);
            Assert.Contains(found.Rows.Cast<DataRow>(), row => Convert.ToInt32(row["CustomerId"]) == customerId);

            DataTable all = null;
            Assert.Equal(CProcessingStatus.Status.Success, CustomerBO.GetCustomerList(ref all).ProcessingStatus);
            // A new customer has no credit, so its CreditAmount in the customer list is DBNull and
            // not 0.
            Assert.Contains(all.Rows.Cast<DataRow>(), row => Convert.ToInt32(row["CustomerId"]) == customerId && row["CreditAmount"] == DBNull.Value);
        }

        [Fact]
        public void WalkInCustomerIsCreatedWithATokenLogin()
        {
            TestDatabase.Open();
            CustomerLoginEntity login;
            // CreateCustomer reports success with true and hands back the login it made. Its
            // CustomerId is used to read the customer row back.
            Assert.True(CustomerBO.CreateCustomer("Walk In", out login));
            CustomerEntity customer = new CustomerEntity();
            CustomerBO.selectEntity(login.CustomerId, customer);
            Assert.Equal("Walk In", customer.CustomerName);
            // A walk-in is always created as customer type 3, the token kind.
            Assert.Equal(3, customer.CustomerTypeId);
            // Exactly one login row must match the new login id under the token login type. The
            // column filtered here is UserId, holding the entity's LoginId.
            Assert.Equal(1, CustomerLoginBO.getCount(string.Format("UserId = '{0}' AND LoginType = {1}", login.LoginId, (int)CustomerLoginBO.LoginType.Token)));
        }

        [Fact]
        public void NewTerminalIsAddedAndItsStatusReachesTheScreens()
        {
            TestDatabase.Open();
            string added = null, changed = null;
            TerminalBO.TerminalStatus status = TerminalBO.TerminalStatus.Unknown;
            TerminalBO.TerminalAddedHandler onAdded = name => added = name;
            // Only events for PC-HAND are recorded, because other tests' terminals raise the same
            // static event.
            TerminalBO.TerminalStatusChangedHandler onChanged = (name, newStatus, command, version) => { if (name == "PC-HAND") { changed = name; status = newStatus; } };
            TerminalBO.TerminalAdded += onAdded;
            TerminalBO.TerminalStatusChanged += onChanged;
            try
            {
                // The handshake sends the name in lower case, yet TerminalAdded reports 'PC-HAND':
                // an unknown terminal is added under its upper-cased name. Its type becomes Other,
                // and the answer is a SerializeHandshake.
                CCMMessage answer = HandshakeBO.ChangeTerminalStatus(new SerializeHandshake { TerminalName = "pc-hand", IPAddress = "127.0.0.1", VersionNumber = "4.1", CustomerId = int.MinValue });
                Assert.IsType<SerializeHandshake>(answer);
                Assert.Equal("PC-HAND", added);
                Assert.Equal((int)TerminalBO.TerminalType.Other, TerminalBO.GetTerminalType("PC-HAND"));

                // The call passes TerminalStatus.IDLE, and the handler is expected to receive
                // TerminalStatus.Idle. Afterwards exactly one terminal row carries the name.
                TerminalBO.ChangeTerminalStatusOnUI("PC-HAND", TerminalBO.TerminalStatus.IDLE, "HANDSHAKE", "4.1");
                Assert.Equal("PC-HAND", changed);
                Assert.Equal(TerminalBO.TerminalStatus.Idle, status);
                Assert.Equal(1, TerminalBO.GetTerminals("PC-HAND").Rows.Count);

                string duplicate = null;
                TerminalBO.DuplicateTerminalFoundHandler onDuplicate = name => duplicate = name;
                TerminalBO.DuplicateTerminalFound += onDuplicate;
                // A handshake from the same name and IP address with a MAC address raises no
                // duplicate.
                HandshakeBO.ChangeTerminalStatus(new SerializeHandshake { TerminalName = "PC-HAND", IPAddress = "127.0.0.1", MACAddress = "AA", VersionNumber = "4.1", CustomerId = int.MinValue });
                Assert.Null(duplicate);
                // The same name arriving from another IP address and MAC address raises
                // DuplicateTerminalFound with that name.
                HandshakeBO.ChangeTerminalStatus(new SerializeHandshake { TerminalName = "PC-HAND", IPAddress = "127.0.0.2", MACAddress = "BB", VersionNumber = "4.1", CustomerId = int.MinValue });
                // This handler is detached before the assert below, so a failing check can't leave
                // it attached.
                TerminalBO.DuplicateTerminalFound -= onDuplicate;
                Assert.Equal("PC-HAND", duplicate);
            }
            finally
            {
                // The finally block detaches both handlers even when an assert above throws.
                TerminalBO.TerminalAdded -= onAdded;
                TerminalBO.TerminalStatusChanged -= onChanged;
            }
        }

        /// <summary>A registered user (tMCustomerType 1) logs in with its login id as a guest; a customer of type 3 (the token
        /// kind: walk-ins, ticket buyers, customers added at the server) is not let in by login id and password.</summary>
        [Fact]
        public void LoginAcceptsTheRightPasswordAndAnswersAWrongOneWithAnError()
        {
            // Both customers get the same password, so only the customer type separates the
            // accepted login from the refused one.
            NewCustomer("Login Person", "loginperson", "secret", 1);
            NewCustomer("Token Person", "tokenperson", "secret", 3);
            // PC-LOGIN is never inserted as a terminal, so authentication does not need a terminal
            // row.
            CCMMessage right = CustomerLoginBO.CustomerAuthentication("loginperson", "secret", "PC-LOGIN");
            SerializeCustomerLogin login = Assert.IsType<SerializeCustomerLogin>(right);
            // The third argument makes the login id comparison ignore case.
            Assert.Equal("loginperson", login.LoginId, true);
            Assert.Equal((int)CCMCommunication.CustomerTypes.Guest, login.CType);
            // Each kind of refusal comes back as a SerializeCCMError message rather than an
            // exception or null: the token customer, the wrong password and the unknown login id.
            Assert.IsType<SerializeCCMError>(CustomerLoginBO.CustomerAuthentication("tokenperson", "secret", "PC-LOGIN"));
            Assert.IsType<SerializeCCMError>(CustomerLoginBO.CustomerAuthentication("loginperson", "wrong", "PC-LOGIN"));
            Assert.IsType<SerializeCCMError>(CustomerLoginBO.CustomerAuthentication("nobody", "secret", "PC-LOGIN"));
        }

        [Fact]
        public void SessionIsOpenedOnTheTerminalAndClosedWithItsInvoice()
        {
            int customerId = NewCustomer("Session Person", "sessionperson", "pw", 1);
            TerminalBO.insert(new TerminalEntity { TerminalName = "PC-SESSION", Active = true, SubmitDate = DateTime.Now, TerminalType = (int)TerminalBO.TerminalType.Other });
            // CreateCustomerSesion returns false when it opens the session. The tests assert false
            // each time they start one.
            Assert.False(TempSessionBO.CreateCustomerSesion(customerId, "PC-SESSION", false, 0));
            // Opening a session leaves one temporary session row for the customer on that
            // terminal. It also leaves one link row tying the customer's session to the terminal.
            Assert.Equal(1, TempSessionBO.getCount(string.Format("CustomerId = {0} AND TerminalName = 'PC-SESSION'", customerId)));
            Assert.Equal(1, CustomerSessionTerminalBO.getCount(string.Format("TerminalName = 'PC-SESSION' AND CustomerSessionId IN (SELECT CustomerSessionId FROM tCustomerSession WHERE CustomerId = {0})", customerId)));
            // The session row carries the date the daily register and customer history filter on.
            DataTable history;
            string day = GaldaRio.DataType.StringUtils.DateToString(DateTime.Today);
            // The report is filtered on the session's date from today to today, so the session
            // opened above is its one row.
            CustomerSessionBO.GetDataForCustomerHistoryReport(out history, customerId.ToString(), day, day);
            Assert.Equal(1, history.Rows.Count);
            // The daily bandwidth report gives the stint's day in the program's date format.
            BandwidthBO.GetFilterBandwidthConsumptionReport(DateTime.Today, DateTime.Today, out history);
            // FromDt comes back as text in ShortDateFormat, so it is compared with today formatted
            // the same way, not with a DateTime.
            Assert.Equal(DateTime.Today.ToString(ZalrodexConstants.ShortDateFormat), Assert.Single(history.Select("TerminalName = 'PC-SESSION'"))["FromDt"]);

            // No terminal is connected to take the LOGOUT, which CloseSession reports; the session is closed all the same.
            TempSessionBO.CloseSession(customerId, "PC-SESSION", null);
            // After closing, no temporary session row is left for the customer, and at least one
            // invoice exists for it.
            Assert.Equal(0, TempSessionBO.getCount(string.Format("CustomerId = {0}", customerId)));
            Assert.True(InvoiceBO.getCount(string.Format("CustomerId = {0}", customerId)) > 0);
        }

        /// <summary>A member's logout at the terminal within the session's first minute (no minute reported) takes the minute the
        /// session is billed from the package, as the operator's Close Session of such a session does.</summary>
        [Fact]
        public void AMembersLogoutWithinTheFirstMinuteTakesAMinuteFromThePackage()
        {
            // Customer type 2 is the member, billed from a package. The package is written with
            // direct SQL: 10 minutes granted, none consumed, expiring in 30 days.
            GaldaRio.Data.COleDbHelper db = TestDatabase.Open();
            int customerId = NewCustomer("Minute Member", "minutemember", "pw", 2);
            // The expiry date is written month first with the invariant culture, so the SQL
            // literal does not follow the test machine's date settings. The identity query returns
            // the new plan's id.
            int planId = db.ExecuteQueryWithIdentity("INSERT INTO tCustomerPlan (CustomerId, MemberRatePlanId, PlanName, Price, TotalMinuteGranted, TotalMinutesConsumed, TimeConsumedAtSessionStart, MinuteCarryForward, DateOfExpiry, ExpiryDays, SubmitDt, Active) VALUES ("
                + customerId + ", 1, 'P10', 50, 10, 0, 0, 0, #" + DateTime.Today.AddDays(30).ToString("MM/dd/yyyy", System.Globalization.CultureInfo.InvariantCulture) + "#, 0, now(), True)", "Select @@Identity");
            TerminalBO.insert(new TerminalEntity { TerminalName = "PC-MINUTE", Active = true, SubmitDate = DateTime.Now, TerminalType = (int)TerminalBO.TerminalType.Other });
            Assert.False(TempSessionBO.CreateCustomerSesion(customerId, "PC-MINUTE", true, 0));

            // Both tick counts are 0, so the logout reports no minute at all.
            TempSessionBO.LogoutCustomer(new SerializeCustomerLogout { Command = "LOGOUT", CustomerId = customerId, TerminalName = "PC-MINUTE", PendingTickTime = 0, TotalTickTime = 0 });
            // The session is still billed one minute, and the package's consumed minutes go from 0
            // to 1. The package is charged for exactly the minute the session is billed.
            Assert.Equal(1, Convert.ToInt32(db.ExecuteScaler("SELECT Minutes FROM tCustomerSession WHERE CustomerId = " + customerId)));
            Assert.Equal(1, Convert.ToInt32(db.ExecuteScaler("SELECT TotalMinutesConsumed FROM tCustomerPlan WHERE CustomerRatePlanId = " + planId)));
        }

        /// <summary>The start's settings load gives Home the saved download limit and progress setting, not 0 and off.</summary>
        [Fact]
        public void TheStartLoadsTheSavedDownloadLimitAndProgress()
        {
            TestDatabase.Open();
            // Every setting is saved with BCID 1 and marked active, the same way for the values
            // set here and for the values put back in the finally block.
            Func<string, string, CProcessingStatus> save = (name, value) => BandwidthBO.AddUpdateBandwidthSettings(new BandwidthEntity { ActionName = name, ActionValue = value, Active = true, BCID = 1, SendStatus = true, SumbitDT = DateTime.Now });
            save(BandwidthBO.DownloadLimit, "10");
            save(BandwidthBO.ShowDownloadProgress, "1");
            // The static values are cleared first, so the asserts can only pass if
            // GetAdditionalSettingFromDatabase reloads them from the saved rows.
            BandwidthBO.DownloadLimitValue = 0;
            BandwidthBO.isShowDownloadProgress = false;
            try
            {
                AdditionalSettingBO.GetAdditionalSettingFromDatabase();
                // The saved text '10' becomes the number 10, and '1' turns the progress flag on.
                Assert.Equal(10, BandwidthBO.DownloadLimitValue);
                Assert.True(BandwidthBO.isShowDownloadProgress);
            }
            finally
            {
                // Writing '0' back leaves later tests and loads with no limit and progress off,
                // even when an assert fails.
                save(BandwidthBO.DownloadLimit, "0");
                save(BandwidthBO.ShowDownloadProgress, "0");
            }
        }

        [Fact]
        public void MinutesArePricedByTheGuestRatePlan()
        {
            TestDatabase.Open();
            // The seeded plan charges 20 for up to 60 minutes; longer sessions repeat the top tier.
            Assert.Equal(20, Calculator.CalculateInternetUsageAmount(DateTime.Now, 0));
            Assert.Equal(20, Calculator.CalculateInternetUsageAmount(DateTime.Now, 60));
            // 150 minutes are two full 60-minute tiers plus 30 minutes. Each of the three is
            // charged 20, giving 60.
            Assert.Equal(60, Calculator.CalculateInternetUsageAmount(DateTime.Now, 150));
        }

        [Fact]
        public void StaffLoginFindsTheUserWhateverTheCaseAndIsTracked()
        {
            TestDatabase.Open();
            DataTable user;
            // The upper-case name still finds exactly one row, the seeded user whose UId is 6.
            UserBO.VerifyUserData("ADMIN", "admin", out user);
            Assert.Equal(1, user.Rows.Count);
            Assert.Equal(6, Convert.ToInt32(user.Rows[0]["UId"]));

            UserLoginTrackingEntity tracking = new UserLoginTrackingEntity { UId = 6, LoginTime = DateTime.Now, LogOutTime = DateTime.Now };
            // insert writes the new identity into tracking.UserLoginTrackId. The count then proves
            // a row with that id exists.
            UserLoginTrackingBO.insert(tracking);
            Assert.True(tracking.UserLoginTrackId > 0);
            Assert.Equal(1, UserLoginTrackingBO.getCount("UserLoginTrackId = " + tracking.UserLoginTrackId));
        }

        [Fact]
        public void PackageIsStoredAndReadBackByCondition()
        {
            int customerId = NewCustomer("Plan Person", "planperson", "pw", 2);
            // Status is set to an empty string, and no other field of the package is left unset
            // before the insert.
            CustomerPlan plan = new CustomerPlan { CustomerId = customerId, PlanName = "Ten hours", Price = 100, TotalMinuteGranted = 600, DateOfExpiry = DateTime.Today.AddDays(30), SubmitDt = DateTime.Now, Active = true, Status = string.Empty };
            Assert.Equal(CProcessingStatus.Status.Success, CustomerPlanBO.insert(plan).ProcessingStatus);

            CustomerPlan read = new CustomerPlan();
            // selectEntity takes a condition text here instead of an id. The package read back
            // must be the one just inserted.
            CustomerPlanBO.selectEntity(string.Format("CustomerId = {0} AND Active = True", customerId), read);
            Assert.Equal(plan.CustomerRatePlanId, read.CustomerRatePlanId);
            Assert.Equal(600, read.TotalMinuteGranted);
            // The expiry date is today plus 30 days with no time part, so it survives the round
            // trip unchanged.
            Assert.Equal(DateTime.Today.AddDays(30), read.DateOfExpiry);

            DataTable report;
            // The report takes a whole condition text, with its table aliases tc and tcp and a
            // trailing ORDER BY. Both ends of the BETWEEN are today, and the customer filter
            // leaves a single package row.
            CustomerBO.GetPrePaidMemberListDataReport(string.Format("tc.Active = True AND DateValue(tcp.SubmitDt) BETWEEN #{0}# AND #{0}# AND tc.CustomerId = {1} ORDER BY tcp.SubmitDt DESC",
                GaldaRio.DataType.StringUtils.DateToString(DateTime.Today), customerId), out report);
            Assert.Equal("Ten hours", Assert.Single(report.Rows.Cast<DataRow>())["PlanName"]);
        }

        [Fact]
        public void PrintedJobIsBilledOnTheCustomersOpenInvoice()
        {
            int customerId = NewCustomer("Print Person", "printperson", "pw", 1);
            // Black-and-white, colour and duplex all point to this one service priced 2, so any
            // page of this printer is billed at 2.
            int itemId = NewService("BW page", 2);
            PrinterDetailsBO.Insert(new PrinterDetails { PrinterName = "Printer-Bill", DisplayPrinterName = "Printer-Bill", BWItemId = itemId, ColorItemId = itemId, DuplexItemId = itemId, AddToBill = true, Selected = true, Active = true });

            PrinterJob job = PrinterJobBO.GetObjectFromPrintingJob(new GarriVan.Job { JobId = 7, PrinterName = "Printer-Bill", JobStatus = (int)Printer.JOBSTATUS.Printed, NoOfPages = 3, SubmittedDate = DateTime.Now });
            job.CustomerId = customerId;
            // Session 77 is only set on the job. The check on the invoice line below shows it is
            // not copied there.
            job.CustomerSessionId = 77;
            Assert.Equal(CProcessingStatus.Status.Success, PrinterJobBO.insert(job).ProcessingStatus);
            int billedCustomer = 0;
            // The handler is an unnamed lambda and can't be removed with -=, so
            // ReleaseInvoiceUpdatedHandler clears it in the finally block.
            PrinterJobBO.InvoiceUpdated += id => billedCustomer = id;
            try
            {
                Assert.Equal(CProcessingStatus.Status.Success, PrinterJobBO.updateWithInvoice(job, "PrinterJobId = " + job.PrinterJobId).ProcessingStatus);
            }
            finally
            {
                PrinterJobBO.ReleaseInvoiceUpdatedHandler();
            }
            // Billing the job raises InvoiceUpdated with the customer whose invoice changed.
            Assert.Equal(customerId, billedCustomer);
            DataTable jobs = PrinterJobBO.GetPrinterJobs("tPrinterJob.PrinterJobId = " + job.PrinterJobId);
            // Price is the per-page rate: 2 a page times the job's 3 pages gives 6.
            Assert.Equal(6.0, Convert.ToDouble(jobs.Rows[0]["Price"]) * 3);
            Assert.Equal("Printed", jobs.Rows[0]["StatusString"]);
            // Only the session's usage line carries the session: the Collection report and Invoice List join the session on each such line.
            Assert.Equal(0, InvoiceDetailBO.getCount("CustomerSessionId IS NOT NULL AND InvoiceDetailId = " + job.InvoiceDetailId));

            // A second job of the session goes onto the same line (AddSale keeps one line per item and writes its quantity over all of them).
            PrinterJob second = PrinterJobBO.GetObjectFromPrintingJob(new GarriVan.Job { JobId = 8, PrinterName = "Printer-Bill", JobStatus = (int)Printer.JOBSTATUS.Printed, NoOfPages = 2, Copies = 1, SubmittedDate = DateTime.Now });
            second.CustomerId = customerId;
            Assert.Equal(CProcessingStatus.Status.Success, PrinterJobBO.insert(second).ProcessingStatus);
            Assert.Equal(CProcessingStatus.Status.Success, PrinterJobBO.updateWithInvoice(second, "PrinterJobId = " + second.PrinterJobId).ProcessingStatus);
            // The second job is billed onto the first job's invoice line.
            Assert.Equal(job.InvoiceDetailId, second.InvoiceDetailId);
            DataTable lines;
            InvoiceDetailBO.selectEntities("ItemId = " + itemId, out lines, "Quanity");
            // One line for the item, with quantity 3 + 2 = 5, the pages of both jobs.
            Assert.Equal(5, Convert.ToInt32(Assert.Single(lines.Rows.Cast<DataRow>())["Quanity"]));
            // The Printer Usage report gives each job its own pages, not the shared line's.
            DataTable usage;
            PrinterJobBO.GetPrinterUsageReport("tPrinterJob.PrinterJobId = " + second.PrinterJobId, out usage);
            // The usage report gives the second job its own 2 pages, not the 5 of the shared line.
            Assert.Equal(2, Convert.ToInt32(usage.Rows[0]["Quanity"]));

            // Removed from the bill at Close Session (Add Sale's Remove Product): the printed jobs list no longer prices the job.
            InvoiceDetailBO.update(new InvoiceDetailEntity { Active = false }, "InvoiceDetailId = " + job.InvoiceDetailId, new[] { "Active" });
            // Once the line is inactive, the job's Price reads 0 even though its job row is
            // unchanged.
            Assert.Equal(0.0, Convert.ToDouble(PrinterJobBO.GetPrinterJobs("tPrinterJob.PrinterJobId = " + job.PrinterJobId).Rows[0]["Price"]));
        }

        [Fact]
        public void DuplexJobIsBilledAtThePrintersRate()
        {
            int customerId = NewCustomer("Duplex Person", "duplexperson", "pw", 1);
            // The rate is 3 a page. The printer below has no duplex item of its own.
            int itemId = NewService("Duplex rate", 3);
            // As Print Manager Settings and Settings save a billed printer: one rate, for black-and-white and colour.
            PrinterDetailsBO.SavePrinterDetails(new PrinterDetails { PrinterDetailsId = int.MinValue, PrinterName = "Printer-Duplex", DisplayPrinterName = "Printer-Duplex", BWItemId = itemId, ColorItemId = itemId, AddToBill = true, Selected = true, Active = true });

            // A black-and-white duplex job of 4 pages and one copy.
            PrinterJob job = PrinterJobBO.GetObjectFromPrintingJob(new GarriVan.Job { JobId = 11, PrinterName = "Printer-Duplex", JobStatus = (int)Printer.JOBSTATUS.Printed, NoOfPages = 4, Copies = 1, Duplex = true, BW = true, SubmittedDate = DateTime.Now });
            job.CustomerId = customerId;
            Assert.Equal(CProcessingStatus.Status.Success, PrinterJobBO.insert(job).ProcessingStatus);
            Assert.Equal(CProcessingStatus.Status.Success, PrinterJobBO.updateWithInvoice(job, "PrinterJobId = " + job.PrinterJobId).ProcessingStatus);
            DataTable lines;
            InvoiceDetailBO.selectEntities("ItemId = " + itemId, out lines, "Quanity");
            // The duplex job is billed on the black-and-white item, and its quantity counts pages,
            // not sheets: 4, not 2.
            Assert.Equal(4, Convert.ToInt32(Assert.Single(lines.Rows.Cast<DataRow>())["Quanity"]));
        }

        [Fact]
        public void PrinterSummaryCountsTheCopiesPages()
        {
            TestDatabase.Open();
            // This job names its terminal directly and has no customer. The printer is never
            // registered, and the job is only inserted, never billed.
            PrinterJob job = PrinterJobBO.GetObjectFromPrintingJob(new GarriVan.Job { JobId = 9, PrinterName = "Printer-Copies", TerminalName = "PC-COPIES", JobStatus = (int)Printer.JOBSTATUS.Printed, NoOfPages = 3, Copies = 2, SubmittedDate = DateTime.Now });
            Assert.Equal(CProcessingStatus.Status.Success, PrinterJobBO.insert(job).ProcessingStatus);
            DataTable summary;
            PrinterJobBO.GetTerminalPrinterUsageReport("tp.TerminalName = 'PC-COPIES'", out summary);
            // The summary multiplies pages by copies: 3 pages times 2 copies gives 6.
            Assert.Equal(6, Convert.ToInt32(Assert.Single(summary.Rows.Cast<DataRow>())["Pages"]));
        }

        [Fact]
        public void FeatureUseIsCountedInTheIniFileAndClearedAfterTheReport()
        {
            // Each run gets its own file name, so earlier runs' counts can't leak into the report.
            string iniPath = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "ccm-matrix-" + Guid.NewGuid().ToString("N") + ".ini");
            // The path is static and read by both IniFileBO and SystemMatrixBO, so it must be set
            // before either is used.
            CCMBusiness.IniFile.IniFileBO.InIFilePath = iniPath;
            new CCMBusiness.IniFile.IniFileBO().IniWriteValue("Info", "CafeCode", "C1");
            CCMBusiness.SystemMatrixBO.SystemMatrixBO matrix = new CCMBusiness.SystemMatrixBO.SystemMatrixBO();
            matrix.SystemMatrixWriter("275");
            // Writing the same key twice counts it, so '275' ends at 2.
            matrix.SystemMatrixWriter("275");
            // The resolution writer stores the value given instead of a count.
            matrix.ResolutionSystemMatrixWriter("155", "1024x768");

            string report;
            Assert.Equal(CProcessingStatus.Status.Success, CCMBusiness.SystemMatrixBO.SystemMatrixBO.ReadInISystemMatrix(out report).ProcessingStatus);
            // The report is comma-separated key=value pairs in no fixed order, so the pairs are
            // sorted before comparing.
            Assert.Equal(new[] { "155=1024x768", "275=2" }, report.Split(',').OrderBy(pair => pair).ToArray());

            CCMBusiness.SystemMatrixBO.SystemMatrixBO.ClearSystemMatrixSection();
            // With its section cleared, reading the counts reports Failed.
            Assert.Equal(CProcessingStatus.Status.Failed, CCMBusiness.SystemMatrixBO.SystemMatrixBO.ReadInISystemMatrix(out report).ProcessingStatus);
            // Clearing the counts leaves the Info section's CafeCode in place.
            Assert.Equal("C1", new CCMBusiness.IniFile.IniFileBO().IniReadValue("Info", "CafeCode"));
        }

        [Fact]
        public void VisitedSitesOfAClosedSessionAreCountedIntoTheTop20OfTheTrackingFolder()
        {
            TestDatabase.Open();
            string folder = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "ccm-urls-" + Guid.NewGuid().ToString("N"));
            TerminalBO.insert(new TerminalEntity { TerminalName = "PC-URLS", TerminalCode = 7, Active = true, SubmitDate = DateTime.Now });
            // The tracking folder is laid out as root, then today's date as ddMMyyyy, then the
            // terminal's TerminalCode. The code 7 is set on PC-URLS above, so the session's
            // terminal name leads to this folder.
            string terminalFolder = System.IO.Path.Combine(folder, System.IO.Path.Combine(DateTime.Now.ToString("ddMMyyyy"), "7"));
            System.IO.Directory.CreateDirectory(terminalFolder);
            // A file belongs to the session whose id starts its name. This file is session 41's
            // and holds a.example twice and b.example once.
            System.IO.File.WriteAllLines(System.IO.Path.Combine(terminalFolder, "41_A_1000.csv"), new[] { "a.example,10:00", "b.example,10:01", "a.example,10:02" });
            // Session 42's file has to be left out, so c.example must not show up in the result.
            System.IO.File.WriteAllLines(System.IO.Path.Combine(terminalFolder, "42_B_1100.csv"), new[] { "c.example,11:00" });
            // The tracking folder comes from the UrlTrackingFilePath additional setting, which is
            // pointed at the temporary folder for this call only.
            AdditionalSettingBO.AddAdditionalSettingInDataBase(new AdditionalSetting { AdditionalSettingName = "UrlTrackingFilePath", AdditionalSettingValue = folder, Active = true, SubmitDt = DateTime.Now });
            try
            {
                URLTrackingBO.CalCulateTop20Sites(new TempSessionEntity { TerminalName = "PC-URLS", CustomerSessionId = 41 });
            }
            finally
            {
                // The finally block empties the setting again so later tests don't use the
                // temporary folder.
                AdditionalSettingBO.AddAdditionalSettingInDataBase(new AdditionalSetting { AdditionalSettingName = "UrlTrackingFilePath", AdditionalSettingValue = string.Empty });
            }

            // The result file is written at the folder's root, one site,count line per site. It
            // holds a.example with 2 and b.example with 1, and nothing from session 42.
            Assert.Equal(new[] { "a.example,2", "b.example,1" }, System.IO.File.ReadAllLines(System.IO.Path.Combine(folder, "Top20Sites.csv")));
        }

        [Fact]
        public void ServerShutdownEndsTheSessionRowItsStartOpened()
        {
            GaldaRio.Data.COleDbHelper db = TestDatabase.Open();
            // The start writes a session row and keeps its id in the cache under
            // ServerApplicationSessionId. The shutdown reads that cached id.
            ServerApplicationSessionBO.UpdateServerRunningTime();
            object sessionId = Cache.GetFromCache("ServerApplicationSessionId");
            Assert.NotNull(sessionId);
            // The row's end time is pushed to an old date, so the check below can only pass if the
            // shutdown writes a newer one.
            db.ExecuteQuery("UPDATE tServerApplicationSession SET EndTime = #01/01/2020# WHERE ServerApplicationSessionid = " + sessionId);

            Assert.Equal(CProcessingStatus.Status.Success, ServerApplicationSessionBO.UpdateServerApplicationSession().ProcessingStatus);
            // The helper returns the count as text, so it is compared with '0'. No row with this
            // id still has an end time before the cutoff.
            Assert.Equal("0", db.ExecuteScaler("SELECT COUNT(1) FROM tServerApplicationSession WHERE EndTime < #01/01/2021# AND ServerApplicationSessionid = " + sessionId));
        }

        [Fact]
        public void WatchedPrinterRecordsAJobForTheCustomerAtItsTerminal()
        {
            int customerId = NewCustomer("Job Person", "jobperson", "pw", 1);
            TerminalBO.insert(new TerminalEntity { TerminalName = "PC-PRINT", Active = true, SubmitDate = DateTime.Now });
            // A session is opened on PC-PRINT so that a job printed from that terminal can be
            // charged to its customer.
            Assert.False(TempSessionBO.CreateCustomerSesion(customerId, "PC-PRINT", false, 0));
            string printer = TestSpooler.NewPrinter();
            Assert.Contains(printer, PrinterJobBO.GetPrinterList().Cast<PrinterInfo>().Select(info => info.PrinterName));
            // The printer is registered as selected, which is what StartWatcher goes by when it
            // picks the printers to watch.
            PrinterDetailsBO.Insert(new PrinterDetails { PrinterName = printer, DisplayPrinterName = printer, Selected = true, Active = true });

            PrinterJobBO.StartWatcher();
            try
            {
                Assert.Contains(printer, PrinterJobBO.SelectedPrinterList.Cast<string>());
                // The fed document's Machine entry names PC-PRINT, and its Pages entry gives 2.
                TestSpooler.Feed(printer, "report.txt", "Machine=\\\\PC-PRINT\nUser=guest\nPages=2\nbody");
                DataTable jobs = null;
                // Jobs are recorded on the watcher's own thread, so the test polls every 250 ms
                // for at most 240 rounds, about one minute.
                for (int wait = 0; wait < 240 && (jobs == null || jobs.Rows.Count == 0); wait++)
                {
                    Thread.Sleep(250);
                    jobs = PrinterJobBO.GetPrinterJobs(string.Format("PrinterName = '{0}'", printer));
                }
                // Exactly one job row is expected: terminal PC-PRINT, that session's customer, 2
                // pages and the fed document's name.
                DataRow job = Assert.Single(jobs.Rows.Cast<DataRow>());
                Assert.Equal("PC-PRINT", job["TerminalName"]);
                Assert.Equal(customerId, Convert.ToInt32(job["CustomerId"]));
                Assert.Equal(2, Convert.ToInt32(job["NoOfPages"]));
                Assert.Equal("report.txt", job["DocumentName"]);
            }
            finally
            {
                // The printer is taken off the watched list even when an assert above fails.
                PrinterJobBO.RemoveFromSelectedPrinterList(printer);
            }
        }

        [Fact]
        public void ATerminalSetToAnotherCafeCodeIsOfferedToTheScreens()
        {
            ApplicationSettingBO.CafeCode = "CAFE1";
            string reported = null;
            TerminalBO.ChangeCafeCodeHandler onChange = (terminal, cafeCode) => reported = terminal + "/" + cafeCode;
            TerminalBO.ChangeCafeCode += onChange;
            try
            {
                // The terminal reports 'cafe1' in lower case and no change is raised, so the codes
                // are compared ignoring case. The answer carries the server's own code.
                SerializeClientLiveUpdate answer = ClientLiveUpdateBO.GetSettingObject(new SerializeClientLiveUpdate { TerminalName = "PC-CAFE", CafeCode = "cafe1" });
                Assert.Null(reported);
                Assert.Equal("CAFE1", answer.CafeCode);
                ClientLiveUpdateBO.GetSettingObject(new SerializeClientLiveUpdate { TerminalName = "PC-CAFE", CafeCode = "CAFE2" });
                // A different code raises ChangeCafeCode with the terminal's name and the code the
                // terminal reported.
                Assert.Equal("PC-CAFE/CAFE2", reported);
            }
            finally
            {
                TerminalBO.ChangeCafeCode -= onChange;
            }
        }

        [Fact]
        public void InternetUsageOfASessionIsOneInvoiceLineWhosePriceIsUpdated()
        {
            GaldaRio.Data.COleDbHelper db = TestDatabase.Open();
            // The open invoice is written directly, so no customer or session objects are needed.
            int invoiceId = db.ExecuteQueryWithIdentity("INSERT INTO tInvoice (CustomerId, InvoiceDate, Active, InvoiceComplete) VALUES (1, now(), True, False)", "Select @@Identity");
            InvoiceDetailEntity usage = new InvoiceDetailEntity { InvoiceId = invoiceId, ItemTypeId = 3, Quanity = 1, Price = 10, CustomerSessionId = 77, CustomerRatePlanId = int.MinValue, ItemId = int.MinValue, InvoiceDetailDesc = string.Empty, SubmitDt = DateTime.Now, Active = true };
            // The first call adds the usage line for session 77 at price 10.
            Zalrodex.Business.C2R.MInvoiceDetailBO.insertupdateInternetUsage(usage);
            usage.Price = 25;
            // The second call with the same session updates that line instead of adding one, so
            // one line at 25 remains.
            Zalrodex.Business.C2R.MInvoiceDetailBO.insertupdateInternetUsage(usage);

            DataTable lines = db.ExecuteDataTable("SELECT Price FROM tInvoiceDetail WHERE InvoiceId = " + invoiceId);
            Assert.Equal(25.0, Convert.ToDouble(Assert.Single(lines.Rows.Cast<DataRow>())["Price"]));
        }

        [Fact]
        public void HomeCloseSessionCompletesTheInvoiceWithTheClosingUser()
        {
            GaldaRio.Data.COleDbHelper db = TestDatabase.Open();
            int invoiceId = db.ExecuteQueryWithIdentity("INSERT INTO tInvoice (CustomerId, InvoiceDate, Active, InvoiceComplete, InUId) VALUES (4242, now(), True, False, 6)", "Select @@Identity");
            // The logged-in user is saved from the cache so it can be put back after the call.
            object user = GaldaRio.Cache.GetFromCache("LoggedInUserId");
            GaldaRio.Cache.AddToCache("LoggedInUserId", 7);
            // UpdateInvoice is private and static and is reached by reflection. If it is renamed
            // or made an instance method, GetMethod returns null and the test fails. The list item
            // only carries the customer whose open invoice is completed.
            typeof(CCMUI.ViewTerminals).GetMethod("UpdateInvoice", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static)
                .Invoke(null, new object[] { new CCMUI.CCMListViewItem { CustomerId = 4242, CustomerName = "Ann" } });
            GaldaRio.Cache.AddToCache("LoggedInUserId", user);

            // The invoice is completed with OutUId set to the user in the cache at the time, 7,
            // not to the user who opened it, 6.
            Assert.Equal("7", db.ExecuteDataTable("SELECT OutUId FROM tInvoice WHERE InvoiceId = " + invoiceId).Rows[0]["OutUId"].ToString());
        }

        [Fact]
        public void TicketStatusListOffersEachStatusOnceWithoutDeleted()
        {
            DataTable statuses;
            TicketBO.GetTicketType(out statuses);
            // The status column holds each value from 0 to 5 exactly once, in that order.
            Assert.Equal(new[] { "0", "1", "2", "3", "4", "5" }, statuses.Rows.Cast<DataRow>().Select(row => row[TicketBO.strStatusValue].ToString()));
        }
    }
}

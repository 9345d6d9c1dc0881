/*
 * Tests customer, login, session, credit and invoice data access by calling the business and DAL
 * classes, then reading rows back through them or with direct SQL on the shared test database.
 * AddCustomer and NewSession build the rows a test needs. AddCustomer makes a customer with one
 * login; NewSession adds a tSession row, a customer session and two terminal stints, the second
 * with no end time. All tests write to the one database file opened by TestDatabase and rows stay
 * between tests, so each test uses its own login ids and session numbers (9101 to 9104) and checks
 * only its own rows. Most calls first assert Success on the returned CProcessingStatus, so a
 * failing query shows as a status mismatch before any data check.
 */
using System;
using System.Data;
using System.Linq;
using CCMBusiness;
using CCMDAL;
using CCMEntities;
using GaldaRio;
using GaldaRio.Data;
using GaldaRio.DataType;
using Xunit;
using Zalrodex.Business.C2R;

namespace CCMUI.Tests
{
    /// <summary>The customer, login and session data access through the business objects that call it, on the
    /// temporary database made from CCM.sql.</summary>
    public class DalTests
    {
        /// <summary>
        /// Short alias for the status every business call here is expected to return.
        /// </summary>
        private const CProcessingStatus.Status Success = CProcessingStatus.Status.Success;

        private static CustomerEntity AddCustomer(string xiName, string xiLoginId, out CustomerLoginEntity xoLogin)
        {
            // Opening first sets the shared connection string to the test file before any business
            // object runs a query.
            TestDatabase.Open();
            var customer = new CustomerEntity { CustomerName = xiName, MobileNo = "555 0101", IDCardType = "Passport", Active = true, CustomerTypeId = 1 };
            xoLogin = new CustomerLoginEntity { LoginId = xiLoginId, Pwd = "old", Active = true, SubmitDt = DateTime.Now, LoginType = 2 };
            // One call writes both rows. The asserts show it fills CustomerId on the customer and
            // copies it into the login, which later inserts and conditions rely on.
            Assert.Equal(Success, MCustomerBO.AddCustomer(customer, xoLogin).ProcessingStatus);
            Assert.True(customer.CustomerId > 0);
            Assert.Equal(customer.CustomerId, xoLogin.CustomerId);
            return customer;
        }

        [Fact]
        public void CustomerUpdateWritesOnlyTheNamedColumnsAndTheListsFindTheCustomer()
        {
            CustomerLoginEntity login;
            CustomerEntity customer = AddCustomer("Dal Customer", "dalcust1", out login);
            customer.CustomerName = "Dal Customer Renamed";
            customer.MobileNo = "999";
            // An update with a condition and a column list writes only CustomerName. MobileNo was
            // changed to "999" in memory, but the row read back still holds "555 0101".
            Assert.Equal(Success, MCustomerBO.update(customer, "CustomerId = " + customer.CustomerId, "CustomerName").ProcessingStatus);
            var found = new CustomerEntity();
            Assert.Equal(Success, MCustomerBO.selectEntity(customer.CustomerId, found).ProcessingStatus);
            Assert.Equal("Dal Customer Renamed", found.CustomerName);
            Assert.Equal("555 0101", found.MobileNo);

            DataTable list, details, export;
            // The customers screen's Credit Amount column reads the customer's open credit from this list.
            Assert.Equal(Success, MCreditBO.InsertCredit(new CreditEntity { CustomerId = customer.CustomerId, CreditAmount = 15, Active = true, SubmitDt = DateTime.Now }).ProcessingStatus);
            var criteria = new CustomerEntity();
            // A lower-case fragment finds the mixed-case name "Dal Customer Renamed", so this
            // search matches part of the name regardless of case.
            criteria.SearchItemCollection.AddToSearchItem("tCustomer", "CustomerName", SearchItemExpression.LIKE, "customer renamed");
            Assert.Equal(Success, MCustomerBO.SearchCustomers(criteria, out list).ProcessingStatus);
            // The list carries the login id under the column UserId; the next line reads the
            // credit inserted above as CreditAmount 15.
            Assert.Equal("dalcust1", ((DataRow)Assert.Single(list.Rows))["UserId"]);
            Assert.Equal(15.0, Convert.ToDouble(((DataRow)Assert.Single(list.Rows))["CreditAmount"]));
            // Both report methods take raw WHERE text. This one qualifies columns with tCustomer,
            // while the export call below uses a bare column name.
            MCustomerBO.GetFilterCustomerDataForReport("tCustomer.Active = True And tCustomer.CustomerId = " + customer.CustomerId, out details);
            Assert.Equal("dalcust1", ((DataRow)Assert.Single(details.Rows))["UserId"]);
            MCustomerBO.GetFilterDataForExportAllCustomerDetailReport("Active = True", out export);
            Assert.Contains(export.Rows.Cast<DataRow>(), r => Convert.ToInt32(r["CustomerId"]) == customer.CustomerId);
            // The pattern "dalcus" matches only dalcust1 among the logins this class creates, so
            // the count is exactly 1.
            Assert.Equal(1, CustomerLoginBO.getCount(MCustomerBO.getCustomerLoginCountbyPattern("dalcus")));
        }

        [Fact]
        public void LoginUpdateWithoutConditionChangesOnlyItsOwnRow()
        {
            CustomerLoginEntity first, second;
            AddCustomer("Login One", "dallogin1", out first);
            CustomerEntity other = AddCustomer("Login Two", "dallogin2", out second);
            first.Pwd = "new";
            // Update with only the entity changes the row identified by first's own key. The
            // password becomes "new", LoginType stays 2, and second's password, read next, stays
            // "old".
            Assert.Equal(Success, CustomerLoginBO.update(first).ProcessingStatus);
            var found = new CustomerLoginEntity();
            Assert.Equal(Success, CustomerLoginBO.selectEntity(first.CustomerLoginId, found).ProcessingStatus);
            Assert.Equal("new", found.Pwd);
            Assert.Equal(2, found.LoginType);
            DataTable rows;
            // With a column list, only Pwd is selected for the login found by "dallogin2".
            CustomerLoginBO.selectEntities(MCustomerBO.getCustomerLogin("dallogin2"), out rows, "Pwd");
            Assert.Equal("old", ((DataRow)Assert.Single(rows.Rows))["Pwd"]);

            // Deleting by customer id removes that customer's login, so a count by its login id
            // then gives 0.
            Assert.Equal(Success, CustomerLoginBO.delete("CustomerId = " + other.CustomerId).ProcessingStatus);
            Assert.Equal(0, CustomerLoginBO.getCount(MCustomerBO.getCustomerLogin("dallogin2")));
        }

        /// <summary>An Active C2R session id of a new customer: its customer session (10 minutes so far) and two stints
        /// on PC-7, the second still open.</summary>
        private static CustomerSessionEntity NewSession(int xiSessionId, out CustomerEntity xoCustomer)
        {
            CustomerLoginEntity login;
            // The login id includes the session number, so each session test gets its own
            // customer.
            xoCustomer = AddCustomer("Session Customer " + xiSessionId, "dalsession" + xiSessionId, out login);
            COleDbHelper db = TestDatabase.Open();
            // The tSession row is written by SQL with SessionStatus 4, the value
            // SessionIdListsAndReportsShowTheSessionAndItsStints later reads back as Status.
            db.ExecuteQuery("INSERT INTO tSession (SessionId, CustomerId, SessionStatus, SlotTime, PaidTime) VALUES (" + xiSessionId + ", " + xoCustomer.CustomerId + ", 4, -1, 0)");
            var session = new CustomerSessionEntity { CustomerId = xoCustomer.CustomerId, SessionId = xiSessionId, TerminalName = "PC-7", FromDate = DateTime.Now,
                                                      SubmitDate = DateTime.Now, Active = true, LoginType = 1, Minutes = 10, TotalAmount = 12.5 };
            // The insert fills CustomerSessionId, which both stints below use as their foreign
            // key.
            Assert.Equal(Success, CustomerSessionBO.insert(session).ProcessingStatus);
            Assert.True(session.CustomerSessionId > 0);
            // The first stint is closed with 10 minutes. The second, on the next line, has no ToDt
            // or Minutes, which leaves it open.
            db.ExecuteQuery("INSERT INTO tCustomerSessionTerminal (CustomerSessionId, TerminalName, FromDt, ToDt, Minutes, Active) VALUES (" + session.CustomerSessionId + ", 'PC-7', now(), now(), 10, True)");
            db.ExecuteQuery("INSERT INTO tCustomerSessionTerminal (CustomerSessionId, TerminalName, FromDt, Active) VALUES (" + session.CustomerSessionId + ", 'PC-7', now(), True)");
            return session;
        }

        [Fact]
        public void ClearingASessionIdClosesTheOpenStintAddsItsMinutesAndFreesTheTerminal()
        {
            CustomerEntity customer;
            CustomerSessionEntity session = NewSession(9101, out customer);
            // The temp row ties session 9101 to PC-7, which makes isSessionUsedAtClient true until
            // the session is cleared.
            var temp = new TempSessionEntity { TerminalName = "PC-7", CustomerId = customer.CustomerId, CustomerSessionId = session.CustomerSessionId, SessionId = 9101,
                                               SessionStatus = "Login", FromDate = new DateTime(2026, 1, 2, 10, 0, 0), ToDate = new DateTime(2026, 1, 2, 10, 5, 0) };
            Assert.Equal(Success, TempSessionBO.insert(temp).ProcessingStatus);
            Assert.True(MCloseSessionBO.isSessionUsedAtClient(9101));

            // Clearing closes the open stint, and the checks below trace the result. Both stints
            // end up with a ToDt, the open one gets 7 minutes, and the customer session's total
            // becomes 10 + 7 = 17.
            Assert.Equal(Success, MCloseSessionBO.ClearSession(9101, 2, null).ProcessingStatus);
            Assert.False(MCloseSessionBO.isSessionUsedAtClient(9101));
            // Ordering by id puts the closed stint first, matching the expected minutes 10, 7.
            DataTable stints = TestDatabase.Open().ExecuteDataTable("SELECT Minutes, ToDt FROM tCustomerSessionTerminal WHERE CustomerSessionId = " + session.CustomerSessionId + " ORDER BY CustomerSessionTerminalId");
            Assert.All(stints.Rows.Cast<DataRow>(), r => Assert.NotEqual(DBNull.Value, r["ToDt"]));
            Assert.Equal(new[] { 10, 7 }, stints.Rows.Cast<DataRow>().Select(r => Convert.ToInt32(r["Minutes"])).ToArray());
            var closed = new CustomerSessionEntity();
            CustomerSessionBO.selectEntity(session.CustomerSessionId, closed);
            Assert.Equal(17, closed.Minutes);
        }

        [Fact]
        public void TempSessionIsFoundUpdatedAndDeletedByItsTerminal()
        {
            TestDatabase.Open();
            // This temp row has no customer session, only a terminal and a session number.
            var temp = new TempSessionEntity { TerminalName = "PC-TEMP", CustomerId = 77, SessionStatus = "Login", FromDate = DateTime.Now, LoginType = 2, SessionId = 9104 };
            Assert.Equal(Success, TempSessionBO.insert(temp).ProcessingStatus);
            Assert.True(temp.TempSessionId > 0);
            temp.TransferSession = true;
            // Updating by terminal name writes only TransferSession. The row found afterwards by
            // SessionId has the same id and still holds CustomerId 77.
            Assert.Equal(Success, TempSessionBO.update(temp, "TerminalName = 'PC-TEMP'", "TransferSession").ProcessingStatus);
            var found = new TempSessionEntity();
            Assert.Equal(Success, TempSessionBO.selectEntity("SessionId = 9104", found).ProcessingStatus);
            Assert.Equal(temp.TempSessionId, found.TempSessionId);
            Assert.True(found.TransferSession);
            Assert.Equal(77, found.CustomerId);
            Assert.Equal(1, TempSessionBO.getCount("TerminalName = 'PC-TEMP' AND TransferSession = True"));
            Assert.Equal(Success, TempSessionBO.delete("TerminalName = 'PC-TEMP'").ProcessingStatus);
            // After the delete, the DAL's SelectEntity returns false rather than failing.
            Assert.False(TempSessionDAL.SelectEntity("SessionId = 9104", new TempSessionEntity()));
        }

        [Fact]
        public void HistoryAndDailyRegisterReportsShowTheSessionsStintsWithTheLoginTypeAsText()
        {
            CustomerEntity customer;
            CustomerSessionEntity session = NewSession(9102, out customer);
            session.Minutes = 40;
            session.Paused = true;
            // The column list names "IsPaused" while the entity property is Paused, so update
            // takes database column names rather than property names.
            Assert.Equal(Success, CustomerSessionBO.update(session, "CustomerSessionId = " + session.CustomerSessionId, "Minutes", "IsPaused").ProcessingStatus);
            var found = new CustomerSessionEntity();
            Assert.Equal(Success, CustomerSessionBO.selectEntity("SessionId = 9102", found).ProcessingStatus);
            Assert.Equal(40, found.Minutes);
            Assert.True(found.Paused);
            Assert.Equal("PC-7", found.TerminalName);

            // The same text is passed as both bounds, so the reports cover just today, when
            // NewSession wrote its rows.
            string day = StringUtils.DateToString(DateTime.Today);
            DataTable history, register;
            Assert.Equal(Success, CustomerSessionBO.GetDataForCustomerHistoryReport(out history, customer.CustomerId.ToString(), day, day).ProcessingStatus);
            // Two rows, one per stint NewSession made. Each carries GetLoginType(1)'s text for
            // LoginType and the customer's name.
            Assert.Equal(2, history.Rows.Count);
            Assert.Equal(CustomerSessionBO.GetLoginType(1), history.Rows[0]["LoginType"]);
            Assert.Equal(customer.CustomerName, history.Rows[0]["Name"]);
            // The condition is passed raw, with today's date between # signs as Jet date literals.
            Assert.Equal(Success, CustomerLoginBO.GetDailyRegisteredUSerData("tCustomerSession.Active = True AND tCustomer.Active = True AND tCustomerSessionTerminal.Active = True AND DateValue(tCustomerSession.SubmitDt) BETWEEN #"
                + day + "# AND #" + day + "#", out register).ProcessingStatus);
            // Only this customer's rows are counted, because other session tests add rows on the
            // same day.
            Assert.Equal(2, register.Rows.Cast<DataRow>().Count(r => (string)r["Name"] == customer.CustomerName));
        }

        [Fact]
        public void SessionIdListsAndReportsShowTheSessionAndItsStints()
        {
            CustomerEntity customer;
            CustomerSessionEntity session = NewSession(9103, out customer);
            DataTable open, all, stints, header, autoClose;
            // NewSession's session is active, not open, so it must be missing from the open list
            // yet present in the full list.
            Assert.Equal(Success, MCustomerSessionBO.GetOpenSessionDetails(out open).ProcessingStatus);
            // The exit window lists open tokens alone: an active one is not its to close or pause.
            Assert.DoesNotContain(open.Rows.Cast<DataRow>(), r => Convert.ToInt32(r["SessionId"]) == 9103);
            Assert.Equal(Success, MCustomerSessionBO.GetAllSessionDetails(out all).ProcessingStatus);
            Assert.Contains(all.Rows.Cast<DataRow>(), r => Convert.ToInt32(r["SessionId"]) == 9103);
            Assert.Equal(Success, MCloseSessionBO.GetCustomerSessionDetails(9103, out stints).ProcessingStatus);
            Assert.Equal(2, stints.Rows.Count);
            Assert.Equal(Success, MCustomerBO.GetFilterDataForSearchSessionIDReport("SessionId = 9103", out header).ProcessingStatus);
            // The header report shows tSession's SessionStatus 4, as NewSession inserted it.
            Assert.Equal(4, Convert.ToInt32(((DataRow)Assert.Single(header.Rows))["Status"]));
            Assert.Equal(Success, MCustomerBO.GetFilterDataForSubReportSearchSessionCustomerIDReport("CustomerId = " + customer.CustomerId, out stints).ProcessingStatus);
            Assert.Equal(2, stints.Rows.Count);
            // The last argument is passed through into every row's ViewDetails column; the two
            // rows are NewSession's two stints.
            autoClose = CustomerSessionDAL.GetAutoCloseSessionData(session.CustomerSessionId, "PC-7", "View");
            Assert.Equal(2, autoClose.Rows.Count);
            Assert.Equal("View", autoClose.Rows[0]["ViewDetails"]);
        }

        [Fact]
        public void AnInsertedCreditKeepsItsOwnId()
        {
            CustomerLoginEntity login;
            CustomerEntity customer = AddCustomer("Credit Customer", "dalcredit", out login);
            var credit = new CreditEntity { CustomerId = customer.CustomerId, CreditAmount = 5, Active = true, SubmitDt = DateTime.Now };
            // The DAL insert is called directly, and it must write the new id back into
            // credit.CreditId.
            Assert.Equal(Success, CreditDAL.Insert(credit).ProcessingStatus);
            // The key is the new credit's own id, which later updates of this credit go by.
            Assert.Equal(TestDatabase.Open().ExecuteScalerInteger("SELECT CreditId FROM tCredit WHERE CustomerId = " + customer.CustomerId), credit.CreditId);
        }

        [Fact]
        public void CollectionAndInvoiceListReportsShowACompletedInvoiceWithItsCredit()
        {
            CustomerLoginEntity login;
            CustomerEntity customer = AddCustomer("Invoice Customer", "dalinvoice", out login);
            // The program's next number, so no invoice the program makes can share it.
            string number = InvoiceBO.GetUniqueKey();
            var invoice = new InvoiceEntity { InvoiceDate = DateTime.Now, CustomerId = customer.CustomerId, TotalAmount = 30, InvoiceNumber = number, CustomerName = customer.CustomerName,
                                              InvoiceComplete = true, Active = true };
            // The insert fills InvoiceId, which the detail line and the credit below refer to.
            Assert.Equal(Success, InvoiceDAL.Insert(invoice).ProcessingStatus);
            // The type-3 line of 30 is what the collection report later shows as InternetUsage 30.
            Assert.Equal(Success, InvoiceDetailBO.insert(new InvoiceDetailEntity { InvoiceId = invoice.InvoiceId, ItemTypeId = 3, Price = 30, Quanity = 1, SubmitDt = DateTime.Now, Active = true }).ProcessingStatus);
            Assert.Equal(Success, CreditDAL.Insert(new CreditEntity { InvoiceId = invoice.InvoiceId, CustomerId = customer.CustomerId, CreditAmount = 5, Active = true }).ProcessingStatus);

            // The report's day text is read back in the current culture, which the start makes agree with the short date format.
            TestDatabase.InCulture("en-GB", () =>
            {
                string day = StringUtils.DateToString(DateTime.Today);
                DataTable collection, list;
                Assert.Equal(Success, InvoiceDetailBO.GetDataForCollectionReport(out collection, day, day).ProcessingStatus);
                // The customer's row is matched by the start of CustomerName and must be the only
                // one.
                DataRow collected = collection.Rows.Cast<DataRow>().Single(r => ((string)r["CustomerName"]).StartsWith(customer.CustomerName));
                Assert.Equal(5.0, Convert.ToDouble(collected["CreditAmount"]));
                Assert.Equal(30.0, Convert.ToDouble(collected["InternetUsage"]));
                Assert.Equal(Success, InvoiceDetailBO.GetDataForInvoiceListReport(out list, day, day).ProcessingStatus);
                // The invoice list row is found by its unique number, with the credit of 5 shown
                // beside it.
                Assert.Contains(list.Rows.Cast<DataRow>(), r => Convert.ToString(r["InvoiceNumber"]) == number && Convert.ToDouble(r["CreditAmount"]) == 5.0);
            });
        }

        [Fact]
        public void CollectionReportShowsAMembersSessionOnceAsAMember()
        {
            CustomerLoginEntity login;
            CustomerEntity customer = AddCustomer("Member Customer", "dalmember", out login);
            // A member registered at a terminal (CustomerTypeStatus True), on a package for the session.
            TestDatabase.Open().ExecuteQuery("UPDATE tCustomer SET CustomerTypeId = 2, CustomerTypeStatus = True WHERE CustomerId = " + customer.CustomerId);
            // A session on rate plan 1 with 7 minutes, which the 0 line below links to the
            // invoice.
            var session = new CustomerSessionEntity { CustomerId = customer.CustomerId, CustomerRatePlanId = 1, FromDate = DateTime.Now, ToDate = DateTime.Now, SubmitDate = DateTime.Now, Active = true, Minutes = 7 };
            Assert.Equal(Success, CustomerSessionBO.insert(session).ProcessingStatus);
            var invoice = new InvoiceEntity { InvoiceDate = DateTime.Now, CustomerId = customer.CustomerId, TotalAmount = 10, InvoiceNumber = InvoiceBO.GetUniqueKey(), CustomerName = customer.CustomerName,
                                              InvoiceComplete = true, Active = true };
            Assert.Equal(Success, InvoiceDAL.Insert(invoice).ProcessingStatus);
            // A product sold during the session and the session's 0 line, as the close of a member's session stores them.
            // Its own product (no longer sold, so the sale screens other tests drive do not offer it), not an item id a later test's new item gets.
            int itemId = TestDatabase.Open().ExecuteQueryWithIdentity("INSERT INTO tItem (ItemName, ItemTypeId, SalesPrice, Active, SubmitDt) VALUES ('Dal Product', 1, 10, False, now())", "Select @@Identity");
            Assert.Equal(Success, InvoiceDetailBO.insert(new InvoiceDetailEntity { InvoiceId = invoice.InvoiceId, ItemId = itemId, ItemTypeId = 1, Price = 10, Quanity = 1, SubmitDt = DateTime.Now, Active = true }).ProcessingStatus);
            // The product line of 10 and the session's 0 line give one collection row for the
            // customer, with Type "Member" and ProductServices 10.
            Assert.Equal(Success, InvoiceDetailBO.insert(new InvoiceDetailEntity { InvoiceId = invoice.InvoiceId, CustomerSessionId = session.CustomerSessionId, ItemTypeId = 3, Price = 0, Quanity = 1, SubmitDt = DateTime.Now, Active = true }).ProcessingStatus);

            TestDatabase.InCulture("en-GB", () =>
            {
                string day = StringUtils.DateToString(DateTime.Today);
                DataTable collection;
                Assert.Equal(Success, InvoiceDetailBO.GetDataForCollectionReport(out collection, day, day).ProcessingStatus);
                DataRow collected = collection.Rows.Cast<DataRow>().Single(r => ((string)r["CustomerName"]).StartsWith(customer.CustomerName));
                Assert.Equal("Member", collected["Type"]);
                Assert.Equal(10.0, Convert.ToDouble(collected["ProductServices"]));
            });
        }
    }
}

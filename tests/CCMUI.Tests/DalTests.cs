using System;
using System.Data;
using System.Linq;
using CCMDAL;
using CCMEntities;
using GaldaRio;
using GaldaRio.Data;
using Xunit;

namespace CCMUI.Tests
{
    /// <summary>The customer, login and session DAL classes on the temporary database made from CCM.sql.</summary>
    public class DalTests
    {
        private const CProcessingStatus.Status Success = CProcessingStatus.Status.Success;

        private static CustomerEntity NewCustomer(string xiName)
        {
            var customer = new CustomerEntity { CustomerName = xiName, MobileNo = "555 0101", IDCardType = "Passport", Active = true, CustomerTypeId = 1 };
            Assert.Equal(Success, CustomerDAL.insert(customer).ProcessingStatus);
            Assert.True(customer.CustomerId > 0);
            return customer;
        }

        [Fact]
        public void CustomerUpdateWritesOnlyTheNamedColumnsAndTheListsFindTheCustomer()
        {
            TestDatabase.Open();
            CustomerEntity customer = NewCustomer("Dal Customer");
            var login = new CustomerLoginEntity { CustomerId = customer.CustomerId, LoginId = "dalcust1", Pwd = "pw", Active = true, SubmitDt = DateTime.Now };
            Assert.Equal(Success, CustomerLoginDAL.insert(login).ProcessingStatus);

            customer.CustomerName = "Dal Customer Renamed";
            customer.MobileNo = "999";
            Assert.Equal(Success, CustomerDAL.update(customer, "CustomerId = " + customer.CustomerId, "CustomerName").ProcessingStatus);
            DataSet ds;
            CustomerDAL.selectEntities("CustomerId = " + customer.CustomerId, out ds);
            var found = new CustomerEntity();
            CustomerDAL.createEntity(ds, found);
            Assert.Equal("Dal Customer Renamed", found.CustomerName);
            Assert.Equal("555 0101", found.MobileNo);
            Assert.True(found.Active);

            DataTable list;
            Assert.Equal(Success, CustomerDAL.GetMiniCustomerList("tCustomerLogin.UserId = 'DALCUST1'", out list).ProcessingStatus);
            Assert.Equal(customer.CustomerId, Convert.ToInt32(((DataRow)Assert.Single(list.Rows))["CustomerId"]));
            DataTable details;
            CustomerDAL.GetFilterCustomerDataForReport("tCustomer.Active = True And tCustomer.CustomerId = " + customer.CustomerId, out details);
            Assert.Equal("dalcust1", ((DataRow)Assert.Single(details.Rows))["UserId"]);
            DataTable export;
            CustomerDAL.GetFilterDataForExportAllCustomerDetailReport("Active = True", out export);
            Assert.Contains(export.Rows.Cast<DataRow>(), r => Convert.ToInt32(r["CustomerId"]) == customer.CustomerId);
            Assert.Equal(1, CustomerLoginDAL.getCount(CustomerDAL.getCustomerLoginCountbyPattern("dalcus")));
        }

        [Fact]
        public void LoginUpdateWithoutConditionChangesOnlyItsOwnRow()
        {
            TestDatabase.Open();
            var first = new CustomerLoginEntity { CustomerId = NewCustomer("Login One").CustomerId, LoginId = "dallogin1", Pwd = "old", Active = true, LoginType = 2 };
            var second = new CustomerLoginEntity { CustomerId = NewCustomer("Login Two").CustomerId, LoginId = "dallogin2", Pwd = "old", Active = true };
            CustomerLoginDAL.insert(first);
            CustomerLoginDAL.insert(second);

            first.Pwd = "new";
            Assert.Equal(Success, CustomerLoginDAL.update(first, null).ProcessingStatus);
            var found = new CustomerLoginEntity();
            Assert.Equal(Success, CustomerLoginDAL.selectEntity(first.CustomerLoginId, found).ProcessingStatus);
            Assert.Equal("new", found.Pwd);
            Assert.Equal(2, found.LoginType);
            DataTable other;
            CustomerLoginDAL.selectEntities(CustomerDAL.getCustomerLogin("dallogin2"), out other, "Pwd");
            Assert.Equal("old", ((DataRow)Assert.Single(other.Rows))["Pwd"]);

            Assert.Equal(Success, CustomerLoginDAL.delete("CustomerId = " + second.CustomerId).ProcessingStatus);
            Assert.Equal(0, CustomerLoginDAL.getCount(CustomerDAL.getCustomerLogin("dallogin2")));
        }

        /// <summary>A C2R session id 4 (Active) of a new customer, with a customer session and two terminal stints, the last one open.</summary>
        private static CustomerSessionEntity NewSession(out CustomerEntity xoCustomer, int xiSessionId)
        {
            xoCustomer = NewCustomer("Session Customer " + xiSessionId);
            COleDbHelper db = TestDatabase.Open();
            db.ExecuteQuery("INSERT INTO tSession (SessionId, CustomerId, SessionStatus, SlotTime, PaidTime) VALUES (" + xiSessionId + ", " + xoCustomer.CustomerId + ", 4, -1, 0)");
            var session = new CustomerSessionEntity { CustomerId = xoCustomer.CustomerId, SessionId = xiSessionId, TerminalName = "PC-7", FromDate = DateTime.Now.AddHours(-1),
                                                      SubmitDate = DateTime.Now, Active = true, LoginType = 1, Minutes = 10, TotalAmount = 12.5 };
            Assert.Equal(Success, CustomerSessionDAL.Insert(session).ProcessingStatus);
            Assert.True(session.CustomerSessionId > 0);
            db.ExecuteQuery("INSERT INTO tCustomerSessionTerminal (CustomerSessionId, TerminalName, FromDt, ToDt, Minutes, Active) VALUES (" + session.CustomerSessionId + ", 'PC-7', now(), now(), 10, True)");
            db.ExecuteQuery("INSERT INTO tCustomerSessionTerminal (CustomerSessionId, TerminalName, FromDt, Active) VALUES (" + session.CustomerSessionId + ", 'PC-7', now(), True)");
            return session;
        }

        [Fact]
        public void SessionTerminalUpdateClosesOnlyTheOpenStint()
        {
            CustomerEntity customer;
            CustomerSessionEntity session = NewSession(out customer, 9101);
            string open = "CustomerSessionId = " + session.CustomerSessionId + " AND ToDt IS NULL";
            Assert.Equal(Success, CustomerSessionTerminalDAL.Update(new CustomerSessionTerminalEntity { ToDate = DateTime.Now, Minutes = 25 }, open, "ToDt", "Minutes").ProcessingStatus);
            DataTable stints = TestDatabase.Open().ExecuteDataTable("SELECT Minutes FROM tCustomerSessionTerminal WHERE CustomerSessionId = " + session.CustomerSessionId + " AND ToDt IS NOT NULL ORDER BY Minutes");
            Assert.Equal(new[] { 10, 25 }, stints.Rows.Cast<DataRow>().Select(r => Convert.ToInt32(r["Minutes"])).ToArray());
        }

        [Fact]
        public void CustomerSessionUpdateAndTheHistoryReportOfItsCustomer()
        {
            CustomerEntity customer;
            CustomerSessionEntity session = NewSession(out customer, 9102);
            session.Minutes = 40;
            session.Paused = true;
            Assert.Equal(Success, CustomerSessionDAL.Update(session, "CustomerSessionId = " + session.CustomerSessionId, "Minutes", "IsPaused").ProcessingStatus);
            DataSet ds;
            CustomerSessionDAL.SelectEntities("SessionId = 9102", out ds);
            var found = new CustomerSessionEntity();
            Assert.Equal(Success, CustomerSessionDAL.CreateEntity(ds, found).ProcessingStatus);
            Assert.Equal(40, found.Minutes);
            Assert.True(found.Paused);
            Assert.Equal("PC-7", found.TerminalName);
            Assert.Equal(1, CustomerSessionDAL.GetCount("SessionId = 9102"));

            string day = GaldaRio.DataType.StringUtils.DateToString(DateTime.Today);
            DataTable history;
            Assert.Equal(Success, CustomerSessionDAL.GetDataForCustomerHistoryReport(" tCustomerSession.Active = True And tCustomer.Active = True And tCustomerSessionTerminal.Active = True And DateValue(tCustomerSession.SubmitDt) Between #"
                + day + "# and #" + day + "#  AND tCustomerSession.CustomerId = " + customer.CustomerId + "  ORDER BY tCustomerSession.SubmitDt Desc, TimeValue(tCustomerSession.FromDt) Asc ", out history).ProcessingStatus);
            Assert.Equal(2, history.Rows.Count);
            history.Rows[0]["LoginType"] = "Ticket";
            Assert.Equal("Session Customer 9102", history.Rows[0]["Name"]);

            DataTable register = TestDatabase.Open().ExecuteDataTable(CustomerLoginDAL.getSelectQueryForDailyRegisteredUserCCM("tCustomerSession.Active = True AND tCustomer.Active = True AND tCustomerSessionTerminal.Active = True AND DateValue(tCustomerSession.SubmitDt) BETWEEN #"
                + day + "# AND #" + day + "#"));
            Assert.Equal(2, register.Rows.Cast<DataRow>().Count(r => (string)r["Name"] == "Session Customer 9102"));
            DataTable billed;
            Assert.Equal(Success, CustomerLoginDAL.GetDailyRegisteredUSerData("DateValue(tInvoice.InvoiceDate) = #" + day + "#", out billed).ProcessingStatus);
        }

        [Fact]
        public void SessionIdListsAndReportsShowTheSessionAndItsStints()
        {
            CustomerEntity customer;
            CustomerSessionEntity session = NewSession(out customer, 9103);
            DataTable open, all, stints, header, autoClose;
            Assert.Equal(Success, CustomerSessionDAL.GetOpenSessionDetails(out open).ProcessingStatus);
            Assert.Contains(open.Rows.Cast<DataRow>(), r => Convert.ToInt32(r["SessionId"]) == 9103 && (string)r["CustomerName"] == customer.CustomerName);
            Assert.Equal(Success, CustomerSessionDAL.GetAllSessionDetails(out all).ProcessingStatus);
            Assert.Contains(all.Rows.Cast<DataRow>(), r => Convert.ToInt32(r["SessionId"]) == 9103);
            Assert.Equal(Success, CustomerSessionDAL.GetAllSessionDetails(9103, out stints).ProcessingStatus);
            Assert.Equal(2, stints.Rows.Count);
            Assert.Equal(Success, CustomerDAL.GetFilterDataForSearchSessionIDReport("SessionId = 9103", out header).ProcessingStatus);
            Assert.Equal(4, Convert.ToInt32(((DataRow)Assert.Single(header.Rows))["Status"]));
            Assert.Equal(Success, CustomerDAL.GetFilterDataForSubReportSearchSessionCustomerIDReport("CustomerId = " + customer.CustomerId, out stints).ProcessingStatus);
            Assert.Equal(2, stints.Rows.Count);
            autoClose = CustomerSessionDAL.GetAutoCloseSessionData(session.CustomerSessionId, "PC-7", "View");
            Assert.Equal(2, autoClose.Rows.Count);
            Assert.Equal("View", autoClose.Rows[0]["ViewDetails"]);
            Assert.Equal(12.5, Convert.ToDouble(autoClose.Rows[0]["TotalAmount"], System.Globalization.CultureInfo.InvariantCulture));
        }

        [Fact]
        public void TempSessionIsFoundUpdatedAndDeletedByItsTerminal()
        {
            TestDatabase.Open();
            var temp = new TempSessionEntity { TerminalName = "PC-TEMP", CustomerId = 77, SessionStatus = "Login", FromDate = DateTime.Now, LoginType = 2, SessionId = 9104 };
            Assert.True(TempSessionDAL.Insert(temp));
            Assert.True(temp.TempSessionId > 0);
            temp.TransferSession = true;
            Assert.True(TempSessionDAL.Update(temp, "TerminalName = 'PC-TEMP'", "TransferSession"));
            var found = new TempSessionEntity();
            Assert.True(TempSessionDAL.SelectEntity("SessionId = 9104", found));
            Assert.Equal(temp.TempSessionId, found.TempSessionId);
            Assert.True(found.TransferSession);
            Assert.Equal(77, found.CustomerId);
            Assert.Equal(1, TempSessionDAL.GetCount("TerminalName = 'PC-TEMP' AND TransferSession = True"));
            Assert.True(TempSessionDAL.Delete("TerminalName = 'PC-TEMP'"));
            Assert.False(TempSessionDAL.SelectEntity("SessionId = 9104", new TempSessionEntity()));
        }
    }
}

/*
 * Checks two report paths on the test database. An invoice with one membership-charge line,
 * written through the data and business layers, must show its price in the invoice list report's
 * MembershipPackage column. The customer drop-down query must put a row with a null CustomerId
 * ahead of the real customers. Both tests start with AddCustomer, which opens the database and
 * fails the test if the add does not succeed, and then read CustomerId from the entity it returns.
 */
using System;
using System.Data;
using System.Linq;
using CCMBusiness;
using CCMDAL;
using CCMEntities;
using GaldaRio;
using GaldaRio.DataType;
using Xunit;
using Zalrodex.Business.C2R;

namespace CCMUI.Tests
{
    /// <summary>Faults found walking the customer, member and report jobs, on the temporary database made from CCM.sql.</summary>
    public class JobsTests
    {
        /// <summary>
        /// Every business and data call here is checked against this status, so a test stops at the
        /// first step that did not succeed.
        /// </summary>
        private const CProcessingStatus.Status Success = CProcessingStatus.Status.Success;

        /// <summary>
        /// Opens the test database itself, so it can be the first call of a test. The customer and
        /// its login are added in one MCustomerBO.AddCustomer call, and a failed add stops the test
        /// here rather than at a later lookup.
        /// </summary>
        private static CustomerEntity AddCustomer(string xiName, string xiLoginId)
        {
            TestDatabase.Open();
            var customer = new CustomerEntity { CustomerName = xiName, Active = true, CustomerTypeId = 2 };
            var login = new CustomerLoginEntity { LoginId = xiLoginId, Pwd = "pwd", Active = true, SubmitDt = DateTime.Now, LoginType = 2 };
            Assert.Equal(Success, MCustomerBO.AddCustomer(customer, login).ProcessingStatus);
            return customer;
        }

        [Fact]
        public void APackageLineWrittenAsBuyPackageWritesItCountsInTheInvoiceList()
        {
            CustomerEntity customer = AddCustomer("Package Buyer", "jobspackage");
            // The program's next number (InvoiceBO.GetUniqueKey, as BuyPackage takes it), so no invoice the program makes can share it.
            string number = InvoiceBO.GetUniqueKey();
            var invoice = new InvoiceEntity { InvoiceDate = DateTime.Now, CustomerId = customer.CustomerId, TotalAmount = 100, InvoiceNumber = number, CustomerName = customer.CustomerName,
                                              InvoiceComplete = true, Active = true };
            // The invoice row must exist before the detail line, which takes its InvoiceId from
            // this entity after the insert.
            Assert.Equal(Success, InvoiceDAL.Insert(invoice).ProcessingStatus);
            // BuyPackage.SaveInInvoiceAndInvoiceDetail sets these and leaves Active as the entity starts it.
            var line = new InvoiceDetailEntity { InvoiceId = invoice.InvoiceId, ItemId = Int32.MinValue, CustomerSessionId = Int32.MinValue, CustomerRatePlanId = 7,
                                                 ItemTypeId = Convert.ToInt32(CCMEnum.ItemType.MembershipCharge), Price = 100, Quanity = 1 };
            Assert.Equal(Success, InvoiceDetailBO.insert(line).ProcessingStatus);

            TestDatabase.InCulture("en-GB", () =>
            {
                // Both report bounds are today, so today's invoices, including the one just
                // inserted, fall in range.
                string day = StringUtils.DateToString(DateTime.Today);
                DataTable list;
                Assert.Equal(Success, InvoiceDetailBO.GetDataForInvoiceListReport(out list, day, day).ProcessingStatus);
                // Single both finds the row and fails if the number matched no row or several, so
                // the invoice must appear once however many lines it has.
                DataRow row = list.Rows.Cast<DataRow>().Single(r => Convert.ToString(r["InvoiceNumber"]) == number);
                // The single line (price 100, quantity 1, membership-charge item type) is what
                // must be counted under MembershipPackage.
                Assert.Equal(100.0, Convert.ToDouble(row["MembershipPackage"]));
            });
        }

        [Fact]
        public void CustomerDropDownListStartsWithTheSelectRowTheReportsTakeAsNoCustomer()
        {
            CustomerEntity customer = AddCustomer("Drop Down Member", "jobsdropdown");
            DataTable list;
            // The filter is passed in whole, so the list holds only this customer plus any row the
            // method adds on its own.
            CustomerBO.GetCustomerListForDropDown("tCustomer.CustomerId = " + customer.CustomerId + " ORDER BY CustomerName ASC", out list);
            // Two rows: the select row first, carrying DBNull as its id, then the customer.
            Assert.Equal(2, list.Rows.Count);
            Assert.Equal(DBNull.Value, list.Rows[0]["CustomerId"]);
            Assert.Equal(customer.CustomerId, Convert.ToInt32(list.Rows[1]["CustomerId"]));
        }
    }
}

using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using CCMBusiness;
using CCMUI;
using GaldaRio.Data;
using Microsoft.Reporting.WinForms;
using Xunit;

namespace CCMUI.Tests
{
    /// <summary>The screens of issue 9, driven through their own buttons as their menus open them.</summary>
    public class FormsTests
    {
        public FormsTests()
        {
            // What the start and the admin's login set before any screen opens.
            if (GaldaRio.ZalrodexConstants.culture == null)
            {
                GaldaRio.ZalrodexConstants.SetCulture();
            }
            TestDatabase.Open();
            GaldaRio.Cache.AddToCache(GaldaRio.ZalrodexConstants.PIDConst, GaldaRio.ZalrodexConstants.PID_CCM);
            ServerLogin.UserName = "Admin";
            ServerLogin.UId = 6;
            ServerLogin.Permission = SecurityPermissionGroupBO.getHashTableSecurityPermissionGroup(ServerLogin.UId);
        }

        private static T Find<T>(Control xiForm, string xiName) where T : Control
        {
            return (T)xiForm.Controls.Find(xiName, true).Single();
        }

        private static T Only<T>(Control xiForm) where T : Control
        {
            return xiForm.Controls.OfType<T>().Single();
        }

        /// <summary>Runs the action while a timer takes each modal form it opens: a message box is answered OK and its
        /// caption kept, any other dialog goes to xiDialog. Gives the captions of the message boxes.</summary>
        private static List<string> Driving(Action xiAction, Action<Form> xiDialog = null)
        {
            List<string> messages = new List<string>();
            List<Form> taken = new List<Form>();
            Exception failure = null;
            using (Timer timer = new Timer { Interval = 50 })
            {
                timer.Tick += delegate
                {
                    foreach (Form form in Application.OpenForms.Cast<Form>().Where(open => open.Modal && open.Visible && !taken.Contains(open)).ToArray())
                    {
                        taken.Add(form);
                        if (form.GetType().Name == "MessageBoxForm" || xiDialog == null)
                        {
                            messages.Add(form.Text);
                            form.DialogResult = DialogResult.OK;
                            continue;
                        }
                        try { xiDialog(form); }
                        catch (Exception ex) { failure = ex; form.Close(); }
                    }
                };
                timer.Start();
                xiAction();
            }
            if (failure != null)
            {
                throw new Exception("dialog", failure);
            }
            return messages;
        }

        /// <summary>Types the values into the dialog's text boxes in their order and presses its accept button.</summary>
        private static void Fill(Form xiDialog, params string[] xiValues)
        {
            foreach (var box in xiDialog.Controls.OfType<TextBox>().Zip(xiValues, (box, value) => new { box, value }))
            {
                box.box.Text = box.value;
            }
            ((Button)xiDialog.AcceptButton).PerformClick();
        }

        private static DataTable Shown(ReportForm xiReport)
        {
            xiReport.Show();
            return (DataTable)Only<ReportViewer>(xiReport).LocalReport.DataSources.Single().Value;
        }

        [Fact]
        public void ProductsServices_AddsAProductThatAddSaleSellsAndAServiceBesideIt()
        {
            Assert.Empty(Driving(() =>
            {
                using (ProductsServices products = new ProductsServices())
                {
                    products.Show();
                    DataGridView grid = Only<DataGridView>(products);
                    // Name, price, notes, then the product's opening stock, cost and warning level.
                    Find<Button>(products, "AddNewProductButton").PerformClick();
                    DataGridViewCellCollection added = grid.CurrentRow.Cells;
                    Assert.Equal(new object[] { "Forms Juice", 3.5, 12, (int)CProductService.ProductService.Product }, new object[] { added["ItemName"].Value,
                        Convert.ToDouble(added["SalesPrice"].Value), Convert.ToInt32(added["AvailableQuantity"].Value), Convert.ToInt32(added["ItemTypeId"].Value) });
                    Find<Button>(products, "AddNewServiceButton").PerformClick();
                    Assert.Equal(new object[] { "Forms Scanning", (int)CProductService.ProductService.Serivce },
                        new[] { grid.CurrentRow.Cells["ItemName"].Value, Convert.ToInt32(grid.CurrentRow.Cells["ItemTypeId"].Value) });
                }
                using (AddSale sale = new AddSale { CustomerType = "Walkin" })
                {
                    sale.Show();
                    Assert.Contains("Forms Juice", Find<ComboBox>(sale, "cmbProduct").Items.Cast<DataRowView>().Select(item => item["ItemName"]));
                }
                using (InventoryReport report = new InventoryReport())
                {
                    Assert.Equal(2, Shown(report).Select("ItemName IN ('Forms Juice', 'Forms Scanning')").Length);
                }
            }, dialog => Fill(dialog, dialog is AddNewPurchase ? new[] { "Forms Juice", "3.5", "", "12", "2", "3" } : new[] { "Forms Scanning", "4.5" })));
            // The opening stock is recorded as the product's first purchase.
            Assert.Equal(12, Convert.ToInt32(TestDatabase.Open().ExecuteScaler("SELECT Quanity FROM tPurchaseDetail INNER JOIN tItem ON tItem.ItemId = tPurchaseDetail.ItemId WHERE ItemName = 'Forms Juice'")));
        }

        private static bool SavePlan(params double[][] xiSlabs)
        {
            using (ViewRatePlan plan = new ViewRatePlan())
            {
                DataTable slabs = (DataTable)Only<DataGridView>(plan).DataSource;
                slabs.Rows.Clear();
                foreach (double[] slab in xiSlabs)
                {
                    slabs.Rows.Add((int)slab[0], (int)slab[1], slab[2]);
                }
                return plan.SaveRatePlan();
            }
        }

        [Fact]
        public void ViewRatePlan_SavesTheGuestPlanThatPricesASession()
        {
            try
            {
                Assert.Empty(Driving(() => Assert.True(SavePlan(new[] { 0, 30, 10.0 }, new[] { 30, 90, 25.0 }))));
                Assert.Equal(25, Calculator.CalculateInternetUsageAmount(DateTime.Today, 45));
                // Past the top slab, whole top slabs are charged, then the rest by its slab.
                Assert.Equal(35, Calculator.CalculateInternetUsageAmount(DateTime.Today, 100));
                // Overlapping slabs are refused with a message and the saved plan stays.
                Assert.Single(Driving(() => Assert.False(SavePlan(new[] { 0, 30, 10.0 }, new[] { 20, 90, 25.0 }))));
                Assert.Equal(25, Calculator.CalculateInternetUsageAmount(DateTime.Today, 45));
            }
            finally
            {
                // The seeded plan, which other tests price by.
                Driving(() => SavePlan(new[] { 0, 60, 20.0 }));
            }
        }

        [Fact]
        public void AddEditUser_AddsAnEmployeeWhoCanLogInWithTheGroupsPermissions()
        {
            int userId = 0;
            Assert.Empty(Driving(() =>
            {
                using (AddEditUser user = new AddEditUser())
                {
                    user.Show();
                    Find<TextBox>(user, "UserName").Text = "Forms Clerk";
                    Find<TextBox>(user, "Password").Text = "clerkpw";
                    Assert.NotEmpty(Find<CheckedListBox>(user, "SecurityGroup").CheckedItems);
                    ((Button)user.AcceptButton).PerformClick();
                    Assert.False(user.addNewCancelClicked);
                    userId = user.InsertedUserID;
                }
            }));
            // As ServerLogin checks the name and password, then reads the permissions.
            DataTable login;
            UserBO.VerifyUserData("forms clerk", "clerkpw", out login);
            DataRow row = Assert.Single(login.Rows.Cast<DataRow>());
            Assert.Equal(new object[] { userId, "clerkpw" }, new object[] { Convert.ToInt32(row["UId"]), row["Pwd"] });
            Assert.NotEmpty(SecurityPermissionGroupBO.getHashTableSecurityPermissionGroup(userId));
        }

        [Fact]
        public void ServerLogin_TheLoginMainPageAsksForOnSwitchOrUnlockEndsAcceptedSoMainPageWorksAgain()
        {
            string homepage = MainPage.homepage;
            MainPage.homepage = ServerLogin.mainPage;
            try
            {
                using (ServerLogin login = new ServerLogin { ShowInTaskbar = false })
                {
                    DialogResult result = DialogResult.None;
                    Driving(() => result = login.ShowDialog(), dialog =>
                    {
                        Find<TextBox>(dialog, "txtLoginName").Text = "admin";
                        Find<TextBox>(dialog, "txtPassword").Text = "admin";
                        ((Button)dialog.AcceptButton).PerformClick();
                    });
                    // Accepted, not cancelled: MainPage then offers the backup prompt (tsButtonSwitchEmployee_Click).
                    Assert.Equal(new object[] { DialogResult.OK, false }, new object[] { result, login.CancelEvent });
                }
            }
            finally
            {
                MainPage.homepage = homepage;
            }
        }

        [Fact]
        public void ProductActivation_ActivateLaterGoesOnToTheLoginWithoutAskingToClose()
        {
            DialogResult result = DialogResult.None;
            // As the login's reminder link shows it (ServerLogin.linkLabel1_LinkClicked).
            List<string> messages = Driving(() =>
            {
                using (ProductActivation activation = new ProductActivation())
                {
                    result = activation.ShowDialog();
                }
            }, dialog => Find<Button>(dialog, "ccmButton1").PerformClick());
            Application.OpenForms.OfType<ServerLogin>().Single().Dispose();
            Assert.Empty(messages);
            Assert.Equal(DialogResult.No, result);
        }

        [Fact]
        public void BlockWebsites_SavesTheBlockedSitesThatTheReportLists()
        {
            Assert.Empty(Driving(() =>
            {
                using (BlockWebsites block = new BlockWebsites())
                {
                    block.Show();
                    Only<FlowLayoutPanel>(block).Controls.OfType<TextBox>().Single().Text = "forms.example.org";
                    Find<Button>(block, "AddButton").PerformClick();
                    Find<Button>(block, "SaveButton").PerformClick();
                }
                using (URLBlokingReport report = new URLBlokingReport())
                {
                    Assert.Single(Shown(report).Select("Url = 'forms.example.org'"));
                }
            }));
            Assert.Single(URLBlockingBO.PopulateUrls().Select("URL = 'forms.example.org' AND URLBlockingTypeId = " + (int)URLBlockingBO.URLBlockingType.PAGE));
        }

        [Fact]
        public void Reports_ShowTheDaysSalesAdjustmentsAndClosedClients()
        {
            COleDbHelper db = TestDatabase.Open();
            Func<DataRow> today = () =>
            {
                using (SummaryCollectionReport report = new SummaryCollectionReport())
                {
                    return Assert.Single(Shown(report).Rows.Cast<DataRow>());
                }
            };
            DataRow before = null, after = null;
            Assert.Empty(Driving(() => before = today()));
            int invoiceId = db.ExecuteQueryWithIdentity("INSERT INTO tInvoice (InvoiceDate, TotalAmount, AdjustmentAmount, CustomerName, InvoiceComplete, Active, SubmitDt) VALUES (now(), 10, 2, 'Forms Buyer', True, True, now())", "Select @@Identity");
            db.ExecuteQuery("INSERT INTO tInvoiceDetail (InvoiceId, ItemId, ItemTypeId, Price, Quanity, SubmitDt, Active) VALUES (" + invoiceId + ", 1, 1, 4, 3, now(), True)");
            // An invoice not completed is no sale yet.
            int openId = db.ExecuteQueryWithIdentity("INSERT INTO tInvoice (InvoiceDate, TotalAmount, CustomerName, InvoiceComplete, Active, SubmitDt) VALUES (now(), 7, 'Forms Open', False, True, now())", "Select @@Identity");
            db.ExecuteQuery("INSERT INTO tInvoiceDetail (InvoiceId, ItemId, ItemTypeId, Price, Quanity, SubmitDt, Active) VALUES (" + openId + ", 1, 1, 7, 1, now(), True)");
            CloseCafeClientBO.CreateCloseEntry(6, "FORMS-PC", DateTime.Now, DateTime.Now.AddHours(-1), true);
            Assert.Empty(Driving(() =>
            {
                after = today();
                using (AdjustmentReport report = new AdjustmentReport())
                {
                    Assert.Equal(2.0, Convert.ToDouble(Assert.Single(Shown(report).Select("CustomerName = 'Forms Buyer'"))["DiscountPrice"]));
                }
                using (CloseCafeClientReport report = new CloseCafeClientReport())
                {
                    Assert.Equal("Admin", Assert.Single(Shown(report).Select("TerminalName = 'FORMS-PC'"))["UserName"]);
                }
            }));
            Assert.Equal(new[] { 12.0, 2.0 }, new[] { "TotalSale", "TotalDiscount" }.Select(column => Convert.ToDouble(after[column]) - Convert.ToDouble(before[column])));
        }

        [Fact]
        public void ManageMembershipPackages_AddsAPackageThatBuyPackageSells()
        {
            int customerId = TestDatabase.Open().ExecuteQueryWithIdentity("INSERT INTO tCustomer (CustomerName, Phone, Gender, Active, CustomerTypeId) VALUES ('Forms Member', '5550777', 'F', True, 1)", "Select @@Identity");
            List<object> offered = null;
            Assert.Empty(Driving(() =>
            {
                using (ManageMembershipPackages packages = new ManageMembershipPackages { CustomerID = customerId })
                {
                    packages.Show();
                    FlowLayoutPanel top = Only<FlowLayoutPanel>(packages);
                    // Name, price, minutes, validity days.
                    foreach (var box in top.Controls.OfType<TextBox>().Zip(new[] { "Forms Silver", "60", "300", "15" }, (box, value) => new { box, value }))
                    {
                        box.box.Text = box.value;
                    }
                    top.Controls.OfType<Button>().First().PerformClick();
                    Assert.Single(((DataTable)Only<DataGridView>(packages).DataSource).Select("PlanName = 'Forms Silver' AND TotalMinutes = 300"));
                    top.Controls.OfType<Button>().Last().PerformClick();
                }
            }, dialog =>
            {
                offered = Find<ComboBox>(dialog, "PackageDropDownList").Items.Cast<DataRowView>().Select(item => item["PlanName"]).ToList();
                dialog.Close();
            }));
            Assert.Contains("Forms Silver", offered);
        }

        [Fact]
        public void SearchTicket_FindsATicketByItsNumber()
        {
            CCMEntities.TicketPlanEntity plan = new CCMEntities.TicketPlanEntity { Active = true, Price = 15, GrantedMinutes = 45, TicketCount = 2, ExpiryDate = DateTime.Now.AddDays(5), ThankNote = "Thanks" };
            TicketBO.Insert(plan);
            TicketBO.GenerateTickets(plan);
            COleDbHelper db = TestDatabase.Open();
            string ticketNumber = db.ExecuteScaler("SELECT TicketNumber FROM tTicketDetail WHERE TicketPlanID = " + plan.TicketPlanId);
            try
            {
                Assert.Empty(Driving(() =>
                {
                    using (SearchTicket search = new SearchTicket())
                    {
                        search.Show();
                        DataGridView grid = Only<DataGridView>(search);
                        Assert.True(grid.Rows.Count >= 2);
                        Only<FlowLayoutPanel>(search).Controls.OfType<TextBox>().Single().Text = ticketNumber;
                        ((Button)search.AcceptButton).PerformClick();
                        Assert.Equal(ticketNumber, Convert.ToString(Assert.Single(grid.Rows.Cast<DataGridViewRow>()).Cells["TicketNumber"].Value));
                    }
                }));
            }
            finally
            {
                // AssignTicket's test sells from the unsold tickets; a second plan on sale trips its list under Mono.
                db.ExecuteQuery("DELETE FROM tTicketDetail WHERE TicketPlanID = " + plan.TicketPlanId);
                db.ExecuteQuery("DELETE FROM tMTicketPlan WHERE TicketPlanID = " + plan.TicketPlanId);
            }
        }

        [Fact]
        public void SmallEdition_UnusedTokensAreDeletedAndATokensTimerIsSet()
        {
            COleDbHelper db = TestDatabase.Open();
            int customerId = db.ExecuteQueryWithIdentity("INSERT INTO tCustomer (CustomerName, Active, CustomerTypeId) VALUES ('Forms Token', True, 1)", "Select @@Identity");
            // Two unused tokens after the last one issued.
            int first = Convert.ToInt32("0" + db.ExecuteScaler("SELECT MAX(SessionId) FROM tSession")) + 1, second = first + 1;
            foreach (int id in new[] { first, second })
            {
                db.ExecuteQuery("INSERT INTO tSession (SessionId, CustomerId, SessionStatus, SlotTime, SubmitDT, PaidTime) VALUES (" + id + ", " + customerId + ", 1, 0, now(), 0)");
            }
            // The second token's session, whose logout time the terminal is sent.
            db.ExecuteQuery("INSERT INTO tCustomerSession (CustomerId, SessionId, Minutes, FromDt, Active) VALUES (" + customerId + ", " + second + ", 0, now(), True)");
            Func<DataGridView, int[]> tokens = grid => grid.Rows.Cast<DataGridViewRow>().Select(row => Convert.ToInt32(row.Cells["SessionId"].Value)).Where(id => id >= first).ToArray();
            Assert.Empty(Driving(() =>
            {
                using (UnusedSessionIDs_Mini unused = new UnusedSessionIDs_Mini())
                {
                    unused.Show();
                    DataGridView grid = Only<DataGridView>(unused);
                    Assert.Equal(new[] { first, second }, tokens(grid));
                    grid.CurrentCell = grid.Rows.Cast<DataGridViewRow>().Single(row => Convert.ToInt32(row.Cells["SessionId"].Value) == first).Cells["SessionId"];
                    Only<Button>(unused).PerformClick();
                    Assert.Equal(new[] { second }, tokens(grid));
                }
                using (SessionTimer_Mini timer = new SessionTimer_Mini { SessionID = second })
                {
                    timer.Show();
                    Only<NumericUpDown>(timer).Value = 45;
                    ((Button)timer.AcceptButton).PerformClick();
                }
            }));
            bool timerSet;
            int remaining;
            Zalrodex.Business.C2R.MCustomerSessionBO.GetGuestLogOutTime(second, out timerSet, out remaining);
            Assert.Equal(new object[] { true, 45 }, new object[] { timerSet, remaining });
        }

        [Fact]
        public void SetUpWizards_FinishSavesThePlanRecordsTheSetupAndEndsAcceptedForTheSplashScreensNextForm()
        {
            try
            {
                DialogResult result = DialogResult.None;
                Assert.Empty(Driving(() =>
                {
                    using (SetUpWizards wizard = new SetUpWizards())
                    {
                        result = wizard.ShowDialog();
                    }
                }, wizard =>
                {
                    DataTable slabs = (DataTable)Only<DataGridView>(Only<ViewRatePlan>(wizard)).DataSource;
                    slabs.Rows.Add(60, 120, 30.0);
                    Only<Button>(wizard).PerformClick();
                }));
                // SplashScreen.SplashScreenProcess goes on to its live-update check and NextDisplayForm on OK.
                Assert.Equal(DialogResult.OK, result);
                Assert.Equal("1", ApplicationSettingBO.GetApplicationSettingsValue("WizardStatus"));
                Assert.Equal(30, Calculator.CalculateInternetUsageAmount(DateTime.Today, 90));
            }
            finally
            {
                Driving(() => SavePlan(new[] { 0, 60, 20.0 }));
            }
        }
    }
}

using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using CCMUI;
using GaldaRio.Data;
using GaldaRio.DataType;
using Xunit;

namespace CCMUI.Tests
{
    /// <summary>The existing screens of CCMUI, driven through their own controls and handlers.</summary>
    public class ScreensTests
    {
        public ScreensTests()
        {
            // What the start sets before any screen opens.
            if (GaldaRio.ZalrodexConstants.culture == null)
            {
                GaldaRio.ZalrodexConstants.SetCulture();
            }
            // What ServerLogin sets when the seeded admin logs in.
            TestDatabase.Open();
            ServerLogin.UserName = "Admin";
            ServerLogin.UId = 6;
            ServerLogin.Permission = CCMBusiness.SecurityPermissionGroupBO.getHashTableSecurityPermissionGroup(ServerLogin.UId);
        }

        private static T Find<T>(Control xiForm, string xiName) where T : Control
        {
            return (T)xiForm.Controls.Find(xiName, true).Single();
        }

        /// <summary>Docks the screen in the host as MainPage.SetCurrentForm does.</summary>
        private static void DockIn(Form xiHost, Form xiScreen)
        {
            xiScreen.TopLevel = false;
            xiScreen.FormBorderStyle = FormBorderStyle.None;
            xiScreen.Dock = DockStyle.Fill;
            xiHost.Controls.Add(xiScreen);
            xiScreen.SuspendLayout();
            xiScreen.Show();
            xiScreen.ResumeLayout();
            Application.DoEvents();
        }

        /// <summary>Lets go of the screens a test made, as the program's restart does before it disposes its screens
        /// (SplashScreen.InitializeThreadAndEvent): the business objects' screen events are cleared. Under Mono a screen once
        /// shown stays InvokeRequired on other threads after its disposal, and its BeginInvoke would throw into a later
        /// test's business call (a session close stopped half way).</summary>
        internal static void UnregisterScreens()
        {
            CCMBusiness.TerminalBO.UnRegisterEvents();
            CCMBusiness.TempSessionBO.UnregisterAutoCloseSessionHandler();
            Zalrodex.Business.C2R.MTempSessionBO.UnRegisterEvents();
        }

        /// <summary>Runs the action while answering every modal message box the screen raises with OK (or the answer given); gives their texts.</summary>
        internal static List<string> AnsweringMessages(Action xiAction, DialogResult xiAnswer = DialogResult.OK)
        {
            List<string> shown = new List<string>();
            Timer timer = new Timer { Interval = 50 };
            timer.Tick += (sender, e) =>
            {
                foreach (Form form in Application.OpenForms.Cast<Form>().ToArray())
                {
                    if (form.Modal && form.Visible)
                    {
                        shown.Add(form.Text + ": " + form.GetType().GetField("msgbox_text", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)?.GetValue(form));
                        form.DialogResult = xiAnswer;
                    }
                }
            };
            timer.Start();
            try { xiAction(); }
            finally { timer.Dispose(); }
            return shown;
        }

        [Fact]
        public void AddSale_BillsAProductToAWalkInAndWritesTheInvoice()
        {
            COleDbHelper db = TestDatabase.Open();
            // Two products: the list's first entry (by name) is billed as shown, then one picked from the list.
            int firstId = db.ExecuteQueryWithIdentity("INSERT INTO tItem (ItemName, ItemTypeId, SalesPrice, AvailableQuantity, Warninglevel, Active, SubmitDt) VALUES ('(first) Screens Coffee', 1, 1.5, 50, 5, True, now())", "Select @@Identity");
            int itemId = db.ExecuteQueryWithIdentity("INSERT INTO tItem (ItemName, ItemTypeId, SalesPrice, AvailableQuantity, Warninglevel, Active, SubmitDt) VALUES ('Screens Tea', 1, 2.5, 50, 5, True, now())", "Select @@Identity");

            List<string> messages = AnsweringMessages(() =>
            {
                using (AddSale sale = new AddSale { CustomerType = "Walkin" })
                {
                    sale.Show();
                    ComboBox products = Find<ComboBox>(sale, "cmbProduct");
                    Assert.Equal(firstId, products.SelectedValue);
                    Find<Button>(sale, "btnAddProduct").PerformClick();
                    products.SelectedValue = itemId;
                    Find<TextBox>(sale, "txtQuantity").Text = "3";
                    Find<Button>(sale, "btnAddProduct").PerformClick();
                    Find<TextBox>(sale, "txtCustomerName").Text = "Walk In Guest";
                    Find<TextBox>(sale, "txtAmountReceived").Text = "100";
                    Find<Button>(sale, "btnPay").PerformClick();
                    Assert.True(sale.DataSaved);
                }
            });
            Assert.Empty(messages);

            DataTable invoice = db.ExecuteDataTable("SELECT InvoiceId, TotalAmount, InvoiceComplete FROM tInvoice WHERE CustomerName = 'Walk In Guest'");
            DataRow row = Assert.Single(invoice.Rows.Cast<DataRow>());
            Assert.Equal(9.0, Convert.ToDouble(row["TotalAmount"]));
            DataRow[] details = db.ExecuteDataTable("SELECT ItemId, Quanity, Price FROM tInvoiceDetail WHERE InvoiceId = " + row["InvoiceId"]).Rows.Cast<DataRow>().ToArray();
            Assert.Equal(new object[] { firstId, 1.5 }, new object[] { Convert.ToInt32(details[0]["ItemId"]), Convert.ToDouble(details[0]["Price"]) });
            DataRow detail = details.Last();
            Assert.Equal(new object[] { itemId, 3, 2.5 }, new object[] { Convert.ToInt32(detail["ItemId"]), Convert.ToInt32(detail["Quanity"]), Convert.ToDouble(detail["Price"]) });
            Assert.Equal(47, Convert.ToInt32(db.ExecuteScaler("SELECT AvailableQuantity FROM tItem WHERE ItemId = " + itemId)));
        }

        /// <summary>A sale paid with the percentage discount type and no discount typed stores no discount.</summary>
        [Fact]
        public void AddSale_PaidWithAPercentageDiscountLeftBlankStoresNoDiscount()
        {
            COleDbHelper db = TestDatabase.Open();
            db.ExecuteQuery("INSERT INTO tItem (ItemName, ItemTypeId, SalesPrice, AvailableQuantity, Warninglevel, Active, SubmitDt) VALUES ('(first) Screens Juice', 1, 3, 50, 5, True, now())");
            // The texts the program reads from beside it (the tests run from elsewhere): the blank discount box is given one.
            System.Resources.ResourceManager texts = GaldaRio.ZalrodexConstants.oResourceManager;
            GaldaRio.ZalrodexConstants.oResourceManager = System.Resources.ResourceManager.CreateFileBasedResourceManager("Resources.en-in", System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "LanguageResources"), null);
            try
            {
                Assert.Empty(AnsweringMessages(() =>
                {
                    using (AddSale sale = new AddSale { CustomerType = "Walkin" })
                    {
                        sale.Show();
                        Find<Button>(sale, "btnAddProduct").PerformClick();
                        Find<ComboBox>(sale, "cmbDiscountType").SelectedIndex = 1;
                        Find<TextBox>(sale, "txtCustomerName").Text = "Percent Blank Guest";
                        Find<TextBox>(sale, "txtAmountReceived").Text = "10";
                        Find<Button>(sale, "btnPay").PerformClick();
                        Assert.True(sale.DataSaved);
                    }
                }));
            }
            finally
            {
                GaldaRio.ZalrodexConstants.oResourceManager = texts;
            }
            object adjustment = db.ExecuteScaler("SELECT AdjustmentAmount FROM tInvoice WHERE CustomerName = 'Percent Blank Guest'");
            Assert.Equal(0.0, adjustment == DBNull.Value ? 0.0 : Convert.ToDouble(adjustment));
        }

        /// <summary>Removing the sale's only line (answered Yes) leaves an empty sale: the grid, deleting its row, has no
        /// current row while it reports the selection change.</summary>
        [Fact]
        public void AddSale_RemovingTheOnlyLineLeavesAnEmptySale()
        {
            TestDatabase.Open().ExecuteQuery("INSERT INTO tItem (ItemName, ItemTypeId, SalesPrice, AvailableQuantity, Warninglevel, Active, SubmitDt) VALUES ('Screens Juice', 1, 2, 50, 5, True, now())");
            AnsweringMessages(() =>
            {
                using (AddSale sale = new AddSale { CustomerType = "Walkin" })
                {
                    sale.Show();
                    Find<Button>(sale, "btnAddProduct").PerformClick();
                    DataGridView lines = Find<DataGridView>(sale, "dgvSaleProduct");
                    lines.CurrentCell = lines.Rows[0].Cells[0];
                    Find<Button>(sale, "btnMinusProduct").PerformClick();
                    Assert.Equal(0, lines.Rows.Count);
                }
            }, DialogResult.Yes);
        }

        /// <summary>Add Sale on a customer's open invoice: taking off a billed product after more of it was added in the dialog
        /// gives the stock back what the bill took (3), not the row's 5.</summary>
        [Fact]
        public void AddSale_RemovingABilledProductAddedToAgainReturnsWhatTheBillTook()
        {
            COleDbHelper db = TestDatabase.Open();
            int itemId = db.ExecuteQueryWithIdentity("INSERT INTO tItem (ItemName, ItemTypeId, SalesPrice, AvailableQuantity, Warninglevel, Active, SubmitDt) VALUES ('Screens Soda', 1, 15, 41, 5, True, now())", "Select @@Identity");
            int customerId = db.ExecuteQueryWithIdentity("INSERT INTO tCustomer (CustomerName, Active, CustomerTypeId) VALUES ('Screens Soda Guest', True, 3)", "Select @@Identity");
            int invoiceId = db.ExecuteQueryWithIdentity("INSERT INTO tInvoice (InvoiceNumber, CustomerId, InvoiceDate, TotalAmount, Active, InvoiceComplete) VALUES ('SODA-1', " + customerId + ", now(), 45, True, False)", "Select @@Identity");
            db.ExecuteQuery("INSERT INTO tInvoiceDetail (InvoiceId, ItemId, ItemTypeId, Price, Quanity, Active) VALUES (" + invoiceId + ", " + itemId + ", 1, 15, 3, True)");
            AnsweringMessages(() =>
            {
                using (AddSale sale = new AddSale { CustomerId = customerId, TerminalName = "PC-SODA" })
                {
                    sale.Show();
                    Find<ComboBox>(sale, "cmbProduct").SelectedValue = itemId;
                    Find<TextBox>(sale, "txtQuantity").Text = "2";
                    Find<Button>(sale, "btnAddProduct").PerformClick();
                    DataGridView lines = Find<DataGridView>(sale, "dgvSaleProduct");
                    lines.CurrentCell = lines.Rows[0].Cells[0];
                    Find<Button>(sale, "btnMinusProduct").PerformClick();
                }
            }, DialogResult.Yes);
            Assert.Equal(44, Convert.ToInt32(db.ExecuteScaler("SELECT AvailableQuantity FROM tItem WHERE ItemId = " + itemId)));
        }

        /// <summary>Closing a ticket session from Home (ViewTerminals.OpenAddSaleWindowForCloseSession) bills no usage by the
        /// guest rate: the ticket paid for it.</summary>
        [Fact]
        public void AddSale_ClosingATicketSessionBillsNoUsage()
        {
            COleDbHelper db = TestDatabase.Open();
            int customerId = db.ExecuteQueryWithIdentity("INSERT INTO tCustomer (CustomerName, Active, CustomerTypeId) VALUES ('Screens Ticket', True, 3)", "Select @@Identity");
            int tempSessionId = db.ExecuteQueryWithIdentity("INSERT INTO tTempSession (FromDt, ToDt, TerminalStatus, SessionStatus, TerminalName, CustomerId, LoginType) VALUES (#"
                + DateTime.Now.AddMinutes(-30).ToString("MM/dd/yyyy HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture) + "#, now(), 'BUSY', 'Logout', 'PC-TICKET', " + customerId + ", " + (int)CCMBusiness.CustomerLoginBO.LoginType.Ticket + ")", "Select @@Identity");
            AnsweringMessages(() =>
            {
                using (AddSale sale = new AddSale { CustomerId = customerId, TempSessionId = tempSessionId, TerminalName = "PC-TICKET", IsCloseSession = true,
                                                    LoginType = (int)CCMBusiness.CustomerLoginBO.LoginType.Ticket })
                {
                    sale.Show();
                    Assert.Equal(0, Find<TextBox>(sale, "txtTotal").Text.StringToDouble());
                }
            });
        }

        /// <summary>Home's Close Session of a member's logged-out session on xiTerminal, paid with Pay.</summary>
        private static void PayOnMembersClose(int xiCustomerId, int xiTempSessionId, string xiTerminal)
        {
            AnsweringMessages(() =>
            {
                using (AddSale sale = new AddSale { CustomerId = xiCustomerId, TempSessionId = xiTempSessionId, TerminalName = xiTerminal, IsCloseSession = true,
                                                    CustomerType = CCMBusiness.CustomerBO.CustomerType.RateOrPackage.ToString() })
                {
                    sale.Show();
                    Find<Button>(sale, "btnPay").PerformClick();
                }
            }, DialogResult.Yes);
        }

        /// <summary>Closing a member's session from Home with pulse billing on charges the package whole pulses: 7 minutes
        /// at 15-minute pulses take 15 from the plan (the tile gives the member kind RateOrPackage).</summary>
        [Fact]
        public void AddSale_ClosingAMembersSessionWithPulsesChargesWholePulses()
        {
            COleDbHelper db = TestDatabase.Open();
            int customerId = db.ExecuteQueryWithIdentity("INSERT INTO tCustomer (CustomerName, Active, CustomerTypeId) VALUES ('Screens Member', True, 2)", "Select @@Identity");
            int planId = db.ExecuteQueryWithIdentity("INSERT INTO tCustomerPlan (CustomerId, TotalMinuteGranted, TotalMinutesConsumed, TimeConsumedAtSessionStart, DateOfExpiry, Active) VALUES (" + customerId + ", 300, 17, 10, now() + 30, True)", "Select @@Identity");
            int sessionId = db.ExecuteQueryWithIdentity("INSERT INTO tCustomerSession (CustomerPlanRateId, FromDt, CustomerId, Minutes, Active) VALUES (" + planId + ", now(), " + customerId + ", 7, True)", "Select @@Identity");
            db.ExecuteQuery("INSERT INTO tCustomerSessionRatePlan (CustomerSessionId, CustomerPlanRateId, Minutes, AppliedPulse, Active) VALUES (" + sessionId + ", " + planId + ", 7, 15, True)");
            int tempSessionId = db.ExecuteQueryWithIdentity("INSERT INTO tTempSession (FromDt, ToDt, TerminalStatus, SessionStatus, CustomerSessionId, TerminalName, CustomerRatePlanId, CustomerId, LoginType) VALUES (now(), now(), 'BUSY', 'Logout', "
                + sessionId + ", 'PC-PULSE', " + planId + ", " + customerId + ", 0)", "Select @@Identity");
            CCMBusiness.AdditionalSettingBO.EnablePulseBaseMembership = true;
            CCMBusiness.AdditionalSettingBO.PulseMinutes = "15";
            try
            {
                PayOnMembersClose(customerId, tempSessionId, "PC-PULSE");
            }
            finally { CCMBusiness.AdditionalSettingBO.EnablePulseBaseMembership = false; CCMBusiness.AdditionalSettingBO.PulseMinutes = string.Empty; }
            Assert.Equal(25, Convert.ToInt32(db.ExecuteScaler("SELECT TotalMinutesConsumed FROM tCustomerPlan WHERE CustomerRatePlanId = " + planId)));
        }

        /// <summary>Closing a member's session from Home with Pay stores a zero bill on the member's open invoice (the session's
        /// 0 line, a sale taken off the bill), as AddSale's member rules say.</summary>
        [Fact]
        public void AddSale_ClosingAMembersSessionStoresItsZeroBill()
        {
            COleDbHelper db = TestDatabase.Open();
            int customerId = db.ExecuteQueryWithIdentity("INSERT INTO tCustomer (CustomerName, Active, CustomerTypeId) VALUES ('Screens Zero Member', True, 2)", "Select @@Identity");
            int planId = db.ExecuteQueryWithIdentity("INSERT INTO tCustomerPlan (CustomerId, TotalMinuteGranted, TotalMinutesConsumed, DateOfExpiry, Active) VALUES (" + customerId + ", 300, 5, now() + 30, True)", "Select @@Identity");
            int sessionId = db.ExecuteQueryWithIdentity("INSERT INTO tCustomerSession (CustomerPlanRateId, FromDt, CustomerId, Minutes, Active) VALUES (" + planId + ", now(), " + customerId + ", 5, True)", "Select @@Identity");
            int invoiceId = db.ExecuteQueryWithIdentity("INSERT INTO tInvoice (InvoiceNumber, CustomerId, InvoiceDate, TotalAmount, Active, InvoiceComplete) VALUES ('ZERO-1', " + customerId + ", now(), 0, True, False)", "Select @@Identity");
            db.ExecuteQuery("INSERT INTO tInvoiceDetail (InvoiceId, CustomerSessionId, ItemTypeId, Price, Quanity, Active) VALUES (" + invoiceId + ", " + sessionId + ", 3, 0, 1, True)");
            int tempSessionId = db.ExecuteQueryWithIdentity("INSERT INTO tTempSession (FromDt, ToDt, TerminalStatus, SessionStatus, CustomerSessionId, TerminalName, CustomerRatePlanId, CustomerId, LoginType) VALUES (now(), now(), 'BUSY', 'Logout', "
                + sessionId + ", 'PC-ZERO', " + planId + ", " + customerId + ", 0)", "Select @@Identity");
            PayOnMembersClose(customerId, tempSessionId, "PC-ZERO");
            Assert.True(Convert.ToBoolean(db.ExecuteScaler("SELECT InvoiceComplete FROM tInvoice WHERE InvoiceId = " + invoiceId)));
        }

        /// <summary>Closing a session from Home offers Re-login: the button reads its whole caption (ML_ReLoginasUser).</summary>
        [Fact]
        public void AddSale_TabsFromTheCustomerDownTheFields()
        {
            using (AddSale sale = new AddSale { CustomerType = "Walkin" })
            {
                sale.Show();
                // In its panel: customer, address and date, then product, quantity and the buttons below them, as they stand.
                Assert.Equal(new[] { "txtCustomerName", "txtAddress", "datePicker", "cmbProduct", "txtQuantity", "btnAddProduct" }, MiniTests.TabStops(Find<Panel>(sale, "panelLeftSide"), 6));
            }
        }

        [Fact]
        public void AddSale_ReloginButtonReadsItsWholeCaption()
        {
            AnsweringMessages(() =>
            {
                using (AddSale sale = new AddSale { CustomerType = "Walkin", ShowReloginButton = true, ReloginButtonText = "ReLogin as User" })
                {
                    sale.Show();
                    Button relogin = Find<Button>(sale, "ReloginButton");
                    Assert.True(TextRenderer.MeasureText(relogin.Text, relogin.Font).Width < relogin.Width, relogin.Text);
                }
            });
        }

        [Fact]
        public void ViewCustomers_FindsARegisteredCustomerByName()
        {
            COleDbHelper db = TestDatabase.Open();
            int customerId = db.ExecuteQueryWithIdentity("INSERT INTO tCustomer (CustomerName, Phone, Email, Gender, Active, CustomerTypeId) VALUES ('Screens Findme', '5550123', 'findme@example.com', 'M', True, 2)", "Select @@Identity");
            db.ExecuteQuery("INSERT INTO tCustomerLogin (CustomerId, UserId, Pwd, Active, SubmitDt) VALUES (" + customerId + ", 'findme.screens.customer@example-cybercafe.com', 'x', True, now())");
            db.ExecuteQuery("INSERT INTO tCustomer (CustomerName, Phone, Gender, Active, CustomerTypeId) VALUES ('Screens Other', '5550999', 'F', True, 1)");

            List<string> names = null;
            List<string> messages = AnsweringMessages(() =>
            {
                using (ViewCustomers customers = new ViewCustomers())
                {
                    customers.Show();
                    DataGridView grid = Find<DataGridView>(customers, "CustomerGrid");
                    Assert.True(grid.Rows.Count >= 2);
                    // No search runs: the wait picture does not stand over the list's heading.
                    Assert.False(Find<PictureBox>(customers, "WaitPictureBox").Visible);
                    Find<TextBox>(customers, "NameTextBox").Text = "Findme";
                    // The login text is in the login id, not in the e-mail.
                    Find<TextBox>(customers, "LoginIDTextBox").Text = "findme.screens";
                    Find<Button>(customers, "FindButton").PerformClick();
                    // The search runs on a worker thread and fills the grid through the message loop.
                    for (int wait = 0; wait < 1000 && (grid.DataSource == null || grid.Rows.Count == 0); wait++)
                    {
                        Application.DoEvents();
                        System.Threading.Thread.Sleep(10);
                    }
                    names = grid.Rows.Cast<DataGridViewRow>().Select(gridRow => ((DataRowView)gridRow.DataBoundItem)["CustomerName"].ToString()).ToList();
                    // The ids, picture and password are hidden; the login id reads whole.
                    Assert.Equal(new[] { "CustomerName", "LoginID", "CustomerType", "RegistrationDate", "Mobile", "CreditAmount", "IsBlockCustomer" },
                        grid.Columns.Cast<DataGridViewColumn>().Where(column => column.Visible).Select(column => column.Name));
                    Assert.True(grid.Columns["LoginID"].Width > TextRenderer.MeasureText("findme.screens.customer@example-cybercafe.com", grid.Font).Width);
                }
            });
            Assert.Empty(messages);
            Assert.Equal(new[] { "Screens Findme" }, names);
        }

        /// <summary>Leaving Customers for another screen and coming back twice, as MainPage docks its kept screen again.</summary>
        [Fact]
        public void ViewCustomers_DockedAgainByMainPage_IsFilledOnce()
        {
            using (Form host = new Form { Width = 1024, Height = 600 })
            using (ViewCustomers customers = new ViewCustomers { Cached = true })
            {
                int loads = 0;
                customers.Load += (sender, e) => loads++;
                host.Show();
                for (int visit = 0; visit < 3; visit++)
                {
                    // MainPage.OpenForm: the panel is cleared, then SetCurrentForm docks the screen.
                    host.Controls.Clear();
                    DockIn(host, customers);
                }
                Assert.Equal(1, loads);
                Assert.True(Find<Button>(customers, "FindButton").Visible);
                DataGridView grid = Find<DataGridView>(customers, "CustomerGrid");
                Assert.Equal(Find<Panel>(customers, "panelRegisteredCustList").Width - 6, grid.Right);

                // 22 customers: the Edit button stays whole under the list (the grid leaves 136 px of the pane to the rest).
                DataTable table = null;
                CCMBusiness.CustomerBO.GetCustomerList(ref table);
                for (int i = 0; i < 22; i++)
                {
                    DataRow row = table.NewRow();
                    row["CustomerId"] = 9000 + i; row["CustomerName"] = "Screens Customer " + i; row["CustomerTypeId"] = 1;
                    row["UserId"] = "screens.customer." + i + "@example-cybercafe.com";
                    table.Rows.Add(row);
                }
                customers.PopulateControls(new GaldaRio.CProcessingStatus(GaldaRio.CProcessingStatus.Status.Success), table);
                Application.DoEvents();
                Button edit = Find<Button>(customers, "EditButton");
                Assert.True(edit.Parent.Top + edit.Bottom <= Find<Panel>(customers, "panelRegisteredCustList").ClientSize.Height);
                // The shown columns outgrow the grid by 20 px (less than a hidden column's caption): the scroll bar, moved to
                // its end, brings the last one whole into view.
                grid.Width = grid.Columns.Cast<DataGridViewColumn>().Where(column => column.Visible).Sum(column => column.Width) + SystemInformation.VerticalScrollBarWidth - 20;
                Application.DoEvents();
                const System.Reflection.BindingFlags hidden = System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance;
                ScrollBar bar = (ScrollBar)typeof(DataGridView).GetProperty("HorizontalScrollBar", hidden).GetValue(grid, null);
                typeof(ScrollBar).GetMethod("OnScroll", hidden).Invoke(bar, new object[] { new ScrollEventArgs(ScrollEventType.ThumbPosition, bar.Maximum - bar.LargeChange + 1) });
                System.Drawing.Rectangle last = grid.GetColumnDisplayRectangle(grid.Columns["IsBlockCustomer"].Index, false);
                Assert.True(last.Width > 0 && last.Right <= bar.Width, last + " in " + bar.Width);
            }
        }

        /// <summary>The notice board as the small edition docks it (MainPage_Mini.OpenForm): under Mono its WebBrowser has no
        /// engine, so the board shows its offline text, not an empty page with the wait picture; How To Start, docked
        /// before it, stays too (MainPage keeps it).</summary>
        [Fact]
        public void NoticeBoard_Docked_ShowsItsOfflineTextUnderMono()
        {
            TestDatabase.InSmallEdition(() =>
            {
                using (Form host = new Form { Width = 1024, Height = 600 })
                using (NoticeBoard board = new NoticeBoard())
                using (HowToStart howTo = new HowToStart())
                {
                    host.Show();
                    DockIn(host, howTo);
                    DockIn(host, board);
                    Assert.True(Find<Label>(board, "UpperLabel").Visible);
                    Assert.False(Find<PictureBox>(board, "waitPictureBox").Visible);
                    // A dialog over the main page disables it, which refreshes the board (5bd9612).
                    host.Enabled = false;
                    Application.DoEvents();
                    host.Enabled = true;
                }
            });
        }

        /// <summary>The print manager as MainPage docks it: its grids span their pane and show the user's columns, none of them editable; one Quick Help box.</summary>
        [Fact]
        public void ViewPausedJobs_Docked_GridsSpanThePaneWithoutTheIdColumns()
        {
            using (Form host = new Form { Width = 1024, Height = 600 })
            using (ViewPausedJobs jobs = new ViewPausedJobs())
            {
                host.Show();
                DockIn(host, jobs);

                Panel pane = Find<Panel>(jobs, "LetSidePanel");
                foreach (DataGridView grid in new[] { Find<DataGridView>(jobs, "PausedGrid"), Find<DataGridView>(jobs, "PrintedGrid") })
                {
                    Assert.Equal(pane.Width - 12, grid.Right);
                    string[] shown = grid.Columns.Cast<DataGridViewColumn>().Where(c => c.Visible).Select(c => c.Name.TrimEnd('1')).ToArray();
                    Assert.DoesNotContain("JobID", shown);
                    Assert.DoesNotContain("CustomerId", shown);
                    Assert.Subset(new HashSet<string>(shown), new HashSet<string> { "DisplayPrinterName", "TerminalName", "CustomerName", "DocumentName", "Pages" });
                    // No cell of a job opens an editor (Mono opens one on a click on the selected cell).
                    grid.DataSource = null;
                    grid.Rows.Add();
                    grid.CurrentCell = grid.Rows[0].Cells[grid.Columns.Cast<DataGridViewColumn>().First(c => c.Visible).Index];
                    Assert.False(grid.BeginEdit(true));
                }
                Assert.True(Find<Panel>(jobs, "HelpPanel").Visible);
                Assert.False(Find<Panel>(jobs, "HelpInnerPanel").Visible);
            }
        }

        /// <summary>Login View Details on a running session: the open invoice's lines, as Add Sale leaves them during the session.</summary>
        [Fact]
        public void ViewBillDetail_ListsWhatWasSoldInTheRunningSession()
        {
            COleDbHelper db = TestDatabase.Open();
            int customerId = db.ExecuteQueryWithIdentity("INSERT INTO tCustomer (CustomerName, Gender, Active, CustomerTypeId) VALUES ('Screens Running', 'M', True, 3)", "Select @@Identity");
            int itemId = db.ExecuteQueryWithIdentity("INSERT INTO tItem (ItemName, ItemTypeId, SalesPrice, AvailableQuantity, Warninglevel, Active, SubmitDt) VALUES ('Screens Juice', 1, 3, 20, 2, True, now())", "Select @@Identity");
            int invoiceId = db.ExecuteQueryWithIdentity("INSERT INTO tInvoice (CustomerId, InvoiceDate, Active, InvoiceComplete, SubmitDt) VALUES (" + customerId + ", now(), True, False, now())", "Select @@Identity");
            db.ExecuteQuery("INSERT INTO tInvoiceDetail (InvoiceId, ItemId, ItemTypeId, Quanity, Price, Active) VALUES (" + invoiceId + ", " + itemId + ", 1, 2, 3, True)");
            // The session is a ticket's (LoginType 1), paid when the ticket was sold: its 30 minutes are not priced.
            int sessionId = db.ExecuteQueryWithIdentity("INSERT INTO tCustomerSession (CustomerId, FromDt, Active, SubmitDt) VALUES (" + customerId + ", now(), True, now())", "Select @@Identity");
            db.ExecuteQuery("INSERT INTO tTempSession (CustomerId, CustomerSessionId, TerminalName, FromDt, ToDt, TerminalStatus, SessionStatus, LoginType, TransferSession) VALUES (" + customerId + ", " + sessionId + ", 'PC-9', now(), DateAdd('n', 30, now()), 'BUSY', 'Login', 1, False)");

            using (ViewBillDetail bill = new ViewBillDetail { CustomerID = customerId, TerminalName = "PC-9" })
            {
                bill.Show();
                DataGridView grid = bill.Controls.OfType<DataGridView>().Single();
                Assert.Equal(new[] { "Screens Juice 2 3.00 6.00" }, grid.Rows.Cast<DataGridViewRow>().Select(row => string.Join(" ", row.Cells.Cast<DataGridViewCell>().Select(cell => cell.FormattedValue))));
                Assert.EndsWith(" 0", bill.Controls.OfType<Label>().Single().Text);
            }
        }

        /// <summary>A session closed by the server in its automatic mode is listed in Home's Auto Event Log with the amount its
        /// close billed (the invoice; the close leaves the session's own TotalAmount 0); messages logged while another tab
        /// shows leave the Event Log grid's scroll bar at its right edge.</summary>
        [Fact]
        public void EventLog_ListsAnAutoClosedSession()
        {
            COleDbHelper db = TestDatabase.Open();
            int customerId = db.ExecuteQueryWithIdentity("INSERT INTO tCustomer (CustomerName, Gender, Active, CustomerTypeId, CustomerTypeStatus) VALUES ('Screens Closed', 'F', True, 3, True)", "Select @@Identity");
            int sessionId = db.ExecuteQueryWithIdentity("INSERT INTO tCustomerSession (CustomerId, FromDt, ToDt, TotalAmount, Minutes, Active, SubmitDt) VALUES (" + customerId + ", now(), now(), 0, 5, True, now())", "Select @@Identity");
            db.ExecuteQuery("INSERT INTO tCustomerSessionTerminal (CustomerSessionId, TerminalName, FromDt, ToDt, Minutes, Active) VALUES (" + sessionId + ", 'PC-AUTO', now(), now(), 5, True)");
            int invoiceId = db.ExecuteQueryWithIdentity("INSERT INTO tInvoice (CustomerId, InvoiceDate, TotalAmount, Active, InvoiceComplete, SubmitDt) VALUES (" + customerId + ", now(), 20, True, True, now())", "Select @@Identity");
            db.ExecuteQuery("INSERT INTO tInvoiceDetail (InvoiceId, ItemTypeId, Quanity, Price, CustomerSessionId, Active) VALUES (" + invoiceId + ", 3, 1, 20, " + sessionId + ", True)");

            using (EventLog log = new EventLog())
            {
                log.Show();
                log.BindData(customerId, sessionId, "PC-AUTO");
                DataGridView grid = Find<DataGridView>(log, "autoEventLogGrid");
                Assert.Equal(new[] { sessionId + " 20" }, grid.Rows.Cast<DataGridViewRow>().Select(row => row.Cells["CustomerSessionId"].Value + " " + row.Cells["Amount"].Value));
                // Messages logged while another tab shows: once the Event Log tab shows again, its grid's scroll bar stands at its right edge.
                TabControl tabs = Find<TabControl>(log, "tabControlEventLog");
                DataGridView events = Find<DataGridView>(log, "eventLogGrid");
                TabPage other = tabs.SelectedTab;
                // The messages go to the log Home shows (EventLog.objForm).
                EventLog shown = EventLog.objForm;
                EventLog.objForm = log;
                tabs.SelectedTab = (TabPage)events.Parent;
                log.BindData("Screens message", "PC-AUTO");
                events.Refresh();
                tabs.SelectedTab = other;
                for (int i = 0; i < 30; i++) log.BindData("Screens message " + i, "PC-AUTO");
                tabs.SelectedTab = (TabPage)events.Parent;
                events.Refresh();
                VScrollBar bar = events.Controls.OfType<VScrollBar>().Single();
                EventLog.objForm = shown;
                Assert.True(bar.Visible && bar.Right == events.ClientSize.Width, bar.Bounds + " in " + events.ClientSize);
            }
            UnregisterScreens();
        }

        [Fact]
        public void SearchCustomerOnline_ImportsACustomerTheLiveServerHolds()
        {
            COleDbHelper db = TestDatabase.Open();
            string login = "online" + Guid.NewGuid().ToString("N").Substring(0, 8);
            List<string> messages;
            using (TestLiveServer live = new TestLiveServer())
            {
                // A customer registered on the live server (from another cafe).
                string status, liveLogin;
                CCMService.UserData.UserDataDetailsService.AddCustomer("CAFE2", "1", "10", "2", "KEY2", new CCMService.UserData.RegistrationDetails
                    { CustomerName = "Online " + login, LoginId = login, Pwd = "secret", MobileNo = "9876500000", Gender = "F", Email = login + "@example.com" }, out status, out liveLogin);
                messages = AnsweringMessages(() =>
                {
                    using (SearchCustomerOnline search = new SearchCustomerOnline { UserLoginID = string.Empty, CustName = "Online " + login })
                    {
                        search.Show();
                        DataGridView grid = Find<DataGridView>(search, "CustomerGrid");
                        // The search runs on a worker thread and fills the grid through the message loop.
                        for (int wait = 0; wait < 1000 && grid.Rows.Count == 0 && search.Visible; wait++)
                        {
                            Application.DoEvents();
                            System.Threading.Thread.Sleep(10);
                        }
                        DataGridViewRow found = Assert.Single(grid.Rows.Cast<DataGridViewRow>());
                        Assert.Equal(login, Convert.ToString(found.Cells["LoginID"].Value));
                        // Each start of the stand-in numbers its customers from 1: a customer of an earlier test may hold the live id.
                        db.ExecuteQuery("UPDATE tCustomerLogin SET LiveCustomerID = NULL WHERE LiveCustomerID = " + Convert.ToInt32(found.Cells["CustomerId"].Value));
                        // Next fetches the details into the customer form, Finish stores them.
                        Button next = Find<Button>(search, "NextButton");
                        next.PerformClick();
                        next.PerformClick();
                    }
                });
            }
            Assert.Single(messages);
            DataRow imported = Assert.Single(db.ExecuteDataTable("SELECT c.CustomerName, c.Phone, c.Gender, l.Pwd, l.LiveCustomerID, c.CustomerTypeId FROM tCustomer c INNER JOIN tCustomerLogin l ON l.CustomerId = c.CustomerId WHERE l.UserId = '" + login + "'").Rows.Cast<DataRow>());
            Assert.Equal(new object[] { "Online " + login, "9876500000", "F", "secret" }, new object[] { imported["CustomerName"], imported["Phone"], imported["Gender"], imported["Pwd"] });
            Assert.True(Convert.ToInt32(imported["LiveCustomerID"]) > 0);
            // A customer the live server holds as registered (Business) is a registered user (tMCustomerType 1).
            Assert.Equal(1, Convert.ToInt32(imported["CustomerTypeId"]));
        }

        [Fact]
        public void AddTicket_GeneratesTheTicketsOfANewPlan()
        {
            COleDbHelper db = TestDatabase.Open();
            AnsweringMessages(() =>
            {
                using (AddTicket tickets = new AddTicket())
                {
                    tickets.Show();
                    // The sample ticket shows the cafe's name and address only when they are ticked to be printed.
                    Assert.False(Find<Label>(tickets, "lblSampleCafeName").Visible || Find<Label>(tickets, "lblSampleCafeAddress").Visible);
                    Find<TextBox>(tickets, "txtNumberOfTickets").Text = "3";
                    Find<TextBox>(tickets, "txtPrice").Text = "20";
                    Find<TextBox>(tickets, "txtMinutes").Text = "90";
                    Find<CheckBox>(tickets, "chkPasswordRequired").Checked = true;
                    Find<DateTimePicker>(tickets, "datePickerExpiry").Value = DateTime.Now.AddDays(10);
                    Find<Button>(tickets, "btnSavePrint").PerformClick();
                    Assert.Equal(string.Empty, Find<TextBox>(tickets, "txtNumberOfTickets").Text);
                }
            });
            // The tickets then go to the printer; here the machine has none, which the screen reports in a message.

            int planId = Convert.ToInt32(db.ExecuteScaler("SELECT MAX(TicketPlanID) FROM tMTicketPlan WHERE Price = 20 AND GrantedMinutes = 90"));
            DataTable issued = db.ExecuteDataTable("SELECT TicketNumber, Pwd FROM tTicketDetail WHERE TicketPlanID = " + planId);
            Assert.Equal(3, issued.Rows.Count);
            Assert.Equal(3, issued.Rows.Cast<DataRow>().Select(ticket => ticket["TicketNumber"].ToString()).Distinct().Count());
            Assert.All(issued.Rows.Cast<DataRow>(), ticket => Assert.False(string.IsNullOrEmpty(ticket["Pwd"].ToString())));
        }

        [Fact]
        public void AddTicket_TabsDownTheFieldsFromTheNumberOfTickets()
        {
            using (AddTicket tickets = new AddTicket())
            {
                tickets.Show();
                // In its panel: number, price, minutes and expiry, then the boxes and text below them, as they stand; Save and Print last.
                Assert.Equal(new[] { "txtNumberOfTickets", "txtPrice", "txtMinutes", "datePickerExpiry", "chkPasswordRequired" }, MiniTests.TabStops(Find<Panel>(tickets, "pnlLeft"), 5));
            }
        }

        private static void SelectByValue(ComboBox xiComboBox, string xiValue)
        {
            if (xiComboBox.Visible)
            {
                xiComboBox.SelectedIndex = Enumerable.Range(0, xiComboBox.Items.Count).Single(index => Convert.ToString(((DataRowView)xiComboBox.Items[index])[xiComboBox.ValueMember]) == xiValue);
            }
        }

        [Fact]
        public void AssignTicket_SellsAnUnsoldTicketToAWalkInAndInvoicesIt()
        {
            COleDbHelper db = TestDatabase.Open();
            CCMEntities.TicketPlanEntity plan = new CCMEntities.TicketPlanEntity { Active = true, Price = 35, GrantedMinutes = 77, TicketCount = 1, ExpiryDate = DateTime.Now.AddDays(5), PasswordRequired = false, ThankNote = "Thanks", CafeNameRequired = false, CafeAddressRequired = false };
            Assert.Equal(GaldaRio.CProcessingStatus.Status.Success, CCMBusiness.TicketBO.Insert(plan).ProcessingStatus);
            Assert.Equal(GaldaRio.CProcessingStatus.Status.Success, CCMBusiness.TicketBO.GenerateTickets(plan).ProcessingStatus);
            string ticketNumber = db.ExecuteScaler("SELECT TicketNumber FROM tTicketDetail WHERE TicketPlanID = " + plan.TicketPlanId);

            AnsweringMessages(() =>
            {
                using (AssignTicket assign = new AssignTicket())
                {
                    assign.Show();
                    SelectByValue(Find<ComboBox>(assign, "cmbMinutes"), "77");
                    SelectByValue(Find<ComboBox>(assign, "cmbPrice"), "35");
                    Assert.Equal(ticketNumber, Find<TextBox>(assign, "txtTicketCode").Text);
                    Find<TextBox>(assign, "txtCustName").Text = "Ticket Buyer";
                    Find<Button>(assign, "btnSold").PerformClick();
                    Assert.Equal(DialogResult.OK, assign.DialogResult);
                }
            });

            DataRow ticket = Assert.Single(db.ExecuteDataTable("SELECT Status, CustomerID FROM tTicketDetail WHERE TicketNumber = '" + ticketNumber + "'").Rows.Cast<DataRow>());
            Assert.Equal((int)CCMBusiness.TicketBO.Status.Sold, Convert.ToInt32(ticket["Status"]));
            Assert.Equal("Ticket Buyer", db.ExecuteScaler("SELECT CustomerName FROM tCustomer WHERE CustomerId = " + ticket["CustomerID"]));
            Assert.Equal(35.0, Convert.ToDouble(db.ExecuteScaler("SELECT TotalAmount FROM tInvoice WHERE InvoiceComplete = True AND CustomerId = " + ticket["CustomerID"])));
        }

        [Fact]
        public void AssignTicket_StartsInTheCustomerNameAndTabsOnToTheDiscountBeforeSold()
        {
            using (AssignTicket assign = new AssignTicket())
            {
                assign.Show();
                // The name first; the ticket's lists between; the discount, then Sold, then Cancel.
                Assert.Equal(new[] { "txtCustName" }, MiniTests.TabStops(assign, 1));
                assign.SelectNextControl(Find<TextBox>(assign, "txtDiscount"), true, true, true, false);
                Assert.Same(Find<Button>(assign, "btnSold"), assign.ActiveControl);
            }
        }

        [Fact]
        public void BuyPackage_TabsFromThePackageToTheCarryForwardThenPayAndPrint()
        {
            string[] stops = null;
            AnsweringMessages(() =>
            {
                using (BuyPackage package = new BuyPackage())
                {
                    package.Show();
                    // As a member's renewal enables them: the package, the carry-forward box and minutes, then the buttons as they stand.
                    Find<CheckBox>(package, "CarryForwardExistingMinutesCheckBox").Enabled = true;
                    Find<TextBox>(package, "MinutesToCarryForwardTextBox").Enabled = true;
                    stops = MiniTests.TabStops(package, 6);
                }
            });
            Assert.Equal(new[] { "PackageDropDownList", "CarryForwardExistingMinutesCheckBox", "MinutesToCarryForwardTextBox", "PayPrintButton", "PayButton", "CancelButton" }, stops);
        }

        [Fact]
        public void DataBaseBackUp_ZipsACopyOfTheDatabaseAndRecordsTheBackup()
        {
            COleDbHelper db = TestDatabase.Open();
            // What the start sets: the database file, and the edition.
            CCMConstant.srcDataBasePath = TestDatabase.FilePath;
            GaldaRio.Cache.AddToCache(GaldaRio.ZalrodexConstants.PIDConst, GaldaRio.ZalrodexConstants.PID_CCM);
            string folder = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "screens-backup-" + Guid.NewGuid().ToString("N"));
            System.IO.Directory.CreateDirectory(folder);
            string zipFile = null;
            try
            {
                AnsweringMessages(() =>
                {
                    DataBaseBackUp backup = new DataBaseBackUp();
                    backup.Show();
                    // The folder as the folder browser leaves it.
                    Find<TextBox>(backup, "BackupPathTextBox").Text = folder;
                    Find<Button>(backup, "StartBackupButton").Enabled = true;
                    zipFile = System.IO.Path.Combine(folder, Find<TextBox>(backup, "BackupFileNameTextbox").Text + ".zip");
                    Find<Button>(backup, "StartBackupButton").PerformClick();
                    // The zip is made on a worker thread; the form closes itself when it is done.
                    for (int wait = 0; wait < 3000 && !backup.IsDisposed; wait++)
                    {
                        Application.DoEvents();
                        System.Threading.Thread.Sleep(10);
                    }
                    Assert.True(backup.IsDisposed);
                });
                using (var zip = new ICSharpCode.SharpZipLib.Zip.ZipFile(zipFile))
                {
                    Assert.Contains(zip.Cast<ICSharpCode.SharpZipLib.Zip.ZipEntry>(), entry => entry.Name == "TempData1/CCM.c3m" && entry.Size == new System.IO.FileInfo(TestDatabase.FilePath).Length);
                }
                // The restore screen offers this backup first.
                Assert.Equal(zipFile, CCMBusiness.ApplicationSettingBO.GetApplicationSettingsValue("LatestBackupPath"));
            }
            finally
            {
                System.IO.Directory.Delete(folder, true);
            }
        }

        [Fact]
        public void RenewSession_StartsInTheSessionTimeBox()
        {
            using (RenewSession renew = new RenewSession())
            {
                renew.Show();
                // The minutes typed at once go into their box; Tab then reaches Save before Cancel.
                Assert.Equal(new[] { "ExtendedTimeTextBox", "RenewButton", "CancelCancelButton" }, MiniTests.TabStops(renew, 3));
            }
        }

        [Fact]
        public void ScheduleBackup_StartsAtTheFirstBoxAndTabsDownEachBackupsFields()
        {
            using (ScheduleBackup schedule = new ScheduleBackup())
            {
                schedule.Show();
                Find<CheckBox>(schedule, "CheckBoxForBackupOnCloseCCM").Checked = true;
                Find<CheckBox>(schedule, "CheckBoxForScheduledBackup").Checked = true;
                // Each tick box, then its own folder, copies and link, as they stand; Save and Cancel after the panel.
                Assert.Equal(new[] { "CheckBoxForBackupOnCloseCCM", "AutoBackupBrowserButton", "KeepLastBackupFiles_OnCloseCCMTextBox", "OpenFolder_OnCCMCloseLinkLabel",
                    "CheckBoxForScheduledBackup", "ScheduledBrowserButton", "KeepLastBackupFiles_ScheduleBackupTextBox", "TimePicker", "BackupAfterDaysTextBox" }, MiniTests.TabStops(schedule, 9));
            }
        }

        /// <summary>Schedule Backup saved with scheduled backups every day at the time given into the folder, the last 3
        /// kept; the messages it showed.</summary>
        private static List<string> SaveSchedule(string xiFolder, DateTime xiTime)
        {
            return AnsweringMessages(() =>
            {
                using (ScheduleBackup schedule = new ScheduleBackup())
                {
                    schedule.Show();
                    Find<CheckBox>(schedule, "CheckBoxForScheduledBackup").Checked = true;
                    // The folder as the folder browser leaves it.
                    Find<TextBox>(schedule, "ScheduledBackupPathTextBox").Text = xiFolder;
                    Find<TextBox>(schedule, "BackupAfterDaysTextBox").Text = "1";
                    Find<TextBox>(schedule, "KeepLastBackupFiles_ScheduleBackupTextBox").Text = "3";
                    Find<DateTimePicker>(schedule, "TimePicker").Value = xiTime;
                    Find<Button>(schedule, "SaveScheduleButton").PerformClick();
                }
            });
        }

        [Fact]
        public void ScheduleBackup_StoresThePickedTimeAsTheScheduledBackupComparesIt()
        {
            TestDatabase.Open();
            string folder = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "screens-schedule-" + Guid.NewGuid().ToString("N"));
            try
            {
                Assert.Empty(SaveSchedule(folder, new DateTime(2020, 1, 1, 14, 5, 0)));
                // English (India): "hh:mm tt", the pattern DataBaseBackupBO.ScheduledAutoBackup writes the clock in.
                Assert.Equal("02:05 PM", CCMBusiness.DatabaseBackup.DataBaseBackupBO.TakeBackupBetweenTime);
                Assert.Equal("02:05 PM", CCMBusiness.ApplicationSettingBO.GetApplicationSettingsValue("TakeBackupBetweenTime"));
            }
            finally
            {
                CCMBusiness.ApplicationSettingBO.AddApplicationSettingsInDataBase(new CCMEntities.ApplicationSettingEntity { SettingName = "IsScheduledBackupSet", SettingValue = bool.FalseString });
                System.IO.Directory.Delete(folder, true);
            }
        }

        /// <summary>
        /// A language other than English (India) takes the short time pattern of the culture (e.g. "H:mm"); the
        /// server's minute check (DataBaseBackupBO.ScheduledAutoBackup, run by the heartbeat) takes the backup at
        /// the time Schedule Backup stored in that pattern.
        /// </summary>
        [Fact]
        public void ScheduleBackup_TakesTheBackupAtThePickedTimeUnderAnotherTimePattern()
        {
            TestDatabase.Open();
            string folder = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "screens-schedule-" + Guid.NewGuid().ToString("N"));
            string timeFormat = GaldaRio.ZalrodexConstants.ShortTimeFormat;
            List<string> backups = new List<string>();
            CCMBusiness.DatabaseBackup.DataBaseBackupBO.ScheduledBackupHandler handler = path => backups.Add(path);
            GaldaRio.ZalrodexConstants.ShortTimeFormat = "H:mm";
            // The main page of an earlier test may have registered its Schedule Backup screen, whose handler zips the
            // database and reports on a form long closed: it is set aside while this test's handler listens alone.
            System.Reflection.FieldInfo registered = typeof(CCMBusiness.DatabaseBackup.DataBaseBackupBO).GetField("ScheduledBackupEvent", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static);
            object earlier = registered.GetValue(null);
            registered.SetValue(null, handler);
            try
            {
                while (DateTime.Now.Second > 50)
                    System.Threading.Thread.Sleep(1000);
                Assert.Empty(SaveSchedule(folder, DateTime.Now));
                CCMBusiness.DatabaseBackup.DataBaseBackupBO.ScheduledAutoBackup(null, folder);
                Assert.Equal(new[] { folder }, backups);
            }
            finally
            {
                registered.SetValue(null, earlier);
                GaldaRio.ZalrodexConstants.ShortTimeFormat = timeFormat;
                CCMBusiness.ApplicationSettingBO.AddApplicationSettingsInDataBase(new CCMEntities.ApplicationSettingEntity { SettingName = "IsScheduledBackupSet", SettingValue = bool.FalseString });
                if (System.IO.Directory.Exists(folder))
                    System.IO.Directory.Delete(folder, true);
            }
        }

        /// <summary>MainPage's closing asks AutoBackupOnCCMExit; Yes with backup on exit set (Schedule Backup's settings).</summary>
        [Fact]
        public void AutoBackupOnCCMExit_YesZipsIntoTheAutoBackupFolderKeepingTheCopiesSetAndSaysWhere()
        {
            TestDatabase.Open();
            CCMConstant.srcDataBasePath = TestDatabase.FilePath;
            string folder = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "exit-backup-" + Guid.NewGuid().ToString("N"));
            System.IO.Directory.CreateDirectory(folder);
            System.IO.File.WriteAllText(System.IO.Path.Combine(folder, "iCMServerAutoBackup_older.zip"), "");
            System.IO.File.WriteAllText(System.IO.Path.Combine(folder, "iCMServerAutoBackup_old.zip"), "");
            string[] names = { "IsAutoBackupSet", "AutoBackupPath", "KeepLastAutoBackupCopies" };
            string[] values = { "True", folder, "1" };
            for (int i = 0; i < names.Length; i++)
                CCMBusiness.ApplicationSettingBO.AddApplicationSettingsInDataBase(new CCMEntities.ApplicationSettingEntity { SettingName = names[i], SettingValue = values[i] });
            try
            {
                List<string> messages = AnsweringMessages(() =>
                {
                    using (AutoBackupOnCCMExit exit = new AutoBackupOnCCMExit())
                    {
                        exit.Show();
                        exit.Controls.OfType<Button>().Single(button => button.Text == "&Yes").PerformClick();
                        Assert.True(exit.ShutDownServerYes);
                    }
                });
                string[] zips = System.IO.Directory.GetFiles(folder, "*.zip");
                string zipFile = Assert.Single(zips, file => new System.IO.FileInfo(file).Length > 0);
                Assert.Equal(2, zips.Length);
                using (var zip = new ICSharpCode.SharpZipLib.Zip.ZipFile(zipFile))
                {
                    Assert.Contains(zip.Cast<ICSharpCode.SharpZipLib.Zip.ZipEntry>(), entry => entry.Name == "TempData1/CCM.c3m");
                }
                Assert.Contains(zipFile, Assert.Single(messages));
            }
            finally
            {
                CCMBusiness.ApplicationSettingBO.AddApplicationSettingsInDataBase(new CCMEntities.ApplicationSettingEntity { SettingName = "IsAutoBackupSet", SettingValue = "False" });
                CCMBusiness.DatabaseBackup.DataBaseBackupBO.IsAutoBackupSet = false;
                System.IO.Directory.Delete(folder, true);
            }
        }

        /// <summary>The splash screen's first tick: the full edition copies the database at the start only when
        /// backup on exit is not set; at a program start nothing has read the backup settings yet.</summary>
        [Fact]
        public void SplashScreen_TakesNoStartCopyOfTheDatabaseWhenBackupOnExitIsSet()
        {
            TestDatabase.Open();
            CCMConstant.srcDataBasePath = TestDatabase.FilePath;
            GaldaRio.Cache.AddToCache(GaldaRio.ZalrodexConstants.PIDConst, GaldaRio.ZalrodexConstants.PID_CCM);
            string folder = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "start-copy-" + Guid.NewGuid().ToString("N"));
            string startCopies = CCMConstant.dstDataBasePath;
            CCMConstant.dstDataBasePath = folder + System.IO.Path.DirectorySeparatorChar;
            CCMBusiness.ApplicationSettingBO.AddApplicationSettingsInDataBase(new CCMEntities.ApplicationSettingEntity { SettingName = "IsAutoBackupSet", SettingValue = "True" });
            CCMBusiness.DatabaseBackup.DataBaseBackupBO.IsAutoBackupSet = false;
            try
            {
                using (SplashScreen splash = new SplashScreen())
                {
                    typeof(SplashScreen).GetMethod("CheckProductConditionForDBBackup", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(splash, null);
                }
                Assert.False(System.IO.Directory.Exists(folder) && System.IO.Directory.GetFiles(folder).Any());
            }
            finally
            {
                CCMBusiness.ApplicationSettingBO.AddApplicationSettingsInDataBase(new CCMEntities.ApplicationSettingEntity { SettingName = "IsAutoBackupSet", SettingValue = "False" });
                CCMBusiness.DatabaseBackup.DataBaseBackupBO.IsAutoBackupSet = false;
                CCMConstant.dstDataBasePath = startCopies;
                if (System.IO.Directory.Exists(folder)) System.IO.Directory.Delete(folder, true);
            }
        }

        /// <summary>The splash screen's check after a compaction (job 2): a database whose DB Version reads empty stays
        /// when there is no copy to put in its place.</summary>
        [Fact]
        public void SplashScreen_KeepsTheDatabaseWhenItsVersionReadsEmptyAndNoCopyExists()
        {
            COleDbHelper db = TestDatabase.Open();
            string folder = System.IO.Path.Combine(Application.StartupPath, CCMUI.UILibrary.ApplicationSettings.GetResourceString("Database"));
            string database = System.IO.Path.Combine(folder, "CCM.c3m");
            Assert.False(System.IO.File.Exists(database) || System.IO.File.Exists(System.IO.Path.Combine(folder, "C3MOriginal.tdc")));
            GaldaRio.Cache.AddToCache(GaldaRio.ZalrodexConstants.PIDConst, GaldaRio.ZalrodexConstants.PID_CCM);
            string version = CCMBusiness.LiveUpdate.CCMLiveUpdate.VersionNumber("DB Version");
            System.IO.Directory.CreateDirectory(folder);
            System.IO.File.WriteAllText(database, "cafe data");
            db.ExecuteQuery("UPDATE tApplicationSetting SET KeyValue = '' WHERE SettingName = 'DB Version'");
            try
            {
                using (SplashScreen splash = new SplashScreen())
                {
                    typeof(SplashScreen).GetMethod("CheckDBCorrupted", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(splash, null);
                }
                Assert.True(System.IO.File.Exists(database));
            }
            finally
            {
                db.ExecuteQuery("UPDATE tApplicationSetting SET KeyValue = '" + version + "' WHERE SettingName = 'DB Version'");
                System.IO.File.Delete(database);
            }
        }

        /// <summary>The Application Settings screen as MainPage opens it.</summary>
        [Fact]
        public void ApplicationSettings_DockedFromTheBandwidthMenu_ShowsTheBandwidthMonitorTab()
        {
            using (Form host = new Form { Width = 1024, Height = 600 })
            using (ApplicationSettings settings = new ApplicationSettings(true))
            {
                host.Show();
                // MainPage.setApplicationSetting(true), then MainPage.SetCurrentForm docking it.
                settings.BandwidthCall = true;
                settings.setPanelToShow();
                DockIn(host, settings);

                ListView tabs = (ListView)settings.Controls.Find("listViewSettingTabs", true).Single();
                Panel bandwidth = (Panel)settings.Controls.Find("PanelBandwidthMonitor", true).Single();
                Assert.Equal("Bandwidth Monitor", tabs.SelectedItems.Cast<ListViewItem>().Single().Name);
                Assert.True(bandwidth.Visible);
                // The holder of the tab panels fills PanelBackground once the docked form is laid out, not
                // the zero width of the unfinished layout the second Load saw.
                Assert.Equal(bandwidth.Parent.Parent.Width, bandwidth.Parent.Width);

                // Cancel stands beside Submit, wherever the layout puts Submit; it closes the screen (MainPage makes a new one) and
                // leaves no edit pending for the next screen to ask about.
                Button cancel = Find<Button>(settings, "CancelButton"), submit = Find<Button>(settings, "SubmitButton");
                Assert.True(cancel.Right < submit.Left && cancel.Top == submit.Top, cancel.Bounds + " " + submit.Bounds);
                // The quick help reads down in the tabs' order with bold titles; Cafe Details' boxes stand in one column.
                Label[] titles = new[] { "General", "CafeDetails", "PrinterSettings", "RecieptCustomization", "BandwidthMonitor", "ClientConfiguration" }.Select(t => Find<Label>(settings, "QH_" + t + "Title")).ToArray();
                Assert.All(titles, t => Assert.True(t.Font.Bold, t.Name));
                Assert.Equal(titles.OrderBy(t => t.Top), titles);
                Assert.Equal(Find<TextBox>(settings, "txtCyberCafeName").Left, Find<TextBox>(settings, "txtCafeAddress").Left);
                CCMForm.isChange = true;
                cancel.PerformClick();
                Assert.True(settings.IsDisposed);
                Assert.False(CCMForm.isChange);
            }
        }

        [Fact]
        public void ApplicationSettings_SubmitSavesThePrintersRateChosenAlone()
        {
            COleDbHelper db = TestDatabase.Open();
            int first = db.ExecuteQueryWithIdentity("INSERT INTO tItem (ItemName, ItemTypeId, SalesPrice, Active, SubmitDt) VALUES ('Screens Page', 2, 2, True, Now())", "Select @@Identity");
            int second = db.ExecuteQueryWithIdentity("INSERT INTO tItem (ItemName, ItemTypeId, SalesPrice, Active, SubmitDt) VALUES ('Screens Colour Page', 2, 5, True, Now())", "Select @@Identity");
            db.ExecuteQuery("DELETE FROM tPrinterDetails");
            string printer = TestSpooler.NewPrinter();
            CCMBusiness.PrinterDetailsBO.Insert(new CCMBusiness.PrinterDetails { PrinterName = printer, DisplayPrinterName = printer, BWItemId = first, ColorItemId = first, AddToBill = true, Selected = true, Active = true });
            using (Form host = new Form { Width = 1024, Height = 600 })
            using (ApplicationSettings settings = new ApplicationSettings(true))
            {
                host.Show();
                // As MainPage's Settings opens it (setApplicationSetting(false), SetCurrentForm).
                settings.setPanelToShow();
                DockIn(host, settings);
                Find<TextBox>(settings, "txtCyberCafeName").Text = "Screens Cafe";
                ListView tabs = Find<ListView>(settings, "listViewSettingTabs");
                tabs.Items.Cast<ListViewItem>().Single(tab => tab.Name == "Printer Settings").Selected = true;
                // Only the rate is changed, as the user picks it from the list.
                ComboBox rate = Find<ComboBox>(settings, "BWRateDD");
                rate.Focus();
                rate.SelectedValue = second;
                // Submit asks whether the installed printers are set so: Yes.
                AnsweringMessages(() => Find<Button>(settings, "SubmitButton").PerformClick(), DialogResult.Yes);
            }
            DataTable saved;
            CCMBusiness.PrinterDetailsBO.SelectEntities("PrinterName = '" + printer + "'", out saved);
            Assert.Equal(second, Convert.ToInt32(Assert.Single(saved.Rows.Cast<DataRow>())["BWItemId"]));
        }
    }
}

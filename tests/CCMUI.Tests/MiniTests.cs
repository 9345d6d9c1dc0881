/*
 * Drives the small edition end to end with a CommunicationProcessing server started for the test.
 * Terminals connect to it over loopback, and the Mini screens are shown and clicked through their
 * named controls, with outcomes read back from the database. A token is a tSession row whose state
 * MSessionIDBO reads. LoggedInToken issues a token and logs it in; the other helpers wrap a test
 * in a running server or a docked session screen, or wait for a state. Tests share static state:
 * the culture, which is set once while it is still null; ServerLogin; and Cache's MainScreen
 * entry, which tests point at their own session screen and clear when done.
 */
using System;
using System.Linq;
using System.Windows.Forms;

using CCMBusiness;
using CCMCommunication;
using CCMCommunication.SerializeClass;
using CCMEntities;
using GaldaRio;
using GaldaRio.Data;
using Zalrodex.Business.C2R;
using Terminal = CCMTerminal.Terminal;
using Xunit;

namespace CCMUI.Tests
{
    /// <summary>The small edition's tokens at a stand-in terminal (stubs/Terminal) against the server's CommunicationProcessing.</summary>
    [Collection("CCMSocket")]
    public class MiniTests
    {
        /// <summary>Issues a token as AddEditCustomer_Mini does and logs it in at a new terminal; gives the token.</summary>
        private static int LoggedInToken(Terminal xiTerminal, string xiCustomerName)
        {
            // Inserts go through ExecuteQueryWithIdentity, which returns the new row's id from
            // Select @@Identity.
            COleDbHelper db = TestDatabase.Open();
            int customerId = db.ExecuteQueryWithIdentity("INSERT INTO tCustomer (CustomerName, Active, CustomerTypeId) VALUES ('" + xiCustomerName + "', True, 1)", "Select @@Identity");
            // The token's number differs from its customer's id, as it does once tokens are reissued.
            int token = Math.Max(MSessionIDBO.GetMaxSessionID(0), customerId) + 1;
            // The token is stored Unused, so the SESSION login below is what moves it to Active.
            MSessionIDBO.insert(new SessionIDEntity { CustomerId = customerId, SessionIDS = token, SessionStatus = MSessionIDBO.GetSessionState(MSessionIDBO.SessionStatus.Unused), SlotTime = -1, SubmitDT = DateTime.Now.ToString(), PrimaryKey = token });
            // The server greets each new connection with HANDSHAKE. That message is read off first
            // so the next read can be the login reply.
            Assert.NotNull(xiTerminal.Next("HANDSHAKE"));
            xiTerminal.Login("SESSION", new SerializeCustomerLogin { SessionIDS = token });
            Assert.NotNull(xiTerminal.Next("LOGINCONFIRMED"));
            // A successful login leaves the token Active and opens exactly one stint row for it in
            // the temporary session table.
            Assert.Equal(MSessionIDBO.SessionStatus.Active, MSessionIDBO.GetSessionState(Convert.ToInt32(MSessionIDBO.GetSessionIdStatus(token))));
            Assert.Equal(1, TempSessionBO.getCount("SessionId = " + token));
            return token;
        }

        /// <summary>The token's customer logs out at the terminal; waits until the server has the token OPEN.</summary>
        private static void LogOut(Terminal xiTerminal, int xiToken)
        {
            xiTerminal.Logout();
            // Polls up to 300 times at 10 ms, about 3 seconds. If the state never becomes Open, it
            // returns without failing, and the caller's own assertions catch it.
            for (int wait = 0; wait < 300 && MSessionIDBO.GetSessionState(Convert.ToInt32(MSessionIDBO.GetSessionIdStatus(xiToken))) != MSessionIDBO.SessionStatus.Open; wait++)
            {
                System.Threading.Thread.Sleep(10);
            }
        }

        private static void WithServer(Action<CommunicationProcessing> xiAction)
        {
            TestDatabase.InSmallEdition(() =>
            {
                // The server starts inside InSmallEdition and is stopped in finally, so a failing
                // assertion still frees its port for the next test.
                CommunicationProcessing communication = LiveServiceTests.StartServer();
                try { xiAction(communication); }
                finally { communication.StopServer(); }
            });
        }

        /// <summary>Runs xiRun with a token logged in (and paused, if asked) at a new terminal and the session screen docked
        /// in a form, as MainPage_Mini docks it.</summary>
        private static void WithDockedToken(string xiTerminalName, string xiCustomerName, bool xiPaused, Action<Terminal, int, SessionScreen_Mini> xiRun)
        {
            // The culture is shared by all tests, so it is set only when no test has set it yet.
            if (ZalrodexConstants.culture == null)
            {
                ZalrodexConstants.SetCulture();
            }
            WithServer(communication =>
            {
                using (Terminal terminal = new Terminal(xiTerminalName, "127.0.0.1", CommunicationProcessing.TCPListen))
                {
                    int token = LoggedInToken(terminal, xiCustomerName);
                    // The pause happens before the screen is built, so the screen's first load
                    // already shows the token paused.
                    if (xiPaused)
                    {
                        MSessionIDBO.PauseSessionID(token, 0);
                    }
                    // TopLevel = false lets the screen sit as a child control of the host form.
                    // The host is shown first so the screen has a shown parent to draw in.
                    using (SessionScreen_Mini screen = new SessionScreen_Mini { TopLevel = false })
                    using (Form host = new Form())
                    {
                        host.Show();
                        host.Controls.Add(screen);
                        screen.Show();
                        xiRun(terminal, token, screen);
                    }
                }
            });
            // Runs once the server block has finished, so the screens built inside it are
            // unregistered before the next test.
            ScreensTests.UnregisterScreens();
        }

        /// <summary>The token's row of the session screen's grid.</summary>
        private static DataGridViewRow TokenRow(SessionScreen_Mini xiScreen, int xiToken)
        {
            // Find searches all nested controls. Each Single throws unless there is exactly one
            // SessionGrid and exactly one row for the token, so a duplicated row fails the test.
            return ((DataGridView)xiScreen.Controls.Find("SessionGrid", true).Single()).Rows.Cast<DataGridViewRow>().Single(r => Convert.ToInt32(r.Cells["SessionID"].Value) == xiToken);
        }

        /// <summary>
        /// One token's life at one terminal: it logs in, is paused and refused, then is reopened
        /// and logs in again within the same customer session.
        /// </summary>
        [Fact]
        public void ATokenLogsInAtATerminalIsPausedThenReopenedAndLogsInAgain()
        {
            WithServer(communication =>
            {
                using (Terminal terminal = new Terminal("mini-pc1", "127.0.0.1", CommunicationProcessing.TCPListen))
                {
                    int token = LoggedInToken(terminal, "Mini Token");
                    // Pausing from the server pushes a LOGOUT with CloseSession set to the
                    // terminal, and it removes the token's stint row.
                    Assert.Equal(CProcessingStatus.Status.Success, MSessionIDBO.PauseSessionID(token, 0).ProcessingStatus);
                    Assert.True(Assert.IsType<SerializeCustomerLogout>(terminal.Next("LOGOUT")).CloseSession);
                    Assert.Equal(0, TempSessionBO.getCount("SessionId = " + token));
                    // A paused token is refused until it is opened again.
                    Assert.IsType<SerializeCCMError>(MSessionIDBO.SessionAuthentication(token, "MINI-PC1"));

                    // The token is accepted again only after OpenSessionID reports Success.
                    Assert.Equal(CProcessingStatus.Status.Success, MSessionIDBO.OpenSessionID(token, 0).ProcessingStatus);
                    terminal.Login("SESSION", new SerializeCustomerLogin { SessionIDS = token });
                    Assert.NotNull(terminal.Next("LOGINCONFIRMED"));
                    // The same customer session goes on, on a second stint.
                    Assert.Equal(2, CustomerSessionTerminalBO.getCount("CustomerSessionId IN (SELECT CustomerSessionId FROM tCustomerSession WHERE SessionId = " + token + ")"));
                }
            });
        }

        /// <summary>
        /// Opens Settings as the small edition does, with no one logged in to the server. It checks
        /// that saving pushes the new cafe name to the connected terminal as a DATASYNC message.
        /// </summary>
        [Fact]
        public void Settings_OpenWithTheirPagesWithoutAServerLoginAndSendTheCafeNameToTheTerminals()
        {
            if (ZalrodexConstants.culture == null)
            {
                ZalrodexConstants.SetCulture();
            }
            TestDatabase.Open();
            // The small edition has no server login, so no permissions are filled.
            string userName = ServerLogin.UserName;
            System.Collections.Hashtable permission = ServerLogin.Permission;
            ServerLogin.UserName = string.Empty;
            ServerLogin.Permission = new System.Collections.Hashtable();
            try
            {
                WithServer(communication =>
                {
                    using (Terminal terminal = new Terminal("mini-pc3", "127.0.0.1", CommunicationProcessing.TCPListen))
                    {
                        // HANDSHAKE is read first, so the next message the terminal takes is the
                        // settings push.
                        Assert.NotNull(terminal.Next("HANDSHAKE"));
                        ScreensTests.AnsweringMessages(() =>
                        {
                            // As MainPage_Mini's Settings opens it.
                            using (ApplicationSettings settings = new ApplicationSettings(true))
                            {
                                settings.Show();
                                // With an empty permission table, the general page must still be
                                // visible.
                                Assert.True(settings.Controls.Find("GeneralPanel", true).Single().Visible);
                                settings.Controls.Find("txtCyberCafeName", true).Single().Text = "Mini Settings Cafe";
                                settings.Controls.Find("txtCafeAddress", true).Single().Text = "1 Mini Road";
                                Button submit = (Button)settings.Controls.Find("SubmitButton", true).Single();
                                submit.PerformClick();
                                // The push to the terminals is posted back to the screen's thread, which enables Submit again.
                                for (int wait = 0; wait < 3000 && !submit.Enabled; wait++)
                                {
                                    Application.DoEvents();
                                    System.Threading.Thread.Sleep(10);
                                }
                            }
                        });
                        // The cast fails the test if DATASYNC carries anything other than
                        // SerializeSettings.
                        SerializeSettings sent = (SerializeSettings)terminal.Next("DATASYNC");
                        Assert.Contains(sent.ApplicationSettingList, setting => setting.SettingName == "CyberCafeName" && setting.SettingValue == "Mini Settings Cafe");
                    }
                });
            }
            finally
            {
                ServerLogin.UserName = userName;
                ServerLogin.Permission = permission;
            }
        }

        /// <summary>
        /// The printer's rate is read from the item its row points to, so the rate list must show
        /// that item's name.
        /// </summary>
        [Fact]
        public void Settings_ShowThePricePerPageOfThePrintManagerAsThePrintersRate()
        {
            if (ZalrodexConstants.culture == null)
            {
                ZalrodexConstants.SetCulture();
            }
            COleDbHelper db = TestDatabase.Open();
            // As the small edition's Print Manager Settings store a price per page: an inactive item billed for the printer.
            int itemId = db.ExecuteQueryWithIdentity("INSERT INTO tItem (ItemName, ItemDescription, ItemTypeId, SalesPrice, Active, SubmitDt) VALUES ('Printer-77', 'Printer-77', 2, 2, False, Now())", "Select @@Identity");
            // All printers are removed first, so the new one is the only printer whose rate the
            // screen can show.
            db.ExecuteQuery("DELETE FROM tPrinterDetails");
            string printer = TestSpooler.NewPrinter();
            // BWItemId and ColorItemId both point at the one item, so BWRateDD can only show
            // Printer-77.
            PrinterDetailsBO.Insert(new PrinterDetails { PrinterName = printer, DisplayPrinterName = printer, BWItemId = itemId, ColorItemId = itemId, AddToBill = true, Selected = true, Active = true });
            using (ApplicationSettings settings = new ApplicationSettings(true))
            {
                settings.Show();
                Assert.Equal("Printer-77", settings.Controls.Find("BWRateDD", true).Single().Text);
            }
        }

        /// <summary>
        /// One customer has two credits, each on its own invoice. Deleting the first credit must
        /// leave the second active.
        /// </summary>
        [Fact]
        public void CreditReport_DeletingOneCreditKeepsTheCustomersOtherCredits()
        {
            COleDbHelper db = TestDatabase.Open();
            int customerId = db.ExecuteQueryWithIdentity("INSERT INTO tCustomer (CustomerName, Active, CustomerTypeId) VALUES ('Two Credits', True, 1)", "Select @@Identity");
            int[] credits = new int[2];
            for (int i = 0; i < credits.Length; i++)
            {
                int invoiceId = db.ExecuteQueryWithIdentity("INSERT INTO tInvoice (InvoiceDate, CustomerId, TotalAmount, InvoiceComplete, Active) VALUES (now(), " + customerId + ", 50, True, True)", "Select @@Identity");
                credits[i] = db.ExecuteQueryWithIdentity("INSERT INTO tCredit (InvoiceId, CustomerId, CreditAmount, SubmitDt, IsActive) VALUES (" + invoiceId + ", " + customerId + ", 20, now(), True)", "Select @@Identity");
            }

            // The small edition's Credit Report, on Yes to deleting the first credit.
            MCreditBO.DeleteFromCredit(credits[0]);

            // Deletion is checked through IsActive: the first credit no longer counts as active,
            // while the second still does.
            Assert.Equal(0, Convert.ToInt32(db.ExecuteScaler("SELECT COUNT(*) FROM tCredit WHERE IsActive = True AND CreditId = " + credits[0])));
            Assert.Equal(1, Convert.ToInt32(db.ExecuteScaler("SELECT COUNT(*) FROM tCredit WHERE IsActive = True AND CreditId = " + credits[1])));
        }

        [Fact]
        public void CreditReport_HasNoBackToTheFullEditionsReportsPage()
        {
            if (ZalrodexConstants.culture == null)
            {
                ZalrodexConstants.SetCulture();
            }
            TestDatabase.Open();
            // The report is built inside InSmallEdition, where its back button must be hidden.
            TestDatabase.InSmallEdition(() =>
            {
                // As MainPage_Mini's Credit Report opens it.
                using (CreditReport report = new CreditReport())
                {
                    report.Show();
                    Assert.False(report.Controls.Find("CreditReportBackButton", true).Single().Visible);
                }
            });
        }

        [Fact]
        public void ALogoutAtTheTerminalShowsItIdleOnTheSessionScreen()
        {
            if (ZalrodexConstants.culture == null)
            {
                ZalrodexConstants.SetCulture();
            }
            WithServer(communication =>
            {
                using (Terminal terminal = new Terminal("mini-pc4", "127.0.0.1", CommunicationProcessing.TCPListen))
                {
                    int token = LoggedInToken(terminal, "Mini Logout");
                    // The screen is shown without docking. The logout comes after it is open, so
                    // the status report must reach a screen that is already running.
                    using (SessionScreen_Mini screen = new SessionScreen_Mini())
                    {
                        screen.Show();
                        terminal.Logout();
                        // The screen takes the status reports on its own thread.
                        CCMListLabelItem item = null;
                        // The item is looked up by the upper-case name MINI-PC4, although the
                        // terminal connected as mini-pc4. The loop waits up to 3000 times at 10 ms
                        // for the item to appear and turn Idle.
                        for (int wait = 0; wait < 3000 && (item == null || item.TerminalStatus != TerminalBO.TerminalStatus.Idle); wait++)
                        {
                            Application.DoEvents();
                            System.Threading.Thread.Sleep(10);
                            // SingleOrDefault leaves item null while the label does not exist yet,
                            // and the loop condition allows for that.
                            item = screen.Controls.Find("MINI-PC4", true).OfType<CCMListLabelItem>().SingleOrDefault();
                        }
                        Assert.Equal(TerminalBO.TerminalStatus.Idle, item.TerminalStatus);
                        Assert.True(item.Visible);
                        // The logged-out token is open: the exit window (OpenSessionDetails_Mini) lists it to close or pause.
                        System.Data.DataTable open;
                        MCustomerSessionBO.GetOpenSessionDetails(out open);
                        Assert.Contains(open.Rows.Cast<System.Data.DataRow>(), r => Convert.ToInt32(r["SessionId"]) == token);
                        // No token cell of the screen's grid or the exit window's opens an editor (Mono opens one on a click on the selected cell).
                        using (CCMUI.MiniCCMUI.OpenSessionDetails_Mini exit = new CCMUI.MiniCCMUI.OpenSessionDetails_Mini())
                        {
                            exit.Show();
                            // Both grids get the same check. The first row's SessionID cell is
                            // made current, and BeginEdit must return false, meaning the cell does
                            // not enter edit mode.
                            foreach (DataGridView grid in new[] { screen.Controls.Find("SessionGrid", true).Single(), exit.Controls.Find("OpenSession_Grid", true).Single() })
                            {
                                // Rows[0] needs each grid to list at least one row; the logged-out
                                // token supplies it.
                                grid.CurrentCell = grid.Rows[0].Cells["SessionID"];
                                Assert.False(grid.BeginEdit(true));
                            }
                        }
                    }
                }
            });
            ScreensTests.UnregisterScreens();
        }

        [Fact]
        public void SessionScreen_RowsKeepTheirColoursWhenDockedAgain()
        {
            WithDockedToken("mini-pc6", "Mini Colour", false, (terminal, token, screen) =>
            {
                // Docked again as MainPage_Mini.OpenForm docks it (its window made anew): Mono binds the grid's rows afresh.
                typeof(Control).GetMethod("RecreateHandle", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(screen, null);
                Application.DoEvents();
                // After the rebuild, the token's Status cell must still carry the active colour.
                Assert.Equal(CCMUI.UILibrary.ColorManager.SessionActiveColor(), TokenRow(screen, token).Cells["Status"].Style.ForeColor);
            });
        }

        [Fact]
        public void TheExitWindowWithAnOpenTokenEndsWithYesOnCloseServerAndNoOnCancel()
        {
            WithDockedToken("mini-pc9", "Mini Exit", false, (terminal, token, screen) =>
            {
                // LogOut leaves the token Open, so the exit window has a token to list.
                LogOut(terminal, token);
                // The two cases run in turn from an array of anonymous pairs: Cancel must end the
                // dialog with No, and Close Server must end it with Yes.
                foreach (var click in new[] { new { button = "CancelButton", result = DialogResult.No }, new { button = "CloseServerButton", result = DialogResult.Yes } })
                {
                    bool listed = false;
                    using (CCMUI.MiniCCMUI.OpenSessionDetails_Mini exit = new CCMUI.MiniCCMUI.OpenSessionDetails_Mini())
                    using (Timer timer = new Timer { Interval = 50 })
                    {
                        // Clicked from the dialog's own loop, as MainPage_Mini shows it on the exit.
                        timer.Tick += delegate
                        {
                            // This is a Windows Forms timer, so it ticks on the UI thread inside
                            // ShowDialog's modal loop. It stops itself first so that it reads the
                            // grid and clicks only once.
                            timer.Stop();
                            // Whether the token was listed is captured before the click closes the
                            // dialog, and it is checked after ShowDialog returns.
                            listed = ((DataGridView)exit.Controls.Find("OpenSession_Grid", true).Single()).Rows.Cast<DataGridViewRow>().Any(r => Convert.ToInt32(r.Cells["SessionID"].Value) == token);
                            ((Button)exit.Controls.Find(click.button, true).Single()).PerformClick();
                        };
                        timer.Start();
                        Assert.Equal(click.result, exit.ShowDialog());
                    }
                    Assert.True(listed);
                }
                // Neither closes the token.
                Assert.Equal(MSessionIDBO.SessionStatus.Open, MSessionIDBO.GetSessionState(Convert.ToInt32(MSessionIDBO.GetSessionIdStatus(token))));
            });
        }

        [Fact]
        public void SessionScreen_KeepsTheSelectedTokenWhenAnotherTokensCustomerIdIsItsNumber()
        {
            if (ZalrodexConstants.culture == null)
            {
                ZalrodexConstants.SetCulture();
            }
            COleDbHelper db = TestDatabase.Open();
            int customerId = db.ExecuteQueryWithIdentity("INSERT INTO tCustomer (CustomerName, Active, CustomerTypeId) VALUES ('Mini Selected', True, 1)", "Select @@Identity");
            // Two unused tokens after the last one issued; the older one's customer has the newer token's number as its id.
            int older = Math.Max(Convert.ToInt32("0" + db.ExecuteScaler("SELECT MAX(SessionId) FROM tSession")), customerId) + 1, token = older + 1;
            // This customer gets an explicit id equal to the newer token's number, so token 41
            // belongs to customer 42, while token 42 belongs to customer 12.
            db.ExecuteQuery("INSERT INTO tCustomer (CustomerId, CustomerName, Active, CustomerTypeId) VALUES (" + token + ", 'Mini Numbered', True, 1)");
            db.ExecuteQuery("INSERT INTO tSession (SessionId, CustomerId, SessionStatus, SlotTime, SubmitDT, PaidTime) VALUES (" + older + ", " + token + ", 1, 0, now(), 0)");
            db.ExecuteQuery("INSERT INTO tSession (SessionId, CustomerId, SessionStatus, SlotTime, SubmitDT, PaidTime) VALUES (" + token + ", " + customerId + ", 1, 0, now(), 0)");
            TestDatabase.InSmallEdition(() =>
            {
                using (SessionScreen_Mini screen = new SessionScreen_Mini())
                {
                    screen.Show();
                    DataGridView grid = TokenRow(screen, token).DataGridView;
                    grid.CurrentCell = TokenRow(screen, token).Cells["SessionID"];
                    // The list is loaded again (as on any terminal's change): the token stays selected.
                    screen.ShowAllSessions();
                    // A reselection that matched the stored number against customer ids would land
                    // on the older token's row, and this check would fail.
                    Assert.Equal(token, Convert.ToInt32(grid.CurrentRow.Cells["SessionID"].Value));
                }
            });
            ScreensTests.UnregisterScreens();
        }

        [Fact]
        public void PauseToken_LogsOutTheTokensCustomerAtItsTerminal()
        {
            WithDockedToken("mini-pc7", "Mini Pause", false, (terminal, token, screen) =>
            {
                DataGridViewRow row = TokenRow(screen, token);
                // The token's SessionID cell is made current before PauseSession is called, so the
                // pause works from the token's row.
                row.DataGridView.CurrentCell = row.Cells["SessionID"];
                Assert.True(screen.PauseSession());
                // The terminal must receive CLOSESESSIONLOGOUT naming the token's customer, read
                // back from tSession. The customer id and the token number differ.
                SerializeCustomerLogout logout = Assert.IsType<SerializeCustomerLogout>(terminal.Next("CLOSESESSIONLOGOUT"));
                Assert.Equal(Convert.ToInt32(new COleDbHelper().ExecuteScaler("SELECT CustomerId FROM tSession WHERE SessionId = " + token)), logout.CustomerId);
                Assert.Equal(MSessionIDBO.SessionStatus.Paused, MSessionIDBO.GetSessionState(Convert.ToInt32(MSessionIDBO.GetSessionIdStatus(token))));
            });
        }

        [Fact]
        public void RatePlan_SavedPricesTheSessionScreensTokensAnew()
        {
            // The token is paused before the screen loads, and the amount check below relies on
            // that.
            WithDockedToken("mini-pc8", "Mini Rate", true, (terminal, token, screen) =>
            {
                using (GuestRatePlan plan = new GuestRatePlan())
                {
                    plan.Show();
                    // Saving the plan refreshes the screen cached as MainScreen, so the docked
                    // screen is registered there first.
                    Cache.AddToCache("MainScreen", screen);
                    System.Data.DataTable slabs = (System.Data.DataTable)plan.Controls.OfType<DataGridView>().Single().DataSource;
                    // SaveButton is a private field declared on ViewRatePlan and is read from the
                    // plan by reflection.
                    Button save = (Button)typeof(ViewRatePlan).GetField("SaveButton", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(plan);
                    try
                    {
                        // The seeded slab (0 to 60 minutes at 20) at 25: the paused token's minutes cost 25.
                        slabs.Rows[0][2] = 25;
                        save.PerformClick();
                        // The new price must reach the open screen: the token's Amount becomes 25.
                        Assert.Equal(25, Convert.ToDouble(TokenRow(screen, token).Cells["Amount"].Value));
                    }
                    finally
                    {
                        // The seeded price of 20 is written back and saved even if the check
                        // fails, because the billing tests below expect a first slab of 20.
                        slabs.Rows[0][2] = 20;
                        save.PerformClick();
                        Cache.AddToCache("MainScreen", null);
                    }
                }
            });
        }

        [Fact]
        public void NewCustomer_StoresNoIdCardTypeWhenNoneIsChosen()
        {
            if (ZalrodexConstants.culture == null)
            {
                ZalrodexConstants.SetCulture();
            }
            COleDbHelper db = TestDatabase.Open();
            ScreensTests.AnsweringMessages(() =>
            {
                using (CCMUI.MiniCCMUI.AddEditCustomer_Mini form = new CCMUI.MiniCCMUI.AddEditCustomer_Mini())
                {
                    form.Show();
                    // The ID card type list offers its placeholder first, and it is left there.
                    Assert.Equal(0, ((ComboBox)form.Controls.Find("IDCardTypeDropDownList", true).Single()).SelectedIndex);
                    form.Controls.Find("NameTextBox", true).Single().Text = "Mini No Card";
                    ((Button)form.Controls.Find("FinishButton", true).Single()).PerformClick();
                }
            });
            // ?? maps a null result to the empty string, so a missing IDCardType compares as
            // empty.
            Assert.Equal(string.Empty, db.ExecuteScaler("SELECT IDCardType FROM tCustomer WHERE CustomerName = 'Mini No Card'") ?? string.Empty);
        }

        [Fact]
        public void NewCustomer_StartsInTheNameBoxAndTabsDownTheFields()
        {
            if (ZalrodexConstants.culture == null)
            {
                ZalrodexConstants.SetCulture();
            }
            using (CCMUI.MiniCCMUI.AddEditCustomer_Mini form = new CCMUI.MiniCCMUI.AddEditCustomer_Mini())
            {
                form.Show();
                // The first stop is the name; Tab goes on to Mobile, Email ID and the gender, as the boxes stand.
                Assert.Equal(new[] { "NameTextBox", "MobileTextBox", "EmailIDTextBox", "maleRadioButton" }, TabStops(form, 4));
            }
        }

        /// <summary>The names of the first controls Tab stops at on the shown form (or in one of its panels), in order.</summary>
        internal static string[] TabStops(Control xiForm, int xiCount)
        {
            string[] names = new string[xiCount];
            Control at = null;
            for (int i = 0; i < xiCount; i++)
            {
                // GetNextControl(null, true) starts at the first control in tab order. Controls
                // that cannot be selected, or have TabStop off, are skipped, and each search
                // resumes from the last stop. The form must have at least xiCount stops, because a
                // null at the end of the order is not checked.
                do { at = xiForm.GetNextControl(at, true); } while (!at.CanSelect || !at.TabStop);
                names[i] = at.Name;
            }
            return names;
        }

        [Fact]
        public void UserLogin_StartsInThePasswordBox()
        {
            if (ZalrodexConstants.culture == null)
            {
                ZalrodexConstants.SetCulture();
            }
            using (CCMUI.MiniCCMUI.UserLogin form = new CCMUI.MiniCCMUI.UserLogin())
            {
                form.Show();
                // Typed at once, the password goes into its box; Tab then reaches Login before Close.
                Assert.Equal(new[] { "txtPassword", "LoginButton", "CloseButton" }, TabStops(form, 3));
            }
        }

        [Fact]
        public void SearchCustomers_EnterInTheNameBoxFinds()
        {
            if (ZalrodexConstants.culture == null)
            {
                ZalrodexConstants.SetCulture();
            }
            TestDatabase.Open().ExecuteQuery("INSERT INTO tCustomer (CustomerName, Active, CustomerTypeId) VALUES ('Mini Enter', True, 1)");
            TestDatabase.Open().ExecuteQuery("INSERT INTO tCustomer (CustomerName, Active, CustomerTypeId) VALUES ('Mini Other', True, 1)");
            using (CCMUI.MiniCCMUI.SearchCustomers_Mini form = new CCMUI.MiniCCMUI.SearchCustomers_Mini())
            {
                form.Show();
                TextBox name = (TextBox)form.Controls.Find("NameTextBox", true).Single();
                name.Focus();
                name.Text = "Mini Enter";
                // Enter in the name box, as the text box takes a key press.
                Message enter = Message.Create(name.Handle, 0x100, (IntPtr)Keys.Return, IntPtr.Zero);
                // PreProcessMessage runs the key through the form's key handling, which is where
                // Enter in the name box starts the search.
                name.PreProcessMessage(ref enter);
                DataGridView grid = (DataGridView)form.Controls.Find("CustomerGrid", true).Single();
                // The search may finish later, so the grid is polled up to 300 times at 10 ms for
                // exactly one row. Mini Other must not match.
                for (int wait = 0; wait < 300 && grid.Rows.Count != 1; wait++)
                {
                    Application.DoEvents();
                    System.Threading.Thread.Sleep(10);
                }
                Assert.Equal("Mini Enter", Assert.Single(grid.Rows.Cast<DataGridViewRow>()).Cells["CustomerName"].Value);
                // Enter in the grid opens View Details again.
                grid.Focus();
                // Once the grid has focus, Enter belongs to View Details, so that button must be
                // the form's AcceptButton.
                Assert.Same(form.Controls.Find("ViewDetailsButton", true).Single(), form.AcceptButton);
            }
        }

        [Fact]
        public void CloseSession_MiniBillsThePagesPrintedDuringTheTokenAsItsOtherProducts()
        {
            if (ZalrodexConstants.culture == null)
            {
                ZalrodexConstants.SetCulture();
            }
            WithServer(communication =>
            {
                using (Terminal terminal = new Terminal("mini-pc5", "127.0.0.1", CommunicationProcessing.TCPListen))
                {
                    int token = LoggedInToken(terminal, "Mini Print");
                    COleDbHelper db = TestDatabase.Open();
                    // customer is subquery text that is spliced into later WHERE clauses so they
                    // follow the token's customer.
                    string customer = "(SELECT CustomerId FROM tSession WHERE SessionId = " + token + ")";
                    // As PrinterJobBO bills a printed job: a line of 3 pages at 2 on the customer's open invoice, whose total holds it.
                    int invoiceId = db.ExecuteQueryWithIdentity("INSERT INTO tInvoice (InvoiceDate, CustomerId, InvoiceNumber, TotalAmount, InvoiceComplete, SubmitDt, Active) SELECT Now(), CustomerId, 'MINIPRINT', 6, False, Now(), True FROM tSession WHERE SessionId = " + token, "Select @@Identity");
                    db.ExecuteQuery("INSERT INTO tInvoiceDetail (InvoiceId, ItemTypeId, Price, Quanity, SubmitDt, Active) VALUES (" + invoiceId + ", 2, 2, 3, Now(), True)");
                    // The session screen CloseSession_Mini refreshes (SessionScreen_Mini.GetObject would start a second server).
                    using (SessionScreen_Mini screen = new SessionScreen_Mini())
                    using (CloseSession_Mini close = new CloseSession_Mini { SessionID = token })
                    {
                        Cache.AddToCache("MainScreen", screen);
                        close.Show();
                        // The total it asks for holds the pages.
                        Assert.EndsWith(": 26", close.Controls.OfType<Label>().Single().Text);
                        // The form's single button confirms the close.
                        close.Controls.OfType<Button>().Single().PerformClick();
                        Cache.AddToCache("MainScreen", null);
                    }
                    // The completed invoice keeps the pages as an OtherProductPrice of 6 inside
                    // its TotalAmount of 26.
                    Assert.Equal("6", Convert.ToString(db.ExecuteScaler("SELECT OtherProductPrice FROM tInvoice WHERE InvoiceComplete = True AND CustomerId = " + customer)));
                    Assert.Equal("26", Convert.ToString(db.ExecuteScaler("SELECT TotalAmount FROM tInvoice WHERE InvoiceComplete = True AND CustomerId = " + customer)));
                    // The Other Products report lists the token's pages.
                    System.Data.DataTable report = null;
                    MInvoiceDetailBO.GetDataForOtherProductsReport(ref report, "tSession.SessionId = " + token);
                    Assert.Equal(6.0, Convert.ToDouble(Assert.Single(report.Rows.Cast<System.Data.DataRow>())["Amount"]));
                }
            });
            ScreensTests.UnregisterScreens();
        }

        [Fact]
        public void TheExitWindowBillsThePagesPrintedDuringTheTokenAsItsOtherProducts()
        {
            if (ZalrodexConstants.culture == null)
            {
                ZalrodexConstants.SetCulture();
            }
            WithServer(communication =>
            {
                using (Terminal terminal = new Terminal("mini-pc6", "127.0.0.1", CommunicationProcessing.TCPListen))
                {
                    int token = LoggedInToken(terminal, "Mini Exit Print");
                    COleDbHelper db = TestDatabase.Open();
                    // Here customer is the id itself as text, not a subquery, for the WHERE
                    // clauses below.
                    string customer = Convert.ToString(db.ExecuteScaler("SELECT CustomerId FROM tSession WHERE SessionId = " + token));
                    // A job of 3 pages printed during the token, billed at 2 a page.
                    int itemId = db.ExecuteQueryWithIdentity("INSERT INTO tItem (ItemName, ItemTypeId, SalesPrice, Active, SubmitDt) VALUES ('Mini page', 2, 2, True, Now())", "Select @@Identity");
                    PrinterDetailsBO.Insert(new PrinterDetails { PrinterName = "Printer-Mini", DisplayPrinterName = "Printer-Mini", BWItemId = itemId, AddToBill = true, Selected = true, Active = true });
                    // The record is built from a printed job of 3 pages and 1 copy at
                    // Printer-Mini. Its customer is set before the insert, and updateWithInvoice
                    // then bills it at the item's 2 a page, 6 in all.
                    PrinterJob job = PrinterJobBO.GetObjectFromPrintingJob(new GarriVan.Job { JobId = 9, PrinterName = "Printer-Mini", JobStatus = (int)Printer.JOBSTATUS.Printed, NoOfPages = 3, Copies = 1, SubmittedDate = DateTime.Now });
                    job.CustomerId = Convert.ToInt32(customer);
                    PrinterJobBO.insert(job);
                    PrinterJobBO.updateWithInvoice(job, "PrinterJobId = " + job.PrinterJobId);
                    // LogOut leaves the token Open, so the exit window lists it for Close All.
                    LogOut(terminal, token);
                    // The session screen the exit window refreshes (SessionScreen_Mini.GetObject would start a second server).
                    using (SessionScreen_Mini screen = new SessionScreen_Mini())
                    {
                        Cache.AddToCache("MainScreen", screen);
                        // DialogResult.Yes is passed as the answer for the message boxes shown
                        // while the tokens are closed.
                        ScreensTests.AnsweringMessages(() =>
                        {
                            using (CCMUI.MiniCCMUI.OpenSessionDetails_Mini exit = new CCMUI.MiniCCMUI.OpenSessionDetails_Mini())
                            {
                                exit.Show();
                                ((Button)exit.Controls.Find("CloseAllTokenButton", true).Single()).PerformClick();
                            }
                        }, DialogResult.Yes);
                        Cache.AddToCache("MainScreen", null);
                    }
                    string bill = " FROM tInvoice WHERE InvoiceComplete = True AND CustomerId = " + customer;
                    // The pages appear once, as an OtherProductPrice of 6. The total is that 6
                    // plus the price of the token's ItemTypeId 3 line, so a line of 20 gives 26.
                    Assert.Equal(6.0, Convert.ToDouble(db.ExecuteScaler("SELECT OtherProductPrice" + bill)));
                    Assert.Equal(6.0 + Convert.ToDouble(db.ExecuteScaler("SELECT Price FROM tInvoiceDetail WHERE ItemTypeId = 3 AND InvoiceId = (SELECT InvoiceId" + bill + ")")),
                        Convert.ToDouble(db.ExecuteScaler("SELECT TotalAmount" + bill)));
                    System.Data.DataTable report = null;
                    MInvoiceDetailBO.GetDataForOtherProductsReport(ref report, "tSession.SessionId = " + token);
                    Assert.Equal(6.0, Convert.ToDouble(Assert.Single(report.Rows.Cast<System.Data.DataRow>())["Amount"]));
                }
            });
            ScreensTests.UnregisterScreens();
        }

        [Fact]
        public void CloseSession_MiniLogsOutARunningTokenAndBillsItWithItsInvoiceLine()
        {
            if (ZalrodexConstants.culture == null)
            {
                ZalrodexConstants.SetCulture();
            }
            WithServer(communication =>
            {
                using (Terminal terminal = new Terminal("mini-pc2", "127.0.0.1", CommunicationProcessing.TCPListen))
                {
                    // The screen comes after the login: its terminal handlers need a running message loop.
                    int token = LoggedInToken(terminal, "Mini Close");
                    // The invoice must carry this CustomerName after the close.
                    SessionScreen_Mini screen = new SessionScreen_Mini { CustomerName = "Mini Close" };
                    // The session screen CloseSession_Mini refreshes (SessionScreen_Mini.GetObject would start a second server).
                    Cache.AddToCache("MainScreen", screen);
                    // The token's tracking file and another token's on the same terminal (token_name_HHmm.csv).
                    string folder = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "ccm-miniurls-" + Guid.NewGuid().ToString("N"));
                    // The files are laid out as the folder, then today's date as ddMMyyyy, then
                    // the terminal's code from tTerminal.
                    string terminalFolder = System.IO.Path.Combine(folder, System.IO.Path.Combine(DateTime.Now.ToString("ddMMyyyy"), Convert.ToString(new COleDbHelper().ExecuteScaler("SELECT TerminalCode FROM tTerminal WHERE TerminalName = 'MINI-PC2'"))));
                    System.IO.Directory.CreateDirectory(terminalFolder);
                    TempSessionEntity stint = new TempSessionEntity();
                    TempSessionBO.selectEntity("SessionId = " + token, stint);
                    // The token's file name joins its number, its customer's name and the stint's
                    // start as HHmm. The second file uses token + 1 and must stay uncounted.
                    System.IO.File.WriteAllLines(System.IO.Path.Combine(terminalFolder, token + "_Mini Close_" + stint.FromDate.ToString("HHmm") + ".csv"), new[] { "a.example,10:00" });
                    System.IO.File.WriteAllLines(System.IO.Path.Combine(terminalFolder, (token + 1) + "_Other_" + stint.FromDate.ToString("HHmm") + ".csv"), new[] { "b.example,10:00" });
                    // Pointing UrlTrackingFilePath at the folder makes the close read these files.
                    // The setting is blanked again in finally.
                    AdditionalSettingBO.AddAdditionalSettingInDataBase(new AdditionalSetting { AdditionalSettingName = "UrlTrackingFilePath", AdditionalSettingValue = folder, Active = true, SubmitDt = DateTime.Now });
                    try
                    {
                        using (CloseSession_Mini close = new CloseSession_Mini { SessionID = token })
                        {
                            close.Show();
                            // The token's lines under their own columns, not the table's raw ones (ids included).
                            Assert.Equal(new[] { "TerminalName", "FromDt", "ToDt", "Minutes" }, close.Controls.OfType<DataGridView>().Single().Columns.Cast<DataGridViewColumn>().Select(column => column.DataPropertyName));
                            close.Controls.OfType<Button>().Single().PerformClick();
                        }
                        // A pause whose logout failed counts the stint's file as well (SessionScreen_Mini.PauseSession): it stays counted once.
                        screen.UrlTrackingOnLogout(token, stint.FromDate.ToString("HHmm"), stint.TerminalName);
                    }
                    finally
                    {
                        AdditionalSettingBO.AddAdditionalSettingInDataBase(new AdditionalSetting { AdditionalSettingName = "UrlTrackingFilePath", AdditionalSettingValue = string.Empty });
                        Cache.AddToCache("MainScreen", null);
                        screen.Dispose();
                    }
                    // The closed token's sites are counted into URL Tracking's top 20, the other token's are not.
                    Assert.Equal(new[] { "a.example,1" }, System.IO.File.ReadAllLines(System.IO.Path.Combine(folder, URLTrackingBO.TOP20_FILENAME)));
                    Assert.Equal(MSessionIDBO.SessionStatus.Closed, MSessionIDBO.GetSessionState(Convert.ToInt32(MSessionIDBO.GetSessionIdStatus(token))));
                    // Closing removes the stint, the token is Closed, and exactly one ItemTypeId 3
                    // line is left for it, whose price is the whole invoice total.
                    Assert.Equal(0, TempSessionBO.getCount("SessionId = " + token));
                    COleDbHelper db = new COleDbHelper();
                    string line = "FROM tInvoiceDetail INNER JOIN tCustomerSession ON tInvoiceDetail.CustomerSessionId = tCustomerSession.CustomerSessionId WHERE tInvoiceDetail.ItemTypeId = 3 AND tCustomerSession.SessionId = " + token;
                    Assert.Equal("1", db.ExecuteScaler("SELECT COUNT(1) " + line));
                    Assert.Equal(db.ExecuteScaler("SELECT tInvoice.TotalAmount FROM tInvoice WHERE tInvoice.InvoiceId IN (SELECT tInvoiceDetail.InvoiceId " + line + ")"),
                        db.ExecuteScaler("SELECT tInvoiceDetail.Price " + line));
                    // The invoice carries the customer's name, as the exit window's close of a token stores it.
                    Assert.Equal("Mini Close", db.ExecuteScaler("SELECT tInvoice.CustomerName FROM tInvoice WHERE tInvoice.InvoiceId IN (SELECT tInvoiceDetail.InvoiceId " + line + ")"));
                    // The session screen's row of the closed token shows the billed amount.
                    System.Data.DataTable sessions;
                    MCustomerSessionBO.GetAllSessionDetails(out sessions);
                    // The session list's TotalCalculatedAmount for the token must equal the billed
                    // line's price.
                    Assert.Equal(Convert.ToDouble(db.ExecuteScaler("SELECT tInvoiceDetail.Price " + line)), Convert.ToDouble(sessions.Select("SessionId = " + token)[0]["TotalCalculatedAmount"]));
                }
            });
            ScreensTests.UnregisterScreens();
        }
    }
}

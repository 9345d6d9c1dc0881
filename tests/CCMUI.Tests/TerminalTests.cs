using System;
using System.Data;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;

using CCMBusiness;
using CCMCommunication;
using CCMCommunication.SerializeClass;
using CCMEntities;
using Terminal = CCMTerminal.Terminal;
using GaldaRio;
using Xunit;

namespace CCMUI.Tests
{
    /// <summary>Two stand-in terminals (stubs/Terminal) against the server's CommunicationProcessing.</summary>
    [Collection("CCMSocket")]
    public class TerminalTests
    {
        [Fact]
        public async Task TwoTerminalsAreListedACustomerLogsInAndOutOnOneAndTheIdleOneIsShutDown()
        {
            TestDatabase.Open();
            int customerId = BusinessTests.NewCustomer("Terminal Person", "terminalperson", "pw", 1);

            CommunicationProcessing communication = LiveServiceTests.StartServer();
            AdditionalSettingBO.isBandwithEnabled = true;
            Cache.AddToCache(ZalrodexConstants.PIDConst, ZalrodexConstants.PID_CCM);
            int switchedOff = 0;
            TerminalBO.TerminalStatusChangedHandler onChanged = (name, status, command, version) =>
            {
                if (name == "TERM-IDLE" && status == TerminalBO.TerminalStatus.SwitchedOff) Interlocked.Increment(ref switchedOff);
            };
            TerminalBO.TerminalStatusChanged += onChanged;
            try
            {
                using (Terminal busy = new Terminal("term-busy", "127.0.0.1", CommunicationProcessing.TCPListen))
                using (Terminal idle = new Terminal("term-idle", "127.0.0.1", CommunicationProcessing.TCPListen))
                {
                    Assert.NotNull(busy.Next("HANDSHAKE"));
                    Assert.NotNull(idle.Next("HANDSHAKE"));
                    string[] listed = TerminalBO.GetTerminals(null).Rows.Cast<DataRow>().Select(row => row["TerminalName"].ToString()).ToArray();
                    Assert.Contains("TERM-BUSY", listed);
                    Assert.Contains("TERM-IDLE", listed);

                    busy.Login(Communication.COMMAND_LOGIN, new SerializeCustomerLogin { LoginId = "terminalperson", Pwd = "pw" });
                    Assert.NotNull(busy.Next("LOGINCONFIRMED"));
                    Assert.Equal(customerId, busy.CustomerId);
                    Assert.Equal(1, TempSessionBO.getCount(string.Format("CustomerId = {0} AND TerminalName = 'TERM-BUSY'", customerId)));
                    Assert.Equal(1, CustomerSessionTerminalBO.getCount(string.Format("TerminalName = 'TERM-BUSY' AND CustomerSessionId IN (SELECT CustomerSessionId FROM tCustomerSession WHERE CustomerId = {0})", customerId)));

                    // With the bandwidth monitor on, the traffic the terminal reports (its session totals) is kept on the
                    // time sync and goes with the logout into the session's terminal row, which the bandwidth report reads.
                    busy.Download = 120;
                    busy.Upload = 30;
                    busy.SyncTime(2, 2);
                    Assert.NotNull(busy.Next("SESSIONHANDSHAKE"));
                    Assert.Equal(1, TempSessionBO.getCount(string.Format("CustomerId = {0} AND Download = 120 AND BandWidth = 150", customerId)));
                    busy.Download = 200;

                    // A guest's logout bills the session and leaves it for the operator, whose close ends it.
                    busy.Logout();
                    Assert.False(Assert.IsType<SerializeCustomerLogout>(busy.Next("LOGOUT")).CloseSession);
                    Assert.Equal(1, TempSessionBO.getCount(string.Format("CustomerId = {0} AND SessionStatus = 'Logout'", customerId)));
                    Assert.True(InvoiceBO.getCount(string.Format("CustomerId = {0}", customerId)) > 0);
                    TempSessionBO.CloseSession(customerId, "TERM-BUSY", null);
                    // On its terminal: another test's row may carry the same customer id with no customer behind it.
                    Assert.Equal(0, TempSessionBO.getCount(string.Format("TerminalName = 'TERM-BUSY' AND CustomerId = {0}", customerId)));
                    Assert.Equal(1, CustomerSessionTerminalBO.getCount(string.Format("TerminalName = 'TERM-BUSY' AND Download = 200 AND Upload = 30 AND CustomerSessionId IN (SELECT CustomerSessionId FROM tCustomerSession WHERE CustomerId = {0})", customerId)));

                    Task<bool> shutdown = Task.Run(() => CCMAppToolBO.Shutdown("TERM-IDLE"));
                    SerializeCCMAppTool tool = Assert.IsType<SerializeCCMAppTool>(idle.Next("SYSTEMTOOL"));
                    Assert.Equal((int)CCMAppToolBO.AppCommand.Shutdown, tool.AppCommand);
                    Assert.True(await shutdown);
                    // The server then closes the terminal's connection, which shows it switched off, once.
                    Assert.True(SpinWait.SpinUntil(() => switchedOff > 0, 30000));
                    Assert.Equal(1, switchedOff);
                }
            }
            finally
            {
                TerminalBO.TerminalStatusChanged -= onChanged;
                AdditionalSettingBO.isBandwithEnabled = false;
                communication.StopServer();
            }
        }

        /// <summary>With Auto Close Session (auto logoff) on, a walk-in's logout at the terminal closes and bills the session:
        /// no session is left for the operator, the invoice is complete and the terminal is told the session is closed.</summary>
        [Fact]
        public void ALogoutWithAutoCloseOnClosesAndBillsTheSession()
        {
            TestDatabase.Open();
            CommunicationProcessing communication = LiveServiceTests.StartServer();
            ApplicationSettingBO.AutoCloseSession = true;
            try
            {
                using (Terminal terminal = new Terminal("term-auto", "127.0.0.1", CommunicationProcessing.TCPListen))
                {
                    Assert.NotNull(terminal.Next("HANDSHAKE"));
                    terminal.Login("WALKINLOGIN", new SerializeCustomerLogin { CustomerName = "Auto Close" });
                    Assert.NotNull(terminal.Next("LOGINCONFIRMED"));
                    int customerId = terminal.CustomerId;
                    terminal.Logout();
                    Assert.True(Assert.IsType<SerializeCustomerLogout>(terminal.Next("LOGOUT")).CloseSession);
                    // Messages are handled in turn: the answer to the next one comes once the close is done.
                    terminal.SyncTime(0, 0);
                    Assert.NotNull(terminal.Next("SESSIONHANDSHAKE"));
                    Assert.Equal(0, TempSessionBO.getCount(string.Format("CustomerId = {0}", customerId)));
                    Assert.Equal(0, InvoiceBO.getCount(string.Format("CustomerId = {0} AND InvoiceComplete = False", customerId)));
                    Assert.Equal(1, InvoiceBO.getCount(string.Format("CustomerId = {0} AND InvoiceComplete = True", customerId)));
                }
            }
            finally
            {
                ApplicationSettingBO.AutoCloseSession = false;
                communication.StopServer();
            }
        }

        /// <summary>A customer who registers at a terminal becomes a registered user (type 1) with the login id and password
        /// given, and so logs in with them from a terminal later; a registration on a terminal whose session is not yet closed gets
        /// the walk-in's refusal message.</summary>
        [Fact]
        public void ACustomerRegisteredAtATerminalLogsInWithItsLoginIdLater()
        {
            TestDatabase.Open();
            CommunicationProcessing communication = LiveServiceTests.StartServer();
            try
            {
                using (Terminal terminal = new Terminal("term-register", "127.0.0.1", CommunicationProcessing.TCPListen))
                {
                    Assert.NotNull(terminal.Next("HANDSHAKE"));
                    terminal.Login("REGISTRATION", new SerializeCustomerLogin { CustomerName = "Reg Person", LoginId = "regperson", Pwd = "pw", Email = "reg@example.org" });
                    Assert.NotNull(terminal.Next("LOGINCONFIRMED"));
                    CustomerEntity customer = new CustomerEntity();
                    CustomerBO.selectEntity(terminal.CustomerId, customer);
                    Assert.Equal((int)CustomerTypes.Guest, customer.CustomerTypeId);
                    Assert.Equal(1, CustomerLoginBO.getCount(string.Format("CustomerId = {0} AND UserId = 'regperson' AND Pwd = 'pw'", customer.CustomerId)));

                    terminal.Logout();
                    Assert.NotNull(terminal.Next("LOGOUT"));
                    terminal.Login("REGISTRATION", new SerializeCustomerLogin { CustomerName = "Second Person" });
                    Assert.Equal(CCMResources.GetMessage("BCustomerSessionPending"), Assert.IsType<SerializeCCMError>(terminal.Next("REGISTRATION")).ErrorMessage);
                    TempSessionBO.CloseSession("TERM-REGISTER", Terminal.Version);
                    terminal.Login(Communication.COMMAND_LOGIN, new SerializeCustomerLogin { LoginId = "regperson", Pwd = "pw" });
                    Assert.NotNull(terminal.Next("LOGINCONFIRMED"));
                    Assert.Equal(customer.CustomerId, terminal.CustomerId);
                }
            }
            finally
            {
                communication.StopServer();
            }
        }

        /// <summary>A registration at a terminal with a login id another customer holds is refused with the message for an
        /// unavailable id, and no second login with that id is stored.</summary>
        [Fact]
        public void ARegistrationWithALoginIdAnotherCustomerHoldsIsRefused()
        {
            TestDatabase.Open();
            BusinessTests.NewCustomer("Taken Person", "takenid", "pw", 1);
            CommunicationProcessing communication = LiveServiceTests.StartServer();
            try
            {
                using (Terminal terminal = new Terminal("term-taken", "127.0.0.1", CommunicationProcessing.TCPListen))
                {
                    Assert.NotNull(terminal.Next("HANDSHAKE"));
                    terminal.Login("REGISTRATION", new SerializeCustomerLogin { CustomerName = "Other Person", LoginId = "takenid", Pwd = "other", Email = "other@example.org" });
                    Assert.Equal(CCMResources.GetMessage("BLoginIdNotAvailable"), Assert.IsType<SerializeCCMError>(terminal.Next("REGISTRATION")).ErrorMessage);
                    Assert.Equal(1, CustomerLoginBO.getCount("UserId = 'takenid'"));
                }
            }
            finally
            {
                communication.StopServer();
            }
        }

        /// <summary>A terminal holding a walk-in's session logged out and not yet paid refuses another customer's id login,
        /// as it refuses a walk-in there, so no second session is opened on it.</summary>
        [Fact]
        public void AnIdLoginIsRefusedOnATerminalHoldingAnotherCustomersUnpaidSession()
        {
            TestDatabase.Open();
            int customerId = BusinessTests.NewCustomer("Pending Person", "pendingperson", "pw", 1);
            CommunicationProcessing communication = LiveServiceTests.StartServer();
            try
            {
                using (Terminal terminal = new Terminal("term-pending", "127.0.0.1", CommunicationProcessing.TCPListen))
                {
                    Assert.NotNull(terminal.Next("HANDSHAKE"));
                    terminal.Login("WALKINLOGIN", new SerializeCustomerLogin { CustomerName = "Unpaid Walkin" });
                    Assert.NotNull(terminal.Next("LOGINCONFIRMED"));
                    terminal.Logout();
                    Assert.NotNull(terminal.Next("LOGOUT"));
                    terminal.Login(Communication.COMMAND_LOGIN, new SerializeCustomerLogin { LoginId = "pendingperson", Pwd = "pw" });
                    Assert.Equal(CCMResources.GetMessage("BCustomerSessionPending"), Assert.IsType<SerializeCCMError>(terminal.Next("LOGIN")).ErrorMessage);
                    // On its terminal: another test's row may carry the same customer id with no customer behind it.
                    Assert.Equal(0, TempSessionBO.getCount(string.Format("TerminalName = 'TERM-PENDING' AND CustomerId = {0}", customerId)));
                    TempSessionBO.CloseSession("TERM-PENDING", Terminal.Version);
                }
            }
            finally
            {
                communication.StopServer();
            }
        }

        /// <summary>The Home screen (ViewTerminals, which starts the server) counts two connected terminals as idle, the one
        /// a customer logs in on as busy, and lets the operator shut down only the idle one.</summary>
        [Fact]
        public void TheHomeScreenShowsConnectedTerminalsIdleAndTheOneACustomerLogsInOnBusy()
        {
            TestDatabase.Open();
            int customerId = BusinessTests.NewCustomer("Home Person", "homeperson", "pw", 1);
            // What the start and the admin's login set before the Home screen opens.
            if (ZalrodexConstants.culture == null)
            {
                ZalrodexConstants.SetCulture();
            }
            ServerLogin.UserName = "Admin";
            ServerLogin.UId = 6;
            ServerLogin.Permission = SecurityPermissionGroupBO.getHashTableSecurityPermissionGroup(ServerLogin.UId);
            ApplicationSettingBO.SetApplicationSetting("TCPListenPort", LiveServiceTests.FreePort().ToString());
            ApplicationSettingBO.SetApplicationSetting("UDPListenPort", LiveServiceTests.FreePort().ToString());
            ApplicationSettingBO.SetApplicationSetting("UDPSendPort", LiveServiceTests.FreePort().ToString());

            // A Home screen that other screens opened before is let go, so that this one starts the server on these ports; it runs
            // on this thread, and the server's status changes reach it through its message loop.
            TerminalBO.UnRegisterEvents();
            Cache.AddToCache("MainScreen", null);
            new Server().StopServer(false);
            new Server().CloseUDPSocket();
            ViewTerminals home = ViewTerminals.GetObject();
            home.Show();
            Func<Func<bool>, bool> pumpUntil = done =>
            {
                for (int wait = 0; wait < 3000 && !done(); wait++)
                {
                    Application.DoEvents();
                    Thread.Sleep(10);
                }
                return done();
            };
            Func<string, string> count = name => home.Controls.Find(name, true)[0].Text;
            Func<string, string, bool> shows = (idle, busy) => pumpUntil(() => count("IdleCount") == idle && count("BusyCount") == busy);
            Func<string, string, ToolStripItem> menuItem = (name, item) =>
            {
                ListView terminals = (ListView)home.Controls.Find("TerminalListView", true)[0];
                terminals.SelectedItems.Clear();
                terminals.Items[name].Selected = true;
                Application.DoEvents();
                return terminals.ContextMenuStrip.Items[item];
            };
            Func<string, bool> shutdownEnabled = name => menuItem(name, "ShutdownTerminalMenuItem").Enabled;
            // Clicks the busy terminal's menu item and fills in the dialog it opens (named by its form's type) once it shows.
            Action<string, string, Action<Form>> throughDialog = (item, dialogName, fill) =>
            {
                using (System.Windows.Forms.Timer wait = new System.Windows.Forms.Timer { Interval = 100 })
                {
                    wait.Tick += (sender, e) =>
                    {
                        Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(form => form.GetType().Name == dialogName);
                        if (dialog != null)
                        {
                            wait.Stop();
                            fill(dialog);
                        }
                    };
                    wait.Start();
                    menuItem("HOME-BUSY", item).PerformClick();
                }
            };
            try
            {
                using (Terminal busy = new Terminal("home-busy", "127.0.0.1", CommunicationProcessing.TCPListen))
                using (Terminal idle = new Terminal("home-idle", "127.0.0.1", CommunicationProcessing.TCPListen))
                {
                    Assert.NotNull(busy.Next("HANDSHAKE"));
                    Assert.NotNull(idle.Next("HANDSHAKE"));
                    Assert.True(shows("2", "0"));
                    Assert.Equal("2", count("ConnectedCount"));

                    busy.Login(Communication.COMMAND_LOGIN, new SerializeCustomerLogin { LoginId = "homeperson", Pwd = "pw" });
                    Assert.NotNull(busy.Next("LOGINCONFIRMED"));
                    Assert.True(shows("1", "1"));
                    // An employee without Close Session (1029) takes over (Switch Employee, Unlock) while the busy terminal is picked.
                    home.MainPageObject = (MainPage)System.Runtime.Serialization.FormatterServices.GetUninitializedObject(typeof(MainPage));
                    menuItem("HOME-BUSY", "CloseSessionMenuItem");
                    Control closeSession = home.Controls.Find("CloseSessionButton", true)[0];
                    Assert.True(closeSession.Enabled);
                    ServerLogin.Permission = new System.Collections.Hashtable();
                    home.getButtonEnableDisable();
                    Assert.False(closeSession.Enabled);
                    ServerLogin.Permission = SecurityPermissionGroupBO.getHashTableSecurityPermissionGroup(ServerLogin.UId);
                    home.MainPageObject = null;
                    // The Terminal Info grid lists the running session with its amounts.
                    DataGridView info = (DataGridView)home.Controls.Find("terminalInfoGrid", true)[0];
                    Assert.True(pumpUntil(() => info.Rows.Cast<DataGridViewRow>().Any(row => "HOME-BUSY".Equals(((DataRowView)row.DataBoundItem)["TerminalName"]) && ((DataRowView)row.DataBoundItem)["TotalAmountRs"] != DBNull.Value)));
                    // A sale added to the session's bill from its menu shows in Terminal Info at once.
                    int itemId = TestDatabase.Open().ExecuteQueryWithIdentity("INSERT INTO tItem (ItemName, ItemTypeId, SalesPrice, AvailableQuantity, Warninglevel, Active, SubmitDt) VALUES ('Home Cola', 1, 25, 10, 0, True, now())", "Select @@Identity");
                    throughDialog("AddSaleMenuItem", "AddSale", dialog =>
                    {
                        ((ComboBox)dialog.Controls.Find("cmbProduct", true)[0]).SelectedValue = itemId;
                        dialog.Controls.Find("txtQuantity", true)[0].Text = "2";
                        ((Button)dialog.Controls.Find("btnAddProduct", true)[0]).PerformClick();
                        ((Button)dialog.Controls.Find("btnAddToBill", true)[0]).PerformClick();
                    });
                    Assert.Equal(50.0, Convert.ToDouble(info.Rows.Cast<DataGridViewRow>().Select(row => (DataRowView)row.DataBoundItem).Single(row => "HOME-BUSY".Equals(row["TerminalName"]))["ProductServiceRs"]));
                    Assert.False(shutdownEnabled("HOME-BUSY"));
                    Assert.True(shutdownEnabled("HOME-IDLE"));
                    // The registered user's running session (its tile has the registered user's busy picture) may get a logout time.
                    Assert.True(menuItem("HOME-BUSY", "ExtendLogoutMenuItem").Enabled);
                    // Set Session gives it a logout time; the Set Session button then extends that time, not sets it again.
                    throughDialog("ExtendLogoutMenuItem", "RenewSession", dialog =>
                    {
                        dialog.Controls.Find("ExtendedTimeTextBox", true)[0].Text = "90";
                        ((Button)dialog.Controls.Find("RenewButton", true)[0]).PerformClick();
                    });
                    Assert.Equal(false, home.Controls.Find("SetSessionButton", true)[0].Tag);
                    // Terminal Info shows the session's time remaining at once (a hyphen is a session without a logout time).
                    Assert.NotEqual("-", info.Rows.Cast<DataGridViewRow>().Select(row => (DataRowView)row.DataBoundItem)
                        .Single(row => "HOME-BUSY".Equals(row["TerminalName"]))["TimeRemaining"]);

                    // The terminal list is rebuilt (as after Delete Terminal): the tiles keep their live states, the busy
                    // terminal's next time sync counts it once, and Terminal Info lists its session once.
                    System.Reflection.BindingFlags inner = System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance;
                    typeof(ViewTerminals).GetMethod("ShowTerminalsOnScreen", inner).Invoke(home, null);
                    ListView tiles = (ListView)home.Controls.Find("TerminalListView", true)[0];
                    Assert.Equal(TerminalBO.TerminalStatus.Idle, ((CCMUI.CCMListViewItem)tiles.Items["HOME-IDLE"]).TerminalStatus);
                    busy.SyncTime(0, 0);
                    Assert.NotNull(busy.Next("SESSIONHANDSHAKE"));
                    Assert.True(pumpUntil(() => ((CCMUI.CCMListViewItem)tiles.Items["HOME-BUSY"]).TerminalStatus == TerminalBO.TerminalStatus.Busy));
                    Assert.Equal(new[] { "1", "1" }, new[] { count("IdleCount"), count("BusyCount") });
                    typeof(ViewTerminals).GetMethod("TerminalInfoTimer_Tick", inner).Invoke(home, new object[] { null, EventArgs.Empty });
                    Assert.Equal(1, info.Rows.Cast<DataGridViewRow>().Count(row => "HOME-BUSY".Equals(((DataRowView)row.DataBoundItem)["TerminalName"])));

                    // The registered customer logs out there and the terminal reports itself back at its login screen: the
                    // session waits to be closed, and the operator may log the customer in again instead.
                    busy.Logout();
                    Assert.NotNull(busy.Next("LOGOUT"));
                    busy.Send(new SerializeHandshake { Command = "LOGOFFHANDSHAKE" });
                    Assert.True(pumpUntil(() => menuItem("HOME-BUSY", "ReLoginSessionMenuItem").Enabled));
                    menuItem("HOME-BUSY", "ReLoginSessionMenuItem").PerformClick();
                    Assert.NotNull(busy.Next("RELOGIN"));
                    Assert.Equal(1, TempSessionBO.getCount(string.Format("CustomerId = {0} AND SessionStatus = 'Login'", customerId)));

                    // The terminal comes back at its start (a handshake) while the session is open: it awaits the relogin,
                    // and for a member (a plan on the session) the operator may renew the package.
                    TestDatabase.Open().ExecuteQuery("UPDATE tTempSession SET CustomerRatePlanId = 1 WHERE CustomerId = " + customerId);
                    TerminalBO.ChangeTerminalStatusOnUI("HOME-BUSY", TerminalBO.TerminalStatus.Idle, "HANDSHAKE", "4.1");
                    Assert.True(pumpUntil(() => menuItem("HOME-BUSY", "RenewPackageMenuItem").Enabled));
                    // The renewal (a package picked and paid in its dialog) shows in Terminal Info at once.
                    int planId = TestDatabase.Open().ExecuteQueryWithIdentity("INSERT INTO tMMemberRatePlan (PlanName, Price, TotalMinutes, ValidityDays, ExpiryDays, Active, SubmitDt) VALUES ('Home Gold', 30, 600, 30, 60, True, now())", "Select @@Identity");
                    Func<object> products = () => info.Rows.Cast<DataGridViewRow>().Select(row => (DataRowView)row.DataBoundItem).Single(row => "HOME-BUSY".Equals(row["TerminalName"]))["ProductServiceRs"];
                    object beforeRenewal = products();
                    throughDialog("RenewPackageMenuItem", "BuyPackage", dialog =>
                    {
                        ((ComboBox)dialog.Controls.Find("PackageDropDownList", true)[0]).SelectedValue = planId;
                        ((Button)dialog.Controls.Find("PayButton", true)[0]).PerformClick();
                    });
                    Assert.NotEqual(beforeRenewal, products());

                    // A terminal that drops shows as the first load shows one without a connection: during a session with its
                    // customer (the session is then closed from Home), else switched off; so does one whose client is closed there.
                    busy.Send(new SerializeCCMAppTool { Command = "EXITCLIENT", UserName = "Admin" });
                    Assert.True(pumpUntil(() => ((CCMUI.CCMListViewItem)tiles.Items["HOME-BUSY"]).TerminalStatus == TerminalBO.TerminalStatus.ABNORMALEXIT));
                    Assert.Equal("Home Person", ((CCMUI.CCMListViewItem)tiles.Items["HOME-BUSY"]).CustomerName);
                    busy.Dispose();
                    idle.Dispose();
                    Assert.True(pumpUntil(() => ((CCMUI.CCMListViewItem)tiles.Items["HOME-BUSY"]).TerminalStatus == TerminalBO.TerminalStatus.ABNORMALEXIT
                        && ((CCMUI.CCMListViewItem)tiles.Items["HOME-IDLE"]).TerminalStatus == TerminalBO.TerminalStatus.SwitchedOff));
                    Assert.Equal("Home Person", ((CCMUI.CCMListViewItem)tiles.Items["HOME-BUSY"]).CustomerName);
                    Assert.True(shows("0", "0"));

                    // Its session moves to another terminal (Transfer, the terminal picked in its dialog): the dropped terminal
                    // shows switched off, as closing its session leaves it, not idle.
                    using (Terminal spare = new Terminal("home-spare", "127.0.0.1", CommunicationProcessing.TCPListen))
                    {
                        Assert.NotNull(spare.Next("HANDSHAKE"));
                        Assert.True(shows("1", "0"));
                        throughDialog("TransferMenuItem", "TransferSession", dialog =>
                        {
                            // A time sync reaches the session (7 minutes) while the dialog is open.
                            TestDatabase.Open().ExecuteQuery("UPDATE tTempSession SET ToDt = DateAdd('n', 7, FromDt) WHERE CustomerId = " + customerId);
                            dialog.Controls.OfType<ComboBox>().Single().SelectedItem = "HOME-SPARE";
                            dialog.Controls.OfType<Button>().Single().PerformClick();
                        });
                        Assert.NotNull(spare.Next("TRANSFERSESSION"));
                        Assert.Equal(7, Convert.ToInt32(TestDatabase.Open().ExecuteDataTable("SELECT Minutes FROM tCustomerSessionTerminal WHERE TerminalName = 'HOME-BUSY' AND ToDt IS NOT NULL ORDER BY CustomerSessionTerminalId DESC").Rows[0][0]));
                        Assert.True(pumpUntil(() => ((CCMUI.CCMListViewItem)tiles.Items["HOME-BUSY"]).TerminalStatus == TerminalBO.TerminalStatus.SwitchedOff
                            && ((CCMUI.CCMListViewItem)tiles.Items["HOME-SPARE"]).TerminalStatus == TerminalBO.TerminalStatus.Busy));
                        Assert.Equal(new[] { "0", "1", "1" }, new[] { count("IdleCount"), count("BusyCount"), count("ConnectedCount") });
                        // Terminal Info lists the session on the new terminal, not on the old one.
                        object[] listed = info.Rows.Cast<DataGridViewRow>().Select(row => ((DataRowView)row.DataBoundItem)["TerminalName"]).ToArray();
                        Assert.Contains("HOME-SPARE", listed);
                        Assert.DoesNotContain("HOME-BUSY", listed);
                    }
                }

                // The idle terminal switches off (its tile loses any customer, type None): View Customer Details is off.
                ListView icons = (ListView)home.Controls.Find("TerminalListView", true)[0];
                Assert.True(pumpUntil(() => ((CCMUI.CCMListViewItem)icons.Items["HOME-IDLE"]).TerminalStatus == TerminalBO.TerminalStatus.SwitchedOff));
                home.MainPageObject = (MainPage)System.Runtime.Serialization.FormatterServices.GetUninitializedObject(typeof(MainPage));
                menuItem("HOME-IDLE", "ViewCustomerDetailsMenuItem");
                home.MainPageObject = null;
                Assert.False(home.Controls.Find("LoginViewCustomerDetailsButton", true)[0].Enabled);

                // Table View: the grid spans its pane, every header reads whole, and no cell can be edited.
                ((ComboBox)home.Controls.Find("cmbTerminalsLayout", true)[0]).SelectedIndex = 1;
                Application.DoEvents();
                DataGridView grid = (DataGridView)home.Controls.Find("TerminalListGrid", true)[0];
                Assert.Equal(grid.Parent.ClientSize.Width, grid.Right + grid.Left);
                Assert.All(grid.Columns.Cast<DataGridViewColumn>().Where(column => column.Visible),
                    column => Assert.True(TextRenderer.MeasureText(column.HeaderText, grid.ColumnHeadersDefaultCellStyle.Font).Width < column.Width, column.HeaderText));
                grid.CurrentCell = grid.Rows[0].Cells["CustomerName"];
                Assert.False(grid.BeginEdit(true));
                // Home docked as MainPage docks it, then docked again (its window made anew) with a row not busy selected:
                // Mono binds the grid's rows afresh, and they keep their colours.
                using (Form host = new Form())
                {
                    host.Show();
                    home.TopLevel = false;
                    host.Controls.Add(home);
                    Application.DoEvents();
                    ((ComboBox)home.Controls.Find("cmbTerminalsLayout", true)[0]).SelectedIndex = 1;
                    grid.CurrentCell = grid.Rows[grid.Rows.Count - 1].Cells["TerminalName"];
                    typeof(Control).GetMethod("RecreateHandle", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(home, null);
                    Application.DoEvents();
                    Assert.All(grid.Rows.Cast<DataGridViewRow>(), row => Assert.True(row.Cells["TerminalStatus"].Style.Font?.Bold == true, row.Index + " plain"));
                    host.Controls.Remove(home);
                    home.TopLevel = true;
                }
            }
            finally
            {
                // The Home screen stays, hidden, as in the program (its event log still takes the business events).
                home.Hide();
                new Server().StopServer(false);
                new Server().CloseUDPSocket();
            }
        }

        /// <summary>Closing a session from Home (auto server mode) checks the usage shown in the row of its own terminal: a
        /// lower amount there is raised to the usage due (the close stops so the operator sees it); another terminal's row,
        /// listed first, is left as it is.</summary>
        [Fact]
        public void ClosingASessionFromHomeRaisesTheUsageInItsOwnTerminalsRow()
        {
            GaldaRio.Data.COleDbHelper db = TestDatabase.Open();
            int customerId = db.ExecuteQueryWithIdentity("INSERT INTO tCustomer (CustomerName, Active, CustomerTypeId) VALUES ('Home Closing', True, 3)", "Select @@Identity");
            db.ExecuteQuery("INSERT INTO tTempSession (FromDt, ToDt, TerminalStatus, SessionStatus, TerminalName, CustomerId, LoginType) VALUES (now(), now(), 'BUSY', 'Login', 'PC-CLOSING', " + customerId + ", 0)");
            ViewTerminals home = new ViewTerminals();
            // The terminal table the Home screen keeps (shared by its instances) is lent to this one.
            DataTable kept = ViewTerminals.TerminalListGridTable;
            try
            {
                DataTable rows = ViewTerminals.TerminalListGridTable = new DataTable();
                rows.Columns.Add("TerminalName", typeof(string));
                rows.Columns.Add("InternetUsageRs", typeof(string));
                rows.Rows.Add("PC-OTHER", "0");
                rows.Rows.Add("PC-CLOSING", "0");
                DataGridView grid = (DataGridView)home.Controls.Find("TerminalListGrid", true)[0];
                // The closing terminal picked in the icon view, where the grid is hidden.
                grid.Visible = false;
                grid.DataSource = rows;
                CCMUI.CCMListViewItem picked = new CCMUI.CCMListViewItem { TerminalName = "PC-CLOSING", CustomerId = customerId };
                ((ListView)home.Controls.Find("TerminalListView", true)[0]).Items.Add(picked);
                System.Reflection.BindingFlags inner = System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance;
                typeof(ViewTerminals).GetField("selectedListViewItem", inner).SetValue(home, picked);
                bool raised = false;
                Assert.Single(ScreensTests.AnsweringMessages(() => raised = (bool)typeof(ViewTerminals).GetMethod("UpdateInternetUsage", inner).Invoke(home, new object[] { 0 })));
                Assert.True(raised);
                Assert.Equal("0", rows.Rows[0]["InternetUsageRs"]);
                Assert.NotEqual("0", rows.Rows[1]["InternetUsageRs"]);
            }
            finally
            {
                ViewTerminals.TerminalListGridTable = kept;
                ScreensTests.UnregisterScreens();
                home.Dispose();
            }
        }
    }
}

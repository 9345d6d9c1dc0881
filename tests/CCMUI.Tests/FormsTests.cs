/*
 * Drives the program's WinForms screens against a shared test database by pressing their own
 * buttons, then checks what their grids, reports and the database hold afterwards. The constructor
 * puts the culture, the product id in the cache and an Admin login (UId 6, with its permission
 * table) in place before each test. Driving is the core: it runs a test's steps while a 50 ms
 * WinForms timer catches each modal form they open, answering message boxes with OK and collecting
 * their captions, and handing other dialogs to a handler whose exception is rethrown once the
 * steps return. Find, Only, Fill and Shown reach controls, type into dialogs and read a report's
 * bound table. Tests that change shared state, such as the rate plan, the resource manager, the
 * working folder or settings, put it back in finally blocks.
 */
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
    /// <summary>The screens, driven through their own buttons as their menus open them.</summary>
    public class FormsTests
    {
        /// <summary>
        /// xUnit builds a new instance of the class for every Fact, so this setup runs again before
        /// each test rather than once for the class.
        /// </summary>
        public FormsTests()
        {
            // What the start and the admin's login set before any screen opens.
            if (GaldaRio.ZalrodexConstants.culture == null)
            {
                GaldaRio.ZalrodexConstants.SetCulture();
            }
            // The returned helper is not kept here; tests that query the database call Open again
            // and use what that gives them.
            TestDatabase.Open();
            // Puts the product id into the cache under the PID key, where the shared GaldaRio code
            // can read it while the screens run.
            GaldaRio.Cache.AddToCache(GaldaRio.ZalrodexConstants.PIDConst, GaldaRio.ZalrodexConstants.PID_CCM);
            ServerLogin.UserName = "Admin";
            ServerLogin.UId = 6;
            // The permission table is read for UId 6, the same id given just above, so anything
            // that reads ServerLogin.Permission sees the Admin's rights.
            ServerLogin.Permission = SecurityPermissionGroupBO.getHashTableSecurityPermissionGroup(ServerLogin.UId);
        }

        /// <summary>
        /// Controls.Find with searchAllChildren true searches every nested container. Single throws
        /// when no control or more than one control has the name, so a renamed or duplicated
        /// control fails the test here. The cast throws when the control is of another type.
        /// </summary>
        private static T Find<T>(Control xiForm, string xiName) where T : Control
        {
            // The name match is Controls.Find's own, so it reaches controls inside panels and tab
            // pages as well as direct children.
            return (T)xiForm.Controls.Find(xiName, true).Single();
        }

        /// <summary>
        /// Looks only at the direct children of xiForm, not at nested containers; Single throws
        /// when there are none of type T, or more than one.
        /// </summary>
        private static T Only<T>(Control xiForm) where T : Control
        {
            return xiForm.Controls.OfType<T>().Single();
        }

        /// <summary>Runs the action while a timer takes each modal form it opens: a message box is answered OK and its
        /// caption kept, any other dialog goes to xiDialog. Gives the captions of the message boxes.</summary>
        private static List<string> Driving(Action xiAction, Action<Form> xiDialog = null)
        {
            // Captions of the message boxes answered, in the order the timer caught them; an empty
            // list means no message was shown.
            List<string> messages = new List<string>();
            // Forms already handled. A dialog can still be open and visible on the next tick, so
            // without this list it would be handled twice.
            List<Form> taken = new List<Form>();
            // Holds the handler's exception until xiAction has returned, since throwing inside the
            // tick would not unwind the test's own code.
            Exception failure = null;
            // A WinForms timer ticks on the UI thread, and only while a message loop pumps.
            // xiAction runs on that same thread, so ticks happen inside the modal loops of
            // ShowDialog or MessageBox, which is exactly when the open dialog can be reached.
            using (Timer timer = new Timer { Interval = 50 })
            {
                timer.Tick += delegate
                {
                    // ToArray takes a snapshot first, because answering or closing a form changes
                    // Application.OpenForms while the loop runs. Only modal, visible forms not
                    // seen before are taken.
                    foreach (Form form in Application.OpenForms.Cast<Form>().Where(open => open.Modal && open.Visible && !taken.Contains(open)).ToArray())
                    {
                        taken.Add(form);
                        // Forms are matched by type name. With no handler given, every modal form
                        // is treated like a message box: its caption is recorded and it is
                        // answered OK.
                        if (form.GetType().Name == "MessageBoxForm" || xiDialog == null)
                        {
                            messages.Add(form.Text);
                            // Setting DialogResult on a modal form ends its modal loop, so the
                            // ShowDialog or MessageBox call inside xiAction returns.
                            form.DialogResult = DialogResult.OK;
                            continue;
                        }
                        // When the handler throws, the form is closed so its modal loop ends and
                        // xiAction can return; the exception is kept and raised afterwards.
                        try { xiDialog(form); }
                        catch (Exception ex) { failure = ex; form.Close(); }
                    }
                };
                // Started just before the action so that the first modal form the action opens is
                // caught within about one interval.
                timer.Start();
                // Runs synchronously; the timer's ticks come in only from the modal loops this
                // action enters.
                xiAction();
            }
            if (failure != null)
            {
                // The handler's exception is wrapped as the inner exception, so a failed assertion
                // inside a dialog still fails the test with its own message.
                throw new Exception("dialog", failure);
            }
            // Tests mostly pass this to Assert.Empty, which asserts that the steps showed no
            // message at all.
            return messages;
        }

        /// <summary>Types the values into the dialog's text boxes in their order and presses its accept button.</summary>
        private static void Fill(Form xiDialog, params string[] xiValues)
        {
            // Zip pairs the direct-child text boxes, in the order of the Controls collection, with
            // the values and stops at the shorter of the two. Boxes past the last value keep their
            // text and extra values are dropped; with two values on a six-box dialog only the
            // first two boxes change.
            foreach (var box in xiDialog.Controls.OfType<TextBox>().Zip(xiValues, (box, value) => new { box, value }))
            {
                // The anonymous object's box field is the text box and its value field is the text
                // typed into it.
                box.box.Text = box.value;
            }
            ((Button)xiDialog.AcceptButton).PerformClick();
        }

        /// <summary>
        /// Shows the report form, then returns the table bound as the viewer's one data source;
        /// Single throws if the viewer holds no data source or more than one.
        /// </summary>
        private static DataTable Shown(ReportForm xiReport)
        {
            // The report is read right after Show, so its data must already be bound once the form
            // has loaded.
            xiReport.Show();
            // The data source's Value is cast to DataTable, so a report bound to any other kind of
            // object fails here.
            return (DataTable)Only<ReportViewer>(xiReport).LocalReport.DataSources.Single().Value;
        }

        /// <summary>
        /// One handler serves both dialogs the screen opens: the product dialog is told apart by
        /// its type, and every other dialog gets the service values.
        /// </summary>
        [Fact]
        public void ProductsServices_AddsAProductThatAddSaleSellsAndAServiceBesideIt()
        {
            // Assert.Empty on Driving's result also asserts that neither add, nor the sale screen,
            // nor the report showed any message box.
            Assert.Empty(Driving(() =>
            {
                using (ProductsServices products = new ProductsServices())
                {
                    products.Show();
                    // The grid's current row is read after each add, and is expected to be the
                    // newly added row.
                    DataGridView grid = Only<DataGridView>(products);
                    // Name, price, notes, then the product's opening stock, cost and warning level.
                    Find<Button>(products, "AddProductFormNameButton").PerformClick();
                    // The values typed as text come back converted: "3.5" becomes a price of 3.5,
                    // the opening stock "12" becomes an available quantity of 12, and the item
                    // type is the Product member's number.
                    DataGridViewCellCollection added = grid.CurrentRow.Cells;
                    Assert.Equal(new object[] { "Forms Juice", 3.5, 12, (int)CProductService.ProductService.Product }, new object[] { added["ItemName"].Value,
                        Convert.ToDouble(added["SalesPrice"].Value), Convert.ToInt32(added["AvailableQuantity"].Value), Convert.ToInt32(added["ItemTypeId"].Value) });
                    // Adding the service moves the current row to the service, whose item type
                    // must be the Serivce member of the enum.
                    Find<Button>(products, "AddServiceFormNameButton").PerformClick();
                    Assert.Equal(new object[] { "Forms Scanning", (int)CProductService.ProductService.Serivce },
                        new[] { grid.CurrentRow.Cells["ItemName"].Value, Convert.ToInt32(grid.CurrentRow.Cells["ItemTypeId"].Value) });
                }
                // A Walkin sale screen lists the products on sale, so the new product must be
                // among its combo box's items.
                using (AddSale sale = new AddSale { CustomerType = "Walkin" })
                {
                    sale.Show();
                    // The combo box items are DataRowView rows, so the name is read from their
                    // ItemName column.
                    Assert.Contains("Forms Juice", Find<ComboBox>(sale, "cmbProduct").Items.Cast<DataRowView>().Select(item => item["ItemName"]));
                }
                // The inventory report must hold one row for the product and one for the service,
                // which makes two rows in all.
                using (InventoryReport report = new InventoryReport())
                {
                    // DataTable.Select takes a filter expression; the IN list matches exactly the
                    // two names added above.
                    Assert.Equal(2, Shown(report).Select("ItemName IN ('Forms Juice', 'Forms Scanning')").Length);
                }
            }, dialog =>
            {
                // Tab goes through the boxes in their order, then Save and Cancel.
                List<Control> tabOrder = new List<Control>();
                // GetNextControl with null and forward set to true starts at the first control in
                // tab order and walks forward until it returns null.
                for (Control next = dialog.GetNextControl(null, true); next != null; next = dialog.GetNextControl(next, true))
                {
                    // Only controls with TabStop set are kept, since Tab skips the rest.
                    tabOrder.AddRange(next.TabStop ? new[] { next } : new Control[0]);
                }
                // The expected order is the dialog's direct text boxes in collection order, then
                // its accept and cancel buttons; any control in between fails the comparison.
                Assert.Equal(dialog.Controls.OfType<TextBox>().Cast<Control>().Concat(new[] { (Control)dialog.AcceptButton, (Control)dialog.CancelButton }), tabOrder);
                // The product dialog gets six values, with the notes left blank and a cost of 2
                // and a warning level of 3; the service dialog gets a name and a price of 4.5.
                Fill(dialog, dialog is AddNewPurchase ? new[] { "Forms Juice", "3.5", "", "12", "2", "3" } : new[] { "Forms Scanning", "4.5" });
            }));
            // The opening stock is recorded as the product's first purchase.
            Assert.Equal(12, Convert.ToInt32(TestDatabase.Open().ExecuteScaler("SELECT Quanity FROM tPurchaseDetail INNER JOIN tItem ON tItem.ItemId = tPurchaseDetail.ItemId WHERE ItemName = 'Forms Juice'")));
        }

        /// <summary>A product added with its opening stock left blank starts with none in stock.</summary>
        [Fact]
        public void ProductsServices_AddsAProductWithoutOpeningStockWithNoneInStock()
        {
            // Only the name and a price of 2 are typed, so the opening stock box and the ones
            // after it stay as the dialog opened them.
            Assert.Empty(Driving(() =>
            {
                using (ProductsServices products = new ProductsServices())
                {
                    products.Show();
                    // The button press opens the dialog, which the handler fills and accepts
                    // before PerformClick returns.
                    Find<Button>(products, "AddProductFormNameButton").PerformClick();
                    // The blank opening stock must read back as 0 available, not as a failure to
                    // add.
                    Assert.Equal(new object[] { "Forms Chips", 0 }, new object[] { Only<DataGridView>(products).CurrentRow.Cells["ItemName"].Value,
                        Convert.ToInt32(Only<DataGridView>(products).CurrentRow.Cells["AvailableQuantity"].Value) });
                }
            }, dialog => Fill(dialog, "Forms Chips", "2")));
        }

        /// <summary>Editing a product that has no stock warning level shows the level's box empty.</summary>
        [Fact]
        public void ProductsServices_EditsAProductWithoutWarningLevelWithTheBoxEmpty()
        {
            // The row is inserted without a Warninglevel column, so the product has no warning
            // level; ExecuteQueryWithIdentity returns the new ItemId through the @@Identity query.
            int itemId = TestDatabase.Open().ExecuteQueryWithIdentity("INSERT INTO tItem (ItemName, ItemTypeId, SalesPrice, AvailableQuantity, Active, SubmitDt) VALUES ('Forms Pen', 1, 3, 5, True, now())", "Select @@Identity");
            // Set from inside the dialog handler and read after Driving returns, once the dialog
            // has closed.
            string shown = null;
            Assert.Empty(Driving(() =>
            {
                using (ProductsServices products = new ProductsServices())
                {
                    products.Show();
                    // Moves the grid's selection to the inserted product so that Edit opens on
                    // that product.
                    products.SelectRow(itemId);
                    // Edit opens a modal dialog; the handler reads the warning level's box and
                    // closes the dialog without saving.
                    Find<Button>(products, "EditButton").PerformClick();
                }
            }, dialog => { shown = Find<TextBox>(dialog, "WarningLevelTextBox").Text; dialog.Close(); }));
            // An empty box, not "0" or any other text, is what a missing warning level must show.
            Assert.Equal(string.Empty, shown);
        }

        /// <summary>A sale made from the Inventory tab (MainPage's Add Sale) leaves the products list showing the stock it left.</summary>
        [Fact]
        public void ProductsServices_ShowsTheStockASaleFromTheInventoryTabLeft()
        {
            // The product starts with 10 in stock and a warning level of 1; the sale below sells 3
            // of them.
            int itemId = TestDatabase.Open().ExecuteQueryWithIdentity("INSERT INTO tItem (ItemName, ItemTypeId, SalesPrice, AvailableQuantity, Warninglevel, Active, SubmitDt) VALUES ('Forms Soda', 1, 2, 10, 1, True, now())", "Select @@Identity");
            System.Reflection.BindingFlags inner = System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance;
            // GetUninitializedObject makes a MainPage without running its constructor, so none of
            // its controls or start-up work exists; only the two private fields that the Add Sale
            // handler uses are then set by reflection.
            MainPage main = (MainPage)System.Runtime.Serialization.FormatterServices.GetUninitializedObject(typeof(MainPage));
            // A fresh SystemMatrixBO takes the place of the one the constructor would have made.
            typeof(MainPage).GetField("SystemMatrixBOObject", inner).SetValue(main, new CCMBusiness.SystemMatrixBO.SystemMatrixBO());
            using (ProductsServices products = new ProductsServices())
            {
                products.Show();
                // Pointing the current form at the open products list makes the handler treat that
                // list as the screen in view.
                typeof(MainPage).GetField("m_CurrentForm", inner).SetValue(main, products);
                // The private click handler is invoked directly with a null sender and empty event
                // args, as a menu click would call it.
                Assert.Empty(Driving(() => typeof(MainPage).GetMethod("buttonAddSale_Click", inner).Invoke(main, new object[] { null, EventArgs.Empty }), dialog =>
                {
                    // Selecting by value picks the inserted product by its ItemId, then 3 is added
                    // to the bill with Add Product.
                    Find<ComboBox>(dialog, "cmbProduct").SelectedValue = itemId;
                    Find<TextBox>(dialog, "txtQuantity").Text = "3";
                    Find<Button>(dialog, "btnAddProduct").PerformClick();
                    Find<TextBox>(dialog, "txtCustomerName").Text = "Forms Walk In";
                    // BeginInvoke posts Pay to the dialog's own message loop, so it runs after
                    // this handler returns and inside the modal loop, where the timer can still
                    // answer any message that Pay shows.
                    dialog.BeginInvoke((Action)delegate { Find<Button>(dialog, "btnPay").PerformClick(); });
                }));
                // The same list, never reopened, must now show the stock after the sale.
                products.SelectRow(itemId);
                // 10 in stock less the 3 sold leaves 7.
                Assert.Equal(7, Convert.ToInt32(Only<DataGridView>(products).CurrentRow.Cells["AvailableQuantity"].Value));
            }
        }

        [Fact]
        public void ProductsServices_RestocksTheSelectedProductOnceAndWritesItsPurchase()
        {
            // The helper is kept so the checks after the dialog can read the product and its
            // purchase rows.
            COleDbHelper db = TestDatabase.Open();
            // The product starts with 10 in stock; the restock below adds 5 at a cost of 1.5.
            int itemId = db.ExecuteQueryWithIdentity("INSERT INTO tItem (ItemName, ItemTypeId, SalesPrice, AvailableQuantity, Warninglevel, Active, SubmitDt) VALUES ('Forms Restock', 1, 2, 10, 1, True, now())", "Select @@Identity");
            Assert.Empty(Driving(() =>
            {
                using (ProductsServices products = new ProductsServices())
                {
                    products.Show();
                    products.SelectRow(itemId);
                    // The purchase button opens a modal dialog, which the handler fills in.
                    Find<Button>(products, "AddPurachaseButton").PerformClick();
                }
            }, dialog =>
            {
                // The dialog must open with the product already chosen, taken from the row
                // selected in the list.
                Assert.Equal(itemId, Find<ComboBox>(dialog, "cmbProductList").SelectedValue);
                Find<TextBox>(dialog, "txtQuantity").Text = "5";
                Find<TextBox>(dialog, "txtCost").Text = "1.5";
                // Saved from the dialog's own loop, so that the timer answers any message it shows; a save that fails leaves it open.
                dialog.BeginInvoke((Action)delegate { dialog.AcceptButton.PerformClick(); dialog.Close(); });
            }));
            // 10 in stock plus 5 bought gives 15; a second save would have given 20.
            Assert.Equal(15, Convert.ToInt32(db.ExecuteScaler("SELECT AvailableQuantity FROM tItem WHERE ItemId = " + itemId)));
            // Assert.Single also proves that exactly one purchase detail row was written for the
            // product.
            DataRow purchase = Assert.Single(db.ExecuteDataTable("SELECT Quanity, Price FROM tPurchaseDetail WHERE ItemId = " + itemId).Rows.Cast<DataRow>());
            // The row holds the quantity and the cost typed into the dialog, read as doubles.
            Assert.Equal(new[] { 5.0, 1.5 }, new[] { Convert.ToDouble(purchase["Quanity"]), Convert.ToDouble(purchase["Price"]) });
        }

        /// <summary>
        /// The form is shown without Driving, so this test fails if the form opens any modal box.
        /// </summary>
        [Fact]
        public void AddPurchase_StartsInTheProductAndTabsDownTheFields()
        {
            // Checked against MiniTests.TabStops with a count of 4; the buttons are outside the
            // four names compared.
            using (AddPurchase purchase = new AddPurchase())
            {
                purchase.Show();
                // The product first, then Quantity, Purchase Date and Notes, as they stand; the buttons last.
                Assert.Equal(new[] { "cmbProductList", "txtQuantity", "datePicker", "txtNotes" }, MiniTests.TabStops(purchase, 4));
            }
        }

        /// <summary>
        /// Replaces every row of the rate plan grid's bound table with the slabs given and saves
        /// them, without showing the form. Each slab is three values: two minute bounds, cast to
        /// int, then the price, so new[] { 0, 30, 10.0 } becomes the row 0, 30, 10. Returns what
        /// SaveRatePlan returns, false when the plan is refused.
        /// </summary>
        private static bool SavePlan(params double[][] xiSlabs)
        {
            using (ViewRatePlan plan = new ViewRatePlan())
            {
                // The grid's DataSource is expected to be a DataTable; the cast fails for any
                // other kind of source.
                DataTable slabs = (DataTable)Only<DataGridView>(plan).DataSource;
                // Clearing first means the saved plan holds only the slabs passed in, not the ones
                // loaded from the database.
                slabs.Rows.Clear();
                foreach (double[] slab in xiSlabs)
                {
                    slabs.Rows.Add((int)slab[0], (int)slab[1], slab[2]);
                }
                // Callers run this inside Driving, since a refused plan answers with a message
                // box.
                return plan.SaveRatePlan();
            }
        }

        /// <summary>
        /// The finally block puts back the seeded plan of one slab, 0 to 60 minutes at 20, which
        /// other tests price sessions against.
        /// </summary>
        [Fact]
        public void ViewRatePlan_SavesTheGuestPlanThatPricesASession()
        {
            try
            {
                // Two slabs: 0 to 30 minutes at 10 and 30 to 90 minutes at 25, saved with no
                // message shown.
                Assert.Empty(Driving(() => Assert.True(SavePlan(new[] { 0, 30, 10.0 }, new[] { 30, 90, 25.0 }))));
                // 45 minutes falls in the 30 to 90 slab, so the session costs 25.
                Assert.Equal(25, Calculator.CalculateInternetUsageAmount(DateTime.Today, 45));
                // Past the top slab, whole top slabs are charged, then the rest by its slab.
                Assert.Equal(35, Calculator.CalculateInternetUsageAmount(DateTime.Today, 100));
                // Overlapping slabs are refused with a message and the saved plan stays.
                Assert.Single(Driving(() => Assert.False(SavePlan(new[] { 0, 30, 10.0 }, new[] { 20, 90, 25.0 }))));
                // Still 25 for 45 minutes, which proves that the earlier plan was kept.
                Assert.Equal(25, Calculator.CalculateInternetUsageAmount(DateTime.Today, 45));
                // A slab typed as on the screen: Add starts it where the last ends, its last minute typed, then its price in the
                // grid's last row (Mono's grid ended the program when its own new row, bound to the table, was typed into).
                Assert.Empty(Driving(() =>
                {
                    using (ViewRatePlan plan = new ViewRatePlan())
                    {
                        plan.Show();
                        // Continues from the saved two-slab plan, so Add starts the new slab at
                        // 90, where the last one ends.
                        DataGridView grid = Only<DataGridView>(plan);
                        // The first button in the form's controls is taken as Add.
                        plan.Controls.OfType<Button>().First().PerformClick(); // Add, above Save
                        // The typing goes into the cell that Add left in edit; 150 is the new
                        // slab's last minute.
                        grid.EditingControl.Text = "150";
                        // Moves to the price column of the last row and opens an edit there, so
                        // that the price can be typed into its editing control.
                        grid.CurrentCell = grid.Rows[grid.Rows.Count - 1].Cells[2];
                        grid.BeginEdit(true);
                        grid.EditingControl.Text = "40";
                        // Leaving the price cell commits the edit before the save reads the table.
                        grid.CurrentCell = grid.Rows[grid.Rows.Count - 1].Cells[0];
                        Assert.True(plan.SaveRatePlan());
                    }
                }));
                // 120 minutes falls in the new 90 to 150 slab, so the session costs 40.
                Assert.Equal(40, Calculator.CalculateInternetUsageAmount(DateTime.Today, 120));
            }
            finally
            {
                // The seeded plan, which other tests price by.
                Driving(() => SavePlan(new[] { 0, 60, 20.0 }));
            }
        }

        /// <summary>Left while a slab is typed in and opened again as MainPage does (reloaded, text cleared, its window
        /// dropped and docked anew): the saved slab shows, the typing is dropped.</summary>
        [Fact]
        public void ViewRatePlan_OpenedAgainAfterLeavingACellInEdit_ShowsTheSavedSlabs()
        {
            // A plain host form holds the plan screen as a child control, which is only possible
            // because the screen is made with TopLevel set to false.
            using (Form host = new Form())
            using (ViewRatePlan plan = new ViewRatePlan { TopLevel = false })
            {
                host.Show();
                host.Controls.Add(plan);
                plan.Show();
                DataGridView grid = Only<DataGridView>(plan);
                // Puts the first row's price cell in edit and types 65 without committing it.
                grid.CurrentCell = grid.Rows[0].Cells[2];
                grid.BeginEdit(true);
                grid.EditingControl.Text = "65";
                // Removing the screen from the host while its cell is still in edit is the point
                // of the test.
                host.Controls.Clear();
                // The reload and clearing are the calls the summary names, in the order listed
                // there.
                plan.PopulateGuestRatePlan();
                plan.ClearText();
                // DestroyHandle is a protected member of Control, called by reflection to drop the
                // screen's window so the next Show makes a new one.
                typeof(Control).GetMethod("DestroyHandle", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(plan, null);
                host.Controls.Add(plan);
                plan.Show();
                // Processes the pending window messages so the grid is laid out and bound before
                // it is read.
                Application.DoEvents();
                // One row, showing the seeded price of 20 rather than the 65 typed, which was
                // never committed.
                Assert.Equal("20", Assert.Single(grid.Rows.Cast<DataGridViewRow>()).Cells[2].FormattedValue);
                Assert.False(grid.IsCurrentCellInEditMode);
            }
        }

        [Fact]
        public void AddEditUser_AddsAnEmployeeWhoCanLogInWithTheGroupsPermissions()
        {
            // Set inside the steps and compared, after Driving, with the UId that the login lookup
            // gives.
            int userId = 0;
            Assert.Empty(Driving(() =>
            {
                using (AddEditUser user = new AddEditUser())
                {
                    user.Show();
                    // The name and password are typed into the form's own boxes before the accept
                    // button is pressed.
                    Find<TextBox>(user, "UserName").Text = "Forms Clerk";
                    Find<TextBox>(user, "Password").Text = "clerkpw";
                    // At least one security group must be checked when the form opens, otherwise
                    // the new user would have no group.
                    Assert.NotEmpty(Find<CheckedListBox>(user, "SecurityGroup").CheckedItems);
                    ((Button)user.AcceptButton).PerformClick();
                    // addNewCancelClicked stays false when the add was accepted, which is asserted
                    // before the new id is read.
                    Assert.False(user.addNewCancelClicked);
                    userId = user.InsertedUserID;
                }
            }));
            // As ServerLogin checks the name and password, then reads the permissions.
            DataTable login;
            // The name is passed in lower case although it was typed as Forms Clerk, so the lookup
            // must find the user regardless of case.
            UserBO.VerifyUserData("forms clerk", "clerkpw", out login);
            // Exactly one row comes back for that name and password.
            DataRow row = Assert.Single(login.Rows.Cast<DataRow>());
            // The row's UId is the one the form reported for the insert, and its password is
            // stored as typed.
            Assert.Equal(new object[] { userId, "clerkpw" }, new object[] { Convert.ToInt32(row["UId"]), row["Pwd"] });
            // A permission table that is not empty shows that the user's group gave them rights.
            Assert.NotEmpty(SecurityPermissionGroupBO.getHashTableSecurityPermissionGroup(userId));
        }

        [Fact]
        public void ServerLogin_TheLoginMainPageAsksForOnSwitchOrUnlockEndsAcceptedSoMainPageWorksAgain()
        {
            // MainPage.homepage is a shared static field, so it is saved here and restored in the
            // finally block whatever the outcome.
            string homepage = MainPage.homepage;
            // Setting it to ServerLogin's own mainPage sets up the login as it stands when
            // MainPage asks for it.
            MainPage.homepage = ServerLogin.mainPage;
            try
            {
                using (ServerLogin login = new ServerLogin { ShowInTaskbar = false })
                {
                    // Assigned from inside the steps; ShowDialog returns only after the handler's
                    // accept has closed the dialog.
                    DialogResult result = DialogResult.None;
                    // With a handler given, only message boxes are answered OK; the login itself
                    // goes to the handler, which types admin as both name and password.
                    Driving(() => result = login.ShowDialog(), dialog =>
                    {
                        Find<TextBox>(dialog, "txtLoginName").Text = "admin";
                        Find<TextBox>(dialog, "txtPassword").Text = "admin";
                        // Tab goes from the name to the password, and the name comes first.
                        Assert.Same(Find<TextBox>(dialog, "txtPassword"), dialog.GetNextControl(Find<TextBox>(dialog, "txtLoginName"), true));
                        // GetNextControl with null as the start gives the first control in tab
                        // order, which must be the name box.
                        Assert.Same(Find<TextBox>(dialog, "txtLoginName"), dialog.GetNextControl(null, true));
                        ((Button)dialog.AcceptButton).PerformClick();
                    });
                    // Accepted, not cancelled: MainPage then offers the backup prompt (tsButtonSwitchEmployee_Click).
                    Assert.Equal(new object[] { DialogResult.OK, false }, new object[] { result, login.CancelEvent });
                }
            }
            finally
            {
                // Restored even when an assertion fails, so that later tests find the field as it
                // was.
                MainPage.homepage = homepage;
            }
        }

        [Fact]
        public void ProductActivation_ActivateLaterGoesOnToTheLoginWithoutAskingToClose()
        {
            // Receives the activation dialog's result once the handler's button press has ended
            // it.
            DialogResult result = DialogResult.None;
            // As the login's reminder link shows it (ServerLogin.linkLabel1_LinkClicked).
            List<string> messages = Driving(() =>
            {
                using (ProductActivation activation = new ProductActivation())
                {
                    // The handler presses ccmButton1, and the assertions below expect that press
                    // to end the dialog with DialogResult.No.
                    result = activation.ShowDialog();
                }
            }, dialog => Find<Button>(dialog, "ccmButton1").PerformClick());
            // The press leaves exactly one ServerLogin open; Single asserts that, and Dispose
            // closes it so it does not stay among the open forms for later tests.
            Application.OpenForms.OfType<ServerLogin>().Single().Dispose();
            // No message box was shown on the way to the login.
            Assert.Empty(messages);
            Assert.Equal(DialogResult.No, result);
        }

        [Fact]
        public void BlockWebsites_SavesTheBlockedSitesThatTheReportLists()
        {
            // Every step runs inside one Driving call, so no message may appear at any point.
            Assert.Empty(Driving(() =>
            {
                using (BlockWebsites block = new BlockWebsites())
                {
                    block.Show();
                    // The site's text box is the single text box in the screen's FlowLayoutPanel.
                    Only<FlowLayoutPanel>(block).Controls.OfType<TextBox>().Single().Text = "forms.example.org";
                    Find<Button>(block, "AddButton").PerformClick();
                    // Switched on, so that URLBlockingBO sends the terminals the list rather than empty ones.
                    Find<CheckBox>(block, "EnableCheckBox").Checked = true;
                    Find<Button>(block, "SaveButton").PerformClick();
                }
                // The enable setting is stored as the text "True".
                Assert.Equal(bool.TrueString, AdditionalSettingBO.GetAdditionalSettingValue(AdditionalSettingBO.EnableUrlBlocking));
                using (URLBlokingReport report = new URLBlokingReport())
                {
                    // The blocking report must list the saved address exactly once.
                    Assert.Single(Shown(report).Select("Url = 'forms.example.org'"));
                }
                // Saved from the page text box with no option checked, the address is stored with
                // the PAGE blocking type.
                Assert.Single(URLBlockingBO.PopulateUrls().Select("URL = 'forms.example.org' AND URLBlockingTypeId = " + (int)URLBlockingBO.URLBlockingType.PAGE));
                using (BlockWebsites block = new BlockWebsites())
                {
                    block.Show();
                    // Each row is selected only when its address cell equals the test site, so
                    // Remove takes just that row.
                    foreach (DataGridViewRow row in Only<DataGridView>(block).Rows)
                    {
                        // Equals(object, object) compares the cell's value with the string, so a
                        // null cell simply gives false.
                        row.Selected = Equals(row.Cells[URLBlockingBO.Column_Url].Value, "forms.example.org");
                    }
                    Find<Button>(block, "RemoveButton").PerformClick();
                    // Added again before Save, now as a complete site: the row marked for removal is not the same site.
                    Only<FlowLayoutPanel>(block).Controls.OfType<CheckBox>().First().Checked = true;
                    Only<FlowLayoutPanel>(block).Controls.OfType<TextBox>().Single().Text = "forms.example.org";
                    Find<Button>(block, "AddButton").PerformClick();
                    Find<Button>(block, "SaveButton").PerformClick();
                }
            }));
            // After the save, the address is on the list once, now with the COMPLETESITE type.
            Assert.Single(URLBlockingBO.PopulateUrls().Select("URL = 'forms.example.org' AND URLBlockingTypeId = " + (int)URLBlockingBO.URLBlockingType.COMPLETESITE));
        }

        [Fact]
        public void ServerUpTimeReport_LeavesOnlyTheDaysLatestSessionWithoutACloseTime()
        {
            // Both sessions fall on 3 March 2020, and both have an end time stored.
            COleDbHelper db = TestDatabase.Open();
            db.ExecuteQuery("INSERT INTO tServerApplicationSession (StartTime, EndTime) VALUES (#03/03/2020 08:00:00#, #03/03/2020 09:00:00#)");
            // The identity of the later session, 10:00 to 10:05, is kept to pick it out in the
            // report.
            int latest = db.ExecuteQueryWithIdentity("INSERT INTO tServerApplicationSession (StartTime, EndTime) VALUES (#03/03/2020 10:00:00#, #03/03/2020 10:05:00#)", "Select @@Identity");
            using (ServerUpDownTimeReport report = new ServerUpDownTimeReport())
            {
                report.Show();
                // The from and the to pickers are both set to the same day, so the report covers
                // that day alone.
                Find<DateTimePicker>(report, "servDwnRpt_FromDatePicker").Value = Find<DateTimePicker>(report, "servDwnRpt_ToDatePicket").Value = new DateTime(2020, 3, 3);
                Find<Button>(report, "btnShowServerDownReport").PerformClick();
                // The rows are taken in the table's own order, with the latest session expected
                // first.
                DataRow[] rows = ((DataTable)Only<ReportViewer>(report).LocalReport.DataSources.Single().Value).Select();
                // The latest session shows an empty end time although 10:05 was stored, while the
                // earlier one keeps its end time.
                Assert.Equal(new object[] { latest, "", true }, new object[] { Convert.ToInt32(rows[0]["ServerApplicationSessionid"]), rows[0]["EndTimeWithDate"], rows[1]["EndTimeWithDate"].ToString() != "" });
            }
        }

        [Fact]
        public void MemberList_ShowsTheExpiryWithTheGraceDays()
        {
            COleDbHelper db = TestDatabase.Open();
            // CustomerTypeId 2 is the type that the convert test below expects for a prepaid
            // member.
            int customerId = db.ExecuteQueryWithIdentity("INSERT INTO tCustomer (CustomerName, CustomerTypeId, Active) VALUES ('Forms Member', 2, True)", "Select @@Identity");
            // The plan expires on 20 January 2030 and has 5 grace days.
            db.ExecuteQuery("INSERT INTO tCustomerPlan (CustomerId, PlanName, Price, TotalMinuteGranted, DateOfExpiry, ExpiryDays, SubmitDt, Active) VALUES (" + customerId + ", 'Forms Plan', 100, 120, #01/20/2030#, 5, now(), True)");
            Assert.Empty(Driving(() =>
            {
                using (PrePaidMemberReport report = new PrePaidMemberReport())
                {
                    report.Show();
                    DataTable shown = (DataTable)Only<ReportViewer>(report).LocalReport.DataSources.Single().Value;
                    // 20 January plus 5 grace days gives 25 January 2030; Date drops any time part
                    // before the comparison.
                    Assert.Equal(new DateTime(2030, 1, 25), Convert.ToDateTime(Assert.Single(shown.Select("CustomerId = " + customerId))["DateOfExpiry"]).Date);
                }
            }));
        }

        [Fact]
        public void Reports_ShowTheDaysSalesAdjustmentsAndClosedClients()
        {
            COleDbHelper db = TestDatabase.Open();
            // Reads the summary report's single row each time it is called, so the totals can be
            // taken before and after the inserts.
            Func<DataRow> today = () =>
            {
                using (SummaryCollectionReport report = new SummaryCollectionReport())
                {
                    return Assert.Single(Shown(report).Rows.Cast<DataRow>());
                }
            };
            DataRow before = null, after = null;
            // The before totals are read first, because the shared database already holds other
            // tests' sales.
            Assert.Empty(Driving(() => before = today()));
            // A completed invoice with a total of 10, an adjustment of 2 and UId 6, the Admin, as
            // both the login and the logout staff.
            int invoiceId = db.ExecuteQueryWithIdentity("INSERT INTO tInvoice (InvoiceDate, TotalAmount, AdjustmentAmount, CustomerName, InvoiceComplete, InUId, OutUId, Active, SubmitDt) VALUES (now(), 10, 2, 'Forms Buyer', True, 6, 6, True, now())", "Select @@Identity");
            // Its detail sells 3 at a price of 4, which makes 12.
            db.ExecuteQuery("INSERT INTO tInvoiceDetail (InvoiceId, ItemId, ItemTypeId, Price, Quanity, SubmitDt, Active) VALUES (" + invoiceId + ", 1, 1, 4, 3, now(), True)");
            // An invoice not completed is no sale yet.
            int openId = db.ExecuteQueryWithIdentity("INSERT INTO tInvoice (InvoiceDate, TotalAmount, CustomerName, InvoiceComplete, Active, SubmitDt) VALUES (now(), 7, 'Forms Open', False, True, now())", "Select @@Identity");
            // This detail of 7 belongs to the invoice left incomplete, so the totals must not
            // count it.
            db.ExecuteQuery("INSERT INTO tInvoiceDetail (InvoiceId, ItemId, ItemTypeId, Price, Quanity, SubmitDt, Active) VALUES (" + openId + ", 1, 1, 7, 1, now(), True)");
            // Records a closed client on FORMS-PC for user 6, which the closed clients report
            // shows as Admin.
            CloseCafeClientBO.CreateCloseEntry(6, "FORMS-PC", DateTime.Now, DateTime.Now.AddHours(-1), true);
            Assert.Empty(Driving(() =>
            {
                after = today();
                using (AdjustmentReport report = new AdjustmentReport())
                {
                    DataRow adjusted = Assert.Single(Shown(report).Select("CustomerName = 'Forms Buyer'"));
                    // The adjustment of 2 and the Admin name for both staff ids, with InUId and
                    // OutUId both 6.
                    Assert.Equal(new object[] { 2.0, "Admin", "Admin" }, new[] { Convert.ToDouble(adjusted["DiscountPrice"]), adjusted["LogInStaffName"], adjusted["LogOutStaffName"] });
                }
                using (CloseCafeClientReport report = new CloseCafeClientReport())
                {
                    Assert.Equal("Admin", Assert.Single(Shown(report).Select("TerminalName = 'FORMS-PC'"))["UserName"]);
                }
            }));
            // TotalSale rises by 12, the detail's 3 at 4 rather than the invoice total of 10, and
            // the open invoice's 7 adds nothing; TotalDiscount rises by the adjustment of 2.
            Assert.Equal(new[] { 12.0, 2.0 }, new[] { "TotalSale", "TotalDiscount" }.Select(column => Convert.ToDouble(after[column]) - Convert.ToDouble(before[column])));
        }

        [Fact]
        public void DateRangeReports_RefuseReversedDatesAndSayWhenNothingIsFound()
        {
            // Expects exactly one message, captioned with the report's own title.
            using (AdjustmentReport report = new AdjustmentReport())
            {
                Assert.Equal(new[] { report.Text }, Driving(() =>
                {
                    report.Show();
                    // The pickers are the direct date pickers in the report's panel, taken in
                    // collection order.
                    DateTimePicker[] pickers = Only<Panel>(report).Controls.OfType<DateTimePicker>().ToArray();
                    // Both dates set to 1 January 2001, a day with no records.
                    pickers[0].Value = pickers[1].Value = new DateTime(2001, 1, 1);
                    // The first button in the panel is taken as Show.
                    Only<Panel>(report).Controls.OfType<Button>().First().PerformClick();
                    // With nothing found, the label shows and the viewer is hidden, and no message
                    // is given.
                    Assert.True(Only<Label>(report).Visible && !Only<ReportViewer>(report).Visible);
                    // The first picker is moved a day past the second, so the range is reversed
                    // and the second Show answers with the one message.
                    pickers[0].Value = new DateTime(2001, 1, 2);
                    Only<Panel>(report).Controls.OfType<Button>().First().PerformClick();
                }));
            }
        }

        [Fact]
        public void PurchaseReport_OpensWithThePurchasesOfEveryProduct()
        {
            // Two products bought today, one of them listed first by name.
            COleDbHelper db = TestDatabase.Open();
            // Each product gets a purchase of 5 at 2, dated now, so the report opened today lists
            // both of them.
            foreach (string name in new[] { "AAA Purchased", "ZZZ Purchased" })
            {
                int itemId = db.ExecuteQueryWithIdentity("INSERT INTO tItem (ItemName, ItemTypeId, SalesPrice, AvailableQuantity, Active, SubmitDt) VALUES ('" + name + "', 1, 4, 5, True, now())", "Select @@Identity");
                db.ExecuteQuery("INSERT INTO tPurchaseDetail (ItemId, Price, Quanity, PurchaseDt, SubmitDt, Active) VALUES (" + itemId + ", 2, 5, now(), now(), True)");
            }
            Assert.Empty(Driving(() =>
            {
                using (PurchaseReport report = new PurchaseReport())
                {
                    report.Show();
                    // The viewer is found by name, so another viewer on the form does not matter.
                    DataTable shown = (DataTable)Find<ReportViewer>(report, "PurchaseReportViewer").LocalReport.DataSources.Single().Value;
                    // Superset passes when the shown names include both names, whatever other
                    // products the shared database adds.
                    Assert.Superset(new HashSet<object> { "AAA Purchased", "ZZZ Purchased" }, new HashSet<object>(shown.Rows.Cast<DataRow>().Select(row => row["ItemName"])));
                }
            }));
        }

        [Fact]
        public void InventoryConsumption_ListsAllFirstSoThatTheFirstProductCanBePickedAlone()
        {
            COleDbHelper db = TestDatabase.Open();
            // Makes sure that at least one product exists besides the All entry.
            db.ExecuteQuery("INSERT INTO tItem (ItemName, ItemTypeId, SalesPrice, AvailableQuantity, Active, SubmitDt) VALUES ('Consumed', 1, 4, 9, True, now())");
            Assert.Empty(Driving(() =>
            {
                using (InventoryConsumptionReport report = new InventoryConsumptionReport())
                {
                    report.Show();
                    ComboBox products = Find<ComboBox>(report, "cmbProduct");
                    // The first entry in the list is the All text read from the program's
                    // resources.
                    Assert.Equal(ApplicationSettings.GetResourceString("ML_AllDropDown"), ((DataRowView)products.Items[0])["ItemName"]);
                    // The first product listed, sold once today.
                    DataRowView first = (DataRowView)products.Items[1];
                    // The detail has no InvoiceId; it only records one sale of that product today.
                    db.ExecuteQuery("INSERT INTO tInvoiceDetail (ItemId, ItemTypeId, Price, Quanity, SubmitDt, Active) VALUES (" + first["ItemId"] + ", 1, 4, 1, now(), True)");
                    // Picking index 1, right after All, is the choice the test name refers to.
                    products.SelectedIndex = 1;
                    Find<Button>(report, "btnInventoryReport").PerformClick();
                    DataTable shown = (DataTable)Find<ReportViewer>(report, "InventoryConsumptionReportViewer").LocalReport.DataSources.Single().Value;
                    // Distinct names must be exactly the chosen product's name, so the filter kept
                    // no other product.
                    Assert.Equal(new[] { first["ItemName"] }, shown.Rows.Cast<DataRow>().Select(row => row["ItemName"]).Distinct());
                }
            }));
        }

        [Fact]
        public void PrinterSummary_ListsTheDaysJobsAndFiltersThemByThePrinterPicked()
        {
            COleDbHelper db = TestDatabase.Open();
            foreach (string printer in new[] { "Summary Laser", "Summary Ink" })
            {
                // Two jobs from the same terminal, one on each printer, both submitted now.
                db.ExecuteQuery("INSERT INTO tPrinterJob (PrinterName, DisplayPrinterName, JobId, JobStatus, Active, SubmitDt, TerminalName, NoOfPages, Copies) VALUES ('" + printer + "', '" + printer + "', 1, 128, True, now(), 'PC-SUMMARY', 2, 1)");
            }
            Assert.Empty(Driving(() =>
            {
                using (PrinterSummaryReport report = new PrinterSummaryReport())
                {
                    report.Show();
                    // Presses Show and returns the display names of the rows for the test
                    // terminal, sorted, so each check does not depend on row order.
                    Func<IEnumerable<object>> shown = () =>
                    {
                        // Each call presses Show again, so the second call uses the printer picked
                        // in the drop-down.
                        Find<Button>(report, "ShowButton").PerformClick();
                        DataTable rows = (DataTable)Find<ReportViewer>(report, "PrinterSummaryReportViewer").LocalReport.DataSources.Single().Value;
                        return rows.Select("TerminalName = 'PC-SUMMARY'").Select(row => row["DisplayPrinterName"]).OrderBy(name => name);
                    };
                    // With no printer picked, both printers' jobs are listed.
                    Assert.Equal(new object[] { "Summary Ink", "Summary Laser" }, shown());
                    ComboBox printers = Find<ComboBox>(report, "PrinterNameDropDown");
                    // FindStringExact gives the index of the exact name, and setting it picks that
                    // printer.
                    printers.SelectedIndex = printers.FindStringExact("Summary Laser");
                    // Only the picked printer's job remains after Show.
                    Assert.Equal(new object[] { "Summary Laser" }, shown());
                }
            }));
        }

        [Fact]
        public void PrintManagerSettings_ShowASavedPrinterOnItselfBesideAnotherOfItsDriver()
        {
            COleDbHelper db = TestDatabase.Open();
            // Empties the saved printer details so that only the one inserted below is bound.
            db.ExecuteQuery("DELETE FROM tPrinterDetails");
            TestSpooler.NewPrinter();
            TestSpooler.NewPrinter();
            // The stand-in printers share one driver; the saved one is listed last (the list sorts by name).
            PrinterInfo saved = PrinterJobBO.GetPrinterList().Cast<PrinterInfo>().OrderBy(printer => printer.PrinterName).Last();
            // The driver name comes from CreateDriverName with the driver, the server and the
            // printer's names, and the printer is saved as selected and active.
            PrinterDetailsBO.Insert(new PrinterDetails { PrinterName = saved.PrinterName, DisplayPrinterName = saved.PrinterName, DriverName = PrinterDetailsBO.CreateDriverName(saved.DriverName, saved.ServerName, saved.PrinterName), Selected = true, Active = true });
            using (PrinterSetupWizard2 wizard = new PrinterSetupWizard2())
            {
                wizard.Show();
                // Exactly one list item carries a saved detail id above 0, and it is the saved
                // printer.
                CCMPrinterListViewItem bound = Assert.Single(Find<ListView>(wizard, "PrinterListView").Items.Cast<CCMPrinterListViewItem>(), item => item.PrinterDetailId > 0);
                Assert.Equal(saved.PrinterName, bound.PrinterName);
                // The saved printer is shown as monitored.
                Assert.True(bound.MonitorPrinter);
            }
        }

        /// <summary>In the small edition, a saved printer added to the bill (its price per page 2 held by its hidden service)
        /// keeps that price when the screen opens on another printer, listed first and not added to the bill.</summary>
        [Fact]
        public void PrintManagerSettings_KeepTheSavedPriceOfABilledPrinterWhenOpenedOnAnother()
        {
            COleDbHelper db = TestDatabase.Open();
            db.ExecuteQuery("DELETE FROM tPrinterDetails");
            TestSpooler.NewPrinter();
            TestSpooler.NewPrinter();
            // The printer saved with billing is the last one by name, as in the test above.
            PrinterInfo billed = PrinterJobBO.GetPrinterList().Cast<PrinterInfo>().OrderBy(printer => printer.PrinterName).Last();
            // A service item priced at 2 and made inactive, so it is the hidden service that holds
            // the price per page.
            int itemId = db.ExecuteQueryWithIdentity("INSERT INTO tItem (ItemName, ItemTypeId, SalesPrice, Active, SubmitDt) VALUES ('Printer-Forms', 2, 2, False, now())", "Select @@Identity");
            // Both the black and white item and the colour item point at the same service, and the
            // printer is added to the bill.
            PrinterDetailsBO.Insert(new PrinterDetails { PrinterName = billed.PrinterName, DisplayPrinterName = billed.PrinterName, DriverName = PrinterDetailsBO.CreateDriverName(billed.DriverName, billed.ServerName, billed.PrinterName),
                                                         BWItemId = itemId, ColorItemId = itemId, Selected = true, AddToBill = true, Active = true });
            TestDatabase.InSmallEdition(() =>
            {
                using (PrinterSetupWizard2 wizard = new PrinterSetupWizard2())
                {
                    wizard.Show();
                    // Selecting the saved printer's item moves the screen off the printer it
                    // opened on.
                    Find<ListView>(wizard, "PrinterListView").Items.Cast<CCMPrinterListViewItem>().Single(item => item.PrinterDetailId > 0).Selected = true;
                    // The price box shows the service's price of 2.
                    Assert.Equal("2", Find<TextBox>(wizard, "txtboxPricePerPage").Text);
                }
            });
        }

        /// <summary>The service list's last entry opens Add New Service; closed without adding one, the list is back on the
        /// service chosen before.</summary>
        [Fact]
        public void PrintManagerSettings_ServiceListReturnsToItsServiceWhenNoneIsAdded()
        {
            // An active service priced at 3, which is picked in the service list before the last
            // entry is chosen.
            int itemId = TestDatabase.Open().ExecuteQueryWithIdentity("INSERT INTO tItem (ItemName, ItemTypeId, SalesPrice, Active, SubmitDt) VALUES ('Forms Printing', 2, 3, True, now())", "Select @@Identity");
            List<string> opened = new List<string>();
            using (PrinterSetupWizard2 wizard = new PrinterSetupWizard2())
            {
                wizard.Show();
                ComboBox services = Find<ComboBox>(wizard, "BWRateDD");
                // SelectedValue picks the entry by ItemId, so the list begins on the new service.
                services.SelectedValue = itemId;
                // Choosing the last entry opens a dialog; the handler records its type name and
                // closes it without adding anything.
                Assert.Empty(Driving(() => services.SelectedIndex = services.Items.Count - 1, dialog =>
                {
                    opened.Add(dialog.GetType().Name);
                    dialog.Close();
                }));
                // Exactly one dialog opened, and it was AddNewService.
                Assert.Equal(new[] { "AddNewService" }, opened);
                // The list is back on the service picked before.
                Assert.Equal(itemId, services.SelectedValue);
            }
        }

        [Fact]
        public void SmallEditionReports_ShowTheirDateInTheProgramsFormat()
        {
            Assert.Empty(Driving(() =>
            {
                // Each report is made up front in the array and disposed in turn by the using
                // block inside the loop.
                foreach (CCMForm report in new CCMForm[] { new DailyRegisterReport_Mini(), new MiniCCMUI.OtherProductsReport_Mini(), new MiniCCMUI.DiscountReport_Mini(), new MiniCCMUI.AdminSessionReport_Mini() })
                {
                    using (report)
                    {
                        report.Show();
                        // The picker's text must equal today's date formatted with the program's
                        // ShortDateFormat.
                        Assert.Equal(DateTime.Today.ToString(GaldaRio.ZalrodexConstants.ShortDateFormat), Find<DateTimePicker>(report, "DatePicker").Text);
                    }
                }
            }));
        }

        [Fact]
        public void ManageMembershipPackages_AddsAPackageThatBuyPackageSells()
        {
            int customerId = TestDatabase.Open().ExecuteQueryWithIdentity("INSERT INTO tCustomer (CustomerName, Phone, Gender, Active, CustomerTypeId) VALUES ('Forms Member', '5550777', 'F', True, 1)", "Select @@Identity");
            // Filled by the handler with the plan names that the buy dialog offers.
            List<object> offered = null;
            // The one message: a package without validity days is refused (it would expire on the day it is sold).
            Assert.Single(Driving(() =>
            {
                using (ManageMembershipPackages packages = new ManageMembershipPackages { CustomerID = customerId })
                {
                    packages.Show();
                    FlowLayoutPanel top = Only<FlowLayoutPanel>(packages);
                    // Name, price, minutes, validity days, grace days.
                    foreach (string validity in new[] { "", "15" })
                    {
                        // The five boxes of the top panel are filled in order for each round:
                        // first with the validity left blank, then with 15.
                        foreach (var box in top.Controls.OfType<TextBox>().Zip(new[] { "Forms Silver", "60", "300", validity, "2" }, (box, value) => new { box, value }))
                        {
                            box.box.Text = box.value;
                        }
                        // The first button in the panel adds the package; the blank validity round
                        // is refused with the one message.
                        top.Controls.OfType<Button>().First().PerformClick();
                    }
                    // Only one Forms Silver row exists, so the refused round added nothing.
                    Assert.Single(((DataTable)Only<DataGridView>(packages).DataSource).Select("PlanName = 'Forms Silver'"));
                    // The kept row has 300 minutes, 15 validity days and 2 grace days.
                    Assert.Single(((DataTable)Only<DataGridView>(packages).DataSource).Select("PlanName = 'Forms Silver' AND TotalMinutes = 300 AND ValidityDays = 15 AND ExpiryDays = 2"));
                    // The last button in the panel opens the dialog whose drop-down the handler
                    // reads.
                    top.Controls.OfType<Button>().Last().PerformClick();
                }
            }, dialog =>
            {
                // The plan names come from the drop-down's DataRowView items.
                offered = Find<ComboBox>(dialog, "PackageDropDownList").Items.Cast<DataRowView>().Select(item => item["PlanName"]).ToList();
                dialog.Close();
            }));
            Assert.Contains("Forms Silver", offered);
        }

        /// <summary>A registered user (type 1) is converted to a member; a user made at the server (type 3) is offered Register
        /// User instead, which makes it a registered user.</summary>
        [Fact]
        public void ViewCustomers_ConvertToMemberBuysAPackageThatMakesTheCustomerAPrepaidMember()
        {
            COleDbHelper db = TestDatabase.Open();
            // A registered user, of type 1.
            int customerId = db.ExecuteQueryWithIdentity("INSERT INTO tCustomer (CustomerName, Phone, Gender, Active, CustomerTypeId) VALUES ('Forms Convert', '5550456', 'F', True, 1)", "Select @@Identity");
            // A user made at the server, of type 3.
            int userId = db.ExecuteQueryWithIdentity("INSERT INTO tCustomer (CustomerName, Phone, Gender, Active, CustomerTypeId) VALUES ('Forms Register', '9876500457', 'F', True, 3)", "Select @@Identity");
            // A plan of 600 minutes at a price of 100.
            int planId = db.ExecuteQueryWithIdentity("INSERT INTO tMMemberRatePlan (PlanName, Price, TotalMinutes, ValidityDays, ExpiryDays, Active, SubmitDt) VALUES ('Forms Gold', 100, 600, 30, 60, True, now())", "Select @@Identity");
            // The menu's texts, which the program reads from beside it (the tests run from elsewhere).
            System.Resources.ResourceManager texts = GaldaRio.ZalrodexConstants.oResourceManager;
            // The file-based manager reads the Resources.en-in files from the LanguageResources
            // folder under the test's base folder; the old manager is put back in the finally
            // block.
            GaldaRio.ZalrodexConstants.oResourceManager = System.Resources.ResourceManager.CreateFileBasedResourceManager("Resources.en-in", System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "LanguageResources"), null);
            try
            {
                Assert.Empty(Driving(() =>
                {
                    using (ViewCustomers customers = new ViewCustomers())
                    {
                        customers.Show();
                        DataGridView grid = Find<DataGridView>(customers, "CustomerGrid");
                        // The menu items are private fields, read by name through reflection.
                        Func<string, ToolStripMenuItem> item = name => (ToolStripMenuItem)typeof(ViewCustomers).GetField(name, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(customers);
                        // The right-click on a customer's row (alone selected, as after a click on it).
                        Action<int> rightClick = id =>
                        {
                            // Clearing the selection first, and letting the handler select the
                            // row, gives the menu state of a single row clicked on.
                            grid.ClearSelection();
                            // The private CellMouseUp handler is called directly with a right
                            // button click on column 0 of the given customer's row.
                            typeof(ViewCustomers).GetMethod("CustomerGrid_CellMouseUp", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                                .Invoke(customers, new object[] { grid, new DataGridViewCellMouseEventArgs(0, grid.Rows.Cast<DataGridViewRow>().Single(gridRow => Convert.ToInt32(gridRow.Cells["CustomerId"].Value) == id).Index, 1, 1, new MouseEventArgs(MouseButtons.Right, 1, 1, 1, 0)) });
                        };
                        rightClick(userId);
                        // For the type 3 user only Register User is enabled.
                        Assert.Equal(new[] { true, false }, new[] { item("RegisterUserMenuItem").Enabled, item("convertToMemberMenuItem").Enabled });
                        // Register opens a customer dialog, which the handler finishes with no
                        // change.
                        item("RegisterUserMenuItem").PerformClick();
                        rightClick(userId);
                        // Now registered, the same user offers Convert and no longer offers
                        // Register.
                        Assert.Equal(new[] { false, true }, new[] { item("RegisterUserMenuItem").Enabled, item("convertToMemberMenuItem").Enabled });
                        rightClick(customerId);
                        // The type 1 customer offers Convert alone, as after registering.
                        Assert.Equal(new[] { false, true }, new[] { item("RegisterUserMenuItem").Enabled, item("convertToMemberMenuItem").Enabled });
                        // Its menu's "Convert to member".
                        item("convertToMemberMenuItem").PerformClick();
                    }
                }, dialog =>
                {
                    // The customer dialog from Register is finished at once; every other dialog is
                    // the package purchase.
                    if (dialog is SearchAddEditCustomer)
                    {
                        Find<Button>(dialog, "FinishButton").PerformClick();
                        return;
                    }
                    // Picking the plan by its id must fill the minutes box with the plan's 600.
                    Find<ComboBox>(dialog, "PackageDropDownList").SelectedValue = planId;
                    Assert.Equal("600", Find<TextBox>(dialog, "MinutesTetxBox").Text);
                    // Pay buys the package, which creates the customer's plan and its invoice.
                    Find<Button>(dialog, "PayButton").PerformClick();
                }));
            }
            finally
            {
                // Restored even if the steps fail, since the manager is shared by all tests.
                GaldaRio.ZalrodexConstants.oResourceManager = texts;
            }

            // The converted customer is now of type 2.
            Assert.Equal(2, Convert.ToInt32(db.ExecuteScaler("SELECT CustomerTypeId FROM tCustomer WHERE CustomerId = " + customerId)));
            // The server user was made a registered user, of type 1.
            Assert.Equal(1, Convert.ToInt32(db.ExecuteScaler("SELECT CustomerTypeId FROM tCustomer WHERE CustomerId = " + userId)));
            DataRow plan = Assert.Single(db.ExecuteDataTable("SELECT MemberRatePlanId, TotalMinuteGranted, Price FROM tCustomerPlan WHERE Active = True AND CustomerId = " + customerId).Rows.Cast<DataRow>());
            // The customer's one active plan links the chosen plan, with 600 minutes granted at
            // 100.
            Assert.Equal(new object[] { planId, 600.0, 100.0 }, new object[] { Convert.ToInt32(plan["MemberRatePlanId"]), Convert.ToDouble(plan["TotalMinuteGranted"]), Convert.ToDouble(plan["Price"]) });
            // The invoice for the purchase totals 100.
            Assert.Equal(100.0, Convert.ToDouble(db.ExecuteScaler("SELECT TotalAmount FROM tInvoice WHERE CustomerId = " + customerId)));
        }

        /// <summary>Runs xiRun on a new customer dialog, with an 8x8 picture to browse.</summary>
        private static void WithPicture(Action<SearchAddEditCustomer, string> xiRun)
        {
            // A fixed file name in the temp folder; each run overwrites it.
            string picture = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "forms-small.png");
            using (System.Drawing.Bitmap bitmap = new System.Drawing.Bitmap(8, 8))
            {
                // An 8 by 8 PNG is small enough not to trigger the size warning.
                bitmap.Save(picture, System.Drawing.Imaging.ImageFormat.Png);
            }
            // Mono's file dialog opens on the Desktop folder, which a bare host lacks.
            System.IO.Directory.CreateDirectory(Environment.GetFolderPath(Environment.SpecialFolder.Desktop));
            // It also lists the working folder, whose stored photos Mono makes thumbnails of while the dialog closes (a hang).
            string folder = Environment.CurrentDirectory;
            // A new empty folder in temp becomes the working folder; the old one is restored in
            // the finally block.
            Environment.CurrentDirectory = System.IO.Directory.CreateDirectory(System.IO.Path.Combine(System.IO.Path.GetTempPath(), Guid.NewGuid().ToString())).FullName;
            // The size limit is one of the program's texts, read from beside it (the tests run from elsewhere).
            System.Resources.ResourceManager texts = GaldaRio.ZalrodexConstants.oResourceManager;
            // Same exchange as in the convert test above, restored in the finally block below.
            GaldaRio.ZalrodexConstants.oResourceManager = System.Resources.ResourceManager.CreateFileBasedResourceManager("Resources.en-in", System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "LanguageResources"), null);
            try
            {
                using (SearchAddEditCustomer customer = new SearchAddEditCustomer())
                {
                    customer.Show();
                    // The customer dialog is only shown, not modal, so xiRun can reach its
                    // controls directly.
                    xiRun(customer, picture);
                }
            }
            finally
            {
                // Both pieces of shared state are restored before the next test runs.
                GaldaRio.ZalrodexConstants.oResourceManager = texts;
                Environment.CurrentDirectory = folder;
            }
        }

        /// <summary>Browse for the photo: the file dialog's name box, then its Open; without a file its Cancel.</summary>
        private static List<string> Browse(Form xiCustomer, string xiFile)
        {
            // The browse button opens the file dialog as a modal form, which the handler fills or
            // cancels; message boxes are answered and returned.
            return Driving(() => Find<Button>(xiCustomer, "PictureBrowseButton").PerformClick(), dialog =>
            {
                if (xiFile == null)
                {
                    // Setting Cancel as the result closes the dialog without choosing a file.
                    dialog.DialogResult = DialogResult.Cancel;
                    return;
                }
                // The file name box is taken as the only combo box with the DropDown style.
                dialog.Controls.OfType<ComboBox>().Single(box => box.DropDownStyle == ComboBoxStyle.DropDown).Text = xiFile;
                ((Button)dialog.AcceptButton).PerformClick();
            });
        }

        [Fact]
        public void SearchAddEditCustomer_BrowsesASmallPictureWithoutTheSizeWarning()
        {
            WithPicture((customer, picture) =>
            {
                // No message is shown for the small picture, so no size warning appears.
                Assert.Empty(Browse(customer, picture));
                // The picture box shows the browsed 8 by 8 image.
                Assert.Equal(8, Find<PictureBox>(customer, "WebcamPictureBox").Image.Width);
            });
        }

        [Fact]
        public void SearchAddEditCustomer_StoresTheShownPictureAfterACancelledBrowse()
        {
            WithPicture((customer, picture) =>
            {
                // The first browse loads the picture, and the second is cancelled with no file.
                Assert.Empty(Browse(customer, picture));
                Assert.Empty(Browse(customer, null));
                Find<TextBox>(customer, "NameTextBox").Text = "Forms Photo";
                // Finish must save the customer with no message.
                Assert.Empty(Driving(() => Find<Button>(customer, "FinishButton").PerformClick()));
            });
            // The cancelled browse did not lose the picture: the saved customer has a photo path.
            Assert.NotEmpty(TestDatabase.Open().ExecuteScaler("SELECT PhotoURL FROM tCustomer WHERE CustomerName = 'Forms Photo'"));
        }

        [Fact]
        public void SearchAddEditCustomer_StartsInTheNameBoxAndTabsDownTheFields()
        {
            using (SearchAddEditCustomer customer = new SearchAddEditCustomer())
            {
                customer.Show();
                // A name typed at once goes into its box; Tab goes on to Mobile, Login ID and the gender, as the boxes stand.
                Assert.Equal(new[] { "NameTextBox", "MobileTextBox", "LoginIDTextBox", "maleRadioButton" }, MiniTests.TabStops(customer, 4));
            }
        }

        [Fact]
        public void SearchAddEditCustomer_ShowsABrowsedJpegWithoutAResolution()
        {
            // The JPEG is written into memory and read back from the same stream.
            System.IO.MemoryStream jpeg = new System.IO.MemoryStream();
            using (System.Drawing.Bitmap white = new System.Drawing.Bitmap(8, 8))
            {
                // The bitmap is painted white, so a correct copy stays bright.
                using (System.Drawing.Graphics paint = System.Drawing.Graphics.FromImage(white)) paint.Clear(System.Drawing.Color.White);
                white.Save(jpeg, System.Drawing.Imaging.ImageFormat.Jpeg);
            }
            System.Drawing.Image browsed = System.Drawing.Image.FromStream(jpeg);
            // The image read back reports a horizontal resolution of 0.
            Assert.Equal(0, browsed.HorizontalResolution);
            // The private static FixedSize is called by reflection with the image and a size of 8
            // by 8.
            System.Drawing.Bitmap shown = (System.Drawing.Bitmap)typeof(SearchAddEditCustomer).GetMethod("FixedSize", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static).Invoke(null, new object[] { browsed, 8, 8 });
            // The centre pixel is still bright, so the image was drawn rather than left blank
            // despite the zero resolution.
            Assert.True(shown.GetPixel(4, 4).GetBrightness() > 0.9);
        }

        [Fact]
        public void SearchTicket_FindsATicketByItsNumber()
        {
            // A ticket plan of 2 tickets at 15 for 45 minutes, expiring in 5 days.
            CCMEntities.TicketPlanEntity plan = new CCMEntities.TicketPlanEntity { Active = true, Price = 15, GrantedMinutes = 45, TicketCount = 2, ExpiryDate = DateTime.Now.AddDays(5), ThankNote = "Thanks" };
            TicketBO.Insert(plan);
            // The tickets must exist before their numbers can be read.
            TicketBO.GenerateTickets(plan);
            COleDbHelper db = TestDatabase.Open();
            // Takes a ticket number of the new plan to search for.
            string ticketNumber = db.ExecuteScaler("SELECT TicketNumber FROM tTicketDetail WHERE TicketPlanID = " + plan.TicketPlanId);
            try
            {
                Assert.Empty(Driving(() =>
                {
                    using (SearchTicket search = new SearchTicket())
                    {
                        search.Show();
                        DataGridView grid = Only<DataGridView>(search);
                        // The starting count is the baseline for the wildcard checks below.
                        int all = grid.Rows.Count;
                        Assert.True(all >= 2);
                        // The visible columns, in order, must be exactly these seven.
                        Assert.Equal(new[] { "TicketNumber", "CustomerName", "GrantedMinutes", "Price", "ExpiryDate", "ConsumedMinutes", "Status" }, grid.Columns.Cast<DataGridViewColumn>().Where(column => column.Visible).Select(column => column.Name));
                        // Text without % finds by any part of the number.
                        Only<FlowLayoutPanel>(search).Controls.OfType<TextBox>().Single().Text = ticketNumber.Substring(2);
                        ((Button)search.AcceptButton).PerformClick();
                        // The part still matches exactly one row, and that row is the ticket.
                        DataGridViewRow found = Assert.Single(grid.Rows.Cast<DataGridViewRow>());
                        Assert.Equal(ticketNumber, Convert.ToString(found.Cells["TicketNumber"].Value));
                        // The expiry reads as ViewTicketDetails shows it.
                        Assert.Equal(GaldaRio.DataType.StringUtils.DateToString((DateTime)found.Cells["ExpiryDate"].Value, true), found.Cells["ExpiryDate"].FormattedValue);
                        // The title's wildcard: "%" alone lists every ticket, "TK%" those starting TK (all), "K%" those starting K (none).
                        foreach (string pattern in new[] { "%", "TK%", "K%" })
                        {
                            Only<FlowLayoutPanel>(search).Controls.OfType<TextBox>().Single().Text = pattern;
                            ((Button)search.AcceptButton).PerformClick();
                            // "K%" must find nothing, while "%" and "TK%" find every ticket in the
                            // baseline.
                            Assert.Equal(pattern == "K%" ? 0 : all, grid.Rows.Count);
                        }
                    }
                }));
            }
            finally
            {
                // AssignTicket's test sells from the unsold tickets; a second plan on sale trips its list under Mono.
                db.ExecuteQuery("DELETE FROM tTicketDetail WHERE TicketPlanID = " + plan.TicketPlanId);
                // The plan is removed after its details, so no ticket row points at a missing
                // plan.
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
                // Both tokens belong to the customer and have no time used.
                db.ExecuteQuery("INSERT INTO tSession (SessionId, CustomerId, SessionStatus, SlotTime, SubmitDT, PaidTime) VALUES (" + id + ", " + customerId + ", 1, 0, now(), 0)");
            }
            // The second token's session, whose logout time the terminal is sent.
            db.ExecuteQuery("INSERT INTO tCustomerSession (CustomerId, SessionId, Minutes, FromDt, Active) VALUES (" + customerId + ", " + second + ", 0, now(), True)");
            // Keeps only ids from first up, so sessions left by other tests are ignored.
            Func<DataGridView, int[]> tokens = grid => grid.Rows.Cast<DataGridViewRow>().Select(row => Convert.ToInt32(row.Cells["SessionId"].Value)).Where(id => id >= first).ToArray();
            Assert.Empty(Driving(() =>
            {
                using (SessionScreen_Mini screen = new SessionScreen_Mini())
                using (UnusedSessionIDs_Mini unused = new UnusedSessionIDs_Mini())
                {
                    // The session screen the deletion refreshes (SessionScreen_Mini.GetObject would start a server).
                    GaldaRio.Cache.AddToCache("MainScreen", screen);
                    // The session screen is shown and filled before the deletion, so its grid
                    // already lists both tokens.
                    screen.Show();
                    screen.ShowAllSessions();
                    unused.Show();
                    DataGridView grid = Only<DataGridView>(unused);
                    // The unused list shows both tokens, first then second.
                    Assert.Equal(new[] { first, second }, tokens(grid));
                    // Each column under its caption, not the table's raw name.
                    Assert.All(grid.Columns.Cast<DataGridViewColumn>(), column => Assert.NotEqual(column.Name, column.HeaderText));
                    // Puts the current cell on the first token's row so that Delete removes that
                    // token.
                    grid.CurrentCell = grid.Rows.Cast<DataGridViewRow>().Single(row => Convert.ToInt32(row.Cells["SessionId"].Value) == first).Cells["SessionId"];
                    Find<Button>(unused, "DeleteButton").PerformClick();
                    // Takes the screen out of the cache again before the forms are disposed.
                    GaldaRio.Cache.AddToCache("MainScreen", null);
                    // Only the second token is still listed.
                    Assert.Equal(new[] { second }, tokens(grid));
                    // The session screen's grid no longer lists the deleted token.
                    Assert.DoesNotContain(first, Find<DataGridView>(screen, "SessionGrid").Rows.Cast<DataGridViewRow>().Select(row => Convert.ToInt32(row.Cells["SessionID"].Value)));
                }
                // Called between disposing the screens and opening the timer form.
                ScreensTests.UnregisterScreens();
                using (SessionTimer_Mini timer = new SessionTimer_Mini { SessionID = second })
                {
                    timer.Show();
                    // The only NumericUpDown on the timer form is set to 45 minutes before the
                    // accept button is pressed.
                    Only<NumericUpDown>(timer).Value = 45;
                    ((Button)timer.AcceptButton).PerformClick();
                }
            }));
            bool timerSet;
            int remaining;
            // Reads back whether a logout time is set for the second token and the minutes left.
            Zalrodex.Business.C2R.MCustomerSessionBO.GetGuestLogOutTime(second, out timerSet, out remaining);
            // The timer is set, with 45 minutes remaining.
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
                        // ShowDialog blocks until the handler's Finish press ends the wizard.
                        result = wizard.ShowDialog();
                    }
                }, wizard =>
                {
                    // The wizard holds one rate plan screen; its bound table gains a slab of 60 to
                    // 120 minutes at 30.
                    DataTable slabs = (DataTable)Only<DataGridView>(Only<ViewRatePlan>(wizard)).DataSource;
                    slabs.Rows.Add(60, 120, 30.0);
                    // The wizard's only direct button is pressed as Finish.
                    Only<Button>(wizard).PerformClick();
                }));
                // SplashScreen.SplashScreenProcess goes on to its live-update check and NextDisplayForm after the dialog.
                Assert.Equal(DialogResult.OK, result);
                // Finish records the setup as done, with WizardStatus set to "1".
                Assert.Equal("1", ApplicationSettingBO.GetApplicationSettingsValue("WizardStatus"));
                // 90 minutes falls in the added 60 to 120 slab, so the session costs 30.
                Assert.Equal(30, Calculator.CalculateInternetUsageAmount(DateTime.Today, 90));
            }
            finally
            {
                // Restores the seeded plan of 0 to 60 at 20, as in the rate plan test.
                Driving(() => SavePlan(new[] { 0, 60, 20.0 }));
            }
        }

        /// <summary>The start's first-run path (SplashScreen.SplashScreenProcess) with the wizard closed by its close box:
        /// the splash screen goes on to the login as after Finish, and WizardStatus stays unset for the next start.</summary>
        [Fact]
        public void SetUpWizards_ClosedWithoutFinishTheSplashScreenGoesOnToTheLogin()
        {
            // Removing WizardStatus makes the splash screen take its first-run path.
            TestDatabase.Open().ExecuteQuery("DELETE FROM tApplicationSetting WHERE SettingName = 'WizardStatus'");
            List<string> dialogs = new List<string>();
            Driving(() =>
            {
                using (SplashScreen splash = new SplashScreen())
                {
                    // The private start-up routine is invoked by reflection, without showing the
                    // splash screen itself.
                    typeof(SplashScreen).GetMethod("SplashScreenProcess", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(splash, null);
                }
            }, dialog => { dialogs.Add(dialog.GetType().Name); dialog.Close(); });
            ServerLogin[] logins = Application.OpenForms.OfType<ServerLogin>().ToArray();
            // The login forms the routine left open are disposed so they do not linger into later
            // tests.
            foreach (ServerLogin login in logins) login.Dispose();
            // Pending Sessions may follow the wizard when other tests left half-open sessions in the shared database.
            Assert.Equal(new object[] { "SetUpWizards", 1, "" }, new object[] { dialogs.FirstOrDefault(), logins.Length, ApplicationSettingBO.GetApplicationSettingsValue("WizardStatus") });
        }

        [Fact]
        public void ContactUs_Mini_SmsLineReadsWhole()
        {
            using (ContactUS_Mini contact = new ContactUS_Mini())
            {
                // The three labels form one SMS line, read left to right as keyword, the To label,
                // then the number.
                Label keyword = Find<Label>(contact, "label11"), to = Find<Label>(contact, "label13"), number = Find<Label>(contact, "label12");
                // No label may overlap the next; the bounds are given in the failure message.
                Assert.True(keyword.Right <= to.Left && to.Right <= number.Left, keyword.Bounds + " " + to.Bounds + " " + number.Bounds);
            }
        }

        [Fact]
        public void ContactUs_Mini_OfficeContactLinkOpensTheClickTrackingPage()
        {
            // Mono here starts no browser for a web address: it runs the file of that name found from the working folder.
            // An empty program laid at the click-tracking page's address there stands for the browser.
            string page = UILibrary.CommonClass.GetClickTrackingURL("Owner=546&TerminalID=0&");
            string folder = Environment.CurrentDirectory;
            // A fresh empty temp folder becomes the working folder; the old one is restored in the
            // finally block.
            Environment.CurrentDirectory = System.IO.Directory.CreateDirectory(System.IO.Path.Combine(System.IO.Path.GetTempPath(), Guid.NewGuid().ToString())).FullName;
            string browser = System.IO.Path.Combine(Environment.CurrentDirectory, page);
            System.IO.Directory.CreateDirectory(System.IO.Path.GetDirectoryName(browser));
            // The file holds only a shell line, so running it does nothing.
            System.IO.File.WriteAllText(browser, "#!/bin/sh\n");
            // chmod makes the file runnable, and WaitForExit holds until the change is made.
            System.Diagnostics.Process.Start("chmod", "+x \"" + browser + "\"").WaitForExit();
            try
            {
                // ScreensTests.AnsweringMessages runs the steps and returns the messages it
                // answered.
                List<string> shown = ScreensTests.AnsweringMessages(() =>
                {
                    using (ContactUS_Mini contact = new ContactUS_Mini())
                    {
                        contact.Show();
                        // "To view our office contact details: Click here".
                        LinkLabel office = Find<LinkLabel>(contact, "OfficeContactDetailslinkLabel");
                        // OnLinkClicked is protected on LinkLabel, called by reflection with the
                        // first link, as a click would.
                        typeof(LinkLabel).GetMethod("OnLinkClicked", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                            .Invoke(office, new object[] { new LinkLabelLinkClickedEventArgs(office.Links[0]) });
                    }
                });
                // The page was opened: no "The web page could not be opened" message.
                Assert.Empty(shown);
            }
            finally
            {
                // Restored whether or not the page opened.
                Environment.CurrentDirectory = folder;
            }
        }

        [Fact]
        public void UrlTracking_Mini_ShowsEveryCountBesideALongUrl()
        {
            // A unique temp folder, so the file written is read by this test alone.
            string folder = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "ccm-top20-" + Guid.NewGuid().ToString("N"));
            System.IO.Directory.CreateDirectory(folder);
            // Each line is an address and its visit count; the short address has 3 visits and the
            // long one 1.
            System.IO.File.WriteAllLines(System.IO.Path.Combine(folder, URLTrackingBO.TOP20_FILENAME), new[] { "cricket.dinesh-scores.example.in,3", "www.priya-shah-portal.example.net/mail/inbox/messages/2026/december/reply-to-the-cafe,1" });
            // The setting points the tracking screen at the new folder.
            AdditionalSettingBO.AddAdditionalSettingInDataBase(new AdditionalSetting { AdditionalSettingName = "UrlTrackingFilePath", AdditionalSettingValue = folder, Active = true, SubmitDt = DateTime.Now });
            try
            {
                using (MiniCCMUI.URLTracking_Mini tracking = new MiniCCMUI.URLTracking_Mini())
                {
                    tracking.Show();
                    DataGridView grid = Only<DataGridView>(tracking);
                    // The Visits column lies whole inside the grid (less its vertical scroll bar, if shown).
                    int right = grid.RowHeadersWidth + grid.Columns.Cast<DataGridViewColumn>().Sum(column => column.Width);
                    // It must fit the client width, less the width of any visible vertical scroll
                    // bar; the values are given in the failure message.
                    Assert.True(right <= grid.ClientSize.Width - grid.Controls.OfType<VScrollBar>().Where(bar => bar.Visible).Sum(bar => bar.Width), right + " " + grid.ClientSize);
                    // The short URL (the most visited, first) reads whole.
                    Assert.True(grid.Rows[0].Cells[0].PreferredSize.Width <= grid.Columns[0].Width);
                }
            }
            finally
            {
                // Resets the path setting to empty after the test, whether or not it passed.
                AdditionalSettingBO.AddAdditionalSettingInDataBase(new AdditionalSetting { AdditionalSettingName = "UrlTrackingFilePath", AdditionalSettingValue = string.Empty });
            }
        }
    }
}

/*
 * Lists the active membership plans in a read-only grid, lets staff add a plan from a strip of
 * captioned boxes, and hands a customer on to the BuyPackage dialog. The constructor builds the
 * strip over the grid and fills the grid at once. AddPackage checks the boxes, inserts a plan
 * through MemberRatePlanBO, clears the boxes and reads the plans again, so the new one shows in
 * name order. CustomerID, CustomerName and the two flags must be set before the form is shown,
 * because Load uses CustomerID to decide whether the buy button appears and BuyPackage passes all
 * four on unchanged.
 */
using System;
using System.Data;
using System.Windows.Forms;
using CCMBusiness;
using GaldaRio;
using GaldaRio.DataType;

namespace CCMUI
{
    /// <summary>
    /// Membership packages: the prepaid packages on sale (tMMemberRatePlan: name, price, minutes, validity) and a
    /// new one added. Opened for a customer (CustomerID set, from the customers screen or BuyPackage when no
    /// package exists yet), it sells the selected package to the customer through BuyPackage.
    /// </summary>
    public class ManageMembershipPackages : CCMForm
    {
        /// <summary>
        /// int.MinValue marks no customer, and any value of zero or less keeps the buy button
        /// hidden.
        /// </summary>
        public int CustomerID = int.MinValue;
        public string CustomerName = string.Empty;
        /// <summary>
        /// This flag and the next are not read here; BuyPackage copies them into the dialog as they
        /// are.
        /// </summary>
        public bool isConvertToMember;
        public bool isRenewPackage;
        private DataGridView PackageGrid = new DataGridView();
        private FlowLayoutPanel TopPanel = new FlowLayoutPanel();
        private TextBox PlanNameTextBox = new TextBox();
        private TextBox PriceTextBox = new TextBox { Width = 60 };
        private TextBox MinutesTextBox = new TextBox { Width = 60 };
        private TextBox ValidityTextBox = new TextBox { Width = 50 };
        private TextBox GraceDaysTextBox = new TextBox { Width = 50 };
        private Button BuyButton = new Button { AutoSize = true };

        public ManageMembershipPackages()
        {
            Text = HeaderString = ApplicationSettings.GetResourceString("ManageMembershipPackages") ?? "Membership packages";
            TopPanel.Dock = DockStyle.Top;
            TopPanel.Height = 34;
            AddBox("PlanName", PlanNameTextBox);
            AddBox("Price", PriceTextBox);
            AddBox("TotalMinutes", MinutesTextBox);
            AddBox("ValidityDays", ValidityTextBox);
            // The plan's grace days (ExpiryDays): days its minutes stay usable after the validity.
            AddBox("ExpiryDays", GraceDaysTextBox);
            Button addButton = new Button { AutoSize = true, Text = ApplicationSettings.GetResourceString("Add") ?? "Add" };
            addButton.Click += delegate { AddPackage(); };
            BuyButton.Text = ApplicationSettings.GetResourceString("BuyPackage") ?? "Buy package";
            BuyButton.Click += delegate { BuyPackage(); };
            TopPanel.Controls.Add(addButton);
            TopPanel.Controls.Add(BuyButton);
            PackageGrid.Dock = DockStyle.Fill;
            PackageGrid.ReadOnly = true;
            PackageGrid.AllowUserToAddRows = false;
            PackageGrid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            // The plan's name, price, minutes, validity and grace days under their boxes' captions; its id, date, flag and description (its name again) are hidden.
            string[] shown = { "PlanName", "Price", "TotalMinutes", "ValidityDays", "ExpiryDays" };
            PackageGrid.DataBindingComplete += delegate { ShowColumns(PackageGrid, shown, shown); };
            // The strip is added after the grid so that docking gives it the top edge first, and
            // the filled grid takes the space left below it.
            Controls.Add(PackageGrid);
            Controls.Add(TopPanel);
            // This is checked on Load rather than in the constructor, since the caller sets
            // CustomerID after constructing the form.
            Load += delegate { BuyButton.Visible = CustomerID > 0; };
            PopulatePackages();
        }

        private void AddBox(string xiLabelKey, Control xiBox)
        {
            // The top margin of 8 lowers the caption towards the middle of its box. A key with no
            // resource text is shown as the key itself.
            TopPanel.Controls.Add(new Label { AutoSize = true, Margin = new Padding(3, 8, 0, 0), Text = ApplicationSettings.GetResourceString(xiLabelKey) ?? xiLabelKey });
            TopPanel.Controls.Add(xiBox);
        }

        private void PopulatePackages()
        {
            DataTable packageTable;
            MemberRatePlanBO.selectEntities("Active = True ORDER BY PlanName", out packageTable);
            PackageGrid.DataSource = packageTable;
        }

        private void AddPackage()
        {
            double price = StringUtils.StringToDouble(PriceTextBox.Text.Trim());
            double minutes = StringUtils.StringToDouble(MinutesTextBox.Text.Trim());
            // Name, price, minutes and validity are required. Price and minutes must come out
            // above zero and validity as a whole number above zero, or a message is shown and
            // nothing is saved. Grace days may be left empty.
            if (PlanNameTextBox.Text.Trim() == string.Empty || price <= 0 || minutes <= 0 || StringUtils.StringToInteger(ValidityTextBox.Text.Trim()) <= 0)
            {
                ZalrodexConstants.ShowMessageBox(ApplicationSettings.GetResourceString("AllFieldsMandatoryMessage"), Text, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            MemberRatePlan plan = new MemberRatePlan();
            plan.PlanName = plan.PlanDesc = PlanNameTextBox.Text.Trim();
            plan.Price = price;
            plan.TotalMinutes = minutes;
            plan.ValidityDays = StringUtils.StringToInteger(ValidityTextBox.Text.Trim());
            // Negative grace days are stored as 0, so "-3" gives 0 and "5" gives 5.
            plan.ExpiryDays = Math.Max(0, StringUtils.StringToInteger(GraceDaysTextBox.Text.Trim()));
            plan.SubmitDt = DateTime.Now;
            plan.Active = true;
            MemberRatePlanBO.insert(plan);
            // The boxes are cleared only after the insert returns, so a failing insert leaves the
            // typed values in place.
            PlanNameTextBox.Text = PriceTextBox.Text = MinutesTextBox.Text = ValidityTextBox.Text = GraceDaysTextBox.Text = string.Empty;
            PopulatePackages();
        }

        private void BuyPackage()
        {
            // The dialog is disposed when it closes. Its result is not read, and the package grid
            // is not reloaded afterwards.
            using (BuyPackage buyPackage = new BuyPackage())
            {
                buyPackage.CustomerID = CustomerID;
                buyPackage.CustomerName = CustomerName;
                buyPackage.isConvertToMember = isConvertToMember;
                buyPackage.isRenewPackage = isRenewPackage;
                buyPackage.ShowDialog();
            }
        }
    }
}

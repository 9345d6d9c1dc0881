using System;
using System.Data;
using System.Windows.Forms;
using CCMBusiness;
using GaldaRio;
using GaldaRio.DataType;

namespace CCMUI
{
    /// <summary>
    /// Guest rate plan: the hourly slabs (from minute, to minute, price) of tGuestRatePlanDetail that Calculator
    /// charges a guest's session by. Save replaces the active slabs with the grid's rows.
    /// </summary>
    public class ViewRatePlan : CCMForm
    {
        protected DataGridView RatePlanGrid = new DataGridView();
        protected Button SaveButton = new Button();
        protected Button AddButton = new Button();
        private DataTable ratePlanTable = new DataTable();

        public ViewRatePlan()
        {
            Text = HeaderString = ApplicationSettings.GetResourceString("GuestRatePlan") ?? "Guest Rate Plan";
            ratePlanTable.Columns.Add(RatePlanDetailBO.Column_FromMin, typeof(int));
            ratePlanTable.Columns.Add(RatePlanDetailBO.Column_ToMin, typeof(int));
            ratePlanTable.Columns.Add(RatePlanDetailBO.Column_Price, typeof(double));
            RatePlanGrid.Dock = DockStyle.Fill;
            // Slabs come through Add: Mono's grid, bound to the table, ends the program when its own new row is committed.
            RatePlanGrid.AllowUserToAddRows = false;
            RatePlanGrid.DataSource = ratePlanTable;
            RatePlanGrid.CellValueChanged += delegate { isChange = true; };
            RatePlanGrid.DataBindingComplete += delegate
            {
                RatePlanGrid.Columns[RatePlanDetailBO.Column_FromMin].HeaderText = ApplicationSettings.GetResourceString("RatePlanFromMin");
                RatePlanGrid.Columns[RatePlanDetailBO.Column_ToMin].HeaderText = ApplicationSettings.GetResourceString("RatePlanToMin");
                RatePlanGrid.Columns[RatePlanDetailBO.Column_Price].HeaderText = ApplicationSettings.GetResourceString("Price");
            };
            SaveButton.Dock = DockStyle.Bottom;
            SaveButton.Text = ApplicationSettings.GetResourceString("Save") ?? "Save";
            SaveButton.Click += delegate { SaveRatePlan(); };
            AddButton.Dock = DockStyle.Bottom;
            AddButton.Text = ApplicationSettings.GetResourceString("Add") ?? "Add";
            AddButton.Click += delegate { AddSlab(); };
            // Tabbed to from a cell being typed in, Mono leaves the button active but without focus, so Enter went nowhere.
            AddButton.Enter += delegate { BeginInvoke((MethodInvoker)delegate { if (ActiveControl == AddButton) AddButton.Focus(); }); };
            Controls.Add(RatePlanGrid);
            Controls.Add(AddButton);
            Controls.Add(SaveButton);
            PopulateGuestRatePlan();
        }

        /// <summary>
        /// Reads the active slabs (the BO orders them by their last minute).
        /// </summary>
        public void PopulateGuestRatePlan()
        {
            DataTable savedTable;
            // The cell being typed in is dropped first: Mono's grid, docked again, left it on a row the clear removed.
            RatePlanGrid.CancelEdit();
            ratePlanTable.Rows.Clear();
            if (RatePlanDetailBO.selectEntities(string.Format("{0} = {1}", RatePlanDetailBO.Column_Active, true), out savedTable).ProcessingStatus == CProcessingStatus.Status.Success && savedTable != null)
            {
                foreach (DataRow row in savedTable.Rows)
                {
                    ratePlanTable.Rows.Add(row[RatePlanDetailBO.Column_FromMin], row[RatePlanDetailBO.Column_ToMin], row[RatePlanDetailBO.Column_Price]);
                }
            }
            isChange = false;
        }

        /// <summary>
        /// A new slab starts where the last one ends; its last minute and price are typed in the grid.
        /// </summary>
        private void AddSlab()
        {
            RatePlanGrid.EndEdit();
            int count = ratePlanTable.Rows.Count;
            ratePlanTable.Rows.Add(count == 0 ? 0 : ratePlanTable.Rows[count - 1][1], null, null);
            RatePlanGrid.Focus();
            RatePlanGrid.CurrentCell = RatePlanGrid.Rows[count].Cells[1];
            RatePlanGrid.BeginEdit(true);
        }

        /// <summary>
        /// Drops the edits not saved.
        /// </summary>
        public void ClearText()
        {
            RatePlanGrid.CancelEdit();
            isChange = false;
        }

        /// <summary>
        /// Each slab must start where the one before it ends or later, and end after it starts; the plan then replaces the saved one
        /// and the calculator reads it again.
        /// </summary>
        public bool SaveRatePlan()
        {
            RatePlanGrid.EndEdit();
            BindingContext[ratePlanTable].EndCurrentEdit();
            // Rows left blank in the grid are no slabs.
            foreach (DataRow blank in ratePlanTable.Select(RatePlanDetailBO.Column_ToMin + " IS NULL"))
            {
                ratePlanTable.Rows.Remove(blank);
            }
            int lastToMin = -1;
            foreach (DataRow row in ratePlanTable.Rows)
            {
                int fromMin = StringUtils.ObjectToInteger(row[0]), toMin = StringUtils.ObjectToInteger(row[1]);
                if (fromMin < lastToMin || toMin <= fromMin || StringUtils.ObjectToDouble(row[2]) < 0)
                {
                    ZalrodexConstants.ShowMessageBox(ApplicationSettings.GetResourceString("MSG_InvalidRatePlan") ?? "Invalid rate plan", Text,
                        MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return false;
                }
                lastToMin = toMin;
            }
            RatePlanDetailBO.delete(string.Format("{0} = {1}", RatePlanDetailBO.Column_Active, true));
            foreach (DataRow row in ratePlanTable.Rows)
            {
                RatePlanDetail slab = new RatePlanDetail();
                slab.FromMin = StringUtils.ObjectToInteger(row[0]);
                slab.ToMin = StringUtils.ObjectToInteger(row[1]);
                slab.Price = StringUtils.ObjectToDouble(row[2]);
                slab.SubmitDt = DateTime.Now;
                slab.Active = true;
                slab.RatePlanId = 1;
                RatePlanDetailBO.insert(slab);
            }
            Calculator.FillGuestRatePlanList();
            isChange = false;
            return true;
        }
    }
}

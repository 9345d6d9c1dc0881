/*
 * Shows the active products and services in a read-only grid and opens the dialog that adds, edits
 * or restocks the selected one. Every dialog is shown modally and then disposed; after that,
 * PopulateControls reads the items again and SelectRow puts the cursor back on the item just
 * handled. SelectedValue reads a column of the current row as an integer and gives 0 when there is
 * no row, and the actions treat 0 as nothing selected. HideIdColumns runs after every binding to
 * hide the ids and caption the other columns.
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
    /// Inventory screen: the active products and services (tItem) with their price and stock. Products are added
    /// with AddNewPurchase and restocked with AddPurchase; services are added and edited with AddNewService.
    /// </summary>
    public class ProductsServices : CCMForm
    {
        private DataGridView ItemGrid = new DataGridView();
        private FlowLayoutPanel ButtonPanel = new FlowLayoutPanel();

        public ProductsServices()
        {
            Text = HeaderString = ApplicationSettings.GetResourceString("ProductsServices");
            ItemGrid.Dock = DockStyle.Fill;
            ItemGrid.ReadOnly = true;
            ItemGrid.AllowUserToAddRows = false;
            ItemGrid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            ItemGrid.MultiSelect = false;
            ItemGrid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
            // A double-click edits the clicked item, just as the Edit button does.
            ItemGrid.CellDoubleClick += delegate { EditItem(); };
            ItemGrid.DataBindingComplete += delegate { HideIdColumns(); };
            ButtonPanel.Dock = DockStyle.Top;
            ButtonPanel.Height = 34;
            // Each click builds a fresh dialog with Insert = true, whereas EditItem sets ItemID
            // instead.
            AddButton("AddProductFormName", delegate { AddItem(new AddNewPurchase { Insert = true }); });
            AddButton("AddServiceFormName", delegate { AddItem(new AddNewService { Insert = true }); });
            // AddPurachase is the resource key as it stands.
            AddButton("AddPurachase", delegate { Purchase(); });
            AddButton("Edit", delegate { EditItem(); });
            Controls.Add(ItemGrid);
            Controls.Add(ButtonPanel);
            PopulateControls();
        }

        private void AddButton(string xiTextKey, EventHandler xiClick)
        {
            // The button is named after its key plus "Button", for example EditButton.
            Button button = new Button { AutoSize = true, Text = ApplicationSettings.GetResourceString(xiTextKey), Name = xiTextKey + "Button" };
            button.Click += xiClick;
            ButtonPanel.Controls.Add(button);
        }

        /// <summary>
        /// Reads the active items again.
        /// </summary>
        public void PopulateControls()
        {
            DataTable itemTable;
            // Only these six columns of active items are read, ordered by name. ItemId and
            // ItemTypeId are read for the actions and then hidden.
            ProductServicesBO.selectEntities("Active = True ORDER BY ItemName", out itemTable,
                "ItemId", "ItemName", "ItemTypeId", "SalesPrice", "AvailableQuantity", "WarningLevel");
            ItemGrid.DataSource = itemTable;
            HideIdColumns();
        }

        private void HideIdColumns()
        {
            // This is guarded because the columns exist only once the table is bound; before that,
            // the call does nothing.
            if (ItemGrid.Columns.Contains("ItemId"))
            {
                ItemGrid.Columns["ItemId"].Visible = false;
                ItemGrid.Columns["ItemTypeId"].Visible = false;
                ItemGrid.Columns["ItemName"].HeaderText = ApplicationSettings.GetResourceString("Re_ItemName");
                ItemGrid.Columns["SalesPrice"].HeaderText = ApplicationSettings.GetResourceString("Price");
                ItemGrid.Columns["AvailableQuantity"].HeaderText = ApplicationSettings.GetResourceString("InStock");
                ItemGrid.Columns["Warninglevel"].HeaderText = ApplicationSettings.GetResourceString("WarningLevel");
                // The columns were sized to the raw names at binding: size them again to their captions.
                ItemGrid.AutoResizeColumns();
            }
        }

        /// <summary>
        /// Selects the row of the item with that id.
        /// </summary>
        public void SelectRow(object xiItemId)
        {
            // Every row whose id matches is selected and made current. With no match, nothing here
            // changes the selection.
            int itemId = StringUtils.ObjectToInteger(xiItemId);
            foreach (DataGridViewRow row in ItemGrid.Rows)
            {
                if (StringUtils.ObjectToInteger(row.Cells["ItemId"].Value) == itemId)
                {
                    row.Selected = true;
                    ItemGrid.CurrentCell = row.Cells["ItemName"];
                }
            }
        }

        private int SelectedValue(string xiColumn)
        {
            return ItemGrid.CurrentRow == null ? 0 : StringUtils.ObjectToInteger(ItemGrid.CurrentRow.Cells[xiColumn].Value);
        }

        private void AddItem(Form xiDialog)
        {
            // The using block disposes whichever dialog was passed, once it has closed and the
            // grid has been reread.
            using (xiDialog)
            {
                xiDialog.ShowDialog();
                PopulateControls();
                AddNewService service = xiDialog as AddNewService;
                AddNewPurchase product = xiDialog as AddNewPurchase;
                // The dialog must be one of the two add dialogs the buttons pass, and the item it
                // reports as inserted is selected.
                SelectRow(service != null ? service.InsertedItemID : product.InsertedItemID);
            }
        }

        private void Purchase()
        {
            int itemId = SelectedValue("ItemId");
            // Only a selected product can be restocked. For a service, or with no row, the button
            // does nothing.
            if (itemId > 0 && SelectedValue("ItemTypeId") == (int)CProductService.ProductService.Product)
            {
                using (AddPurchase purchase = new AddPurchase { ItemID = itemId, AvailableQuantity = SelectedValue("AvailableQuantity") })
                {
                    purchase.ShowDialog();
                }
                PopulateControls();
                SelectRow(itemId);
            }
        }

        private void EditItem()
        {
            int itemId = SelectedValue("ItemId");
            if (itemId <= 0)
            {
                return;
            }
            // A service opens AddNewService and anything else opens AddNewPurchase. Both get the
            // item's id and, unlike the add buttons, no Insert flag. Serivce is the enum member's
            // name as it stands.
            Form dialog = SelectedValue("ItemTypeId") == (int)CProductService.ProductService.Serivce
                ? (Form)new AddNewService { ItemID = itemId } : new AddNewPurchase { ItemID = itemId };
            using (dialog)
            {
                dialog.ShowDialog();
            }
            // The grid is reread whether the dialog saved or was cancelled, and the edited item is
            // selected again.
            PopulateControls();
            SelectRow(itemId);
        }
    }
}

/*
 * A base dialog for items of tItem. Rows are added with AddRow, an existing item is loaded on
 * Load, and a save goes through ProductServicesBO. Subclasses extend it through the protected
 * members: they set ItemTypeId, add rows, show their fields in ShowItem, read and check them in
 * ReadItem, and act after a save in Saved. Save calls ReadItem, then update or insert depending on
 * ItemID. It closes with DialogResult.OK unless the write reports Error.
 */
using System;
using System.Windows.Forms;
using CCMBusiness;
using CCMEntities;
using GaldaRio;
using GaldaRio.DataType;

namespace CCMUI
{
    /// <summary>
    /// Adds a service (an item of type service in tItem: name and price) or, with ItemID set, edits one.
    /// InsertedItemID holds the new item's id after a save; IsNoServiceDefined is set by the printer-rate lists,
    /// which open it when no service exists yet.
    /// </summary>
    public class AddNewService : CCMDialog
    {
        public bool Insert;
        public bool IsNoServiceDefined;
        public int InsertedItemID;
        public int ItemID;
        /// <summary>
        /// Defaults to the service type; ReadItem stamps it on every item it saves.
        /// </summary>
        protected int ItemTypeId = (int)CProductService.ProductService.Serivce;
        protected TextBox NameTextBox = new TextBox();
        protected TextBox PriceTextBox = new TextBox();
        protected TextBox NotesTextBox = new TextBox();
        protected Button SaveButton = new Button();
        protected Button CancelDialogButton = new Button();
        protected ProductServicesEntity Item = new ProductServicesEntity();
        private int rowTop = 12;

        public AddNewService()
        {
            Text = ApplicationSettings.GetResourceString("AddServiceFormName");
            AddRow("ServiceName", NameTextBox);
            AddRow("Price", PriceTextBox);
            AddRow("Notes", NotesTextBox);
            SaveButton.Text = ApplicationSettings.GetResourceString("Save") ?? "Save";
            CancelDialogButton.Text = ApplicationSettings.GetResourceString("Cancel") ?? "Cancel";
            SaveButton.Click += delegate { Save(); };
            CancelDialogButton.Click += delegate { Close(); };
            Load += delegate { LoadItem(); };
            AcceptButton = SaveButton;
            CancelButton = CancelDialogButton;
        }

        /// <summary>
        /// Each call places one row at rowTop, moves the buttons below it and resizes the dialog.
        /// With this class's three rows, rowTop goes from 12 through 42 and 72 to 102, which leaves
        /// the buttons at y 110 and a client area of 356 by 147. Each extra subclass row adds 30 to
        /// all three.
        /// </summary>
        protected void AddRow(string xiLabelKey, TextBox xiBox)
        {
            Label label = new Label { Text = ApplicationSettings.GetResourceString(xiLabelKey) ?? xiLabelKey, AutoSize = true };
            label.Location = new System.Drawing.Point(12, rowTop + 3);
            xiBox.SetBounds(140, rowTop, 200, 22);
            xiBox.Name = xiLabelKey + "TextBox";
            Controls.Add(label);
            Controls.Add(xiBox);
            // The rows in their order, then the buttons, in the tab order.
            xiBox.TabIndex = rowTop;
            rowTop += 30;
            SaveButton.SetBounds(160, rowTop + 8, 85, 25);
            CancelDialogButton.SetBounds(255, rowTop + 8, 85, 25);
            Controls.Add(SaveButton);
            Controls.Add(CancelDialogButton);
            SaveButton.TabIndex = rowTop;
            CancelDialogButton.TabIndex = rowTop + 1;
            ClientSize = new System.Drawing.Size(356, rowTop + 45);
        }

        private void LoadItem()
        {
            if (ItemID > 0)
            {
                // Fills the shared Item, so fields that ReadItem leaves alone keep their stored
                // values on update.
                ProductServicesBO.GetProductServices(ItemID, Item);
                NameTextBox.Text = Item.ItemName;
                PriceTextBox.Text = Item.SalesPrice.ToString();
                NotesTextBox.Text = Item.Notes;
                ShowItem();
            }
        }

        protected virtual void ShowItem() { }

        protected virtual bool ReadItem()
        {
            decimal price;
            // The name must be non-blank and the price a non-negative decimal. "15" passes, while
            // "abc" or "-1" shows the mandatory-fields message and saves nothing.
            if (NameTextBox.Text.Trim() == string.Empty || !decimal.TryParse(PriceTextBox.Text.Trim(), out price) || price < 0)
            {
                ZalrodexConstants.ShowMessageBox(ApplicationSettings.GetResourceString("AllFieldsMandatoryMessage"), Text,
                    MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return false;
            }
            Item.ItemName = NameTextBox.Text.Trim();
            // The description is always set equal to the name.
            Item.ItemDescription = Item.ItemName;
            Item.SalesPrice = price;
            Item.Notes = NotesTextBox.Text.Trim();
            Item.ItemTypeId = ItemTypeId;
            // A new item starts with no stock (a service keeps none).
            Item.AvailableQuantity = ItemID > 0 ? Item.AvailableQuantity : 0;
            Item.Active = true;
            Item.SubmitDt = DateTime.Now;
            return true;
        }

        protected virtual void Saved() { }

        private void Save()
        {
            if (!ReadItem())
            {
                return;
            }
            CProcessingStatus status = ItemID > 0 ? ProductServicesBO.update(Item) : ProductServicesBO.insert(Item);
            // Only Error keeps the dialog open; any other status counts as saved.
            if (status.ProcessingStatus == CProcessingStatus.Status.Error)
            {
                return;
            }
            if (ItemID <= 0)
            {
                InsertedItemID = Item.ItemId;
            }
            // Saved runs before DialogResult is set, so a subclass's extra writes happen while the
            // dialog is still open.
            Saved();
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}

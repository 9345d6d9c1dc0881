using System;
using System.Windows.Forms;
using CCMBusiness;
using CCMEntities;
using GaldaRio.DataType;

namespace CCMUI
{
    /// <summary>
    /// Adds a product (an item of type product in tItem) with its opening stock, recorded as its first purchase
    /// (PurchaseDetailBO), or with ItemID set edits the product's name, price and warning level.
    /// </summary>
    public class AddNewPurchase : AddNewService
    {
        private TextBox QuantityTextBox = new TextBox();
        private TextBox CostTextBox = new TextBox();
        private TextBox WarningLevelTextBox = new TextBox();

        public AddNewPurchase()
        {
            Text = ApplicationSettings.GetResourceString("AddNewPurchase");
            ItemTypeId = (int)CProductService.ProductService.Product;
            Controls[0].Text = ApplicationSettings.GetResourceString("ProductName"); // the name row's caption
            AddRow("Quantity", QuantityTextBox);
            AddRow("Cost", CostTextBox);
            AddRow("WarningLevel", WarningLevelTextBox);
        }

        protected override void ShowItem()
        {
            QuantityTextBox.Enabled = CostTextBox.Enabled = false;
            QuantityTextBox.Text = Item.AvailableQuantity.ToString();
            WarningLevelTextBox.Text = StringUtils.IntegerToString(Item.WarningLevel); // empty when the product has none
        }

        protected override bool ReadItem()
        {
            if (!base.ReadItem())
            {
                return false;
            }
            Item.WarningLevel = StringUtils.StringToInteger(WarningLevelTextBox.Text.Trim());
            if (ItemID <= 0)
            {
                Item.AvailableQuantity = Math.Max(0, StringUtils.StringToInteger(QuantityTextBox.Text.Trim())); // none when left blank
            }
            return true;
        }

        protected override void Saved()
        {
            if (ItemID <= 0 && Item.AvailableQuantity > 0)
            {
                PurchaseDetailEntity purchase = new PurchaseDetailEntity();
                purchase.ItemId = Item.ItemId;
                purchase.PurchaseDt = DateTime.Today;
                purchase.Quantity = Item.AvailableQuantity;
                purchase.Price = StringUtils.StringToDecimal(CostTextBox.Text.Trim());
                purchase.SubmitDt = DateTime.Now;
                purchase.Active = true;
                purchase.Notes = Item.Notes;
                purchase.PurchaseFrom = string.Empty;
                PurchaseDetailBO.Insert(purchase);
            }
        }
    }
}

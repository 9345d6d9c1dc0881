using System;
using System.Data;
using CCMBusiness;

namespace CCMUI
{
    /// <summary>
    /// Inventory (product list) report: the active products and services with their price and stock.
    /// </summary>
    public class InventoryReport : ReportForm
    {
        public InventoryReport() : base("InventoryReport", "InventoryReport", false) { }

        protected override DataTable GetData(DateTime xiFromDate, DateTime xiToDate)
        {
            DataTable itemTable;
            ProductServicesBO.selectEntities("Active = True ORDER BY ItemName", out itemTable);
            return itemTable;
        }
    }
}

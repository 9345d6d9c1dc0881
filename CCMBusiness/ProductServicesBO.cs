using System;
using System.Data;

using GaldaRio;
using GaldaRio.DataType;
using CCMDAL;
using CCMEntities;

namespace CCMBusiness
{
    /// <summary>
    /// Products and services on sale (tItem) over ProductServicesDAL.
    /// </summary>
    public static class ProductServicesBO
    {
        private const string CONDITION_ITEMID = "ItemId = {0}";
        private const string CONDITION_ITEMTYPE = "Active = True AND ItemTypeId = {0} ORDER BY ItemName";
        private const string CONDITION_SALEITEMS = "Active = True AND ItemTypeId IN (1, 2) ORDER BY ItemName";
        private const string CONDITION_PURCHASEDATE = "DateValue(tPurchaseDetail.PurchaseDt) BETWEEN #{0}# AND #{1}#";
        private const string CONDITION_PURCHASEITEM = " AND tItem.ItemId = {0}";

        public static CProcessingStatus insert(ProductServicesEntity xiProductServices)
        {
            return ProductServicesDAL.Insert(xiProductServices);
        }

        public static CProcessingStatus update(ProductServicesEntity xiProductServices, string xiCondition, params string[] xiColumnsToUpdate)
        {
            return ProductServicesDAL.Update(xiProductServices, xiCondition, xiColumnsToUpdate);
        }

        /// <summary>
        /// Writes every field of the item with that ItemId.
        /// </summary>
        public static CProcessingStatus update(ProductServicesEntity xiProductServices)
        {
            return ProductServicesDAL.Update(xiProductServices, string.Format(CONDITION_ITEMID, xiProductServices.ItemId));
        }

        public static CProcessingStatus selectEntities(string xiCondition, out DataTable xodtResult, params string[] xiColumnNames)
        {
            return ProductServicesDAL.SelectEntities(xiCondition, out xodtResult, xiColumnNames);
        }

        public static void selectEntity(int xiItemId, ProductServicesEntity xoProductServices)
        {
            ProductServicesDAL.SelectEntity(string.Format(CONDITION_ITEMID, xiItemId), xoProductServices);
        }

        public static void GetProductServices(int xiItemId, ProductServicesEntity xoProductServices)
        {
            selectEntity(xiItemId, xoProductServices);
        }

        /// <summary>
        /// The active items of one item type (tMItemType), ItemId and ItemName, by name.
        /// </summary>
        public static void GetProductList(int xiItemTypeId, out DataTable xodtResult)
        {
            selectEntities(string.Format(CONDITION_ITEMTYPE, xiItemTypeId), out xodtResult, ProductServicesDAL.Column_ItemId, ProductServicesDAL.Column_ItemName);
        }

        /// <summary>
        /// The active products and services that can be sold, ItemId and ItemName, by name.
        /// </summary>
        public static DataTable GetItemNameList()
        {
            DataTable result;
            selectEntities(CONDITION_SALEITEMS, out result, ProductServicesDAL.Column_ItemId, ProductServicesDAL.Column_ItemName);
            return result;
        }

        /// <summary>
        /// Purchases between the two days, of one item or, for an id of 0 or less, of all.
        /// </summary>
        public static void GetProductDetailsForPurchaseReport(DateTime xiFromDate, DateTime xiToDate, string xiItemId, out DataTable xodtResult)
        {
            string condition = string.Format(CONDITION_PURCHASEDATE, StringUtils.DateToString(xiFromDate), StringUtils.DateToString(xiToDate));
            int itemId = StringUtils.StringToInteger(xiItemId);
            if (itemId > 0)
            {
                condition += string.Format(CONDITION_PURCHASEITEM, itemId);
            }
            ProductServicesDAL.GetProductDetailsForPurchaseReport(condition, out xodtResult);
        }
    }
}

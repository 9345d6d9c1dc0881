/*
 * Records purchases. AddProduct first inserts the product or service through ProductServicesBO.
 * Only when that reports OK does it link a purchase-detail row to the product's ItemId and write
 * it through PurchaseDetailDAL. Insert writes a purchase detail directly, with no product step.
 */
using System;
using GaldaRio;

using CCMEntities;
using CCMDAL;

namespace CCMBusiness
{
    public static class PurchaseDetailBO
    {
        #region Const String Variables

        public const string TableName                           =   "tPurchaseDetail";
        public const string Column_PDItemId                     =   "ItemId";
        public const string Column_Price                        =   "Price";
        public const string Column_PDActive                     =   "Active";
        public const string Column_PurchaseDt                   =   "PurchaseDt";
        public const string Column_Quantity                     =   "Quanity";
        #endregion

        #region Database Methods

        /// <summary>
        /// Returns true only when both the product insert reports OK and the detail insert returns
        /// true.
        /// </summary>
        public static bool AddProduct(CCMEntities.ProductServicesEntity xiProductServices, CCMEntities.PurchaseDetailEntity xiPurchaseDetailEntity)
        {
            bool bInserted                          =   false;

            CProcessingStatus oCStatus              =   ProductServicesBO.insert(xiProductServices);

            if (xiProductServices != null && oCStatus.ProcessingStatus == CProcessingStatus.Status.OK)
            {
                // ItemId is read from the product object after its insert. Active, PurchaseFrom
                // and PurchaseId are always overwritten with true, an empty string and 0, whatever
                // the caller supplied.
                xiPurchaseDetailEntity.ItemId       =   xiProductServices.ItemId;
                xiPurchaseDetailEntity.Active       =   true;
                xiPurchaseDetailEntity.PurchaseFrom =   string.Empty;
                xiPurchaseDetailEntity.PurchaseId   =   0;
                bInserted                           =   CCMDAL.PurchaseDetailDAL.Insert(xiPurchaseDetailEntity);
            }            

            return bInserted;

        }

        /// <summary>
        /// A thin pass-through to the DAL. The entity is written exactly as given, without the
        /// defaults that AddProduct applies.
        /// </summary>
        public static bool Insert(CCMEntities.PurchaseDetailEntity xiPurchaseDetail)
        {
            return CCMDAL.PurchaseDetailDAL.Insert(xiPurchaseDetail);
        }

        #endregion

    }
}

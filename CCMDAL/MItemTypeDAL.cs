/*
 * Holds the item-type codes and the table and column names of tMItemType as constants; it runs no
 * queries.
 */
namespace CCMDAL
{
    /// <summary>
    /// The DAL for the M_ItemType TABLE
    /// </summary>
    public static class MItemTypeDAL
    {
        /// <summary>
        /// Every member has an explicit value, so reordering members leaves their numbers
        /// unchanged. No member has the value 5.
        /// </summary>
        public enum ItemType
        {
            PRODUCT = 1,
            SERVICE = 2,
            INTERNETUSAGE = 3,
            MEMBER = 4,
            Credit = 6,					// DO NOT USE
            Ticket = 7,
        }

        public const string TableName = "tMItemType";
        public const string Column_ITItemTypeId = "ItemTypeId";
        public const string Column_ItemType = "ItemType";
        public const string Column_ItemTypeDescription = "ItemTypeDescription";
        public const string Column_ITSubmitDt = "SubmitDt";
        public const string Column_ITActive = "Active";

    }
}

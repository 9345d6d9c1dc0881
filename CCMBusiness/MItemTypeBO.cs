/*
 * Holds the table and column names for tMItemType, builds a fixed SELECT over its columns, and
 * resets an MItemType object to default values. Nothing here touches the database; callers run the
 * returned query themselves.
 */
using System.Text;

namespace CCMBusiness
{
    public static class MItemTypeBO
    {
        #region Const Variables

        public const string TableName                   =   "tMItemType";
        public const string Column_ITItemTypeId         =   "ItemTypeId";
        public const string Column_ItemType             =   "ItemType";
        public const string Column_ItemTypeDescription  =   "ItemTypeDescription";
        public const string Column_ITSubmitDt           =   "SubmitDt";
        public const string Column_ITActive             =   "Active";

        #endregion

        #region Methods

        /// <summary>
        /// This is the public way to reset an object. It delegates to initialization so that the
        /// default values are kept in one place.
        /// </summary>
        public static void clear(MItemType xiMItemType)
        {
            initialization(xiMItemType);
        }

        /// <summary>
        /// Returns " SELECT ItemType, ItemTypeDescription, ItemTypeId, SubmitDt, Active  FROM
        /// tMItemType". The text has a leading space and no WHERE clause, so a caller can append
        /// its own filter.
        /// </summary>
        public static string getSelectQuery()
        {
            StringBuilder sb    =   new StringBuilder();

            try
            {
                sb.Append(" SELECT ");
                sb.Append(Column_ItemType);
                sb.Append(", ItemTypeDescription");
                sb.Append(", ItemTypeId");
                sb.Append(", SubmitDt");
                sb.Append(", Active");
                sb.Append("  FROM ");
                sb.Append(TableName);
            }
            catch (System.Exception ex)
            {
                throw ex;
            }

            return sb.ToString();
        }

        private static void initialization(MItemType xiMItemType)
        {
            xiMItemType.ItemType                =   null;
            xiMItemType.ItemTypeDescription     =   null;
            // Strings become null, the id and the date take the minimum values of their types, and
            // Active is set to true. A cleared object is therefore active by default.
            xiMItemType.ItemTypeId              =   int.MinValue;
            xiMItemType.SubmitDt                =   System.DateTime.MinValue;
            xiMItemType.Active                  =   true;
        }       

        #endregion

        #region Enum

        /// <summary>
        /// The values are numbered explicitly and 5 is not assigned. Casting a stored id to this
        /// enum can therefore produce a value that matches no member.
        /// </summary>
        public enum ItemType
        {
            PRODUCT                             =   1,
            SERVICE                             =   2,
            INTERNETUSAGE                       =   3,
            MEMBER                              =   4,
            Credit                              =   6,
            Ticket                               =   7
        }

        #endregion

    }
}

namespace CCMDAL
{
    /// <summary>
    /// Item types of tMItemType as InvoiceDetailDAL reads them (printing is billed as a service).
    /// </summary>
    public class CItemType
    {
        public enum ItemTypes
        {
            PRODUCT = 1,
            RECEPIENT = 2,
            CREDITPACKAGE = 6,
            TICKET = 7
        }
    }
}

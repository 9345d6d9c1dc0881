namespace CCMService.LiveSync.Serializable
{
    /// <summary>
    /// The customers (with their photos) an AddCustomerSync post carries in its XMLData field.
    /// </summary>
    public class CustomerDataSyncRequest
    {
        public CustomerDataSyncRequestItem[] CustomerDataSyncRequestItems;
    }

    public class CustomerDataSyncRequestItem
    {
        public string SystemObjectSyncID;
        public string ServiceRequestID;
        public string SystemObjectID;
        public string RequestXml;
    }
}

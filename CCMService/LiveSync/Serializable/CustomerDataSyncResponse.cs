namespace CCMService.LiveSync.Serializable
{
    /// <summary>
    /// The answer's XMLData to an AddCustomerSync post: the live login and customer id given to each customer.
    /// </summary>
    public class CustomerDataSyncResponse
    {
        public CustomerDataSyncResponseItem[] DataSyncResponseItems;
    }

    public class CustomerDataSyncResponseItem
    {
        public string Status;
        public string SystemObjectSyncID;
        public string SystemObjectID;
        public string LoginID;
        public string CustomerID;
    }
}

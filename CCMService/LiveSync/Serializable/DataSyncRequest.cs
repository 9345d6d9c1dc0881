namespace CCMService.LiveSync.Serializable
{
    /// <summary>
    /// The queued items a LiveSync post carries in its XMLData field.
    /// </summary>
    public class DataSyncRequest
    {
        public DataSyncRequestItem[] DataSyncRequestItems;
    }

    public class DataSyncRequestItem
    {
        public string SystemObjectSyncID;
        public string ServiceRequestID;
        public string RequestXml;
    }
}

namespace CCMService.LiveSync.Serializable
{
    /// <summary>
    /// The answer's XMLData to a LiveSync post: one item per queued item, Status "Success" once it is stored.
    /// </summary>
    public class DataSyncResponse
    {
        public DataSyncResponseItem[] DataSyncResponseItems;
    }

    public class DataSyncResponseItem
    {
        public string Status;
        public string SystemObjectSyncID;
        public string EmailStatus;
    }
}

namespace CCMCommunication.SerializeClass
{
    /// <summary>
    /// A terminal's live-update request and the server's answer with the update files.
    /// </summary>
    public class SerializeClientLiveUpdate : CCMMessage
    {
        public string ClientID;
        public string UA;
        public string CafeCode;
        public string CurrentVersion;
        public string UpdateFileData;
        public string ConfigFileData;
        public string CurrentDt;
        public string ConfigCallFlag;
        public string ConfigNextDt;
        public string CurrentAppCallFlag;
        public string CurrentAppNextDt;
        public string SendEWS;
    }
}

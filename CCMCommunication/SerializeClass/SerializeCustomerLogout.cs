namespace CCMCommunication.SerializeClass
{
    /// <summary>
    /// A customer logout; PendingTickTime int.MinValue means the terminal sent no pending minutes.
    /// </summary>
    public class SerializeCustomerLogout : CCMMessage
    {
        public int CustomerId;
        public int PendingTickTime = int.MinValue;
        public int TotalTickTime;
        public int SessionIDS;
        public bool CloseSession;
        public string LoginId;
        public string VersionNumber;
        public double Download;
        public double Upload;
        public double BandWidth;
        public double ClinckDownload;
        public double ClinckUpload;
        public double ClinckBandWidth;
    }
}

namespace CCMCommunication.SerializeClass
{
    /// <summary>
    /// Sent by a terminal when it connects (HANDSHAKE) and while it runs (SESSIONHANDSHAKE, LOGOFFHANDSHAKE); CustomerId int.MinValue means no customer.
    /// </summary>
    public class SerializeHandshake : CCMMessage
    {
        public string IPAddress;
        public string MACAddress;
        public string VersionNumber;
        public int ClientTerminalId;
        public string TerminalCode;
        public int CustomerId = int.MinValue;
        public int PendingTickTime;
        public int TotalTickTime;
        public int SessionStatus;
        public double Download;
        public double Upload;
        public double BandWidth;
        public double ClinckDownload;
        public double ClinckUpload;
        public double ClinckBandWidth;
    }
}

namespace CCMCommunication.SerializeClass
{
    /// <summary>
    /// Bandwidth limits for the terminals.
    /// </summary>
    public class SerializeBandwidth : CCMMessage
    {
        public SerializeBandwidthSetting[] DownloadSettingList;
        public SerializeBandwidthSetting[] UploadSettingList;
    }
}

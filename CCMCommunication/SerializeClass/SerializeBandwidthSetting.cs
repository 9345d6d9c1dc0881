namespace CCMCommunication.SerializeClass
{
    /// <summary>
    /// One bandwidth limit.
    /// </summary>
    public class SerializeBandwidthSetting
    {
        public string SettingName;
        public string SettingValue;
    }
}

namespace CCMCommunication.SerializeClass
{
    /// <summary>
    /// One setting sent to the terminals.
    /// </summary>
    public class SerializeApplicationSetting
    {
        public string SettingName;
        public string SettingValue;
    }
}

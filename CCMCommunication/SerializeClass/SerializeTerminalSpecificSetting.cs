namespace CCMCommunication.SerializeClass
{
    /// <summary>
    /// Power-save and security settings of a terminal.
    /// </summary>
    public class SerializeTerminalSpecificSetting : CCMMessage
    {
        public SerializeApplicationSetting[] ApplicationSettingList;
    }
}

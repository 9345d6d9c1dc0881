namespace CCMCommunication.SerializeClass
{
    /// <summary>
    /// The server settings and users synchronized to every terminal (DATASYNC).
    /// </summary>
    public class SerializeSettings : CCMMessage
    {
        public SerializeApplicationSetting[] ApplicationSettingList;
        public SerializeUser[] UserList;
    }
}

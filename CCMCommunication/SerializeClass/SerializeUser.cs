namespace CCMCommunication.SerializeClass
{
    /// <summary>
    /// A server user, sent with the settings.
    /// </summary>
    public class SerializeUser
    {
        public string UserName;
        public string Pwd;
        public SerializePremission[] PermissionList;
    }
}

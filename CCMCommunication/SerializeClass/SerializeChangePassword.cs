namespace CCMCommunication.SerializeClass
{
    /// <summary>
    /// A customer's password change from a terminal.
    /// </summary>
    public class SerializeChangePassword : CCMMessage
    {
        public string LoginId;
        public string OldPwd;
        public string NewPwd;
    }
}

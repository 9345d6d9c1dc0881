namespace CCMCommunication.SerializeClass
{
    /// <summary>
    /// A new password after the secret question was answered.
    /// </summary>
    public class SerializeResetPassword : CCMMessage
    {
        public string LoginId;
        public string NewPwd;
    }
}

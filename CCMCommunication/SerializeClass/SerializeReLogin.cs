namespace CCMCommunication.SerializeClass
{
    /// <summary>
    /// Logs a customer in again after the terminal restarted.
    /// </summary>
    public class SerializeReLogin : CCMMessage
    {
        public string LoginId;
        public int CType;
    }
}

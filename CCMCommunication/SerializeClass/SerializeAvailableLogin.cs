namespace CCMCommunication.SerializeClass
{
    /// <summary>
    /// One login id that is still free.
    /// </summary>
    public class SerializeAvailableLogin
    {
        public string LoginId;
    }
}

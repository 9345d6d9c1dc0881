namespace CCMCommunication.SerializeClass
{
    /// <summary>
    /// Ends the session on a terminal that the server no longer knows.
    /// </summary>
    public class SerializeKillSession : CCMMessage
    {
        public string LoginId;
    }
}

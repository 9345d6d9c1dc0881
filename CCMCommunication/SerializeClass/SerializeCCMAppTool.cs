namespace CCMCommunication.SerializeClass
{
    /// <summary>
    /// System tool command (shut down, restart, close the client) and the terminal's exit notice.
    /// </summary>
    public class SerializeCCMAppTool : CCMMessage
    {
        public int AppCommand;
        public string UserName;
        public string ClientTime;
    }
}

namespace CCMCommunication.SerializeClass
{
    /// <summary>
    /// Base of every message between server and terminal. Each message travels as the XmlSerializer output of its own class, so the root element names the class.
    /// </summary>
    public abstract class CCMMessage
    {
        public int Status;
        public string Command;
        public string TerminalName;
    }
}

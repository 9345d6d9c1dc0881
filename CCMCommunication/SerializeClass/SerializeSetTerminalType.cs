namespace CCMCommunication.SerializeClass
{
    /// <summary>
    /// The type the operator gave a terminal.
    /// </summary>
    public class SerializeSetTerminalType : CCMMessage
    {
        public int TerminalType;
    }
}

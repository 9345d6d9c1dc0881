namespace CCMCommunication.SerializeClass
{
    /// <summary>
    /// Tells a terminal that the operator assigned it to a customer.
    /// </summary>
    public class SerializeAssignTerminal : CCMMessage
    {
        public string LoginId;
        public int CType;
    }
}

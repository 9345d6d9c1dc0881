namespace CCMCommunication.SerializeClass
{
    /// <summary>
    /// A sale added to a customer's session.
    /// </summary>
    public class SerializeInventory : CCMMessage
    {
        public const string ADDSALE = "ADDSALE";

        public int CustomerId;
        public double TotalProductAmount;
        public string LoginId;
    }
}

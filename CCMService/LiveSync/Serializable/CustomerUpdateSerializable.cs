namespace CCMService.LiveSync.Serializable
{
    /// <summary>
    /// A synced customer's changed photos and id card: the AddCustomer fields with the live customer id.
    /// </summary>
    public class CustomerUpdateSerializable : AddCustomerSerializable
    {
        public int CustomerID;
    }
}

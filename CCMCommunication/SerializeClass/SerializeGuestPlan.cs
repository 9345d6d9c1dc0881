namespace CCMCommunication.SerializeClass
{
    /// <summary>
    /// One slab of a guest rate plan.
    /// </summary>
    public class SerializeGuestPlan
    {
        public int FromMin;
        public int ToMin;
        public decimal Price;
    }
}

namespace CCMCommunication.SerializeClass
{
    /// <summary>
    /// A member's plan or ticket.
    /// </summary>
    public class SerializeMemberPlan
    {
        public long TotalMinuteGranted;
        public double TotalMinutesBalance;
        public string DateOfExpiry;
    }
}

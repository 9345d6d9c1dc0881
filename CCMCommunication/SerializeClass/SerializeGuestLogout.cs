namespace CCMCommunication.SerializeClass
{
    /// <summary>
    /// The new logout time of a guest whose session was renewed.
    /// </summary>
    public class SerializeGuestLogout : CCMMessage
    {
        public int CustomerId;
        public int GuestLogoutTime;
    }
}

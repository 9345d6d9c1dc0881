namespace CCMCommunication.SerializeClass
{
    /// <summary>
    /// One permission of a server user.
    /// </summary>
    public class SerializePremission
    {
        public int PermissionNumber;
    }
}

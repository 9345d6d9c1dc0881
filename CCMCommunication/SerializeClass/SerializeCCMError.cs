namespace CCMCommunication.SerializeClass
{
    /// <summary>
    /// The answer to a request that failed.
    /// </summary>
    public class SerializeCCMError : CCMMessage
    {
        public string ErrorMessage;
    }
}

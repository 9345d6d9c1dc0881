namespace CCMService.LiveSync.Serializable
{
    /// <summary>
    /// A customer's id-card details, the RequestXml of a LiveSync item of request 109.
    /// </summary>
    public class CustomerDetailsItem
    {
        public string LoginId;
        public string IDCType;
        public string IDCardNo;
    }
}

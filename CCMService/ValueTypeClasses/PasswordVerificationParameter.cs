namespace CCMService.ValueTypeClasses
{
    /// <summary>
    /// Parameters of the online password check of a customer.
    /// </summary>
    public class PasswordVerificationParameter : CommonParameter
    {
        public string LoginID { get; set; }
        public string Password { get; set; }
        public int LiveCustomerID { get; set; }
    }
}

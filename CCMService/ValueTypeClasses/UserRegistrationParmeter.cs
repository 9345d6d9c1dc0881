namespace CCMService.ValueTypeClasses
{
    /// <summary>
    /// Parameters of a customer's online registration update.
    /// </summary>
    public class UserRegistrationParmeter : CommonParameter
    {
        public string LoginID { get; set; }
        public string CustomerName { get; set; }
        public string Email { get; set; }
        public int LiveCustomerID { get; set; }
    }
}

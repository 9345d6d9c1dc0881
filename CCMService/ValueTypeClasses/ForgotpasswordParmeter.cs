namespace CCMService.ValueTypeClasses
{
    /// <summary>
    /// Parameters of a customer's online password reset.
    /// </summary>
    public class ForgotpasswordParmeter : CommonParameter
    {
        public string CustomerName { get; set; }
        public string Email { get; set; }
        public int LiveCustomerID { get; set; }
    }
}

namespace CCMService.ValueTypeClasses
{
    /// <summary>
    /// Parameters of the login id availability check.
    /// </summary>
    public class CheckLoginIDAvalibilityParmeter : CommonParameter
    {
        public string LoginID { get; set; }
        public string CustomerName { get; set; }
        public string DOB { get; set; }
        public string Email { get; set; }
    }
}

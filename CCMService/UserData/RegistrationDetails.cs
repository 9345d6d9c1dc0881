namespace CCMService.UserData
{
    /// <summary>
    /// A customer as the small edition registers it on the live server.
    /// </summary>
    public class RegistrationDetails
    {
        public int CustomerId { get; set; }
        public string CustomerName { get; set; }
        public string Address { get; set; }
        public string DOB { get; set; }
        public string Email { get; set; }
        public string Gender { get; set; }
        public string MobileNo { get; set; }
        public string OtherInformation { get; set; }
        public string LoginId { get; set; }
        public string Pwd { get; set; }
        public string SecretQuestion { get; set; }
        public string SecretAnswer { get; set; }
    }
}

/*
 * Carries the registration form's values, which CafeRegistrationServices.CafeRegistration turns
 * into the request query through RequestService.Parameters along with the fields inherited from
 * CommonParameter.
 */
namespace CCMService.ValueTypeClasses
{
    /// <summary>
    /// Parameters of the cafe registration.
    /// </summary>
    public class CafeRegistrationParameter : CommonParameter
    {
        public string CyberCafeName { get; set; }
        public string CountryId { get; set; }
        public string CityId { get; set; }
        public string StateId { get; set; }
        public string LocationId { get; set; }
        public string OtherCityName { get; set; }
        public string PinCode { get; set; }
        public string Address1 { get; set; }
        public string Address2 { get; set; }
        public string Address3 { get; set; }
        public string NumberofTerminals { get; set; }
        public string LandlineNumber { get; set; }
        public string OwnerFirstName { get; set; }
        public string OwnerLastName { get; set; }
        public string OwnerEmailID { get; set; }
        public string OwnerMobileNumber { get; set; }
        public string AlternateEmailId { get; set; }
        public string Password { get; set; }
        public string VersionNumber { get; set; }
        public string ProductId { get; set; }
        public string Source { get; set; }
        /// <summary>
        /// The only member of this class that is not a string.
        /// </summary>
        public int IsSendMail { get; set; }
        /// <summary>
        /// Kept beside CountryId and CityId, so a registration carries both the chosen ids and the
        /// sniffed ones.
        /// </summary>
        public string SniffCountryId { get; set; }
        public string SniffCityId { get; set; }
    }
}

namespace CCMService.ValueTypeClasses
{
    /// <summary>
    /// The cafe's identity, sent with nearly every live service call.
    /// </summary>
    public class CommonParameter
    {
        public string CafeCode { get; set; }
        public string CafeKey { get; set; }
        public string PID { get; set; }
        public string CityID { get; set; }
        public string ServerID { get; set; }
        public string CountryID { get; set; }
        public string LanguageId { get; set; }
    }
}

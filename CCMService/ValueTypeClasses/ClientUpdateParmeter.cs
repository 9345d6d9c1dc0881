namespace CCMService.ValueTypeClasses
{
    /// <summary>
    /// Parameters of the client live-update check.
    /// </summary>
    public class ClientUpdateParmeter : CommonParameter
    {
        public string ClientPID { get; set; }
        public string ClientVersion { get; set; }
        public string CookiesConfigVersion { get; set; }
        public string App { get; set; }
    }
}

namespace CCMService.ValueTypeClasses
{
    /// <summary>
    /// Parameters of the server live-update check.
    /// </summary>
    public class LiveUpdateParmeter : CommonParameter
    {
        public string DLLVersion { get; set; }
        public string DBVersion { get; set; }
    }
}

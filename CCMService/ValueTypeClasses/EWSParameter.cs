namespace CCMService.ValueTypeClasses
{
    /// <summary>
    /// Parameters of an early-warning (error) report.
    /// </summary>
    public class EWSParameter : CommonParameter
    {
        public string Message { get; set; }
        public string ModuleName { get; set; }
        public string FunctionName { get; set; }
    }
}

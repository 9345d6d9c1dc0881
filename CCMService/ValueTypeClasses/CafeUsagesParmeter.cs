namespace CCMService.ValueTypeClasses
{
    /// <summary>
    /// Parameters of the cafe usage report (ServiceRequestID 105 close session, 108 terminal released).
    /// </summary>
    public class CafeUsagesParmeter : CommonParameter
    {
        public string ServiceRequestID { get; set; }
    }
}

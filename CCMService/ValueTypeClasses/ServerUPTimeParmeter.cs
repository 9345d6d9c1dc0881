namespace CCMService.ValueTypeClasses
{
    /// <summary>
    /// Parameters of the server up-time report.
    /// </summary>
    public class ServerUPTimeParmeter : CommonParameter
    {
    }
}

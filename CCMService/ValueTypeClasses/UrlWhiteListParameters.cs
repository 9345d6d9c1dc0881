namespace CCMService.ValueTypeClasses
{
    /// <summary>
    /// Parameters of the URL white-list request.
    /// </summary>
    public class UrlWhiteListParameters : CommonParameter
    {
    }
}

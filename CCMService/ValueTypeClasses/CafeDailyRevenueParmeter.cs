namespace CCMService.ValueTypeClasses
{
    /// <summary>
    /// The day's revenue: the monthly revenue figures, sent for one day.
    /// </summary>
    public class CafeDailyRevenueParmeter : CafeRevenueParmeter
    {
    }
}

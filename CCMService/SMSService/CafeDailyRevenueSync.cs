using System;

using GaldaRio;
using CCMService.Helper;
using CCMService.Service;
using CCMService.ValueTypeClasses;

namespace CCMService.SMSService
{
    /// <summary>
    /// Sends the day's revenue figures, which the live server texts to the owner; xoStatus is the answer's Status.
    /// </summary>
    public static class CafeDailyRevenueSync
    {
        public static void CafeDailyRevenueServices(CafeDailyRevenueParmeter xiParameter, out string xoStatus)
        {
            string response;
            RequestService.Request(RequestService.LiveURL.CafeDailyRevenueServices, RequestService.Parameters(xiParameter), out response);
            xoStatus = ConcatClass.StringValue(response, "Status");
        }
    }
}

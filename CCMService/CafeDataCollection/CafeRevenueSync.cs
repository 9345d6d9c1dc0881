using System;

using GaldaRio;
using CCMService.Helper;
using CCMService.Service;
using CCMService.ValueTypeClasses;

namespace CCMService.CafeDataCollection
{
    /// <summary>
    /// Sends one month's revenue figures to the live server; xoStatus is the answer's Status ("SUCCESS").
    /// </summary>
    public static class CafeRevenueSync
    {
        public static CProcessingStatus CafeRevenueServices(CafeRevenueParmeter xiParameter, out string xoStatus)
        {
            string response;
            CProcessingStatus status = RequestService.Request(RequestService.LiveURL.CafeRevenueServices, RequestService.Parameters(xiParameter), out response);
            xoStatus = ConcatClass.StringValue(response, "Status");
            return status;
        }
    }
}

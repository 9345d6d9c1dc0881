using System;

using GaldaRio;
using CCMService.Helper;
using CCMService.Service;
using CCMService.ValueTypeClasses;

namespace CCMService.RealTimeRequest
{
    /// <summary>
    /// The live-update answer: the same values the business layer reads as LiveUpdateGetValue.
    /// </summary>
    public class LiveUpdateResponse : CCMBusiness.LiveUpdate.LiveUpdateGetValue
    {
    }

    /// <summary>
    /// Asks the live server whether a newer server build exists, and which services it switches on.
    /// xoResponse is null unless the answer's Status is "Success".
    /// </summary>
    public static class LiveUpdateServices
    {
        public static CProcessingStatus LiveUpdate(LiveUpdateParmeter xiParameter, out string xoStatus, out LiveUpdateResponse xoResponse)
        {
            string response;
            CProcessingStatus status = RequestService.Request(RequestService.LiveURL.LiveUpdate, RequestService.Parameters(xiParameter), out response);
            xoStatus = ConcatClass.StringValue(response, "Status");
            xoResponse = null;
            if (status.ProcessingStatus == CProcessingStatus.Status.Success && string.Compare(xoStatus, "Success", true) == 0)
            {
                xoResponse = new LiveUpdateResponse();
                ConcatClass.FillObject(response, xoResponse);
            }
            return status;
        }
    }
}

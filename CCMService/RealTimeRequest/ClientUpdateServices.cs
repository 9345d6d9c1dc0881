using System;

using GaldaRio;
using CCMService.Helper;
using CCMService.Service;
using CCMService.ValueTypeClasses;

namespace CCMService.RealTimeRequest
{
    /// <summary>
    /// Asks the live server for the current terminal (client) package and cookies configuration. An answer
    /// whose Status is not "Success" is a Failed call, so nothing is downloaded.
    /// </summary>
    public static class ClientUpdateServices
    {
        public static CProcessingStatus CheckClientLiveUpdate(ClientUpdateParmeter xiParameter, out ClientUpdateResponse xoResponse)
        {
            string response;
            CProcessingStatus status = RequestService.Request(RequestService.LiveURL.CheckClientLiveUpdate, RequestService.Parameters(xiParameter), out response);
            xoResponse = new ClientUpdateResponse();
            if (status.ProcessingStatus == CProcessingStatus.Status.Success && string.Compare(ConcatClass.StringValue(response, "Status"), "Success", true) != 0)
                status.ProcessingStatus = CProcessingStatus.Status.Failed;
            if (status.ProcessingStatus == CProcessingStatus.Status.Success)
                ConcatClass.FillObject(response, xoResponse);
            return status;
        }
    }
}

using System;
using System.Data;

using GaldaRio;
using CCMService.Helper;
using CCMService.Service;
using CCMService.ValueTypeClasses;

namespace CCMService.RealTimeRequest
{
    /// <summary>
    /// The URL white list the live server keeps (columns WhiteListCompanyDomain, WhiteListOtherDomain), as data
    /// set XML in the answer's XMLData; xoWhiteList is null unless the answer's Status is "Success".
    /// </summary>
    public static class UrlWhiteListService
    {
        public static CProcessingStatus GetUrlWhiteList(UrlWhiteListParameters xiParameter, out string xoStatus, out DataTable xoWhiteList)
        {
            string response;
            CProcessingStatus status = RequestService.Request(RequestService.LiveURL.GetUrlWhiteList, RequestService.Parameters(xiParameter), out response);
            xoStatus = ConcatClass.StringValue(response, "Status");
            xoWhiteList = null;
            if (status.ProcessingStatus == CProcessingStatus.Status.Success && string.Compare(xoStatus, "Success", true) == 0)
            {
                DataSet whiteList = XMLHelper.ConvertXMLToDataSet(ConcatClass.StringValue(response, "XMLData"));
                xoWhiteList = whiteList.Tables.Count > 0 ? whiteList.Tables[0] : new DataTable();
            }
            return status;
        }
    }
}

/*
 * Sends the cafe's live-server requests through RequestService.Request, builds each query with
 * RequestService.Parameters and reads named fields from the answer with ConcatClass.StringValue.
 * Verification and key activation pass the request status through Verified. Verified can turn a
 * transport Success into Failed when the answer's own Status field disagrees, and it changes that
 * status object in place before it is returned. The two public CafeKeyActivation overloads differ
 * only in the query they build and share the private overload for the request and the reading.
 * UpdateVersionAfterLiveUpdate goes to a LiveURL page rather than a CMS one.
 */
using System;

using GaldaRio;
using CCMEntities;
using CCMService.Helper;
using CCMService.Service;
using CCMService.ValueTypeClasses;

namespace CCMService.LiveServer
{
    /// <summary>
    /// Cafe-level calls to the live server: cafe code verification and cafe key activation (CMS pages), the
    /// contact details, the version report after a live update, and the click-tracking parameters.
    /// A verification or activation that the server does not answer with Status "Success" is a Failed call.
    /// </summary>
    public static class CustomersSync
    {
        public static CProcessingStatus CafeCodeVerfiy(string xiCafeCode, out CafeVerification xoCafeVerification)
        {
            // Created before the request so callers always get an object. It is filled only when
            // Verified holds, so after a failure its members keep their defaults.
            xoCafeVerification = new CafeVerification();
            string response;
            CProcessingStatus status = RequestService.Request(RequestService.CMSLiveURL.CafeCodeVerfiy,
                RequestService.Parameters("CafeCode", xiCafeCode), out response);
            if (Verified(status, response))
                ConcatClass.FillObject(response, xoCafeVerification);
            return status;
        }

        /// <summary>
        /// Sends CountryID as well, and drops the session id the answer carries; the city id goes
        /// under the key City.
        /// </summary>
        public static CProcessingStatus CafeKeyActivation(string xiCafeCode, string xiEmpId, string xiPID, string xiCityID, string xiDBVersion, string xiSource,
                                                          string xiCountryID, string xiTempCafeCode, out string xoStatus, out string xoCafeKey, out string xoServerID)
        {
            string sessionID;
            return CafeKeyActivation(RequestService.Parameters("CafeCode", xiCafeCode, "EmpId", xiEmpId, "PID", xiPID, "City", xiCityID,
                "DBVersion", xiDBVersion, "Source", xiSource, "CountryID", xiCountryID, "TempCafeCode", xiTempCafeCode),
                out xoStatus, out xoCafeKey, out sessionID, out xoServerID);
        }

        /// <summary>
        /// Leaves CountryID out of the query and hands the session id back to the caller.
        /// </summary>
        public static CProcessingStatus CafeKeyActivation(string xiCafeCode, string xiEmpId, string xiPID, string xiCityID, string xiDBVersion, string xiSource,
                                                          string xiTempCafeCode, out string xoStatus, out string xoCafeKey, out string xoSessionID, out string xoServerID)
        {
            return CafeKeyActivation(RequestService.Parameters("CafeCode", xiCafeCode, "EmpId", xiEmpId, "PID", xiPID, "City", xiCityID,
                "DBVersion", xiDBVersion, "Source", xiSource, "TempCafeCode", xiTempCafeCode),
                out xoStatus, out xoCafeKey, out xoSessionID, out xoServerID);
        }

        private static CProcessingStatus CafeKeyActivation(string xiRequestQuery, out string xoStatus, out string xoCafeKey, out string xoSessionID, out string xoServerID)
        {
            string response;
            CProcessingStatus status = RequestService.Request(RequestService.CMSLiveURL.CafeKeyActivation, xiRequestQuery, out response);
            // Called for its side effect on status. The outputs below are read whatever it
            // decides, so xoStatus shows the server's own Status text even when the call counts as
            // Failed.
            Verified(status, response);
            xoStatus = ConcatClass.StringValue(response, "Status");
            xoCafeKey = ConcatClass.StringValue(response, "CafeKey");
            xoSessionID = ConcatClass.StringValue(response, "SessionID");
            xoServerID = ConcatClass.StringValue(response, "ServerID");
            return status;
        }

        public static CProcessingStatus C3MContactUs(CommonParameter xiParameter, out string xoName, out string xoMobile, out string xoEmail)
        {
            string response;
            CProcessingStatus status = RequestService.Request(RequestService.CMSLiveURL.C3MContactUs, RequestService.Parameters(xiParameter), out response);
            xoName = ConcatClass.StringValue(response, "Name");
            xoMobile = ConcatClass.StringValue(response, "Mobile");
            xoEmail = ConcatClass.StringValue(response, "Email");
            return status;
        }

        public static CProcessingStatus UpdateVersionAfterLiveUpdate(LiveUpdateParmeter xiParameter, out string xoStatus)
        {
            string response;
            CProcessingStatus status = RequestService.Request(RequestService.LiveURL.UpdateVersionAfterLiveUpdate, RequestService.Parameters(xiParameter), out response);
            xoStatus = ConcatClass.StringValue(response, "Status");
            return status;
        }

        /// <summary>
        /// The cafe's identity as the query string the click-tracking page takes.
        /// </summary>
        public static string ClickTrackingParameters(CommonParameter xiParameter)
        {
            // Builds the query the same way the other calls do, but sends no request.
            return RequestService.Parameters(xiParameter);
        }

        private static bool Verified(CProcessingStatus xoStatus, string xiResponse)
        {
            // Only a Success can be downgraded. Status is compared ignoring case, so "success"
            // passes while "Invalid" or any other value makes the call Failed. An Error stays as
            // it is and returns false.
            if (xoStatus.ProcessingStatus == CProcessingStatus.Status.Success && string.Compare(ConcatClass.StringValue(xiResponse, "Status"), "Success", true) != 0)
                xoStatus.ProcessingStatus = CProcessingStatus.Status.Failed;
            return xoStatus.ProcessingStatus == CProcessingStatus.Status.Success;
        }
    }
}

using System;
using System.Data;

using GaldaRio;
using CCMService.Helper;
using CCMService.Service;
using CCMService.ValueTypeClasses;

namespace CCMService.UserData
{
    /// <summary>
    /// The customer accounts kept on the live server: password check, login id availability, registration,
    /// password reset and new customers. Each call answers with a Status text ("Success", "Exist",
    /// "PasswordNotFound", "Fail", "Invalid Parameter" ...), given back through xoStatus.
    /// </summary>
    public static class UserDataDetailsService
    {
        public static CProcessingStatus PasswordVerification(PasswordVerificationParameter xiParameter, out string xoStatus)
        {
            string response;
            CProcessingStatus status = RequestService.Request(RequestService.LiveURL.PasswordVerification,
                RequestService.Parameters(xiParameter), out response);
            xoStatus = ConcatClass.StringValue(response, "Status");
            return status;
        }

        /// <summary>
        /// xoAvailableLogins holds the login ids the server offers instead (column ITM_Text) when the id exists.
        /// </summary>
        public static CProcessingStatus CheckLoginIDAvalibility(CheckLoginIDAvalibilityParmeter xiParameter, out DataTable xoAvailableLogins, out string xoStatus)
        {
            string response;
            CProcessingStatus status = RequestService.Request(RequestService.LiveURL.CheckLoginIDAvalibility,
                RequestService.Parameters(xiParameter), out response);
            xoStatus = ConcatClass.StringValue(response, "Status");
            xoAvailableLogins = null;
            if (status.ProcessingStatus == CProcessingStatus.Status.Success)
            {
                DataSet logins = XMLHelper.ConvertXMLToDataSet(ConcatClass.StringValue(response, "XMLData"));
                xoAvailableLogins = logins.Tables.Count > 0 ? logins.Tables[0] : new DataTable();
            }
            return status;
        }

        public static CProcessingStatus UserRegistration(UserRegistrationParmeter xiParameter, out string xoStatus, out bool xoIsEmailSend)
        {
            string response;
            CProcessingStatus status = RequestService.Request(RequestService.LiveURL.UserRegistration,
                RequestService.Parameters(xiParameter), out response);
            xoStatus = ConcatClass.StringValue(response, "Status");
            bool.TryParse(ConcatClass.StringValue(response, "EmailStatus"), out xoIsEmailSend);
            return status;
        }

        public static CProcessingStatus ForgotPassword(ForgotpasswordParmeter xiParameter, out string xoStatus)
        {
            string response;
            CProcessingStatus status = RequestService.Request(RequestService.LiveURL.ForgotPassword,
                RequestService.Parameters(xiParameter), out response);
            xoStatus = ConcatClass.StringValue(response, "Status");
            return status;
        }

        /// <summary>
        /// Registers a customer; xoLoginId is the login id the live server gave it.
        /// </summary>
        public static CProcessingStatus AddCustomer(string xiCafeCode, string xiCityID, string xiPID, string xiServerID, string xiCafeKey,
                                                    RegistrationDetails xiCustomer, out string xoStatus, out string xoLoginId)
        {
            CommonParameter identity = new CommonParameter { CafeCode = xiCafeCode, CafeKey = xiCafeKey, PID = xiPID, ServerID = xiServerID, CityID = xiCityID };
            string response;
            CProcessingStatus status = RequestService.Request(RequestService.LiveURL.AddCustomer,
                RequestService.Parameters(identity, xiCustomer), out response);
            xoStatus = ConcatClass.StringValue(response, "Status");
            xoLoginId = ConcatClass.StringValue(response, "LoginID");
            return status;
        }
    }
}

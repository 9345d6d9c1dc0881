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
            return TableRequest(RequestService.LiveURL.CheckLoginIDAvalibility, RequestService.Parameters(xiParameter), out xoAvailableLogins, out xoStatus);
        }

        /// <summary>
        /// The customers held on the live server that match what is given of login id, e-mail, contact number and
        /// name: CustomerId (the live id), CustomerName, UserId, Phone, CustomerType, OldCCMCustomer, IsVerified.
        /// </summary>
        public static CProcessingStatus SearchCustomer(CommonParameter xiParameter, string xiLoginId, string xiEmail, string xiContactNo, string xiCustomerName,
                                                       out DataTable xoCustomers, out string xoStatus)
        {
            return TableRequest(RequestService.LiveURL.SearchCustomer, RequestService.Parameters(xiParameter,
                new { LoginID = xiLoginId, Email = xiEmail, ContactNo = xiContactNo, CustomerName = xiCustomerName }), out xoCustomers, out xoStatus);
        }

        /// <summary>
        /// One customer of the live server by its live id: its details (CustomerName, Address1, Phone, Email, Gender,
        /// IDCardType, IDCardNo, OtherInformation, PhotoURL, IDCardPhotoURL) and login (UserId, Pwd, SecretQuestion,
        /// SecretAnswer, IsEmailSend).
        /// </summary>
        public static CProcessingStatus GetCustomerDetails(CommonParameter xiParameter, int xiLiveCustomerId, out DataTable xoCustomer, out string xoStatus)
        {
            return TableRequest(RequestService.LiveURL.GetCustomerDetails, RequestService.Parameters(xiParameter, new { LiveCustomerID = xiLiveCustomerId }),
                out xoCustomer, out xoStatus);
        }

        /// <summary>
        /// Whether the live server lets this cafe search its customers: xoStatus "Block" when it does not.
        /// </summary>
        public static CProcessingStatus BlockOnlineCustomerSearch(CommonParameter xiParameter, out string xoStatus)
        {
            string response;
            CProcessingStatus status = RequestService.Request(RequestService.LiveURL.BlockOnlineCustomerSearch, RequestService.Parameters(xiParameter), out response);
            xoStatus = ConcatClass.StringValue(response, "Status");
            return status;
        }

        /// <summary>
        /// A call whose answer carries a table (DataSet XML in XMLData); the table is null when the server did not answer.
        /// </summary>
        private static CProcessingStatus TableRequest(RequestService.LiveURL xiLiveURL, string xiRequestQuery, out DataTable xoTable, out string xoStatus)
        {
            string response;
            CProcessingStatus status = RequestService.Request(xiLiveURL, xiRequestQuery, out response);
            xoStatus = ConcatClass.StringValue(response, "Status");
            xoTable = null;
            if (status.ProcessingStatus == CProcessingStatus.Status.Success)
            {
                DataSet tables = XMLHelper.ConvertXMLToDataSet(ConcatClass.StringValue(response, "XMLData"));
                xoTable = tables.Tables.Count > 0 ? tables.Tables[0] : new DataTable();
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

using System;
using System.Configuration;
using System.IO;
using System.Net;
using System.Reflection;
using System.Text;

using GaldaRio;
using CCMService.Helper;
using CCMService.ValueTypeClasses;

namespace CCMService.Service
{
    /// <summary>
    /// Posts a "Key=value&amp;..." form body to a live service page, &lt;base URL&gt;&lt;name&gt;.aspx, and returns
    /// the whole answer. Transaction pages lie under ServicesConfiguration.URL, CMS pages under
    /// ServicesConfiguration.ClientURL. The appSettings key "LiveServerURL", when set, replaces the base of
    /// every page (also of the full URLs given to CMSService) for a stand-in of the live server.
    /// </summary>
    public static class RequestService
    {
        public const string LiveServerURLKey = "LiveServerURL";

        public enum LiveURL
        {
            ServerUptime,
            SendSMS,
            RealTimeCafeUsages,
            RealTimeEWS,
            ClientInstallationInformation,
            LiveSync,
            AddCustomerSync,
            LiveUpdate,
            UpdateVersionAfterLiveUpdate,
            CheckClientLiveUpdate,
            GetUrlWhiteList,
            CheckLoginIDAvalibility,
            PasswordVerification,
            UserRegistration,
            ForgotPassword,
            AddCustomer,
            CafeRevenueServices,
            CafeDailyRevenueServices,
            SearchCustomer,
            GetCustomerDetails,
            BlockOnlineCustomerSearch
        }

        public enum CMSLiveURL
        {
            GetCafeStatus,
            CMSNoticeBoardServices,
            CafeCodeVerfiy,
            CafeKeyActivation,
            C3MContactUs,
            CafeRegistration,
            GetAllCountry,
            GetAllStateAndCity,
            GetCitySubAreaByPincode,
            GetSniffDetail,
            GetSniffIDList,
            GetSyncCountryId,
            NoticeBoard,
            ThanksPage
        }

        public static string Transaction(string xiRequestQuery, LiveURL xiLiveURL)
        {
            return Post(PageURL(ServicesConfiguration.URL, xiLiveURL.ToString()), xiRequestQuery);
        }

        public static string CMSService(string xiRequestQuery, CMSLiveURL xiCMSLiveURL)
        {
            return Post(PageURL(ServicesConfiguration.ClientURL, xiCMSLiveURL.ToString()), xiRequestQuery);
        }

        /// <summary>
        /// Posts to a complete URL (its query string carries the values).
        /// </summary>
        public static string CMSService(string xiURL)
        {
            string baseURL = ConfigurationManager.AppSettings[LiveServerURLKey];
            if (!string.IsNullOrEmpty(baseURL))
            {
                string page = xiURL.Split('?')[0];
                xiURL = baseURL + xiURL.Substring(page.LastIndexOf('/') + 1);
            }
            return Post(xiURL, string.Empty);
        }

        public static string getNoticBoardURL()
        {
            return PageURL(ServicesConfiguration.ClientURL, CMSLiveURL.NoticeBoard.ToString());
        }

        public static string GetThanksPageURL()
        {
            return PageURL(ServicesConfiguration.ClientURL, CMSLiveURL.ThanksPage.ToString());
        }

        /// <summary>
        /// Joins key/value pairs into a form body: Parameters("CafeCode", code, "PID", pid) gives "CafeCode=code&amp;PID=pid".
        /// The values go as they are, like the bodies the callers build.
        /// </summary>
        internal static string Parameters(params object[] xiKeysAndValues)
        {
            StringBuilder body = new StringBuilder();
            for (int index = 0; index + 1 < xiKeysAndValues.Length; index += 2)
            {
                if (index > 0)
                    body.Append("&");
                body.Append(xiKeysAndValues[index]).Append("=").Append(xiKeysAndValues[index + 1]);
            }
            return body.ToString();
        }

        /// <summary>
        /// The form body of a call: the cafe's identity (CafeCode, CafeKey, PID, ServerId, City, and CountryID,
        /// LanguageId when set), then every other property of the parameter object, then those of xiDetails.
        /// </summary>
        internal static string Parameters(CommonParameter xiParameter, object xiDetails = null)
        {
            StringBuilder body = new StringBuilder(Parameters("CafeCode", xiParameter.CafeCode, "CafeKey", xiParameter.CafeKey,
                "PID", xiParameter.PID, "ServerId", xiParameter.ServerID, "City", xiParameter.CityID));
            foreach (object source in new object[] { xiParameter, xiDetails })
            {
                if (source == null)
                    continue;
                foreach (PropertyInfo property in source.GetType().GetProperties())
                {
                    object value = property.GetValue(source, null);
                    if (value != null && (property.DeclaringType != typeof(CommonParameter) || property.Name == "CountryID" || property.Name == "LanguageId"))
                        body.Append("&").Append(property.Name).Append("=").Append(value);
                }
            }
            return body.ToString();
        }

        /// <summary>
        /// Posts a body to a page and checks that the answer can be read; a failure (no connection, no JSON
        /// answer) comes back as a Failed status with its exception, not thrown.
        /// </summary>
        internal static CProcessingStatus Request(LiveURL xiLiveURL, string xiRequestQuery, out string xoResponse)
        {
            return Request(PageURL(ServicesConfiguration.URL, xiLiveURL.ToString()), xiRequestQuery, out xoResponse);
        }

        internal static CProcessingStatus Request(CMSLiveURL xiCMSLiveURL, string xiRequestQuery, out string xoResponse)
        {
            return Request(PageURL(ServicesConfiguration.ClientURL, xiCMSLiveURL.ToString()), xiRequestQuery, out xoResponse);
        }

        private static CProcessingStatus Request(string xiURL, string xiRequestQuery, out string xoResponse)
        {
            CProcessingStatus status = new CProcessingStatus(CProcessingStatus.Status.Success);
            xoResponse = string.Empty;
            try
            {
                xoResponse = Post(xiURL, xiRequestQuery);
                ConcatClass.StringValue(xoResponse, "Status");
            }
            catch (Exception exception)
            {
                status.ProcessingStatus = CProcessingStatus.Status.Failed;
                status.ProcessingMessage = exception.Message;
                status.Exception = exception;
                Log.ErrorLog("RequestService", xiURL, exception.Message);
            }
            return status;
        }

        private static string PageURL(string xiBaseURL, string xiPageName)
        {
            string baseURL = ConfigurationManager.AppSettings[LiveServerURLKey];
            return (string.IsNullOrEmpty(baseURL) ? xiBaseURL : baseURL) + xiPageName + ".aspx";
        }

        private static string Post(string xiURL, string xiRequestQuery)
        {
            byte[] requestBytes = Encoding.UTF8.GetBytes(xiRequestQuery);
            HttpWebRequest webRequest = (HttpWebRequest)WebRequest.Create(xiURL);
            webRequest.Method = "POST";
            webRequest.KeepAlive = false;
            webRequest.ContentType = "application/x-www-form-urlencoded";
            webRequest.ContentLength = requestBytes.Length;
            using (Stream requestStream = webRequest.GetRequestStream())
            {
                requestStream.Write(requestBytes, 0, requestBytes.Length);
            }
            using (HttpWebResponse webResponse = (HttpWebResponse)webRequest.GetResponse())
            using (StreamReader reader = new StreamReader(webResponse.GetResponseStream()))
            {
                return reader.ReadToEnd();
            }
        }
    }
}

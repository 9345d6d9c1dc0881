/*
 * Picks one of two fixed endpoint strings according to ApplicationSettingBO.isIndia and stores it
 * in a static ServicesConfiguration property. Nothing is returned, so callers read ClientURL or
 * URL after calling. Whichever method ran last decides the value everyone else sees.
 */
using System;

using CCMService.Service;

namespace CCMBusiness
{
    public static class GetServicesURL
    {
        #region Private Const String Variable

        private const string CLIENTURL_INDIA            =   @"http://www.cafeportal.example/cms/cmsconnect/";
        private const string CLIENTURL_INTERNATION      =   @"http://int.cafeportal.example/cms/cmsconnect/";
        private const string URL_INDIA                  =   @"https://services.example/ccm/";
        private const string URL_INTERNATION            =   @"https://services.example/intccm/";

        #endregion

        #region Function

        /// <summary>
        /// The India flag must already be set before this runs. Otherwise the international client
        /// URL is the one that gets stored.
        /// </summary>
        public static void GetClientURL()
        {
            if (ApplicationSettingBO.isIndia)
            {
                ServicesConfiguration.ClientURL         =   CLIENTURL_INDIA;   
            }
            else
            {
                ServicesConfiguration.ClientURL         =   CLIENTURL_INTERNATION;
            }
        }

        public static void GetURLWithBuildStatus(string xiBuildStatus)
        {
            if (ApplicationSettingBO.isIndia)
            {
                ServicesConfiguration.URL               =   URL_INDIA; 
            }
            else
            {
                ServicesConfiguration.URL               =   URL_INTERNATION; 
            }
        }

        #endregion

    }
}

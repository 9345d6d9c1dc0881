/*
 * Wraps the CMS pages that cafe registration uses. Each method sends one request through
 * RequestService.Request. The query comes from RequestService.Parameters, built either from an
 * object or from name/value pairs, and named fields are read out of the answer with
 * ConcatClass.StringValue. A list arrives as data set XML in the XMLData field and becomes a
 * DataSet through XMLHelper.ConvertXMLToDataSet. Only CafeRegistration looks at the status before
 * reading the answer. The others read their fields whatever the status and hand the status back to
 * the caller, while GetSyncCountryId drops it entirely.
 */
using System;
using System.Data;

using GaldaRio;
using CCMEntities;
using CCMService.Helper;
using CCMService.Service;
using CCMService.ValueTypeClasses;

namespace CCMService.CafeRegistration
{
    /// <summary>
    /// The cafe registration and the lists its form offers (countries, states and cities, city sub-areas, the
    /// country and city the server guesses for this cafe), from the CMS pages. A list comes as data set XML in
    /// the answer's XMLData field.
    /// </summary>
    public static class CafeRegistrationServices
    {
        /// <summary>
        /// Posts the whole parameter object as the query. The output object exists only when the
        /// request succeeded, so a caller must check the returned status before touching it.
        /// </summary>
        public static CProcessingStatus CafeRegistration(out CafeRegistrationOutputPrameter xoCafeRegistration, CafeRegistrationParameter xiParameter)
        {
            string response;
            CProcessingStatus status = RequestService.Request(RequestService.CMSLiveURL.CafeRegistration, RequestService.Parameters(xiParameter), out response);
            // Set before the status check so the out parameter is assigned on every path; a failed
            // call leaves it null.
            xoCafeRegistration = null;
            if (status.ProcessingStatus == CProcessingStatus.Status.Success)
            {
                xoCafeRegistration = new CafeRegistrationOutputPrameter();
                ConcatClass.FillObject(response, xoCafeRegistration);
            }
            return status;
        }

        public static CProcessingStatus GetAllCountry(out DataSet xoCountryList)
        {
            string response;
            CProcessingStatus status = RequestService.Request(RequestService.CMSLiveURL.GetAllCountry, string.Empty, out response);
            // The list is built from the answer even when the status is not Success, so the caller
            // must check the returned status before trusting the DataSet.
            xoCountryList = XMLHelper.ConvertXMLToDataSet(ConcatClass.StringValue(response, "XMLData"));
            return status;
        }

        public static CProcessingStatus GetAllStateAndCity(out string xoCountryID, out string xoCountryName, out DataSet xoStateAndCityList)
        {
            string response;
            CProcessingStatus status = RequestService.Request(RequestService.CMSLiveURL.GetAllStateAndCity, string.Empty, out response);
            // Besides the state and city list, the answer names one country, returned as its id
            // and its name.
            xoCountryID = ConcatClass.StringValue(response, "CountryID");
            xoCountryName = ConcatClass.StringValue(response, "CountryName");
            xoStateAndCityList = XMLHelper.ConvertXMLToDataSet(ConcatClass.StringValue(response, "XMLData"));
            return status;
        }

        public static CProcessingStatus GetCitySubAreaByPincode(string xiCityID, string xiPinCode, out string xoPinCode, out DataSet xoCitySubArea)
        {
            string response;
            CProcessingStatus status = RequestService.Request(RequestService.CMSLiveURL.GetCitySubAreaByPincode,
                RequestService.Parameters("CityID", xiCityID, "PinCode", xiPinCode), out response);
            // The pin code handed back is the one the server answers with, read from the answer
            // rather than copied from xiPinCode.
            xoPinCode = ConcatClass.StringValue(response, "PinCode");
            xoCitySubArea = XMLHelper.ConvertXMLToDataSet(ConcatClass.StringValue(response, "XMLData"));
            return status;
        }

        public static CProcessingStatus GetSniffDetail(string xiCountryID, out string xoSniffCountryId, out string xoSniffCityId, out DataSet xoCityList)
        {
            string response;
            // Only the country id is sent; the answer holds the sniffed country and city ids and
            // the city list for that country.
            CProcessingStatus status = RequestService.Request(RequestService.CMSLiveURL.GetSniffDetail,
                RequestService.Parameters("CountryID", xiCountryID), out response);
            xoSniffCountryId = ConcatClass.StringValue(response, "SniffCountryId");
            xoSniffCityId = ConcatClass.StringValue(response, "SniffCityId");
            xoCityList = XMLHelper.ConvertXMLToDataSet(ConcatClass.StringValue(response, "XMLData"));
            return status;
        }

        public static CProcessingStatus GetSniffIDList(out string xoCountryID, out string xoCityID)
        {
            string response;
            // Sends nothing and reads only two ids; this call carries no list.
            CProcessingStatus status = RequestService.Request(RequestService.CMSLiveURL.GetSniffIDList, string.Empty, out response);
            xoCountryID = ConcatClass.StringValue(response, "CountryID");
            xoCityID = ConcatClass.StringValue(response, "CityID");
            return status;
        }

        /// <summary>
        /// The country, cafe code, temp flag ("1" = temp cafe) and server id the live server holds for a cafe;
        /// all empty when it cannot be reached.
        /// </summary>
        public static void GetSyncCountryId(string xiCafeCode, out string xoCountryID, out string xoCafeCode, out string xoIsTempCafe, out string xoServerID)
        {
            string response;
            // The request status is ignored, so a failed request shows up only through the values
            // read below.
            RequestService.Request(RequestService.CMSLiveURL.GetSyncCountryId, RequestService.Parameters("CafeCode", xiCafeCode), out response);
            xoCountryID = ConcatClass.StringValue(response, "CountryID");
            xoCafeCode = ConcatClass.StringValue(response, "CafeCode");
            xoIsTempCafe = ConcatClass.StringValue(response, "IsTempCafe");
            xoServerID = ConcatClass.StringValue(response, "ServerID");
        }
    }
}

/*
 * Sends status and usage reports from this machine to remote live and CMS services, and fetches a
 * few service URLs. Almost every method builds a key=value string joined by "&" from a parameter
 * object or plain strings. It posts that string through RequestService to a fixed endpoint and
 * returns the response's "Status" value through an out parameter. Failures never propagate: each
 * catch marks a CProcessingStatus as Fail and returns it. RealTimeCafeUsages first runs a local
 * Access-style SQL query, turns the rows into XML and embeds that XML in the message. The class
 * holds no state of its own, so calls need no particular order.
 */
using System;

using System.Text;
using System.Reflection;
using System.Data;
using GaldaRio;
using GaldaRio.DataType;

using CCMService;
using CCMService.Helper;
using CCMService.Service;
using CCMService.ValueTypeClasses;
using GaldaRio.Data;

namespace CCMService.LiveServer
{
    /// <summary>
    /// Static facade with no fields. Each method is self-contained, so calls may come from any
    /// thread in any order as far as this class is concerned. Callers must check both the returned
    /// CProcessingStatus and the out string, because they report different things: transport or
    /// code failure versus the remote service's answer.
    /// </summary>
    public static class  RealTimeSync
    {
        /// <summary>
        /// Base uptime report sent to the ServerUptime endpoint. The three other
        /// RealTimerServerUpTime variants send this same message with extra trailing fields. With
        /// CafeCode "C1", CafeKey "K", PID "2", ServerID "S", CityID "7" and uptime "120", the body
        /// is "CafeCode=C1&amp;CafeKey=K&amp;PID=2&amp;ServerId=S&amp;City=7&amp;SUT=120".
        /// </summary>
        public static CProcessingStatus RealTimerServerUpTime(ServerUPTimeParmeter xiServerUPTimeParmObject,string xiServerUptime, out string xoStatus)
        {
            // Out parameters must be assigned on every path, so this happens before the try. If
            // anything throws before the response is read, xoStatus stays null.
            xoStatus = null;
            CProcessingStatus status = new CProcessingStatus();
            try
            {
               
                StringBuilder sbTerminalDetailXML = new StringBuilder();

                // Keys go out exactly as spelled here, and the receiving service matches on them.
                // Note "ServerId" and "City" differ from the property names ServerID and CityID. A
                // null property value makes StringBuilder.Append add nothing, so the key is still
                // sent, only with an empty value.
                sbTerminalDetailXML.Append("CafeCode");
                sbTerminalDetailXML.Append("=");
                sbTerminalDetailXML.Append(xiServerUPTimeParmObject.CafeCode);
                sbTerminalDetailXML.Append("&");
                sbTerminalDetailXML.Append("CafeKey");
                sbTerminalDetailXML.Append("=");
                sbTerminalDetailXML.Append(xiServerUPTimeParmObject.CafeKey);
                sbTerminalDetailXML.Append("&");
                sbTerminalDetailXML.Append("PID");
                sbTerminalDetailXML.Append("=");
                sbTerminalDetailXML.Append(xiServerUPTimeParmObject.PID);
                sbTerminalDetailXML.Append("&");
                sbTerminalDetailXML.Append("ServerId");
                sbTerminalDetailXML.Append("=");
                sbTerminalDetailXML.Append(xiServerUPTimeParmObject.ServerID);
                sbTerminalDetailXML.Append("&");
                sbTerminalDetailXML.Append("City");
                sbTerminalDetailXML.Append("=");
                sbTerminalDetailXML.Append(xiServerUPTimeParmObject.CityID);
                sbTerminalDetailXML.Append("&");
                sbTerminalDetailXML.Append("SUT");
                sbTerminalDetailXML.Append("=");
                sbTerminalDetailXML.Append(xiServerUptime);

                // Network I/O happens only here. Any exception it raises, such as a timeout, lands
                // in the catch below and leaves xoStatus null.
                string xiResponse = RequestService.Transaction(sbTerminalDetailXML.ToString(), RequestService.LiveURL.ServerUptime);
                // Only the field named "Status" is taken from the raw reply. The rest of the
                // response is discarded.
                xoStatus = ConcatClass.StringValue (xiResponse, "Status"); 

            }
            catch (Exception Ex)
            {
                // The exception message goes to the error log under this class and method name,
                // found by reflection. The stack trace, not the message, is stored in
                // ProcessingMessage, so a caller showing ProcessingMessage shows the trace.
                status.ProcessingStatus = CProcessingStatus.Status.Fail;
                Log.ErrorLog(MethodBase.GetCurrentMethod().ReflectedType.Name, MethodBase.GetCurrentMethod().Name, Ex.Message);
                status.ProcessingMessage = Ex.StackTrace;
                status.Exception = Ex;
            }
            // On success the status object is returned exactly as the constructor left it. Nothing
            // in this method sets a success value explicitly.
            return status;
        }


        /// <summary>
        /// Same message as the base overload, with SystemMatrix appended last.
        /// </summary>
        public static CProcessingStatus RealTimerServerUpTime(ServerUPTimeParmeter xiServerUPTimeParmObject, string xiServerUptime, string xiSystemMatrixString, out string xoStatus)
        {
            xoStatus = null;
            CProcessingStatus status = new CProcessingStatus();
            try
            {
                // After this default, SystemMatrix is never sent empty, while SUT and the
                // parameter-object fields can be.
                if (string.IsNullOrEmpty(xiSystemMatrixString)) xiSystemMatrixString = "s"; //send s to get success jason message

                StringBuilder sbTerminalDetailXML = new StringBuilder();

                sbTerminalDetailXML.Append("CafeCode");
                sbTerminalDetailXML.Append("=");
                sbTerminalDetailXML.Append(xiServerUPTimeParmObject.CafeCode);
                sbTerminalDetailXML.Append("&");
                sbTerminalDetailXML.Append("CafeKey");
                sbTerminalDetailXML.Append("=");
                sbTerminalDetailXML.Append(xiServerUPTimeParmObject.CafeKey);
                sbTerminalDetailXML.Append("&");
                sbTerminalDetailXML.Append("PID");
                sbTerminalDetailXML.Append("=");
                sbTerminalDetailXML.Append(xiServerUPTimeParmObject.PID);
                sbTerminalDetailXML.Append("&");
                sbTerminalDetailXML.Append("ServerId");
                sbTerminalDetailXML.Append("=");
                sbTerminalDetailXML.Append(xiServerUPTimeParmObject.ServerID);
                sbTerminalDetailXML.Append("&");
                sbTerminalDetailXML.Append("City");
                sbTerminalDetailXML.Append("=");
                sbTerminalDetailXML.Append(xiServerUPTimeParmObject.CityID);
                sbTerminalDetailXML.Append("&");
                sbTerminalDetailXML.Append("SUT");
                sbTerminalDetailXML.Append("=");
                sbTerminalDetailXML.Append(xiServerUptime);
                // Field order matters only if the receiver parses by position. The keys are kept
                // in the same order as the base overload, with the new field at the end.
                sbTerminalDetailXML.Append("&");
                sbTerminalDetailXML.Append("SystemMatrix");
                sbTerminalDetailXML.Append("=");
                sbTerminalDetailXML.Append(xiSystemMatrixString);
            
                // Same endpoint as the other uptime overloads. The server tells the variants apart
                // only by which extra keys are present.
                string xiResponse = RequestService.Transaction(sbTerminalDetailXML.ToString(), RequestService.LiveURL.ServerUptime);
                xoStatus = ConcatClass.StringValue(xiResponse, "Status"); 

            }
            catch (Exception Ex)
            {
                status.ProcessingStatus = CProcessingStatus.Status.Fail;
                Log.ErrorLog(MethodBase.GetCurrentMethod().ReflectedType.Name, MethodBase.GetCurrentMethod().Name, Ex.Message);
                status.ProcessingMessage = Ex.StackTrace;
                status.Exception = Ex;
            }
            return status;
        }

        /// <summary>
        /// Builds the SystemMatrix message of the previous overload and adds the customer ID card
        /// status under the key "CICS".
        /// </summary>
        public static CProcessingStatus RealTimerServerUpTime(ServerUPTimeParmeter xiServerUPTimeParmObject, string xiServerUptime, string xiCustomerIdCardStatus, string xiSystemMatrixString, out string xoStatus)
        {
            xoStatus = null;
            CProcessingStatus status = new CProcessingStatus();
            try
            {
                // Applies the same empty-to-"s" default as the two-extra-field overload.
                if (string.IsNullOrEmpty(xiSystemMatrixString)) xiSystemMatrixString = "s"; //send s to get success jason message

                StringBuilder sbTerminalDetailXML = new StringBuilder();

                sbTerminalDetailXML.Append("CafeCode");
                sbTerminalDetailXML.Append("=");
                sbTerminalDetailXML.Append(xiServerUPTimeParmObject.CafeCode);
                sbTerminalDetailXML.Append("&");
                sbTerminalDetailXML.Append("CafeKey");
                sbTerminalDetailXML.Append("=");
                sbTerminalDetailXML.Append(xiServerUPTimeParmObject.CafeKey);
                sbTerminalDetailXML.Append("&");
                sbTerminalDetailXML.Append("PID");
                sbTerminalDetailXML.Append("=");
                sbTerminalDetailXML.Append(xiServerUPTimeParmObject.PID);
                sbTerminalDetailXML.Append("&");
                sbTerminalDetailXML.Append("ServerId");
                sbTerminalDetailXML.Append("=");
                sbTerminalDetailXML.Append(xiServerUPTimeParmObject.ServerID);
                sbTerminalDetailXML.Append("&");
                sbTerminalDetailXML.Append("City");
                sbTerminalDetailXML.Append("=");
                sbTerminalDetailXML.Append(xiServerUPTimeParmObject.CityID);
                sbTerminalDetailXML.Append("&");
                sbTerminalDetailXML.Append("SUT");
                sbTerminalDetailXML.Append("=");
                sbTerminalDetailXML.Append(xiServerUptime);
                sbTerminalDetailXML.Append("&");
                sbTerminalDetailXML.Append("SystemMatrix");
                sbTerminalDetailXML.Append("=");
                sbTerminalDetailXML.Append(xiSystemMatrixString);
                // CICS comes after SystemMatrix. xiCustomerIdCardStatus gets no default, so null
                // or empty yields a bare "CICS=" at the end of the body.
                sbTerminalDetailXML.Append("&");
                sbTerminalDetailXML.Append("CICS");
                sbTerminalDetailXML.Append("=");
                sbTerminalDetailXML.Append(xiCustomerIdCardStatus);
                // The reply is handled exactly as in the other uptime overloads.
                string xiResponse = RequestService.Transaction(sbTerminalDetailXML.ToString(), RequestService.LiveURL.ServerUptime);
                xoStatus = ConcatClass.StringValue(xiResponse, "Status"); 
            }
            catch (Exception Ex)
            {
                status.ProcessingStatus = CProcessingStatus.Status.Fail;
                Log.ErrorLog(MethodBase.GetCurrentMethod().ReflectedType.Name, MethodBase.GetCurrentMethod().Name, Ex.Message);
                status.ProcessingMessage = Ex.StackTrace;
                status.Exception = Ex;
            }
            return status;
        }


        /// <summary>
        /// Variant of the SystemMatrix overload that adds a session identifier under the key
        /// "MAXSID" instead of CICS. It otherwise follows the same build, send and parse steps and
        /// posts to the same ServerUptime endpoint.
        /// </summary>
        public static CProcessingStatus RealTimerServerUpTimeForMini(ServerUPTimeParmeter xiServerUPTimeParmObject, string xiServerUptime, string xiSessionID, string xiSystemMatrixString, out string xoStatus)
        {
            xoStatus = null;
            CProcessingStatus status = new CProcessingStatus();
            try
            {
                // Applies the same SystemMatrix default as the other overloads.
                if (string.IsNullOrEmpty(xiSystemMatrixString)) xiSystemMatrixString = "s"; //send s to get success jason message

                StringBuilder sbTerminalDetailXML = new StringBuilder();

                sbTerminalDetailXML.Append("CafeCode");
                sbTerminalDetailXML.Append("=");
                sbTerminalDetailXML.Append(xiServerUPTimeParmObject.CafeCode);
                sbTerminalDetailXML.Append("&");
                sbTerminalDetailXML.Append("CafeKey");
                sbTerminalDetailXML.Append("=");
                sbTerminalDetailXML.Append(xiServerUPTimeParmObject.CafeKey);
                sbTerminalDetailXML.Append("&");
                sbTerminalDetailXML.Append("PID");
                sbTerminalDetailXML.Append("=");
                sbTerminalDetailXML.Append(xiServerUPTimeParmObject.PID);
                sbTerminalDetailXML.Append("&");
                sbTerminalDetailXML.Append("ServerId");
                sbTerminalDetailXML.Append("=");
                sbTerminalDetailXML.Append(xiServerUPTimeParmObject.ServerID);
                sbTerminalDetailXML.Append("&");
                sbTerminalDetailXML.Append("City");
                sbTerminalDetailXML.Append("=");
                sbTerminalDetailXML.Append(xiServerUPTimeParmObject.CityID);
                sbTerminalDetailXML.Append("&");
                sbTerminalDetailXML.Append("SUT");
                sbTerminalDetailXML.Append("=");
                sbTerminalDetailXML.Append(xiServerUptime);
                sbTerminalDetailXML.Append("&");
                sbTerminalDetailXML.Append("SystemMatrix");
                sbTerminalDetailXML.Append("=");
                sbTerminalDetailXML.Append(xiSystemMatrixString);
                sbTerminalDetailXML.Append("&");
                // xiSessionID is appended unchanged. Unlike the cafe-usage path below, nothing
                // here parses it as a number.
                sbTerminalDetailXML.Append("MAXSID");
                sbTerminalDetailXML.Append("=");
                sbTerminalDetailXML.Append(xiSessionID);
                // The reply is handled exactly as in the other uptime overloads.
                string xiResponse = RequestService.Transaction(sbTerminalDetailXML.ToString(), RequestService.LiveURL.ServerUptime);
                xoStatus = ConcatClass.StringValue(xiResponse, "Status"); 
            }
            catch (Exception Ex)
            {
                status.ProcessingStatus = CProcessingStatus.Status.Fail;
                Log.ErrorLog(MethodBase.GetCurrentMethod().ReflectedType.Name, MethodBase.GetCurrentMethod().Name, Ex.Message);
                status.ProcessingMessage = Ex.StackTrace;
                status.Exception = Ex;
            }
            return status;
        }


        /// <summary>
        /// Asks the CMS notice-board service whether there is an update. It takes plain strings
        /// rather than a parameter object and sends no CafeKey. It adds CountryId, a field no other
        /// method in this class sends.
        /// </summary>
        public static CProcessingStatus CheckUpdateForNoticBoardPage(string xiCafeCode, string xiServerID, string xiPID, string xiCityID, string xiCountryID, out string xoStatus)       
        {
            xoStatus = null;
            CProcessingStatus status = new CProcessingStatus();
            try  
            {

                StringBuilder sbTerminalDetailXML = new StringBuilder();

                // Field order here is CafeCode, PID, ServerId, City, CountryId. This differs from
                // the uptime messages, which put PID after CafeKey.
                sbTerminalDetailXML.Append("CafeCode");
                sbTerminalDetailXML.Append("=");
                sbTerminalDetailXML.Append(xiCafeCode);
                sbTerminalDetailXML.Append("&");
                sbTerminalDetailXML.Append("PID");
                sbTerminalDetailXML.Append("=");
                sbTerminalDetailXML.Append(xiPID);
                sbTerminalDetailXML.Append("&");
                sbTerminalDetailXML.Append("ServerId");
                sbTerminalDetailXML.Append("=");
                sbTerminalDetailXML.Append(xiServerID);
                sbTerminalDetailXML.Append("&");
                sbTerminalDetailXML.Append("City");
                sbTerminalDetailXML.Append("=");
                sbTerminalDetailXML.Append(xiCityID);
                sbTerminalDetailXML.Append("&");
                sbTerminalDetailXML.Append("CountryId");
                sbTerminalDetailXML.Append("=");
                sbTerminalDetailXML.Append(xiCountryID);

                // Goes through CMSService on the CMS URL set rather than Transaction on the live
                // URL set. The whole reply becomes xoStatus with no "Status" extraction, so
                // callers get the raw response text.
                xoStatus = RequestService.CMSService(sbTerminalDetailXML.ToString(), RequestService.CMSLiveURL.CMSNoticeBoardServices);
               
            }
            catch (Exception Ex)
            {
                // This catch writes nothing to the error log. A failure here shows up only in the
                // returned status.
                status.ProcessingStatus = CProcessingStatus.Status.Fail;
                status.ProcessingMessage = Ex.StackTrace;
                status.Exception = Ex;
            }
            return status;
        }


        /// <summary>
        /// Sends an SMS request carrying only the cafe identity fields. No message text or
        /// recipient is passed from this side.
        /// </summary>
        public static CProcessingStatus SendSMS(CommonParameter xiObjectCommonPara, out string xoStatus)
        {
            xoStatus = null;
            CProcessingStatus status = new CProcessingStatus();
            try
            {

                StringBuilder sbTerminalDetailXML = new StringBuilder();

                // Here City is sent before PID and ServerId, an order unlike the other messages in
                // this class.
                sbTerminalDetailXML.Append("CafeCode");
                sbTerminalDetailXML.Append("=");
                sbTerminalDetailXML.Append(xiObjectCommonPara.CafeCode);
                sbTerminalDetailXML.Append("&");
                sbTerminalDetailXML.Append("CafeKey");
                sbTerminalDetailXML.Append("=");
                sbTerminalDetailXML.Append(xiObjectCommonPara.CafeKey);
                sbTerminalDetailXML.Append("&");
                sbTerminalDetailXML.Append("City");
                sbTerminalDetailXML.Append("=");
                sbTerminalDetailXML.Append(xiObjectCommonPara.CityID);
                sbTerminalDetailXML.Append("&");
                sbTerminalDetailXML.Append("PID");
                sbTerminalDetailXML.Append("=");
                sbTerminalDetailXML.Append(xiObjectCommonPara.PID);
                sbTerminalDetailXML.Append("&");
                sbTerminalDetailXML.Append("ServerId");
                sbTerminalDetailXML.Append("=");
                sbTerminalDetailXML.Append(xiObjectCommonPara.ServerID);

                // Posts to the SendSMS live endpoint. Only the "Status" field of the reply is
                // kept.
                string xiResponse = RequestService.Transaction(sbTerminalDetailXML.ToString(), RequestService.LiveURL.SendSMS);
                xoStatus = ConcatClass.StringValue(xiResponse, "Status"); 

            }
            catch (Exception Ex)
            {
                status.ProcessingStatus = CProcessingStatus.Status.Fail;
                Log.ErrorLog(MethodBase.GetCurrentMethod().ReflectedType.Name, MethodBase.GetCurrentMethod().Name, Ex.Message);
                status.ProcessingMessage = Ex.StackTrace;
                status.Exception = Ex;
            }
            return status;
        }

        /// <summary>
        /// Reports a customer session to the live service. It reads the session's rows from the
        /// local database, serialises them as XML, and sends that XML with the cafe identity and
        /// the request ID. xiObjectId is the local CustomerSessionId and must be numeric to select
        /// a real session.
        /// </summary>
        public static CProcessingStatus RealTimeCafeUsages(CafeUsagesParmeter xiCafeUsagesParmObject, string xiObjectId, out string xoStatus)
        {           
            
            // Every path that returns without reaching the send leaves xoStatus either null, on
            // the PID gate below, or "Fail".
            xoStatus = null;

            CProcessingStatus status = new CProcessingStatus();

            // Both sides go through ObjectToInteger, so the PID is compared numerically, not as
            // text. The return comes before the try block, so an exception while evaluating this
            // condition is not caught by this method. In the skipped case the caller gets an
            // untouched status and a null xoStatus, not "Fail".
            if (GaldaRio.DataType.StringUtils.ObjectToInteger(xiCafeUsagesParmObject.PID) == GaldaRio.DataType.StringUtils.ObjectToInteger("10") && CCMService.Service.ServicesConfiguration.UserDataServiceStatus == false)
            {
              
                /// disable service on hostel  
                return status;
                
            }
            else
            {
                // Both the request ID and the object ID must be present. If either is null or
                // empty, no query runs, nothing is sent, and xoStatus becomes "Fail" while the
                // status object is left as constructed.
                if (!string.IsNullOrEmpty(xiCafeUsagesParmObject.ServiceRequestID) && !string.IsNullOrEmpty(xiObjectId))
                {
                    try
                    {
                        string xiSqlQuery = string.Empty;

                        // The comparison is exact and case-sensitive on the string "105". Any
                        // other non-empty request ID, not just one value, falls to the 108 query.
                        if (xiCafeUsagesParmObject.ServiceRequestID.Equals("105")) // Close Session
                        {
                            // Runs the query synchronously against the local database before any
                            // network call. A database error therefore ends in the catch without
                            // anything being sent.
                            xiSqlQuery = ConvertDBQueryToXML(CafeUsagesQueryof105(xiObjectId));
                        }
                        else // TerminalReleased
                        {
                            xiSqlQuery = ConvertDBQueryToXML(CafeUsagesQueryof108(xiObjectId));
                        }

                        // An empty XML string is treated as a failure rather than sent. Whether a
                        // query with no rows yields an empty string depends on XMLHelper and
                        // PreProcessData.
                        if (!string.IsNullOrEmpty(xiSqlQuery))
                        {

                            StringBuilder sbMessageData = new StringBuilder();

                            sbMessageData.Append("CafeCode");
                            sbMessageData.Append("=");
                            sbMessageData.Append(xiCafeUsagesParmObject.CafeCode);
                            sbMessageData.Append("&");
                            sbMessageData.Append("CafeKey");
                            sbMessageData.Append("=");
                            sbMessageData.Append(xiCafeUsagesParmObject.CafeKey);
                            sbMessageData.Append("&");
                            sbMessageData.Append("PID");
                            sbMessageData.Append("=");
                            sbMessageData.Append(xiCafeUsagesParmObject.PID);
                            sbMessageData.Append("&");
                            sbMessageData.Append("ServerId");
                            sbMessageData.Append("=");
                            sbMessageData.Append(xiCafeUsagesParmObject.ServerID);
                            sbMessageData.Append("&");
                            sbMessageData.Append("City");
                            sbMessageData.Append("=");
                            sbMessageData.Append(xiCafeUsagesParmObject.CityID);
                            sbMessageData.Append("&");
                            // ServiceRequestId is sent so the receiver can tell which query shape
                            // the XMLData holds. The 105 rows carry login and session columns that
                            // the 108 rows lack.
                            sbMessageData.Append("ServiceRequestId");
                            sbMessageData.Append("=");
                            sbMessageData.Append(xiCafeUsagesParmObject.ServiceRequestID);
                            sbMessageData.Append("&");
                            sbMessageData.Append("XMLData");
                            sbMessageData.Append("=");
                            // The XML is appended as returned by ConvertDBQueryToXML, including
                            // whatever PrePrcoessString did to it.
                            sbMessageData.Append(xiSqlQuery);

                            // Posts to the RealTimeCafeUsages live endpoint. Only the reply's
                            // "Status" field is kept.
                            string xiResponse = RequestService.Transaction(sbMessageData.ToString(), RequestService.LiveURL.RealTimeCafeUsages);
                            xoStatus = ConcatClass.StringValue(xiResponse, "Status"); 
                        }
                        else
                        {
                            // A local "Fail" that never reached the server. The returned status
                            // object still shows no failure, so only xoStatus reveals it.
                            xoStatus = "Fail";
                        }

                    }
                    catch (Exception Ex)
                    {
                        // Catches failures from the database query, the XML conversion and the
                        // send alike. The log entry does not say which of them failed.
                        status.ProcessingStatus = CProcessingStatus.Status.Fail;
                        Log.ErrorLog(MethodBase.GetCurrentMethod().ReflectedType.Name, MethodBase.GetCurrentMethod().Name, Ex.Message);
                        status.ProcessingMessage = Ex.StackTrace;
                        status.Exception = Ex;
                    }

                }
                else
                {
                    // Same local "Fail" outcome as an empty XML result.
                    xoStatus = "Fail";
                }       
                // Reached on every path except the PID gate above.
                return status;
            }
         
        }

        /// <summary>
        /// Sends an event message with module and function names to the RealTimeEWS endpoint. It
        /// uses the same cafe identity fields and the same PID-based skip as RealTimeCafeUsages.
        /// </summary>
        public static CProcessingStatus RealTimeEWS(EWSParameter xiObjectEWSPram, out string xoStatus)
        {
            xoStatus = null;
            CProcessingStatus status = new CProcessingStatus();

            try
            {
                // Unlike RealTimeCafeUsages, this gate sits inside the try, so an exception here
                // is caught and logged. This check reads EWSServiceStatus, not
                // UserDataServiceStatus. A skip returns the untouched status with xoStatus null.
                if (GaldaRio.DataType.StringUtils.ObjectToInteger(xiObjectEWSPram.PID) == GaldaRio.DataType.StringUtils.ObjectToInteger("10") && CCMService.Service.ServicesConfiguration.EWSServiceStatus == false)
                {
                    /// disable service on hostel  
                    return status;
                }

                StringBuilder sbTerminalDetailXML = new StringBuilder();
                sbTerminalDetailXML.Append("CafeCode");
                sbTerminalDetailXML.Append("=");
                sbTerminalDetailXML.Append(xiObjectEWSPram.CafeCode);
                sbTerminalDetailXML.Append("&");
                sbTerminalDetailXML.Append("CafeKey");
                sbTerminalDetailXML.Append("=");
                sbTerminalDetailXML.Append(xiObjectEWSPram.CafeKey);
                sbTerminalDetailXML.Append("&");
                sbTerminalDetailXML.Append("PID");
                sbTerminalDetailXML.Append("=");
                sbTerminalDetailXML.Append(xiObjectEWSPram.PID);
                sbTerminalDetailXML.Append("&");
                sbTerminalDetailXML.Append("ServerId");
                sbTerminalDetailXML.Append("=");
                sbTerminalDetailXML.Append(xiObjectEWSPram.ServerID);
                sbTerminalDetailXML.Append("&");
                sbTerminalDetailXML.Append("City");
                sbTerminalDetailXML.Append("=");
                sbTerminalDetailXML.Append(xiObjectEWSPram.CityID);
                sbTerminalDetailXML.Append("&");
                // Message, ModuleName and FunctionName are appended as given. A Message containing
                // "&" or "=" ends up inside the body unchanged.
                sbTerminalDetailXML.Append("Message");
                sbTerminalDetailXML.Append("=");
                sbTerminalDetailXML.Append(xiObjectEWSPram.Message); 
                sbTerminalDetailXML.Append("&");
                sbTerminalDetailXML.Append("ModuleName");
                sbTerminalDetailXML.Append("=");
                sbTerminalDetailXML.Append(xiObjectEWSPram.ModuleName);
                sbTerminalDetailXML.Append("&");
                sbTerminalDetailXML.Append("FunctionName");
                sbTerminalDetailXML.Append("=");
                sbTerminalDetailXML.Append(xiObjectEWSPram.FunctionName);

                // Only the "Status" field of the EWS reply is kept.
                string xiResponse = RequestService.Transaction(sbTerminalDetailXML.ToString(), RequestService.LiveURL.RealTimeEWS);
                xoStatus = ConcatClass.StringValue(xiResponse, "Status"); 

            }
            catch (Exception Ex)
            {
                status.ProcessingStatus = CProcessingStatus.Status.Fail;
                Log.ErrorLog(MethodBase.GetCurrentMethod().ReflectedType.Name, MethodBase.GetCurrentMethod().Name, Ex.Message);
                status.ProcessingMessage = Ex.StackTrace;
                status.Exception = Ex;
            }
            return status;
        
        }

        /// <summary>
        /// Sends a caller-supplied URL or request string to the CMS service and returns the
        /// "Status" value of the reply, not the whole response.
        /// </summary>
        public static CProcessingStatus GetCHMFileURL(string xiPassUrl, out string xoGetCHMUrl) 
        {
            // Starts as an empty string rather than null, so on failure the caller sees "" instead
            // of null, unlike the other methods here.
            xoGetCHMUrl = string.Empty;
            CProcessingStatus status = new CProcessingStatus();
            try 
            {

                // Uses the single-argument CMSService overload. xiPassUrl is passed through with
                // no fields added.
                string xiResponse = RequestService.CMSService(xiPassUrl); 
                xoGetCHMUrl = ConcatClass.StringValue(xiResponse, "Status");  

            }
            catch (Exception Ex)
            {
                // Like CheckUpdateForNoticBoardPage, this catch does not log. The failure shows
                // only in the returned status.
                status.ProcessingStatus = CProcessingStatus.Status.Fail;
                status.ProcessingMessage = Ex.StackTrace;
                status.Exception = Ex;
            }
            return status;
        }

        /// <summary>
        /// Reports how many terminals the cafe has in total and how many have the client installed.
        /// It posts to the ClientInstallationInformation endpoint.
        /// </summary>
        public static CProcessingStatus SetClientInstallationInformation(ClientInstallationInformationParameters ObjectClientInsParm, out string xoStatus)
        {
            xoStatus = null;
            CProcessingStatus status = new CProcessingStatus();
            try
            {

                StringBuilder sbTerminalDetailXML = new StringBuilder();

                sbTerminalDetailXML.Append("CafeCode");
                sbTerminalDetailXML.Append("=");
                sbTerminalDetailXML.Append(ObjectClientInsParm.CafeCode);
                sbTerminalDetailXML.Append("&");
                sbTerminalDetailXML.Append("CafeKey");
                sbTerminalDetailXML.Append("=");
                sbTerminalDetailXML.Append(ObjectClientInsParm.CafeKey);
                sbTerminalDetailXML.Append("&");
                sbTerminalDetailXML.Append("PID");
                sbTerminalDetailXML.Append("=");
                sbTerminalDetailXML.Append(ObjectClientInsParm.PID);
                sbTerminalDetailXML.Append("&");
                sbTerminalDetailXML.Append("ServerId");
                sbTerminalDetailXML.Append("=");
                sbTerminalDetailXML.Append(ObjectClientInsParm.ServerID);
                sbTerminalDetailXML.Append("&");
                sbTerminalDetailXML.Append("City");
                sbTerminalDetailXML.Append("=");
                sbTerminalDetailXML.Append(ObjectClientInsParm.CityID);
                sbTerminalDetailXML.Append("&");
                // The keys are abbreviated ("TTerminal", "InsTerminal") while the properties are
                // TotalTerminal and InstallationTerminal. The receiver expects the abbreviated
                // keys.
                sbTerminalDetailXML.Append("TTerminal");
                sbTerminalDetailXML.Append("=");
                sbTerminalDetailXML.Append(ObjectClientInsParm.TotalTerminal);
                sbTerminalDetailXML.Append("&");
                sbTerminalDetailXML.Append("InsTerminal");
                sbTerminalDetailXML.Append("=");
                sbTerminalDetailXML.Append(ObjectClientInsParm.InstallationTerminal);


                // Only the "Status" field of the reply is kept, as in the other live calls.
                string xiResponse = RequestService.Transaction(sbTerminalDetailXML.ToString(), RequestService.LiveURL.ClientInstallationInformation);
                xoStatus = ConcatClass.StringValue(xiResponse, "Status");

            }
            catch (Exception Ex)
            {
                status.ProcessingStatus = CProcessingStatus.Status.Fail;
                Log.ErrorLog(MethodBase.GetCurrentMethod().ReflectedType.Name, MethodBase.GetCurrentMethod().Name, Ex.Message);
                status.ProcessingMessage = Ex.StackTrace;
                status.Exception = Ex;
            }
            return status;
        }

        /// <summary>
        /// Returns the notice-board URL from RequestService with no network request or error
        /// handling here. Any exception from getNoticBoardURL reaches the caller directly.
        /// </summary>
        public static string GetNoticBoardPage()        
        {
            string NoticBoardPageString = string.Empty;
            NoticBoardPageString = RequestService.getNoticBoardURL();
            return NoticBoardPageString;
        }

        /// <summary>
        /// Returns the thanks-page URL from RequestService. It has no try/catch, so exceptions from
        /// GetThanksPageURL reach the caller.
        /// </summary>
        public static string GetThanksPagePage()
        {
            string ThanksPageString = string.Empty;
            ThanksPageString = RequestService.GetThanksPageURL();
            return ThanksPageString;
        }

        /// <summary>
        /// CafeUsagesQueryof105
        /// </summary>
        private static string CafeUsagesQueryof105(string xiObjectId)
        {
            // If xiObjectId is not a valid long, TryParse leaves sessionId at 0 and the query
            // filters on CustomerSessionId 0. Because only the parsed number is put into the SQL,
            // "123abc" produces 0, not "123abc".
            long sessionId;
            long.TryParse(xiObjectId, out sessionId);

            // Uses Access/Jet SQL: Format$ with nn for minutes, Iif, and nested parentheses around
            // each INNER JOIN. It must run through the OLE DB helper, not a SQL Server provider.
            // Iif turns a missing LiveCustomerID into 0, so LCID is never null in the output. The
            // Active=true condition drops a session already marked inactive, which this 108 query
            // does not do.
            string xoStr = @"SELECT tCustomerLogin.UserId as LID, Format$(tCustomerSessionTerminal.FromDt, ""MM\/dd\/yyyy hh:nn:ss AM/PM"") as FDT, 
                                        Format$(tCustomerSessionTerminal.ToDt, ""MM\/dd\/yyyy hh:nn:ss AM/PM"") as TDT,tCustomerSession.SessionID as SID, tCustomerSessionTerminal.TerminalName, 
                                        tTerminal.ClientTerminalId as CTD,Iif(tCustomerLogin.LiveCustomerID Is Null, 0,tCustomerLogin.LiveCustomerID) as LCID 
                                        , tCustomerSessionTerminal.Minutes as [MIN], tCustomer.Gender as GEN
                                        FROM ((((tCustomer INNER JOIN tCustomerLogin ON tCustomer.CustomerId =tCustomerLogin.CustomerId) 
                                        INNER JOIN tCustomerSession ON tCustomer.CustomerId = tCustomerSession.CustomerId) INNER JOIN tCustomerSessionTerminal 
                                        ON tCustomerSessionTerminal.CustomerSessionId = tCustomerSession.CustomerSessionId) INNER JOIN tTerminal 
                                        ON tTerminal.TerminalName = tCustomerSessionTerminal.TerminalName) WHERE ((tCustomerSession.Active)=true)  
                                         AND ((tCustomerSession.CustomerSessionId)=" + sessionId.ToString() + ");";

            // ToString on a string returns the same string. The query is returned as built.
            return xoStr.ToString();
        }

        /// <summary>
        /// CafeUsagesQueryof108
        /// </summary>
        private static string CafeUsagesQueryof108(string xiObjectId)
        {
            // Same parsing rule as the 105 query: unparseable input becomes session 0.
            long sessionId;
            long.TryParse(xiObjectId, out sessionId);

            // Selects the same timing, terminal, minutes and gender columns as the 105 query, but
            // no login or session IDs. It joins from the session-terminal table outward and has no
            // Active filter, so inactive sessions are included.
            string xoStr = @"SELECT Format$(tCustomerSessionTerminal.FromDt, ""MM\/dd\/yyyy hh:nn:ss AM/PM"") as FDT, 
                                        Format$(tCustomerSessionTerminal.ToDt, ""MM\/dd\/yyyy hh:nn:ss AM/PM"") as TDT, 
                                         tCustomerSessionTerminal.TerminalName, tTerminal.ClientTerminalId as CTD 
                                        , tCustomerSessionTerminal.Minutes as [MIN], tCustomer.Gender as GEN
                                        FROM (((tCustomerSessionTerminal INNER JOIN tTerminal ON tTerminal.TerminalName = tCustomerSessionTerminal.TerminalName )
                                        INNER JOIN tCustomerSession ON tCustomerSession.CustomerSessionId = tCustomerSessionTerminal.CustomerSessionId )
                                        INNER JOIN tCustomer ON tCustomer.CustomerId = tCustomerSession.CustomerId )  
                                          WHERE tCustomerSessionTerminal.CustomerSessionId=" + sessionId.ToString() + ";";

            return xoStr.ToString();
        }
       
        /// <summary>
        ///  ConvertDBQueryToXML
        /// </summary>
        private static string ConvertDBQueryToXML(string xiSqlQuery)
        {
            // Runs a query against the local OLE DB database and returns its rows as preprocessed
            // XML for the RealTimeCafeUsages message. It takes the finished SQL text from
            // CafeUsagesQueryof105 or CafeUsagesQueryof108.
            string xoXMLString = string.Empty;
            DataSet dataSet = new DataSet();
            // A new helper is created per call, and the reference is dropped right after use. No
            // connection is kept between calls by this method.
            COleDbHelper dbMgrCredit = new COleDbHelper();
            dataSet = dbMgrCredit.ExecuteDataset(xiSqlQuery);
            dbMgrCredit = null;
            // The DataSet becomes XML through XMLHelper. That XML then goes through
            // PreProcessData.PrePrcoessString, so the text sent as XMLData is the processed form,
            // not the raw DataSet XML.
            xoXMLString = XMLHelper.ConvertDataSetToXML(dataSet);
            xoXMLString = PreProcessData.PrePrcoessString(xoXMLString);
            return xoXMLString;
        }
          
    }



}

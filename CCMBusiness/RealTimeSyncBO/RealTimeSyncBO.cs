/*
 * Passes requests to the RealTimeSync service layer. For cafe usage events it records a
 * SystemObjectSync row when live sending is skipped or does not succeed. AddToRealTimeSync runs
 * its check, send and record steps under one static lock, so only one call does them at a time.
 * AsyncAddToRealTimeSync packs its seven arguments into an ArrayList and starts a background
 * thread; that thread waits 500 ms and then calls AddToRealTimeSync with the arguments unpacked in
 * the same order. isCafeUsageSendToLiveServer decides whether a usage event may go to the live
 * server.
 */
using System;
using GaldaRio;
using CCMDAL;
using GaldaRio.DataType;
using CCMEntities;
using System.Threading;
using CCMService.LiveServer;
using CCMBusiness;
using CCMService.ValueTypeClasses;

namespace CCMBusiness.RealTimeSyncBO
{
    public static class RealTimeSyncBO
    {

        /// <summary>
        /// Returns only the URL that GetCHMFileURL writes to its out parameter. The processing
        /// status it returns stays local and is not passed back.
        /// </summary>
        public static string CHMFileUrl(string xiPassUrl)
        {
            string xoFormUrl=string.Empty;
            CProcessingStatus xoProcessingStatus = new CProcessingStatus(CProcessingStatus.Status.Succeeded);
            xoProcessingStatus = RealTimeSync.GetCHMFileURL(xiPassUrl, out xoFormUrl);
            return xoFormUrl;
        }

        public static CProcessingStatus SendSMSToSupportRequest(string xiCafeCode, out string xoStatus)
        {
            // Assigned first so the out parameter still has a value, null, if an exception is
            // thrown before SendSMS runs.
            xoStatus = null;
            CProcessingStatus xoProcessingStatus = new CProcessingStatus(CProcessingStatus.Status.Succeeded);
            try
            {
                CommonParameter xiCommonParameter = new CommonParameter();
                xiCommonParameter.CafeCode = ApplicationSettingBO.CafeCode;
                xiCommonParameter.CafeKey = ApplicationSettingBO.CafeKey;
                xiCommonParameter.PID = ApplicationSettingBO.PID;
                xiCommonParameter.CityID = ApplicationSettingBO.CityID;
                xiCommonParameter.ServerID = ApplicationSettingBO.ServerID;
                xiCommonParameter.CountryID = ApplicationSettingBO.CountryID;
                xiCommonParameter.CityID = ApplicationSettingBO.CityID;
                xiCommonParameter.LanguageId = GaldaRio.ZalrodexConstants.Language;
                xoProcessingStatus = RealTimeSync.SendSMS(xiCommonParameter, out xoStatus);
            }
            catch (Exception ex)
            {
                // Any exception is reported as FailedDBOperation, whatever its cause. The message
                // holds the stack trace rather than the exception's message.
                xoProcessingStatus.ProcessingStatus = CProcessingStatus.Status.FailedDBOperation;
                xoProcessingStatus.ProcessingMessage = ex.StackTrace;
                xoProcessingStatus.Exception = ex;
            }
            return xoProcessingStatus;
        }

        #region Real Time Data Section
        public static GaldaRio.CProcessingStatus AddToRealTimeSync(string xiPID, string xiCafeCode, string xiCafeKey, string xiCityID, string xiServerID, int xiRequestServiceId, string xiSystemObjectId)
        {
            // The shared lock object serializes the direct calls and the background thread calls
            // alike.
            lock (AddToRealTimeSyncLockObject)
            {
                CProcessingStatus xoProcessingStatus = new CProcessingStatus(CProcessingStatus.Status.Succeeded);

                #region CircumVention RealTimeSync
                string xoStatus = "";
                CafeUsagesParmeter xiParam = new CafeUsagesParmeter();
                xiParam.CafeCode = xiCafeCode;
                xiParam.CafeKey = xiCafeKey;
                xiParam.PID = xiPID;
                xiParam.ServerID = xiServerID;
                xiParam.CityID = xiCityID;
                xiParam.ServiceRequestID = xiRequestServiceId.ToString();
                // Only request ids 105 and 108 do anything. Any other id returns Succeeded without
                // contacting the service or writing a row.
                switch (xiRequestServiceId)
                {
                    case 105:
                    case 108:
                        // The system object id is parsed as a customer session id.
                        if (isCafeUsageSendToLiveServer(StringUtils.StringToInteger(xiSystemObjectId)))
                        {
                            xoProcessingStatus = RealTimeSync.RealTimeCafeUsages(xiParam, xiSystemObjectId, out xoStatus);
                        }
                        // If live sending was skipped, xoStatus is still "", which does not match
                        // "Success", so a row is recorded. A reply of "success" matches because
                        // the comparison ignores case, so no row is written.
                        if (xoProcessingStatus.ProcessingStatus != CProcessingStatus.Status.Succeeded || string.Compare(xoStatus, "Success", true) != 0)
                        {
                            // The returned status becomes the insert's result. A live send that
                            // failed but was recorded successfully therefore reports Succeeded.
                            xoProcessingStatus = SystemObjectSyncBO.insert(
                                new SystemObjectSync()
                                {
                                    Active = true,
                                    CreationDt = DateTime.Now,
                                    SumitDt = DateTime.Now,
                                    ServiceRequstID = xiRequestServiceId,
                                    SystemObjectID = xiSystemObjectId
                                });
                        }
                        break;
                }
                #endregion

                return xoProcessingStatus;
            }
        }

        public static void AsyncAddToRealTimeSync(string xiPID, string xiCafeCode, string xiCafeKey, string xiCityID, string xiServerID, int xiRequestServiceId, string xiSystemObjectId)
        {
            // The order of these Add calls must match the indexes 0 to 6 read in
            // AddRealTimeSyncMonitorThread.
            System.Collections.ArrayList xiParameters = new System.Collections.ArrayList(7);
            xiParameters.Add(xiPID);
            xiParameters.Add(xiCafeCode);
            xiParameters.Add(xiCafeKey);
            xiParameters.Add(xiCityID);
            xiParameters.Add(xiServerID);
            xiParameters.Add(xiRequestServiceId);
            xiParameters.Add(xiSystemObjectId);
            // As a background thread it does not keep the process alive, so a sync still pending
            // when the last foreground thread ends is not carried out.
            new Thread(new ParameterizedThreadStart(AddRealTimeSyncMonitorThread)) { IsBackground = true }.Start(xiParameters);
        }

        private static void AddRealTimeSyncMonitorThread(object xiObject)
        {
            Thread.Sleep(500);
            System.Collections.ArrayList xiParameters = (System.Collections.ArrayList)xiObject;
            // Index 5 holds the boxed int request id, so it is unboxed with a cast rather than
            // ToString. The resulting status is not used.
            CProcessingStatus _Status = AddToRealTimeSync(xiParameters[0].ToString(), xiParameters[1].ToString(), xiParameters[2].ToString(), xiParameters[3].ToString(), xiParameters[4].ToString(), (int)xiParameters[5], xiParameters[6].ToString());
        }


        /// <summary>
        /// Returns false only when the session's customer already has a sync row with request id
        /// 110. Otherwise, including after any exception, it returns true.
        /// </summary>
        private static bool isCafeUsageSendToLiveServer(int xiCustomerSessionID)
        {
            try
            {
                CustomerSessionEntity objCustomerSessionEntity = new CustomerSessionEntity();
                objCustomerSessionEntity.CustomerSessionId = xiCustomerSessionID;
                CProcessingStatus _Status = new CProcessingStatus(CProcessingStatus.Status.Succeeded);
                CustomerSessionBO.selectEntity(xiCustomerSessionID, objCustomerSessionEntity);
                // For example, CustomerId 42 gives the filter "ServiceRequstID = 110 AND
                // SystemObjectID = '42'". Any single quotes in the value are doubled.
                string sqlFilter = string.Format("{0} = {1} AND {2} = '{3}'", "ServiceRequstID", 110, "SystemObjectID", Convert.ToString((object)objCustomerSessionEntity.CustomerId).Replace("'", "''"));
                if (SystemObjectSyncBO.getCount(sqlFilter) > 0)
                {
                    return false;
                }
            }
            catch (Exception ex)
            {
                // After logging, control falls through to return true, so a failed lookup still
                // allows live sending.
                CCMBusiness.EWSBO.SaveError(ex.Message, "isCafeUsageSendToLiveServer", "RealimeSyncBO.cs");
            }
            return true;
        }
        #endregion

        /// <summary>
        /// One lock shared by every call in the process.
        /// </summary>
        private static object AddToRealTimeSyncLockObject = new object();
    }
}

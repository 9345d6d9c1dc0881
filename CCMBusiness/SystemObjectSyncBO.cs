/*
 * Filters SystemObjectSync requests and stores them through SystemObjectSyncDAL, and holds the
 * priority and request-type codes. insert first reads the cached "PID" value. When it equals 10,
 * insert checks the two service flags in CCMService ServicesConfiguration and returns SUCCESS
 * without storing a request whose service is switched off. The delete, select and count methods
 * pass their conditions through unchanged.
 */
using System;
using System.Data;
using System.Reflection;

using CCMEntities;
using CCMDAL;

using GaldaRio;
using GaldaRio.DataType;
using CCMService;


namespace CCMBusiness
{
    /// <summary>
    /// Summary description for SystemObjectSyncBO
    /// </summary>
    public static class SystemObjectSyncBO
    {
        #region constant fields

        public const string Column_ServiceRequstID = "ServiceRequstID";
        public const string Column_SystemObjectID = "SystemObjectID";
        #endregion

        #region CRUD
        /// <summary>
        /// When the cached PID is 10 and UserDataServiceStatus is false, every request except 104
        /// (ErrorLog) and 106 (ServerTotalTime) is dropped. When EWSServiceStatus is false, 104 and
        /// 106 are dropped. A dropped request still reports SUCCESS, so callers cannot tell a
        /// skipped record from a stored one. For example, with PID 10 and UserDataServiceStatus
        /// false, request 101 returns at once, while 104 goes on to the EWS check.
        /// </summary>
        public static CProcessingStatus insert(SystemObjectSync xiSystemObjectSync)
        {
            CProcessingStatus oProcessingStatus = new CProcessingStatus(CProcessingStatus.Status.SUCCESS);

            try
            {
                if (StringUtils.ObjectToInteger(GaldaRio.Cache.GetFromCache("PID")) == StringUtils.ObjectToInteger("10"))
                {
                    if (!CCMService.Service.ServicesConfiguration.UserDataServiceStatus)
                    {
                        if (xiSystemObjectSync.ServiceRequstID != 104 && xiSystemObjectSync.ServiceRequstID != 106)
                        {
                            return oProcessingStatus;
                        }
                    }
                    if (!CCMService.Service.ServicesConfiguration.EWSServiceStatus)
                    {
                        if (xiSystemObjectSync.ServiceRequstID == 104 || xiSystemObjectSync.ServiceRequstID == 106)
                        {
                            return oProcessingStatus;
                        }
                    }
                }
                oProcessingStatus = SystemObjectSyncDAL.Insert(xiSystemObjectSync);
            }
            catch (Exception ex)
            {
                // Any exception, including one from the cache or configuration reads, turns the
                // status to FAILURE and is logged instead of being thrown.
                oProcessingStatus.ProcessingStatus = CProcessingStatus.Status.FAILURE;
                GaldaRio.Log.ErrorLog(MethodBase.GetCurrentMethod().ReflectedType.Name, MethodBase.GetCurrentMethod().Name, ex.Message);
            }

            return oProcessingStatus;
        }
        public static CProcessingStatus delete(string xiCondition)
        {
            return SystemObjectSyncDAL.Delete(xiCondition);
        }
        public static CProcessingStatus SelectEntities(string xiCondition, out DataTable xodtResult)
        {
            return SystemObjectSyncDAL.SelectEntities(xiCondition, out xodtResult);
        }
        public static int getCount(string xiCondition)
        {
            return SystemObjectSyncDAL.GetCount(xiCondition);
        }

        #endregion

        public enum Priority
        {
            Priority1 = 1,
            Priority2 = 2,
            Priority3 = 3,
            Priority4 = 4,
        }

        /// <summary>
        /// These values are the ServiceRequstID codes stored with each request, and insert treats
        /// ErrorLog and ServerTotalTime apart from the rest.
        /// </summary>
        public enum ServiceRequest
        {
            ChangePassword = 100,
            UpdateCustomer = 101,
            CafeUsage = 102,
            UpdateCustomerPhoto = 103,
            ErrorLog = 104,
            CafeUsageWithTerminal = 105,
            ServerTotalTime = 106,
            NewUpdateCustomer = 107,
            CafeUsageForWalkin = 108,
            AddNewCustomerSync = 110,
            UpdateUser = 111,
            SetPassword = 112
        }
    }
}

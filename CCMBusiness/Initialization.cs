/*
 * Runs four background polling loops that send queued local data to a remote sync service and then
 * clean up local records according to the reply. InitializeThread starts each loop on its own
 * background thread. Each loop sleeps for a fixed interval, calls a sync routine with the
 * application settings and, when that call reports Success, hands the returned XML to its matching
 * DeleteAfter method. Those methods deserialize the reply and delete each local SystemObjectSync
 * row the server marked Success; the general and add-customer paths also update customer login,
 * email-flag and photo data. The threads share RunThread and CustomerPhotoPath through static
 * fields.
 */
using System;
using System.Linq;
using System.Text;
using System.Threading;
using CCMService.LiveSync;
using CCMService.LiveSync.Serializable;
using CCMEntities;
using GaldaRio;
using System.Data;
using CCMService;
using System.Reflection;
using System.IO;
using CCMService.Helper;
using GarriVan;
using CCMCommunication;
using System.Globalization;

namespace CCMBusiness
{
    public class Initialization
    {
        /// <summary>
        /// Each loop reads this flag only at the top of its while loop. Setting it to false lets a
        /// thread finish its current sleep and sync pass before it exits. InitializeThread sets it
        /// back to true.
        /// </summary>
        public static bool RunThread = true;
        /// <summary>
        /// Photo folder read on every pass by the general, customer-photo and add-customer loops.
        /// Three starters overwrite it, so the last value written applies to all threads.
        /// </summary>
        public static string CustomerPhotoPath = string.Empty;
        /// <summary>
        /// Condition template that FormatIdCondition fills with a parsed long; for example 42 gives
        /// " SystemObjectSyncID = 42".
        /// </summary>
        public const string SystemObjectSyncIDFormat = " SystemObjectSyncID = {0}";
        public const string CustomerIdFormat = " CustomerId = {0}";

        #region Synchronization

        /// <summary>
        /// Starts the four threads one after another and returns at once. Nothing keeps a handle to
        /// the threads, so calling this again starts a second set that runs alongside the first.
        /// </summary>
        public static void InitializeThread(string xiCustomerPath)
        {
            Initialization.RunThread = true;
            Initialization.SynchronizeForPriorityFirst(xiCustomerPath);
            Initialization.SynchronizeForPrioritySecond(xiCustomerPath);
            Initialization.SynchronizeForPriorityThird();
            Initialization.SynchronizeForPriorityFifth(xiCustomerPath);
        }

        public static void SynchronizeForPriorityFirst(string xiCustomerPath)
        {
            // The path is stored before the thread starts, so the thread's first pass already sees
            // it.
            Initialization.CustomerPhotoPath = xiCustomerPath;
            Thread thread = new Thread(new ThreadStart(MointorThread));
            // Background threads do not keep the process alive once its foreground threads end.
            thread.IsBackground = true;
            thread.Start();
        }


        public static void SynchronizeForPrioritySecond(string xiCustomerPath)
        {
            Initialization.CustomerPhotoPath = xiCustomerPath;
            Thread thread = new Thread(new ThreadStart(MointorThreadForCustomerPhoto));
            thread.IsBackground = true;
            thread.Start();
        }

        public static void SynchronizeForPriorityThird()
        {
            Thread thread = new Thread(new ThreadStart(MointorThreadForEWS));
            thread.IsBackground = true;
            thread.Start();
        }

        public static void SynchronizeForPriorityFifth(string xiCustomerPath)
        {
            Initialization.CustomerPhotoPath = xiCustomerPath;

            Thread thread = new Thread(new ThreadStart(MointorThreadForAddCustomer));
            thread.IsBackground = true;
            thread.Start();
        }

        /// <summary>
        /// Returns true when the name contains none of the characters the platform forbids in file
        /// names. Directory separators are among those characters, so a login id such as "a/b" is
        /// rejected. A null name counts as plain.
        /// </summary>
        private static bool IsPlainFileName(string xiName)
        {
            return xiName == null || xiName.IndexOfAny(Path.GetInvalidFileNameChars()) < 0;
        }

        /// <summary>
        /// Builds a condition only when the ID parses as a 64-bit integer under the invariant
        /// culture. NumberStyles.Integer allows surrounding whitespace and a leading sign, so " -7
        /// " gives " CustomerId = -7". Null, empty, "12a" or a value beyond long's range gives
        /// null, and callers then skip the database call.
        /// </summary>
        private static string FormatIdCondition(string xiFormat, string xiId)
        {
            long id;
            if (!long.TryParse(xiId, NumberStyles.Integer, CultureInfo.InvariantCulture, out id))
            {
                return null;
            }
            // The parsed long is formatted instead of the raw string, so only digits and an
            // optional minus sign reach the condition text.
            return string.Format(CultureInfo.InvariantCulture, xiFormat, id);
        }

        /// <summary>
        /// The loop sleeps first, so the first sync runs ten minutes (600000 ms) after start. Later
        /// passes come every ten minutes plus however long a pass takes.
        /// </summary>
        private static void MointorThread()
        {
            while (Initialization.RunThread)
            {
                Thread.Sleep(600000);
                string ResponseString = string.Empty;
                string Status = string.Empty;

                CProcessingStatus ps = new CProcessingStatus(GaldaRio.CProcessingStatus.Status.Success);
                ps = QueueManager.Synchrize(ApplicationSettingBO.PID, ApplicationSettingBO.CityID, ApplicationSettingBO.ServerID,
                "1", Initialization.CustomerPhotoPath, ApplicationSettingBO.CafeCode, ApplicationSettingBO.CafeKey, out ResponseString, out Status);

                // The sync call's status is checked for null before it is read. Cleanup runs only
                // when the call itself succeeded.
                if (ps != null && ps.ProcessingStatus == CProcessingStatus.Status.Success)
                {
                    // The cleanup status is assigned but never read, so failures show up only in
                    // the log.
                    ps = DeleteAfterSynchrize(ResponseString, Status);
                }
            }
        }

        /// <summary>
        /// Walks the sync reply and deletes the local SystemObjectSync row of each item the server
        /// reported as Success; items with any other status are left in place. The returned status
        /// is that of the last delete performed, so a later success overwrites an earlier failed
        /// delete. Any exception stops the remaining items and returns Failure; one example is an
        /// EmailStatus that is neither "True" nor "False".
        /// </summary>
        public static CProcessingStatus DeleteAfterSynchrize(string xiResponseString, string xiStatus)
        {
            CProcessingStatus ps = new CProcessingStatus(GaldaRio.CProcessingStatus.Status.Success);

            try
            {
                DataSyncResponse dataSyncResponse = null;

                // The comparison is exact and case-sensitive. "success" or an empty status skips
                // all work and still returns Success.
                if (!string.IsNullOrEmpty(xiStatus) && xiStatus == "Success")
                {
                    if (!string.IsNullOrEmpty(xiResponseString))
                    {
                        object objectResponse = XMLHelper.DeserializeObject(xiResponseString, typeof(DataSyncResponse));
                        // The as cast leaves dataSyncResponse null when the XML deserializes to a
                        // different type.
                        dataSyncResponse = objectResponse as DataSyncResponse;
                        if (objectResponse != null)
                        {
                            for (int i = 0; i < dataSyncResponse.DataSyncResponseItems.Length; i++)
                            {
                                string Status = dataSyncResponse.DataSyncResponseItems[i].Status;
                                string SystemObjectSyncID = dataSyncResponse.DataSyncResponseItems[i].SystemObjectSyncID;

                                string EmailStatus = dataSyncResponse.DataSyncResponseItems[i].EmailStatus;

                                if (Status == "Success")
                                {
                                    // The email flag is updated before the delete because
                                    // UpdateCustomerEmailStatu looks up the same SystemObjectSync
                                    // row that the delete removes.
                                    if (!string.IsNullOrEmpty(EmailStatus))
                                    {
                                        bool isEmailSend = Convert.ToBoolean(EmailStatus);

                                        // The status returned here is ignored, so a failed
                                        // email-flag update does not stop the delete.
                                        UpdateCustomerEmailStatu(isEmailSend, SystemObjectSyncID);
                                    }

                                    // An ID that does not parse yields no condition, and that
                                    // item's row is left in place.
                                    string condition = FormatIdCondition(Initialization.SystemObjectSyncIDFormat, SystemObjectSyncID);
                                    if (condition != null)
                                    {
                                        ps = SystemObjectSyncBO.delete(condition);
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                ps.ProcessingStatus = CProcessingStatus.Status.Failure;
                Log.ErrorLog(MethodBase.GetCurrentMethod().ReflectedType.Name, MethodBase.GetCurrentMethod().Name, e.Message);
            }

            return ps;
        }

        /// <summary>
        /// Acts only when the cached PID reads "10". It reads ServiceRequstID and SystemObjectID
        /// from the first matching sync row. When the request ID trims to "111", it writes
        /// IsEmailSend onto the CustomerLogin row whose CustomerId equals that SystemObjectID.
        /// </summary>
        private static CProcessingStatus UpdateCustomerEmailStatu(bool xiEmailStatus, string xiSystemObjectSyncID)
        {
            CProcessingStatus ps = new CProcessingStatus(GaldaRio.CProcessingStatus.Status.Success);

            try
            {
                // ToString throws if the cache holds no PID; the catch below turns that into
                // Failure.
                if (GaldaRio.Cache.GetFromCache("PID").ToString() == "10")
                {
                    string condition = FormatIdCondition(Initialization.SystemObjectSyncIDFormat, xiSystemObjectSyncID);
                    DataTable tb = null;

                    string SystemObjectID = string.Empty;
                    string ServiceRequstID = string.Empty;

                    // With no valid condition, tb stays null and both IDs stay empty, so nothing
                    // is written.
                    if (condition != null)
                    {
                        ps = SystemObjectSyncBO.SelectEntities(condition, out tb);
                    }

                    if (ps != null && ps.ProcessingStatus == CProcessingStatus.Status.Success)
                    {
                        if (tb != null && tb.Rows.Count > 0)
                        {
                            ServiceRequstID = tb.Rows[0]["ServiceRequstID"].ToString();
                            SystemObjectID = tb.Rows[0]["SystemObjectID"].ToString();
                        }
                    }

                    if (!string.IsNullOrEmpty(SystemObjectID) && !string.IsNullOrEmpty(ServiceRequstID))
                    {
                        if (ServiceRequstID.Trim() == "111")
                        {
                            string custcondition = FormatIdCondition(Initialization.CustomerIdFormat, SystemObjectID);

                            CustomerLoginEntity entity = new CustomerLoginEntity();
                            string[] attributeList = null;

                            entity.IsEmailSend = xiEmailStatus;

                            // Only IsEmailSend is listed, so the update writes that one column of
                            // the otherwise empty entity.
                            attributeList = new string[] { "IsEmailSend" };

                            // SystemObjectID is parsed again as a long before it can be used as a
                            // customer condition.
                            if (custcondition != null)
                            {
                                CustomerLoginBO.update(entity, custcondition, attributeList);
                            }
                        }
                    }

                }
            }
            catch (Exception e)
            {

                ps.ProcessingStatus = CProcessingStatus.Status.Failure;
                Log.ErrorLog(MethodBase.GetCurrentMethod().ReflectedType.Name, MethodBase.GetCurrentMethod().Name, e.Message);
            }

            return ps;
        }


        /// <summary>
        /// Same pattern every five minutes (300000 ms), passing "2" and the shared photo path to
        /// the photo-specific sync routine.
        /// </summary>
        private static void MointorThreadForCustomerPhoto()
        {
            while (Initialization.RunThread)
            {
                Thread.Sleep(300000);
                string ResponseString = string.Empty;
                string Status = string.Empty;

                CProcessingStatus ps = new CProcessingStatus(GaldaRio.CProcessingStatus.Status.Success);
                ps = QueueManager.SynchrizeForCustomerPhoto(ApplicationSettingBO.PID, ApplicationSettingBO.CityID, ApplicationSettingBO.ServerID,
                "2", Initialization.CustomerPhotoPath, ApplicationSettingBO.CafeCode, ApplicationSettingBO.CafeKey, out ResponseString, out Status);

                if (ps != null && ps.ProcessingStatus == CProcessingStatus.Status.Success)
                {
                    ps = DeleteAfterSynchrizeForCustomerPhoto(ResponseString, Status);
                }
            }
        }

        public static CProcessingStatus DeleteAfterSynchrizeForCustomerPhoto(string xiResponseString, string xiStatus)
        {
            CProcessingStatus ps = new CProcessingStatus(GaldaRio.CProcessingStatus.Status.Success);

            try
            {
                DataSyncResponse dataSyncResponse = null;

                // All three checks are combined, so a missing status, a non-Success status or an
                // empty reply returns Success with no deletes.
                if (!string.IsNullOrEmpty(xiStatus) && xiStatus == "Success" && !string.IsNullOrEmpty(xiResponseString))
                {
                    object objectResponse = XMLHelper.DeserializeObject(xiResponseString, typeof(DataSyncResponse));
                    dataSyncResponse = objectResponse as DataSyncResponse;
                    if (objectResponse != null)
                    {
                        // Each Success item's row is deleted independently, and ps ends up holding
                        // the last delete's status.
                        for (int i = 0; i < dataSyncResponse.DataSyncResponseItems.Length; i++)
                        {
                            string Status = dataSyncResponse.DataSyncResponseItems[i].Status;
                            string SystemObjectSyncID = dataSyncResponse.DataSyncResponseItems[i].SystemObjectSyncID;

                            if (Status == "Success")
                            {
                                string condition = FormatIdCondition(Initialization.SystemObjectSyncIDFormat, SystemObjectSyncID);
                                if (condition != null)
                                {
                                    ps = SystemObjectSyncBO.delete(condition);
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                ps.ProcessingStatus = CProcessingStatus.Status.Failure;
                Log.ErrorLog(MethodBase.GetCurrentMethod().ReflectedType.Name, MethodBase.GetCurrentMethod().Name, e.Message);
            }

            return ps;
        }


        /// <summary>
        /// Runs every 58 minutes (3480000 ms) and passes "3". Unlike the other loops, its sync call
        /// takes no photo path.
        /// </summary>
        private static void MointorThreadForEWS()
        {
            while (Initialization.RunThread)
            {
                Thread.Sleep(3480000);
                string ResponseString = string.Empty;
                string Status = string.Empty;

                CProcessingStatus ps = new CProcessingStatus(GaldaRio.CProcessingStatus.Status.Success);
                ps = QueueManager.SynchrizeForEWS(ApplicationSettingBO.PID, ApplicationSettingBO.CityID, ApplicationSettingBO.ServerID,
                "3", ApplicationSettingBO.CafeCode, ApplicationSettingBO.CafeKey, out ResponseString, out Status);

                if (ps != null && ps.ProcessingStatus == CProcessingStatus.Status.Success)
                {
                    ps = DeleteAfterSynchrizeForEWS(ResponseString, Status);
                }
            }
        }

        public static CProcessingStatus DeleteAfterSynchrizeForEWS(string xiResponseString, string xiStatus)
        {
            CProcessingStatus ps = new CProcessingStatus(GaldaRio.CProcessingStatus.Status.Success);

            try
            {
                DataSyncResponse dataSyncResponse = null;

                // Same rules as the photo cleanup: an exact "Success" and a non-empty reply are
                // both required.
                if (!string.IsNullOrEmpty(xiStatus) && xiStatus == "Success" && !string.IsNullOrEmpty(xiResponseString))
                {
                    object objectResponse = XMLHelper.DeserializeObject(xiResponseString, typeof(DataSyncResponse));
                    dataSyncResponse = objectResponse as DataSyncResponse;
                    if (objectResponse != null)
                    {
                        for (int i = 0; i < dataSyncResponse.DataSyncResponseItems.Length; i++)
                        {
                            string Status = dataSyncResponse.DataSyncResponseItems[i].Status;
                            string SystemObjectSyncID = dataSyncResponse.DataSyncResponseItems[i].SystemObjectSyncID;

                            if (Status == "Success")
                            {
                                string condition = FormatIdCondition(Initialization.SystemObjectSyncIDFormat, SystemObjectSyncID);
                                if (condition != null)
                                {
                                    ps = SystemObjectSyncBO.delete(condition);
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                ps.ProcessingStatus = CProcessingStatus.Status.Failure;
                Log.ErrorLog(MethodBase.GetCurrentMethod().ReflectedType.Name, MethodBase.GetCurrentMethod().Name, e.Message);
            }

            return ps;
        }

        #region Synchronization Special Function 1 Add Customer

        /// <summary>
        /// Runs every seven minutes (420000 ms). AddCustomerLiveSync takes "5" first and ServerID
        /// before CityID, an order that differs from the QueueManager calls.
        /// </summary>
        private static void MointorThreadForAddCustomer()
        {
            while (Initialization.RunThread)
            {
                Thread.Sleep(420000); 
                string ResponseString = string.Empty;
                string Status = string.Empty;

                CProcessingStatus ps = new CProcessingStatus(GaldaRio.CProcessingStatus.Status.Success);
                ps = AddCustomerLiveSync.SynchrizeForAddCustomer("5", ApplicationSettingBO.PID, ApplicationSettingBO.ServerID, 
                    ApplicationSettingBO.CityID, Initialization.CustomerPhotoPath, ApplicationSettingBO.CafeCode, ApplicationSettingBO.CafeKey, out ResponseString, out Status);

                if (ps != null && ps.ProcessingStatus == CProcessingStatus.Status.Success)
                {
                    ps = DeleteAfterSynchrizeForAddCustomer(ResponseString, Status, Initialization.CustomerPhotoPath);
                }
            }
        }
        /// <summary>
        /// For each Success item it updates the customer login, deletes the sync row and, when the
        /// cached PID is "5", renames the customer's photos. ps ends as the status of the last step
        /// that ran for the last Success item.
        /// </summary>
        public static CProcessingStatus DeleteAfterSynchrizeForAddCustomer(string xiResponseString, string xiStatus, string xiCustomerPhotoPath)
        {
            CProcessingStatus ps = new CProcessingStatus(GaldaRio.CProcessingStatus.Status.Success);

            try
            {
                CustomerDataSyncResponse dataSyncResponse = null;

                if (!string.IsNullOrEmpty(xiStatus) && xiStatus == "Success" && !string.IsNullOrEmpty(xiResponseString))
                {
                    object objectResponse = XMLHelper.DeserializeObject(xiResponseString, typeof(CustomerDataSyncResponse));
                    dataSyncResponse = objectResponse as CustomerDataSyncResponse;
                    if (objectResponse != null)
                    {
                        for (int i = 0; i < dataSyncResponse.DataSyncResponseItems.Length; i++)
                        {
                            string Status = dataSyncResponse.DataSyncResponseItems[i].Status;
                            string SystemObjectSyncID = dataSyncResponse.DataSyncResponseItems[i].SystemObjectSyncID;
                            string systemobjectid = dataSyncResponse.DataSyncResponseItems[i].SystemObjectID;
                            string CustomerLoginId = dataSyncResponse.DataSyncResponseItems[i].LoginID;
                            string CustomerId = dataSyncResponse.DataSyncResponseItems[i].CustomerID;
                            int customerid = 0;

                            // An empty CustomerID leaves customerid at 0. A non-numeric value, or
                            // one beyond int's range, makes Convert.ToInt32 throw, which stops the
                            // loop in the catch below.
                            if (!string.IsNullOrEmpty(CustomerId))
                            {
                                customerid = Convert.ToInt32(CustomerId);
                            }
                            if (Status == "Success")
                            {

                                ps = UpdateCustomerLogin(systemobjectid, CustomerLoginId, customerid);

                                // The login update's status is discarded, so an unparsable
                                // SystemObjectID does not block the delete. If the sync ID also
                                // fails to parse and PID is not "5", ps stays null and null is
                                // returned.
                                ps = null;

                                string condition = FormatIdCondition(Initialization.SystemObjectSyncIDFormat, SystemObjectSyncID);
                                if (condition != null)
                                {
                                    ps = SystemObjectSyncBO.delete(condition);
                                }

                                if (GaldaRio.Cache.GetFromCache("PID").ToString() == "5")
                                {
                                    ps = null;
                                    // The item's SystemObjectID is passed as the customer-id
                                    // argument.
                                    ps = RenameCustomerPhoto(CustomerLoginId, systemobjectid, xiCustomerPhotoPath);
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                // Because of the resets above, ps can be null here, so a new status is created
                // before it is marked as Failure.
                if (ps == null)
                {
                    ps = new CProcessingStatus(GaldaRio.CProcessingStatus.Status.Failure);
                }
                ps.ProcessingStatus = CProcessingStatus.Status.Failure;
                Log.ErrorLog(MethodBase.GetCurrentMethod().ReflectedType.Name, MethodBase.GetCurrentMethod().Name, e.Message);
            }

            return ps;
        }
        /// <summary>
        /// Moves the customer's photo and ID-card photo to names built from the login id, then
        /// stores those names on the customer row. Every path returns Success, including errors,
        /// which are only logged.
        /// </summary>
        public static CProcessingStatus RenameCustomerPhoto(string xiCustomerLoginid, string xicustomerid, string xiCustomerPhotoPath)
        {
            CProcessingStatus ps = new CProcessingStatus(GaldaRio.CProcessingStatus.Status.Success);
            try
            {
                DataTable customertb = new DataTable();

                string condition = FormatIdCondition(Initialization.CustomerIdFormat, xicustomerid);
                if (condition == null)
                {
                    return ps;
                }
                // A rejected login id is logged and Success is returned with no file or row
                // changed.
                if (!IsPlainFileName(xiCustomerLoginid))
                {
                    Log.ErrorLog(MethodBase.GetCurrentMethod().ReflectedType.Name, MethodBase.GetCurrentMethod().Name, "Invalid login id for photo file name.");
                    return ps;
                }
                CustomerBO.selectEntities(condition, out customertb);
                string PhotoURL = string.Empty;
                string IDCardPhotoURL = string.Empty;

                if (customertb != null && customertb.Rows.Count > 0)
                {
                    PhotoURL = customertb.Rows[0]["PhotoURL"].ToString();
                    IDCardPhotoURL = customertb.Rows[0]["IDCardPhotoURL"].ToString();
                }
                if (!string.IsNullOrEmpty(PhotoURL))
                {
                    // The paths are joined by plain concatenation. For example, folder "photos/",
                    // PhotoURL "tmp9.jpg" and login "L42" move photos/tmp9.jpg to photos/L42.jpg.
                    string oldphotopath = xiCustomerPhotoPath + PhotoURL;
                    string newphotopath = xiCustomerPhotoPath + xiCustomerLoginid + ".jpg";

                    FileInfo photoinfo = new FileInfo(oldphotopath);

                    // A missing source file is skipped, but the row below is still updated to the
                    // new name.
                    if (photoinfo.Exists)
                    {
                        // MoveTo throws if the target file already exists. The catch then skips
                        // the row update below, and the first move stays done even if the second
                        // one fails.
                        photoinfo.MoveTo(newphotopath);
                    }
                }

                if (!string.IsNullOrEmpty(IDCardPhotoURL))
                {
                    string oldIDCardPhotoURL = xiCustomerPhotoPath + IDCardPhotoURL;
                    string newIDCardPhotoURL = xiCustomerPhotoPath + xiCustomerLoginid + "_1.jpg";

                    FileInfo photoinfo = new FileInfo(oldIDCardPhotoURL);

                    if (photoinfo.Exists)
                    {
                        photoinfo.MoveTo(newIDCardPhotoURL);
                    }
                }

                // Both columns are always written; a column that was empty before is written back
                // as an empty string.
                string[] attributeList = new string[] { "PhotoURL", "IDCardPhotoURL" };

                StringBuilder SBuilder = new StringBuilder();
                CustomerEntity customerEntity = new CustomerEntity();
                if (!string.IsNullOrEmpty(PhotoURL))
                {
                    customerEntity.PhotoURL = xiCustomerLoginid + ".jpg";
                }
                else
                {
                    customerEntity.PhotoURL = string.Empty;
                }

                if (!string.IsNullOrEmpty(IDCardPhotoURL))
                {
                    customerEntity.IDCardPhotoURL = xiCustomerLoginid + "_1.jpg";
                }
                else
                {
                    customerEntity.IDCardPhotoURL = string.Empty;
                }

                // xicustomerid already parsed as a long when the condition was built above, so
                // this raw string holds a valid integer.
                SBuilder.Append(string.Format(" CustomerId = {0} ", xicustomerid));

                CustomerBO.update(customerEntity, SBuilder.ToString(), attributeList);
            }
            catch (Exception e)
            {
                Log.ErrorLog(MethodBase.GetCurrentMethod().ReflectedType.Name, MethodBase.GetCurrentMethod().Name, e.Message);
            }
            return ps;
        }

        /// <summary>
        /// Updates the CustomerLogin row whose CustomerId equals xiSystemobjectid. With PID "5",
        /// the login id goes into both LoginId and Pwd under the column names "UserId" and "Pwd".
        /// With PID "10", only LiveCustomerID is set. An ID that does not parse returns Failure
        /// without touching the database.
        /// </summary>
        public static CProcessingStatus UpdateCustomerLogin(string xiSystemobjectid, string xiCustomerLoginId, int xiLiveCustomerID)
        {
            CProcessingStatus ps = new CProcessingStatus(GaldaRio.CProcessingStatus.Status.Success);

            try
            {
                string condition = FormatIdCondition(Initialization.CustomerIdFormat, xiSystemobjectid);
                if (condition == null)
                {
                    ps.ProcessingStatus = CProcessingStatus.Status.Failure;
                    return ps;
                }
                CustomerLoginEntity entity = new CustomerLoginEntity();
                // For any PID other than "5" or "10", this list stays null when it is passed to
                // update.
                string[] attributeList = null;

                if (GaldaRio.Cache.GetFromCache("PID").ToString() == "5")
                {
                    entity.LoginId = xiCustomerLoginId;
                    entity.Pwd = xiCustomerLoginId;
                    attributeList = new string[] { "UserId", "Pwd" };
                }
                else if (GaldaRio.Cache.GetFromCache("PID").ToString() == "10")
                {
                    entity.LiveCustomerID = xiLiveCustomerID;
                    attributeList = new string[] { "LiveCustomerID" };
                }

                ps = null;
                // The update's own status replaces the local one and is what the caller receives.
                ps = CustomerLoginBO.update(entity, condition, attributeList);
            }
            catch (Exception e)
            {
                ps.ProcessingStatus = CProcessingStatus.Status.Failure;
                Log.ErrorLog(MethodBase.GetCurrentMethod().ReflectedType.Name, MethodBase.GetCurrentMethod().Name, e.Message);
            }

            return ps;
        }

        #endregion

        #endregion
    }

}

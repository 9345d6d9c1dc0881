/*
 * Collects active queue rows from the local database, turns each into a sync item with an XML
 * payload, and posts the batch to the live sync service. Each Serlize* method checks getCount for
 * the priority and reads a capped number of tSystemObjectSync rows joined to tSystemObjectType. It
 * replaces "##" in the type's stored query with the row's SystemObjectID, and fills RequestXml
 * only for the ServiceRequstID value that method handles. The DataSyncRequest is serialized and
 * passed through PreProcessData.PrePrcoessString; a Synchrize* method places it in a key=value
 * string with the cafe, PID, city and server values, sends it through RequestService.Transaction
 * only when it is non-empty, and reads XMLData and Status from the reply. The Serlize* and
 * Synchrize* methods catch exceptions and report them through CProcessingStatus instead of
 * throwing.
 */
#region Using Directives
using System;
using System.Data;
using System.IO;
using System.Text;
using System.Reflection;
using GaldaRio;
using GaldaRio.Data;
using CCMService;
using CCMService.Helper;
using CCMService.LiveSync.Serializable;
using CCMService.Service;
#endregion
namespace CCMService.LiveSync
{
   /// <summary>
   /// Every member is static; the only field the shown methods write is CustomerPhotoPath, which
   /// ImageQueueforSync overwrites, so that field is shared by all callers and threads.
   /// </summary>
   public static class QueueManager
    {
        /// <summary>
        /// Returns Success with an empty string when getCount finds no active rows at xiPriority;
        /// otherwise returns the serialized, preprocessed XML for at most 15 queue rows. Items
        /// whose ServiceRequestID is "103" are included with no RequestXml, and every other type
        /// gets its query result as CDATA-wrapped XML.
        /// </summary>
        public static CProcessingStatus SerlizeItem(string xiPriority,string xiCustomerPhotoPath, out string xoRequestXMLDataString)
        {
            // The status starts as Success and is changed only by the catch below, so a run with
            // nothing queued still reports Success.
            CProcessingStatus status = new CProcessingStatus(CProcessingStatus.Status.Success);            
            xoRequestXMLDataString = string.Empty;
            try
            {
                string sqlQuery = string.Empty;
                DataSyncRequest syncRequest = new DataSyncRequest();
                int count = 0;                
                // The select and the count use the same filter, but the count has no TOP, so it
                // can be larger than the batch. For example, 40 active rows at priority "1" give
                // count 40 while the select returns only 15 rows.
                sqlQuery = getSyncSelectQuery(xiPriority);                
                count = getCount(xiPriority);
                DataTable queueDataTable = null;               
                COleDbHelper dbhelper = new COleDbHelper();
                // The select runs before the count check, so it is executed even when the method
                // then returns early with nothing queued.
                queueDataTable = dbhelper.ExecuteDataTable(sqlQuery.ToString());           
                StringBuilder urlBuilder = new StringBuilder();
                                                
                // A non-integer priority becomes NULL in both queries, and Priority=NULL matches
                // no row, so such a call also ends here with an empty string.
                if (count == 0)
                {
                    xoRequestXMLDataString = string.Empty;
                    return status;
                }
                // The 15 slots match TOP 15 in the select; slots that no row fills stay null. For
                // example, 4 rows fill slots 0 to 3 and leave slots 4 to 14 null.
                syncRequest.DataSyncRequestItems = new DataSyncRequestItem[15];
                int index = 0;
                StringBuilder xmlString = new StringBuilder();                            
                if (queueDataTable != null && queueDataTable.Rows.Count > 0)
                {
                    DataSyncRequestItem syncRequestItem;
                    foreach (DataRow row in queueDataTable.Rows)
                    {
                        // This check only stops rows beyond the count taken earlier, for example
                        // rows that became active between the two queries. The array bound of 15
                        // relies on TOP 15 in the select, not on this check, since count can
                        // exceed 15.
                        if (index < count)
                        {
                            syncRequestItem = new DataSyncRequestItem();
                            // The column name is spelled ServiceRequstID in both tables and in
                            // this indexer; a different spelling makes the indexer throw, which
                            // fails the whole batch.
                            syncRequestItem.SystemObjectSyncID = row["SystemObjectSyncID"].ToString();
                            syncRequestItem.ServiceRequestID = row["ServiceRequstID"].ToString();                            
                            string key = row["SystemObjectID"].ToString();
                            string query = row["Query"].ToString();
                            // Every "##" in the stored query is replaced with the key. For
                            // example, a query ending in =## with SystemObjectID 42 ends in =42
                            // after this line.
                            query = query.Replace("##", key);                            
                            // Items of type "103" keep no RequestXml here;
                            // SerlizeItemForCustomerPhoto is the method that builds their photo
                            // payload.
                            if (syncRequestItem.ServiceRequestID == "103")
                            {
                            }
                            else
                            {
                                // ConvertDBQueryToXML has no catch of its own, so one failing
                                // stored query ends the loop and the whole batch returns Error.
                                syncRequestItem.RequestXml = ConvertDBQueryToXML(query);
                            }

                            // The index advances only after a slot is filled, so items sit in the
                            // order the select returned the rows.
                            syncRequest.DataSyncRequestItems[index] = syncRequestItem;
                            index++;                            
                        }
                    }
                }                
                dbhelper = null;
                // The RequestXml text inside each item has already been through PrePrcoessString
                // once in ConvertDBQueryToXML, and it passes through again here as part of the
                // whole document.
                xoRequestXMLDataString = XMLHelper.SerializeObject(syncRequest);
                xoRequestXMLDataString = PreProcessData.PrePrcoessString(xoRequestXMLDataString);
            }
            catch (Exception exception)
            {
                // The stack trace goes into ProcessingMessage and the exception object into
                // Exception. The out string keeps only what was assigned before the failure, which
                // is empty when serialization was not reached.
                status.ProcessingStatus = CProcessingStatus.Status.Error;
                Log.ErrorLog(MethodInfo.GetCurrentMethod().ReflectedType.Name, MethodInfo.GetCurrentMethod().Name, exception.Message);
                status.ProcessingMessage = exception.StackTrace;
                status.Exception = exception;
            }            
            return status;
        }
        /// <summary>
        /// Serializes a batch with SerlizeItem and posts it only when that produced text. The
        /// status object returned is the one SerlizeItem returned, and both out strings stay empty
        /// when nothing is sent.
        /// </summary>
        public static CProcessingStatus Synchrize(string xiPID, string xiCityID, string xiServerID, string xiPriority, string xiCustomerPhotoPath, string xiCafeCode, string xiKey, out string xoXMLData, out string xoStatus)
        {
            CProcessingStatus SynStats = new CProcessingStatus(CProcessingStatus.Status.Success);
            xoXMLData = string.Empty;
            xoStatus = string.Empty;
            string Response = string.Empty;
            try
            {
                string postData;
                // SynStats is replaced by SerlizeItem's result, so an Error recorded during
                // serialization is returned even though no exception reaches this method's catch.
                SynStats = SerlizeItem(xiPriority,xiCustomerPhotoPath, out postData);

                StringBuilder urlBuilder = new StringBuilder();
                // The parts join as key=value pairs separated by "&". For example, cafe code C1,
                // key K, PID 7, city 3 and server 2 give
                // CafeCode=C1&CafeKey=K&PID=7&City=3&ServerId=2&XMLData= followed by the payload;
                // the values are appended as given.
                urlBuilder.Append("CafeCode");
                urlBuilder.Append("=");
                urlBuilder.Append(xiCafeCode);
                urlBuilder.Append("&");
                urlBuilder.Append("CafeKey");
                urlBuilder.Append("=");
                urlBuilder.Append(xiKey);
                urlBuilder.Append("&");

                urlBuilder.Append("PID");
                urlBuilder.Append("=");
                urlBuilder.Append(xiPID);
                urlBuilder.Append("&");

                urlBuilder.Append("City");
                urlBuilder.Append("=");
                urlBuilder.Append(xiCityID);
                urlBuilder.Append("&");

                urlBuilder.Append("ServerId");
                urlBuilder.Append("=");
                urlBuilder.Append(xiServerID);
                urlBuilder.Append("&");

                urlBuilder.Append("XMLData");
                urlBuilder.Append("=");
                // postData already went through PrePrcoessString inside SerlizeItem and goes
                // through it once more before being placed in the request.
                urlBuilder.Append(PreProcessData.PrePrcoessString(postData));

                // The request string is built in every case, but it is sent only when SerlizeItem
                // produced text. No queued rows, or a failure before serialization, means no call
                // to the service.
                if (!string.IsNullOrEmpty(postData))
                {
                    // The reply is read with ConcatClass.StringValue for the XMLData and Status
                    // keys; an exception from Transaction lands in the catch below and leaves both
                    // out strings empty.
                    Response = RequestService.Transaction(urlBuilder.ToString(), RequestService.LiveURL.LiveSync);
                    xoXMLData = ConcatClass.StringValue(Response, "XMLData");
                    xoStatus = ConcatClass.StringValue(Response, "Status");
                }

            }
            catch (Exception exception)
            {
                // The catch sets Error on the object SerlizeItem returned, but it records neither
                // the message nor the exception on it, unlike SynchrizeForEWS.
                SynStats.ProcessingStatus = CProcessingStatus.Status.Error;
                Log.ErrorLog(MethodInfo.GetCurrentMethod().ReflectedType.Name, MethodInfo.GetCurrentMethod().Name, exception.Message);
            }
            return SynStats;
        }


        /// <summary>
        /// Follows the same steps as SerlizeItem with TOP 2 and a two-slot array. Only items of
        /// type "103" get RequestXml, built by CovertCustomerPhotoToXML with xiCustomerPhotoPath as
        /// the folder prefix for image file names; other types are included with no payload.
        /// </summary>
        public static CProcessingStatus SerlizeItemForCustomerPhoto(string xiPriority, string xiCustomerPhotoPath, out string xoRequestXMLDataString)
        {
            CProcessingStatus status = new CProcessingStatus(CProcessingStatus.Status.Success);            
            xoRequestXMLDataString = string.Empty;
            try
            {
                string sqlQuery = string.Empty;
                DataSyncRequest syncRequest = new DataSyncRequest();
                int count = 0;
                sqlQuery = getSyncSelectQueryForCustomerPhoto(xiPriority);
                count = getCount(xiPriority);
                DataTable queueDataTable = null;               
                COleDbHelper dbhelper = new COleDbHelper();
                queueDataTable = dbhelper.ExecuteDataTable(sqlQuery.ToString());           
                StringBuilder urlBuilder = new StringBuilder();
                                                
                if (count == 0)
                {
                    xoRequestXMLDataString = string.Empty;
                    return status;
                }
                    // Two slots match TOP 2 in the select. With one queued row, slot 0 holds the
                    // item and slot 1 stays null.
                    syncRequest.DataSyncRequestItems = new DataSyncRequestItem[2];
                int index = 0;
                StringBuilder xmlString = new StringBuilder();                            
                if (queueDataTable != null && queueDataTable.Rows.Count > 0)
                {
                    DataSyncRequestItem syncRequestItem;
                    foreach (DataRow row in queueDataTable.Rows)
                    {
                        if (index < count)
                        {
                            syncRequestItem = new DataSyncRequestItem();
                            syncRequestItem.SystemObjectSyncID = row["SystemObjectSyncID"].ToString();
                            syncRequestItem.ServiceRequestID = row["ServiceRequstID"].ToString();                            
                            string key = row["SystemObjectID"].ToString();
                            string query = row["Query"].ToString();
                            query = query.Replace("##", key);                            
                            if (syncRequestItem.ServiceRequestID == "103")
                            {
                                // A failure in the photo conversion, such as a non-integer LCID or
                                // an unreadable image file, is passed on to the catch below, and
                                // the whole batch returns Error.
                                syncRequestItem.RequestXml = CovertCustomerPhotoToXML(query, xiCustomerPhotoPath);
                            }

                            syncRequest.DataSyncRequestItems[index] = syncRequestItem;
                            index++;                            
                        }
                    }
                }                
                dbhelper = null;
                xoRequestXMLDataString = XMLHelper.SerializeObject(syncRequest);
                xoRequestXMLDataString = PreProcessData.PrePrcoessString(xoRequestXMLDataString);
            }
            catch (Exception exception)
            {
                status.ProcessingStatus = CProcessingStatus.Status.Error;
                Log.ErrorLog(MethodInfo.GetCurrentMethod().ReflectedType.Name, MethodInfo.GetCurrentMethod().Name, exception.Message);
                status.ProcessingMessage = exception.StackTrace;
                status.Exception = exception;
            }            
            return status;
        }
        /// <summary>
        /// Does the same as Synchrize, but takes its payload from SerlizeItemForCustomerPhoto; the
        /// request layout and the guard on empty postData are the same.
        /// </summary>
        public static CProcessingStatus SynchrizeForCustomerPhoto(string xiPID, string xiCityID, string xiServerID, string xiPriority,string xiCustomerPhotoPath, string xiCafeCode, string xiKey, out string xoXMLData, out string xoStatus)
        {
            CProcessingStatus SynStats = new CProcessingStatus(CProcessingStatus.Status.Success);
            xoXMLData = string.Empty;
            xoStatus = string.Empty;
            string Response = string.Empty;
            try
            {
                string postData;
                SynStats = SerlizeItemForCustomerPhoto(xiPriority, xiCustomerPhotoPath, out postData);

                StringBuilder urlBuilder = new StringBuilder();
                urlBuilder.Append("CafeCode");
                urlBuilder.Append("=");
                urlBuilder.Append(xiCafeCode);
                urlBuilder.Append("&");
                urlBuilder.Append("CafeKey");
                urlBuilder.Append("=");
                urlBuilder.Append(xiKey);
                urlBuilder.Append("&");

                urlBuilder.Append("PID");
                urlBuilder.Append("=");
                urlBuilder.Append(xiPID);
                urlBuilder.Append("&");

                urlBuilder.Append("City");
                urlBuilder.Append("=");
                urlBuilder.Append(xiCityID);
                urlBuilder.Append("&");

                urlBuilder.Append("ServerId");
                urlBuilder.Append("=");
                urlBuilder.Append(xiServerID);
                urlBuilder.Append("&");

                urlBuilder.Append("XMLData");
                urlBuilder.Append("=");
                urlBuilder.Append(PreProcessData.PrePrcoessString(postData));

                if (!string.IsNullOrEmpty(postData))
                {
                    // The request goes to the same RequestService.LiveURL.LiveSync endpoint as the
                    // other variants; only the payload differs.
                    Response = RequestService.Transaction(urlBuilder.ToString(), RequestService.LiveURL.LiveSync);
                    xoXMLData = ConcatClass.StringValue(Response, "XMLData");
                    xoStatus = ConcatClass.StringValue(Response, "Status");
                }

            }
            catch (Exception exception)
            {
                // As in Synchrize, only the status flag changes here; the message and the
                // exception are not stored on SynStats.
                SynStats.ProcessingStatus = CProcessingStatus.Status.Error;
                Log.ErrorLog(MethodInfo.GetCurrentMethod().ReflectedType.Name, MethodInfo.GetCurrentMethod().Name, exception.Message);
            }
            return SynStats;
        }

        /// <summary>
        /// Runs the same flow with a TOP 10 select and fills RequestXml through ConvertDBQueryToXML
        /// only for items of type "104"; items of other types are included with no payload.
        /// </summary>
        public static CProcessingStatus SerlizeItemForEWS(string xiPriority, out string xoRequestXMLDataString)
        {
            CProcessingStatus status = new CProcessingStatus(CProcessingStatus.Status.Success);
            xoRequestXMLDataString = string.Empty;
            try
            {
                string sqlQuery = string.Empty;
                DataSyncRequest syncRequest = new DataSyncRequest();
                int count = 0;
                sqlQuery = getSyncSelectQueryForEWS(xiPriority);
                count = getCount(xiPriority);
                DataTable queueDataTable = null;
                COleDbHelper dbhelper = new COleDbHelper();
                queueDataTable = dbhelper.ExecuteDataTable(sqlQuery.ToString());
                StringBuilder urlBuilder = new StringBuilder();

                if (count == 0)
                {
                    xoRequestXMLDataString = string.Empty;
                    return status;
                }
                // There are 15 slots but at most 10 rows, so at least 5 slots stay null. For
                // example, 10 rows fill slots 0 to 9 and slots 10 to 14 stay null.
                syncRequest.DataSyncRequestItems = new DataSyncRequestItem[15];
                int index = 0;
                StringBuilder xmlString = new StringBuilder();
                if (queueDataTable != null && queueDataTable.Rows.Count > 0)
                {
                    DataSyncRequestItem syncRequestItem;
                    foreach (DataRow row in queueDataTable.Rows)
                    {
                        if (index < count)
                        {
                            syncRequestItem = new DataSyncRequestItem();
                            syncRequestItem.SystemObjectSyncID = row["SystemObjectSyncID"].ToString();
                            syncRequestItem.ServiceRequestID = row["ServiceRequstID"].ToString();
                            string key = row["SystemObjectID"].ToString();
                            string query = row["Query"].ToString();
                            query = query.Replace("##", key);
                            // Only type "104" gets a payload here; the reverse of SerlizeItem,
                            // which leaves only "103" without one.
                            if (syncRequestItem.ServiceRequestID == "104")
                            {
                                syncRequestItem.RequestXml = ConvertDBQueryToXML(query);
                            }

                            syncRequest.DataSyncRequestItems[index] = syncRequestItem;
                            index++;
                        }
                    }
                }
                dbhelper = null;
                xoRequestXMLDataString = XMLHelper.SerializeObject(syncRequest);
                xoRequestXMLDataString = PreProcessData.PrePrcoessString(xoRequestXMLDataString);
            }
            catch (Exception exception)
            {
                status.ProcessingStatus = CProcessingStatus.Status.Error;
                Log.ErrorLog(MethodInfo.GetCurrentMethod().ReflectedType.Name, MethodInfo.GetCurrentMethod().Name, exception.Message);
                status.ProcessingMessage = exception.StackTrace;
                status.Exception = exception;
            }
            return status;
        }
        /// <summary>
        /// Has no photo path parameter, because the EWS payload comes from a database query alone.
        /// </summary>
        public static CProcessingStatus SynchrizeForEWS(string xiPID, string xiCityID, string xiServerID, string xiPriority, string xiCafeCode, string xiKey, out string xoXMLData, out string xoStatus)
        {
            CProcessingStatus SynStats = new CProcessingStatus(CProcessingStatus.Status.Success);
            xoXMLData = string.Empty;
            xoStatus = string.Empty;
            string Response = string.Empty;
            try
            {
                string postData;
                SynStats = SerlizeItemForEWS(xiPriority, out postData);

                StringBuilder urlBuilder = new StringBuilder();
                urlBuilder.Append("CafeCode");
                urlBuilder.Append("=");
                urlBuilder.Append(xiCafeCode);
                urlBuilder.Append("&");
                urlBuilder.Append("CafeKey");
                urlBuilder.Append("=");
                urlBuilder.Append(xiKey);
                urlBuilder.Append("&");

                urlBuilder.Append("PID");
                urlBuilder.Append("=");
                urlBuilder.Append(xiPID);
                urlBuilder.Append("&");

                urlBuilder.Append("City");
                urlBuilder.Append("=");
                urlBuilder.Append(xiCityID);
                urlBuilder.Append("&");

                urlBuilder.Append("ServerId");
                urlBuilder.Append("=");
                urlBuilder.Append(xiServerID);
                urlBuilder.Append("&");

                urlBuilder.Append("XMLData");
                urlBuilder.Append("=");
                urlBuilder.Append(PreProcessData.PrePrcoessString(postData));

                if (!string.IsNullOrEmpty(postData))
                {
                    Response = RequestService.Transaction(urlBuilder.ToString(), RequestService.LiveURL.LiveSync);
                    xoXMLData = ConcatClass.StringValue(Response, "XMLData");
                    xoStatus = ConcatClass.StringValue(Response, "Status");
                }

            }
            catch (Exception exception)
            {
                // Unlike the other two Synchrize methods, this catch stores the stack trace and
                // the exception on the returned status as well as marking it Error.
                SynStats.ProcessingStatus = CProcessingStatus.Status.Error;
                SynStats.ProcessingMessage = exception.StackTrace;
                SynStats.Exception = exception;
                Log.ErrorLog(MethodInfo.GetCurrentMethod().ReflectedType.Name, MethodInfo.GetCurrentMethod().Name, exception.Message);
            }
            return SynStats;
        }
        /// <summary>
        /// Runs a TOP 20 select into 20 slots. For items of type "109" it reads LID, IDCType and
        /// IDCNo through CovertDBQuerytoXMLWithSerz and sends them as a serialized
        /// CustomerDetailsItem in CDATA; items of other types are included with no payload.
        /// </summary>
        public static CProcessingStatus SerlizeItemForCustomerIDCardDetails(string xiPriority,out string xoRequestXMLDataString)
        {
            CProcessingStatus status = new CProcessingStatus(CProcessingStatus.Status.Success);
            xoRequestXMLDataString = string.Empty;
            try
            {
                string sqlQuery = string.Empty;
                DataSyncRequest syncRequest = new DataSyncRequest();
                int count = 0;
                sqlQuery = getSyncSelectQueryFroCustomerIDCardDetails(xiPriority);
                count = getCount(xiPriority);
                DataTable queueDataTable = null;
                COleDbHelper dbhelper = new COleDbHelper();
                queueDataTable = dbhelper.ExecuteDataTable(sqlQuery.ToString());
                StringBuilder urlBuilder = new StringBuilder();

                if (count == 0)
                {
                    xoRequestXMLDataString = string.Empty;
                    return status;
                }                
                // The 20 slots match TOP 20 in the select, so every returned row fits even when
                // none is skipped.
                syncRequest.DataSyncRequestItems = new DataSyncRequestItem[20];
                int index = 0;
                StringBuilder xmlString = new StringBuilder();
                if (queueDataTable != null && queueDataTable.Rows.Count > 0)
                {
                    DataSyncRequestItem syncRequestItem;
                    foreach (DataRow row in queueDataTable.Rows)
                    {
                        if (index < count)
                        {
                            syncRequestItem = new DataSyncRequestItem();
                            syncRequestItem.SystemObjectSyncID = row["SystemObjectSyncID"].ToString();
                            syncRequestItem.ServiceRequestID = row["ServiceRequstID"].ToString();
                            string key = row["SystemObjectID"].ToString();
                            string query = row["Query"].ToString();
                            query = query.Replace("##", key);
                            
                           
                            if (syncRequestItem.ServiceRequestID == "109")
                            {
                                string UserID = string.Empty;
                                string IDCType = string.Empty;
                                string IDCardNumber = string.Empty;
                                // When the lookup finds no row or throws, the item is left out of
                                // this batch and its queue row stays active.
                                if (!CovertDBQuerytoXMLWithSerz(query, out UserID, out IDCType, out IDCardNumber))
                                {
                                    // Skipping here also skips index++, so the next item takes the
                                    // same slot and the nulls gather at the end. For example, with
                                    // 5 rows where the second fails, slots 0 to 3 are filled and
                                    // slots 4 to 19 stay null.
                                    continue;
                                }
                                CustomerDetailsItem CDI = new CustomerDetailsItem();
                                CDI.LoginId = UserID;
                                CDI.IDCType = IDCType;
                                CDI.IDCardNo = IDCardNumber;
                                // The payload is wrapped in CDATA and preprocessed the same way as
                                // in ConvertDBQueryToXML, but its content is the serialized
                                // object, not a dataset.
                                string Xml = "<![CDATA[";
                                Xml += XMLHelper.SerializeObject(CDI);
                                Xml += "]]>";
                                Xml = PreProcessData.PrePrcoessString(Xml);
                                syncRequestItem.RequestXml = Xml;
                            }

                            syncRequest.DataSyncRequestItems[index] = syncRequestItem;
                            index++;
                        }
                    }
                }
                dbhelper = null;
                xoRequestXMLDataString = XMLHelper.SerializeObject(syncRequest);
                xoRequestXMLDataString = PreProcessData.PrePrcoessString(xoRequestXMLDataString);
            }
            catch (Exception exception)
            {
                status.ProcessingStatus = CProcessingStatus.Status.Error;
                Log.ErrorLog(MethodInfo.GetCurrentMethod().ReflectedType.Name, MethodInfo.GetCurrentMethod().Name, exception.Message);
                status.ProcessingMessage = exception.StackTrace;
                status.Exception = exception;
            }
            return status;
        }
        #region Private Methods

        /// <summary>
        /// Reduces the priority text to a parsed integer or the word NULL before it is put into
        /// SQL. For example, "3" and "03" both give "3", and "abc" or null gives "NULL".
        /// </summary>
        private static string ToSqlPriority(string xiPriority)
        {
            int priority;
            // "NULL" turns the filter into Priority=NULL, which is never true, so the count is 0
            // and every Serlize method returns an empty string.
            return int.TryParse(xiPriority, out priority) ? priority.ToString() : "NULL";
        }

        /// <summary>
        /// Builds the batch select for SerlizeItem; it has no ORDER BY, so the database decides
        /// which 15 active rows are returned.
        /// </summary>
        private static string getSyncSelectQuery(string xiPriority)
        {
            StringBuilder queryBuilder = new StringBuilder();
            try
            {                
                queryBuilder.Append("SELECT top 15  tSystemObjectSync.SystemObjectSyncID, tSystemObjectSync.SystemObjectID, tSystemObjectType.ServiceRequstID, ");
                queryBuilder.Append("tSystemObjectType.Query, tSystemObjectType.Priority ");
                queryBuilder.Append(" FROM tSystemObjectSync INNER JOIN tSystemObjectType ON tSystemObjectSync.ServiceRequstID = tSystemObjectType.ServiceRequstID ");
                queryBuilder.Append(" WHERE (((tSystemObjectType.Priority)=");
                // For priority "1" the WHERE clause reads (((tSystemObjectType.Priority)=1) AND
                // ((tSystemObjectSync.Active)=True)), matching the filter used by getCount.
                queryBuilder.Append(ToSqlPriority(xiPriority));
                queryBuilder.Append(") AND ((tSystemObjectSync.Active)=True));");
            }
            catch (Exception exception)
            {
                // The error is logged and thrown again, so the caller's catch still sets Error on
                // its status.
                Log.ErrorLog(MethodInfo.GetCurrentMethod().ReflectedType.Name,
                    MethodInfo.GetCurrentMethod().Name,
                    exception.Message);
                throw exception;
            }
            return queryBuilder.ToString();
        }
        /// <summary>
        /// Identical to getSyncSelectQuery except for TOP 2, which must stay equal to the two slots
        /// in SerlizeItemForCustomerPhoto.
        /// </summary>
        private static string getSyncSelectQueryForCustomerPhoto(string xiPriority)
        {
            StringBuilder queryBuilder = new StringBuilder();
            try
            {
                queryBuilder.Append("SELECT top 2 tSystemObjectSync.SystemObjectSyncID, tSystemObjectSync.SystemObjectID, tSystemObjectType.ServiceRequstID, ");
                queryBuilder.Append("tSystemObjectType.Query, tSystemObjectType.Priority ");
                queryBuilder.Append(" FROM tSystemObjectSync INNER JOIN tSystemObjectType ON tSystemObjectSync.ServiceRequstID = tSystemObjectType.ServiceRequstID ");
                queryBuilder.Append(" WHERE (((tSystemObjectType.Priority)=");
                queryBuilder.Append(ToSqlPriority(xiPriority));
                queryBuilder.Append(") AND ((tSystemObjectSync.Active)=True));");
            }
            catch (Exception exception)
            {
                Log.ErrorLog(MethodInfo.GetCurrentMethod().ReflectedType.Name,
                    MethodInfo.GetCurrentMethod().Name,
                    exception.Message);
                throw exception;
            }
            return queryBuilder.ToString();
        }

        /// <summary>
        /// Identical to getSyncSelectQuery except for TOP 10, which fits within the 15 slots in
        /// SerlizeItemForEWS.
        /// </summary>
        private static string getSyncSelectQueryForEWS(string xiPriority)
        {
            StringBuilder queryBuilder = new StringBuilder();
            try
            {
                queryBuilder.Append("SELECT top 10 tSystemObjectSync.SystemObjectSyncID, tSystemObjectSync.SystemObjectID, tSystemObjectType.ServiceRequstID, ");
                queryBuilder.Append("tSystemObjectType.Query, tSystemObjectType.Priority ");
                queryBuilder.Append(" FROM tSystemObjectSync INNER JOIN tSystemObjectType ON tSystemObjectSync.ServiceRequstID = tSystemObjectType.ServiceRequstID ");
                queryBuilder.Append(" WHERE (((tSystemObjectType.Priority)=");
                queryBuilder.Append(ToSqlPriority(xiPriority));
                queryBuilder.Append(") AND ((tSystemObjectSync.Active)=True));");
            }
            catch (Exception exception)
            {
                Log.ErrorLog(MethodInfo.GetCurrentMethod().ReflectedType.Name,
                    MethodInfo.GetCurrentMethod().Name,
                    exception.Message);
                throw exception;
            }
            return queryBuilder.ToString();
        }
        /// <summary>
        /// Identical to getSyncSelectQuery except for TOP 20, which must stay equal to the 20 slots
        /// in SerlizeItemForCustomerIDCardDetails.
        /// </summary>
        private static string getSyncSelectQueryFroCustomerIDCardDetails(string xiPriority)
        {
            StringBuilder queryBuilder = new StringBuilder();
            try
            {
                queryBuilder.Append("SELECT top 20  tSystemObjectSync.SystemObjectSyncID, tSystemObjectSync.SystemObjectID, tSystemObjectType.ServiceRequstID, ");
                queryBuilder.Append("tSystemObjectType.Query, tSystemObjectType.Priority ");
                queryBuilder.Append(" FROM tSystemObjectSync INNER JOIN tSystemObjectType ON tSystemObjectSync.ServiceRequstID = tSystemObjectType.ServiceRequstID ");
                queryBuilder.Append(" WHERE (((tSystemObjectType.Priority)=");
                queryBuilder.Append(ToSqlPriority(xiPriority));
                queryBuilder.Append(") AND ((tSystemObjectSync.Active)=True));");
            }
            catch (Exception exception)
            {
                Log.ErrorLog(MethodInfo.GetCurrentMethod().ReflectedType.Name,
                    MethodInfo.GetCurrentMethod().Name,
                    exception.Message);
                throw exception;
            }
            return queryBuilder.ToString();
        }

        /// <summary>
        /// Runs the query, turns the whole DataSet into XML with XMLHelper.ConvertDataSetToXML,
        /// wraps it in CDATA and preprocesses it. There is no catch, so a failing query throws to
        /// the calling Serlize method.
        /// </summary>
        private static string ConvertDBQueryToXML(string xiSqlQuery)
        {
            string sQLQueryResult = string.Empty;
            DataSet resultDataSet = new DataSet();
            COleDbHelper dbHelper = new COleDbHelper();
            resultDataSet = dbHelper.ExecuteDataset(xiSqlQuery);
            dbHelper = null;
            sQLQueryResult = "<![CDATA[";
            // The CDATA markers keep the dataset XML as text inside the outer document, so
            // XMLHelper.SerializeObject does not read it as child elements.
            sQLQueryResult += XMLHelper.ConvertDataSetToXML(resultDataSet);
            sQLQueryResult += "]]>";
            sQLQueryResult = PreProcessData.PrePrcoessString(sQLQueryResult);
            return sQLQueryResult;
        }

        /// <summary>
        /// Returns true only when the query returns at least one row, and then fills the three outs
        /// from the first row's LID, IDCType and IDCNo; any further rows are ignored.
        /// </summary>
        private static bool CovertDBQuerytoXMLWithSerz(string xiSQLQuery,  out string xoUserID, out string xoIDCardType, out string xoIDCardNumber)
        {
            bool status = false;
            xoUserID = string.Empty;
            xoIDCardType = string.Empty;
            xoIDCardNumber = string.Empty;
            try
            {
                DataSet dsUserDetails = new DataSet();
                COleDbHelper dbhl = new COleDbHelper();
                dsUserDetails = dbhl.ExecuteDataset(xiSQLQuery);
                // A DataSet with no tables makes Tables[0] throw; the catch below turns that into
                // false, just as it does for an empty table.
                if (dsUserDetails != null && dsUserDetails.Tables[0].Rows.Count>0)
                {
                    xoUserID = dsUserDetails.Tables[0].Rows[0]["LID"].ToString();
                    xoIDCardType = dsUserDetails.Tables[0].Rows[0]["IDCType"].ToString();
                    xoIDCardNumber = dsUserDetails.Tables[0].Rows[0]["IDCNo"].ToString();
                    status = true;
                }
            }
            catch (Exception exception)
            {
                // Errors are logged and reported as false rather than thrown, so one failing
                // lookup drops only its own item from the batch.
                status = false;
                Log.ErrorLog(MethodInfo.GetCurrentMethod().ReflectedType.Name, MethodInfo.GetCurrentMethod().Name, exception.Message);
            }
            return status;
        }
        /// <summary>
        /// When several rows come back, each overwrites the previous one, so only the last row is
        /// serialized. No rows gives a default object in CDATA, and any error is passed on to the
        /// caller.
        /// </summary>
        private static string CovertCustomerPhotoToXML(string xiSqlQuery,string xiCustomerPhotoPath)
        {
            string CustomerPhotoXML = string.Empty;
            try
            {
                DataTable resultDataTable = new DataTable();
                COleDbHelper dbHelper = new COleDbHelper();
                resultDataTable = dbHelper.ExecuteDataTable(xiSqlQuery);
                dbHelper = null;
                CustomerUpdateSerializable CustomerUpdateDetails = new CustomerUpdateSerializable();
                if (resultDataTable.Rows.Count > 0)
                {
                    foreach (DataRow Row in resultDataTable.Rows)
                    {
                        CustomerUpdateDetails.LoginId = Row["LID"].ToString();
                        CustomerUpdateDetails.IDCType = Row["IDCType"].ToString();
                        CustomerUpdateDetails.IDCardNo = Row["IDCNo"].ToString();
                        CustomerUpdateDetails.PhotoURLName = Row["PURL"].ToString();
                        CustomerUpdateDetails.IDCardPhotoURLName = Row["IDURL"].ToString();
                        // ImageQueueforSync returns an empty string when the name or the folder is
                        // empty or the file does not exist, so PhotoURL can be empty while
                        // PhotoURLName is set.
                        CustomerUpdateDetails.PhotoURL = ImageQueueforSync(CustomerUpdateDetails.PhotoURLName, xiCustomerPhotoPath);
                        CustomerUpdateDetails.IDCardPhotoURL = ImageQueueforSync(CustomerUpdateDetails.IDCardPhotoURLName, xiCustomerPhotoPath);
                        // LCID must be an integer. Otherwise Convert throws, and the error is
                        // passed on to the caller.
                        CustomerUpdateDetails.CustomerID = Convert.ToInt32(Row["LCID"].ToString());
                    }
                }
                CustomerPhotoXML = "<![CDATA[";
                CustomerPhotoXML += XMLHelper.SerializeObject(CustomerUpdateDetails);
                CustomerPhotoXML += "]]>";
                CustomerPhotoXML = PreProcessData.PrePrcoessString(CustomerPhotoXML);
            }
            catch
            {
                throw;
            }
            return CustomerPhotoXML;
        }

        /// <summary>
        /// Reads the named image from the photo folder and returns its bytes as text through
        /// Base64Encoder.GetEncoded, or an empty string when either input is empty or the file does
        /// not exist.
        /// </summary>
        private static string ImageQueueforSync(string xiImageName, string xiCustomerPhotoPath)
        {
            string Image = string.Empty;
            // Each call overwrites the public static field, so concurrent callers with different
            // folders can see each other's value in it.
            CustomerPhotoPath = xiCustomerPhotoPath;
            if (!string.IsNullOrEmpty(CustomerPhotoPath) && !string.IsNullOrEmpty(xiImageName))
            {
                // The folder and the file name are joined by plain concatenation, so the folder
                // must end with a separator. For example, a folder ending in Photos\ with a.jpg
                // gives Photos\a.jpg, while a folder ending in Photos gives Photosa.jpg, which is
                // not found.
                string Path = CustomerPhotoPath + xiImageName;
                if (File.Exists(Path))
                {
                    // The whole file is read into memory at once, and a read error is passed on
                    // through CovertCustomerPhotoToXML to the calling Serlize method.
                    byte[] restoredBytes = System.IO.File.ReadAllBytes(Path);
                    Base64Encoder base64 = new Base64Encoder(restoredBytes);
                    char[] data = base64.GetEncoded();
                    Image = new string(data);
                }
            }
            return Image;
        }
        /// <summary>
        /// Builds the same count query as getCount, with the same filter and no TOP.
        /// </summary>
        private static int getCountForCustomerPhoto(string xiPriority)
        {
            int count = 0;
            StringBuilder queryBuilder = new StringBuilder();
            queryBuilder.Append("SELECT Count(1) ");
            queryBuilder.Append(" FROM tSystemObjectSync INNER JOIN tSystemObjectType ON tSystemObjectSync.ServiceRequstID = tSystemObjectType.ServiceRequstID ");
            queryBuilder.Append(" WHERE (((tSystemObjectType.Priority)=");
            queryBuilder.Append(ToSqlPriority(xiPriority));
            queryBuilder.Append(") AND ((tSystemObjectSync.Active)=True));");

            COleDbHelper dbhelper = new COleDbHelper();
            count = Convert.ToInt32(dbhelper.ExecuteScaler(queryBuilder.ToString()));
            dbhelper = null;
            return count;
        }

        /// <summary>
        /// Counts every active row at the priority with no TOP limit. The Serlize methods use it
        /// for the early return when it is zero and as an upper bound on the item index.
        /// </summary>
        public static int getCount(string xiPriority)
        {
            int count = 0;
            StringBuilder queryBuilder = new StringBuilder();
            queryBuilder.Append("SELECT Count(1) ");
            queryBuilder.Append(" FROM tSystemObjectSync INNER JOIN tSystemObjectType ON tSystemObjectSync.ServiceRequstID = tSystemObjectType.ServiceRequstID ");
            queryBuilder.Append(" WHERE (((tSystemObjectType.Priority)=");
            queryBuilder.Append(ToSqlPriority(xiPriority));
            queryBuilder.Append(") AND ((tSystemObjectSync.Active)=True));");

            COleDbHelper dbhelper = new COleDbHelper();
            // A Count(1) query returns a single value, which Convert.ToInt32 turns into the number
            // of matching rows, 0 when none match.
            count = Convert.ToInt32(dbhelper.ExecuteScaler(queryBuilder.ToString()));
            dbhelper = null;
            return count;
        }
        #endregion
        /// <summary>
        /// Holds the folder passed to the most recent ImageQueueforSync call; it starts empty and
        /// is written by every call.
        /// </summary>
        public static string CustomerPhotoPath = string.Empty;
        private static object Lockobject = new object();

    }
}

/*
 * Builds and sends the add-customer sync request for queued system objects.
 * SynchrizeForAddCustomer calls SerlizeItemForAddCustomer, which gets the active queue rows for
 * one priority and runs each row's stored query to load a customer record.
 * ConvertAddCustomerDataToXML turns that record, with its photos encoded as base64 by
 * ImageQueueforSync, into a CDATA-wrapped XML string. The item strings are serialized into one
 * request, posted as form fields, and the response's XMLData and Status values go back to the
 * caller. ImageQueueforSync also stores the photo folder in the shared static CustomerPhotoPath.
 */
using System;
using System.IO;
using System.Data;
using System.Reflection;
using System.Xml.Serialization;
using GaldaRio;
using System.Text;
using GaldaRio.Data;
using CCMService.Helper;
using CCMService.Service;
using CCMService.LiveSync.Serializable;



namespace CCMService.LiveSync
{
    public static class AddCustomerLiveSync
    {
        // to store the customer photo path
        public static string CustomerPhotoPath = string.Empty;

        // SerlizeItemForAddCustomer-this method serailize the items for registration
        public static CProcessingStatus SerlizeItemForAddCustomer(string xiPriority, string xiCustomerPhotoPath, out string xoRequestXMLDataString)
        {
            // Status stays None on success and on the empty-queue return; only the catch block
            // sets Failed.
            CProcessingStatus lcCProcessingStatus = new CProcessingStatus(CProcessingStatus.Status.None);
            xoRequestXMLDataString = string.Empty;

            try
            {

                string lcSelectSql = string.Empty;
                CustomerDataSyncRequest lcCustomerDataSyncRequest = new CustomerDataSyncRequest();
                int lcCount = 0;

                // get sql query
                lcSelectSql = getSyncSelectQueryForAddCustomer(xiPriority);
                // get all the necessary data items count based on the priority
                lcCount = QueueManager.getCount(xiPriority);

                //Execute function to get the queued items
                DataTable lcDataTable = null;
                COleDbHelper ldOleDBHelper = new COleDbHelper();

                //execute the select query
                lcDataTable = ldOleDBHelper.ExecuteDataTable(lcSelectSql.ToString());

                // if count became zero return
                if (lcCount == 0)
                {
                    xoRequestXMLDataString = string.Empty;
                    return lcCProcessingStatus;
                }

                // Two slots match the "top 2" limit in the select query, so lcUpdCount never goes
                // past index 1. If fewer rows come back, the unused slot stays null.
                lcCustomerDataSyncRequest.CustomerDataSyncRequestItems = new CustomerDataSyncRequestItem[2];
                int lcUpdCount = 0;

                if (lcDataTable != null)
                {
                    if (lcDataTable.Rows.Count > 0)
                    {
                        foreach (DataRow dr in lcDataTable.Rows)
                        {
                            // Stops filling once lcCount items are taken, e.g. a count of 1 with
                            // two rows returned uses only the first row.
                            if (lcUpdCount < lcCount)
                            {
                                // setting the values in CustomerDataSyncRequestItem class
                                CustomerDataSyncRequestItem lcCustomerDataSyncRequestItem = new CustomerDataSyncRequestItem();
                                lcCustomerDataSyncRequestItem.SystemObjectSyncID = dr["SystemObjectSyncID"].ToString();
                                lcCustomerDataSyncRequestItem.ServiceRequestID = dr["ServiceRequstID"].ToString();
                                lcCustomerDataSyncRequestItem.SystemObjectID = dr["SystemObjectID"].ToString();

                                string lcSystemID = dr["SystemObjectID"].ToString();
                                string sqlQuery = dr["Query"].ToString();
                                // replace the placeholder with the system object id
                                sqlQuery = sqlQuery.Replace("##", lcSystemID);

                                lcCustomerDataSyncRequestItem.RequestXml = ConvertAddCustomerDataToXML(sqlQuery, xiCustomerPhotoPath);
                                lcCustomerDataSyncRequest.CustomerDataSyncRequestItems[lcUpdCount] = lcCustomerDataSyncRequestItem;

                                lcUpdCount += 1;
                            }

                        }
                    }
                }

                ldOleDBHelper = null;

                // The request holds an array of per-item XML strings, each already wrapped in
                // CDATA by ConvertAddCustomerDataToXML.
                xoRequestXMLDataString = XMLHelper.SerializeObject(lcCustomerDataSyncRequest);
                xoRequestXMLDataString = PreProcessData.PrePrcoessString(xoRequestXMLDataString);
            }
            catch (Exception ex)
            {
                lcCProcessingStatus.ProcessingStatus = CProcessingStatus.Status.Failed;
                Log.ErrorLog(MethodBase.GetCurrentMethod().ReflectedType.Name, MethodBase.GetCurrentMethod().Name, ex.Message);
                // The stack trace, not the message, is what goes back to the caller; the message
                // goes to the log.
                lcCProcessingStatus.ProcessingMessage = ex.StackTrace;
                lcCProcessingStatus.Exception = ex;
            }

            return lcCProcessingStatus;

        }

        // SynchrizeForAddCustomer- THis method used to sync data to server
        public static CProcessingStatus SynchrizeForAddCustomer(string xiPriority, string xiPID, string xiServerID, string xiCityID, string xiCustomerPhotoPath, string xiCafeCode, string xiKey, out string xoXMLData, out string xoStatus)
        {
            CProcessingStatus lcCProcessingStatus = new CProcessingStatus(CProcessingStatus.Status.None);

            xoXMLData = string.Empty;
            xoStatus = string.Empty;
            string lcAddCustomerSyncResponse = string.Empty;

            try
            {
                string lcRequestXMLData;
                // Read table values and build CCM Sync Data
                lcCProcessingStatus = SerlizeItemForAddCustomer(xiPriority, xiCustomerPhotoPath, out lcRequestXMLData);

                // Send the CCM sync request
                // and read the value from server
                StringBuilder lsParameterData = new StringBuilder();
                // Builds a form-style body:
                // CafeCode=...&CafeKey=...&PID=...&ServerId=...&City=...&XMLData=... Values are
                // appended without URL encoding.
                lsParameterData.Append("CafeCode");
                lsParameterData.Append("=");
                lsParameterData.Append(xiCafeCode);
                lsParameterData.Append("&");

                lsParameterData.Append("CafeKey");
                lsParameterData.Append("=");
                lsParameterData.Append(xiKey);
                lsParameterData.Append("&");

                lsParameterData.Append("PID");
                lsParameterData.Append("=");
                lsParameterData.Append(xiPID);
                lsParameterData.Append("&");

                lsParameterData.Append("ServerId");
                lsParameterData.Append("=");
                lsParameterData.Append(xiServerID);
                lsParameterData.Append("&");

                lsParameterData.Append("City");
                lsParameterData.Append("=");
                lsParameterData.Append(xiCityID);
                lsParameterData.Append("&");

                lsParameterData.Append("XMLData");
                lsParameterData.Append("=");
                lsParameterData.Append(PreProcessData.PrePrcoessString(lcRequestXMLData));

                // An empty request string, from an empty queue or a failure before the string was
                // set, means no server call and both out values stay empty.
                if (!string.IsNullOrEmpty(lcRequestXMLData))
                {
                    lcAddCustomerSyncResponse = RequestService.Transaction(lsParameterData.ToString(), RequestService.LiveURL.AddCustomerSync);

                    // Reads the XMLData and Status fields from the server's response string with
                    // ConcatClass.StringValue.
                    xoXMLData = ConcatClass.StringValue(lcAddCustomerSyncResponse, "XMLData");
                    xoStatus = ConcatClass.StringValue(lcAddCustomerSyncResponse, "Status");
                }
            }
            catch (Exception ex)
            {
                lcCProcessingStatus.ProcessingStatus = CProcessingStatus.Status.Failed;
                lcCProcessingStatus.ProcessingMessage = ex.StackTrace;
                lcCProcessingStatus.Exception = ex;
                Log.ErrorLog(MethodBase.GetCurrentMethod().ReflectedType.Name, MethodBase.GetCurrentMethod().Name, ex.Message);
            }

            return lcCProcessingStatus;
        }

        // getSyncSelectQuery-method gets the data items based on the priority
        private static string getSyncSelectQueryForAddCustomer(string xiPriority)
        {
            StringBuilder lsbSql = new StringBuilder();

            try
            {
                int lcPriority;
                // Parsing to int puts only a number into the SQL text, e.g. "3" becomes
                // "Priority)=3".
                if (!int.TryParse(xiPriority, out lcPriority))
                {
                    throw new ArgumentException("Invalid priority.", "xiPriority");
                }

                // Joins each queued sync row to its object type to get the per-type query template
                // and service request id.
                lsbSql.Append("SELECT top 2 tSystemObjectSync.SystemObjectSyncID, tSystemObjectSync.SystemObjectID, tSystemObjectType.ServiceRequstID, tSystemObjectType.Query, tSystemObjectType.Priority ");
                lsbSql.Append(" FROM tSystemObjectSync INNER JOIN tSystemObjectType ON tSystemObjectSync.ServiceRequstID = tSystemObjectType.ServiceRequstID ");
                lsbSql.Append(" WHERE (((tSystemObjectType.Priority)=");
                lsbSql.Append(lcPriority);
                // Only rows with Active = True are picked, so rows marked inactive are not sent
                // again.
                lsbSql.Append(") AND ((tSystemObjectSync.Active)=True));");

            }
            catch (Exception ex)
            {
                Log.ErrorLog(MethodBase.GetCurrentMethod().ReflectedType.Name, MethodBase.GetCurrentMethod().Name, ex.Message);
                // Rethrows after logging, so SerlizeItemForAddCustomer's catch records the failure
                // as well.
                throw ex;
            }

            return lsbSql.ToString();
        }

        // ConvertAddCustomerDataToXML- thod convert sql to XML
        private static string ConvertAddCustomerDataToXML(string xiSqlQuery, string xiCustomerPhotoPath)
        {
            string lcFileContentAsBase64 = string.Empty;
            DataTable dt = new DataTable();
            COleDbHelper ldOleDBHelper = new COleDbHelper();

            // Runs the stored query built from the template, which must return the short column
            // names read below, such as CN, ADDR and PURL.
            dt = ldOleDBHelper.ExecuteDataTable(xiSqlQuery);

            ldOleDBHelper = null;
            AddCustomerSerializable lcAddCustLiveSync = new AddCustomerSerializable();

            if (dt.Rows.Count > 0)
            {
                // Every row overwrites the same object, so with several rows only the last one is
                // sent. With no rows, an object with default values is still serialized.
                foreach (DataRow lcRow in dt.Rows)
                {
                    lcAddCustLiveSync.CustomerName = lcRow["CN"].ToString();
                    lcAddCustLiveSync.Address = lcRow["ADDR"].ToString();
                    lcAddCustLiveSync.Phone = lcRow["PH"].ToString();
                    lcAddCustLiveSync.EmailID = lcRow["EMail"].ToString();
                    lcAddCustLiveSync.OtherInformation = lcRow["OIF"].ToString();
                    lcAddCustLiveSync.LoginId = lcRow["LID"].ToString();
                    lcAddCustLiveSync.Password = lcRow["PWD"].ToString();
                    lcAddCustLiveSync.IDCType = lcRow["IDCType"].ToString();
                    lcAddCustLiveSync.IDCardNo = lcRow["IDCNo"].ToString();
                    lcAddCustLiveSync.PhotoURLName = lcRow["PURL"].ToString();
                    lcAddCustLiveSync.IDCardPhotoURLName = lcRow["IDURL"].ToString();
                    lcAddCustLiveSync.Gender = lcRow["GEN"].ToString();

                    // The PURL and IDURL columns hold file names; the matching PhotoURL fields get
                    // those files' contents as base64, or an empty string when a file is missing.
                    lcAddCustLiveSync.PhotoURL = ImageQueueforSync(lcAddCustLiveSync.PhotoURLName, xiCustomerPhotoPath);
                    lcAddCustLiveSync.IDCardPhotoURL = ImageQueueforSync(lcAddCustLiveSync.IDCardPhotoURLName, xiCustomerPhotoPath);

                }
            }

            // The CDATA wrapper keeps the nested customer XML as text inside the outer request's
            // RequestXml element.
            lcFileContentAsBase64 = "<![CDATA[";
            lcFileContentAsBase64 += XMLHelper.SerializeObject(lcAddCustLiveSync);
            lcFileContentAsBase64 += "]]>";


            lcFileContentAsBase64 = PreProcessData.PrePrcoessString(lcFileContentAsBase64);


            return lcFileContentAsBase64;
        }

        // Method to read the image from the customer photo path
        // and then convert the image to base64
        private static string ImageQueueforSync(string xiImageName, string xiCustomerPhotoPath)
        {
            string lsCustomerPhotoPath = string.Empty;
            // store the given customer photo path
            CustomerPhotoPath = xiCustomerPhotoPath;

            if (!string.IsNullOrEmpty(CustomerPhotoPath) && !string.IsNullOrEmpty(xiImageName))
            {

                // Plain concatenation, so the folder must end with a separator, e.g. "C:\Photos\"
                // plus "a.jpg" gives "C:\Photos\a.jpg".
                string lsFileName = CustomerPhotoPath + xiImageName;

                // A missing file gives an empty string, not an error, so the sync still goes ahead
                // without that image.
                if (File.Exists(lsFileName))
                {
                    byte[] lcBytes = File.ReadAllBytes(lsFileName);
                    // Reads the whole file into memory and encodes it with the project's own
                    // Base64Encoder, so the result grows by about a third over the file size.
                    CCMService.Helper.Base64Encoder enc = new CCMService.Helper.Base64Encoder(lcBytes);
                    char[] base64CharArray = enc.GetEncoded();
                    lsCustomerPhotoPath = new string(base64CharArray);
                }
            }
            return lsCustomerPhotoPath;

        }

    }
}

/*
 * Customer business layer made of static members: it names the customer tables and columns used to
 * build SQL condition text, and forwards most reads, reports and updates to CustomerDAL or
 * CustomerLoginDAL. AddCustomer inserts a customer and then its login, and SaveDataToLiveServer
 * maps the same pair onto a RegistrationDetails object for UserDataDetailsService. SearchCustomers
 * turns search items into an AND-joined filter for GetMiniCustomerList. LocalSearchCustomersAsyn
 * runs that search on a background thread and reports through the LocalSearchCompleted event,
 * which fires once and is then cleared. ExportDataTableToExcel writes any DataTable to a file as
 * HTML table markup.
 */
using System;
using System.Collections;
using System.IO;

using GaldaRio;
using GaldaRio.DataType;
using GaldaRio.Data;
using System.Data;

using CCMBusiness;
using CCMDAL;
using CCMEntities;
using CCMService.UserData;
using System.Threading;


namespace Zalrodex.Business.C2R
{
    /// <summary>
    /// MCustomerBO
    /// </summary>
    public static class MCustomerBO
    {
        // List Of Entity Properities
        public const string TableName = "tCustomer";
        public const string TableName_tMCustomerType = "tMCustomerType";
        public const string TableName_IDCardType="tIDCardType";
        public const string TableName_tMCustomerLogin = "tCustomerLogin";

        /// <summary>
        /// Column names are spliced straight into condition strings; selectEntity, for example,
        /// turns id 42 into "CustomerId=42".
        /// </summary>
        public const string Column_CustomerId = "CustomerId";
        public const string Column_Name = "CustomerName";
        public const string Column_Address1 = "Address1";
        public const string Column_Address2 = "Address2";
        public const string Column_Address3 = "Address3";
        public const string Column_City = "CityId";
        public const string Column_PinCode = "PinCode";
        public const string Column_Mobile = "Phone";
        public const string Column_Email = "Email";
        public const string Column_DOB = "DOB";
        public const string Column_Gender = "Gender";
        public const string Column_IDCardType = "IDCardType";
        public const string Column_IDCardNo = "IDCardNo";
        public const string Column_PhotoURL = "PhotoURL";
        public const string Column_IDCardPhotoURL = "IDCardPhotoURL";
        public const string Column_Active = "Active";
        public const string Column_StatusID = "CustomerStatusId";
        /// <summary>
        /// Column_Type and Column_CustomerTypeId hold the same column name, so conditions built
        /// with either match the same column.
        /// </summary>
        public const string Column_Type = "CustomerTypeId";
        public const string Column_OtherInfo = "OtherInformation";
        public const string Column_Block = "IsBlockCustomer";
        public const string Column_CustomerTypeId = "CustomerTypeId";
        public const string Column_CustomerType = "CustomerType";
        public const string Column_SubmitDate = "SubmitDt";
        public const string Column_UserId = "UserId";
        public const string Column_IdCardTypeId = "IDCardTypeId";
        public const string Column_IdCardTypeName = "IDCardTypeName";

        public const string TableSession = "tSession";
        public const string Column_SessionID = "SessionId";


        #region Customer Type
        /// <summary>
        /// CustomerType
        /// </summary>
        public enum CustomerType { None = 1, Default = None, Individual = None, Corporate = 2 };
        #endregion

        #region public events
        /// <summary>
        /// LocalSearchCompletedDelegate
        /// </summary>
        /// <param name="xiProcessingStatusObject"></param>
        /// <param name="xiDataTableObject"></param>
        public delegate void LocalSearchCompletedDelegate(CProcessingStatus xiProcessingStatusObject, DataTable xiDataTableObject);

        /// <summary>
        /// LocalSearchCompleted
        /// </summary>
        public static event LocalSearchCompletedDelegate LocalSearchCompleted;
        #endregion

        #region public methods
        /// <summary>
        /// AddCustomer
        /// </summary>
        /// <param name="xiCustomerObject"></param>
        /// <param name="xiCustomerLoginObject"></param>
        /// <returns></returns>
        public static CProcessingStatus AddCustomer(CustomerEntity xiCustomerObject, CustomerLoginEntity xiCustomerLoginObject)
        {

            // The status starts as Ok and each step replaces it with that step's result, so the
            // caller gets the status of the last step reached.
            CProcessingStatus iProcessingStatus = new CProcessingStatus(CProcessingStatus.Status.Ok);

            try
            {
                // The customer row goes in first because the login row is given its id.
                iProcessingStatus = CustomerDAL.insert(xiCustomerObject);
                // CustomerId is read from the entity after the insert and copied into the login
                // entity below, so the login gets whatever id the insert left on the customer
                // object.
                int customerId = xiCustomerObject.CustomerId;
                if (iProcessingStatus != null && iProcessingStatus.ProcessingStatus == CProcessingStatus.Status.Ok)
                {
                    iProcessingStatus = new CProcessingStatus(CProcessingStatus.Status.Ok);
                    if (iProcessingStatus != null && iProcessingStatus.ProcessingStatus == CProcessingStatus.Status.Ok)
                    {
                        xiCustomerLoginObject.CustomerId = customerId;
                        // The login is inserted only when the customer insert returned a non-null
                        // Ok status. A failed login insert returns its own status, and the
                        // customer insert is not undone here.
                        iProcessingStatus = CustomerLoginDAL.insert(xiCustomerLoginObject);
                    }
                }
            }
            catch (Exception)
            {
                // An exception from either insert only sets the status to Exception; the exception
                // is neither logged nor attached to the status.
                iProcessingStatus.ProcessingStatus = CProcessingStatus.Status.Exception;
            }

            return iProcessingStatus;
        }


        /// <summary>
        /// UpdateCustomerData
        /// </summary>
        /// <param name="xiCustomer"></param>
        /// <param name="xiCondition"></param>
        /// <param name="xiColumnsToUpdate"></param>
        /// <returns></returns>
        public static CProcessingStatus UpdateCustomerData(CustomerEntity xiCustomer, string xiCondition, params string[] xiColumnsToUpdate)
        {
            // xiCondition goes to CustomerDAL.update unchanged as the row filter, together with
            // the column names in xiColumnsToUpdate.
            return CustomerDAL.update(xiCustomer, xiCondition, xiColumnsToUpdate);
        }

        /// <summary>
        /// update
        /// </summary>
        /// <param name="xiCustomer"></param>
        /// <param name="xiCondition"></param>
        /// <param name="xiColumnsToUpdate"></param>
        /// <returns></returns>
        public static CProcessingStatus update(CustomerEntity xiCustomer, string xiCondition, params string[] xiColumnsToUpdate)
        {
            // Same forwarding as UpdateCustomerData; both pass the same three arguments.
            return CustomerDAL.update(xiCustomer, xiCondition, xiColumnsToUpdate);
        }

        /// <summary>
        /// SaveDataToLiveServer
        /// </summary>
        /// <param name="xiCustomerObject"></param>
        /// <param name="xiCustomerLoginObject"></param>
        /// <param name="xoCustomerLoginId"></param>
        /// <returns></returns>
        public static CProcessingStatus SaveDataToLiveServer(CustomerEntity xiCustomerObject, CustomerLoginEntity xiCustomerLoginObject, out string xoCustomerLoginId)
        {
            CProcessingStatus iProcessingStatus = new CProcessingStatus(CProcessingStatus.Status.Ok);
            string sResult = null;
            // The out login id starts empty, so it has a value even if the mapping or the service
            // call throws.
            xoCustomerLoginId = string.Empty;
            try
            {
                // Only Address1 is mapped into RegistrationDetails. Address2, Address3, city and
                // pin code are not sent.
                RegistrationDetails ioCustomerEntity = new RegistrationDetails();
                ioCustomerEntity.CustomerId = xiCustomerObject.CustomerId;
                ioCustomerEntity.CustomerName = xiCustomerObject.CustomerName;
                ioCustomerEntity.Address = xiCustomerObject.Address1;
                // DOB is sent as the text that StringUtils.DateToString produces.
                ioCustomerEntity.DOB = StringUtils.DateToString(xiCustomerObject.DOB);
                ioCustomerEntity.Email = xiCustomerObject.Email;
                ioCustomerEntity.Gender = xiCustomerObject.Gender;
                ioCustomerEntity.MobileNo = xiCustomerObject.MobileNo;

                ioCustomerEntity.LoginId = xiCustomerLoginObject.LoginId;
                ioCustomerEntity.Pwd = xiCustomerLoginObject.Pwd;
                ioCustomerEntity.SecretAnswer = xiCustomerLoginObject.SecretAnswer;
                ioCustomerEntity.SecretQuestion = xiCustomerLoginObject.SecretQuestion;
                ioCustomerEntity.OtherInformation = xiCustomerObject.OtherInformation;

                // If reading "PID" from the cache throws, ProductID keeps this fallback, the
                // failure is logged, and the save goes on.
                string ProductID = "5";
                try
                {
                    ProductID = (GaldaRio.Cache.GetFromCache("PID")).ToString();
                }
                catch (Exception ex)
                {
                    EWSBO.RealTimeSaveErrorAsync(iProcessingStatus.Exception.Message, "SearcSaveDataToLiveServerhCustomer()", TableName);
                }


                // The service call identifies the sender with the cafe code, city, server id and
                // cafe key from ApplicationSettingBO. It fills sResult and the new login id.
                iProcessingStatus = UserDataDetailsService.AddCustomer(ApplicationSettingBO.CafeCode,
                                                                           ApplicationSettingBO.CityID,
                                                                           ProductID,
                                                                           ApplicationSettingBO.ServerID,
                                                                           ApplicationSettingBO.CafeKey,
                                                                           ioCustomerEntity,
                                                                           out sResult, out xoCustomerLoginId);


                // Success needs both an Ok status and sResult equal to "Success" ignoring case.
                // "success" passes; "Failed" or a null sResult (string.Compare puts null before
                // any string, so the result is non-zero) turn the status into Exception.
                if ((iProcessingStatus.ProcessingStatus != CProcessingStatus.Status.Ok) || (string.Compare(sResult, "Success", true) != 0))
                {
                    iProcessingStatus.ProcessingStatus = CProcessingStatus.Status.Exception;

                    // The error is logged only when the service attached an exception. A
                    // non-"Success" result alone changes the status without a log entry.
                    if (iProcessingStatus.Exception != null)
                    {
                        EWSBO.RealTimeSaveErrorAsync(iProcessingStatus.Exception.Message, "SaveDataToLiveServer()", TableName);
                    }
                }
            }
            catch (Exception exp)
            {
                // On a thrown exception the status carries the stack trace as its message, plus
                // the exception object.
                iProcessingStatus.ProcessingStatus = CProcessingStatus.Status.Exception;
                EWSBO.RealTimeSaveErrorAsync(exp, "SearchCustomer()", "CustomerSync.cs");
                iProcessingStatus.ProcessingMessage = exp.StackTrace;
                iProcessingStatus.Exception = exp;
            }
            return iProcessingStatus;
        }

        /// <summary>
        /// GetCustomerDetails
        /// </summary>
        /// <param name="xiCondition"></param>
        /// <param name="oDatatable"></param>
        /// <returns></returns>
        public static CProcessingStatus GetCustomerDetails(string xiCondition, out DataTable oDatatable)
        {
            return CustomerDAL.GetCustomerDetails(xiCondition, out oDatatable);
        }

        /// <summary>
        /// Each report query passes the condition text to CustomerDAL unchanged and returns the DAL
        /// status, with the rows in the out table.
        /// </summary>
        public static CProcessingStatus GetFilterDataForSearchSessionIDReport(string xiCondition, out DataTable oDatatable)
        {
            return CustomerDAL.GetFilterDataForSearchSessionIDReport(xiCondition, out oDatatable);
        }
       
        public static CProcessingStatus GetFilterDataForSearchSessionCustomerIDReport(string xiCondition, out DataTable oDatatable)
        {
            return CustomerDAL.GetFilterDataForSearchSessionCustomerIDReport(xiCondition, out oDatatable);
        }

        public static CProcessingStatus GetFilterCustomerDataForReport(string xiCondition, out DataTable oDatatable)
        {
            return CustomerDAL.GetFilterCustomerDataForReport(xiCondition, out oDatatable);
        }

        /// <summary>
        /// Unlike the other report queries, this one reads through CustomerLoginDAL.
        /// </summary>
        public static CProcessingStatus GetDailyRegisteredUSerData(string xiCondition, out DataTable oDatatable)
        {
            return CustomerLoginDAL.GetDailyRegisteredUSerData(xiCondition, out oDatatable);
        }


        public static CProcessingStatus GetFilterDataForSubReportSearchSessionIDReport(string xiCondition, out DataTable oDatatable)
        {
            return CustomerDAL.GetFilterDataForSubReportSearchSessionIDReport(xiCondition, out oDatatable);
        }

        public static CProcessingStatus GetFilterDataForSubReportSearchSessionCustomerIDReport(string xiCondition, out DataTable oDatatable)
        {
            return CustomerDAL.GetFilterDataForSubReportSearchSessionCustomerIDReport(xiCondition, out oDatatable);
        }

        public static CProcessingStatus GetFilterDataForExportAllCustomerDetailReport(string xiCondition, out DataTable oDatatable)
        {
            return CustomerDAL.GetFilterDataForExportAllCustomerDetailReport(xiCondition, out oDatatable);
            
        }

        public static void ExportDataTableToExcel(DataTable objDataTable, string path)
        {
            try
            {
                // The column count sets the colspan of the title row and bounds both cell loops.
                int ColumnsCount = objDataTable.Columns.Count;

                // The title row spans all columns and is stamped with the current local time,
                // using a 12-hour clock with an AM/PM marker.
                string HTMLstring = " <table border=1 cellspacing=0 cellpadding=0><tr><b><th colspan=" + objDataTable.Columns.Count + ">All Customer Details  </b>" + DateTime.Now.ToString("dd/MM/yyyy hh:mm tt") + "</th><tr>";
                string TableHeader = string.Empty;

                for (int j = 0; j < ColumnsCount; j++)
                {
                    // Header cells use the DataTable column names in column order.
                    TableHeader = TableHeader + "<th>" + objDataTable.Columns[j].ColumnName.ToString() + "</th>";
                }
                TableHeader = TableHeader + "</tr>";
                int rowcount = objDataTable.Rows.Count;
                string Tablevalues = string.Empty;

                for (int j = 0; j < rowcount; j++)
                {
                    Tablevalues += "<tr>";

                    //records
                    for (int k = 0; k < ColumnsCount; k++)
                    {
                        // DBNull cells turn into an empty string here, so they and empty strings
                        // both get the dash placeholder cell below.
                        string value = objDataTable.Rows[j][k].ToString();
                        if (value != string.Empty && value != null && value != "")
                        {
                            Tablevalues = Tablevalues + "<td>" + value + "</td>";
                        }
                        else
                        {
                            Tablevalues += "<td>   -   </td>";
                        }
                    }
                    Tablevalues += "</tr>";
                }
                string TotalTable = HTMLstring + TableHeader + Tablevalues + "</table>";

                // The whole markup is built in memory first, then File.WriteAllText creates or
                // overwrites the file at path in one write.
                File.WriteAllText(path, TotalTable);
            }
            catch (Exception Ex)
            {
                // Failures such as a bad path or a null table are logged through EWSBO.SaveError
                // and swallowed; the method returns nothing to show the export failed.
                CProcessingStatus icProcessingStatus = EWSBO.SaveError(Ex, "ExportDataTableToExcel", "MCCMBusiness.MCustomerBO");
            }
        }
            /// <summary>
        /// selectEntities
        /// </summary>
        /// <param name="xiCondition"></param>
        /// <param name="xodtResult"></param>
        /// <returns></returns>
        public static CProcessingStatus selectEntities(string xiCondition, out DataTable xodtResult)
        {
            // This overload returns a DataTable; the overload below returns a DataSet for the same
            // condition.
            return CustomerDAL.selectEntities(xiCondition, out xodtResult);
        }

        /// <summary>
        /// selectEntity
        /// </summary>
        /// <param name="xiCustomerId"></param>
        /// <param name="xiCustomer"></param>
        public static CProcessingStatus selectEntity(int xiCustomerId, CustomerEntity xiCustomer)
        {
            CProcessingStatus iProcessingStatus = new CProcessingStatus(CProcessingStatus.Status.Ok);
            // The integer id is formatted straight into the condition, e.g. 42 gives
            // "CustomerId=42".
            string sqlCon = string.Format("{0}={1}", MCustomerBO.Column_CustomerId, xiCustomerId);
            DataSet dsCustomer = null;

            try
            {
                // The out DataSet argument selects the DataSet overload of selectEntities.
                iProcessingStatus = selectEntities(sqlCon, out dsCustomer);
                if (iProcessingStatus.ProcessingStatus == CProcessingStatus.Status.Ok)
                {
                    // createEntity fills the caller's entity from the data set. When the status is
                    // not Ok, the entity is left as it was.
                    CustomerDAL.createEntity(dsCustomer, xiCustomer);
                }
            }
            catch (Exception exp)
            {
                iProcessingStatus.ProcessingStatus = CProcessingStatus.Status.Exception;
                // Errors are logged with EWSBO.SaveError, and the returned status carries
                // Exception, the stack trace as message, and the exception.
                CProcessingStatus icProcessingStatus = EWSBO.SaveError(exp, "selectEntity(int xiCustomerId, Customer xiCustomer)", "CCMBusiness.CustomerBO");
                iProcessingStatus.ProcessingMessage = exp.StackTrace;
                iProcessingStatus.Exception = exp;
            }
            return iProcessingStatus;
        }

        /// <summary>
        /// selectEntities
        /// </summary>
        /// <param name="xiCondition"></param>
        /// <param name="xodsResult"></param>
        public static CProcessingStatus selectEntities(string xiCondition, out DataSet xodsResult)
        {
            // Forwards to CustomerDAL; used by selectEntity.
            return CustomerDAL.selectEntities(xiCondition, out xodsResult);
        }

        /// <summary>
        /// Returns the query( String) to Sync records from lsit of IDs
        /// </summary>
        /// <param name="CustomerID"> Comma seperated String Id</param>
        /// <param name="ServiceRequestID"></param>
        /// <returns></returns>
        public static string getSystemObjectSyncSelectQuery(string CustomerID, string ServiceRequestID)
        {
            // Only builds and returns the query text; nothing is run here.
            return CustomerDAL.getSystemObjectSyncSelectQuery(CustomerID, ServiceRequestID);
        }

        public static string getCustomerLoginCountbyPattern(string UserId)
        { 
            // Returns the string CustomerDAL builds for the given UserId, unchanged.
            return CustomerDAL.getCustomerLoginCountbyPattern(UserId);
        }

        public static string getCustomerLogin(string UserId)
        {
            return CustomerDAL.getCustomerLogin(UserId);
        }
        
        /// <summary>
        /// LocalSearchCustomersAsyn
        /// </summary>
        /// <param name="xiObject"></param>
        public static void LocalSearchCustomersAsyn(CustomerEntity xiObject)
        {
            // The entity is wrapped in a one-element ArrayList, passed as the thread's start
            // object, and cast back in LocalSearchMonitorThread.
            ArrayList alList = new ArrayList(1);
            alList.Add(xiObject);
            Thread iLocalSearchMonitorThread = new Thread(LocalSearchMonitorThread);
            // As a background thread it does not keep the process alive on exit.
            iLocalSearchMonitorThread.IsBackground = true;
            // Returns at once; the search result arrives only through LocalSearchCompleted.
            iLocalSearchMonitorThread.Start(alList);
        }

        /// <summary>
        /// LocalSearchMonitorThread
        /// </summary>
        /// <param name="xiObject"></param>
        private static void LocalSearchMonitorThread(object xiObject)
        {
            Thread.Sleep(500); // to sometimes allow GUI component to wait before return
            ArrayList alList = (ArrayList)xiObject;

            CustomerEntity iCustomerObject = (CustomerEntity)alList[0];
            DataTable iDataTable = null;
            // Runs the same search as the synchronous SearchCustomers.
            CProcessingStatus iProcessingStatus = SearchCustomers(iCustomerObject, out iDataTable);
            if (LocalSearchCompleted != null)
            {
                // Handlers run on this background thread, so a handler that touches UI controls
                // must marshal to the UI thread itself.
                LocalSearchCompleted(iProcessingStatus, iDataTable);
                // Clearing the event drops every handler after one firing, so callers must
                // subscribe again before each LocalSearchCustomersAsyn. With no subscribers the
                // result is discarded.
                LocalSearchCompleted = null;
            }
        }

        /// <summary>
        /// SearchCustomer
        /// </summary>
        /// <param name="xiObject"></param>
        /// <param name="xoDataTableObject">Mini Customer DataTable</param>
        /// <returns></returns>
        public static CProcessingStatus SearchCustomers(CustomerEntity xiObject, out DataTable xoDataTableObject)
        {
            CProcessingStatus iProcessingStatus = new CProcessingStatus(CProcessingStatus.Status.Ok);
            string sFilterCondition = string.Empty;
            // A null entity or a null SearchItemCollection leaves the filter empty, which asks
            // GetMiniCustomerList for an unfiltered list.
            if (xiObject != null && xiObject.SearchItemCollection != null)
            {
                for (int i = 0; i < xiObject.SearchItemCollection.Count; i++)
                {
                    SearchItemEntity iSearchItem = (SearchItemEntity)xiObject.SearchItemCollection[i];

                   

                    // Items with a null or empty Value are skipped, and " AND " is added only
                    // between included items; with three items and the middle one empty, the
                    // filter is "A AND C".
                    if (iSearchItem.Value != null && iSearchItem.Value.Length > 0)
                    {

                        if (sFilterCondition.Length > 0)
                        {
                            sFilterCondition = sFilterCondition + " AND ";
                        }
                        // This overwrites Value on the caller's own search item with the converted
                        // ConvertedValue, so a later search converts from ConvertedValue again,
                        // not from the earlier Value.
                        iSearchItem.Value = CDBUtils.convertTextToDBString(iSearchItem.ConvertedValue);
                        // SearchExpressionValue becomes part of the format string between the
                        // qualified column and the value, e.g. "tCustomer.CustomerName = X".
                        // Braces in it would be read as format placeholders.
                        sFilterCondition += string.Format("{0} " + iSearchItem.SearchExpressionValue + " {1}",
                                            iSearchItem.TableName + "." + iSearchItem.ColumnName, iSearchItem.Value);
                    }
                }
            }
            // The filter text goes to GetMiniCustomerList as the condition; it is an empty string
            // when no item had a value.
            iProcessingStatus = GetMiniCustomerList(sFilterCondition, out xoDataTableObject);
            return iProcessingStatus;
        }


        /// <summary>
        /// FillDropDownForIDCardType
        /// </summary>
        /// <returns></returns>
        public static DataTable FillDropDownForIDCardType()
        {
            DataTable resultTable = new System.Data.DataTable();
            try
            {
                // A bool formats as "True", giving the condition "tIDCardType.Active = True".
                string CondtionIdCardType = string.Format("{0} = {1}",MCustomerBO.TableName_IDCardType + "." + Column_Active, true);
                CustomerDAL.selectIDCardTypeEmtities(CondtionIdCardType, out resultTable);
                if (resultTable != null && resultTable.Rows.Count > 0)
                {
                    // Only the second column of this placeholder row is set; its other columns
                    // stay empty.
                    DataRow row = resultTable.NewRow();
                    // The placeholder text the customer forms compare with, so an unchosen type is stored as none.
                    row[1] = ZalrodexConstants.GetResourceString("SelectDropDown");
                    resultTable.Rows.InsertAt(row, 0);

                    DataRow rowOther = resultTable.NewRow();
                    rowOther[1] = "Other";
                    // Index Count+1 is past the end, so InsertAt appends. With 3 rows from the
                    // database, the placeholder makes 4 and "Other" becomes the 5th.
                    resultTable.Rows.InsertAt(rowOther, resultTable.Rows.Count + 1);
                    // AcceptChanges marks the two added rows Unchanged, so they do not count as
                    // pending inserts.
                    resultTable.AcceptChanges();
                }
                else
                {
                    // With no rows, a fresh DataTable with no columns is returned, and no
                    // placeholder or "Other" row is added.
                    resultTable = new System.Data.DataTable();
                }
            }
            catch (Exception Ex)
            {
                // After logging, the method returns whatever table resultTable holds at the point
                // of failure.
                CProcessingStatus icProcessingStatus = EWSBO.SaveError(Ex, "FillDropDownForIDCardType", "MCCMBusiness.MCustomerBO");
            }
            return resultTable;

        }

        public static CProcessingStatus GetMiniCustomerList(out  DataTable xoDataTableObject)
        {
            // This overload passes null as the condition, not the empty string that
            // SearchCustomers passes.
            return GetMiniCustomerList(null, out xoDataTableObject);
        }

        /// <summary>
        /// GetMiniCustomerList
        /// </summary>
        /// <param name="xiCondition"></param>
        /// <param name="xiDataTableObject">Mini Customer DataTable</param>
        /// <returns></returns>
        public static CProcessingStatus GetMiniCustomerList(string xiCondition, out DataTable xiDataTableObject)
        {
            // The condition and the result table go straight through to
            // CustomerDAL.GetMiniCustomerList.
            CProcessingStatus iProcessingStatus = CustomerDAL.GetMiniCustomerList(xiCondition, out xiDataTableObject);
            return iProcessingStatus;
        }

        #endregion
    }
}

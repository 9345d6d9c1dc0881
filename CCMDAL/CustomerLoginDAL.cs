/*
 * Reads and writes customer login rows and builds the daily registration queries. insert and
 * update send the entity through the COLUMNS/GetValues pair, which must stay in the same order.
 * selectEntity runs the query from getSelectQuery through COleDbHelper. It then maps the first row
 * back with createEntity after initialization has reset every field. The write and select methods
 * report failure through a CProcessingStatus and the error log instead of throwing. Their out
 * results start as null, so they are defined on the error path too.
 */
using System;
using System.Data;
using System.Reflection;
using GaldaRio;
using GaldaRio.Data;
using GaldaRio.DataType;
using CCMEntities;

namespace CCMDAL
{
    /// <summary>
    /// Data access for tCustomerLogin, the login of each customer (UserId is the login name).
    /// </summary>
    public static class CustomerLoginDAL
    {
        #region Columns
        public const string TableName = "tCustomerLogin";
        public const string Column_CustomerLoginId = "CustomerLoginId";
        /// <summary>
        /// Writable columns, with the key CustomerLoginId left out; GetValues pairs with them by
        /// position. The UserId column holds the entity's LoginId.
        /// </summary>
        private static readonly string[] COLUMNS = { "CustomerId", "UserId", "Pwd", "Active", "SubmitDt", "PwdReset", "SecretQuestion", "SecretAnswer",
                                                     "UpdateDatetime", "FirstTimeUpdate", "LiveCustomerID", "IsEmailSend", "LoginType", "UserGUID" };
        #endregion

        #region Query Constants
        /// <summary>
        /// Key 42 gives "CustomerLoginId = 42". This serves both selectEntity by id and update's
        /// default condition.
        /// </summary>
        private const string CONDITION_CUSTOMERLOGINID = "CustomerLoginId = {0}";

        /// <summary>
        /// One row per terminal use. The inner joins drop sessions without a
        /// tCustomerSessionTerminal row. The LEFT JOIN keeps rows whose InUId has no tUser match,
        /// with EmployeeName null, and CStr returns LoginType as text. {0} sits between WHERE and
        /// ORDER BY, so it must be non-empty and carry no ordering. It must also qualify shared
        /// names such as CustomerId by table.
        /// </summary>
        private const string QUERY_DAILYREGISTEREDUSER_CCM = "SELECT tCustomerSession.SubmitDt AS [Date], tCustomer.CustomerName AS Name, tCustomer.Address1 AS Address, " +
                                                             "tCustomer.Phone AS ContactNumber, tCustomer.IDCardType, tCustomer.IDCardNo, tCustomerSessionTerminal.TerminalName, " +
                                                             "tCustomerSessionTerminal.FromDt AS TimeIn, tCustomerSessionTerminal.ToDt AS TimeOut, tUser.Name AS EmployeeName, " +
                                                             "CStr(tCustomerSession.LoginType) AS LoginType FROM ((tCustomerSession INNER JOIN tCustomer ON " +
                                                             "tCustomerSession.CustomerId = tCustomer.CustomerId) INNER JOIN tCustomerSessionTerminal ON " +
                                                             "tCustomerSession.CustomerSessionId = tCustomerSessionTerminal.CustomerSessionId) LEFT JOIN tUser ON " +
                                                             "tCustomerSession.InUId = tUser.UId WHERE {0} ORDER BY tCustomerSessionTerminal.FromDt";

        /// <summary>
        /// Lists only active invoices, one row per invoice, so a customer billed twice appears
        /// twice. {0} is ANDed after tInvoice.Active = True and must be non-empty, with no ORDER
        /// BY.
        /// </summary>
        private const string QUERY_DAILYREGISTEREDUSER = "SELECT tInvoice.InvoiceDate AS [Date], tCustomer.CustomerName AS Name, tCustomer.Address1 AS Address, " +
                                                         "tCustomer.Phone AS ContactNumber, tCustomer.IDCardType, tCustomer.IDCardNo, tInvoice.InvoiceNumber, tInvoice.TotalAmount " +
                                                         "FROM tInvoice INNER JOIN tCustomer ON tInvoice.CustomerId = tCustomer.CustomerId WHERE tInvoice.Active = True AND {0} " +
                                                         "ORDER BY tInvoice.InvoiceDate";
        #endregion

        #region Insert / Update / Delete
        /// <summary>
        /// Stores the value ParameterQuery.Insert returns as CustomerLoginId. After Success, the
        /// entity can go straight to update with no condition.
        /// </summary>
        public static CProcessingStatus insert(CustomerLoginEntity xiCustomerLogin)
        {
            CProcessingStatus lStatus = new CProcessingStatus(CProcessingStatus.Status.Success);
            try
            {
                xiCustomerLogin.CustomerLoginId = ParameterQuery.Insert(TableName, COLUMNS, GetValues(xiCustomerLogin));
            }
            catch (Exception lException)
            {
                lStatus.ProcessingStatus = CProcessingStatus.Status.Error;
                lStatus.Exception = lException;
                Log.ErrorLog(MethodInfo.GetCurrentMethod().ReflectedType.Name, MethodInfo.GetCurrentMethod().Name, lException.Message);
            }
            return lStatus;
        }

        /// <summary>
        /// Without a condition the row of the entity's CustomerLoginId is updated.
        /// </summary>
        public static CProcessingStatus update(CustomerLoginEntity xiCustomerLogin, string xiCondition, params string[] xiColumnsToUpdate)
        {
            CProcessingStatus lStatus = new CProcessingStatus(CProcessingStatus.Status.Success);
            try
            {
                // A blank condition with CustomerLoginId 42 gives "CustomerLoginId = 42". An
                // entity still holding int.MinValue from initialization would target
                // "CustomerLoginId = -2147483648". So the key must be set before relying on this
                // default.
                if (StringUtils.isNullOrEmpty(xiCondition, true))
                {
                    xiCondition = string.Format(CONDITION_CUSTOMERLOGINID, xiCustomerLogin.CustomerLoginId);
                }
                ParameterQuery.Update(TableName, COLUMNS, GetValues(xiCustomerLogin), xiCondition, xiColumnsToUpdate);
            }
            catch (Exception lException)
            {
                lStatus.ProcessingStatus = CProcessingStatus.Status.Error;
                lStatus.Exception = lException;
                Log.ErrorLog(MethodInfo.GetCurrentMethod().ReflectedType.Name, MethodInfo.GetCurrentMethod().Name, lException.Message);
            }
            return lStatus;
        }

        /// <summary>
        /// Deletes the rows matching xiCondition as given, with no default condition. On failure
        /// the status becomes Error and the message goes to the log.
        /// </summary>
        public static CProcessingStatus delete(string xiCondition)
        {
            CProcessingStatus lStatus = new CProcessingStatus(CProcessingStatus.Status.Success);
            try
            {
                ParameterQuery.Delete(TableName, xiCondition);
            }
            catch (Exception lException)
            {
                lStatus.ProcessingStatus = CProcessingStatus.Status.Error;
                Log.ErrorLog(MethodInfo.GetCurrentMethod().ReflectedType.Name, MethodInfo.GetCurrentMethod().Name, lException.Message);
            }
            return lStatus;
        }
        #endregion

        #region Select
        public static int getCount(string xiCondition)
        {
            return ParameterQuery.GetCount(TableName, xiCondition);
        }

        public static string getSelectQuery(string xiCondition, params string[] xiColumnNames)
        {
            // Without xiColumnNames, the column choice is left to ParameterQuery.GetSelectQuery. A
            // narrowed list must still hold every column createEntity reads if the rows are mapped
            // into an entity.
            return ParameterQuery.GetSelectQuery(TableName, Column_CustomerLoginId, COLUMNS, xiCondition, xiColumnNames);
        }

        public static CProcessingStatus selectEntity(int xiCustomerLoginId, CustomerLoginEntity xiCustomerLogin)
        {
            // 7 gives the condition "CustomerLoginId = 7".
            return selectEntity(string.Format(CONDITION_CUSTOMERLOGINID, xiCustomerLoginId), xiCustomerLogin);
        }

        public static CProcessingStatus selectEntity(string xiCondition, CustomerLoginEntity xiCustomerLogin)
        {
            DataSet ldsResult;
            CProcessingStatus lStatus = selectEntities(xiCondition, out ldsResult);
            // Mapping runs only after a successful select. No match leaves the entity unchanged
            // and returns Success, since createEntity skips empty results. With several matches,
            // only the first row is read.
            if (lStatus.ProcessingStatus == CProcessingStatus.Status.Success)
            {
                lStatus = createEntity(ldsResult, xiCustomerLogin);
            }
            return lStatus;
        }

        public static CProcessingStatus selectEntities(string xiCondition, out DataSet xodsResult)
        {
            CProcessingStatus lStatus = new CProcessingStatus(CProcessingStatus.Status.Success);
            // Set before the try because an out parameter must be assigned on every path. After a
            // failed query it stays null.
            xodsResult = null;
            try
            {
                // A new COleDbHelper serves each call.
                xodsResult = new COleDbHelper().ExecuteDataset(getSelectQuery(xiCondition));
            }
            catch (Exception lException)
            {
                lStatus.ProcessingStatus = CProcessingStatus.Status.Error;
                Log.ErrorLog(MethodInfo.GetCurrentMethod().ReflectedType.Name, MethodInfo.GetCurrentMethod().Name, lException.Message);
            }
            return lStatus;
        }

        public static CProcessingStatus selectEntities(string xiCondition, out DataTable xodtResult, params string[] xiColumnNames)
        {
            CProcessingStatus lStatus = new CProcessingStatus(CProcessingStatus.Status.Success);
            xodtResult = null;
            try
            {
                // xiColumnNames narrows the select list, so the table may lack columns the entity
                // mapping needs.
                xodtResult = new COleDbHelper().ExecuteDataTable(getSelectQuery(xiCondition, xiColumnNames));
            }
            catch (Exception lException)
            {
                lStatus.ProcessingStatus = CProcessingStatus.Status.Error;
                Log.ErrorLog(MethodInfo.GetCurrentMethod().ReflectedType.Name, MethodInfo.GetCurrentMethod().Name, lException.Message);
            }
            return lStatus;
        }
        #endregion

        #region Daily registered users
        /// <summary>
        /// Who used which terminal when, with the ID card shown (full edition); the condition filters the
        /// customer session, customer and terminal rows.
        /// </summary>
        public static string getSelectQueryForDailyRegisteredUserCCM(string xiCondition)
        {
            return string.Format(QUERY_DAILYREGISTEREDUSER_CCM, xiCondition);
        }

        /// <summary>
        /// The customers billed on a day with their ID card (C2R edition); the condition filters tInvoice.
        /// </summary>
        public static CProcessingStatus GetDailyRegisteredUSerData(string xiCondition, out DataTable xodtResult)
        {
            CProcessingStatus lStatus = new CProcessingStatus(CProcessingStatus.Status.Success);
            xodtResult = null;
            try
            {
                // xiCondition filters the invoice rows, for example by tInvoice.InvoiceDate. The
                // table stays null if the query fails.
                xodtResult = new COleDbHelper().ExecuteDataTable(string.Format(QUERY_DAILYREGISTEREDUSER, xiCondition));
            }
            catch (Exception lException)
            {
                lStatus.ProcessingStatus = CProcessingStatus.Status.Error;
                Log.ErrorLog(MethodInfo.GetCurrentMethod().ReflectedType.Name, MethodInfo.GetCurrentMethod().Name, lException.Message);
            }
            return lStatus;
        }
        #endregion

        #region Entity
        /// <summary>
        /// Resets every field to its empty marker: int.MinValue for ids, DateTime.MinValue for
        /// dates, null for text, false for flags, with Active true and LoginType 0.
        /// createEntity(DataSet) calls it first. A field the row leaves unread, such as an absent
        /// UserGUID, therefore keeps these values rather than earlier ones.
        /// </summary>
        public static void initialization(CustomerLoginEntity xiCustomerLogin)
        {
            xiCustomerLogin.CustomerLoginId = int.MinValue;
            xiCustomerLogin.CustomerId = int.MinValue;
            xiCustomerLogin.LoginId = null;
            xiCustomerLogin.Pwd = null;
            xiCustomerLogin.Active = true;
            xiCustomerLogin.SubmitDt = DateTime.MinValue;
            xiCustomerLogin.PwdReset = false;
            xiCustomerLogin.SecretQuestion = null;
            xiCustomerLogin.SecretAnswer = null;
            xiCustomerLogin.UpdateDatetime = DateTime.MinValue;
            xiCustomerLogin.FirstTimeUpdate = false;
            xiCustomerLogin.LiveCustomerID = int.MinValue;
            xiCustomerLogin.IsEmailSend = false;
            xiCustomerLogin.LoginType = 0;
            xiCustomerLogin.UserGUID = null;
        }

        public static CProcessingStatus createEntity(DataSet xidsResultSet, CustomerLoginEntity xiCustomerLogin)
        {
            CProcessingStatus lStatus = new CProcessingStatus(CProcessingStatus.Status.Success);
            // An empty result neither resets nor fills the entity and still returns Success.
            if (CDBUtils.datasetHasRows(xidsResultSet))
            {
                initialization(xiCustomerLogin);
                // Only the first row is mapped.
                lStatus = createEntity(xidsResultSet.Tables[0].Rows[0], xiCustomerLogin);
            }
            return lStatus;
        }

        public static CProcessingStatus createEntity(DataRow xidrRow, CustomerLoginEntity xiCustomerLogin)
        {
            CProcessingStatus lStatus = new CProcessingStatus(CProcessingStatus.Status.Success);
            try
            {
                // A missing column or an unexpected type throws inside the try and turns the
                // status to Error. Fields set before that point keep their new values; later ones
                // keep what they had.
                xiCustomerLogin.CustomerLoginId = (int)CDBUtils.convertDBTo(xidrRow[Column_CustomerLoginId], CDBUtils.DataType.Integer);
                xiCustomerLogin.CustomerId = (int)CDBUtils.convertDBTo(xidrRow["CustomerId"], CDBUtils.DataType.Integer);
                // The UserId column fills LoginId.
                xiCustomerLogin.LoginId = (string)CDBUtils.convertDBTo(xidrRow["UserId"], CDBUtils.DataType.String);
                xiCustomerLogin.Pwd = (string)CDBUtils.convertDBTo(xidrRow["Pwd"], CDBUtils.DataType.String);
                xiCustomerLogin.Active = (bool)CDBUtils.convertDBTo(xidrRow["Active"], CDBUtils.DataType.Boolean);
                xiCustomerLogin.SubmitDt = (DateTime)CDBUtils.convertDBTo(xidrRow["SubmitDt"], CDBUtils.DataType.DateTime);
                xiCustomerLogin.PwdReset = (bool)CDBUtils.convertDBTo(xidrRow["PwdReset"], CDBUtils.DataType.Boolean);
                xiCustomerLogin.SecretQuestion = (string)CDBUtils.convertDBTo(xidrRow["SecretQuestion"], CDBUtils.DataType.String);
                xiCustomerLogin.SecretAnswer = (string)CDBUtils.convertDBTo(xidrRow["SecretAnswer"], CDBUtils.DataType.String);
                xiCustomerLogin.UpdateDatetime = (DateTime)CDBUtils.convertDBTo(xidrRow["UpdateDatetime"], CDBUtils.DataType.DateTime);
                xiCustomerLogin.FirstTimeUpdate = (bool)CDBUtils.convertDBTo(xidrRow["FirstTimeUpdate"], CDBUtils.DataType.Boolean);
                xiCustomerLogin.LiveCustomerID = (int)CDBUtils.convertDBTo(xidrRow["LiveCustomerID"], CDBUtils.DataType.Integer);
                xiCustomerLogin.IsEmailSend = (bool)CDBUtils.convertDBTo(xidrRow["IsEmailSend"], CDBUtils.DataType.Boolean);
                xiCustomerLogin.LoginType = (int)CDBUtils.convertDBTo(xidrRow["LoginType"], CDBUtils.DataType.Integer);
                // UserGUID is the only optional column. A table selected without it still maps,
                // leaving UserGUID as initialization set it, or as it was when this overload is
                // called directly.
                if (xidrRow.Table.Columns.Contains("UserGUID"))
                    xiCustomerLogin.UserGUID = (string)CDBUtils.convertDBTo(xidrRow["UserGUID"], CDBUtils.DataType.String);
            }
            catch (Exception lException)
            {
                lStatus.ProcessingStatus = CProcessingStatus.Status.Error;
                Log.ErrorLog(MethodInfo.GetCurrentMethod().ReflectedType.Name, MethodInfo.GetCurrentMethod().Name, lException.Message);
            }
            return lStatus;
        }

        /// <summary>
        /// Same order as COLUMNS: index 1 is LoginId for UserId, and index 13 is UserGUID. A value
        /// out of place is written into the wrong column.
        /// </summary>
        private static object[] GetValues(CustomerLoginEntity xiCustomerLogin)
        {
            return new object[] { xiCustomerLogin.CustomerId, xiCustomerLogin.LoginId, xiCustomerLogin.Pwd, xiCustomerLogin.Active, xiCustomerLogin.SubmitDt,
                xiCustomerLogin.PwdReset, xiCustomerLogin.SecretQuestion, xiCustomerLogin.SecretAnswer, xiCustomerLogin.UpdateDatetime,
                xiCustomerLogin.FirstTimeUpdate, xiCustomerLogin.LiveCustomerID, xiCustomerLogin.IsEmailSend, xiCustomerLogin.LoginType, xiCustomerLogin.UserGUID };
        }
        #endregion
    }
}

/*
 * Reads and writes customer rows and builds the SQL behind the customer lists, session searches
 * and reports. Writes go through ParameterQuery with COLUMNS and GetValues, two arrays paired by
 * position. Reads take one of two paths. One selects those columns plus CustomerId and maps the
 * first row onto a CustomerEntity in createEntity. The other formats a caller's SQL condition into
 * one of the query constants and returns the table. The condition helpers at the end produce
 * condition text in that form, with values quoted by CDBUtils.
 */
using System;
using System.Data;
using System.Reflection;
using GaldaRio;
using GaldaRio.Data;
using CCMEntities;

namespace CCMDAL
{
    /// <summary>
    /// Data access for tCustomer, with the customer lists and reports built on it.
    /// </summary>
    public static class CustomerDAL
    {
        #region Columns
        public const string TableName = "tCustomer";
        public const string Column_CustomerId = "CustomerId";
        /// <summary>
        /// Writable columns, with CustomerId left out. GetValues must list entity values in exactly
        /// this order, so a new column needs its value at the same index there. createEntity reads
        /// these same names back.
        /// </summary>
        private static readonly string[] COLUMNS = { "CustomerName", "Address1", "Address2", "Address3", "CityId", "PinCode", "Phone", "Email", "DOB", "Gender",
                                                     "IDCardType", "IDCardNo", "PhotoURL", "IDCardPhotoURL", "Active", "CustomerStatusId", "CustomerTypeId",
                                                     "OtherInformation", "IsBlockCustomer", "CustomerTypeStatus", "IsVerified" };
        #endregion

        #region Query Constants
        /// <summary>
        /// Names columns of both tCustomer and tCustomerLogin, so every query that uses it must
        /// join both tables.
        /// </summary>
        private const string CUSTOMERDETAILS_COLUMNS = "tCustomer.CustomerId, tCustomer.CustomerName, tCustomer.Address1, tCustomer.Address2, tCustomer.Address3, " +
                                                       "tCustomer.PinCode, tCustomer.Phone, tCustomer.Email, tCustomer.DOB, tCustomer.Gender, tCustomer.IDCardType, " +
                                                       "tCustomer.IDCardNo, tCustomer.PhotoURL, tCustomer.IDCardPhotoURL, tCustomer.OtherInformation, tCustomer.CustomerTypeId, " +
                                                       "tCustomer.IsBlockCustomer, tCustomerLogin.UserId, tCustomerLogin.SubmitDt";

        /// <summary>
        /// {0} is the whole WHERE clause and must be non-empty. The LEFT JOIN keeps customers
        /// without a login, with UserId and SubmitDt null. A customer with two login rows appears
        /// twice. CustomerId must be qualified by table in the condition, since both tables have
        /// it.
        /// </summary>
        private const string QUERY_CUSTOMERDETAILS = "SELECT " + CUSTOMERDETAILS_COLUMNS + " FROM tCustomer LEFT JOIN tCustomerLogin ON " +
                                                     "tCustomer.CustomerId = tCustomerLogin.CustomerId WHERE {0}";

        /// <summary>
        /// The join is wrapped in the derived table tCustomerDetail so {0} can use bare names such
        /// as CustomerName or Active. ORDER BY follows {0}, so the condition must not carry one.
        /// Active is selected only here.
        /// </summary>
        private const string QUERY_EXPORTCUSTOMERDETAILS = "SELECT * FROM (SELECT " + CUSTOMERDETAILS_COLUMNS + ", tCustomer.Active FROM tCustomer LEFT JOIN tCustomerLogin ON " +
                                                           "tCustomer.CustomerId = tCustomerLogin.CustomerId) AS tCustomerDetail WHERE {0} ORDER BY CustomerName";

        /// <summary>
        /// Session ids with their customer; {0} is a condition on its own column names (SessionId, CustomerId ...).
        /// </summary>
        private const string QUERY_SESSIONCUSTOMER = "SELECT * FROM (SELECT tSession.SessionId, tSession.SessionStatus AS Status, tSession.SubmitDT AS SessionDate, " +
                                                     "tSession.PaidTime, " + CUSTOMERDETAILS_COLUMNS + " FROM (tSession INNER JOIN tCustomer ON " +
                                                     "tSession.CustomerId = tCustomer.CustomerId) LEFT JOIN tCustomerLogin ON tCustomer.CustomerId = tCustomerLogin.CustomerId) " +
                                                     "AS tSessionCustomer WHERE {0} ORDER BY SessionId DESC";

        /// <summary>
        /// This query already has its own WHERE, so a caller's condition is joined with AND.
        /// CreditAmount sums the customer's active tCredit rows. SQL SUM over no rows gives NULL,
        /// so a customer without active credit gets NULL, not 0. CustomerType is NULL when
        /// CustomerTypeId has no tMCustomerType match.
        /// </summary>
        private const string QUERY_MINICUSTOMERLIST = "SELECT tCustomer.CustomerId, tCustomer.CustomerName, tCustomerLogin.UserId, tCustomerLogin.SubmitDt, tCustomer.Phone, " +
                                                      "tCustomer.IsBlockCustomer, tCustomer.Gender, tCustomer.Email, tCustomer.CustomerTypeId, tMCustomerType.CustomerType, " +
                                                      "(SELECT SUM(tCredit.CreditAmount) FROM tCredit WHERE tCredit.IsActive = True AND tCredit.CustomerId = tCustomer.CustomerId) AS CreditAmount " +
                                                      "FROM (tCustomer LEFT JOIN tCustomerLogin ON tCustomer.CustomerId = tCustomerLogin.CustomerId) LEFT JOIN tMCustomerType ON " +
                                                      "tCustomer.CustomerTypeId = tMCustomerType.CustomerTypeId WHERE tCustomer.Active = True";

        /// <summary>
        /// Has no WHERE of its own; the condition is added through ParameterQuery.AppendWhere.
        /// </summary>
        private const string QUERY_IDCARDTYPE = "SELECT IDCardTypeId, IDCardTypeName FROM tIDCardType";
        private const string QUERY_APPEND_AND = " AND {0}";
        private const string ORDER_BY_CUSTOMERNAME = " ORDER BY tCustomer.CustomerName";
        /// <summary>
        /// {0} receives text already quoted by convertTextToDBString and {1} an integer literal, so
        /// neither placeholder adds quotes.
        /// </summary>
        private const string CONDITION_SYSTEMOBJECTSYNC = "SystemObjectID = {0} AND ServiceRequstID = {1}";
        private const string CONDITION_USERID = "UserId = {0}";
        private const string CONDITION_USERID_LIKE = "UserId LIKE {0}";
        #endregion

        #region Insert / Update
        /// <summary>
        /// Stores the value ParameterQuery.Insert returns as the entity's CustomerId. Failures
        /// never escape: the status turns to Error and keeps the exception.
        /// </summary>
        public static CProcessingStatus insert(CustomerEntity xiCustomer)
        {
            CProcessingStatus lStatus = new CProcessingStatus(CProcessingStatus.Status.Success);
            try
            {
                xiCustomer.CustomerId = ParameterQuery.Insert(TableName, COLUMNS, GetValues(xiCustomer));
            }
            catch (Exception lException)
            {
                lStatus.ProcessingStatus = CProcessingStatus.Status.Error;
                lStatus.Exception = lException;
                // ReflectedType.Name and Name give the class and running method, so the log entry
                // locates the failure without hard-coded text.
                Log.ErrorLog(MethodInfo.GetCurrentMethod().ReflectedType.Name, MethodInfo.GetCurrentMethod().Name, lException.Message);
            }
            return lStatus;
        }

        /// <summary>
        /// xiCondition is passed through unchanged. Unlike CustomerLoginDAL.update, there is no
        /// default to the entity's key, so the caller alone chooses which rows change.
        /// </summary>
        public static CProcessingStatus update(CustomerEntity xiCustomer, string xiCondition, params string[] xiColumnsToUpdate)
        {
            CProcessingStatus lStatus = new CProcessingStatus(CProcessingStatus.Status.Success);
            try
            {
                ParameterQuery.Update(TableName, COLUMNS, GetValues(xiCustomer), xiCondition, xiColumnsToUpdate);
            }
            catch (Exception lException)
            {
                lStatus.ProcessingStatus = CProcessingStatus.Status.Error;
                lStatus.Exception = lException;
                Log.ErrorLog(MethodInfo.GetCurrentMethod().ReflectedType.Name, MethodInfo.GetCurrentMethod().Name, lException.Message);
            }
            return lStatus;
        }
        #endregion

        #region Select
        public static CProcessingStatus selectEntities(string xiCondition, out DataTable xodtResult)
        {
            return ParameterQuery.GetTable(ParameterQuery.GetSelectQuery(TableName, Column_CustomerId, COLUMNS, xiCondition), out xodtResult);
        }

        /// <summary>
        /// The DataSet is created even when no table comes back, so callers never get a null
        /// DataSet. lStatus then tells whether the select failed.
        /// </summary>
        public static CProcessingStatus selectEntities(string xiCondition, out DataSet xodsResult)
        {
            DataTable ldtResult;
            CProcessingStatus lStatus = selectEntities(xiCondition, out ldtResult);
            xodsResult = new DataSet();
            if (ldtResult != null)
            {
                xodsResult.Tables.Add(ldtResult);
            }
            return lStatus;
        }

        public static void createEntity(DataSet xidsResultSet, CustomerEntity xiCustomer)
        {
            // An empty result leaves the entity as passed in, with nothing returned to report it.
            if (!CDBUtils.datasetHasRows(xidsResultSet))
            {
                return;
            }
            // Only the first row is used, and it must carry CustomerId and every name in COLUMNS,
            // as selectEntities asks for. There is no catch here. A missing column makes the
            // DataRow indexer throw ArgumentException, and that exception reaches the caller.
            DataRow lRow = xidsResultSet.Tables[0].Rows[0];
            xiCustomer.CustomerId = (int)CDBUtils.convertDBTo(lRow[Column_CustomerId], CDBUtils.DataType.Integer);
            xiCustomer.CustomerName = (string)CDBUtils.convertDBTo(lRow["CustomerName"], CDBUtils.DataType.String);
            xiCustomer.Address1 = (string)CDBUtils.convertDBTo(lRow["Address1"], CDBUtils.DataType.String);
            xiCustomer.Address2 = (string)CDBUtils.convertDBTo(lRow["Address2"], CDBUtils.DataType.String);
            xiCustomer.Address3 = (string)CDBUtils.convertDBTo(lRow["Address3"], CDBUtils.DataType.String);
            xiCustomer.CityId = (int)CDBUtils.convertDBTo(lRow["CityId"], CDBUtils.DataType.Integer);
            xiCustomer.PinCode = (int)CDBUtils.convertDBTo(lRow["PinCode"], CDBUtils.DataType.Integer);
            // The Phone column fills MobileNo, matching its position in GetValues.
            xiCustomer.MobileNo = (string)CDBUtils.convertDBTo(lRow["Phone"], CDBUtils.DataType.String);
            xiCustomer.Email = (string)CDBUtils.convertDBTo(lRow["Email"], CDBUtils.DataType.String);
            xiCustomer.DOB = (DateTime)CDBUtils.convertDBTo(lRow["DOB"], CDBUtils.DataType.DateTime);
            xiCustomer.Gender = (string)CDBUtils.convertDBTo(lRow["Gender"], CDBUtils.DataType.String);
            xiCustomer.IDCardType = (string)CDBUtils.convertDBTo(lRow["IDCardType"], CDBUtils.DataType.String);
            xiCustomer.IDCardNo = (string)CDBUtils.convertDBTo(lRow["IDCardNo"], CDBUtils.DataType.String);
            xiCustomer.PhotoURL = (string)CDBUtils.convertDBTo(lRow["PhotoURL"], CDBUtils.DataType.String);
            xiCustomer.IDCardPhotoURL = (string)CDBUtils.convertDBTo(lRow["IDCardPhotoURL"], CDBUtils.DataType.String);
            xiCustomer.Active = (bool)CDBUtils.convertDBTo(lRow["Active"], CDBUtils.DataType.Boolean);
            xiCustomer.CustomerStatusId = (int)CDBUtils.convertDBTo(lRow["CustomerStatusId"], CDBUtils.DataType.Integer);
            xiCustomer.CustomerTypeId = (int)CDBUtils.convertDBTo(lRow["CustomerTypeId"], CDBUtils.DataType.Integer);
            xiCustomer.OtherInformation = (string)CDBUtils.convertDBTo(lRow["OtherInformation"], CDBUtils.DataType.String);
            xiCustomer.IsBlockCustomer = (bool)CDBUtils.convertDBTo(lRow["IsBlockCustomer"], CDBUtils.DataType.Boolean);
            xiCustomer.CustomerTypeStatus = (bool)CDBUtils.convertDBTo(lRow["CustomerTypeStatus"], CDBUtils.DataType.Boolean);
            xiCustomer.IsVerified = (bool)CDBUtils.convertDBTo(lRow["IsVerified"], CDBUtils.DataType.Boolean);
        }

        /// <summary>
        /// Active customers with login, registration date and type (C2R customer search); the condition is optional.
        /// </summary>
        public static CProcessingStatus GetMiniCustomerList(string xiCondition, out DataTable xodtResult)
        {
            // With "tCustomer.Gender = 'M'" the query ends "WHERE tCustomer.Active = True AND
            // tCustomer.Gender = 'M' ORDER BY tCustomer.CustomerName". With a null or empty
            // condition it ends "WHERE tCustomer.Active = True ORDER BY tCustomer.CustomerName".
            string lsQuery = QUERY_MINICUSTOMERLIST;
            if (!string.IsNullOrEmpty(xiCondition))
            {
                lsQuery += string.Format(QUERY_APPEND_AND, xiCondition);
            }
            return ParameterQuery.GetTable(lsQuery + ORDER_BY_CUSTOMERNAME, out xodtResult);
        }

        public static void selectIDCardTypeEmtities(string xiCondition, out DataTable xodtResult)
        {
            ParameterQuery.GetTable(ParameterQuery.AppendWhere(QUERY_IDCARDTYPE, xiCondition), out xodtResult);
        }
        #endregion

        #region Reports
        /// <summary>
        /// Customers with their login; the condition is on tCustomer/tCustomerLogin and may end in an ORDER BY.
        /// </summary>
        public static CProcessingStatus GetCustomerDetails(string xiCondition, out DataTable xodtResult)
        {
            // string.Format fills only {0}. Braces inside xiCondition are copied as they are,
            // since they sit in an argument, not in the format.
            return ParameterQuery.GetTable(string.Format(QUERY_CUSTOMERDETAILS, xiCondition), out xodtResult);
        }

        public static CProcessingStatus GetFilterCustomerDataForReport(string xiCondition, out DataTable xodtResult)
        {
            return GetCustomerDetails(xiCondition, out xodtResult);
        }

        public static CProcessingStatus GetFilterDataForExportAllCustomerDetailReport(string xiCondition, out DataTable xodtResult)
        {
            // Rows include Active and come ordered by CustomerName, so a condition such as "Active
            // = True" works by bare name.
            return ParameterQuery.GetTable(string.Format(QUERY_EXPORTCUSTOMERDETAILS, xiCondition), out xodtResult);
        }

        public static CProcessingStatus GetFilterDataForSearchSessionIDReport(string xiCondition, out DataTable xodtResult)
        {
            // One row per session. With "CustomerId = 12" it lists that customer's sessions,
            // highest SessionId first.
            return ParameterQuery.GetTable(string.Format(QUERY_SESSIONCUSTOMER, xiCondition), out xodtResult);
        }

        public static CProcessingStatus GetFilterDataForSearchSessionCustomerIDReport(string xiCondition, out DataTable xodtResult)
        {
            // Identical to GetFilterDataForSearchSessionIDReport; the condition alone decides what
            // is searched.
            return GetFilterDataForSearchSessionIDReport(xiCondition, out xodtResult);
        }

        public static CProcessingStatus GetFilterDataForSubReportSearchSessionIDReport(string xiCondition, out DataTable xodtResult)
        {
            // Fills {0} of CustomerSessionDAL.QUERY_SESSIONTERMINALS, so that constant must stay
            // reachable from here and keep its placeholder.
            return ParameterQuery.GetTable(string.Format(CustomerSessionDAL.QUERY_SESSIONTERMINALS, xiCondition), out xodtResult);
        }

        public static CProcessingStatus GetFilterDataForSubReportSearchSessionCustomerIDReport(string xiCondition, out DataTable xodtResult)
        {
            return GetFilterDataForSubReportSearchSessionIDReport(xiCondition, out xodtResult);
        }
        #endregion

        #region Conditions
        /// <summary>
        /// Condition for tSystemObjectSync: the sync rows of this customer and service request.
        /// </summary>
        public static string getSystemObjectSyncSelectQuery(string xiCustomerID, string xiServiceRequestID)
        {
            // ("17", "5") gives SystemObjectID = 17 as quoted text AND ServiceRequstID = 5.
            // Convert.ToInt32 turns a null string into 0. It throws FormatException for
            // non-numeric text and OverflowException beyond int range.
            return string.Format(CONDITION_SYSTEMOBJECTSYNC, CDBUtils.convertTextToDBString(xiCustomerID), CDBUtils.convertIntegerToDBString(Convert.ToInt32(xiServiceRequestID)));
        }

        /// <summary>
        /// Condition for tCustomerLogin: the logins that start with the given text.
        /// </summary>
        public static string getCustomerLoginCountbyPattern(string xiUserId)
        {
            // The % is added before quoting, so it sits inside the literal: "ram" matches ram,
            // raman and ramesh. A % inside xiUserId also acts as a wildcard. Only condition text
            // is returned; any counting is done by the query it is passed to.
            return string.Format(CONDITION_USERID_LIKE, CDBUtils.convertTextToDBString(xiUserId + "%"));
        }

        /// <summary>
        /// Condition for tCustomerLogin: the login of that name.
        /// </summary>
        public static string getCustomerLogin(string xiUserId)
        {
            return string.Format(CONDITION_USERID, CDBUtils.convertTextToDBString(xiUserId));
        }
        #endregion

        #region Values
        /// <summary>
        /// Order mirrors COLUMNS position by position: index 6 is MobileNo for Phone and index 8 is
        /// DOB. A value out of place is written into the wrong column.
        /// </summary>
        private static object[] GetValues(CustomerEntity xiCustomer)
        {
            return new object[] { xiCustomer.CustomerName, xiCustomer.Address1, xiCustomer.Address2, xiCustomer.Address3, xiCustomer.CityId, xiCustomer.PinCode,
                xiCustomer.MobileNo, xiCustomer.Email, xiCustomer.DOB, xiCustomer.Gender, xiCustomer.IDCardType, xiCustomer.IDCardNo, xiCustomer.PhotoURL,
                xiCustomer.IDCardPhotoURL, xiCustomer.Active, xiCustomer.CustomerStatusId, xiCustomer.CustomerTypeId, xiCustomer.OtherInformation,
                xiCustomer.IsBlockCustomer, xiCustomer.CustomerTypeStatus, xiCustomer.IsVerified };
        }
        #endregion
    }
}

/*
 * Builds SQL text for the tInvoice table and runs it through COleDbHelper. It covers inserting
 * with read-back, column-selective updates, scalar lookups, and several report and pending-invoice
 * queries that join invoice details, sessions, customers and users. Every public method creates
 * its own helper, formats a query from the string constants and catches all exceptions, logging
 * the method name and message to file instead of rethrowing. Status-returning methods start at
 * Success and switch to Fail in the catch; the others fall back to null, 0, an empty string or
 * int.MinValue. Insert chains GetInsertQuery, the one-argument GetSelectQuery and CreateEntity to
 * copy the stored row back into the caller's entity.
 */
using System;
using System.Globalization;
using System.Reflection;
using System.Data;
using GaldaRio;
using GaldaRio.Data;
using GaldaRio.DataType;
using APPEntities = CCMEntities;
using LogType = GaldaRio.Log.LogType;

namespace CCMDAL
{
    /// <summary>
    /// Data Access Layer class for Invoice
    /// </summary>
    public static class InvoiceDAL
    {
        #region Constant Variables

        /// <summary>
        /// Invoice table name.
        /// </summary>
        public const string TableName = "tInvoice";

        /// <summary>
        /// Column name Invoice
        /// </summary>
        public const string Column_InvoiceId = "InvoiceId";

        /// <summary>
        /// Column name Invoice
        /// </summary>
        public const string Column_InvoiceDate = "InvoiceDate";

        /// <summary>
        /// Column name Invoice
        /// </summary>
        public const string Column_CustomerId = "CustomerId";

        /// <summary>
        /// Column name Invoice
        /// </summary>
        public const string Column_TotalAmount = "TotalAmount";

        /// <summary>
        /// Column name Invoice
        /// </summary>
        public const string Column_InvoiceNumber = "InvoiceNumber";

        /// <summary>
        /// Colum name Invoice
        /// </summary>
        public const string Column_CustomerName = "CustomerName";

        /// <summary>
        /// Colum name Invoice
        /// </summary>
        public const string Column_CustomerAddress = "CustomerAddress";

        /// <summary>
        /// Column name Invoice
        /// </summary>
        public const string Column_AdjustmentAmount = "AdjustmentAmount";

        /// <summary>
        /// Column name Invoice
        /// </summary>
        public const string Column_PreviousBalance = "PreviousBalance";

        /// <summary>
        /// Column name Invoice
        /// </summary>
        public const string Column_AdjustmentNote = "AdjustmentNote";

        /// <summary>
        /// Column name Invoice
        /// </summary>
        public const string Column_InUId = "InUId";

        /// <summary>
        /// Column name Invoice
        /// </summary>
        public const string Column_OutUId = "OutUId";

        /// <summary>
        /// Column name Invoice
        /// </summary>
        public const string Column_InvoiceComplete = "InvoiceComplete";

        /// <summary>
        /// Column name Invoice
        /// </summary>
        public const string Column_Extra1 = "Extra1";

        /// <summary>
        /// Column name Invoice
        /// </summary>
        public const string Column_SubmitDt = "SubmitDt";

        /// <summary>
        /// Column name Invoice
        /// </summary>
        public const string Column_Active = "Active";

        /// <summary>
        /// Column name Invoice
        /// </summary>
        public const string Column_OtherProductPrice = "OtherProductPrice";

        #endregion

        #region Insert

        /// <summary>
        /// Query to insert into Invoice table.
        /// </summary>
        private const string QUERY_INSERT = "INSERT INTO tInvoice"
                                          + "(InvoiceDate,CustomerId,TotalAmount,InvoiceNumber,CustomerName,CustomerAddress,AdjustmentAmount,AdjustmentNote,PreviousBalance,"
                                          + "InUId,OutUId,InvoiceComplete,Extra1,SubmitDt,Active,OtherProductPrice)"
                                          + "VALUES({0},{1},{2},{3},{4},{5},{6},{7},{8},{9},{10},{11},{12},now(),{13},{14})";

        /// <summary>
        /// Query to select from Invoice table.
        /// </summary>
        private const string QUERY_SELECT = @"SELECT InvoiceId, InvoiceDate, CustomerId, TotalAmount, InvoiceNumber, CustomerName, "
                                          + @"CustomerAddress, AdjustmentAmount, AdjustmentNote, PreviousBalance, InUId, OutUId, InvoiceComplete, Extra1, SubmitDt, Active ,OtherProductPrice "
                                          + @" FROM tInvoice";

        /// <summary>
        /// Query to get the Invoice number
        /// </summary>
        private const string QUERY_MAX_INVOICENUMBER = "SELECT max(CLng(InvoiceNumber)) FROM tInvoice";


        /// <summary>
        /// Query for select Invoice number Query.
        /// </summary>
        private const string QUERY_SELECT_INVOICENUMBER = @"SELECT InvoiceNumber FROM tInvoice WHERE {0}";

        /// <summary>
        /// Query for select pending invoices
        /// </summary>
        private const string QUERY_PENDING_INVOICE = @"SELECT tInvoice.InvoiceId , tInvoice.CustomerId , tCustomer.CustomerName , tCustomerSessionTerminal.TerminalName , 
tCustomer.CustomerTypeStatus FROM ((((tInvoice INNER JOIN ( SELECT MAX(CustomerSessionTerminalId) AS CSId, tInvoiceDetail.InvoiceId FROM tInvoiceDetail 
INNER JOIN tCustomerSessionTerminal ON tInvoiceDetail.CustomerSessionId = tCustomerSessionTerminal.CustomerSessionId WHERE tInvoiceDetail.Active = True 
GROUP BY tInvoiceDetail.InvoiceId) AS InvoiceSession ON tInvoice.InvoiceId = InvoiceSession.InvoiceId) INNER JOIN tCustomerSessionTerminal 
ON tCustomerSessionTerminal.CustomerSessionTerminalId = InvoiceSession.CSId) INNER JOIN tCustomer ON tInvoice.CustomerId = tCustomer.CustomerId) 
LEFT  JOIN tTempSession ON tTempSession.CustomerSessionId = tCustomerSessionTerminal.CustomerSessionId) WHERE tTempSession.TempSessionId IS NULL 
AND tInvoice.Active = True AND InvoiceComplete = False";

        /// <summary>
        /// Query for and condition 
        /// </summary>
        private const string CONDITION_AND = " AND {0}";

        /// <summary>
        /// Query for Invoice count.Count the Invoice Record
        /// </summary>
        private const string QUERY_COUNT = "SELECT COUNT(1) FROM tInvoice";

        /// <summary>
        /// Query for append Where 
        /// </summary>
        private const string QUERY_APPEND_WHERE = " WHERE {0} ";

        /// <summary>
        /// Query for select tCustomer for having discount
        /// </summary>
        private const string QUERY_CUSTOMER_HAVING_DISCOUNT = @"Select distinct tInvoice.CustomerId, tCustomerLogin.UserId, IIF(tCustomer.CustomerName IS NULL, 
tInvoice.CustomerName,tCustomer.CustomerName) as [CustomerName], tCustomer.CustomerTypeId FROM tInvoice Left Join (tCustomer Left Join tCustomerLogin on 
tCustomer.CustomerId = tCustomerLogin.CustomerId) On tInvoice.CustomerId = tCustomer.CustomerId WHERE tCustomerLogin.CustomerId = tInvoice.CustomerId And 
tInvoice.Active = True And tInvoice.AdjustmentAmount is not null And tInvoice.InvoiceComplete = True Order by IIF(tCustomer.CustomerName IS NULL, 
tInvoice.CustomerName,tCustomer.CustomerName) Asc";

        /// <summary>
        /// Query to get the data for Discount-Report
        /// </summary>
        private const string QUERY_ADJUSTMENT_REPORT = @"Select Cstr(Format$ (InvoiceDate,""{0}"")) as AdjDate, IIF(tCustomer.CustomerName IS NULL,
tInvoice.CustomerName,tCustomer.CustomerName) as [CustomerName],AdjustmentAmount as DiscountPrice, AdjustmentNote as Remark, tInUser.Name as LogInStaffName,
tOutUser.Name as LogOutStaffName FROM ((tInvoice LEFT JOIN tCustomer ON tInvoice.CustomerId = tCustomer.CustomerId) LEFT JOIN tUser AS tInUser ON
tInvoice.InUId = tInUser.UId) LEFT JOIN tUser AS tOutUser ON tInvoice.OutUId = tOutUser.UId WHERE Int([InvoiceDate])
Between #{1}# and #{2}# And tInvoice.Active = True And AdjustmentAmount is not null And AdjustmentAmount <> 0 And InvoiceComplete = True";

        /// <summary>
        /// Query to select from Invoice and InvoiceDetail
        /// </summary>
        private const string QUERY_INVOICE_DETAILS = @"SELECT tInvoiceDetail.ItemId , tInvoice.InvoiceId , tInvoiceDetail.ItemTypeId , Quanity , Price , 
InvoiceNumber , tInvoice.SubmitDt , ItemName , AvailableQuantity , TotalAmount , InvoiceDate , AdjustmentAmount , PreviousBalance , InvoiceComplete 
FROM ((tInvoice INNER JOIN tInvoiceDetail ON tInvoice.InvoiceId = tInvoiceDetail.InvoiceId) LEFT JOIN tItem ON 
tInvoiceDetail.ItemId = tItem.ItemId) WHERE tInvoice.Active = True AND tInvoiceDetail.Active = True";

        /// <summary>
        /// Query to select total Amount of the Product and Services
        /// </summary>
        private const string QUERY_TOTAL_PRODUCT_AMOUNT = @"SELECT Price , Quanity , CustomerSessionId FROM 
((tInvoice INNER JOIN tInvoiceDetail ON tInvoice.InvoiceId = tInvoiceDetail.InvoiceId) LEFT JOIN tItem ON tInvoiceDetail.ItemId = tItem.ItemId) 
WHERE tInvoiceDetail.Active = True AND tInvoiceDetail.Active = True AND CustomerId = {0} AND InvoiceComplete = False";

        /// <summary>
        /// Query to select InUId
        /// </summary>
        private const string QUERY_SELECT_INUID = @"SELECT InUId FROM tInvoice WHERE {0}";

        /// <summary>
        /// Query to select invoiceId
        /// </summary>
        private const string QUERY_SELECT_INVOICEID = @" SELECT InvoiceID FROM tInvoice WHERE ACTIVE = True AND InvoiceComplete = False AND CustomerId = {0}";

        /// <summary>
        /// Query to update Incomplete Invoice
        /// </summary>
        private const string QUERY_UPDATE_INCOMPLETE_INVOICE = @"UPDATE tInvoice SET tInvoice.InvoiceComplete = True , tInvoice.OutUId = tInvoice.InUId WHERE tInvoice.CustomerId NOT IN ( SELECT CustomerId FROM tTempSession)
                                AND tInvoice.InvoiceComplete =False";

        /// <summary>
        /// Query to get identity 
        /// </summary>
        private const string QUERY_IDENTITY = @"Select @@Identity";

        /// <summary>
        /// Query to update Invoice
        /// </summary>
        private const string QUERY_UPDATE = " UPDATE tInvoice SET ";

        /// <summary>
        /// Query for comma separator
        /// </summary>
        private const string COMMASEAPARATOR = " , ";

        /// <summary>
        /// Format of a column update
        /// </summary>
        private const string FORMAT_UPDATE = " {0} {1} = {2} ";

        /// <summary>
        /// Query to select Invoice
        /// </summary>
        private const string QUERY_COLUMN_SELECT = " SELECT {0} FROM tInvoice ";

        /// <summary>
        /// Condition for InvoiceId
        /// </summary>
        public const string CONDITION_INVOICEID = "InvoiceId = {0}";

        /// <summary>
        /// Date time format contain 12hours
        /// </summary>
        private const string TIMEFORMAT_12HOUR = "h:nn:ss AM/PM";

        /// <summary>
        /// Date time format contain 24hours
        /// </summary>
        private const string TIMEFORMAT_24HOUR = "H:nn:ss";

        /// <summary>
        /// Time.format
        /// </summary>
        private const string TIMEFORMAT = "tt";

        /// <summary>
        /// And condition for CustomerId
        /// </summary> 
        private const string CONDITION_AND_CUSTOMERID = " AND tInvoice.CustomerId = {0}";

        /// <summary>
        /// And condition for Uid
        /// </summary> 
        private const string CONDITION_AND_UID = " AND (InUId = {0} OR OutUId = {0})";


        /// <summary>
        /// Order by invoiceto descending date
        /// </summary>  
        private const string ORDER_BY_INVOICEDATE = " ORDER BY InvoiceDate DESC";

        #endregion

        #region Methods

        /// <summary>
        /// Query Insert into Invoice.
        /// </summary>
        /// <param name="xiInvoice">Invoice Entity</param>
        /// <returns>Processing status</returns>
        public static CProcessingStatus Insert(APPEntities.InvoiceEntity xiInvoice)
        {
            // Starts as Success, so if the re-select finds no row the entity is left as passed and
            // Success is still returned.
            CProcessingStatus resultSet = new CProcessingStatus(CProcessingStatus.Status.Success);

            try
            {
                // The insert fills placeholders {0} to {14} only. SubmitDt is written by now()
                // inside the statement, so the entity's SubmitDt is ignored here and only arrives
                // through the read-back below.
                string insertQuery = GetInsertQuery(xiInvoice);

                COleDbHelper dbHelper = new COleDbHelper();

                // The helper runs the insert and then QUERY_IDENTITY, so the integer returned is
                // the InvoiceId the database generated for the new row; the read-back below
                // depends on it.
                int identity = dbHelper.ExecuteQueryWithIdentity(insertQuery.ToString(), QUERY_IDENTITY);

                // Example: an identity of 57 yields "InvoiceId = 57", which the one-argument
                // GetSelectQuery appends after WHERE to the full QUERY_SELECT column list.
                string condition = string.Format(CONDITION_INVOICEID, identity);

                insertQuery = GetSelectQuery(condition);

                // The result is a DataSet, which CreateEntity checks with CDBUtils.datasetHasRows
                // before reading Tables[0].Rows[0].
                DataSet tempDataset = dbHelper.ExecuteDataset(insertQuery.ToString());

                // CreateEntity copies the stored row into this same xiInvoice object, so the
                // caller sees the new InvoiceId, PrimaryKey and server-set SubmitDt; its status
                // replaces the Success set above.
                resultSet = CreateEntity(tempDataset, xiInvoice);
            }
            catch (Exception exc)
            {
                // Any failure while building, inserting or reading back ends here; if the insert
                // itself ran but the read-back threw, the row exists in tInvoice while Fail is
                // returned.
                resultSet.ProcessingStatus = CProcessingStatus.Status.Fail;
                Log.ErrorLog(MethodBase.GetCurrentMethod().ReflectedType.Name, MethodBase.GetCurrentMethod().Name, exc.Message, LogType.FILE);
            }
            return resultSet;
        }

        /// <summary>
        /// Method to Update Invoice .
        /// </summary>
        /// <param name="xiInvoice">Invoice Entity.</param>
        /// <param name="xiCondition">Condition.</param>
        /// <param name="xiColumnsToUpdate">Columns to be updated</param>
        /// <returns>Processing status</returns>
        public static CProcessingStatus Update(APPEntities.InvoiceEntity xiInvoice, string xiCondition, params string[] xiColumnsToUpdate)
        {
            // Success is returned whenever no exception is thrown; the number of rows the
            // statement changed is not reported.
            CProcessingStatus resultSet = new CProcessingStatus(CProcessingStatus.Status.Success);

            try
            {
                // A null or empty xiColumnsToUpdate writes every column, and an empty xiCondition
                // produces no WHERE, so both together write this entity's values into every row of
                // tInvoice.
                string insertQuery = GetUpdateQuery(xiInvoice, xiCondition, xiColumnsToUpdate);

                COleDbHelper dbHelper = new COleDbHelper();

                dbHelper.ExecuteQuery(insertQuery.ToString());
            }
            catch (Exception exc)
            {
                resultSet.ProcessingStatus = CProcessingStatus.Status.Fail;
                Log.ErrorLog(MethodBase.GetCurrentMethod().ReflectedType.Name, MethodBase.GetCurrentMethod().Name, exc.Message, LogType.FILE);
            }
            return resultSet;
        }

        /// <summary>
        /// Method to get the last Invoice record from DB
        /// </summary>
        /// <param name="xoInvoiceNumber">Invoice Number</param>
        /// <returns>Processing status</returns>
        public static CProcessingStatus GetLastInvoiceRecord(out string xoInvoiceNumber)
        {
            CProcessingStatus resultSet = new CProcessingStatus(CProcessingStatus.Status.Success);

            // Assigned before the try so the out parameter has a value on every path, including
            // the catch.
            xoInvoiceNumber = String.Empty;
            try
            {
                COleDbHelper dbHelper = new COleDbHelper();

                // QUERY_MAX_INVOICENUMBER applies CLng to each InvoiceNumber so the maximum is
                // numeric rather than textual: with numbers "9" and "10" it returns 10, where a
                // text maximum would pick "9".
                object rowInvoiceNumber = dbHelper.ExecuteScaler(QUERY_MAX_INVOICENUMBER);

                // An empty table has no maximum; if the helper returns DBNull rather than null,
                // DBNull's ToString is the empty string, so the out value is empty in both cases.
                if (rowInvoiceNumber != null)
                {
                    xoInvoiceNumber = rowInvoiceNumber.ToString();
                }
            }
            catch (Exception exc)
            {
                resultSet.ProcessingStatus = CProcessingStatus.Status.Fail;
                Log.ErrorLog(MethodBase.GetCurrentMethod().ReflectedType.Name, MethodBase.GetCurrentMethod().Name, exc.Message, LogType.FILE);
            }
            return resultSet;
        }

        /// <summary>
        /// Method to Get Pending Invoices
        /// </summary>
        /// <param name="xiCondition">Condition</param>
        /// <returns>Data Table object</returns>
        public static DataTable GetPendingInvoices(string xiCondition)
        {
            DataTable dtInvoice = null;

            // The query picks, for each invoice, the highest CustomerSessionTerminalId among the
            // sessions of its active detail rows. It joins that terminal for TerminalName and the
            // customer for name and type status. It keeps only active, incomplete invoices whose
            // session has no tTempSession row.
            string condition = QUERY_PENDING_INVOICE;

            if (!StringUtils.isNullOrEmpty(xiCondition, true))
            {
                // The caller's text is joined to the existing WHERE with AND, so it must be a bare
                // predicate without its own WHERE keyword, written against the joined tables'
                // column names.
                condition += string.Format(CONDITION_AND, xiCondition);
            }

            try
            {
                COleDbHelper dbHelper = new COleDbHelper();

                dtInvoice = dbHelper.ExecuteDataTable(condition);

                // An empty result is turned into null. Callers therefore see null both for no
                // pending invoices and for a failed query, and must check for it before reading
                // Rows.
                if (!(dtInvoice != null && dtInvoice.Rows.Count > 0))
                {
                    dtInvoice = null;
                }
            }
            catch (Exception exc)
            {
                Log.ErrorLog(MethodBase.GetCurrentMethod().ReflectedType.Name,
                    MethodBase.GetCurrentMethod().Name, exc.Message, LogType.FILE);
            }

            return dtInvoice;
        }

        /// <summary>
        /// Method to get Invoice Details
        /// </summary>
        /// <param name="xiCondition">condition</param>
        /// <param name="xoDataTableObject">Data Table object</param>
        /// <returns>Object of CmProcessingStatus</returns>
        public static CProcessingStatus GetInvoiceDetails(string xiCondition, out DataTable xoDataTableObject)
        {
            // Set before the try so the out table is null whenever the catch runs.
            xoDataTableObject = null;
            CProcessingStatus resultSet = new CProcessingStatus(CProcessingStatus.Status.Success);

            try
            {
                // QUERY_INVOICE_DETAILS returns one row per active detail line of an active
                // invoice. The LEFT JOIN to tItem keeps lines whose ItemId has no item row, with
                // ItemName and AvailableQuantity then null.
                string invoiceDetailQuery = QUERY_INVOICE_DETAILS;

                if (!StringUtils.isNullOrEmpty(xiCondition, true))
                {
                    // xiCondition follows AND just as in GetPendingInvoices, so it needs no WHERE
                    // and may refer to columns of tInvoice, tInvoiceDetail or tItem.
                    invoiceDetailQuery += string.Format(CONDITION_AND, xiCondition);
                }

                COleDbHelper dbHelper = new COleDbHelper();

                // The out table is whatever the helper returns; it stays null only when an
                // exception occurs first, and then the status is Fail.
                xoDataTableObject = dbHelper.ExecuteDataTable(invoiceDetailQuery);

            }
            catch (Exception exc)
            {
                resultSet.ProcessingStatus = CProcessingStatus.Status.Fail;
                Log.ErrorLog(MethodBase.GetCurrentMethod().ReflectedType.Name,
                    MethodBase.GetCurrentMethod().Name, exc.Message, LogType.FILE);
            }
            return resultSet;
        }

        /// <summary>
        /// Method to get data table for produce services
        /// </summary>
        /// <param name="xiCustomerId">Customer Id</param>
        /// <returns>Data Table object</returns>
        public static DataTable GetProduceServices(int xiCustomerId)
        {
            // Null is returned only when the query throws, because this method has no status
            // through which to report failure.
            DataTable dtProduceServices = null;
            try
            {
                // xiCustomerId is formatted into the query as an integer. The rows give Price,
                // Quanity and CustomerSessionId of the active detail lines on that customer's
                // incomplete invoices, and any totalling is left to the caller.
                string selectQuery = string.Format(QUERY_TOTAL_PRODUCT_AMOUNT, xiCustomerId);

                COleDbHelper dbHelper = new COleDbHelper();

                dtProduceServices = dbHelper.ExecuteDataTable(selectQuery);

            }
            catch (Exception exc)
            {
                Log.ErrorLog(MethodBase.GetCurrentMethod().ReflectedType.Name,
                    MethodBase.GetCurrentMethod().Name, exc.Message, LogType.FILE);
            }
            return dtProduceServices;
        }

        /// <summary>
        /// Method to get the customers having a discount
        /// </summary>
        /// <param name="oAdjustmentTable">Data Table</param>
        /// <returns>Processing status</returns>
        public static CProcessingStatus GetCustomersHavingDiscount(out DataTable oAdjustmentTable)
        {
            CProcessingStatus resultSet = new CProcessingStatus(CProcessingStatus.Status.Success);

            // Set before the try so the out table is null on failure.
            oAdjustmentTable = null;
            try
            {
                COleDbHelper dbHelper = new COleDbHelper();

                // Lists each customer once per login UserId among active, complete invoices with a
                // non-null AdjustmentAmount, zero included. The WHERE on tCustomerLogin.CustomerId
                // keeps only customers that have a login row despite the LEFT JOINs. The name
                // falls back to the invoice's stored CustomerName through IIF, and rows are
                // ordered by that name.
                oAdjustmentTable = dbHelper.ExecuteDataTable(QUERY_CUSTOMER_HAVING_DISCOUNT);

            }
            catch (Exception exc)
            {
                resultSet.ProcessingStatus = CProcessingStatus.Status.Fail;
                Log.ErrorLog(MethodBase.GetCurrentMethod().ReflectedType.Name, MethodBase.GetCurrentMethod().Name, exc.Message, LogType.FILE);
            }
            return resultSet;

        }

        /// <summary>
        /// Method to get Invoice Id from customer Id
        /// </summary>
        /// <param name="CustomerID">Customer Id</param>
        /// <returns>Invoice Id of the open invoice, 0 if none</returns>
        public static double GetInvoiceID(int CustomerID)
        {
            // 0 is the result when no open invoice is found and also when the lookup throws, so
            // callers can't tell these cases apart from the value.
            double returnValue = 0;
            try
            {
                // QUERY_SELECT_INVOICEID matches active, incomplete invoices of the customer and
                // has no ORDER BY, so when one customer has several open invoices, which InvoiceId
                // comes back is not fixed.
                string selectQuery = string.Format(QUERY_SELECT_INVOICEID, CustomerID);

                COleDbHelper dbHelper = new COleDbHelper();

                object resultSet = dbHelper.ExecuteScaler(selectQuery);

                if (!string.IsNullOrEmpty(resultSet.ToString()))
                {
                    // The scalar is converted with StringUtils.ObjectToDouble, so the id comes
                    // back as a double even though CreateEntity reads InvoiceId as Int32.
                    returnValue = StringUtils.ObjectToDouble(resultSet);
                }
            }
            catch (Exception exc)
            {
                Log.ErrorLog(MethodBase.GetCurrentMethod().ReflectedType.Name, MethodBase.GetCurrentMethod().Name, exc.Message, LogType.FILE);
            }
            return returnValue;

        }

        /// <summary>
        /// Method to get data for Discount report
        /// </summary>
        /// <param name="CustomerID">Customer Id</param>
        /// <param name="EmployeeID">Employee Id</param>
        /// <param name="FromDate">From Date</param>
        /// <param name="ToDate">To Date</param>
        /// <param name="oAdjustmentTable">Data Table object</param>
        /// <returns>Processing status</returns>
        public static CProcessingStatus GetDataForAdjustmentReport(string CustomerID, string EmployeeID, string FromDate, string ToDate, out DataTable oAdjustmentTable)
        {
            CProcessingStatus resultSet = new CProcessingStatus(CProcessingStatus.Status.Success);

            oAdjustmentTable = null;
            try
            {
                string timeFormat;

                // "tt" is the .NET AM/PM designator. When ZalrodexConstants.LongTimeFormat
                // contains it, the report uses the 12-hour pattern, otherwise the 24-hour one.
                // Both write minutes as "nn" because the pattern is evaluated by Format$ inside
                // the SQL, where "m" means month.
                if (ZalrodexConstants.LongTimeFormat.Contains(TIMEFORMAT))
                {
                    timeFormat = TIMEFORMAT_12HOUR;
                }
                else
                {
                    timeFormat = TIMEFORMAT_24HOUR;
                }

                // Example: ShortDateFormat "dd/MM/yyyy" with a long time format containing "tt"
                // gives "dd/MM/yyyy h:nn:ss AM/PM". This becomes {0} of QUERY_ADJUSTMENT_REPORT
                // inside Format$(InvoiceDate, ...) and produces the AdjDate text column.
                string dateFormat = ZalrodexConstants.ShortDateFormat + " " + timeFormat;

                // Both dates go inside #...# literals compared with Int([InvoiceDate]), which
                // drops the time part, so Between covers whole days: equal From and To return
                // every qualifying invoice of that day. Only active, complete invoices with a
                // non-zero AdjustmentAmount are kept, and tUser is joined twice to name the staff
                // behind InUId and OutUId.
                string selectquery = string.Format(QUERY_ADJUSTMENT_REPORT, dateFormat, GetDateLiteralText(FromDate), GetDateLiteralText(ToDate));

                // The test is against string.Empty only, so a null CustomerID reaches
                // GetIntegerText, whose int.Parse throws and turns the whole call into Fail with a
                // null table.
                if (CustomerID != string.Empty)
                {
                    selectquery += string.Format(CONDITION_AND_CUSTOMERID, GetIntegerText(CustomerID));
                }

                if (EmployeeID != string.Empty)
                {
                    // The employee filter matches invoices the user either logged in or logged
                    // out, because CONDITION_AND_UID places the same id in both comparisons.
                    selectquery += string.Format(CONDITION_AND_UID, GetIntegerText(EmployeeID));
                }

                // ORDER BY must follow every AND filter, so it is appended last; string.Format
                // with no arguments returns the text unchanged.
                selectquery += string.Format(ORDER_BY_INVOICEDATE);

                COleDbHelper dbHelper = new COleDbHelper();

                // The table holds AdjDate as formatted text, CustomerName, DiscountPrice, Remark,
                // LogInStaffName and LogOutStaffName, newest invoice first. A staff name is null
                // where InUId or OutUId has no tUser row.
                oAdjustmentTable = dbHelper.ExecuteDataTable(selectquery);
            }
            catch (Exception exc)
            {
                resultSet.ProcessingStatus = CProcessingStatus.Status.Fail;
                Log.ErrorLog(MethodBase.GetCurrentMethod().ReflectedType.Name, MethodBase.GetCurrentMethod().Name, exc.Message, LogType.FILE);
            }
            return resultSet;
        }

        /// <summary>
        /// Returns the date text for use inside a #...# date literal.
        /// </summary>
        /// <param name="xiDate">Date text</param>
        /// <returns>Date text</returns>
        private static string GetDateLiteralText(string xiDate)
        {
            // Rejecting any '#' keeps the value from closing the #...# literal early, so the text
            // between the two marks is always the whole argument. The ArgumentException is caught
            // by GetDataForAdjustmentReport and reported as Fail. A null passes through and
            // formats as empty text.
            if (xiDate != null && xiDate.IndexOf('#') >= 0)
            {
                throw new ArgumentException("Invalid date value.");
            }
            return xiDate;
        }

        /// <summary>
        /// Returns the integer text of an identifier value.
        /// </summary>
        /// <param name="xiValue">Identifier text</param>
        /// <returns>Integer text</returns>
        private static string GetIntegerText(string xiValue)
        {
            // The text is parsed with the current culture's integer rules, which allow surrounding
            // white space and a sign, and is written back with invariant digits, so " 42 " becomes
            // "42". Non-numeric or out-of-range text throws FormatException or OverflowException,
            // which the caller's catch reports as Fail.
            return int.Parse(xiValue, NumberStyles.Integer, CultureInfo.CurrentCulture).ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Method to get InsertQuery string variable
        /// </summary>
        /// <param name="xiInvoice">Invoice Entity</param>
        /// <returns>Insert Query</returns>
        private static string GetInsertQuery(APPEntities.InvoiceEntity xiInvoice)
        {
            // Arguments map to placeholders in QUERY_INSERT's column order: {0} InvoiceDate
            // through {12} Extra1, then now() for SubmitDt, {13} Active and {14}
            // OtherProductPrice. Adding a column means changing the column list, the VALUES list
            // and this argument list together.
            string insertQuery = QUERY_INSERT;
            // InvoiceComplete and Active are passed as plain bools, which format as True or False,
            // the literals the other queries compare against; every other value goes through the
            // CDBUtils converter for its type.
            insertQuery = string.Format(insertQuery, CDBUtils.convertDateToDBString(xiInvoice.InvoiceDate),
                                                      CDBUtils.convertIntegerToDBString(xiInvoice.CustomerId),
                                                      CDBUtils.convertDoubleToDBString(xiInvoice.TotalAmount),
                                                      CDBUtils.convertTextToDBString(xiInvoice.InvoiceNumber),
                                                      CDBUtils.convertTextToDBString(xiInvoice.CustomerName),
                                                      CDBUtils.convertTextToDBString(xiInvoice.CustomerAddress),
                                                      CDBUtils.convertDoubleToDBString(xiInvoice.AdjustmentAmount),
                                                      CDBUtils.convertTextToDBString(xiInvoice.AdjustmentNote),
                                                      CDBUtils.convertDoubleToDBString(xiInvoice.PreviousBalance),
                                                      CDBUtils.convertIntegerToDBString(xiInvoice.InUId),
                                                      CDBUtils.convertIntegerToDBString(xiInvoice.OutUId),
                                                      xiInvoice.InvoiceComplete,
                                                      CDBUtils.convertDoubleToDBString(xiInvoice.Extra1),
                                                      xiInvoice.Active,
                                                      CDBUtils.convertDoubleToDBString(xiInvoice.OtherProductPrice)
                                                      );
            return insertQuery;
        }

        /// <summary>
        /// Method to get UpdateQuery string variable
        /// </summary>
        /// <param name="xiInvoice">Invoice Entity</param>
        /// <param name="xiCondition">Condition</param>
        /// <param name="xiColumnsToUpdate">Columns to be updated</param>
        /// <returns>Update Query</returns>
        private static string GetUpdateQuery(APPEntities.InvoiceEntity xiInvoice, string xiCondition, params string[] xiColumnsToUpdate)
        {
            string columns = string.Empty;

            System.Text.StringBuilder updateQuery = new System.Text.StringBuilder();

            string seperator = string.Empty;

            if (xiColumnsToUpdate != null)
            {
                // The requested names are joined into one string, and each column below is chosen
                // when its name occurs anywhere in that string. Matching is therefore
                // case-sensitive and by substring, and the SET order always follows this method's
                // sequence, not the caller's.
                columns = string.Join(COMMASEAPARATOR, xiColumnsToUpdate);
            }

            // deleteAll is true for a null or empty array and then makes every test below pass,
            // writing all sixteen updatable columns; InvoiceId is never written.
            bool deleteAll = (xiColumnsToUpdate == null || xiColumnsToUpdate.Length == 0);

            updateQuery.Append(QUERY_UPDATE);

            if (deleteAll || columns.Contains(Column_InvoiceDate))
            {
                // The first column written gets the empty separator and every later one " , ", so
                // the list never starts with a comma. Example: requesting TotalAmount and Active
                // yields "SET TotalAmount = ... , Active = True" for an active entity, extra
                // spaces aside.
                updateQuery.AppendFormat(FORMAT_UPDATE, seperator, Column_InvoiceDate, CDBUtils.convertDateToDBString(xiInvoice.InvoiceDate));
                seperator = COMMASEAPARATOR;
            }

            if (deleteAll || columns.Contains(Column_CustomerId))
            {
                updateQuery.AppendFormat(FORMAT_UPDATE, seperator, Column_CustomerId, CDBUtils.convertIntegerToDBString(xiInvoice.CustomerId));
                seperator = COMMASEAPARATOR;
            }

            if (deleteAll || columns.Contains(Column_TotalAmount))
            {
                updateQuery.AppendFormat(FORMAT_UPDATE, seperator, Column_TotalAmount, CDBUtils.convertDoubleToDBString(xiInvoice.TotalAmount));
                seperator = COMMASEAPARATOR;
            }

            if (deleteAll || columns.Contains(Column_InvoiceNumber))
            {
                updateQuery.AppendFormat(FORMAT_UPDATE, seperator, Column_InvoiceNumber, CDBUtils.convertTextToDBString(xiInvoice.InvoiceNumber));
                seperator = COMMASEAPARATOR;
            }

            if (deleteAll || columns.Contains(Column_CustomerName))
            {
                updateQuery.AppendFormat(FORMAT_UPDATE, seperator, Column_CustomerName, CDBUtils.convertTextToDBString(xiInvoice.CustomerName));
                seperator = COMMASEAPARATOR;
            }

            if (deleteAll || columns.Contains(Column_CustomerAddress))
            {
                updateQuery.AppendFormat(FORMAT_UPDATE, seperator, Column_CustomerAddress, CDBUtils.convertTextToDBString(xiInvoice.CustomerAddress));
                seperator = COMMASEAPARATOR;
            }

            if (deleteAll || columns.Contains(Column_AdjustmentAmount))
            {
                updateQuery.AppendFormat(FORMAT_UPDATE, seperator, Column_AdjustmentAmount, CDBUtils.convertDoubleToDBString(xiInvoice.AdjustmentAmount));
                seperator = COMMASEAPARATOR;
            }

            if (deleteAll || columns.Contains(Column_AdjustmentNote))
            {
                updateQuery.AppendFormat(FORMAT_UPDATE, seperator, Column_AdjustmentNote, CDBUtils.convertTextToDBString(xiInvoice.AdjustmentNote));
                seperator = COMMASEAPARATOR;
            }

            if (deleteAll || columns.Contains(Column_PreviousBalance))
            {
                updateQuery.AppendFormat(FORMAT_UPDATE, seperator, Column_PreviousBalance, CDBUtils.convertDoubleToDBString(xiInvoice.PreviousBalance));
                seperator = COMMASEAPARATOR;
            }

            if (deleteAll || columns.Contains(Column_InUId))
            {
                updateQuery.AppendFormat(FORMAT_UPDATE, seperator, Column_InUId, CDBUtils.convertIntegerToDBString(xiInvoice.InUId));
                seperator = COMMASEAPARATOR;
            }

            if (deleteAll || columns.Contains(Column_OutUId))
            {
                updateQuery.AppendFormat(FORMAT_UPDATE, seperator, Column_OutUId, CDBUtils.convertIntegerToDBString(xiInvoice.OutUId));
                seperator = COMMASEAPARATOR;
            }

            if (deleteAll || columns.Contains(Column_InvoiceComplete))
            {
                // The bool is formatted directly as True or False rather than through a CDBUtils
                // converter.
                updateQuery.AppendFormat(FORMAT_UPDATE, seperator, Column_InvoiceComplete, xiInvoice.InvoiceComplete);
                seperator = COMMASEAPARATOR;
            }

            if (deleteAll || columns.Contains(Column_Extra1))
            {
                updateQuery.AppendFormat(FORMAT_UPDATE, seperator, Column_Extra1, CDBUtils.convertDoubleToDBString(xiInvoice.Extra1));
                seperator = COMMASEAPARATOR;
            }
            if (deleteAll || columns.Contains(Column_SubmitDt))
            {
                // Unlike Insert, which always stores now(), an update that includes SubmitDt
                // writes the entity's own value.
                updateQuery.AppendFormat(FORMAT_UPDATE, seperator, Column_SubmitDt, CDBUtils.convertDateToDBString(xiInvoice.SubmitDt));
                seperator = COMMASEAPARATOR;
            }

            if (deleteAll || columns.Contains(Column_Active))
            {
                updateQuery.AppendFormat(FORMAT_UPDATE, seperator, Column_Active, xiInvoice.Active);
                seperator = COMMASEAPARATOR;
            }

            if (deleteAll || columns.Contains(Column_OtherProductPrice))
            {
                updateQuery.AppendFormat(FORMAT_UPDATE, seperator, Column_OtherProductPrice, CDBUtils.convertDoubleToDBString(xiInvoice.OtherProductPrice));
                seperator = COMMASEAPARATOR;
            }

            // With no condition the statement has no WHERE clause and changes every row.
            if (!UtilityClass.isNullOrEmpty(xiCondition, true))
            {
                updateQuery.AppendFormat(QUERY_APPEND_WHERE, xiCondition);
            }

            return updateQuery.ToString();
        }

        /// <summary>
        /// Method to get SelectQuery string variable
        /// </summary>
        /// <param name="xiCondition">Condition</param>
        /// <param name="xiColumnNames">Columns to be selected</param>
        /// <returns>Select Query</returns>
        private static string GetSelectQuery(string xiCondition, params string[] xiColumnNames)
        {
            string selectQuery = string.Empty;

            // With no names this calls the one-argument overload, which C# prefers over the params
            // form for a single argument, so the call does not recurse and returns the full
            // QUERY_SELECT. A null array throws on Length before this test.
            if (xiColumnNames.Length == 0)
            {
                selectQuery = GetSelectQuery(xiCondition);
            }
            else
            {
                // Example: names "InvoiceId" and "TotalAmount" give " SELECT InvoiceId ,
                // TotalAmount FROM tInvoice ".
                selectQuery = string.Format(QUERY_COLUMN_SELECT, string.Join(COMMASEAPARATOR, xiColumnNames));

                if (!StringUtils.isNullOrEmpty(xiCondition, true))
                {
                    selectQuery += string.Format(QUERY_APPEND_WHERE, xiCondition);
                }
            }

            return selectQuery;
        }

        /// <summary>
        /// Method to get select Query for multiple records
        /// </summary>
        /// <param name="xiCondition">Condition</param>
        /// <returns>Select Query</returns>
        private static string GetSelectQuery(string xiCondition)
        {
            string selectQuery = QUERY_SELECT;

            // This overload tests with string.IsNullOrEmpty, so a whitespace-only condition still
            // adds WHERE, whereas the params overload checks with StringUtils.isNullOrEmpty and
            // true.
            if (!string.IsNullOrEmpty(xiCondition))
            {
                selectQuery += string.Format(QUERY_APPEND_WHERE, xiCondition);
            }

            return selectQuery;
        }

        /// <summary>
        /// Method to Get InuId
        /// </summary>
        /// <param name="xiCondition">Condition</param>
        /// <returns>InUId</returns>
        public static int GetInUIdAndOutUId(string xiCondition)
        {
            // int.MinValue is what remains when the query or conversion throws; only the InUId
            // column is read.
            int InUId = int.MinValue;
            try
            {
                // xiCondition becomes the entire WHERE clause, so it must be a non-empty
                // predicate; the value read is InUId from the matching row.
                string getQuery = string.Format(QUERY_SELECT_INUID, xiCondition);

                COleDbHelper dbHelper = new COleDbHelper();

                InUId = StringUtils.ObjectToInteger(dbHelper.ExecuteScaler(getQuery));
            }
            catch (Exception exc)
            {
                Log.ErrorLog(MethodBase.GetCurrentMethod().ReflectedType.Name,
                    MethodBase.GetCurrentMethod().Name, exc.Message, LogType.FILE);
            }
            return InUId;
        }

        /// <summary>
        /// Method to complete the incomplete invoices
        /// </summary>
        public static void UpdateIncompleteInvoice()
        {
            try
            {
                COleDbHelper dbHelper = new COleDbHelper();
                // The query closes every incomplete invoice whose customer has no tTempSession row
                // and copies InUId into OutUId. Failures are only logged, since the method returns
                // nothing.
                dbHelper.ExecuteQuery(QUERY_UPDATE_INCOMPLETE_INVOICE);
            }
            catch (Exception exc)
            {
                Log.ErrorLog(MethodBase.GetCurrentMethod().ReflectedType.Name,
                    MethodBase.GetCurrentMethod().Name, exc.Message, LogType.FILE);
            }
        }

        /// <summary>
        /// Method to get Inviocew number from DB
        /// </summary>
        /// <param name="xiCondition">Condition</param>
        /// <returns>Invoice Number</returns>
        public static string GetInvoiceNumber(string xiCondition)
        {
            string invoiceNumber = string.Empty;
            try
            {
                // An empty condition skips the query and returns the empty string instead of
                // reading an unfiltered InvoiceNumber; failures also return the empty string.
                if (!string.IsNullOrEmpty(xiCondition))
                {
                    string selectQuery = string.Format(QUERY_SELECT_INVOICENUMBER, xiCondition);

                    COleDbHelper dbHelper = new COleDbHelper();

                    invoiceNumber = dbHelper.ExecuteScaler(selectQuery);
                }
            }
            catch (Exception exc)
            {
                Log.ErrorLog(MethodBase.GetCurrentMethod().ReflectedType.Name,
                    MethodBase.GetCurrentMethod().Name, exc.Message, LogType.FILE);
            }
            return invoiceNumber;
        }

        /// <summary>
        /// Method to get Count of Invoice
        /// </summary>
        /// <param name="xiCondition">Condition</param>
        /// <returns>Number of invoices</returns>
        public static int GetCount(string xiCondition)
        {
            string countQuery = QUERY_COUNT;

            // 0 is returned both when nothing matches and when the query throws.
            int count = 0;
            try
            {
                if (!UtilityClass.isNullOrEmpty(xiCondition, true))
                {
                    countQuery += string.Format(QUERY_APPEND_WHERE, xiCondition);
                }

                COleDbHelper dbHelper = new COleDbHelper();

                // COUNT(1) counts every row that passes the optional WHERE, and the scalar is
                // converted to int by StringUtils.ObjectToInteger.
                count = StringUtils.ObjectToInteger(dbHelper.ExecuteScaler(countQuery));
            }
            catch (Exception exc)
            {
                Log.ErrorLog(MethodBase.GetCurrentMethod().ReflectedType.Name,
                    MethodBase.GetCurrentMethod().Name, exc.Message, LogType.FILE);
            }

            return count;
        }

        /// <summary>
        /// Method to SelectRec entities based on the given condition.
        /// </summary>
        /// <param name="xiCondition">Condition.</param>
        /// <param name="xidtResult">Data table.</param>
        /// <param name="xiColumnNames">Columns to be selected.</param>
        /// <returns>Processing status</returns>
        public static CProcessingStatus SelectEntities(string xiCondition, out DataTable xidtResult, params string[] xiColumnNames)
        {
            CProcessingStatus resultSet = new CProcessingStatus(CProcessingStatus.Status.Success);

            xidtResult = null;
            try
            {
                // Column names select only those columns, and none gives every column of
                // QUERY_SELECT; in both cases xiCondition follows WHERE when it is not empty.
                string selectQuery = GetSelectQuery(xiCondition, xiColumnNames);

                COleDbHelper dbHelper = new COleDbHelper();

                xidtResult = dbHelper.ExecuteDataTable(selectQuery);
            }
            catch (Exception exc)
            {
                resultSet.ProcessingStatus = CProcessingStatus.Status.Fail;
                Log.ErrorLog(MethodBase.GetCurrentMethod().ReflectedType.Name, MethodBase.GetCurrentMethod().Name, exc.Message, LogType.FILE);
            }
            return resultSet;
        }

        /// <summary>
        /// Method to Create entity from Data Set
        /// </summary>
        /// <param name="xidsResultSet">Data Set </param>
        /// <param name="xiInvoice">Invoice Entity</param>
        /// <returns>Process Status object</returns>
        private static CProcessingStatus CreateEntity(DataSet xidsResultSet, APPEntities.InvoiceEntity xiInvoice)
        {
            CProcessingStatus resultSet = new CProcessingStatus(CProcessingStatus.Status.Success);

            try
            {
                // Only the first row of the first table is used. With no rows the status stays
                // Success and the entity is untouched, so a caller that needs the read-back can't
                // rely on the status alone.
                if (CDBUtils.datasetHasRows(xidsResultSet))
                {
                    resultSet = CreateEntity(xidsResultSet.Tables[0].Rows[0], xiInvoice);
                }
            }
            catch (Exception exc)
            {
                resultSet.ProcessingStatus = CProcessingStatus.Status.Fail;
                Log.ErrorLog(MethodBase.GetCurrentMethod().ReflectedType.Name, MethodBase.GetCurrentMethod().Name, exc.Message, LogType.FILE);
            }
            return resultSet;
        }

        /// <summary>
        /// Method to Create entity from Data Table
        /// </summary>
        /// <param name="xidrRow">Data Row</param>         
        /// <param name="xiInvoice">Invoice Entity</param>
        /// <returns>Process Status object</returns>
        private static CProcessingStatus CreateEntity(DataRow xidrRow, APPEntities.InvoiceEntity xiInvoice)
        {
            CProcessingStatus resultSet = new CProcessingStatus(CProcessingStatus.Status.Success);

            try
            {
                // Fields are assigned in order, so if a conversion or cast throws part-way,
                // earlier fields keep their new values and later ones their old values while Fail
                // is returned.
                xiInvoice.InvoiceId = (int)CDBUtils.convertDBTo(xidrRow[Column_InvoiceId], CDBUtils.DataType.Int32);
                xiInvoice.InvoiceDate = (DateTime)CDBUtils.convertDBTo(xidrRow[Column_InvoiceDate], CDBUtils.DataType.DateTime);
                xiInvoice.CustomerId = (int)CDBUtils.convertDBTo(xidrRow[Column_CustomerId], CDBUtils.DataType.Int32);
                xiInvoice.TotalAmount = (double)CDBUtils.convertDBTo(xidrRow[Column_TotalAmount], CDBUtils.DataType.Single);
                // CustomerAddress and AdjustmentNote are selected by QUERY_SELECT but not copied
                // here, so the entity keeps whatever it already held for them.
                xiInvoice.InvoiceNumber = (string)CDBUtils.convertDBTo(xidrRow[Column_InvoiceNumber], CDBUtils.DataType.String);
                xiInvoice.CustomerName = (string)CDBUtils.convertDBTo(xidrRow[Column_CustomerName], CDBUtils.DataType.String);
                xiInvoice.AdjustmentAmount = (double)CDBUtils.convertDBTo(xidrRow[Column_AdjustmentAmount], CDBUtils.DataType.Single);
                xiInvoice.OtherProductPrice = (double)CDBUtils.convertDBTo(xidrRow[Column_OtherProductPrice], CDBUtils.DataType.Single);
                xiInvoice.PreviousBalance = (double)CDBUtils.convertDBTo(xidrRow[Column_PreviousBalance], CDBUtils.DataType.Single);
                xiInvoice.InUId = (int)CDBUtils.convertDBTo(xidrRow[Column_InUId], CDBUtils.DataType.Int32);
                xiInvoice.OutUId = (int)CDBUtils.convertDBTo(xidrRow[Column_OutUId], CDBUtils.DataType.Int32);
                xiInvoice.InvoiceComplete = (bool)CDBUtils.convertDBTo(xidrRow[Column_InvoiceComplete], CDBUtils.DataType.Boolean);
                xiInvoice.Extra1 = (double)CDBUtils.convertDBTo(xidrRow[Column_Extra1], CDBUtils.DataType.Single);
                xiInvoice.SubmitDt = (DateTime)CDBUtils.convertDBTo(xidrRow[Column_SubmitDt], CDBUtils.DataType.DateTime);
                xiInvoice.Active = (bool)CDBUtils.convertDBTo(xidrRow[Column_Active], CDBUtils.DataType.Boolean);
                // PrimaryKey mirrors InvoiceId so the entity's key matches the row just read.
                xiInvoice.PrimaryKey = xiInvoice.InvoiceId;
            }
            catch (Exception exc)
            {
                resultSet.ProcessingStatus = CProcessingStatus.Status.Fail;
                Log.ErrorLog(MethodBase.GetCurrentMethod().ReflectedType.Name, MethodBase.GetCurrentMethod().Name, exc.Message, LogType.FILE);
            }

            return resultSet;
        }
        #endregion
    }
}

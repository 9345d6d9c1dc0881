/*
 * Builds SQL text for the tTerminal table and runs it through COleDbHelper, returning results as
 * CProcessingStatus values, DataTables or filled TerminalEntity objects. Each public method
 * formats a query string from the constants and entity fields, executes it on a fresh helper, and
 * catches any exception. On failure it logs the exception message under the class and method name,
 * then reports Error or returns null instead of throwing. Select results reach an entity through
 * CreateEntity, which resets the entity with Initialization before copying columns from the first
 * row. Insert and update queries embed each field through CDBUtils conversion helpers rather than
 * command parameters.
 */
using System;
using System.Linq;
using System.Data;
using System.Reflection;
using GaldaRio.Data;
using GaldaRio;
using GaldaRio.DataType;
using System.Data.OleDb;
using CCMEntities;

namespace CCMDAL
{
    public static class TerminalDAL
    {
        #region Query Constants
        /// <summary>
        /// Runs right after the insert to read back the key the database assigned. Insert stores
        /// that key on the entity.
        /// </summary>
        private const string QUERY_IDENTITY = "Select @@Identity";

        /// <summary>
        /// The column order here must match the eleven Format arguments in GetInsertQuery.
        /// TerminalType is the last column, which QUERY_UPDATE does not touch.
        /// </summary>
        private const string QUERY_INSERT = "INSERT INTO tTerminal( ClientTerminalId,TerminalName,IPAddress,Mac,Active,SubmitDt,ModifiedDt,ModifiedByUId,Version,TerminalCode,TerminalType)VALUES({0},{1},{2},{3},{4},{5},{6},{7},{8},{9},{10})";

        /// <summary>
        /// Has no WHERE of its own, so it depends on GetUpdateQuery appending one. Without a
        /// condition every row gets the same values. TerminalType is not in this list; only
        /// UpdateTerminalType changes it.
        /// </summary>
        private const string QUERY_UPDATE = "UPDATE tTerminal SET ClientTerminalId = {0} , TerminalName = {1},IPAddress = {2},Mac ={3},Active = {4},SubmitDt = {5}, ModifiedDt = {6},ModifiedByUId = {7} , Version = {8} , TerminalCode = {9}";
        private const string QUERY_UPDATE_TERMINALTPE = "UPDATE tTerminal SET TerminalType = {0}";

        /// <summary>
        /// Wraps a caller-supplied condition. The condition text goes into the SQL as written, so
        /// it must already be valid SQL for this table.
        /// </summary>
        private const string QUERY_APPEND_WHERE = " WHERE {0} ";

        /// <summary>
        /// The column list matches the names CreateEntity(DataRow) reads. TerminalType is not
        /// selected, so an entity filled through SelectEntity keeps its previous TerminalType.
        /// </summary>
        private const string QUERY_SELECT = "SELECT tTerminalId, ClientTerminalId, TerminalName, IPAddress, Mac, Active, SubmitDt, ModifiedDt, ModifiedByUId, Version, TerminalCode FROM tTerminal";

        private const string QUERY_COLUMN_SELECT = " SELECT {0} FROM tTerminal ";

        private const string QUERY_DELETE = " DELETE FROM tTerminal ";

        /// <summary>
        /// Lists active terminals together with any current session on each. Sessions with
        /// TransferSession = false are left-joined by terminal name, then their customer is joined.
        /// A terminal without a session still appears, with null session and customer columns. The
        /// query ends in a WHERE clause so GetTerminals can append an AND filter.
        /// </summary>
        private const string QUERY_GET_TERMINALS = "SELECT DISTINCT tTerminalId , tTerminal.TerminalName, tTerminal.TerminalType , Version , TempSessionId , TerminalStatus , \r\n" +
                                              "tTempSession.CustomerId , CustomerRatePlanId , CustomerName , CustomerTypeId , CustomerTypeStatus ,tTempSession.LoginType FROM ((tTerminal LEFT JOIN \r\n" +
                                              "(SELECT tTempSession.TerminalName , CustomerRatePlanId ,TempSessionId , TerminalStatus , CustomerId , LoginType FROM tTempSession WHERE\r\n" +
                                              "tTempSession.TransferSession = false) AS tTempSession ON tTerminal.TerminalName = tTempSession.TerminalName) LEFT JOIN tCustomer ON \r\n" +
                                              "tTempSession.CustomerId = tCustomer.CustomerId) WHERE tTerminal.Active = true";

        /// <summary>
        /// Its leading AND relies on QUERY_GET_TERMINALS already ending in a WHERE clause.
        /// </summary>
        private const string CONDITION_AND_TERMINALNAME = " AND tTerminal.TerminalName = {0}";
        private const string CONDITION_TERMINALID = "tTerminalId = {0}";

        /// <summary>
        /// {0} is the customer id and appears several times; {1} is the terminal name. FromDt is
        /// taken from the customer's lowest TempSessionId and ToDt from the highest. Invoice lines
        /// are left-joined only from active, incomplete invoices with active details. A session
        /// with no such invoice still yields a row with null invoice columns. Rows for transfer
        /// sessions are excluded, and the newest invoice session id comes first.
        /// </summary>
        private const string QUERY_GETCUSTOMERSESSIONINFORMATION = "SELECT tCustomer.CustomerId , tCustomer.CustomerName , CustomerTypeId ,FromDt , ToDt , \r\n" +
                                                            "Download , Upload , BandWidth , CustomerRatePlanId , SessionStatus ,tTempSession.LoginType , Price , Quanity , tInvoice.CustomerSessionId , GuestLogoutTime , \r\n" +
                                                            "tTempSession.CustomerSessionId AS TSCSId , tTempSession.TerminalName , ItemTypeId ,AdjustmentAmount FROM ((tCustomer INNER JOIN ( SELECT tTempSession.CustomerId, \r\n" +
                                                            "(Select TOP 1 FromDt From tTempSession Where CustomerId = {0} Order By TempSessionId) as FromDt,(Select TOP 1 ToDt From tTempSession Where CustomerId = {0} Order By TempSessionId DESC ) \r\n" +
                                                            "as ToDt, tTempSession.Download, tTempSession.Upload, tTempSession.BandWidth, TransferSession,tTempSession.CustomerRatePlanId, tTempSession.TerminalName, SessionStatus, GuestLogoutTime,\r\n" +
                                                            "tTempSession.LoginType, tTempSession.CustomerSessionId FROM tTempSession INNER JOIN tCustomerSession ON tTempSession.CustomerSessionId = tCustomerSession.CustomerSessionId\r\n" +
                                                            "WHERE tTempSession.CustomerId = {0}) AS tTempSession ON tCustomer.CustomerId = tTempSession.CustomerId) LEFT JOIN ( SELECT CustomerId , Price , Quanity , CustomerSessionId , ItemTypeId , AdjustmentAmount\r\n" +
                                                            "FROM tInvoice INNER JOIN tInvoiceDetail ON tInvoice.InvoiceId = tInvoiceDetail.InvoiceId WHERE tInvoice.CustomerId = {0} AND tInvoice.Active = True AND tInvoiceDetail.Active = True AND tInvoice.InvoiceComplete = False) \r\n" +
                                                            "AS tInvoice ON tCustomer.CustomerId = tInvoice.CustomerId) WHERE tCustomer.CustomerId = {0} AND tCustomer.Active = True AND tTempSession.TerminalName = {1} AND  \r\n" +
                                                            "( TransferSession IS NULL OR TransferSession = False) ORDER BY tInvoice.CustomerSessionId DESC";
        #endregion

        #region Constants
        /// <summary>
        /// Joins the column names in GetSelectQuery. For example, "tTerminalId" and "TerminalName"
        /// become "tTerminalId , TerminalName".
        /// </summary>
        private const string COMMASEAPARATOR = " , ";
        #endregion

        #region PublicMethods
        #region Insert
        /// <summary>
        /// Adds one terminal row, then writes the new key back to xiTerminal.TerminalId. The key is
        /// only set when the whole call succeeds. If the insert or the identity read throws,
        /// TerminalId keeps its old value and Error is returned.
        /// </summary>
        public static CProcessingStatus Insert(TerminalEntity xiTerminal)
        {
            CProcessingStatus lStatus = new CProcessingStatus(CProcessingStatus.Status.Success);
            try
            {
                string lsQuery = GetInsertQuery(xiTerminal);

                COleDbHelper lOleDbHelper = new COleDbHelper();
                // The insert and the identity select go to the helper together, so the key read
                // back belongs to this insert.
                int lid = lOleDbHelper.ExecuteQueryWithIdentity(lsQuery, QUERY_IDENTITY);
                xiTerminal.TerminalId = lid;
            }
            catch (Exception lException)
            {
                lStatus.ProcessingStatus = CProcessingStatus.Status.Error;
                Log.ErrorLog(MethodInfo.GetCurrentMethod().ReflectedType.Name, MethodInfo.GetCurrentMethod().Name, lException.Message);
            }
            return lStatus;
        }
        #endregion

        #region UpdateTerminalType
        /// <summary>
        /// Changes TerminalType for the row whose tTerminalId equals xiTerminalID and no other
        /// column. This is the only method here that writes TerminalType after an insert.
        /// </summary>
        public static CProcessingStatus UpdateTerminalType( int xiTerminalTypeValue, int xiTerminalID )
        {
            CProcessingStatus lStatus = new CProcessingStatus(CProcessingStatus.Status.Success);

            try
            {
                // An int always formats to a non-empty condition, so the generated UPDATE always
                // has a WHERE clause.
                string lsCondition = string.Format(CONDITION_TERMINALID, xiTerminalID); 
                string lsQuery = GetUpdateTerminalType(xiTerminalTypeValue, lsCondition);
                COleDbHelper lclsOleDbHelper = new COleDbHelper();
                lclsOleDbHelper.ExecuteQuery(lsQuery);
               }
            catch (Exception lException)
            {
                lStatus.ProcessingStatus = CProcessingStatus.Status.Error;
                Log.ErrorLog(MethodInfo.GetCurrentMethod().ReflectedType.Name, MethodInfo.GetCurrentMethod().Name, lException.Message);
            }
            return lStatus;
        }
        #endregion

        #region Update
        /// <summary>
        /// Overwrites every column of the row keyed by xiTerminal.TerminalId except tTerminalId and
        /// TerminalType. The caller must load or set all fields first, because unset fields are
        /// written as they stand.
        /// </summary>
        public static CProcessingStatus Update(TerminalEntity xiTerminal)
        {
            CProcessingStatus lStatus = new CProcessingStatus(CProcessingStatus.Status.Success);

            try
            {
                string lsCondition = string.Format(CONDITION_TERMINALID , xiTerminal.TerminalId);
                string lsQuery = GetUpdateQuery(xiTerminal, lsCondition );
                COleDbHelper lclsOleDbHelper = new COleDbHelper();
                lclsOleDbHelper.ExecuteQuery(lsQuery);
               }
            catch (Exception lException)
            {
                lStatus.ProcessingStatus = CProcessingStatus.Status.Error;
                Log.ErrorLog(MethodInfo.GetCurrentMethod().ReflectedType.Name, MethodInfo.GetCurrentMethod().Name, lException.Message);
            }
            return lStatus;
        }
        #endregion

        #region Delete
        /// <summary>
        /// The caller supplies the whole WHERE condition as raw SQL text. If the condition is null
        /// or empty, GetDeleteQuery adds no WHERE and every row in tTerminal is deleted.
        /// </summary>
        public static CProcessingStatus Delete(string xiCondition)
        {
            CProcessingStatus lStatus = new CProcessingStatus(CProcessingStatus.Status.Success);
            try
            {
                string lsQuery = GetDeleteQuery(xiCondition);
                COleDbHelper lOleDbHelper = new COleDbHelper();
                lOleDbHelper.ExecuteQuery(lsQuery);
            }
            catch (Exception lException)
            {
                lStatus.ProcessingStatus = CProcessingStatus.Status.Error;
                Log.ErrorLog(MethodInfo.GetCurrentMethod().ReflectedType.Name, MethodInfo.GetCurrentMethod().Name, lException.Message);
            }
            return lStatus;
        }
        #endregion

        #region Columns
        /// <summary>
        /// Column names used both to read DataRow values in CreateEntity and, from outside this
        /// class, to build conditions and column lists for SelectEntities.
        /// </summary>
        public const string TableName = "tTerminal";
        public const string Column_TerminalId = "tTerminalId";
        public const string Column_CTId = "ClientTerminalId";
        public const string Column_TerminalName = "TerminalName";
        public const string Column_IPAddress = "IPAddress";

        public const string Column_MACAddress = "Mac";
        public const string Column_Active = "Active";
        public const string Column_SubmitDate = "SubmitDt";
        public const string Column_ModifiedDate = "ModifiedDt";
        public const string Column_ModifiedByUId = "ModifiedByUId";
        public const string Column_Version = "Version";
        public const string Column_TerminalCode = "TerminalCode";
        #endregion

        #region Get Terminals
        /// <summary>
        /// Returns the rows of QUERY_GET_TERMINALS, optionally narrowed to one terminal name. An
        /// empty name adds no filter, so every active terminal is returned. If the query fails, the
        /// method logs the error and returns null, so callers must check for null rather than an
        /// empty table.
        /// </summary>
        public static DataTable GetTerminals(string xiTerminalName)
        {
            DataTable ldtTerminals = null;
            string lsQuery = QUERY_GET_TERMINALS;

            if (!StringUtils.isNullOrEmpty(xiTerminalName, true))
            {
                // For the name "PC1", the query ends "WHERE tTerminal.Active = true AND
                // tTerminal.TerminalName = " followed by whatever convertTextToDBString makes of
                // "PC1".
                lsQuery += string.Format(CONDITION_AND_TERMINALNAME, CDBUtils.convertTextToDBString(xiTerminalName));
            }

            CProcessingStatus lStatus = new CProcessingStatus(CProcessingStatus.Status.Success);

            try
            {
                COleDbHelper lclsOleDbHelper = new COleDbHelper();
                ldtTerminals = lclsOleDbHelper.ExecuteDataTable(lsQuery);
            }
            catch (Exception lException)
            {
                lStatus.ProcessingStatus = CProcessingStatus.Status.Error;
                Log.ErrorLog(MethodInfo.GetCurrentMethod().ReflectedType.Name, MethodInfo.GetCurrentMethod().Name, lException.Message);
            }
            return ldtTerminals;

        }

        #endregion
        #region Get Customer Session Information
        /// <summary>
        /// Returns the session and open-invoice rows for one customer on one terminal. A customer
        /// with several invoice lines yields one row per line, each repeating the session columns.
        /// The method returns null if the query fails.
        /// </summary>
        public static DataTable GetCustomerSessionInformation(int xiCustomerId, string xiTerminalName)
        {
            DataTable ldtTerminals = null;
            // The one customer id fills every {0} in the query. The terminal name goes through
            // convertTextToDBString before it is placed at {1}.
            string lsQuery = string.Format(QUERY_GETCUSTOMERSESSIONINFORMATION , xiCustomerId , CDBUtils.convertTextToDBString(xiTerminalName));
           

            CProcessingStatus lStatus = new CProcessingStatus(CProcessingStatus.Status.Success);

            try
            {
                COleDbHelper lclsOleDbHelper = new COleDbHelper();
                ldtTerminals = lclsOleDbHelper.ExecuteDataTable(lsQuery);
            }
            catch (Exception lException)
            {
                lStatus.ProcessingStatus = CProcessingStatus.Status.Error;
                Log.ErrorLog(MethodInfo.GetCurrentMethod().ReflectedType.Name, MethodInfo.GetCurrentMethod().Name, lException.Message);
            }
            return ldtTerminals;

        }

        #endregion
        #endregion PublicMethods

        #region PrivateMethods
        #region Common Methods
        #region Initialization
        /// <summary>
        /// Sets every mapped field to int.MinValue, DateTime.MinValue, null or true. If a column
        /// conversion in CreateEntity throws partway through, the fields not yet reached hold these
        /// defaults instead of values from an earlier load. TerminalType and PrimaryKey are not
        /// reset here.
        /// </summary>
        private static void Initialization(TerminalEntity xiTerminal)
        {
            xiTerminal.TerminalId = int.MinValue;
            xiTerminal.ClientTerminalId = int.MinValue;
            xiTerminal.TerminalName = null;
            xiTerminal.IPAddress = null;
            xiTerminal.MACAddress = null;
            xiTerminal.Active = true;
            xiTerminal.SubmitDate = DateTime.MinValue;
            xiTerminal.ModifiedDate = DateTime.MinValue;
            xiTerminal.ModifiedByUId = int.MinValue;
            xiTerminal.Version = null;
            xiTerminal.TerminalCode = int.MinValue;
        }
        #endregion

        #region CreateEntity
        /// <summary>
        /// Uses only the first row of the first table; any further rows are ignored. If the set has
        /// no rows, the entity is left untouched and Success is returned, so a "not found" result
        /// looks the same as success.
        /// </summary>
        private static CProcessingStatus CreateEntity(DataSet xidsResultSet, TerminalEntity xiTerminal)
        {
            CProcessingStatus lStatus = new CProcessingStatus(CProcessingStatus.Status.Success);
            try
            {
                if (CDBUtils.datasetHasRows(xidsResultSet))
                {
                    Initialization(xiTerminal);
                    lStatus = CreateEntity(xidsResultSet.Tables[0].Rows[0], xiTerminal);
                }
            }
            catch (Exception lException)
            {
                lStatus.ProcessingStatus = CProcessingStatus.Status.Error;
                Log.ErrorLog(MethodInfo.GetCurrentMethod().ReflectedType.Name, MethodInfo.GetCurrentMethod().Name, lException.Message);
            }
            return lStatus;
        }
        #endregion

        #region CreateEntity
        /// <summary>
        /// Copies each column into the entity through CDBUtils.convertDBTo and then sets PrimaryKey
        /// to the same value as TerminalId. Every column named here must be in the query's result.
        /// A missing column throws inside the try block, and the method returns Error with the
        /// fields after that point left as Initialization set them.
        /// </summary>
        private static CProcessingStatus CreateEntity(DataRow xidrRow, TerminalEntity xiTerminal)
        {
            CProcessingStatus lStatus = new CProcessingStatus(CProcessingStatus.Status.Success);
            try
            {
                xiTerminal.TerminalId = (int)CDBUtils.convertDBTo(xidrRow[Column_TerminalId], CDBUtils.DataType.INT);
                xiTerminal.ClientTerminalId = (int)CDBUtils.convertDBTo(xidrRow[Column_CTId], CDBUtils.DataType.INT);
                xiTerminal.TerminalName = (string)CDBUtils.convertDBTo(xidrRow[Column_TerminalName], CDBUtils.DataType.STRING);
                xiTerminal.IPAddress = (string)CDBUtils.convertDBTo(xidrRow[Column_IPAddress], CDBUtils.DataType.STRING);
                xiTerminal.MACAddress = (string)CDBUtils.convertDBTo(xidrRow[Column_MACAddress], CDBUtils.DataType.STRING);
                xiTerminal.Active = (bool)CDBUtils.convertDBTo(xidrRow[Column_Active], CDBUtils.DataType.BOOL);
                xiTerminal.SubmitDate = (DateTime)CDBUtils.convertDBTo(xidrRow[Column_SubmitDate], CDBUtils.DataType.DATETIME);
                xiTerminal.ModifiedDate = (DateTime)CDBUtils.convertDBTo(xidrRow[Column_ModifiedDate], CDBUtils.DataType.DATETIME);
                xiTerminal.ModifiedByUId = (int)CDBUtils.convertDBTo(xidrRow[Column_ModifiedByUId], CDBUtils.DataType.INT);
                xiTerminal.Version = (string)CDBUtils.convertDBTo(xidrRow[Column_Version], CDBUtils.DataType.STRING);
                xiTerminal.TerminalCode = (int)CDBUtils.convertDBTo(xidrRow[Column_TerminalCode], CDBUtils.DataType.INT);
                xiTerminal.PrimaryKey = xiTerminal.TerminalId;
            }
            catch (Exception lException)
            {
                lStatus.ProcessingStatus = CProcessingStatus.Status.Error;
                Log.ErrorLog(MethodInfo.GetCurrentMethod().ReflectedType.Name, MethodInfo.GetCurrentMethod().Name, lException.Message);
            }
            return lStatus;
        }
        #endregion
        #endregion

        #region Query Generation
        #region QueryGeneration
        /// <summary>
        /// Argument order must match placeholders {0} to {10} in QUERY_INSERT. Active is formatted
        /// directly, so it enters the SQL as the text True or False rather than going through a
        /// CDBUtils helper.
        /// </summary>
        private static string GetInsertQuery(TerminalEntity xiTerminal)
        {
            string lsQuery = string.Format(QUERY_INSERT,
                CDBUtils.convertIntegerToDBString(xiTerminal.ClientTerminalId),
                CDBUtils.convertTextToDBString(xiTerminal.TerminalName),
                CDBUtils.convertTextToDBString(xiTerminal.IPAddress),
                CDBUtils.convertTextToDBString(xiTerminal.MACAddress),
                xiTerminal.Active,
                CDBUtils.convertDateToDBString(xiTerminal.SubmitDate),
                CDBUtils.convertDateToDBString(xiTerminal.ModifiedDate),
                CDBUtils.convertIntegerToDBString(xiTerminal.ModifiedByUId),
                CDBUtils.convertTextToDBString(xiTerminal.Version),
                CDBUtils.convertIntegerToDBString(xiTerminal.TerminalCode),
                CDBUtils.convertIntegerToDBString(xiTerminal.TerminalType)
                );
            return lsQuery;
        }


        /// <summary>
        /// Produces "UPDATE tTerminal SET TerminalType = 3 WHERE tTerminalId = 7 " for value 3 and
        /// id 7. The WHERE is skipped when the condition is empty.
        /// </summary>
        private static string GetUpdateTerminalType(int xiTerminalTypeValue, string xiCondition)
        {
            string lsQuery = string.Format(QUERY_UPDATE_TERMINALTPE,
                            xiTerminalTypeValue);

            if (!StringUtils.isNullOrEmpty(xiCondition, true))
            {
                lsQuery += string.Format(QUERY_APPEND_WHERE, xiCondition);
            }
            return lsQuery;
 
        }

        /// <summary>
        /// Argument order must match placeholders {0} to {9} in QUERY_UPDATE. As with the insert,
        /// Active is written as the text True or False.
        /// </summary>
        private static string GetUpdateQuery(TerminalEntity xiTerminal, string xiCondition)
        {

            string lsQuery = string.Format(QUERY_UPDATE ,
                CDBUtils.convertIntegerToDBString(xiTerminal.ClientTerminalId),
                CDBUtils.convertTextToDBString(xiTerminal.TerminalName),
                CDBUtils.convertTextToDBString(xiTerminal.IPAddress),
                CDBUtils.convertTextToDBString(xiTerminal.MACAddress),
                xiTerminal.Active,
                CDBUtils.convertDateToDBString(xiTerminal.SubmitDate),
                CDBUtils.convertDateToDBString(xiTerminal.ModifiedDate),
                CDBUtils.convertIntegerToDBString(xiTerminal.ModifiedByUId),
                CDBUtils.convertTextToDBString(xiTerminal.Version),
                CDBUtils.convertIntegerToDBString(xiTerminal.TerminalCode)
                );
            if (!StringUtils.isNullOrEmpty(xiCondition, true))
            {
                lsQuery += string.Format(QUERY_APPEND_WHERE, xiCondition);
            }
            return lsQuery;
        }

        /// <summary>
        /// Returns " DELETE FROM tTerminal " with no filter when the condition is empty, which
        /// targets the whole table.
        /// </summary>
        private static string GetDeleteQuery(string xiCondition)
        {
            string lsQuery = QUERY_DELETE;
            if (!StringUtils.isNullOrEmpty(xiCondition, true))
            {
                lsQuery += string.Format(QUERY_APPEND_WHERE, xiCondition);
            }

            return lsQuery;
        }

        /// <summary>
        /// When no column names are given, this overload hands the work to the fixed-column
        /// GetSelectQuery. Otherwise it selects only the named columns. For example, the condition
        /// "Active = true" with the columns tTerminalId and TerminalName gives " SELECT tTerminalId
        /// , TerminalName FROM tTerminal  WHERE Active = true ".
        /// </summary>
        private static string GetSelectQuery(string xiCondition, params string[] xiColumnNames)
        {
            string lsQuery = string.Empty;
            if (xiColumnNames.Length == 0)
            {
                // With one string argument, C# picks the non-params overload, so this call does
                // not recurse into this method.
                lsQuery = GetSelectQuery(xiCondition);
            }
            else
            {
                lsQuery = string.Format(QUERY_COLUMN_SELECT, string.Join(COMMASEAPARATOR, xiColumnNames));
                if (!StringUtils.isNullOrEmpty(xiCondition, true))
                {
                    lsQuery += string.Format(QUERY_APPEND_WHERE, xiCondition);
                }
            }

            return lsQuery;
        }
        #endregion

        /// <summary>
        /// Selects the fixed column list that CreateEntity(DataRow) expects, with an optional
        /// WHERE. The emptiness check here is string.IsNullOrEmpty, unlike the StringUtils check
        /// the other builders use.
        /// </summary>
        private static string GetSelectQuery(string xiCondition)
        {
            string lsQuery = QUERY_SELECT;
            try
            {
                if (!string.IsNullOrEmpty(xiCondition))
                {
                    lsQuery += string.Format(QUERY_APPEND_WHERE, xiCondition);
                }


            }
            catch (Exception lException)
            {
                throw lException;
            }
            return lsQuery;
        }
        #endregion

        #region SelectEntity
        /// <summary>
        /// Loads the first row matching the condition into the entity passed as xiCustomer. Success
        /// with an unchanged entity means no row matched. Only the fields in QUERY_SELECT are
        /// filled.
        /// </summary>
        public static CProcessingStatus SelectEntity(string xiCondition, TerminalEntity xiCustomer)
        {
            CProcessingStatus lStatus = new CProcessingStatus(CProcessingStatus.Status.Success);
            DataSet lds = null;
            try
            {
                string lsQuery = GetSelectQuery(xiCondition);

                COleDbHelper lOleDbHelper = new COleDbHelper();
                lds = lOleDbHelper.ExecuteDataset(lsQuery);

                // A null dataset or one with no tables skips entity creation and still returns
                // Success.
                if (lds != null && lds.Tables.Count > 0)
                {
                    lStatus = CreateEntity(lds, xiCustomer);
                }
            }
            catch (Exception lException)
            {
                lStatus.ProcessingStatus = CProcessingStatus.Status.Error;
                Log.ErrorLog(MethodInfo.GetCurrentMethod().ReflectedType.Name, MethodInfo.GetCurrentMethod().Name, lException.Message);
            }
            return lStatus;
        }
        #endregion

        #region SelectEntities
        /// <summary>
        /// Returns the matching rows through xodtResult, either with the named columns or with the
        /// default columns when none are named. xodtResult is set to null first, so after an
        /// exception the caller sees null together with an Error status.
        /// </summary>
        public static CProcessingStatus SelectEntities(string xiCondition, out DataTable xodtResult, params string[] xiColumnNames)
        {
            CProcessingStatus lStatus = new CProcessingStatus(CProcessingStatus.Status.Success);
            xodtResult = null;
            try
            {
                string lsQuery = GetSelectQuery(xiCondition, xiColumnNames);

                COleDbHelper lOleDbHelper = new COleDbHelper();
                xodtResult = lOleDbHelper.ExecuteDataTable(lsQuery);

            }
            catch (Exception lException)
            {
                lStatus.ProcessingStatus = CProcessingStatus.Status.Error;
                Log.ErrorLog(MethodInfo.GetCurrentMethod().ReflectedType.Name, MethodInfo.GetCurrentMethod().Name, lException.Message);
            }
            return lStatus;
        }
        #endregion
        #endregion
    }
}

using System;
using System.Threading;
using System.Net;
using System.Net.Cache;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Windows.Forms;
using GaldaRio;
using GaldaRio.DataType;
using GaldaRio.Data;
using CCMCommunication.SerializeClass;
using CCMBusiness.Helper;
using CCMService.RealTimeRequest;
using CCMService.ValueTypeClasses;
using CCMBusiness.DatabaseBackup;

namespace CCMBusiness
{
    /// <summary>
    /// Class Name    :   ClientLiveUpdateBO
    /// Purpose       :   Manage the Live update for Normal Client and register Client.
    ///                   And also Download config and zip file if reperquired.        
    /// Creation Date :  06/12/2012
    /// </summary>
    public static class ClientLiveUpdateBO
    {

        #region Common Data
        /// <summary>
        /// Holds File name of update File(.zip)
        /// </summary>
        private const string ClientUpdateFileName = "\\ClientUpdate\\ClientUpdate.zip";

        /// <summary>
        /// Holds File name of config File(.xml)
        /// </summary>
        private const string ClientConfigFileName = "\\ClientUpdate\\Config.xml";

        /// <summary>
        /// Holds File name of Cookies config File(.xml)
        /// </summary>
        private const string ConfigFileName = "\\Config.xml";

        /// <summary>
        /// Holds Folder name for client update
        /// </summary>
        private const string FolderName = "\\ClientUpdate";

        /// <summary>
        /// Holds name of temp folder for client update
        /// </summary>
        private const string tempClientUpdateFolder = "tempClientUpdate";

        /// <summary>
        /// Holds File name for update file where it initailly download
        /// </summary>
        private const string tempClientUpdateFileName = tempClientUpdateFolder + "\\ClientUpdate.zip";

        /// <summary>
        /// Holds File name for update Config file where it initailly download
        /// </summary>
        private const string tempClientConfigFileName = tempClientUpdateFolder + "\\Config.xml";

        /// <summary>
        /// Holds File path of update File(.zip). It will used while encode io into string 
        /// </summary>
        private const string ClientUpdateCCMClientZipFileName = "ClientUpdate\\ClientUpdate.zip";

        /// <summary>
        /// Holds File path of update File(.xml). It will used while encode io into string 
        /// </summary>
        private const string ClientUpdateCCMClientConfigFileName = "ClientUpdate\\Config.xml";

        /// <summary>
        /// Holds Download the client cookies file user name for http request
        /// </summary>
        private const string ConfigFileUserName = "CONFIG_FILE_USER";

        /// <summary>
        /// Holds Download the client cookies file Password for http request
        /// </summary>
        private const string ConfigFilePassword = "CONFIG_FILE_PASSWORD";

        /// <summary>
        /// Holds Name of Setting for Current Version
        /// </summary>
        public const string SettingName_CurrentVersion = "CurrentVersion";

        /// <summary>
        /// Holds Name of Setting for Update Path
        /// </summary>
        public const string SettingName_UpdatePath = "UpdatePath";

        /// <summary>
        /// Holds Name of Setting for Cookies Config Version
        /// </summary>
        public const string SettingName_CookiesConfigVersion = "CookiesConfigVersion";

        /// <summary>
        /// Holds Name of Setting for Cookies Config File URL
        /// </summary>
        public const string SettingName_CookiesConfigUrl = "CookiesConfigUrl";

        /// <summary>
        /// Holds Name of Setting for Date
        /// </summary>
        public const string SettingName_CurrentDt = "Currentdt";

        /// <summary>
        /// Holds Name of Setting for Config Call Flag
        /// </summary>
        public const string SettingName_ConfigCallFlag = "ConfigCallFlag";

        /// <summary>
        /// Holds Name of Setting for Config Next Date
        /// </summary>
        public const string SettingName_ConfigNextDt = "ConfigNextDt";

        /// <summary>
        /// Holds Name of Setting for Current Application Call Flag
        /// </summary>
        public const string SettingName_CurrentAppCallFlag = "CurrentAppcallFlag";

        /// <summary>
        /// Holds Name of Setting for Current Application Call Flag Next Date
        /// </summary>
        public const string SettingName_CurrentAppNextDt = "CurrentAppNextDt";

        /// <summary>
        /// Holds Name of Setting for ClientPid
        /// </summary>
        public const string SettingName_ClientPid = "ClientPID";

        /// <summary>
        /// Holds Name of Setting for Download Status
        /// </summary>
        public const string SettingName_DownloadStatus = "DownloadStatus";

        /// <summary>
        /// Holds Name of Setting for WaitForTime
        /// </summary>
        public const string SettingName_WaitForTime = "WaitForTime";

        /// <summary>
        /// Holds Name of Setting for Send EWS
        /// </summary>
        public const string SettingName_SendEWS = "SendEWS";

        /// <summary>
        /// Cached copies of setting rows of the same names. They stay empty until
        /// GetClientLiveUpdateInformation loads them or
        /// AddClientLiveUpdateInDataBase(ClientUpdateResponse) stores a new value.
        /// CheckClientLiveUpdate compares them with the service response to decide what to
        /// download.
        /// </summary>
        public static string CurrentVersion = string.Empty;
        public static string UpdatePath = string.Empty;
        public static string CookiesConfigVersion = string.Empty;
        public static string CookiesConfigUrl = string.Empty;
        public static string Currentdt = string.Empty;
        public static string ConfigCallflag = string.Empty;
        public static string ConfigNextDt = string.Empty;
        public static string CurrentAppCallFlag = string.Empty;
        public static string CurrentAppNextdt = string.Empty;
        public static string ClientPID = string.Empty;
        /// <summary>
        /// Unlike the other cached values, SendEWS starts as "NO", so it has that value until a
        /// SendEWS row is loaded or stored.
        /// </summary>
        public static string SendEWS = "NO";

        /// <summary>
        /// Holds the constant to indicate name of table
        /// </summary>
        public const string TableName = "tClientLiveUpdate";

        /// <summary>
        /// Holds the constant to indicate name of column
        /// </summary>
        public const string Column_ClientLiveUpdateId = "ClientLiveUpdateId";

        /// <summary>
        /// Holds the constant to indicate name of column
        /// </summary>
        public const string Column_SettingName = "ClientLiveUpdateSettingName";

        /// <summary>
        /// Holds the constant to indicate name of column
        /// </summary>
        public const string Column_SettingValue = "ClientLiveUpdateValue";

        /// <summary>
        /// Holds the constant to indicate name of column
        /// </summary>
        public const string Column_Active = "Active";

        /// <summary>
        /// Holds the constant to indicate name of column
        /// </summary>
        public const string Column_SubmitDate = "SubmitDt";

        /// <summary>
        /// Holds Exception Dll Module Name
        /// </summary>
        private static string modulename = "ClientLiveUpdateBO";

        /// <summary>
        /// Holds all Function Name 
        /// </summary>
        private static string FUNCTIONNAME_GETSETTINGOBJECT = "GetSettingObject()";
        /// <summary>
        /// These function names are passed to EWSBO.SaveError as the location label in the error
        /// log.
        /// </summary>
        private static string FUNCTIONNAME_ENCODECLIENTZIPFILE = "EncodeClientZipFile";
        #endregion

        #region Public Methods

        #region Insert Method

        /// <summary>
        /// Insert ClientLiveUpdate record in table and return Primary Key of Table
        /// </summary>
        /// <param name="xiClientLiveUpdate"></param>
        /// <returns></returns>
        public static CProcessingStatus insert(ClientLiveUpdate xiClientLiveUpdate)
        {
            // The status starts as Success, and only the catch block turns it into Failure.
            CProcessingStatus psStatus = new CProcessingStatus(CProcessingStatus.Status.Success);
            try
            {
                System.Text.StringBuilder sbQuery = new System.Text.StringBuilder();
                // This identity query is passed along with the insert so that the helper can
                // return the key the database generated for the new row.
                string identityQueryMS = "Select @@Identity";
                sbQuery.Append(getInsertQuery(xiClientLiveUpdate));
                COleDbHelper oleDbHelper = new COleDbHelper();

                // The returned identity becomes the ClientLiveUpdateId filter used to read the row
                // back, for example "ClientLiveUpdateId = 17".
                int intCityId = oleDbHelper.ExecuteQueryWithIdentity(sbQuery.ToString(), identityQueryMS);
                String strWhereCondition = String.Format("{0} = {1}", Column_ClientLiveUpdateId, intCityId);
                sbQuery = null;

                sbQuery = new System.Text.StringBuilder();
                // The new row is read back so that the caller's object receives the generated id,
                // the SubmitDt written by the insert and the PrimaryKey.
                sbQuery.Append(getSelectQuery(strWhereCondition));

                DataSet dsResult = oleDbHelper.ExecuteDataset(sbQuery.ToString());

                psStatus = createEntity(dsResult, xiClientLiveUpdate);
                oleDbHelper = null;
            }
            catch (Exception e)
            {
                // Only the Failure flag is set here. The returned status carries no message and no
                // exception.
                psStatus.ProcessingStatus = CProcessingStatus.Status.Failure;
                CProcessingStatus procStatus = EWSBO.SaveError(e, "insert", modulename);
            }
            return psStatus;
        }

        #endregion Insert Method


        #region Update Method

        /// <summary>
        /// Update ClientLiveUpdate records from Table
        /// </summary>
        /// <param name="xiClientLiveUpdate"></param>
        /// <param name="xiCondition"></param>
        /// <returns></returns>
        public static CProcessingStatus update(ClientLiveUpdate xiClientLiveUpdate, string xiCondition, params string[] xiColumnsToUpdate)
        {
            // The status stays Success unless building or running the update query throws.
            CProcessingStatus psStatus = new CProcessingStatus(CProcessingStatus.Status.Success);
            try
            {
                System.Text.StringBuilder sbQuery = new System.Text.StringBuilder();
                // When no column names are passed, getUpdateQuery writes the name, value and
                // Active columns. Otherwise it writes only the listed columns.
                sbQuery.Append(getUpdateQuery(xiClientLiveUpdate, xiCondition, xiColumnsToUpdate));
                COleDbHelper oleDbHelper = new COleDbHelper();
                oleDbHelper.ExecuteQuery(sbQuery.ToString());
                oleDbHelper = null;
            }
            catch (Exception e)
            {
                psStatus.ProcessingStatus = CProcessingStatus.Status.Failure;
                CProcessingStatus procStatus = EWSBO.SaveError(e, "ClientLiveUpdate xiClientLiveUpdate, string xiCondition, params string[] xiColumnsToUpdate", modulename);
                // The stack trace and the exception are kept on the status so that callers can log
                // or inspect the failure themselves.
                psStatus.ProcessingMessage = e.StackTrace;
                psStatus.Exception = e;
            }
            return psStatus;
        }
        #endregion Update Method

        #region Get Count

        /// <summary>
        /// It will return coutn of ClientLiveUpdate from Table
        /// </summary>
        /// <returns></returns>
        public static int getCount(string xiCondition)
        {
            string strQuery = string.Empty;
            int intRecodCount = 0;
            try
            {
                // A blank condition counts every row in the table. Otherwise the caller's
                // condition text is appended as the WHERE clause unchanged.
                if (StringUtils.isNullOrEmpty(xiCondition, true))
                {
                    strQuery = string.Format(" SELECT COUNT(1) FROM {0}", TableName);
                }
                else
                {
                    strQuery = string.Format(" SELECT COUNT(1) FROM {0} WHERE {1}", TableName, xiCondition);
                }

                COleDbHelper objOleDbHelper = new COleDbHelper();
                // Any exception is swallowed and 0 is returned, so a failed count reads the same
                // as "no matching row". AddClientLiveUpdateInDataBase then takes its insert path.
                intRecodCount = Convert.ToInt32(objOleDbHelper.ExecuteScaler(strQuery));
                objOleDbHelper = null;
            }
            catch
            {
            }
            return intRecodCount;
        }
        #endregion Get Count

        #region Insert Query

        /// <summary>
        /// Generate insert query for ClientLiveUpdate
        /// </summary>
        public static string getInsertQuery(ClientLiveUpdate xiClientLiveUpdate)
        {
            // Builds the INSERT without the id column, since the database generates it. For
            // setting "CurrentVersion" with value "2.1" and Active true, the query has the form
            // INSERT INTO
            // tClientLiveUpdate(ClientLiveUpdateSettingName,ClientLiveUpdateValue,Active,SubmitDt)VALUES(<quoted
            // name>,<quoted value>,True,<now>).
            System.Text.StringBuilder sbInsertQry = new System.Text.StringBuilder();

            sbInsertQry.Append("INSERT INTO ");
            sbInsertQry.Append(TableName);
            sbInsertQry.Append("(");

            sbInsertQry.Append(string.Format("{0}", Column_SettingName));
            sbInsertQry.Append(string.Format(",{0}", Column_SettingValue));
            sbInsertQry.Append(string.Format(",{0}", Column_Active));
            sbInsertQry.Append(string.Format(",{0}", Column_SubmitDate));

            sbInsertQry.Append(")");

            sbInsertQry.Append("VALUES");
            sbInsertQry.Append("(");

            // Text values go through CDBUtils.convertTextToDBString before they are put into the
            // SQL text.
            sbInsertQry.Append(string.Format("{0}", CDBUtils.convertTextToDBString(xiClientLiveUpdate.SettingName)));
            sbInsertQry.Append(string.Format(",{0}", CDBUtils.convertTextToDBString(xiClientLiveUpdate.SettingValue)));
            // Active is a bool, so it is written as its .NET text form, True or False.
            sbInsertQry.Append(string.Format(",{0}", xiClientLiveUpdate.Active));
            // SubmitDt is always the local time of the insert. Any SubmitDt set on the passed
            // object is ignored.
            sbInsertQry.Append(string.Format(",{0}", CDBUtils.convertDateToDBString(DateTime.Now)));
            sbInsertQry.Append(")");

            return sbInsertQry.ToString();
        }
        #endregion Insert Query

        #region Select Queries

        /// <summary>
        /// Generate default select query for ClientLiveUpdate with where condition
        /// </summary>
        public static string getSelectQuery(string xiCondition)
        {
            // Adds " WHERE " plus the condition to the default five-column select. A null or empty
            // condition returns every row.
            System.Text.StringBuilder sbQuery = new System.Text.StringBuilder();
            try
            {
                sbQuery.Append(getSelectQuery());

                if (!string.IsNullOrEmpty(xiCondition))
                {
                    sbQuery.Append(" WHERE ");
                    sbQuery.Append(xiCondition);
                }
            }
            catch (Exception e)
            {
                throw e;
            }
            return sbQuery.ToString();
        }
        /// <summary>
        /// Generate default select query for ClientLiveUpdate with where condition
        /// </summary>
        /// <returns></returns>
        public static string getSelectQuery()
        {
            System.Text.StringBuilder sbQuery = new System.Text.StringBuilder();
            try
            {
                // The selected column names must match the ones createEntity(DataRow) reads, or
                // populating an entity will fail.
                sbQuery.Append(" SELECT ");
                sbQuery.Append(Column_ClientLiveUpdateId);
                sbQuery.Append(", ");
                sbQuery.Append("ClientLiveUpdateSettingName");
                sbQuery.Append(", ");
                sbQuery.Append("ClientLiveUpdateValue");
                sbQuery.Append(", ");
                sbQuery.Append("Active");
                sbQuery.Append(", ");
                sbQuery.Append("SubmitDt");
                sbQuery.Append("  FROM ");
                sbQuery.Append(TableName);
            }
            catch (Exception e)
            {
                throw e;
            }
            return sbQuery.ToString();
        }

        /// <summary>
        /// Generate select query for ClientLiveUpdate with where condition
        /// </summary>
        public static string getSelectQuery(string xiCondition, params string[] xiColumnNames)
        {
            System.Text.StringBuilder sbQuery = new System.Text.StringBuilder();
            // With no column names, this falls back to the five-column select that createEntity
            // expects.
            if (xiColumnNames.Length == 0)
            {
                sbQuery.Append(getSelectQuery(xiCondition));
            }
            else
            {
                sbQuery.Append(" SELECT ");
                // The names are joined with " , ". For example, {ClientLiveUpdateSettingName,
                // ClientLiveUpdateValue} gives " SELECT ClientLiveUpdateSettingName ,
                // ClientLiveUpdateValue FROM tClientLiveUpdate".
                sbQuery.Append(string.Join(" , ", xiColumnNames));
                sbQuery.Append(" FROM ");
                sbQuery.Append(TableName);

                // When the condition is blank, no WHERE clause is added and the query returns the
                // listed columns of every row.
                if (!StringUtils.isNullOrEmpty(xiCondition, true))
                {
                    sbQuery.Append(" WHERE ");
                    sbQuery.Append(xiCondition);
                }

            }
            return sbQuery.ToString();
        }
        #endregion Select Queries

        #region Update Query

        /// <summary>
        /// Generate update query for ClientLiveUpdate
        /// </summary>
        public static string getUpdateQuery(ClientLiveUpdate xiClientLiveUpdate, string xiCondition)
        {
            // Writes name, value and Active on every matched row. SubmitDt keeps the value it got
            // at insert time.
            System.Text.StringBuilder sbQuery = new System.Text.StringBuilder();

            sbQuery.Append(" UPDATE ");
            sbQuery.Append(TableName);

            sbQuery.Append(" SET ");
            sbQuery.Append(string.Format("   {0} = {1}", Column_SettingName, CDBUtils.convertTextToDBString(xiClientLiveUpdate.SettingName)));
            sbQuery.Append(string.Format(" , {0} = {1}", Column_SettingValue, CDBUtils.convertTextToDBString(xiClientLiveUpdate.SettingValue)));
            sbQuery.Append(string.Format(" , {0} = {1}", Column_Active, xiClientLiveUpdate.Active));

            // A blank condition produces an UPDATE with no WHERE clause, which changes every row
            // in the table.
            if (!StringUtils.isNullOrEmpty(xiCondition, true))
            {
                sbQuery.Append(" WHERE ");
                sbQuery.Append(xiCondition);
            }
            return sbQuery.ToString();
        }

        /// <summary>
        /// Generate update query for ClientLiveUpdate
        /// </summary>
        public static string getUpdateQuery(ClientLiveUpdate xiClientLiveUpdate, string xiCondition, params string[] xiColumnsToUpdate)
        {
            string columnsToUpdate = null;
            System.Text.StringBuilder sbQuery = new System.Text.StringBuilder();
            string cm = null;

            // An empty column list delegates to the overload that writes all three editable
            // columns.
            if (xiColumnsToUpdate.Length == 0)
            {
                sbQuery.Append(getUpdateQuery(xiClientLiveUpdate, xiCondition));
            }
            else
            {
                // The requested names are joined into one string and each known column is tested
                // with Contains. Passing {"ClientLiveUpdateValue"} therefore selects only the
                // value column, and names that match no known column add nothing after SET.
                columnsToUpdate = string.Join(",", xiColumnsToUpdate);
                // Generate query
                sbQuery.Append(" UPDATE ");
                sbQuery.Append(TableName);
                sbQuery.Append(" SET ");

                if (xiColumnsToUpdate.Length == 0 || columnsToUpdate.Contains(Column_SettingName))
                {
                    sbQuery.Append(string.Format(" {0} {1} = {2}  ", cm, Column_SettingName, CDBUtils.convertTextToDBString(xiClientLiveUpdate.SettingName)));
                    // cm is null before the first column is written, so the first assignment has
                    // no leading comma. Each later assignment is prefixed with " , ".
                    cm = " , ";
                }

                if (xiColumnsToUpdate.Length == 0 || columnsToUpdate.Contains(Column_SettingValue))
                {
                    // Example with only the value column requested: " UPDATE tClientLiveUpdate SET
                    // ClientLiveUpdateValue = <quoted value>   WHERE <condition>".
                    sbQuery.Append(string.Format(" {0} {1} = {2}  ", cm, Column_SettingValue, CDBUtils.convertTextToDBString(xiClientLiveUpdate.SettingValue)));
                    cm = " , ";
                }              

                if (xiColumnsToUpdate.Length == 0 || columnsToUpdate.Contains(Column_Active))
                {
                    sbQuery.Append(string.Format(" {0} {1} = {2}  ", cm, Column_Active, xiClientLiveUpdate.Active));
                    cm = " , ";
                }

                // As in the other builders, a blank condition leaves out WHERE, so every row is
                // updated.
                if (!UtilityClass.isNullOrEmpty(xiCondition, true))
                {
                    sbQuery.Append(" WHERE ");
                    sbQuery.Append(xiCondition);
                }
            }

            return sbQuery.ToString();
        }

        #endregion Update Query

        #region CreateEntity

        /// <summary>
        /// It will populate ClientLiveUpdate values from given dataset
        /// </summary>
        /// <param name="xiResultSet"></param>
        /// <param name="xioClientLiveUpdate"></param>
        /// <returns></returns>
        public static CProcessingStatus createEntity(DataSet xiResultSet, ClientLiveUpdate xiClientLiveUpdate)
        {
            // When the dataset has no rows, the object is left unchanged and Success is still
            // returned. Callers must check the id to tell whether a row was found.
            CProcessingStatus psStatus = new CProcessingStatus(CProcessingStatus.Status.Success);
            try
            {
                if (CDBUtils.datasetHasRows(xiResultSet))
                {
                    // Only the first row of the first table is used, even when the condition
                    // matched several rows.
                    psStatus = createEntity(xiResultSet.Tables[0].Rows[0], xiClientLiveUpdate);
                }
            }
            catch (Exception e)
            {
                psStatus.ProcessingStatus = CProcessingStatus.Status.Failure;
                CProcessingStatus procStatus = EWSBO.SaveError(e, "createEntity(DataSet xiResultSet, ClientLiveUpdate xiClientLiveUpdate)", modulename);
                psStatus.ProcessingMessage = e.StackTrace;
                psStatus.Exception = e;
            }
            return psStatus;
        }

        /// <summary>
        /// It will populate ClientLiveUpdate values from given DataRow
        /// </summary>
        /// <param name="xiDataRow"></param>
        /// <param name="xioClientLiveUpdate"></param>
        /// <returns></returns>
        public static CProcessingStatus createEntity(DataRow xiDataRow, ClientLiveUpdate xiClientLiveUpdate)
        {
            // A conversion or cast failure on any column is caught here and reported as Failure
            // with the exception attached. Fields assigned before the failure keep their new
            // values.
            CProcessingStatus psStatus = new CProcessingStatus(CProcessingStatus.Status.Success);
            try
            {
                // Each column goes through CDBUtils.convertDBTo with the expected type and is then
                // cast. The column names must match those in getSelectQuery().
                xiClientLiveUpdate.ClientLiveUpdateId = (int)CDBUtils.convertDBTo(xiDataRow[Column_ClientLiveUpdateId], CDBUtils.DataType.INTEGER);
                xiClientLiveUpdate.SettingName = (string)CDBUtils.convertDBTo(xiDataRow[Column_SettingName], CDBUtils.DataType.STRING);
                xiClientLiveUpdate.SettingValue = (string)CDBUtils.convertDBTo(xiDataRow[Column_SettingValue], CDBUtils.DataType.STRING);
                xiClientLiveUpdate.Active = (bool)CDBUtils.convertDBTo(xiDataRow[Column_Active], CDBUtils.DataType.BOOLEAN);
                xiClientLiveUpdate.SubmitDt = (DateTime)CDBUtils.convertDBTo(xiDataRow[Column_SubmitDate], CDBUtils.DataType.DATETIME);

                // Set PrimaryKey
                xiClientLiveUpdate.PrimaryKey = xiClientLiveUpdate.ClientLiveUpdateId;
            }
            catch (Exception e)
            {
                psStatus.ProcessingStatus = CProcessingStatus.Status.Failure;
                CProcessingStatus procStatus = EWSBO.SaveError(e, "createEntity(DataRow xiDataRow, ClientLiveUpdate xiClientLiveUpdate)", modulename);
                psStatus.ProcessingMessage = e.StackTrace;
                psStatus.Exception = e;
            }

            return psStatus;
        }
        #endregion CreateEntity

        #region Select Methods

        /// <summary>
        /// Select records from Database as per given condition
        /// </summary>
        /// <param name="xiCondition"></param>
        /// <param name="xodsResult"></param>
        /// <returns></returns>
        public static CProcessingStatus selectEntities(string xiCondition, out DataSet xodsResult)
        {
            CProcessingStatus psStatus = new CProcessingStatus(CProcessingStatus.Status.Success);
            // The out dataset is set to null first, so it is null whenever the query throws.
            xodsResult = null;
            try
            {
                string strQuery = getSelectQuery(xiCondition);
                COleDbHelper objOleDbHelper = new COleDbHelper();
                // Runs the default five-column select, so the result can be passed straight to
                // createEntity.
                xodsResult = objOleDbHelper.ExecuteDataset(strQuery);
                objOleDbHelper = null;
            }
            catch (Exception e)
            {
                psStatus.ProcessingStatus = CProcessingStatus.Status.Failure;
                CProcessingStatus procStatus = EWSBO.SaveError(e, "selectEntities(string xiCondition, out DataSet xodsResult)", modulename);
            }
            return psStatus;
        }


        /// <summary>
        /// Select ClientLiveUpdate record in database based on given where condition
        /// </summary>
        public static CProcessingStatus selectEntity(string xiCondition, ClientLiveUpdate xiClientLiveUpdate)
        {
            // Fills the given object with the first row matching the condition. It returns the
            // status of the select only.
            CProcessingStatus psStatus = new CProcessingStatus(CProcessingStatus.Status.Success);
            DataSet dsResult = null;
            try
            {
                // The object is reset first so that, when no row matches, ClientLiveUpdateId stays
                // int.MinValue. GetClientLiveUpdateSettingsValue reads that as "not found".
                initialization(xiClientLiveUpdate);
                psStatus = selectEntities(xiCondition, out dsResult);

                if (psStatus.ProcessingStatus == CProcessingStatus.Status.Success)
                {
                    // The status returned by createEntity is not checked, so a row that fails to
                    // convert still gives Success here.
                    createEntity(dsResult, xiClientLiveUpdate);
                }
            }
            catch (Exception e)
            {
                psStatus.ProcessingStatus = CProcessingStatus.Status.Failure;
                CProcessingStatus procStatus = EWSBO.SaveError(e, "selectEntity(string xiCondition, ClientLiveUpdate xiClientLiveUpdate)", modulename);
            }
            return psStatus;
        }

        /// <summary>
        /// Select records from Database as per given condition
        /// </summary>
        /// <param name="xiCondition"></param>
        /// <param name="xodtResult"></param>
        /// <param name="xiColumnNames"></param>
        /// <returns></returns>
        public static CProcessingStatus selectEntities(string xiCondition, out DataTable xodtResult, params string[] xiColumnNames)
        {
            CProcessingStatus psStatus = new CProcessingStatus(CProcessingStatus.Status.Success);
            // The out table is null when the query throws, so callers test it for null before
            // reading rows.
            xodtResult = null;
            try
            {
                // The column list is passed on, so only the named columns are fetched.
                string strQuery = getSelectQuery(xiCondition, xiColumnNames);
                COleDbHelper oleDbHelper = new COleDbHelper();
                xodtResult = oleDbHelper.ExecuteDataTable(strQuery);
                oleDbHelper = null;
            }
            catch (Exception e)
            {
                psStatus.ProcessingStatus = CProcessingStatus.Status.Failure;
                CProcessingStatus procStatus = EWSBO.SaveError(e, "selectEntities(string xiCondition, out DataTable xodtResult, params string[] xiColumnNames)", modulename);
                psStatus.ProcessingMessage = e.StackTrace;
                psStatus.Exception = e;
            }
            return psStatus;
        }

        /// <summary>
        /// Set default values of given object
        /// </summary>
        private static void initialization(ClientLiveUpdate xiClientLiveUpdate)
        {
            // int.MinValue and DateTime.MinValue mark "not loaded". They are what remains when no
            // row is found.
            xiClientLiveUpdate.ClientLiveUpdateId = int.MinValue;
            xiClientLiveUpdate.SettingName = null;
            xiClientLiveUpdate.SettingValue = null;            
            xiClientLiveUpdate.Active = true;
            xiClientLiveUpdate.SubmitDt = DateTime.MinValue;
        }
        #endregion Select Methods

        #region Business Logic
     
        /// <summary>
        ///  Add ClientLiveUpdate Setting's value in Table
        /// </summary>
        /// <param name="xiClientLiveUpdate"> It contails information about ClientLiveUpdate Setting's value</param>
        /// <returns>Return status of operation</returns>
        public static CProcessingStatus AddClientLiveUpdateInDataBase(ClientLiveUpdate xiClientLiveUpdate)
        {
            CProcessingStatus psStatus = new CProcessingStatus(CProcessingStatus.Status.Success);
            
            // Performs an insert-or-update keyed only on the setting name.
            string strSettingName = xiClientLiveUpdate.SettingName;
            string strCond = string.Format("{0} = {1}", Column_SettingName, CDBUtils.convertTextToDBString(strSettingName));
            // Counts existing rows with this name. A failed count also returns 0, as getCount
            // swallows errors.
            int totalRecords = getCount(strCond);

            // With no row, a new active row is inserted. Otherwise only the value column is
            // updated on every row with that name, so Active and SubmitDt keep their stored
            // values.
            if (totalRecords == 0)
            {
                psStatus = insert(xiClientLiveUpdate);
                if (psStatus.ProcessingStatus == CProcessingStatus.Status.Failure)
                {
                    EWSBO.SaveError(psStatus.Exception, "insert(xiClientLiveUpdate)", modulename);
                }
            }
            else
            {
                psStatus = new CProcessingStatus(CProcessingStatus.Status.Success);
                string[] columnArray = { Column_SettingValue };
                // The update is limited to ClientLiveUpdateValue by passing it as the only column
                // to write.
                psStatus = update(xiClientLiveUpdate, strCond, columnArray);
                if (psStatus.ProcessingStatus == CProcessingStatus.Status.Failure)
                {
                    EWSBO.SaveError(psStatus.Exception, "update(xiClientLiveUpdate, sbCondition.ToString(), columnArray)", modulename);
                }
            }

            // After every successful write, DataBaseBackupBO.GetDataForScheduleBackup is called,
            // so each stored setting also triggers that call.
            if (psStatus.ProcessingStatus == CProcessingStatus.Status.Success)
            {
                DataBaseBackupBO.GetDataForScheduleBackup();
            }
            return psStatus;
        }

        /// <summary>
        /// Get perivious Client Live information 
        /// </summary>
        public static void GetClientLiveUpdateInformation()
        {
            try
            {
                // These are the settings cached in static fields. DownloadStatus and WaitForTime
                // are not loaded here; DownloadStatus is always read from the table when needed.
                string[] columnArray = { SettingName_CurrentVersion, SettingName_UpdatePath, SettingName_CookiesConfigVersion, SettingName_CookiesConfigUrl, SettingName_CurrentDt, SettingName_ConfigCallFlag, SettingName_ConfigNextDt, SettingName_CurrentAppCallFlag, SettingName_CurrentAppNextDt, SettingName_ClientPid, SettingName_SendEWS };
                // true formats as "True", so the filter is "Active = True".
                string strActoveCond = string.Format("{0} = {1}", Column_Active, true);

                string colLstCondition = string.Empty;
                // Builds one OR clause per setting name, e.g. "(ClientLiveUpdateSettingName =
                // <quoted CurrentVersion> OR ClientLiveUpdateSettingName = <quoted UpdatePath> OR
                // ...)", wrapped in brackets so that it combines correctly with the Active test.
                foreach (var column in columnArray)
                {
                    if (colLstCondition.Length > 0) colLstCondition += " OR ";
                    colLstCondition += string.Format("{0} = {1}", Column_SettingName, CDBUtils.convertTextToDBString(column));
                }
                colLstCondition = "(" + colLstCondition + ")";

                DataTable dtResult = null;
                // Only the name and value columns are fetched, because only those are needed to
                // fill the cached fields.
                CProcessingStatus psStatus = selectEntities(strActoveCond + " AND " + colLstCondition, out dtResult, new string[] { Column_SettingName, Column_SettingValue });

                // A setting with no row keeps whatever value its static field already had, and
                // SendEWS keeps its default "NO".
                if (dtResult != null && dtResult.Rows.Count > 0)
                {
                    foreach (DataRow dr in dtResult.Rows)
                    {
                        // Names are compared case-insensitively. If several rows carry the same
                        // name, the last one read wins. The catch below swallows every failure, so
                        // a failed read leaves the cached fields unchanged.
                        if (string.Compare(StringUtils.objectToString(dr[Column_SettingName]), SettingName_CurrentVersion, true) == 0)
                        {
                            CurrentVersion = StringUtils.objectToString(dr[Column_SettingValue]);
                        }
                        else if (string.Compare(StringUtils.objectToString(dr[Column_SettingName]), SettingName_UpdatePath, true) == 0)
                        {
                            UpdatePath = StringUtils.objectToString(dr[Column_SettingValue]);
                        }
                        else if (string.Compare(StringUtils.objectToString(dr[Column_SettingName]), SettingName_CookiesConfigVersion, true) == 0)
                        {
                            CookiesConfigVersion = StringUtils.objectToString(dr[Column_SettingValue]);
                        }
                        else if (string.Compare(StringUtils.objectToString(dr[Column_SettingName]), SettingName_CookiesConfigUrl, true) == 0)
                        {
                            CookiesConfigUrl = StringUtils.objectToString(dr[Column_SettingValue]);
                        }
                        else if (string.Compare(StringUtils.objectToString(dr[Column_SettingName]), SettingName_CurrentDt, true) == 0)
                        {
                            Currentdt = StringUtils.objectToString(dr[Column_SettingValue]);
                        }
                        else if (string.Compare(StringUtils.objectToString(dr[Column_SettingName]), SettingName_ConfigCallFlag, true) == 0)
                        {
                            ConfigCallflag = StringUtils.objectToString(dr[Column_SettingValue]);
                        }
                        else if (string.Compare(StringUtils.objectToString(dr[Column_SettingName]), SettingName_ConfigNextDt, true) == 0)
                        {
                            ConfigNextDt = StringUtils.objectToString(dr[Column_SettingValue]);
                        }
                        else if (string.Compare(StringUtils.objectToString(dr[Column_SettingName]), SettingName_CurrentAppCallFlag, true) == 0)
                        {
                            CurrentAppCallFlag = StringUtils.objectToString(dr[Column_SettingValue]);
                        }
                        else if (string.Compare(StringUtils.objectToString(dr[Column_SettingName]), SettingName_CurrentAppNextDt, true) == 0)
                        {
                            CurrentAppNextdt = StringUtils.objectToString(dr[Column_SettingValue]);
                        }
                        else if (string.Compare(StringUtils.objectToString(dr[Column_SettingName]), SettingName_ClientPid, true) == 0)
                        {
                            ClientPID = StringUtils.objectToString(dr[Column_SettingValue]);
                        }
                        else if (string.Compare(StringUtils.objectToString(dr[Column_SettingName]), SettingName_SendEWS, true) == 0)
                        {
                            SendEWS = StringUtils.objectToString(dr[Column_SettingValue]);
                        }
                        else
                        {
                            // Do Nothing
                        }
                    }
                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// Get perivious Client Live information by setting's name
        /// </summary>
        /// <param name="xisettingName">contain name of setting which user want to retrive</param>
        public static string GetClientLiveUpdateSettingsValue(string xisettingName)
        {
            //get setting name from setting table
            string strSettingValue = string.Empty;

            // Add condition in query
            string strCond = string.Format("{0} = {1}", Column_SettingName, CDBUtils.convertTextToDBString(xisettingName));
            // A new object is used for each lookup. selectEntity resets it, so its id stays
            // int.MinValue when no row matches.
            ClientLiveUpdate objClientLiveUpdate = new ClientLiveUpdate();
            selectEntity(strCond, objClientLiveUpdate);

            // Only a positive id counts as found. Otherwise the empty string is returned, which
            // callers treat as "setting absent".
            if (objClientLiveUpdate != null && objClientLiveUpdate.ClientLiveUpdateId > 0)
            {
                strSettingValue = objClientLiveUpdate.SettingValue;
            }
            
            objClientLiveUpdate = null;
            return strSettingValue;
        }

        /// <summary>
        /// Add Client Live Update setting in Database Setting table with perticular name and Version
        /// </summary>
        /// <param name="xiClientLiveUpdateSettingName">Name of Setting want to change</param>
        /// <param name="xiClientLiveUpdateSettingValue">Value of Version which user want to update</param>
        /// <returns>Return status of operation</returns>
        public static CProcessingStatus AddClientLiveUpdateInDataBase(string xiClientLiveUpdateSettingName, string xiClientLiveUpdateSettingValue)
        {
            // Always stores the setting as active. An existing row is updated and a missing one is
            // inserted.
            return AddClientLiveUpdateInDataBase(new ClientLiveUpdate() { SettingName = xiClientLiveUpdateSettingName, SettingValue = xiClientLiveUpdateSettingValue, Active = true });
        }


        /// <summary>
        /// insert the client update respond object as prder setting name
        /// </summary>
        /// <param name="xiClientUpdateResponse">Identify class object which contail client update values</param>
        /// <returns>Return status of operation</returns>
        public static CProcessingStatus AddClientLiveUpdateInDataBase(ClientUpdateResponse xiClientUpdateResponse)
        {
            // Stores eight response values one at a time. Each cached field changes only when its
            // own write succeeded. UpdatePath and CookiesConfigUrl are not stored.
            CProcessingStatus psStatus = new CProcessingStatus(CProcessingStatus.Status.Success);
            psStatus = AddClientLiveUpdateInDataBase(SettingName_ConfigCallFlag, xiClientUpdateResponse.ConfigCallFlag);
            if (psStatus.ProcessingStatus == CProcessingStatus.Status.Success) ConfigCallflag = xiClientUpdateResponse.ConfigCallFlag;

            psStatus = AddClientLiveUpdateInDataBase(SettingName_ConfigNextDt, xiClientUpdateResponse.ConfignextDt);
            if (psStatus.ProcessingStatus == CProcessingStatus.Status.Success) ConfigNextDt = xiClientUpdateResponse.ConfignextDt;

            psStatus = AddClientLiveUpdateInDataBase(SettingName_CookiesConfigVersion, xiClientUpdateResponse.CookiesConfigVersion);
            if (psStatus.ProcessingStatus == CProcessingStatus.Status.Success) CookiesConfigVersion = xiClientUpdateResponse.CookiesConfigVersion;

            psStatus = AddClientLiveUpdateInDataBase(SettingName_CurrentAppCallFlag, xiClientUpdateResponse.CurrentAppcallFlag);
            if (psStatus.ProcessingStatus == CProcessingStatus.Status.Success) CurrentAppCallFlag = xiClientUpdateResponse.CurrentAppcallFlag;

            psStatus = AddClientLiveUpdateInDataBase(SettingName_CurrentAppNextDt, xiClientUpdateResponse.CurrentAppnextDt);
            if (psStatus.ProcessingStatus == CProcessingStatus.Status.Success) CurrentAppNextdt = xiClientUpdateResponse.CurrentAppnextDt;

            psStatus = AddClientLiveUpdateInDataBase(SettingName_CurrentDt, xiClientUpdateResponse.CurrentDt);
            if (psStatus.ProcessingStatus == CProcessingStatus.Status.Success) Currentdt = xiClientUpdateResponse.CurrentDt;

            psStatus = AddClientLiveUpdateInDataBase(SettingName_CurrentVersion, xiClientUpdateResponse.CurrentVersion);
            if (psStatus.ProcessingStatus == CProcessingStatus.Status.Success) CurrentVersion = xiClientUpdateResponse.CurrentVersion;

            psStatus = AddClientLiveUpdateInDataBase(SettingName_SendEWS, xiClientUpdateResponse.SendEWS);
            if (psStatus.ProcessingStatus == CProcessingStatus.Status.Success) SendEWS = xiClientUpdateResponse.SendEWS;

            // The returned status is the one from the last write (SendEWS), so a failure on an
            // earlier setting is not reflected in it.
            return psStatus;
        }

        /// <summary>
        /// WebClientObject downloads the update zip and WebClientObject1 downloads the config file.
        /// They are kept in static fields so that the failure callbacks can cancel and release
        /// them.
        /// </summary>
        private static WebClient WebClientObject = null;
        private static WebClient WebClientObject1 = null;
        /// <summary>
        /// Set by CheckClientLiveUpdate and read later by the download callbacks, which use it to
        /// persist the new versions once a download finishes.
        /// </summary>
        private static ClientUpdateResponse ObjectClientUpdateResponse = null;

        /// <summary>
        /// Sets the status object for update download status in clientliveupdate table
        /// </summary>
        /// <param name="xiDownloadStatus">enum for download status</param>
        public static void UpdateDownloadStatus(DownloadStatus xiDownloadStatus)
        {
            // The enum is stored as its integer text. For example, Failed is stored as "2" under
            // the DownloadStatus setting.
            AddClientLiveUpdateInDataBase(SettingName_DownloadStatus, Convert.ToString((int)xiDownloadStatus));
        }

        /// <summary>
        /// This will get the download status value in int and bind to enum format for download status
        /// </summary>
        public static DownloadStatus GetCurrentDownloadStatus()
        {
            // The default is Failed, which is returned when reading or converting the stored value
            // throws.
            DownloadStatus objDownloadStatus = DownloadStatus.Failed;
            try
            {
                // The stored text is converted by StringUtils.StringToInteger and then cast. The
                // cast does no range check, so a stored number other than 0, 1 or 2 gives an enum
                // value with no name instead of an exception.
                int downloadStatusValue = StringUtils.StringToInteger(GetClientLiveUpdateSettingsValue(SettingName_DownloadStatus));
                objDownloadStatus = (DownloadStatus)downloadStatusValue;
            }
            catch (Exception ex)
            {
                EWSBO.SaveError(ex, "GetCurrentDownloadStatus()", modulename);
            }
            return objDownloadStatus;
        }

        /// <summary>
        ///  update the client update respond object as prder setting name
        /// </summary>
        /// <param name="SerializeClientLiveUpdateObject">pass object of serializeclientliveudate </param>
        /// <returns>Return object of updated items</returns>
        public static SerializeClientLiveUpdate GetSettingObject(SerializeClientLiveUpdate SerializeClientLiveUpdateObject)
        {
            try
            {
                SerializeClientLiveUpdateObject.ClientID = SerializeClientLiveUpdateObject.ClientID;
                // The cafe code the terminal sent is reported to TerminalBO first. The object's
                // CafeCode is then replaced with this application's own cafe code.
                TerminalBO.CafeCodeReported(SerializeClientLiveUpdateObject.TerminalName, SerializeClientLiveUpdateObject.CafeCode);
                SerializeClientLiveUpdateObject.CafeCode = ApplicationSettingBO.CafeCode;
                // The object receives the cached CurrentVersion, so GetClientLiveUpdateInformation
                // or a completed update must have filled it first.
                SerializeClientLiveUpdateObject.CurrentVersion = CurrentVersion;

                //Please use path combine method when perform any path related operation
                SerializeClientLiveUpdateObject.UpdateFileData = Path.Combine(System.Windows.Forms.Application.StartupPath, ClientUpdateCCMClientZipFileName);
                SerializeClientLiveUpdateObject.UA = SerializeClientLiveUpdateObject.UA;

                //Please use path combine method when perform any path related operation
                SerializeClientLiveUpdateObject.ConfigFileData = Path.Combine(System.Windows.Forms.Application.StartupPath, ClientUpdateCCMClientConfigFileName);

                // The current time is converted to UTC and formatted with the en-US culture
                // (month/day/year with AM/PM), so the text does not depend on the machine's
                // regional settings.
                DateTime dtcurrentDate = System.DateTime.Now;
                System.Globalization.CultureInfo enUS = new System.Globalization.CultureInfo("en-US");
                string currentDateTime = dtcurrentDate.ToUniversalTime().ToString(enUS);

                SerializeClientLiveUpdateObject.CurrentDt = currentDateTime;
                // The remaining values are the cached flags and next dates from the last loaded or
                // stored service response.
                SerializeClientLiveUpdateObject.ConfigCallFlag = ConfigCallflag;
                SerializeClientLiveUpdateObject.ConfigNextDt = ConfigNextDt;
                SerializeClientLiveUpdateObject.CurrentAppCallFlag = CurrentAppCallFlag;
                SerializeClientLiveUpdateObject.CurrentAppNextDt = CurrentAppNextdt;
                SerializeClientLiveUpdateObject.SendEWS = SendEWS;

            }
            catch (Exception ex)
            {
                // If anything throws, the error is logged and the object is returned with only the
                // fields assigned before the failure.
                EWSBO.SaveError(ex, FUNCTIONNAME_GETSETTINGOBJECT, modulename);
            }
            return SerializeClientLiveUpdateObject;
        }

        /// <summary>
        /// This will encode the binary file into string
        /// </summary>
        /// <param name="xiZipPath">It will contain actually path of file where it is located</param>
        /// <returns>return binary file into encoded form</returns>
        public static string EncodeClientZipFile(string xiZipPath)
        {
            //get content of client update .zip file in string format
            string strzipfile = string.Empty;
            try
            {
                // A null or empty path, or a file that does not exist, gives an empty string
                // rather than an error.
                if (!string.IsNullOrEmpty(xiZipPath))
                {
                    if (File.Exists(xiZipPath))
                    {
                        // The whole file is read into memory and passed to
                        // CCMService.Helper.Base64Encoder. Its characters become the returned
                        // string.
                        byte[] bytzipfile = File.ReadAllBytes(xiZipPath);
                        CCMService.Helper.Base64Encoder base64encoder = new CCMService.Helper.Base64Encoder(bytzipfile);
                        char[] minSendEncoded = base64encoder.GetEncoded();
                        strzipfile = new string(minSendEncoded);
                    }
                }
            }
            catch (Exception ex)
            {
                // On a read or encoding error, the error is logged and the empty string is
                // returned.
                EWSBO.SaveError(ex, FUNCTIONNAME_ENCODECLIENTZIPFILE, modulename);
            }
            return strzipfile;
        }

        /// <summary>
        /// It will check if any new change in the live update service
        /// </summary>
        /// <returns>It will return the status after check the client update</returns> 
        public static CProcessingStatus CheckClientLiveUpdate()
        {
            //call check liveupadate webservice..
            CProcessingStatus objCheckStatus = new CProcessingStatus(CProcessingStatus.Status.Success);
            try
            {
                //call checkupdate web service  
                ClientUpdateParmeter objClientUpdateParameter = new ClientUpdateParmeter();

                //Common Parameter
                objClientUpdateParameter.CafeCode = ApplicationSettingBO.CafeCode;
                objClientUpdateParameter.CityID = ApplicationSettingBO.CityID;
                objClientUpdateParameter.ServerID = ApplicationSettingBO.ServerID;
                // When a PID is configured, it is sent and stored once as the ClientPID setting
                // while the cached ClientPID is still empty.
                if (!string.IsNullOrEmpty(ApplicationSettingBO.PID))
                {
                    objClientUpdateParameter.ClientPID = ApplicationSettingBO.PID;

                    if (string.IsNullOrEmpty(ClientPID))
                    {
                        CProcessingStatus objPidStatus = AddClientLiveUpdateInDataBase(SettingName_ClientPid, ApplicationSettingBO.PID);
                        if (objPidStatus.ProcessingStatus == CProcessingStatus.Status.Success)
                            ClientPID = ApplicationSettingBO.PID;
                    }
                }
                else
                {
                    // Without a configured PID, the fixed value "10" is sent as ClientPID.
                    objClientUpdateParameter.ClientPID = "10";
                }

                // The cached client and config versions are sent, and the service reply is
                // compared with these same values below.
                objClientUpdateParameter.ClientVersion = CurrentVersion;
                objClientUpdateParameter.CookiesConfigVersion = CookiesConfigVersion;
                objClientUpdateParameter.PID = ApplicationSettingBO.PID;
                objClientUpdateParameter.CountryID = ApplicationSettingBO.CountryID;
                objClientUpdateParameter.App = "Server";

                // The service returns the status and fills the static ObjectClientUpdateResponse,
                // which the download callbacks read later.
                objCheckStatus = ClientUpdateServices.CheckClientLiveUpdate(objClientUpdateParameter, out ObjectClientUpdateResponse);

                if (objCheckStatus != null)
                {
                    if (objCheckStatus.ProcessingStatus == CProcessingStatus.Status.Success)
                    {
                        // A download is needed when the service reports a different client or
                        // cookies-config version, when the zip or Config.xml is missing from the
                        // ClientUpdate folder, or when the last stored download status is Failed.
                        string strZippath = Path.Combine(System.Windows.Forms.Application.StartupPath, ClientUpdateCCMClientZipFileName);
                        string strConfigzippath = Path.Combine(System.Windows.Forms.Application.StartupPath, ClientUpdateCCMClientConfigFileName);

                        //if new version available download zip file and make it available for client to  request
                        if ((ObjectClientUpdateResponse.CurrentVersion != CurrentVersion) || !(File.Exists(strZippath)) || !(File.Exists(strConfigzippath)) || (ObjectClientUpdateResponse.CookiesConfigVersion != CookiesConfigVersion) || GetCurrentDownloadStatus() == DownloadStatus.Failed)
                        {
                            // Only the config is fetched when just the cookies-config version
                            // changed, or when Config.xml is missing but the zip exists and the
                            // last download did not fail. Example: stored "5"/"3" with reply
                            // "5"/"4" fetches the config only, while reply "6"/"4" fetches the
                            // full zip.
                            if (((ObjectClientUpdateResponse.CookiesConfigVersion != CookiesConfigVersion) && (ObjectClientUpdateResponse.CurrentVersion == CurrentVersion)) || (!(File.Exists(strConfigzippath)) && (File.Exists(strZippath)) && GetCurrentDownloadStatus() != DownloadStatus.Failed))//if only cookies config is arrived download that,move into client  and write success functionality in client data
                            {
                                // Makes sure ClientUpdate exists and deletes its old Config.xml so
                                // the new file can be written directly in its place.
                                if (CreatFolderForClientUpdate(true))
                                {
                                    GetFileForClientCookiesFile(ObjectClientUpdateResponse.CookiesConfigUrl, true);
                                }
                            }
                            else //if clinet  update is arrived download that into temp client update and make is available client 
                            {
                                // Recreates an empty temporary folder so that only the new
                                // download gets moved into ClientUpdate.
                                if (CreatFolderForClientUpdate(false))
                                {
                                    // Only starts the zip download. The move, the stored versions
                                    // and the config download follow in DownloadFileCallBack.
                                    GetFileForClientUpdate(ObjectClientUpdateResponse.UpdatePath);
                                }
                            }
                        }
                    }
                }
                // The service status is returned whether or not a download was started. Download
                // results are recorded only in the DownloadStatus setting.
                return objCheckStatus;
            }
            catch (Exception ex)
            {
                // Errors are logged through the asynchronous real-time error call.
                EWSBO.RealTimeSaveErrorAsync(ex, "CheckClientLiveUpdate()", "ClientLiveUpdateBO.cs");
            }
            return objCheckStatus;
        }

        /// <summary>
        ///  This will download file with help of httprequest object
        /// </summary>
        /// <param name="xiPassedURL">Url for downlod file</param>
        public static void GetFileForClientUpdate(string xiPassedURL)
        {
            try
            {
                // An empty URL does nothing, and the stored download status is left as it was.
                if (!string.IsNullOrEmpty(xiPassedURL))
                {
                    // InPogress is recorded before the request starts, so a later check sees that
                    // a download is under way rather than Failed.
                    UpdateDownloadStatus(DownloadStatus.InPogress);

                    //Please use path combine method when perform any path related operation
                    string destinationFile = Path.Combine(System.Windows.Forms.Application.StartupPath, tempClientUpdateFileName);
                    // Each call creates a new WebClient and keeps it in the static field so that
                    // the failure callback can cancel it.
                    WebClientObject = new WebClient();
                    // NoCacheNoStore makes every request go to the server instead of returning a
                    // cached copy of an older package.
                    WebClientObject.CachePolicy = new RequestCachePolicy(RequestCacheLevel.NoCacheNoStore);

                    // Start downloading the file from the web.
                    Uri urluri = new Uri(xiPassedURL);

                    // DownloadFileAsync returns at once. The method ends before the file arrives,
                    // and all completion work happens in DownloadFileCallBack.
                    WebClientObject.DownloadFileCompleted += new AsyncCompletedEventHandler(DownloadFileCallBack);
                    WebClientObject.DownloadFileAsync(urluri, destinationFile);
                }
            }
            catch (Exception ex)
            {
                // If starting the download throws, the error is logged.
                EWSBO.RealTimeSaveErrorAsync(ex, "GetFileForClientUpdate()", "CCMLiveUpdate.cs");
            }
        }

        /// <summary>
        ///  This will download file with help of httprequest object
        /// </summary>
        /// <param name="xiPassedURL">Cokies file url</param>
        /// <param name="xiCheckConfigStatus"> Check Chokie flag</param>
        public static void GetFileForClientCookiesFile(string xiPassedURL, bool xiCheckConfigStatus)
        {
            try
            {
                if (!string.IsNullOrEmpty(xiPassedURL))
                {
                    string destinationFile = string.Empty;

                    // With the flag set, the file is written directly as ClientUpdate\Config.xml.
                    // Otherwise it goes into the temporary folder and is moved later.
                    if (xiCheckConfigStatus)
                        destinationFile = Application.StartupPath + ClientConfigFileName;
                    else
                        //Please use path combine method when perform any path related operation
                        destinationFile = Path.Combine(System.Windows.Forms.Application.StartupPath, tempClientConfigFileName);

                    WebClientObject1 = new WebClient();
                    WebClientObject1.CachePolicy = new RequestCachePolicy(RequestCacheLevel.NoCacheNoStore);
                    // The request authenticates with the ConfigFileUserName and ConfigFilePassword
                    // values as network credentials.
                    WebClientObject1.Credentials = new NetworkCredential(ConfigFileUserName, ConfigFilePassword);

                    // Start downloading the file from the web.
                    Uri urluri = new Uri(xiPassedURL);

                    // The flag also picks the completion handler. The direct download only needs
                    // the response stored, while the temporary download still needs its folder
                    // moved.
                    if (xiCheckConfigStatus)
                    {
                        WebClientObject1.DownloadFileCompleted += new AsyncCompletedEventHandler(DownloadConfigFileCallBackWithFlag);
                    }
                    else
                    {
                        WebClientObject1.DownloadFileCompleted += new AsyncCompletedEventHandler(DownloadConfigFileCallBack);
                    }

                    // Like the zip download, this returns immediately, and the result is handled
                    // in the chosen callback.
                    WebClientObject1.DownloadFileAsync(urluri, destinationFile);
                }
            }
            catch (Exception ex)
            {
                // A failure to start the download marks the download as Failed, so the next check
                // tries again.
                UpdateDownloadStatus(DownloadStatus.Failed);
                EWSBO.RealTimeSaveErrorAsync(ex, "GetFileForClientCookiesFile()", "CCMLiveUpdate.cs");
            }
        }

        /// <summary>
        /// This will be invoked when download of file is completed
        /// </summary>
        /// <param name="sender">originator of event</param>
        /// <param name="c"> hold data of event</param>
        private static void DownloadFileCallBack(object sender, AsyncCompletedEventArgs c)
        {
            try
            {
                // A cancelled or failed zip download is marked Failed, which makes the next
                // CheckClientLiveUpdate download again.
                if (c.Cancelled || c.Error != null)
                {
                    UpdateDownloadStatus(DownloadStatus.Failed);

                    string strTempFolder = Path.Combine(System.Windows.Forms.Application.StartupPath, tempClientUpdateFolder);
                    if (Directory.Exists(strTempFolder))
                    {
                        try
                        {
                            // Attributes are reset first so that read-only files cannot stop the
                            // recursive delete. Errors while deleting are ignored.
                            ClearAttributes(strTempFolder);
                            Directory.Delete(strTempFolder, true);
                        }
                        catch
                        {
                        }

                    }

                    // The message-only overload of EWSBO.SaveError is used, since there is no
                    // exception object here.
                    EWSBO.SaveError("Thier is some problem to download Client Update download file", "DownloadFileCallBack()", "ClientLiveUpdateBO.cs");

                    if (WebClientObject != null)
                    {
                        // The client is cancelled and released so that a later download starts
                        // with a new WebClient.
                        WebClientObject.CancelAsync();
                        WebClientObject = null;
                    }
                }
                else
                {
                    // Movestatus stays false when there is no stored response, and then neither
                    // the versions nor the config download are processed.
                    bool Movestatus = false;
                    if (ObjectClientUpdateResponse != null)
                    {
                        // The temporary folder is copied into ClientUpdate and deleted. Only a
                        // successful copy lets the new versions be stored and Complete be
                        // recorded.
                        Movestatus = MoveTempFolderToClientUpdate();
                        if (Movestatus)
                        {
                            // The response values, including the new CurrentVersion, are stored
                            // only after the files are in place. A failed move therefore leaves
                            // the old version recorded and a different version on the next check.
                            AddClientLiveUpdateInDataBase(ObjectClientUpdateResponse);
                            UpdateDownloadStatus(DownloadStatus.Complete);
                        }
                        else
                        {
                            UpdateDownloadStatus(DownloadStatus.Failed);
                        }
                    }

                    // After a successful move, the temporary folder is recreated empty and the
                    // matching config file is downloaded into it. DownloadConfigFileCallBack then
                    // moves it into ClientUpdate.
                    if (CreatFolderForClientUpdate(false) && Movestatus)
                        GetFileForClientCookiesFile(ObjectClientUpdateResponse.CookiesConfigUrl, false);

                    WebClientObject1 = null;
                }
            }
            catch (Exception ex)
            {
                // Any exception in this callback marks the download Failed, so the next check
                // downloads again.
                UpdateDownloadStatus(DownloadStatus.Failed);
                EWSBO.SaveError(ex, "DownloadFileCallBack()", "DownloadCCMHelpFile.cs");
            }
        }

        /// <summary>
        /// This will be invoked when download of file is completed
        /// </summary>
        /// <param name="sender">originator of event</param>
        /// <param name="c"> hold data of event</param>
        private static void DownloadConfigFileCallBack(object sender, AsyncCompletedEventArgs c)
        {
            try
            {
                // On failure the partial temporary folder is removed and the error logged. The
                // stored download status is not changed here.
                if (c.Cancelled || c.Error != null)
                {
                    string strTempFolder = Path.Combine(System.Windows.Forms.Application.StartupPath, tempClientUpdateFolder);

                    if (Directory.Exists(strTempFolder))
                    {
                        try
                        {
                            ClearAttributes(strTempFolder);
                            Directory.Delete(strTempFolder, true);
                        }
                        catch
                        {
                        }
                    }

                    EWSBO.SaveError("Thier is some problem to download config file", "DownloadConfigFileCallBack()", "ClientLiveUpdateBO.cs");

                    if (WebClientObject1 != null)
                    {
                        WebClientObject1.CancelAsync();
                        WebClientObject1 = null;
                    }
                }
                else
                {
                    // The downloaded Config.xml is moved from the temporary folder into
                    // ClientUpdate. Complete is recorded only when that copy succeeds.
                    if (MoveTempFolderToClientUpdate())
                    {
                        UpdateDownloadStatus(DownloadStatus.Complete);
                    }
                    WebClientObject1 = null;
                }
            }
            catch (Exception ex)
            {
                EWSBO.SaveError(ex, "DownloadConfigFileCallBack()", "DownloadCCMHelpFile.cs");
            }
        }

        /// <summary>
        /// This will be invoked when download of file is completed
        /// </summary>
        /// <param name="sender">originator of event</param>
        /// <param name="c"> hold data of event</param>
        private static void DownloadConfigFileCallBackWithFlag(object sender, AsyncCompletedEventArgs c)
        {
            try
            {
                // On failure this only logs and releases the client. The old Config.xml was
                // deleted before the download, so the next check finds it missing with the zip
                // present and fetches the config again.
                if (c.Cancelled || c.Error != null)
                {
                    EWSBO.SaveError("Thier is some problem to download config file", "DownloadConfigFileCallBack()", "ClientLiveUpdateBO.cs");
                    if (WebClientObject1 != null)
                    {
                        WebClientObject1.CancelAsync();
                        WebClientObject1 = null;
                    }
                }
                else
                {
                    // The file was written straight into ClientUpdate, so there is nothing to
                    // move. Only the response values are stored and the status set to Complete.
                    if (ObjectClientUpdateResponse != null)
                    {
                        AddClientLiveUpdateInDataBase(ObjectClientUpdateResponse);
                        UpdateDownloadStatus(DownloadStatus.Complete);
                    }
                    WebClientObject = null;
                }
            }
            catch (Exception ex)
            {
                EWSBO.SaveError(ex, "DownloadConfigFileCallBack()", "DownloadCCMHelpFile.cs");
            }
        }
        #endregion Business Logic

        #endregion Public Methods

        #region Private Methods

        /// <summary>
        /// This will copy folder files from one location to other
        /// </summary>
        /// <param name="Src">it will hold folder name for source folder</param>
        /// <param name="Dst">it will hold folder name for destination folder</param>
        /// <returns>return true if successfully executed</returns>
        public static bool CopySrcDirectoryToDstDirectory(String Src, String Dst)
        {
            // Copies recursively and overwrites existing files. It returns false, after logging,
            // on the first exception it catches.
            try
            {
                // A trailing separator is added so that Dst plus a file name forms a child path,
                // e.g. "...\ClientUpdate" becomes "...\ClientUpdate\Config.xml". An empty Dst
                // throws, is caught and returns false.
                if (Dst[Dst.Length - 1] != Path.DirectorySeparatorChar)
                    Dst += Path.DirectorySeparatorChar;
                // The destination is created when missing, and each recursive call does the same
                // for its subfolder.
                if (!Directory.Exists(Dst)) Directory.CreateDirectory(Dst);
                String[] Files;

                // GetFileSystemEntries returns files and subfolders together. Subfolders are
                // copied by recursion and files are copied directly.
                Files = Directory.GetFileSystemEntries(Src);
                foreach (String Element in Files)
                {
                    // Sub directories

                    if (Directory.Exists(Element))

                        CopySrcDirectoryToDstDirectory(Element, Dst + Path.GetFileName(Element));
                    else
                    {
                        // In case of the file has Readonly attribute
                        File.SetAttributes(Element, FileAttributes.Normal);

                        // The source file's attributes are set to Normal first. The copy then
                        // overwrites any file already in the destination.
                        File.Copy(Element, Dst + Path.GetFileName(Element), true);
                    }
                }
                return true;
            }
            catch (Exception e)
            {
                // Only the exception message is logged before false is returned.
                EWSBO.SaveError(e.Message, "CopyFileAndCheckFileExists", "ClientLiveUpdateBO.cs");

                return false;
            }
        }

        /// <summary>
        ///  This will move folder and subfoldder place to another location
        /// </summary>
        /// <returns>return true or false </returns>
        private static bool MoveTempFolderToClientUpdate()
        {
            // Returns false when the temporary folder does not exist, so there is nothing to move.
            bool blnStatus = false;
            //return status of operation
            try
            {
                //Please use path combine method when perform any path related operation
                string strTempFolder = Path.Combine(System.Windows.Forms.Application.StartupPath, tempClientUpdateFolder);

                // ClientUpdate is created under the startup folder if it is missing, so the copy
                // always has a target.
                string destinationPath = Application.StartupPath + FolderName;

                //Check ClientUpdate Folder Exist or not
                if (!Directory.Exists(destinationPath))
                {
                    Directory.CreateDirectory(destinationPath);
                }

                //Move folder From Directory TempClientUpdate to ClientUpdate 
                var dirName = new DirectoryInfo(strTempFolder);
                // Only an existing temporary folder is copied.
                if (dirName.Exists)
                {
                    // The temporary folder is deleted after the copy whatever the copy returned.
                    // Only blnStatus tells the caller whether the files arrived.
                    blnStatus = CopySrcDirectoryToDstDirectory(strTempFolder.ToString(), destinationPath.ToString());

                    ClearAttributes(strTempFolder);
                    Directory.Delete(strTempFolder, true);
                }

            }
            catch (Exception ex)
            {
                // Any exception, including one from the delete, is logged and makes the result
                // false.
                EWSBO.SaveError(ex.ToString(), "MoveTempFolderToClientUpdate", "ClientLiveUpdateBO");
                blnStatus = false;
            }
            return blnStatus;
        }

        /// <summary>
        ///  This will Creat folder into apllication folder
        /// </summary>
        /// <returns> return true if sucessfully done the operation </returns>
        private static bool CreatFolderForClientUpdate(bool xiFilestatus)
        {
            // Returns true only when every folder and file step completed without throwing.
            bool blnFolderCreateStatus = false;
            try
            {
                string destinationPath = string.Empty;

                // true targets the ClientUpdate folder itself. false targets the temporary
                // download folder.
                if (xiFilestatus)
                    destinationPath = Application.StartupPath + FolderName;
                else
                    //Please use path combine method when perform any path related operation
                    destinationPath = Path.Combine(System.Windows.Forms.Application.StartupPath, tempClientUpdateFolder);

                DirectoryInfo destinationDir = new DirectoryInfo(destinationPath);
                if (xiFilestatus)
                {
                    //if something wrong while the update , it is uses the prevous client files 
                    //ex. as download start , it will move old conifg file to new update folder and update in database  ,  subsequently the download fails
                    if (!Directory.Exists(destinationPath))
                    {
                        destinationDir.Create();
                    }

                    // In ClientUpdate only Config.xml is removed, with its read-only flag cleared
                    // first. The zip and any other files stay where they are.
                    if (File.Exists(destinationPath + ConfigFileName))
                    {
                        File.SetAttributes(destinationPath + ConfigFileName, FileAttributes.Normal);
                        File.Delete(destinationPath + ConfigFileName);
                    }
                }
                else
                {
                    // The temporary folder is deleted and recreated, so each download starts with
                    // an empty folder and no leftovers are moved later.
                    if (Directory.Exists(destinationPath))
                    {
                        ClearAttributes(destinationPath);
                        Directory.Delete(destinationPath, true);
                    }
                    if (!Directory.Exists(destinationPath))
                    {
                        destinationDir.Create();
                    }
                }
                // Reached only when no step threw, and callers start a download only when this is
                // true.
                blnFolderCreateStatus = true;
            }
            catch (Exception ex)
            {
                // Errors are logged asynchronously and false is returned, so no download is
                // started.
                EWSBO.RealTimeSaveErrorAsync(ex, "CreatFolderForClientUpdate()", "CCMLiveUpdate.cs");
            }
            return blnFolderCreateStatus;
        }

        /// <summary>
        /// This will reset the attributes of all files in the folder and its subfolders
        /// </summary>
        /// <param name="currentDir">The folder whose files are reset</param>
        public static void ClearAttributes(string currentDir)
        {
            // Walks the tree depth-first and sets every file to Normal so that Directory.Delete
            // with recursion is not blocked by read-only files. Folder attributes are not changed,
            // and a missing folder does nothing.
            if (Directory.Exists(currentDir))
            {
                string[] subDirs = Directory.GetDirectories(currentDir);

                foreach (string subDir in subDirs)
                    ClearAttributes(subDir);

                // Files are reset after the subfolders, covering every file at every level.
                string[] files = files = Directory.GetFiles(currentDir);
                foreach (string file in files)
                    File.SetAttributes(file, FileAttributes.Normal);
            }
        }

        /// <summary>
        /// It will run as backgound to check downloadupdate everytime after opencafe confim button
        /// </summary>
        public static void AsyncCheckLiveUpdate()
        {
            //create background thread 
            Thread backgroundThread = new Thread(new ThreadStart(CheckClientLiveUpdateThread))
            {
                IsBackground = true
            };
            //start the thread
            backgroundThread.Start();
        }

        /// <summary>
        /// Thread which perform in background
        /// </summary>
        private static void CheckClientLiveUpdateThread()
        {
            // Waits half a second before checking, on the background thread started by
            // AsyncCheckLiveUpdate.
            System.Threading.Thread.Sleep(500);
            // Runs the full check on that background thread. The thread is marked as a background
            // thread, so it does not keep the process alive, and the returned status is discarded.
            CheckClientLiveUpdate();
        }



        #endregion

        #region Enum
        /// <summary>
        /// Enum for holding Download status
        /// </summary>
        public enum DownloadStatus
        {
            /// <summary>
            /// These numbers are stored as text in the DownloadStatus setting, so changing them
            /// would misread rows that are already stored.
            /// </summary>
            InPogress = 0,
            Complete = 1,
            Failed = 2
        };

        #endregion

        
    }
}

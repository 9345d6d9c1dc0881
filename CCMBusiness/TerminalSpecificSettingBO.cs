/*
 * Stores each terminal's power-save level and security setting in the tTerminalSpecificSetting
 * table and pushes those settings to terminals through the communication layer. Query builders
 * assemble SQL text from the column constants, and insert, update, getCount and selectEntities run
 * that text through COleDbHelper. Exceptions become an ERROR CProcessingStatus and are logged with
 * EWSBO.SaveError. SaveSettingsForTerminal holds a lock while it counts the rows for a terminal
 * and then updates or inserts. The send methods resolve a terminal's stored setting, fall back to
 * AdditionalSettingBO's global values when none exists, wrap the result with GetSettingObject, and
 * send it to one terminal or broadcast it.
 */
using System;
using System.Text;
using System.Data;
using GaldaRio;
using GaldaRio.Data;
using GaldaRio.DataType;
using CCMEntities;
using CCMBusiness;
using CCMCommunication;
using CCMCommunication.SerializeClass;
using System.Threading;


namespace CCMBusiness
{
    public static class TerminalSpecificSettingBO
    {
        #region Private Variables
        /// <summary>
        /// getSelectQuery writes most column names as literals, so renaming a column here must also
        /// be done there, or createEntity will not find its columns by these names.
        /// </summary>
        public const string TableName = "tTerminalSpecificSetting";

        public const string Column_TerminalSpecificSettingId = "TerminalSpecificSettingId";
        public const string Column_TerminalId = "TerminalId";
        public const string Column_PowerSave = "PowerSave";
        public const string Column_CSMSetting = "CSMSetting";
        public const string Column_SubmitDate = "SubmitDt";
        public const string Column_Active = "Active";


        /// <summary>
        /// Stored in the PowerSave column as the enum's int value in declaration order: HIGH 0,
        /// MEDIUM 1, LOW 2, DEFAULT 3.
        /// </summary>
        public enum PowerSaveType
        {
            HIGH,
            MEDIUM,
            LOW,
            DEFAULT
        }
        /// <summary>
        /// This is the out value getTerminalSetting gives for the security setting when no row is
        /// found.
        /// </summary>
        public const string DefaultCSMSetting = "0|0";
        /// <summary>
        /// Lock object that serializes SaveSettingsForTerminal across threads in this process, so
        /// one call's count check and its following insert or update are not interleaved with
        /// another's.
        /// </summary>
        private static Object SaveSettings = new Object();
        #endregion

        #region Maping Methods
        /// <summary>
        /// Maps a stored power-save int to its display text. Any number outside 0 to 3, such as
        /// int.MinValue for a terminal with no stored level, yields "Default". Example: 1 gives
        /// "Medium".
        /// </summary>
        public static string getPowerSaveTypeValue(int xiTypeID)
        {
            string result = string.Empty;

            switch (xiTypeID)
            {
                case (int)PowerSaveType.HIGH:
                    result = "High";
                    break;

                case (int)PowerSaveType.MEDIUM:
                    result = "Medium";
                    break;

                case (int)PowerSaveType.LOW:
                    result = "Low";
                    break;

                case (int)PowerSaveType.DEFAULT:
                    result = "Default";
                    break;
                default:
                    result = "Default";
                    break;

            }
            return result;
        }


        /// <summary>
        /// Inverse of getPowerSaveTypeValue, matching case-insensitively after trimming: " low "
        /// becomes "LOW" and returns 2. Unknown text returns 3 (DEFAULT), and a null argument
        /// throws NullReferenceException at ToUpper.
        /// </summary>
        public static int getPowerSaveTypeID(string xiTypeValue)
        {
            int result = (int)PowerSaveType.DEFAULT;
            switch (xiTypeValue.ToUpper().Trim())
            {
                case "HIGH":
                    result = (int)PowerSaveType.HIGH;
                    break;

                case "MEDIUM":
                    result = (int)PowerSaveType.MEDIUM;
                    break;

                case "LOW":
                    result = (int)PowerSaveType.LOW;
                    break;

                case "DEFAULT":
                    result = (int)PowerSaveType.DEFAULT;
                    break;
                default:
                    result = (int)PowerSaveType.DEFAULT;
                    break;


            }
            return result;
        }


        #endregion

        #region Public Methods

        /// <summary>
        /// Resets the entity's fields through initialization; Active is left as it was.
        /// </summary>
        public static void clear(TerminalSpecificSetting xiTerminalSpecificSetting)
        {
            initialization(xiTerminalSpecificSetting);
        }

        /// <summary>
        /// Inserts the entity, then re-reads the new row by the identity value the insert returns
        /// and copies it back into the same instance through createEntity. This gives the caller's
        /// object the database-assigned id and the SubmitDt written by getInsertQuery. When the
        /// insert succeeds, the status returned is the one from createEntity.
        /// </summary>
        public static CProcessingStatus insert(TerminalSpecificSetting xiTerminalSpecificSetting) 
		{
            CProcessingStatus poProcessingStatus = new CProcessingStatus(CProcessingStatus.Status.SUCCESS);

			try 
			{
                StringBuilder sb = new StringBuilder();
                string sqlQueryIdentity = "Select @@Identity";
			    sb.Append(getInsertQuery(xiTerminalSpecificSetting));
			    COleDbHelper oleDB = new COleDbHelper();

                int dataIdentity = oleDB.ExecuteQueryWithIdentity(sb.ToString(), sqlQueryIdentity);
                // Example: identity 42 gives the condition "TerminalSpecificSettingId = 42".
                string condition = string.Format("{0} = {1}", Column_TerminalSpecificSettingId, dataIdentity);
                sb = null;
                sb = new StringBuilder();
                sb.Append(getSelectQuery(condition));
                DataSet resultSelect = oleDB.ExecuteDataset(sb.ToString());
                poProcessingStatus = createEntity(resultSelect, xiTerminalSpecificSetting);
                oleDB = null;
			} 
			catch (Exception ex) 
			{
				// Only the status is set to ERROR here; the entity keeps whatever fields were
				// filled before the failure.
				poProcessingStatus.ProcessingStatus = CProcessingStatus.Status.ERROR;
                EWSBO.SaveError(ex, "insert", "CCMBusiness.TerminalSpecificSettingBO");
                poProcessingStatus.ProcessingMessage = ex.StackTrace;
                poProcessingStatus.Exception = ex;
			}

			return poProcessingStatus;
		}


        /// <summary>
        /// Runs the query built by the selective getUpdateQuery overload, and an empty column list
        /// updates every column. The condition is passed through unchanged as the WHERE clause. The
        /// status reports only whether the command ran, not how many rows it changed.
        /// </summary>
        public static CProcessingStatus update(TerminalSpecificSetting xiTerminalSpecificSetting, string xiCondition, params string[] xiColumnsToUpdate)
        {
            CProcessingStatus poProcessingStatus = new CProcessingStatus(CProcessingStatus.Status.SUCCESS);

            try
            {
                StringBuilder sb = new StringBuilder();
                sb.Append(getUpdateQuery(xiTerminalSpecificSetting, xiCondition, xiColumnsToUpdate));

                COleDbHelper oleDB = new COleDbHelper();
                oleDB.ExecuteQuery(sb.ToString());
                oleDB = null;
            }
            catch (Exception ex)
            {
                poProcessingStatus.ProcessingStatus = CProcessingStatus.Status.ERROR;
                CProcessingStatus ps = EWSBO.SaveError(ex, "update(TerminalSpecificSetting xiTerminalSpecificSetting, string xiCondition, params string[] xiColumnsToUpdate)", "CCMBusiness.TerminalSpecificSettingBO");
                poProcessingStatus.ProcessingMessage = ex.StackTrace;
                poProcessingStatus.Exception = ex;
            }

            return poProcessingStatus;
        }


        /// <summary>
        /// Counts the rows matching the condition, or the whole table when the condition is empty.
        /// The condition is raw SQL text such as "TerminalId = 5".
        /// </summary>
        public static int getCount(string xiCondition)
        {
            string query = string.Empty;
            int result = 0;
            try
            {
                if (StringUtils.isNullOrEmpty(xiCondition, true))
                {
                    query = string.Format(" SELECT COUNT(1) FROM {0}", TableName);
                }
                else
                {
                    query = string.Format(" SELECT COUNT(1) FROM {0} WHERE {1}", TableName, xiCondition);
                }

                COleDbHelper oleDB = new COleDbHelper();
                result = Convert.ToInt32(oleDB.ExecuteScaler(query));
                oleDB = null;
            }
            catch
            {
            }

            // Any failure leaves result at 0, so SaveSettingsForTerminal treats a failed count as
            // no existing row and takes the insert path.
            return result;
        }


        /// <summary>
        /// Returns all columns from getSelectQuery for the rows matching the condition. When the
        /// query throws, xodtResult stays null and the failure is reported only in the returned
        /// status.
        /// </summary>
        public static CProcessingStatus selectEntities(string xiCondition, out DataTable xodtResult)
        {
            CProcessingStatus poProcessingStatus = new CProcessingStatus(CProcessingStatus.Status.SUCCESS);
            xodtResult = null;

            try
            {
                string sqlQuery = getSelectQuery(xiCondition);
                COleDbHelper oleDB = new COleDbHelper();
                xodtResult = oleDB.ExecuteDataTable(sqlQuery);
                oleDB = null;
            }
            catch (Exception ex)
            {
                poProcessingStatus.ProcessingStatus = CProcessingStatus.Status.ERROR;
                EWSBO.SaveError(ex, "selectEntities(string xiCondition, out DataTable xodtResult)", "CCMBusiness.TerminalSpecificSettingBO");
                poProcessingStatus.ProcessingMessage = ex.StackTrace;
                poProcessingStatus.Exception = ex;
            }

            return poProcessingStatus;
        }

        /// <summary>
        /// The id column is left out so the database assigns it. SubmitDt is always the current
        /// time, whatever the entity holds, and Active is written with bool's default formatting,
        /// True or False.
        /// </summary>
        public static string getInsertQuery(TerminalSpecificSetting xiTerminalSpecificSetting)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("INSERT INTO ");
            sb.Append(TableName);
            sb.Append("(");
            sb.Append(string.Format("{0}", Column_TerminalId));
            sb.Append(string.Format(",{0}", Column_PowerSave));
            sb.Append(string.Format(",{0}", Column_CSMSetting));
            sb.Append(string.Format(",{0}", Column_SubmitDate));
            sb.Append(string.Format(",{0}", Column_Active));
            sb.Append(")");

            sb.Append("VALUES");
            sb.Append("(");
            sb.Append(string.Format("{0}", CDBUtils.convertIntegerToDBString(xiTerminalSpecificSetting.TerminalId)));
            sb.Append(string.Format(",{0}", CDBUtils.convertIntegerToDBString(xiTerminalSpecificSetting.PowerSave)));
            sb.Append(string.Format(",{0}", CDBUtils.convertTextToDBString(xiTerminalSpecificSetting.CSMSetting)));
            sb.Append(string.Format(",{0}", CDBUtils.convertDateToDBString(DateTime.Now)));
            sb.Append(string.Format(",{0}", xiTerminalSpecificSetting.Active));
            sb.Append(")");

            return sb.ToString();
        }


        /// <summary>
        /// Lists the columns in the order TerminalSpecificSettingId, TerminalId, PowerSave,
        /// CSMSetting, SubmitDt, Active; only the id and the table name come from the constants.
        /// </summary>
        public static string getSelectQuery()
        {
            StringBuilder sb = new StringBuilder();
            try
            {
                sb.Append(" SELECT ");
                sb.Append(Column_TerminalSpecificSettingId);
                sb.Append(", TerminalId");
                sb.Append(", PowerSave");
                sb.Append(", CSMSetting");
                sb.Append(", SubmitDt");
                sb.Append(", Active");

                sb.Append("  FROM ");
                sb.Append(TableName);
            }
            catch (Exception exp)
            {
                throw exp;
            }
            return sb.ToString();
        }

        /// <summary>
        /// Appends WHERE and the condition only when the condition is non-empty; otherwise the
        /// query selects every row.
        /// </summary>
        public static string getSelectQuery(string xiCondition)
        {
            StringBuilder sb = new StringBuilder();
            try
            {
                sb.Append(getSelectQuery());
                if (!string.IsNullOrEmpty(xiCondition))
                {
                    sb.Append(" WHERE ");
                    sb.Append(xiCondition);
                }
            }
            catch (Exception exp)
            {
                throw exp;
            }

            return sb.ToString();
        }

        /// <summary>
        /// To build an update query for the entity TerminalSpecificSetting with all columns
        /// </summary>
        /// <param name="xiTerminalSpecificSetting">an instance of TerminalSpecificSetting</param>
        /// <param name="xiCondition">a condition/predicate to filter the records affected</param>
        /// <returns>a string of query</returns>
        public static string getUpdateQuery(TerminalSpecificSetting xiTerminalSpecificSetting, string xiCondition)
        {
            // Sets every column except the id, taking SubmitDt from the current time rather than
            // from the entity. Without a condition the statement has no WHERE clause and applies
            // to every row in the table.
            StringBuilder sb = new StringBuilder();
            sb.Append(" UPDATE ");
            sb.Append(TableName);
            sb.Append(" SET ");

            sb.Append(string.Format("   {0} = {1}", Column_TerminalId, CDBUtils.convertIntegerToDBString(xiTerminalSpecificSetting.TerminalId)));
            sb.Append(string.Format(" , {0} = {1}", Column_PowerSave, CDBUtils.convertIntegerToDBString(xiTerminalSpecificSetting.PowerSave)));
            sb.Append(string.Format(" , {0} = {1}", Column_CSMSetting, CDBUtils.convertTextToDBString(xiTerminalSpecificSetting.CSMSetting)));
            sb.Append(string.Format(" , {0} = {1}", Column_SubmitDate, CDBUtils.convertDateToDBString(DateTime.Now)));
            sb.Append(string.Format(" , {0} = {1}", Column_Active, xiTerminalSpecificSetting.Active));

            if (!StringUtils.isNullOrEmpty(xiCondition, true))
            {
                sb.Append(" WHERE ");
                sb.Append(xiCondition);
            }
            return sb.ToString();
        }

        /// <summary>
        /// To build an update query for the entity TerminalSpecificSetting with selective columns
        /// </summary>
        /// <param name="xiTerminalSpecificSetting">an instance of TerminalSpecificSetting</param>
        /// <param name="xiCondition">a condition/predicate to filter the records affected</param>
        /// <param name="xiColumnsToUpdate">an array of columns to update</param>
        /// <returns>a string of query</returns>
        public static string getUpdateQuery(TerminalSpecificSetting xiTerminalSpecificSetting, string xiCondition, params string[] xiColumnsToUpdate)
        {
            // Holds the requested column names joined with commas. Each column below is included
            // when its name occurs anywhere in that text.
            string strColumnsToInsert = null;
            StringBuilder sb = new StringBuilder();
            string itemSep = null;

            #region If no columns are passed, update all columns
            // An empty column list delegates to the all-columns overload, which stamps SubmitDt
            // with the current time. The selective path below writes the entity's own SubmitDt
            // instead.
            if (xiColumnsToUpdate.Length == 0)
            {
                sb.Append(getUpdateQuery(xiTerminalSpecificSetting, xiCondition));
            }
            else
            #endregion
            #region Else, get the columns to update and build the query accordingly
            {
                strColumnsToInsert = string.Join(",", xiColumnsToUpdate);

                sb.Append(" UPDATE ");
                sb.Append(TableName);
                sb.Append(" SET ");

                if (xiColumnsToUpdate.Length == 0 || strColumnsToInsert.Contains(Column_TerminalId))
                {
                    // itemSep is null for the first column, which string.Format renders as empty
                    // text, and becomes a comma for every later column. Example: the columns
                    // PowerSave and SubmitDt give SET PowerSave = v , SubmitDt = d, and
                    // TerminalId, CSMSetting and Active are left untouched.
                    sb.Append(string.Format(" {0} {1} = {2}  ", itemSep, Column_TerminalId, CDBUtils.convertIntegerToDBString(xiTerminalSpecificSetting.TerminalId)));
                    itemSep = " , ";
                }
                if (xiColumnsToUpdate.Length == 0 || strColumnsToInsert.Contains(Column_PowerSave))
                {
                    sb.Append(string.Format(" {0} {1} = {2}  ", itemSep, Column_PowerSave, CDBUtils.convertIntegerToDBString(xiTerminalSpecificSetting.PowerSave)));
                    itemSep = " , ";
                }
                if (xiColumnsToUpdate.Length == 0 || strColumnsToInsert.Contains(Column_CSMSetting))
                {
                    sb.Append(string.Format(" {0} {1} = {2}  ", itemSep, Column_CSMSetting, CDBUtils.convertTextToDBString(xiTerminalSpecificSetting.CSMSetting)));
                    itemSep = " , ";
                }
                if (xiColumnsToUpdate.Length == 0 || strColumnsToInsert.Contains(Column_SubmitDate))
                {
                    sb.Append(string.Format(" {0} {1} = {2}  ", itemSep, Column_SubmitDate, CDBUtils.convertDateToDBString(xiTerminalSpecificSetting.SubmitDt)));
                    itemSep = " , ";
                }
                if (xiColumnsToUpdate.Length == 0 || strColumnsToInsert.Contains(Column_Active))
                {
                    // string.Format writes Active as True or False.
                    sb.Append(string.Format(" {0} {1} = {2}  ", itemSep, Column_Active, xiTerminalSpecificSetting.Active));
                    itemSep = " , ";
                }

                if (!UtilityClass.isNullOrEmpty(xiCondition, true))
                {
                    sb.Append(" WHERE ");
                    sb.Append(xiCondition);
                }
            }
            #endregion

            return sb.ToString();
        }

        /// <summary>
        /// To create an instance of TerminalSpecificSetting with a dataset
        /// </summary>
        /// <param name="xiResultSet">a dataset bearing the TerminalSpecificSetting information</param>
        /// <param name="xiTerminalSpecificSetting">an instance of TerminalSpecificSetting</param>
        /// <returns>A CProcessingStatus containing the details of the method process</returns>
        public static CProcessingStatus createEntity(DataSet xiResultSet, TerminalSpecificSetting xiTerminalSpecificSetting)
        {
            CProcessingStatus poProcessingStatus = new CProcessingStatus(CProcessingStatus.Status.SUCCESS);

            try
            {
                // Only the first row of the first table is used. With no rows, the entity is left
                // unchanged and SUCCESS is returned.
                if (CDBUtils.datasetHasRows(xiResultSet))
                {
                    poProcessingStatus = createEntity(xiResultSet.Tables[0].Rows[0], xiTerminalSpecificSetting);
                }
            }
            catch (Exception ex)
            {
                poProcessingStatus.ProcessingStatus = CProcessingStatus.Status.ERROR;
                EWSBO.SaveError(ex, "createEntity(DataSet xiResultSet, TerminalSpecificSetting xiTerminalSpecificSetting)", "CCMBusiness.TerminalSpecificSettingBO");
                poProcessingStatus.ProcessingMessage = ex.StackTrace;
                poProcessingStatus.Exception = ex;
            }
            return poProcessingStatus;
        }

        /// <summary>
        /// To create an instance of TerminalSpecificSetting with a data row
        /// </summary>
        /// <param name="xiDataRow">a data row bearing the TerminalSpecificSetting information</param>
        /// <param name="xiTerminalSpecificSetting">an instance of TerminalSpecificSetting</param>
        /// <returns>A CProcessingStatus containing the details of the method process</returns>
        public static CProcessingStatus createEntity(DataRow xiDataRow, TerminalSpecificSetting xiTerminalSpecificSetting)
        {
            CProcessingStatus poProcessingStatus = new CProcessingStatus(CProcessingStatus.Status.SUCCESS);

            try
            {
                // Each value goes through CDBUtils.convertDBTo and is cast to the property's type.
                // A missing column throws and is reported as ERROR, and the properties set before
                // it keep their new values.
                xiTerminalSpecificSetting.TerminalSpecificSettingId = (int)CDBUtils.convertDBTo(xiDataRow[Column_TerminalSpecificSettingId], CDBUtils.DataType.INTEGER);
                xiTerminalSpecificSetting.TerminalId = (int)CDBUtils.convertDBTo(xiDataRow[Column_TerminalId], CDBUtils.DataType.INTEGER);
                xiTerminalSpecificSetting.PowerSave = (int)CDBUtils.convertDBTo(xiDataRow[Column_PowerSave], CDBUtils.DataType.INTEGER);
                xiTerminalSpecificSetting.CSMSetting = (string)CDBUtils.convertDBTo(xiDataRow[Column_CSMSetting], CDBUtils.DataType.TEXT);
                xiTerminalSpecificSetting.SubmitDt = (DateTime)CDBUtils.convertDBTo(xiDataRow[Column_SubmitDate], CDBUtils.DataType.DATETIME);
                xiTerminalSpecificSetting.Active = (bool)CDBUtils.convertDBTo(xiDataRow[Column_Active], CDBUtils.DataType.BOOLEAN);
                // PrimaryKey is given the same id, so both properties hold the stored row's key.
                xiTerminalSpecificSetting.PrimaryKey = xiTerminalSpecificSetting.TerminalSpecificSettingId;
            }
            catch (Exception ex)
            {
                poProcessingStatus.ProcessingStatus = CProcessingStatus.Status.ERROR;
                EWSBO.SaveError(ex, "createEntity(DataRow xiDataRow, TerminalSpecificSetting xiTerminalSpecificSetting)", "CCMBusiness.TerminalSpecificSettingBO");
                poProcessingStatus.ProcessingMessage = ex.StackTrace;
                poProcessingStatus.Exception = ex;
            }
            return poProcessingStatus;
        }

        /// <summary>
        /// Save the setting for appliction to a parclicular Termnial
        /// </summary>
        /// <param name="xiPowerSaveType">in Type</param>
        /// <param name="xiCSMSetting">in Terminal Security Setting</param>
        /// <param name="xiTerminalId">in Terminal ID</param>
        /// <returns>A CProcessingStatus containing the details of the method process</returns>
        public static CProcessingStatus SaveSettingsForTerminal(int xiPowerSaveType, string xiCSMSetting, int xiTerminalId, bool isOnlyPowerSave)
        {
            // Builds an active entity from the arguments, stamps it with the current time, and
            // saves it through the locked overload.
            TerminalSpecificSetting TerminalSpecificSettingObj = new TerminalSpecificSetting();
            TerminalSpecificSettingObj.PowerSave = xiPowerSaveType;
            TerminalSpecificSettingObj.CSMSetting = xiCSMSetting;
            TerminalSpecificSettingObj.TerminalId = xiTerminalId;
            TerminalSpecificSettingObj.SubmitDt = DateTime.Now;
            TerminalSpecificSettingObj.Active = true;

            return SaveSettingsForTerminal(TerminalSpecificSettingObj, isOnlyPowerSave);
        }

        /// <summary>
        /// Overlode Save the setting for appliction to a parclicular Termnial
        /// </summary>
        /// <param name="TerminalSpecificSettingObj">out Terminal Specific Setting Object</param>
        /// <returns>A CProcessingStatus containing the details of the method process</returns>
        public static CProcessingStatus SaveSettingsForTerminal(TerminalSpecificSetting TerminalSpecificSettingObj, bool isOnlyPowerSave)
        {
            // The lock spans both the count and the write, so two calls for the same terminal in
            // this process cannot both see no row and insert twice.
            lock (SaveSettings)
            {
                CProcessingStatus poProcessingStatus = new CProcessingStatus(CProcessingStatus.Status.SUCCESS);

                try
                {
                    // Rows are matched by TerminalId, not by the row id, so an update changes
                    // every row stored for that terminal.
                    string condition = string.Format("{0} = {1}", Column_TerminalId, TerminalSpecificSettingObj.TerminalId);
                    if (getCount(condition) > 0)
                    {
                        string[] ryColumnsToUpdate = null;
                        // With isOnlyPowerSave the stored security setting is kept and only
                        // PowerSave and SubmitDt change. TerminalId and Active are never updated
                        // on this path, while an insert writes all columns whatever the flag.
                        if (isOnlyPowerSave)
                        {
                            ryColumnsToUpdate = new string[] { Column_PowerSave, Column_SubmitDate };
                        }
                        else
                        {
                            ryColumnsToUpdate = new string[] { Column_PowerSave, Column_CSMSetting, Column_SubmitDate };
                        }                        
                        poProcessingStatus = update(TerminalSpecificSettingObj, condition, ryColumnsToUpdate);
                    }
                    else
                    {
                        poProcessingStatus = insert(TerminalSpecificSettingObj);
                    }
                }
                catch (Exception ex)
                {
                    poProcessingStatus.ProcessingStatus = CProcessingStatus.Status.ERROR;
                    EWSBO.SaveError(ex, "SendSenttingsToTerminal", "CCMBusiness.TerminalSpecificSettingBO");
                    poProcessingStatus.ProcessingMessage = ex.StackTrace;
                    poProcessingStatus.Exception = ex;
                }

                return poProcessingStatus;
            }
        }

        #endregion

        #region Private Method
        /// <summary>
        /// Puts the fields back to their unset values: int.MinValue for numbers, null text, and
        /// DateTime.MinValue for the date; Active is not touched.
        /// </summary>
        private static void initialization(TerminalSpecificSetting xiTerminalSpecificSetting)
        {
            xiTerminalSpecificSetting.TerminalSpecificSettingId = int.MinValue;
            xiTerminalSpecificSetting.TerminalId = int.MinValue;
            xiTerminalSpecificSetting.PowerSave = int.MinValue;
            xiTerminalSpecificSetting.CSMSetting = null;
            xiTerminalSpecificSetting.SubmitDt = DateTime.MinValue;
        }

        /// <summary>
        /// Get the payersave and terminal security msg setting for a particular terminal
        /// </summary>
        /// <param name="xiTerminalID">terminal ID</param>
        /// <param name="xoPowerSaveTypeID">out Power Save Type ID</param>
        /// <returns></returns>
        public static Boolean getTerminalSetting(int xiTerminalID, out int xoPowerSaveTypeID, out string xoCSMSetting)
        {
            CProcessingStatus poProcessingStatus = new CProcessingStatus(CProcessingStatus.Status.SUCCESS);
            bool result = false;

            // The out values start as int.MinValue and DefaultCSMSetting and keep them when no row
            // is found or the query fails. The method returns true only when a row was read.
            xoPowerSaveTypeID = int.MinValue;
            xoCSMSetting = TerminalSpecificSettingBO.DefaultCSMSetting;

            try
            {
                string condition = string.Format("{0} = {1}", Column_TerminalId, xiTerminalID);
                DataTable xodtResult = null;
                poProcessingStatus = selectEntities(condition, out xodtResult);
                if (poProcessingStatus.ProcessingStatus == CProcessingStatus.Status.SUCCESS)
                {
                    if (xodtResult != null)
                    {
                        if (xodtResult.Rows.Count > 0)
                        {
                            // When several rows share the TerminalId, only the first row returned
                            // is used.
                            xoPowerSaveTypeID = StringUtils.ObjectToInteger(xodtResult.Rows[0][Column_PowerSave]);
                            xoCSMSetting = StringUtils.objectToString(xodtResult.Rows[0][Column_CSMSetting]);
                            result = true;

                        }
                    }
                }
            }
            catch (Exception ex)
            {
                result = false;
                poProcessingStatus.ProcessingStatus = CProcessingStatus.Status.ERROR;
                EWSBO.SaveError(ex, "getTerminalSetting", "CCMBusiness.TerminalSpecificSettingBO");
                poProcessingStatus.ProcessingMessage = ex.StackTrace;
                poProcessingStatus.Exception = ex;
            }
            return result;
        }

        /// <summary>
        /// Get the terminal ID 
        /// </summary>
        /// <param name="xiTerminalName">Terminal Name</param>
        /// <returns></returns>
        public static int getTerminalID(string xiTerminalName)
        {
            // Returns int.MinValue when the name matches no terminal or the lookup fails, which
            // callers detect by testing for a positive id.
            int result = int.MinValue;
            CProcessingStatus poProcessingStatus = new CProcessingStatus(CProcessingStatus.Status.SUCCESS);

            try
            {
                // The terminal table is queried by TerminalName, fetching only the tTerminalId
                // column.
                string condition = string.Format("{0}={1}", "TerminalName", CDBUtils.convertAryTextToDBString(xiTerminalName));
                string[] columnsToFetch = { "tTerminalId" };
                DataTable xodtResult = new DataTable(); ;
                poProcessingStatus = TerminalBO.selectEntities(condition, out xodtResult, columnsToFetch);
                if (poProcessingStatus.ProcessingStatus == CProcessingStatus.Status.SUCCESS)
                {
                    if (xodtResult != null)
                    {
                        if (xodtResult.Rows.Count > 0)
                        {
                            result = StringUtils.ObjectToInteger(xodtResult.Rows[0]["tTerminalId"]);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                poProcessingStatus.ProcessingStatus = CProcessingStatus.Status.ERROR;
                EWSBO.SaveError(ex, "getTerminalID(string xiTerminalName)", "CCMBusiness.TerminalSpecificSettingBO");
                poProcessingStatus.ProcessingMessage = ex.StackTrace;
                poProcessingStatus.Exception = ex;
            }
            return result;
        }

        /// <summary>
        /// Sends the given entity's settings to one terminal on a background thread, so the call
        /// returns at once and the thread does not keep the process alive. The delegate reads
        /// PowerSave and CSMSetting when the thread runs, so changes made to the object after the
        /// call but before then are what gets sent.
        /// </summary>
        public static void SendTermainalSpecificSettingMsgToTerminal(TerminalSpecificSetting xiTerminalSpecificSetting, string xiTerminalName)
        {
            ThreadStart showNewWindowThreadStart = delegate
                                                        {
                                                            SerializeTerminalSpecificSetting SerilizeTerminalSpecificSettingObj = new SerializeTerminalSpecificSetting();
                                                            SerilizeTerminalSpecificSettingObj = TerminalSpecificSettingBO.GetSettingObject(TerminalSpecificSettingBO.getPowerSaveTypeValue(xiTerminalSpecificSetting.PowerSave), xiTerminalSpecificSetting.CSMSetting);
                                                            SerilizeTerminalSpecificSettingObj.Command = "TERMINALSETTINGS";
                                                            SerilizeTerminalSpecificSettingObj.TerminalName = xiTerminalName;

                                                            CommunicationProcessing cCommunication = CommunicationProcessing.GetObject();
                                                            cCommunication.SendSerializeObjectToClient(SerilizeTerminalSpecificSettingObj, xiTerminalName);
                                                        };
            new Thread(showNewWindowThreadStart) { IsBackground = true }.Start();
        }

        /// <summary>
        /// Looks up the terminal by name, reads its stored settings, and falls back to the global
        /// AdditionalSettingBO values when none are stored. It then sends the result on the calling
        /// thread. A terminal whose id is not positive is sent nothing, and any exception is logged
        /// and not rethrown.
        /// </summary>
        public static void SendTermainalSpecificSettingMsgToTerminal(string xiTerminalName)
        {
            CProcessingStatus poProcessingStatus = new CProcessingStatus(CProcessingStatus.Status.SUCCESS);

            try
            {
                Int32 terminalId = getTerminalID(xiTerminalName);
                if (terminalId > 0)
                {
                    int powerSaveTypeID = int.MinValue;
                    string cSMSetting = string.Empty;
                    bool bstatus = getTerminalSetting(terminalId, out powerSaveTypeID, out cSMSetting);
                    SerializeTerminalSpecificSetting SerilizeTerminalSpecificSettingObj = new SerializeTerminalSpecificSetting();
                    if (!bstatus)
                    {
                        // On a miss, getTerminalSetting left the default security value here.
                        // Clearing it means only a global value, if there is one, is saved and
                        // sent.
                        cSMSetting = string.Empty;
                        if (!string.IsNullOrEmpty(AdditionalSettingBO.TerminalSecuritySetting))
                        {
                            cSMSetting = AdditionalSettingBO.TerminalSecuritySetting;
                        }
                        // A negative global power-save value is ignored and the id stays
                        // int.MinValue, which getPowerSaveTypeValue turns into "Default".
                        if (AdditionalSettingBO.PowerSaveSetting >= 0)
                        {
                            powerSaveTypeID = AdditionalSettingBO.PowerSaveSetting;
                        }
                        // Stores the fallback only when at least one usable value exists, so the
                        // next lookup finds a row. Example: empty global security text and a
                        // power-save value of -1 store nothing, yet the message below is still
                        // sent.
                        if (false == string.IsNullOrEmpty(cSMSetting) || powerSaveTypeID >= 0)
                        {
                            // The settings below are sent whether or not this save succeeds.
                            SaveSettingsForTerminal(powerSaveTypeID, cSMSetting, terminalId, false);
                        }
                    }
                    // Without a power-save id the terminal is sent the default one
                    // (getPowerSaveTypeValue), so it always gets an answer.
                    {
                        // A null setting becomes empty text, so the security value sent is never
                        // null.
                        cSMSetting = (string.IsNullOrEmpty(cSMSetting) ? string.Empty : cSMSetting);
                        SerilizeTerminalSpecificSettingObj = TerminalSpecificSettingBO.GetSettingObject(TerminalSpecificSettingBO.getPowerSaveTypeValue(powerSaveTypeID), cSMSetting);
                        SerilizeTerminalSpecificSettingObj.Command = "TERMINALSETTINGS";
                        SerilizeTerminalSpecificSettingObj.TerminalName = xiTerminalName;

                        CommunicationProcessing cCommunication = CommunicationProcessing.GetObject();
                        cCommunication.SendSerializeObjectToClient(SerilizeTerminalSpecificSettingObj, xiTerminalName);
                    }
                }
            }
            catch (Exception ex)
            {
                poProcessingStatus.ProcessingStatus = CProcessingStatus.Status.ERROR;
                EWSBO.SaveError(ex, "SendTermainalSpecificSettingMsgToTerminal(string xiTerminalName)", "CCMBusiness.TerminalSpecificSettingBO");
                poProcessingStatus.ProcessingMessage = ex.StackTrace;
                poProcessingStatus.Exception = ex;
            }
        }


        /// <summary>
        /// Broadcasts the global AdditionalSettingBO settings to every client on a background
        /// thread. With isOnlyPowerSave the security value is sent as empty text; otherwise the
        /// global security setting is included. Both global values are read when the thread runs,
        /// not when the method is called.
        /// </summary>
        public static void SendTermainalSpecificSettingMsgToAllClient(Boolean isOnlyPowerSave) // isOnlyPowerSave for case if we need to send oly power saver
        {
            ThreadStart showNewWindowThreadStart = delegate
                                                        {
                                                            SerializeTerminalSpecificSetting SerilizeTerminalSpecificSettingObj = new SerializeTerminalSpecificSetting();
                                                            if (isOnlyPowerSave)
                                                                SerilizeTerminalSpecificSettingObj = TerminalSpecificSettingBO.GetSettingObject(TerminalSpecificSettingBO.getPowerSaveTypeValue(AdditionalSettingBO.PowerSaveSetting), string.Empty);
                                                            else
                                                                SerilizeTerminalSpecificSettingObj = TerminalSpecificSettingBO.GetSettingObject(TerminalSpecificSettingBO.getPowerSaveTypeValue(AdditionalSettingBO.PowerSaveSetting), AdditionalSettingBO.TerminalSecuritySetting);
                                                            SerilizeTerminalSpecificSettingObj.Command = "TERMINALSETTINGS";

                                                            CommunicationProcessing cCommunication = CommunicationProcessing.GetObject();
                                                            cCommunication.BroadcastUsingTCP(SerilizeTerminalSpecificSettingObj);
                                                        };
            new Thread(showNewWindowThreadStart) { IsBackground = true }.Start();
        }

        /// <summary>
        /// Packs the two settings into a two-entry list: index 0 is named PowerSaveSetting and
        /// index 1 is named TerminalSecuritySetting. The send methods then tag the object with the
        /// TERMINALSETTINGS command.
        /// </summary>
        public static SerializeTerminalSpecificSetting GetSettingObject(String PowerSaveTypeValue, String CSMSetting)
        {
            SerializeTerminalSpecificSetting SerilizeTerminalSpecificSettingObj = new SerializeTerminalSpecificSetting();
            try
            {
                SerializeApplicationSetting appSettingPowerSave = new SerializeApplicationSetting();
                appSettingPowerSave.SettingName = "PowerSaveSetting";
                appSettingPowerSave.SettingValue = PowerSaveTypeValue;
                SerializeApplicationSetting appSettingTerminalSecurity = new SerializeApplicationSetting();
                appSettingTerminalSecurity.SettingName = "TerminalSecuritySetting";
                appSettingTerminalSecurity.SettingValue = CSMSetting;

                SerilizeTerminalSpecificSettingObj.ApplicationSettingList = new SerializeApplicationSetting[2];
                SerilizeTerminalSpecificSettingObj.ApplicationSettingList[0] = appSettingPowerSave;
                SerilizeTerminalSpecificSettingObj.ApplicationSettingList[1] = appSettingTerminalSecurity;
            }
            catch (Exception ex)
            {
                // A failure is logged, and the object is still returned with whatever was set
                // before the failure.
                EWSBO.SaveError(ex, "GetSettingObject(string PowerSaveType,string CSMSetting)", "CCMBusiness.TerminalSpecificSettingBO");
            }
            return SerilizeTerminalSpecificSettingObj;
        }

        #endregion

    }
}

/*
 * Stores named settings as rows of tAdditionalSetting, builds the SQL text for them here, runs it
 * through COleDbHelper, and caches selected values in public static fields. Writes go from
 * AddAdditionalSettingInDataBase to getCount by name, then either insert (which reads the new row
 * back by its identity into the entity) or update. Reads go from GetAdditionalSettingValue to
 * selectEntity, which resets the entity, runs selectEntities and getSelectQuery, and copies the
 * row in createEntity. The static fields keep their initial values until
 * GetAdditionalSettingFromDatabase or SetTicketValue assigns them. The methods that run queries
 * catch exceptions, log them, and report through CProcessingStatus or a default return value.
 */
using System;
using System.Linq;
using GaldaRio;
using GaldaRio.Data;
using GaldaRio.DataType;
using System.Data;
using CCMBusiness;
using System.Reflection;

namespace CCMBusiness
{
   public static class AdditionalSettingBO
    {
        // Table Name & Column Name
        public const string TableName = "tAdditionalSetting";
        public const string Column_AdditionalSettingId = "AdditionalSettingId";
        public const string Column_AdditionalSettingName = "AdditionalSettingName";
        public const string Column_AdditionalSettingValue = "AdditionalSettingKeyValue";
        public const string Column_Active = "Active";
        public  const string Column_SubmitDate = "SubmitDt";
        public static bool EnablePulseBaseMembership = false; // For checking pulse base membership is enable or not
        public static string PulseMinutes = string.Empty;// Pulse Minutes for logout and wallet updation
        /// <summary>
        /// Assigned from the DisplayTime row by GetAdditionalSettingFromDatabase.
        /// </summary>
        public static bool DisplayTime = false;
        public const string EnablePulseBaseMembershipString = "EnablePulseBaseMembership";
        public const string PulseMinutesString = "PulseMinutes";
        /// <summary>
        /// Same text as EnablePulseBaseMembershipString, so either constant selects the same row.
        /// </summary>
        public const string ENABLEPULSEBASEMEMBERSHIP = EnablePulseBaseMembershipString;
        /// <summary>
        /// Same text as PulseMinutesString, so either constant selects the same row.
        /// </summary>
        public const string CONFIGPULSEMINUTES = PulseMinutesString;
        public const string DisplayTimeString = "DisplayTime";

        public static bool EnableUrlTracking = false;
        public static string UrlTrackingFilePath = string.Empty;
        public static int UrlTrackingFileLimit = 0;
        public static bool MemberAsGuestLogin = false;
        public static string DrivesToDisable = string.Empty;
        public static string TerminalSecuritySetting = string.Empty;
        /// <summary>
        /// Holds Int32.MinValue until GetAdditionalSettingFromDatabase stores the integer read from
        /// the PowerSaveSetting row.
        /// </summary>
        public static int PowerSaveSetting = Int32.MinValue;
        
        public const string EnableUrlTrackingString = "EnableUrlTracking";
        public const string UrlTrackingFilePathString = "UrlTrackingFilePath";
        public const string UrlTrackingFileLimitString = "UrlTrackingFileLimit";
        public const string PermitMemberAsGuestLoginString = "MemberAsGuestLogin";
        public const string DrivesToDisableString = "DrivesToDisable";
        public const string TerminalSecuritySettingString = "TerminalSecuritySetting";
        public const string ReceiptFooterString = "ReceiptFooter";
        public const string ReceiptHeaderString = "ReceiptHeader";
        public const string PowerSaveSettingString = "PowerSaveSetting";
        
        /// <summary>
        /// Set by SetTicketValue to whether TicketBO counts at least one ticket matching
        /// StrFormatForTicket.
        /// </summary>
        public static bool TicketsPresentValue = false;
        /// <summary>
        /// Starts true and is cleared only after SetTicketValue completes its count, so later calls
        /// return without querying; if the count throws, it stays true and the next call retries.
        /// </summary>
        private static bool isSetTicketValue = true;
        
        public static string UrlTrackingType = string.Empty;
       
        public const string UrlTrackingTypeString = "UrlTrackingType";
        public const string UrlTrackingHostTypeString = "HOST";
        public const string UrlTrackingFullUrlTypeString = "URL";
        public const string Top20LiveServerStatus = "Top20LiveServerStatus";
        public const string URLBLOCKING = "URLBLOCKING";
        public const string EnableUrlBlocking = "EnableUrlBlocking";
        public const string EnableBandwidth = "EnableBandwidth";
        public const string EnableDirectLogin = "EnableDirectLogin";
        public const string EnableRegisterLogin = "EnableRegisterLogin";
        public const string EnableSMSService = "EnableSMSService";
        public const string EnableToken = "EnableToken";
        public static string ReceiptFooter = string.Empty;
        public static string ReceiptHeader = string.Empty;
        public static string ReceiptTitle = string.Empty;
        public static string CurrencyCode = string.Empty;
        public static bool isBandwithEnabled = false;
        public static bool isTokenEnabled = false;
        public static bool isTokenPasswordEnabled = false;
        public const string EnableTokenPassword = "EnableTokenPassword";
        #region query
        public const string TicketsPresent = "TicketsPresent";
        /// <summary>
        /// Placeholders 0 to 7 are filled in SetTicketValue, giving for example "Status IN (0,1,2)
        /// AND tMTicketPlan.Active = True AND DateValue(tMTicketPlan.ExpiryDate)
        /// &gt;=DateValue(&lt;now&gt;)", where &lt;now&gt; is the current time as formatted by
        /// CDBUtils.convertDateToDBString.
        /// </summary>
        public const string StrFormatForTicket = "{0} IN ({1},{2},{3}) AND {4}.{5} = True AND DateValue({4}.{6}) >=DateValue({7})";
        /// <summary>
        /// Padded with spaces on both sides so it can be appended directly after a table name or
        /// SET clause.
        /// </summary>
        public const string WHERE = " WHERE ";
        public const string QUERY_IDENTITY = "Select @@Identity";
        /// <summary>
        /// The placeholders are filled by getInsertQuery; the Active value is a bool, so it appears
        /// in the SQL as True or False.
        /// </summary>
        public const string QUERY_INSERT = "INSERT INTO tAdditionalSetting(AdditionalSettingName,AdditionalSettingKeyValue,Active,SubmitDt)VALUES({0},{1},{2},{3})";
        /// <summary>
        /// Has no WHERE clause; getUpdateQuery appends one only when a condition is given, and
        /// without one every row in the table is updated.
        /// </summary>
        public const string QUERY_UPDATE = "UPDATE tAdditionalSetting SET AdditionalSettingName = {0}, AdditionalSettingKeyValue = {1}, Active = {2}";
        public const string QUERY_UPDATE_SET = " UPDATE tAdditionalSetting SET ";
        public const string QUERY_SELECT = "SELECT AdditionalSettingId, AdditionalSettingName, AdditionalSettingKeyValue, Active, SubmitDt  FROM tAdditionalSetting";
        /// <summary>
        /// Leaves out the Active column, so rows from getSelectQueryForSelectedColumns carry no
        /// Active value.
        /// </summary>
        public const string QUERY_SELECT_COLUMN = "SELECT tAdditionalSetting.AdditionalSettingId,tAdditionalSetting.AdditionalSettingName,tAdditionalSetting.AdditionalSettingKeyValue,tAdditionalSetting.SubmitDt FROM tAdditionalSetting";
        public const string QUERY_SELECT_COUNT = "SELECT COUNT(1) FROM tAdditionalSetting ";
        #endregion
        #region insert
        /// <summary>
        /// Inserts the entity, then reads the new row back by its identity value so that the Id,
        /// SubmitDt and PrimaryKey assigned in the database end up on xiAdditionalSetting.
        /// </summary>
        public static CProcessingStatus insert(AdditionalSetting xiAdditionalSetting)
        {
            CProcessingStatus oCProcessingStatus = new CProcessingStatus();
            try
            {
                //Get Current identity column value
                string strIdentityQuery = QUERY_IDENTITY;
                COleDbHelper oCOleDbHelper = new COleDbHelper();
                int currentIdentityValue = oCOleDbHelper.ExecuteQueryWithIdentity(AdditionalSettingBO.getInsertQuery(xiAdditionalSetting), strIdentityQuery);
                //Read inserted record to set the status of entity
                string whereCondition = string.Format("{0} = {1}", AdditionalSettingBO.Column_AdditionalSettingId,
                                                            currentIdentityValue);
                DataSet resultdataSet = oCOleDbHelper.ExecuteDataset(AdditionalSettingBO.getSelectQuery(whereCondition));
                // The returned status comes from createEntity; if the read-back finds no row, the
                // entity keeps the values the caller passed in.
                oCProcessingStatus = AdditionalSettingBO.createEntity(resultdataSet, xiAdditionalSetting);
                oCOleDbHelper = null;
            }
            catch (Exception oException)
            {
                // Set only when the insert or the read-back throws; the entity may then hold none
                // of the database values.
                oCProcessingStatus.ProcessingStatus = CProcessingStatus.Status.FAIL;
                Log.ErrorLog(MethodInfo.GetCurrentMethod().ReflectedType.Name, MethodInfo.GetCurrentMethod().Name, oException.Message);
            }
            return oCProcessingStatus;
        }
        #endregion
        #region update
        /// <summary>
        /// Overwrites name, value and Active on the row whose id equals the entity's
        /// AdditionalSettingId; passing false selects the all-column query in updateTable.
        /// </summary>
        public static CProcessingStatus update(AdditionalSetting xiAdditionalSetting)
        {
            string whereCondition = string.Format("{0} = {1}", AdditionalSettingBO.Column_AdditionalSettingId,
                                                               xiAdditionalSetting.AdditionalSettingId);
            return AdditionalSettingBO.updateTable(xiAdditionalSetting, whereCondition, false);
        }
        
        /// <summary>
        /// Passing true routes the column list to the three-argument getUpdateQuery, which falls
        /// back to the all-column query when the list is empty.
        /// </summary>
        public static CProcessingStatus update(AdditionalSetting xiAdditionalSetting, string xiCondition, params string[] xiColumnsToUpdate)
        {
            return AdditionalSettingBO.updateTable(xiAdditionalSetting, xiCondition, true, xiColumnsToUpdate);
        }
        #endregion
        #region updateTable
        /// <summary>
        /// xiBool only chooses which getUpdateQuery overload builds the SQL; the affected row count
        /// is not checked, so an update that matches no row still returns the fresh status.
        /// </summary>
        public static CProcessingStatus updateTable(AdditionalSetting xiAdditionalSetting, string xiCondition, bool xiBool, params string[] xiColumnsToUpdate)
        {
            CProcessingStatus oCProcessingStatus = new CProcessingStatus();
            try
            {
                string updateQuery = null;
                if (xiBool)
                    updateQuery = AdditionalSettingBO.getUpdateQuery(xiAdditionalSetting, xiCondition, xiColumnsToUpdate);
                else
                    updateQuery = AdditionalSettingBO.getUpdateQuery(xiAdditionalSetting, xiCondition);

                COleDbHelper oCOleDbHelper = new COleDbHelper();
                oCOleDbHelper.ExecuteQuery(updateQuery);
                oCOleDbHelper = null;
            }
            catch (Exception oException)
            {
                oCProcessingStatus.ProcessingStatus = CProcessingStatus.Status.FAIL;
                Log.ErrorLog(MethodInfo.GetCurrentMethod().ReflectedType.Name, MethodInfo.GetCurrentMethod().Name, oException.Message);
            }
            return oCProcessingStatus;
        }
        #endregion
        #region createEntity
        /// <summary>
        /// Copies the first row of the first table into the entity and ignores any further rows;
        /// with no rows the entity is left untouched.
        /// </summary>
        public static CProcessingStatus createEntity(DataSet xiResultSet, AdditionalSetting xiAdditionalSetting)
        {
            CProcessingStatus oCProcessingStatus = new CProcessingStatus();
            try
            {
                if (CDBUtils.datasetHasRows(xiResultSet))
                {
                    DataRow dataRow = xiResultSet.Tables[0].Rows[0];
                    // Each value passes through CDBUtils.convertDBTo before the cast; if a cast
                    // throws, the fields copied so far keep their new values and FAIL is returned.
                    xiAdditionalSetting.AdditionalSettingId = (int)CDBUtils.convertDBTo(dataRow[AdditionalSettingBO.Column_AdditionalSettingId],
                                                                                            CDBUtils.DataType.Integer);
                    xiAdditionalSetting.AdditionalSettingName = (string)CDBUtils.convertDBTo(dataRow[AdditionalSettingBO.Column_AdditionalSettingName],
                                                                                            CDBUtils.DataType.String);
                    xiAdditionalSetting.AdditionalSettingValue = (string)CDBUtils.convertDBTo(dataRow[AdditionalSettingBO.Column_AdditionalSettingValue],
                                                                                            CDBUtils.DataType.String);
                    xiAdditionalSetting.Active = (bool)CDBUtils.convertDBTo(dataRow[AdditionalSettingBO.Column_Active],
                                                                                            CDBUtils.DataType.Boolean);
                    xiAdditionalSetting.SubmitDt = (DateTime)CDBUtils.convertDBTo(dataRow[AdditionalSettingBO.Column_SubmitDate],
                                                                                            CDBUtils.DataType.DateTime);
                    // PrimaryKey mirrors the database id so that both fields agree after a load.
                    xiAdditionalSetting.PrimaryKey = xiAdditionalSetting.AdditionalSettingId;
                }
            }
            catch (Exception oException)
            {
                oCProcessingStatus.ProcessingStatus = CProcessingStatus.Status.FAIL;
                Log.ErrorLog(MethodInfo.GetCurrentMethod().ReflectedType.Name, MethodInfo.GetCurrentMethod().Name, oException.Message);
            }
            return oCProcessingStatus;
        }
        #endregion
        #region getInsertQuery
        public static string getInsertQuery(AdditionalSetting xiAdditionalSetting)
        {
            // SubmitDt is taken from DateTime.Now when the SQL is built; any SubmitDt already on
            // the entity is ignored.
            return String.Format(AdditionalSettingBO.QUERY_INSERT, CDBUtils.convertTextToDBString(xiAdditionalSetting.AdditionalSettingName), CDBUtils.convertTextToDBString(xiAdditionalSetting.AdditionalSettingValue), xiAdditionalSetting.Active, CDBUtils.convertDateToDBString(DateTime.Now));
        }
        #endregion
        #region getUpdateQuery
        public static string getUpdateQuery(AdditionalSetting xiAdditionalSetting, string xiCondition)
        {
            // For example, with condition "AdditionalSettingId = 5" this yields "UPDATE
            // tAdditionalSetting SET AdditionalSettingName = ..., AdditionalSettingKeyValue = ...,
            // Active = True WHERE AdditionalSettingId = 5".
            string updateQuery = String.Format(AdditionalSettingBO.QUERY_UPDATE,
                                                CDBUtils.convertTextToDBString(xiAdditionalSetting.AdditionalSettingName),
                                                CDBUtils.convertTextToDBString(xiAdditionalSetting.AdditionalSettingValue),
                                                xiAdditionalSetting.Active);


            updateQuery = string.IsNullOrEmpty(xiCondition) ? updateQuery : updateQuery + AdditionalSettingBO.WHERE + xiCondition;
            return updateQuery.ToString();
        }
        

        /// <summary>
        /// With no column names this delegates to the all-column overload; with one or more names
        /// it builds an update that sets AdditionalSettingKeyValue alone.
        /// </summary>
        public static string getUpdateQuery(AdditionalSetting xiAdditionalSetting, string xiCondition, params string[] xiColumnsToUpdate)
        {
            string columns = null;
            string updateQuery = null;
            if (xiColumnsToUpdate.Length == 0)
                updateQuery = AdditionalSettingBO.getUpdateQuery(xiAdditionalSetting, xiCondition); //if columns to update length is zero then update all columns
            else
            {
                columns = string.Join(",", xiColumnsToUpdate);
                // Concatenating with the null updateQuery treats null as an empty string, so the
                // result starts with QUERY_UPDATE_SET.
                updateQuery = updateQuery + QUERY_UPDATE_SET;

                updateQuery = updateQuery + string.Format(" {0} = {1}  ", AdditionalSettingBO.Column_AdditionalSettingValue, CDBUtils.convertTextToDBString(xiAdditionalSetting.AdditionalSettingValue));

                updateQuery = string.IsNullOrEmpty(xiCondition) ? updateQuery : updateQuery + AdditionalSettingBO.WHERE + xiCondition;
            }
            return updateQuery;
        }
        #endregion
        #region getSelectQuery
        /// <summary>
        /// A null or empty condition returns the whole-table select; otherwise the condition
        /// follows WHERE on the same column list as QUERY_SELECT.
        /// </summary>
        public static string getSelectQuery(string xiCondition)
        {
            string getSelectQuery = null;
            try
            {
                getSelectQuery = string.IsNullOrEmpty(xiCondition) ? QUERY_SELECT :
                                 "SELECT AdditionalSettingId, AdditionalSettingName, AdditionalSettingKeyValue, Active, SubmitDt  FROM tAdditionalSetting" + AdditionalSettingBO.WHERE + xiCondition;

            }
            catch (Exception oException)
            {
                Log.ErrorLog(MethodInfo.GetCurrentMethod().ReflectedType.Name, MethodInfo.GetCurrentMethod().Name, oException.Message);
            }
            return getSelectQuery;
        }
        #endregion
        #region getCount
        /// <summary>
        /// Convert.ToInt32 turns a null scalar into 0; if the query throws, the error is logged and
        /// 0 is returned, which AddAdditionalSettingInDataBase treats as "no row with this name".
        /// </summary>
        public static int getCount(string xiCondition)
        {
            int iCount = 0;
            try
            {
                string countQuery = string.IsNullOrEmpty(xiCondition) ?
                                    QUERY_SELECT_COUNT :
                                    QUERY_SELECT_COUNT + AdditionalSettingBO.WHERE + xiCondition;

                COleDbHelper oCOleDbHelper = new COleDbHelper();
                iCount = Convert.ToInt32(oCOleDbHelper.ExecuteScaler(countQuery));
                oCOleDbHelper = null;
            }
            catch (Exception oException)
            {
                Log.ErrorLog(MethodInfo.GetCurrentMethod().ReflectedType.Name, MethodInfo.GetCurrentMethod().Name, oException.Message);
            }
            return iCount;
        }
        #endregion
        #region selectEntity
        /// <summary>
        /// The entity is reset first, so when no row matches the caller sees AdditionalSettingId =
        /// Int32.MinValue instead of old data; GetAdditionalSettingValue relies on this.
        /// </summary>
        public static CProcessingStatus selectEntity(string xiCondition, AdditionalSetting xiAdditionalSetting)
        {
            CProcessingStatus oCStatus = new CProcessingStatus();
            DataSet xodsResult = null;
            try
            {
                AdditionalSettingBO.initialization(xiAdditionalSetting);
                oCStatus = selectEntities(xiCondition, out xodsResult);
                if (oCStatus.ProcessingStatus == CProcessingStatus.Status.OK && CDBUtils.datasetHasRows(xodsResult))
                    AdditionalSettingBO.createEntity(xodsResult, xiAdditionalSetting);

                
            }
            catch (Exception oException)
            {
                oCStatus.ProcessingStatus = CProcessingStatus.Status.FAIL;
                Log.ErrorLog(MethodInfo.GetCurrentMethod().ReflectedType.Name, MethodInfo.GetCurrentMethod().Name, oException.Message);
            }
            return oCStatus;
        }
        #endregion
        #region selectEntities
        public static CProcessingStatus selectEntities(string xiCondition, out DataSet xodsResult)
        {
            CProcessingStatus oCStatus = new CProcessingStatus();
            // Stays null when the query throws, and FAIL is returned.
            xodsResult = null;
            try
            {
                string getSelectQuery = AdditionalSettingBO.getSelectQuery(xiCondition);
                COleDbHelper oCOleDbHelper = new COleDbHelper();
                xodsResult = oCOleDbHelper.ExecuteDataset(getSelectQuery);
                oCOleDbHelper = null;
            }
            catch (Exception oException)
            {
                oCStatus.ProcessingStatus = CProcessingStatus.Status.FAIL;
                Log.ErrorLog(MethodInfo.GetCurrentMethod().ReflectedType.Name, MethodInfo.GetCurrentMethod().Name, oException.Message);
            }
            return oCStatus;
        }
        #endregion
        #region Initialization
        /// <summary>
        /// Int32.MinValue for the id is the value callers compare against to tell that no row was
        /// loaded.
        /// </summary>
        private static void initialization(AdditionalSetting xiAdditionalSetting)
        {
            xiAdditionalSetting.AdditionalSettingId = Int32.MinValue;
            xiAdditionalSetting.AdditionalSettingName = null;
            xiAdditionalSetting.AdditionalSettingValue = null;
            xiAdditionalSetting.Active = true;
            xiAdditionalSetting.SubmitDt = DateTime.MinValue;
        }
        #endregion
        #region methods
        /// <summary>
        /// Despite the name, this returns the matching rows rather than a count: the active rows
        /// whose names are in xiSettingNames; oDatatable stays null if the query throws.
        /// </summary>
        public static CProcessingStatus GetAdditionalSettingCount(out DataTable oDatatable, string[] xiSettingNames)
        {
            CProcessingStatus oCProcessingStatus = new CProcessingStatus();
            oDatatable = null;
            try
            {
                // The bool formats as True, giving "tAdditionalSetting.Active = True".
                string whereCondition = string.Format("{0} = {1}",
                                                       "tAdditionalSetting.Active", true);
                string query = AdditionalSettingBO.getSelectQueryForSelectedColumns(whereCondition, xiSettingNames);
                COleDbHelper oCOleDbHelper = new COleDbHelper();
                oDatatable = oCOleDbHelper.ExecuteDataTable(query);
            }
            catch (Exception oException)
            {
                oCProcessingStatus.ProcessingStatus = CProcessingStatus.Status.FAIL;
                Log.ErrorLog(MethodInfo.GetCurrentMethod().ReflectedType.Name, MethodInfo.GetCurrentMethod().Name, oException.Message);
            }
            return oCProcessingStatus;
        }

        /// <summary>
        /// Inserts when no row has this name and otherwise updates AdditionalSettingKeyValue on
        /// every row with that name; for example, saving "PulseMinutes" twice inserts one row and
        /// then overwrites its value.
        /// </summary>
        public static CProcessingStatus AddAdditionalSettingInDataBase(AdditionalSetting xiAdditionalSettingObject)
        {
            CProcessingStatus oCProcessingStatus = new CProcessingStatus();
            string settingName = xiAdditionalSettingObject.AdditionalSettingName;

            string whereCondition = string.Format("{0} = {1}", AdditionalSettingBO.Column_AdditionalSettingName,
                                                                CDBUtils.convertTextToDBString(settingName));

            if (AdditionalSettingBO.getCount(whereCondition) == 0)
            {
                oCProcessingStatus = AdditionalSettingBO.insert(xiAdditionalSettingObject);
            }
            else
            {
                oCProcessingStatus = AdditionalSettingBO.update(xiAdditionalSettingObject, whereCondition, Column_AdditionalSettingValue);
            }
            return oCProcessingStatus;
        }

        /// <summary>
        /// Returns an empty string when no row has the name or the load fails; when several rows
        /// share the name, the first row returned by the select is used.
        /// </summary>
        public static string GetAdditionalSettingValue(string xisettingName)
        {
            string settingValue = string.Empty;
            string whereCondition = string.Format("{0} = {1}", AdditionalSettingBO.Column_AdditionalSettingName,
                                                               CDBUtils.convertTextToDBString(xisettingName));

            AdditionalSetting additionSettingObject = new AdditionalSetting();
            AdditionalSettingBO.selectEntity(whereCondition, additionSettingObject);
            // An id above zero only comes from createEntity, because selectEntity first resets the
            // id to Int32.MinValue.
            if (additionSettingObject != null && additionSettingObject.AdditionalSettingId > 0)
                settingValue = additionSettingObject.AdditionalSettingValue;
            additionSettingObject = null;
            return settingValue;
        }

        public static string getSelectQueryForSelectedColumns(string xiCondition, params string[] xiSettingNames)
        {
            // Each name has its single quotes doubled and the names are joined with "','"; for
            // example, ["A", "B'C"] becomes A','B''C, which becomes ('A','B''C') on the next line,
            // and a null name becomes an empty entry.
            string settingNames = string.Join("','", xiSettingNames.Select(name => name == null ? null : name.Replace("'", "''")));
            // The IN filter on names is added only when a condition is given; with an empty
            // condition every row is selected.
            string getSelectColumnsQuery = string.IsNullOrEmpty(xiCondition) ? QUERY_SELECT_COLUMN :
                                   QUERY_SELECT_COLUMN + AdditionalSettingBO.WHERE + xiCondition + " AND " + AdditionalSettingBO.TableName + "." + AdditionalSettingBO.Column_AdditionalSettingName + " in ('" + settingNames + "')";
            return getSelectColumnsQuery;
        }

        /// <summary>
        /// Issues one query per setting, in the order below; an exception escaping any step skips
        /// the remaining assignments, and those fields keep their earlier values.
        /// </summary>
        public static void GetAdditionalSettingFromDatabase()
        {
            try
            {
                #region Pulse Base Membership
                // A missing row yields an empty string, which is then passed to the StringUtils
                // converter.
                EnablePulseBaseMembership = StringUtils.ObjectToBool(GetAdditionalSettingValue(EnablePulseBaseMembershipString));
                PulseMinutes = StringUtils.objectToString(GetAdditionalSettingValue(PulseMinutesString));
                #endregion
                #region Display Time
                DisplayTime = StringUtils.ObjectToBool(GetAdditionalSettingValue(DisplayTimeString));
                #endregion
                #region Terminal Security Setting
                TerminalSecuritySetting = StringUtils.objectToString(GetAdditionalSettingValue(TerminalSecuritySettingString));
                #region PowerSaveSetting
                PowerSaveSetting = StringUtils.ObjectToInteger(GetAdditionalSettingValue(PowerSaveSettingString));
                #region
                isBandwithEnabled = StringUtils.ObjectToBool(GetAdditionalSettingValue(EnableBandwidth));
                // Called right after isBandwithEnabled has been refreshed from the database.
                BandwidthBO.GetSetDownloadValues();
                #region Receipt
                ReceiptFooter = StringUtils.objectToString(GetAdditionalSettingValue(ReceiptFooterString));
                ReceiptHeader = StringUtils.objectToString(GetAdditionalSettingValue(ReceiptHeaderString));
                #region Token Access
                isTokenPasswordEnabled = StringUtils.ObjectToBool(GetAdditionalSettingValue(EnableTokenPassword));
                #region Token Access
                isTokenEnabled = StringUtils.ObjectToBool(GetAdditionalSettingValue(EnableToken));
                #endregion
                #endregion
                #endregion
                #endregion
                #endregion
                #endregion
            }
            catch (Exception oException)
            {
                Log.ErrorLog(MethodInfo.GetCurrentMethod().ReflectedType.Name, MethodInfo.GetCurrentMethod().Name, oException.Message);
            }
        }

        public static void SetTicketValue()
        {
            try
            {
                if (AdditionalSettingBO.isSetTicketValue)
                {
                    // Fills StrFormatForTicket with status values 0, 1 and 2, the tMTicketPlan
                    // Active and ExpiryDate columns, and the current time.
                    string TicketWhereCondition = string.Format(StrFormatForTicket,
                                                          "Status", 0, 1, 2,
                                                          "tMTicketPlan", Column_Active, "ExpiryDate",
                                                          CDBUtils.convertDateToDBString(DateTime.Now));

                    AdditionalSettingBO.TicketsPresentValue = TicketBO.getCount(TicketWhereCondition) > 0 ? true : false;
                    AdditionalSettingBO.isSetTicketValue = false;
                }
            }
            catch (Exception oException)
            {
                Log.ErrorLog(MethodInfo.GetCurrentMethod().ReflectedType.Name, MethodInfo.GetCurrentMethod().Name, oException.Message);
            }
        }
        #endregion
    }
}

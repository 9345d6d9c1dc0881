/*
 * Reads and writes bandwidth setting rows in tBandWitdhSetting, and builds a per-day, per-terminal
 * download report from tCustomerSessionTerminal, all through COleDbHelper with SQL assembled by
 * string.Format. Each public method builds its SQL with one of the private query builders and runs
 * it on a new COleDbHelper. Any exception is turned into a logged ERROR in the returned
 * CProcessingStatus instead of being thrown. Filtering uses a caller-supplied condition string
 * that becomes the WHERE clause text. SelectEntity chains SelectEntities and CreateEntity to fill
 * a caller-owned BandwidthEntity from the first matching row.
 */
using System;
using System.Linq;

using GaldaRio;
using GaldaRio.Data;
using System.Data;
using GaldaRio.DataType;
using System.Reflection;

namespace CCMDAL
{
    public static class BandwidthDAL
    {
        #region Constant for DB
        /// <summary>
        /// CreateEntity reads DataRow values by these names, so each one must match a column listed
        /// in QUERY_SELECT.
        /// </summary>
        private const string Column_BandwidthSettingID = "BandwidthSettingID";
        private const string Column_BCID = "BCID";
        private const string Column_SendStatus = "SendStatus";
        private const string Column_SumbitDT = "SumbitDT";
        /// <summary>
        /// Unlike the other column names these three are public, so code outside this class can
        /// refer to them.
        /// </summary>
        public const string Column_Active = "Active";
        public const string Column_ActionName = "ActionName";
        public const string Column_ActionValue = "ActionValue";
        /// <summary>
        /// Only ActionValue, SendStatus and Active are rewritten, so ActionName, BCID and SumbitDT
        /// keep their stored values. GetUpdateQuery appends any WHERE clause.
        /// </summary>
        private const string QUERY_UPDATE = "UPDATE tBandWitdhSetting SET ActionValue = {0} , SendStatus = {1} , Active = {2} ";
        /// <summary>
        /// Shared by the update, select and count builders, and {0} receives the caller's condition
        /// unchanged. For example, a condition of "BCID = 3" yields " WHERE BCID = 3 ".
        /// </summary>
        private const string QUERY_APPEND_WHERE = " WHERE {0} ";
        /// <summary>
        /// Placeholders follow the column list: {0} ActionName, {1} ActionValue, {2} BCID, {3}
        /// SendStatus, {4} SumbitDT, {5} Active.
        /// </summary>
        private const string QUERY_INSERT = "INSERT INTO tBandWitdhSetting(ActionName,ActionValue,BCID,SendStatus,SumbitDT,Active)VALUES({0},{1},{2},{3},{4},{5})";
        /// <summary>
        /// CreateEntity reads exactly these columns by name.
        /// </summary>
        private const string QUERY_SELECT = "SELECT BandwidthSettingID, ActionName, ActionValue, BCID, SendStatus, SumbitDT, Active FROM tBandWitdhSetting";
        private const string QUERY_COUNT_COLUMN_SELECT = " SELECT COUNT(1) FROM tBandWitdhSetting  ";
        /// <summary>
        /// Builds the report in three levels. The innermost select takes each
        /// tCustomerSessionTerminal row matching {1}, formats its FromDt with {0}, and looks up
        /// Prev_Value, the Download of the same session's row with the next lower
        /// CustomerSessionTerminalId. The middle level groups by date, terminal and session and
        /// takes SUM(totaldownload) minus SUM(Prev_Value), or the plain sum when that difference
        /// would be negative. The outer level adds those per date and terminal. Example: readings
        /// 100 then 250 in one session and day give 350 - 100 = 250, because the first reading has
        /// no earlier row.
        /// </summary>
        private const string QUERY_BANDWIDTH_REPORT = "SELECT  CStr(Format$ (innerResSumm.FromDt,\"{0}\")) as FromDt ,innerResSumm.TerminalName, " +
                    " Sum(innerResSumm.Download) as Download FROM ( SELECT CDate(innerRes.DDate) as FromDt ,innerRes.TerminalName,  IIF(SUM(totaldownload)>=SUM(Prev_Value), " +
                    " Cdbl(SUM(totaldownload)-SUM(Prev_Value)), Cdbl(SUM(totaldownload))) as Download,innerRes.CustomerSessionId from  " +
                    " (SELECT  Format(tCustomerSessionTerminal.FromDt,\"{0}\") as DDate ,tCustomerSessionTerminal.TerminalName As TerminalName," +
                    " tCustomerSessionTerminal.Download As totaldownload, tCustomerSessionTerminal.CustomerSessionId,  (SELECT TOP 1 IIF(F1.Download IS NULL, 0.00, F1.Download) " +
                    " as Download FROM tCustomerSessionTerminal as F1 WHERE F1.CustomerSessionTerminalId < tCustomerSessionTerminal.CustomerSessionTerminalId and " +
                    " F1.CustomerSessionId = tCustomerSessionTerminal.CustomerSessionId ORDER BY F1.CustomerSessionTerminalId DESC ) AS Prev_Value  " +
                    " FROM tCustomerSessionTerminal WHERE {1}) innerRes  GROUP BY innerRes.DDate,innerRes.TerminalName, innerRes.CustomerSessionId)  " +
                    " innerResSumm GROUP BY innerResSumm.FromDt,innerResSumm.TerminalName";

        #endregion

        /// <summary>
        /// To Insert BandwidthEntity information.
        /// </summary>
        /// <param name="xiBandwidth">Object of BandwidthEntity</param>
        /// <returns> CProcessingStatus (1  if error occurs in method)</returns>
        public static CProcessingStatus Insert(CCMEntities.BandwidthEntity xiBandwidth)
        {
            // Starts as NORMAL and is switched to ERROR only in the catch, so callers never
            // receive an exception from building or running the insert.
            CProcessingStatus status = new CProcessingStatus(CProcessingStatus.Status.NORMAL);

            try
            {


                string queryInsert = GetInsertQuery(xiBandwidth);
                COleDbHelper oleHelp = new COleDbHelper();
                oleHelp.ExecuteQuery(queryInsert);


            }
            catch (Exception ex)
            {
                // The exception is logged with class name, method name and message and then
                // swallowed, so the returned status is the only failure signal. The other methods
                // here do the same.
                status.ProcessingStatus = CProcessingStatus.Status.ERROR;
                Log.ErrorLog(MethodBase.GetCurrentMethod().ReflectedType.Name, MethodBase.GetCurrentMethod().Name, ex.Message);

            }
            return status;
        }

        /// <summary>
        /// To Update BandwidthEntity information.
        /// </summary>
        /// <param name="xiBandwidth">Object of BandwidthEntity</param>
        /// <param name="xiCondition">Contains Column name.</param>
        /// <returns>CProcessingStatus (1  if error occurs in method) </returns>
        public static CProcessingStatus Update(CCMEntities.BandwidthEntity xiBandwidth, string xiCondition)
        {
            CProcessingStatus status = new CProcessingStatus(CProcessingStatus.Status.NORMAL);

            try
            {

                // xiCondition is passed through as WHERE text. When it is null or empty the
                // statement has no WHERE and updates every row of tBandWitdhSetting.
                string queryUpdate = GetUpdateQuery(xiBandwidth, xiCondition);
                COleDbHelper oleHelp = new COleDbHelper();
                oleHelp.ExecuteQuery(queryUpdate);

            }
            catch (Exception ex)
            {
                status.ProcessingStatus = CProcessingStatus.Status.ERROR;
                Log.ErrorLog(MethodBase.GetCurrentMethod().ReflectedType.Name, MethodBase.GetCurrentMethod().Name, ex.Message);

            }
            return status;
        }

        /// <summary>
        /// To Create BandwidthEntity information from table row.
        /// </summary>
        /// <param name="xiResultset">Resultset table(RECORD SET)</param>
        /// <param name="xiBandwidth">Object of BandwidthEntity</param>
        /// <returns>CProcessingStatus (1  if error occurs in method) </returns>
        private static CProcessingStatus CreateEntity(DataTable xiResultset, CCMEntities.BandwidthEntity xiBandwidth)
        {
            CProcessingStatus status = new CProcessingStatus(CProcessingStatus.Status.NORMAL);

            try
            {

                // A null or empty result leaves xiBandwidth untouched and the status NORMAL, so
                // status alone cannot tell "no match" from a match. When several rows match, only
                // the first is used.
                if ((xiResultset != null) && (xiResultset.Rows.Count > 0))
                {

                    status = CreateEntity(xiResultset.Rows[0], xiBandwidth);

                }

            }
            catch (Exception e)
            {
                status.ProcessingStatus = CProcessingStatus.Status.ERROR;
                Log.ErrorLog(MethodBase.GetCurrentMethod().ReflectedType.Name, MethodBase.GetCurrentMethod().Name, e.Message);

            }
            return status;
        }

        /// <summary>
        /// To Create BandwidthEntity information from DataRow
        /// </summary>
        /// <param name="xiDataRow">Datarow contains BandwidthEntity values</param>
        /// <param name="xiBandwidth">Object of BandwidthEntity</param>
        /// <returns>CProcessingStatus (1  if error occurs in method ) </returns>
        private static CProcessingStatus CreateEntity(DataRow xiDataRow, CCMEntities.BandwidthEntity xiBandwidth)
        {
            CProcessingStatus status = new CProcessingStatus(CProcessingStatus.Status.NORMAL);

            try
            {

                // Fields are assigned in this order. If a conversion or cast throws midway, the
                // fields set before it keep their new values, leaving the entity partly filled
                // while the status is ERROR. Each cast requires convertDBTo to return the boxed
                // type matching the requested DataType.
                xiBandwidth.BandwidthSettingID = (int)CDBUtils.convertDBTo(xiDataRow[Column_BandwidthSettingID], CDBUtils.DataType.INTEGER);
                xiBandwidth.ActionName = (string)CDBUtils.convertDBTo(xiDataRow[Column_ActionName], CDBUtils.DataType.STRING);
                xiBandwidth.ActionValue = (string)CDBUtils.convertDBTo(xiDataRow[Column_ActionValue], CDBUtils.DataType.STRING);
                xiBandwidth.BCID = (int)CDBUtils.convertDBTo(xiDataRow[Column_BCID], CDBUtils.DataType.INTEGER);
                xiBandwidth.SendStatus = (bool)CDBUtils.convertDBTo(xiDataRow[Column_SendStatus], CDBUtils.DataType.BOOLEAN);
                xiBandwidth.SumbitDT = (DateTime)CDBUtils.convertDBTo(xiDataRow[Column_SumbitDT], CDBUtils.DataType.DATE);
                xiBandwidth.Active = (bool)CDBUtils.convertDBTo(xiDataRow[Column_Active], CDBUtils.DataType.BOOLEAN);


            }
            catch (Exception e)
            {
                status.ProcessingStatus = CProcessingStatus.Status.ERROR;
                Log.ErrorLog(MethodBase.GetCurrentMethod().ReflectedType.Name, MethodBase.GetCurrentMethod().Name, e.Message);

            }

            return status;
        }

        /// <summary>
        /// To generate query for insert.
        /// </summary>
        /// <param name="xiBandwidth"></param>
        /// <returns>Query</returns>
        private static string GetInsertQuery(CCMEntities.BandwidthEntity xiBandwidth)
        {
            string strSQL = QUERY_INSERT;

            // Text, integer and date values go through CDBUtils converters. SendStatus and Active
            // are formatted directly by string.Format, so they appear in the SQL as the bool's
            // text, True or False.
            string queryInsert = string.Format(strSQL, CDBUtils.convertTextToDBString(xiBandwidth.ActionName), CDBUtils.convertTextToDBString(xiBandwidth.ActionValue),
                                                        CDBUtils.convertIntegerToDBString(xiBandwidth.BCID), xiBandwidth.SendStatus, CDBUtils.convertDateToDBString(xiBandwidth.SumbitDT), xiBandwidth.Active);
            return queryInsert;
        }
        /// <summary>
        /// To generate query for Update.
        /// </summary>
        /// <param name="xiBandwidth"></param>
        /// <param name="xiCondition"></param>
        /// <returns>Query</returns>
        public static string GetUpdateQuery(CCMEntities.BandwidthEntity xiBandwidth, string xiCondition)
        {
            // As in the insert, the two bool values are written as True or False text, while
            // ActionValue goes through the text converter.
            string strSQL = string.Format(QUERY_UPDATE, CDBUtils.convertTextToDBString(xiBandwidth.ActionValue), xiBandwidth.SendStatus, xiBandwidth.Active);

            if (!UtilityClass.isNullOrEmpty(xiCondition, true))
            {
                strSQL += string.Format(QUERY_APPEND_WHERE, xiCondition);
            }
            return strSQL;
        }
        /// <summary>
        /// generate query for select.
        /// </summary>
        /// <param name="xiCondition"></param>
        /// <returns>Query</returns>
        private static string GetSelectQuery(string xiCondition)
        {
            string strSQL = QUERY_SELECT;
            if (!StringUtils.isNullOrEmpty(xiCondition, true))
            {
                strSQL += string.Format(QUERY_APPEND_WHERE, xiCondition);
            }
            return strSQL;
        }

        /// <summary>
        /// To get count.
        /// </summary>
        /// <param name="xiCondition"></param>
        /// <returns></returns>
        public static int GetCount(string xiCondition)
        {
            // Stays 0 when the query fails, so a failure and a count of zero both return 0. The
            // error can only be seen in the log.
            int xoCount = 0;
            try
            {
                string strSQL = QUERY_COUNT_COLUMN_SELECT;
                if (!StringUtils.isNullOrEmpty(xiCondition, true))
                {
                    strSQL += string.Format(QUERY_APPEND_WHERE, xiCondition);
                }
                COleDbHelper oOleDbHelper = new COleDbHelper();
                // ExecuteScaler returns the single COUNT(1) value, which ObjectToInteger turns
                // into an int.
                xoCount = StringUtils.ObjectToInteger(oOleDbHelper.ExecuteScaler(strSQL));
               
            }
            catch (Exception ex)
            {
                Log.ErrorLog(MethodBase.GetCurrentMethod().ReflectedType.Name, MethodBase.GetCurrentMethod().Name, ex.Message);
            }
            return xoCount;
        } 

        /// <summary>
        /// To select the entities.
        /// </summary>
        /// <param name="xiCondition"></param>
        /// <param name="xodtResult"></param>
        /// <returns>The loaded table.</returns>
        public static CProcessingStatus SelectEntities(string xiCondition, out DataTable xodtResult)
        {
            CProcessingStatus status = new CProcessingStatus(CProcessingStatus.Status.NORMAL);
            // Assigned before the try so the out parameter is always set; it remains null if
            // building or running the query throws.
            xodtResult = null;

            try
            {
                string strSQL = GetSelectQuery(xiCondition);
                COleDbHelper oleHelp = new COleDbHelper();
                xodtResult = oleHelp.ExecuteDataTable(strSQL);
              
            }
            catch (Exception ex)
            {
                status.ProcessingStatus = CProcessingStatus.Status.ERROR;
                Log.ErrorLog(MethodBase.GetCurrentMethod().ReflectedType.Name, MethodBase.GetCurrentMethod().Name, ex.Message);

            }
            return status;
        }

        /// <summary>
        /// This is to select single entity.
        /// </summary>
        /// <param name="xiCondition"></param>
        /// <param name="xiBandwidthEntity"></param>
        /// <returns></returns>
        public static CProcessingStatus SelectEntity(string xiCondition, CCMEntities.BandwidthEntity xiBandwidthEntity)
        {
            CProcessingStatus status = new CProcessingStatus(CProcessingStatus.Status.NORMAL);

            DataTable odtResult = null;
            try
            {
                // The NORMAL status created above is replaced by this result. On ERROR the entity
                // is left untouched.
                status = SelectEntities(xiCondition, out odtResult);

                if (status.ProcessingStatus == CProcessingStatus.Status.NORMAL)
                {
                    // Fills xiBandwidthEntity in place from the first returned row, if there is
                    // one.
                    status = CreateEntity(odtResult, xiBandwidthEntity);
                }
            }
            catch (Exception ex)
            {
                status.ProcessingStatus = CProcessingStatus.Status.ERROR;
                Log.ErrorLog(MethodBase.GetCurrentMethod().ReflectedType.Name, MethodBase.GetCurrentMethod().Name, ex.Message);
            }

            return status;
        }
        /// <summary>
        /// To Get Filter Bandwidth Data For Report.
        /// </summary>
        /// <param name="xiCondition"></param>
        /// <param name="oDatatable"></param>
        /// <returns></returns>
        public static CProcessingStatus GetFilterBandwidthDataForReport(string xiCondition, out DataTable oDatatable)
        {
            CProcessingStatus status = new CProcessingStatus(CProcessingStatus.Status.NORMAL);
            oDatatable = null;

            try
            {
                // The same format string fills both {0} slots, so the grouping date and the
                // returned FromDt text have one shape.
                string dateTimeFormat = ZalrodexConstants.ShortDateFormat;
                // xiCondition fills {1} directly after WHERE with no emptiness check, so callers
                // must supply a condition on tCustomerSessionTerminal columns. It filters only the
                // rows being summed, not the F1 rows used for Prev_Value.
                string strSQL = string.Format(QUERY_BANDWIDTH_REPORT,dateTimeFormat, xiCondition);

                COleDbHelper oleHelp = new COleDbHelper();

                oDatatable = oleHelp.ExecuteDataTable(strSQL);

            }
            catch (Exception ex)
            {
                status.ProcessingStatus = CProcessingStatus.Status.ERROR;
                Log.ErrorLog(MethodBase.GetCurrentMethod().ReflectedType.Name, MethodBase.GetCurrentMethod().Name, ex.Message);
            }

            return status;
        }
    }
}

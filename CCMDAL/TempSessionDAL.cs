/*
 * Stores and reads each terminal's live session row through ParameterQuery and COleDbHelper. Every
 * method except GetCount catches exceptions, logs them with the class and method name, and reduces
 * the outcome to a bool, so callers see only success or failure. Writes build one value array with
 * GetValues in COLUMNS order. Reads fetch a DataTable, and CreateEntity copies its first row into
 * a TempSessionEntity by column name. SelectEntity chains the two steps.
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
    /// Data access for tTempSession, the live session of each terminal. Its methods answer true on
    /// success, as TempSessionBO and the C2R classes test them.
    /// </summary>
    public static class TempSessionDAL
    {
        #region Columns
        public const string TableName = "tTempSession";
        public const string Column_TempSessionId = "TempSessionId";
        /// <summary>
        /// GetValues supplies these nineteen values by position; TempSessionId is left out and is
        /// given to the select builder separately as the key.
        /// </summary>
        private static readonly string[] COLUMNS = { "FromDt", "ToDt", "TerminalId", "TerminalStatus", "SessionStatus", "CustomerSessionId",
                                                     "TerminalName", "CustomerRatePlanId", "CustomerId", "TransferSession", "Download", "Upload",
                                                     "BandWidth", "ClinckDownload", "ClinckUpload", "ClinckBandWidth", "LoginType", "TicketDetailID", "SessionId" };
        #endregion

        #region Insert
        /// <summary>
        /// On success the new key is stored in TempSessionId; on failure it keeps its old value and
        /// false is returned.
        /// </summary>
        public static bool Insert(TempSessionEntity xiTempSession)
        {
            try
            {
                xiTempSession.TempSessionId = ParameterQuery.Insert(TableName, COLUMNS, GetValues(xiTempSession));
                return true;
            }
            catch (Exception lException)
            {
                Log.ErrorLog(MethodInfo.GetCurrentMethod().ReflectedType.Name, MethodInfo.GetCurrentMethod().Name, lException.Message);
                return false;
            }
        }
        #endregion

        #region Update
        /// <summary>
        /// All nineteen values are built whatever xiColumnsToUpdate names, and the condition goes
        /// to ParameterQuery as SQL text.
        /// </summary>
        public static bool Update(TempSessionEntity xiTempSession, string xiCondition, params string[] xiColumnsToUpdate)
        {
            try
            {
                ParameterQuery.Update(TableName, COLUMNS, GetValues(xiTempSession), xiCondition, xiColumnsToUpdate);
                return true;
            }
            catch (Exception lException)
            {
                Log.ErrorLog(MethodInfo.GetCurrentMethod().ReflectedType.Name, MethodInfo.GetCurrentMethod().Name, lException.Message);
                return false;
            }
        }
        #endregion

        #region Delete
        /// <summary>
        /// The result is false only when ParameterQuery.Delete throws; how many rows were removed
        /// is not reported.
        /// </summary>
        public static bool Delete(string xiCondition)
        {
            try
            {
                ParameterQuery.Delete(TableName, xiCondition);
                return true;
            }
            catch (Exception lException)
            {
                Log.ErrorLog(MethodInfo.GetCurrentMethod().ReflectedType.Name, MethodInfo.GetCurrentMethod().Name, lException.Message);
                return false;
            }
        }
        #endregion

        #region Select
        /// <summary>
        /// No catch here, so an exception from ParameterQuery.GetCount reaches the caller instead
        /// of becoming false.
        /// </summary>
        public static int GetCount(string xiCondition)
        {
            return ParameterQuery.GetCount(TableName, xiCondition);
        }

        /// <summary>
        /// The &amp;&amp; short-circuits, so CreateEntity runs only after a select that did not
        /// throw. False covers a failed query, no matching row and a failed conversion alike, and
        /// only the first matching row fills the entity.
        /// </summary>
        public static bool SelectEntity(string xiCondition, TempSessionEntity xiTempSession)
        {
            DataTable ldtResult;
            return SelectEntities(xiCondition, out ldtResult) && CreateEntity(ldtResult, xiTempSession);
        }

        /// <summary>
        /// xodtResult is null after an exception, so callers must check for a false return before
        /// using the table.
        /// </summary>
        public static bool SelectEntities(string xiCondition, out DataTable xodtResult, params string[] xiColumnNames)
        {
            xodtResult = null;
            try
            {
                xodtResult = new COleDbHelper().ExecuteDataTable(ParameterQuery.GetSelectQuery(TableName, Column_TempSessionId, COLUMNS, xiCondition, xiColumnNames));
                return true;
            }
            catch (Exception lException)
            {
                Log.ErrorLog(MethodInfo.GetCurrentMethod().ReflectedType.Name, MethodInfo.GetCurrentMethod().Name, lException.Message);
                return false;
            }
        }

        /// <summary>
        /// Fills the entity from the first row; false when there is none.
        /// </summary>
        public static bool CreateEntity(DataTable xidtResult, TempSessionEntity xiTempSession)
        {
            // A null or empty table returns false before any property is touched, whereas
            // CustomerSessionDAL.CreateEntity reports Success when there are no rows.
            if (xidtResult == null || xidtResult.Rows.Count == 0)
            {
                return false;
            }
            try
            {
                // Columns are read by name, so a table selected with a shorter xiColumnNames list
                // throws at the first missing column. The catch then returns false, and the
                // properties set before it keep their new values.
                DataRow lRow = xidtResult.Rows[0];
                xiTempSession.TempSessionId = (int)CDBUtils.convertDBTo(lRow[Column_TempSessionId], CDBUtils.DataType.Integer);
                xiTempSession.FromDate = (DateTime)CDBUtils.convertDBTo(lRow["FromDt"], CDBUtils.DataType.DateTime);
                xiTempSession.ToDate = (DateTime)CDBUtils.convertDBTo(lRow["ToDt"], CDBUtils.DataType.DateTime);
                xiTempSession.TerminalId = (int)CDBUtils.convertDBTo(lRow["TerminalId"], CDBUtils.DataType.Integer);
                xiTempSession.TerminalStatus = (string)CDBUtils.convertDBTo(lRow["TerminalStatus"], CDBUtils.DataType.String);
                xiTempSession.SessionStatus = (string)CDBUtils.convertDBTo(lRow["SessionStatus"], CDBUtils.DataType.String);
                xiTempSession.CustomerSessionId = (int)CDBUtils.convertDBTo(lRow["CustomerSessionId"], CDBUtils.DataType.Integer);
                xiTempSession.TerminalName = (string)CDBUtils.convertDBTo(lRow["TerminalName"], CDBUtils.DataType.String);
                xiTempSession.CustomerRatePlanId = (int)CDBUtils.convertDBTo(lRow["CustomerRatePlanId"], CDBUtils.DataType.Integer);
                xiTempSession.CustomerId = (int)CDBUtils.convertDBTo(lRow["CustomerId"], CDBUtils.DataType.Integer);
                xiTempSession.TransferSession = (bool)CDBUtils.convertDBTo(lRow["TransferSession"], CDBUtils.DataType.Boolean);
                xiTempSession.Download = (double)CDBUtils.convertDBTo(lRow["Download"], CDBUtils.DataType.Double);
                xiTempSession.Upload = (double)CDBUtils.convertDBTo(lRow["Upload"], CDBUtils.DataType.Double);
                xiTempSession.BandWidth = (double)CDBUtils.convertDBTo(lRow["BandWidth"], CDBUtils.DataType.Double);
                xiTempSession.ClinckDownload = (double)CDBUtils.convertDBTo(lRow["ClinckDownload"], CDBUtils.DataType.Double);
                xiTempSession.ClinckUpload = (double)CDBUtils.convertDBTo(lRow["ClinckUpload"], CDBUtils.DataType.Double);
                xiTempSession.ClinckBandWidth = (double)CDBUtils.convertDBTo(lRow["ClinckBandWidth"], CDBUtils.DataType.Double);
                xiTempSession.LoginType = (int)CDBUtils.convertDBTo(lRow["LoginType"], CDBUtils.DataType.Integer);
                xiTempSession.TicketDetailID = (int)CDBUtils.convertDBTo(lRow["TicketDetailID"], CDBUtils.DataType.Integer);
                xiTempSession.SessionId = (int)CDBUtils.convertDBTo(lRow["SessionId"], CDBUtils.DataType.Integer);
                return true;
            }
            catch (Exception lException)
            {
                Log.ErrorLog(MethodInfo.GetCurrentMethod().ReflectedType.Name, MethodInfo.GetCurrentMethod().Name, lException.Message);
                return false;
            }
        }
        #endregion

        #region Values
        /// <summary>
        /// Positions must match COLUMNS: FromDate first and SessionId nineteenth, with
        /// TempSessionId left out.
        /// </summary>
        private static object[] GetValues(TempSessionEntity xiTempSession)
        {
            return new object[] { xiTempSession.FromDate, xiTempSession.ToDate, xiTempSession.TerminalId, xiTempSession.TerminalStatus,
                xiTempSession.SessionStatus, xiTempSession.CustomerSessionId, xiTempSession.TerminalName, xiTempSession.CustomerRatePlanId,
                xiTempSession.CustomerId, xiTempSession.TransferSession, xiTempSession.Download, xiTempSession.Upload, xiTempSession.BandWidth,
                xiTempSession.ClinckDownload, xiTempSession.ClinckUpload, xiTempSession.ClinckBandWidth, xiTempSession.LoginType,
                xiTempSession.TicketDetailID, xiTempSession.SessionId };
        }
        #endregion
    }
}

using System;
using System.Data;
using System.Data.OleDb;
using System.Reflection;
using GaldaRio;
using GaldaRio.Data;
using GaldaRio.DataType;

namespace CCMDAL
{
    /// <summary>
    /// Builds and runs the statements of the customer, login and session DAL classes. Entity values
    /// go in as OleDb parameters ("?", in column order) on the shared connection of COleDbHelper;
    /// the conditions stay the text their callers build.
    /// </summary>
    internal static class ParameterQuery
    {
        private const string QUERY_IDENTITY = "Select @@Identity";
        private const string QUERY_INSERT = "INSERT INTO {0} ({1}) VALUES ({2})";
        private const string QUERY_UPDATE = "UPDATE {0} SET {1}";
        private const string QUERY_COLUMN_SELECT = "SELECT {0} FROM {1}";
        private const string QUERY_COUNT = "SELECT COUNT(1) FROM {0}";
        private const string QUERY_DELETE = "DELETE FROM {0}";
        private const string QUERY_APPEND_WHERE = " WHERE {0} ";
        private const string COMMASEAPARATOR = " , ";

        /// <summary>
        /// Inserts one row and returns its AutoNumber.
        /// </summary>
        public static int Insert(string xiTableName, string[] xiColumns, object[] xiValues)
        {
            string[] lParameters = new string[xiColumns.Length];
            for (int i = 0; i < lParameters.Length; i++)
            {
                lParameters[i] = "?";
            }
            ExecuteQuery(string.Format(QUERY_INSERT, xiTableName, string.Join(COMMASEAPARATOR, xiColumns), string.Join(COMMASEAPARATOR, lParameters)), xiValues);
            return (int)new OleDbCommand(QUERY_IDENTITY, COleDbHelper.m_oOleDbConn).ExecuteScalar();
        }

        /// <summary>
        /// Writes the named columns (every column when none is named) on the rows the condition selects.
        /// </summary>
        public static void Update(string xiTableName, string[] xiColumns, object[] xiValues, string xiCondition, string[] xiColumnsToUpdate)
        {
            bool lbUpdateAll = xiColumnsToUpdate == null || xiColumnsToUpdate.Length == 0;
            string lsSet = string.Empty;
            object[] lValues = new object[xiColumns.Length];
            int liCount = 0;
            for (int i = 0; i < xiColumns.Length; i++)
            {
                if (lbUpdateAll || Array.Exists(xiColumnsToUpdate, c => string.Equals(c, xiColumns[i], StringComparison.OrdinalIgnoreCase)))
                {
                    lsSet += (liCount == 0 ? string.Empty : COMMASEAPARATOR) + xiColumns[i] + " = ?";
                    lValues[liCount++] = xiValues[i];
                }
            }
            Array.Resize(ref lValues, liCount);
            ExecuteQuery(AppendWhere(string.Format(QUERY_UPDATE, xiTableName, lsSet), xiCondition), lValues);
        }

        public static void Delete(string xiTableName, string xiCondition)
        {
            new COleDbHelper().ExecuteQuery(AppendWhere(string.Format(QUERY_DELETE, xiTableName), xiCondition));
        }

        public static int GetCount(string xiTableName, string xiCondition)
        {
            return new COleDbHelper().ExecuteScalerInteger(AppendWhere(string.Format(QUERY_COUNT, xiTableName), xiCondition));
        }

        /// <summary>
        /// The select of the given columns, or of the key and every entity column when none is given.
        /// </summary>
        public static string GetSelectQuery(string xiTableName, string xiKeyColumn, string[] xiColumns, string xiCondition, params string[] xiColumnNames)
        {
            string lsColumns = (xiColumnNames == null || xiColumnNames.Length == 0) ? xiKeyColumn + COMMASEAPARATOR + string.Join(COMMASEAPARATOR, xiColumns)
                                                                                     : string.Join(COMMASEAPARATOR, xiColumnNames);
            return AppendWhere(string.Format(QUERY_COLUMN_SELECT, lsColumns, xiTableName), xiCondition);
        }

        public static string AppendWhere(string xiQuery, string xiCondition)
        {
            if (!StringUtils.isNullOrEmpty(xiCondition, true))
            {
                xiQuery += string.Format(QUERY_APPEND_WHERE, xiCondition);
            }
            return xiQuery;
        }

        /// <summary>
        /// Fills a table from a select whose "?" marks take the given values.
        /// </summary>
        public static CProcessingStatus GetTable(string xiQuery, out DataTable xodtResult, params object[] xiValues)
        {
            CProcessingStatus lStatus = new CProcessingStatus(CProcessingStatus.Status.Success);
            xodtResult = null;
            try
            {
                xodtResult = ExecuteDataTable(xiQuery, xiValues);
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
        /// Runs a statement whose "?" marks take the given values.
        /// </summary>
        public static void ExecuteQuery(string xiQuery, params object[] xiValues)
        {
            CreateCommand(xiQuery, xiValues).ExecuteNonQuery();
        }

        public static DataTable ExecuteDataTable(string xiQuery, params object[] xiValues)
        {
            DataTable ldtResult = new DataTable();
            new OleDbDataAdapter(CreateCommand(xiQuery, xiValues)).Fill(ldtResult);
            return ldtResult;
        }

        private static OleDbCommand CreateCommand(string xiQuery, object[] xiValues)
        {
            new COleDbHelper();
            OleDbCommand lCommand = new OleDbCommand(xiQuery, COleDbHelper.m_oOleDbConn);
            foreach (object lValue in xiValues)
            {
                lCommand.Parameters.AddWithValue("?", ToDBValue(lValue));
            }
            return lCommand;
        }

        /// <summary>
        /// MinValue, null and empty text stand for Null, as in the CDBUtils convert...ToDBString methods;
        /// text is trimmed.
        /// </summary>
        private static object ToDBValue(object xiValue)
        {
            if (xiValue == null || (xiValue is int && (int)xiValue == int.MinValue) || (xiValue is double && (double)xiValue == double.MinValue)
                || (xiValue is DateTime && (DateTime)xiValue == DateTime.MinValue) || (xiValue is string && ((string)xiValue).Length == 0))
            {
                return DBNull.Value;
            }
            return xiValue is string ? ((string)xiValue).Trim() : xiValue;
        }
    }
}

/*
 * Builds and runs OleDb commands for the business objects on the one static connection
 * COleDbHelper.m_oOleDbConn. Values are bound by position to '?' marks, and the null markers are
 * turned into DBNull. Select, Execute and Insert all go through Create, while the table helpers
 * Insert, Update, SelectColumns and Count build the SQL text and then call them. BOStatus wraps a
 * select in a CProcessingStatus and logs failures. It also reads NULL dates back as
 * DateTime.MinValue, so dates round-trip with what Create writes.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;

using GaldaRio;
using GaldaRio.Data;

namespace CCMBusiness
{
    /// <summary>
    /// SQL of the business objects that takes its values as parameters ('?', in order), on the
    /// shared connection of COleDbHelper. int.MinValue and DateTime.MinValue are stored as NULL,
    /// as CDBUtils writes them.
    /// </summary>
    internal static class BOCommand
    {
        /// <summary>
        /// Read on the same connection straight after an insert, so it returns the identity made by
        /// the last insert there.
        /// </summary>
        private const string QUERY_IDENTITY = "Select @@Identity";

        internal static OleDbCommand Create(string xiQuery, params object[] xiValues)
        {
            // The instance is not kept; the command below is built on the static connection field.
            new COleDbHelper();
            OleDbCommand command = new OleDbCommand(xiQuery, COleDbHelper.m_oOleDbConn);
            // OleDb binds by position, not by name, so xiValues must follow the order of the '?'
            // marks in xiQuery.
            foreach (object value in xiValues)
            {
                // Only boxed int and DateTime markers count: Create("... WHERE Id = ?",
                // int.MinValue) binds NULL, while a long or a double never does.
                bool isNull = value == null || (value is int && (int)value == int.MinValue) || (value is DateTime && (DateTime)value == DateTime.MinValue);
                command.Parameters.AddWithValue("?", isNull ? DBNull.Value : value);
            }
            return command;
        }

        internal static DataTable Select(string xiQuery, params object[] xiValues)
        {
            DataTable result = new DataTable();
            using (OleDbCommand command = Create(xiQuery, xiValues))
            using (OleDbDataAdapter adapter = new OleDbDataAdapter(command))
            {
                // Fill puts the rows into result; the command and adapter are disposed afterwards,
                // and the shared connection is kept.
                adapter.Fill(result);
            }
            return result;
        }

        internal static int Execute(string xiQuery, params object[] xiValues)
        {
            using (OleDbCommand command = Create(xiQuery, xiValues))
            {
                return command.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Runs the insert and returns the identity it made.
        /// </summary>
        internal static int Insert(string xiQuery, params object[] xiValues)
        {
            // The identity read must follow this insert with no other insert on the shared
            // connection in between, or it returns that other row's key.
            Execute(xiQuery, xiValues);
            using (OleDbCommand command = Create(QUERY_IDENTITY))
            {
                return Convert.ToInt32(command.ExecuteScalar());
            }
        }

        /// <summary>
        /// INSERT INTO table (columns) VALUES (?, ...).
        /// </summary>
        internal static int Insert(string xiTable, string[] xiColumns, object[] xiValues)
        {
            // One mark per column: columns {"A", "B"} give INSERT INTO t (A, B) VALUES (?, ?), and
            // xiValues must be parallel to xiColumns.
            string[] marks = new string[xiColumns.Length];
            for (int i = 0; i < marks.Length; i++)
            {
                marks[i] = "?";
            }
            return Insert(string.Format("INSERT INTO {0} ({1}) VALUES ({2})", xiTable, string.Join(", ", xiColumns), string.Join(", ", marks)), xiValues);
        }

        /// <summary>
        /// UPDATE table SET column = ? ... WHERE condition, for the columns named in
        /// xiColumnsToUpdate, or for all of xiColumns when it is empty.
        /// </summary>
        internal static int Update(string xiTable, string xiCondition, string[] xiColumnsToUpdate, string[] xiColumns, object[] xiValues)
        {
            List<string> sets = new List<string>();
            List<object> values = new List<object>();
            for (int i = 0; i < xiColumns.Length; i++)
            {
                // Names compare case-insensitively and xiValues is read by the same index as
                // xiColumns. With columns {"CustomerId", "Price"} and update list {"price"}, the
                // query is UPDATE t SET Price = ? with only the Price value. Names not in
                // xiColumns are ignored.
                if (xiColumnsToUpdate == null || xiColumnsToUpdate.Length == 0 || Array.Exists(xiColumnsToUpdate, c => string.Compare(c, xiColumns[i], true) == 0))
                {
                    sets.Add(xiColumns[i] + " = ?");
                    values.Add(xiValues[i]);
                }
            }
            string query = string.Format("UPDATE {0} SET {1}", xiTable, string.Join(", ", sets.ToArray()));
            // An empty condition leaves out WHERE, so every row of the table is updated.
            if (!string.IsNullOrEmpty(xiCondition))
            {
                query += " WHERE " + xiCondition;
            }
            return Execute(query, values.ToArray());
        }

        /// <summary>
        /// SELECT columns (all when none) FROM table [WHERE condition].
        /// </summary>
        internal static DataTable SelectColumns(string xiTable, string xiCondition, params string[] xiColumns)
        {
            // The condition is appended as text, so it can end with ORDER BY, as MemberRatePlanBO
            // uses it.
            string query = string.Format("SELECT {0} FROM {1}", (xiColumns == null || xiColumns.Length == 0) ? "*" : string.Join(", ", xiColumns), xiTable);
            if (!string.IsNullOrEmpty(xiCondition))
            {
                query += " WHERE " + xiCondition;
            }
            return Select(query);
        }

        internal static int Count(string xiTable, string xiCondition)
        {
            DataTable table = Select(string.Format("SELECT COUNT(1) FROM {0}{1}", xiTable, string.IsNullOrEmpty(xiCondition) ? string.Empty : " WHERE " + xiCondition));
            // 0 when the query gives no row.
            return table.Rows.Count > 0 ? Convert.ToInt32(table.Rows[0][0]) : 0;
        }
    }

    /// <summary>
    /// Shared failure and row helpers of the business objects written over BOCommand.
    /// </summary>
    internal static class BOStatus
    {
        internal static CProcessingStatus Failed(Exception xiException, string xiWhere)
        {
            // Logs under xiWhere with the failing method's name, or empty when TargetSite is null.
            // Callers either return this Failed status or discard it.
            Log.ErrorLog(xiWhere, xiException.TargetSite == null ? string.Empty : xiException.TargetSite.Name, xiException.Message);
            CProcessingStatus status = new CProcessingStatus(CProcessingStatus.Status.Failed);
            status.Exception = xiException;
            status.ProcessingMessage = xiException.Message;
            return status;
        }

        internal static CProcessingStatus Select(string xiTable, string xiCondition, out DataTable xodtResult, params string[] xiColumnNames)
        {
            CProcessingStatus status = new CProcessingStatus(CProcessingStatus.Status.Success);
            // On failure xodtResult stays null and the status is Failed, so callers must check one
            // of them before reading rows.
            xodtResult = null;
            try
            {
                xodtResult = BOCommand.SelectColumns(xiTable, xiCondition, xiColumnNames);
            }
            catch (Exception ex)
            {
                status = Failed(ex, xiTable);
            }
            return status;
        }

        internal static DateTime ToDate(object xiValue)
        {
            // The inverse of Create's mapping: a NULL read back becomes DateTime.MinValue, which
            // is written again as NULL.
            return (xiValue == null || xiValue == DBNull.Value) ? DateTime.MinValue : Convert.ToDateTime(xiValue);
        }
    }
}

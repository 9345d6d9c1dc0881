// Stand-in for the Jet engine (Microsoft.Jet.OLEDB.4.0) behind System.Data.OleDb: reader and data adapter over
// SQLite results, giving values the types Jet gives (whole numbers as Int32, dates as DateTime).
using System.Collections;
using System.Collections.Generic;
using System.Data.Common;
using System.Globalization;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    public sealed class OleDbDataReader : DbDataReader
    {
        private readonly SqliteDataReader reader;

        internal OleDbDataReader(SqliteDataReader reader) { this.reader = reader; }

        /// <summary>Jet has no 64-bit integers: SQLite's whole numbers come back as Int32.</summary>
        internal static object JetValue(object value)
        {
            if (value is long && (long)value >= int.MinValue && (long)value <= int.MaxValue) return (int)(long)value;
            return value;
        }

        public override object GetValue(int ordinal)
        {
            try
            {
                return JetValue(reader.GetValue(ordinal));
            }
            catch (FormatException)
            {
                // A DATETIME column holding a date as text of another form.
                DateTime d;
                string text = reader.GetString(ordinal);
                return JetSql.TryDate(text, out d) ? (object)d : text;
            }
        }

        public override Type GetFieldType(int ordinal)
        {
            Type type = reader.GetFieldType(ordinal);
            return type == typeof(long) ? typeof(int) : type;
        }

        public override int GetValues(object[] values)
        {
            int n = Math.Min(values.Length, FieldCount);
            for (int i = 0; i < n; i++) values[i] = GetValue(i);
            return n;
        }

        public override object this[int ordinal] { get { return GetValue(ordinal); } }
        public override object this[string name] { get { return GetValue(GetOrdinal(name)); } }
        public override int Depth { get { return 0; } }
        public override int FieldCount { get { return reader.FieldCount; } }
        public override bool HasRows { get { return reader.HasRows; } }
        public override bool IsClosed { get { return reader.IsClosed; } }
        public override int RecordsAffected { get { return reader.RecordsAffected; } }
        public override bool Read() { return reader.Read(); }
        public override bool NextResult() { return reader.NextResult(); }
        public override void Close() { reader.Close(); }
        public override string GetName(int ordinal) { return reader.GetName(ordinal); }
        public override int GetOrdinal(string name) { return reader.GetOrdinal(name); }
        public override string GetDataTypeName(int ordinal) { return reader.GetDataTypeName(ordinal); }
        public override bool IsDBNull(int ordinal) { return reader.IsDBNull(ordinal); }
        /// <summary>
        /// GetBoolean through GetString convert the value with Convert, while OleDb throws
        /// InvalidCastException when the column holds another type.
        /// </summary>
        public override bool GetBoolean(int ordinal) { return Convert.ToBoolean(GetValue(ordinal)); }
        public override byte GetByte(int ordinal) { return Convert.ToByte(GetValue(ordinal)); }
        public override char GetChar(int ordinal) { return Convert.ToChar(GetValue(ordinal)); }
        public override DateTime GetDateTime(int ordinal) { return Convert.ToDateTime(GetValue(ordinal), CultureInfo.CurrentCulture); }
        public override decimal GetDecimal(int ordinal) { return Convert.ToDecimal(GetValue(ordinal)); }
        public override double GetDouble(int ordinal) { return Convert.ToDouble(GetValue(ordinal)); }
        public override float GetFloat(int ordinal) { return Convert.ToSingle(GetValue(ordinal)); }
        public override Guid GetGuid(int ordinal) { return reader.GetGuid(ordinal); }
        public override short GetInt16(int ordinal) { return Convert.ToInt16(GetValue(ordinal)); }
        public override int GetInt32(int ordinal) { return Convert.ToInt32(GetValue(ordinal)); }
        public override long GetInt64(int ordinal) { return Convert.ToInt64(GetValue(ordinal)); }
        public override string GetString(int ordinal) { return Convert.ToString(GetValue(ordinal), CultureInfo.CurrentCulture); }
        public override long GetBytes(int ordinal, long dataOffset, byte[] buffer, int bufferOffset, int length) { return reader.GetBytes(ordinal, dataOffset, buffer, bufferOffset, length); }
        public override long GetChars(int ordinal, long dataOffset, char[] buffer, int bufferOffset, int length) { return reader.GetChars(ordinal, dataOffset, buffer, bufferOffset, length); }
        public override IEnumerator GetEnumerator() { return new DbEnumerator(this); }
    }

    /// <summary>
    /// This is not a DbDataAdapter and has no Update or insert, update and delete commands, unlike
    /// OleDb's adapter, which can write a table's changes back.
    /// </summary>
    public sealed class OleDbDataAdapter : IDisposable
    {
        public OleDbDataAdapter() { }

        public OleDbDataAdapter(OleDbCommand selectCommand) { SelectCommand = selectCommand; }

        public OleDbCommand SelectCommand { get; set; }

        /// <summary>Fills a new table named "Table" with the first result.</summary>
        public int Fill(DataSet dataSet)
        {
            DataTable table = dataSet.Tables.Contains("Table") ? dataSet.Tables["Table"] : dataSet.Tables.Add("Table");
            return Fill(table);
        }

        /// <summary>Adds the result's rows to the table; a column the table lacks is added with the type its values have.</summary>
        public int Fill(DataTable table)
        {
            // Fill needs the connection already open, since Build throws otherwise. OleDb's
            // adapter opens a closed connection itself and closes it again afterwards.
            lock (SelectCommand.Connection ?? new object())
            using (OleDbDataReader reader = SelectCommand.ExecuteReader())
            {
                int n = reader.FieldCount;
                var types = new Type[n];
                var expression = new bool[n];
                for (int i = 0; i < n; i++)
                {
                    types[i] = reader.GetFieldType(i);
                    expression[i] = reader.GetDataTypeName(i) == "";
                }
                var rows = new List<object[]>();
                while (reader.Read())
                {
                    var values = new object[n];
                    reader.GetValues(values);
                    rows.Add(values);
                }
                var columns = new DataColumn[n];
                for (int i = 0; i < n; i++)
                {
                    string name = reader.GetName(i);
                    if (table.Columns.Contains(name) && Array.IndexOf(columns, table.Columns[name]) < 0) { columns[i] = table.Columns[name]; continue; }
                    string unique = name;
                    for (int k = 1; table.Columns.Contains(unique); k++) unique = name + k;
                    Type type = ColumnType(rows, i, types[i]);
                    if (expression[i] && type == typeof(string) && rows.Count > 0 && rows.TrueForAll(v => v[i] is DBNull || IsoDate.IsMatch((string)v[i])))
                    {
                        type = typeof(DateTime);
                        foreach (object[] values in rows) if (!(values[i] is DBNull)) values[i] = DateTime.Parse((string)values[i], CultureInfo.InvariantCulture);
                    }
                    columns[i] = table.Columns.Add(unique, type);
                }
                table.BeginLoadData();
                foreach (object[] values in rows)
                {
                    DataRow row = table.NewRow();
                    for (int i = 0; i < n; i++) row[columns[i]] = values[i];
                    table.Rows.Add(row);
                }
                table.EndLoadData();
                return rows.Count;
            }
        }

        // A date that an expression (DateValue, DateAdd, ...) gives comes back as a date, as from Jet.
        private static readonly Regex IsoDate = new Regex(@"^\d{4}-\d{2}-\d{2}( \d{2}:\d{2}:\d{2})?$");

        // An expression column has no declared type: its values decide (whole numbers mixed with fractions are Double).
        private static Type ColumnType(List<object[]> rows, int i, Type declared)
        {
            Type type = null;
            foreach (object[] values in rows)
            {
                object v = values[i];
                if (v is DBNull || v == null || v.GetType() == type) continue;
                if (type == null) type = v.GetType();
                else if ((type == typeof(int) || type == typeof(long) || type == typeof(double)) && (v is int || v is long || v is double)) type = typeof(double);
                else return typeof(object);
            }
            return type ?? declared;
        }

        public void Dispose() { }
    }
}

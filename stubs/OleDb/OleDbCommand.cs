// Stand-in for the Jet engine (Microsoft.Jet.OLEDB.4.0) behind System.Data.OleDb: a command translates its Jet SQL
// (JetSql) and runs it on the connection's SQLite database. Parameters are positional ('?'), as in OleDb.
using System.Collections;
using System.Collections.Generic;
using System.Data.Common;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    public sealed class OleDbCommand : DbCommand
    {
        private OleDbConnection connection;
        private readonly OleDbParameterCollection parameters = new OleDbParameterCollection();
        private int commandTimeout = 30;

        /// <summary>The id this thread's last INSERT gave, which Jet's @@Identity answers: the program's threads share one
        /// connection, whose last_insert_rowid() would give the row another thread inserted in between.</summary>
        [ThreadStatic] internal static long Identity;

        public OleDbCommand() { }

        public OleDbCommand(string commandText) { CommandText = commandText; }

        public OleDbCommand(string commandText, OleDbConnection connection)
        {
            CommandText = commandText;
            this.connection = connection;
        }

        public override string CommandText { get; set; }
        public override int CommandTimeout { get { return commandTimeout; } set { commandTimeout = value; } }
        /// <summary>
        /// CommandType is stored but Build never reads it, so StoredProcedure and TableDirect run
        /// the text as plain SQL, unlike OleDb, which calls the procedure or opens the table.
        /// </summary>
        public override CommandType CommandType { get; set; }
        public override UpdateRowSource UpdatedRowSource { get; set; }
        public override bool DesignTimeVisible { get; set; }
        protected override DbTransaction DbTransaction { get; set; }

        public new OleDbConnection Connection { get { return connection; } set { connection = value; } }

        protected override DbConnection DbConnection { get { return connection; } set { connection = (OleDbConnection)value; } }

        public new OleDbParameterCollection Parameters { get { return parameters; } }

        protected override DbParameterCollection DbParameterCollection { get { return parameters; } }

        /// <summary>
        /// Does nothing here, unlike OleDb, which tries to stop the command running on the
        /// connection.
        /// </summary>
        public override void Cancel() { }

        /// <summary>
        /// Does nothing here, unlike OleDb, which prepares the command on the provider.
        /// </summary>
        public override void Prepare() { }

        protected override DbParameter CreateDbParameter() { return new OleDbParameter(); }

        /// <summary>The SQLite command for this command's text, or null for a Jet-only command with nothing to do.</summary>
        private SqliteCommand Build()
        {
            if (connection == null || connection.State != ConnectionState.Open)
                throw new InvalidOperationException("The connection is not set or not open.");
            string sql = JetSql.Translate(CommandText ?? "");
            if (sql == null) return null;
            var command = new SqliteCommand(sql, connection.Sqlite);
            command.CommandTimeout = commandTimeout;
            command.Transaction = DbTransaction as SqliteTransaction;
            // Only each parameter's Value is passed on. Direction and DbType are ignored, so
            // output and return-value parameters never get a value back, unlike OleDb.
            foreach (OleDbParameter p in parameters)
                command.Parameters.Add(new SqliteParameter { Value = p.Value is DateTime ? JetSql.Iso((DateTime)p.Value) : p.Value ?? DBNull.Value });
            return command;
        }

        public override int ExecuteNonQuery()
        {
            lock (connection ?? new object())
            {
                SqliteCommand command = Build();
                if (command == null) return 0;
                using (command)
                {
                    int count = command.ExecuteNonQuery();
                    if (command.CommandText.TrimStart().StartsWith("INSERT", StringComparison.OrdinalIgnoreCase))
                        using (var identity = new SqliteCommand("SELECT last_insert_rowid()", connection.Sqlite))
                            Identity = (long)identity.ExecuteScalar();
                    return count;
                }
            }
        }

        public override object ExecuteScalar()
        {
            lock (connection ?? new object())
            {
                SqliteCommand command = Build();
                if (command == null) return null;
                using (command) return OleDbDataReader.JetValue(command.ExecuteScalar());
            }
        }

        public new OleDbDataReader ExecuteReader() { return ExecuteReader(CommandBehavior.Default); }

        public new OleDbDataReader ExecuteReader(CommandBehavior behavior)
        {
            lock (connection ?? new object())
            {
                SqliteCommand command = Build();
                if (command == null) throw new InvalidOperationException("The command returns no rows.");
                return new OleDbDataReader(command.ExecuteReader(behavior));
            }
        }

        protected override DbDataReader ExecuteDbDataReader(CommandBehavior behavior) { return ExecuteReader(behavior); }
    }

    public sealed class OleDbParameter : DbParameter
    {
        public OleDbParameter() { }

        public OleDbParameter(string name, object value)
        {
            ParameterName = name;
            Value = value;
        }

        public override DbType DbType { get; set; }
        public override ParameterDirection Direction { get; set; }
        public override bool IsNullable { get; set; }
        public override string ParameterName { get; set; }
        public override int Size { get; set; }
        public override string SourceColumn { get; set; }
        public override bool SourceColumnNullMapping { get; set; }
        public override DataRowVersion SourceVersion { get; set; }
        public override object Value { get; set; }
        public override void ResetDbType() { }
    }

    public sealed class OleDbParameterCollection : DbParameterCollection
    {
        private readonly List<OleDbParameter> list = new List<OleDbParameter>();

        public OleDbParameter AddWithValue(string parameterName, object value)
        {
            var p = new OleDbParameter(parameterName, value);
            list.Add(p);
            return p;
        }

        public override int Count { get { return list.Count; } }
        public override object SyncRoot { get { return list; } }
        public override int Add(object value) { list.Add((OleDbParameter)value); return list.Count - 1; }
        public override void AddRange(Array values) { foreach (object v in values) Add(v); }
        public override void Clear() { list.Clear(); }
        public override bool Contains(object value) { return list.Contains(value as OleDbParameter); }
        public override bool Contains(string value) { return IndexOf(value) >= 0; }
        public override void CopyTo(Array array, int index) { ((ICollection)list).CopyTo(array, index); }
        public override IEnumerator GetEnumerator() { return list.GetEnumerator(); }
        public override int IndexOf(object value) { return list.IndexOf(value as OleDbParameter); }
        /// <summary>
        /// Names are compared case-sensitively here, while OleDb's collection also finds a name
        /// that differs only in case.
        /// </summary>
        public override int IndexOf(string parameterName) { return list.FindIndex(p => p.ParameterName == parameterName); }
        public override void Insert(int index, object value) { list.Insert(index, (OleDbParameter)value); }
        public override void Remove(object value) { list.Remove(value as OleDbParameter); }
        public override void RemoveAt(int index) { list.RemoveAt(index); }
        /// <summary>
        /// A name that is not in the list gives -1 here. So this, and the name-based GetParameter
        /// and SetParameter, throw ArgumentOutOfRangeException, where OleDb throws
        /// IndexOutOfRangeException naming the parameter.
        /// </summary>
        public override void RemoveAt(string parameterName) { list.RemoveAt(IndexOf(parameterName)); }
        protected override DbParameter GetParameter(int index) { return list[index]; }
        protected override DbParameter GetParameter(string parameterName) { return list[IndexOf(parameterName)]; }
        protected override void SetParameter(int index, DbParameter value) { list[index] = (OleDbParameter)value; }
        protected override void SetParameter(string parameterName, DbParameter value) { list[IndexOf(parameterName)] = (OleDbParameter)value; }
    }
}

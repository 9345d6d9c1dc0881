// Stand-in for the Jet engine (Microsoft.Jet.OLEDB.4.0) behind System.Data.OleDb, which Mono does not implement:
// the connection opens the database file named by "Data Source" as an SQLite database (Mono.Data.Sqlite). The Jet
// password and the other keys are ignored. A missing file is made from CCM.sql beside it, as the blank database an
// installer lays down.
using System.Data.Common;
using System.IO;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    public sealed class OleDbConnection : DbConnection
    {
        private string connectionString = "";
        internal SqliteConnection Sqlite;

        public OleDbConnection() { }

        public OleDbConnection(string connectionString) { ConnectionString = connectionString; }

        public override string ConnectionString
        {
            get { return connectionString; }
            set { connectionString = value ?? ""; }
        }

        public override string Database { get { return ""; } }

        public override string DataSource
        {
            get
            {
                foreach (string part in connectionString.Split(';'))
                {
                    int eq = part.IndexOf('=');
                    if (eq > 0 && string.Equals(part.Substring(0, eq).Trim(), "Data Source", StringComparison.OrdinalIgnoreCase))
                        return part.Substring(eq + 1).Trim().Replace('\\', Path.DirectorySeparatorChar);
                }
                return "";
            }
        }

        public override string ServerVersion { get { return "04.00.0000"; } }

        public override ConnectionState State { get { return Sqlite == null ? ConnectionState.Closed : Sqlite.State; } }

        public override void ChangeDatabase(string databaseName) { throw new NotSupportedException(); }

        // The program opens its one shared connection from whichever thread comes first; a second Open while the
        // first is under way finds it open, so the file never gets two SQLite connections.
        public override void Open()
        {
            lock (this)
            {
                if (State == ConnectionState.Open) return;
                string path = DataSource;
                if (path == "") throw new InvalidOperationException("The ConnectionString property has not been initialized.");
                lock (typeof(OleDbConnection))
                    if (!File.Exists(path)) CreateFromScript(path);
                JetFunction.Register();
                var sqlite = new SqliteConnection("Data Source=" + path);
                sqlite.Open();
                Sqlite = sqlite;
            }
        }

        // The schema and seed rows ship as CCM.sql in the database's folder.
        private static void CreateFromScript(string path)
        {
            string script = Path.Combine(Path.GetDirectoryName(Path.GetFullPath(path)), "CCM.sql");
            if (!File.Exists(script)) throw new OleDbException("Could not find file '" + path + "'.");
            try
            {
                using (var connection = new SqliteConnection("Data Source=" + path))
                {
                    connection.Open();
                    using (SqliteTransaction transaction = connection.BeginTransaction())
                    using (SqliteCommand command = connection.CreateCommand())
                    {
                        command.CommandText = File.ReadAllText(script);
                        command.ExecuteNonQuery();
                        transaction.Commit();
                    }
                }
            }
            catch
            {
                File.Delete(path);
                throw;
            }
        }

        public override void Close()
        {
            lock (this)
            {
                if (Sqlite == null) return;
                Sqlite.Dispose();
                Sqlite = null;
            }
        }

        public new OleDbCommand CreateCommand() { return new OleDbCommand(null, this); }

        protected override DbCommand CreateDbCommand() { return CreateCommand(); }

        protected override DbTransaction BeginDbTransaction(IsolationLevel isolationLevel) { return Sqlite.BeginTransaction(isolationLevel); }

        protected override void Dispose(bool disposing)
        {
            if (disposing) Close();
            base.Dispose(disposing);
        }
    }

    public sealed class OleDbException : DbException
    {
        public OleDbException(string message) : base(message) { }
    }
}

// Stand-in for SQL Server Compact 4.0 (System.Data.SqlServerCe): a connection to the same file, opened with SQLite.
using System.Data.Common;
using Mono.Data.Sqlite;

namespace System.Data.SqlServerCe
{
    public sealed class SqlCeConnection : DbConnection
    {
        private string connectionString;
        internal readonly SqliteConnection Inner = new SqliteConnection();

        public SqlCeConnection(string connectionString)
        {
            ConnectionString = connectionString;
        }

        // Only Data Source is used; LCID, Encrypt and Password mean nothing to SQLite (a Password
        // would make the provider call sqlite3_key, which the system library lacks). Under
        // MONO_IOMAP the program's backslash paths are the ones File.Exists sees, so SQLite gets the
        // same path with slashes.
        internal static string DataSourcePath(string connectionString)
        {
            var builder = new DbConnectionStringBuilder { ConnectionString = connectionString };
            object value;
            string path = builder.TryGetValue("Data Source", out value) ? Convert.ToString(value) : "";
            if (path.StartsWith("|DataDirectory|", StringComparison.OrdinalIgnoreCase))
                path = IO.Path.Combine(Convert.ToString(AppDomain.CurrentDomain.GetData("DataDirectory") ?? AppDomain.CurrentDomain.BaseDirectory),
                                       path.Substring("|DataDirectory|".Length).TrimStart('\\', '/'));
            if (!string.IsNullOrEmpty(Environment.GetEnvironmentVariable("MONO_IOMAP")))
                path = path.Replace('\\', '/');
            return path;
        }

        public override string ConnectionString
        {
            get { return connectionString; }
            set
            {
                connectionString = value;
                // SQL Server Compact never creates the file on Open.
                var builder = new DbConnectionStringBuilder();
                builder["Data Source"] = DataSourcePath(value);
                builder["Version"] = 3;
                builder["FailIfMissing"] = true;
                Inner.ConnectionString = builder.ConnectionString;
            }
        }

        public override string Database { get { return Inner.Database; } }
        public override string DataSource { get { return Inner.DataSource; } }
        public override string ServerVersion { get { return Inner.ServerVersion; } }
        public override ConnectionState State { get { return Inner.State; } }

        public override void Open()
        {
            SqlCeException.Wrap(() => { Inner.Open(); return 0; });
        }

        public override void Close()
        {
            Inner.Close();
        }

        public override void ChangeDatabase(string databaseName)
        {
            Inner.ChangeDatabase(databaseName);
        }

        public new SqlCeCommand CreateCommand()
        {
            return new SqlCeCommand { Connection = this };
        }

        protected override DbCommand CreateDbCommand()
        {
            return CreateCommand();
        }

        protected override DbTransaction BeginDbTransaction(IsolationLevel isolationLevel)
        {
            return SqlCeException.Wrap(() => Inner.BeginTransaction(isolationLevel));
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                Inner.Dispose();
            base.Dispose(disposing);
        }
    }
}

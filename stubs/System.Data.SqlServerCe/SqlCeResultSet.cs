// Stand-in for SQL Server Compact 4.0 (System.Data.SqlServerCe): an updatable result set over SQLite rows whose
// last column is the row's rowid.
using Mono.Data.Sqlite;

namespace System.Data.SqlServerCe
{
    public enum ResultSetOptions { Updatable }

    public sealed class SqlCeResultSet : SqlCeDataReader
    {
        private readonly SqlCeConnection connection;
        private readonly string table;

        internal SqlCeResultSet(SqliteDataReader inner, SqlCeConnection connection, string table) : base(inner)
        {
            this.connection = connection;
            this.table = table;
        }

        public void Delete()
        {
            using (var command = new SqliteCommand("DELETE FROM " + table + " WHERE rowid = @rowid", connection.Inner))
            {
                command.Parameters.Add(new SqliteParameter("@rowid", GetValue(FieldCount - 1)));
                SqlCeException.Wrap(() => command.ExecuteNonQuery());
            }
        }
    }
}

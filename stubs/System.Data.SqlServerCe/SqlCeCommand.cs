// Stand-in for SQL Server Compact 4.0 (System.Data.SqlServerCe): the command runs as an SQLite command.
using System.Data.Common;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace System.Data.SqlServerCe
{
    public sealed class SqlCeCommand : DbCommand
    {
        private readonly SqlCeParameterCollection parameters = new SqlCeParameterCollection();

        public SqlCeCommand()
        {
            UpdatedRowSource = UpdateRowSource.Both;
        }

        public SqlCeCommand(string commandText, SqlCeConnection connection) : this()
        {
            CommandText = commandText;
            Connection = connection;
        }

        public override string CommandText { get; set; }
        public override int CommandTimeout { get; set; }
        public override CommandType CommandType { get; set; }
        public override bool DesignTimeVisible { get; set; }
        public override UpdateRowSource UpdatedRowSource { get; set; }
        public new SqlCeConnection Connection { get; set; }
        public new SqlCeParameterCollection Parameters { get { return parameters; } }

        protected override DbConnection DbConnection
        {
            get { return Connection; }
            set { Connection = (SqlCeConnection)value; }
        }

        protected override DbParameterCollection DbParameterCollection { get { return parameters; } }
        protected override DbTransaction DbTransaction { get; set; }

        /// <summary>
        /// This stub does nothing here, whereas SQL Server Compact's Prepare compiles the command
        /// on the data source.
        /// </summary>
        public override void Prepare() { }

        public override void Cancel() { }

        protected override DbParameter CreateDbParameter()
        {
            return new SqlCeParameter();
        }

        // A fresh SQLite command with the current text and parameter values.
        private SqliteCommand ToSqlite()
        {
            var command = new SqliteCommand(CommandText, Connection.Inner, DbTransaction as SqliteTransaction);
            foreach (SqlCeParameter parameter in parameters)
                command.Parameters.Add(new SqliteParameter(parameter.ParameterName, parameter.DbType) { Value = parameter.Value ?? DBNull.Value });
            return command;
        }

        public override int ExecuteNonQuery()
        {
            return SqlCeException.Wrap(() => { using (var command = ToSqlite()) return command.ExecuteNonQuery(); });
        }

        public override object ExecuteScalar()
        {
            return SqlCeException.Wrap(() => { using (var command = ToSqlite()) return command.ExecuteScalar(); });
        }

        public new SqlCeDataReader ExecuteReader(CommandBehavior behavior)
        {
            return SqlCeException.Wrap(() => new SqlCeDataReader(ToSqlite().ExecuteReader(behavior)));
        }

        // The rows are read with their SQLite rowid as a last column, so Delete removes the current row alone.
        public SqlCeResultSet ExecuteResultSet(ResultSetOptions options)
        {
            // This stub ignores the options, whereas SQL Server Compact uses them to make the
            // result set scrollable, updatable or sensitive to changes.
            Match from = Regex.Match(CommandText, @"\s+FROM\s+(\w+)", RegexOptions.IgnoreCase);
            var command = ToSqlite();
            command.CommandText = CommandText.Insert(from.Index, ", rowid");
            return SqlCeException.Wrap(() => new SqlCeResultSet(command.ExecuteReader(), Connection, from.Groups[1].Value));
        }

        protected override DbDataReader ExecuteDbDataReader(CommandBehavior behavior)
        {
            return ExecuteReader(behavior);
        }
    }
}

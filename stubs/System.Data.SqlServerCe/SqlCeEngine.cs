// Stand-in for SQL Server Compact 4.0 (System.Data.SqlServerCe): the database file is created as an SQLite file.
using System.IO;
using Mono.Data.Sqlite;

namespace System.Data.SqlServerCe
{
    public sealed class SqlCeEngine
    {
        private readonly string path;

        /// <summary>
        /// Only the data source path is kept; unlike SQL Server Compact, a password in the
        /// connection string does not encrypt the new file.
        /// </summary>
        public SqlCeEngine(string connectionString)
        {
            path = SqlCeConnection.DataSourcePath(connectionString);
        }

        public void CreateDatabase()
        {
            if (File.Exists(path))
                throw new SqlCeException("File already exists. Try using a different database name. [ File name = " + path + " ]", null);
            string directory = Path.GetDirectoryName(path);
            if (!string.IsNullOrEmpty(directory))
                Directory.CreateDirectory(directory);
            SqlCeException.Wrap(() => { SqliteConnection.CreateFile(path); return 0; });
        }
    }
}

// Stand-in for SQL Server Compact 4.0 (System.Data.SqlServerCe): SQLite errors surface as SqlCeException.
using System;
using System.Data.Common;
using System.Runtime.Serialization;
using Mono.Data.Sqlite;

namespace System.Data.SqlServerCe
{
    [Serializable]
    public class SqlCeException : DbException
    {
        public SqlCeException(string message, Exception innerException) : base(message, innerException) { }

        protected SqlCeException(SerializationInfo info, StreamingContext context) : base(info, context) { }

        // Runs an engine call and turns the engine's failures into SqlCeException.
        internal static T Wrap<T>(Func<T> call)
        {
            try
            {
                return call();
            }
            catch (SqliteException ex) { throw new SqlCeException(ex.Message, ex); }
            catch (EntryPointNotFoundException ex) { throw new SqlCeException(ex.Message, ex); }
            catch (DllNotFoundException ex) { throw new SqlCeException(ex.Message, ex); }
        }
    }
}

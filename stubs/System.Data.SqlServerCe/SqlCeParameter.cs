// Stand-in for SQL Server Compact 4.0 (System.Data.SqlServerCe): a parameter, passed on to SQLite by DbType.
using System.Data.Common;

namespace System.Data.SqlServerCe
{
    public sealed class SqlCeParameter : DbParameter
    {
        private SqlDbType sqlDbType = SqlDbType.NVarChar;

        public SqlCeParameter() { }

        public SqlCeParameter(string parameterName, SqlDbType dbType)
        {
            ParameterName = parameterName;
            SqlDbType = dbType;
        }

        public SqlCeParameter(string parameterName, SqlDbType dbType, int size, ParameterDirection direction, bool isNullable,
                              byte precision, byte scale, string sourceColumn, DataRowVersion sourceVersion, object value)
            : this(parameterName, dbType)
        {
            Size = size;
            Direction = direction;
            IsNullable = isNullable;
            Precision = precision;
            Scale = scale;
            SourceColumn = sourceColumn;
            SourceVersion = sourceVersion;
            Value = value;
        }

        public SqlDbType SqlDbType
        {
            get { return sqlDbType; }
            set { sqlDbType = value; }
        }

        public override DbType DbType
        {
            get
            {
                switch (sqlDbType)
                {
                    case SqlDbType.Int: return DbType.Int32;
                    case SqlDbType.BigInt: return DbType.Int64;
                    case SqlDbType.SmallInt: return DbType.Int16;
                    case SqlDbType.Bit: return DbType.Boolean;
                    case SqlDbType.DateTime: return DbType.DateTime;
                    case SqlDbType.Float: return DbType.Double;
                    case SqlDbType.Decimal: return DbType.Decimal;
                    case SqlDbType.VarBinary:
                    case SqlDbType.Binary:
                    case SqlDbType.Image: return DbType.Binary;
                    // Types not listed, such as UniqueIdentifier, TinyInt or Money, report String
                    // here, where the real class gives Guid, Byte and Currency.
                    default: return DbType.String;
                }
            }
            // Setting DbType throws in this stub; the real class accepts it and derives SqlDbType
            // from it.
            set { throw new NotSupportedException("Set SqlDbType instead."); }
        }

        public override ParameterDirection Direction { get; set; } = ParameterDirection.Input;
        public override bool IsNullable { get; set; }
        public override string ParameterName { get; set; }
        public override int Size { get; set; }
        public override string SourceColumn { get; set; }
        public override bool SourceColumnNullMapping { get; set; }
        public override DataRowVersion SourceVersion { get; set; } = DataRowVersion.Current;
        public override object Value { get; set; }

        public override void ResetDbType()
        {
            sqlDbType = SqlDbType.NVarChar;
        }
    }
}

// Stand-in for SQL Server Compact 4.0 (System.Data.SqlServerCe): the data adapter, over the stand-in commands.
using System.Data.Common;

namespace System.Data.SqlServerCe
{
    /// <summary>
    /// Only a parameterless constructor exists here; SQL Server Compact's adapter can also be built
    /// from a select command.
    /// </summary>
    public sealed class SqlCeDataAdapter : DbDataAdapter
    {
        public new SqlCeCommand SelectCommand
        {
            get { return (SqlCeCommand)base.SelectCommand; }
            set { base.SelectCommand = value; }
        }

        public new SqlCeCommand InsertCommand
        {
            get { return (SqlCeCommand)base.InsertCommand; }
            set { base.InsertCommand = value; }
        }

        public new SqlCeCommand UpdateCommand
        {
            get { return (SqlCeCommand)base.UpdateCommand; }
            set { base.UpdateCommand = value; }
        }

        public new SqlCeCommand DeleteCommand
        {
            get { return (SqlCeCommand)base.DeleteCommand; }
            set { base.DeleteCommand = value; }
        }
    }
}

// Stand-in for System.Data.SqlServerCe.SqlCeDataAdapter (SQL Server Compact 4.0): fills a
// DataSet from a SqlCeCommand that runs on SQLite.
using System.Data.Common;

namespace System.Data.SqlServerCe
{
    public sealed class SqlCeDataAdapter : DbDataAdapter
    {
        public SqlCeDataAdapter()
        {
        }

        public SqlCeDataAdapter(SqlCeCommand selectCommand)
        {
            SelectCommand = selectCommand;
        }

        public new SqlCeCommand SelectCommand
        {
            get { return (SqlCeCommand)base.SelectCommand; }
            set { base.SelectCommand = value; }
        }
    }
}

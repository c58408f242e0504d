// Stand-in for System.Data.SqlServerCe.SqlCeConnection (SQL Server Compact 4.0, Windows-only):
// the local cache file is kept in SQLite through Mono's Mono.Data.Sqlite instead.
using System.Data;
using System.Data.Common;
using System.IO;
using Mono.Data.Sqlite;

namespace System.Data.SqlServerCe
{
    public sealed class SqlCeConnection : DbConnection
    {
        private string _connectionString = "";

        public SqlCeConnection()
        {
            Inner = new SqliteConnection();
        }

        public SqlCeConnection(string connectionString) : this()
        {
            ConnectionString = connectionString;
        }

        internal SqliteConnection Inner { get; }

        public override string ConnectionString
        {
            get { return _connectionString; }
            set
            {
                _connectionString = value ?? "";
                Inner.ConnectionString = ToSqlite(_connectionString);
            }
        }

        /// <summary>
        /// Keeps only the file of a SQL CE connection string ("Data Source=x.sdf;Password=…"):
        /// SQLite knows none of SQL CE's other keys.
        /// </summary>
        private static string ToSqlite(string ceConnectionString)
        {
            if (ceConnectionString.Length == 0)
            {
                return "";
            }
            DbConnectionStringBuilder ce = new DbConnectionStringBuilder { ConnectionString = ceConnectionString };
            object file;
            if (!ce.TryGetValue("Data Source", out file) && !ce.TryGetValue("DataSource", out file))
            {
                throw new ArgumentException("The connection string names no Data Source.");
            }
            string path = file.ToString();
            if (Path.DirectorySeparatorChar != '\\')
            {
                path = path.Replace('\\', Path.DirectorySeparatorChar);
            }
            // Password and every other key have no effect here, where SQL CE honours them.
            return new SqliteConnectionStringBuilder { DataSource = path }.ConnectionString;
        }

        public override string Database => "";
        public override string DataSource => Inner.DataSource;
        public override string ServerVersion => Inner.ServerVersion;
        public override ConnectionState State => Inner.State;

        public override void ChangeDatabase(string databaseName)
        {
            throw new NotSupportedException();
        }

        public override void Open()
        {
            // SQLite creates a missing file on Open, where SQL CE fails until the database has
            // been made with SqlCeEngine.
            Inner.Open();
        }

        public override void Close()
        {
            Inner.Close();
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
            return new SqlCeTransaction(this, Inner.BeginTransaction(isolationLevel));
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                Inner.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}

// Stand-in for System.Data.SqlServerCe.SqlCeCommand (SQL Server Compact 4.0): runs the command on
// SQLite, after turning the few SQL CE forms the code writes into SQLite's (the table list from
// information_schema.tables, IDENTITY keys, IDENTITY_INSERT, @@IDENTITY, CONVERT, TOP, dbo.).
using System.Data;
using System.Data.Common;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace System.Data.SqlServerCe
{
    public sealed class SqlCeCommand : DbCommand
    {
        private static readonly Regex IdentityInsert = new Regex(@"^\s*SET\s+IDENTITY_INSERT\s+\S+\s+(ON|OFF)\s*;?\s*$", RegexOptions.IgnoreCase);
        private static readonly Regex TableList = new Regex(@"information_schema\.tables", RegexOptions.IgnoreCase);
        private static readonly Regex IdentityKey = new Regex(@"\bint\s+IDENTITY\s*\(\s*(-?\d+)\s*,\s*-?\d+\s*\)(.*?PRIMARY\s+KEY)", RegexOptions.IgnoreCase | RegexOptions.Singleline);
        private static readonly Regex CreateTable = new Regex(@"CREATE\s+TABLE\s+\[?([^\]\s(]+)\]?", RegexOptions.IgnoreCase);
        private static readonly Regex Convert = new Regex(@"\bCONVERT\s*\(\s*(\w+(?:\s*\(\s*\d+(?:\s*,\s*\d+)?\s*\))?)\s*,\s*([^(),]+)\)", RegexOptions.IgnoreCase);
        private static readonly Regex Top = new Regex(@"^(\s*SELECT\s+(?:DISTINCT\s+)?)TOP\s*\(?\s*(\d+)\s*\)?", RegexOptions.IgnoreCase);

        private readonly SqlCeParameterCollection _parameters = new SqlCeParameterCollection();

        public SqlCeCommand()
        {
        }

        public SqlCeCommand(string commandText)
        {
            CommandText = commandText;
        }

        public SqlCeCommand(string commandText, SqlCeConnection connection)
        {
            CommandText = commandText;
            Connection = connection;
        }

        public override string CommandText { get; set; }
        public override int CommandTimeout { get; set; }
        /// <summary>
        /// CommandType is never read: TableDirect text runs as SQL here, where SQL CE opens the
        /// named table.
        /// </summary>
        public override CommandType CommandType { get; set; } = CommandType.Text;
        public override bool DesignTimeVisible { get; set; }
        public override UpdateRowSource UpdatedRowSource { get; set; }
        public new SqlCeConnection Connection { get; set; }
        public new SqlCeParameterCollection Parameters => _parameters;

        protected override DbConnection DbConnection
        {
            get { return Connection; }
            set { Connection = (SqlCeConnection)value; }
        }

        protected override DbParameterCollection DbParameterCollection => _parameters;
        protected override DbTransaction DbTransaction { get; set; }

        public override void Cancel()
        {
        }

        public override void Prepare()
        {
        }

        protected override DbParameter CreateDbParameter()
        {
            return new SqlCeParameter();
        }

        public override int ExecuteNonQuery()
        {
            string sql = CommandText ?? "";
            if (IdentityInsert.IsMatch(sql))
            {
                // SQLite takes given values for an INTEGER PRIMARY KEY at any time.
                return 0;
            }
            using (SqliteCommand cmd = ToSqlite(sql))
            {
                int result = cmd.ExecuteNonQuery();
                SeedIdentity(sql);
                return result;
            }
        }

        public override object ExecuteScalar()
        {
            using (SqliteCommand cmd = ToSqlite(CommandText ?? ""))
            {
                return cmd.ExecuteScalar();
            }
        }

        public new SqlCeDataReader ExecuteReader()
        {
            return ExecuteReader(CommandBehavior.Default);
        }

        public new SqlCeDataReader ExecuteReader(CommandBehavior behavior)
        {
            SqliteCommand cmd = ToSqlite(CommandText ?? "");
            return new SqlCeDataReader(cmd.ExecuteReader(behavior), cmd);
        }

        protected override DbDataReader ExecuteDbDataReader(CommandBehavior behavior)
        {
            return ExecuteReader(behavior);
        }

        private SqliteCommand ToSqlite(string sql)
        {
            if (Connection == null)
            {
                throw new InvalidOperationException("The command has no connection.");
            }
            sql = TableList.Replace(sql, "(SELECT name AS table_name FROM sqlite_master WHERE type = 'table' AND name NOT LIKE 'sqlite_%')");
            // Only the seed survives, so int IDENTITY(100, 5) PRIMARY KEY becomes INTEGER PRIMARY
            // KEY AUTOINCREMENT and ids then rise by one, where SQL CE adds the step of 5.
            sql = IdentityKey.Replace(sql, "INTEGER$2 AUTOINCREMENT");
            sql = Convert.Replace(sql, "CAST($2 AS $1)");
            sql = Regex.Replace(sql, "@@IDENTITY", "last_insert_rowid()", RegexOptions.IgnoreCase);
            sql = Regex.Replace(sql, @"\[dbo\]\.|\bdbo\.", "", RegexOptions.IgnoreCase);
            sql = Regex.Replace(sql, @"\bGETDATE\s*\(\s*\)", "datetime('now', 'localtime')", RegexOptions.IgnoreCase);
            sql = Regex.Replace(sql, @"\bLEN\s*\(", "length(", RegexOptions.IgnoreCase);
            Match top = Top.Match(sql);
            // SELECT TOP (5) name FROM t; turns into SELECT name FROM t LIMIT 5, with the
            // semicolon dropped so that LIMIT stays inside the statement.
            if (top.Success)
            {
                // SELECT TOP (n) … is SQLite's SELECT … LIMIT n.
                sql = top.Groups[1].Value + sql.Substring(top.Length).TrimEnd().TrimEnd(';') + " LIMIT " + top.Groups[2].Value;
            }

            SqliteCommand cmd = Connection.Inner.CreateCommand();
            cmd.CommandText = sql;
            cmd.CommandTimeout = CommandTimeout;
            if (DbTransaction != null)
            {
                cmd.Transaction = ((SqlCeTransaction)DbTransaction).Inner;
            }
            foreach (SqlCeParameter p in _parameters)
            {
                // Only name and value reach SQLite; DbType, Size and Direction set on a
                // SqlCeParameter have no effect here, unlike SQL CE.
                cmd.Parameters.Add(new SqliteParameter(p.ParameterName, p.Value ?? DBNull.Value));
            }
            return cmd;
        }

        /// <summary>
        /// An IDENTITY (seed, step) key starts at its seed: SQLite's AUTOINCREMENT counts on from
        /// the table's row in sqlite_sequence.
        /// </summary>
        private void SeedIdentity(string sql)
        {
            Match key = IdentityKey.Match(sql);
            Match table = CreateTable.Match(sql);
            if (!key.Success || !table.Success)
            {
                return;
            }
            using (SqliteCommand cmd = Connection.Inner.CreateCommand())
            {
                cmd.CommandText = "INSERT INTO sqlite_sequence (name, seq) VALUES (@name, @seq)";
                cmd.Parameters.Add(new SqliteParameter("@name", table.Groups[1].Value));
                // IDENTITY(100, 1) stores seq 99, so the first AUTOINCREMENT id is 100.
                cmd.Parameters.Add(new SqliteParameter("@seq", long.Parse(key.Groups[1].Value) - 1));
                cmd.ExecuteNonQuery();
            }
        }
    }
}

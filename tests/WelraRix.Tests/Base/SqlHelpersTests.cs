/*
 * Builds a table in a fresh SQL Server Compact file with SqlCreateTable, inserts and then updates
 * one row through SqlInsert and SqlUpdate loading a shared command, and reads it back with the
 * table's select query. The file is deleted after each test.
 */
using System;
using System.Data;
using System.Data.SqlServerCe;
using System.IO;
using WelraRix.Base.SqlHelpers;
using Xunit;

namespace WelraRix.Tests.Base
{
    // The local cache tables are made, filled and changed with the SqlHelpers builders.
    public class SqlHelpersTests : IDisposable
    {
        private readonly string _path = Path.Combine(Path.GetTempPath(), "welrarix-" + Guid.NewGuid().ToString("N") + ".sdf");

        public void Dispose()
        {
            File.Delete(_path);
        }

        [Fact]
        public void CacheTableIsCreatedFilledAndUpdated()
        {
            using (var conn = new SqlCeConnection("Data Source=" + _path + ";Max Database Size=4091"))
            {
                conn.Open();
                var table = new SqlCreateTable("Guide");
                table.AddPrimaryKey("Pk_Guide");
                table.AddField("Name", "varchar(50)");
                table.AddField("Started", "SmallDateTime");
                new SqlCeCommand(table.ToString(), conn).ExecuteNonQuery();

                var insert = new SqlInsert("Guide");
                insert.FieldValue("Name", "Ana");
                insert.FieldValue("Started", new DateTime(2024, 3, 5));
                SqlCeCommand cmd = conn.CreateCommand();
                // SqlCeCommand loads the insert's text and values into cmd; the same command is
                // loaded again for the update.
                insert.SqlCeCommand(cmd);
                Assert.Equal(1, cmd.ExecuteNonQuery());

                // The update targets key 1000, so the test relies on the first inserted row being
                // given that key.
                var update = new SqlUpdate("Guide", "Pk_Guide", 1000);
                update.FieldValue("Name", "Bo");
                // A null value must reach the table as DBNull.
                update.FieldValue("Started", null);
                update.SqlCeCommand(cmd);
                Assert.Equal(1, cmd.ExecuteNonQuery());

                var rows = new DataSet();
                new SqlCeDataAdapter(new SqlCeCommand(table.SelectQuery(), conn)).Fill(rows);
                DataRow row = rows.Tables[0].Rows[0];
                // Convert.ToInt64 lets the check hold whatever integer type the key column comes
                // back as.
                Assert.Equal(1000L, Convert.ToInt64(row["Pk_Guide"]));
                Assert.Equal("Bo", row["Name"]);
                Assert.Equal(DBNull.Value, row["Started"]);
            }
        }
    }
}

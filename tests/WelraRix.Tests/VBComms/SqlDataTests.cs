/*
 * Wraps a filled DataTable in SqlData through SetDataTable with a null SqlEngine. The tests then
 * check the data's Name, field reads, sorting, transfer through RawData, SQL text for values, and
 * the Edit refusal.
 */
using System;
using System.Data;
using WelraRix.VB.Comms;
using Xunit;

namespace WelraRix.Tests.VBComms
{
    // SqlData is the record set over a SQL Server query; here it wraps a filled table without a server.
    public class SqlDataTests
    {
        private static SqlData Wrap(DataTable table, bool delta)
        {
            var data = new SqlData();
            SqlEngine engine = null;
            // Every test passes false for delta. The table's name, Guide, becomes the data's Name.
            data.SetDataTable(ref engine, ref table, delta, "Top 10 GuideID, Name, Started");
            return data;
        }

        private static DataTable Guides()
        {
            var table = new DataTable("Guide");
            table.Columns.Add("GuideID", typeof(int));
            table.Columns.Add("Name", typeof(string));
            table.Columns.Add("Started", typeof(DateTime));
            table.Rows.Add(7, "Ana", new DateTime(2020, 1, 2));
            table.Rows.Add(9, "Bo", new DateTime(2021, 5, 6));
            return table;
        }

        [Fact]
        public void QueriedRowsAreReadAndSorted()
        {
            SqlData data = Wrap(Guides(), false);
            Assert.Equal("Guide", data.Name());
            Assert.Equal("Ana", data.get_FieldAsString(1));
            data.Sort("Name DESC");
            data.MoveFirst();
            Assert.Equal(9, data.get_FieldAsLong("GuideID"));
        }

        [Fact]
        public void SortingAndNewRawDataPointAtTheFirstRow()
        {
            SqlData data = Wrap(Guides(), false);
            // Sort alone leaves the cursor on the first sorted row, Bo, without a MoveFirst. The
            // copy made from RawData reads Ana first, so the sort order does not travel with
            // RawData.
            data.Sort("Name DESC");
            Assert.Equal("Bo", data.get_FieldAsString("Name"));
            var copy = new SqlData();
            copy.RawData = data.RawData;
            Assert.Equal("Ana", copy.get_FieldAsString("Name"));
        }

        [Fact]
        public void FieldsAreWrittenForSqlWithDatesKeptInRange()
        {
            SqlData data = Wrap(Guides(), false);
            // Dates are written as yyyy/MM/dd HH:mm and clamped to a range. A date in 1800 becomes
            // 1900/01/01 00:00, and one in 2077 becomes 2050/01/01 00:00.
            Assert.Equal("1900/01/01 00:00", data.FieldForSQL(typeof(DateTime), new DateTime(1800, 3, 4)));
            Assert.Equal("2021/05/06 13:45", data.FieldForSQL(typeof(DateTime), new DateTime(2021, 5, 6, 13, 45, 0)));
            Assert.Equal("2050/01/01 00:00", data.FieldForSQL(typeof(DateTime), new DateTime(2077, 1, 1)));
            // True is written as 1, and an int is written as plain digits.
            Assert.Equal("1", data.FieldForSQL(typeof(bool), true));
            Assert.Equal("12", data.FieldForSQL(typeof(int), 12));
        }

        [Fact]
        public void EditOutsideADeltaSetIsRefused()
        {
            SqlData data = Wrap(Guides(), false);
            Exception ex = Assert.ThrowsAny<Exception>(() => data.Edit());
            Assert.Contains("DeltaRS", ex.Message);
        }
    }
}

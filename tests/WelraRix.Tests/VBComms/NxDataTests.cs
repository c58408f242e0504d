/*
 * Exercises NxData on a three-row set that Bookings builds in memory. The tests cover field type
 * codes, cursor moves, filtering with Find, deleting, Copy and Clone, conversion of empty values,
 * and moving rows through RawData. They also cover the refusals for bad fields and for Edit. Each
 * test starts from its own fresh set, so nothing carries from one test to the next.
 */
using System;
using System.Data;
using WelraRix.Base.Extensions;
using WelraRix.VB.Comms;
using Xunit;

namespace WelraRix.Tests.VBComms
{
    // NxData is the record set the legacy client reads and edits; here over a table it builds itself.
    public class NxDataTests
    {
        /// <summary>
        /// Builds rows Ana, Bo and Cy. BookID is taken from RowCount right after AddNew, so the new
        /// row is already counted and the keys come out as 1, 2 and 3. Amount is RowCount times
        /// 10.123456, giving 10.123456, 20.246912 and 30.370368. Start and Paid stay unset.
        /// </summary>
        private static NxData Bookings()
        {
            var data = new NxData();
            data.AddFields("BookID=N, Name=S, Amount=C, Start=D, Paid=B");
            foreach (var name in new[] { "Ana", "Bo", "Cy" })
            {
                data.AddNew();
                data.set_FieldAsLong("BookID", data.RowCount());
                data.set_FieldAsString("Name", name);
                data.set_FieldAsCurrency("Amount", data.RowCount() * 10.123456m);
            }
            return data;
        }

        [Fact]
        public void RowsAreAddedReadAndWalked()
        {
            NxData data = Bookings();
            Assert.Equal(3, data.RowCount());
            // The type codes the spec letters map to are N 4, S 10, C 5, D 8 and B 1. Paid is read
            // by its position, 4, rather than by name.
            Assert.Equal(new[] { 4, 10, 5, 8, 1 }, new[] { data.FieldType("BookID"), data.FieldType("Name"), data.FieldType("Amount"), data.FieldType("Start"), data.FieldType(4) });

            data.MoveFirst();
            Assert.Equal("Ana", data.get_FieldAsString("Name"));
            // The stored 10.123456 reads back rounded to four decimals as 10.1235.
            Assert.Equal(10.1235m, data.get_FieldAsCurrency("Amount"));
            Assert.Equal(1, data.get_FieldAsLong(0));
            // With three rows, two MoveNext calls succeed. The third fails and sets EOF.
            Assert.True(data.MoveNext());
            Assert.True(data.MoveNext());
            Assert.Equal("Cy", data.get_Field("Name"));
            Assert.False(data.MoveNext());
            Assert.True(data.EOF);
        }

        [Fact]
        public void FindWalksTheMatchingRows()
        {
            NxData data = Bookings();
            // Amount > 15 keeps Bo (20.246912) and Cy (30.370368), while Ana (10.123456) falls
            // out. That is why FindRows is 2 and FindNext fails after Cy.
            data.Find("Amount > 15");
            Assert.Equal(2, data.FindRows());
            Assert.True(data.FindFirst());
            Assert.Equal("Bo", data.get_FieldAsString("Name"));
            Assert.True(data.FindNext());
            Assert.Equal("Cy", data.get_FieldAsString("Name"));
            Assert.False(data.FindNext());
        }

        [Fact]
        public void NextAfterADeleteReadsTheRowThatSlidUp()
        {
            NxData data = Bookings();
            data.MoveFirst();
            // Deleting Ana leaves the cursor so that the next MoveNext lands on Bo. RowCount no
            // longer counts the deleted row.
            data.DeleteRow();
            Assert.True(data.MoveNext());
            Assert.Equal("Bo", data.get_FieldAsString("Name"));
            Assert.Equal(2, data.RowCount());
        }

        [Fact]
        public void ADeletedRowIsReadThroughTheTypedGettersWhenDeletedRowsAreShown()
        {
            NxData data = Bookings();
            data.MoveFirst();
            // Both settings are made before DeleteRow. With them, the typed getters still return
            // the deleted row's values instead of skipping past it.
            data.RowStatus = 0;
            data.SkipDeletedRow = false;
            data.DeleteRow();
            Assert.Equal("Ana", data.get_FieldAsString("Name"));
            Assert.Equal(1, data.get_FieldAsLong("BookID"));
            Assert.Equal(10.1235m, data.get_FieldAsCurrency("Amount"));
        }

        [Fact]
        public void ARecordSetBuiltFieldByFieldIsCopiedAndCloned()
        {
            NxData data = Bookings();
            // Copy keeps all three rows, and Clone keeps all five fields.
            Assert.Equal(3, data.Copy().RowCount());
            Assert.Equal(5, data.Clone().FieldCount());
        }

        [Fact]
        public void EmptyNumberAndNoDateAreStoredAsNullAndMinimumDate()
        {
            NxData data = Bookings();
            data.MoveFirst();
            // A null string written to the currency field is stored as DBNull. A "0" written to
            // the date field reads back as DateTimeEx.MIN_VALID_DATETIME.
            data.set_FieldAsString("Amount", null);
            data.set_FieldAsString("Start", "0");
            Assert.Equal(DBNull.Value, data.get_Field("Amount"));
            Assert.Equal(DateTimeEx.MIN_VALID_DATETIME, data.get_FieldAsDate("Start"));
        }

        [Fact]
        public void RawDataCarriesTheRowsToAnotherRecordSet()
        {
            NxData data = Bookings();
            data.Name = "Booking";
            var copy = new NxData();
            // The target set has no fields of its own, so both fields and rows come in through
            // RawData. MoveLast then reaches Cy.
            copy.RawData = data.RawData;
            copy.MoveLast();
            Assert.Equal(3, copy.RowCount());
            Assert.Equal("Cy", copy.get_FieldAsString("Name"));
        }

        [Fact]
        public void BadFieldsAndEditOutsideADeltaSetAreRefused()
        {
            NxData data = Bookings();
            // AddField returns false both for a name already present and for the unknown type
            // letter Q. Neither throws, and the rejected field gets no position.
            Assert.False(data.AddField("Name", "S"));
            Assert.False(data.AddField("Colour", "Q"));
            Assert.Equal(-1, data.FieldPosition("Colour"));
            // Edit is refused on a set that is not a delta set, and the message names DeltaRS.
            Exception ex = Assert.ThrowsAny<Exception>(() => data.Edit());
            Assert.Contains("DeltaRS", ex.Message);
        }
    }
}

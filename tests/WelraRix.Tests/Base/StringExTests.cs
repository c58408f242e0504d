/*
 * Checks the string extensions: cutting text around markers, splitting and matching comma lists,
 * reading amounts, flags and integers, and formatting and joining messages. The expected results
 * pin down what each helper returns when a marker is missing, an item is blank or the text holds
 * no number.
 */
using System.Collections.Generic;
using WelraRix.Base.Extensions;
using Xunit;

namespace WelraRix.Tests.Base
{
    // Text helpers that the client's screens use to read codes, notes and settings.
    public class StringExTests
    {
        [Fact]
        public void PilotAndWeightNoteSplitsIntoNamesAndWeights()
        {
            // Read this way by ServiceResAvail: "pilot,weight|copilot,weight".
            string note = "Bob,80kg|Jim,75kg";

            Assert.Equal("Bob", note.TextBefore("|").TextBefore(","));
            // TextBetween takes the first match, so text from the first comma to the first kg
            // gives 80.
            Assert.Equal(80, note.TextBetween(",", "kg")._Int());
            Assert.Equal("Jim", note.TextAfter("|").TextBefore(","));
            Assert.Equal(75, note.TextAfter("|").TextBetween(",", "kg")._Int());
        }

        [Fact]
        public void MissingMarkersGiveNullWholeTextOrEmpty()
        {
            // With no marker TextAfter gives null, TextBefore the whole text and TextBetween an
            // empty string, while null input stays null.
            Assert.Null("Bob".TextAfter("|"));
            Assert.Equal("Bob", "Bob".TextBefore("|"));
            Assert.Equal("", "Bob".TextBetween("(", ")"));
            Assert.Null(((string)null).TextBetween("(", ")"));
        }

        [Fact]
        public void CsvListsDropBlanksAndMatchWithoutCase()
        {
            Assert.Equal(new List<string> { "Tandem", "AFF" }, " Tandem, ,AFF ,".SplitCsv());
            Assert.Equal(new List<string> { "a", "", "b" }, "a,,b".SplitCsv(true));
            Assert.Equal(new List<int> { 10, 20 }, "10, 20".SplitCsvInt());
            Assert.True("ANA, BO".InCsvList("bo"));
            // Items must match whole, so B does not find BO.
            Assert.False("ANA, BO".InCsvList("B"));
        }

        [Fact]
        public void TypedAmountsAndFlagsAreRead()
        {
            // The currency sign, thousands separator and trailing code are skipped, brackets make
            // the amount negative, and text with no number gives the default.
            Assert.Equal(1250.5m, "$1,250.50 NZD".Val());
            Assert.Equal(-12m, "(12)".Val());
            Assert.Equal(1m, "abc".Val(1));
            Assert.True("Yes".ToBool());
            Assert.False("maybe".ToBool());
            Assert.Equal(42, "42".ToInt(7));
        }

        [Fact]
        public void MessagesAreFormattedJoinedAndCut()
        {
            // {/} becomes a new line and the trailing space is trimmed.
            Assert.Equal("Customer" + System.Environment.NewLine + "note", "Customer{/}note ".FormatEx());
            Assert.Equal("Seat taken", ("Seat taken" + System.Environment.NewLine + "at line 3").FirstItem(System.Environment.NewLine));
            // Whitespace-only items are left out unless the second argument is true.
            Assert.Equal("a, c", new List<string> { "a", " ", "c" }.Join(", "));
            Assert.Equal("a\n \nc", new List<string> { "a", " ", "c" }.Join("\n", true));
        }

        [Fact]
        public void BracesInAMessagesValuesAreShownAsTyped()
        {
            var args = new object[] { "Note {x}" };

            Assert.Equal("Booking: Note {x}", "Booking: {0}".FormatEx(args));
            Assert.Equal("Note {x}", args[0]);
        }
    }
}

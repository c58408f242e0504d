/*
 * Round-trips a JsonData through its Json text and checks that strings, numbers, dates and nested
 * item lists read back with the same values.
 */
using System;
using WelraRix.Base.Helpers;
using Xunit;

namespace WelraRix.Tests.Base
{
    // JsonData carries named values and item lists to and from JSON text.
    public class JsonDataTests
    {
        [Fact]
        public void ValuesAndItemListsSurviveTheJsonRoundTrip()
        {
            var sale = new JsonData();
            sale.Set("Till", "Front");
            sale.Set("Covers", 4);
            sale.Set("Opened", new DateTime(2024, 3, 5, 9, 30, 0));
            var line = new JsonData();
            line.Set("Plu", 1001);
            sale.Set("Lines", line);
            // Setting a JsonData under a name that already holds one adds to a list instead of
            // replacing it, so Lines ends with two items.
            sale.Set("Lines", new JsonData());

            var copy = new JsonData(sale.Json);

            Assert.Equal("Front", copy.GetString("Till"));
            Assert.Equal(4, copy.GetInt("Covers"));
            Assert.Equal(new DateTime(2024, 3, 5, 9, 30, 0), copy.GetDateTime("Opened"));
            Assert.Equal(2, copy.ArrayCount("Lines"));
            Assert.Equal(1001, copy.ArrayItem("Lines", 0).GetInt("Plu"));
        }
    }
}

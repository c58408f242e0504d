/*
 * Checks that a departure key built from a date, a product code and two sector codes is written as
 * dot-separated text, and that parsing the text gives back its type and parts, including keys with
 * a bracketed detail or a product-group prefix.
 */
using System;
using WelraRix.Base.Helpers;
using Xunit;

namespace WelraRix.Tests.Base
{
    // Bookings carry a departure key that the itinerary and hire screens read back.
    public class DepartureKeyHelperTests
    {
        [Fact]
        public void BookingDepartureKeyReadsBackIntoItsParts()
        {
            string key = new DepartureKeyHelper(new DateTime(2014, 5, 26, 9, 0, 0), "SAIL", "ASRST", "MTSIS").ToString();
            var read = new DepartureKeyHelper(key);

            // Date and time are written as yyyyMMdd, a T, then HHmm, and the codes follow in
            // constructor order.
            Assert.Equal("departure.20140526T0900.SAIL.ASRST.MTSIS", key);
            Assert.Equal(DepartureKeyHelper.DepartureType.ProductDeparture, read.Type);
            Assert.Equal(new DateTime(2014, 5, 26, 9, 0, 0), read.ProductDateTime);
            Assert.Equal("SAIL", read.ProdCode);
            Assert.Equal("MTSIS", read.SectorCodeEnd);
        }

        [Fact]
        public void BracketedDetailAndProductGroupKeysAreRead()
        {
            var scheduler = new DepartureKeyHelper("scheduler(GoodFriday).20140418T1200.HIRE");
            // Product-group keys put the time after an underscore instead of a T.
            var group = new DepartureKeyHelper("ProdGroup.Final.20150130_1800");

            Assert.Equal(DepartureKeyHelper.DepartureType.Scheduler, scheduler.Type);
            Assert.Equal("GoodFriday", scheduler.Detail);
            Assert.Equal("HIRE", scheduler.ProdCode);
            Assert.Equal("Final", group.Detail);
            Assert.Equal(new DateTime(2015, 1, 30, 18, 0, 0), group.ProductDateTime);
        }
    }
}

/*
 * Pins down how the date helpers turn a selection method and a reference date into a period, read
 * ISO-style text, work out ages and month gaps, change DateTime kinds inside an object graph, join
 * booking dates to times, and parse durations and opening hours. Each test builds its own inputs
 * and checks one helper's result, so the tests share no state and can run in any order.
 */
using System;
using WelraRix.Base.Extensions;
using WelraRix.Base.Helpers;
using WelraRix.DTO.Public;
using Xunit;

namespace WelraRix.Tests.Base
{
    // Date helpers behind report periods, bookings, check-in ages and opening times.
    public class DateTimeExTests
    {
        [Fact]
        public void CurrentWeekRunsMondayToSundayAndHoldsItsSunday()
        {
            // 6 March 2024 is a Wednesday and 10 March its Sunday; both must give the week
            // starting Monday 4 March, so Sunday closes the week rather than opening a new one.
            // The week ends at midnight of the Sunday, unlike the month, which ends on its last
            // second.
            var wednesday = new DateSelection(DateSelectionMethod.Current_week, new DateTime(2024, 3, 6, 15, 0, 0));
            var sunday = new DateSelection(DateSelectionMethod.Current_week, new DateTime(2024, 3, 10));

            Assert.Equal(new DateTime(2024, 3, 4), wednesday.StartDate);
            Assert.Equal(new DateTime(2024, 3, 10), wednesday.EndDate);
            Assert.Equal(new DateTime(2024, 3, 4), sunday.StartDate);
            Assert.Equal(new DateTime(2024, 3, 10), sunday.EndDate);
        }

        [Fact]
        public void CurrentMonthEndsOnItsLastSecond()
        {
            // 2024 is a leap year, so February must end on the 29th at 23:59:59.
            var month = new DateSelection(DateSelectionMethod.Current_month, new DateTime(2024, 2, 15));

            Assert.Equal(new DateTime(2024, 2, 1), month.StartDate);
            Assert.Equal(new DateTime(2024, 2, 29, 23, 59, 59), month.EndDate);
        }

        [Fact]
        public void IsoDatesAndAgesAreRead()
        {
            Assert.Equal(new DateTime(2024, 3, 5), "2024-03-05".FromIsoString());
            // A two-digit year with slashes and the compact form with no separators must read as
            // the same date as the dashed form.
            Assert.Equal(new DateTime(2024, 3, 5), "24/3/5".FromIsoString());
            Assert.Equal(new DateTime(2024, 3, 5), "20240305".FromIsoString());
            // Born 1 June, the 34th birthday has not come by 5 March 2024, so the age is 33.
            Assert.Equal(33, new DateTime(1990, 6, 1).Age(new DateTime(2024, 3, 5)));
            // AgeAt text is the age, a bar, then the date the age was recorded; with no date part
            // the age reads as null.
            Assert.Equal(34, AgeAtHelper.Age("34|2020-01-01"));
            Assert.Equal(new DateTime(2020, 1, 1), AgeAtHelper.ReferenceDate("34|2020-01-01"));
            Assert.Null("34".AgeAt_Age());
        }

        [Fact]
        public void AgeGoesUpOnTheBirthdayAcrossALeapDay()
        {
            // Born 1 March 2023, the first birthday is still ahead on 29 February 2024, so the age
            // is 0; it becomes 1 on 1 March.
            Assert.Equal(0, new DateTime(2023, 3, 1).Age(new DateTime(2024, 2, 29)));
            Assert.Equal(1, new DateTime(2023, 3, 1).Age(new DateTime(2024, 3, 1)));
        }

        /// <summary>
        /// Twelve months for 2023 to 2024 plus one for January to February gives 13.
        /// </summary>
        [Fact]
        public void MonthsGapCountsTheMonthsOfWholeYearsToo()
        {
            // Flight check-in takes a recorded age as recent only when this is 1 or less.
            Assert.Equal(13, new DateTime(2023, 1, 10).MonthsGap(new DateTime(2024, 2, 20)));
        }

        public class Stay { public DateTime Arrival { get; set; } }
        public class Visit { public Stay Stay { get; set; } }

        [Fact]
        public void DatesOfANestedObjectAreMadeUnspecified()
        {
            var visit = new Visit { Stay = new Stay { Arrival = new DateTime(2024, 3, 5, 9, 0, 0, DateTimeKind.Utc) } };

            // Arrival sits one object down, so the converter must walk into property values, and
            // it changes the kind in place on the object passed.
            new DateTimeUnspecifier().ConvertDateTime(visit);

            Assert.Equal(DateTimeKind.Unspecified, visit.Stay.Arrival.Kind);
        }

        [Fact]
        public void BookingTimeIsJoinedToItsDateUnlessTheDateIsEmpty()
        {
            var time = new DateTime(2000, 1, 1, 10, 15, 40);

            // The date comes from the first value and the time from the argument, with seconds
            // dropped: 5 March 8:00 joined with 10:15:40 gives 5 March 10:15:00.
            Assert.Equal(new DateTime(2024, 3, 5, 10, 15, 0), new DateTime(2024, 3, 5, 8, 0, 0).CombineDateTime(time));
            // An empty date (MinValue) returns the time value whole, its own date and seconds
            // included.
            Assert.Equal(time, DateTime.MinValue.CombineDateTime(time));
        }

        [Fact]
        public void TimesUnderAMinuteApartCountAsTheSameTime()
        {
            var slot = new DateTime(2024, 3, 5, 10, 15, 0);

            // 30 seconds apart counts as the same time; a full 60 seconds does not.
            Assert.True(DateTimeEx.SameDateTime(slot, slot.AddSeconds(30)));
            Assert.False(DateTimeEx.SameDateTime(slot, slot.AddSeconds(-60)));
        }

        [Fact]
        public void XmlDateTextReachesTheCallersVariable()
        {
            // A single-digit hour is accepted, and the nullable overload fills its variable too.
            TypeConverter.ToValue("2024-03-05 9:07:30", out DateTime value);
            TypeConverter.ToValue("2024-03-05", out DateTime? date);

            Assert.Equal(new DateTime(2024, 3, 5, 9, 7, 30), value);
            Assert.Equal(new DateTime(2024, 3, 5), date);
        }

        [Fact]
        public void DurationsAndOpeningTimesAreParsedAndWritten()
        {
            TimeSpan duration = "1 day 2 hours 30 min".ParseDuration();

            Assert.Equal(new TimeSpan(1, 2, 30, 0), duration);
            // Each unit is written with a trailing space, so the text ends in a space.
            Assert.Equal("1d 2h 30m ", duration.Format());
            // Periods come back sorted by start; 13:00-12:00 ends before it starts and is dropped,
            // while a lone time stays a single time.
            Assert.Equal("9:00-12:00, 14:30", "14:30, 9:00-12:00, 13:00-12:00".ParseTimePeriods().TimePeriodsToString());
        }
    }
}

/*
 * Checks the .NET format strings DateTimeFormat builds from its options: the default, a numeric
 * day-first date with 24-hour time, and where milliseconds and the weekday go.
 */
using BrateTro.WinLaunch.Classes;
using Xunit;

namespace BrateTro.WinLaunch.Tests
{
    public class DateTimeFormatTests
    {
        [Fact]
        public void DefaultFormatShowsAlphaMonthDayYearAndTwelveHourTime()
        {
            Assert.Equal("MMM dd, yyyy h:mm:ss tt", DateTimeFormat.DefaultFormat.GetFormat());
        }

        [Fact]
        public void NumericMonthUsesTheSeparatorAndMilitaryTimeDropsAmPm()
        {
            var format = DateTimeFormat.DefaultFormat;
            format.Order = DateTimeFormat.Orders.DayMonth;
            format.Month = "MM";
            format.Separator = "-";
            format.Hour = "HH";
            format.ShowSecond = false;

            // The numeric month brings in the separator, giving dd-MM-yyyy, and HH leaves out tt.
            Assert.Equal("dd-MM-yyyy HH:mm", format.GetFormat());
        }

        [Fact]
        public void MillisecondsFollowSecondsOrMinutesAndTheWeekdayTakesItsPosition()
        {
            var format = DateTimeFormat.DefaultFormat;
            format.ShowDate = false;
            format.ShowAmpm = false;
            format.ShowMillisecond = true;
            format.ShowDayOfTheWeek = true;
            format.Week = "dddd";
            format.WeekPosition = 2;
            // Position 2 puts the weekday on its own line after the time.
            Assert.Equal("h:mm:ss.ffff\r\ndddd", format.GetFormat());

            format.ShowDate = true;
            format.ShowSecond = false;
            format.WeekPosition = 1;
            // Without seconds, the fraction follows the minutes after a colon, and position 1 puts
            // the weekday first, followed by a comma.
            Assert.Equal("dddd, MMM dd, yyyy h:mm:ffff", format.GetFormat());
        }
    }
}

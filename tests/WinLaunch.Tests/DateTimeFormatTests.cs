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
    }
}

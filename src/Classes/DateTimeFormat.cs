/*
 * Builds a .NET custom date and time format string from show flags and per-part pattern strings,
 * and supplies a default set of those settings. GetFormat walks the parts in a fixed order:
 * optional weekday, the two date parts in the chosen month/day order, the year, then hour, minute,
 * second, fraction and AM/PM marker. AlphaMonth decides whether date parts are joined by spaces
 * and a comma or by Separator, and MilitaryTime suppresses the AM/PM marker.
 */
using System;
using System.Text;

namespace BrateTro.WinLaunch.Classes
{
    [Serializable]
    public class DateTimeFormat
    {
        public enum Orders { MonthDay, DayMonth }

        /// <summary>
        /// Returns a new instance on every read, so a caller can change it without affecting later
        /// defaults. Because Month is "MMM", AlphaMonth is true and these date parts are joined by
        /// a space and a comma rather than by Separator.
        /// </summary>
        public static DateTimeFormat DefaultFormat
        {
            get
            {
                return new DateTimeFormat
                           {
                               ShowDate = true,
                               ShowMonth = true,
                               ShowDay = true,
                               ShowYear = true,
                               Month = "MMM",
                               Day = "dd",
                               Year = "yyyy",
                               Separator = @"/",
                               Order = Orders.MonthDay,
                               ShowTime = true,
                               ShowHour = true,
                               ShowMinute = true,
                               ShowSecond = true,
                               ShowMillisecond = false,
                               ShowAmpm = true,
                               Hour = "h",
                               Minute = "mm",
                               Second = "ss",
                               Millisecond = "ffff",
                               Ampm = "tt"
                           };
            }
        }
        /// <summary>
        /// True only for the abbreviated or full month-name patterns; numeric patterns such as "MM"
        /// or "M" make the date parts use Separator instead.
        /// </summary>
        public bool AlphaMonth
        {
            get
            {
                return ((Month == "MMM") || (Month == "MMMM"));
            }
        }

        // ReSharper disable UnusedAutoPropertyAccessor.Global
        // ReSharper disable MemberCanBePrivate.Global
        public string Ampm { get; set; }

        public string Day { get; set; }
        public string Hour { get; set; }

        /// <summary>
        /// True for the 24-hour patterns "H" and "HH"; GetFormat then leaves out the AM/PM marker
        /// even when ShowAmpm is set.
        /// </summary>
        public bool MilitaryTime
        {
            get
            {
                return (Hour == "H" || Hour == "HH");
            }
        }

        public string Millisecond { get; set; }

        public string Minute { get; set; }
        public string Month { get; set; }

        public Orders Order { get; set; }

        public string Second { get; set; }

        public string Separator { get; set; }

        public bool ShowAmpm { get; set; }

        public bool ShowDate { get; set; }

        public bool ShowDay { get; set; }

        public bool ShowHour { get; set; }

        public bool ShowMillisecond { get; set; }

        public bool ShowMinute { get; set; }

        public bool ShowMonth { get; set; }

        public bool ShowSecond { get; set; }

        public bool ShowTime { get; set; }

        public bool ShowYear { get; set; }

        public bool ShowDayOfTheWeek { get; set; }

        public string Week { get; set; }
        /// <summary>
        /// Read by GetFormat: 0 puts Week on its own line before everything, 1 puts it first
        /// followed by a comma and space, 2 puts it on its own line after everything; any other
        /// value leaves it out.
        /// </summary>
        public int WeekPosition { get; set; }

        public string Year { get; set; }
        public string GetFormat()
        {
            var sb = new StringBuilder();
            if (ShowDayOfTheWeek && WeekPosition == 0)
            {
                sb.AppendFormat("{0}\r\n", Week);
            }
            else if (ShowDayOfTheWeek && WeekPosition == 1)
            {
                sb.AppendFormat("{0}, ", Week); //eg Friday, 
            }
            // The leading part is chosen by Order, and if that part is hidden nothing is written
            // first. The other part is still appended by the next block, so MonthDay order with
            // ShowMonth false yields only Day and then the year.
            if (ShowDate)
            {
                if (Order == Orders.MonthDay && ShowMonth)
                {
                    sb.Append(Month);
                }
                else if (Order == Orders.DayMonth && ShowDay)
                {
                    sb.Append(Day);
                }
                // Whichever date part the first block did not write comes second. It is joined by
                // a space for a month name or by Separator otherwise, so Month "MM", Day "dd" and
                // Separator "/" in MonthDay order give "MM/dd".
                if (Order == Orders.DayMonth && ShowMonth)
                {
                    AppendStringOrSeperatorIfLength(sb, " ");
                    sb.Append(Month);
                }
                else if (Order == Orders.MonthDay && ShowDay)
                {
                    AppendStringOrSeperatorIfLength(sb, " ");
                    sb.Append(Day);
                }
                // After a month name the year follows ", ", otherwise Separator again, so the
                // numeric example above becomes "MM/dd/yyyy".
                if (ShowYear)
                {
                    AppendStringOrSeperatorIfLength(sb, ", ");
                    sb.Append(Year);
                }
            }
            if (ShowTime)
            {
                if (ShowHour)
                {
                    sb.AppendIfLength(@" ");
                    sb.Append(Hour);
                }

                if (ShowMinute)
                {
                    // Each time part gets a leading ":" only when an earlier hour or minute part
                    // is shown, so a lone minute or second pattern has no colon in front.
                    sb.AppendIf(ShowHour, @":");
                    sb.Append(Minute);
                }

                if (ShowSecond)
                {
                    sb.AppendIf(ShowHour || ShowMinute, @":"); // if hh or mm...then :ss
                    sb.Append(Second);
                }

                if (ShowMillisecond)
                {
                    sb.AppendIf(ShowSecond, @".", ShowHour || ShowMinute, @":"); // ss.ffff, or mm:ffff
                    sb.Append(Millisecond);
                }

                if (!MilitaryTime && ShowAmpm)
                {
                    sb.AppendIfLength(" ");
                    sb.Append(Ampm);
                }
            }
            if (ShowDayOfTheWeek && WeekPosition == 2)
            {
                sb.AppendFormat("\r\n{0}", Week);
            }
            return sb.ToString();
        }

        /// <summary>
        /// Picks the joiner for date parts: the given text when the month is spelled out, otherwise
        /// Separator. The choice is then handed to AppendIfLength.
        /// </summary>
        private void AppendStringOrSeperatorIfLength(StringBuilder sb, string s)
        {
            sb.AppendIfLength(AlphaMonth ? s : Separator);
        }
    }
}

// Stand-in for WMI (System.Management): DMTF date conversion, yyyymmddHHMMSS.mmmmmmsUUU with UUU
// the offset from UTC in minutes, and intervals, ddddddddHHMMSS.mmmmmm:000.
using System.Globalization;

namespace System.Management
{
    public static class ManagementDateTimeConverter
    {
        static int OffsetMinutes(DateTime date)
        {
            return date.Kind == DateTimeKind.Utc ? 0 : (int)TimeZone.CurrentTimeZone.GetUtcOffset(date).TotalMinutes;
        }

        public static string ToDmtfDateTime(DateTime date)
        {
            int offset = OffsetMinutes(date);
            long micro = (date.Ticks % TimeSpan.TicksPerSecond) / 10;
            return date.ToString("yyyyMMddHHmmss", CultureInfo.InvariantCulture)
                + "." + micro.ToString("000000", CultureInfo.InvariantCulture)
                + (offset < 0 ? "-" : "+") + Math.Abs(offset).ToString("000", CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// The DMTF text as a local date; anything else, such as an interval
        /// (ddddddddHHMMSS.mmmmmm:000), throws ArgumentOutOfRangeException.
        /// </summary>
        public static DateTime ToDateTime(string dmtfDate)
        {
            string d = dmtfDate ?? "";
            bool shape = d.Length == 25 && d[14] == '.' && (d[21] == '+' || d[21] == '-');
            for (int i = 0; shape && i < 25; i++)
                if (i != 14 && i != 21 && !char.IsDigit(d[i])) shape = false;
            if (!shape) throw new ArgumentOutOfRangeException("dmtfDate", dmtfDate, "Not a DMTF date");
            Func<int, int, int> n = (start, length) => int.Parse(d.Substring(start, length), CultureInfo.InvariantCulture);
            DateTime date = new DateTime(n(0, 4), n(4, 2), n(6, 2), n(8, 2), n(10, 2), n(12, 2), DateTimeKind.Local)
                .AddTicks(n(15, 6) * 10L);
            int utcOffset = (d[21] == '-' ? -1 : 1) * n(22, 3);
            return date.AddMinutes(OffsetMinutes(date) - utcOffset);
        }

        /// <summary>
        /// A DMTF interval, ddddddddHHMMSS.mmmmmm:000, as a TimeSpan; anything else throws.
        /// </summary>
        public static TimeSpan ToTimeSpan(string dmtfInterval)
        {
            string d = dmtfInterval ?? "";
            if (!System.Text.RegularExpressions.Regex.IsMatch(d, @"^\d{14}\.\d{6}:000$"))
                throw new ArgumentOutOfRangeException("dmtfInterval", dmtfInterval, "Not a DMTF interval");
            Func<int, int, int> n = (start, length) => int.Parse(d.Substring(start, length), CultureInfo.InvariantCulture);
            return new TimeSpan(n(0, 8), n(8, 2), n(10, 2), n(12, 2)) + TimeSpan.FromTicks(n(15, 6) * 10L);
        }
    }
}

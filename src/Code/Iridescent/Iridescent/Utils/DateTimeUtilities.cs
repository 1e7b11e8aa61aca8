using System;

namespace Iridescent.Utils
{
    public static class DateTimeUtilities
    {
        // The names of the days, in DayOfWeek order: Sunday first
        public static string[] GetDayNames()
        {
            return Enum.GetNames(typeof(DayOfWeek));
        }

        // The next date that falls on the day, from today
        public static DateTime NextDateOf(DayOfWeek day, bool startingTomorrow)
        {
            return DateTime.Today.NextDateOf(day, startingTomorrow);
        }

        // The next date that falls on the day, starting the day after the date
        // when startingTomorrow is true, else from the date itself
        public static DateTime NextDateOf(this DateTime date, DayOfWeek day, bool startingTomorrow)
        {
            var first = startingTomorrow ? date.Date.AddDays(1) : date.Date;
            // Adding 7 keeps the sum non-negative before the modulo. For example, from a Wednesday
            // (3) to Monday (1): (1 - 3 + 7) % 7 = 5 days. The same day gives 0, so the start date
            // itself.
            return first.AddDays(((int)day - (int)first.DayOfWeek + 7) % 7);
        }
    }
}

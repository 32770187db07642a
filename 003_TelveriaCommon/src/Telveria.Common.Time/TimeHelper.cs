/*
 * Formats a number of seconds as hours, minutes and seconds to two decimals, and leaves out
 * leading units that are zero.
 */
namespace Telveria.Common.Time
{
    public static class TimeHelper
    {
        public static string ConvertSeconds(double seconds)
        {
            int minutes = (int)(seconds / 60.0);

            int hours = minutes / 60;
            minutes %= 60;

            // The fractional part is kept. For 3725.5, minutes is 62, then hours is 1 and minutes
            // is 2, which leaves 5.5 seconds, giving "1h 2m 5.50s".
            seconds = seconds - (minutes * 60) - (hours * 60 * 60);
            if (hours > 0)
                return hours + "h " + minutes + "m " + seconds.ToString("F2") + "s";
            if (minutes > 0)
                return minutes + " m " + seconds.ToString("F2") + "s";
            return seconds.ToString("F2") + "s";
        }
    }
}

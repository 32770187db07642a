/*
 * Turns a numeric alarm severity into a display label. Values 0 to 9 and 11 have labels. Null, 10
 * and anything outside 0 to 11 keep the default "unknown".
 */
namespace Telveria.Ascent.DBDAL.Common.Model
{
    public class AlarmSeverityDescription
    {
        public static string GetDescription(long? alarmSeverity)
        {
            // This default is what reaches the caller for null, for 10 and for any value outside
            // the range.
            string result = "unknown";
            if (alarmSeverity != null)
            {
                long tempalarmseverity = (long)alarmSeverity;
                // The range check and the switch overlap: 10 passes the check, but only the
                // default case matches it, so it stays "unknown". For example, 5 gives "Alert" and
                // 12 skips the switch.
                if (tempalarmseverity >= 0 && tempalarmseverity <= 11)
                    switch (tempalarmseverity)
                    {
                        case 0:
                            result = "OK";
                            break;
                        case 1:
                        case 2:
                        case 3:
                            result = "Warning";
                            break;
                        case 4:
                        case 5:
                        case 6:
                            result = "Alert";
                            break;
                        case 7:
                        case 8:
                        case 9:
                            result = "Danger";
                            break;
                        case 11:
                            result = "Channel Inoperative";
                            break;
                        default:
                            break;
                    }
            }
            return result;
        }
    }
}

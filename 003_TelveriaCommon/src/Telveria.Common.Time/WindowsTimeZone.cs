/*
 * Holds a fixed table of Windows time zone rows, each with an ID, an offset from GMT in seconds, a
 * standard name and a display name. The lookup methods cast a TimeZoneID to int and use it
 * directly as the table index. When that index throws, they fall back to the row at GMT's index. A
 * name search maps standard or display names back to an ID. The list method returns display names
 * sorted by offset and then by name, using the row struct's own comparer. Nothing changes the
 * table after its static initializer runs.
 */
using System;

namespace Telveria.Common.Time
{
    /// <summary>
    /// Holds no instance state; every member reads the static table below.
    /// </summary>
    public class WindowsTimeZone
    {
        /// <summary>
        /// Gives the zone that the lookup methods fall back to when an ID does not index the table.
        /// </summary>
        public static TimeZoneID GMT
        {
            get { return TimeZoneID.GMT; }
        }

        /// <summary>
        /// Represents one table row, and also serves as the comparer for sorting rows, so a default
        /// instance with empty fields is enough to sort with.
        /// </summary>
        public struct TimeZoneDef : System.Collections.IComparer
        {
            /// <summary>
            /// Set by casting the constructor's int; for every table row it equals the row's
            /// position in the array.
            /// </summary>
            public TimeZoneID ID;
            /// <summary>
            /// Seconds east of GMT, matching the display text: 16200 is 4.5 hours, shown as
            /// (GMT+04:30).
            /// </summary>
            public int Offset;
            public string StdName;
            public string DisplayName;

            public TimeZoneDef(int ID, int Offset, string StdName, string DisplayName)
            {
                // The int is cast with no range check, so whoever builds rows must keep each ID in
                // step with its table position.
                this.ID = (TimeZoneID)ID;
                this.Offset = Offset;
                this.StdName = StdName;
                this.DisplayName = DisplayName;
            }

            /// <summary>
            /// Orders rows by offset first and then by display name, ignoring case; both arguments
            /// must be boxed TimeZoneDef values, or the casts throw InvalidCastException.
            /// </summary>
            int System.Collections.IComparer.Compare(object x, object y)
            {
                TimeZoneDef X = (TimeZoneDef)x;
                TimeZoneDef Y = (TimeZoneDef)y;

                // Offsets stay within ±46800 seconds, so the difference cannot overflow; Azores
                // minus GMT is -3600 minus 0, a negative result that places Azores first.
                int cval = X.Offset - Y.Offset;
                // Equal offsets fall through to the display names, so among the +01:00 rows
                // "(GMT+01:00) Amsterdam..." sorts before "(GMT+01:00) Belgrade...".
                if (cval == 0)
                    cval = string.Compare(X.DisplayName, Y.DisplayName, true);
                return cval;
            }
        }

        /// <summary>
        /// Each row's ID equals its array position, 0x00 through 0x4A, and every lookup relies on
        /// this by indexing with the ID; a new row must take the next ID at the end, and reordering
        /// rows breaks the lookups.
        /// </summary>
        private static TimeZoneDef[] TimeZones = new TimeZoneDef[]
        {
            new TimeZoneDef(0X00, 16200, "Afghanistan Standard Time", "(GMT+04:30) Kabul"),
            new TimeZoneDef(0X01, -32400, "Alaskan Standard Time", "(GMT-09:00) Alaska"),
            new TimeZoneDef(0X02, 10800, "Arab Standard Time", "(GMT+03:00) Kuwait, Riyadh"),
            new TimeZoneDef(0X03, 14400, "Arabian Standard Time", "(GMT+04:00) Abu Dhabi, Muscat"),
            new TimeZoneDef(0X04, 10800, "Arabic Standard Time", "(GMT+03:00) Baghdad"),
            new TimeZoneDef(0X05, -14400, "Atlantic Standard Time", "(GMT-04:00) Atlantic Time (Canada)"),
            new TimeZoneDef(0X06, 34200, "AUS Central Standard Time", "(GMT+09:30) Darwin"),
            new TimeZoneDef(0X07, 36000, "AUS Eastern Standard Time", "(GMT+10:00) Canberra, Melbourne, Sydney"),
            new TimeZoneDef(0X08, -3600, "Azores Standard Time", "(GMT-01:00) Azores"),
            new TimeZoneDef(0X09, -21600, "Canada Central Standard Time", "(GMT-06:00) Saskatchewan"),
            new TimeZoneDef(0X0A, -3600, "Cape Verde Standard Time", "(GMT-01:00) Cape Verde Is."),
            new TimeZoneDef(0X0B, 14400, "Caucasus Standard Time", "(GMT+04:00) Baku, Tbilisi, Yerevan"),
            new TimeZoneDef(0X0C, 34200, "Cen. Australia Standard Time", "(GMT+09:30) Adelaide"),
            new TimeZoneDef(0X0D, -21600, "Central America Standard Time", "(GMT-06:00) Central America"),
            new TimeZoneDef(0X0E, 21600, "Central Asia Standard Time", "(GMT+06:00) Astana, Dhaka"),
            new TimeZoneDef(0X0F, 3600, "Central Europe Standard Time", "(GMT+01:00) Belgrade, Bratislava, Budapest, Ljubljana, Prague"),
            new TimeZoneDef(0X10, 3600, "Central European Standard Time", "(GMT+01:00) Sarajevo, Skopje, Warsaw, Zagreb"),
            new TimeZoneDef(0X11, 39600, "Central Pacific Standard Time", "(GMT+11:00) Magadan, Solomon Is., New Caledonia"),
            new TimeZoneDef(0X12, -21600, "Central Standard Time", "(GMT-06:00) Central Time (US and Canada)"),
            new TimeZoneDef(0X13, 28800, "China Standard Time", "(GMT+08:00) Beijing, Chongqing, Hong Kong, Urumqi"),
            new TimeZoneDef(0X14, -43200, "Dateline Standard Time", "(GMT-12:00) International Date Line West"),
            new TimeZoneDef(0X15, 10800, "E. Africa Standard Time", "(GMT+03:00) Nairobi"),
            new TimeZoneDef(0X16, 36000, "E. Australia Standard Time", "(GMT+10:00) Brisbane"),
            new TimeZoneDef(0X17, 7200, "E. Europe Standard Time", "(GMT+02:00) Bucharest"),
            new TimeZoneDef(0X18, -10800, "E. South America Standard Time", "(GMT-03:00) Brasilia"),
            new TimeZoneDef(0X19, -18000, "Eastern Standard Time", "(GMT-05:00) Eastern Time (US and Canada)"),
            new TimeZoneDef(0X1A, 7200, "Egypt Standard Time", "(GMT+02:00) Cairo"),
            new TimeZoneDef(0X1B, 18000, "Ekaterinburg Standard Time", "(GMT+05:00) Ekaterinburg"),
            new TimeZoneDef(0X1C, 43200, "Fiji Standard Time", "(GMT+12:00) Fiji, Kamchatka, Marshall Is."),
            new TimeZoneDef(0X1D, 7200, "FLE Standard Time", "(GMT+02:00) Helsinki, Kyiv, Riga, Sofia, Tallinn, Vilnius"),
            new TimeZoneDef(0X1E, 0, "GMT Standard Time", "(GMT) Greenwich Mean Time : Dublin, Edinburgh, Lisbon, London"),
            new TimeZoneDef(0X1F, -10800, "Greenland Standard Time", "(GMT-03:00) Greenland"),
            new TimeZoneDef(0X20, 0, "Greenwich Standard Time", "(GMT) Casablanca, Monrovia"),
            new TimeZoneDef(0X21, 7200, "GTB Standard Time", "(GMT+02:00) Athens, Beirut, Istanbul, Minsk"),
            new TimeZoneDef(0X22, -36000, "Hawaiian Standard Time", "(GMT-10:00) Hawaii"),
            new TimeZoneDef(0X23, 19800, "India Standard Time", "(GMT+05:30) Chennai, Kolkata, Mumbai, New Delhi"),
            new TimeZoneDef(0X24, 12600, "Iran Standard Time", "(GMT+03:30) Tehran"),
            new TimeZoneDef(0X25, 7200, "Jerusalem Standard Time", "(GMT+02:00) Jerusalem"),
            new TimeZoneDef(0X26, 32400, "Korea Standard Time", "(GMT+09:00) Seoul"),
            new TimeZoneDef(0X27, -21600, "Mexico Standard Time", "(GMT-06:00) Guadalajara, Mexico City, Monterrey"),
            new TimeZoneDef(0X28, -25200, "Mexico Standard Time 2", "(GMT-07:00) Chihuahua, La Paz, Mazatlan"),
            new TimeZoneDef(0X29, -7200, "Mid-Atlantic Standard Time", "(GMT-02:00) Mid-Atlantic"),
            new TimeZoneDef(0X2A, -25200, "Mountain Standard Time", "(GMT-07:00) Mountain Time (US and Canada)"),
            new TimeZoneDef(0X2B, 23400, "Myanmar Standard Time", "(GMT+06:30) Rangoon"),
            new TimeZoneDef(0X2C, 21600, "N. Central Asia Standard Time", "(GMT+06:00) Almaty, Novosibirsk"),
            new TimeZoneDef(0X2D, 20700, "Nepal Standard Time", "(GMT+05:45) Kathmandu"),
            new TimeZoneDef(0X2E, 43200, "New Zealand Standard Time", "(GMT+12:00) Auckland, Wellington"),
            new TimeZoneDef(0X2F, -12600, "Newfoundland Standard Time", "(GMT-03:30) Newfoundland"),
            new TimeZoneDef(0X30, 28800, "North Asia East Standard Time", "(GMT+08:00) Irkutsk, Ulaan Bataar"),
            new TimeZoneDef(0X31, 25200, "North Asia Standard Time", "(GMT+07:00) Krasnoyarsk"),
            new TimeZoneDef(0X32, -14400, "Pacific SA Standard Time", "(GMT-04:00) Santiago"),
            new TimeZoneDef(0X33, -28800, "Pacific Standard Time", "(GMT-08:00) Pacific Time (US and Canada, Tijuana)"),
            new TimeZoneDef(0X34, 3600, "Romance Standard Time", "(GMT+01:00) Brussels, Copenhagen, Madrid, Paris"),
            new TimeZoneDef(0X35, 10800, "Russian Standard Time", "(GMT+03:00) Moscow, St. Petersburg, Volgograd"),
            new TimeZoneDef(0X36, -10800, "SA Eastern Standard Time", "(GMT-03:00) Buenos Aires, Georgetown"),
            new TimeZoneDef(0X37, -18000, "SA Pacific Standard Time", "(GMT-05:00) Bogota, Lima, Quito"),
            new TimeZoneDef(0X38, -14400, "SA Western Standard Time", "(GMT-04:00) Caracas, La Paz"),
            new TimeZoneDef(0X39, -39600, "Samoa Standard Time", "(GMT-11:00) Midway Island, Samoa"),
            new TimeZoneDef(0X3A, 25200, "SE Asia Standard Time", "(GMT+07:00) Bangkok, Hanoi, Jakarta"),
            new TimeZoneDef(0X3B, 28800, "Malay Peninsula Standard Time", "(GMT+08:00) Kuala Lumpur, Singapore"),
            new TimeZoneDef(0X3C, 7200, "South Africa Standard Time", "(GMT+02:00) Harare, Pretoria"),
            new TimeZoneDef(0X3D, 21600, "Sri Lanka Standard Time", "(GMT+06:00) Sri Jayawardenepura"),
            new TimeZoneDef(0X3E, 28800, "Taipei Standard Time", "(GMT+08:00) Taipei"),
            new TimeZoneDef(0X3F, 36000, "Tasmania Standard Time", "(GMT+10:00) Hobart"),
            new TimeZoneDef(0X40, 32400, "Tokyo Standard Time", "(GMT+09:00) Osaka, Sapporo, Tokyo"),
            new TimeZoneDef(0X41, 46800, "Tonga Standard Time", "(GMT+13:00) Nuku'alofa"),
            new TimeZoneDef(0X42, -18000, "US Eastern Standard Time", "(GMT-05:00) Indiana (East)"),
            new TimeZoneDef(0X43, -25200, "US Mountain Standard Time", "(GMT-07:00) Arizona"),
            new TimeZoneDef(0X44, 36000, "Vladivostok Standard Time", "(GMT+10:00) Vladivostok"),
            new TimeZoneDef(0X45, 28800, "W. Australia Standard Time", "(GMT+08:00) Perth"),
            new TimeZoneDef(0X46, 3600, "W. Central Africa Standard Time", "(GMT+01:00) West Central Africa"),
            new TimeZoneDef(0X47, 3600, "W. Europe Standard Time", "(GMT+01:00) Amsterdam, Berlin, Bern, Rome, Stockholm, Vienna"),
            new TimeZoneDef(0X48, 18000, "West Asia Standard Time", "(GMT+05:00) Islamabad, Karachi, Tashkent"),
            new TimeZoneDef(0X49, 36000, "West Pacific Standard Time", "(GMT+10:00) Guam, Port Moresby"),
            new TimeZoneDef(0X4A, 32400, "Yakutsk Standard Time", "(GMT+09:00) Yakutsk"),
        };

        /// <summary>
        /// Returns display names in offset order, building a fresh array on each call.
        /// </summary>
        public static string[] getTimeZonesList()
        {
            // Sorting is done on this copy so that the table's own order, which the ID lookups
            // depend on, stays unchanged.
            System.Collections.ArrayList arSort = new System.Collections.ArrayList();
            String[] tzNames = new String[TimeZones.Length];
            for (int ndx = 0; ndx < TimeZones.Length; ndx++)
                arSort.Add(TimeZones[ndx]);
            // The default struct only supplies the Compare implementation; its fields are never
            // read.
            arSort.Sort(new TimeZoneDef());
            // Unboxes each sorted row to read its display name.
            for (int ndx = 0; ndx < TimeZones.Length; ndx++)
                tzNames[ndx] = ((TimeZoneDef)arSort[ndx]).DisplayName;
            return tzNames;
        }

        /// <summary>
        /// An ID outside 0 to 74 throws IndexOutOfRangeException, and the catch turns that into the
        /// GMT row's display name.
        /// </summary>
        public static string getTimeZoneName(TimeZoneID zone)
        {
            try
            {
                return TimeZones[(int)zone].DisplayName;
            }
            catch
            {
                // Indexes with GMT's own value, so this fallback works only while that value is a
                // valid table position.
                return TimeZones[(int)GMT].DisplayName;
            }
        }

        /// <summary>
        /// Uses the same lookup and GMT fallback as getTimeZoneName, but returns the standard name.
        /// </summary>
        public static string getTimeZoneStdName(TimeZoneID zone)
        {
            try
            {
                // Returns the name that getTimeZoneID also accepts, so the two methods round-trip
                // for every valid ID.
                return TimeZones[(int)zone].StdName;
            }
            catch
            {
                return TimeZones[(int)GMT].StdName;
            }
        }

        /// <summary>
        /// Matches the argument against both StdName and DisplayName, ignoring case, so
        /// "(GMT+09:00) Seoul" and "korea standard time" both return ID 0x26.
        /// </summary>
        public static TimeZoneID getTimeZoneID(string stdName)
        {
            // Scans the table in order, and the first matching row wins.
            for (int ndx = 0; ndx < TimeZones.Length; ndx++)
            {
                if (string.Compare(TimeZones[ndx].StdName, stdName, true) == 0 ||
                    string.Compare(TimeZones[ndx].DisplayName, stdName, true) == 0)
                    return TimeZones[ndx].ID;
            }
            // Reached when nothing matches, including for a null argument, since string.Compare
            // treats null as less than any string rather than throwing.
            return TimeZoneID.NONE;
        }

        /// <summary>
        /// Returns seconds from GMT, falling back to GMT's offset for an out-of-range ID; the
        /// result alone does not show whether the fallback was used.
        /// </summary>
        public static int getTimeZoneOffset(TimeZoneID zone)
        {
            try
            {
                return TimeZones[(int)zone].Offset;
            }
            catch
            {
                return TimeZones[(int)GMT].Offset;
            }
        }

        /// <summary>
        /// Returns the whole row as a struct copy, so changing its fields leaves the table
        /// untouched.
        /// </summary>
        public static TimeZoneDef getTimeZone(TimeZoneID zone)
        {
            try
            {
                return TimeZones[(int)zone];
            }
            catch
            {
                // Applies the same GMT fallback as the other lookups, returning that whole row.
                return TimeZones[(int)GMT];
            }
        }
    }
}

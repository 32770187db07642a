/*
 * Keeps a fixed table of Windows time zone rows, each holding an ID, an offset, a Windows standard
 * name and a display label. The static constructor builds this table once, before any static
 * member of WindowsTimeZone is used. TimeZoneDef is the row type and also exposes an IComparer.
 * The static members take a TimeZoneID or a standard-name string and return a name, an offset, a
 * whole row, the GMT ID or a list of zone strings.
 */
using System.Collections.Generic;
using Microsoft.Win32;
using System.Collections;
using System.Runtime.CompilerServices;


namespace Telveria.Common.Time
{
    public class WindowsTimeZone
    {
        /// <summary>
        /// Row type. Because it is a value type, each array element holds its four fields inline,
        /// and assigning a row to a variable copies it.
        /// </summary>
        public struct TimeZoneDef : IComparer
        {
            /// <summary>
            /// Declared as TimeZoneID, while the constructor's first parameter is a plain int.
            /// </summary>
            public TimeZoneID ID;
            /// <summary>
            /// Reads as seconds from GMT in rows such as ID 0, where 34200 / 3600 = 9.5 hours
            /// matches "(GMT+09:30) Darwin", and ID 55, where -18000 / 3600 = -5 matches
            /// "(GMT-05:00)".
            /// </summary>
            public int Offset;
            /// <summary>
            /// Windows standard name such as "Tokyo Standard Time". Several names appear in more
            /// than one row, so this field does not identify a row by itself.
            /// </summary>
            public string StdName;
            /// <summary>
            /// Label meant for users. Most labels start with a "(GMT...)" prefix, but the label for
            /// ID 65 has none.
            /// </summary>
            public string DisplayName;

            /// <summary>
            /// Chaining to this() zero-initializes all four fields first, which satisfies the C#
            /// rule that a struct constructor must leave every field assigned.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public TimeZoneDef(int ID, int Offset, string StdName, string DisplayName)
                : this()
            {
            }

            /// <summary>
            /// Explicit implementation, so it can only be reached through an IComparer reference,
            /// for example when a TimeZoneDef is passed to Array.Sort as the comparer. Converting
            /// the struct to IComparer boxes it.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            int IComparer.Compare(object x, object y)
            {
                return 0;
            }
        }

        /// <summary>
        /// Filled once by the static constructor. Each row's ID argument equals its position in the
        /// array, so the row written with 17 sits at index 17.
        /// </summary>
        private static TimeZoneDef[] TimeZoneList;

        /// <summary>
        /// The runtime runs this exactly once, before the first use of GMT or any of the get
        /// methods, so TimeZoneList is assigned before any of them executes.
        /// </summary>
        static WindowsTimeZone()
        {
            // 75 rows with IDs 0 to 74, in order. Half-hour and quarter-hour zones show up as
            // offsets that are not multiples of 3600: India's 19800 is 5.5 × 3600 for +05:30, and
            // Nepal's 20700 is 5.75 × 3600 for +05:45. Some standard names repeat, e.g. West
            // Pacific Standard Time under IDs 6, 22 and 68, and the label "(GMT+09:00) Seoul"
            // appears under both 64 and 74.
            TimeZoneList = new TimeZoneDef[]{
				new TimeZoneDef( 0, 34200, "Australian Central Standard Time", "(GMT+09:30) Darwin"),
				new TimeZoneDef( 1, -32400, "Alaskan Standard Time", "(GMT-09:00) Alaska"),
				new TimeZoneDef( 2, -28800, "Pacific Standard Time (Mexico)", "(GMT-08:00) Baja California"),
				new TimeZoneDef( 3, -25200, "US Mountain Standard Time", "(GMT-07:00) Arizona"),
				new TimeZoneDef( 4, 10800, "Mountain Standard Time (Mexico)", "(GMT-07:00) La Paz, Mazatlan"),
				new TimeZoneDef( 5, -14400, "Central Brazilian Standard Time", "(GMT-04:00) Manaus"),
				new TimeZoneDef( 6, 34200, "West Pacific Standard Time", "(GMT+10:00) Guam, Port Mosby"),
				new TimeZoneDef( 7, 36000, "Tasmania Standard Time", "(GMT+10:00) Hobart"),
				new TimeZoneDef( 8, -3600, "Kaliningrad Standard Time", "(GMT+02:00) Kaliningrad"),
				new TimeZoneDef( 9, -21600, "Central Standard Time", "(GMT-06:00) Central Time (US & Canada)"),
				new TimeZoneDef( 10, -3600, "Romance Standard Time", "(GMT+02:00) Brussels, Copenhagen, Madrid, Paris"),
				new TimeZoneDef( 11, 14400, "Caucasus Standard Time", "(GMT+04:00) Baku"),
				new TimeZoneDef( 12, 34200, "Cen. Australia Standard Time", "(GMT+09:30) Adelaide"),
				new TimeZoneDef( 13, -21600, "Central Standard Time (Mexico)", "(GMT-06:00) Guadalajara, Mexico City, Monterrey"),
				new TimeZoneDef( 14, 21600, "Central Asia Standard Time", "(GMT+06:00) Astana, Dhaka"),
				new TimeZoneDef( 15, 3600, "W. Central Africa Standard Time", "(GMT+01:00) West Central Africa"),
				new TimeZoneDef( 16, 0, "GMT Standard Time", "(GMT) Greenwich Mean Time : Dublin, Edinburgh, Lisbon, London"),
				new TimeZoneDef( 17, 32400, "Tokyo Standard Time", "(GMT+09:00) Tokyo, Osaka, Sapporo"),
				new TimeZoneDef( 18, -21600, "Canada Central Standard Time", "(GMT-06:00) Saskatchewan"),
				new TimeZoneDef( 19, 28800, "W. Australia Standard Time", "(GMT+08:00) Perth"),
				new TimeZoneDef( 20, -43200, "Dateline Standard Time", "(GMT-12:00) International Date Line West"),
				new TimeZoneDef( 21, 10800, "S.A. Western Standard Time", "(GMT-04:00) Georgetown, La Paz"),
				new TimeZoneDef( 22, 36000, "West Pacific Standard Time", "(GMT+10:00) Vladivostok"),
				new TimeZoneDef( 23, 7200, "E. Africa Standard Time", "(GMT+03:00) Nairobi"),
				new TimeZoneDef( 24, -10800, "E. South America Standard Time", "(GMT-03:00) Brasilia"),
				new TimeZoneDef( 25, -18000, "US Eastern Standard Time", "(GMT-05:00) Indiana (East)"),
				new TimeZoneDef( 26, 7200, "Central Europe Standard Time", "(GMT+01:00) Belgrade, Bratislava, Budapest, Ljubljana, Prague"),
				new TimeZoneDef( 27, 18000, "West Asia Standard Time", "(GMT+05:00) Ekaterinburg"),
				new TimeZoneDef( 28, 43200, "Fiji Standard Time", "(GMT+12:00) Fiji, Kamchatka, Marshall Is."),
				new TimeZoneDef( 29, 7200, "W. Central Africa Standard Time", "(GMT+01:00) Windhoek"),
				new TimeZoneDef( 30, 7200, "South Africa Standard Time", "(GMT+02:00) Harare, Pretoria"),
				new TimeZoneDef( 31, -10800, "Mid-Atlantic Standard Time", "(GMT-02:00) Mid-Atlantic"),
				new TimeZoneDef( 32, 28800, "Taipei Standard Time", "(GMT+08:00) Taipei"),
				new TimeZoneDef( 33, 7200, "Israel Standard Time", "(GMT+02:00) Jerusalem"),
				new TimeZoneDef( 34, -36000, "Hawaiian Standard Time", "(GMT-10:00) Hawaii"),
				new TimeZoneDef( 35, 19800, "India Standard Time", "(GMT+05:30) Chennai, Kolkata, Mumbai, New Delhi"),
				new TimeZoneDef( 36, 12600, "Iran Standard Time", "(GMT+03:30) Tehran"),
				new TimeZoneDef( 37, 7200, "E. Europe Standard Time", "(GMT+02:00) Bucharest"),
				new TimeZoneDef( 38, 32400, "Yakutsk Standard Time", "(GMT+09:00) Yakutsk"),
				new TimeZoneDef( 39, -21600, "Canada Central Standard Time", "(GMT-06:00) Central Time (US & Canada), Saskatchewan"),
				new TimeZoneDef( 40, -25200, "Pacific Standard Time", "(GMT-07:00) Pacific Time (US & Canada); Tijuana"),
				new TimeZoneDef( 41, -7200, "E. South America Standard Time", "(GMT-02:00) Greenland"),
				new TimeZoneDef( 42, -25200, "US Mountain Standard Time", "(GMT-07:00) Mountain Time (US & Canada)"),
				new TimeZoneDef( 43, 23400, "Myanmar Standard Time", "(GMT+06:30) Yangon (Rangoon)"),
				new TimeZoneDef( 44, 21600, "N. Central Asia Standard Time", "(GMT+06:00) Novosibirsk"),
				new TimeZoneDef( 45, 20700, "Nepal Standard Time", "(GMT+05:45) Kathmandu"),
				new TimeZoneDef( 46, 43200, "Tonga Standard Time", "(GMT+13:00) Nuku'alofa"),
				new TimeZoneDef( 47, -12600, "Newfoundland Standard Time", "(GMT-03:30) Newfoundland"),
				new TimeZoneDef( 48, 28800, "North Asia East Standard Time", "(GMT+08:00) Irkutsk, Ulaanbaatar"),
				new TimeZoneDef( 49, 25200, "North Asia Standard Time", "(GMT+07:00) Krasnoyarsk"),
				new TimeZoneDef( 50, -14400, "Atlantic Standard Time", "(GMT-04:00) Atlantic Time (Canada)"),
				new TimeZoneDef( 51, -28800, "Pacific Standard Time", "(GMT-08:00) Pacific Time (US & Canada)"),
				new TimeZoneDef( 52, 3600, "Romance Standard Time", "(GMT+01:00) Casablanca"),
				new TimeZoneDef( 53, 10800, "Syria Standard Time", "(GMT+03:00) Damascus"),
				new TimeZoneDef( 54, -10800, "Greenland Standard Time", "(GMT-03:00) Greenland"),
				new TimeZoneDef( 55, -18000, "Eastern Standard Time", "(GMT-05:00) Eastern Time (US & Canada)"),
				new TimeZoneDef( 56, -14400, "Atlantic Standard Time", "(GMT-04:00) Santiago"),
				new TimeZoneDef( 57, -39600, "Samoa Standard Time", "(GMT-11:00) Midway Island, Samoa"),
				new TimeZoneDef( 58, 25200, "North Asia Standard Time", "(GMT+07:00) Novosibirsk"),
				new TimeZoneDef( 59, 28800, "North Asia East Standard Time", "(GMT+08:00) Ulaanbaatar"),
				new TimeZoneDef( 60, 7200, "Middle East Standard Time", "(GMT+02:00) Beirut"),
				new TimeZoneDef( 61, 21600, "Bangladesh Standard Time", "(GMT+06:00) Astana"),
				new TimeZoneDef( 62, 28800, "North Asia East Standard Time", "(GMT+08:00) Kuala Lumpur, Singapore"),
				new TimeZoneDef( 63, 36000, "Sakhalin Standard Time", "(GMT+10:00) Magadan, Solomon Is., New Caledonia"),
				new TimeZoneDef( 64, 32400, "North Korea Standard Time", "(GMT+09:00) Seoul"),
				new TimeZoneDef( 65, 46800, "Samoa Standard Time", "Independent State of Samoa"),
				new TimeZoneDef( 66, -18000, "SA Pacific Standard Time", "(GMT-05:00) Bogota, Lima, Quito"),
				new TimeZoneDef( 67, -25200, "US Mountain Standard Time", "(GMT-07:00) Chihuahua, La Paz, Mazatlan"),
				new TimeZoneDef( 68, 36000, "West Pacific Standard Time", "(GMT+10:00) Port Moresby"),
				new TimeZoneDef( 69, 28800, "Taipei Standard Time", "(GMT+08:00) Beijing, Chongqing, Hong Kong SAR, Urumqi"),
				new TimeZoneDef( 70, 3600, "W. Central Africa Standard Time", "(GMT+01:00) Lagos"),
				new TimeZoneDef( 71, 3600, "W. Europe Standard Time", "(GMT+01:00) Amsterdam, Berlin, Bern, Rome, Stockholm, Vienna"),
				new TimeZoneDef( 72, 18000, "West Asia Standard Time", "(GMT+05:00) Islamabad, Karachi, Tashkent"),
				new TimeZoneDef( 73, 36000, "Central Pacific Standard Time", "(GMT+10:00) Solomon Is., New Caledonia"),
				new TimeZoneDef( 74, 32400, "Korea Standard Time", "(GMT+09:00) Seoul")
			};
        }

        /// <summary>
        /// In the table, the row with offset 0 and a "(GMT)" label is ID 16, GMT Standard Time.
        /// </summary>
        public static TimeZoneID GMT
        {
            // NoInlining keeps the JIT from inlining this accessor, as it does for the other
            // methods in this class except the static constructor. Each call therefore keeps its
            // own frame in stack traces.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return default(TimeZoneID);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string[] getTimeZonesList()
        {
            return default(string[]);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string getTimeZoneName(TimeZoneID zone)
        {
            return default(string);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string getTimeZoneStdName(TimeZoneID zone)
        {
            return default(string);
        }

        /// <summary>
        /// A standard name alone does not single out one row: "Pacific Standard Time" belongs to
        /// IDs 40 and 51, and "US Mountain Standard Time" to IDs 3, 42 and 67.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static TimeZoneID getTimeZoneID(string stdName)
        {
            return default(TimeZoneID);
        }

        /// <summary>
        /// Table offsets are in seconds, so a caller wanting hours divides by 3600: ID 51's -28800
        /// gives -8, and ID 43's 23400 gives 6.5.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int getTimeZoneOffset(TimeZoneID zone)
        {
            return 0;
        }

        /// <summary>
        /// TimeZoneDef is a struct, so the caller receives a copy, and writing to its public fields
        /// does not change the table.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static TimeZoneDef getTimeZone(TimeZoneID zone)
        {
            return default(TimeZoneDef);
        }
    }
}

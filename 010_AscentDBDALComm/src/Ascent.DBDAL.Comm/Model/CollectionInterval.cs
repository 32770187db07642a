/*
 * Works out the times of day on which a five-field, space-separated cron string fires for one
 * calendar date. GetScheduleByDate first checks the month field and then the day-of-week and
 * day-of-month fields; if any of these rules the date out, it returns an empty array. It then
 * expands the hour and minute fields into lists and pairs every hour with every minute on that
 * date. The alarm-state flags, ID and CSID are plain data that this method does not read.
 */
using System;
using System.Collections.Generic;

namespace Telveria.Ascent.DBDAL.Common.Model
{
    public class CollectionInterval
    {
        public int ID { get; set; }

        public int CSID { get; set; }

        public bool AlarmState_Unkown_Triggered { get; set; }

        public bool AlarmState_OK_Triggered { get; set; }

        public bool AlarmState_Warning_Triggered { get; set; }

        public bool AlarmState_Danger_Triggered { get; set; }

        public bool AlarmState_Alert_Triggered { get; set; }

        /// <summary>
        /// Read as five space-separated fields in the order minute, hour, day of month, day of
        /// week, month; null or empty means no schedule.
        /// </summary>
        public string Cron { get; set; }

        /// <summary>
        /// Only the year, month and day of date are used; its time of day is ignored. Results
        /// follow the order the hours and minutes are listed in and are not sorted or
        /// de-duplicated, so "5,5 8 * * *" yields 08:05 twice.
        /// </summary>
        public DateTime[] GetScheduleByDate(DateTime date)
        {
            List<DateTime> dateResults = new List<DateTime>();

            if (string.IsNullOrEmpty(this.Cron))
            {
                return dateResults.ToArray();
            }

            //32_16_*_*_*
            string[] cronSegments = this.Cron.Split(new char[] { ' ' });
            // Each space counts, so a double space creates an empty field and also fails this
            // five-field check.
            if (cronSegments == null || cronSegments.Length != 5)
            {
                throw new ApplicationException("Invalid Cron format:" + this.Cron);
            }

            //*_*_*_*_10,11
            if (!cronSegments[4].Equals("*"))
            {
                string[] months = cronSegments[4].Split(new char[] { ',' });
                bool isFound = false;
                foreach (string month in months)
                {
                    string[] monthScope = month.Split(new char[] { '-' });
                    int minMonth = 0;
                    int maxMonth = 0;
                    // An entry matches either as text equal to the month number with no leading
                    // zero, so "10" matches October but "03" never matches March, or as an
                    // inclusive range such as "3-5".
                    if (month == date.Month.ToString()
                        || (monthScope.Length == 2 && int.TryParse(monthScope[0], out minMonth) && int.TryParse(monthScope[1], out maxMonth)
                            && minMonth <= date.Month && date.Month <= maxMonth))
                    {
                        isFound = true;
                        break;
                    }
                }

                if (!isFound)
                {
                    return dateResults.ToArray();
                }
            }

            //*_*_*_Mon,Tue,Wed,Thu,Fri_*
            //*_*_*_*_*
            if (!cronSegments[3].Equals("*") || !cronSegments[2].Equals("*"))
            {
                bool isFound = false;

                string[] days = cronSegments[3].ToLower().Split(new char[] { ',' });
                // Reduces the weekday name to its first three letters, so Wednesday becomes "wed";
                // with the lowered list above, "Wed" and "WED" both match.
                string dayOfWeek = date.DayOfWeek.ToString().Substring(0, 3).ToLower();
                foreach (string day in days)
                {
                    if (day == dayOfWeek)
                    {
                        isFound = true;
                        break;
                    }
                }

                //*_*_1,6,31_Mon,Tue,Wed,Thu,Fri_*
                if (!isFound)
                {
                    // This is reached when the day of week did not match. It includes the case
                    // where that field is "*", since "*" never equals a weekday abbreviation.
                    List<int> monthDays = new List<int>();
                    //*_*_1,6,31
                    string[] eachMonthDays = cronSegments[2].Split(new char[] { ',' });
                    if (eachMonthDays.Length <= 0)
                    {
                        return dateResults.ToArray();
                    }
                    else
                    {
                        int tryDayInt = 0;
                        foreach (string dayEach in eachMonthDays)
                        {
                            if (int.TryParse(dayEach, out tryDayInt))
                            {
                                monthDays.Add(tryDayInt);
                            }
                            else
                            {
                                // Entries that are neither a number nor an "a-b" range are
                                // skipped, and so is "*". With "* * * Mon *" on a Tuesday, the
                                // list stays empty and the date is rejected.
                                string[] dayScope = dayEach.Split(new char[] { '-' });
                                if (dayScope.Length == 2)
                                {
                                    int minDayOfMonth = 0;
                                    int maxDayOfMonth = 0;
                                    if (int.TryParse(dayScope[0], out minDayOfMonth) && int.TryParse(dayScope[1], out maxDayOfMonth))
                                    {
                                        // The range is inclusive and counts upward; if the lower
                                        // bound is above the upper one, such as "20-10", nothing
                                        // is added.
                                        for (; minDayOfMonth <= maxDayOfMonth; minDayOfMonth++)
                                        {
                                            monthDays.Add(minDayOfMonth);
                                        }
                                    }
                                }
                            }
                        }
                    }

                    // A day field that yields no usable numbers rejects the date outright instead
                    // of allowing every day.
                    if (monthDays.Count <= 0)
                    {
                        return dateResults.ToArray();
                    }
                    else
                    {
                        foreach (int monthDay in monthDays)
                        {
                            if (monthDay == date.Day)
                            {
                                isFound = true;
                                break;
                            }
                        }

                        if (!isFound)
                        {
                            return dateResults.ToArray();
                        }
                    }
                }
            }

            List<int> hours = new List<int>();
            if (cronSegments[1] == "*")
            {
                for (int i = 0; i < 24; i++)
                {
                    hours.Add(i);
                }
            }
            else
            {
                string[] schHours = cronSegments[1].Split(new char[] { ',' });
                {
                    if (schHours.Length > 0)
                    {
                        int tryHour = 0;
                        foreach (string hourEach in schHours)
                        {
                            if (int.TryParse(hourEach, out tryHour))
                            {
                                hours.Add(tryHour);
                            }
                            else
                            {
                                string[] hourScopes = hourEach.Split(new char[] { '-' });
                                if (hourScopes.Length == 2)
                                {
                                    int minHour = 0;
                                    int maxHour = 0;
                                    if (int.TryParse(hourScopes[0], out minHour) && int.TryParse(hourScopes[1], out maxHour))
                                    {
                                        for (; minHour <= maxHour; minHour++)
                                        {
                                            hours.Add(minHour);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }

            List<int> minites = new List<int>();
            // Minutes are parsed in the same way as hours, with "*" giving 0 to 59. An unparsable
            // field leaves the list empty, so the date gets no times at all.
            if (cronSegments[0] == "*")
            {
                for (int i = 0; i < 60; i++)
                {
                    minites.Add(i);
                }
            }
            else
            {
                string[] schMins = cronSegments[0].Split(new char[] { ',' });
                {
                    if (schMins.Length > 0)
                    {
                        int tryMint = 0;
                        foreach (string minEach in schMins)
                        {
                            if (int.TryParse(minEach, out tryMint))
                            {
                                minites.Add(tryMint);
                            }
                            else
                            {
                                string[] minScopes = minEach.Split(new char[] { '-' });
                                if (minScopes.Length == 2)
                                {
                                    int minMin = 0;
                                    int maxMin = 0;
                                    if (int.TryParse(minScopes[0], out minMin) && int.TryParse(minScopes[1], out maxMin))
                                    {
                                        for (; minMin <= maxMin; minMin++)
                                        {
                                            minites.Add(minMin);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }

            //组合时间
            if (hours.Count > 0 && minites.Count > 0)
            {
                // The output is the cross product of hours and minutes. For example, "0,30 8-9 * *
                // *" gives 08:00, 08:30, 09:00 and 09:30, and "* * * * *" gives 1440 entries.
                foreach (int hourCom in hours)
                {
                    foreach (int monCom in minites)
                    {
                        // Seconds are always zero and the DateTime Kind is Unspecified. An hour
                        // above 23 or a minute above 59 makes the DateTime constructor throw
                        // ArgumentOutOfRangeException here.
                        dateResults.Add(new DateTime(date.Year, date.Month, date.Day, hourCom, monCom, 0));
                    }
                }
            }

            return dateResults.ToArray();
        }
    }
}

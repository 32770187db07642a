/*
 * Wraps a Win32 SYSTEMTIME-shaped struct, _Time, that every member reads or writes. The
 * constructors fill it from the system clock or from a text timestamp. The string setters parse
 * day-first dates, clock times and full timestamps into its fields, and the getters turn it back
 * into a DateTime, a formatted string or a count of seconds from baseTime. Each setter writes
 * _Time only after its whole input has been accepted, so a rejected string leaves the old value in
 * place. CompareTo orders two instances by their seconds values.
 */
namespace Telveria.Global.Time
{
    public class MySimpleTime :System.IComparable
    {
        /// <summary>
        /// Shared state for every member. Its eight ushort fields follow the Win32 SYSTEMTIME
        /// layout, so it can be passed by ref to GetSystemTime and SetSystemTime. wDayOfWeek and
        /// wMilliseconds are filled only by GetSystemTime, and every conversion here ignores them.
        /// </summary>
        public SystemTime _Time;
        /// <summary>
        /// Epoch for the seconds property. The getter subtracts it and the setter adds to an equal
        /// literal, so a value written and read back comes out the same.
        /// </summary>
        private static System.DateTime baseTime = new System.DateTime(2006, 1, 1);

        /// <summary>
        /// Win32 GetSystemTime fills the struct with the current time in UTC, not local time.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("Kernel32.dll", EntryPoint = "GetSystemTime")]
        public static extern void GetSystemTime(ref SystemTime lpSystemTime);

        /// <summary>
        /// Win32 SetSystemTime sets the machine clock from a UTC SYSTEMTIME and returns zero on
        /// failure.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("Kernel32.dll", EntryPoint = "SetSystemTime")]
        public static extern uint SetSystemTime(ref SystemTime lpSystemTime);

        /// <summary>
        /// Starts at the current UTC time.
        /// </summary>
        public MySimpleTime()
        {
            this._Time = new SystemTime();
            this.now();
        }

        /// <summary>
        /// If the string matches neither layout accepted by the layout setter, every field stays
        /// zero, and dateTime and ToString then throw because DateTime rejects year, month and day
        /// 0.
        /// </summary>
        public MySimpleTime(string Date)
        {
            this._Time = new SystemTime();
            this.layout = Date;
        }

        public void now() => GetSystemTime(ref this._Time);

        /// <summary>
        /// Goes through dateTime, so it throws when _Time holds an invalid date. Milliseconds are
        /// not shown.
        /// </summary>
        public override string ToString() => this.dateTime.ToString("yyyy/MM/dd HH:mm:ss");

        /// <summary>
        /// Write-only setter for the date part. It takes either day/month/year separated by
        /// slashes, such as "1/2/07", or fixed-width digits with the day at positions 0-1, the
        /// month at 2-3 and the year from 4 on, such as "010207"; both give day 1, month 2, year
        /// 2007. The time fields are left alone.
        /// </summary>
        public string fixedDate
        {
            set
            {
                int length = value.Length;
                int wDay = -1;
                int wMonth = -1;
                int year = -1;
                // Any exception while slicing or converting is swallowed, for example a slash-free
                // string shorter than four characters making Substring throw, and _Time stays as
                // it was.
                try
                {
                    int startIndex = value.IndexOf("/");
                    if (startIndex != -1)
                    {
                        string str = value.Substring(0, startIndex);
                        wDay = System.ConvertExtend.ToInt32((object)str);
                        string s1 = value.Substring(startIndex + 1);
                        int num = s1.IndexOf("/");
                        if (num != -1)
                        {
                            string s2 = s1.Substring(0, num);
                            wMonth = System.ConvertExtend.ToInt32((object)s2);
                            string s3 = s1.Substring(num + 1);
                            year = System.ConvertExtend.ToInt32((object)s3);
                            // Two-digit years are read as 20xx, while a year of 100 or more is
                            // kept as written.
                            if (year < 100)
                                year += 2000;
                        }
                    }
                    else
                    {

                        string s = value.Substring(0, 2);
                        wDay = System.ConvertExtend.ToInt32((object)s);
                        string s1 = value.Substring(2, 2);
                        wMonth = System.ConvertExtend.ToInt32((object)s1);
                        string s2 = value.Substring(4);
                        year = System.ConvertExtend.ToInt32((object)s2);
                        if (year < 100)
                            year += 2000;
                    }
                    // A value with only one slash never sets year, so it is rejected here without
                    // touching _Time.
                    if (year == -1)
                        return;
                    this._Time.wDay = (ushort)wDay;
                    this._Time.wYear = (ushort)year;
                    this._Time.wMonth = (ushort)wMonth;
                }
                catch
                {
                }
            }
        }

        public string time
        {
            get
            {
                // Each part is zero-padded to two digits, so hour 7, minute 5, second 9 reads
                // "07:05:09".
                string str = this._Time.wHour.ToString("D2") + ":" + this._Time.wMinute.ToString("D2") + ":" + this._Time.wSecond.ToString("D2");
                return str;
            }
            // Expects hour:minute:second, so "7:5:9" sets 7, 5 and 9. With fewer than two colons
            // wSecond stays -1 and the check below discards the value.
            set
            {
                int length = value.Length;
                int wHour = -1;
                int wMinute = -1;
                int wSecond = -1;
                try
                {
                    int startIndex = value.IndexOf(":");
                    if (startIndex != -1)
                    {
                        string str = value.Substring(0, startIndex);
                        wHour = System.ConvertExtend.ToInt32((object)str);
                        string s1 = value.Substring(startIndex + 1);
                        int num = s1.IndexOf(":");
                        if (num != -1)
                        {
                            string s2 = s1.Substring(0, num);
                            wMinute = System.ConvertExtend.ToInt32((object)s2);
                            string s3 = s1.Substring(num + 1);
                            wSecond = System.ConvertExtend.ToInt32((object)s3);
                        }
                    }
                    if (wSecond == -1)
                        return;
                    this._Time.wHour = (ushort)wHour;
                    this._Time.wMinute = (ushort)wMinute;
                    this._Time.wSecond = (ushort)wSecond;
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// First tries year-first positions (yyyy at 0, MM at 5, dd at 8). Only if that attempt
        /// throws does it try day-first positions (dd at 0, MM at 3, yyyy at 6). Both read HH, mm
        /// and ss at 11, 14 and 17, and neither checks the separator characters. Example:
        /// "2007/03/15 08:30:00" gives year 2007, month 3, day 15 and 08:30:00.
        /// </summary>
        public string layout
        {
            set
            {
                int wDay = -1;
                int wMonth = -1;
                int wYear = -1;
                int wHour = -1;
                int wMinute = -1;
                int wSecond = -1;
                bool flag = false;
                try
                {
                    wYear = System.ConvertExtend.ToInt32((object)value.Substring(0, 4));
                    wMonth = System.ConvertExtend.ToInt32((object)value.Substring(5, 2));
                    wDay = System.ConvertExtend.ToInt32((object)value.Substring(8, 2));
                    wHour = System.ConvertExtend.ToInt32((object)value.Substring(11, 2));
                    wMinute = System.ConvertExtend.ToInt32((object)value.Substring(14, 2));
                    wSecond = System.ConvertExtend.ToInt32((object)value.Substring(17, 2));
                    flag = true;
                }
                catch
                {
                    try
                    {
                        wDay = System.ConvertExtend.ToInt32((object)value.Substring(0, 2));
                        wMonth = System.ConvertExtend.ToInt32((object)value.Substring(3, 2));
                        wYear = System.ConvertExtend.ToInt32((object)value.Substring(6, 4));
                        wHour = System.ConvertExtend.ToInt32((object)value.Substring(11, 2));
                        wMinute = System.ConvertExtend.ToInt32((object)value.Substring(14, 2));
                        wSecond = System.ConvertExtend.ToInt32((object)value.Substring(17, 2));
                        flag = true;
                    }
                    catch
                    {
                    }
                }
                // A string shorter than 19 characters makes Substring(17, 2) throw in both
                // attempts, so flag stays false and _Time is left unchanged.
                if (!flag)
                    return;
                this._Time.wYear = (ushort)wYear;
                this._Time.wMonth = (ushort)wMonth;
                this._Time.wDay = (ushort)wDay;
                this._Time.wHour = (ushort)wHour;
                this._Time.wMinute = (ushort)wMinute;
                this._Time.wSecond = (ushort)wSecond;
            }
        }

        /// <summary>
        /// Whole seconds between _Time and baseTime; times before baseTime are negative. Example:
        /// one day and one minute past baseTime gives 86400 + 60 = 86460. The getter throws if
        /// _Time does not form a valid date.
        /// </summary>
        public long seconds
        {
            get
            {
                double totalSeconds = new System.DateTime((int)this._Time.wYear, (int)this._Time.wMonth, (int)this._Time.wDay, (int)this._Time.wHour, (int)this._Time.wMinute, (int)this._Time.wSecond).Subtract(MySimpleTime.baseTime).TotalSeconds;
                return (long)totalSeconds;
            }
            set
            {
                // Rebuilds the six date and time fields from whole seconds. wMilliseconds and
                // wDayOfWeek keep their previous values.
                System.DateTime dateTime = new System.DateTime(2006, 1, 1).AddSeconds((double)value);
                this._Time.wYear = (ushort)dateTime.Year;
                this._Time.wMonth = (ushort)dateTime.Month;
                this._Time.wDay = (ushort)dateTime.Day;
                this._Time.wHour = (ushort)dateTime.Hour;
                this._Time.wMinute = (ushort)dateTime.Minute;
                this._Time.wSecond = (ushort)dateTime.Second;
            }
        }

        /// <summary>
        /// Builds a DateTime of kind Unspecified from the six date and time fields, dropping
        /// milliseconds. It throws ArgumentOutOfRangeException if any field is out of range.
        /// </summary>
        public System.DateTime dateTime
        {
            get
            {
                System.DateTime dateTime = new System.DateTime((int)this._Time.wYear, (int)this._Time.wMonth, (int)this._Time.wDay, (int)this._Time.wHour, (int)this._Time.wMinute, (int)this._Time.wSecond);
                return dateTime;
            }
        }

        /// <summary>
        /// The sign of the seconds difference gives the order and its size is the gap in seconds. A
        /// null or non-MySimpleTime argument, or an invalid date in either value, lands in the
        /// catch and returns -1.
        /// </summary>
        public int CompareTo(object obj)
        {
            try
            {
                MySimpleTime mySimpleTime = (MySimpleTime)obj;
                return (int)(this.seconds - mySimpleTime.seconds);
            }
            catch
            {
                return -1;
            }
        }

        /// <summary>
        /// Field order and types must stay as they are, because the struct is marshalled by ref to
        /// the Win32 calls, which expect eight consecutive 16-bit values.
        /// </summary>
        public struct SystemTime
        {
            public ushort wYear;
            public ushort wMonth;
            public ushort wDayOfWeek;
            public ushort wDay;
            public ushort wHour;
            public ushort wMinute;
            public ushort wSecond;
            public ushort wMilliseconds;
        }
    }
}

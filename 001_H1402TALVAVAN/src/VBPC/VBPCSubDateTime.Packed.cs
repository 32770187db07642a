using System;
using System.Collections.Generic;
using System.Globalization;

namespace Telveria.Protocol.VBPC
{
    /// <summary>
    /// The 5 byte packed form of the date and time used inside the VBPC binary elements
    /// (year 12 bits, month 4, day 5, hour 5, minute 6, second 6, most significant first).
    /// </summary>
    public partial class VBPCDateTime
    {
        /// <summary>bytes of the packed form</summary>
        public const int LENGTH = 5;

        const string StandardFormat = "yyyy-MM-dd HH:mm:ss";

        /// <summary/>
        public static implicit operator VBPCDateTime(DateTime value)
        {
            VBPCDateTime t = new VBPCDateTime();
            t.DateTime = value;
            return t;
        }

        /// <summary/>
        public DateTime ToDateTime()
        {
            return this.DateTime;
        }

        /// <summary>decodes the packed form at the start of the buffer</summary>
        public void SkipDecode(byte[] buffer)
        {
            this.decode(buffer, 0);
        }

        /// <summary>decodes the packed form at pos</summary>
        public void decode(byte[] buffer, int pos)
        {
            ulong v = 0;
            for (int i = 0; i < LENGTH; i++) v = (v << 8) | buffer[pos + i];
            this.Seconds = (byte)(v & 0x3F);
            this.Minute = (byte)((v >> 6) & 0x3F);
            this.Hour = (byte)((v >> 12) & 0x1F);
            this.Day = (byte)((v >> 17) & 0x1F);
            this.Month = (byte)((v >> 22) & 0x0F);
            this.Year = (int)((v >> 26) & 0xFFF);
        }

        /// <summary>encodes the packed form at pos</summary>
        public void encode(byte[] buffer, int pos)
        {
            ulong v = ((ulong)(this.Year & 0xFFF) << 26) | ((ulong)(this.Month & 0x0F) << 22) | ((ulong)(this.Day & 0x1F) << 17)
                | ((ulong)(this.Hour & 0x1F) << 12) | ((ulong)(this.Minute & 0x3F) << 6) | (ulong)(this.Seconds & 0x3F);
            for (int i = LENGTH - 1; i >= 0; i--, v >>= 8) buffer[pos + i] = (byte)v;
        }

        /// <summary>the time as the instrument's time string</summary>
        public string ToTimeString()
        {
            return "date=" + this.DateTime.ToString("yyyy-MM-ddTHH:mm:ss", CultureInfo.InvariantCulture);
        }

        /// <summary/>
        public string StandardDateString
        {
            get { return this.DateTime.ToString(StandardFormat, CultureInfo.InvariantCulture); }
        }

        /// <summary>reads a StandardDateString</summary>
        public static DateTime FromStandardString(string value)
        {
            return DateTime.ParseExact(value, StandardFormat, CultureInfo.InvariantCulture);
        }

        /// <summary>true when one of the daylight saving periods holds the time (the years are ignored)</summary>
        public bool IsDaylightSavingTime(List<VBPCDaylightSaving> dst)
        {
            if (dst == null) return false;
            foreach (VBPCDaylightSaving item in dst)
                if (item.IsDaylightSavingTime(this.DateTime, true)) return true;
            return false;
        }
    }

    /// <summary/>
    public static class VBPCTimeZoneIDExtend
    {
        /// <summary>the system time zone of an instrument time zone (UTC when the system has none of that name)</summary>
        public static TimeZoneInfo GetVBPCTimeZone(this VBPCTimeZoneID id)
        {
            try
            {
                return TimeZoneInfo.FindSystemTimeZoneById(id.ToString().Replace('_', ' ') + " Standard Time");
            }
            catch (Exception)
            {
                return TimeZoneInfo.Utc;
            }
        }
    }
}

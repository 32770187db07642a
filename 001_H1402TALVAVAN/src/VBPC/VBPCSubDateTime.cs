using System;
using System.Globalization;
using Telveria.Common.IO;

namespace Telveria.Protocol.VBPC
{
    /// <summary>
    /// A class to manipulate and retrieve the date and time from the message
    /// to be encoded for the VB424 devices. The interface provides a
    /// single method <see cref="VBPCDateTime.decode"/> to be called when we are decoding the data 
    /// from a remote producer and <see cref="VBPCDateTime.encode"/> for retrieving the data from the 
    /// DateTime structure into a byte array.
    /// </summary>
    public partial class VBPCDateTime : VBPCSub, IComparable<VBPCDateTime>
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public VBPCDateTime() : base() { }

        /// <summary>
        /// returns description
        /// </summary>
        public override string ToString()
        {
            string trace = "Time: " + this.Hour.ToString("00");
            trace += ":" + this.Minute.ToString("00");
            trace += ":" + this.Seconds.ToString("00");

            trace += " Date: " + this.Month.ToString("00");
            trace += "/" + this.Day.ToString("00");
            trace += "/" + this.Year;
            return trace;
        }//ToString

        /// <summary>
        /// decode method for decoding the Byte array containing the DateTime information.
        /// parameter passed was the byte array followed by the length of the byte array.
        /// </summary>
        public override bool decode(SlipStream data, UInt16 ProtocolID)
        {
			base.decode(data, ProtocolID);
            this._year = (byte)data.Read(0);		// Year
            this._month = (byte)data.Read(0);	// Month
            this._day = (byte)data.Read(0);	// Day
            this._hour = (byte)data.Read(0);		// Hours
            this._minute = (byte)data.Read(0);		// Mins
            this._seconds = (byte)data.Read(0);		// Seconds
            return true;
        }//decode

        /// <summary>
        /// This method is used for retreiving the DateTime data from a DateTime structure
        /// into a byte array and is used for the sending side of the Header packet. 
        /// It returns a byte array containing the rearanged date time values. 
        /// </summary>
        public override bool encode(ref SlipStream data, UInt16 ProtocolID)
        {
			base.encode(ref data, ProtocolID);

			data.Write(this._year);
			data.Write(this._month);
			data.Write(this._day);
			data.Write(this._hour);
			data.Write(this._minute);
			data.Write(this._seconds);

            return true;
        }//encode

        /// <summary/>
        public int Year
        {
            get { return this._year + 2000; }
            set { this._year = (Byte)(value - 2000); }
        }//Year
        /// <summary/>
        public Byte Month
        {
            get { return this._month; }
            set { this._month = value; }
        }//Month
        /// <summary/>
        public Byte Day
        {
            get { return this._day; }
            set { this._day = value; }
        }//Day
        /// <summary/>
        public Byte Hour
        {
            get { return this._hour; }
            set { this._hour = value; }
        }//Hour
        /// <summary/>
        public Byte Minute
        {
            get { return this._minute; }
            set { this._minute = value; }
        }//Minute
        /// <summary/>
        public Byte Seconds
        {
            get { return this._seconds; }
            set { this._seconds = value; }
        }//Seconds

        /// <summary/>
        public DateTime DateTime
        {
            get { return new DateTime(this.Year, this.Month, this.Day, this.Hour, this.Minute, this.Seconds); }
            set
            {
                DateTime t = value;
                this.Year = t.Year;
                
                this.Month = (Byte)t.Month;
                this.Day = (Byte)t.Day;

                this.Hour = (Byte)t.Hour;
                this.Minute = (Byte)t.Minute;
                this.Seconds = (Byte)t.Second;
            }
        }//DateTime

        /// <summary/>
        public string DateTimeStandard
        {
            get { return this.DateTime.ToString(CultureInfo.InstalledUICulture); }
            set
            {
                DateTime result;
                if (DateTime.TryParse(value, out result) || DateTime.TryParse(value, CultureInfo.InstalledUICulture, DateTimeStyles.None, out result))
                    this.DateTime = result;
            }
        }//DateTimeStandard

        /// <summary/>
        public string DateTimeShort
        {
            get { return this.DateTime.ToShortDateString() + " " + this.DateTime.ToString("HH:mm:ss"); }
        }//DateTimeShort

        /// <summary/>
        public int CompareTo(VBPCDateTime other)
        {
            return this.DateTime.CompareTo(other.DateTime);
        }//CompareTo

        /// <summary/>
        byte _year, _month, _day, _hour, _minute, _seconds; //Time

    }
}

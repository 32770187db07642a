using System;
using Telveria.Common.IO;

namespace Telveria.Protocol.VBPC
{
    /// <summary>
    /// Set unlock customization information
    /// </summary>
    public class VBPCUnlockFeature : VBPCSub
    {
        private VBPCUnlockFeatureType featureType;
        private byte bitSet;
        private byte year;
        private byte month;
        private byte day;
        private bool expired;

        /// <summary>
        ///  Default Constructor.
        /// </summary>
        public VBPCUnlockFeature() { }

        public override string ToString()
        {
            return "";
        }

        public override bool decode(SlipStream data, UInt16 ProtocolID)
        {
            return true;
        }

        public override bool encode(ref SlipStream data, UInt16 ProtocolID)
        {
            return true;
        }

        #region Properties

        public VBPCUnlockFeatureType FeatureType
        {
            get { return featureType; }
            set { featureType = value; }
        }

        public byte BitSet
        {
            get { return bitSet; }
            set { bitSet = value; }
        }

        public int Year
        {
            get { return year; }     // 0-50; year = 2050 - year
            set { this.year = (byte)value; }
        }

        public byte Month
        {
            get { return month; }     // 0-11; month = 11 - month
            set { this.month = value; }
        }

        public byte Day
        {
            get { return day; }       // 0-30; day = 30 - day
            set { this.day = value; }
        }

        public bool Expired
        {
            get { return expired; }
            set { expired = value; }
        }

        public UInt32 BitSetValue
        {
            get { return 0; }
            set { }
        }

        private static DateTime expireDate = new DateTime(2000, 1, 1, 23, 59, 59);
        public DateTime ExpireDate
        {
            get
            {
                return expireDate;
            }
            set
            {
                expireDate = value;
            }
        }
        public bool NoExpireDate
        {
            get { return true; }
            set { }
        }

        #endregion
    }
}

/*
 * Describes one unlockable feature as a six-byte record: feature type, bit number, year, month and
 * day bytes, and an expired flag. decode and encode copy those bytes in that order. It derives
 * from VBPCSub and carries no type attribute. BitSetValue and NoExpireDate interpret the raw
 * bytes, while ExpireDate is kept apart from them.
 */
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
            // NoExpireDate comes from the date bytes, but the printed date comes from the separate
            // expireDate field.
            return "Feature " + featureType + " bits " + bitSet + (NoExpireDate ? " no expiry" : " expires " + ExpireDate.ToShortDateString()) + (expired ? " (expired)" : "");
        }

        public override bool decode(SlipStream data, UInt16 ProtocolID)
        {
            // Exactly six bytes are consumed, and any nonzero sixth byte counts as expired.
            byte[] b = data.deserializeBytes(6);
            featureType = (VBPCUnlockFeatureType)b[0];
            bitSet = b[1];
            year = b[2];
            month = b[3];
            day = b[4];
            expired = b[5] != 0;
            return true;
        }

        public override bool encode(ref SlipStream data, UInt16 ProtocolID)
        {
            data.append(new byte[] { (byte)featureType, bitSet, year, month, day, (byte)(expired ? 1 : 0) });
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
            // The int is cast to byte, so values outside 0 to 255 wrap; for example, 300 is stored
            // as 44.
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

        // the bit set is a bit number: its value is that bit
        public UInt32 BitSetValue
        {
            // Turns the bit number into a mask: bitSet 3 gives 8. The shift count is taken modulo
            // 32, so bitSet 33 gives 2.
            get { return (UInt32)1 << bitSet; }
            // Stores the position of the highest set bit by halving until the value is 1 or less.
            // For example, 8 gives 3, 12 also gives 3, and both 0 and 1 give 0.
            set { bitSet = 0; while (value > 1) { value >>= 1; bitSet++; } }
        }

        /// <summary>
        /// Neither decode nor encode touches this field, so it does not follow the year, month and
        /// day bytes unless a caller sets it.
        /// </summary>
        private DateTime expireDate = new DateTime(2000, 1, 1, 23, 59, 59);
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
        // no expiry: year, month and day all 0
        public bool NoExpireDate
        {
            get { return year == 0 && month == 0 && day == 0; }
            // Assigning false leaves the date bytes unchanged.
            set { if (value) { year = 0; month = 0; day = 0; } }
        }

        #endregion
    }
}

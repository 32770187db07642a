using System;
using System.Text;

namespace Telveria.Common.CRC {
    public class CRC32 {
        /// <summary>
        /// CRC32 Polynomial
        /// </summary>
        private const int CRC32_POLY = 0x04C11DB7;
        /// <summary>
        /// Flag for whether the lookup tables have been setup.
        /// </summary>
        private static bool _CRCSetup = false;
        /// <summary>
        /// Object to lock CRC32Table when building the CRC32.
        /// </summary>
        private readonly object _LockObject = new object();
        /// <summary>
        /// Array to store the look up values as the CRC is calculated.
        /// </summary>
        private static readonly uint[] CRC32Table = new uint[256];
        /// <summary>
        /// The current CRC value.
        /// </summary>
        private uint _CRCInfo = 0xFFFFFFFF;

        /// <summary>
        /// Default constructor.
        /// </summary>
        public CRC32() {
            // Build up the lookup table if required.
            if (!_CRCSetup) {
                lock (_LockObject) {
                    // Recheck just in case.
                    if (!_CRCSetup) {
                        // For every possible input value.
                        for (int i = 0; i < 256; i++) {
                            uint lValue = (uint)(i << 24);
                            for (int j = 8; j > 0; j--) {
                                lValue = ((lValue & 0x80000000) == 0x80000000) ? (lValue << 1) ^ CRC32_POLY : (lValue << 1);
                            }
                            CRC32Table[i] = lValue;
                        }
                        _CRCSetup = true;
                    }
                }
            }
        }

        public override string ToString() {
            return String.Format("{0:x2}", _CRCInfo);
        }

        /// <summary>
        /// Returns the current CRC value.
        /// </summary>
        public uint CRC {
            get { return _CRCInfo; }
        }

        /// <summary>
        /// Get the Bytes from the CRC.
        /// </summary>
        public Byte[] GetBytes {
            get {
                byte[] lData = new byte[4];
                lData[0] = (byte)((CRC >> 24) & 0xFF);
                lData[1] = (byte)((CRC >> 16) & 0xFF);
                lData[2] = (byte)((CRC >> 8) & 0xFF);
                lData[3] = (byte)(CRC & 0xFF);
                return lData;
            }
        }

        /// <summary>
        /// Update the CRC value with the new data value.
        /// </summary>
        /// <param name="data">New data to add, length of data assumed to be the length of the array.</param>
        /// <remarks>Null data byte arrays are simply ignored.</remarks>
        public void Add(byte[] data) {
            // Ignore null data.
            if (data != null) {
                uint lCRCValue = _CRCInfo;
                // Apply all new data to the CRC.
                int lLength = data.Length;
                for (int x = 0; x < lLength; x++) {
                    lCRCValue = (lCRCValue << 8) ^ CRC32Table[(lCRCValue >> 24) ^ data[x]];
                }
                _CRCInfo = lCRCValue;
            }
        }

        /// <summary>
        /// Update the CRC value with the new data value.
        /// </summary>
        /// <param name="data">New data to add.</param>
        /// <param name="start">Start position within the array from which to work.</param>
        /// <param name="len">Number of bytes to use.</param>
        /// <remarks>Null data byte arrays are simply ignored.</remarks>
        public void Add(byte[] data, int start, int len) {
            // Ignore null data.
            if (data != null) {
                uint lCRCValue = _CRCInfo;
                // Apply all new data to the CRC.
                int lLength = start + len;
                for (int x = start; x < lLength; x++) {
                    lCRCValue = (lCRCValue << 8) ^ CRC32Table[(lCRCValue >> 24) ^ data[x]];
                }
                _CRCInfo = lCRCValue;
            }
        }

        /// <summary>
        /// Update the CRC value with the new data value.
        /// </summary>
        /// <param name="data">New data to add, length assumed to be the length of the String.</param>
        public void Add(string data) {
            byte[] lData = System.Text.Encoding.ASCII.GetBytes(data);
            Add(lData);
        }

        /// <summary>
        /// Update the CRC value with the new data value.
        /// </summary>
        /// <param name="data">New data to add, length of data assumed to be the length of the array.</param>
        /// <remarks>Null data byte arrays are simply ignored.<br />
        /// Shift 7 bits, not 8. Used for Profibus FCS.
        /// </remarks>
        public void Add7Bit(byte[] data) {
            // Ignore null data.
            if (data != null) {
                uint lCRCValue = _CRCInfo;
                // Apply all new data to the CRC.
                int lLength = data.Length;
                for (int x = 0; x < lLength; x++) {
                    lCRCValue = (lCRCValue << 7) ^ CRC32Table[(lCRCValue >> 24) ^ data[x]];
                }
                _CRCInfo = lCRCValue;
            }
        }

        /// <summary>
        /// Update the CRC value with the new data value.
        /// </summary>
        /// <param name="data">New data to add.</param>
        /// <param name="start">Start position within the array from which to work.</param>
        /// <param name="len">Number of bytes to use.</param>
        /// <remarks>Null data byte arrays are simply ignored.<br />
        /// Shift 7 bits, not 8. Used for Profibus FCS.
        /// </remarks>
        public void Add7Bit(byte[] data, int start, int len) {
            // Ignore null data.
            if (data != null) {
                uint lCRCValue = _CRCInfo;
                // Apply all new data to the CRC.
                int lLength = start + len;
                for (int x = start; x < lLength; x++) {
                    lCRCValue = (lCRCValue << 7) ^ CRC32Table[(lCRCValue >> 24) ^ data[x]];
                }
                _CRCInfo = lCRCValue;
            }
        }

        /// <summary>
        /// Add a given string to the CRC32 and return the current CRC value.
        /// </summary>
        /// <param name="data">newdata to add, length assumed to be the length of the String.</param>
        /// <returns>The CRC as HEX formatted string.</returns>
        public string CRC32String(string data) {
            // Convert to a byte array.
            byte[] lData = System.Text.Encoding.ASCII.GetBytes(data);
            Add(lData);
            return String.Format("{0:x2}", _CRCInfo);
        }

        /// <summary>
        /// Add a given byte array to the CRC32 and return the current CRC bytes.
        /// </summary>
        /// <param name="data">new data to add</param>
        /// <returns>The CRC bytes.</returns>
        public byte[] CRC32Bytes(byte[] data) {
            Add(data);
            return this.GetBytes;
        }

        /// <summary>
        /// Get the CRC for this data
        /// </summary>
        static public uint GetCRC(byte[] data) {
            CRC32 lCRC32 = new CRC32();
            lCRC32.Add(data);
            return lCRC32.CRC;
        }
    }
}

/*
 * Static helpers that serialise values into a caller-supplied byte array and read them back, each
 * call taking a position by ref and leaving it just past the bytes it wrote or read. Integers are
 * written most significant byte first, strings as UTF-8 ending in a zero byte, and floats in the
 * byte order BitConverter gives on the running machine. Doubles can also be stored as a 2-byte
 * power-of-two exponent followed by a fixed-width integer mantissa, with the exponent chosen by a
 * binary search. Nothing is tagged with a type or length, so reads must follow the same order and
 * widths as the writes.
 */
using System;
using System.Text;

namespace Telveria.Common.Data {
    public class StringFNs {
        /// <summary>
        /// Signed 24-bit range, -8388608 to 8388607; the unsigned pair below covers 0 to 16777215.
        /// </summary>
        public const int MAX_VALUE_INT24 = 0x7FFFFF;
        public const int MIN_VALUE_INT24 = -0x800000;
        public const int MAX_VALUE_U_INT24 = 0xFFFFFF;
        public const int MIN_VALUE_U_INT24 = 0;

        /// <summary>
        /// Decode a null terminated UTF-8 string from the passed data array.
        /// </summary>
        /// <param name="data">Array from which the string should be read.</param>
        /// <param name="pos">The start position for the string, then moved to the next position after the null character.</param>
        public static string DecodeString(byte[] data, ref int pos) {
            // Scans forward to the zero byte, so the terminator is neither counted nor decoded;
            // with no zero byte before the array ends, the indexing throws
            // IndexOutOfRangeException.
            int lCount = 0;
            int lStart = pos;

            while (data[pos] != 0) {
                lCount++;
                pos++;
            }

            // Steps over the terminator so the next read starts on the following field.
            pos++;
            return System.Text.Encoding.UTF8.GetString(data, lStart, lCount);
        }

        /// <summary>
        /// How many bytes are required to encode this UTF-8 string?
        /// </summary>
        /// <param name="str">String to encode.</param>
        /// <returns>Number of bytes required.</returns>
        public static int EncodeDataLength(string str) {
            // Null still costs one byte, because EncodeData writes the terminator alone for null;
            // an empty string also gives 1.
            if (str == null) {
                return 1;
            } else {
                return System.Text.Encoding.UTF8.GetByteCount(str) + 1;
            }
        }

        /// <summary>
        /// Encode a UTF-8 string into a null terminated string.
        /// </summary>
        /// <param name="str">String to encode.</param>
        /// <param name="data">Data array in which to write the string</param>
        /// <param name="pos">Position within the array in which to write the string, updated to the next free position.</param>
        public static void EncodeData(string str, byte[] data, ref int pos) {
            // The caller must have sized the array, for example with EncodeDataLength, since bytes
            // are written without a bounds check of their own.
            if (str != null) {
                // A simple character copy.
                byte[] lUTF8 = System.Text.Encoding.UTF8.GetBytes(str);
                int lLength = lUTF8.Length;
                for (int i = 0; i < lLength; i++) {
                    data[pos++] = lUTF8[i];
                }
            }
            data[pos++] = 0;
        }

        public static byte BCDToByte(byte x) { // convert from BCD to binary
            // Each nibble is one decimal digit; for example 0x42 gives 4 * 10 + 2 = 42.
            return (byte)((((x & 0xF0) >> 4) * 10) + (x & 0x0F));
        }

        public static byte ByteToBCD(byte x) { // convert from binary to BCD
            // Tens go in the high nibble and units in the low one; 42 gives (4 << 4) | 2 = 0x42.
            return (byte)((x / 10 << 4) | (x % 10));
        }

        /// <summary>
        /// Reads the layout written by EncodeDataShort: a signed 16-bit exponent e, then a signed
        /// 16-bit mantissa m, giving m * 2^e. With e = -8 and m = 25600 the result is 100.
        /// </summary>
        public static double DecodeDouble(byte[] data, ref int pos) {
            double lValue = 1;

            // GetExpo
            Int16 lExpo = (Int16)(data[pos] << 8 | data[pos + 1]);
            pos += 2;
            lValue = Math.Pow(2, (int)lExpo);

            Int16 lStore = (Int16)(data[pos] << 8 | data[pos + 1]);
            pos += 2;
            return Convert.ToDouble(lStore) * lValue;
        }

        public static void EncodeDataShort(double value, byte[] data, ref int pos) {
            Int16 lExpo = FindBestExponentShort(value);

            // The exponent is written before the mantissa; the mantissa is value / 2^e truncated
            // toward zero, so bits below the chosen scale are lost.
            EncodeData(lExpo, data, ref pos);
            EncodeData((Int16)(value / Math.Pow(2, (int)lExpo)), data, ref pos);
        }

        public static void EncodeDataUShort(double value, byte[] data, ref int pos) {
            Int16 lExpo = FindBestExponentUShort(value);

            // Same layout as EncodeDataShort but with an unsigned 16-bit mantissa.
            EncodeData(lExpo, data, ref pos);
            EncodeData((UInt16)(value / Math.Pow(2, (int)lExpo)), data, ref pos);
        }

        public static void EncodeDataInt24(double value, byte[] data, ref int pos) {
            Int16 lExpo = FindBestExponentInt24(value);

            // The mantissa takes 3 bytes here, so the record is 5 bytes long rather than 4.
            EncodeData(lExpo, data, ref pos);
            EncodeData24((int)(value / Math.Pow(2, (int)lExpo)), data, ref pos);
        }

        public static void EncodeDataUInt24(double value, byte[] data, ref int pos) {
            Int16 lExpo = FindBestExponentUInt24(value);

            EncodeData(lExpo, data, ref pos);
            EncodeData24((uint)(value / Math.Pow(2, (int)lExpo)), data, ref pos);
        }

        public static void EncodeDataInt(double value, byte[] data, ref int pos) {
            Int16 lExpo = FindBestExponentInt(value);

            // Writes a 2-byte exponent then a 4-byte signed mantissa, 6 bytes in all.
            EncodeData(lExpo, data, ref pos);
            EncodeData((Int32)(value / Math.Pow(2, (int)lExpo)), data, ref pos);
        }

        public static void EncodeDataUInt(double value, byte[] data, ref int pos) {
            Int16 lExpo = FindBestExponentUInt(value);

            EncodeData(lExpo, data, ref pos);
            EncodeData((UInt32)(value / Math.Pow(2, (int)lExpo)), data, ref pos);
        }

        public static Int16 FindBestExponentShort(double maxValue) {
            return FindBestExponent(maxValue, (UInt32)0x7FFF);
        }

        public static Int16 FindBestExponentUShort(double maxValue) {
            return FindBestExponent(maxValue, (UInt32)0xFFFF);
        }

        public static Int16 FindBestExponentInt24(double maxValue) {
            // The limit 2^23 keeps the scaled magnitude strictly below 8388608, so it fits a
            // signed 24-bit field.
            return FindBestExponent(maxValue, (UInt32)Math.Pow(2, 23));
        }

        public static Int16 FindBestExponentUInt24(double maxValue) {
            return FindBestExponent(maxValue, (UInt32)Math.Pow(2, 24));
        }

        public static Int16 FindBestExponentInt(double maxValue) {
            return FindBestExponent(maxValue, (UInt32)0x7FFFFFFF);
        }

        public static Int16 FindBestExponentUInt(double maxValue) {
            return FindBestExponent(maxValue, (UInt32)0xFFFFFFFF);
        }

        /// <summary>
        /// Returns the exponent e for which |maxValue| / 2^e is as large as possible while its
        /// ceiling stays strictly below maxTargetValue. The loop finds the smallest n with ceil(2^n
        /// * |maxValue|) &gt;= maxTargetValue, and e = -(n - 1). For maxValue 100 and limit 32767,
        /// n = 8 gives 25600 (below) and n = 9 gives 51200, so n = 9 and e = -8, which scales 100
        /// to 25600.
        /// </summary>
        public static Int16 FindBestExponent(double maxValue, UInt32 maxTargetValue) {
            // Zero has no best scale (every power of two leaves it zero), so it gets exponent 0
            // directly.
            if (Math.Abs(maxValue - 0) <= 0) {
                return 0;
            }

            Int16 first = Int16.MinValue;
            Int16 last = Int16.MaxValue;

            while (first < last) {
                // The midpoint is computed in int arithmetic, so first and last being far apart
                // (up to 65535) does not overflow before the cast back to Int16.
                Int16 middle = (Int16)(first + ((last - first) / 2));
                if (Math.Ceiling(Math.Pow(2, (int)middle) * Math.Abs(maxValue)) < maxTargetValue) {
                    first = (Int16)(middle + 1);
                } else {
                    last = middle;
                }
            }
            return (Int16)(-(first - 1));
        }

        public unsafe static double DecodeFloat(byte[] data, ref int index) {
            double lResult = 0;

            // The four bytes are copied in stream order and then reinterpreted in the machine's
            // native byte order, which matches what EncodeFloat wrote on a machine of the same
            // endianness.
            Byte[] lValue = new Byte[] {data[index++],data[index++],data[index++],data[index++]};
            float lTemp;

            fixed (Byte* b = lValue) {
                lTemp = *(float*)b;
            }
            // Goes through the float's decimal text rather than widening directly, so for example
            // 0.1f comes back as 0.1 rather than 0.100000001490116.
            lResult = Double.Parse(lTemp.ToString());
            return lResult;
        }

        public static void EncodeFloat(double value, byte[] data, ref int pos) {
            float lf = (float)value;
            // BitConverter uses the machine's byte order, unlike the integer encoders in this
            // class, which are always big-endian.
            byte[] loc = BitConverter.GetBytes(lf);

            data[pos++] = loc[0];
            data[pos++] = loc[1];
            data[pos++] = loc[2];
            data[pos++] = loc[3];
        }

        public unsafe static double[] DecodeFloatArray(byte[] data, ref int pos) {
            // Returns null when the array is null or fewer than four bytes remain.
            if (data == null || data.Length - pos < 4) { return null; }
            
            // No count is stored, so every whole 4-byte group from pos to the end of the array is
            // taken as one float; 1 to 3 trailing bytes stay unread and pos stops before them.
            int lLength = (data.Length - pos) / 4; // Calculate the length of the array
            double[] lValues = new double[lLength];
            Byte[] lBytes = new Byte[4];
            float lTemp;

            for (int x = 0, lIndex = 0; x < lLength; x++) {
                lBytes[0] = data[pos++];
                lBytes[1] = data[pos++];
                lBytes[2] = data[pos++];
                lBytes[3] = data[pos++];

                fixed (Byte* b = lBytes) {
                    lTemp = *(float*)b;
                }

                // Widened directly from float, not through text as DecodeFloat does, so values
                // such as 0.1f keep their binary error here.
                lValues[lIndex++] = lTemp;
            }


            return lValues;
        }

        public static void EncodeFloatArray(double[] value, byte[] data, ref int pos) {
            // No length prefix is written, so the decoder depends on the array ending right after
            // the floats; a null array writes nothing.
            if (value != null) {
                int lLength = value.Length;
                float lValue;
                for (int lIndex = 0; lIndex < lLength; lIndex++) {
                    lValue = (float)value[lIndex];
                    byte[] loc = BitConverter.GetBytes(lValue);

                    data[pos++] = loc[0];
                    data[pos++] = loc[1];
                    data[pos++] = loc[2];
                    data[pos++] = loc[3];
                }
            }
        }

        public static long DecodeLong(byte[] data, ref int pos) {
            // Big-endian: the first byte goes to the top 8 bits, for example bytes 00 .. 00 01
            // give 1.
            long retval = ((long)data[pos] << 56) | ((long)data[pos + 1] << 48) | ((long)data[pos + 2] << 40) | ((long)data[pos + 3] << 32) | ((long)data[pos + 4] << 24) | ((long)data[pos + 5] << 16) | ((long)data[pos + 6] << 8) | ((long)data[pos + 7]);
            pos += 8;
            return retval;
        }

        public static ulong DecodeULong(byte[] data, ref int pos) {
            ulong retval = ((ulong)data[pos] << 56) | ((ulong)data[pos + 1] << 48) | ((ulong)data[pos + 2] << 40) | ((ulong)data[pos + 3] << 32) | ((ulong)data[pos + 4] << 24) | ((ulong)data[pos + 5] << 16) | ((ulong)data[pos + 6] << 8) | ((ulong)data[pos + 7]);
            pos += 8;
            return retval;
        }

        public static void EncodeData(long value, byte[] data, ref int pos) {
            data[pos++] = (byte)((value >> 56) & 0xFF);
            data[pos++] = (byte)((value >> 48) & 0xFF);
            data[pos++] = (byte)((value >> 40) & 0xFF);
            data[pos++] = (byte)((value >> 32) & 0xFF);
            data[pos++] = (byte)((value >> 24) & 0xFF);
            data[pos++] = (byte)((value >> 16) & 0xFF);
            data[pos++] = (byte)((value >> 8) & 0xFF);
            data[pos++] = (byte)(value & 0xFF);
        }

        public static void EncodeData(ulong value, byte[] data, ref int pos) {
            data[pos++] = (byte)((value >> 56) & 0xFF);
            data[pos++] = (byte)((value >> 48) & 0xFF);
            data[pos++] = (byte)((value >> 40) & 0xFF);
            data[pos++] = (byte)((value >> 32) & 0xFF);
            data[pos++] = (byte)((value >> 24) & 0xFF);
            data[pos++] = (byte)((value >> 16) & 0xFF);
            data[pos++] = (byte)((value >> 8) & 0xFF);
            data[pos++] = (byte)(value & 0xFF);
        }

        public static int DecodeInt(byte[] data, ref int pos) {
            // The shifted bytes do not overlap, so + acts as |; a first byte of 0x80 or more lands
            // in the sign bit and gives a negative result.
            int retval = ((data[pos] << 24) + (data[pos + 1] << 16) + ((data[pos + 2] << 8)) + (data[pos + 3]));
            pos += 4;
            return retval;
        }

        public static UInt32 DecodeUInt(byte[] data, ref int pos) {
            UInt32 retval = (UInt32)((data[pos] << 24) + (data[pos + 1] << 16) + ((data[pos + 2] << 8)) + (data[pos + 3]));
            pos += 4;
            return retval;
        }

        public static void EncodeData(int value, byte[] data, ref int pos) {
            data[pos++] = (byte)((value >> 24) & 0xFF);
            data[pos++] = (byte)((value >> 16) & 0xFF);
            data[pos++] = (byte)((value >> 8) & 0xFF);
            data[pos++] = (byte)(value & 0xFF);
        }

        public static void EncodeData(uint value, byte[] data, ref int pos) {
            data[pos++] = (byte)((value >> 24) & 0xFF);
            data[pos++] = (byte)((value >> 16) & 0xFF);
            data[pos++] = (byte)((value >> 8) & 0xFF);
            data[pos++] = (byte)(value & 0xFF);
        }

        public static byte DecodeByte(byte[] data, ref int pos) {
            return data[pos++];
        }

        public static void EncodeData(byte value, byte[] data, ref int pos) {
            data[pos++] = value;
        }

        public static Int16 DecodeShort(byte[] data, ref int pos) {
            // Combines in int, then the cast keeps the low 16 bits, so FF FE reads as -2.
            Int16 retval = (Int16)((data[pos] << 8) + (data[pos + 1]));
            pos += 2;
            return retval;
        }

        public static UInt16 DecodeUShort(byte[] data, ref int pos) {
            UInt16 retval = (UInt16)((data[pos] << 8) + (data[pos + 1]));
            pos += 2;
            return retval;
        }

        public static void EncodeData(Int16 value, byte[] data, ref int pos) {
            data[pos++] = (byte)((value >> 8) & 0xFF);
            data[pos++] = (byte)(value & 0xFF);
        }

        public static void EncodeData(UInt16 value, byte[] data, ref int pos) {
            data[pos++] = (byte)((value >> 8) & 0xFF);
            data[pos++] = (byte)(value & 0xFF);
        }

        public static bool DecodeBool(byte[] data, ref int pos) {
            // Booleans take two bytes; any nonzero value reads as true, not only the 0x0001 that
            // EncodeData(bool) writes.
            Int16 lValue = (Int16)((data[pos] << 8) + (data[pos + 1]));
            pos += 2;
            if (lValue != 0) {
                return true;
            } else {
                return false;
            }
        }

        public static void EncodeData(bool value, byte[] data, ref int pos) {
            if (value) {
                EncodeData((UInt16)1, data, ref pos);
            } else {
                EncodeData((UInt16)0, data, ref pos);
            }
        }

        public static int DecodeInt24(byte[] data, ref int pos) {
            int retval = (data[pos] << 16) | (data[pos + 1] << 8) | (data[pos + 2]);
            // Sign extension: when the top bit of the 24-bit value is set, the upper byte is
            // filled with ones, so FF FF FE gives -2 rather than 16777214.
            if ((data[pos] & 0x80) == 0x80) {
                // Set the leading bit if this is negative.
                retval |= unchecked((int)0xFF000000);
            }
            pos += 3;
            return retval;
        }

        public static UInt32 DecodeUInt24(byte[] data, ref int pos) {
            UInt32 retval = (UInt32)((data[pos] << 16) | (data[pos + 1] << 8) | (data[pos + 2]));
            pos += 3;
            return retval;
        }

        public static void EncodeData24(int value, byte[] data, ref int pos) {
            // Only the low 24 bits are written; -2 becomes FF FF FE, which DecodeInt24 turns back
            // into -2.
            data[pos++] = (byte)((value >> 16) & 0xFF);
            data[pos++] = (byte)((value >> 8) & 0xFF);
            data[pos++] = (byte)(value & 0xFF);
        }

        public static void EncodeData24(uint value, byte[] data, ref int pos) {
            data[pos++] = (byte)((value >> 16) & 0xFF);
            data[pos++] = (byte)((value >> 8) & 0xFF);
            data[pos++] = (byte)(value & 0xFF);
        }

        public static UInt64 DecodeUInt64(byte[] data, ref int pos) {
            // Same big-endian layout as DecodeULong. The reads rely on C# evaluating the operands
            // left to right, so each pos++ takes the next byte in order.
            return (((UInt64)data[pos++]) << 56) | (((UInt64)data[pos++]) << 48) | (((UInt64)data[pos++]) << 40) | (((UInt64)data[pos++]) << 32) | (((UInt64)data[pos++]) << 24) | (((UInt64)data[pos++]) << 16) | (((UInt64)data[pos++]) << 8) | data[pos++];
        }

        public static Int64 DecodeInt64(byte[] data, ref int pos) {
            return (Int64)((((UInt64)data[pos++]) << 56) | (((UInt64)data[pos++]) << 48) | (((UInt64)data[pos++]) << 40) | (((UInt64)data[pos++]) << 32) | (((UInt64)data[pos++]) << 24) | (((UInt64)data[pos++]) << 16) | (((UInt64)data[pos++]) << 8) | data[pos++]);
        }

        public static void EncodeData(TimeSpan value, byte[] data, ref int pos) {
            // Days go into 2 bytes and hours, minutes and seconds into 1 byte each; milliseconds
            // and smaller ticks are not stored, so decoding drops them.
            EncodeData((UInt16)value.Days, data, ref pos);
            EncodeData((byte)value.Hours, data, ref pos);
            EncodeData((byte)value.Minutes, data, ref pos);
            EncodeData((byte)value.Seconds, data, ref pos);
        }

        public static TimeSpan DecodeTimeSpan(byte[] data, ref int pos) {
            Int32 lDays = DecodeUShort(data, ref pos);
            Int32 lHours = DecodeByte(data, ref pos);
            Int32 lMinutes = DecodeByte(data, ref pos);
            Int32 lSeconds = DecodeByte(data, ref pos);
            return new TimeSpan(lDays, lHours, lMinutes, lSeconds);
        }

        public static Int64 LittleEndian(Int64 value) {
            // Reverses the eight bytes, so 0x0102030405060708 becomes 0x0807060504030201. The
            // first term is masked because >> on a signed value copies in the sign bit.
            Int64 retval = ((value >> 56) & 0xFFL)    |
                    ((value <<  40) & 0x00FF000000000000L) |
                    ((value <<  24) & 0x0000FF0000000000L) |
                    ((value <<   8) & 0x000000FF00000000L) |
                    ((value >>   8) & 0x00000000FF000000L) |
                    ((value >>  24) & 0x0000000000FF0000L) |
                    ((value >>  40) & 0x000000000000FF00L) |
                    ((value << 56));
            return retval;
        }

        public static UInt64 LittleEndian(UInt64 value) {
            UInt64 retval = ((value >> 56)) |
                    ((value << 40) & 0x00FF000000000000L) |
                    ((value << 24) & 0x0000FF0000000000L) |
                    ((value << 8) & 0x000000FF00000000L) |
                    ((value >> 8) & 0x00000000FF000000L) |
                    ((value >> 24) & 0x0000000000FF0000L) |
                    ((value >> 40) & 0x000000000000FF00L) |
                    ((value << 56));
            return retval;
        }

        public static UInt32 LittleEndian(UInt32 value) {
            // Reverses the four bytes; for example 0x11223344 becomes 0x44332211.
            uint retval = (value >> 24) | ((value << 8) & 0x00FF0000) | ((value >> 8) & 0x0000FF00) | (value << 24);
            return retval;
        }

        public static Int32 LittleEndian(Int32 value) {
            // The & 0xFF on the first term removes the sign bits that the arithmetic shift brings
            // in for negative inputs.
            int retval = ((value >> 24) & 0xFF) | ((value << 8) & 0x00FF0000) | ((value >> 8) & 0x0000FF00) | (value << 24);
            return retval;
        }

        public static Int16 LittleEndian(Int16 value) {
            // The shift left works in int, and the cast keeps only the low 16 bits, so 0x1234
            // becomes 0x3412.
            Int16 retval = (Int16)(((value >> 8) & 0xFF) | (value << 8));
            return retval;
        }

        public static UInt16 LittleEndian(UInt16 value) {
            UInt16 retval = (UInt16)((value >> 8) | (value << 8));
            return retval;
        }
    }
}

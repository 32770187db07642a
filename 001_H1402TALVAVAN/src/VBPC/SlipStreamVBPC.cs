using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Text;
using Telveria.Common.Defines;
using Telveria.Common.IO;

namespace Telveria.Protocol.VBPC
{
    /// <summary>
    /// The VBPC serializer on a SlipStream. The stream is used as a queue: the writes append at its end,
    /// the reads take from a read point of their own, so a packet body can be written and read back.
    /// Two layouts are used by the entities: plain fields (append / deserialize*, little endian as on the vbX)
    /// and tagged elements (Push* / Pull* / Pop*, ended by EOSP markers).
    /// </summary>
    public static class SlipStreamVBPC
    {
        class ReadPoint { public long Pos; }
        static readonly ConditionalWeakTable<SlipStream, ReadPoint> _ReadPoints = new ConditionalWeakTable<SlipStream, ReadPoint>();

        // tags of the tagged elements
        const byte TagNull = 0x00, TagBinary = 0x01, TagString = 0x02, TagInt = 0x03, TagUnsignedInt = 0x04,
            TagUnsignedByte = 0x05, TagUnsignedShort = 0x06, TagSupported = 0x07, TagIpAddress = 0x08, TagEOSP = 0xFF;

        #region queue
        static ReadPoint Point(SlipStream s)
        {
            return _ReadPoints.GetValue(s, delegate(SlipStream k) { return new ReadPoint(); });
        }

        /// <summary>number of bytes not read yet</summary>
        public static long Unread(this SlipStream s)
        {
            return s.Length - Point(s).Pos;
        }

        static byte[] Take(SlipStream s, long count, bool consume)
        {
            ReadPoint p = Point(s);
            if (count > s.Length - p.Pos) throw new System.IO.EndOfStreamException("VBPC: packet data too short");
            long end = s.Position;
            byte[] data = new byte[count];
            s.Position = p.Pos;
            int done = 0;
            while (done < count)
            {
                int n = s.Read(data, done, (int)count - done);
                if (n <= 0) break;
                done += n;
            }
            s.Position = end;
            if (consume) p.Pos += count;
            return data;
        }

        /// <summary>reads all the data not read yet</summary>
        public static byte[] Read(this SlipStream s)
        {
            return Take(s, s.Unread(), true);
        }

        /// <summary>reads the byte at offset from the read point and moves past it</summary>
        public static int Read(this SlipStream s, int offset)
        {
            return Take(s, offset + 1, true)[offset];
        }

        /// <summary>appends one byte</summary>
        public static void Write(this SlipStream s, byte value)
        {
            s.Seek(0, System.IO.SeekOrigin.End);
            s.WriteByte(value);
        }

        /// <summary>appends the data of another stream that is not read yet (leaving it unread there)</summary>
        public static void Write(this SlipStream s, SlipStream data)
        {
            if (data == null) return;
            s.Seek(0, System.IO.SeekOrigin.End);
            s.Write(Take(data, data.Unread(), false));
        }

        /// <summary>drops all the data</summary>
        public static void Purge(this SlipStream s)
        {
            s.SetLength(0);
            Point(s).Pos = 0;
        }

        /// <summary>hex dump of the data not read yet</summary>
        public static string ByteToDebugString(this SlipStream s)
        {
            byte[] data = Take(s, s.Unread(), false);
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < data.Length; i++)
            {
                if (i > 0) sb.Append(i % 16 == 0 ? "\r\n" : " ");
                sb.Append(data[i].ToString("X2"));
            }
            return sb.ToString();
        }
        #endregion

        #region plain fields
        static void Append(SlipStream s, byte[] data)
        {
            s.Seek(0, System.IO.SeekOrigin.End);
            s.Write(data);
        }

        public static void append(this SlipStream s, int value) { Append(s, LE(BitConverter.GetBytes(value))); }
        public static void append(this SlipStream s, uint value) { Append(s, LE(BitConverter.GetBytes(value))); }
        public static void append(this SlipStream s, ushort value) { Append(s, LE(BitConverter.GetBytes(value))); }
        public static void append(this SlipStream s, bool value) { Append(s, new byte[] { (byte)(value ? 1 : 0) }); }
        public static void append(this SlipStream s, byte[] value) { if (value != null) Append(s, value); }

        /// <summary>string: 16 bit byte count and UTF-8 bytes</summary>
        public static void append(this SlipStream s, string value)
        {
            byte[] data = System.Text.Encoding.UTF8.GetBytes(value ?? "");
            s.append((ushort)data.Length);
            Append(s, data);
        }

        /// <summary>stream: 32 bit byte count and the bytes</summary>
        public static void append(this SlipStream s, SlipStream value)
        {
            byte[] data = value == null ? new byte[0] : Take(value, value.Unread(), false);
            s.append((uint)data.Length);
            Append(s, data);
        }

        static byte[] LE(byte[] data)
        {
            if (!BitConverter.IsLittleEndian) Array.Reverse(data);
            return data;
        }

        public static int deserializeInt32(this SlipStream s) { return BitConverter.ToInt32(LE(Take(s, 4, true)), 0); }
        public static uint deserializeUInt32(this SlipStream s) { return BitConverter.ToUInt32(LE(Take(s, 4, true)), 0); }
        public static ushort deserializeUInt16(this SlipStream s) { return BitConverter.ToUInt16(LE(Take(s, 2, true)), 0); }
        public static bool deserializeBool(this SlipStream s) { return Take(s, 1, true)[0] != 0; }
        public static byte[] deserializeBytes(this SlipStream s, int count) { return Take(s, count, true); }

        public static string deserializeString(this SlipStream s)
        {
            int len = s.deserializeUInt16();
            return System.Text.Encoding.UTF8.GetString(Take(s, len, true));
        }

        public static SlipStream deserializeStream(this SlipStream s)
        {
            uint len = s.deserializeUInt32();
            return new SlipStream(Take(s, len, true));
        }
        #endregion

        #region tagged elements
        static void Push(SlipStream s, byte tag, byte[] payload)
        {
            s.Write(tag);
            if (payload != null) Append(s, payload);
        }

        static void PushCounted(SlipStream s, byte tag, byte[] data)
        {
            s.Write(tag);
            s.append((ushort)data.Length);
            Append(s, data);
        }

        public static void PushNull(this SlipStream s) { Push(s, TagNull, null); }
        public static void PushEOSP(this SlipStream s) { Push(s, TagEOSP, null); }
        public static void PushString(this SlipStream s, string value) { PushCounted(s, TagString, System.Text.Encoding.UTF8.GetBytes(value ?? "")); }
        public static void PushBinary(this SlipStream s, byte[] value) { PushCounted(s, TagBinary, value ?? new byte[0]); }
        public static void PushSupported(this SlipStream s, byte[] value) { PushCounted(s, TagSupported, value ?? new byte[0]); }
        public static void PushInt(this SlipStream s, int value) { Push(s, TagInt, LE(BitConverter.GetBytes(value))); }
        public static void PushUnsignedInt(this SlipStream s, uint value) { Push(s, TagUnsignedInt, LE(BitConverter.GetBytes(value))); }
        public static void PushUnsignedByte(this SlipStream s, byte value) { Push(s, TagUnsignedByte, new byte[] { value }); }
        public static void PushUnsignedShort(this SlipStream s, ushort value) { Push(s, TagUnsignedShort, LE(BitConverter.GetBytes(value))); }

        /// <summary>a list of addresses: their count, then each address</summary>
        public static void PushIpAddress(this SlipStream s, VBPCIpAddress[] value)
        {
            s.Write(TagIpAddress);
            s.Write((byte)(value == null ? 0 : value.Length));
            if (value != null) foreach (VBPCIpAddress ip in value) ip.encode(s);
        }

        static void SkipEOSP(SlipStream s)
        {
            while (s.Unread() > 0 && Take(s, 1, false)[0] == TagEOSP) Take(s, 1, true);
        }

        /// <summary>reads the next element: its tag, and its payload</summary>
        static byte[] Pop(SlipStream s, out byte tag)
        {
            SkipEOSP(s);
            tag = Take(s, 1, true)[0];
            switch (tag)
            {
                case TagNull: return new byte[0];
                case TagBinary:
                case TagString:
                case TagSupported: return Take(s, s.deserializeUInt16(), true);
                case TagInt:
                case TagUnsignedInt: return LE(Take(s, 4, true));
                case TagUnsignedByte: return Take(s, 1, true);
                case TagUnsignedShort: return LE(Take(s, 2, true));
            }
            throw new FormatException("VBPC: unexpected element tag " + tag);
        }

        static long PopNumber(SlipStream s)
        {
            byte tag;
            byte[] data = Pop(s, out tag);
            long value = 0;
            for (int i = data.Length - 1; i >= 0; i--) value = (value << 8) | data[i];
            if (tag == TagInt) value = (int)value;
            return value;
        }

        /// <summary>true when no element is left (EOSP markers are passed over): SlipStream.IsEOSP</summary>
        public static bool EndOfPacket(this SlipStream s)
        {
            SkipEOSP(s);
            return s.Unread() == 0;
        }

        /// <summary>the next binary element (an optional or null element gives an empty one)</summary>
        public static byte[][] PopBinary(this SlipStream s)
        {
            byte tag;
            return new byte[][] { Pop(s, out tag) };
        }

        /// <summary>the next element as a flag (a null element is false)</summary>
        public static bool PopBoolean(this SlipStream s)
        {
            byte tag;
            byte[] data = Pop(s, out tag);
            return Array.Exists(data, delegate(byte b) { return b != 0; });
        }

        public static string PullString(this SlipStream s)
        {
            byte tag;
            return System.Text.Encoding.UTF8.GetString(Pop(s, out tag));
        }

        public static int PullInt(this SlipStream s) { return (int)PopNumber(s); }
        public static byte PullUnsignedByte(this SlipStream s) { return (byte)PopNumber(s); }
        public static ushort PullUnsignedShort(this SlipStream s) { return (ushort)PopNumber(s); }

        public static List<VBPCIpAddress> PullIpAddresses(this SlipStream s)
        {
            SkipEOSP(s);
            List<VBPCIpAddress> list = new List<VBPCIpAddress>();
            if (Take(s, 1, true)[0] != TagIpAddress) throw new FormatException("VBPC: IP address list expected");
            int count = Take(s, 1, true)[0];
            for (int i = 0; i < count; i++)
            {
                VBPCIpAddress ip = new VBPCIpAddress();
                ip.decode(s);
                list.Add(ip);
            }
            return list;
        }
        #endregion
    }
}

/*
 * Frames and parses VBus packets. Encode writes the preamble, the 15-byte header, the data and a
 * CRC32 over the header and data. Read scans the stream for the preamble, reads the header, data
 * and CRC with one shared deadline, and returns a packet only if the CRC matches. ReadByte and
 * ReadExact poll the transport, sleeping 5 ms between polls, until bytes arrive, the link closes
 * or the deadline passes.
 */
using System;
using System.IO;
using System.Threading;
using Telveria.Common.CRC;
using Telveria.Common.Network;

namespace Telveria.Protocol.VBus.Header
{
    /// <summary>
    /// VBus header versions (the database's ONLINE_HEADER_VERSION): XPort, the unit behind a serial/TCP bridge
    /// </summary>
    public enum VBusPacketType : byte
    {
        XPort = 1,
    }

    /// <summary>
    /// A VBus packet on the wire: preamble FA B2, header (header version, VBus version, serial number of the
    /// unit, device behind it, command with the response flag, data length), data, CRC32 of header and data.
    /// </summary>
    public class VBusPacket
    {
        public static readonly byte[] Preamble = { 0xFA, 0xB2 };
        /// <summary>
        /// The header is header version 1 + VBus version 1 + serial 4 + device 4 + command 1 +
        /// length 4 = 15 bytes.
        /// </summary>
        public const int HeaderLength = 15;
        /// <summary>
        /// The top bit of the command byte marks a response, so a command value must fit in the low
        /// 7 bits.
        /// </summary>
        public const byte ResponseFlag = 0x80;
        /// <summary>
        /// Caps the length field of a received header, so a corrupt length cannot make Read
        /// allocate an array of up to 2 GB.
        /// </summary>
        const int MaxDataLength = 64 * 1024 * 1024;

        public VBusPacketType PacketType = VBusPacketType.XPort;
        public byte VBusVersion;
        public uint Serial;
        public uint Device;
        public VBusType Command;
        public bool Response;
        public byte[] Data = new byte[0];

        public override string ToString()
        {
            return "VBusPacket " + this.Command + (this.Response ? " response" : "") + " SN " + this.Serial
                + (this.Device != 0 ? " device " + this.Device : "") + " length " + this.Data.Length;
        }

        /// <summary>the packet as sent</summary>
        public byte[] Encode()
        {
            MemoryStream raw = new MemoryStream();
            BinaryWriter w = new BinaryWriter(raw);
            w.Write(Preamble);
            w.Write((byte)this.PacketType);
            w.Write(this.VBusVersion);
            w.Write(this.Serial);
            w.Write(this.Device);
            w.Write((byte)((byte)this.Command | (this.Response ? ResponseFlag : 0)));
            w.Write(this.Data.Length);
            w.Write(this.Data);
            // GetBuffer can be longer than the bytes written, so the length is taken from
            // raw.Length. For 10 data bytes, raw holds 2 + 15 + 10 = 27 bytes, and the CRC covers
            // the 25 bytes from offset 2.
            w.Write(Checksum(raw.GetBuffer(), Preamble.Length, (int)raw.Length - Preamble.Length));
            return raw.ToArray();
        }

        static uint Checksum(byte[] data, int start, int length)
        {
            CRC32 crc = new CRC32();
            crc.Add(data, start, length);
            return crc.CRC;
        }

        /// <summary>
        /// reads the next packet: waits up to wait ms for it (-1: until the transport closes); null when none
        /// came (code VBUS_ERR_TIMEOUT) or it came damaged (VBUS_ERR_BAD_CRC), with the reason in error
        /// </summary>
        public static VBusPacket Read(NetTransport transport, int wait, out vbus_error code, out string error)
        {
            code = vbus_error.VBUS_ERR_TIMEOUT;
            error = null;
            // The deadline is set once here, so the preamble, header, data and CRC together must
            // arrive within wait ms, not each part within it.
            DateTime deadline = wait < 0 ? DateTime.MaxValue : DateTime.Now.AddMilliseconds(wait);

            int matched = 0;
            while (matched < Preamble.Length)
            {
                int b = ReadByte(transport, deadline, ref error);
                if (b < 0) return null;
                // On a mismatch a new 0xFA restarts the match at 1, so the sequence FA FA B2 is
                // still found.
                if (b == Preamble[matched]) matched++;
                else matched = b == Preamble[0] ? 1 : 0;
            }

            byte[] header = new byte[HeaderLength];
            if (!ReadExact(transport, header, deadline, ref error)) return null;
            VBusPacket packet = new VBusPacket();
            packet.PacketType = (VBusPacketType)header[0];
            packet.VBusVersion = header[1];
            packet.Serial = BitConverter.ToUInt32(header, 2);
            packet.Device = BitConverter.ToUInt32(header, 6);
            // The response flag is stripped here so that Command holds the same value the sender
            // passed before Encode added the flag.
            packet.Command = (VBusType)(header[10] & ~ResponseFlag);
            packet.Response = (header[10] & ResponseFlag) != 0;
            int length = BitConverter.ToInt32(header, 11);
            if (length < 0 || length > MaxDataLength)
            {
                code = vbus_error.VBUS_ERR_BAD_CRC;
                error = "VBus: bad packet length " + length;
                return null;
            }

            packet.Data = new byte[length];
            byte[] crc = new byte[4];
            if (!ReadExact(transport, packet.Data, deadline, ref error) || !ReadExact(transport, crc, deadline, ref error)) return null;

            // The header and data are copied into one buffer to recompute the CRC over the same
            // bytes Encode covered, which excludes the preamble.
            byte[] all = new byte[HeaderLength + length];
            header.CopyTo(all, 0);
            packet.Data.CopyTo(all, HeaderLength);
            if (Checksum(all, 0, all.Length) != BitConverter.ToUInt32(crc, 0))
            {
                code = vbus_error.VBUS_ERR_BAD_CRC;
                error = "VBus: bad CRC in " + packet;
                return null;
            }
            code = vbus_error.VBUS_ERR_NONE;
            return packet;
        }

        static int ReadByte(NetTransport transport, DateTime deadline, ref string error)
        {
            while (true)
            {
                int b = transport.GetByte();
                if (b >= 0) return b;
                // -1, or a transport no longer connected, means closed. Any other negative value
                // means no byte yet, so the loop checks the deadline and retries.
                if (b == -1 || !transport.IsConnected)
                {
                    error = "VBus: connection closed";
                    return -1;
                }
                if (DateTime.Now > deadline)
                {
                    error = "VBus: time out";
                    return -1;
                }
                Thread.Sleep(5);
            }
        }

        static bool ReadExact(NetTransport transport, byte[] data, DateTime deadline, ref string error)
        {
            int done = 0;
            while (done < data.Length)
            {
                if (transport.Available > 0)
                {
                    // Takes everything already buffered in one read, capped at what is still
                    // needed.
                    done += transport.ReadData(data, done, Math.Min(data.Length - done, transport.Available));
                    continue;
                }
                // Nothing is buffered, so a single ReadByte waits for the next byte, or for the
                // deadline or a close.
                int b = ReadByte(transport, deadline, ref error);
                if (b < 0) return false;
                data[done++] = (byte)b;
            }
            return true;
        }
    }
}

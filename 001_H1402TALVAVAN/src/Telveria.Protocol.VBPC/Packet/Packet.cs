using System;
using System.Threading;
using Telveria.Common.IO;
using Telveria.Common.Network;
using Telveria.Protocol.VBPC.Header;

namespace Telveria.Protocol.VBPC
{
    /// <summary>
    /// VBPC framing on a transport: preamble FA B4, the header of the packet format, then the data
    /// (encoded with the other side's key when the entity asks for it and the keys are set up).
    /// </summary>
    public static class Packet
    {
        /// <summary>
        /// encodes the entity into a packet and sends it on the entity's transport
        /// </summary>
        public static bool EncodeResponse(VBPCEntity entity, VBPCTransportInformation info)
        {
            if (entity.Transport == null) throw new InvalidOperationException("VBPC: entity has no transport");

            SlipStream body = new SlipStream();
            try
            {
                entity.encode(ref body, info.VBPCVersion);
                byte[] data = body.Read();

                bool encrypted = entity.Encrypt && info.KeySetupIn;
                if (encrypted) data = info.Encode(data);

                VBPCPacketFormat1 packet = new VBPCPacketFormat1();
                packet.VBPCVersion = info.VBPCVersion;
                packet.TransactionID = info.NextTransactionID();
                packet.PacketType = entity.ID;
                packet.DataEncrypted = encrypted;
                packet.DataLength = (uint)data.Length;

                byte[] raw = new byte[VBPCPacket.Preamble.Length + packet.HeaderData.Length + data.Length];
                VBPCPacket.Preamble.CopyTo(raw, 0);
                packet.HeaderData.CopyTo(raw, VBPCPacket.Preamble.Length);
                data.CopyTo(raw, VBPCPacket.Preamble.Length + packet.HeaderData.Length);

                NetTransport transport = entity.Transport;
                int waited = 0;
                while (!transport.ReadyToSend)
                {
                    if (!entity.DisableTimeout && waited > Math.Max(transport.SendTimeout, 1000)) return false;
                    Thread.Sleep(10);
                    waited += 10;
                }
                return transport.SendData(raw);
            }
            finally
            {
                body.Dispose();
            }
        }

        /// <summary>
        /// reads the next packet from the transport: waits up to wait ms (-1: until the transport closes);
        /// null with the reason in error when none came
        /// </summary>
        public static VBPCPacket ReadPacket(NetTransport transport, VBPCTransportInformation info, int wait, Action<int> progress, out string error)
        {
            error = null;
            DateTime deadline = wait < 0 ? DateTime.MaxValue : DateTime.Now.AddMilliseconds(wait);
            try
            {
                // locate the preamble
                int matched = 0;
                while (matched < VBPCPacket.Preamble.Length)
                {
                    int b = ReadByte(transport, deadline, ref error);
                    if (b < 0) return null;
                    if (b == VBPCPacket.Preamble[matched]) matched++;
                    else matched = b == VBPCPacket.Preamble[0] ? 1 : 0;
                }

                int format = ReadByte(transport, deadline, ref error);
                if (format < 0) return null;
                if (format == (int)VBPCPacketType.Format0)
                {
                    VBPCPacket ack = VBPCPacket.getEntity(VBPCPacketType.Format0);
                    ack.HeaderData = new byte[] { 0 };
                    ack.Data = new SlipStream();
                    return ack;
                }
                if (format != (int)VBPCPacketType.Format1)
                {
                    error = "VBPC: unknown packet format " + format;
                    return null;
                }

                byte[] header = new byte[VBPCPacketFormat1.HeaderLength];
                header[0] = (byte)format;
                if (!ReadExact(transport, header, 1, header.Length - 1, deadline, null, ref error)) return null;
                VBPCPacketFormat1 packet = new VBPCPacketFormat1();
                packet.decodeHeader(header);

                byte[] data = new byte[packet.DataLength];
                if (!ReadExact(transport, data, 0, data.Length, deadline, progress, ref error)) return null;
                if (packet.DataEncrypted)
                {
                    data = info.Decode(data);
                    if (data == null)
                    {
                        error = "VBPC: packet data does not decrypt";
                        return null;
                    }
                }
                packet._Data = new SlipStream(data);
                return packet;
            }
            catch (Exception err)
            {
                error = "VBPC: " + err.Message;
                return null;
            }
        }

        private static int ReadByte(NetTransport transport, DateTime deadline, ref string error)
        {
            while (true)
            {
                int b = transport.GetByte();
                if (b >= 0) return b;
                if (b == -1 || !transport.IsConnected)
                {
                    error = "VBPC: connection closed";
                    return -1;
                }
                if (DateTime.Now > deadline)
                {
                    error = "VBPC: time out";
                    return -1;
                }
                if (b != -2) Thread.Sleep(5);
            }
        }

        private static bool ReadExact(NetTransport transport, byte[] data, int offset, int size, DateTime deadline, Action<int> progress, ref string error)
        {
            int done = 0;
            while (done < size)
            {
                int n = 0;
                if (transport.Available > 0)
                {
                    n = transport.ReadData(data, offset + done, Math.Min(size - done, transport.Available));
                }
                else
                {
                    int b = ReadByte(transport, deadline, ref error);
                    if (b < 0) return false;
                    data[offset + done] = (byte)b;
                    n = 1;
                }
                if (n > 0)
                {
                    done += n;
                    if (progress != null) progress(done);
                }
            }
            return true;
        }
    }
}

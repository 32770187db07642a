using System;
using System.Net;
using Telveria.Common.IO;
using Telveria.Protocol.VBPC;

namespace Telveria.Common.Defines
{
    /// <summary>
    /// How an instrument's network entry is reached
    /// </summary>
    public enum VBPCLinkTyp : byte
    {
        Ethernet = 0,
        USB = 1,
        Com = 2,
        None = 255
    }

    /// <summary>
    /// One network entry of an instrument: the adaptor's own settings (name, address, mask, gateway,
    /// DHCP) as the instrument reports them, and the address and port the PC reaches it on; or, for
    /// a serial unit, its COM port and baud rate.
    /// </summary>
    public class VBPCIpAddress
    {
        public string AdaptorName = "";
        public byte[] IP = new byte[4];
        public byte[] NetMask = new byte[4];
        public byte[] Gateway = new byte[4];
        public bool Dhcp;
        public bool Enabled = true;
        public VBPCLinkTyp _InterfaceType = VBPCLinkTyp.Ethernet;
        public string _IPRemote;
        public int _Port;
        public string CommPort;
        public int Baudrate;
        public VBPCLinkTyp xCommType = VBPCLinkTyp.Ethernet;

        public VBPCIpAddress()
        {
        }

        public VBPCIpAddress(string commPort, VBPCLinkTyp linkType, int baudrate)
        {
            this.CommPort = commPort;
            this.xCommType = linkType;
            this._InterfaceType = linkType;
            this.Baudrate = baudrate;
        }

        public override string ToString()
        {
            if (this._InterfaceType == VBPCLinkTyp.Com)
                return string.Format("{0} {1} baud", this.CommPort, this.Baudrate);
            return string.Format("{0} {1} mask {2} gateway {3}{4} ({5}:{6})", this.AdaptorName, this.IPAddress,
                ConvertIpAddress(this.NetMask), ConvertIpAddress(this.Gateway), this.Dhcp ? " DHCP" : "", this._IPRemote, this._Port);
        }

        public bool DHCP
        {
            get { return this.Dhcp; }
            set { this.Dhcp = value; }
        }

        /// <summary>the adaptor's own address as text</summary>
        public string IPAddress
        {
            get { return ConvertIpAddress(this.IP); }
            set { this.IP = ConvertIpAddress(value); }
        }

        /// <summary>the address the PC reaches the unit on</summary>
        public string IPRemote
        {
            get { return this._IPRemote; }
            set { this._IPRemote = value; }
        }

        public int Port
        {
            get { return this._Port; }
            set { this._Port = value; }
        }

        public bool ComInterface
        {
            get { return this._InterfaceType == VBPCLinkTyp.Com; }
        }

        public bool USBRndisInterface
        {
            get { return this._InterfaceType == VBPCLinkTyp.USB; }
        }

        public bool USBDirectInterface
        {
            get { return this._InterfaceType == VBPCLinkTyp.USB && this._IPRemote == null; }
        }

        /// <summary>sets the adaptor's address (most significant byte first), which the PC then reaches</summary>
        public void setLocalIP(uint ip)
        {
            this.IP = new byte[] { (byte)(ip >> 24), (byte)(ip >> 16), (byte)(ip >> 8), (byte)ip };
            this._IPRemote = this.IPAddress;
        }

        public void setLocalPort(ushort port)
        {
            this._Port = port;
        }

        /// <summary>true when both entries are the same link of a unit (same COM port, or same adaptor address)</summary>
        public bool Compare(VBPCIpAddress other)
        {
            if (other == null || other._InterfaceType != this._InterfaceType) return false;
            if (this._InterfaceType == VBPCLinkTyp.Com)
                return this.CommPort != null && string.Compare(this.CommPort, other.CommPort, true) == 0;
            return this.IP != null && other.IP != null && BitConverter.ToUInt32(this.IP, 0) != 0
                && BitConverter.ToUInt32(this.IP, 0) == BitConverter.ToUInt32(other.IP, 0);
        }

        /// <summary>true when both entries are reached on the same address and port</summary>
        public bool compareIP(VBPCIpAddress other)
        {
            return other != null && this._IPRemote != null && this._IPRemote == other._IPRemote && this._Port == other._Port;
        }

        public static byte[] ConvertIpAddress(string ip)
        {
            IPAddress address;
            if (ip == null || !System.Net.IPAddress.TryParse(ip, out address)) return new byte[4];
            return address.GetAddressBytes();
        }

        public static string ConvertIpAddress(byte[] ip)
        {
            if (ip == null || ip.Length != 4) return "0.0.0.0";
            return new IPAddress(ip).ToString();
        }

        /// <summary>the entry as the instrument reports it</summary>
        public void encode(SlipStream data)
        {
            data.append(this.AdaptorName);
            data.append(this.IP);
            data.append(this.NetMask);
            data.append(this.Gateway);
            data.append(this.Dhcp);
            data.append(this.Enabled);
            data.append((ushort)this._InterfaceType);
            data.append(this._IPRemote ?? "");
            data.append((ushort)this._Port);
        }

        public void decode(SlipStream data)
        {
            this.AdaptorName = data.deserializeString();
            this.IP = data.deserializeBytes(4);
            this.NetMask = data.deserializeBytes(4);
            this.Gateway = data.deserializeBytes(4);
            this.Dhcp = data.deserializeBool();
            this.Enabled = data.deserializeBool();
            this._InterfaceType = (VBPCLinkTyp)data.deserializeUInt16();
            this._IPRemote = data.deserializeString();
            if (this._IPRemote.Length == 0) this._IPRemote = null;
            this._Port = data.deserializeUInt16();
        }
    }

    /// <summary>
    /// Constants of the unit classes
    /// </summary>
    public static class UnitDefines
    {
        /// <summary>network entries of a unit</summary>
        public const int MAX_NETWORKS = 2;
        /// <summary>XPort query reply: offset of the IP addresses (4 bytes per network, most significant first)</summary>
        public const int D_XP_IPLAddress = 8;
        /// <summary>XPort query reply: offset of the ports (2 bytes per network, most significant first)</summary>
        public const int D_XP_PortNumber = 16;
        /// <summary>XPort query reply: offset of the baud rate (4 bytes)</summary>
        public const int D_XP_Baudrate = 20;
    }

    /// <summary>
    /// byte conversions of the unit classes
    /// </summary>
    public static class Conversions
    {
        /// <summary>a long from 4 bytes, least significant first (a shorter value leaves the last ones 0)</summary>
        public static long buf2long(byte b0, byte b1, byte b2, byte b3)
        {
            return ((long)b3 << 24) | ((long)b2 << 16) | ((long)b1 << 8) | b0;
        }

        /// <summary>a long from 4 bytes of a buffer</summary>
        public static long buf2long(byte[] data, int pos, bool littleEndian)
        {
            if (littleEndian) return buf2long(data[pos], data[pos + 1], data[pos + 2], data[pos + 3]);
            return buf2long(data[pos + 3], data[pos + 2], data[pos + 1], data[pos]);
        }
    }
}

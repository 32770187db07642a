using System;
using System.Net;

namespace Telveria.Protocol.VBPC
{
	public class vbOnline : vbUnit
	{
		public vbOnline(byte[] xPortData, EndPoint remoteIP, long BroadCastID) : base(BroadCastID)
		{
			for (int x1 = 0; x1 < this._Network.Length; x1++)
			{
				this._Network[x1].setLocalIP((uint)Telveria.Common.Defines.Conversions.buf2long(
					xPortData[Telveria.Common.Defines.UnitDefines.D_XP_IPLAddress + x1 * 4 + 1],
					xPortData[Telveria.Common.Defines.UnitDefines.D_XP_IPLAddress + x1 * 4],
					0,
					0));
				_Network[x1].setLocalPort((ushort)Telveria.Common.Defines.Conversions.buf2long(
					xPortData[Telveria.Common.Defines.UnitDefines.D_XP_PortNumber + x1 * 2 + 1],
					xPortData[Telveria.Common.Defines.UnitDefines.D_XP_PortNumber + x1 * 2],
					0,
					0));
			}
			this.LinkSpeed = Telveria.Common.Defines.Conversions.buf2long(xPortData, Telveria.Common.Defines.UnitDefines.D_XP_Baudrate, LittleEndian);
		}

		public vbOnline(byte[] xPortData, int newPort, EndPoint remoteIP, long BroadCastID) : base(BroadCastID)
		{
			for (int x1 = 0; x1 < this._Network.Length; x1++)
			{
				this._Network[x1].setLocalIP((uint)Telveria.Common.Defines.Conversions.buf2long(
					xPortData[Telveria.Common.Defines.UnitDefines.D_XP_IPLAddress + x1 * 4 + 1],
					xPortData[Telveria.Common.Defines.UnitDefines.D_XP_IPLAddress + x1 * 4],
					0,
					0));
				this._Network[x1].setLocalPort((ushort)newPort);
			}
			this.LinkSpeed = Telveria.Common.Defines.Conversions.buf2long(xPortData, Telveria.Common.Defines.UnitDefines.D_XP_Baudrate, LittleEndian);
		}

		public vbOnline(string remoteIP, int port, long BroadCastID) : base(BroadCastID)
		{
			_Network[0].IPRemote = remoteIP;
			_Network[0].Port = port;
			_Network[0]._InterfaceType = Telveria.Common.Defines.VBPCLinkTyp.Ethernet;
			_MajorType = Telveria.Common.Defines.InstrumentTypeMajor.MT_VBOnline;
			_MinorType = Telveria.Common.Defines.InstrumentTypeMinor.MT_MinorNotApplicable;
			_ExtraType = Telveria.Common.Defines.InstrumentTypeExtra.MT_ExtraNotApplicable;
		}

		public vbOnline(string commPort, long BroadCastID) : base(BroadCastID)
		{
			_ComInfo = new Telveria.Common.Defines.VBPCIpAddress(commPort,
				Telveria.Common.Defines.VBPCLinkTyp.Com,
				115200);
			_MinorType = Telveria.Common.Defines.InstrumentTypeMinor.MT_MinorNotApplicable;
			_ExtraType = Telveria.Common.Defines.InstrumentTypeExtra.MT_ExtraNotApplicable;
		}

		public override string ToString()
		{
			if (_Network[0]._InterfaceType == Telveria.Common.Defines.VBPCLinkTyp.Com)
			{
				return String.Format("{0}\n  COM {1}\n  U{2}", UnitTypeName, _ComInfo.CommPort, SerialNumber);
			}
			else
			{
				return String.Format("{0}\n  IP {1}:{2}\n  U{3}", UnitTypeName, _Network[0]._IPRemote, _Network[0]._Port, SerialNumber);
			}
		}

		public override int CompareVersion(string vbVersion)
		{
			return 0;
		}

		public override int CompareTo(object obj)
		{
			return SerialNumber.CompareTo(((vbOnline)obj).SerialNumber);
		}

		public override void update(Telveria.Protocol.VBus.VBusReadDeviceIDResponse deviceID, Telveria.Protocol.VBus.Header.VBusPacketType PacketType, byte VBusVersion)
		{
			base.update(deviceID, PacketType, VBusVersion);
		}
	}
}

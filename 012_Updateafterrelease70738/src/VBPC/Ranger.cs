/*
 * Two device models built on vbUnit: a Ranger sensor tied to a station by that station's serial
 * number, and the Ranger Station it reports through. Each can be built from a connection
 * description, either a remote IP and port or a COM port opened at 115200 baud, which fills the
 * shared network or COM slot and sets the major type. A sensor can also be built from a decoded
 * smart-sensor answer plus its station, and a station by copying another unit's addresses. Both
 * sort by serial number and treat every firmware version as equal.
 */
using System;

namespace Telveria.Protocol.VBPC
{
	public class Ranger : vbUnit
	{
		private string _LinkToStationSN;
		private ushort _ZigbeeNetworkAddress;

		/// <summary>
		/// Type, serial and version fields come from the decoded sensor answer through update,
		/// marked as XPort traffic at VBPC200. Only the station's serial number at this moment is
		/// kept, not the station object itself.
		/// </summary>
		public Ranger(Telveria.Protocol.VBus.VBusSmartSensor sensor, RangerStation station, long BroadCastID) : base(BroadCastID)
		{
			this.update(sensor, Telveria.Protocol.VBus.Header.VBusPacketType.XPort, (byte)VBPCVersion.VBPC200);
			_LinkToStationSN = station.SN;
			// The Zigbee network address starts at 0 in all three constructors.
			_ZigbeeNetworkAddress = 0;
		}

		public Ranger(string sn, string rangerStationSN, string remoteIP, int port, long BroadCastID) : base(BroadCastID)
		{
			_Network[0].IPRemote = remoteIP;
			_Network[0].Port = port;
			_Network[0]._InterfaceType = Telveria.Common.Defines.VBPCLinkTyp.Ethernet;
			SerialNumber = sn;
			_LinkToStationSN = rangerStationSN;
			_MajorType = Telveria.Common.Defines.InstrumentTypeMajor.MT_RangerSensor;
			_MinorType = Telveria.Common.Defines.InstrumentTypeMinor.MT_MinorNotApplicable;
			_ExtraType = Telveria.Common.Defines.InstrumentTypeExtra.MT_ExtraNotApplicable;
			_ZigbeeNetworkAddress = 0;
		}

		public Ranger(string sn, string rangerStationSN, string commPort, long BroadCastID) : base(BroadCastID)
		{
			// Only the COM description is set here; the network slots keep the defaults the base
			// constructor gave them.
			_ComInfo = new Telveria.Common.Defines.VBPCIpAddress(commPort,
				Telveria.Common.Defines.VBPCLinkTyp.Com,
				115200);
			SerialNumber = sn;
			_LinkToStationSN = rangerStationSN;
			_MajorType = Telveria.Common.Defines.InstrumentTypeMajor.MT_RangerSensor;
			_MinorType = Telveria.Common.Defines.InstrumentTypeMinor.MT_MinorNotApplicable;
			_ExtraType = Telveria.Common.Defines.InstrumentTypeExtra.MT_ExtraNotApplicable;
			_ZigbeeNetworkAddress = 0;
		}

		public override string ToString()
		{
			return String.Format("Ranger Sensor\nU{0}", SerialNumber);
		}

		public string LinkToStation
		{
			get
			{
				return _LinkToStationSN;
			}
		}

		public ushort ZigbeeNetworkAddress
		{
			get
			{
				return _ZigbeeNetworkAddress;
			}
		}

		/// <summary>
		/// Reports every version as equal and skips the dotted-number comparison in vbUnit, so
		/// version checks never rank Ranger sensors.
		/// </summary>
		public override int CompareVersion(string vbVersion)
		{
			return 0;
		}

		/// <summary>
		/// Orders by serial number string. obj must be a Ranger or the cast throws
		/// InvalidCastException, and a null SerialNumber on this unit throws
		/// NullReferenceException.
		/// </summary>
		public override int CompareTo(object obj)
		{
			return SerialNumber.CompareTo(((Ranger)obj).SerialNumber);
		}
	}

	public class RangerStation : vbUnit
	{
		public RangerStation(vbUnit unit) : base(unit.BroadCastID)
		{
			// Copies remote IP and port slot by slot. The inner loop runs at most once, with x2
			// equal to x1, and it skips slots the source lacks, so a source with fewer slots
			// leaves the remaining slots as they were.
			for (int x1 = 0; x1 < this._Network.Length; x1++)
			{
				for (int x2 = x1; x2 == x1 && x2 < unit.Network.Length; x2++)
				{
					this._Network[x1].Port = unit.Network[x2].Port;
					this._Network[x1].IPRemote = unit.Network[x2].IPRemote;
				}
			}
			// COM settings are copied only when both this unit and the source already have a COM
			// description; none is created here.
			if (this.ComInfo != null)
			{
				if (unit.ComInfo != null)
				{
					this.ComInfo.CommPort = unit.ComInfo.CommPort;
					this.ComInfo.Baudrate = unit.ComInfo.Baudrate;
					this.ComInfo.xCommType = unit.ComInfo.xCommType;
				}
			}
		}

		public RangerStation(string remoteIP, int port, long BroadCastID) : base(BroadCastID)
		{
			_Network[0].IPRemote = remoteIP;
			_Network[0].Port = port;
			// An empty COM description is created as well, so ComInterface reads true and Copy has
			// an object to fill COM settings into.
			_ComInfo = new Telveria.Common.Defines.VBPCIpAddress();
			_MajorType = Telveria.Common.Defines.InstrumentTypeMajor.MT_RangerStation;
			_MinorType = Telveria.Common.Defines.InstrumentTypeMinor.MT_MinorNotApplicable;
			_ExtraType = Telveria.Common.Defines.InstrumentTypeExtra.MT_ExtraNotApplicable;
		}

		public RangerStation(string commPort, long BroadCastID) : base(BroadCastID)
		{
			_ComInfo = new Telveria.Common.Defines.VBPCIpAddress(commPort,
				Telveria.Common.Defines.VBPCLinkTyp.Com,
				115200);
			_MajorType = Telveria.Common.Defines.InstrumentTypeMajor.MT_RangerStation;
			_MinorType = Telveria.Common.Defines.InstrumentTypeMinor.MT_MinorNotApplicable;
			_ExtraType = Telveria.Common.Defines.InstrumentTypeExtra.MT_ExtraNotApplicable;
		}

		public override string ToString()
		{
			// The COM form is chosen by the first network slot's interface type, not by whether
			// ComInfo is set. Otherwise a unit whose major type is Ranger Station shows only its
			// serial, and any other major type gets the IP and port form.
			if (_Network[0]._InterfaceType == Telveria.Common.Defines.VBPCLinkTyp.Com)
			{
				return String.Format("Ranger Station\n  COM {0}\n  U{1}", Convert.ToString(_ComInfo.CommPort), SerialNumber);
			}
			else
			{
				if (_MajorType == Telveria.Common.Defines.InstrumentTypeMajor.MT_RangerStation)
				{
					return String.Format("Ranger Station\n   U{0}", SerialNumber);
				}
				else
				{
					return String.Format("Ranger Station\n   {0}:{1}\n   U{2}", _Network[0]._IPRemote, _Network[0]._Port, SerialNumber);
				}
			}
		}

		public override int CompareVersion(string vbVersion)
		{
			return 0;
		}

		public override int CompareTo(object obj)
		{
			return SerialNumber.CompareTo(((RangerStation)obj).SerialNumber);
		}
	}
}

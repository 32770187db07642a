/*
 * Holds what is known about one device: identity and version strings, major, minor and extra type
 * codes, network address slots and an optional COM description. update fills the identity from a
 * decoded ReadDeviceID answer, while the constructors and Copy fill addresses. The Compare, AddIP
 * and RemoveIP methods match units by those addresses so units can be recognised and addresses
 * moved between them. CompareVersion ranks dotted firmware strings numerically, and UnitTypeName
 * turns the type codes into display names; Ranger, RangerStation and vbOnline override the
 * comparisons to sort by serial number.
 */
using System;

namespace Telveria.Protocol.VBPC
{
	public partial class vbUnit : IComparable, IComparable<vbUnit>
	{
		private int internalConnected;
		private byte[] _rawData;
		protected string _Vendor;
		protected string _Module;
		protected string _FirmVersion;
		protected Telveria.Protocol.VBus.Header.VBusPacketType _PacketVersion;
		protected int _VBUSVersion;
		protected string _VersionDate;
		protected string SerialNumber;
		protected string _HWVersion;
		protected int _ConnectedNetwork;
		protected byte _TestStatus;
		protected long _LinkSpeed;
		private string _description;
		private long _broadCastID;

		private vbUnit()
		{
		}

		/// <summary>
		/// Starts with placeholder identity values (vendor, module, firmware and hardware version
		/// 1.0) until update replaces them. ConnectedNetwork starts at -1, outside the slot index
		/// range. Only slots 0 and 1 of the network array get an address object here.
		/// </summary>
		public vbUnit(long BroadCastID)
		{
			_Vendor = "Example Devices";
			_Module = "VBTest";
			_FirmVersion = "1.0";
			_PacketVersion = Telveria.Protocol.VBus.Header.VBusPacketType.XPort;
			_VersionDate = null;
			SerialNumber = null;
			_HWVersion = "1.0";
			_ConnectedNetwork = -1;
			_TestStatus = 0;
			_Network = new Telveria.Common.Defines.VBPCIpAddress[Telveria.Common.Defines.UnitDefines.MAX_NETWORKS];
			Network[0] = new Telveria.Common.Defines.VBPCIpAddress();
			Network[1] = new Telveria.Common.Defines.VBPCIpAddress();
			Connected = 0;
			LinkSpeed = 0;
		}

		public int Connected
		{
			get
			{
				return internalConnected;
			}
			set
			{
				internalConnected = value;
			}
		}

		public long LinkSpeed
		{
			get
			{
				return _LinkSpeed;
			}
			set
			{
				_LinkSpeed = value;
			}
		}

		public System.Drawing.Image GetUnitIcon
		{
			get
			{
				return null;
			}
		}

		public string UnitTypeName
		{
			get
			{
				// The VB Online 16 test must come before the plain VB Online test below, which
				// matches on major type alone and would also catch it.
				if (_MajorType == Telveria.Common.Defines.InstrumentTypeMajor.MT_VBOnline && _MinorType == Telveria.Common.Defines.InstrumentTypeMinor.vbOnline16)
				{
					return "VB Online 16";
				}
				if (_MajorType == Telveria.Common.Defines.InstrumentTypeMajor.MT_VBOnline)
				{
					return "VB Online";
				}
				if (_MajorType == Telveria.Common.Defines.InstrumentTypeMajor.vbX)
				{
					return "VB X";
				}
				if (_MajorType == Telveria.Common.Defines.InstrumentTypeMajor.MT_RangerSensor)
				{
					return "Ranger Sensor";
				}
				if (_MajorType == Telveria.Common.Defines.InstrumentTypeMajor.MT_RangerStation)
				{
					return "Ranger Station";
				}
				else if (_MajorType == Telveria.Common.Defines.InstrumentTypeMajor.MT_VBSmartSensor)
				{
					// For smart sensors the minor code is compared with the VB Online major bit
					// OR-ed with one instrument bit, and for ECO models with two bits. A minor
					// code that matches none of them still reads as VB Smart Sensor.
					if ((int)_MinorType == ((int)Telveria.Common.Defines.InstrumentTypeMajor.MT_VBOnline | (int)Telveria.Common.Defines.InstrumentType.MT_LightsensorModul))
					{
						return "Light sensor";
					}
					else if ((int)_MinorType == ((int)Telveria.Common.Defines.InstrumentTypeMajor.MT_VBOnline | (int)Telveria.Common.Defines.InstrumentType.MT_MultiSensor))
					{
						return "Lightsensor Modul";
					}
					else if ((int)_MinorType == ((int)Telveria.Common.Defines.InstrumentTypeMajor.MT_VBOnline | (int)Telveria.Common.Defines.InstrumentType.MT_PressTemp))
					{
						return "P/T/H";
					}
					else if ((int)_MinorType == ((int)Telveria.Common.Defines.InstrumentTypeMajor.MT_VBOnline | (int)Telveria.Common.Defines.InstrumentType.MT_AlcoholQT))
					{
						return "Alcohol QT";
					}
					else if ((int)_MinorType == ((int)Telveria.Common.Defines.InstrumentTypeMajor.MT_VBOnline | ((int)Telveria.Common.Defines.InstrumentType.MT_ECO | (int)Telveria.Common.Defines.InstrumentType.MT_SanavForteECO)))
					{
						return "SanAV Forte";
					}
					else if ((int)_MinorType == ((int)Telveria.Common.Defines.InstrumentTypeMajor.MT_VBOnline | ((int)Telveria.Common.Defines.InstrumentType.MT_ECO | (int)Telveria.Common.Defines.InstrumentType.MT_SanavNeoECO)))
					{
						return "SanAV Neo";
					}
					else if ((int)_MinorType == (int)Telveria.Common.Defines.InstrumentTypeMajor.MT_VBOnline)
					{
						return "VB Smart Sensor";
					}
					else
					{
						return "VB Smart Sensor";
					}
				}
				return "Unknown device type";
			}
		}

		public Telveria.Common.Defines.InstrumentTypeMajor MajorType
		{
			get
			{
				return _MajorType;
			}
		}

		public Telveria.Common.Defines.InstrumentTypeMinor MinorType
		{
			get
			{
				return _MinorType;
			}
			set
			{
				_MinorType = value;
			}
		}

		public Telveria.Common.Defines.InstrumentTypeExtra ExtraType
		{
			get
			{
				return _ExtraType;
			}
		}

		public string Vendor
		{
			get
			{
				return _Vendor;
			}
			set
			{
				_Vendor = value;
			}
		}

		public string FirmVersion
		{
			get
			{
				return _FirmVersion;
			}
			set
			{
				_FirmVersion = value;
			}
		}

		public string SN
		{
			get
			{
				return SerialNumber;
			}
			set
			{
				SerialNumber = value;
			}
		}

		public string Name
		{
			get
			{
				return _Module;
			}
			set
			{
				_Module = value;
			}
		}

		public string VersionDate
		{
			get
			{
				return _VersionDate;
			}
			set
			{
				_VersionDate = value;
			}
		}

		public string HWVersion
		{
			get
			{
				return _HWVersion;
			}
			set
			{
				_HWVersion = value;
			}
		}

		public Telveria.Protocol.VBus.Header.VBusPacketType PacketVersion
		{
			get
			{
				return _PacketVersion;
			}
			set
			{
				_PacketVersion = value;
			}
		}

		public int VBUSVersion
		{
			get
			{
				return _VBUSVersion;
			}
			set
			{
				_VBUSVersion = value;
			}
		}

		public Telveria.Common.Defines.VBPCIpAddress[] Network
		{
			get
			{
				return _Network;
			}
			set
			{
				_Network = value;
			}
		}

		public int ConnectedNetwork
		{
			get
			{
				return _ConnectedNetwork;
			}
			set
			{
				_ConnectedNetwork = value;
			}
		}

		public long BroadCastID
		{
			get
			{
				// Returns KEY_SENSOR_GENERIC until the user settings report ready, and the
				// BroadCastID from the user settings after that.
				if (!UserSettings.isUserSettingsReady())
					return KEY_SENSOR_GENERIC;
				else
					return UserSettings.BroadCastID;
			}
			set
			{
				_broadCastID = value;
			}
		}

		public bool ComInterface
		{
			get
			{
				return _ComInfo != null;
			}
		}

		public bool USBDirectInterface
		{
			get
			{
				return true;
			}
		}

		public bool USBRndisInterface
		{
			get
			{
				return _Network[0]._InterfaceType == Telveria.Common.Defines.VBPCLinkTyp.USB;
			}
		}

		public bool USBRndisAvailable
		{
			get
			{
				return _Network[0]._InterfaceType == Telveria.Common.Defines.VBPCLinkTyp.USB;
			}
		}

		public bool EthernetAvailable
		{
			get
			{
				return _Network[0]._InterfaceType == Telveria.Common.Defines.VBPCLinkTyp.Ethernet;
			}
		}

		/// <summary>
		/// True for USB or Ethernet on the first slot. COM-attached units are recognised through
		/// ComInterface instead.
		/// </summary>
		public bool vbOnlineInterface
		{
			get
			{
				return (_Network[0]._InterfaceType == Telveria.Common.Defines.VBPCLinkTyp.USB ||
					_Network[0]._InterfaceType == Telveria.Common.Defines.VBPCLinkTyp.Ethernet);
			}
		}

		public Telveria.Common.Defines.VBPCIpAddress ComInfo
		{
			get
			{
				return _ComInfo;
			}
		}

		public string IP
		{
			get
			{
				return _Network[0]._IPRemote;
			}
		}

		public int Port
		{
			get
			{
				return _Network[0]._Port;
			}
		}

		public string Module
		{
			get
			{
				return _Module;
			}
			set
			{
				if (value != _Module)
				{
					_Module = value;
				}
			}
		}

		public byte TestStatus
		{
			get
			{
				return _TestStatus;
			}
			set
			{
				_TestStatus = value;
			}
		}

		/// <summary>
		/// Compares this unit's FirmVersion with vbVersion part by part as unsigned numbers. It
		/// returns 1 when this is newer, -1 when older and 0 when equal, stopping at the first part
		/// that differs.
		/// </summary>
		public virtual int CompareVersion(string vbVersion)
		{
			int levels1 = 0;
			int levels2 = 0;
			int levelMax;
			uint thisLevel;
			uint thatLevel;
			int i;
			string version = FirmVersion;
			string[] versions;

			// Each dot-separated part must parse as an unsigned integer, so a part like "2b" makes
			// Convert.ToUInt32 throw FormatException. A null FirmVersion or vbVersion fails at
			// Split.
			versions = version.Split('.');
			uint[] levelsThis = null;
			levels1 = versions.GetLength(0);
			for (i = 0; i < levels1; i++)
			{
				Array.Resize(ref levelsThis, i + 1);
				levelsThis[i] = Convert.ToUInt32(versions[i]);
			}
			versions = vbVersion.Split('.');
			uint[] levelsThat = null;
			levels2 = versions.GetLength(0);
			for (i = 0; i < levels2; i++)
			{
				Array.Resize(ref levelsThat, i + 1);
				levelsThat[i] = Convert.ToUInt32(versions[i]);
			}
			if (levels1 > levels2)
			{
				levelMax = levels1;
			}
			else
			{
				levelMax = levels2;
			}

			// Missing trailing parts count as 0, so "1.2" equals "1.2.0". "1.2" against "1.2.1"
			// reaches 0 < 1 at the third part and returns -1, and "1.10" beats "1.9" because 10 >
			// 9 numerically.
			for (i = 0; i < levelMax; i++)
			{
				if (i >= levels1)
				{
					thisLevel = 0;
				}
				else
				{
					thisLevel = levelsThis[i];
				}
				if (i >= levels2)
				{
					thatLevel = 0;
				}
				else
				{
					thatLevel = levelsThat[i];
				}

				if (thisLevel > thatLevel)
				{
					return 1;
				}
				else if (thisLevel < thatLevel)
				{
					return -1;
				}
			}

			return 0;
		}

		public virtual int CompareTo(object obj)
		{
			return CompareTo((vbUnit)obj);
		}

		/// <summary>
		/// Returns 0 when any address or the COM description matches and 1 otherwise, never -1. It
		/// tells whether two units are the same device rather than giving a sort order.
		/// </summary>
		public virtual int CompareTo(vbUnit vb)
		{
			return CompareMac(vb) ? 0 : 1;
		}

		public int CompareSN(string xSN)
		{
			// Either serial being null gives -1; otherwise this is an ordinary String.Compare,
			// which is culture-sensitive.
			if ((SN == null) || (xSN == null))
			{
				return -1;
			}
			return String.Compare(SN, xSN);
		}

		/// <summary>
		/// Tries every slot of this unit against every slot of the other with
		/// VBPCIpAddress.Compare, then the COM descriptions when both exist. The first match
		/// returns true.
		/// </summary>
		public bool CompareMac(vbUnit unit)
		{
			for (int x1 = 0; x1 < this._Network.Length; x1++)
			{
				for (int x2 = 0; x2 < unit._Network.Length; x2++)
				{
					if (this._Network[x1].Compare(unit._Network[x2])) return true;
				}
			}
			if ((this._ComInfo != null) && (unit._ComInfo != null))
			{
				if (this._ComInfo.Compare(unit._ComInfo)) return true;
			}
			return false;
		}

		/// <summary>
		/// Like CompareMac but uses compareIP and ignores COM descriptions.
		/// </summary>
		public bool CompareIP(vbUnit unit)
		{
			for (int x1 = 0; x1 < this._Network.Length; x1++)
			{
				for (int x2 = 0; x2 < unit._Network.Length; x2++)
				{
					if (this._Network[x1].compareIP(unit._Network[x2])) return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Clears only the first own slot whose IP matches any slot of the other unit, setting its
		/// IP to null and its port to 0; any later matches stay.
		/// </summary>
		public bool RemoveIP(vbUnit unit)
		{
			for (int x1 = 0; x1 < this._Network.Length; x1++)
			{
				for (int x2 = 0; x2 < unit._Network.Length; x2++)
				{
					if (this._Network[x1].compareIP(unit._Network[x2]))
					{
						this._Network[x1]._IPRemote = null;
						this._Network[x1]._Port = 0;
						return true;
					}
				}
			}
			return false;
		}

		/// <summary>
		/// Clears the first slot whose IP matches the given address and reports whether one was
		/// found.
		/// </summary>
		public bool RemoveIP(Telveria.Common.Defines.VBPCIpAddress cmp)
		{
			for (int xN = 0; xN < this._Network.Length; xN++)
			{
				if (this.Network[xN].compareIP(cmp))
				{
					this.Network[xN]._IPRemote = null;
					this.Network[xN]._Port = 0;
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Only the other unit's first slot is ever offered, because the inner loop breaks after x2
		/// = 0. It lands in the first own slot with a null IP, and only when the units share no IP.
		/// E.g. with slot 0 taken and slot 1 empty, x1 = 0 fails, x1 = 1 copies the other unit's
		/// slot 0 and returns true.
		/// </summary>
		public bool AddIP(vbUnit unit)
		{
			// target
			for (int x1 = 0; x1 < this._Network.Length; x1++)
			{
				// source
				for (int x2 = 0; x2 < unit._Network.Length; x2++)
				{
					if (!this.CompareIP(unit) && this._Network[x1]._IPRemote == null)
					{
						this._Network[x1]._IPRemote = unit._Network[x2]._IPRemote;
						this._Network[x1]._Port = unit._Network[x2]._Port;
						return true;
					}
					break;
				}
			}
			return false;
		}

		public virtual void update(Telveria.Protocol.VBus.VBusReadDeviceIDResponse deviceID, Telveria.Protocol.VBus.Header.VBusPacketType PacketType, byte VBusVersion)
		{
			string unitName;

			// One device-type word is masked three ways. The extra type is kept only when the
			// minor type has the ECO bit; otherwise it is 0.
			_MajorType = (Telveria.Common.Defines.InstrumentTypeMajor)
				(deviceID.GetDeviceType() & (int)Telveria.Common.Defines.InstrumentTypeMajor.MT_Mask);
			_MinorType = (Telveria.Common.Defines.InstrumentTypeMinor)
				(deviceID.GetDeviceType() & (int)Telveria.Common.Defines.InstrumentTypeMinor.MT_Mask);
			_ExtraType = (Telveria.Common.Defines.InstrumentTypeExtra)(((_MinorType & Telveria.Common.Defines.InstrumentTypeMinor.MT_ECO) != 0) ?
				(deviceID.GetDeviceType() & (int)Telveria.Common.Defines.InstrumentTypeExtra.MT_Mask) : 0);

			// Pads the serial to at least seven digits, so 4211 becomes "0004211".
			SerialNumber = String.Format("{0:0000000}", deviceID.GetSerialNo());
			unitName = Convert.ToString(deviceID.GetDeviceName());
			_FirmVersion = Convert.ToString(deviceID.GetVersion());
			_HWVersion = Convert.ToString(deviceID.GetHWVersion());
			_VersionDate = Convert.ToString(deviceID.GetDate());
			_PacketVersion = PacketType;
			_VBUSVersion = VBusVersion;
			_VersionDate = Convert.ToString(deviceID.GetDate());
			_Module = unitName;
		}

		/// <summary>
		/// Copies remote IP and port from the same slot index of the other unit, where it has one.
		/// COM port, baud rate and type are copied only when both units already have a COM
		/// description. Type codes, serial and versions are left unchanged.
		/// </summary>
		public virtual void Copy(vbUnit unit)
		{
			for (int x1 = 0; x1 < this._Network.Length; x1++)
			{
				for (int x2 = x1; x2 == x1 && x2 < unit._Network.Length; x2++)
				{
					this._Network[x1].Port = unit._Network[x2].Port;
					this._Network[x1].IPRemote = unit._Network[x2].IPRemote;
				}
			}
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
	}
}

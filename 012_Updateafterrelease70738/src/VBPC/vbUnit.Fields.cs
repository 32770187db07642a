using System;
using System.IO;
using Telveria.Common.Network;
using Telveria.Protocol.VBus;
using Telveria.Protocol.VBus.Header;

namespace Telveria.Protocol.VBPC
{
	/// <summary>where a unit is in a poll: idle, or waiting for the rest of the answers</summary>
	public enum vbUnit_State
	{
		NONE,
		WAIT_FOR_RESPONSE,
	}

	/// <summary>
	/// The unit's network entries and type (the half of vbUnit that its subclasses fill)
	/// </summary>
	public partial class vbUnit
	{
		/// <summary>broadcast id answered by any sensor when no user setting is made</summary>
		public const long KEY_SENSOR_GENERIC = 0;

		/// <summary>the xPort data of a vbOnline is little endian</summary>
		protected const bool LittleEndian = true;

		protected Telveria.Common.Defines.VBPCIpAddress[] _Network;
		protected Telveria.Common.Defines.VBPCIpAddress _ComInfo;
		protected Telveria.Common.Defines.InstrumentTypeMajor _MajorType = Telveria.Common.Defines.InstrumentTypeMajor.Unknown;
		protected Telveria.Common.Defines.InstrumentTypeMinor _MinorType;
		protected Telveria.Common.Defines.InstrumentTypeExtra _ExtraType;

		public override string ToString()
		{
			return String.Format("{0}\n  IP {1}:{2}\n  U{3}", UnitTypeName, _Network[0]._IPRemote, _Network[0]._Port, SerialNumber);
		}

		/// <summary>VBus device number of a poll: every sensor behind the unit answers it</summary>
		public const uint AllSensors = 0xFFFFFFFF;

		private vbOnline _vbX;

		/// <summary>the vbOnline (XPort bridge) this unit is reached through: itself when it is one</summary>
		public vbOnline vbX
		{
			get { return _vbX ?? this as vbOnline; }
			set { _vbX = value; }
		}

		/// <summary>answers the last poll is known to bring: one more than those read until the unit's own closes it</summary>
		public int Order_Calculated_Responses { get; set; }

		/// <summary>answers of the last poll read</summary>
		public int Order_Processed { get; set; }

		public vbUnit_State State { get; set; }

		/// <summary>low and high 16 bits of the serial number, the VBus address of the unit</summary>
		public ushort SN_LOW
		{
			get { return (ushort)(SerialNo & 0xFFFF); }
		}

		public ushort SN_HIGH
		{
			get { return (ushort)(SerialNo >> 16); }
		}

		private uint SerialNo
		{
			get { return String.IsNullOrEmpty(SerialNumber) ? 0 : Convert.ToUInt32(SerialNumber); }
		}

		/// <summary>
		/// sends a poll (a VBus packet: preamble, header version and VBus version as the command bytes give them)
		/// through the unit's vbOnline to the unit SN, for the unit and every sensor behind it to answer
		/// </summary>
		public bool sendBytes(ushort snLow, ushort snHigh, byte[] command, int offset, int length)
		{
			vbOnline link = vbX;
			if (link == null || length < 4 || command[offset] != VBusPacket.Preamble[0] || command[offset + 1] != VBusPacket.Preamble[1]) return false;
			VBusPacket poll = new VBusPacket();
			poll.PacketType = (VBusPacketType)command[offset + 2];
			poll.VBusVersion = command[offset + 3];
			poll.Serial = (uint)(snHigh << 16 | snLow);
			poll.Device = AllSensors;
			poll.Command = VBusType.ReadDeviceID;
			Order_Processed = 0;
			Order_Calculated_Responses = 1;
			State = vbUnit_State.NONE;
			try
			{
				if (link.Link == null) link.Link = NetTransportHelper.BuildSocketStream(link.IP, link.Port);
			}
			catch (System.Net.Sockets.SocketException)
			{
				return false;
			}
			return link.Link.SendData(poll.Encode());
		}
	}

	/// <summary>
	/// The user's settings the units use: the broadcast id of this PC
	/// </summary>
	public static class UserSettings
	{
		private static long _broadCastID;
		private static bool _ready;

		public static bool isUserSettingsReady()
		{
			return _ready;
		}

		public static long BroadCastID
		{
			get { return _broadCastID; }
			set { _broadCastID = value; _ready = true; }
		}
	}
}

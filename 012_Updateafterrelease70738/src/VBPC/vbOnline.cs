/*
 * A bridge unit that can be described by raw XPort configuration bytes, by an IP and port, or by a
 * COM port, and that can stand in front of another unit reached through it. sendMessage reads
 * ReadDeviceID answers from the open Link until a deadline. It collects each sensor answer as a
 * Ranger under an order index in resp and ends the poll when the bridged unit answers for itself.
 * The Order_Processed, Order_Calculated_Responses and State values it updates belong to the unit
 * returned by VB, so progress is read there and not on the bridge.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using Telveria.Common.Network;
using Telveria.Protocol.VBus;
using Telveria.Protocol.VBus.Header;

namespace Telveria.Protocol.VBPC
{
	public class vbOnline : vbUnit
	{
		/// <summary>
		/// For each network slot x1, the local IP comes from the four bytes at D_XP_IPLAddress +
		/// 4*x1, passed to buf2long from the highest offset down. The local port comes from the two
		/// bytes at D_XP_PortNumber + 2*x1, higher offset first, padded with two zero bytes.
		/// xPortData must reach the last slot's bytes, or the indexing throws
		/// IndexOutOfRangeException.
		/// </summary>
		public vbOnline(byte[] xPortData, EndPoint remoteIP, long BroadCastID) : base(BroadCastID)
		{
			for (int x1 = 0; x1 < this._Network.Length; x1++)
			{
				this._Network[x1].setLocalIP((uint)Telveria.Common.Defines.Conversions.buf2long(
					xPortData[Telveria.Common.Defines.UnitDefines.D_XP_IPLAddress + x1 * 4 + 3],
					xPortData[Telveria.Common.Defines.UnitDefines.D_XP_IPLAddress + x1 * 4 + 2],
					xPortData[Telveria.Common.Defines.UnitDefines.D_XP_IPLAddress + x1 * 4 + 1],
					xPortData[Telveria.Common.Defines.UnitDefines.D_XP_IPLAddress + x1 * 4]));
				_Network[x1].setLocalPort((ushort)Telveria.Common.Defines.Conversions.buf2long(
					xPortData[Telveria.Common.Defines.UnitDefines.D_XP_PortNumber + x1 * 2 + 1],
					xPortData[Telveria.Common.Defines.UnitDefines.D_XP_PortNumber + x1 * 2],
					0,
					0));
			}
			// The link speed is a single value read at D_XP_Baudrate in the byte order given by
			// LittleEndian.
			this.LinkSpeed = Telveria.Common.Defines.Conversions.buf2long(xPortData, Telveria.Common.Defines.UnitDefines.D_XP_Baudrate, LittleEndian);
		}

		/// <summary>
		/// Decodes local IPs the same way as the constructor above, but every slot gets newPort as
		/// its local port instead of the port bytes. The cast to ushort wraps larger values, so
		/// 70000 becomes 4464.
		/// </summary>
		public vbOnline(byte[] xPortData, int newPort, EndPoint remoteIP, long BroadCastID) : base(BroadCastID)
		{
			for (int x1 = 0; x1 < this._Network.Length; x1++)
			{
				this._Network[x1].setLocalIP((uint)Telveria.Common.Defines.Conversions.buf2long(
					xPortData[Telveria.Common.Defines.UnitDefines.D_XP_IPLAddress + x1 * 4 + 3],
					xPortData[Telveria.Common.Defines.UnitDefines.D_XP_IPLAddress + x1 * 4 + 2],
					xPortData[Telveria.Common.Defines.UnitDefines.D_XP_IPLAddress + x1 * 4 + 1],
					xPortData[Telveria.Common.Defines.UnitDefines.D_XP_IPLAddress + x1 * 4]));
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

		/// <summary>
		/// Describes a COM-attached bridge at 115200 baud with no network address set.
		/// </summary>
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
			// Picks the COM or IP form from the first network slot's interface type, with
			// UnitTypeName as the heading line.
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

		public readonly object SyncRoot = new object();

		/// <summary>the sensors that answered the last poll, by the order of their answers</summary>
		public readonly Dictionary<int, List<Ranger>> resp = new Dictionary<int, List<Ranger>>();

		/// <summary>the unit behind this XPort bridge (a Ranger Station), reached through it</summary>
		private vbUnit _VB;
		/// <summary>
		/// The getter falls back to the bridge itself when no unit stands behind it. The setter
		/// also stores this bridge in the new unit's vbX, so the two refer to each other.
		/// </summary>
		public vbUnit VB
		{
			get { return _VB ?? this; }
			set { _VB = value; if (value != null) value.vbX = this; }
		}

		/// <summary>the open connection to the XPort bridge while a poll runs</summary>
		internal NetTransport Link;

		/// <summary>
		/// reads the answers to the poll of unit SN for up to wait tenths of a second: each sensor's joins resp,
		/// the unit's own closes the poll (and the connection). The number of answers once all came; -1 while
		/// some are missing (the unit then waits for a response).
		/// </summary>
		public int sendMessage(ushort snLow, ushort snHigh, int wait)
		{
			// All state and order counters below are written on the bridged unit, or on the bridge
			// itself when none is set.
			vbUnit unit = VB;
			// Joins the two halves into one serial, e.g. snHigh 1 and snLow 2 give 65538. The cast
			// to uint keeps the bit pattern even when the shift sets the int sign bit.
			uint sn = (uint)(snHigh << 16 | snLow);
			// wait counts tenths of a second, so wait 30 gives a deadline 3000 ms ahead.
			DateTime deadline = DateTime.Now.AddMilliseconds(wait * 100);
			unit.State = vbUnit_State.WAIT_FOR_RESPONSE;
			// Without an open link the whole window is slept through and -1 is returned, leaving
			// the unit in WAIT_FOR_RESPONSE.
			if (Link == null)
			{
				System.Threading.Thread.Sleep(wait * 100);
				return -1;
			}
			while (true)
			{
				vbus_error code;
				string error;
				// The remaining time is recomputed before every read, so all reads together stay
				// within the one deadline. Once it has passed, answer is null and the poll reports
				// -1 with the link still open.
				int left = (int)(deadline - DateTime.Now).TotalMilliseconds;
				VBusPacket answer = left > 0 ? VBusPacket.Read(Link, left, out code, out error) : null;
				if (answer == null) return -1;
				// Packets from other serials, requests and other commands are dropped without
				// ending the loop, but they still use up time toward the deadline.
				if (answer.Serial != sn || !answer.Response || answer.Command != VBusType.ReadDeviceID) continue;
				// Device 0 is the unit's own answer. It closes and drops the link and returns how
				// many sensor answers came in.
				if (answer.Device == 0)
				{
					unit.Order_Calculated_Responses = unit.Order_Processed;
					unit.State = vbUnit_State.NONE;
					Link.Close();
					Link = null;
					return unit.Order_Processed;
				}
				VBusSmartSensor sensor = new VBusSmartSensor();
				sensor.decode(new BinaryReader(new MemoryStream(answer.Data)));
				// A unit that is already a RangerStation is used as is; any other unit is copied
				// into a new station just to give each Ranger its serial.
				RangerStation station = unit as RangerStation ?? new RangerStation(unit);
				lock (resp)
				{
					// Answers are keyed by the current Order_Processed. Starting from 0, the first
					// sensor goes to resp[0], the counter becomes 1 and Order_Calculated_Responses
					// becomes 2. A unit answer after that returns 1.
					if (!resp.ContainsKey(unit.Order_Processed)) resp[unit.Order_Processed] = new List<Ranger>();
					resp[unit.Order_Processed].Add(new Ranger(sensor, station, BroadCastID));
				}
				unit.Order_Processed++;
				// Order_Calculated_Responses stays one ahead of the processed count while a poll
				// is open and equals it once the unit has answered.
				unit.Order_Calculated_Responses = unit.Order_Processed + 1;
			}
		}
	}
}

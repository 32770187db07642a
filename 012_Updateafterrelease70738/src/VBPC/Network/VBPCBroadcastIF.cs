namespace Telveria.Protocol.VBPC.Network
{
	using System;
	using System.Collections.Generic;
	using System.Net;
	using System.Net.Sockets;
	using System.Threading;

	using Telveria.Common.IO;
	using Telveria.Common.Network;
	using Telveria.Protocol.VBPC.Header;
	using Telveria.Protocol.VBus;
	using Telveria.Protocol.VBus.Header;

	/// <summary>
	/// A request to be told when the unit of a serial number is found, changes or is lost
	/// </summary>
	public class vbXLocate
	{
		private readonly string _SerialNumberIP;
		private readonly VBPCBroadcastIF.BroadcastLocateUnit _Callback;

		internal vbXLocate(string serialNumberIP, VBPCBroadcastIF.BroadcastLocateUnit callback)
		{
			_SerialNumberIP = serialNumberIP;
			_Callback = callback;
		}

		/// <summary>the serial number (or address) looked for</summary>
		public string SerialNumberIP
		{
			get { return _SerialNumberIP; }
		}

		internal void Call(vbUnit unit)
		{
			try
			{
				_Callback(unit, this);
			}
			catch (Exception)
			{
			}
		}

		public override string ToString()
		{
			return "Locate " + _SerialNumberIP;
		}
	}

	/// <summary>
	/// Finds the vbX units on the network: sends a VBPC BroadCastInfo request by UDP broadcast every few
	/// seconds and keeps the units that answer (a BroadCastInfoResponse holding their device properties),
	/// until they stop answering. The XPort network modules of vbOnline units and Ranger Stations are asked
	/// too: each answers with its addresses (UnitDefines' D_XP_* offsets), and the unit behind it tells its
	/// device ID over VBus. The requests go to the address in the environment variable VBPC_BROADCAST
	/// ("host" or "host:port") when set, else to the broadcast address.
	/// </summary>
	public static class VBPCBroadcastIF
	{
		public delegate void BroadcastChange();
		public delegate void BroadcastLocateUnit(vbUnit unit, vbXLocate locate);

		/// <summary>the list of units changed</summary>
		public static event BroadcastChange OnBroadCastChange;

		/// <summary>UDP port the vbX answers broadcasts on</summary>
		public const int DefaultPort = 7788;
		/// <summary>time between two broadcasts (ms)</summary>
		public const int PollInterval = 2000;
		/// <summary>a unit that has not answered for this long is lost (ms)</summary>
		public const int LostAfter = 3 * PollInterval;
		/// <summary>the discovery query of an XPort (Lantronix) network module</summary>
		internal static readonly byte[] XPortQuery = { 0x00, 0x00, 0x00, 0xF6 };
		/// <summary>the fourth byte of an XPort's answer, which holds the module's addresses</summary>
		internal const byte XPortReply = 0xF7;

		private class Entry
		{
			public vbUnit Unit;
			public DateTime LastSeen;
		}

		private static readonly object _SyncRoot = new object();
		private static readonly Dictionary<string, Entry> _Units = new Dictionary<string, Entry>();
		private static readonly List<vbXLocate> _Locates = new List<vbXLocate>();
		private static readonly AutoResetEvent _CheckNow = new AutoResetEvent(false);
		private static readonly ManualResetEvent _Stop = new ManualResetEvent(false);
		private static IPEndPoint _Target;
		private static Thread _Thread;
		private static UdpClient _Udp;
		// broadcasts sent, and the last of them after which the port went quiet (its answers are in)
		private static int _Sent, _Heard;

		/// <summary>where the broadcast request goes</summary>
		public static IPEndPoint BroadcastEndPoint
		{
			get
			{
				if (_Target == null)
				{
					IPEndPoint target = new IPEndPoint(IPAddress.Broadcast, DefaultPort);
					string setting = Environment.GetEnvironmentVariable("VBPC_BROADCAST");
					if (!string.IsNullOrEmpty(setting))
					{
						string[] parts = setting.Split(':');
						target = new IPEndPoint(Dns.GetHostAddresses(parts[0])[0], parts.Length > 1 ? Convert.ToInt32(parts[1]) : DefaultPort);
					}
					_Target = target;
				}
				return _Target;
			}
			set { _Target = value; }
		}

		#region lists
		public static vbUnit[] vbUnitList
		{
			get { return Units<vbUnit>(); }
		}

		public static vbX[] vbXList
		{
			get { return Units<vbX>(); }
		}

		public static vbOnline[] vbOnlineList
		{
			get { return Units<vbOnline>(); }
		}

		public static RangerStation[] RangerStationList
		{
			get { return Units<RangerStation>(); }
		}

		public static Ranger[] RangerList
		{
			get { return Units<Ranger>(); }
		}

		private static T[] Units<T>() where T : vbUnit
		{
			Start();
			List<T> list = new List<T>();
			lock (_SyncRoot)
			{
				foreach (Entry entry in _Units.Values)
					if (entry.Unit is T) list.Add((T)entry.Unit);
			}
			list.Sort(delegate(T a, T b) { return string.Compare(a.SN, b.SN); });
			return list.ToArray();
		}
		#endregion

		#region lookup
		/// <summary>the unit of that serial number: a known one, else the one that answers a new broadcast (null if none does)</summary>
		public static vbUnit Get(string sn)
		{
			Start();
			DateTime end = DateTime.Now.AddMilliseconds(PollInterval);
			lock (_SyncRoot)
			{
				bool asked = false;
				while (true)
				{
					Entry entry;
					if (sn != null && _Units.TryGetValue(Key(sn), out entry)) return entry.Unit;
					TimeSpan left = end - DateTime.Now;
					if (left <= TimeSpan.Zero) return null;
					if (!asked)
					{
						_CheckNow.Set();
						asked = true;
					}
					Monitor.Wait(_SyncRoot, left);
				}
			}
		}

		/// <summary>calls back when the unit of that serial number is found (at once if known), changes or is lost (unit null)</summary>
		public static vbXLocate Locate(string sn, BroadcastLocateUnit callback)
		{
			Start();
			vbXLocate locate = new vbXLocate(sn, callback);
			vbUnit known = null;
			lock (_SyncRoot)
			{
				_Locates.Add(locate);
				Entry entry;
				if (sn != null && _Units.TryGetValue(Key(sn), out entry)) known = entry.Unit;
			}
			if (known != null) locate.Call(known);
			else _CheckNow.Set();
			return locate;
		}

		public static void LocateRemove(vbXLocate locate)
		{
			lock (_SyncRoot) _Locates.Remove(locate);
		}

		/// <summary>broadcasts now rather than at the next interval</summary>
		public static void PreformvbUnitCheck()
		{
			Start();
			_CheckNow.Set();
		}

		/// <summary>broadcasts now and waits until the answers have come in (at most until a silent unit is lost)</summary>
		public static void PreformvbUnitCheckAndWait()
		{
			DateTime end = DateTime.Now.AddMilliseconds(LostAfter);
			lock (_SyncRoot)
			{
				int round = _Sent;
				PreformvbUnitCheck();
				while (_Heard <= round)
				{
					TimeSpan left = end - DateTime.Now;
					if (left <= TimeSpan.Zero) return;
					Monitor.Wait(_SyncRoot, left);
				}
			}
		}
		#endregion

		#region broadcast
		private static void Start()
		{
			lock (_SyncRoot)
			{
				if (_Thread != null) return;
				_Udp = new UdpClient(0);
				_Udp.EnableBroadcast = true;
				_Udp.Client.ReceiveTimeout = 200;
				_Thread = new Thread(Run);
				_Thread.Name = "VBPCBroadcastIF";
				_Thread.IsBackground = true;
				_Thread.Start();
				AppDomain.CurrentDomain.DomainUnload += Stop;
				AppDomain.CurrentDomain.ProcessExit += Stop;
			}
		}

		// the thread ends before its application domain unloads or the process exits, where Mono would otherwise
		// abort it in its receive (which can hang or crash it)
		private static void Stop(object sender, EventArgs e)
		{
			_Stop.Set();
			_Thread.Join(2 * _Udp.Client.ReceiveTimeout);
		}

		private static void Run()
		{
			byte[] request = EncodeRequest();
			DateTime next = DateTime.MinValue;
			while (!_Stop.WaitOne(0))
			{
				try
				{
					if (DateTime.Now >= next || _CheckNow.WaitOne(0))
					{
						_Udp.Send(request, request.Length, BroadcastEndPoint);
						_Udp.Send(XPortQuery, XPortQuery.Length, BroadcastEndPoint);
						lock (_SyncRoot) _Sent++;
						next = DateTime.Now.AddMilliseconds(PollInterval);
						CheckLost();
					}

					IPEndPoint from = new IPEndPoint(IPAddress.Any, 0);
					byte[] reply = null;
					try
					{
						reply = _Udp.Receive(ref from);
					}
					catch (SocketException)
					{
					}
					if (reply != null) Answer(reply, from);
					else lock (_SyncRoot)
					{
						_Heard = _Sent;
						Monitor.PulseAll(_SyncRoot);
					}
				}
				catch (Exception)
				{
					_Stop.WaitOne(PollInterval);
				}
			}
		}

		// the BroadCastInfo request as sent on the wire
		internal static byte[] EncodeRequest()
		{
			NetTransportData wire = new NetTransportData();
			VBPCBroadCastInfo request = new VBPCBroadCastInfo();
			request.Transport = wire;
			Packet.EncodeResponse(request, new VBPCTransportInformation());
			return wire.Data;
		}

		/// <summary>the device properties a BroadCastInfoResponse carries (null if the bytes are not one)</summary>
		public static VBPCGetDeviceResponse DecodeAnswer(byte[] reply)
		{
			string error;
			VBPCPacket packet = Packet.ReadPacket(new NetTransportData(reply), new VBPCTransportInformation(), 0, null, out error);
			if (packet == null || packet.PacketType != VBPCType.BroadCastInfoResponse) return null;
			VBPCGetDeviceResponse device = new VBPCGetDeviceResponse();
			device.decode(packet.Data, VBPC.VBPCVersion);
			return device;
		}

		/// <summary>the key of a unit's serial number (a VBus unit's has leading zeros), or of a port</summary>
		private static string Key(string sn)
		{
			uint number;
			return uint.TryParse(sn, out number) ? number.ToString() : sn;
		}

		private static void Answer(byte[] reply, IPEndPoint from)
		{
			if (reply.Length >= Telveria.Common.Defines.UnitDefines.D_XP_Baudrate + 4 && reply[0] == 0 && reply[3] == XPortReply)
			{
				AnswerXPort(reply, from);
				return;
			}
			VBPCGetDeviceResponse device = DecodeAnswer(reply);
			if (device == null) return;

			string sn = device.Serial.ToString();
			int port = device.IPAddress.Count > 0 ? device.IPAddress[0].Port : 0;
			vbUnit unit;
			bool changed;
			List<vbXLocate> calls = new List<vbXLocate>();
			lock (_SyncRoot)
			{
				Entry entry;
				changed = !_Units.TryGetValue(sn, out entry);
				if (changed)
				{
					entry = new Entry();
					entry.Unit = new VbDevice(device, from.Address.ToString(), port, UserSettings.BroadCastID);
					_Units[sn] = entry;
				}
				else
				{
					vbX vb = (vbX)entry.Unit;
					changed = vb.IP != from.Address.ToString() || vb.Port != port || vb.vbName != device.vbName;
					vb.update(device);
					vb.Network[0].IPRemote = from.Address.ToString();
					vb.Network[0].Port = port;
				}
				entry.LastSeen = DateTime.Now;
				unit = entry.Unit;
				if (changed) foreach (vbXLocate locate in _Locates) if (Key(locate.SerialNumberIP) == sn) calls.Add(locate);
				Monitor.PulseAll(_SyncRoot);
			}
			if (changed) Changed(unit, calls);
		}

		// an XPort's answer: a unit known at its address is seen again; else the units behind it are listed
		private static void AnswerXPort(byte[] reply, IPEndPoint from)
		{
			vbOnline xport = new vbOnline(reply, from, UserSettings.BroadCastID);
			lock (_SyncRoot)
			{
				bool known = false;
				foreach (Entry entry in _Units.Values)
				{
					if (entry.Unit is vbX || entry.Unit.IP != xport.IP || entry.Unit.Port != xport.Port) continue;
					entry.LastSeen = DateTime.Now;
					known = true;
				}
				if (known) return;
			}
			foreach (vbUnit unit in Identify(xport))
			{
				List<vbXLocate> calls = new List<vbXLocate>();
				lock (_SyncRoot)
				{
					Entry entry = new Entry();
					entry.Unit = unit;
					entry.LastSeen = DateTime.Now;
					_Units[Key(unit.SN)] = entry;
					foreach (vbXLocate locate in _Locates) if (Key(locate.SerialNumberIP) == Key(unit.SN)) calls.Add(locate);
					Monitor.PulseAll(_SyncRoot);
				}
				Changed(unit, calls);
			}
		}

		/// <summary>
		/// the units behind an XPort, all reached on its address: the one that answers VBus ReadDeviceID (to any
		/// serial number), a vbOnline or a Ranger Station; a station's sensors answer its poll (VbUnitRangeJob)
		/// </summary>
		private static List<vbUnit> Identify(vbOnline xport)
		{
			List<vbUnit> units = new List<vbUnit>();
			VBusReadDeviceIDResponse id;
			try
			{
				NetTransport transport = NetTransportHelper.BuildSocketStream(xport.IP, xport.Port);
				transport.ReceiveTimeout = PollInterval;
				using (VBus vbus = new VBus(transport, 0, VBusPacketType.XPort, 1))
				{
					VBusError error;
					id = vbus.Send(new VBusReadDeviceID(), VBusType.ReadDeviceID, out error) as VBusReadDeviceIDResponse;
				}
			}
			catch (Exception)
			{
				return units;
			}
			if (id == null) return units;
			xport.update(id, VBusPacketType.XPort, 1);
			units.Add(xport);
			if (xport.MajorType == Telveria.Common.Defines.InstrumentTypeMajor.MT_RangerStation)
			{
				units[0] = xport.VB = new RangerStation(xport);
				units[0].update(id, VBusPacketType.XPort, 1);
				// no sensor count known yet: the job polls
				units.AddRange(new VbUnitPolling.VbUnitRangeJob(xport, -1).Rangers);
			}
			foreach (vbUnit unit in units)
			{
				Array.Copy(xport.Network, unit.Network, unit.Network.Length);
				unit.ConnectedNetwork = 0;
			}
			return units;
		}

		private static void CheckLost()
		{
			List<vbXLocate> calls = new List<vbXLocate>();
			bool lost = false;
			lock (_SyncRoot)
			{
				foreach (string sn in new List<string>(_Units.Keys))
				{
					if ((DateTime.Now - _Units[sn].LastSeen).TotalMilliseconds < LostAfter) continue;
					_Units.Remove(sn);
					lost = true;
					foreach (vbXLocate locate in _Locates) if (Key(locate.SerialNumberIP) == sn) calls.Add(locate);
				}
			}
			if (lost) Changed(null, calls);
		}

		private static void Changed(vbUnit unit, List<vbXLocate> calls)
		{
			foreach (vbXLocate locate in calls) locate.Call(unit);
			BroadcastChange handler = OnBroadCastChange;
			if (handler != null)
			{
				try
				{
					handler();
				}
				catch (Exception)
				{
				}
			}
		}
		#endregion

		#region serial
		/// <summary>
		/// looks for vbOnline units on this PC's serial ports: each port that opens at 115200 baud is listed
		/// as a vbOnline on that port (identified once the unit answers VBus); true if any port opened
		/// </summary>
		public static bool StartvbOnlineSerial()
		{
			bool any = false;
			foreach (string port in System.IO.Ports.SerialPort.GetPortNames())
			{
				lock (_SyncRoot) if (_Units.ContainsKey(port)) continue;
				try
				{
					using (System.IO.Ports.SerialPort serial = new System.IO.Ports.SerialPort(port, 115200))
					{
						serial.Open();
					}
				}
				catch (Exception)
				{
					continue;
				}
				Entry entry = new Entry();
				entry.Unit = new vbOnline(port, UserSettings.BroadCastID);
				entry.LastSeen = DateTime.MaxValue;
				lock (_SyncRoot) _Units[port] = entry;
				any = true;
			}
			if (any) Changed(null, new List<vbXLocate>());
			return any;
		}
		#endregion
	}
}

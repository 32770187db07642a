using System;
using System.Collections.Generic;

using OPCDA;
using OPCDA.NET;

namespace Telveria.OPCClient.OPCClient
{
	/// <summary> Keeps a subscription to each OPC item added as "host|progid|item" (or "progid|item" on
	/// this PC), one connection per host and server, and the latest value the server sent for it.
	/// </summary>
	internal static class OPCClientConsumer
	{
		private class ItemState
		{
			public string Server;
			public string ItemID;
			public object Value;
			public short Quality;
			public bool Busy = true;
		}

		private static readonly object _Lock = new object();
		private static readonly Dictionary<string, OpcServer> _Servers = new Dictionary<string, OpcServer>(StringComparer.OrdinalIgnoreCase);
		private static readonly Dictionary<string, ItemState> _Items = new Dictionary<string, ItemState>(StringComparer.OrdinalIgnoreCase);
		private static string _LastError;

		/// <summary> The last error since it was last read (null when none).</summary>
		public static string LastError
		{
			get
			{
				lock (_Lock)
				{
					string ret = _LastError;
					_LastError = null;
					return ret;
				}
			}
		}

		/// <summary> Starts the subsystem afresh: no server connection, no item, no error.</summary>
		public static void Start()
		{
			Shutdown();
			lock (_Lock)
				_LastError = null;
		}

		/// <summary> Drops every subscription and closes every server connection.</summary>
		public static void Shutdown()
		{
			RemoveAll();
		}

		/// <summary> Subscribes to an OPC item; true when it is (or already was) subscribed.</summary>
		public static bool Add(string opcid)
		{
			if (opcid == null || opcid.Length == 0)
				return true;

			string[] parts = opcid.Split('|');
			if (parts.Length == 2)
				parts = new string[] { "localhost", parts[0], parts[1] };
			if (parts.Length != 3 || parts[1].Length == 0 || parts[2].Length == 0)
			{
				lock (_Lock)
					_LastError = "Invalid OPCID: " + opcid + " (expected host|progid|item)";
				return false;
			}

			lock (_Lock)
			{
				if (_Items.ContainsKey(opcid))
					return true;

				string serverKey = parts[0] + "|" + parts[1];
				OpcServer server;
				if (!_Servers.TryGetValue(serverKey, out server))
				{
					server = new OpcServer();
					try
					{
						server.Connect(parts[0], parts[1]);
					}
					catch (Exception ex)
					{
						_LastError = OPCErrorCodes.GetMessage(ex);
						return false;
					}
					server.ItemChanged += delegate(string itemId, object value, short quality, DateTime timeStamp)
					{
						ItemChanged(serverKey, itemId, value, quality);
					};
					_Servers.Add(serverKey, server);
				}

				ItemState item = new ItemState();
				item.Server = serverKey;
				item.ItemID = parts[2];
				_Items.Add(opcid, item);
				int result = server.Subscribe(parts[2]);
				if (OPC.HRESULTS.Failed(result))
				{
					_LastError = "OPC item " + parts[2] + " not found on " + parts[1] + " (0x" + result.ToString("X8") + ")";
					Remove(opcid);
					return false;
				}
				return true;
			}
		}

		/// <summary> Drops the subscription to an item (an unknown one is ignored); the connection
		/// to its server closes with its last item.
		/// </summary>
		public static bool Remove(string opcid)
		{
			if (opcid == null)
				return true;

			lock (_Lock)
			{
				ItemState item;
				if (!_Items.TryGetValue(opcid, out item))
					return true;
				_Items.Remove(opcid);

				OpcServer server = _Servers[item.Server];
				server.Unsubscribe(item.ItemID);
				foreach (ItemState other in _Items.Values)
					if (other.Server == item.Server)
						return true;
				server.Disconnect();
				_Servers.Remove(item.Server);
				return true;
			}
		}

		public static void RemoveAll()
		{
			lock (_Lock)
			{
				foreach (string opcid in new List<string>(_Items.Keys))
					Remove(opcid);
			}
		}

		/// <summary> The latest value of an item, subscribing to it if need be. busy is true while
		/// its server has not sent the first value yet; a value of bad quality gives null.
		/// </summary>
		public static object GetValue(string opcid, out bool busy)
		{
			busy = false;
			if (!Add(opcid))
				return null;

			lock (_Lock)
			{
				ItemState item;
				if (!_Items.TryGetValue(opcid, out item))
					return null;
				busy = item.Busy;
				if (busy)
					return null;
				if ((item.Quality & 0xC0) != 0xC0)
				{
					_LastError = "OPC item " + item.ItemID + ": " + OPCItemInterface.QualityToString((OPC_QUALITY_STATUS)item.Quality);
					return null;
				}
				return item.Value;
			}
		}

		private static void ItemChanged(string serverKey, string itemId, object value, short quality)
		{
			lock (_Lock)
			{
				foreach (ItemState item in _Items.Values)
				{
					if (item.Server == serverKey && string.Compare(item.ItemID, itemId, true) == 0)
					{
						item.Value = value;
						item.Quality = quality;
						item.Busy = false;
					}
				}
			}
		}
	}
}

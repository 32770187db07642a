// Stand-in for the OPC DA servers of a machine (COM/DCOM servers such as Kepware or DANSrv, which
// can't run here): one in-memory table per server ProgID of the items it serves, each with its value,
// quality and time stamp. The OPCDA.NET client stand-in (OpcServer, OpcServerBrowser) reads it; a
// test or the DANSrv GenericServer stand-in sets items with SetItem; a run loads them from the file
// named by the environment variable OPC_SIM_ITEMS, one item a line: "progid|item id|type|value"
// (type: a .NET type name such as Double, Int32, Boolean, String).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;

namespace OPCDA.NET
{
    public delegate void ItemChangedHandler(string itemId, object value, short quality, DateTime timeStamp);

    public static class OpcItemStore
    {
        internal class Item
        {
            public Type Type;
            public object Value;
            public short Quality;
            public DateTime TimeStamp;
        }

        internal class Server
        {
            public readonly SortedDictionary<string, Item> Items = new SortedDictionary<string, Item>(StringComparer.OrdinalIgnoreCase);
            public readonly List<OpcServer> Clients = new List<OpcServer>();
        }

        internal static readonly object Lock = new object();
        private static Dictionary<string, Server> _Servers;

        private static Dictionary<string, Server> Servers
        {
            get
            {
                if (_Servers == null)
                {
                    _Servers = new Dictionary<string, Server>(StringComparer.OrdinalIgnoreCase);
                    string file = Environment.GetEnvironmentVariable("OPC_SIM_ITEMS");
                    if (!string.IsNullOrEmpty(file) && File.Exists(file))
                        foreach (string line in File.ReadAllLines(file))
                        {
                            string[] f = line.Split('|');
                            if (f.Length < 4)
                                continue;
                            Type type = Type.GetType("System." + f[2].Trim(), false, true) ?? typeof(string);
                            SetItem(f[0].Trim(), f[1].Trim(), Convert.ChangeType(f[3].Trim(), type, CultureInfo.InvariantCulture), (short)OPC_QUALITY_STATUS.GOOD);
                        }
                }
                return _Servers;
            }
        }

        /// <summary>Sets (or adds) an item of a server; its subscribers get the new value.</summary>
        public static void SetItem(string progId, string itemId, object value, short quality)
        {
            List<OpcServer> clients;
            DateTime now = DateTime.Now;
            lock (Lock)
            {
                Server server;
                if (!Servers.TryGetValue(progId, out server))
                    Servers.Add(progId, server = new Server());
                Item item;
                if (!server.Items.TryGetValue(itemId, out item))
                    server.Items.Add(itemId, item = new Item());
                item.Type = value != null ? value.GetType() : item.Type ?? typeof(object);
                item.Value = value;
                item.Quality = quality;
                item.TimeStamp = now;
                clients = new List<OpcServer>(server.Clients);
            }
            foreach (OpcServer client in clients)
                client.OnItemChanged(itemId, value, quality, now);
        }

        /// <summary>Takes a server and its items off the machine.</summary>
        public static void RemoveServer(string progId)
        {
            lock (Lock)
                Servers.Remove(progId);
        }

        /// <summary>One entry per OPC client now connected to a server: its groups (1 when it subscribes to items).</summary>
        public static int[] ClientGroupCounts(string progId)
        {
            lock (Lock)
            {
                Server server;
                if (!Servers.TryGetValue(progId, out server))
                    return new int[0];
                return server.Clients.ConvertAll(c => c.SubscriptionCount > 0 ? 1 : 0).ToArray();
            }
        }

        internal static string[] ServerNames()
        {
            lock (Lock)
            {
                List<string> names = new List<string>(Servers.Keys);
                names.Sort(StringComparer.OrdinalIgnoreCase);
                return names.ToArray();
            }
        }

        internal static Server Find(string progId)
        {
            Server server;
            return Servers.TryGetValue(progId, out server) ? server : null;
        }

        /// <summary>A host name or address that is this machine (the only one serving OPC here).</summary>
        internal static bool IsThisMachine(string host)
        {
            if (string.IsNullOrEmpty(host) || string.Equals(host, "localhost", StringComparison.OrdinalIgnoreCase)
                || string.Equals(host, System.Net.Dns.GetHostName(), StringComparison.OrdinalIgnoreCase))
                return true;
            System.Net.IPAddress address;
            if (!System.Net.IPAddress.TryParse(host, out address))
                return false;
            if (System.Net.IPAddress.IsLoopback(address))
                return true;
            foreach (System.Net.IPAddress own in System.Net.Dns.GetHostEntry(System.Net.Dns.GetHostName()).AddressList)
                if (own.Equals(address))
                    return true;
            return false;
        }
    }
}

// Stand-in for the OPC DA client API that 002's OPCScheduleEntry dialog and OPCClientConsumer use
// (Advosol OPCDA.NET over the OPC Foundation's COM interfaces, Windows only). It talks to the
// in-memory servers of OpcItemStore: only this machine serves OPC; another host answers as an
// unreachable DCOM host does (0x800706BA), an unknown ProgID as an unregistered class (0x80040154).
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace OPC
{
    public static class HRESULTS
    {
        public const int S_OK = 0;
        public const int E_FAIL = unchecked((int)0x80004005);
        public const int OPC_E_INVALIDITEMID = unchecked((int)0xC0040008);
        public const int OPC_E_UNKNOWNITEMID = unchecked((int)0xC0040007);

        public static bool Failed(int hresult)
        {
            return hresult < 0;
        }
    }
}

namespace OPCDA
{
    /// <summary>The OPC DA quality word: status bits (good, uncertain, bad) and sub-status.</summary>
    public enum OPC_QUALITY_STATUS : short
    {
        BAD = 0,
        CONFIG_ERROR = 0x04,
        NOT_CONNECTED = 0x08,
        DEVICE_FAILURE = 0x0C,
        SENSOR_FAILURE = 0x10,
        LAST_KNOWN = 0x14,
        COMM_FAILURE = 0x18,
        OUT_OF_SERVICE = 0x1C,
        UNCERTAIN = 0x40,
        LAST_USABLE = 0x44,
        SENSOR_CAL = 0x50,
        EGU_EXCEEDED = 0x54,
        SUB_NORMAL = 0x58,
        GOOD = 0xC0,
        LOCAL_OVERRIDE = 0xD8
    }
}

namespace OPCDA.NET
{
    public class Host
    {
        public readonly string HostName;

        public Host(string hostName)
        {
            HostName = hostName;
        }
    }

    /// <summary>Lists the OPC DA servers of a host.</summary>
    public class OpcServerBrowser
    {
        public OpcServerBrowser(Host host)
        {
            if (!OpcItemStore.IsThisMachine(host.HostName))
                throw new COMException("The RPC server is unavailable. (Exception from HRESULT: 0x800706BA)", unchecked((int)0x800706BA));
        }

        /// <summary>The ProgIDs of the servers speaking DA 2 or DA 3 (every server here speaks both).</summary>
        public void GetServerList(bool da2, bool da3, out string[] serverList)
        {
            serverList = da2 || da3 ? OpcItemStore.ServerNames() : new string[0];
        }
    }

    /// <summary>An item property as the server describes it.</summary>
    public class OPCItemProperty
    {
        public int PropertyID;
        public string Description;
        public Type DataTypeS;
    }

    public class ItemPropertyData
    {
        public int PropertyID;
        public object Data;
        public int Error;
    }

    /// <summary>A connection to one OPC DA server: item properties, browsing, subscriptions.</summary>
    public class OpcServer
    {
        private static readonly string[] PropertyNames = { null, "Item Canonical DataType", "Item Value", "Item Quality", "Item Timestamp", "Item Access Rights" };

        private OpcItemStore.Server _Server;
        private readonly List<string> _Subscribed = new List<string>();

        /// <summary>Raised (on a worker thread) with the current value of a subscribed item, then on each change.</summary>
        public event ItemChangedHandler ItemChanged;

        public string ServerName { get; private set; }

        internal int SubscriptionCount
        {
            get { lock (OpcItemStore.Lock) return _Subscribed.Count; }
        }

        public void Connect(string host, string progId)
        {
            if (!OpcItemStore.IsThisMachine(host))
                throw new COMException("The RPC server is unavailable. (Exception from HRESULT: 0x800706BA)", unchecked((int)0x800706BA));
            lock (OpcItemStore.Lock)
            {
                OpcItemStore.Server server = progId == null ? null : OpcItemStore.Find(progId);
                if (server == null)
                    throw new COMException("Class not registered (Exception from HRESULT: 0x80040154 (REGDB_E_CLASSNOTREG))", unchecked((int)0x80040154));
                Disconnect();
                server.Clients.Add(this);
                _Server = server;
                ServerName = progId;
            }
        }

        public void Disconnect()
        {
            lock (OpcItemStore.Lock)
            {
                if (_Server != null)
                    _Server.Clients.Remove(this);
                _Server = null;
                _Subscribed.Clear();
            }
        }

        private int FindItem(string itemId, out OpcItemStore.Item item)
        {
            item = null;
            if (_Server == null)
                return OPC.HRESULTS.E_FAIL;
            if (string.IsNullOrEmpty(itemId))
                return OPC.HRESULTS.OPC_E_INVALIDITEMID;
            return _Server.Items.TryGetValue(itemId, out item) ? OPC.HRESULTS.S_OK : OPC.HRESULTS.OPC_E_UNKNOWNITEMID;
        }

        /// <summary>The properties of an item: 1 canonical data type, 2 value, 3 quality, 4 time stamp, 5 access rights.</summary>
        public int QueryAvailableProperties(string itemId, ref OPCItemProperty[] properties)
        {
            lock (OpcItemStore.Lock)
            {
                OpcItemStore.Item item;
                int result = FindItem(itemId, out item);
                if (OPC.HRESULTS.Failed(result))
                    return result;
                Type[] types = { null, typeof(short), item.Type, typeof(short), typeof(DateTime), typeof(int) };
                properties = new OPCItemProperty[PropertyNames.Length - 1];
                for (int id = 1; id < PropertyNames.Length; id++)
                    properties[id - 1] = new OPCItemProperty { PropertyID = id, Description = PropertyNames[id], DataTypeS = types[id] };
                return result;
            }
        }

        public int GetItemProperties(string itemId, int[] propertyIDs, out ItemPropertyData[] data)
        {
            data = null;
            lock (OpcItemStore.Lock)
            {
                OpcItemStore.Item item;
                int result = FindItem(itemId, out item);
                if (OPC.HRESULTS.Failed(result))
                    return result;
                data = new ItemPropertyData[propertyIDs.Length];
                for (int i = 0; i < propertyIDs.Length; i++)
                {
                    ItemPropertyData d = data[i] = new ItemPropertyData { PropertyID = propertyIDs[i] };
                    switch (propertyIDs[i])
                    {
                        case 1: d.Data = (short)VariantType(item.Type); break;
                        case 2: d.Data = item.Value; break;
                        case 3: d.Data = item.Quality; break;
                        case 4: d.Data = item.TimeStamp; break;
                        case 5: d.Data = 1; break; // readable
                        default: d.Error = unchecked((int)0xC0040203); break; // OPC_E_INVALID_PID
                    }
                }
                return result;
            }
        }

        private static VarEnum VariantType(Type type)
        {
            switch (Type.GetTypeCode(type))
            {
                case TypeCode.Boolean: return VarEnum.VT_BOOL;
                case TypeCode.SByte: return VarEnum.VT_I1;
                case TypeCode.Byte: return VarEnum.VT_UI1;
                case TypeCode.Int16: return VarEnum.VT_I2;
                case TypeCode.UInt16: return VarEnum.VT_UI2;
                case TypeCode.Int32: return VarEnum.VT_I4;
                case TypeCode.UInt32: return VarEnum.VT_UI4;
                case TypeCode.Int64: return VarEnum.VT_I8;
                case TypeCode.UInt64: return VarEnum.VT_UI8;
                case TypeCode.Single: return VarEnum.VT_R4;
                case TypeCode.Double: return VarEnum.VT_R8;
                case TypeCode.Decimal: return VarEnum.VT_DECIMAL;
                case TypeCode.DateTime: return VarEnum.VT_DATE;
                case TypeCode.String: return VarEnum.VT_BSTR;
                default: return VarEnum.VT_VARIANT;
            }
        }

        public ShowBrowseTree ShowBrowseTree(TreeView tree)
        {
            return new ShowBrowseTree(this, tree);
        }

        internal string[] ItemIDs()
        {
            lock (OpcItemStore.Lock)
                return _Server == null ? new string[0] : new List<string>(_Server.Items.Keys).ToArray();
        }

        /// <summary>Subscribes to an item: ItemChanged brings its current value, then each change.</summary>
        public int Subscribe(string itemId)
        {
            OpcItemStore.Item item;
            lock (OpcItemStore.Lock)
            {
                int result = FindItem(itemId, out item);
                if (OPC.HRESULTS.Failed(result))
                    return result;
                if (!_Subscribed.Contains(itemId))
                    _Subscribed.Add(itemId);
                object value = item.Value;
                short quality = item.Quality;
                DateTime stamp = item.TimeStamp;
                System.Threading.ThreadPool.QueueUserWorkItem(s => OnItemChanged(itemId, value, quality, stamp));
                return result;
            }
        }

        public int Unsubscribe(string itemId)
        {
            lock (OpcItemStore.Lock)
                return _Subscribed.RemoveAll(i => string.Equals(i, itemId, StringComparison.OrdinalIgnoreCase)) > 0 ? OPC.HRESULTS.S_OK : OPC.HRESULTS.OPC_E_UNKNOWNITEMID;
        }

        internal void OnItemChanged(string itemId, object value, short quality, DateTime timeStamp)
        {
            ItemChangedHandler handler = ItemChanged;
            bool subscribed;
            lock (OpcItemStore.Lock)
                subscribed = _Subscribed.Exists(i => string.Equals(i, itemId, StringComparison.OrdinalIgnoreCase));
            if (subscribed && handler != null)
                handler(itemId, value, quality, timeStamp);
        }
    }

    /// <summary>Fills a TreeView with a server's item space: a node per branch of the dotted item IDs,
    /// a leaf per item whose Tag is the item ID.</summary>
    public class ShowBrowseTree
    {
        private readonly OpcServer _Server;
        private readonly TreeView _Tree;

        /// <summary>True: only the first level of the item space is shown.</summary>
        public bool BrowseModeOneLevel;

        internal ShowBrowseTree(OpcServer server, TreeView tree)
        {
            _Server = server;
            _Tree = tree;
        }

        public void Show()
        {
            _Tree.BeginUpdate();
            _Tree.Nodes.Clear();
            foreach (string id in _Server.ItemIDs())
            {
                string[] names = id.Split('.');
                TreeNodeCollection nodes = _Tree.Nodes;
                int levels = BrowseModeOneLevel ? 1 : names.Length;
                for (int i = 0; i < levels; i++)
                {
                    bool leaf = i == names.Length - 1;
                    TreeNode node = null;
                    foreach (TreeNode n in nodes)
                        if (n.Text == names[i] && (n.Tag != null) == leaf)
                            node = n;
                    if (node == null)
                    {
                        node = nodes.Add(names[i]);
                        if (leaf)
                            node.Tag = id;
                    }
                    nodes = node.Nodes;
                }
            }
            _Tree.EndUpdate();
        }
    }
}

// Stand-in for the Advosol DANSrv OPC DA server host (Windows COM server, not here): the base class
// GenericServer of 008's AppPlugin. It keeps the item table the plug-in fills (handle -> item ID) and
// serves the items as the OPC server whose ProgID is the host's appSetting "ServerProgID"
// (default AscentOPC.CustomExe.1) in the in-memory OPC servers of stubs/OpcDa, where OPC clients
// (OPCClientConsumer, OpcServer) read them. Compiled into the library: it takes the plug-in's
// OpcServerState (008 OPCLib.cs).
using System;
using System.Collections.Generic;
using System.Configuration;
using OPCDA.NET;

namespace QuaveTo
{
    public class GenericServer
    {
        private const int E_INVALIDARG = unchecked((int)0x80070057);
        private const int OPC_E_INVALIDHANDLE = unchecked((int)0xC0040001);

        private readonly Dictionary<int, string> _Items = new Dictionary<int, string>();

        /// <summary>The ProgID under which OPC clients find this server.</summary>
        public readonly string ServerProgID = ConfigurationManager.AppSettings["ServerProgID"] ?? "AscentOPC.CustomExe.1";

        /// <summary>The IDs of the items the plug-in added, in the order of their handles (DANSrv's item list).</summary>
        public string[] ItemIDs
        {
            get
            {
                lock (_Items)
                {
                    List<int> handles = new List<int>(_Items.Keys);
                    handles.Sort();
                    return handles.ConvertAll(h => _Items[h]).ToArray();
                }
            }
        }

        /// <summary>Adds an item to the server's item space under the plug-in's handle.</summary>
        public int AddItem(int appItemHandle, string itemId, int accessRights, object initValue, short quality, DateTime timestamp, int scanRate)
        {
            lock (_Items)
            {
                if (string.IsNullOrEmpty(itemId) || _Items.ContainsKey(appItemHandle))
                    return E_INVALIDARG;
                _Items.Add(appItemHandle, itemId);
            }
            OpcItemStore.SetItem(ServerProgID, itemId, initValue, quality);
            return 0;
        }

        /// <summary>Writes a new value of an item into the cache clients read.</summary>
        public int SetItemValue(int appItemHandle, object newValue, short quality, DateTime timestamp)
        {
            string itemId;
            lock (_Items)
                if (!_Items.TryGetValue(appItemHandle, out itemId))
                    return OPC_E_INVALIDHANDLE;
            OpcItemStore.SetItem(ServerProgID, itemId, newValue, quality);
            return 0;
        }

        /// <summary>The server's state, its connected client instances and the groups of each.</summary>
        public int GetServerInfo(out OpcServerState state, out int instanceCount, out int[] groupCount)
        {
            state = OpcServerState.OPC_STATUS_RUNNING;
            groupCount = OpcItemStore.ClientGroupCounts(ServerProgID);
            instanceCount = groupCount.Length;
            return 0;
        }
    }
}

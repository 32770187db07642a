// Stand-in for the Advosol DANSrv OPC DA server program (a Windows COM server, not here): does the host's
// part for 008's plug-in and no more. The plug-in reads its settings (DBServer, DBPath, DBUserName,
// DBPassword, BranchDelemitter, ServerStatusUpdatePeriodMS, ServerProgID) from DANSrv.exe.config beside
// this program, or from the config file given. DANSrv creates QuaveTo.AppPlugin, calls CreateServerItems,
// serves the items until a line or the end of its input, then calls ShutdownSignal. Where DANSrv shows its
// items, this prints each item with its value as OPC clients read it (stubs/OpcDa), then each new value.
//   mono DANSrv.exe [config]
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using OPCDA.NET;
using QuaveTo;

namespace DANSrv
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            if (args.Length > 0)   // another config: the plug-in reads it in an application domain of its own
                return AppDomain.CreateDomain("DANSrv", null, new AppDomainSetup { ApplicationBase = AppDomain.CurrentDomain.BaseDirectory, ConfigurationFile = Path.GetFullPath(args[0]) })
                    .ExecuteAssembly(typeof(Program).Assembly.Location);

            AppPlugin plugin = new AppPlugin();
            int result = plugin.CreateServerItems("");
            Console.WriteLine("CreateServerItems returned " + result);
            if (result != 0)
                return 1;

            Dictionary<string, string> shown = new Dictionary<string, string>();
            ItemChangedHandler show = (id, value, quality, stamp) =>
            {
                string text = Convert.ToString(value, CultureInfo.InvariantCulture) + (quality == (short)OPCQuality.GOOD ? "" : " (quality " + quality + ")");
                lock (shown)
                {
                    string before;
                    if (shown.TryGetValue(id, out before) && before == text)
                        return;
                    shown[id] = text;
                    Console.WriteLine(id + " = " + text);
                }
            };
            string[] items = plugin.ItemIDs;
            OpcServer client = new OpcServer();
            if (items.Length > 0)
            {
                client.Connect("localhost", plugin.ServerProgID);
                client.ItemChanged += show;
            }
            foreach (string id in items)
            {
                ItemPropertyData[] data;
                client.GetItemProperties(id, new[] { 2, 3 }, out data);
                show(id, data[0].Data, (short)data[1].Data, DateTime.Now);
                client.Subscribe(id);
            }
            Console.WriteLine(items.Length + " items served as " + plugin.ServerProgID + " (Enter stops)");

            Console.ReadLine();
            plugin.ShutdownSignal();
            client.Disconnect();
            Console.WriteLine("ShutdownSignal done");
            return 0;
        }
    }
}

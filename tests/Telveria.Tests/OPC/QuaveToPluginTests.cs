using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.IO.Pipes;
using System.Reflection;
using System.ServiceModel;
using System.Threading;
using OPCDA.NET;
using QuaveTo;
using Xunit;

namespace Telveria.Tests.OPC
{
    // 008's QuaveTo plug-in in the DANSrv GenericServer stand-in: the Ascent tree as OPC items
    public class QuaveToPluginTests
    {
        /// <summary>Does the DANSrv host's part in an application domain of its own, whose config file holds the plug-in's appSettings.</summary>
        public class DANSrvHost : MarshalByRefObject
        {
            private static object Read(OpcServer client, string itemId)
            {
                ItemPropertyData[] data;
                return global::OPC.HRESULTS.Failed(client.GetItemProperties(itemId, new[] { 2 }, out data)) ? "(none)" : data[0].Data;
            }

            public object[] Run()
            {
                AppPlugin plugin = new AppPlugin();
                int created = plugin.CreateServerItems("");
                OpcServer client = new OpcServer();
                client.Connect("localhost", plugin.ServerProgID);
                string entry = "Mill.Fan.Bearing.Horizontal.Temperature(C).";
                string band = "Mill.Fan.Bearing.Horizontal.Velocity spectrum.Band 1.";
                for (int i = 0; i < 100 && !Equals(Read(client, band + "Value"), 3.25); i++)
                    Thread.Sleep(200);
                object[] values = { created, Read(client, "Mill.Fan.Alarm Level"), Read(client, "Mill.Fan.Alarm Status"),
                    Read(client, entry + "Alarm Level"), Read(client, entry + "Alarm Status"), Read(client, entry + "Unit"), Read(client, entry + "Value"),
                    Read(client, band + "Alarm Level"), Read(client, band + "Unit"), Read(client, band + "Value"),
                    Read(client, "Mill.Fan.Bearing.Horizontal.Spare.Alarm Level"), Read(client, "Store.Pump.Alarm Level"), 0, false };

                // the status server the WCF host serves counts the OPC clients of the server
                ServiceHost host = (ServiceHost)typeof(AppPlugin).GetField("_host", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(plugin);
                values[12] = ((IStatusServer)host.SingletonInstance).GetConnectionCount();
                plugin.ShutdownSignal();
                values[13] = ((Thread)typeof(AppPlugin).GetField("_trRefreshOPCItems", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(plugin)).Join(10000);
                client.Disconnect();
                string pipeName = host.ChannelDispatchers[0].Listener.Uri.LocalPath.Substring(1);
                host.Abort();
                // Mono's named pipe listener leaves its accept waiting on two thread-pool threads through Abort and Close; Mono
                // would abort them as the domain unloads, which can crash the test host: a connection ends the accept
                using (NamedPipeClientStream pipe = new NamedPipeClientStream(".", pipeName))
                    pipe.Connect(10000);
                return values;
            }
        }

        /// <summary>A DANSrv config holding the plug-in's settings, on a new database of the test tree.</summary>
        private static string Config()
        {
            string path = TestDatabase.Create("quaveto");
            TestDatabase.Execute(path, OpcTestData.Tree);
            string config = Path.Combine(ProgramRunner.TempFolder("dansrv"), "DANSrv.exe.config");
            File.WriteAllText(config, "<configuration><appSettings><add key='BranchDelemitter' value='.'/><add key='ServerStatusUpdatePeriodMS' value='1000'/>"
                + "<add key='DBServer' value='" + TestDatabase.Host + "'/><add key='DBPath' value='" + path + "'/><add key='DBUserName' value='" + TestDatabase.User
                + "'/><add key='DBPassword' value='" + TestDatabase.Password + "'/><add key='ServerProgID' value='QuaveTo.Test.1'/></appSettings></configuration>");
            return config;
        }

        [Fact]
        public void Publishes_the_tree_refreshes_levels_and_values_and_shuts_down()
        {
            string config = Config();
            AppDomain domain = AppDomain.CreateDomain("DANSrv", null, new AppDomainSetup { ApplicationBase = AppDomain.CurrentDomain.BaseDirectory, ConfigurationFile = config });
            try
            {
                DANSrvHost host = (DANSrvHost)domain.CreateInstanceAndUnwrap(typeof(DANSrvHost).Assembly.FullName, typeof(DANSrvHost).FullName);
                Assert.Equal(new object[] { 0, 0, "OK", 5, "Alert", "C", 42.5, 8, "mm/s", 3.25, 2, "(none)", 1, true }, host.Run());
            }
            finally
            {
                AppDomain.Unload(domain);
            }
        }

        [Fact]
        public void DANSrv_stand_in_serves_the_plug_in_items_with_their_values_until_stopped()
        {
            ProcessStartInfo info = new ProcessStartInfo("mono", "\"" + Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "DANSrv.exe") + "\" \"" + Config() + "\"");
            info.UseShellExecute = false;
            info.RedirectStandardInput = true;
            info.RedirectStandardOutput = true;
            List<string> lines = new List<string>();
            using (Process process = Process.Start(info))
                try
                {
                    process.OutputDataReceived += (s, e) => { lock (lines) if (e.Data != null) lines.Add(e.Data); };
                    process.BeginOutputReadLine();
                    string band = "Mill.Fan.Bearing.Horizontal.Velocity spectrum.Band 1.";
                    for (int wait = 0; wait < 300 && !process.HasExited; wait++, Thread.Sleep(200))
                        lock (lines)
                            if (lines.Contains(band + "Value = 3.25"))
                                break;
                    process.StandardInput.WriteLine();   // the host stops
                    Assert.True(process.WaitForExit(30000));
                    process.WaitForExit();
                    Assert.Equal(0, process.ExitCode);
                    Assert.Contains("CreateServerItems returned 0", lines);
                    // each item as the plug-in added it, then each new value
                    Assert.Contains(band + "Unit = mm/s", lines);
                    Assert.Contains("18 items served as QuaveTo.Test.1 (Enter stops)", lines);
                    Assert.Contains("Mill.Fan.Bearing.Horizontal.Temperature(C).Value = 42.5", lines);
                    Assert.Contains(band + "Alarm Status = Danger", lines);
                    Assert.True(lines.IndexOf("ShutdownSignal done") > lines.IndexOf(band + "Value = 3.25"));
                }
                finally
                {
                    if (!process.HasExited)
                        process.Kill();
                }
        }
    }
}

using System;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;
using Telveria.Protocol.LMWebServiceExchange;
using Telveria.ODB.Utilities;

namespace Telveria.Tests.Licence
{
    /// <summary>The machine around the licence client: its user folder, a hardware id, the stand-in service.</summary>
    public static class LicenceTestHelper
    {
        /// <summary>Runs body on a thread of its own (forms, modal dialogs); fails rather than hang.</summary>
        public static void OnUiThread(Action body)
        {
            Exception error = null;
            Thread thread = new Thread(() =>
            {
                try { body(); }
                catch (Exception e) { error = e; }
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.IsBackground = true;
            thread.Start();
            if (!thread.Join(60000))
                throw new TimeoutException("the form did not close");
            if (error != null)
                ExceptionDispatchInfo.Capture(error).Throw();
        }

        /// <summary>The control of that name anywhere under parent.</summary>
        public static T Find<T>(Control parent, string name) where T : Control
        {
            return (T)parent.Controls.Find(name, true).Single();
        }

        /// <summary>Points the user's application data (and so the licence client's folder) at a new folder.</summary>
        public static string UserFolder(string name, Action<string> body)
        {
            string home = ProgramRunner.TempFolder(name);
            // Mono's configuration system takes the user's folders when it is first used: start it before
            // the folder moves, or the later tests' configuration (the DAL's provider) is not found
            ConfigurationManager.GetSection("system.data");
            string old = Environment.GetEnvironmentVariable("XDG_CONFIG_HOME");
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", home);
            try
            {
                string folder = Path.Combine(home, "Telveria");
                Directory.CreateDirectory(folder);
                body(folder);
                return folder;
            }
            finally
            {
                Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", old);
            }
        }

        private const string NetworkClass = @"SYSTEM\CurrentControlSet\Control\Network\{4D36E972-E325-11CE-BFC1-08002BE10318}\";

        /// <summary>
        /// Gives the machine a hardware id as Windows does: the network card's PnpInstanceID in the
        /// registry (Mono's registry has none), for as long as body runs.
        /// </summary>
        public static void WithNetworkCard(Action body)
        {
            NetworkInterface card = NetworkInterface.GetAllNetworkInterfaces()
                .OrderBy(n => n.NetworkInterfaceType == NetworkInterfaceType.Loopback).First();
            string key = NetworkClass + card.Id + @"\Connection";
            using (RegistryKey connection = Registry.LocalMachine.CreateSubKey(key))
                connection.SetValue("PnpInstanceID", @"PCI\VEN_8086&DEV_100E\3&TEST");
            try
            {
                body();
            }
            finally
            {
                Registry.LocalMachine.DeleteSubKeyTree(NetworkClass + card.Id);
            }
        }

        /// <summary>Writes a licence to nsf.xml as LicenseClientIF saves it (3DES, hex).</summary>
        public static void WriteLicence(string folder, LicenseOb licence)
        {
            File.WriteAllText(Path.Combine(folder, "nsf.xml"), CEncryption.EncryptAString(licence.ToXML()));
        }

        /// <summary>Starts the licence web service stand-in; url is its RegService.asmx/ address.</summary>
        public static HttpListener StartLicenceService(out string url)
        {
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            url = "http://127.0.0.1:" + port + "/RegService.asmx/";
            return LicenceService.Program.Start(port);
        }
    }
}

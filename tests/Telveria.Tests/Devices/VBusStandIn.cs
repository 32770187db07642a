using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;

namespace Telveria.Tests.Devices
{
    /// <summary>Runs the instrument stand-in (stubs/VbxInstrument) with VBus units on free loopback ports.</summary>
    public sealed class VBusStandIn : IDisposable
    {
        readonly Process _Process;
        readonly Dictionary<string, int> _Ports = new Dictionary<string, int>();
        /// <summary>where the vbX answers the broadcast</summary>
        public readonly int UdpPort;

        /// <param name="units">--vbus values: "vbOnline:91005:2.8.3", "rangerstation:3001", "ranger:4001"; "vbX:9001" the vbX's serial number; "--xport" their XPorts answer the discovery</param>
        public VBusStandIn(params string[] units)
        {
            string arguments = "--port 0 --udp 0";
            foreach (string unit in units) arguments += unit.StartsWith("--") ? " " + unit : unit.StartsWith("vbX:") ? " --sn " + unit.Substring(4) : " --vbus " + unit;
            ProcessStartInfo info = new ProcessStartInfo("mono", "\"" + Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "VbxInstrument.exe") + "\" " + arguments);
            info.UseShellExecute = false;
            info.RedirectStandardOutput = true;
            _Process = Process.Start(info);
            // "vbX U<sn> VBPC tcp <port> udp <port>", then "<module> U<sn> VBus tcp <port>" for each unit that listens
            UdpPort = Convert.ToInt32(_Process.StandardOutput.ReadLine().Split(' ')[6]);
            foreach (string unit in units)
            {
                if (unit.StartsWith("ranger:") || unit.StartsWith("vbX:") || unit.StartsWith("--")) continue;
                string[] words = _Process.StandardOutput.ReadLine().Split(' ');
                _Ports[words[1].Substring(1)] = Convert.ToInt32(words[4]);
            }
        }

        /// <summary>the address of the unit, as a VB row keeps it</summary>
        public string Address(int sn)
        {
            return "127.0.0.1:" + _Ports[sn.ToString()];
        }

        public void Dispose()
        {
            if (!_Process.HasExited) _Process.Kill();
            _Process.WaitForExit(5000);
            _Process.Dispose();
        }
    }
}

/*
 * Starts the VbxInstrument program as a child process, reads the ports it chose back from the
 * first line it prints, and hands out TCP connections to it. Tests wrap it in using, so Dispose
 * kills the process even when an assert fails.
 */
using System;
using System.Diagnostics;
using System.IO;
using Telveria.Common.Network;

namespace Telveria.Tests.VBPC
{
    /// <summary>Runs the vbX instrument stand-in (stubs/VbxInstrument) on free loopback ports.</summary>
    public sealed class VbxStandIn : IDisposable
    {
        readonly Process _Process;
        public readonly int TcpPort, UdpPort, UsbPort;

        public VbxStandIn(string arguments)
        {
            ProcessStartInfo info = new ProcessStartInfo("mono", "\"" + Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "VbxInstrument.exe") + "\" --port 0 --udp 0 " + arguments);
            info.UseShellExecute = false;
            info.RedirectStandardOutput = true;
            _Process = Process.Start(info);
            // "vbX U<sn> VBPC tcp <port> udp <port>[ usb <port>]"
            string[] words = _Process.StandardOutput.ReadLine().Split(' ');
            // Words 4 and 6 are the numbers after "tcp" and "udp". The usb port is read only when
            // there are more than eight words; otherwise UsbPort stays 0.
            TcpPort = Convert.ToInt32(words[4]);
            UdpPort = Convert.ToInt32(words[6]);
            if (words.Length > 8) UsbPort = Convert.ToInt32(words[8]);
        }

        public NetTransport Connect()
        {
            NetTransport transport = NetTransportHelper.BuildSocketStream("127.0.0.1", TcpPort);
            transport.ReceiveTimeout = 10000;
            return transport;
        }

        public void Dispose()
        {
            if (!_Process.HasExited) _Process.Kill();
            _Process.WaitForExit(5000);
            _Process.Dispose();
        }
    }
}

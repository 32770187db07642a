// Stand-in for a vbX handheld instrument (the device the VBPC protocol talks to), which can't be had here.
// It answers VBPC over TCP through the project's own classes (Telveria.Protocol.VBPC: framing, key exchange,
// entities) and the BroadCastInfo request of VBPCBroadcastIF by UDP. Its state (name, network, clock,
// vbServer, language, menu mode, firmware, database XML) lives in memory for the run.
//   mono VbxInstrument.exe [--sn N] [--name NAME] [--port TCP] [--udp PORT] [--usb PORT] [--user U --password P]
// prints "vbX U<sn> VBPC tcp <port> udp <port>" (and " usb <port>") once it listens, and runs until it is stopped.
// --usb: the USB side of the unit, as stubs/USBIO's USBConnection reaches it (LTCP-Tiny command lines).
// --vbus: VBus units besides (VBusUnit.cs), each on a port of its own, printed on a line each after the vbX's.
// --xport: their XPorts answer VBPCBroadcastIF's discovery query (00 00 00 F6) on the UDP port.
using System;
using System.Collections.Generic;
using System.Threading;

namespace VbxInstrument
{
    static class Program
    {
        // the UDP port of the broadcast (VBPCBroadcastIF.DefaultPort)
        const int BroadcastPort = 7788;

        static int Main(string[] args)
        {
            Instrument unit = new Instrument();
            int tcp = 0, udp = BroadcastPort, usb = -1;
            List<string> options = new List<string>(args);
            unit.XPortDiscovery = options.Remove("--xport");
            args = options.ToArray();
            for (int i = 0; i + 1 < args.Length; i += 2)
            {
                switch (args[i])
                {
                    case "--sn": unit.Device.Serial = Convert.ToUInt32(args[i + 1]); break;
                    case "--name": unit.Device.vbName = args[i + 1]; break;
                    case "--port": tcp = Convert.ToInt32(args[i + 1]); break;
                    case "--udp": udp = Convert.ToInt32(args[i + 1]); break;
                    case "--usb": usb = Convert.ToInt32(args[i + 1]); break;
                    case "--user": unit.UserName = args[i + 1]; break;
                    case "--password": unit.Password = args[i + 1]; break;
                    case "--vbus": VBusUnit.Option(args[i + 1]); break;
                    default:
                        Console.Error.WriteLine("unknown option " + args[i]);
                        return 1;
                }
            }

            unit.Start(tcp, udp);
            if (usb >= 0) unit.StartUsb(usb);
            Console.WriteLine("vbX U{0} VBPC tcp {1} udp {2}{3}", unit.Device.Serial, unit.TcpPort, unit.UdpPort, usb >= 0 ? " usb " + unit.UsbPort : "");
            foreach (VBusUnit vbus in VBusUnit.Units)
            {
                vbus.Start();
                Console.WriteLine("{0} U{1} VBus tcp {2}", vbus.Identity.Module, vbus.Identity.Serial, vbus.TcpPort);
            }
            Console.Out.Flush();

            Thread.Sleep(Timeout.Infinite);
            return 0;
        }
    }
}

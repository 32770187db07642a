using System;
using System.IO;
using System.IO.Ports;
using System.Text.RegularExpressions;
using Telveria.Common.Network;
using Telveria.Protocol.VBPC;

namespace Telveria.Device
{
    /// <summary>
    /// helper class to open the transport to a unit: its serial port when it is on one, else a socket to its address
    /// (a Ranger's is its station's; a Ranger Station made from its address carries an empty, non-serial ComInfo)
    /// </summary>
    public static class vbxCommsHelperNetTransport
    {
        // time a proflash may take to send the firmware and be answered
        const int ProflashTimeout = 120 * 1000;

        public static NetTransport BuildTransportOnline(vbUnit unit)
        {
            return BuildTransportOnline(unit, false, 0);
        }

        /// <param name="proflash">true to send firmware: long send and receive time outs</param>
        /// <param name="network">the unit's network to use (vbUnit.Network)</param>
        public static NetTransport BuildTransportOnline(vbUnit unit, bool proflash, int network)
        {
            NetTransport transport;
            if (unit.ComInterface && unit.ComInfo.ComInterface)
            {
                SerialPort port = commPortOpen(unit.ComInfo.CommPort, unit.ComInfo.Baudrate > 0 ? unit.ComInfo.Baudrate : 115200);
                if (port == null)
                    throw new Exception("unable to open " + unit.ComInfo.CommPort);
                transport = new NetTransportCom(port);
            }
            else
            {
                transport = NetTransportHelper.BuildSocketStream(unit.Network[network].IPRemote, unit.Network[network].Port);
            }

            if (proflash)
            {
                transport.SendTimeout = ProflashTimeout;
                transport.ReceiveTimeout = ProflashTimeout;
            }
            return transport;
        }

        /// <summary>opens the serial port (null if it can't be opened)</summary>
        public static SerialPort commPortOpen(string port, int baudRate)
        {
            SerialPort serial = new SerialPort(port, baudRate, Parity.None, 8, StopBits.One);
            try
            {
                serial.Open();
                return serial;
            }
            catch (Exception)
            {
                serial.Dispose();
                return null;
            }
        }

        /// <summary>the vbX version a proflash file's name carries (..._v13.4.0_...), "" if none</summary>
        public static string GetVersionFromFile(string fileName)
        {
            Match m = Regex.Match(Path.GetFileName(fileName), ".*_v(?<version>[^_a-zA-Z]*)[a-zA-Z]*[_].*", RegexOptions.IgnoreCase);
            return m.Success ? m.Groups["version"].Value : "";
        }
    }
}

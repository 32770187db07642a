/*
 * Implements IUtil for COM callers: regex matching, a short ICMP ping, and finding a local IPv4
 * address on an adapter whose registry description does not mention vb7, vbx or vbmerino.
 */
using Telveria.Protocol.VBPC.Network;
using Telveria.vbServerProtocol;
using System;
using System.Collections.Generic;
using System.Net.NetworkInformation;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace Telveria.vbXManager
{
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    public class Util : IUtil
    {
        public bool RegExMatchs(string inputString, string patternString)
        {
            // A new Regex is built on every call, so an invalid pattern throws ArgumentException
            // to the caller.
            Regex regEx = new Regex(patternString);

            return regEx.IsMatch(inputString);
        }

        public bool Ping(String ipAddress)
        {

            Ping p1 = new Ping();

            // Waits at most 100 ms. Any status other than Success, including a timeout, returns
            // false, while exceptions from Send reach the caller.
            PingReply pr1 = p1.Send(ipAddress, 100);
            if (pr1.Status == IPStatus.Success)
            {
                return true;
            }
            else
            {
                return false;
            }
        }


        public String GetNonVb7LocalIpAddress()
        {
            string hostID = "";
            System.Net.NetworkInformation.NetworkInterface[] netInterfaces = NetworkInterface.GetAllNetworkInterfaces();
            Dictionary<string, string> interfaceNames = new Dictionary<string, string>();
            // Each subkey maps an adapter's ServiceName, which is matched against
            // NetworkInterface.Id, to its Description. A repeated ServiceName would make Add
            // throw.
            Microsoft.Win32.RegistryKey nicRegKey = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(@"Software\Microsoft\Windows NT\CurrentVersion\NetworkCards");
            Microsoft.Win32.RegistryKey nicKey;
            foreach (String adapterGUID in nicRegKey.GetSubKeyNames())
            {
                nicKey = nicRegKey.OpenSubKey(adapterGUID);
                interfaceNames.Add((String)nicKey.GetValue("ServiceName"), (String)nicKey.GetValue("Description"));
                nicKey.Close();
            }
            nicRegKey.Close();

            foreach (NetworkInterface adapter in netInterfaces)
            {
                string val = "";
                // Adapters with no registry entry are skipped. The description is lowercased
                // before the check, and hostID is overwritten on each match, so the last
                // qualifying adapter wins and an empty string means none qualified.
                if (interfaceNames.TryGetValue(adapter.Id, out val))
                {
                    val = val.ToLower();
                    if (!val.Contains("vb7") && !val.Contains("vbx") && !val.Contains("vbmerino"))
                        hostID = VBPCUtils.GetIPv4Address(adapter);

                }
            }

            return hostID;
        }

        public bool TryCommunicateVb7viaUsb(string ip, string serialNumber)
        {
            return false;
        }
    }

}

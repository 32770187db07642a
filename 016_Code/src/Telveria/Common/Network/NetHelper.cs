using System;
using System.Net;
using System.Net.NetworkInformation;

namespace Telveria.Common.Network
{
    public static class NetHelper
    {
        /// <summary>
        /// True when the address ("ip", "ip:port" or "[ipv6]:port") is a loopback address or one of
        /// this machine's own interface addresses.
        /// </summary>
        public static bool IsLocalIP(string address)
        {
            IPAddress ip;
            if (!IPAddress.TryParse(address, out ip))
            {
                int colon = address.LastIndexOf(':');
                if (colon < 0 || !IPAddress.TryParse(address.Substring(0, colon).Trim('[', ']'), out ip))
                    return false;
            }
            if (IPAddress.IsLoopback(ip))
                return true;

            foreach (NetworkInterface nic in NetworkInterface.GetAllNetworkInterfaces())
            {
                foreach (UnicastIPAddressInformation local in nic.GetIPProperties().UnicastAddresses)
                {
                    if (local.Address.Equals(ip))
                        return true;
                }
            }
            return false;
        }
    }
}

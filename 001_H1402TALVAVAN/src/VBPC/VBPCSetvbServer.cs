/*
 * Holds the device's server settings and moves them to and from a SlipStream: enable flag, server
 * address, site, login, admin password, server mode and proxy details. decode and encode walk the
 * same eleven fields in the same order. That order differs from the declaration order because the
 * admin password travels last. ToString gives a short summary with the password masked, and the
 * properties read or replace each field directly.
 */
using System;
using Telveria.Common.IO;
using Telveria.Common.Defines;

namespace Telveria.Protocol.VBPC
{
    /// <summary>
    /// Setup devices server
    /// </summary>
    [VBPCType(VBPCType.SetvbServer)]
    public class VBPCSetvbServer : VBPCEntity
    {
        // Server flag
        private bool serverEnabled = false;

        // Server IP
        private string serverIP = "";

        // Device Site
        private string site = "";

        // Server User Name
        private string user = "";

        // Server Password
        private string password = "";

        // VB660 Admin Password
        private string adminPassword = "";

        // vb Supervisor Mode 
        private vbServerMode serverMode = vbServerMode.NoPSTN;

        // vb Proxy Server Type
        private ProxyServerType proxyType = ProxyServerType.None;

        // Proxy Server
        private string proxyServer = "";

        // Proxy User Name
        private string proxyUserName = "";

        // Proxy Password
        private string proxyPassword = "";

        /// <summary>
        /// Lists only the enable flag, IP, site and user. The password is replaced by a fixed mask,
        /// and the admin password, mode and proxy fields are left out.
        /// </summary>
        public override string ToString()
        {
            return "vbServer: " + Environment.NewLine +
                "Enabled -"     + serverEnabled + Environment.NewLine +
                "IP-"           + serverIP + Environment.NewLine +
                "Site-"         + site + Environment.NewLine +
                "User-"         + user+ Environment.NewLine +
                "Password-"     + "********" + Environment.NewLine;
        }

        public override bool decode(SlipStream data, UInt16 protocolID)
        {
            serverEnabled = data.deserializeBool();
            serverIP = data.deserializeString();
            site = data.deserializeString();
            user = data.deserializeString();
            password = data.deserializeString();
            // The mode is read as UInt32 and the proxy type as Int32, and encode writes the same
            // widths. The casts accept any number, including one with no named enum member.
            serverMode = (vbServerMode)data.deserializeUInt32();
            proxyType = (ProxyServerType)data.deserializeInt32();
            proxyServer = data.deserializeString();
            proxyUserName = data.deserializeString();
            proxyPassword = data.deserializeString();
            // The admin password is read last, after the proxy fields, to match its position in
            // encode rather than its place among the declarations.
            adminPassword = data.deserializeString();

            return true;
        }

        public override bool encode(ref SlipStream data, UInt16 protocolID)
        {
            data.append(serverEnabled);
            data.append(serverIP);
            data.append(site);
            data.append(user);
            data.append(password);
            // Each cast picks the append overload whose width matches the deserialize call used
            // for that field in decode.
            data.append((UInt32)serverMode);
            data.append((Int32)proxyType);
            data.append(proxyServer);
            data.append(proxyUserName);
            data.append(proxyPassword);
            data.append(adminPassword);

            return true;
        }

        public bool vbServerEnabled { get { return serverEnabled; } set { serverEnabled = value; } }
        public string vbServerIP { get { return serverIP; } set { serverIP = value; } }
        public string Site { get { return site; } set { site = value; } }
        public string Username { get { return user; } set { user = value; } }
        public string Password { get { return password; } set { password = value; } }
        public string AdminPassword { get { return adminPassword; } set { adminPassword = value; } }
        public vbServerMode vbServerMode { get { return serverMode; } set { serverMode = value; } }
        public ProxyServerType ProxyType { get { return proxyType; } set { proxyType = value; } }
        public string ProxyServer { get { return proxyServer; } set { proxyServer = value; } }
        public string ProxyUsername { get { return proxyUserName; } set { proxyUserName = value; } }
        public string ProxyPassword { get { return proxyPassword; } set { proxyPassword = value; } }
    }
}

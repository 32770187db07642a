/*
 * Gathers machine-specific values used to identify a host, reads packaged resources, and posts to
 * web services. GetHardwareId prefers the adapter MAC chosen by GetNetworkMacAddress, falls back
 * to the Windows serial number from WMI, and returns null when neither is found. GetResource
 * supplies the XML read by the blacklist and feature lookups, looking first among the assembly's
 * manifest resources and then on disk. The class holds no fields, so each call queries the system
 * afresh.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Runtime.InteropServices;
using Microsoft.Win32;
using System.Net.NetworkInformation;
using System.Net;
using System.Management;
using System.IO;
using System.Reflection;
using Telveria.Common.Registry;

namespace Telveria.CLK
{
    static class Utils
    {

        /// <summary>
        /// Bit flags that the wininet call writes into its reference parameter; the values follow
        /// the WinINet INTERNET_CONNECTION constants.
        /// </summary>
        [Flags]
        private enum ConnectionState : int
        {
            /// <summary>
            /// Local system uses a modem to connect to the Internet.  
            /// </summary>
            INTERNET_CONNECTION_MODEM = 0x1,
            /// <summary>
            /// Local system uses a local area network to connect to the Internet.
            /// </summary>
            INTERNET_CONNECTION_LAN = 0x2,
            /// <summary>
            /// Local system uses a proxy server to connect to the Internet.
            /// </summary>
            INTERNET_CONNECTION_PROXY = 0x4,
            INTERNET_RAS_INSTALLED = 0x10,
            /// <summary>
            /// Local system is in offline mode.
            /// </summary>
            INTERNET_CONNECTION_OFFLINE = 0x20,
            /// <summary>
            /// Local system has a valid connection to the Internet but it might or might not be currently connected.
            /// </summary>
            INTERNET_CONNECTION_CONFIGURED = 0x40,
        }

        [DllImport("wininet", CharSet = CharSet.Auto)]
        private static extern bool InternetGetConnectedState(ref ConnectionState lpdwFlags, int dwReserved);

        /// <summary>
        /// Returns only the call's boolean result; the flags it fills in go into a local and are
        /// not read.
        /// </summary>
        public static bool IsInternetConnected()
        {
            ConnectionState a = default(ConnectionState);
            bool r = InternetGetConnectedState(ref a, 0);
            return r;
        }

        public static string GetHardwareId()
        { 
            return GetMacAddressNew();
        }

        /// <summary>
        /// Another way to check for the MAC address!!
        /// </summary>
        /// <returns></returns>
        public static string GetMacAddressNew()
        {
            // Sources are tried in order: the selected adapter MAC, then the Windows serial
            // number.
            string temp;
            string pri = GetNetworkMacAddress(out temp);
            if (pri != null)
                return pri;
            
            pri = GetWindowsProductID();
            if (pri != null)
                return pri;

 
            return null;
        }

        /// <summary>
        /// Picks one MAC by classifying each adapter from its registry PnpInstanceID. It writes a
        /// readable trace of every adapter, and of the final choice, into message.
        /// </summary>
        public static string GetNetworkMacAddress(out string message)
        {
            StringBuilder traker = new StringBuilder();
            traker.AppendLine("Scanning Reg For Network [Updated]");
            traker.AppendLine("");

            string network = null;
            string wireless = null;
            string vmware = null;
            string usb = null;
            // The finally block assigns message on every exit, including the early returns and any
            // exception from the registry or interface calls.
            try
            {
                IPGlobalProperties properties = IPGlobalProperties.GetIPGlobalProperties();
                NetworkInterface[] infatces = NetworkInterface.GetAllNetworkInterfaces();
                foreach (NetworkInterface networkInterface in infatces)
                {
                    // Each interface Id names a subkey under this path; its Connection key holds
                    // PnpInstanceID and, for some adapters, MediaSubType.
                    string key = string.Format("SYSTEM\\CurrentControlSet\\Control\\Network\\{{4D36E972-E325-11CE-BFC1-08002BE10318}}\\{0}\\Connection", networkInterface.Id);

                    traker.Append(networkInterface.Id + " - " + networkInterface.Description + " (" + networkInterface.NetworkInterfaceType + ")");

                    object o = WinRegistry.Get(WinRegistry.HKLM, key, "PnpInstanceID");
                    // Interfaces without a string PnpInstanceID get only their trace line and are
                    // never candidates.
                    if (o != null && o is string)
                    {
                        // The lower-cased device path is tested for usb, then vmware, then pci or
                        // root, so a path containing both usb and pci counts as USB.
                        string path = ((string)o).ToLower();
                        if (path.IndexOf("usb") != -1)
                        {
                            // Only the first adapter seen in each category is kept; later ones are
                            // traced but not chosen.
                            if (usb == null)
                            {
                                // PhysicalAddress.ToString gives uppercase hex digits without
                                // separators, for example 001A2B3C4D5E.
                                usb = networkInterface.GetPhysicalAddress().ToString();
                            }
                            traker.Append(" <" + path + ">  [USB] - " + networkInterface.GetPhysicalAddress().ToString());
                        }
                        else if (path.IndexOf("vmware") != -1)
                        {
                            if (vmware == null)
                            {
                                vmware = networkInterface.GetPhysicalAddress().ToString();
                            }
                            traker.Append(" <" + path + ">  [VMWARE] - " + networkInterface.GetPhysicalAddress().ToString());
                        }
                        else if (path.IndexOf("pci") != -1 || path.IndexOf("root") != -1)
                        {
                            o = WinRegistry.Get(WinRegistry.HKLM, key, "MediaSubType");
                            // A MediaSubType of 2 marks the adapter as wireless; a missing value
                            // counts as wired.
                            if (o == null || (int)o != 2)
                            {
                                if (network == null)
                                {
                                    network = networkInterface.GetPhysicalAddress().ToString();
                                }
                                traker.Append(" <" + path + ">  [NETWORK] - " + networkInterface.GetPhysicalAddress().ToString());
                            }
                            else
                            {
                                if (wireless == null)
                                {
                                    wireless = networkInterface.GetPhysicalAddress().ToString();
                                }
                                traker.Append(" <" + path + "> [WIRELESS] - " + networkInterface.GetPhysicalAddress().ToString());
                            }
                        }
                        else 
                        {
                            traker.Append(" <" + path + "> [unknown] - " + networkInterface.GetPhysicalAddress().ToString());
                        }
                    }
                    traker.AppendLine("");
                }

                traker.AppendLine("");
                // Priority is wired, then wireless, then USB. If none of these was found, the
                // method returns null after noting this in the trace.
                if (network != null)
                {
                    traker.AppendLine("Selected NETWORK [" + network + "]");
                    return network; 
                } 
                
                if (wireless != null)
                {
                    traker.AppendLine("Selected WIRELESS [" + wireless + "]");
                    return wireless;
                }

                if (usb != null)
                {
                    traker.AppendLine("Selected USB [" + usb + "]");
                    return usb;
                } 
                traker.AppendLine("!!None Selected!!"); 
            }
            finally 
            {
                message = traker.ToString();
            }
            return null;
        }

        /// <summary>
        /// Lists the MAC of every interface whose physical address is non-empty; interfaces with an
        /// empty address, such as loopback, are left out.
        /// </summary>
        public static string[] GetMacAddresses()
        {
            IPGlobalProperties properties = IPGlobalProperties.GetIPGlobalProperties();
            NetworkInterface[] infatces = NetworkInterface.GetAllNetworkInterfaces();
            List<string> macs = new List<string>();
            string temp;
            foreach (NetworkInterface networkInterface in infatces)
            {
                temp = networkInterface.GetPhysicalAddress().ToString();
                if (!string.IsNullOrEmpty(temp))
                    macs.Add(temp);
            }
            return macs.ToArray();
        }

        public static string GetWindowsProductID()
        {
            // Returns the SerialNumber of the first Win32_OperatingSystem instance. Any WMI
            // failure, or a null value whose ToString throws, ends in the catch and yields null.
            try
            {
                ManagementClass win32SystemClass = new ManagementClass("Win32_OperatingSystem");
                ManagementObjectCollection instances = win32SystemClass.GetInstances();
                foreach (ManagementObject obj in instances)
                {
                    return obj.Properties["SerialNumber"].Value.ToString();
                }
            }
            catch
            { 
                
            }
            return null;
        }

        public static string GetComputerName()
        {
            return System.Environment.MachineName;
        }

        /// <summary>
        /// Getthe Stream of the pack resource  
        /// </summary>
        /// <param name="locate"></param>
        /// <returns></returns>
        public static Stream GetResource(string locate)
        {
            // Manifest resource names carry a namespace and folder prefix, so after an exact match
            // the loop accepts any name whose tail equals locate, ignoring case. For example,
            // Features.xml matches A.B.Features.xml. The tail test has no dot boundary, so
            // OtherFeatures.xml would match too; the first match in manifest order wins.
            Assembly asm = Assembly.GetExecutingAssembly();
            string[] names = asm.GetManifestResourceNames();
            string t = null;
            int len = locate.Length;
            foreach (string name in names)
            {
                if (name.Equals(locate))
                {
                    return asm.GetManifestResourceStream(name);
                }
                // The suffix test needs a longer name; an equal-length name that differs from
                // locate only in case is not found.
                if (name.Length > len)
                {
                    t = name.Substring(name.Length - len, len);
                    if (String.Compare(t, locate, true) == 0)
                    {
                        return asm.GetManifestResourceStream(name);
                    }
                }
            }
            // With no resource match, locate is opened as a file path, relative to the current
            // directory if it is not rooted. A missing or unreadable file returns null, so callers
            // get a null stream.
            try
            {
                FileStream fs = new FileStream(locate, FileMode.Open);
                return fs;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Sends parameterName=parameterValue as a form POST, then parses the reply as XML and
        /// returns the concatenated text of its root element.
        /// </summary>
        public static string CallWebService(string url, string parameterName, string parameterValue)
        {
            HttpWebRequest req = (HttpWebRequest)HttpWebRequest.Create(url);
            
            StreamWriter stOut;
            // Both parts are written exactly as given, so callers must pass text that is already
            // form-encoded.
            string postString = parameterName + "=" + parameterValue;
            req.Method = "POST";
            req.ContentLength = postString.Length;
            req.ContentType = "application/x-www-form-urlencoded";
            stOut = new StreamWriter(req.GetRequestStream());
            stOut.Write(postString);
            stOut.Close();

            // GetResponse throws WebException for HTTP error statuses and network failures, so no
            // parsing happens in those cases.
            WebResponse webRes = req.GetResponse();
            StreamReader sr = new StreamReader(webRes.GetResponseStream());

            string result = "";
            result = sr.ReadToEnd();
            webRes.Close();

            System.Xml.XmlDocument rXml = new System.Xml.XmlDocument();
            rXml.XmlResolver = null;
            // LoadXml throws if the reply is not well-formed XML.
            rXml.LoadXml(result);

            return rXml.DocumentElement.InnerText;

        }

    }
}

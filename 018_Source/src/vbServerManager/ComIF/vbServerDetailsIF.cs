/*
 * Exposes one vbServerDetails to COM as read-only properties. The class holds a vbServerDetails
 * that setup replaces, and every property and ToString read whatever object it holds at the time
 * of the call. Until setup is called, they read a default-constructed vbServerDetails.
 */
using System.Runtime.InteropServices;
using Telveria.Protocol.vbServer;

namespace Telveria.vbServerManager.ComIF
{
    /// <summary>
    /// One Remote Comms Server of the list, as vbServerManagerIF.GetvbServer hands it to Ascent.
    /// </summary>
    [ComVisible(true),
    ClassInterface(ClassInterfaceType.None)]
    [Guid("39FAA82E-2733-4F3D-99C6-6C102DBA34A9")]
    public class vbServerDetailsIF : IvbServerDetailsIF
    {
        /// <summary>
        /// Starts as a fresh vbServerDetails, so the getters have something to read before setup
        /// runs.
        /// </summary>
        private vbServerDetails _Details = new vbServerDetails();

        public void setup(vbServerDetails details)
        {
            // From here on, every property and ToString read from details.
            _Details = details;
        }

        public override string ToString()
        {
            return _Details.ToString();
        }

        /// <summary>
        /// Each property only reads the matching member of the held details, and none of them can
        /// be set through COM.
        /// </summary>
        public bool Enable { get { return _Details.Enable; } }
        public string Name { get { return _Details.Name; } }
        public string IPAddress { get { return _Details.IPAddress; } }
        public int Port { get { return _Details.Port; } }
        public string Username { get { return _Details.Username; } }
        public string Password { get { return _Details.Password; } }
        public string AdminUsername { get { return _Details.AdminUsername; } }
        public string AdminPassword { get { return _Details.AdminPassword; } }
        public bool RememberPassword { get { return _Details.RememberPassword; } }
        public bool ProxyEnable { get { return _Details.ProxyEnable; } }
        public string ProxyIPAddress { get { return _Details.ProxyIPAddress; } }
        public int ProxyPort { get { return _Details.ProxyPort; } }
        public string ProxyUsername { get { return _Details.ProxyUsername; } }
        public string ProxyPassword { get { return _Details.ProxyPassword; } }
        /// <summary>
        /// Reads ProxyTypeString, so COM callers get the proxy type as a string.
        /// </summary>
        public string ProxyType { get { return _Details.ProxyTypeString; } }
    }
}

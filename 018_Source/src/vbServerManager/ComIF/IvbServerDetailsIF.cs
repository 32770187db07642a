/*
 * Exposes the settings of one Remote Comms Server to COM clients as read-only properties: its
 * connection, its user and admin credentials, and an optional proxy. Being IDispatch-only, it is
 * reached by late binding through the DispIds below.
 */
using System.Runtime.InteropServices;

namespace Telveria.vbServerManager.ComIF
{
    /// <summary>
    /// COM interface of one Remote Comms Server of the list (vbServerDetailsIF).
    /// </summary>
    [Guid("FBAF46A5-6135-4C09-B2B5-D615935F0E0D")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [ComVisible(true)]
    public interface IvbServerDetailsIF
    {
        /// <summary>
        /// Late-bound clients call each property by its DispId, 1 to 15, so renumbering or reusing
        /// one breaks existing callers.
        /// </summary>
        [DispId(1)]
        bool Enable { get; }
        [DispId(2)]
        string Name { get; }
        [DispId(3)]
        string IPAddress { get; }
        [DispId(4)]
        int Port { get; }
        [DispId(5)]
        string Username { get; }
        [DispId(6)]
        string Password { get; }
        [DispId(7)]
        string AdminUsername { get; }
        [DispId(8)]
        string AdminPassword { get; }
        [DispId(9)]
        bool RememberPassword { get; }
        [DispId(10)]
        bool ProxyEnable { get; }
        [DispId(11)]
        string ProxyIPAddress { get; }
        [DispId(12)]
        int ProxyPort { get; }
        [DispId(13)]
        string ProxyUsername { get; }
        [DispId(14)]
        string ProxyPassword { get; }
        [DispId(15)]
        string ProxyType { get; }
    }
}

/*
 * COM-visible contract for regex matching, ping, local IPv4 lookup and a USB check, implemented by
 * Util.
 */
using System;
using System.Runtime.InteropServices;

namespace Telveria.vbXManager
{
    [ComVisible(true)]
    public interface IUtil
    {
        bool RegExMatchs(string inputString, string patternString);

        bool Ping(String ip_address);
        String GetNonVb7LocalIpAddress();
        bool TryCommunicateVb7viaUsb(string ip, string serialNumber);
    }
}

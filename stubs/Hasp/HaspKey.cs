// Stand-in for Aladdin's HASP4 .NET API (Aladdin.Hasp, hasp_net): the licence dongle of Ascent.
// No HASP key is attached to this machine, so every service answers as the real API does
// when it finds no key: the device count and IsHasp stay 0, a service that needs the key
// sets its status to -3 "A HASP with specified passwords was not found".
// The licence checks of 011, 013 and 015 therefore stay in force: nothing here can make a key.
using System;
using System.Runtime.InteropServices;

namespace Aladdin.Hasp
{
    /// <summary>The HASP4 services, under the names of both callers (011 AscentSecurity, 013 DongleDll).</summary>
    public enum HaspService
    {
        IsHasp = 1,
        HaspGeneration = 5,
        HaspID = 6,
        ReadBlock = 50,
        WriteBlock = 51,
        HASP_GET_NUMBER_OF_DEVICES = IsHasp,
        HASP_GET_RTC = HaspGeneration,
        HASP_READ_FILEID = HaspID,
        HASP_READ = ReadBlock,
        HASP_WRITE = WriteBlock
    }

    public static class HaspKey
    {
        /// <summary>Status the HASP4 API gives when no key with the passwords is found.</summary>
        public const int KeyNotFound = -3;

        /// <summary>
        /// One HASP service call. Results come back in the boxed ints the caller handed in
        /// (par1..par3), and in the byte array par4 for block reads.
        /// </summary>
        public static void Hasp(HaspService service, int seed, int lptNum, int password1, int password2,
            object par1, object par2, object par3, object par4)
        {
            switch (service)
            {
                case HaspService.IsHasp:
                    // par1: number of keys found (011) or IsHasp status (013); par3: status or expiry
                    SetResult(par1, 0);
                    SetResult(par3, 0);
                    break;
                case HaspService.HaspGeneration:
                    SetResult(par1, 0);
                    SetResult(par3, KeyNotFound);
                    break;
                case HaspService.HaspID:
                case HaspService.ReadBlock:
                case HaspService.WriteBlock:
                    SetResult(par3, KeyNotFound);
                    break;
                default:
                    SetResult(par3, -999);
                    break;
            }
        }

        // writes into the caller's boxed int, as the native API writes through its pointers
        private static void SetResult(object box, int value)
        {
            if (!(box is int))
                return;
            GCHandle handle = GCHandle.Alloc(box, GCHandleType.Pinned);
            try
            {
                Marshal.WriteInt32(handle.AddrOfPinnedObject(), value);
            }
            finally
            {
                handle.Free();
            }
        }
    }
}

namespace AKSHASP
{
    // 015 only names this namespace (using AKSHASP;), the old HASP ActiveX wrapper; it calls none
    // of its members. A namespace reaches other assemblies only through a type, hence this one.
    internal static class NoKey
    {
    }
}

/*
 * Maps Environment.OSVersion to a coarse OSType by checking the platform first, then the major and
 * minor version. Any Win32NT version past 6.0, such as 6.1 or 10.0, falls through to Win7.
 */
namespace Telveria.Common.Windows
{
    /// <summary>
    /// Class to determine the simple version of the operating System
    /// </summary>
    public static class OSInfo
    {
        public static OSType getOSInfo()
        {
            System.OperatingSystem os = System.Environment.OSVersion;
            if (os.Platform == System.PlatformID.WinCE) return OSType.CE6;
            if (os.Platform == System.PlatformID.Win32Windows)
                return os.Version.Minor == 0 ? OSType.Win95 : os.Version.Minor < 90 ? OSType.Win98 : OSType.WinMe;
            if (os.Platform != System.PlatformID.Win32NT) return OSType.Unknown;
            if (os.Version.Major < 5) return OSType.WinNT;
            if (os.Version.Major == 5) return os.Version.Minor == 0 ? OSType.Win2000 : OSType.WinXP;
            if (os.Version.Major == 6 && os.Version.Minor == 0) return OSType.WinVista;
            return OSType.Win7;
        }//getOSInfo
    }
}

using System;
using System.IO;
using System.Runtime.InteropServices;

namespace Telveria.Tests
{
    /// <summary>
    /// xunit runs shadow copies of the assemblies, and Mono looks for a DllImport's library beside the copy:
    /// load the native stand-ins (stubs/Stubs.csproj) from beside the originals (RTLD_NOW | RTLD_GLOBAL), as a
    /// program finds them beside its assemblies.
    /// </summary>
    public static class NativeStandIns
    {
        [DllImport("libdl.so.2")]
        static extern IntPtr dlopen(string file, int mode);

        static NativeStandIns()
        {
            foreach (string library in new[] { "libCoreDll.so", "libPrintCE.so", "libwininet.so" })
                dlopen(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, library), 0x102);
        }

        public static void Load()
        {
        }
    }
}

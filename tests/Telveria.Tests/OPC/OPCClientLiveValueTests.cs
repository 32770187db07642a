/*
 * Runs AscentHost.exe as a separate Mono process with a chain of OPCClient calls joined by " -- ",
 * and checks what it prints. The items come from a list file named in the OPC_SIM_ITEMS
 * environment variable. Reads of numeric items return their values. A text item, an unknown server
 * and an empty id return sentinel values instead.
 */
using System.Collections.Generic;
using System.IO;
using Xunit;

namespace Telveria.Tests.OPC
{
    // 002's IOPCClient (ProgId OPCClient) as the Ascent host calls it, on OPC items of the stand-in server
    public class OPCClientLiveValueTests
    {
        [Fact]
        public void Reads_live_values_and_gives_the_sentinels()
        {
            string items = Path.Combine(ProgramRunner.TempFolder("opcitems"), "items.txt");
            // Each line reads server|item|type|value; the String item is there only so GetDouble
            // can be tried on a non-numeric value.
            File.WriteAllLines(items, new[] { "Sim.Live.1|Line1.Flow|Double|12.5", "Sim.Live.1|Line1.Count|Int32|7", "Sim.Live.1|Line1.State|String|running" });
            string flow = "localhost|Sim.Live.1|Line1.Flow";
            // GetDouble on Sim.Live.1|Line1.Count leaves out the host part and is still expected
            // to return 7.
            string output = ProgramRunner.Run("AscentHost.exe", "OPCClient Setup " + flow + " false"
                + " -- GetDouble " + flow + " -- GetValue " + flow + " -- GetDouble Sim.Live.1|Line1.Count"
                + " -- GetDouble localhost|Sim.Live.1|Line1.State -- GetDouble localhost|No.Such.Server|x -- GetDouble \"\""
                + " -- Remove " + flow + " -- RemoveAll -- Version -- LastError -- Shutdown",
                new Dictionary<string, string> { { "OPC_SIM_ITEMS", items } }).Replace("\r", "");
            Assert.Contains("Setup done\nGetDouble returned 12.5\nGetValue returned 12.5\nGetDouble returned 7\n", output);
            Assert.Contains("GetDouble returned 4.94065645841247E-324\nGetDouble returned 1.7E+308\nGetDouble returned 4.94065645841247E-324\n", output);
            Assert.Matches(@"Version returned \d+\.\d+\.\d+", output);
            // The last failure, the empty OPC id, is reported as <null> in the error text.
            Assert.Contains("LastError returned Invalid OPCID: <null>\nShutdown done", output);
        }
    }
}

using System.Collections.Generic;
using System.IO;
using System.Net.NetworkInformation;
using Xunit;

namespace Telveria.Tests.Managers
{
    // the COM class Util, as the Ascent host calls it (apps/AscentHost)
    public class UtilTests
    {
        // a network card as Windows lists it under HKLM\Software\Microsoft\Windows NT\CurrentVersion\NetworkCards,
        // written into a registry of the test's own: Mono keeps HKLM in the folder MONO_REGISTRY_PATH names
        static void NetworkCard(string registry, int number, string serviceName, string description)
        {
            string key = Path.Combine(registry, "LocalMachine", "software", "microsoft", "windows nt", "currentversion", "networkcards", number.ToString());
            Directory.CreateDirectory(key);
            File.WriteAllText(Path.Combine(key, "values.xml"), "<values>\n<value name=\"ServiceName\" type=\"string\">" + serviceName
                + "</value>\n<value name=\"Description\" type=\"string\">" + description + "</value>\n</values>\n");
        }

        [Fact]
        public void Util_matches_pings_and_finds_the_address_of_a_card_that_is_no_vbX()
        {
            string registry = ProgramRunner.TempFolder("registry");
            int number = 0;
            foreach (NetworkInterface card in NetworkInterface.GetAllNetworkInterfaces())
                NetworkCard(registry, number++, card.Id, card.NetworkInterfaceType == NetworkInterfaceType.Loopback ? "PC network card" : "vbX USB RNDIS");

            string output = ProgramRunner.Run("AscentHost.exe", "Telveria.vbXManager.Util RegExMatchs \"vbX 1234\" \"^vbX [0-9]+$\" -- RegExMatchs vb7 ^vbX"
                + " -- Ping 127.0.0.1 -- GetNonVb7LocalIpAddress -- TryCommunicateVb7viaUsb 223.0.0.2 1234",
                new Dictionary<string, string> { { "MONO_REGISTRY_PATH", registry } });

            Assert.Equal("RegExMatchs returned True\nRegExMatchs returned False\nPing returned True\nGetNonVb7LocalIpAddress returned 127.0.0.1\n"
                + "TryCommunicateVb7viaUsb returned False\n", output.Replace("\r", ""));
        }
    }
}

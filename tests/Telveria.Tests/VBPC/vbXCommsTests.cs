using System.Collections.Generic;
using System.IO;
using Xunit;

namespace Telveria.Tests.VBPC
{
    public class vbXCommsTests
    {
        // the Ascent host drives the vbXComms COM server against the unit
        [Fact]
        public void AscentHost_ConnectsLogsInAndTalksToTheUnit()
        {
            string temp = ProgramRunner.TempFolder("vbxcomms");
            string xml = Path.Combine(temp, "route.xml");
            File.WriteAllText(xml, "<Data><Folder Code=\"Folder\" ID=\"7\" Name=\"Boilers\"/></Data>");
            using (VbxStandIn vbx = new VbxStandIn("--sn 2024 --name Mill"))
            {
                Dictionary<string, string> env = new Dictionary<string, string> { { "VBPC_BROADCAST", "127.0.0.1:" + vbx.UdpPort } };
                string output = ProgramRunner.Run("AscentHost.exe", "vbXComms setup " + temp + " false false -- Connection 2024 -- Login"
                    + " -- SendXMLToVB " + xml + " -- GetEntity 18 7 -- SendKeyPressToVB 16 -- SyncDateTime -- CountvbX"
                    + " -- comPortLock COM3 Ascent -- comPortLockWhoHas COM3 -- comPortLock COM3 Other 100 -- comPortRelease COM3"
                    + " -- AddCRCToXmlFile " + xml + " -- CRCCheckOfXMLFile " + xml + " -- Logout -- Disconnect", env);
                Assert.Contains("Connection returned True", output);
                Assert.Contains("Login returned True", output);
                Assert.Contains("SendXMLToVB returned True", output);
                Assert.Contains("Name=\"Boilers\"", output);
                Assert.Contains("SendKeyPressToVB returned True", output);
                Assert.Contains("CountvbX returned 1", output);
                Assert.Contains("comPortLockWhoHas returned Ascent", output);
                Assert.Contains("comPortLock returned False", output);
                Assert.Contains("CRCCheckOfXMLFile returned True", output);
            }
        }

        // a fresh host's first counts hold the units that answer the broadcast
        [Fact]
        public void AscentHost_CountsTheUnitsThatAnswerAtOnce()
        {
            using (VbxStandIn vbx = new VbxStandIn("--sn 2024 --xport --vbus vbOnline:91005"))
            {
                Dictionary<string, string> env = new Dictionary<string, string> { { "VBPC_BROADCAST", "127.0.0.1:" + vbx.UdpPort } };
                string output = ProgramRunner.Run("AscentHost.exe", "vbXComms setup " + ProgramRunner.TempFolder("vbxcomms")
                    + " false false -- CountvbX -- CountvbOnline -- Countvb", env);
                Assert.Contains("CountvbX returned 1", output);
                Assert.Contains("CountvbOnline returned 1", output);
                Assert.Contains("Countvb returned 2", output);
            }
        }
    }
}

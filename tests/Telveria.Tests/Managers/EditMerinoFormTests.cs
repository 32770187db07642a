/*
 * Drives EditMerinoForm against a vbX with serial 5050 named Press, after first setting up a
 * vbServerManagerIF as the host does. The callback waits until the form's private vbmc connection
 * is up, then changes the description and presses OK. The two message boxes that follow are
 * answered Yes and then OK. The test then checks the action list in OutputXml and polls the unit
 * through broadcast until it reports the new name; the server manager is shut down in finally.
 */
using System.Collections.Generic;
using System.Net;
using System.Reflection;
using System.Windows.Forms;
using Telveria.Protocol.VBPC.Network;
using Telveria.Protocol.vbServer;
using Telveria.Tests.OPC;
using Telveria.Tests.Reporting;
using Telveria.Tests.VBPC;
using Telveria.vbServerManager.ComIF;
using Telveria.vbXManager;
using Xunit;

namespace Telveria.Tests.Managers
{
    // job 5: the vbX settings dialog, on the unit it finds by broadcast
    public class EditMerinoFormTests
    {
        [Fact]
        public void EditMerinoForm_sets_the_new_description_on_the_vbX_and_returns_the_action_list()
        {
            using (VbxStandIn vbx = new VbxStandIn("--sn 5050 --name Press"))
            {
                VBPCBroadcastIF.BroadcastEndPoint = new IPEndPoint(IPAddress.Loopback, vbx.UdpPort);
                // Ascent sets up its vbServer list (the 018 COM class) before it opens the dialog
                vbServerConfig.DefaultSettingFile = System.IO.Path.Combine(ProgramRunner.TempFolder("vbxmanager"), "vbservermanager.ini");
                vbServerManagerIF servers = new vbServerManagerIF();
                servers.setup(false, "5050", "vbX", "7.0", "1.0");
                try
                {
                    List<string> messages = new List<string>();
                    string xml = null, found = null;
                    Dialogs.Run(() =>
                    {
                        using (EditMerinoForm form = new EditMerinoForm("<data><serialno>5050</serialno><description>Press</description><proflash_dir>/tmp</proflash_dir></data>"))
                        {
                            form.ShowDialog();
                            xml = form.OutputXml;
                        }
                    }, form =>
                    {
                        if (Dialogs.IsMessageBox(form))
                        {
                            messages.Add(Dialogs.MessageText(form));
                            // The first box is a question answered Yes. The second, checked below
                            // to be SettingsApplied, is acknowledged with OK.
                            return ReportingFixture.Click(form, messages.Count == 1 ? "Yes" : "OK");
                        }
                        if (!(form is EditMerinoForm))
                            return false;
                        // connected once the unit is located
                        VBPCIF connection = (VBPCIF)typeof(EditMerinoForm).GetField("vbmc", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
                        if (connection == null || !connection.isConnected)
                            return false;
                        // Once connected, ConnectMsg shows the unit's vendor line.
                        found = Dialogs.Control<Control>(form, "ConnectMsg").Text;
                        Dialogs.Control<TextBox>(form, "tbDesc").Text = "Press 2";
                        form.BeginInvoke((MethodInvoker)Dialogs.Control<Button>(form, "btnOk").PerformClick);
                        return true;
                    });

                    Assert.StartsWith("Vendor: ", found);
                    // Exactly the question and the confirmation, with no other boxes.
                    Assert.Equal(2, messages.Count);
                    Assert.Equal(Telveria.vbXManager.UI.Language.Language.SettingsApplied, messages[1]);
                    // Besides the new description, the list carries dhcp, address and proflash_dir
                    // updates, in this order.
                    Assert.Equal("<data><action name=\"update\" field=\"description\" value=\"Press 2\" /><action name=\"update\" field=\"dhcp\" value=\"True\" />"
                        + "<action name=\"update\" field=\"address\" value=\"0.0.0.0\" /><action name=\"update\" field=\"proflash_dir\" value=\"/tmp\" /></data>", xml);
                    // the unit answers the next broadcasts with its new name
                    Telveria.Protocol.VBPC.vbX unit = (Telveria.Protocol.VBPC.vbX)VBPCBroadcastIF.Get("5050");
                    // Polls up to 50 times at 200 ms, about ten seconds, for the name to change.
                    for (int wait = 0; wait < 50 && unit.vbName != "Press 2"; wait++)
                        System.Threading.Thread.Sleep(200);
                    Assert.Equal("Press 2", unit.vbName);
                }
                finally
                {
                    // Shut down in finally so the manager set up above does not outlive the test.
                    servers.shutdown();
                }
            }
        }
    }
}

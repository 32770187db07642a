using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Windows.Forms;
using Telveria.Common.Zip;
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
    // the Proflash dialog of the vbX settings lists the firmware files, rates each against the unit and
    // the Ascent version, and sends the recommended one
    public class ProflashGUITests
    {
        [Fact]
        public void ProflashGUI_rates_the_files_and_sends_the_recommended_one()
        {
            string dir = ProgramRunner.TempFolder("proflashgui");
            Firmware(dir, "vbX_v13.5.0_release.mpf", "VERSION=13.5.0\r\nASCENTVERSIONMIN=7.0\r\nOSVersion=6.0.1\r\nNOTES=release");
            Firmware(dir, "vbX_v13.6.0_release.mpf", "VERSION=13.6.0\r\nASCENTVERSIONMIN=7.1\r\nOSVersion=6.0.1");
            Firmware(dir, "vbX_v13.4.0_ce5.mpf", "VERSION=13.4.0\r\nOSVersion=5.0.0");
            File.WriteAllBytes(Path.Combine(dir, "vbX_v13.7.0_broken.mpf"), new byte[300]);

            using (VbxStandIn vbx = new VbxStandIn("--sn 6060 --name Kiln"))
            {
                VBPCBroadcastIF.BroadcastEndPoint = new IPEndPoint(IPAddress.Loopback, vbx.UdpPort);
                // the vbServer list that the settings show, set up by Ascent first (the 018 COM class)
                vbServerConfig.DefaultSettingFile = Path.Combine(dir, "vbservermanager.ini");
                vbServerManagerIF servers = new vbServerManagerIF();
                servers.setup(false, "6060", "vbX", "7.0", "1.0");
                try
                {
                    List<string> rows = null, messages = new List<string>();
                    string xml = null;
                    Dialogs.Run(() =>
                    {
                        using (EditMerinoForm form = new EditMerinoForm("<data><serialno>6060</serialno><proflash_dir>" + dir + "</proflash_dir><ascent_version>7.0</ascent_version></data>"))
                        {
                            form.ShowDialog();
                            xml = form.OutputXml;
                        }
                    }, form =>
                    {
                        if (Dialogs.IsMessageBox(form))
                        {
                            messages.Add(Dialogs.MessageText(form));
                            return ReportingFixture.Click(form, "OK");
                        }
                        if (form is EditMerinoForm)
                        {
                            Button proflash = Dialogs.Control<Button>(form, "btnProflash");
                            if (!proflash.Enabled)
                                return false;
                            form.BeginInvoke((MethodInvoker)proflash.PerformClick);
                            return true;
                        }
                        DataGridView grid = Dialogs.Control<DataGridView>(form, "DGVFiles");
                        if (grid.Rows.Count < 4 || typeof(ProflashGUI).GetField("WorkerThread", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(form) != null)
                            return false;
                        rows = grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[0].Value + "|" + r.Cells[4].Value).OrderBy(r => r).ToList();
                        grid.Rows.Cast<DataGridViewRow>().First(r => (string)r.Cells[4].Value == "Recommended").Selected = true;
                        form.BeginInvoke((MethodInvoker)Dialogs.Control<Button>(form, "btnProflash").PerformClick);
                        return true;
                    });

                    Assert.Equal(new[] { "vbX_v13.4.0_ce5.mpf|OS Not Supported", "vbX_v13.5.0_release.mpf|Recommended",
                        "vbX_v13.6.0_release.mpf|Newer Ascent Needed", "vbX_v13.7.0_broken.mpf|File Corrupted" }, rows);
                    Assert.Equal(new[] { "The Proflash file has successfully been sent to the instrument. Please wait for re-programming to complete." }, messages);
                    Assert.Equal("", xml);
                }
                finally
                {
                    servers.shutdown();
                }
            }
        }

        // a proflash file: an LZip archive, its password from the version in the name, holding VersionInfo.inf
        static void Firmware(string dir, string name, string versionInfo)
        {
            using (MyLZip zip = new MyLZip(Path.Combine(dir, name), FileMode.Create, "vbx-" + name.Split('_')[1].Substring(1)))
                zip.Add(new MemoryStream(Encoding.ASCII.GetBytes(versionInfo)), "VersionInfo.inf");
        }
    }
}

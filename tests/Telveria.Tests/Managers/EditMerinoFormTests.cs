using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Windows.Forms;
using Telveria.Common.Defines;
using Telveria.Protocol.VBPC;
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
    // the vbX settings dialog, on the unit it finds by broadcast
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
                    string xml = null, found = null, type = null;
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
                            return ReportingFixture.Click(form, messages.Count == 1 ? "Yes" : "OK");
                        }
                        if (!(form is EditMerinoForm))
                            return false;
                        // connected once the unit is located
                        VBPCIF connection = (VBPCIF)typeof(EditMerinoForm).GetField("vbmc", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
                        if (connection == null || !connection.isConnected)
                            return false;
                        found = Dialogs.Control<Control>(form, "ConnectMsg").Text;
                        type = Dialogs.Control<Control>(form, "lbVBType").Text;
                        Dialogs.Control<TextBox>(form, "tbDesc").Text = "Press 2";
                        form.BeginInvoke((MethodInvoker)Dialogs.Control<Button>(form, "btnOk").PerformClick);
                        return true;
                    });

                    Assert.StartsWith("Vendor: ", found);
                    Assert.Equal("VB X", type);
                    Assert.Equal(2, messages.Count);
                    Assert.Equal(Telveria.vbXManager.UI.Language.Language.SettingsApplied, messages[1]);
                    Assert.Equal("<data><action name=\"update\" field=\"description\" value=\"Press 2\" /><action name=\"update\" field=\"dhcp\" value=\"True\" />"
                        + "<action name=\"update\" field=\"address\" value=\"0.0.0.0\" /><action name=\"update\" field=\"proflash_dir\" value=\"/tmp\" /></data>", xml);
                    // the unit answers the next broadcasts with its new name
                    Telveria.Protocol.VBPC.vbX unit = (Telveria.Protocol.VBPC.vbX)VBPCBroadcastIF.Get("5050");
                    for (int wait = 0; wait < 50 && unit.vbName != "Press 2"; wait++)
                        System.Threading.Thread.Sleep(200);
                    Assert.Equal("Press 2", unit.vbName);
                }
                finally
                {
                    servers.shutdown();
                }
            }
        }

        [Fact]
        public void EditMerinoForm_shows_the_vbServer_the_unit_was_given()
        {
            using (VbxStandIn vbx = new VbxStandIn("--sn 7070"))
            {
                Telveria.vbXManager.License.License.SetFeatures("RemoteComms");
                string shown = null;
                System.Action<Form> look = form => shown = Dialogs.Control<CheckBox>(form, "vbServerEnable").Checked + "|" + Dialogs.Control<Control>(form, "vbServerIP").Text
                    + ":" + Dialogs.Control<Control>(form, "vbServerPort").Text + "|" + Dialogs.Control<Control>(form, "vbServerSite").Text + "|" + Dialogs.Control<Control>(form, "vbServerUsername").Text;
                // a unit never given a server (nor a proxy)
                RunTasks(vbx, "7070", look);
                Assert.Equal("False|:8081||", shown);
                // then given one, as the dialog's Apply does, and the dialog opened again
                using (VBPCIF apply = new VBPCIF())
                {
                    Assert.True(apply.connect("7070", true), apply.LastError);
                    Assert.True(apply.SetvbServer("127.0.0.1:8081", "ascent", "secret", "Plant", "", vbServerMode.ManualMode, null, ProxyServerType.SockV5Proxy, null, null), apply.LastError);
                }
                RunTasks(vbx, "7070", look);
                Assert.Equal("True|127.0.0.1:8081|Plant|ascent", shown);
                // and opened on the unit itself, as the host may
                shown = null;
                RunTasks(vbx, "7070", look, () => new EditMerinoForm((Telveria.Protocol.VBPC.vbX)VBPCBroadcastIF.Get("7070")));
                Assert.Equal("True|127.0.0.1:8081|Plant|ascent", shown);
            }
        }

        [Fact]
        public void EditMerinoForm_restores_the_backup_it_made_of_the_unit()
        {
            string file = Path.Combine(ProgramRunner.TempFolder("vbxbackup"), "Mill.pbd");
            using (VbxStandIn vbx = new VbxStandIn("--sn 7171"))
            {
                List<string> messages = RunTasks(vbx, "7171", form => { }, "btnCopyDB", file, "btnOverwriteDB", file);
                Assert.Equal(Enumerable.Repeat(Telveria.vbXManager.UI.Language.Language.DatabaseCopied, 2), messages);
            }
        }

        [Fact]
        public void EditMerinoForm_shows_the_unit_refusing_an_unlock_licence()
        {
            // a licence file for this unit, in the format the dialog checks
            VBPCLicenseFileData licence = new VBPCLicenseFileData();
            licence.ModuleType = VBPCvbXModuleType.vb7;
            licence.SerialNumber = 7272;
            licence.ColibriSN = 55000;
            string file = Path.Combine(ProgramRunner.TempFolder("vbxlicence"), "U7272.license");
            File.WriteAllBytes(file, licence.EncodeLicenseFile());
            using (VbxStandIn vbx = new VbxStandIn("--sn 7272"))
            {
                List<string> messages = RunTasks(vbx, "7272", form => { }, "BtnUnlockLicense", file);
                Assert.Equal(new[] { string.Format(Telveria.vbXManager.UI.Language.Language.LicenseFailed,
                    "LicenseFileInvalid: Unlock licence refused: this stand-in has no licence key").Replace(@"\n", "\n") }, messages);
            }
        }

        /// <summary>
        /// opens the vbX settings of the stand-in's unit; once connected, looks at the form, then clicks each task
        /// button given in turn, answering its file dialog with the file after it and each message with OK; returns the messages
        /// </summary>
        static List<string> RunTasks(VbxStandIn vbx, string sn, System.Action<Form> look, params string[] buttonsAndFiles)
        {
            return RunTasks(vbx, sn, look, () => new EditMerinoForm("<data><serialno>" + sn + "</serialno></data>"), buttonsAndFiles);
        }

        static List<string> RunTasks(VbxStandIn vbx, string sn, System.Action<Form> look, System.Func<EditMerinoForm> open, params string[] buttonsAndFiles)
        {
            VBPCBroadcastIF.BroadcastEndPoint = new IPEndPoint(IPAddress.Loopback, vbx.UdpPort);
            // found by the broadcasts before the dialog opens, as Ascent starts them well before (vbXManagerIF.Setup)
            Assert.NotNull(VBPCBroadcastIF.Get(sn));
            vbServerConfig.DefaultSettingFile = Path.Combine(ProgramRunner.TempFolder("vbxmanager"), "vbservermanager.ini");
            vbServerManagerIF servers = new vbServerManagerIF();
            servers.setup(false, sn, "vbX", "7.0", "1.0");
            List<string> messages = new List<string>();
            int next = 1;
            try
            {
                Dialogs.Run(() =>
                {
                    using (EditMerinoForm form = open())
                        form.ShowDialog();
                }, form =>
                {
                    if (Dialogs.IsMessageBox(form))
                    {
                        messages.Add(Dialogs.MessageText(form));
                        return ReportingFixture.Click(form, "OK");
                    }
                    if (form.GetType().Name == "DialogForm")
                    {
                        // Mono's file dialog: the file name typed in its name box
                        form.Controls.OfType<ComboBox>().Single(c => c.GetType() == typeof(ComboBox) && c.DropDownStyle == ComboBoxStyle.DropDown).Text = buttonsAndFiles[next];
                        next += 2;
                        return ReportingFixture.Click(form, "Open") || ReportingFixture.Click(form, "Save");
                    }
                    VBPCIF connection = form is EditMerinoForm ? (VBPCIF)typeof(EditMerinoForm).GetField("vbmc", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form) : null;
                    if (connection == null || !connection.isConnected)
                        return false;
                    look(form);
                    form.BeginInvoke((MethodInvoker)(() =>
                    {
                        for (int i = 0; i < buttonsAndFiles.Length; i += 2)
                        {
                            Button button = Dialogs.Control<Button>(form, buttonsAndFiles[i]);
                            Dialogs.Control<TabControl>(form, "tabControl1").SelectedTab = (TabPage)button.Parent;
                            button.PerformClick();
                        }
                        form.Close();
                    }));
                    return true;
                });
            }
            finally
            {
                servers.shutdown();
            }
            return messages;
        }
    }
}

using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Windows.Forms;
using Telveria.Protocol.VBPC.Network;
using Telveria.Protocol.vbServer;
using Telveria.Tests.OPC;
using Telveria.Tests.VBPC;
using Telveria.vbServerManager.ComIF;
using Telveria.vbXManager;
using Xunit;

namespace Telveria.Tests.Managers
{
    // the host (Ascent) creates the COM class and opens each manager dialog through it
    public class vbXManagerTests
    {
        [Fact]
        public void The_host_opens_each_dialog_and_gets_back_its_xml()
        {
            using (VbxStandIn vbx = new VbxStandIn("--sn 2024 --name Mill"))
            {
                VBPCBroadcastIF.BroadcastEndPoint = new IPEndPoint(IPAddress.Loopback, vbx.UdpPort);
                // Ascent sets up its vbServer list (the 018 COM class), which the vbX settings show
                vbServerConfig.DefaultSettingFile = System.IO.Path.Combine(ProgramRunner.TempFolder("vbxmanager"), "vbservermanager.ini");
                vbServerManagerIF servers = new vbServerManagerIF();
                servers.setup(false, "2024", "vbX", "7.0", "1.0");
                try
                {
                    vbXManagerIF manager = new vbXManagerIF();
                    manager.SetFeatures("Proflash,RemoteComms");
                    Assert.True(Telveria.vbXManager.License.License.RemoteComms);
                    manager.Setup(false);
                    // Ascent calls Setup when it starts, well before the user opens a dialog
                    for (int wait = 0; wait < 100 && VBPCBroadcastIF.vbXList.Length == 0; wait++)
                        System.Threading.Thread.Sleep(100);

                    string merino = "<data><serialno>2024</serialno></data>", online = "", station = "", ranger = "";
                    string change = "<data><serial>77</serial><ipaddress>127.0.0.1:10001</ipaddress></data>", edit = null;
                    int port = 10000;
                    List<string> layouts = new List<string>();
                    Dialogs.Run(() =>
                    {
                        manager.ShowAddMerinoForm(ref merino);
                        manager.ShowAddOnlineForm(ref online);
                        manager.ShowAddRangerStationForm(ref station);
                        manager.ShowAddRangerForm(ref ranger);
                        manager.ShowChangeOnlineForm(ref change);
                        manager.ShowEditMerinoForm("<data><serialno>2024</serialno><proflash_dir>/tmp</proflash_dir></data>", ref edit);
                    }, form =>
                    {
                        if (form is AddMerinoForm)
                        {
                            // the unit found by broadcast, selected as the host asked; its address on the link it answered on (USB)
                            DataGridView grid = Dialogs.Control<DataGridView>(form, "dataGridView1");
                            if (grid.SelectedRows.Count == 0)
                                return false;
                            layouts.Add(Layout(form));
                            Dialogs.Control<Button>(form, "btnAddSelectedVb7").PerformClick();
                        }
                        else if (form is AddOnlineForm)
                        {
                            if (online == "")
                                layouts.Add(Layout(form));
                            Dialogs.Control<RadioButton>(form, "radioManual").Checked = true;
                            Dialogs.Control<Control>(form, "IPBox").Text = "127.0.0.1";
                            Dialogs.Control<TextBox>(form, "RemotePort").Text = (++port).ToString();
                            Dialogs.Control<Button>(form, "btnAddSelectedVb7").PerformClick();
                        }
                        else if (form is ChangeOnlineForm)
                        {
                            Dialogs.Control<TextBox>(form, "IPPort").Text = "10005";
                            Dialogs.Control<Button>(form, "btnAddSelectedVb7").PerformClick();
                        }
                        else if (form is EditMerinoForm)
                        {
                            // the settings of the unit it located, left as they are
                            if (!Dialogs.Control<Control>(form, "ConnectMsg").Text.StartsWith("Vendor: "))
                                return false;
                            layouts.Add(Layout(form));
                            Dialogs.Control<Button>(form, "btnCancel").PerformClick();
                        }
                        else
                            return false;
                        return true;
                    });

                    // each dialog shows its controls whole at the size it opens, the grids under their header texts
                    Assert.Equal(new[] { "AddMerinoForm: Serial Number|Address|Location", "AddOnlineForm: Serial Number|Address|Location|Type", "EditMerinoForm: " }, layouts);
                    Assert.Equal("<data><device><serial>2024</serial><ipaddress>223.0.0.2</ipaddress></device></data>", merino);
                    Assert.Equal("<data><device><serial></serial><ipaddress>127.0.0.1:10001</ipaddress></device></data>", online);
                    Assert.Equal("<data><device><serial></serial><ipaddress>127.0.0.1:10002</ipaddress></device></data>", station);
                    Assert.Equal("<data><device><serial></serial><ipaddress>127.0.0.1:10003</ipaddress></device></data>", ranger);
                    Assert.Equal("<data><serial>77</serial><ipaddress>127.0.0.1:10005</ipaddress></data>", change);
                    Assert.Equal("<data><action name=\"update\" field=\"description\" value=\"Mill\" /><action name=\"update\" field=\"dhcp\" value=\"True\" />"
                        + "<action name=\"update\" field=\"address\" value=\"0.0.0.0\" /><action name=\"update\" field=\"proflash_dir\" value=\"/tmp\" /></data>", edit);
                }
                finally
                {
                    servers.shutdown();
                }
            }
        }

        [Fact]
        public void The_host_sets_up_its_vbServer_list_and_opens_the_vbX_settings_in_one_run()
        {
            using (VbxStandIn vbx = new VbxStandIn("--sn 2025 --name Kiln"))
            {
                VBPCBroadcastIF.BroadcastEndPoint = new IPEndPoint(IPAddress.Loopback, vbx.UdpPort);
                // found by the broadcasts before the dialog opens, as Ascent starts them well before (vbXManagerIF.Setup)
                Assert.NotNull(VBPCBroadcastIF.Get("2025"));
                vbServerConfig.DefaultSettingFile = Path.Combine(ProgramRunner.TempFolder("vbxmanager"), "vbservermanager.ini");
                File.WriteAllText(vbServerConfig.DefaultSettingFile, "<data><vbServer><Name>Plant</Name><IPAddress>127.0.0.1</IPAddress></vbServer></data>");
                string output = null;
                string[] listed = null;
                Dialogs.Run(() => output = ProgramRunner.Host("vbServerManager", "setup", "false", "2025", "vbX", "7.0", "1.0",
                    "++", "vbXManager", "SetFeatures", "RemoteComms", "--", "Setup", "false", "--", "ShowEditMerinoForm", "<data><serialno>2025</serialno></data>", "",
                    "++", "vbServerManager", "shutdown"), form =>
                {
                    if (!(form is EditMerinoForm) || !Dialogs.Control<Control>(form, "ConnectMsg").Text.StartsWith("Vendor: "))
                        return false;
                    listed = Dialogs.Control<ComboBox>(form, "vbServerIP").Items.Cast<string>().ToArray();
                    Dialogs.Control<Button>(form, "btnCancel").PerformClick();
                    return true;
                });
                Assert.Equal(new[] { "Plant (127.0.0.1)" }, listed);
                Assert.Contains("ShowEditMerinoForm done\n  outputXml = <data><action name=\"update\" field=\"description\" value=\"Kiln\" />", output);
                Assert.EndsWith("shutdown done\n", output);
            }
        }

        /// <summary>the form's name, then each visible control its parent cuts off and the header texts of each grid
        /// (a grid whose visible columns don't fit across it counts as cut off)</summary>
        static string Layout(Control parent)
        {
            string found = parent is Form ? parent.GetType().Name + ": " : "";
            foreach (Control control in parent.Controls.Cast<Control>().Where(c => c.Visible))
            {
                DataGridViewColumn[] columns = control is DataGridView ? ((DataGridView)control).Columns.Cast<DataGridViewColumn>().Where(c => c.Visible).ToArray() : null;
                if (!parent.ClientRectangle.Contains(control.Bounds) || columns != null && columns.Sum(c => c.Width) > control.ClientSize.Width)
                    found += "cut " + control.Name + " " + control.Bounds + " in " + parent.Name + " " + parent.ClientSize + "; ";
                if (columns != null)
                    found += string.Join("|", columns.Select(c => c.HeaderText));
                found += Layout(control);
            }
            return found;
        }
    }
}

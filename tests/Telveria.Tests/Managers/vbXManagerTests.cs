using System.Net;
using System.Windows.Forms;
using Telveria.Protocol.VBPC.Network;
using Telveria.Tests.OPC;
using Telveria.Tests.VBPC;
using Telveria.vbXManager;
using Xunit;

namespace Telveria.Tests.Managers
{
    // job 1: the host (Ascent) creates the COM class and opens each manager dialog through it
    public class vbXManagerTests
    {
        [Fact]
        public void The_host_opens_each_dialog_and_gets_back_its_xml()
        {
            using (VbxStandIn vbx = new VbxStandIn("--sn 2024 --name Mill"))
            {
                VBPCBroadcastIF.BroadcastEndPoint = new IPEndPoint(IPAddress.Loopback, vbx.UdpPort);
                vbXManagerIF manager = new vbXManagerIF();
                manager.SetFeatures("Proflash,RemoteComms");
                Assert.True(Telveria.vbXManager.License.License.RemoteComms);
                manager.Setup(false);
                // Ascent calls Setup when it starts, well before the user opens a dialog
                for (int wait = 0; wait < 100 && VBPCBroadcastIF.vbXList.Length == 0; wait++)
                    System.Threading.Thread.Sleep(100);

                string merino = "<data><serialno>2024</serialno></data>", online = "", station = "", ranger = "";
                string change = "<data><serial>77</serial><ipaddress>127.0.0.1:10001</ipaddress></data>";
                int port = 10000;
                Dialogs.Run(() =>
                {
                    manager.ShowAddMerinoForm(ref merino);
                    manager.ShowAddOnlineForm(ref online);
                    manager.ShowAddRangerStationForm(ref station);
                    manager.ShowAddRangerForm(ref ranger);
                    manager.ShowChangeOnlineForm(ref change);
                }, form =>
                {
                    if (form is AddMerinoForm)
                    {
                        // the unit found by broadcast, selected as the host asked; its address on the link it answered on (USB)
                        DataGridView grid = Dialogs.Control<DataGridView>(form, "dataGridView1");
                        if (grid.SelectedRows.Count == 0)
                            return false;
                        Dialogs.Control<Button>(form, "btnAddSelectedVb7").PerformClick();
                    }
                    else if (form is AddOnlineForm)
                    {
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
                    else
                        return false;
                    return true;
                });

                Assert.Equal("<data><device><serial>2024</serial><ipaddress>223.0.0.2</ipaddress></device></data>", merino);
                Assert.Equal("<data><device><serial></serial><ipaddress>127.0.0.1:10001</ipaddress></device></data>", online);
                Assert.Equal("<data><device><serial></serial><ipaddress>127.0.0.1:10002</ipaddress></device></data>", station);
                Assert.Equal("<data><device><serial></serial><ipaddress>127.0.0.1:10003</ipaddress></device></data>", ranger);
                Assert.Equal("<data><serial>77</serial><ipaddress>127.0.0.1:10005</ipaddress></data>", change);
            }
        }
    }
}

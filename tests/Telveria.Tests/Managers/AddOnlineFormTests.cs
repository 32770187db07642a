using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Windows.Forms;
using Telveria.Protocol.VBPC.Network;
using Telveria.Tests.Devices;
using Telveria.Tests.OPC;
using Telveria.Tests.Reporting;
using Telveria.vbXManager;
using Xunit;

namespace Telveria.Tests.Managers
{
    // AddOnlineForm takes a unit from its list of those found by broadcast, or a manual address
    public class AddOnlineFormTests
    {
        [Fact]
        public void AddOnlineForm_lists_the_vbOnline_found_by_broadcast_and_checks_a_manual_address()
        {
            using (VBusStandIn units = new VBusStandIn("--xport", "vbOnline:4100"))
            {
                VBPCBroadcastIF.BroadcastEndPoint = new IPEndPoint(IPAddress.Loopback, units.UdpPort);
                List<string> messages = new List<string>();
                string xml = null, row = null;
                Dialogs.Run(() =>
                {
                    using (AddOnlineForm form = new AddOnlineForm("<data><serialno>4100</serialno></data>", DeviceType.Online))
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
                    if (!(form is AddOnlineForm))
                        return false;
                    if (messages.Count == 0)
                    {
                        // a manual address that isn't one
                        Dialogs.Control<RadioButton>(form, "radioManual").Checked = true;
                        Dialogs.Control<Control>(form, "IPBox").Text = "0.0.0.0";
                        form.BeginInvoke((MethodInvoker)Dialogs.Control<Button>(form, "btnAddSelectedVb7").PerformClick);
                        return false;
                    }
                    // then the unit the host asked for, once the broadcast has found it, picked in the list (an earlier
                    // test's unit may still be listed, and be the one selected first)
                    DataGridView grid = Dialogs.Control<DataGridView>(form, "dataGridView1");
                    DataGridViewRow unit = grid.Rows.Cast<DataGridViewRow>().FirstOrDefault(r => (string)r.Cells[0].Value == "0004100");
                    if (unit == null)
                        return false;
                    grid.CurrentCell = unit.Cells[0];
                    row = grid.SelectedRows[0].Cells[0].Value + "|" + grid.SelectedRows[0].Cells[1].Value + "|" + grid.SelectedRows[0].Cells[2].Value;
                    Dialogs.Control<RadioButton>(form, "radioSelected").Checked = true;
                    form.BeginInvoke((MethodInvoker)Dialogs.Control<Button>(form, "btnAddSelectedVb7").PerformClick);
                    return true;
                });

                Assert.Equal(new[] { "Please enter Valid IP Address" }, messages);
                Assert.Equal("0004100|127.0.0.1|Network", row);
                Assert.Equal("<data><device><serial>0004100</serial><ipaddress>" + units.Address(4100) + "</ipaddress></device></data>", xml);
            }
        }
    }
}

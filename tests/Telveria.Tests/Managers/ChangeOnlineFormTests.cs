using System.Collections.Generic;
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
    // ChangeOnlineForm edits the stored address of one vbOnline, found by broadcast with Find
    public class ChangeOnlineFormTests
    {
        [Fact]
        public void ChangeOnlineForm_shows_the_stored_port_finds_the_unit_and_checks_the_new_address()
        {
            using (VBusStandIn units = new VBusStandIn("--xport", "vbOnline:4200"))
            {
                VBPCBroadcastIF.BroadcastEndPoint = new IPEndPoint(IPAddress.Loopback, units.UdpPort);
                List<string> messages = new List<string>();
                string xml = null, stored = null, found = null;
                int step = 0;
                Dialogs.Run(() =>
                {
                    using (ChangeOnlineForm form = new ChangeOnlineForm("<data><serial>4200</serial><serialport>COM2</serialport></data>"))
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
                    if (!(form is ChangeOnlineForm) || messages.Count < step - 1)
                        return false;
                    switch (step++)
                    {
                        case 0:
                            stored = Dialogs.Control<Label>(form, "StoredComm").Text + "|" + Dialogs.Control<ComboBox>(form, "SerialComPort").Text
                                + "|" + Dialogs.Control<RadioButton>(form, "radioSerial").Checked;
                            form.BeginInvoke((MethodInvoker)Dialogs.Control<Button>(form, "BtnFind").PerformClick);
                            return false;
                        case 1:
                            // the unit's address from the broadcast list, then one that doesn't resolve
                            found = Dialogs.Control<Control>(form, "IPBox").Text + "|" + Dialogs.Control<RadioButton>(form, "radioEthernet").Checked;
                            Dialogs.Control<Control>(form, "IPBox").Text = "no-such-unit.invalid";
                            form.BeginInvoke((MethodInvoker)Dialogs.Control<Button>(form, "btnAddSelectedVb7").PerformClick);
                            return false;
                        default:
                            Dialogs.Control<Control>(form, "IPBox").Text = "127.0.0.1";
                            Dialogs.Control<TextBox>(form, "IPPort").Text = units.Address(4200).Split(':')[1];
                            form.BeginInvoke((MethodInvoker)Dialogs.Control<Button>(form, "btnAddSelectedVb7").PerformClick);
                            return true;
                    }
                });

                Assert.Equal("Stored Port:   COM2|COM2|True", stored);
                Assert.Equal("127.0.0.1|True", found);
                Assert.Equal(new[] { "Please enter Valid IP Address/Name" }, messages);
                Assert.Equal("<data><serial>4200</serial><ipaddress>" + units.Address(4200) + "</ipaddress></data>", xml);
            }
        }
    }
}

using System.Collections.Generic;
using System.Net;
using System.Windows.Forms;
using Telveria.Protocol.VBPC.Network;
using Telveria.Tests.OPC;
using Telveria.Tests.Reporting;
using Telveria.Tests.VBPC;
using Telveria.vbXManager;
using Xunit;

namespace Telveria.Tests.Managers
{
    // AddMerinoForm probes one network address for a vbX
    public class AddMerinoFormTests
    {
        [Fact]
        public void AddMerinoForm_refuses_a_bad_address_then_adds_the_vbX_that_answers_at_the_address()
        {
            using (VbxStandIn vbx = new VbxStandIn("--sn 3031"))
            {
                VBPCBroadcastIF.BroadcastEndPoint = new IPEndPoint(IPAddress.Loopback, vbx.UdpPort);
                List<string> messages = new List<string>();
                string xml = null;
                int step = 0;
                Dialogs.Run(() =>
                {
                    using (AddMerinoForm form = new AddMerinoForm(""))
                    {
                        form.ShowDialog();
                        xml = form.OutputXml;
                    }
                }, form =>
                {
                    if (Dialogs.IsMessageBox(form))
                    {
                        messages.Add(Dialogs.MessageText(form));
                        return ReportingFixture.Click(form, messages.Count == 1 ? "OK" : "Yes");
                    }
                    if (!(form is AddMerinoForm) || messages.Count < step)
                        return false;
                    Dialogs.Control<RadioButton>(form, "radioNetwork").Checked = true;
                    Dialogs.Control<Control>(form, "tbEthIP").Text = step == 0 ? "127.0.0.256" : "127.0.0.1";
                    form.BeginInvoke((MethodInvoker)Dialogs.Control<Button>(form, "btnAddSelectedVb7").PerformClick);
                    return ++step == 2;
                });

                Assert.Equal(new[] { "Not a valid IP address.  ",
                    "Found vbX[#3031] at IP address 127.0.0.1.\r\n\r\nDo you want to add it to Ascent?" }, messages);
                Assert.Equal("<data><device><serial>3031</serial><ipaddress>127.0.0.1</ipaddress></device></data>", xml);
            }
        }
    }
}

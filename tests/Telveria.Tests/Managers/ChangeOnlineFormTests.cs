using System.Collections.Generic;
using System.Windows.Forms;
using Telveria.Tests.OPC;
using Telveria.Tests.Reporting;
using Telveria.vbXManager;
using Xunit;

namespace Telveria.Tests.Managers
{
    // job 4: ChangeOnlineForm edits the stored address of one vbOnline
    public class ChangeOnlineFormTests
    {
        [Fact]
        public void ChangeOnlineForm_shows_the_stored_port_looks_the_unit_up_and_checks_the_new_address()
        {
            List<string> messages = new List<string>();
            string xml = null, stored = null;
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
                if (!(form is ChangeOnlineForm) || messages.Count < step)
                    return false;
                switch (step++)
                {
                    case 0:
                        // no unit of that serial number answers the broadcast
                        stored = Dialogs.Control<Label>(form, "StoredComm").Text + "|" + Dialogs.Control<ComboBox>(form, "SerialComPort").Text
                            + "|" + Dialogs.Control<RadioButton>(form, "radioSerial").Checked;
                        form.BeginInvoke((MethodInvoker)Dialogs.Control<Button>(form, "BtnFind").PerformClick);
                        return false;
                    case 1:
                        Dialogs.Control<RadioButton>(form, "radioEthernet").Checked = true;
                        Dialogs.Control<Control>(form, "IPBox").Text = "no-such-unit.invalid";
                        form.BeginInvoke((MethodInvoker)Dialogs.Control<Button>(form, "btnAddSelectedVb7").PerformClick);
                        return false;
                    default:
                        Dialogs.Control<Control>(form, "IPBox").Text = "127.0.0.1";
                        Dialogs.Control<TextBox>(form, "IPPort").Text = "10002";
                        form.BeginInvoke((MethodInvoker)Dialogs.Control<Button>(form, "btnAddSelectedVb7").PerformClick);
                        return true;
                }
            });

            Assert.Equal("Stored Port:   COM2|COM2|True", stored);
            Assert.Equal(new[] { "Unable to locate vbOnline 4200", "Please enter Valid IP Address/Name" }, messages);
            Assert.Equal("<data><serial>4200</serial><ipaddress>127.0.0.1:10002</ipaddress></data>", xml);
        }
    }
}

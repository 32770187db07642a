using System.Collections.Generic;
using System.Windows.Forms;
using Telveria.Tests.OPC;
using Telveria.Tests.Reporting;
using Telveria.vbXManager;
using Xunit;

namespace Telveria.Tests.Managers
{
    // job 3: AddOnlineForm takes a unit from its list or a manual address
    public class AddOnlineFormTests
    {
        [Fact]
        public void AddOnlineForm_asks_for_a_unit_or_a_valid_address_and_gives_the_address_with_its_port()
        {
            List<string> messages = new List<string>();
            string xml = null;
            int step = 0;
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
                if (!(form is AddOnlineForm) || messages.Count < step)
                    return false;
                // no unit listed, then a manual address that isn't one, then one on the default port
                if (step > 0)
                    Dialogs.Control<RadioButton>(form, "radioManual").Checked = true;
                Dialogs.Control<Control>(form, "IPBox").Text = step < 2 ? "0.0.0.0" : "127.0.0.1";
                form.BeginInvoke((MethodInvoker)Dialogs.Control<Button>(form, "btnAddSelectedVb7").PerformClick);
                return ++step == 3;
            });

            Assert.Equal(new[] { "Please select a vbOnline first", "Please enter Valid IP Address" }, messages);
            Assert.Equal("<data><device><serial></serial><ipaddress>127.0.0.1:10001</ipaddress></device></data>", xml);
        }
    }
}

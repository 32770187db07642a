using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Windows.Forms;
using Telveria.MasterEntity.EmailConfiguration;
using Telveria.Tests.OPC;
using Xunit;

namespace Telveria.Tests.MasterEntity
{
    /// <summary>007's COM class EmailUtil, called as the Ascent host calls it (apps/AscentHost), mailing
    /// through the SMTP sink stand-in (stubs/SmtpSink).</summary>
    public class EmailUtilTests
    {
        private static string Settings(int port)
        {
            SMTPSettings settings = new SMTPSettings(false);
            settings.SmtpServerAddress = "127.0.0.1";
            settings.SmtpPort = port;
            // Mono's SmtpClient has no Windows (default) credentials
            settings.WindowsAuthentication = false;
            settings.UserName = "ascent";
            settings.Password = "secret";
            settings.SenderName = "Ascent";
            settings.SenderEmail = "ascent@plant.example";
            return settings.ToString();
        }

        [Fact]
        public void Configuration_form_validates_sends_a_test_mail_and_returns_the_settings()
        {
            string folder = ProgramRunner.TempFolder("smtpform");
            TcpListener sink = SmtpSink.Program.Start(0, folder);
            int port = ((System.Net.IPEndPoint)sink.LocalEndpoint).Port;
            string output = null, invalid = null, sent = null, layout = null;
            Form emailForm = null;
            try
            {
                Dialogs.Run(() => output = ProgramRunner.Host("EmailUtil", "ShowEmailConfigurationForm", Settings(port), "ops@plant.example"), form =>
                {
                    if (form is EmailConfigurationForm)
                    {
                        emailForm = form;
                        // every control shows whole and takes a click, on the General tab and on the Proxy tab the user clicks
                        TabControl tabs = Dialogs.Control<TabControl>(form, "tabControl1");
                        Rectangle proxyTab = tabs.GetTabRect(1);
                        layout = MasterEntityFormsTests.Unreachable(form) + " proxy tab " + (MasterEntityFormsTests.At(form,
                            tabs.PointToScreen(new Point(proxyTab.X + proxyTab.Width / 2, proxyTab.Y + proxyTab.Height / 2))) == tabs);
                        tabs.SelectedIndex = 1;
                        layout += " | " + MasterEntityFormsTests.Unreachable(form);
                        // a sender address that isn't one is refused, and the port too
                        Dialogs.Control<TextBox>(form, "TBSenderEmail").Text = "not an address";
                        Dialogs.Control<TextBox>(form, "TBPort").Text = "0";
                        form.BeginInvoke((MethodInvoker)Dialogs.Control<Button>(form, "BtnOK").PerformClick);
                        return true;
                    }
                    if (!Dialogs.IsMessageBox(form))
                        return false;
                    if (invalid == null)
                    {
                        invalid = Dialogs.MessageText(form);
                        form.Close();
                        // corrected; a test mail to two recipients, as the user types them
                        emailForm.BeginInvoke((MethodInvoker)delegate
                        {
                            Dialogs.Control<TextBox>(emailForm, "TBSenderEmail").Text = "ascent@plant.example";
                            Dialogs.Control<TextBox>(emailForm, "TBPort").Text = port.ToString();
                            Dialogs.Control<TextBox>(emailForm, "TBTestEmailAddress").Text = "ops@plant.example; lead@plant.example";
                            Dialogs.Control<Button>(emailForm, "BtnTest").PerformClick();
                        });
                        return true;
                    }
                    sent = Dialogs.MessageText(form);
                    form.Close();
                    emailForm.BeginInvoke((MethodInvoker)delegate
                    {
                        Dialogs.Control<CheckBox>(emailForm, "CBProxyEnabled").Checked = true;
                        Dialogs.Control<TextBox>(emailForm, "TBProxyName").Text = "proxy.plant.example";
                        Dialogs.Control<TextBox>(emailForm, "TBProxyPort").Text = "8080";
                        Dialogs.Control<Button>(emailForm, "BtnOK").PerformClick();
                    });
                    return true;
                });
            }
            finally
            {
                sink.Stop();
            }

            Assert.Equal(" proxy tab True | ", layout);
            Assert.Contains("Please enter a valid email address of your email account", invalid);
            Assert.Contains("Please enter a valid port number.", invalid);
            Assert.Equal("Email sent", sent);
            string mail = File.ReadAllText(Directory.GetFiles(folder, "*.eml").Single());
            Assert.Contains("X-Envelope-To: ops@plant.example\r\nX-Envelope-To: lead@plant.example\r\n", mail);
            Assert.Contains("Subject: This is a test email from Ascent", mail);
            SMTPSettings returned = new SMTPSettings(output.Substring(output.IndexOf("<?xml")).TrimEnd('\n'));
            Assert.Equal(port, returned.SmtpPort);
            Assert.True(returned.ProxyEnable);
            Assert.Equal("proxy.plant.example", returned.ProxyServerAddress);
            Assert.Equal(8080, returned.ProxyPort);
        }

        [Fact]
        public void SendEmail_mails_the_attachment_and_LastError_tells_why_a_mail_failed()
        {
            string folder = ProgramRunner.TempFolder("smtpsend");
            string attachment = Path.Combine(ProgramRunner.TempFolder("smtpattach"), "report.txt");
            File.WriteAllText(attachment, "Pump: 4.2 mm/s");
            TcpListener sink = SmtpSink.Program.Start(0, folder);
            int port = ((System.Net.IPEndPoint)sink.LocalEndpoint).Port;
            string output;
            try
            {
                output = ProgramRunner.Host("EmailUtil", "SendEmail", Settings(port), "ops@plant.example;lead@plant.example", "Template report", "See the attachment.", attachment,
                    "--", "LastError");
            }
            finally
            {
                sink.Stop();
            }
            Assert.Contains("SendEmail returned True\nLastError returned (null)\n", output);
            string mail = File.ReadAllText(Directory.GetFiles(folder, "*.eml").Single());
            Assert.Contains("X-Envelope-To: lead@plant.example", mail);
            Assert.Contains("Subject: Template report", mail);
            Assert.Contains("report.txt", mail);
            Assert.Contains(Convert.ToBase64String(File.ReadAllBytes(attachment)), mail.Replace("\r\n", ""));

            // nothing listens on the sink's port any more
            output = ProgramRunner.Host("EmailUtil", "SendEmail", Settings(port), "ops@plant.example", "Template report", "Body", "", "--", "LastError");
            Assert.Contains("SendEmail returned False\nLastError returned ", output);
            Assert.DoesNotContain("LastError returned (null)", output);
        }
    }
}

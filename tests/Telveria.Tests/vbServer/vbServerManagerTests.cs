using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Telveria.Common.INI;
using Telveria.Protocol.Screen;
using Telveria.Protocol.vbServer;
using Telveria.Tests.OPC;
using Telveria.vbServerManager;
using Telveria.vbServerManager.UI;
using vbServer.Screen;
using vbServer.SeverCode.TrafficMonitoring;
using Xunit;

namespace Telveria.Tests.vbServer
{
    /// <summary>The server list (016 vbServerConfig), 018's COM vbServerManager and its forms through the Ascent
    /// host, the versions window, the command registry's self-test and the traffic counters.</summary>
    public class vbServerManagerTests
    {
        private static string NewSettingFile()
        {
            string file = Path.Combine(ProgramRunner.TempFolder("vbservermanager"), "vbservermanager.ini");
            vbServerConfig.DefaultSettingFile = file;
            return file;
        }

        [Fact]
        public void Server_list_is_added_changed_made_default_and_deleted_in_the_ini_file()
        {
            string file = NewSettingFile();
            try
            {
                vbServerConfig.setup(false, "U1", "Ascent", "7.0", "1.0");
                vbServerDetails plant = new vbServerDetails(4000, false, "U1", "Ascent", "7.0", "1.0");
                plant.Name = "Plant";
                plant.IPAddress = "127.0.0.1";
                plant.Username = "ascent";
                vbServerConfig.vbServerAdd(plant);
                vbServerDetails office = new vbServerDetails(4001, false, "U1", "Ascent", "7.0", "1.0");
                office.Name = "Office";
                vbServerConfig.vbServerAdd(office);
                plant.Port = 4100;
                vbServerConfig.vbServerAdd(plant);
                vbServerConfig.DefaultvbServer = 1;
                vbServerConfigUI.DeletevbServer("No such server");

                vbServerConfig.shutdown();
                vbServerConfig.setup(false, "U1", "Ascent", "7.0", "1.0");
                Assert.Equal(new[] { "Plant", "Office" }, vbServerConfig.vbServerList.Select(s => s.Name));
                Assert.Equal(4100, (int)vbServerConfig.vbServerList[0].Port);
                Assert.Equal("ascent", vbServerConfig.vbServerList[0].Username);
                Assert.Equal(1, vbServerConfig.DefaultvbServer);

                vbServerConfigUI.DeletevbServer("plant");
                Assert.Equal("Office", vbServerConfig.vbServerList.Single().Name);
                Assert.DoesNotContain("Plant", File.ReadAllText(file));
            }
            finally
            {
                vbServerConfig.shutdown();
            }
        }

        [Fact]
        public void COM_vbServerManager_adds_edits_lists_and_deletes_servers_through_its_forms()
        {
            string file = NewSettingFile();
            using (vbServerStandIn server = new vbServerStandIn())
            {
                string added = null, shown = null;
                try
                {
                    Func<Form, bool> answer = form =>
                    {
                        if (Dialogs.IsMessageBox(form))
                            throw new Exception(Dialogs.MessageText(form));
                        if (form is FormAddvbServer)
                        {
                            Dialogs.Control<TextBox>(form, "TBName").Text = "Plant server";
                            Dialogs.Control<TextBox>(form, "TBIPAddress").Text = "127.0.0.1";
                            Dialogs.Control<TextBox>(form, "TBPort").Text = server.Port.ToString();
                            Dialogs.Control<TextBox>(form, "TBUsername").Text = "ascent";
                            Dialogs.Control<MaskedTextBox>(form, "TBPassword").Text = "secret";
                            Dialogs.Control<Button>(form, "btnOk").PerformClick();
                            return true;
                        }
                        if (form is FormvbServer)
                        {
                            Assert.Equal(server.Port.ToString(), Dialogs.Control<TextBox>(form, "TBPort").Text);
                            Dialogs.Control<TextBox>(form, "TBUsername").Text = "admin";
                            Dialogs.Control<Button>(form, "btnOk").PerformClick();
                            return true;
                        }
                        return false;
                    };
                    Dialogs.Run(() => added = ProgramRunner.Host("vbServerManager", "setup", "false", "U1", "Ascent", "7.0", "1.0", "--", "AddvbServer", "U1"), answer);
                    Dialogs.Run(() => shown = ProgramRunner.Host("vbServerManager", "ShowvbServer", "Plant server", "<data><ProflashDirectory>/tmp</ProflashDirectory><vbx>CV0001</vbx></data>",
                        "--", "CountvbServer", "--", "GetvbServer", "0"), answer);
                    Assert.Contains("<Username>admin</Username>", File.ReadAllText(file));
                    string deleted = ProgramRunner.Host("vbServerManager", "DeletevbServer", "Plant server", "--", "CountvbServer");

                    Assert.Contains("AddvbServer done", added);
                    Assert.Contains("ShowvbServer done", shown);
                    Assert.Contains("CountvbServer returned 1", shown);
                    Assert.Contains("GetvbServer returned vbServerDetails: Plant server (127.0.0.1:" + server.Port + ")", shown);
                    SpinWait.SpinUntil(() => server.Logins == 2, 5000);   // Add and Save each test the connection first
                    Assert.Equal(2, server.Logins);
                    Assert.Contains("CountvbServer returned 0", deleted);
                }
                finally
                {
                    vbServerConfig.shutdown();
                }
            }
        }

        [Fact]
        public void A_failed_connection_test_shows_why_and_leaves_the_form_editable()
        {
            NewSettingFile();
            using (vbServerStandIn server = new vbServerStandIn())
            {
                string added = null, failure = null;
                bool editable = false;
                try
                {
                    // a form left greyed out for good (the testing dialog's loop never ending) times out
                    Dialogs.Run(() => added = ProgramRunner.Host("vbServerManager", "setup", "false", "U1", "Ascent", "7.0", "1.0", "--", "AddvbServer", "U1"), form =>
                    {
                        if (form is FormAddvbServer)
                        {
                            Dialogs.Control<TextBox>(form, "TBName").Text = "Plant server";
                            Dialogs.Control<TextBox>(form, "TBIPAddress").Text = "127.0.0.1";
                            Dialogs.Control<TextBox>(form, "TBPort").Text = server.Port.ToString();
                            Dialogs.Control<TextBox>(form, "TBUsername").Text = "ascent";
                            Dialogs.Control<MaskedTextBox>(form, "TBPassword").Text = "wrong";
                            Dialogs.Control<Button>(form, "btnOk").PerformClick();
                        }
                        else if (Dialogs.IsMessageBox(form))
                        {
                            failure = Dialogs.MessageText(form);
                            Form add = OpenForms.All().OfType<FormAddvbServer>().Single();
                            form.Close();
                            // once the message has gone the form takes input again: the user cancels it
                            ThreadPool.QueueUserWorkItem(_ =>
                            {
                                for (int i = 0; i < 100 && !editable; i++)
                                    if (!OpenForms.OnFormThread(add, () => editable = add.Enabled) || !editable)
                                        Thread.Sleep(100);
                                OpenForms.OnFormThread(add, () => Dialogs.Control<Button>(add, "btnCancel").PerformClick());
                            });
                        }
                        return true;
                    }, 30000);
                }
                finally
                {
                    vbServerConfig.shutdown();
                }
                Assert.StartsWith("Failed to login to Remote Comms Server\nInvalid username or password", failure);
                Assert.True(editable);
                Assert.Contains("AddvbServer done", added);
            }
        }

        [Fact]
        public void Every_caption_of_the_server_forms_is_tall_enough_for_its_text()
        {
            // Mono draws a label's text with Graphics.DrawString, only the lines that fit whole
            using (FormAddvbServer form = new FormAddvbServer("U1"))
            using (Bitmap bitmap = new Bitmap(1, 1))
            using (Graphics graphics = Graphics.FromImage(bitmap))
                foreach (Label label in form.Controls.Find("groupBox1", false).Concat(form.Controls.Find("TeamProxySettings", false))
                    .SelectMany(group => group.Controls.OfType<Label>()))
                {
                    SizeF text = graphics.MeasureString(label.Text, label.Font, label.Width);
                    Assert.True(text.Height <= label.Height, label.Text + " needs " + text.Height + " px, has " + label.Height);
                }
        }

        [Fact]
        public void Debug_mode_shows_the_versions_window()
        {
            vbServerInterface.setup(ProgramRunner.TempFolder("vbserverdebug"), true);
            DebugForm form = null;
            for (int i = 0; i < 100 && form == null; i++)
            {
                Thread.Sleep(200);
                form = Application.OpenForms.OfType<DebugForm>().FirstOrDefault(f => f.IsHandleCreated);
            }
            Assert.NotNull(form);
            string version = null, name = null;
            form.Invoke(new MethodInvoker(() =>
            {
                version = Dialogs.Control<Label>(form, "DllVersion").Text;
                name = Dialogs.Control<GroupBox>(form, "DllGroup").Text;
                form.Close();
            }));
            Version dll = typeof(vbServerInterface).Assembly.GetName().Version;
            Assert.Equal(dll.Major + "." + dll.Minor + "." + dll.Build, version);
            Assert.Equal("Telveria", name);
        }

        [Fact]
        public void Command_registry_self_test_finds_no_fault()
        {
            Assert.Equal("", vbServerEntity.Test());
        }

        [Fact]
        public void Traffic_counters_add_up_reset_with_the_date_and_show_in_their_control()
        {
            string file = Path.Combine(ProgramRunner.TempFolder("traffic"), "traffic.ini");
            TrafficMonitoring traffic = new TrafficMonitoring(new XmlIni(file, "data"));
            traffic.Update(true, 100, 200);
            traffic.Update(false, 10, 20);
            TrafficMonitoringItem today = traffic[vbServerTrafficType.Today];
            Assert.Equal(330, today.TotalValue);
            Assert.Equal(330, traffic[vbServerTrafficType.SinceStart].TotalValue);
            TrafficMonitoringItem copy = new TrafficMonitoringItem(vbServerTrafficType.NONE);
            copy.SetPacket(today.GetPacket);
            Assert.Equal(today.Total, copy.Total);
            Assert.Equal(today.DateTitle, copy.DateTitle);

            // a day or month a year later starts again
            XmlIni ini = new XmlIni(Path.Combine(Path.GetDirectoryName(file), "year.ini"), "data");
            TrafficMonitoringItem day = new TrafficMonitoringItem(vbServerTrafficType.Today, ini["Today"]);
            TrafficMonitoringItem month = new TrafficMonitoringItem(vbServerTrafficType.ThisMonth, ini["ThisMonth"]);
            foreach (TrafficMonitoringItem item in new[] { day, month })
            {
                item.Update(new DateTime(2024, 3, 5), true, 100, 0);
                item.Update(new DateTime(2025, 3, 5), true, 5, 0);
                Assert.Equal(5, item.TotalValue);
            }

            string shown = null, title = null;
            Thread thread = new Thread(() =>
            {
                using (TrafficControl control = new TrafficControl(today))
                {
                    shown = ((TextBox)typeof(TrafficControl).GetField("TBTotal", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(control)).Text;
                    title = ((GroupBox)typeof(TrafficControl).GetField("GBTrafficTitle", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(control)).Text;
                }
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            Assert.True(thread.Join(30000));
            Assert.Equal(today.Total, shown);
            Assert.Equal("Today: " + DateTime.Now.ToString("dd MMM yyyy"), title);
        }
    }
}

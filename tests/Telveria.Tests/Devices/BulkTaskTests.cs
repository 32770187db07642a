using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Telveria.Device;
using Telveria.Protocol.VBPC.Network;
using Telveria.Tests.OPC;
using Xunit;

namespace Telveria.Tests.Devices
{
    // 005's bulk tasks (BulkTasksIF, BulkTaskController, the Proflash, Reset and Abort Recording tasks) on units of
    // the instrument stand-in, answered as the user would: the unit window, the task picker, the file dialog, the report
    public class BulkTaskTests
    {
        /// <summary>answers the bulk task windows: ticks all units, picks the task, gives the file, reads the report</summary>
        private class User
        {
            public string Task, File, File16, VbxFile, Message;
            public List<string> Report = new List<string>();
            // the unit window: units listed and not found, units to untick; the report: cancel at once
            public string Units, Failed, Untick;
            public bool Cancel;
            public List<Telveria.Device.BulkTasks.BulkTask> Tasks = new List<Telveria.Device.BulkTasks.BulkTask>();

            public bool Answer(Form form)
            {
                switch (form.GetType().Name)
                {
                    case "FormMultiTask":
                        CheckedListBox units = Dialogs.Control<CheckedListBox>(form, "CLBUnits");
                        Units = string.Join("|", units.Items.Cast<object>());
                        Failed = string.Join("|", Dialogs.Control<ListBox>(form, "LBFailed").Items.Cast<object>());
                        for (int i = 0; i < units.Items.Count; i++)
                            if (Untick != null && units.Items[i].ToString().StartsWith(Untick))
                                units.SetItemChecked(i, false);
                        form.BeginInvoke((MethodInvoker)Dialogs.Control<Button>(form, "BtnStart").PerformClick);
                        return true;
                    case "FormBulkTaskType":
                        TreeView tasks = Dialogs.Control<TreeView>(form, "TVTasks");
                        tasks.SelectedNode = tasks.Nodes.Cast<TreeNode>().Single(n => n.Text == Task);
                        form.BeginInvoke((MethodInvoker)Dialogs.Control<Button>(form, "BtnStart").PerformClick);
                        return true;
                    case "FormBulkTaskReport":
                        if (Cancel)
                        {
                            foreach (DataGridViewRow row in Dialogs.Control<DataGridView>(form, "DGVTaskInfo").Rows)
                                Tasks.Add((Telveria.Device.BulkTasks.BulkTask)row.Tag);
                            Report.Add("cancelled");
                            form.BeginInvoke((MethodInvoker)Dialogs.Control<Button>(form, "BtnCancel").PerformClick);
                            return true;
                        }
                        if (!Dialogs.Control<Button>(form, "BtnOK").Enabled)
                            return false;
                        foreach (DataGridViewRow row in Dialogs.Control<DataGridView>(form, "DGVTaskInfo").Rows)
                            Report.Add(string.Join("|", row.Cells.Cast<DataGridViewCell>().Select(c => Convert.ToString(c.Value))));
                        form.BeginInvoke((MethodInvoker)Dialogs.Control<Button>(form, "BtnOK").PerformClick);
                        return true;
                    default:
                        if (Dialogs.IsMessageBox(form))
                        {
                            Message = Dialogs.MessageText(form);
                            form.Close();
                            return true;
                        }
                        if (form is Telveria.Common.UI.ProgressForm) // the popup, or its NoFocusProgressForm
                            return false;
                        if (form.GetType().Name != "DialogForm")
                            throw new Exception("unexpected window " + form.GetType().Name + ": " + form.Text);
                        // the file dialog: the file name typed in, then Open
                        ComboBox name = AllControls(form).OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown);
                        name.Text = form.Text.Contains("vbX") ? VbxFile : form.Text.Contains("vbOnline 16") ? File16 : File;
                        Button open = AllControls(form).OfType<Button>().First(b => b.Text.Replace("&", "") == "Open");
                        form.BeginInvoke((MethodInvoker)open.PerformClick);
                        return true;
                }
            }
        }

        private static IEnumerable<Control> AllControls(Control parent)
        {
            foreach (Control c in parent.Controls)
            {
                yield return c;
                foreach (Control d in AllControls(c))
                    yield return d;
            }
        }

        // runs BulkTask as the Ascent host does, until the report window is closed
        private static bool RunBulkTask(string path, string serials, User user)
        {
            bool result = false;
            BulkTasksIF bulk = new BulkTasksIF();
            Dialogs.Run(() =>
            {
                result = bulk.BulkTask(TestDatabase.ConnectionString(path), serials);
                WaitForReport(user);
            }, user.Answer);
            return result;
        }

        // the report window outlives the call (its own thread): until the user has read it
        private static void WaitForReport(User user)
        {
            for (int i = 0; i < 300 && user.Report.Count == 0; i++)
                Thread.Sleep(100);
        }

        // the BulkTask program on the database given, over the five units it lists; shows the last error (none)
        [Fact]
        public void Program_RunsTheBulkTaskOnItsFiveUnits()
        {
            string[] serials = { "91005", "91006", "91007", "91008", "91009" };
            using (VBusStandIn units = new VBusStandIn(serials.Select(sn => "vbOnline:" + sn).ToArray()))
            {
                string path = TestDatabase.Create("bulkprogram");
                foreach (string sn in serials)
                    TestDatabase.Execute(path, "INSERT INTO VB (VB_SERIAL_NUMBER, VB_TYPE, VB_SUBTYPE, ADDRESS, DESCRIPTION) VALUES (" + sn + ", 1, 0, '" + units.Address(Convert.ToInt32(sn)) + "', 'Line " + sn + "')");
                User user = new User { Task = "Abort Recording" };
                Assembly exe = Assembly.LoadFrom(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "BulkTask.exe"));
                Dialogs.Run(() =>
                {
                    exe.EntryPoint.Invoke(null, new object[] { new[] { path } });
                    WaitForReport(user);
                }, user.Answer, 120000);

                Assert.Equal(serials.Select(sn => sn + " Line " + sn + "|Abort Recording|100%|Abort Recording Complete|True"), user.Report.OrderBy(r => r));
                Assert.Equal("", user.Message ?? "");
            }
        }
    

        // a vbOnline proflash file: Intel hex (the first two bytes kept by the base system), then ";<notes>:<hardware versions>"
        private static string ProflashFile(string name, string image)
        {
            string file = Path.Combine(ProgramRunner.TempFolder("proflash"), name);
            System.IO.File.WriteAllText(file, ":10000000" + "0000" + image + "5A\r\n:00000001FF\r\n;vbOnline firmware:3,4\x1a");
            return file;
        }

        // Proflash checks the file and each unit, flashes the vbOnline through VBus, verifies the version and
        // refreshes the unit's VB row, sends the vbX its file through VBPC; a unit that already runs that version is left alone
        [Fact]
        public void Proflash_FlashesVerifiesAndRefreshesEachUnit()
        {
            using (VBusStandIn units = new VBusStandIn("vbOnline:91005:2.8.3", "vbOnline:91006:2.8.4", "vbX:9001"))
            {
                VBPCBroadcastIF.BroadcastEndPoint = new IPEndPoint(IPAddress.Loopback, units.UdpPort);
                string path = TestDatabase.Create("proflash");
                TestDatabase.Execute(path, "INSERT INTO VB (VB_SERIAL_NUMBER, VB_TYPE, VB_SUBTYPE, ADDRESS, DESCRIPTION) VALUES (91005, 1, 0, '" + units.Address(91005) + "', 'Pumps');"
                    + "INSERT INTO VB (VB_SERIAL_NUMBER, VB_TYPE, VB_SUBTYPE, ADDRESS, DESCRIPTION) VALUES (91006, 1, 0, '" + units.Address(91006) + "', 'Fans')");
                string vbxFile = Path.Combine(ProgramRunner.TempFolder("proflash"), "vbX_v13.5.0_release.mpf");
                System.IO.File.WriteAllBytes(vbxFile, new byte[5000]);
                User user = new User { Task = "Proflash", File = ProflashFile("vb_online_V2_08_04.bnm", "02080400112233"), VbxFile = vbxFile };

                Assert.True(RunBulkTask(path, "91005,91006,9001", user));

                Assert.Equal(new[] { "9001 vb7|Proflash|100%|Please check your vbX unit.|True", "91005 Pumps|Proflash|100%|Proflash Complete|True",
                    "91006 Fans|Proflash|100%|Firmware version already installed: 2.8.4|True" }, user.Report.OrderBy(r => r));
                Assert.Equal("2.08.04,3", DeviceTasksTests.Rows(path, "SELECT PROFLASH_VERSION, ONLINE_HEADER_VERSION FROM VB WHERE VB_SERIAL_NUMBER = 91005"));
                Assert.Equal("8", DeviceTasksTests.Rows(path, "SELECT DATA_CHANNELS FROM VB_ONLINE_CAPS WHERE VB_SERIAL_NUMBER = 91005"));
            }
        }
    
        // each unit type gets its own file: a vbOnline 16 (VB_SUBTYPE 1) its .ldr, not the vbOnline's .bnm
        [Fact]
        public void Proflash_GivesTheVbOnline16ItsOwnFile()
        {
            using (VBusStandIn units = new VBusStandIn("vbOnline:91005:2.8.3", "vbonline16:91007:2.8.3"))
            {
                string path = TestDatabase.Create("proflash16");
                TestDatabase.Execute(path, "INSERT INTO VB (VB_SERIAL_NUMBER, VB_TYPE, VB_SUBTYPE, ADDRESS, DESCRIPTION) VALUES (91005, 1, 0, '" + units.Address(91005) + "', 'Pumps');"
                    + "INSERT INTO VB (VB_SERIAL_NUMBER, VB_TYPE, VB_SUBTYPE, ADDRESS, DESCRIPTION) VALUES (91007, 1, 1, '" + units.Address(91007) + "', 'Press')");
                // a vbOnline 16 file: the image as it is sent, then ";<notes>:<hardware versions>"
                string file16 = Path.Combine(ProgramRunner.TempFolder("proflash"), "vb_online16_2_08_05.ldr");
                System.IO.File.WriteAllBytes(file16, new byte[] { 2, 8, 5, 0x44, 0x55 }.Concat(System.Text.Encoding.ASCII.GetBytes(";vbOnline 16 firmware:3")).ToArray());
                User user = new User { Task = "Proflash", File = ProflashFile("vb_online_V2_08_04.bnm", "02080400112233"), File16 = file16 };

                Assert.True(RunBulkTask(path, "91005,91007", user));

                Assert.Equal("91005 Pumps (VB Online)|91007 Press (VB Online 16)", user.Units);
                Assert.Equal(new[] { "91005 Pumps|Proflash|100%|Proflash Complete|True", "91007 Press|Proflash|100%|Proflash Complete|True" }, user.Report.OrderBy(r => r));
                Assert.Equal("91005,2.08.04,0;91007,2.08.05,1", DeviceTasksTests.Rows(path, "SELECT VB_SERIAL_NUMBER, PROFLASH_VERSION, VB_SUBTYPE FROM VB ORDER BY 1"));
            }
        }

        // a unit left in its boot loader (BAD_CRC after a short image) is sent the file again up to the retry limit,
        // the retries counted on across resends, then the task ends with its error
        [Fact]
        public void Proflash_StopsAUnitLeftInItsBootLoaderAfterTheRetries()
        {
            using (VBusStandIn units = new VBusStandIn("vbOnline:91005:2.8.3"))
            {
                string path = TestDatabase.Create("proflashcrc");
                TestDatabase.Execute(path, "INSERT INTO VB (VB_SERIAL_NUMBER, VB_TYPE, VB_SUBTYPE, ADDRESS, DESCRIPTION) VALUES (91005, 1, 0, '" + units.Address(91005) + "', 'Pumps')");
                User user = new User { Task = "Proflash", File = ProflashFile("vb_online_V2_08_04.bnm", "0208") };

                Assert.True(RunBulkTask(path, "91005", user));

                Assert.Equal("91005 Pumps|Proflash|66%|Proflash Aborted, to many re-tries : Proflash Verification Error - Resending Proflash|False", user.Report.Single());
            }
        }

        // BulkTasks as the Ascent host calls it; units the database does not know are reported and nothing runs
        [Fact]
        public void ComBulkTasks_ReportsTheUnitsItCannotFind()
        {
            string path = TestDatabase.Create("bulkcom");
            string output = ProgramRunner.Run("AscentHost.exe", "BulkTasks Setup True -- Version -- BulkTask \"" + TestDatabase.ConnectionString(path) + "\" 91005,91006 -- LastError -- Shutdown");

            Assert.Contains("BulkTask returned False", output);
            Assert.Contains("unable to locate vbUnit in database: 91005", output);
            Assert.Contains("unable to locate vbUnit in database: 91006", output);
            Assert.Contains("No vbUnit connected to perform bulk task on", output);
        }

        // the units found are listed (ticked) apart from those not found, the task runs on the ticked ones only,
        // and the report's Cancel stops it
        [Fact]
        public void Engine_RunsThePickedTaskOnTheTickedUnitsUntilCancelled()
        {
            using (VBusStandIn units = new VBusStandIn("vbOnline:91005", "vbOnline:91006"))
            {
                string path = TestDatabase.Create("bulkengine");
                TestDatabase.Execute(path, "INSERT INTO VB (VB_SERIAL_NUMBER, VB_TYPE, VB_SUBTYPE, ADDRESS, DESCRIPTION) VALUES (91005, 1, 0, '" + units.Address(91005) + "', 'Pumps');"
                    + "INSERT INTO VB (VB_SERIAL_NUMBER, VB_TYPE, VB_SUBTYPE, ADDRESS, DESCRIPTION) VALUES (91006, 1, 0, '" + units.Address(91006) + "', 'Fans')");
                User user = new User { Task = "Reset", Untick = "91006", Cancel = true };

                Assert.True(RunBulkTask(path, "91005,91006,91099", user));

                Assert.Equal("91005 Pumps (VB Online)|91006 Fans (VB Online)", user.Units);
                Assert.Equal("91099 VBTest (Unknown device type)", user.Failed);
                Telveria.Device.BulkTasks.BulkTask task = user.Tasks.Single();
                Assert.Equal("91005", task.Unit.SN);
                Assert.True(task.Stop);
                Assert.NotEqual(100, task.PercentageDone);
            }
        }

        private static uint PowerCounter(VBusStandIn units, int address, uint serial)
        {
            string[] host = units.Address(address).Split(':');
            using (Telveria.Protocol.VBus.VBus vbus = new Telveria.Protocol.VBus.VBus(Telveria.Common.Network.NetTransportHelper.BuildSocketStream(host[0], int.Parse(host[1])),
                serial, address == serial ? Telveria.Protocol.VBus.VBusDevice.ConsoleInstance : (Telveria.Protocol.VBus.VBusDevice)serial))
            {
                Telveria.Protocol.VBus.VBusError err;
                return ((Telveria.Protocol.VBus.VBusReadDeviceIDResponse)vbus.Send(new Telveria.Protocol.VBus.VBusReadDeviceID(), Telveria.Protocol.VBus.VBusType.ReadDeviceID, out err)).PowerCounter;
            }
        }

        // Reset restarts each unit, then checks it answers: a vbOnline, a Ranger Station at its address (not a
        // serial port ""), and a Ranger through its station (asked for its own serial number, not the station's)
        [Fact]
        public void Reset_RestartsEachUnitAndChecksItAnswers()
        {
            using (VBusStandIn units = new VBusStandIn("vbOnline:91005", "rangerstation:3001", "ranger:4001"))
            {
                string path = TestDatabase.Create("bulkreset");
                TestDatabase.Execute(path, "INSERT INTO VB (VB_SERIAL_NUMBER, VB_TYPE, VB_SUBTYPE, ADDRESS, DESCRIPTION) VALUES (91005, 1, 0, '" + units.Address(91005) + "', 'Pumps');"
                    + "INSERT INTO VB (VB_SERIAL_NUMBER, VB_TYPE, VB_SUBTYPE, ADDRESS, DESCRIPTION) VALUES (3001, 3, 0, '" + units.Address(3001) + "', 'Hall');"
                    + "INSERT INTO VB (VB_SERIAL_NUMBER, VB_TYPE, VB_SUBTYPE, ADDRESS, SS_VB_SERIAL_NUMBER, DESCRIPTION) VALUES (4001, 4, 0, '" + units.Address(3001) + "', 3001, 'Fan bearing')");
                User user = new User { Task = "Reset" };

                Assert.True(RunBulkTask(path, "91005,3001,4001", user));

                Assert.Equal(new[] { "3001 Hall|Reset Instrument|100%|Instrument Reset Complete|True", "4001 Fan bearing|Reset Instrument|100%|Instrument Reset Complete|True",
                    "91005 Pumps|Reset Instrument|100%|Instrument Reset Complete|True" }, user.Report.OrderBy(r => r));
                Assert.Equal(2u, PowerCounter(units, 91005, 91005));
                Assert.Equal(2u, PowerCounter(units, 3001, 4001));
                Assert.Equal(2u, PowerCounter(units, 3001, 3001));
            }
        }

        // Abort Recording stops the vbOnline's recording; a Ranger Station is refused, with a notice first
        [Fact]
        public void AbortRecording_StopsTheVbOnlineAndRefusesTheStation()
        {
            using (VBusStandIn units = new VBusStandIn("vbOnline:91005", "rangerstation:3001"))
            {
                string path = TestDatabase.Create("bulkabort");
                TestDatabase.Execute(path, "INSERT INTO VB (VB_SERIAL_NUMBER, VB_TYPE, VB_SUBTYPE, ADDRESS, DESCRIPTION) VALUES (91005, 1, 0, '" + units.Address(91005) + "', 'Pumps');"
                    + "INSERT INTO VB (VB_SERIAL_NUMBER, VB_TYPE, VB_SUBTYPE, ADDRESS, DESCRIPTION) VALUES (3001, 3, 0, '" + units.Address(3001) + "', 'Hall')");
                User user = new User { Task = "Abort Recording" };

                Assert.True(RunBulkTask(path, "91005,3001", user));

                Assert.Equal("Sorry you can not Bulk Abort Ranger Station units", user.Message);
                Assert.Equal(new[] { "3001 Hall|Abort Recording|0%|Bulk abort not supported|False", "91005 Pumps|Abort Recording|100%|Abort Recording Complete|True" }, user.Report.OrderBy(r => r));
            }
        }
    }
}

/*
 * Runs the OPCClient program in this process by loading OPCClient.exe and invoking its entry point
 * with a database path as its only argument, then answers its dialogs through Dialogs.Run. One run
 * records the sensor list of the schedule-entry dialog and cancels it. The other checks that the
 * message box for a missing database names the file.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace Telveria.Tests.OPC
{
    // 002's OPCClient program (apps/OPCClient): the schedule-entry dialog for its site and location
    public class OPCClientProgramTests
    {
        /// <summary>
        /// The entry point runs on the STA thread of Dialogs.Run, and answer gets each form it
        /// shows until the program returns.
        /// </summary>
        private static void RunProgram(string database, Func<Form, bool> answer)
        {
            Assembly exe = Assembly.LoadFrom(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "OPCClient.exe"));
            Dialogs.Run(() => exe.EntryPoint.Invoke(null, new object[] { new[] { database } }), answer);
        }

        [Fact]
        public void Opens_the_dialog_on_the_database_given_and_shows_the_error_of_a_missing_one()
        {
            string path = TestDatabase.Create("opcclient");
            TestDatabase.Execute(path, "INSERT INTO MEAS_LOCATION (MEAS_LOC_SITE, MEAS_LOC_ID, MASTER_SLAVE_TYPE) VALUES (-1817756673, 1565, 0);"
                + "INSERT INTO SENSOR (SENSOR_SITE, SENSOR_DB, SENSOR_ID, SENSOR_TYPE, NAME, SENSOR_OPC) VALUES (1, 1, 1, 0, 'Temperature probe', 'T');");
            string sensors = null;
            RunProgram(path, form =>
            {
                // Any form other than the schedule-entry dialog is closed without being read;
                // returning true marks it handled, so it is not offered again.
                if (form.GetType().Name == "OPCScheduleEntry")
                {
                    sensors = string.Join("|", Dialogs.Control<ComboBox>(form, "CBSensor").Items.Cast<object>());
                    Dialogs.Control<Button>(form, "BtnCancel").PerformClick();
                }
                else
                    form.Close();
                return true;
            });
            // The program's own no-sensor option comes first, followed by the one SENSOR row that
            // was inserted.
            Assert.Equal("No Sensor (no Unit)|Temperature probe", sensors);

            string message = null;
            // The database file does not exist, so the only check is that the message text
            // contains its file name.
            RunProgram(Path.Combine(Path.GetTempPath(), "no-such-ascent.fdb"), form =>
            {
                if (Dialogs.IsMessageBox(form))
                    message = Dialogs.MessageText(form);
                form.Close();
                return true;
            });
            Assert.Contains("no-such-ascent.fdb", message);
        }
    }
}

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading;
using FirebirdSql.Data.FirebirdClient;
using Telveria.Ascent.DAL;
using Telveria.Device;
using Xunit;

namespace Telveria.Tests.Devices
{
    // 005 COM Comms (IDeviceTasks / DeviceTasksIF): the VB row and the capability tables refreshed from the unit
    public class DeviceTasksTests
    {
        public static string Rows(string path, string sql)
        {
            List<string> rows = new List<string>();
            using (FbConnection connection = new FbConnection(TestDatabase.ConnectionString(path)))
            {
                connection.Open();
                using (FbCommand command = new FbCommand(sql, connection))
                using (FbDataReader reader = command.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        object[] values = new object[reader.FieldCount];
                        reader.GetValues(values);
                        rows.Add(string.Join(",", values));
                    }
                }
            }
            return string.Join(";", rows);
        }

        // as the Ascent host calls it, RefreshDevice fills the VB row from the unit's ID and RefreshCaps
        // its capabilities (the SD card flag, the six-pack DMAX index, the CSV's FMaxes and complex lines)
        [Fact]
        public void Comms_RefreshesTheVBRowAndItsCapabilities()
        {
            using (VBusStandIn units = new VBusStandIn("vbOnline:91005:2.8.3"))
            {
                string path = TestDatabase.Create("comms");
                TestDatabase.Execute(path, "INSERT INTO VB (VB_SERIAL_NUMBER, VB_TYPE, ADDRESS) VALUES (91005, 1, '" + units.Address(91005) + "')");
                string output = ProgramRunner.Run("AscentHost.exe", "Comms Setup \"" + TestDatabase.ConnectionString(path) + "\" False -- RefreshDevice 91005 -- RefreshCaps 91005 -- Shutdown");

                Assert.Contains("RefreshDevice returned True", output);
                Assert.Contains("\"Module = vbOnline\",\"Version = 2.8\",\"Serial = 91005\"", output);
                Assert.Contains("RefreshCaps returned True", output);
                Assert.Contains("\"FMaxes = 100,200,500,1000,2000,5000\"", output);
                Assert.Contains("\"Max Single-Channel Complex FFT Lines = 1600\"", output);
                Assert.Equal("1,0,2.08.03,2,14,3,T", Rows(path, "SELECT VB_TYPE, VB_SUBTYPE, PROFLASH_VERSION, FIRMWARE_MAJOR, ONLINE_DATA_PROTOCOL, ONLINE_HEADER_VERSION, ONLINE_ENABLED FROM VB"));
                Assert.Equal("8,2,T,F,T", Rows(path, "SELECT DATA_CHANNELS, TACH_CHANNELS, SDCARD_SUPPORTED, SDI_CHANNEL_SUPPORTED, SIX_PACK_SUPPORTED FROM VB_ONLINE_CAPS"));
                Assert.Equal("0,1000,F;1,5000,F;2,2000,T", Rows(path, "SELECT DMAX_INDEX, DMAX_HZ, IS_SIXPACK FROM DMAX_IN_VB ORDER BY DMAX_INDEX"));
                Assert.Equal("100,200,400,800,1600,3200", Rows(path, "SELECT LIST(LINES) FROM (SELECT LINES FROM FFT_SIZE_IN_VB ORDER BY LINES)"));
            }
        }

        // the bulk tasks refresh their units at the end of a Proflash, each on its thread, through one shared
        // DAL. A row a refresh changes is changed and saved under the DAL's lock, so that another thread's query or save
        // on the same connection and change tracker never meets it half done ("An error occurred while executing the
        // command definition": FirebirdClient's "invalid transaction handle", wire out of step, EF's change tracking
        // mixed up). Each row's first change here has another thread take the lock meanwhile, and notes whether it could.
        [Fact]
        public void Refresh_ChangesTheRowsUnderTheSharedDALsLock()
        {
            using (VBusStandIn units = new VBusStandIn("vbOnline:91005:2.8.3"))
            {
                string path = TestDatabase.Create("commslock");
                TestDatabase.Execute(path, "INSERT INTO VB (VB_SERIAL_NUMBER, VB_TYPE, ADDRESS) VALUES (91005, 1, '" + units.Address(91005) + "');"
                    + "INSERT INTO VB_ONLINE_CAPS (VB_SERIAL_NUMBER) VALUES (91005)");
                using (AscentDALIF dal = new AscentDALIF(TestDatabase.ConnectionString(path)))
                {
                    List<bool> lockedOut = new List<bool>();
                    List<Thread> others = new List<Thread>();
                    HashSet<object> probed = new HashSet<object>();
                    bool changing = false;
                    PropertyChangedEventHandler probe = (row, e) =>
                    {
                        if (!probed.Add(row))
                            return;
                        changing = true;
                        Thread other = new Thread(() => dal.Execute(() => { lock (lockedOut) lockedOut.Add(!changing); }));
                        others.Add(other);
                        other.Start();
                        other.Join(2000); // it gets the lock once the refresh lets it go
                        changing = false;
                    };
                    dal.Execute(() => dal.DAL.VB.First(x => x.VB_SERIAL_NUMBER == 91005)).PropertyChanged += probe;
                    dal.Execute(() => dal.DAL.VB_ONLINE_CAPS.First(x => x.VB_SERIAL_NUMBER == 91005)).PropertyChanged += probe;
                    DeviceTasks device = new DeviceTasks();
                    device.Setup(dal);
                    string csv;

                    Assert.True(device.RefreshDevice(91005, out csv));
                    Assert.True(device.RefreshCaps(91005, out csv));

                    others.ForEach(t => t.Join());
                    Assert.Equal(new[] { true, true }, lockedOut);
                    Assert.Equal("2.08.03,8", Rows(path, "SELECT PROFLASH_VERSION, DATA_CHANNELS FROM VB JOIN VB_ONLINE_CAPS USING (VB_SERIAL_NUMBER)"));
                }
            }
        }
    }
}

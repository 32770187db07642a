using System;
using System.Collections.Generic;
using FirebirdSql.Data.FirebirdClient;
using Xunit;

namespace Telveria.Tests.Devices
{
    // 005 COM Comms (IDeviceTasks / DeviceTasksIF): the VB row and the capability tables refreshed from the unit
    public class DeviceTasksTests
    {
        /// <summary>
        /// Runs one query on the database at path and flattens the result, with fields joined by
        /// commas and rows by semicolons, so no rows gives an empty string. For rows (0,1000,F) and
        /// (1,5000,F) it returns "0,1000,F;1,5000,F". Row order comes from the SQL, so an expected
        /// string with several rows needs an ORDER BY.
        /// </summary>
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

        // job 7: as the Ascent host calls it, RefreshDevice fills the VB row from the unit's ID and RefreshCaps
        // its capabilities (slips: the SD card flag, the six-pack DMAX index, the CSV's FMaxes and complex lines)
        [Fact]
        public void Comms_RefreshesTheVBRowAndItsCapabilities()
        {
            using (VBusStandIn units = new VBusStandIn("vbOnline:91005:2.8.3"))
            {
                string path = TestDatabase.Create("comms");
                // Only the serial number, type and address are set here, so the other VB columns
                // checked below are expected to be written by the refresh.
                TestDatabase.Execute(path, "INSERT INTO VB (VB_SERIAL_NUMBER, VB_TYPE, ADDRESS) VALUES (91005, 1, '" + units.Address(91005) + "')");
                // The arguments hold a chain of host calls separated by "--", run in order in one
                // process, so RefreshCaps runs after RefreshDevice.
                string output = ProgramRunner.Run("AscentHost.exe", "Comms Setup \"" + TestDatabase.ConnectionString(path) + "\" False -- RefreshDevice 91005 -- RefreshCaps 91005 -- Shutdown");

                Assert.Contains("RefreshDevice returned True", output);
                Assert.Contains("\"Module = vbOnline\",\"Version = 2.8\",\"Serial = 91005\"", output);
                Assert.Contains("RefreshCaps returned True", output);
                Assert.Contains("\"FMaxes = 100,200,500,1000,2000,5000\"", output);
                Assert.Contains("\"Max Single-Channel Complex FFT Lines = 1600\"", output);
                Assert.Equal("1,0,2.08.03,2,14,3,T", Rows(path, "SELECT VB_TYPE, VB_SUBTYPE, PROFLASH_VERSION, FIRMWARE_MAJOR, ONLINE_DATA_PROTOCOL, ONLINE_HEADER_VERSION, ONLINE_ENABLED FROM VB"));
                Assert.Equal("8,2,T,F,T", Rows(path, "SELECT DATA_CHANNELS, TACH_CHANNELS, SDCARD_SUPPORTED, SDI_CHANNEL_SUPPORTED, SIX_PACK_SUPPORTED FROM VB_ONLINE_CAPS"));
                Assert.Equal("0,1000,F;1,5000,F;2,2000,T", Rows(path, "SELECT DMAX_INDEX, DMAX_HZ, IS_SIXPACK FROM DMAX_IN_VB ORDER BY DMAX_INDEX"));
                // LIST folds the ordered line counts into a single row, so Rows returns one
                // comma-separated value.
                Assert.Equal("100,200,400,800,1600,3200", Rows(path, "SELECT LIST(LINES) FROM (SELECT LINES FROM FFT_SIZE_IN_VB ORDER BY LINES)"));
            }
        }
    }
}

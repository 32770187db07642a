using System.Collections.Generic;
using System.IO;
using System.Linq;
using Telveria.AscentOPC.DAL;
using Telveria.AscentOPCManager;
using Xunit;

namespace Telveria.Tests.OPC
{
    // 020's FBDAL (AscentOPC manager data layer) with its Config read from DANSrv.exe.config
    public class AscentOPCDALTests
    {
        [Fact]
        public void Walks_the_tree_reads_data_and_alarm_bands_and_drains_the_change_queue()
        {
            string path = TestDatabase.Create("ascentopc");
            TestDatabase.Execute(path, OpcTestData.Tree);
            File.WriteAllText(Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, "DANSrv.exe.config"), "<configuration><appSettings><add key='DBServer' value='" + TestDatabase.Host + "'/><add key='DBPath' value='" + path
                + "'/><add key='DBUserName' value='SYSDBA'/><add key='DBPassword' value='masterkey'/><add key='BranchDelemitter' value='/'/><add key='UpdatePeriod' value='1500'/></appSettings></configuration>");
            Assert.Equal(new object[] { path, '/', 1500 }, new object[] { Config.DBPath, Config.BranchDelemitter, Config.UpdatePeriod });

            using (FBDAL dal = new FBDAL(Config.DBServer + ":" + Config.DBPath, Config.DBUserName, Config.DBPassword))
            {
                FBFolder folder = dal.GetFolders().Single();
                FBMachine machine = dal.GetMachines(folder).Single();
                FBPoint point = dal.GetPoints(machine).Single();
                FBAxis axis = dal.GetAxises(point).Single();
                Assert.Equal(new object[] { "Mill", "Fan", 8, "Bearing", "Horizontal" }, new object[] { folder.Name, machine.Name, machine.AlarmRank, point.Name, axis.Name });

                FBSchedule[] schedules = dal.GetSchedule(axis).OrderBy(s => s.OrdSeq).ToArray();
                Assert.Equal(new[] { "Temperature", "Velocity spectrum", "Spare" }, schedules.Select(s => s.Name));
                Assert.Equal(new object[] { SEType.OPC, "C", SEType.Pset, SEType.Inactive }, new object[] { schedules[0].ScheduleType, schedules[0].PreferredUnit, schedules[1].ScheduleType, schedules[2].ScheduleType });

                FBNumData num = dal.GetNumData(schedules[0]);
                Assert.Equal(new object[] { 42.5, "C", 5 }, new object[] { num.Value, num.Unit, num.AlarmRank });

                FBMeasEvent measEvent = dal.GetMeasEvent(schedules[1]);
                Assert.Equal(new object[] { "2024-05-01 11:00:00", 8 }, new object[] { measEvent.GMT, measEvent.AlarmRank });
                FBAlarmBand band = dal.GetAlarmBands(measEvent).Single();
                Assert.Equal("Band 1", dal.GetAlarmBands(schedules[1]).Single().Name);
                Assert.Empty(dal.GetAlarmBands(num));
                Assert.Equal(8, dal.Update(band));
                Assert.Equal(new object[] { "Band 1", 3.25, "mm/s" }, new object[] { band.Name, band.Value, band.Unit });

                // a newer event not checked yet: an older event's rank is not its
                TestDatabase.Execute(path, "INSERT INTO MEAS_EVENT (MEAS_LOC_SITE, MEAS_LOC_ID, GMT_EVENT, SE_ORDERING_SEQ) VALUES (1, 10, '2024-05-02 09:00:00', 2);");
                Assert.Equal(0, dal.GetMeasEvent(schedules[1]).AlarmRank);

                // the triggers queue each checked reading: the three of the tree, then a new one
                Assert.Equal(3, dal.RemoveRecords(dal.GetAscentOPCUpdates()));
                TestDatabase.Execute(path, "INSERT INTO NUM_DATA_CHECKED (MEAS_LOC_SITE, MEAS_LOC_ID, SE_ORDERING_SEQ, GMT_EVENT, AL_SEVERITY_RANK) VALUES (1, 10, 1, '2024-05-02 10:00:00', 2);");
                FBAscentOPCUpdate update = dal.GetAscentOPCUpdates().Single();
                Assert.Equal(new object[] { true, 1, 10, 1, OPCTableEventType.Insert }, new object[] { update.IsNumData, update.NdMeasLocSite, update.NdMeasLocId, update.NdSeOrderingSeq, update.EventType });
                Assert.Equal(1, dal.RemoveRecords(new List<FBAscentOPCUpdate> { update }));
                Assert.Empty(dal.GetAscentOPCUpdates());
            }

            // Dispose turned them off
            TestDatabase.Execute(path, "DELETE FROM NUM_DATA_CHECKED;");
            using (FBDAL dal = new FBDAL(Config.DBServer + ":" + Config.DBPath))
            {
                Assert.Empty(dal.GetAscentOPCUpdates());
            }
        }
    }
}

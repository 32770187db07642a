using System;
using System.Collections.Generic;
using System.Linq;
using FirebirdSql.Data.FirebirdClient;
using Telveria.Ascent.DBDAL.Common;
using Telveria.Ascent.DBDAL.Common.Model;
using Xunit;

namespace Telveria.Tests.DAL
{
    public class FBDatabaseTests
    {
        private const string Gmt = "2024-01-02 03:04:05.0000";

        // site 1 > folder 1,1 > machine 1 > point 1 > meas location 1,10 > schedule entries 1 (spectrum +
        // waveform, alarm band 1 and envelope 1) and 2 (keypad, numeric alarm 1)
        private const string Tree = @"
UPDATE DATABASE_INFO SET LAST_BACKUP = '2014-03-07 08:16:00.0000';
INSERT INTO SITE (SITE_CODE, SITE_NAME) VALUES (1, 'Plant');
INSERT INTO VBPROFILE (VBPROFILE_SITE, VBPROFILE_ID, NAME, OPC_PUBLISHED, XMLFIELD) VALUES (1, 1, 'Folder A', 'T', '<Xml><Lat>51.5</Lat><Short>FA</Short></Xml>');
INSERT INTO MACHINE (VBPROFILE_SITE, VBPROFILE_ID, MACHINE_NUMBER, NAME, SEQ_NO) VALUES (1, 1, 1, 'Pump', 1);
INSERT INTO MACHINE_CHECKED (VBPROFILE_SITE, VBPROFILE_ID, MACHINE_NUMBER, AL_SEVERITY_RANK) VALUES (1, 1, 1, 8);
INSERT INTO POINT (VBPROFILE_SITE, VBPROFILE_ID, MACHINE_NUMBER, POINT_NUMBER, NAME) VALUES (1, 1, 1, 1, 'Motor DE');
INSERT INTO TR_AXIS_DIR_TYPE (TA_DB_SITE, TA_DB_ID, TA_TYPE_CODE, NAME) VALUES (0, 0, 1, 'Horizontal');
INSERT INTO MEAS_LOCATION (MEAS_LOC_SITE, MEAS_LOC_ID, VBPROFILE_SITE, VBPROFILE_ID, MACHINE_NUMBER, POINT_NUMBER, TA_DB_SITE, TA_DB_ID, TA_TYPE_CODE) VALUES (1, 10, 1, 1, 1, 1, 0, 0, 1);
INSERT INTO MEAS_LOCATION_CHECKED (MEAS_LOC_SITE, MEAS_LOC_ID, AL_SEVERITY_RANK, INOPERATIVE) VALUES (1, 10, 11, 'T');
INSERT INTO REF_UNIT_TYPE (RU_TYPE_CODE, NAME, PHYSICS_DESCR) VALUES (21, 'Acceleration', 'Acc');
INSERT INTO ENG_UNIT_TYPE (EU_DB_SITE, EU_DB_ID, EU_TYPE_CODE, RU_TYPE_CODE, MULT_FACT_TO_REF, NAME, ABBREV) VALUES (0, 0, 8, 21, 9.81, 'G', 'g');
INSERT INTO WINDOW_TYPE (WIN_DB_SITE, WIN_DB_ID, WIN_TYPE_CODE, NAME, PF_MULTIPLIER) VALUES (0, 0, 1, 'Hanning', 0.5);
INSERT INTO PARAMSET (PS_DB_SITE, PS_DB_ID, PS_TYPE_CODE, DESCRIPTION, PARAM_TYPE, DISPLAY_MODE, DEMOD, MASTER_SLAVE_TYPE, MASTER_ID) VALUES (0, 0, 1, 'Spec+Wfm', 0, 3, 'T', 1, 'M7');
INSERT INTO ALARM_TYPE (AL_DB_SITE, AL_DB_ID, AL_TYPE_CODE, NAME, AL_SEVERITY_RANK) VALUES (0, 0, 5, 'Alert', 5);
INSERT INTO SCHEDULE_ENTRY (MEAS_LOC_SITE, MEAS_LOC_ID, ORDERING_SEQ, DESCRIPTION, SE_TYPE, PS_DB_SITE, PS_DB_ID, PS_TYPE_CODE, SID) VALUES (1, 10, 1, 'Velocity', 0, 0, 0, 1, 7);
INSERT INTO SCHEDULE_ENTRY_CHECKED (MEAS_LOC_SITE, MEAS_LOC_ID, ORDERING_SEQ, AL_SEVERITY_RANK) VALUES (1, 10, 1, 2);
INSERT INTO SCHEDULE_ENTRY (MEAS_LOC_SITE, MEAS_LOC_ID, ORDERING_SEQ, DESCRIPTION, SE_TYPE, NUMDATA_EU_DB_SITE, NUMDATA_EU_DB_ID, NUMDATA_EU_TYPE_CODE, NUMDATA_PROMPT) VALUES (1, 10, 2, 'Temp', 2, 0, 0, 8, 'A1');
INSERT INTO ALARM_BAND (AB_ID, MEAS_LOC_SITE, MEAS_LOC_ID, SE_ORDERING_SEQ, EU_DB_SITE, EU_DB_ID, EU_TYPE_CODE, ISPOWER, BAND_START, BAND_STOP, BAND_START_ORDERS, BAND_STOP_ORDERS, DATATYPE) VALUES (1, 1, 10, 1, 0, 0, 8, 'F', 10, 20, 'F', 'F', 1);
INSERT INTO MLOC_ALARM_ENV (MEAS_LOC_SITE, MEAS_LOC_ID, ORDERING_SEQ, SE_ORDERING_SEQ, AL_DB_SITE, AL_DB_ID, AL_TYPE_CODE, DATATYPE) VALUES (1, 10, 1, 1, 0, 0, 5, 1);
INSERT INTO NUM_DATA_ALARM (NDA_ID, MEAS_LOC_SITE, MEAS_LOC_ID, SE_ORDERING_SEQ, EU_DB_SITE, EU_DB_ID, EU_TYPE_CODE, UPPER_LIMIT, AL_DB_SITE, AL_DB_ID, AL_TYPE_CODE) VALUES (1, 1, 10, 2, 0, 0, 8, 50, 0, 0, 5);
INSERT INTO S1_VARIABLE (SID, SE_SID) VALUES (100, 7);
INSERT INTO S1_VARIABLE_DATA (SID) VALUES (100);
INSERT INTO S1_VARIABLE_DATA (SID) VALUES (7);";

        // one recording of each kind on 2024-01-02 03:04:05, with the alarm results checked on it
        private const string Recordings = @"
INSERT INTO MEAS_EVENT (MEAS_LOC_SITE, MEAS_LOC_ID, GMT_EVENT, SE_ORDERING_SEQ) VALUES (1, 10, '" + Gmt + @"', 1);
INSERT INTO MEAS_EVENT_CHECKED (MEAS_LOC_SITE, MEAS_LOC_ID, GMT_EVENT, SE_ORDERING_SEQ, AL_SEVERITY_RANK) VALUES (1, 10, '" + Gmt + @"', 1, 5);
INSERT INTO NUM_DATA (MEAS_LOC_SITE, MEAS_LOC_ID, SE_ORDERING_SEQ, GMT_EVENT, AMPLITUDE, EU_DB_SITE, EU_DB_ID, EU_TYPE_CODE) VALUES (1, 10, 2, '" + Gmt + @"', 12.5, 0, 0, 8);
INSERT INTO NUM_DATA_CHECKED (MEAS_LOC_SITE, MEAS_LOC_ID, SE_ORDERING_SEQ, GMT_EVENT, AL_SEVERITY_RANK) VALUES (1, 10, 2, '" + Gmt + @"', 2);
INSERT INTO ALARM_BAND_CHECKED (MEAS_LOC_SITE, MEAS_LOC_ID, AB_ID, GMT_EVENT, ACTUAL_AMPLITUDE, BROKEN, PERCENTAGE_OF_THRESHOLD, AL_SEVERITY_RANK, APPLICABLE) VALUES (1, 10, 1, '" + Gmt + @"', 0.7, 'T', 140, 5, 'T');
INSERT INTO MLOC_ALARM_ENV_CHECKED (MEAS_LOC_SITE, MEAS_LOC_ID, ORDERING_SEQ, GMT_EVENT, APPLICABLE, BROKEN, AL_SEVERITY_RANK, WORST_BROKEN_FREQ, PERCENTAGE_OF_THRESHOLD) VALUES (1, 10, 1, '" + Gmt + @"', 'T', 'T', 8, 25, 120);";

        private static string CreateTree(string name)
        {
            string path = TestDatabase.Create(name);
            TestDatabase.Execute(path, Tree);
            return path;
        }

        private static byte[] Floats(params float[] values)
        {
            return values.SelectMany(v => BitConverter.GetBytes(v)).ToArray();
        }

        private static int Count(FBDatabase db, string table)
        {
            return Convert.ToInt32(db.QueryData("select count(*) from " + table).Rows[0][0]);
        }

        [Fact]
        public void Open_reads_the_asset_tree_into_the_model()
        {
            using (FBDatabase db = new FBDatabase(TestDatabase.Host, CreateTree("fbread")))
            {
                Assert.Equal(248, db.DBVersion);
                Assert.Equal(new DateTime(2014, 3, 7, 8, 16, 0), db.LastBackupTime);
                Assert.Equal("Plant", db.GetAllSites().Single().Name);
                Folder folder = db.GetFolders().Single();
                Assert.True(folder.OPCPublished);
                Assert.Equal(51.5, folder.Latitude);
                Machine machine = db.GetMachines().Single();
                Assert.Equal("Folder A", machine.FolderName);
                Assert.Equal(8, machine.AlarmSeverity);
                Assert.Equal("Pump", db.GetAllPoints().Single().MachineName);
                MeasLocation location = db.GetAllMeasLocations().Single();
                Assert.True(location.IsInOperative);
                Assert.Equal("Horizontal", location.Axis.Name);
                List<ScheduleEntry> entries = db.GetAllScheduleEntries();
                Assert.Equal(3, entries[0].ParamSet.DisplayMode);
                Assert.True(entries[0].ParamSet.DEMOD);
                Assert.Equal("M7", entries[0].ParamSet.MASTER_ID);
                Assert.Equal("A1 (Temp)", entries[1].Name);
                Assert.Equal("g", entries[1].NumDataENGUnit.ABBRev);
                Assert.Equal("Spec 600 CPM - 1200 CPM", db.GetAllAlarmBands().Single().Name);
                Assert.Equal("Alert", db.GetAllAlarmEnvelop().Single().AL_Type_Name);
                Assert.Equal(50, db.GetAllAlarmNumeric().Single().Upper_Limit);

                Assert.Equal(1, db.ExecuteCommand("update SITE set SITE_NAME = 'Mill'"));
                Assert.Equal("Mill", db.QueryData("select SITE_NAME from SITE").Rows[0][0]);
            }
        }

        [Fact]
        public void Recordings_compute_the_rms_overall_and_write_it_back()
        {
            string path = CreateTree("fbrec");
            TestDatabase.Execute(path, Recordings);
            using (FBDatabase db = new FBDatabase(TestDatabase.Host, path))
            {
                db.ExecuteCommand("insert into SP_FFT_DATA (MEAS_LOC_SITE, MEAS_LOC_ID, GMT_EVENT, ORDERING_SEQ, DATATYPE, EU_DB_SITE, EU_DB_ID, EU_TYPE_CODE, WIN_DB_SITE, WIN_DB_ID, WIN_TYPE_CODE, COMPLEX_YN, SPECTRUM_DATA) values (1, 10, '" + Gmt + "', 0, 1, 0, 0, 8, 0, 0, 1, 'N', @data)",
                    new FbParameter[] { new FbParameter("data", Floats(3, 4)) });
                db.ExecuteCommand("insert into SP_TIME_DATA (MEAS_LOC_SITE, MEAS_LOC_ID, GMT_EVENT, ORDERING_SEQ, DATATYPE, EU_DB_SITE, EU_DB_ID, EU_TYPE_CODE, WIN_DB_SITE, WIN_DB_ID, WIN_TYPE_CODE, COMPLEX_YN, WAVEFORM_DATA) values (1, 10, '" + Gmt + "', 0, 2, 0, 0, 8, 0, 0, 1, 'N', @data)",
                    new FbParameter[] { new FbParameter("data", Floats(1, 3, 1, 3)) });

                List<Recording> recordings = db.GetRecordings(1, 10, 1);
                Assert.Equal(5, recordings.OfType<FFTRecording>().Single().RMS.Value, 6);
                Assert.Equal(1, recordings.OfType<WaveRecording>().Single().RMS.Value, 6);
                Assert.Equal(5.0, db.QueryData("select RMS_OVERALL from SP_FFT_DATA").Rows[0][0]);
                Assert.Equal(1.0, db.QueryData("select RMS_OVERALL from SP_TIME_DATA").Rows[0][0]);
                Recording numeric = db.GetScheduleEntryLastRecording(1, 10, 2);
                Assert.Equal(12.5, numeric.RMS);
                Assert.Equal(2, numeric.AlarmSeverity);

                AlarmBandData latest = db.GetAlarmBandLatestData(1, 10, 1);
                Assert.Equal(140, latest.PercentageOfThreshold);
                Assert.True(latest.Broken);
                DateTime from = new DateTime(2024, 1, 1), to = new DateTime(2024, 1, 3);
                Assert.Equal(0.7, db.GetAlarmBandRecordings(from, to, null).Single().ActualAmplitude);
                AlarmEnvelopData envelope = db.GetAlarmEnvelopRecordings(from, to, 5).Single();
                Assert.Equal(8, envelope.AlarmSeverity);
                Assert.Equal(25, envelope.WorstBrokenFreq);
                Assert.Equal("Velocity", envelope.ScheduleEntry.Name);
            }
        }

        [Fact]
        public void Edits_set_the_machine_position_and_delete_in_cascade()
        {
            string path = CreateTree("fbedit");
            TestDatabase.Execute(path, "UPDATE MACHINE SET XMLFIELD = '<Xml><Short>P1</Short></Xml>';");
            using (FBDatabase db = new FBDatabase(TestDatabase.Host, path))
            {
                Machine machine = db.GetMachines().Single();
                machine.PicX = 120;
                Assert.True(db.SetMachinePosition(machine));
                Assert.Equal(120, db.GetMachines().Single().PicX);
                Assert.Equal("P1", db.GetMachines().Single().ShortName);

                Assert.True(db.DeleteAlarmNumeric(1));
                Assert.Equal(0, Count(db, "NUM_DATA_ALARM"));
                Assert.True(db.DeleteScheduleEntry(1, 10, 1));
                Assert.Equal(0, Count(db, "ALARM_BAND") + Count(db, "MLOC_ALARM_ENV") + Count(db, "S1_VARIABLE"));
                // the entry's variable data goes, other rows stay
                Assert.Equal(7, db.QueryData("select SID from S1_VARIABLE_DATA").Rows.Cast<System.Data.DataRow>().Single()[0]);
                Assert.Equal(2, db.QueryData("select ORDERING_SEQ from SCHEDULE_ENTRY").Rows.Cast<System.Data.DataRow>().Single()[0]);
            }
            using (FBDatabase db = new FBDatabase(TestDatabase.Host, path))
            {
                Assert.True(db.DeletePoint(1, 1, 1, 1));
                Assert.Equal(0, Count(db, "MEAS_LOCATION") + Count(db, "SCHEDULE_ENTRY") + Count(db, "POINT"));
                db.ExecuteCommand("INSERT INTO POINT (VBPROFILE_SITE, VBPROFILE_ID, MACHINE_NUMBER, POINT_NUMBER, NAME) VALUES (1, 1, 1, 2, 'Motor NDE')");
                Assert.Equal("Motor NDE", db.GetAllPoints().Single().PointName);
                Assert.True(db.DeleteMachine(1, 1, 1));
                Assert.Equal(0, Count(db, "MACHINE") + Count(db, "MACHINE_CHECKED"));
                Assert.Empty(db.GetAllPoints());
            }
        }

        [Fact]
        public void Edits_on_rows_another_user_holds_report_failure()
        {
            string path = CreateTree("fblocked");
            using (FbConnection other = new FbConnection(TestDatabase.ConnectionString(path)))
            {
                other.Open();
                FbTransaction held = other.BeginTransaction();
                new FbCommand("update MACHINE set NAME = 'Fan'", other, held).ExecuteNonQuery();
                new FbCommand("update NUM_DATA_ALARM set UPPER_LIMIT = 60", other, held).ExecuteNonQuery();
                using (FBDatabase db = new FBDatabase(TestDatabase.Host, path))
                {
                    Assert.False(db.SetMachinePosition(db.GetMachines().Single()));
                    Assert.False(db.DeleteAlarmNumeric(1));
                }
                held.Rollback();
            }
        }

        [Fact]
        public void Tree_node_list_nests_the_asset_tree_under_keys()
        {
            using (FBDatabase db = new FBDatabase(TestDatabase.Host, CreateTree("fbtree")))
            {
                FBTreeNode folder = new FBTreeNode().GetFBTreeNodeList(db).Single();
                Assert.Equal("FD1,1", folder.NodeKey);
                FBTreeNode location = folder.Children.Single().Children.Single().Children.Single();
                Assert.Equal("ML1,1,1,1,10,1", location.NodeKey);
                FBTreeNode entry = location.Children[0];
                Assert.Equal(new[] { "AB1", "AE1,1,10" }, entry.Children.Select(n => n.NodeKey));
                Assert.Equal("AN1", location.Children[1].Children.Single().NodeKey);
                Dictionary<string, object> key = FBTreeNode.ParseKeyString(entry.NodeKey);
                Assert.Equal(FBTreeNodeLevel.ScheduleEntry, key["level"]);
                Assert.Equal(10, key["measlocid"]);
                Assert.Equal(1, key["scheduleentryid"]);
                Assert.Equal(1, FBTreeNode.ParseKeyString("ST1")["siteid"]);
            }
        }
    }
}

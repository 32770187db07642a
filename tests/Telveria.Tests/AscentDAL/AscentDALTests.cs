using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using FirebirdSql.Data.FirebirdClient;
using Telveria.Ascent.DAL;
using Xunit;

namespace Telveria.Tests.AscentDAL
{
    /// <summary>017's data layer (AscentDALIF and its helpers) on a database made from db/ascent.sql.</summary>
    public class AscentDALTests
    {
        /// <summary>An asset tree: folder > machine > point > meas location > schedule entry with a reading.</summary>
        private const string Tree =
            "INSERT INTO SITE (SITE_CODE, SITE_NAME) VALUES (1, 'Plant');" +
            "INSERT INTO VBPROFILE (VBPROFILE_SITE, VBPROFILE_ID, NAME, SITE_CODE) VALUES (1, 1, 'Hall', 1);" +
            "INSERT INTO MACHINE (VBPROFILE_SITE, VBPROFILE_ID, MACHINE_NUMBER, NAME) VALUES (1, 1, 1, 'Pump');" +
            "INSERT INTO POINT (VBPROFILE_SITE, VBPROFILE_ID, MACHINE_NUMBER, POINT_NUMBER, NAME) VALUES (1, 1, 1, 1, 'DE');" +
            "INSERT INTO TR_AXIS_DIR_TYPE (TA_DB_SITE, TA_DB_ID, TA_TYPE_CODE, NAME) VALUES (0, 0, 1, 'Horizontal');" +
            "INSERT INTO MEAS_LOCATION (MEAS_LOC_SITE, MEAS_LOC_ID, TRIAX_AXIS_ID, VBPROFILE_SITE, VBPROFILE_ID, MACHINE_NUMBER, POINT_NUMBER, TA_DB_SITE, TA_DB_ID, TA_TYPE_CODE) VALUES (1, 1, 1, 1, 1, 1, 1, 0, 0, 1);" +
            "INSERT INTO SCHEDULE_ENTRY (MEAS_LOC_SITE, MEAS_LOC_ID, ORDERING_SEQ, SE_TYPE, DESCRIPTION) VALUES (1, 1, 1, 0, 'Velocity');" +
            "INSERT INTO MEAS_EVENT (MEAS_LOC_SITE, MEAS_LOC_ID, GMT_EVENT, SE_ORDERING_SEQ) VALUES (1, 1, '2024-01-01 10:00:00', 1);" +
            "INSERT INTO NUM_DATA (MEAS_LOC_SITE, MEAS_LOC_ID, SE_ORDERING_SEQ, GMT_EVENT, AMPLITUDE) VALUES (1, 1, 1, '2024-01-01 10:00:00', 3.5);" +
            "INSERT INTO REF_UNIT_TYPE (RU_TYPE_CODE, NAME) VALUES (21, 'Acceleration');" +
            "INSERT INTO ENG_UNIT_TYPE (EU_DB_SITE, EU_DB_ID, EU_TYPE_CODE, MULT_FACT_TO_REF, REFER_OFF_TO_REF, NAME, ABBREV, RU_TYPE_CODE) VALUES (0, 0, 8, 1, 0, 'G', 'g', 21);" +
            "INSERT INTO ENG_UNIT_TYPE (EU_DB_SITE, EU_DB_ID, EU_TYPE_CODE, MULT_FACT_TO_REF, REFER_OFF_TO_REF, NAME, ABBREV, RU_TYPE_CODE) VALUES (0, 0, 14, 386.09, 0, 'in/s/s', 'in/s/s', 21);";

        private static object Scalar(string path, string sql)
        {
            using (FbConnection connection = new FbConnection(TestDatabase.ConnectionString(path)))
            {
                connection.Open();
                return new FbCommand(sql, connection).ExecuteScalar();
            }
        }

        [Fact]
        public void Open_edits_entities_and_tells_Ascent()
        {
            string path = TestDatabase.Create("ascentdal");
            using (AscentDALIF dal = new AscentDALIF(path))
            {
                SITE site = new SITE();
                site.SITE_CODE = dal.GenID(site);
                site.SITE_NAME = "Plant";
                dal.Add(site);
                Assert.Equal(2, dal.GenID("SITE_GEN"));
                site.SITE_NAME = "Mill";
                dal.Update(site);
                Assert.Equal("Mill", Scalar(path, "SELECT SITE_NAME FROM SITE WHERE SITE_CODE = 1"));
                dal.DAL.Detach(site);
                site.SITE_NAME = "Yard";
                dal.Update(site);
                Assert.Equal("Yard", Scalar(path, "SELECT SITE_NAME FROM SITE WHERE SITE_CODE = 1"));

                TestDatabase.Execute(path, "UPDATE SITE SET SITE_NAME = 'Works' WHERE SITE_CODE = 1;");
                dal.Refresh(site);
                Assert.Equal("Works", site.SITE_NAME);
                Assert.Same(site, dal.GetByKey(site.EntityKey));

                dal.Delete(site);
                Assert.Equal(0, Convert.ToInt32(Scalar(path, "SELECT COUNT(*) FROM SITE")));
                dal.InformAscentOfChange();

                // the lock: another thread's operation waits until this thread lets go
                dal.LockGet();
                Thread other = new Thread(() => dal.Execute(() => dal.DAL.SITE.Count()));
                other.Start();
                Assert.False(other.Join(300));
                dal.LockRelease();
                Assert.True(other.Join(5000));
            }

            TestDatabase.Execute(path, "UPDATE DATABASE_INFO SET DBVERSION = 247;");
            Exception refused = Assert.ThrowsAny<Exception>(() => new AscentDALIF(path));
            Assert.Contains("247", refused.Message);
        }

        [Fact]
        public void Lookups_and_alarms_pushed_up_the_tree()
        {
            string path = TestDatabase.Create("ascentdallocate");
            TestDatabase.Execute(path, Tree);
            using (AscentDALIF dal = new AscentDALIF(path))
            {
                Assert.Equal("g", dal.GetEngUnit(EngineeringUnits.G).ABBREV);
                Assert.Equal("g", dal.GetEngUnitBase(dal.GetEngUnit(0, 0, 14)).ABBREV);
                Assert.Equal("Acceleration", dal.GetRefUnit(21).NAME);

                NUM_DATA reading = dal.DAL.NUM_DATA.First();
                dal.UpdateAlarm(reading, AlarmType.Alert);
                dal.UpdateAlarm(reading, AlarmType.Warning);
            }
            foreach (string table in new[] { "NUM_DATA_CHECKED", "SCHEDULE_ENTRY_CHECKED", "MEAS_LOCATION_CHECKED", "POINT_CHECKED", "MACHINE_CHECKED" })
                Assert.Equal(table + " " + (int)AlarmType.Alert, table + " " + Scalar(path, "SELECT AL_SEVERITY_RANK FROM " + table));
        }

        [Fact]
        public void Conversions_names_and_sorting()
        {
            string path = TestDatabase.Create("ascentdalnames");
            TestDatabase.Execute(path, Tree + "INSERT INTO VBPROFILE (VBPROFILE_SITE, VBPROFILE_ID, NAME, SITE_CODE) VALUES (1, 2, 'Annex', 1);" +
                "INSERT INTO SP_TIME_DATA (MEAS_LOC_SITE, MEAS_LOC_ID, GMT_EVENT, ORDERING_SEQ, DATATYPE) VALUES (1, 1, '2024-01-01 10:00:00', 1, 32);");
            using (AscentDALIF dal = new AscentDALIF(path))
            {
                double value = 2;
                dal.UnitConversion(8, 14).cvt(ref value);
                Assert.Equal(772.18, value, 6);
                Assert.Equal(1, dal.PostScaleConversion(1, 3) * dal.PostScaleConversion(3, 1), 12);

                SCHEDULE_ENTRY entry = dal.DAL.SCHEDULE_ENTRY.First();
                Assert.Equal("Hall - Pump - DE - Horizontal [X] - Velocity", dal.TitleFromScheduleEntry(entry));
                // a high-frequency waveform alone: no spectrum to name it from
                int recCount;
                double rpm;
                Assert.Contains("6Pack", dal.NameFromMeasEvent(dal.DAL.MEAS_EVENT.First(), out recCount, out rpm));

                List<VBPROFILE> folders = dal.DAL.VBPROFILE.ToList();
                folders.Sort(dal.Sort<VBPROFILE>(SortType.NAME));
                Assert.Equal(new[] { "Annex", "Hall" }, folders.Select(x => x.NAME));
                // folders without master ids match by name only, those with one by it (an 'S' marks a slave's copy)
                AscentDALSort<VBPROFILE> match = dal.Sort<VBPROFILE>(SortType.NAME);
                Assert.Equal(MatchType.NONE, match.CheckMatchType(folders[0], folders[1]));
                Assert.Equal(MatchType.NAME, match.CheckMatchType(folders[0], new VBPROFILE { NAME = "annex" }));
                Assert.Equal(MatchType.GUID, match.CheckMatchType(new VBPROFILE { NAME = "A", MASTER_ID = "S7" }, new VBPROFILE { NAME = "B", MASTER_ID = "7" }));
                PARAMSET narrow = new PARAMSET { MAX_IN_HZ_OR_ORD = 0.3 }, wide = new PARAMSET { MAX_IN_HZ_OR_ORD = 0.8 };
                Assert.True(dal.Sort<PARAMSET>(SortType.Standard).Compare(narrow, wide) < 0);
            }
        }
    }
}

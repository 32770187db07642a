using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.Text;
using System.Text.RegularExpressions;
using Telveria.Ascent.DAL;
using Telveria.Common.Zip;
using Telveria.MasterEntity;
using Xunit;

namespace Telveria.Tests.MasterEntity
{
    /// <summary>007's template classes on the Ascent database: MasterCollectionBuilder, MasterCollectionUpdater, MasterEntityUtil.</summary>
    public class TemplateTests
    {
        // the template machine with all it holds, as a serializable collection
        [Fact]
        public void Builder_collects_the_template_machine_from_the_database()
        {
            string path = TemplateData.Create("mebuild");
            // an alarm envelope with no reference unit
            TestDatabase.Execute(path, "INSERT INTO MLOC_ALARM_ENV (MEAS_LOC_SITE, MEAS_LOC_ID, ORDERING_SEQ, SE_ORDERING_SEQ) VALUES (1, 100, 100, 100);");
            MasterEntityAPI api = new MasterEntityAPI(TemplateData.HostConnection(path));
            string masterID = api.MasterSlaveSet("MACHINE|1|100|100", MEMasterSlaveType.Master);
            Assert.NotNull(masterID);

            MEMasterCollectionList list;
            using (AscentDALIF dal = new AscentDALIF(TemplateData.HostConnection(path)))
            {
                MasterCollectionBuilder builder = new MasterCollectionBuilder(dal, masterID);
                MEMasterCollection collection = builder.Collection;
                Assert.Equal(248, collection.DatabaseVersion);
                Assert.Equal(masterID, collection.MasterID);
                list = (MEMasterCollectionList)MasterEntityUtil.Deserialize(collection.binData);
            }
            Assert.Empty(list.Folder);
            MACHINE pump = Assert.Single(list.Machine);
            Assert.Equal("Pump", pump.NAME);
            POINT point = pump.POINT.Single();
            Assert.Equal("SKF", point.REB_ON_POINT.Single().ROLLING_ELEMENT_BEARING.REB_MANUFACTURER);
            SCHEDULE_ENTRY spectrum = point.MEAS_LOCATION.Single().SCHEDULE_ENTRY.Single(x => x.DESCRIPTION == "Spectrum");
            Assert.Equal("Daily", spectrum.COLLECTION_SCHEDULE.DESCRIPTION);
            Assert.Equal("Impact", spectrum.WOHV_CRITERIA.DESCRIPTION);
            Assert.Equal("Running", Assert.Single(list.CollectionCriteria).DESCRIPTION);
            Assert.Equal("Flow meter", Assert.Single(list.ModBus).DESCRIPTION);
            Assert.Equal("Acceleration", Assert.Single(list.RefTypes).NAME);
            Assert.Equal("1x band", Assert.Single(list.BandAlarm).DESCRIPTION);
            Assert.Null(Assert.Single(list.MeasLocAlarm).REF_UNIT_TYPE);
        }

        // a template reported on, applied to and merged again into a child machine, deleted from it, and
        // refused from a database version Ascent does not support; CleanUp drops the rows left to it
        [Fact]
        public void Updater_applies_merges_reports_and_deletes_a_template_on_a_child()
        {
            string path = TemplateData.Create("meupdate");
            // rows freed by earlier merges (MASTER_SLAVE_TYPE 2) that nothing uses any more
            TestDatabase.Execute(path, "INSERT INTO PARAMSET (PS_DB_SITE, PS_DB_ID, PS_TYPE_CODE, DESCRIPTION, MASTER_SLAVE_TYPE) VALUES (9, 9, 900, 'Freed', 2);" +
                "INSERT INTO MODBUS_VB (MODBUS_VB_ID, DESCRIPTION, MASTER_SLAVE_TYPE) VALUES (900, 'Freed', 2);");
            MasterEntityAPI api = new MasterEntityAPI(TemplateData.HostConnection(path));
            string masterID = api.MasterSlaveSet("MACHINE|1|100|100", MEMasterSlaveType.Master);
            MEMasterCollection template = api.MasterGet(masterID);
            string childID = api.MasterSlaveSet("MACHINE|1|100|101", MEMasterSlaveType.Slave);

            // the preview reports what the template would add, and changes nothing
            string report = api.MasterReportCollection(template, new[] { childID }, MEMergeOptions.DEFAULT);
            Assert.Contains("<Merge>Fan</Merge><POINT><Name>DE</Name>", report);
            Assert.Contains("<Online>20000</Online>", report);
            Assert.Contains("<COLLECTION_CRITERIA><Name>Running (Fan)</Name>", report);
            Assert.Equal(0, Count(path, "POINT WHERE MACHINE_NUMBER = 101"));

            // applied twice: the second time merges into what the first made
            for (int i = 0; i < 2; i++)
                Assert.Empty(api.MasterApplyCollection(template, new[] { childID }, MEMergeOptions.DEFAULT));
            Assert.Equal(1, Count(path, "POINT WHERE MACHINE_NUMBER = 101 AND NAME = 'DE' AND MASTER_ID STARTING WITH 'S'"));
            // merged again, the child's point keeps its own diameter unless all fields are to be updated
            TestDatabase.Execute(path, "UPDATE POINT SET DIAMETER_METRES = 0.5 WHERE MACHINE_NUMBER = 101;");
            Assert.Empty(api.MasterApplyCollection(template, new[] { childID }, MEMergeOptions.DEFAULT));
            Assert.Equal(0.5, Scalar(path, "DIAMETER_METRES FROM POINT WHERE MACHINE_NUMBER = 101"));
            Assert.Equal(1, Count(path, "REB_ON_POINT WHERE MACHINE_NUMBER = 101 AND REB_MANUFACTURER = 'SKF' AND REB_MODEL = '6205'"));
            Assert.Equal(1, Count(path, "ROLLING_ELEMENT_BEARING"));
            Assert.Equal(1, Count(path, "MEAS_LOCATION WHERE MACHINE_NUMBER = 101 AND ONLINE_CHANNEL_ID = 100 AND ONLINE_SERIAL_NUMBER = 20000"));
            string se = "SCHEDULE_ENTRY s JOIN MEAS_LOCATION m ON m.MEAS_LOC_SITE = s.MEAS_LOC_SITE AND m.MEAS_LOC_ID = s.MEAS_LOC_ID WHERE m.MACHINE_NUMBER = 101";
            Assert.Equal(2, Count(path, se));
            string spectrum = se + " AND s.DESCRIPTION = 'Spectrum'";
            // criteria: a copy of the collection criteria on the child's own speed entry, the onboard criteria shared,
            // the WOHV criteria the entry's own, ModBus and schedule copies found again by their "S" master id
            Assert.Equal("Running (Fan)", Scalar(path, "c.DESCRIPTION FROM COLLECTION_CRITERIA c JOIN " + spectrum.Replace("WHERE", "ON s.CC_ID = c.CC_ID WHERE")));
            Assert.Equal("Speed", Scalar(path, "s.DESCRIPTION FROM COLLECTION_CRITERIA c JOIN " + se.Replace("WHERE", "ON c.MEAS_LOC_SITE = s.MEAS_LOC_SITE AND c.MEAS_LOC_ID = s.MEAS_LOC_ID AND c.ORDERING_SEQ = s.ORDERING_SEQ WHERE") + " AND c.DESCRIPTION = 'Running (Fan)'"));
            Assert.Equal(2, Count(path, "COLLECTION_CRITERIA"));
            Assert.Equal(100, Scalar(path, "s.ONBOARD_CC_ID FROM " + spectrum));
            Assert.Equal(1, Count(path, "ONBOARD_COLLECTION_CRITERIA"));
            Assert.Equal("Impact", Scalar(path, "w.DESCRIPTION FROM WOHV_CRITERIA w JOIN " + spectrum.Replace("WHERE", "ON s.WOHV_CRITERIA_ID = w.WOHV_CRITERIA_ID WHERE") + " AND w.WOHV_CRITERIA_ID <> 100"));
            Assert.Equal("Flow meter", Scalar(path, "b.DESCRIPTION FROM MODBUS_VB b JOIN " + spectrum.Replace("WHERE", "ON s.MODBUS_VB_ID = b.MODBUS_VB_ID WHERE") + " AND b.MASTER_ID STARTING WITH 'S'"));
            Assert.Equal(2, Count(path, "MODBUS_VB"));
            Assert.Equal(2, Count(path, "COLLECTION_SCHEDULE"));
            Assert.Equal(1, Count(path, "ALARM_BAND a JOIN " + spectrum.Replace("WHERE", "ON a.MEAS_LOC_SITE = s.MEAS_LOC_SITE AND a.MEAS_LOC_ID = s.MEAS_LOC_ID AND a.SE_ORDERING_SEQ = s.ORDERING_SEQ WHERE")));
            Assert.Equal(10.0, Scalar(path, "a.UPPER_LIMIT FROM NUM_DATA_ALARM a JOIN " + spectrum.Replace("WHERE", "ON a.MEAS_LOC_SITE = s.MEAS_LOC_SITE AND a.MEAS_LOC_ID = s.MEAS_LOC_ID AND a.SE_ORDERING_SEQ = s.ORDERING_SEQ WHERE")));
            // CleanUp dropped the freed rows nothing uses
            Assert.Equal(0, Count(path, "PARAMSET WHERE PS_TYPE_CODE = 900"));
            Assert.Equal(0, Count(path, "MODBUS_VB WHERE MODBUS_VB_ID = 900"));

            // a template from a database version Ascent can't read is refused, an older supported one applies
            Assert.Null(api.MasterApplyCollection(WithVersion(template, 100), new[] { childID }, MEMergeOptions.DEFAULT));
            Assert.Contains("Template Format: 100", api.LastErrorString());
            api.LastErrorList();
            Assert.Empty(api.MasterApplyCollection(WithVersion(template, 237), new[] { childID }, MEMergeOptions.DEFAULT));

            // deleting the child's point deletes what hangs below it, and leaves the template's
            System.Data.EntityKey point;
            using (AscentDALIF dal = new AscentDALIF(TemplateData.HostConnection(path)))
                point = dal.DAL.POINT.Where(x => x.MACHINE_NUMBER == 101).Single().EntityKey;
            Assert.True(api.DeleteEntityKey(point), api.LastErrorString());
            Assert.Equal(0, Count(path, "POINT WHERE MACHINE_NUMBER = 101"));
            Assert.Equal(0, Count(path, se));
            Assert.Equal(1, Count(path, "MEAS_LOCATION"));
            Assert.Equal(2, Count(path, "SCHEDULE_ENTRY"));
            Assert.Equal(1, Count(path, "WOHV_CRITERIA"));
        }

        // objects to zipped bytes and back, also bytes the product's own assemblies wrote
        [Fact]
        public void Util_serializes_zipped_and_reads_the_products_assembly_names()
        {
            MEMasterCollectionList list = new MEMasterCollectionList();
            list.DatabaseVersion = 247;
            list.Machine.Add(new MACHINE { NAME = "Pump", SPEED = 1480 });
            byte[] data = MasterEntityUtil.Serialize(list);
            Assert.Equal("PK", Encoding.ASCII.GetString(data, 0, 2));
            MEMasterCollectionList back = (MEMasterCollectionList)MasterEntityUtil.Deserialize(data);
            Assert.Equal(247, back.DatabaseVersion);
            Assert.Equal(1480, back.Machine.Single().SPEED);

            // as a .vbt of the product holds it: the types named in its Telveria.Ascent.DAL and Telveria.MasterEntity
            MemoryStream written = new MemoryStream();
            new BinaryFormatter { Binder = new ProductAssemblyNames() }.Serialize(written, list);
            MemoryStream zipped = new MemoryStream();
            using (ZipIF zip = new ZipIF(zipped, FileMode.Create))
                zip.Add(written, "BIN");
            back = (MEMasterCollectionList)MasterEntityUtil.Deserialize(zipped.ToArray());
            Assert.Equal("Pump", back.Machine.Single().NAME);
        }

        // the RPM upgrade's part that runs without WPF: a point read and written back on the host's
        // connection (MachineNode, SpeedParams and the dialog hold WPF types, which Mono can't load)
        [Fact]
        public void RPM_upgrade_point_reads_and_commits_its_diameter_and_multiplier()
        {
            string path = TemplateData.Create("merpm");
            using (FirebirdSql.Data.FirebirdClient.FbConnection connection = new FirebirdSql.Data.FirebirdClient.FbConnection(TemplateData.HostConnection(path)))
            {
                connection.Open();
                Telveria.MasterEntity.ComIF.Point point = new Telveria.MasterEntity.ComIF.Point(connection,
                    new Telveria.MasterEntity.ComIF.PointID { VBPROFILE_SITE = 1, VBPROFILE_ID = 100, MACHINE_NUMBER = 100, POINT_NUMBER = 100 });
                Assert.Equal("DE", point.NAME);
                Assert.Null(point.DIAMETER_METRES);
                Assert.Equal(1.0, point.POINT_MULTIPLIER);
                point.DIAMETER_METRES = 0.25;
                point.POINT_MULTIPLIER = 2.5;
                point.Commit();
            }
            Assert.Equal(0.25, TemplateData.Scalar(path, "SELECT DIAMETER_METRES FROM POINT WHERE POINT_NUMBER = 100"));
            Assert.Equal(2.5, TemplateData.Scalar(path, "SELECT TACH_MULTIPLIER FROM POINT WHERE POINT_NUMBER = 100"));
        }

        /// <summary>Names the library's types as the product's separate assemblies did.</summary>
        private class ProductAssemblyNames : SerializationBinder
        {
            public override void BindToName(Type serializedType, out string assemblyName, out string typeName)
            {
                string product = serializedType.Namespace == "Telveria.Ascent.DAL" ? "Telveria.Ascent.DAL" : "Telveria.MasterEntity";
                assemblyName = serializedType.Assembly == typeof(MasterEntityUtil).Assembly ? product + ", Version=6.0.0.0, Culture=neutral, PublicKeyToken=null" : null;
                typeName = Regex.Replace(serializedType.FullName, @"(Telveria\.Ascent\.DAL\.\w+), Telveria, Version=[^\]]*", "$1, Telveria.Ascent.DAL, Version=6.0.0.0, Culture=neutral, PublicKeyToken=null");
            }

            public override Type BindToType(string assemblyName, string typeName)
            {
                return null;
            }
        }

        private static MEMasterCollection WithVersion(MEMasterCollection template, int databaseVersion)
        {
            MEMasterCollectionList list = (MEMasterCollectionList)MasterEntityUtil.Deserialize(template.binData);
            list.DatabaseVersion = databaseVersion;
            template.binData = MasterEntityUtil.Serialize(list);
            return template;
        }

        private static int Count(string path, string from)
        {
            return Convert.ToInt32(TemplateData.Scalar(path, "SELECT COUNT(*) FROM " + from));
        }

        private static object Scalar(string path, string select)
        {
            return TemplateData.Scalar(path, "SELECT " + select);
        }
    }
}

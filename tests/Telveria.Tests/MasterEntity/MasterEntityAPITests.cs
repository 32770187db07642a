using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using Telveria.MasterEntity;
using Xunit;

namespace Telveria.Tests.MasterEntity
{
    /// <summary>007's template service (MasterEntityAPI) on the Ascent database.</summary>
    public class MasterEntityAPITests
    {
        [Fact]
        public void Settings_registry_log_and_images_are_kept_in_the_database()
        {
            string path = TemplateData.Create("meapi");
            MasterEntityAPI api = new MasterEntityAPI(TemplateData.HostConnection(path));
            // settings stored where the database has no settings row yet
            Assert.True(api.SettingsSet("<Settings/>"), api.LastErrorString());
            Assert.Equal("<Settings/>", api.SettingsGet());
            string masterID = api.MasterSlaveSet("MACHINE|1|100|100", MEMasterSlaveType.Master);

            // the master/child registry, kept as XML in MASTER_ENTITY.SETTINGS
            Assert.True(api.XMLAddMaster(new MEMasterSlaveInformation { GUID = masterID, MasterName = "Pumps", ReferenceName = "Hall - Pump" }), api.LastErrorString());
            Assert.True(api.XMLAddSlave(masterID, new MEMasterSlaveInformation { GUID = "child-1", MasterName = "Pumps", ReferenceName = "Hall - Fan" }), api.LastErrorString());
            Assert.Equal("Hall - Fan", api.XMLGetSlaves(masterID).Single().ReferenceName);
            Assert.Equal(masterID, api.XMLLocateMasterID("child-1").GUID);
            Assert.Equal("Pumps", api.XMLGetMasters("site-1").Single().MasterName);
            Assert.Contains("<MasterName>Pumps</MasterName>", api.SettingsGet());
            Assert.True(api.XMLRemoveSlave(masterID, "child-1"), api.LastErrorString());
            Assert.Empty(api.XMLGetSlaves(masterID));
            Assert.True(api.XMLRemoveMaster(masterID), api.LastErrorString());
            Assert.Null(api.XMLLocateMasterID("child-1"));
            Assert.True(api.SettingsSet("<Settings/>"), api.LastErrorString());
            Assert.Equal("<Settings/>", api.SettingsGet());
            api.LastErrorList();

            // the log
            Assert.True(api.LogAdd(new MEMasterLogEvent { Date = "2024-05-01 10:00:00", SiteID = 1, SiteGuid = "Plant", Message = "Template applied" }), api.LastErrorString());
            Assert.True(api.LogAdd(new MEMasterLogEvent { Date = "2024-05-02 10:00:00", SiteID = 1, SiteGuid = "Plant", Message = "Child added" }), api.LastErrorString());
            Assert.Equal(new[] { "Template applied", "Child added" }, api.LogGetAll().Select(x => x.Message).OrderByDescending(x => x.Length).ToArray());

            // images, and PNG thumbnails of them that keep the aspect ratio
            byte[] png;
            using (Bitmap bitmap = new Bitmap(64, 32))
            using (MemoryStream stream = new MemoryStream())
            {
                bitmap.Save(stream, ImageFormat.Png);
                png = stream.ToArray();
            }
            int imageID = api.ImageAdd("pump.png", png);
            Assert.NotEqual(0, imageID);
            Assert.Equal(png, api.ImageGet(imageID, 0, 0));
            using (Image thumbnail = Image.FromStream(new MemoryStream(api.ImageGet(imageID, 16, 16))))
                Assert.Equal(new Size(16, 8), thumbnail.Size);
            using (Image thumbnail = Image.FromStream(new MemoryStream(api.ImageGet(imageID, 40, 10))))
                Assert.Equal(new Size(20, 10), thumbnail.Size);
            MEImageInfo info = api.ImageList(32, 32).Single();
            Assert.Equal("pump.png", info.Name);
            using (Image thumbnail = Image.FromStream(new MemoryStream(info.ImageData)))
                Assert.Equal(new Size(32, 16), thumbnail.Size);
            Assert.True(api.ImageDelete(imageID), api.LastErrorString());
            Assert.Empty(api.ImageList(0, 0));
            Assert.Empty(api.LastErrorList());
        }

        [Fact]
        public void Templates_go_to_files_children_are_mapped_added_and_cleared()
        {
            string path = TemplateData.Create("meapichild");
            string folder = ProgramRunner.TempFolder("meapi");
            MasterEntityAPI api = new MasterEntityAPI(TemplateData.HostConnection(path));
            string masterID = api.MasterSlaveSet("MACHINE|1|100|100", MEMasterSlaveType.Master);

            // the template through a .vbt file
            string vbt = Path.Combine(folder, "pump.vbt");
            Assert.True(api.CvtToFile(vbt, api.MasterGet(masterID)), api.LastErrorString());
            MEMasterCollection template = api.CvtFromFile(vbt);
            Assert.Equal(masterID, template.MasterID);
            Assert.Equal("1.0.0", template.ServiceVersion);

            // a new child machine in the folder, made from the template
            string childID = api.MasterAdd(template, new MENewSlaveDetails { parentKeyID = "vbprofile|1|100", newName = "Blower", xlong = 2.5, xlat = 51.5 });
            Assert.NotNull(childID);
            Assert.Equal(1, Convert.ToInt32(TemplateData.Scalar(path, "SELECT COUNT(*) FROM POINT p JOIN MACHINE m ON m.MACHINE_NUMBER = p.MACHINE_NUMBER WHERE m.NAME = 'Blower' AND p.NAME = 'DE'")));
            MESlaveStatus child = api.MasterCheckExistsCollection(masterID).Single();
            Assert.Equal("Blower", child.MachineName);
            Assert.Equal("Hall", child.FolderName);
            MEMasterSlaveMap map = api.MasterSlaveMapping().Single();
            Assert.Equal(masterID, map.MasterID);
            Assert.Equal("Hall - Blower", map.ReferenceName);
            Assert.True(api.XMLAddMaster(new MEMasterSlaveInformation { GUID = masterID, MasterName = "Pumps" }), api.LastErrorString());
            Assert.Equal("Pump", api.MasterGetName(masterID).MachineName);
            Assert.Equal("Hall - Pump", api.XMLGetMaster(masterID).ReferenceName);

            // clearing a folder of children clears the machines of each folder
            TestDatabase.Execute(path, "INSERT INTO VBPROFILE (VBPROFILE_SITE, VBPROFILE_ID, NAME, SITE_CODE, MASTER_ID, MASTER_SLAVE_TYPE) VALUES (1, 200, 'Yard', 1, 'yards', 2);" +
                "INSERT INTO VBPROFILE (VBPROFILE_SITE, VBPROFILE_ID, NAME, SITE_CODE, MASTER_ID, MASTER_SLAVE_TYPE) VALUES (1, 201, 'Dock', 1, 'yards', 2);" +
                "INSERT INTO MACHINE (VBPROFILE_SITE, VBPROFILE_ID, MACHINE_NUMBER, NAME, MASTER_ID, MASTER_SLAVE_TYPE) VALUES (1, 200, 200, 'Crane', 'Sx', 2);" +
                "INSERT INTO MACHINE (VBPROFILE_SITE, VBPROFILE_ID, MACHINE_NUMBER, NAME, MASTER_ID, MASTER_SLAVE_TYPE) VALUES (1, 201, 201, 'Hoist', 'Sy', 2);");
            Assert.True(api.MasterSlaveClear("yards"), api.LastErrorString());
            Assert.Equal(0, Convert.ToInt32(TemplateData.Scalar(path, "SELECT COUNT(*) FROM MACHINE WHERE MACHINE_NUMBER IN (200, 201) AND MASTER_ID IS NOT NULL")));
            Assert.Empty(api.LastErrorList());
        }

        [Fact]
        public void MasterAdd_puts_folder_templates_into_a_site_and_refuses_a_machine_template()
        {
            string path = TemplateData.Create("meadd");
            MasterEntityAPI api = new MasterEntityAPI(TemplateData.HostConnection(path));
            MEMasterCollection folder = api.MasterGet(api.MasterSlaveSet("vbprofile|1|100", MEMasterSlaveType.Master));
            Assert.NotNull(api.MasterAdd(folder, new MENewSlaveDetails { parentKeyID = "site|1", newName = "Hall 2" }));
            Assert.NotNull(api.MasterAdd(folder, new MENewSlaveDetails { parentKeyID = "site|1", newName = "Hall 3" }));
            Assert.Empty(api.LastErrorList());
            // each new folder has a key of its own and the template's machines and point
            Assert.Equal(2, Convert.ToInt32(TemplateData.Scalar(path, "SELECT COUNT(DISTINCT VBPROFILE_ID) FROM VBPROFILE WHERE VBPROFILE_SITE = 1 AND NAME LIKE 'Hall _'")));
            Assert.Equal(2, Convert.ToInt32(TemplateData.Scalar(path, "SELECT COUNT(*) FROM POINT p JOIN VBPROFILE f ON f.VBPROFILE_SITE = p.VBPROFILE_SITE AND f.VBPROFILE_ID = p.VBPROFILE_ID WHERE f.NAME LIKE 'Hall _' AND p.NAME = 'DE'")));

            MEMasterCollection machine = api.MasterGet(api.MasterSlaveSet("machine|1|100|101", MEMasterSlaveType.Master));
            Assert.Null(api.MasterAdd(machine, new MENewSlaveDetails { parentKeyID = "site|1", newName = "Yard" }));
            Assert.Equal("This is a Machine Master Template not a Folder Master Template", api.LastErrorList().Single().User);
            Assert.Equal(3, Convert.ToInt32(TemplateData.Scalar(path, "SELECT COUNT(*) FROM VBPROFILE")));
        }

        [Fact]
        public void The_default_vbOnline_is_built_from_an_online()
        {
            string path = TestDatabase.Create("meonline");
            TestDatabase.Execute(path, "INSERT INTO VB (VB_SERIAL_NUMBER, VB_TYPE, DESCRIPTION, ADDRESS) VALUES (31000, 1, 'Line 1 online', '10.0.0.7');" +
                "INSERT INTO VB_ONLINE_CAPS (VB_SERIAL_NUMBER, DATA_CHANNELS, TACH_CHANNELS) VALUES (31000, 8, 2);" +
                "INSERT INTO ONLINE_CHANNEL (ONLINE_CHANNEL_ID, CHANNEL_NUMBER, DESCRIPTION, VB_SERIAL_NUMBER) VALUES (100, 1, 'Ch 1', 31000);");
            MasterEntityAPI api = new MasterEntityAPI(TemplateData.HostConnection(path));
            string directory = Environment.CurrentDirectory;
            Environment.CurrentDirectory = ProgramRunner.TempFolder("meonline");
            try
            {
                api.BuildDefaultOnline();
            }
            finally
            {
                Environment.CurrentDirectory = directory;
            }
            Assert.Empty(api.LastErrorList());
            MEvbOnline online = api.vbOnlineGetList().Single(x => x.SN == "20000");
            Assert.Equal("Default vbOnline", online.Decription);
            Assert.Equal(8, TemplateData.Scalar(path, "SELECT DATA_CHANNELS FROM VB_ONLINE_CAPS WHERE VB_SERIAL_NUMBER = 20000"));
            Assert.Equal("Ch 1", TemplateData.Scalar(path, "SELECT DESCRIPTION FROM ONLINE_CHANNEL WHERE VB_SERIAL_NUMBER = 20000"));
        }
    }
}

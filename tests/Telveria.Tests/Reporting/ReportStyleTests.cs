using System;
using System.IO;
using System.Linq;
using Telveria.ReportingFramework;
using Xunit;

namespace Telveria.Tests.Reporting
{
    public class ReportStyleTests
    {
        [Fact]
        public void A_report_takes_its_own_style_else_the_highest_matching_condition_else_the_default()
        {
            IReportFactory factory = ReportingFixture.Factory(ReportingFixture.NewDatabasePath(true), Guid.Empty.ToString());
            IReportManager manager = factory.OpenReportManager();
            string db = factory.GenerateDatabaseGUID();
            string serious = ReportingFixture.AddReport(manager, db, "North", "Pump 1", 3, "Imbalance");
            string low = ReportingFixture.AddReport(manager, db, "North", "Fan 2", 1, "Looseness");

            IReportStyleManager styles = factory.OpenStyleManager();
            string standard = styles.GetStyleIDList(false);
            Assert.Equal("[DEFAULT]", styles.GetStyleDescription(standard));
            Assert.Equal(0, styles.GetStyleLevel(standard));
            Assert.Contains("xsl:stylesheet", styles.GetStyleData(standard));

            string urgent = styles.AddStyle("Urgent", "machine", 5, false, "Priority > 2", "<urgent/>");
            Assert.Equal(urgent, styles.GetReportStyleID(serious, false));
            Assert.Equal(standard, styles.GetReportStyleID(low, false));
            Assert.Equal(new[] { standard, urgent }.OrderBy(s => s), styles.GetStyleApplicableIDList(serious, false).Split(',').OrderBy(s => s));
            Assert.Equal("Priority > 2", styles.GetStyleFilter(urgent));

            string own = styles.AddStyle("Own", "machine", 1, false, "0=1", "<own/>");
            styles.SetReportStyleID(low, own);
            Assert.Equal(own, styles.GetReportStyleID(low, false));
            Assert.Equal(own, styles.GetReportOverrideStyle(low));
            Assert.Equal(own + "=" + new Guid(low).ToString("N"), styles.GetStyleOverrideList());

            styles.SetStyleData(urgent, "<changed/>");
            styles.SetStyleDescription(urgent, "Very urgent");
            Assert.Equal("<changed/>", styles.GetStyleData(urgent));
            Assert.Equal("Very urgent", styles.GetStyleDescription(urgent));
            styles.RemoveStyle(urgent);
            Assert.Equal(standard, styles.GetReportStyleID(serious, false));
        }

        [Fact]
        public void A_backup_without_styles_is_restored()
        {
            string target = ReportingFixture.NewDatabasePath(true);
            IMantainenceManager maintenance = (IMantainenceManager)ReportingFixture.Factory(target, Guid.Empty.ToString());
            string file = Path.Combine(ProgramRunner.TempFolder("reporting"), "backup.xml");
            File.WriteAllText(file, "<DatabaseBackup version=\"" + maintenance.DatabaseVersion + "\"><reports count=\"0\" /><styles count=\"0\" /></DatabaseBackup>");
            Assert.True(maintenance.RestoreFrom(file, ReportingFixture.ConnectionString(target), null));
        }

        [Fact]
        public void The_database_is_backed_up_to_xml_and_restored_with_every_report_image_and_style()
        {
            string source = ReportingFixture.NewDatabasePath(true);
            IReportFactory factory = ReportingFixture.Factory(source, Guid.Empty.ToString());
            IReportManager manager = factory.OpenReportManager();
            string db = factory.GenerateDatabaseGUID();
            string[] machines = { "Pump 1", "Fan 2", "Motor 3", "Kiln 4" };
            string pump = null;
            foreach (string machine in machines)
            {
                string id = ReportingFixture.AddReport(manager, db, machine == "Kiln 4" ? "Kiln" : "Mill", machine, 3, "Imbalance");
                IReportBase data = manager.RetrieveReport(id, "data");
                data["images", 2] = ReportingFixture.Image;
                manager.UpdateReport(data);
                pump = pump ?? id;
            }
            IReportStyleManager styles = factory.OpenStyleManager();
            styles.AddStyle("Urgent", "machine", 5, false, "Priority > 2", "<urgent/>");
            styles.SetReportStyleID(pump, styles.AddStyle("Own", "machine", 1, false, "0=1", "<own/>"));

            string file = Path.Combine(ProgramRunner.TempFolder("reporting"), "backup.xml");
            Assert.True(((IMantainenceManager)factory).BackupTo(file, ReportingFixture.ConnectionString(source) + ";", null)); // a trailing ';' as users type it
            Assert.Contains("<Machine>Pump 1</Machine>", File.ReadAllText(file));

            string target = ReportingFixture.NewDatabasePath(true);
            Assert.True(((IMantainenceManager)factory).RestoreFrom(file, ReportingFixture.ConnectionString(target) + ";", null));

            IReportFactory restored = ReportingFixture.Factory(target, Guid.Empty.ToString());
            IReportManager restoredManager = restored.OpenReportManager();
            string[] ids = restored.OpenReportBrowser().GetMatchingReportIDs("machine", db, null, null).Split(',');
            Assert.Equal(machines.OrderBy(m => m), ids.Select(id => (string)restoredManager.RetrieveReport(id, "info")["Machine"]).OrderBy(m => m));
            foreach (string id in ids)
            {
                IReportBase data = restoredManager.RetrieveReport(id, "data");
                Assert.Equal("0,2", data.GetListIndices("images"));
                Assert.Equal(ReportingFixture.Image, (byte[])data["images", 2]);
                Assert.Equal("Imbalance", data["Fault"]);
                Assert.Equal(3, restoredManager.RetrieveReport(id, "key")["Priority"]);
            }
            string id1 = ids.Single(id => (string)restoredManager.RetrieveReport(id, "info")["Machine"] == "Pump 1");

            IReportStyleManager restoredStyles = restored.OpenStyleManager();
            Assert.Equal(4, (restoredStyles.GetStyleIDList(true) + "," + restoredStyles.GetStyleIDList(false)).Split(',').Length); // two defaults, Urgent, Own
            string urgent = restoredStyles.GetStyleIDList(false).Split(',').Single(s => restoredStyles.GetStyleDescription(s) == "Urgent");
            Assert.Equal("Priority > 2", restoredStyles.GetStyleFilter(urgent));
            Assert.Equal("<own/>", restoredStyles.GetStyleData(restoredStyles.GetReportStyleID(id1, false)));
        }
    }
}

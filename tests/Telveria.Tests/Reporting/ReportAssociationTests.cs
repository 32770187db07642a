/*
 * Builds a small Ascent database with one site folder and two machines, then stores two reports
 * that point at a folder Ascent doesn't have. It drives the association window through
 * RunOnUiThread, with a dialog handler that confirms the message box and fills in the orphaned
 * report window that appears. Afterwards the browser must find both reports under site 1, profile
 * 10, with machine IDs 5 and 6.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Telveria.ReportingFramework;
using Telveria.ReportingFramework.View;
using Xunit;

namespace Telveria.Tests.Reporting
{
    public class ReportAssociationTests
    {
        [Fact]
        public void Report_folders_and_orphaned_reports_are_reassociated_with_ascent_folders_and_machines()
        {
            string ascent = TestDatabase.Create("reporting");
            TestDatabase.Execute(ascent, "INSERT INTO VBPROFILE (VBPROFILE_SITE, VBPROFILE_ID, NAME) VALUES (1, 10, 'Plant A')");
            TestDatabase.Execute(ascent, "INSERT INTO MACHINE (VBPROFILE_SITE, VBPROFILE_ID, MACHINE_NUMBER, NAME) VALUES (1, 10, 5, 'Pump 1')");
            // This machine's name differs from the report's "Fan 2", so the two can't be paired by
            // name; the dialog handler pairs them by hand below.
            TestDatabase.Execute(ascent, "INSERT INTO MACHINE (VBPROFILE_SITE, VBPROFILE_ID, MACHINE_NUMBER, NAME) VALUES (1, 10, 6, 'Fan 2 renamed')");

            IReportFactory factory = ReportingFixture.Factory(ReportingFixture.NewDatabasePath(true), Guid.Empty.ToString());
            IReportManager manager = factory.OpenReportManager();
            string db = factory.GenerateDatabaseGUID();
            ReportingFixture.AddReport(manager, db, "North", "Pump 1", 3, "Imbalance");   // site 0, profile 0: a folder Ascent doesn't have
            // The fan report's MachineID is set to 8, which matches neither machine in the Ascent
            // data.
            IReportBase fan = manager.RetrieveReport(ReportingFixture.AddReport(manager, db, "North", "Fan 2", 1, "Looseness"), "key");
            fan["MachineID"] = 8;
            manager.UpdateReport(fan);
            // Copies each key=value part of the Ascent connection string into the factory's Ascent
            // settings, so the view reads the test database; parts without "=" are skipped.
            foreach (string setting in TestDatabase.ConnectionString(ascent).Split(';').Where(s => s.Contains("=")))
                factory.InterfaceInfo.AscentDatabaseSettings[setting.Split('=')[0]] = setting.Split('=')[1];

            bool orphansShown = false;
            ReportingFixture.RunOnUiThread(() =>
            {
                ReportAssociationView view = new ReportAssociationView(new Guid(db), factory.InterfaceInfo.AscentDatabaseSettings, factory.InterfaceInfo.DatabaseSettings);
                view.Show();
                TreeView reportFolders = ReportingFixture.Find<TreeView>(view, "tvReportFolders");
                TreeView ascentFolders = ReportingFixture.Find<TreeView>(view, "tvAscentFolders");
                // Before associating, the folder node's text is wrapped in angle brackets; after
                // the association below, the same node must read without them.
                Assert.Equal("<Plant A>", reportFolders.Nodes[0].Text);
                Assert.Equal(new[] { "Fan 2", "Pump 1" }, reportFolders.Nodes[0].Nodes.Cast<TreeNode>().Select(n => n.Text).OrderBy(t => t));
                reportFolders.SelectedNode = reportFolders.Nodes[0];
                ascentFolders.SelectedNode = ascentFolders.Nodes[0];

                // Message boxes are answered Yes, and the orphaned report window is filled in and
                // saved; any other form gets false.
                using (ReportingFixture.AnswerDialogs(form =>
                {
                    if (form.GetType().Name == "MessageBoxForm")
                        return ReportingFixture.Click(form, "Yes");
                    if (form.Name != "OrphanedReportView")
                        return false;
                    orphansShown = true;
                    ListBox orphans = ReportingFixture.Find<ListBox>(form, "lstOrphanedReports");
                    TreeView folders = ReportingFixture.Find<TreeView>(form, "tvAscentFolders");
                    TreeView machines = ReportingFixture.Find<TreeView>(form, "tvAscentMachines");
                    orphans.SelectedIndex = 0;
                    folders.SelectedNode = folders.Nodes[0];
                    // Single throws if no machine node, or more than one, carries this text, so a
                    // change to the machine names in the test data fails here.
                    machines.SelectedNode = machines.Nodes.Cast<TreeNode>().Single(n => n.Text == "Fan 2 renamed");
                    return ReportingFixture.Click(form, "btnSave");
                }))
                    ReportingFixture.Click(view, "btnAssociate");
                Assert.Equal("Plant A", reportFolders.Nodes[0].Text);
                view.Close();
            });

            Assert.True(orphansShown);
            IReportBrowser browser = factory.OpenReportBrowser();
            // Both reports must now be stored under site 1, profile 10, so the comma-separated ID
            // list has two entries.
            Assert.Equal(2, browser.GetMatchingReportIDs("machine", db, "SiteID = 1 AND ProfileID = 10", null).Split(',').Length);
            // The index lists the distinct machine IDs, quoted and comma-separated: 5 from the
            // pump report, whose machine name matches, and 6 from the fan report paired in the
            // orphan window.
            Assert.Equal("\"5\",\"6\"", browser.GetReportIndex("machine", db, null, "MachineID", "MachineID"));
        }
    }
}

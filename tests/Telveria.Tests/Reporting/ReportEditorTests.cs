using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Telveria.ReportingFramework;
using Telveria.Tests.OPC;
using Xunit;

namespace Telveria.Tests.Reporting
{
    public class ReportEditorTests
    {
        [Fact]
        public void Advanced_reporter_lists_groups_and_reports_filters_flags_moves_copies_renames_and_deletes()
        {
            IReportFactory factory = ReportingFixture.Factory(ReportingFixture.NewDatabasePath(true), Guid.Empty.ToString());
            IReportManager manager = factory.OpenReportManager();
            string db = factory.GenerateDatabaseGUID();
            string pump = ReportingFixture.AddReport(manager, db, "North", "Pump 1", 3, "Imbalance");
            string fan = ReportingFixture.AddReport(manager, db, "North", "Fan 2", 1, "Looseness");
            ReportingFixture.AddReport(manager, db, "South", "Motor 3", 2, "Misalignment");
            List<eReportEditorStatus> requests = new List<eReportEditorStatus>();

            ReportingFixture.RunOnUiThread(() =>
            {
                IReportEditor editor = factory.OpenReportEditor();
                ReportEditorEvent callback = new ReportEditorEvent();
                callback.CallbackEvent += (request, parameters) => requests.Add(request);
                editor.Show(db, (IReportManagerM)manager, callback, -1, -1);
                Form form = (Form)editor;
                TreeView groups = ReportingFixture.Find<TreeView>(form, "tvGroups");
                ListView reports = ReportingFixture.Find<ListView>(form, "lvReports");
                Assert.Equal(new[] { "North", "South" }, groups.Nodes[0].Nodes.Cast<TreeNode>().Select(n => n.Text).OrderBy(t => t));

                editor.ShowReportEditor(pump, null);
                Assert.Equal("North", editor.ActiveGroup());
                Assert.Equal(new[] { "Fan 2", "Pump 1" }, reports.Items.Cast<ListViewItem>().Select(i => i.Text).OrderBy(t => t));
                Assert.Equal("Imbalance", ReportingFixture.Find<ComboBox>(form, "cmbFault").Text);

                Item(form, "mfltPriority1").PerformClick();   // hide the priority 1 reports
                Assert.Equal(new[] { "Pump 1" }, reports.Items.Cast<ListViewItem>().Select(i => i.Text));
                Item(form, "mfltPriority1").PerformClick();

                editor.ShowReportEditor(pump, null);
                Item(form, "mnuiCompletedM").PerformClick();
                Item(form, "mnuiOperationalM").PerformClick();
                Item(form, "mnuiSurveyedM").PerformClick();
                Item(form, "mnuiLockM").PerformClick();
                IReportBase key = manager.RetrieveReport(pump, "key");
                Assert.Equal(new object[] { true, true, true, true }, new[] { key["Completed"], key["Operational"], key["Status"], key["Locked"] });

                editor.ShowReportEditor(fan, null);
                Item(form, "mnuiCopyM").DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == "South").PerformClick();
                Item(form, "mnuiMoveM").DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == "South").PerformClick();
                Assert.Equal("South", manager.RetrieveReport(fan, "key")["ServiceProviderGroup"]);
                Assert.Equal(2, factory.OpenReportBrowser().GetMatchingReportIDs("machine", db, "Priority = 1", null).Split(',').Length);

                editor.ShowReportEditor(fan, null);
                using (ReportingFixture.AnswerDialogs(f => f.GetType().Name == "MessageBoxForm" && ReportingFixture.Click(f, "Yes")))
                    Item(form, "mnuiDeleteM").PerformClick();
                Assert.DoesNotContain(new Guid(fan).ToString("N"), factory.OpenReportBrowser().GetMatchingReportIDs("machine", db, null, null));

                string belt = ReportingFixture.AddReport(manager, db, "North", "Belt 4", 1, "Wear");
                Item(form, "mfltPriority1").PerformClick();   // the renamed group's priority 1 report is hidden
                editor.ShowReportEditor(pump, null);
                TreeNode north = groups.Nodes[0].Nodes["North"];
                typeof(TreeView).GetMethod("OnAfterLabelEdit", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(groups, new object[] { new NodeLabelEditEventArgs(north, "East") });
                Assert.Equal("East", manager.RetrieveReport(pump, "key")["ServiceProviderGroup"]);
                Assert.Equal("East", manager.RetrieveReport(belt, "key")["ServiceProviderGroup"]);
                Assert.Equal(new[] { "East", "South" }, groups.Nodes[0].Nodes.Cast<TreeNode>().Select(n => n.Text).OrderBy(t => t));
                form.Dispose();
            });
            Assert.Contains(eReportEditorStatus.RequestRebuild, requests);
        }

        [Fact]
        public void Machine_report_editor_saves_the_edited_fields_and_keeps_the_fault_list_from_the_item_editor()
        {
            IReportFactory factory = ReportingFixture.Factory(ReportingFixture.NewDatabasePath(true), Guid.Empty.ToString());
            IReportManager manager = factory.OpenReportManager();
            string db = factory.GenerateDatabaseGUID();
            string pump = ReportingFixture.AddReport(manager, db, "North", "Pump 1", 3, "Imbalance");
            string fault = "Soft foot " + Guid.NewGuid().ToString("N").Substring(0, 6);

            ReportingFixture.RunOnUiThread(() =>
            {
                IReportEditor editor = factory.OpenReportEditor();
                editor.Show(db, (IReportManagerM)manager, new ReportEditorEvent(), -1, -1);
                editor.ShowReportEditor(pump, null);
                Form form = (Form)editor;

                ReportingFixture.Find<TextBox>(form, "txtFindings").Text = "Worn bearing";
                ComboBox priority = ReportingFixture.Find<ComboBox>(form, "cmbPriority");
                Assert.Equal("Serious", priority.Text);
                priority.SelectedIndex = 5;
                Item(form, "tsmiSave").PerformClick();

                using (ReportingFixture.AnswerDialogs(f =>
                {
                    if (f.Name != "ItemEditor")
                        return false;
                    ReportingFixture.Find<TextBox>(f, "txtItem").Text = fault;
                    ReportingFixture.Click(f, "btnAdd");
                    return ReportingFixture.Click(f, "btnOK");
                }))
                    ReportingFixture.Find<Button>(form, "btnEditFaults").PerformClick();
                Assert.Contains(fault, ReportingFixture.Find<ComboBox>(form, "cmbFault").Items.Cast<string>());

                ReportingFixture.Find<TextBox>(form, "txtRecomendations").Text = "Shim the feet";   // unsaved when the user closes the window
                using (ReportingFixture.AnswerDialogs(f => f.GetType().Name == "MessageBoxForm" && ReportingFixture.Click(f, "Yes")))
                    form.Close();
                form.Dispose();
            });
            Assert.Equal("Worn bearing", manager.RetrieveReport(pump, "data")["Findings"]);
            Assert.Equal("Shim the feet", manager.RetrieveReport(pump, "data")["Recomendations"]);
            Assert.Equal(5, manager.RetrieveReport(pump, "key")["Priority"]);
        }

        [Fact]
        public void The_host_opens_the_Advanced_Reporter_with_the_report_manager_it_was_handed()
        {
            string path = ReportingFixture.NewDatabasePath(true);
            IReportFactory factory = ReportingFixture.Factory(path, Guid.Empty.ToString());
            string db = factory.GenerateDatabaseGUID();
            ReportingFixture.AddReport(factory.OpenReportManager(), db, "North", "Pump 1", 3, "Imbalance");
            ReportingFixture.AddReport(factory.OpenReportManager(), db, "South", "Motor 3", 2, "Misalignment");
            string output = null;
            string[] groups = null, reports = null;
            Dialogs.Run(() => output = ProgramRunner.Host(ReportingFixture.Host(path, "OpenReportManager", "--",
                "OpenReportEditor.Show", db, "@OpenReportManager", "new:ReportEditorEvent", "-1", "-1")), form =>
            {
                if (form.Name != "ReportEditorRevised")
                    return false;
                TreeView tree = ReportingFixture.Find<TreeView>(form, "tvGroups");
                groups = tree.Nodes[0].Nodes.Cast<TreeNode>().Select(n => n.Text).OrderBy(t => t).ToArray();
                typeof(TreeView).GetMethod("OnNodeMouseClick", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(tree, new object[] { new TreeNodeMouseClickEventArgs(tree.Nodes[0].Nodes["South"], MouseButtons.Left, 1, 0, 0) });
                reports = ReportingFixture.Find<ListView>(form, "lvReports").Items.Cast<ListViewItem>().Select(i => i.Text).ToArray();
                form.Close();   // the user closes the window: the host's run ends
                return true;
            });
            Assert.Equal(new[] { "North", "South" }, groups);
            Assert.Equal(new[] { "Motor 3" }, reports);
            Assert.Contains("Show done", output);
        }

        [Fact]
        public void The_menu_and_both_tool_strips_show_whole_and_each_item_takes_the_click_at_its_place()
        {
            IReportFactory factory = ReportingFixture.Factory(ReportingFixture.NewDatabasePath(true), Guid.Empty.ToString());
            IReportManager manager = factory.OpenReportManager();
            string db = factory.GenerateDatabaseGUID();
            string pump = ReportingFixture.AddReport(manager, db, "Mill", "Pump 1", 3, "Imbalance");
            ReportingFixture.AddReport(manager, db, "Mill", "Fan 2", 1, "Looseness");

            ReportingFixture.RunOnUiThread(() =>
            {
                IReportEditor editor = factory.OpenReportEditor();
                editor.Show(db, (IReportManagerM)manager, new ReportEditorEvent(), 0, 0);
                Application.DoEvents();
                Form form = (Form)editor;
                foreach (string name in new[] { "menuStrip1", "toolStrip1", "toolStrip2" })
                {
                    ToolStrip strip = ReportingFixture.Find<ToolStrip>(form, name);
                    foreach (ToolStripItem item in strip.Items.Cast<ToolStripItem>().Where(i => i.Placement == ToolStripItemPlacement.Main))
                    {
                        Point place = strip.PointToScreen(new Point(item.Bounds.X + item.Bounds.Width / 2, item.Bounds.Y + item.Bounds.Height / 2));
                        Assert.Same(strip, ControlAt(form, place));
                        Assert.Same(item, strip.GetItemAt(strip.PointToClient(place)));
                    }
                }

                editor.ShowReportEditor(pump, null);
                ListView reports = ReportingFixture.Find<ListView>(form, "lvReports");
                Item(form, "mfltPriority1").PerformClick();   // hide the priority 1 reports
                Assert.Equal(1, reports.Items.Count);
                ToolStrip filters = ReportingFixture.Find<ToolStrip>(form, "toolStrip2");
                Assert.All(filters.Items.Cast<ToolStripItem>(), i => Assert.Equal(ToolStripItemPlacement.Main, i.Placement)); // the bold "Priority" still fits
                ToolStripItem reset = filters.Items["tsddbFilter"];
                Point resetPlace = filters.PointToScreen(new Point(reset.Bounds.X + reset.Bounds.Width / 2, reset.Bounds.Y + reset.Bounds.Height / 2));
                ToolStrip clicked = (ToolStrip)ControlAt(form, resetPlace);
                clicked.GetItemAt(clicked.PointToClient(resetPlace)).PerformClick();
                Assert.Equal(2, reports.Items.Count);
                form.Dispose();
            });
        }

        [Fact]
        public void A_group_and_a_report_stylesheet_chosen_in_the_window_apply_on_export()
        {
            IReportFactory factory = ReportingFixture.Factory(ReportingFixture.NewDatabasePath(true), Guid.Empty.ToString());
            IReportManager manager = factory.OpenReportManager();
            string db = factory.GenerateDatabaseGUID();
            string pump = ReportingFixture.AddReport(manager, db, "Mill", "Pump 1", 3, "Imbalance");
            string fan = ReportingFixture.AddReport(manager, db, "Mill", "Fan 2", 1, "Looseness");
            string motor = ReportingFixture.AddReport(manager, db, "Kiln", "Motor 3", 2, "Misalignment");
            string folder = ProgramRunner.TempFolder("reporting");
            string chosen = null;
            int answered = 0;
            foreach (string sheet in new[] { "Mill sheet", "Motor sheet" })
                File.WriteAllText(Path.Combine(folder, sheet + ".xslt"), "<xsl:stylesheet version=\"1.0\" xmlns:xsl=\"http://www.w3.org/1999/XSL/Transform\">"
                    + "<xsl:template match=\"/\"><html><body>" + sheet + "</body></html></xsl:template></xsl:stylesheet>");

            ReportingFixture.RunOnUiThread(() =>
            {
                IReportEditor editor = factory.OpenReportEditor();
                editor.Show(db, (IReportManagerM)manager, new ReportEditorEvent(), 0, 0);
                Form form = (Form)editor;
                using (ReportingFixture.AnswerDialogs(f =>
                {
                    if (f.GetType().Name != "DialogForm")   // Mono's file dialog: the file name typed in, then Open
                        return false;
                    answered++;
                    ReportingFixture.AllControls(f).OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = chosen;
                    f.BeginInvoke((MethodInvoker)ReportingFixture.AllControls(f).OfType<Button>().First(b => b.Text.Replace("&", "") == "Open").PerformClick);
                    return true;
                }))
                {
                    TreeView groups = ReportingFixture.Find<TreeView>(form, "tvGroups");
                    groups.SelectedNode = groups.Nodes[0].Nodes["Mill"];
                    groups.Focus();
                    chosen = Path.Combine(folder, "Mill sheet.xslt");
                    Item(form, "miReports").ShowDropDown();
                    Item(form, "mnuiStyleMARM").PerformClick();

                    editor.ShowReportEditor(motor, null);
                    ReportingFixture.Find<ListView>(form, "lvReports").Focus();
                    chosen = Path.Combine(folder, "Motor sheet.xslt");
                    Item(form, "miReports").ShowDropDown();
                    Item(form, "mnuiStyleMARM").PerformClick();
                }
                form.Dispose();
            });
            Assert.Equal(2, answered);

            IReportExporter exporter = factory.OpenReportExporter();
            exporter.ExportOptions.OutputType = eReportOutputType.Html;
            exporter.ExportOptions.FileName = Path.Combine(folder, "report");
            foreach (string[] expected in new[] { new[] { pump, "Mill sheet" }, new[] { fan, "Mill sheet" }, new[] { motor, "Motor sheet" } })
            {
                Assert.True(exporter.ExportReport(expected[0]));
                Assert.Contains(expected[1], File.ReadAllText(Path.Combine(folder, "report.html")));
            }
        }

        /// <summary>The control a click at this screen point reaches: the topmost visible one, as the window stacks them.</summary>
        static Control ControlAt(Control root, Point screen)
        {
            Control child = root.GetChildAtPoint(root.PointToClient(screen), GetChildAtPointSkip.Invisible);
            return child == null ? root : ControlAt(child, screen);
        }

        static ToolStripMenuItem Item(Form form, string name)
        {
            Stack<ToolStripItem> items = new Stack<ToolStripItem>(ReportingFixture.AllControls(form).OfType<ToolStrip>().SelectMany(s => s.Items.Cast<ToolStripItem>()));
            while (items.Count > 0)
            {
                ToolStripItem item = items.Pop();
                if (item.Name == name)
                    return (ToolStripMenuItem)item;
                if (item is ToolStripDropDownItem)
                    foreach (ToolStripItem child in ((ToolStripDropDownItem)item).DropDownItems)
                        items.Push(child);
            }
            throw new ArgumentException(name);
        }
    }
}

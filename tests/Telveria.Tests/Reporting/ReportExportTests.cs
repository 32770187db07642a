/*
 * Exports stored reports through the exporter as HTML, raw XML and text, and as an HTML summary,
 * then checks the files written. The second test drives the publish dialog and checks the files it
 * leaves in the chosen folder and the lock flag it sets. FileName is given without an extension,
 * and the output file is read back under the name with the type's extension added. Image data from
 * a report is expected beside the HTML, under a data folder.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Telveria.ReportingFramework;
using Xunit;

namespace Telveria.Tests.Reporting
{
    public class ReportExportTests
    {
        [Fact]
        public void Reports_export_through_their_stylesheet_to_html_xml_or_text_and_as_a_summary()
        {
            IReportFactory factory = ReportingFixture.Factory(ReportingFixture.NewDatabasePath(true), Guid.Empty.ToString());
            IReportManager manager = factory.OpenReportManager();
            string db = factory.GenerateDatabaseGUID();
            string pump = ReportingFixture.AddReport(manager, db, "North", "Pump 1", 3, "Imbalance");
            string fan = ReportingFixture.AddReport(manager, db, "North", "Fan 2", 1, "Looseness");
            string folder = ProgramRunner.TempFolder("reporting");

            IReportExporter exporter = factory.OpenReportExporter();
            exporter.ExportOptions.FileName = Path.Combine(folder, "report");
            exporter.ExportOptions.OutputType = eReportOutputType.Html;
            Assert.True(exporter.ExportReport(pump));
            string html = File.ReadAllText(Path.Combine(folder, "report.html"));
            Assert.Contains("<h2>Pump 1</h2>", html);
            Assert.Contains("<td>Serious</td>", html);
            // The image file name is built from the dashless report ID, the section, the list name
            // and index 0, placed under data relative to the output, and its bytes must equal the
            // image AddReport stored.
            string image = "data/" + new Guid(pump).ToString("N") + "_data_images_0.jpg";
            Assert.Contains(image, html);
            Assert.Equal(ReportingFixture.Image, File.ReadAllBytes(Path.Combine(folder, image)));

            exporter.ExportOptions.OutputType = eReportOutputType.RawXML;
            // Several reports are passed as one comma-separated ID string; the raw XML must hold
            // one machine report element per ID, so splitting on the opening tag gives three
            // parts.
            Assert.True(exporter.ExportReport(pump + "," + fan));
            string xml = File.ReadAllText(Path.Combine(folder, "report.xml"));
            Assert.Contains("<field name=\"Fault\" section=\"data\"", xml);
            Assert.Equal(2, xml.Split(new[] { "<report name=\"machine\"" }, StringSplitOptions.None).Length - 1);

            exporter.ExportOptions.OutputType = eReportOutputType.Text;
            // With separate records each report goes to its own numbered file, so the second
            // report, the fan, is expected in report2.txt.
            exporter.ExportOptions.SeperateRecords = true;
            Assert.True(exporter.ExportReport(pump + "," + fan));
            Assert.Contains("Fan 2", File.ReadAllText(Path.Combine(folder, "report2.txt")));

            exporter.ExportOptions.OutputType = eReportOutputType.Html;
            exporter.ExportOptions.FileName = Path.Combine(folder, "summary");
            // The summary gets a new file name, so it doesn't overwrite report.html.
            Assert.True(exporter.ExportReportSummary(pump + "," + fan));
            string summary = File.ReadAllText(Path.Combine(folder, "summary.html"));
            Assert.Contains("Machine Assessment Summary", summary);
            Assert.Contains("<td>Looseness</td>", summary);
        }

        [Fact]
        public void Publish_writes_the_group_files_into_the_chosen_folder_and_locks_the_reports()
        {
            IReportFactory factory = ReportingFixture.Factory(ReportingFixture.NewDatabasePath(true), Guid.Empty.ToString());
            IReportManager manager = factory.OpenReportManager();
            string db = factory.GenerateDatabaseGUID();
            // Publish gets no database argument here, so the database ID is set on the interface
            // info beforehand.
            factory.InterfaceInfo.DatabaseID = db;
            string pump = ReportingFixture.AddReport(manager, db, "North", "Pump 1", 3, "Imbalance");
            ReportingFixture.AddReport(manager, db, "South", "Fan 2", 1, "Looseness");
            string folder = ProgramRunner.TempFolder("reporting");

            ReportingFixture.RunOnUiThread(() =>
            {
                // The handler fills the publish dialog with the output folder, individual styles
                // and locking, then confirms any message box with OK.
                using (ReportingFixture.AnswerDialogs(form =>
                {
                    if (form.Name == "ReportEditor_Publish")
                    {
                        ReportingFixture.Find<TextBox>(form, "txtOutputLocation").Text = folder;
                        ReportingFixture.Find<CheckBox>(form, "chkIndividualStyles").Checked = true;
                        ReportingFixture.Find<CheckBox>(form, "chkLock").Checked = true;
                        return ReportingFixture.Click(form, "btnOK");
                    }
                    return form.GetType().Name == "MessageBoxForm" && ReportingFixture.Click(form, "OK");
                }))
                    factory.OpenReportExporter().Publish("North", null);
            });

            // Only North's pump report is published: one report file starting with MAR and one
            // group summary file starting with MSR, which sort in that order. The report file name
            // carries the group, the machine and the survey time that AddReport sets.
            string[] files = Directory.GetFiles(folder).Select(Path.GetFileName).OrderBy(f => f).ToArray();
            Assert.Equal(2, files.Length);
            Assert.StartsWith("MAR - North - Pump 1 - 2024-05-06 07-08-09", files[0]);
            Assert.Equal("MSR - North.html", files[1]);
            Assert.Contains("<td>Imbalance</td>", File.ReadAllText(Path.Combine(folder, files[1])));
            Assert.True(Directory.Exists(Path.Combine(folder, "data")));
            // Locking was ticked in the dialog, so the published report must be locked afterwards.
            Assert.Equal(true, manager.RetrieveReport(pump, "key")["Locked"]);
        }
    }
}

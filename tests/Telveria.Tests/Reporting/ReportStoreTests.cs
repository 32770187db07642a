using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Serialization;
using FirebirdSql.Data.FirebirdClient;
using Telveria.ReportingFramework;
using Xunit;

namespace Telveria.Tests.Reporting
{
    public class ReportStoreTests
    {
        [Fact]
        public void Factory_loads_the_machine_definition_and_hands_out_one_controller()
        {
            IReportFactory factory = ReportingFixture.Factory(ReportingFixture.NewDatabasePath(true), Guid.Empty.ToString());
            string db = factory.GenerateDatabaseGUID();
            Assert.Equal(new Guid(db).ToString("N"), db);

            IReportManager manager = factory.OpenReportManager();
            Assert.Same(manager, factory.OpenReportExporter());
            Assert.Same(manager, factory.OpenReportBrowser());
            Assert.Same(manager, factory.OpenStyleManager());
            string id = manager.CreateReport(db, "machine");
            Assert.Equal("data,info,key", string.Join(",", manager.GetReportSectionNames(id).Split(',').OrderBy(s => s)));
            Assert.Equal("Location,Machine", manager.RetrieveReport(id, "info").GetKeys());

            string definition = Path.Combine(ProgramRunner.TempFolder("reporting"), "pump.xml");
            File.WriteAllText(definition, "<reports><report name=\"pump\"><section name=\"key\"><param name=\"Flow\" type=\"System.Double\"/></section></report></reports>");
            Assert.True(factory.AddReportDescriptor(definition, false));
            string pump = manager.CreateReport(db, "pump");
            Assert.Equal("pump", manager.GetReportTypeName(pump));

            ReportingFixture.RunOnUiThread(() =>
            {
                IReportEditor editor = factory.OpenReportEditor();
                Assert.Same(editor, factory.OpenReportEditor());
                Assert.False(editor.Showing);
                editor.Close();
            });
        }

        [Fact]
        public void Reports_and_their_sections_are_created_cloned_retrieved_updated_and_deleted()
        {
            IReportFactory factory = ReportingFixture.Factory(ReportingFixture.NewDatabasePath(true), Guid.Empty.ToString());
            IReportManager manager = factory.OpenReportManager();
            string db = factory.GenerateDatabaseGUID();
            string id = ReportingFixture.AddReport(manager, db, "North", "Pump 1", 3, "Imbalance");

            IReportBase key = manager.RetrieveReport(id, "key");
            Assert.Equal("North", key["ServiceProviderGroup"]);
            Assert.Equal(3, key["Priority"]);
            Assert.Equal(new DateTime(2024, 5, 6, 7, 8, 9), key["SurveyDate"]);
            Assert.Equal(new Guid(db), new Guid(manager.GetReportDatabaseID(id)));
            IReportBase data = manager.RetrieveReport(id, "data");
            Assert.Equal("Imbalance", data["Fault"]);
            Assert.Equal(ReportingFixture.Image, (byte[])data["images", 0]);
            Assert.Equal("0", data.GetListIndices("images"));

            data["images", 1] = ReportingFixture.Image;   // a list of two items is written as XML and read back
            StringBuilder xml = new StringBuilder();
            using (XmlWriter writer = XmlWriter.Create(xml))
            {
                writer.WriteStartElement("report");
                ((IXmlSerializable)data).WriteXml(writer);
            }
            IReportBase read = manager.RetrieveReport(id, "info");
            XmlReader reader = XmlReader.Create(new StringReader(xml.ToString()));
            reader.MoveToContent();
            ((IXmlSerializable)read).ReadXml(reader);
            Assert.Equal(ReportingFixture.Image, (byte[])read["images", 1]);

            string clone = manager.CreateReportClone(db, "machine", id);
            Assert.NotEqual(id, clone);
            Assert.Equal("Pump 1", manager.RetrieveReport(clone, "info")["Machine"]);
            Assert.Equal(ReportingFixture.Image, (byte[])manager.RetrieveReport(clone, "data")["images", 0]);

            Assert.True(manager.DeleteReport(id));
            Assert.Equal(new Guid(clone).ToString("N"), factory.OpenReportBrowser().GetMatchingReportIDs("machine", db, null, null));
        }

        [Fact]
        public void A_missing_database_is_created_and_an_old_one_upgraded()
        {
            string path = ReportingFixture.NewDatabasePath(false);
            bool warned = false;
            ReportingFixture.RunOnUiThread(() =>
            {
                using (ReportingFixture.AnswerDialogs(f => f.Name == "frmWarnCreateDb" && (warned = ReportingFixture.Click(f, "OK"))))
                    ReportingFixture.Factory(path, Guid.Empty.ToString()).OpenReportManager();
            });
            Assert.True(warned);
            Assert.True(File.Exists(path));
            Assert.Equal(2, Scalar(path, "SELECT version FROM database_info"));
            Assert.Equal(2, Scalar(path, "SELECT COUNT(*) FROM styles"));

            string old = ReportingFixture.NewDatabasePath(true);
            using (FbConnection connection = new FbConnection(ReportingFixture.ConnectionString(old)))
            {
                connection.Open();
                new FbCommand("CREATE TABLE database_info (version INTEGER)", connection).ExecuteNonQuery();
                new FbCommand("INSERT INTO database_info VALUES (0)", connection).ExecuteNonQuery();
            }
            FbConnection.ClearAllPools();
            ReportingFixture.Factory(old, Guid.Empty.ToString()).OpenReportManager();
            Assert.Equal(2, Scalar(old, "SELECT version FROM database_info"));
        }

        static int Scalar(string path, string sql)
        {
            using (FbConnection connection = new FbConnection(ReportingFixture.ConnectionString(path)))
            {
                connection.Open();
                return Convert.ToInt32(new FbCommand(sql, connection).ExecuteScalar());
            }
        }
    }
}

using System.IO;
using System.Text;
using Telveria.Common.INI;
using Xunit;

namespace Telveria.Tests.Common
{
    public class XmlIniTests
    {
        [Fact]
        public void LoadReadChangeSaveRoundTrip()
        {
            string folder = ProgramRunner.TempFolder("xmlini");
            string file = Path.Combine(folder, "settings.ini");
            File.WriteAllText(file, "<?xml version=\"1.0\" encoding=\"utf-8\"?>\r\n<data version=\"2\">\r\n" +
                "  <vbServer name=\"Main &amp; Co\"><Port>4000</Port></vbServer>\r\n" +
                "  <Notes>a &lt;b&gt; ü</Notes>\r\n  <Empty/>\r\n</data>\r\n");

            XmlIni ini = new XmlIni(new string[] { Path.Combine(folder, "missing.ini"), file }, "data");
            Assert.Equal(file, ini.Filename);
            Assert.Equal("2", ini.Attribute["version"].Value);
            Assert.Equal("Main & Co", ini["vbServer"].Attribute["name"].Value);
            Assert.Equal(4000, ini["vbServer"]["Port"].IntValue);
            Assert.Equal("a <b> ü", ini["Notes"].Value);
            Assert.Equal(3, ini.Nodes.Count);
            Assert.False(ini.Changed);

            ini["vbServer"]["Port"].IntValue = 4001;
            ini["Site"].Value = "Line \"1\"";
            ini.Add("Flag").Attribute["on"].Value = "yes no";
            Assert.True(ini.Changed);
            ini.Save();

            XmlIni again = new XmlIni(file, "data");
            Assert.Equal(4001, again["vbServer"]["Port"].IntValue);
            Assert.Equal("Line \"1\"", again["Site"].Value);
            Assert.Equal("yes no", again["Flag"].Attribute["on"].Value);
            Assert.Equal("a <b> ü", again["Notes"].Value);
            Assert.Null(ini.Compare(again, "differs", ""));
        }

        [Fact]
        public void CopyKeepsAttributes()
        {
            XmlIni ini = new XmlIni(new MemoryStream(Encoding.UTF8.GetBytes("<data><vbServer name=\"Main\"><Port>4000</Port></vbServer></data>")), "data");
            MyXmlNode copy = ini["vbServer"].Copy();
            Assert.Equal("Main", copy.Attribute["name"].Value);
            Assert.Equal(4000, copy["Port"].IntValue);
        }

        [Fact]
        public void StreamWithoutRootAndXmlString()
        {
            XmlIni ini = new XmlIni(new MemoryStream(Encoding.UTF8.GetBytes("<MasterEntity><Master id=\"7\"/></MasterEntity>")), false);
            Assert.Equal("7", ini["MasterEntity"]["Master"].Attribute["id"].Value);

            XmlIni empty = new XmlIni((string)null, "EmailSettings", false);
            empty["SmtpPort"].IntValue = 25;
            empty["Password"].ValueEncoded = "secret";
            string xml = empty.XmlString(true);
            Assert.StartsWith("<?xml", xml);

            XmlIni back = new XmlIni(new MemoryStream(Encoding.UTF8.GetBytes(xml)), "EmailSettings", false);
            Assert.Equal(25, back["SmtpPort"].IntValue);
            Assert.Equal("secret", back["Password"].ValueEncoded);
            Assert.Equal("7", ini.XmlDocument.SelectSingleNode("/MasterEntity/Master/@id").Value);
        }
    }
}

using System.Collections.Generic;
using System.IO;
using System.Text;
using Telveria.Common.INI;
using Telveria.Common.XML;
using Xunit;

namespace Telveria.Tests.Common
{
    public enum PlantID { Site, Machine }

    [XMLBase("Site", typeof(PlantID))]
    public class SiteNode : XMLBase<PlantID>
    {
        public SiteNode(MyXmlNode node) : base(PlantID.Site, node) { }
    }

    [XMLBase("Machine", typeof(PlantID))]
    public class MachineNode : XMLBase<PlantID>
    {
        public MachineNode(MyXmlNode node) : base(PlantID.Machine, node) { }
        public string Name { get { return XMLNode.Attribute["name"].Value; } }
    }

    public class XmlTests
    {
        [Fact]
        public void PullParserWithBinaryFields()
        {
            MemoryStream ms = new MemoryStream();
            byte[] text = Encoding.UTF8.GetBytes("<?xml version=\"1.0\"?><Record id=\"7\" kind=\"a &amp; b\"><Name>Pump &amp; motor ü</Name><Data>");
            ms.Write(text, 0, text.Length);
            byte[] blob = { 0x3C, 0xBB, 0x00, 0x3E, 0xFF };
            ms.WriteByte(MyXML.START_BINARY_BYTE);
            ms.Write(new byte[] { 0, 0, 0, (byte)blob.Length }, 0, 4);
            ms.Write(blob, 0, blob.Length);
            text = Encoding.UTF8.GetBytes("</Data><Empty/></Record>");
            ms.Write(text, 0, text.Length);
            ms.Position = 0;

            MyXML xml = new MyXML(ms);
            xml.AddBinaryField("Data");
            List<XMLMode> modes = new List<XMLMode>();
            List<string> seen = new List<string>();
            Label label;
            while ((label = xml.Next()) != null)
            {
                modes.Add(label.ElementType);
                if (label.ElementType != XMLMode.BinarySpace)
                    seen.Add(label.Title);
                if (label.ElementType == XMLMode.StartTag && label.Title == "Record")
                {
                    Assert.Equal("7", label.ElementValue("id"));
                    Assert.Equal("a & b", label.ElementValue("kind"));
                }
                if (label.ElementType == XMLMode.BinarySpace)
                    Assert.Equal(blob, label.BinaryFile.CompleteData);
            }
            Assert.Equal(new[] { "?xml", "Record", "Name", "Pump & motor ü", "Name", "Data", "Data", "Empty", "Record" }, seen.ToArray());
            Assert.Equal(new[] { XMLMode.XMLTag, XMLMode.StartTag, XMLMode.StartTag, XMLMode.WhiteSpace, XMLMode.EndTag, XMLMode.StartTag,
                XMLMode.BinarySpace, XMLMode.EndTag, XMLMode.StartEndTag, XMLMode.EndTag }, modes.ToArray());
        }

        [Fact]
        public void ObjectTreeFromXml()
        {
            XmlIni ini = new XmlIni(new MemoryStream(Encoding.UTF8.GetBytes(
                "<Site name=\"North\"><Machine name=\"Fan\"/><Note>not an object</Note><Machine name=\"Pump\"/></Site>")));

            XMLBase<PlantID> site = XMLBase<PlantID>.Create(ini["Site"]);
            Assert.IsType<SiteNode>(site);
            List<MachineNode> machines = site.GetList<MachineNode>();
            Assert.Equal(new[] { "Fan", "Pump" }, machines.ConvertAll(m => m.Name).ToArray());
            Assert.Same(site, site.Parent(machines[1]));
            Assert.True(XMLBase<PlantID>.IsXMLBase<PlantID>("machine"));
            Assert.False(XMLBase<PlantID>.IsXMLBase<PlantID>("Note"));

            MachineNode motor = new MachineNode(new MyXmlNode("Machine"));
            motor.XMLNode.Attribute["name"].Value = "Motor";
            site.Insert(1, motor);
            Assert.True(site.Remove(machines[0]));
            Assert.Equal(new[] { "Motor", "Pump" }, site.GetList<MachineNode>().ConvertAll(m => m.Name).ToArray());
            Assert.Contains("<Machine name=\"Motor\"/><Note>not&#x20;an&#x20;object</Note><Machine name=\"Pump\"/></Site>", ini.XmlString(false));
        }

        [Fact]
        public void XsltToHtml()
        {
            string xslt = Path.Combine(ProgramRunner.TempFolder("xsl"), "report.xslt");
            File.WriteAllText(xslt, "<xsl:stylesheet version=\"1.0\" xmlns:xsl=\"http://www.w3.org/1999/XSL/Transform\">" +
                "<xsl:output method=\"html\"/><xsl:template match=\"/Report\"><html><body><h1><xsl:value-of select=\"@title\"/></h1>" +
                "<xsl:for-each select=\"Machine\"><p><xsl:value-of select=\"Name\"/>: <xsl:value-of select=\"Status\"/></p></xsl:for-each>" +
                "</body></html></xsl:template></xsl:stylesheet>");
            XmlIni report = new XmlIni((string)null, "Report");
            report.Attribute["title"].Value = "Merge report";
            MyXmlNode machine = report.Add("Machine");
            machine.Add("Name", "Fan <1>");
            machine.Add("Status", "Merged");

            string html = new MyXsl(xslt).BuildHtml(report);
            Assert.Contains("<h1>Merge report</h1>", html);
            Assert.Contains("<p>Fan &lt;1&gt;: Merged</p>", html);
        }
    }
}

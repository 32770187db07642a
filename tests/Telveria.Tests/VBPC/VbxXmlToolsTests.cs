using System.IO;
using System.Linq;
using Protocol.vbMerino.XML;
using Telveria.Common.INI;
using Telveria.Common.XML;
using Telveria.Protocol.vbXXMLData;
using Telveria.Global.IO;
using Xunit;

namespace Telveria.Tests.VBPC
{
    public class VbxXmlToolsTests
    {
        // a vbX XML export converted along the version rules, its CRC added and checked, its temp file
        [Fact]
        public void XmlFile_ConvertsBetweenVersionsAndCarriesItsCRC()
        {
            string folder = ProgramRunner.TempFolder("vbxxml");
            string file = Path.Combine(folder, "route.xml");
            File.WriteAllText(file, "<?xml version=\"1.0\"?><Data><Version Version=\"10.1.0\" SN=\"4711\" GeneratedByPBDConverter=\"PBD 2.1\"/><Global/></Data>");

            string error;
            Assert.True(vbXXMLConverter.VBXXMLConvert("10.1", "13.4.0", file, out error), error);
            Assert.Equal("13.4.0", vbXXMLConverter.GetvbXXmlFileVersion(file));
            Assert.Equal("PBD 2.1", vbXXMLConverter.GetXmlGeneratedBy(file));
            Assert.False(vbXXMLConverter.VBXXMLConvert("10.1.0", "12.0.0", file, out error));
            Assert.Contains("13.4.0", error);
            Assert.False(vbXXMLConverter.VBXXMLConvert("13.4.0", "14.0.0", file, out error));

            Assert.True(vb7XmlValidator.AddCRCToFile(file));
            Assert.True(vb7XmlValidator.XMLFileCRCCheck(file));
            string problem;
            Assert.True(vb7XmlValidator.IsValid(file, out problem));
            File.WriteAllText(file, File.ReadAllText(file).Replace("4711", "4712"));
            Assert.False(vb7XmlValidator.XMLFileCRCCheck(file));
            Assert.True(vb7XmlValidator.UpdateCRCToFile(file));
            Assert.True(vb7XmlValidator.XMLFileCRCCheck(file));

            TempFile.Setup(folder);
            TempFile temp = new TempFile("stream", 100);
            temp.File.WriteByte(7);
            string name = temp.Filename;
            Assert.True(File.Exists(name));
            temp.Close();
            Assert.False(File.Exists(name));
        }
    
        // the tree of a vbX XML export: version, tables with their field layout, folders
        [Fact]
        public void XmlData_ReadsTheExportTree()
        {
            string xml = "<Data><Version Version=\"13.4.0\" SN=\"4711\"/><Global><Table Name=\"SiteConfigura\"><MetaData>"
                + "<Field FieldName=\"SiteId\" Position=\"0\" Type=\"TYPE_STRING\"/><Field FieldName=\"DateTimeFormat\" Position=\"1\" Type=\"TYPE_INT32\"/>"
                + "</MetaData><Row><NonEmptyFields><Field Position=\"0\">XM</Field><Field Position=\"1\">1</Field></NonEmptyFields></Row></Table></Global>"
                + "<Folder FolderID=\"3\" FolderName=\"Pumps\"/><Folder FolderID=\"4\" FolderName=\"Fans\"/></Data>";
            XmlIni ini = new XmlIni(new MemoryStream(System.Text.Encoding.UTF8.GetBytes(xml)));
            XmlData data = (XmlData)XMLBase<vbXXMLID>.Create(ini["Data"]);

            Assert.Equal("13.4.0", data.Version.Version);
            Assert.Equal("4711", data.Version.SN);
            vbXXMLTable table = data["SiteConfigura"];
            Assert.Single(table.RowList);
            string type;
            Assert.Equal("1", table.MetaData.GetInfo("DateTimeFormat", out type));
            Assert.Equal("TYPE_INT32", type);
            Assert.Equal("-3", table.MetaData.GetPos("Missing"));
            Assert.Equal(new[] { "Pumps", "Fans" }, data.FolderList.Select(f => f.FolderName).ToArray());
        }
    }
}

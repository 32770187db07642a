using System.Collections.Generic;
using System.IO;
using Telveria.Common.INI;

namespace Telveria.XMLExtensions
{
    /// <summary>
    /// Looks up the elements of an instrument screen XML (as the vbX sends it) by name
    /// </summary>
    public static class VBXML
    {
        /// <summary>the elements of that name anywhere in the XML (none if the XML is empty or not XML)</summary>
        public static MyXmlNode[] GetAddress(string xml, string name)
        {
            List<MyXmlNode> found = new List<MyXmlNode>();
            if (string.IsNullOrEmpty(xml)) return found.ToArray();
            try
            {
                XmlIni ini = new XmlIni(new MemoryStream(System.Text.Encoding.UTF8.GetBytes(xml)));
                Find(ini, name, found);
            }
            catch (System.Exception)
            {
            }
            return found.ToArray();
        }

        private static void Find(MyXmlNode node, string name, List<MyXmlNode> found)
        {
            foreach (MyXmlNode child in node.Nodes)
            {
                if (child.Label == name) found.Add(child);
                Find(child, name, found);
            }
        }
    }
}

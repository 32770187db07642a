/*
 * Looks up a feature's name and description by its position code, using the feature elements of
 * Features.xml. The file is parsed once, on the first call to Name or Description, into a static
 * dictionary keyed by the pos attribute. Each element must carry pos, name and desc attributes.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.IO;

namespace Telveria.CLK
{
    public struct Feature
    {
        public string POS;
        public string Name;
        public string Description;

        public Feature(string pos, string name, string desc)
        {
            POS = pos;
            Name = name;
            Description = desc;
        }
    }

    public static class Features
    {
        private static Dictionary<string, Feature> dictionary;

        private static void Init()
        {
            if (dictionary == null)
            {
                try
                {
                    // The dictionary is created before parsing, so a failed load leaves it
                    // non-null and later calls do not retry.
                    dictionary = new Dictionary<string, Feature>();
                    XmlDocument xml = new XmlDocument();
                    xml.XmlResolver = null;
                    using (Stream x = Utils.GetResource("Features.xml"))
                    {
                       xml.Load(x);
                       XmlNodeList featureList = xml.GetElementsByTagName("feature");
                       foreach (XmlNode node in featureList)
                       {
                           Feature temp = new Feature(node.Attributes.GetNamedItem("pos").InnerText, node.Attributes.GetNamedItem("name").InnerText,
                               node.Attributes.GetNamedItem("desc").InnerText);
                           // Add throws on a repeated pos value, which stops the load.
                           dictionary.Add(temp.POS, temp);
                       }
                    }
                }
                catch (Exception e)
                {
                    throw e;
                }
            }
        }

        public static string Name(string key)
        {
            Init();
            // A key absent from the file makes the indexer throw KeyNotFoundException.
            return dictionary[key].Name;
        }

        public static string Description(string key)
        {
            Init();
            return dictionary[key].Description;
        }
    }
}

/*
 * Static helpers that do four jobs. They join a string list into one comma-separated XML element
 * and split it back. They read and write named child values under an <Xml> root held either as
 * UTF-8 bytes or as a string, and build longitude and latitude storage on top of that. They turn
 * any object into a zip-wrapped BinaryFormatter blob and back through ZipIF. They find embedded
 * manifest resources by exact or case-insensitive suffix match. The set and get overloads share
 * one document layout, and Deserialize undoes Serialize's steps in reverse order.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Linq;
using System.Xml.Linq;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using System.Reflection;
using Telveria.Common.Zip;
using System.Runtime.CompilerServices;

namespace Telveria.MasterEntity
{
    public class MasterEntityUtil
    {
        /// <summary>
        /// Returns null for a null or empty list; otherwise tag "Dbs" with ["A","B"] gives
        /// &lt;Dbs&gt;A,B&lt;/Dbs&gt;. Splitting back happens on every comma, so an item that
        /// itself holds a comma returns as two items.
        /// </summary>
        public static string ConvertListOfStringToCommaStringWithXmlTag(string xmlTagName, List<string> databases)
        {
            if ((databases != null) && (databases.Count > 0))
            {
                StringBuilder b = new StringBuilder();
                foreach (string db in databases)
                {
                    b.Append(db + ",");
                }
                // Drops the comma appended after the last item; the list is non-empty here, so
                // Length is at least 1.
                b.Remove(b.Length - 1, 1);
                {
                    XDocument doc = new XDocument(new XElement(xmlTagName, b.ToString()));
                    return (doc.ToString());
                }
            }
            else
            {
                return null;
            }
        }
        /// <summary>
        /// Takes the text of the root element and splits it on commas; a root with no text yields a
        /// one-item list holding an empty string.
        /// </summary>
        public static List<string> CommaStringWithXmlTagToListOfString(string s)
        {
            string result = "";
            XDocument doc = XDocument.Parse(s);
            var elements = doc.Elements();
            if (elements.Count() > 0)
            {
                result = elements.First().Value;
            }
            return (result.Split(',').ToList());
        }
        /// <summary>
        /// With null data this builds &lt;Xml&gt;&lt;name&gt;value&lt;/name&gt;&lt;/Xml&gt;.
        /// Otherwise it parses the data, overwrites the first child with that name or appends a new
        /// one, and re-encodes the result as UTF-8. If the root is not named Xml, Element("Xml") is
        /// null and the call throws.
        /// </summary>
        public static byte[] SetXmlDataValue(byte[] data, string name, string value)
        {
            XDocument o;
            if (data == null)
            {
                o = new XDocument(new XElement("Xml", new XElement(name, value)));
                return Encoding.UTF8.GetBytes(o.ToString());
            }
            String s = Encoding.UTF8.GetString(data);
            XDocument o1 = XDocument.Parse(s);
            var result = o1.Element("Xml").Elements().Where(el => el.Name == name);
            if (result.Count() > 0)
            {
                result.First().Value = value;
            }
            else
            {
                o1.Element("Xml").Add(new XElement(name, value));
            }
            return Encoding.UTF8.GetBytes(o1.ToString());
        }
        /// <summary>
        /// String counterpart of the byte-array overload, with the same rules but no UTF-8 step.
        /// </summary>
        public static string SetXmlDataValue(string data, string name, string value)
        {
            XDocument o;
            if (data == null)
            {
                o = new XDocument(new XElement("Xml", new XElement(name, value)));
                return o.ToString();
            }
            string s = data;
            XDocument o1 = XDocument.Parse(s);
            var result = o1.Element("Xml").Elements().Where(el => el.Name == name);
            if (result.Count() > 0)
            {
                result.First().Value = value;
            }
            else
            {
                o1.Element("Xml").Add(new XElement(name, value));
            }
            return o1.ToString();
        }
        /// <summary>
        /// Returns null when data is null or when no child of &lt;Xml&gt; has that name; only the
        /// first matching child is read.
        /// </summary>
        public static string GetXmlDataValue(byte[] data, string name)
        {
            if (data != null)
            {
                string s = Encoding.UTF8.GetString(data);
                XDocument o1 = XDocument.Parse(s);
                var result = o1.Element("Xml").Elements().Where(el => el.Name == name);
                if (result.Count() > 0)
                {
                    return result.First().Value;
                }
            }
            return null;
        }
        public static string GetXmlDataValue(string data, string name)
        {
            if (data != null)
            {
                string s = data;
                XDocument o1 = XDocument.Parse(s);
                var result = o1.Element("Xml").Elements().Where(el => el.Name == name);
                if (result.Count() > 0)
                {
                    return result.First().Value;
                }
            }
            return null;
        }
        /// <summary>
        /// Missing or unparsable values come out as -1: with no Lat element, GetXmlDataValue
        /// returns null, TryParse fails and lat becomes -1. The return value is false on every
        /// path, so callers must test the coordinates themselves.
        /// </summary>
        public static bool GetXmlDataLocation(byte[] data, out double xlong, out double lat)
        {
            string pXlong = GetXmlDataValue(data, "Long");
            string pLat = GetXmlDataValue(data, "Lat");
            if (!double.TryParse(pXlong, out xlong))
            {
                xlong = -1;
            }
            if (!double.TryParse(pLat, out lat))
            {
                lat = -1;
            }
            return (false);
        }
        /// <summary>
        /// Writes Long and then Lat through the byte overload, so a null input starts a new
        /// document that the second call extends. ToString here and TryParse in GetXmlDataLocation
        /// both use the current culture.
        /// </summary>
        public static byte[] SetXmlDataLocation(byte[] data, double xlong, double lat)
        {
            data = SetXmlDataValue(data, "Long", xlong.ToString());
            data = SetXmlDataValue(data, "Lat", lat.ToString());
            return (data);
        }

        // Method to serialize an object
        public static byte[] Serialize(Object serializeObject)
        {
            byte[] data = null;
            // serialize our object into a memorystream
            MemoryStream msSerialize = new MemoryStream();
            BinaryFormatter bfSerialize = new BinaryFormatter();
            // BinaryFormatter throws unless every object in the graph is serializable.
            bfSerialize.Serialize(msSerialize, serializeObject);

            // Now zip the memorystream
            MemoryStream msZip = new MemoryStream();
            try
            {
                // The serialized bytes are added as a single zip entry named BIN, and the zip is
                // disposed before msZip.ToArray reads the result.
                ZipIF z = new ZipIF(msZip, FileMode.Create);
                z.Add(msSerialize, "BIN");
                z.Dispose();
                msSerialize.Close();

                // return our zipped serialize data
                data = msZip.ToArray();
            }
            finally
            {
                msZip.Close();
            }
            return (data);
        }

        // Method to deserialize an object
        public static object Deserialize(byte[] data)
        {
            // populate a memorystream
            MemoryStream msSerialize = new MemoryStream(data);                                  // Binary formatted data

            // Now unzip into another memorystream
            MemoryStream msZip = new MemoryStream();                                    // into this stream
            try
            {
                // Read the zip file from memory
                ZipIF z = new ZipIF(msSerialize, FileMode.Open);
                z.Get(msZip);
                z.Dispose();
                // Rewinds msZip after Get has written into it; without this, BinaryFormatter would
                // begin reading at the end of the stream.
                msZip.Seek(0, SeekOrigin.Begin);

                // Now construct object from zipped stream
                BinaryFormatter bfSerialize = new BinaryFormatter() { Binder = new AllowAllAssemblyVersionsDeserializationBinder() };
                return (bfSerialize.Deserialize(msZip));
            }
            finally
            {
                msSerialize.Close();
                msZip.Close();
            }
        }

        /// <summary>
        /// Sizes the buffer from stream.Length and fills it with one Read call; returns null when
        /// GetResourceStream finds no match.
        /// </summary>
        public static byte[] GetResourceData(string locate)
        {
            Stream stream = GetResourceStream(locate);
            if (stream != null)
            {
                int numBytes = (int)stream.Length;
                byte[] image = new byte[numBytes];
                stream.Read(image, 0, numBytes);
                stream.Close();
                return (image);
            }
            return (null); 
        }

        /// <summary>
        /// An exact, case-sensitive name wins first. Otherwise a longer name matches when its last
        /// locate.Length characters equal locate, ignoring case, so "logo.png" finds
        /// "App.Images.Logo.PNG". The first resource in manifest order that passes is returned. A
        /// name of the same length that differs only in case, such as "LOGO.PNG", fails both tests.
        /// </summary>
        public static Stream GetResourceStream(string locate)
        {
            Assembly a = Assembly.GetExecutingAssembly();
            string[] resources = a.GetManifestResourceNames();

            // find end of match
            int l = locate.Length;
            foreach (string name in resources)
            {
                if (name.Equals(locate))
                {
                    return (a.GetManifestResourceStream(name));
                }
                else if (name.Length > l)
                {
                    // point to chars to be matched
                    string s = name.Substring(name.Length - l, l);
                    if (string.Compare(s, locate, true) == 0)
                    {
                        return (a.GetManifestResourceStream(name));
                    }
                }
            }
            return (null);
        }

    }
}

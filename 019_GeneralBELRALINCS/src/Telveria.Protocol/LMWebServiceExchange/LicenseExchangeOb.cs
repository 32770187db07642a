using System;
using System.IO;
using System.Xml.Serialization;

namespace Telveria.Protocol.LMWebServiceExchange
{
    /// <summary>
    /// An object exchanged with the licence web service and kept in the local licence file, as XML.
    /// </summary>
    public abstract class LicenseExchangeOb
    {
        public static LicenseExchangeOb FromXML(Type type, string xml)
        {
            XmlSerializer serializer = new XmlSerializer(type);
            using (StringReader reader = new StringReader(xml))
            {
                return (LicenseExchangeOb)serializer.Deserialize(reader);
            }
        }

        public string ToXML()
        {
            XmlSerializer serializer = new XmlSerializer(GetType());
            using (StringWriter writer = new StringWriter())
            {
                serializer.Serialize(writer, this);
                return writer.ToString();
            }
        }
    }
}

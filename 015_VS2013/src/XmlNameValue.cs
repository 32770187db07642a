/*
 * A plain name/value pair whose ToString gives "Name:Value", e.g. "Speed:47.5".
 */
using System.Security.Cryptography;
using Telveria.Common.IO;


namespace XmlModel
{
    internal class XmlNameValue
    {
        public string Name;
        public string Value;
        
        public override string ToString()
        {
            return Name + ":" + Value;
        }
    }
}

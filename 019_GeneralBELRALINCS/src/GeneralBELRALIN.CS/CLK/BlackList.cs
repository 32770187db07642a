/*
 * Checks whether a MAC address is listed against a given CLK value, using pairs read from
 * Blacklist.xml through Utils.GetResource. The list is loaded lazily on the first check and then
 * kept in a static field for the life of the process. Each CLK element's value attribute is paired
 * with the text of every child node beneath it, so one CLK can block many MACs.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using Telveria.ODB.Utilities; 

namespace Telveria.CLK
{
    public class BlacklistedPair
    {
        string _MAC;
        public string MAC
        {
            get { return _MAC; }
        }
        string _CLK;
        public string CLK
        {
            get { return _CLK; }
        }

        public BlacklistedPair(string mac, string clk)
        {
            _MAC = mac;
            _CLK = clk;
        }
    }

    public static class BlackList
    {
        private static List<BlacklistedPair> _BlackList;

        private static void Init()
        {
            // The field is assigned before parsing, so if loading throws, later calls see a
            // non-null, partly filled list and do not reload.
            if (_BlackList == null)
            {
                _BlackList = new List<BlacklistedPair>();
                BlacklistedPair temp;
                XmlDocument xml = new XmlDocument();
                xml.XmlResolver = null;
                Stream x = Utils.GetResource("Blacklist.xml");
                xml.Load(x);
                XmlNodeList clkList = xml.GetElementsByTagName("CLK");
                foreach (XmlNode node in clkList)
                {
                    foreach (XmlNode n in node.ChildNodes)
                    {
                        temp = new BlacklistedPair(n.InnerText.ToString(), node.Attributes["value"].Value.ToString());
                        _BlackList.Add(temp);
                    }
                }
            }
        }

        public static bool IsMACBlacklisted(string MAC, string CLK)
        {
            // A null MAC returns false without loading the list.
            if (MAC != null)
            {
                Init();
                for (int i = 0; i < _BlackList.Count; i++)
                {
                    // Both sides are upper-cased, so matching ignores case: "aa11" equals "AA11".
                    if (_BlackList[i].CLK.ToUpper() == CLK.ToUpper() && _BlackList[i].MAC.ToUpper() == MAC.ToUpper())
                        return true;
                }
            }
            return false;
        }
    }
}

/*
 * Exposes the vbServer configuration to COM clients under the ProgId vbServerManager. Setup,
 * shutdown, version and error queries go to vbServerConfig, and the dialog calls go to
 * vbServerConfigUI. Indexed access keeps state between calls: CountvbServer caches the current
 * server list and GetvbServer(int) reads from that cache. A client must therefore call
 * CountvbServer first, and again after a zero count or an out-of-range index, because both of
 * these clear the cache.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Runtime.InteropServices;
using Telveria.Protocol.vbServer;

namespace Telveria.vbServerManager.ComIF
{
    [ComVisible(true),
    ProgId("vbServerManager"),
    ClassInterface( ClassInterfaceType.None )]
    [Guid("B580412E-8B28-4d4d-82CE-D3CC7D11B3F5")]
    public class vbServerManagerIF:IvbServerManagerIF
    {
        /// <summary>
        /// Filled by CountvbServer and read by GetvbServer(int); it is null before the first count,
        /// after an empty list and after a bad index.
        /// </summary>
        private List<vbServerDetails> vbServerList = null;

        public void setup(bool showCommLog, string serialNumber,string unitType, string productVersion, string xmlVersion)
        {
            vbServerConfig.setup(showCommLog, serialNumber,unitType, productVersion, xmlVersion);
        }

        public void shutdown()
        {
            vbServerConfig.shutdown();
        }

        public string Version()
        {
            return vbServerConfig.Version;

        }

        public string getLastError()
        {
            return vbServerConfig.LastError;
        }

        public void SetFeatures(string features)
        {
            // Do nothing at the moment
        }

        public int CountvbServer()
        {
            vbServerList = vbServerConfig.vbServerList;
            // An empty list is dropped rather than kept, so an indexed read after a zero count
            // finds no cache.
            if (vbServerList.Count == 0)
            {
                vbServerList = null;
                return 0;
            }

            return vbServerList.Count;

        }

        public IvbServerDetailsIF GetvbServer(int pos)
        {
            // pos is zero-based: with a count of 3, indexes 0 to 2 return details, while 3 clears
            // the cache and returns null.
            if ((pos >= 0) && (pos < vbServerList.Count))
            {
                vbServerDetailsIF d = new vbServerDetailsIF();
                d.setup(vbServerList[pos]);
                return d;
            }
            vbServerList = null;
            return null;
        }

        public IvbServerDetailsIF GetvbServer(string name)
        {
            List<vbServerDetails> l = vbServerConfig.vbServerList;
            int i;
            int n = l.Count;
            for (i = 0; i < n; i++)
            {
                // Matches Name case-insensitively against a freshly read list, without using the
                // cache; the first match wins.
                if (string.Compare(l[i].Name, name, true) == 0)
                {
                    vbServerDetailsIF d = new vbServerDetailsIF();
                    d.setup(l[i]);
                    return d;
                }
            }
            return null;
        }

        public void ShowvbServer(
            string name,
            string xmlData)
        {
            string proflashDirName = "";
            List<string> vbxList = new List<string>();
            List<string> siteList = new List<string>();
            System.IO.MemoryStream ms = new System.IO.MemoryStream(System.Text.UTF8Encoding.UTF8.GetBytes(xmlData));
            Telveria.Common.INI.XmlIni ini = new Common.INI.XmlIni(ms, "data");
            // The stream is disposed right after construction, so XmlIni must take everything it
            // needs from it in its constructor.
            ms.Dispose();

            Telveria.Common.INI.MyXmlNode t = ini["ProflashDirectory"];
            proflashDirName = t.Value;

            int i;
            int n = ini.Nodes.Count;
            for (i = 0; i < n; i++)
            {
                // "vbx" is compared case-sensitively, while "site" and "vbServerSite" are not: a
                // node labelled "VBX" is skipped, but one labelled "SITE" is collected.
                if(ini.Nodes[i].Label == "vbx")
                    vbxList.Add(ini.Nodes[i].Value);
                else if ((string.Compare(ini.Nodes[i].Label, "site", true) == 0) || (string.Compare(ini.Nodes[i].Label, "vbServerSite", true) == 0))
                    siteList.Add(ini.Nodes[i].Value);
            }
            vbServerConfigUI.ShowvbServer(name, proflashDirName, vbxList, siteList);

        }

        public void AddvbServer(string Ascent_CLK)
        {
            vbServerConfigUI.AddvbServer(Ascent_CLK);
        }

        public void DeletevbServer(string name)
        {
            vbServerConfigUI.DeletevbServer(name);
        }

    }
}

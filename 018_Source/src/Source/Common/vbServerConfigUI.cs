/*
 * Opens the dialogs that view, add and delete vbServer entries held in vbServerConfig.
 * ShowvbServer and DeletevbServer look the entry up by name and do nothing when no node matches;
 * AddvbServer takes its new node from the add dialog.
 */
using System.Collections.Generic;
using System.Windows.Forms;


namespace Telveria.Protocol.vbServer
{
    public static class vbServerConfigUI
    {

        public static void ShowvbServer(
                string name,
                string proflashDirName,
                List<string> vbxList,
                List<string> siteList)
        {
            Common.INI.MyXmlNode node = vbServerConfig.GetNode(name);

            if (node != null)
            {

                vbServerManager.FormvbServer f = new vbServerManager.FormvbServer(node, proflashDirName, vbxList, siteList);

                if (f.ShowDialog() == DialogResult.OK)
                {
                    // Only an OK result leads to a Save here.
                    vbServerConfig.Save();
                }
            }
        }

        public static void AddvbServer(
                string Ascent_CLK)
        {
            vbServerManager.FormAddvbServer f = new vbServerManager.FormAddvbServer(Ascent_CLK);

            List<vbServerDetails> l = vbServerConfig.vbServerList;

            if (f.ShowDialog() == DialogResult.OK)
            {
                // OK was selected so add new vbServer
                Telveria.Common.INI.MyXmlNode newNode = f.vbServerNode;
                // The node is read from the form only after OK, so a cancelled dialog adds
                // nothing.
                vbServerConfig.AddNode(newNode);
            }
        }

        public static void DeletevbServer(string name)
        {
            Common.INI.MyXmlNode node = vbServerConfig.GetNode(name);
            if(node != null)
                vbServerConfig.vbServerDelete(new vbServerDetails(node));
        }

    }
}

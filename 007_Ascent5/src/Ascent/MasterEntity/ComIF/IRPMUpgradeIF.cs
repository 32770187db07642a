/*
 * Exposes the RPM upgrade utility to COM clients under ProgId RPMRedesign. ShowUpgradeUtil passes
 * the connection string, the machine XML and the afterUpgrade flag to RPMUpgradeDialog, then runs
 * Execute. Any exception closes the progress display and is shown in a message box instead of
 * reaching the caller.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Telveria.Common;
using Telveria.Common.UI;
using Telveria.Common.Registry;
using Telveria.Common.Log;
using Telveria.Common.Security;
using Telveria.Ascent.DAL;
using Telveria.Ascent.DAL.Linq2Sql;

namespace Telveria.MasterEntity.ComIF
{
    [Guid("B70031A1-4138-4366-803C-8861F24679EE")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    [ProgId("RPMRedesign")]
    public class AscentRPMUpgradeUtilIF : IAscentRPMUpgradeUtil
    {
        public AscentRPMUpgradeUtilIF()
        {
        }

        public void ShowUpgradeUtil(string DBConnectionString, string machineXML, bool afterUpgrade)
        {
            try
            {
                RPMUpgradeDialog dlg = new RPMUpgradeDialog(DBConnectionString, machineXML, afterUpgrade);
                dlg.Execute();
            }
            catch (Exception ex)
            {
                ContinuousProgress.MessageClose();
                MessageBox.Show(ex.Message + "\r\n" + ex.StackTrace, "Exception", MessageBoxButtons.OK, MessageBoxIcon.Error);
            };
        }

    }

    
}

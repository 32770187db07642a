/*
 * Exposes bulk device tasks to COM clients under the ProgId BulkTasks. Setup opens the screen link
 * over TCP, Shutdown closes it, and BulkTask opens a data-access connection and runs a
 * BulkTaskController over a list of unit serial numbers until it finishes. Each public method
 * catches every exception, shows it in a message box and records it through the base class, so
 * callers get a false or null result and read the detail with LastError.
 */
namespace Telveria.Device
{
    using Telveria.Ascent.DAL;
    using Telveria.Common.Error;
    using Telveria.Common.UI;
    using Telveria.Device.BulkTasks.UI;
    using Telveria.Protocol.VBPC;
    using Telveria.Protocol.VBPC.Network;
    using System;
    using System.Reflection;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;
    using ContinuousProgress = Telveria.Common.UI.ContinuousProgress;

    [ComVisible(true), Guid("1DEF6E3E-3A87-411e-B6F9-6AA43967F596"), ProgId("BulkTasks"), ClassInterface(ClassInterfaceType.None)]
    public class BulkTasksIF : ErrorCommands, IBulkTasks
    {
        public void Setup()
        {
        }

        public void Setup(bool debugMode)
        {
            try
            {
                // The connection type is fixed to TCP here; only the debug flag comes from the
                // caller.
                ScreenIF.Setup(VBPCConnectionType.CONNECTION_TYPE_TCP, debugMode);
            }
            catch (Exception exception)
            {
                MessageBox.Show(exception.Message + "\r\n" + exception.StackTrace);
                base.LastError(exception);
            }
        }

        public void Shutdown()
        {
            try
            {
                ScreenIF.shutdown();
            }
            catch (Exception exception)
            {
                MessageBox.Show(exception.Message + "\r\n" + exception.StackTrace);
                base.LastError(exception);
            }
        }

        public string Version()
        {
            string str2;
            try
            {
                Version version = typeof(BulkTasksIF).Assembly.GetName().Version;
                if (version.Revision != 0)
                {
                    return string.Concat(new object[] { version.Major, ".", version.Minor, ".", version.Build, " Rev", version.Revision });
                }
                str2 = string.Concat(new object[] { version.Major, ".", version.Minor, ".", version.Build });
            }
            catch (Exception exception)
            {
                MessageBox.Show(exception.Message + "\r\n" + exception.StackTrace);
                base.LastError(exception);
                str2 = null;
            }
            return str2;
        }

        public string LastError()
        {
            return base.LastErrorString();
        }

        public bool BulkTask(string connectionString, string unitSN)
        {
            ContinuousProgress.Message("Setting up please wait...");
            try
            {
                using (AscentDALIF aif = new AscentDALIF(connectionString))
                {
                    // The setup message is closed once the connection is open, before the
                    // controller runs.
                    ContinuousProgress.MessageClose();
                    // Serials arrive as one comma-separated string, so "100,200" becomes two
                    // entries; nothing is trimmed, so "100, 200" keeps the leading space on the
                    // second entry.
                    BulkTaskController controller = new BulkTaskController(aif, unitSN.Split(new char[] { ',' }));
                    if (controller.Start())
                    {
                        return controller.Wait(-1);
                    }
                    // Start failed, so the controller's own error is copied for LastError to
                    // report, and the method falls through to return false.
                    base.LastError(controller.LastError());
                }
            }
            catch (Exception exception)
            {
                ContinuousProgress.MessageClose();
                MessageBox.Show(exception.Message + "\r\n" + exception.StackTrace);
                base.LastError(exception);
            }
            return false;
        }
    }
}

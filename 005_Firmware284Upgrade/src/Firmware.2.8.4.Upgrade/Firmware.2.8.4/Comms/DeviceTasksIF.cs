/*
 * Exposes per-device refresh operations to COM clients under the ProgId Comms. Setup must run
 * first: it creates a DeviceTasks worker and an AscentDALIF connection from the connection string,
 * hands the connection to the worker, and keeps both in fields for later calls. RefreshCaps and
 * RefreshDevice delegate to that worker and return its CSV dump through an out parameter. Shutdown
 * disposes the worker before the connection. As in the other COM entry points, exceptions are
 * shown in a message box and stored for LastError instead of being rethrown.
 */
namespace Telveria.Device
{
    using Telveria.Ascent.DAL;
    using Telveria.Common.Error;
    using Telveria.Common.UI;
    using System;
    using System.Reflection;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;

    [ComVisible(true), ProgId("Comms"), Guid("48140118-8036-489a-BD2C-8B2497F42039"), ClassInterface(ClassInterfaceType.None)]
    public class DeviceTasksIF : ErrorCommands, IDeviceTasks
    {
        /// <summary>
        /// Null until Setup succeeds and again after Shutdown; calls made at those times throw, and
        /// the exception is reported and turned into a false result.
        /// </summary>
        private DeviceTasks _deviceTasks;
        private AscentDALIF _DAL;

        public string LastError()
        {
            return base.LastErrorString();
        }

        public bool RefreshCaps(int unitSN, out string csvDump)
        {
            // The out value is set first so the error path can return false with csvDump null.
            csvDump = null;
            try
            {
                return this._deviceTasks.RefreshCaps(unitSN, out csvDump);
            }
            catch (Exception exception)
            {
                MessageBox.Show(exception.Message + "\r\n" + exception.StackTrace);
                base.LastError(exception);
            }
            return false;
        }

        public bool RefreshDevice(int unitSN, out string csvDump)
        {
            csvDump = null;
            try
            {
                return this._deviceTasks.RefreshDevice(unitSN, out csvDump);
            }
            catch (Exception exception)
            {
                MessageBox.Show(exception.Message + "\r\n" + exception.StackTrace);
                base.LastError(exception);
            }
            return false;
        }

        public void Setup()
        {
        }

        public void Setup(string connectionString, bool debugMode)
        {
            try
            {
                ContinuousProgress.Message("Setting up please wait...");
                this._deviceTasks = new DeviceTasks();
                this._DAL = new AscentDALIF(connectionString);
                // The worker gets the connection it will use, but this class keeps ownership and
                // disposes it in Shutdown.
                this._deviceTasks.Setup(this._DAL);
                ContinuousProgress.MessageClose();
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
                // Each field is cleared after disposal, so a second Shutdown does nothing.
                if (this._deviceTasks != null)
                {
                    this._deviceTasks.Dispose();
                    this._deviceTasks = null;
                }
                // The connection is disposed only after the worker that uses it.
                if (this._DAL != null)
                {
                    this._DAL.Dispose();
                    this._DAL = null;
                }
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
                Version version = typeof(DeviceTasksIF).Assembly.GetName().Version;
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
    }
}

/*
 * Runs one bulk task by hand: builds a database connection string, sets up a BulkTasksIF, runs the
 * task on a fixed list of numbers, shuts it down and shows the last error in a message box.
 */
using System;
using System.Data.Entity;
using System.IO.Ports;
using System.Net.Sockets;
using vbPCDL;
using Telveria.Ascent.DAL;
using Telveria.Common;
using Telveria.Common.Data;
using Telveria.Common.Network;
using Telveria.Protocol.VBus;
using Telveria.Protocol.VBPC;
using Telveria.Protocol.VBus.Header;
using Telveria.Protocol.vbXSetup;
using vbForm;

namespace Telveria.vbServerManager
{
    static class Program
    {

        [STAThread]
        static void Main(string[] args)
        {

            // the database: the first argument, else the environment's ASCENT_DATABASE, else the tester's own
            String dbPath = args.Length > 0 ? args[0] : Environment.GetEnvironmentVariable("ASCENT_DATABASE");
            // An empty or missing value falls back to a fixed local file path.
            if (String.IsNullOrEmpty(dbPath))
                dbPath = @"C:\Documents and Settings\testuser\Desktop\2009 R2\TESTING\ASCENT_DATABASE.FDB";
            String dbStr = "User=SYSDBA;" +
                        "Password=masterkey;" +
                        "Database=" + dbPath + ";" +
                        "DataSource=localhost;" +
                        "Port=3050;" +
                        "Dialect=3; Charset=NONE;" +
                        "Role=;Connection lifetime=15;" +
                        "Pooling=true;MinPoolSize=0;MaxPoolSize=50;Packet Size=8192;" +
                        "ServerType=0;";

            Device.BulkTasksIF b1;
            b1 = new Device.BulkTasksIF();
            b1.Setup(true);
            // Waits two seconds after Setup before the task is started.
            System.Threading.Thread.Sleep(2000);

            // The list is passed as one comma-separated string of five numbers.
            b1.BulkTask(dbStr,    "91005,91006,91007,91008,91009");

            b1.Shutdown();
            // LastErrorString is read after Shutdown, so the box shows whatever error was left at
            // the end.
            System.Windows.Forms.MessageBox.Show(b1.LastErrorString());
        }

        /// <summary>
        /// Main_And has no body and is not called from Main.
        /// </summary>
        [STAThread]
        static void Main_And()
        {
        }
    }

}

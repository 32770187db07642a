using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using FirebirdSql.Data.FirebirdClient;
using Telveria.ReportingFramework;

namespace Telveria.Tests.Reporting
{
    /// <summary>A report database of the test's own on the Firebird server, and the factory the host fills.</summary>
    public static class ReportingFixture
    {
        public static string NewDatabasePath(bool create)
        {
            string folder = ProgramRunner.TempFolder("reporting");
            ProgramRunner.Shell("chmod", "777 \"" + folder + "\"", folder); // the Firebird server writes the file
            string path = Path.Combine(folder, "reports.fdb");
            if (create)
                FbConnection.CreateDatabase(ConnectionString(path));
            return path;
        }

        public static string ConnectionString(string path)
        {
            return "DataSource=127.0.0.1;Port=3050;Database=" + path + ";User=SYSDBA;Password=masterkey";
        }

        /// <summary>What the host does: creates the factory and fills InterfaceInfo.</summary>
        public static IReportFactory Factory(string path, string databaseID)
        {
            IReportFactory factory = new ReportFactory();
            foreach (string setting in ConnectionString(path).Split(';'))
                factory.InterfaceInfo.DatabaseSettings[setting.Split('=')[0]] = setting.Split('=')[1];
            factory.InterfaceInfo.DatabaseID = databaseID;
            return factory;
        }

        /// <summary>AscentHost's arguments (ProgramRunner.Host): the host creates the factory, fills InterfaceInfo, then makes the calls given.</summary>
        public static string[] Host(string path, params string[] calls)
        {
            System.Collections.Generic.List<string> args = new System.Collections.Generic.List<string> { "ReportFactory" };
            foreach (string setting in ConnectionString(path).Split(';'))
                args.AddRange(new[] { "InterfaceInfo.DatabaseSettings.set_Item", setting.Split('=')[0], setting.Split('=')[1], "--" });
            args.AddRange(calls);
            return args.ToArray();
        }

        public static string AddReport(IReportManager manager, string databaseID, string group, string machine, int priority, string fault)
        {
            string id = manager.CreateReport(databaseID, "machine");
            IReportBase key = manager.RetrieveReport(id, "key");
            key["ServiceProviderGroup"] = group;
            key["SurveyDate"] = new DateTime(2024, 5, 6, 7, 8, 9);
            key["Priority"] = priority;
            key["MachineID"] = 7;
            manager.UpdateReport(key);
            IReportBase info = manager.RetrieveReport(id, "info");
            info["Machine"] = machine;
            info["Location"] = "Plant A";
            manager.UpdateReport(info);
            IReportBase data = manager.RetrieveReport(id, "data");
            data["Fault"] = fault;
            data["images", 0] = Image;
            manager.UpdateReport(data);
            return id;
        }

        /// <summary>A small JPEG, as the editor stores a captured or loaded image.</summary>
        public static readonly byte[] Image = Jpeg();

        static byte[] Jpeg()
        {
            using (System.Drawing.Bitmap bitmap = new System.Drawing.Bitmap(4, 4))
            using (MemoryStream stream = new MemoryStream())
            {
                bitmap.Save(stream, System.Drawing.Imaging.ImageFormat.Jpeg);
                return stream.ToArray();
            }
        }

        /// <summary>Runs a test's forms on a thread of their own; fails instead of hanging.</summary>
        public static void RunOnUiThread(Action action)
        {
            Exception error = null;
            Thread thread = new Thread(() => { try { action(); } catch (Exception e) { error = e; } });
            thread.SetApartmentState(ApartmentState.STA);
            thread.IsBackground = true;
            thread.Start();
            if (!thread.Join(180000))
                throw new TimeoutException("the forms did not finish");
            if (error != null)
                throw new Exception("on the UI thread", error);
        }

        /// <summary>Answers the modal dialogs the library opens, as the user would, from a timer of the UI thread.</summary>
        public static System.Windows.Forms.Timer AnswerDialogs(Func<Form, bool> answer)
        {
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
            timer.Interval = 150;
            timer.Tick += (o, e) =>
            {
                foreach (Form form in Application.OpenForms.Cast<Form>().ToArray())
                    if (form.Visible && answer(form))
                        break;
            };
            timer.Start();
            return timer;
        }

        /// <summary>Clicks the button of a message box (Mono's is a form of buttons); true when one was there.</summary>
        public static bool Click(Form form, string buttonText)
        {
            Button button = form.Controls.Find(buttonText, true).OfType<Button>().FirstOrDefault()
                ?? AllControls(form).OfType<Button>().FirstOrDefault(b => b.Text.Replace("&", "") == buttonText);
            if (button == null)
                return false;
            button.PerformClick();
            return true;
        }

        public static T Find<T>(Control root, string name) where T : Control
        {
            return root.Controls.Find(name, true).OfType<T>().First();
        }

        public static System.Collections.Generic.IEnumerable<Control> AllControls(Control root)
        {
            foreach (Control child in root.Controls)
            {
                yield return child;
                foreach (Control grandChild in AllControls(child))
                    yield return grandChild;
            }
        }
    }
}

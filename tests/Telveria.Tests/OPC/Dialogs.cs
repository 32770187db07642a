using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

namespace Telveria.Tests.OPC
{
    /// <summary>Runs code that opens modal dialogs on its own STA thread and answers each dialog as it
    /// opens, as the user would, from this thread (through Application.OpenForms).</summary>
    public static class Dialogs
    {
        /// <summary>answer gets each new form (on its thread) and returns true once it has dealt with it.</summary>
        public static void Run(Action action, Func<Form, bool> answer, int timeoutMs = 60000)
        {
            Exception error = null;
            Thread thread = new Thread(() => { try { action(); } catch (Exception e) { error = e; } });
            thread.SetApartmentState(ApartmentState.STA);
            thread.IsBackground = true; // a form that hangs can't keep the test run from ending
            thread.Start();
            HashSet<Form> done = new HashSet<Form>();
            DateTime end = DateTime.Now.AddMilliseconds(timeoutMs);
            while (!thread.Join(300))
            {
                foreach (Form form in OpenForms.All().Where(f => !done.Contains(f) && f.Visible && f.IsHandleCreated))
                {
                    bool handled = false;
                    if (!OpenForms.OnFormThread(form, () => handled = answer(form)))
                    {
                        OpenForms.WakeUp(form); // its thread may be caught in mono/mono#20598
                        continue;
                    }
                    if (handled)
                        done.Add(form);
                }
                if (DateTime.Now > end)
                {
                    foreach (Form form in OpenForms.All())
                        OpenForms.OnFormThread(form, form.Close);
                    thread.Join(5000);
                    throw new TimeoutException("dialogs still open: " + string.Join(", ", OpenForms.All().Select(f => f.GetType().Name + " " + f.Text)));
                }
            }
            if (error != null)
                throw new Exception("the code behind the dialogs threw", error);
        }

        /// <summary>The text of a message box (Mono's MessageBoxForm keeps it in a field).</summary>
        public static string MessageText(Form form)
        {
            FieldInfo field = form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
            return field == null ? null : (string)field.GetValue(form);
        }

        public static bool IsMessageBox(Form form)
        {
            return form.GetType().Name == "MessageBoxForm";
        }

        public static T Control<T>(Form form, string name) where T : Control
        {
            return (T)form.Controls.Find(name, true).Single();
        }
    }
}

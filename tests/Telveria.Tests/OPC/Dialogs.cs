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
            thread.Start();
            HashSet<Form> done = new HashSet<Form>();
            DateTime end = DateTime.Now.AddMilliseconds(timeoutMs);
            while (!thread.Join(300))
            {
                foreach (Form form in OpenForms().Where(f => !done.Contains(f) && f.Visible && f.IsHandleCreated))
                {
                    bool handled = false;
                    if (!OnFormThread(form, () => handled = answer(form)))
                        continue;
                    if (handled)
                        done.Add(form);
                }
                if (DateTime.Now > end)
                {
                    foreach (Form form in OpenForms())
                        OnFormThread(form, form.Close);
                    thread.Join(5000);
                    throw new TimeoutException("dialogs still open: " + string.Join(", ", OpenForms().Select(f => f.GetType().Name + " " + f.Text)));
                }
            }
            if (error != null)
                throw new Exception("the code behind the dialogs threw", error);
        }

        // runs code on the form's thread; gives up (false) when the form goes or its thread doesn't answer
        // within 5 s, so that a dialog closing meanwhile can't hang the test
        private static bool OnFormThread(Form form, MethodInvoker code)
        {
            try
            {
                IAsyncResult result = form.BeginInvoke(code);
                if (!result.AsyncWaitHandle.WaitOne(5000))
                    return false;
                form.EndInvoke(result);
                return true;
            }
            catch (ObjectDisposedException)
            {
                return false;
            }
            catch (InvalidOperationException)
            {
                return false;
            }
        }

        private static Form[] OpenForms()
        {
            for (int tries = 0; ; tries++)
                try { return Application.OpenForms.Cast<Form>().ToArray(); }
                catch (InvalidOperationException) when (tries < 5) { }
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

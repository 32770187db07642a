using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Xunit.Sdk;

namespace Telveria.Tests
{
    /// <summary>
    /// The forms of all tests share Mono's one X11 connection: after each test, every form still open is closed on
    /// its own thread, so that a form, message loop or dialog left behind can't hang the later tests.
    /// </summary>
    public class CloseOpenFormsAttribute : BeforeAfterTestAttribute
    {
        // forms whose thread has ended or can't be freed: tried once only
        private static readonly HashSet<Form> abandoned = new HashSet<Form>();

        /// <summary>
        /// No X input method: Mono's XIM contexts (XCreateIC, XFilterEvent) share libX11's filter list between the
        /// tests' UI threads unguarded; a form opened while another thread filtered its events crashed the host
        /// (SIGSEGV in XFilterEvent) or left the opening thread waiting on libX11's lock forever. Mono reads the
        /// setting when its X11 driver starts, with the first form: before the first test.
        /// </summary>
        public override void Before(MethodInfo methodUnderTest)
        {
            Environment.SetEnvironmentVariable("MONO_WINFORMS_XIM_STYLE", "disabled");
        }

        public override void After(MethodInfo methodUnderTest)
        {
            foreach (Form form in OpenForms.All().Where(f => !abandoned.Contains(f)))
            {
                MethodInvoker close = () => { form.Close(); if (!form.Modal) form.Dispose(); };
                if (OpenForms.OnFormThread(form, close))
                    continue;
                OpenForms.WakeUp(form);
                if (!OpenForms.OnFormThread(form, close))
                    abandoned.Add(form);
            }
        }
    }

    public static class OpenForms
    {
        public static Form[] All()
        {
            for (int tries = 0; ; tries++)
                try { return Application.OpenForms.Cast<Form>().ToArray(); }
                catch (InvalidOperationException) when (tries < 5) { }
        }

        /// <summary>Runs code on the form's thread; false when the form has gone or its thread doesn't answer
        /// within 5 s, so that a form closing meanwhile can't hang the caller.</summary>
        public static bool OnFormThread(Form form, MethodInvoker code)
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

        /// <summary>
        /// Frees a form's thread from Mono's X11 wait for the end of a scroll (mono/mono#20598: a control that scrolls
        /// waits for the NoExpose event of its copy, which the message loop of another thread, such as a progress
        /// popup's, may have taken first; the thread then waits forever). Sends that event to each of the form's
        /// windows over a connection of its own; a window that isn't waiting drops it.
        /// </summary>
        public static void WakeUp(Form form)
        {
            if (display == IntPtr.Zero)
                display = XOpenDisplay(IntPtr.Zero);
            if (display == IntPtr.Zero)
                return;
            IntPtr noExpose = Marshal.AllocHGlobal(192); // XNoExposeEvent in an XEvent
            try
            {
                foreach (Control control in WithChildren(form).Where(c => c.IsHandleCreated))
                {
                    for (int i = 0; i < 192; i += 4)
                        Marshal.WriteInt32(noExpose, i, 0);
                    Marshal.WriteInt32(noExpose, 0, 14); // NoExpose
                    Marshal.WriteIntPtr(noExpose, 4 * IntPtr.Size, control.Handle); // drawable
                    XSendEvent(display, control.Handle, false, IntPtr.Zero, noExpose);
                }
                XFlush(display);
            }
            catch (InvalidOperationException)
            {
                // the form closed meanwhile
            }
            finally
            {
                Marshal.FreeHGlobal(noExpose);
            }
        }

        private static Control[] WithChildren(Control root)
        {
            return new[] { root }.Concat(root.Controls.Cast<Control>().SelectMany(WithChildren)).ToArray();
        }

        private static IntPtr display;

        [DllImport("libX11")]
        private static extern IntPtr XOpenDisplay(IntPtr name);

        [DllImport("libX11")]
        private static extern int XSendEvent(IntPtr display, IntPtr window, bool propagate, IntPtr eventMask, IntPtr sendEvent);

        [DllImport("libX11")]
        private static extern int XFlush(IntPtr display);
    }
}

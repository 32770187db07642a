using System;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Telveria.Common.UI;
using Telveria.Common.Windows;
using Xunit;

namespace Telveria.Tests.VBPC
{
    public class ProgressUITests
    {
        // a new form of the type: not one another test left open
        static T WaitForForm<T>(Form[] before) where T : Form
        {
            for (int i = 0; i < 100; i++)
            {
                T form = OpenForms.All().OfType<T>().FirstOrDefault(f => !before.Contains(f));
                if (form != null && form.IsHandleCreated) return form;
                Thread.Sleep(100);
            }
            throw new TimeoutException(typeof(T).Name + " not shown");
        }

        // the progress popup of the long tasks, and the message and form threads
        [Fact]
        public void ProgressPopup_ShowsTheMessageAndCloses()
        {
            Form[] before = OpenForms.All();
            ContinuousProgress.Message("Sending the route");
            ProgressForm form = WaitForForm<ProgressForm>(before);
            Label description = form.Controls.Find("lblDescription", true).OfType<Label>().Single();
            for (int i = 0; i < 50 && description.Text != "Sending the route"; i++) Thread.Sleep(100);
            Assert.Equal("Sending the route", description.Text);
            ContinuousProgress.MessageClose();
            for (int i = 0; i < 50 && OpenForms.All().Contains(form); i++) Thread.Sleep(100);
            Assert.DoesNotContain(form, OpenForms.All());

            string shown = null;
            Thread closer = new Thread(() =>
            {
                FormMessage message = WaitForForm<FormMessage>(before);
                shown = message.Message;
                message.Invoke(new MethodInvoker(message.Close));
            });
            closer.Start();
            FormMessage.Show("vbX", "The route was sent.");
            closer.Join(10000);
            Assert.Equal("The route was sent.", shown);

            Form own = new Form();
            own.Text = "own thread";
            FormThread thread = new FormThread(own);
            for (int i = 0; i < 100 && !own.IsHandleCreated; i++) Thread.Sleep(100);  // other classes' forms may be open
            thread.Dispose();
            for (int i = 0; i < 50 && !own.IsDisposed; i++) Thread.Sleep(100);
            Assert.True(own.IsDisposed);
        }

        // vbXComms' progress box holds its text, its bar and Cancel, which stops the task
        [Fact]
        public void ProcessBox_ShowsTextBarAndCancel()
        {
            Form[] before = OpenForms.All();
            Telveria.Protocol.ComIF.vbXComms comms = new Telveria.Protocol.ComIF.vbXComms();
            comms.ShowProcessMessage("Sending the route", true, 10);
            try
            {
                ProgressForm form = WaitForForm<ProgressForm>(before);
                Func<string, bool> shown = name => (bool)form.Invoke(new Func<bool>(() =>
                {
                    Control control = form.Controls.Find(name, true).Single();
                    return control.Visible && form.ClientRectangle.Contains(form.RectangleToClient(control.RectangleToScreen(control.ClientRectangle)));
                }));
                Assert.True(shown("lblDescription"));
                Assert.True(shown("progressBar"));
                Assert.True(shown("btnButton"));
                form.Invoke(new MethodInvoker(form.Controls.Find("btnButton", true).OfType<Button>().Single().PerformClick));
                Assert.True(comms.Cancelled);
            }
            finally
            {
                comms.HideProcessMessage();
            }
        }

        // the OS is told apart; keeping the system awake needs Windows' kernel32
        [Fact]
        public void OSInfo_AndDisableIdle_OnThisSystem()
        {
            if (Environment.OSVersion.Platform == PlatformID.Unix)
            {
                Assert.Equal(OSType.Unknown, OSInfo.getOSInfo());
                Assert.ThrowsAny<Exception>(() => new DisableIdle());
            }
            else
            {
                Assert.NotEqual(OSType.Unknown, OSInfo.getOSInfo());
                using (new DisableIdle()) { }
            }
        }
    }
}

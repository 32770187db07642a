/*
 * Opens the vbX screen capture window on its own STA thread over a VBPCIF connection to vbx. The
 * test waits until the window's vbXControler holds a screen image. It then presses a key through
 * the controller, checks the unit's current screen and memory, and closes the window, which must
 * also end the connection.
 */
using System;
using System.Linq;
using System.Net;
using System.Threading;
using System.Windows.Forms;
using Telveria.Common.UI.vbX;
using Telveria.Protocol.VBPC;
using Telveria.Protocol.VBPC.Network;
using Telveria.vbXComms.UI;
using Xunit;

namespace Telveria.Tests.VBPC
{
    public class ScreenViewerTests
    {
        // job 5: the screen capture window shows the unit's screen and memory, and its keypad presses the unit's keys
        [Fact]
        public void ScreenCapture_ShowsTheScreenAndPressesKeys()
        {
            using (VbxStandIn vbx = new VbxStandIn("--sn 5150"))
            {
                // Discovery broadcasts go to vbx's UDP port on loopback, so connecting by serial
                // finds only this unit.
                VBPCBroadcastIF.BroadcastEndPoint = new IPEndPoint(IPAddress.Loopback, vbx.UdpPort);
                VBPCIF connection = new VBPCIF();
                // LastError becomes the assertion message when the connection fails.
                Assert.True(connection.connect("5150", true), connection.LastError);

                vbXScreenCapture window = null;
                Thread ui = new Thread(() =>
                {
                    // The window and its controls belong to this thread. From here on the test
                    // reaches them only through Invoke.
                    window = new vbXScreenCapture(connection, true);
                    // as EditMerinoForm shows it; Application.Run's loop could outlive the closed window under Mono
                    // (its quit message lost) and take the X events that later tests' forms wait for
                    window.ShowDialog();
                    window.Dispose();
                });
                ui.SetApartmentState(ApartmentState.STA);
                ui.IsBackground = true;
                ui.Start();

                vbXControler viewer = null;
                // Polls for up to ten seconds until the controller inside panelScreen exists and
                // has received a screen image. The controller is looked up through Invoke because
                // the window belongs to the UI thread.
                for (int i = 0; i < 100 && (viewer == null || viewer.ScreenImage == null); i++)
                {
                    Thread.Sleep(100);
                    if (window != null && window.IsHandleCreated)
                        viewer = (vbXControler)window.Invoke(new Func<vbXControler>(() => window.Controls.Find("panelScreen", true)[0].Controls.OfType<vbXControler>().FirstOrDefault()));
                }
                Assert.NotNull(viewer.ScreenImage);
                // The controller also reads the unit's memory figures, and the available physical
                // memory must equal the value vbx reports.
                Assert.Equal(41943040, viewer.Memory.PhysicalAvailable);

                // The key press is sent on the UI thread. Afterwards the unit must report the
                // Folders screen, and the screen point 220,180 must map to the F1 button.
                window.Invoke(new MethodInvoker(() => viewer.Press(vb_Button_ID.Key4)));
                Assert.Equal(ScreenID.Folders, connection.GetCurrentScreen().CurrentScreenID);
                Assert.Equal(vb_Button_ID.VB_BUTTON_F1, VBPCEngine.GetButtonPress(connection, 220, 180));

                window.Invoke(new MethodInvoker(window.Close));
                // Closing ends ShowDialog, the thread disposes the window and exits, and the
                // window's close has also disconnected the connection.
                Assert.True(ui.Join(10000));
                Assert.True(window.IsDisposed);
                Assert.False(connection.isConnected);
            }
        }
    }
}

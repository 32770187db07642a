using System;
using System.Drawing;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Telveria.Common.UI.vbX;
using Telveria.Protocol.VBPC;
using Telveria.Protocol.VBPC.Network;
using Telveria.vbXComms.UI;
using Telveria.XMLExtensions;
using Xunit;

namespace Telveria.Tests.VBPC
{
    public class ScreenViewerTests
    {
        // the screen capture window shows the unit's screen and memory, and its keypad presses the unit's keys
        [Fact]
        public void ScreenCapture_ShowsTheScreenAndPressesKeys()
        {
            using (VbxStandIn vbx = new VbxStandIn("--sn 5150"))
            {
                VBPCBroadcastIF.BroadcastEndPoint = new IPEndPoint(IPAddress.Loopback, vbx.UdpPort);
                VBPCIF connection = new VBPCIF();
                Assert.True(connection.connect("5150", true), connection.LastError);

                vbXScreenCapture window = null;
                Thread ui = new Thread(() =>
                {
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
                for (int i = 0; i < 100 && (viewer == null || viewer.ScreenImage == null); i++)
                {
                    Thread.Sleep(100);
                    if (window != null && window.IsHandleCreated)
                        viewer = (vbXControler)window.Invoke(new Func<vbXControler>(() => window.Controls.Find("panelScreen", true)[0].Controls.OfType<vbXControler>().FirstOrDefault()));
                }
                Assert.NotNull(viewer.ScreenImage);
                Assert.Equal(41943040, viewer.Memory.PhysicalAvailable);

                window.Invoke(new MethodInvoker(() => viewer.Press(vb_Button_ID.Key4)));
                Assert.Equal(ScreenID.Folders, connection.GetCurrentScreen().CurrentScreenID);

                // at the window's default width Mode, Live and Save are on its tool strip, side by side
                Rectangle[] items = new Rectangle[0];
                for (int i = 0; i < 100 && items.Length < 3; i++)  // once the strip is laid out
                {
                    Thread.Sleep(i == 0 ? 0 : 100);
                    items = (Rectangle[])window.Invoke(new Func<Rectangle[]>(() =>
                    {
                        ToolStrip strip = (ToolStrip)window.Controls.Find("toolStripMain", true)[0];
                        return new[] { "comboBoxMode", "buttonStartLive", "buttonSaveCapture" }.Select(name => strip.Items[name])
                            .Where(item => item.Placement == ToolStripItemPlacement.Main).Select(item => item.Bounds).ToArray();
                    }));
                }
                Assert.Equal(3, items.Length);
                Assert.True(items[0].Right <= items[1].Left && items[1].Right <= items[2].Left);

                // a click on each drawn key (the host's image of it, a colour of its own) presses that key on the unit
                PictureBox picture = (PictureBox)viewer.Controls.Find("pictureBoxDevice", true)[0];
                window.Invoke(new MethodInvoker(() => viewer.OnImageDisplay += name =>
                {
                    Bitmap swatch = new Bitmap(53, 53);
                    using (Graphics g = Graphics.FromImage(swatch))
                        g.Clear(Color.FromArgb(10 * Array.FindIndex(VBPCEngine.KEYS, key => key.Key.ToString() == name), 250, 0));
                    return swatch;
                }));
                Point[] sum = new Point[VBPCEngine.KEYS.Length];
                int[] count = new int[sum.Length];
                for (int i = 0; i < 10 && count.Contains(0); i++)  // until a redraw with the host's images is seen
                {
                    Bitmap drawn = (Bitmap)window.Invoke(new Func<Bitmap>(() =>
                    {
                        window.Width += 1;  // redrawn
                        window.Width -= 1;
                        return new Bitmap(picture.BackgroundImage);
                    }));
                    sum = new Point[sum.Length];
                    count = new int[sum.Length];
                    for (int x = 0; x < drawn.Width; x++)
                        for (int y = 0; y < drawn.Height; y++)
                        {
                            Color pixel = drawn.GetPixel(x, y);
                            if (pixel.G != 250 || pixel.B != 0 || pixel.R % 10 != 0) continue;
                            sum[pixel.R / 10].Offset(x, y);
                            count[pixel.R / 10]++;
                        }
                    drawn.Dispose();
                }
                Assert.DoesNotContain(0, count);
                for (int i = 0; i < sum.Length; i++)
                {
                    MouseEventArgs click = new MouseEventArgs(MouseButtons.Left, 1, sum[i].X / count[i], sum[i].Y / count[i], 0);
                    window.Invoke(new MethodInvoker(() => typeof(Control).GetMethod("OnMouseDown", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(picture, new object[] { click })));
                    Assert.Equal(VBPCEngine.KEYS[i].Key, viewer.PreviousButtonPress);
                    connection.GetCurrentScreen();
                    Assert.Equal((int)VBPCEngine.KEYS[i].Key, VBXML.GetAddress(connection.CurrentScreenXml, "Control_REF_MCU")[0].IntValue);  // the stand-in's last key
                }

                window.Invoke(new MethodInvoker(window.Close));
                Assert.True(ui.Join(10000));
                Assert.True(window.IsDisposed);
                Assert.False(connection.isConnected);
            }
        }
    }
}

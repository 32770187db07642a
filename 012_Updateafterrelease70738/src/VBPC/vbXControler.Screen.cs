using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Telveria.Protocol.VBPC;

namespace Telveria.Common.UI.vbX
{
    /// <summary>
    /// The screen and keypad drawing of the viewer
    /// </summary>
    public partial class vbXControler
    {
        private readonly List<vb_Button_ID> _litButtons = new List<vb_Button_ID>();
        private Point _pressPoint = Point.Empty;

        /// <summary>turns the light of a key on or off, and redraws the keypad</summary>
        private void SetLightState(vb_Button_ID button, bool on)
        {
            bool changed = on ? !_litButtons.Contains(button) : _litButtons.Contains(button);
            if (on && changed) _litButtons.Add(button);
            if (!on) _litButtons.Remove(button);
            if (changed && this.IsHandleCreated) this.BeginInvoke(new MethodInvoker(ResetLightImage));
        }

        /// <summary>marks where the keypad was pressed (y from the picture's middle, as Mouse_Down looks keys up)</summary>
        private void MarkPressPoint(int x, int y, int width, int height)
        {
            _pressPoint = new Point(x, y);
            y += this.pictureBoxDevice.BackgroundImage.Height / 2;
            using (Graphics g = Graphics.FromImage(this.pictureBoxDevice.BackgroundImage))
            using (Brush mark = new SolidBrush(Color.Red))
            {
                g.FillEllipse(mark, x - width / 2, y - height / 2, width, height);
            }
            this.pictureBoxDevice.Invalidate();
        }

        /// <summary>draws the unit's picture at its size: each key (its name under its image) where Mouse_Down looks it up, lit keys framed</summary>
        private void ResetLightImage()
        {
            Size size = this.PanelDevice.Size.Width > 0 ? this.PanelDevice.Size : new Size(320, 500);
            this.pictureBoxDevice.Size = size;
            Bitmap device = new Bitmap(size.Width, size.Height);
            using (Graphics g = Graphics.FromImage(device))
            using (Pen light = new Pen(Color.Yellow, 3))
            using (Font font = new Font(FontFamily.GenericSansSerif, 6.5f))
            using (StringFormat centred = new StringFormat())
            {
                centred.Alignment = centred.LineAlignment = StringAlignment.Center;
                g.Clear(Color.DimGray);
                foreach (KeyValuePair<vb_Button_ID, Rectangle> key in VBPCEngine.KEYS)
                {
                    Rectangle at = key.Value;
                    at.Offset(0, size.Height / 2);
                    g.FillRectangle(Brushes.Gainsboro, at);
                    g.DrawString(key.Key.ToString().Replace("VB_BUTTON_", "").Replace('_', ' '), font, Brushes.Black, at, centred);
                    Image image = OnAnyImageDisplayCallback(key.Key.ToString()) ?? IconButtons.GetImage(key.Key);
                    if (image != null) g.DrawImage(image, at);
                    if (_litButtons.Contains(key.Key)) g.DrawRectangle(light, at);
                }
            }
            Image old = this.pictureBoxDevice.BackgroundImage;
            this.pictureBoxDevice.BackgroundImage = device;
            if (old != null) old.Dispose();
        }

        /// <summary>the connection read the screen: shows its image, lights and memory</summary>
        private void Connection_UpdateScreenEvent(VBPCCurrentScreenResponse screen)
        {
            if (_connection == null) return;
            _deviceXML = _connection.CurrentScreenXml;
            byte[] shot = _connection.ScreenShot();
            if (shot != null)
            {
                Image old = this.PanelText.BackgroundImage;
                this.PanelText.BackgroundImage = Image.FromStream(new MemoryStream(shot));
                if (old != null) old.Dispose();
            }
            if (_useScreenInfo) UpdateLights();

            vbXMemory memory = this.Memory;
            this.GroupBoxMem.Visible = _showMemory && memory.PhysicalTotal > 0;
            this.label2.Text = memory.PhysicalAvailable / 1024 + " kB";
            this.label4.Text = memory.VirtualAvailable / 1024 + " kB";
            this.label6.Text = memory.MemoryLoad + " %";

            if (_screenShotToClipBoard)
            {
                _screenShotToClipBoard = false;
                CopyToClipBoard();
            }
        }

        /// <summary>puts the picture with the screen set into it on the clipboard</summary>
        private void CopyToClipBoard(PictureBox picture)
        {
            using (Bitmap copy = new Bitmap(picture.Width, picture.Height))
            {
                this.PanelDevice.DrawToBitmap(copy, new Rectangle(0, 0, copy.Width, copy.Height));
                Clipboard.SetImage(copy);
            }
        }
    }
}

namespace Telveria.Common.UI.vbX
{
    /// <summary>an image for a key (by its name) that the host of the viewer supplies; null for the default</summary>
    public delegate System.Drawing.Image EventGetImageCallBack(string path);
}

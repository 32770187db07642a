/*
 * Holds a button ID together with a location and a center point. One constructor takes the center
 * directly, and the other derives it from a size.
 */
using System.Drawing;
using Telveria.Protocol.VBPC;

namespace ButtonLayouts
{
    internal struct ButtonLayout {
        public vb_Button_ID Button;
        public Point Location;
        public Point Center;

        public ButtonLayout(vb_Button_ID button, Point location, Point center) {
            Button = button;
            Location = location;
            Center = center;
        }
        public ButtonLayout(vb_Button_ID button, Point location, Size size) {
            Button = button;
            Location = location;
            // Subtracts the size from the location. For example, location (100,50) with size
            // (20,10) gives a center of (80,40).
            Center = new Point(location.X - size.Width, location.Y - size.Height);
        }

        public override string ToString() {
            // The W and H labels print Center.X and Center.Y.
            return string.Format("Light Button:{0} - (X:{1} Y:{2} W:{3} H:{4})",
                Button, Location.X, Location.Y, Center.X, Center.Y);
        }
    }
}

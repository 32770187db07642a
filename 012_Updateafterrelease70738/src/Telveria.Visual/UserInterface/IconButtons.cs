/*
 * Maps a button ID to an image stored in the Resources class. Four IDs are tied to fixed
 * resources. Every other ID is looked up by reflection as a public static property named after the
 * enum value, then, if that lookup throws, under the same name with "_up" added. Both methods
 * return null when neither lookup succeeds. GetImage also wraps its whole body in a catch, and
 * GetBitmap does not.
 */
using System.Drawing;
using System.Windows.Forms;
using Telveria.Protocol.VBPC;

namespace Telveria.Common.UI.vbX
{
    public static class IconButtons
    {

        public static Image GetImage(vb_Button_ID button) {
            try {
            // These flags select public static property getters, which is how the Resources class
            // exposes its images here.
            System.Reflection.BindingFlags flags = System.Reflection.BindingFlags.Public |
                                               System.Reflection.BindingFlags.Static |
                                               System.Reflection.BindingFlags.GetProperty;
            if (button == vb_Button_ID.VB_BUTTON_FILE_SHEETFEED) {
                return Properties.Resources.topage_up;
            } else if (button == vb_Button_ID.VB_BUTTON_FILE_SCANUP) {
                return Properties.Resources.topdf_up;
            } else if (button == vb_Button_ID.VB_BUTTON_F1) {
                return Properties.Resources.w1879_f1;
            } else if (button == vb_Button_ID.VB_BUTTON_F2) {
                return Properties.Resources.w1879_f2;
            }

            try {
                // A missing property, or a value that fails the cast, throws and leads to the
                // "_up" attempt. A property that exists but returns null is returned as-is,
                // without trying "_up".
                Image ret = (Image)typeof(global::Telveria.Common.UI.Properties.Resources).InvokeMember(button.ToString(), flags, null, null, null);
                return ret;
            }
            catch {
                try {
                    Image ret = (Image)typeof(global::Telveria.Common.UI.Properties.Resources).InvokeMember(button.ToString()+"_up", flags, null, null, null);
                    return ret;
                }
                catch {
                    return null;
                }
            }
            }
            catch {
                // Catches anything else thrown in the body, including errors from loading the four
                // fixed resources, and reports it as null.
                return null;
            }

        }

        /// <summary>
        /// Uses the same lookup as GetImage but casts to Bitmap. Without an outer catch, errors
        /// from the four fixed resources reach the caller.
        /// </summary>
        public static Bitmap GetBitmap(vb_Button_ID button) {
            System.Reflection.BindingFlags flags = System.Reflection.BindingFlags.Public |
                                   System.Reflection.BindingFlags.Static |
                                   System.Reflection.BindingFlags.GetProperty;
            if (button == vb_Button_ID.VB_BUTTON_FILE_SHEETFEED) {
                return Properties.Resources.topage_up;
            }
            else if (button == vb_Button_ID.VB_BUTTON_FILE_SCANUP) {
                return Properties.Resources.topdf_up;
            }
            else if (button == vb_Button_ID.VB_BUTTON_F1) {
                return Properties.Resources.w1879_f1;
            }
            else if (button == vb_Button_ID.VB_BUTTON_F2) {
                return Properties.Resources.w1879_f2;
            }
            try {
                Bitmap ret = (Bitmap)typeof(global::Telveria.Common.UI.Properties.Resources).InvokeMember(button.ToString(), flags, null, null, null);
                return ret;
            }
            catch {
                try {
                    Bitmap ret = (Bitmap)typeof(global::Telveria.Common.UI.Properties.Resources).InvokeMember(button.ToString()+ "_up", flags, null, null, null);
                    return ret;
                }
                catch {
                    return null;
                }
            }
        }

    }
}

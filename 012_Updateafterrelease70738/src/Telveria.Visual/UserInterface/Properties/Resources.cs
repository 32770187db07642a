/*
 * Gives typed access to bitmaps stored as resources of this assembly under the base name
 * Telveria.Common.UI.Properties.Resources. One ResourceManager is created on first use and shared.
 * Every image property asks it for the object of its own name, using the culture held in Culture,
 * and casts the result to Bitmap.
 */
namespace Telveria.Common.UI.Properties
{
    /// <summary>
    /// The images of the vbX keypad buttons (Resources.resx beside this file)
    /// </summary>
    internal class Resources
    {
        /// <summary>
        /// Both are shared by all properties; the manager stays null until ResourceManager is first
        /// read.
        /// </summary>
        private static System.Resources.ResourceManager resourceMan;
        private static System.Globalization.CultureInfo resourceCulture;

        /// <summary>
        /// Created on first read and reused afterwards, so the resources are only opened when an
        /// image is first asked for.
        /// </summary>
        internal static System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                    resourceMan = new System.Resources.ResourceManager("Telveria.Common.UI.Properties.Resources", typeof(Resources).Assembly);
                return resourceMan;
            }
        }

        /// <summary>
        /// Stays null unless set, and then the lookup uses the current UI culture. Setting it
        /// changes the lookup for every later image read in this class.
        /// </summary>
        internal static System.Globalization.CultureInfo Culture
        {
            get { return resourceCulture; }
            set { resourceCulture = value; }
        }

        /// <summary>
        /// The string passed to GetObject selects the resource, not the property name, so renaming
        /// a property leaves the lookup unchanged. A name missing from the resources yields null,
        /// because GetObject returns null and casting null keeps it null.
        /// </summary>
        public static System.Drawing.Bitmap topage_up
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("topage_up", resourceCulture); }
        }

        public static System.Drawing.Bitmap topdf_up
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("topdf_up", resourceCulture); }
        }

        public static System.Drawing.Bitmap w1879_f1
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("w1879_f1", resourceCulture); }
        }

        public static System.Drawing.Bitmap w1879_f2
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("w1879_f2", resourceCulture); }
        }

        /// <summary>
        /// Each VB_BUTTON_ property follows the same pattern: a new GetObject call on every read,
        /// with a name matching the property.
        /// </summary>
        public static System.Drawing.Bitmap VB_BUTTON_THIS_FORM
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("VB_BUTTON_THIS_FORM", resourceCulture); }
        }

        public static System.Drawing.Bitmap VB_BUTTON_SCREEN_SHOT
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("VB_BUTTON_SCREEN_SHOT", resourceCulture); }
        }

        public static System.Drawing.Bitmap VB_BUTTON_FILE_PAGE_UP
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("VB_BUTTON_FILE_PAGE_UP", resourceCulture); }
        }

        public static System.Drawing.Bitmap VB_BUTTON_FILE_PAGE_DOWN
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("VB_BUTTON_FILE_PAGE_DOWN", resourceCulture); }
        }

        public static System.Drawing.Bitmap VB_BUTTON_FILE_SCANUP
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("VB_BUTTON_FILE_SCANUP", resourceCulture); }
        }

        public static System.Drawing.Bitmap VB_BUTTON_FILE_SCANDOWN
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("VB_BUTTON_FILE_SCANDOWN", resourceCulture); }
        }

        public static System.Drawing.Bitmap VB_BUTTON_FILE_SHEETFEED
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("VB_BUTTON_FILE_SHEETFEED", resourceCulture); }
        }

        /// <summary>
        /// A resource that exists but is not a bitmap makes this cast throw InvalidCastException
        /// when the property is read.
        /// </summary>
        public static System.Drawing.Bitmap VB_BUTTON_F1
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("VB_BUTTON_F1", resourceCulture); }
        }

        public static System.Drawing.Bitmap VB_BUTTON_F2
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("VB_BUTTON_F2", resourceCulture); }
        }

        public static System.Drawing.Bitmap VB_BUTTON_CURRENT_FOL_UP
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("VB_BUTTON_CURRENT_FOL_UP", resourceCulture); }
        }

        public static System.Drawing.Bitmap VB_BUTTON_CURRENT_FOL_DOWN
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("VB_BUTTON_CURRENT_FOL_DOWN", resourceCulture); }
        }

        public static System.Drawing.Bitmap VB_BUTTON_CONSOLE
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("VB_BUTTON_CONSOLE", resourceCulture); }
        }

        public static System.Drawing.Bitmap VB_BUTTON_BREAK
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("VB_BUTTON_BREAK", resourceCulture); }
        }

        public static System.Drawing.Bitmap VB_BUTTON_MAIN_MENU
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("VB_BUTTON_MAIN_MENU", resourceCulture); }
        }

        public static System.Drawing.Bitmap VB_BUTTON_SETUP
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("VB_BUTTON_SETUP", resourceCulture); }
        }

        /// <summary>
        /// Last of the keypad images. Adding another needs a resource entry of that name as well as
        /// a property here.
        /// </summary>
        public static System.Drawing.Bitmap VB_BUTTON_FAX_START
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("VB_BUTTON_FAX_START", resourceCulture); }
        }
    }
}

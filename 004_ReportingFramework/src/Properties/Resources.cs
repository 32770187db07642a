/*
 * Supplies the Advanced Reporter's named toolbar, menu and priority images as static properties
 * that all return a blank bitmap from Placeholder.
 */
using System.Drawing;

namespace Telveria.ReportingFramework.Properties
{
    /// <summary>
    /// Toolbar, menu and priority images of the Advanced Reporter. The original art is not in the
    /// repository: each image is a blank 16x16 placeholder.
    /// </summary>
    internal class Resources
    {
        /// <summary>
        /// Each call builds a new 16x16 bitmap with no cached copy, so every property read gives a
        /// distinct object the caller must dispose, and images compared by reference never match.
        /// </summary>
        private static Bitmap Placeholder()
        {
            // The two-argument constructor uses 32-bit ARGB with all pixels zero, so the image is
            // fully transparent.
            return new Bitmap(16, 16);
        }

        internal static Bitmap Calendar_scheduleHS { get { return Placeholder(); } }
        internal static Bitmap Copy { get { return Placeholder(); } }
        internal static Bitmap CopyFolder { get { return Placeholder(); } }
        internal static Bitmap Delete { get { return Placeholder(); } }
        internal static Bitmap Filter2HS { get { return Placeholder(); } }
        internal static Bitmap Font_Size { get { return Placeholder(); } }
        internal static Bitmap MoveToFolder { get { return Placeholder(); } }
        internal static Bitmap Paste { get { return Placeholder(); } }
        internal static Bitmap PrintHS { get { return Placeholder(); } }
        internal static Bitmap PrintPreviewHS { get { return Placeholder(); } }
        internal static Bitmap PrintSetupHS { get { return Placeholder(); } }
        internal static Bitmap PublishPlan { get { return Placeholder(); } }
        internal static Bitmap Save { get { return Placeholder(); } }
        internal static Bitmap XMLFileHS { get { return Placeholder(); } }
        /// <summary>
        /// _0 to _5 are six distinct properties yet return identical content, so nothing in the
        /// images tells the priorities apart.
        /// </summary>
        internal static Bitmap _0 { get { return Placeholder(); } }
        internal static Bitmap _1 { get { return Placeholder(); } }
        internal static Bitmap _2 { get { return Placeholder(); } }
        internal static Bitmap _3 { get { return Placeholder(); } }
        internal static Bitmap _4 { get { return Placeholder(); } }
        internal static Bitmap _5 { get { return Placeholder(); } }
        internal static Bitmap database { get { return Placeholder(); } }
    }
}

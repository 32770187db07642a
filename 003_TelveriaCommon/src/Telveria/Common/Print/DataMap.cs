/*
 * Pairs an integer index with display text, and can also hold nested color and paper option lists
 * of the same type or double and integer sizes. Each constructor assigns every field and leaves
 * the parts it does not take at null or zero.
 */
#region using directives

using System;

#endregion

namespace Telveria.Common.Print
{
    public struct DataMap
    {
        public int Index;
        public string Display;
        /// <summary>
        /// Null unless given to the four-argument constructor, which lets one entry list its own
        /// sub-choices.
        /// </summary>
        public DataMap[] ColorOptions;
        public DataMap[] PaperOptions;
        /// <summary>
        /// Only the six-argument constructor sets these and the integer sizes below; the other
        /// constructors leave them at zero.
        /// </summary>
        public double DWidth, DHeight;
        public int Width, Height;

        public DataMap(int idx, string dsp)
        {
            Index = idx;
            Display = dsp;
            ColorOptions = null;
            PaperOptions = null;
            DWidth = DHeight = 0.0;
            Width = Height = 0;
        }

        public DataMap(int idx, string dsp, double dWidth, double dHeight, int width, int height)
        {
            Index = idx;
            Display = dsp;
            ColorOptions = null;
            PaperOptions = null;
            DWidth = dWidth;
            DHeight = dHeight;
            Width = width;
            Height = height;
        }

        public DataMap(int idx, string dsp, DataMap[] colorOptions, DataMap[] paperOptions)
        {
            Index = idx;
            Display = dsp;
            ColorOptions = colorOptions;
            PaperOptions = paperOptions;
            DWidth = DHeight = 0.0;
            Width = Height = 0;
        }
    }
}

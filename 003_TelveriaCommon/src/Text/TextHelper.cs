using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using System.Text.RegularExpressions;

namespace Telveria.Common.Text {
    public static class TextHelper {
        private static Bitmap _EmptyBitMap = null;
        private static volatile Graphics _LocalGraphic = null;

        public static void Dispose() {
            if (_EmptyBitMap != null) {
                _EmptyBitMap.Dispose();
                _EmptyBitMap = null;
            }
            if (_LocalGraphic != null) {
                _LocalGraphic.Dispose();
                _LocalGraphic = null;
            }
        }
        /// <summary>
        /// Get the height of a line of text in the given font
        /// </summary>
        /// <param name="xFont">The Font to use</param>
        /// <returns>returns the text line height</returns>
        public static int TextHeight(Font xFont) {
            return (int)(TextHelper.TextSize("ABCDEFGHIJKLMNOPQRSTUVWXYZ1234567890", xFont).Height) + 2;
        }
        /// <summary>
        /// Get the size of a text box of the given text
        /// </summary>
        /// <param name="s">The text to return the size of text box</param>
        /// <param name="xFont">The Font to use</param>
        /// <returns>returns the text box size</returns>
        public static SizeF TextSize(string s, Font xFont) {
            //reset the bit maps if necessary
            if (_EmptyBitMap == null) {
                _EmptyBitMap = new Bitmap(1, 1);
            }
            if (_LocalGraphic == null) {
                lock (_EmptyBitMap) {
                    if (_LocalGraphic == null) {
                        _LocalGraphic = Graphics.FromImage(_EmptyBitMap);
                    }
                }
            }
            //check the bit map to get the sizes
            SizeF tmp;
            try {
                tmp = _LocalGraphic.MeasureString(s, xFont);
            } catch {
                if (!string.IsNullOrEmpty(s)) {
                    tmp = new SizeF(s.Length * 10, 16);
                } else {
                    tmp = new SizeF(0, 20);
                }
            }
            //return the correct size
            return tmp;
        }
        /// <summary>
        /// Get the number of lines the original text will use when re-formatted
        /// </summary>
        /// <param name="orginalText">The original text that should be formatted</param>
        /// <param name="ctrlWidth">The control width of the control to put the text in</param>
        /// <param name="font">The font that will be used (necessary for text size calculations)</param>
        /// <returns>Returns the number of lines the text should use</returns>
        public static int GetNumberOfLines(string orginalText, int ctrlWidth, Font font) {
            int maxWith;
            return GetNumberOfLines(orginalText, ctrlWidth, font, out maxWith);
        }
        /// <summary>
        /// Get the number of lines the original text will use when re-formatted
        /// </summary>
        /// <param name="orginalText">The original text that should be formatted</param>
        /// <param name="ctrlWidth">The control width of the control to put the text in</param>
        /// <param name="font">The font that will be used (necessary for text size calculations)</param>
        /// <param name="maxWidth">the maximum width of the longest line</param>
        /// <returns>Returns the number of lines the text should use</returns>
        public static int GetNumberOfLines(string orginalText, int ctrlWidth, Font font, out int maxWidth) {
            double sizeTemp = 0;
            int lines = 0;
            string line = null;
            int lastStop = 0;
            maxWidth = 0;

            if (orginalText == null) {
                return 0;
            }
            try {
                do {
                    int stop = orginalText.IndexOf('\n', lastStop);
                    if (stop >= 0) {
                        line = orginalText.Substring(lastStop, (stop - lastStop));
                        lastStop = stop + 1;
                    } else {
                        line = orginalText.Substring(lastStop);
                        lastStop = -1;
                    }
                    SizeF totSize = TextHelper.TextSize(line, font);
                    float totalWidth = totSize.Width;
                    if (totalWidth >= ctrlWidth - 1) {
                        int nn0 = 0;
                        int lineStart = 0;
                        if (lastStop > 0 && totalWidth > maxWidth)
                            maxWidth = (int)totalWidth;
                        int nn1 = line.IndexOf(" ", nn0);
                        int nn2 = line.IndexOf("-", nn0);
                        if (nn1 < 0) {
                            nn1 = nn2;
                        } else if (nn2 >= 0 && nn2 < nn1) {
                            nn1 = nn2;
                        }
                        while (nn1 > 0) {
                            SizeF lineSize = TextHelper.TextSize(line.Substring(lineStart, nn1 - lineStart), font);
                            sizeTemp = lineSize.Width;
                            if (sizeTemp >= ctrlWidth - 1) {
                                lines++;
                                lineStart = nn0;
                            }
                            nn0 = nn1 + 1;
                            nn1 = line.IndexOf(" ", nn0);
                            nn2 = line.IndexOf("-", nn0);
                            if (nn1 < 0) {
                                nn1 = nn2;
                            } else if (nn2 >= 0 && nn2 < nn1) {
                                nn1 = nn2;
                            }

                        }
                        SizeF remainderSize = TextHelper.TextSize(line.Substring(lineStart), font);
                        sizeTemp = remainderSize.Width;
                        if (sizeTemp >= ctrlWidth - 1) {
                            lines++;
                        }
                    } else if (totalWidth > 0) {
                        if (totalWidth > maxWidth)
                            maxWidth = (int)totalWidth;
                    }
                    lines++;

                } while (lastStop >= 0);
            } catch {
                SizeF tempSize = TextHelper.TextSize(orginalText, font);
                sizeTemp = tempSize.Width;
                if (sizeTemp > maxWidth)
                    maxWidth = (int)sizeTemp;
                lines = (int)((sizeTemp / ctrlWidth) + 1);
            }

            return lines;
        }
        public static List<String> GetLines(string orgText, int ctrlWidth, int initialWidth, Font font) {
            List<String> lines = new List<string>();
            double sizeTemp = 0;
            string line = null;
            int lastWidth = initialWidth;
            int lastStop = 0;

            if (orgText == null) {
                return lines;
            }
            try {
                do {
                    int stop = orgText.IndexOf('\n', lastStop);
                    if (stop >= 0) {
                        line = orgText.Substring(lastStop, (stop - lastStop));
                        lastStop = stop + 1;
                    } else {
                        line = orgText.Substring(lastStop);
                        lastStop = -1;
                    }
                    SizeF totSize = TextHelper.TextSize(line, font);
                    if (totSize.Width >= lastWidth) {
                        int nn0 = 0;
                        int lineStart = 0;
                        int nn1 = line.IndexOf(" ", nn0);
                        int nn2 = line.IndexOf("-", nn0);
                        if (nn1 < 0) {
                            nn1 = nn2;
                        } else if (nn2 >= 0 && nn2 < nn1) {
                            nn1 = nn2;
                        }
                        while (nn1 > 0) {
                            sizeTemp = TextHelper.TextSize(line.Substring(lineStart, nn1 - lineStart), font).Width;
                            if (sizeTemp >= lastWidth) {
                                lines.Add(line.Substring(lineStart, nn0 - lineStart));
                                lastWidth = ctrlWidth;
                                lineStart = nn0;
                            }
                            nn0 = nn1 + 1;
                            nn1 = line.IndexOf(" ", nn0);
                            nn2 = line.IndexOf("-", nn0);
                            if (nn1 < 0) {
                                nn1 = nn2;
                            } else if (nn2 >= 0 && nn2 < nn1) {
                                nn1 = nn2;
                            }
                        }
                        sizeTemp = TextHelper.TextSize(line.Substring(lineStart), font).Width;
                        if (sizeTemp >= lastWidth) {
                            lines.Add(line.Substring(lineStart, nn0 - lineStart));
                            lastWidth = ctrlWidth;
                            lineStart = nn0;
                        }
                        lines.Add(line.Substring(lineStart));
                        lastWidth = ctrlWidth;
                    } else {
                        lines.Add(line);
                        lastWidth = ctrlWidth;
                    }
                } while (lastStop >= 0);
            } catch {
                lines.Add(orgText);
            }

            return lines;
        }
        /// <summary>
        /// Insert Carriage Returns to as the original text will fit in the given control width of the given font
        /// </summary>
        /// <param name="orginalText">The text to re-format</param>
        /// <param name="ctrlWidth">The width of the control to put the text in</param>
        /// <param name="font">The font to use (necessary for text size calculations)</param>
        /// <returns>Returns the text formatted correctly</returns>
        public static string InsertCarriageReturns(string orginalText, int ctrlWidth, Font font) {
            StringBuilder build = new StringBuilder();
            double sizeTemp = 0;
            string line = null;
            int lastStop = 0;

            if (orginalText == null) {
                return build.ToString();
            }
            try {
                do {
                    int stop = orginalText.IndexOf('\n', lastStop);
                    if (stop >= 0) {
                        line = orginalText.Substring(lastStop, (stop - lastStop));
                        lastStop = stop + 1;
                    } else {
                        line = orginalText.Substring(lastStop);
                        lastStop = -1;
                    }
                    SizeF totSize = TextHelper.TextSize(line, font);
                    if (totSize.Width >= ctrlWidth) {
                        int nn0 = 0;
                        int lineStart = 0;
                        int nn1 = line.IndexOf(" ", nn0);
                        int nn2 = line.IndexOf("-", nn0);
                        if (nn1 < 0) {
                            nn1 = nn2;
                        } else if (nn2 >= 0 && nn2 < nn1) {
                            nn1 = nn2;
                        }
                        while (nn1 > 0) {
                            SizeF lineSize = TextHelper.TextSize(line.Substring(lineStart, nn1 - lineStart), font);
                            sizeTemp = lineSize.Width;
                            if (sizeTemp >= ctrlWidth) {
                                build.Append(line.Substring(lineStart, nn0 - lineStart));
                                build.Append("\n");
                                lineStart = nn0;
                            }
                            nn0 = nn1 + 1;
                            nn1 = line.IndexOf(" ", nn0);
                            nn2 = line.IndexOf("-", nn0);
                            if (nn1 < 0) {
                                nn1 = nn2;
                            } else if (nn2 >= 0 && nn2 < nn1) {
                                nn1 = nn2;
                            }

                        }
                        SizeF remainderSize = TextHelper.TextSize(line.Substring(lineStart), font);
                        sizeTemp = remainderSize.Width;
                        if (sizeTemp >= ctrlWidth) {
                            build.Append(line.Substring(lineStart, nn0 - lineStart));
                            build.Append("\n");
                            lineStart = nn0;
                        }
                        build.Append(line.Substring(lineStart));
                    } else {
                        build.Append(line);
                    }
                    if (lastStop >= 0) {
                        build.Append("\n");
                    }
                } while (lastStop >= 0);
            } catch {
                build.Append(orginalText);
            }

            return build.ToString();
        }

        /// <summary>
        /// Convert the size of a file in bytes to format k for K bytes or M for Megabytes
        /// </summary>
        /// <param name="sizeInBytes">The size in bytes of a file</param>
        /// <returns>The size in Megabytes or Kbytes</returns>
        public static string ConvertSize(int sizeInBytes) {
            if (sizeInBytes < 1024) {
                return string.Format("{0}", sizeInBytes);
            } else {
                int sizeInK = sizeInBytes / 1024;
                if (sizeInK < 1024) {
                    return string.Format("{0}k", (int)(sizeInBytes / 1024));
                } else {
                    int sizeInM = (int)(sizeInBytes / (1024 * 1024));
                    return string.Format("{0}M", sizeInM);
                }
            }
        }
        /// <summary>
        /// Simpler and cleaner way of doing a one shot comparison
        /// </summary>
        /// <param name="x">First string</param>
        /// <param name="y">Second string</param>
        /// <returns>The comparison</returns>
        public static int NaturalComparer(String x, String y) {
            using (NaturalComparer cmp = new NaturalComparer()) {
                return cmp.Compare(x, y);
            }
        }
    }
    /// <summary>
    /// This class provides a object to use for sorting that does string sorting properly compared to
    /// a simple string compare.  This will handle sorting Op5.9 > Op40.9 whereas a strcmp will think 
    /// Op40.9 is first due to the '4', as well as make sure 5.10 is a larger revision
    /// </summary>
    public class NaturalComparer : Comparer<String>, IDisposable {

        private Dictionary<String, string[]> _Table;

        public NaturalComparer() {
            _Table = new Dictionary<string, string[]>();
        }
        /// <summary>
        /// Make sure to clear the table on disposal
        /// </summary>
        public void Dispose() {
            _Table.Clear();
            _Table = null;
        }
        /// <summary>
        /// compares the two objects
        /// </summary>
        /// <param name="x">one of the objects to compare</param>
        /// <param name="y">the other object to compare</param>
        /// <returns></returns>
        public override int Compare(String x, String y) {
            if (x == y)
                return 0;

            string[] xparsed;
            if (!_Table.TryGetValue(x, out xparsed)) {
                xparsed = Regex.Split(x.Replace(" ", ""), "([0-9]+)");
                _Table.Add(x, xparsed);
            }
            string[] yparsed;
            if (!_Table.TryGetValue(y, out yparsed)) {
                yparsed = Regex.Split(y.Replace(" ", ""), "([0-9]+)");
                _Table.Add(y, yparsed);
            }

            for (int i = 0; i < xparsed.Length && i < yparsed.Length; i++) {
                if (xparsed[i] != yparsed[i])
                    return PartCompare(xparsed[i], yparsed[i]);
            }
            if (yparsed.Length > xparsed.Length)
                return -1;
            if (xparsed.Length > yparsed.Length)
                return 1;
            return 0;
        }
        /// <summary>
        /// This function does the comparison for the intermediate parsed strings
        /// </summary>
        /// <param name="left">First string</param>
        /// <param name="right">Second string</param>
        /// <returns></returns>
        private static int PartCompare(String left, String right) {
            try {
                int l = Convert.ToInt32(left);
                int r = Convert.ToInt32(right);
                return l.CompareTo(r);
            } catch {
                return left.CompareTo(right);
            }
        }
    }
}

/*
 * A plain value type holding printer, paper, margin and page-range settings as public fields.
 * Assignment copies every field, and network_path is null in a default-constructed value.
 */
using System;

namespace Telveria.Common.Print
{
    public struct PrintInfo
    {
        public int printer;
        public int port;
        public int paper;
        public int paper_width;
        public int paper_height;
        public int color_mode;
        public bool portrait;
        public bool draft_mode;
        public int left_margin;
        public int top_margin;
        public int right_margin;
        public int bottom_margin;
        public int start_page;
        public int end_page;
        public String network_path;
    }
}

/*
 * Form implementing IProgressFeedback with one label and one progress bar per level, stacked 52
 * pixels apart. The public constructor makes one level, and ProgressDialog_Level2 calls the
 * protected constructor for two. Every interface method checks the level against the number of
 * bars. Calls for an unsupported level change nothing and read back 0 or an empty string, so code
 * written for two levels can drive a one-level dialog. Each setter calls Refresh so the change is
 * painted at once rather than when the message loop next runs.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Telveria.ReportingFramework
{
    /// <summary>
    /// Modeless progress window with one level (a text and a bar) that long report operations
    /// (mark, move, copy, delete) report to through IProgressFeedback.
    /// </summary>
    public class ProgressDialog_Level1 : Form, IProgressFeedback
    {
        /// <summary>
        /// Both arrays have one entry per level, and the same index addresses the label and bar of
        /// a level.
        /// </summary>
        private Label[] _labels;
        private ProgressBar[] _bars;

        public ProgressDialog_Level1()
            : this(1)
        {
        }

        protected ProgressDialog_Level1(int levels)
        {
            _labels = new Label[levels];
            _bars = new ProgressBar[levels];

            this.Text = "Please wait...";
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.ControlBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            // The height is 16 plus 52 pixels per level: 68 for one level and 120 for two.
            this.ClientSize = new Size(400, 16 + levels * 52);

            for (int level = 0; level < levels; level++)
            {
                _labels[level] = new Label();
                _labels[level].Location = new Point(12, 8 + level * 52);
                _labels[level].Size = new Size(376, 18);
                _labels[level].Name = "lblLevel" + level;

                _bars[level] = new ProgressBar();
                _bars[level].Location = new Point(12, 28 + level * 52);
                _bars[level].Size = new Size(376, 20);
                _bars[level].Name = "pbLevel" + level;

                this.Controls.Add(_labels[level]);
                this.Controls.Add(_bars[level]);
            }
        }

        /// <summary>
        /// Valid levels run from 0 to one less than the number of bars.
        /// </summary>
        private bool Supported(int level)
        {
            return level >= 0 && level < _bars.Length;
        }

        public int GetMax(int level)
        {
            return Supported(level) ? _bars[level].Maximum : 0;
        }

        public void SetMax(int level, int value)
        {
            if (Supported(level))
            {
                // Negative maxima become 0, because ProgressBar.Maximum rejects values below zero.
                _bars[level].Maximum = Math.Max(value, 0);
                _bars[level].Refresh();
            }
        }

        public String GetText(int level)
        {
            return Supported(level) ? _labels[level].Text : String.Empty;
        }

        public void SetText(int level, String text)
        {
            if (Supported(level))
            {
                _labels[level].Text = text;
                _labels[level].Refresh();
            }
        }

        public int GetCurrent(int level)
        {
            return Supported(level) ? _bars[level].Value : 0;
        }

        public void Increment(int level)
        {
            IncrementBy(level, 1);
        }

        public void IncrementBy(int level, int value)
        {
            if (Supported(level))
            {
                // The value is capped at Maximum, since a ProgressBar throws when Value exceeds
                // it. For example, with Maximum 10 and Value 9, IncrementBy 5 sets 10.
                _bars[level].Value = Math.Min(_bars[level].Maximum, _bars[level].Value + value);
                _bars[level].Refresh();
            }
        }

        public void Reset(int level)
        {
            if (Supported(level))
            {
                _bars[level].Value = 0;
                _bars[level].Refresh();
            }
        }

        /// <summary>
        /// Returns 1 for this class and 2 for ProgressDialog_Level2.
        /// </summary>
        public int SupportedLevels()
        {
            return _bars.Length;
        }
    }

    /// <summary>
    /// Progress window with two levels: the whole operation (level 0) and the current step
    /// (level 1), used by publish, backup and restore.
    /// </summary>
    public class ProgressDialog_Level2 : ProgressDialog_Level1
    {
        /// <summary>
        /// Level 0 sits on top and level 1 directly below it.
        /// </summary>
        public ProgressDialog_Level2()
            : base(2)
        {
        }
    }
}

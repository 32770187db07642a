/*
 * Backup settings dialog whose data goes through two properties and no event handlers. The caller
 * sets LastBackupTime to fill the status label. It writes BackupInterval to preset a whole-day
 * spinner that runs from 1 to 365 and starts at 7. After ShowDialog returns OK, it reads
 * BackupInterval back. OK and Cancel close the form through their DialogResult values.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Telveria.ReportingFramework.GUI
{
    /// <summary>
    /// Shows when the report database was last backed up and sets how often (in days) a backup is due.
    /// </summary>
    internal class BackupOptions : Form
    {
        private Label lblLastBackup;
        private Label lblInterval;
        private NumericUpDown nudInterval;
        private Button btnOK;
        private Button btnCancel;

        public BackupOptions()
        {
            this.lblLastBackup = new Label();
            this.lblInterval = new Label();
            this.nudInterval = new NumericUpDown();
            this.btnOK = new Button();
            this.btnCancel = new Button();

            // This label has no text until LastBackupTime is set.
            this.lblLastBackup.Name = "lblLastBackup";
            this.lblLastBackup.Location = new Point(12, 12);
            this.lblLastBackup.Size = new Size(300, 20);

            this.lblInterval.Text = "Remind me to back up every (days):";
            this.lblInterval.Location = new Point(12, 44);
            this.lblInterval.Size = new Size(220, 20);

            this.nudInterval.Name = "nudInterval";
            this.nudInterval.Minimum = 1;
            this.nudInterval.Maximum = 365;
            this.nudInterval.Value = 7;
            this.nudInterval.Location = new Point(240, 42);
            this.nudInterval.Size = new Size(72, 20);

            this.btnOK.Name = "btnOK";
            this.btnOK.Text = "OK";
            this.btnOK.DialogResult = DialogResult.OK;
            this.btnOK.Location = new Point(156, 80);
            this.btnOK.Size = new Size(75, 23);

            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Text = "Cancel";
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(237, 80);
            this.btnCancel.Size = new Size(75, 23);

            this.Text = "Backup Options";
            this.Name = "BackupOptions";
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.ClientSize = new Size(324, 115);
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.Controls.AddRange(new Control[] { this.lblLastBackup, this.lblInterval, this.nudInterval, this.btnOK, this.btnCancel });
        }

        /// <summary>
        /// Write-only. DateTime.MinValue stands for "never backed up". Any other value is shown as
        /// year-month-day and 24-hour hours:minutes.
        /// </summary>
        public DateTime LastBackupTime
        {
            set
            {
                if (value == DateTime.MinValue)
                    lblLastBackup.Text = "The database has never been backed up.";
                else
                    lblLastBackup.Text = String.Format("Last backup: {0:yyyy-MM-dd HH:mm}", value);
            }
        }

        public TimeSpan BackupInterval
        {
            // The spinner holds whole days, so a value of 7 returns a TimeSpan of exactly 7 days.
            get { return TimeSpan.FromDays((double)nudInterval.Value); }
            // The value is rounded and clamped to 1..365 before it is assigned, because a
            // NumericUpDown throws ArgumentOutOfRangeException outside Minimum and Maximum. For
            // example, 36 hours is 1.5 days, which rounds to 2. Math.Round rounds halves to even,
            // so 2.5 days also gives 2. A value of 0.4 days rounds to 0 and is raised to 1, and
            // 400 days becomes 365.
            set { nudInterval.Value = Math.Max(nudInterval.Minimum, Math.Min(nudInterval.Maximum, (decimal)Math.Round(value.TotalDays))); }
        }
    }
}

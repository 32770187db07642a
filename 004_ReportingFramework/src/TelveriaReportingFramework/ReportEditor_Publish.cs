/*
 * Publish options dialog built in code. The caller runs Init with the priority levels, a level
 * cap, whether a group was given and a default folder, then shows the dialog. Afterwards it reads
 * the internal controls and the Priority and OutputLocation properties. Init keeps the allowed
 * levels in a list keyed and ordered like the combo box entries, so Priority can map the selected
 * index back to a level key. Publish closes the dialog with OK only when the output folder exists.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace Telveria.ReportingFramework
{
    /// <summary>
    /// Publish dialog: which reports of the service provider groups to publish (the selection,
    /// all, those above a priority, or the top 20), the format, the styles, whether to add the
    /// summary, lock the published reports or include incomplete ones, and the output folder.
    /// </summary>
    internal class ReportEditor_Publish : Form
    {
        internal ComboBox cmbFormat;
        internal RadioButton rbtnSelection;
        internal RadioButton rbtnAll;
        internal RadioButton rbtnPriority;
        internal RadioButton rbtnTop20;
        internal ComboBox cmbPriority;
        internal CheckBox chkIndividualStyles;
        internal CheckBox chkIncludeSummary;
        internal CheckBox chkLock;
        internal CheckBox chkIncomplete;
        internal TextBox txtOutputLocation;
        internal Button btnBrowse;
        internal Button btnOK;
        internal Button btnCancel;

        /// <summary>
        /// Both this list and cmbPriority are filled in one pass over the key-ordered input, so
        /// index i of the combo box is Keys[i] here.
        /// </summary>
        private SortedList<int, string> _priorityLevels = new SortedList<int, string>();

        public ReportEditor_Publish()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Fills the dialog: the priority levels below maxLevels can be chosen as a threshold; without
        /// a group only the selected reports can be published.
        /// </summary>
        internal void Init(int maxLevels, bool noGroupGiven, SortedList<int, string> priorityLevels, string folder)
        {
            _priorityLevels.Clear();
            cmbPriority.Items.Clear();
            // Only levels below maxLevels are offered. With keys 0 to 4 and maxLevels 3, keys 0, 1
            // and 2 appear.
            foreach (KeyValuePair<int, string> level in priorityLevels)
                if (level.Key < maxLevels)
                {
                    _priorityLevels.Add(level.Key, level.Value);
                    cmbPriority.Items.Add(level.Value);
                }
            // The first level is preselected. With no levels the combo box stays empty and the
            // priority option is disabled below.
            if (cmbPriority.Items.Count > 0)
                cmbPriority.SelectedIndex = 0;

            // Without a group only "Selected reports" is enabled and checked. With a group it is
            // disabled and "All reports" is checked.
            rbtnSelection.Checked = noGroupGiven;
            rbtnAll.Checked = !noGroupGiven;
            rbtnAll.Enabled = !noGroupGiven;
            rbtnPriority.Enabled = !noGroupGiven && cmbPriority.Items.Count > 0;
            rbtnTop20.Enabled = !noGroupGiven;
            rbtnSelection.Enabled = noGroupGiven;
            // The combo box is enabled only while the priority option is checked, which
            // rbtnPriority_CheckedChanged keeps in step.
            cmbPriority.Enabled = false;

            // Index 0 is HTML, the first entry added by InitializeComponent.
            cmbFormat.SelectedIndex = 0;
            txtOutputLocation.Text = folder;
        }

        /// <summary>The priority level reports must be above, or -1 for no priority threshold.</summary>
        internal int Priority
        {
            get
            {
                // With keys 0, 2 and 5, selected index 1 returns 2. Any other radio choice, or no
                // selection, returns -1.
                if (rbtnPriority.Checked && cmbPriority.SelectedIndex >= 0)
                    return _priorityLevels.Keys[cmbPriority.SelectedIndex];
                return -1;
            }
        }

        internal string OutputLocation
        {
            get { return txtOutputLocation.Text; }
        }

        private void rbtnPriority_CheckedChanged(object sender, EventArgs e)
        {
            cmbPriority.Enabled = rbtnPriority.Checked;
        }

        private void btnBrowse_Click(object sender, EventArgs e)
        {
            using (FolderBrowserDialog dlg = new FolderBrowserDialog())
            {
                dlg.SelectedPath = txtOutputLocation.Text;
                // The chosen folder replaces the text only when the browser is confirmed with OK.
                if (dlg.ShowDialog(this) == DialogResult.OK)
                    txtOutputLocation.Text = dlg.SelectedPath;
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // btnOK has no DialogResult of its own, so this handler decides. Returning keeps the
            // dialog open for a new folder. Directory.Exists is false for empty text.
            if (!Directory.Exists(txtOutputLocation.Text))
            {
                MessageBox.Show(this, String.Format("The folder '{0}' does not exist", txtOutputLocation.Text), "Publish", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // Setting DialogResult closes the modal dialog with OK.
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// The radio buttons share grpReports, so they form one mutually exclusive group. The
        /// summary and incomplete options start checked, while individual styles and lock start
        /// unchecked.
        /// </summary>
        private void InitializeComponent()
        {
            GroupBox grpReports = new GroupBox();
            Label lblFormat = new Label();
            Label lblOutput = new Label();
            this.cmbFormat = new ComboBox();
            this.rbtnSelection = new RadioButton();
            this.rbtnAll = new RadioButton();
            this.rbtnPriority = new RadioButton();
            this.rbtnTop20 = new RadioButton();
            this.cmbPriority = new ComboBox();
            this.chkIndividualStyles = new CheckBox();
            this.chkIncludeSummary = new CheckBox();
            this.chkLock = new CheckBox();
            this.chkIncomplete = new CheckBox();
            this.txtOutputLocation = new TextBox();
            this.btnBrowse = new Button();
            this.btnOK = new Button();
            this.btnCancel = new Button();

            grpReports.Text = "Reports";
            grpReports.Location = new Point(12, 12);
            grpReports.Size = new Size(400, 124);
            grpReports.Controls.AddRange(new Control[] { this.rbtnSelection, this.rbtnAll, this.rbtnPriority, this.cmbPriority, this.rbtnTop20 });

            this.rbtnSelection.Name = "rbtnSelection";
            this.rbtnSelection.Text = "Selected reports";
            this.rbtnSelection.Location = new Point(12, 20);
            this.rbtnSelection.Size = new Size(200, 20);

            this.rbtnAll.Name = "rbtnAll";
            this.rbtnAll.Text = "All reports of the group";
            this.rbtnAll.Location = new Point(12, 44);
            this.rbtnAll.Size = new Size(200, 20);

            this.rbtnPriority.Name = "rbtnPriority";
            this.rbtnPriority.Text = "Reports with a priority above";
            this.rbtnPriority.Location = new Point(12, 68);
            this.rbtnPriority.Size = new Size(200, 20);
            this.rbtnPriority.CheckedChanged += new EventHandler(this.rbtnPriority_CheckedChanged);

            this.cmbPriority.Name = "cmbPriority";
            this.cmbPriority.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbPriority.Location = new Point(220, 67);
            this.cmbPriority.Size = new Size(168, 21);

            this.rbtnTop20.Name = "rbtnTop20";
            this.rbtnTop20.Text = "The 20 reports of highest priority";
            this.rbtnTop20.Location = new Point(12, 92);
            this.rbtnTop20.Size = new Size(300, 20);

            lblFormat.Text = "Format:";
            lblFormat.Location = new Point(12, 148);
            lblFormat.Size = new Size(100, 20);

            this.cmbFormat.Name = "cmbFormat";
            this.cmbFormat.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbFormat.Items.AddRange(new object[] { "HTML", "Raw XML" });
            this.cmbFormat.Location = new Point(120, 145);
            this.cmbFormat.Size = new Size(150, 21);

            this.chkIndividualStyles.Name = "chkIndividualStyles";
            this.chkIndividualStyles.Text = "One file per report (individual styles)";
            this.chkIndividualStyles.Location = new Point(12, 176);
            this.chkIndividualStyles.Size = new Size(400, 20);

            this.chkIncludeSummary.Name = "chkIncludeSummary";
            this.chkIncludeSummary.Text = "Include the summary report";
            this.chkIncludeSummary.Checked = true;
            this.chkIncludeSummary.Location = new Point(12, 200);
            this.chkIncludeSummary.Size = new Size(400, 20);

            this.chkLock.Name = "chkLock";
            this.chkLock.Text = "Lock the reports once published";
            this.chkLock.Location = new Point(12, 224);
            this.chkLock.Size = new Size(400, 20);

            this.chkIncomplete.Name = "chkIncomplete";
            this.chkIncomplete.Text = "Include incomplete reports";
            this.chkIncomplete.Checked = true;
            this.chkIncomplete.Location = new Point(12, 248);
            this.chkIncomplete.Size = new Size(400, 20);

            lblOutput.Text = "Output folder:";
            lblOutput.Location = new Point(12, 280);
            lblOutput.Size = new Size(100, 20);

            this.txtOutputLocation.Name = "txtOutputLocation";
            this.txtOutputLocation.Location = new Point(12, 302);
            this.txtOutputLocation.Size = new Size(360, 20);

            this.btnBrowse.Name = "btnBrowse";
            this.btnBrowse.Text = "...";
            this.btnBrowse.Location = new Point(380, 300);
            this.btnBrowse.Size = new Size(32, 23);
            this.btnBrowse.Click += new EventHandler(this.btnBrowse_Click);

            this.btnOK.Name = "btnOK";
            this.btnOK.Text = "Publish";
            this.btnOK.Location = new Point(256, 340);
            this.btnOK.Size = new Size(75, 23);
            this.btnOK.Click += new EventHandler(this.btnOK_Click);

            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Text = "Cancel";
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(337, 340);
            this.btnCancel.Size = new Size(75, 23);

            this.Text = "Publish Reports";
            this.Name = "ReportEditor_Publish";
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.ClientSize = new Size(424, 376);
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.Controls.AddRange(new Control[] { grpReports, lblFormat, this.cmbFormat, this.chkIndividualStyles, this.chkIncludeSummary,
                this.chkLock, this.chkIncomplete, lblOutput, this.txtOutputLocation, this.btnBrowse, this.btnOK, this.btnCancel });
        }
    }
}

/*
 * Runs a wizard dialog that writes four text fields to a text file in the user folder and then
 * moves to a done state. It can also fill its info and link labels from a tab-separated Unicode
 * file. The constructor wires the wizard's page-switch events and blocks default mouse-wheel
 * handling on the option group and its radio buttons. doExtertnalRequest writes the file, shows
 * its path, reveals a panel and moves the wizard on. checkWizardFileContent applies the first
 * matching line of the info file, or fixed text when no line matches, and Dispose releases the
 * designer container.
 */
#region Using directives

using System;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.ComponentModel;

using LanmeVia.Controls;
using Telveria.Common.Data;
using Telveria.Common.INI;
using Telveria.Common.ADI;
using Telveria.Common;
using Telveria.Common.LM;

using RensaTra.SecureApplicationIndex;

#endregion

namespace RensaTra.AddVBwizard
{
    public partial class AddVBform : System.Windows.Forms.Form
    {
        XmlIni config;
        public bool NeedUpdate = false;

        private System.ComponentModel.IContainer components;
        private LanmeVia.Controls.Wizard dongleTradeInWiz;
        private LanmeVia.Controls.WizardPage wizardPage1;
        private LanmeVia.Controls.WizardPage wizardPage2;
        private LanmeVia.Controls.WizardPage wizardPage3;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private WizardPage wizardPage4;
        private System.Windows.Forms.PictureBox pb0;
        private System.Windows.Forms.PictureBox pb2;
        private System.Windows.Forms.PictureBox pb3;
        private System.Windows.Forms.PictureBox pb4;
        private System.Windows.Forms.PictureBox pb5;
        private System.Windows.Forms.PictureBox pb7;
        /// <summary>
        /// GroupBox holding the radio buttons; the constructor expects every child control in it to
        /// be a RadioButton.
        /// </summary>
        private System.Windows.Forms.GroupBox label6;
        private System.Windows.Forms.RadioButton rb0;
        private System.Windows.Forms.RadioButton rb1;
        private System.Windows.Forms.RadioButton rb4;
        private System.Windows.Forms.RadioButton rb5;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.PictureBox pb9;
        private System.Windows.Forms.PictureBox pb10;
        private System.Windows.Forms.OpenFileDialog openFileDialog;
        private System.Windows.Forms.Label label11;
        /// <summary>
        /// Made visible by doExtertnalRequest only after the file has been written.
        /// </summary>
        private System.Windows.Forms.Panel emailPanel;
        private System.Windows.Forms.TextBox textBox2;
        private System.Windows.Forms.Button btnBrowse;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.SaveFileDialog saveFileDialog;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.TextBox textBox3;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.LinkLabel linkLabel2;
        private System.Windows.Forms.Label label18;
        /// <summary>
        /// fixedNumberTextBox, mobileNumberTextBox, textBox3 and textBox4 supply, in that order,
        /// the four lines written by doExtertnalRequest.
        /// </summary>
        private System.Windows.Forms.MaskedTextBox fixedNumberTextBox;
        private System.Windows.Forms.MaskedTextBox mobileNumberTextBox;
        private WizardPage wizardPage5;
        private System.Windows.Forms.Label lblInfo;
        private System.Windows.Forms.LinkLabel labelLink;
        private System.Windows.Forms.Button btnExtButton;
        private System.Windows.Forms.TextBox textBox4;

        public AddVBform()
        {
            // InitializeComponent has to run first, because the wiring below uses
            // dongleTradeInWiz, label6 and its children, and these exist only afterwards.
            InitializeComponent();

            dongleTradeInWiz.BeforeSwitchPages += new LanmeVia.Controls.Wizard.BeforeSwitchPagesEventHandler(tradeInWiz_BeforeSwitchPages);
            dongleTradeInWiz.AfterSwitchPages += new LanmeVia.Controls.Wizard.AfterSwitchPagesEventHandler(dongleTradeInWiz_AfterSwitchPages);

            // Setting Handled on the HandledMouseEventArgs stops WinForms from running its default
            // wheel processing for the group box.
            label6.MouseWheel += new MouseEventHandler(delegate(object sender, MouseEventArgs e)
            {
                var dwMouseD = e as HandledMouseEventArgs;
                dwMouseD.Handled = true;
            });

            // Each radio button needs its own handler because wheel events go to the control under
            // the pointer, not to its group. The cast throws InvalidCastException during
            // construction if any child is not a RadioButton, and controls added later get no
            // handler.
            foreach (RadioButton r in label6.Controls)
                r.MouseWheel += new MouseEventHandler(delegate(object sender, MouseEventArgs e)
                {
                    var dwMouseD = e as HandledMouseEventArgs;
                    dwMouseD.Handled = true;
                });
        }
        /// <summary>
        /// Both page-switch handlers are empty, so this form adds no checks or follow-up to page
        /// changes.
        /// </summary>
        private void tradeInWiz_BeforeSwitchPages(object sender, LanmeVia.Controls.Wizard.BeforeSwitchPagesEventArgs e)
        {
        }

        private void dongleTradeInWiz_AfterSwitchPages(object sender, LanmeVia.Controls.Wizard.AfterSwitchPagesEventArgs e)
        {

        }

        private void doExtertnalRequest(object sender, EventArgs e)
        {
            // Each field is followed by a newline, so the fields "a", "b", "c" and "d" become
            // "a\nb\nc\nd\n"; an empty field gives an empty line.
            StringBuilder finalText = new StringBuilder();

            finalText.Append(fixedNumberTextBox.Text + "\n");

            finalText.Append(mobileNumberTextBox.Text + "\n");

            finalText.Append(textBox3.Text + "\n");

            finalText.Append(textBox4.Text + "\n");

            // Creating the directory first keeps the StreamWriter from throwing
            // DirectoryNotFoundException when the user folder does not exist yet.
            string path = PathOperation.GetUserFolderPath() + @"\TradeInPerfectTools.txt";
            if (!Directory.Exists(Path.GetDirectoryName(path)))
            {
                Directory.CreateDirectory(Path.GetDirectoryName(path));
            }
            // StreamWriter(path) overwrites any existing file and writes UTF-8; the using block
            // closes the file before its path is shown.
            using (StreamWriter outfile = new StreamWriter(path))
            {
                outfile.Write(finalText.ToString());
            }
            // There is no try block here, so an IO exception above leaves the path box and panel
            // unchanged and the wizard on its current page.
            textBox2.Text = path;
            emailPanel.Visible = true;
      
            // The state ID is assigned before GoNext, so it is already in place when the wizard
            // moves on.
            dongleTradeInWiz.NextStateID = "done";
            dongleTradeInWiz.GoNext();
        }

        /// <summary>
        /// Marks the clicked link on labelLink as visited, then opens Consts.NewsURL through the
        /// shell.
        /// </summary>
        private void linkLabel1_LinkClicked(object sender,
            System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
            // Specify that the link was visited.
            this.labelLink.Links[labelLink.Links.IndexOf(e.Link)].Visited = true;

            // Navigate to a URL.
            System.Diagnostics.Process.Start(Consts.NewsURL);
        }

        /// <summary>
        /// "external info file name"
        /// </summary>
        private string getFileInfoName()
        {
            return Consts.ExternalInfoFileName;
        }
        
        /// <summary>
        /// When the file is missing, the method returns and the labels keep their designer text;
        /// the fixed fallback below applies only when the file exists but has no matching line.
        /// </summary>
        private void checkWizardFileContent()
        {
            string extInfo = getFileInfoName();
            if (!File.Exists(extInfo))
            {
                return;
            }

            // Any exception while reading, parsing or invoking is swallowed, leaving the labels as
            // they were at that point.
            try
            {
                // The file is read as UTF-16 unless a byte order mark says otherwise; lines that
                // start with '#' are skipped.
                string fileContent = File.ReadAllText(extInfo,
                    System.Text.Encoding.Unicode);
                string line;
                bool typeFound = false;
                bool newsSeen = false;
                string[] parts;

                using (StringReader reader = new StringReader(fileContent))
                {
                    while ((line = reader.ReadLine()) != null)
                    {
                        if (line.StartsWith("#", StringComparison.OrdinalIgnoreCase))
                        {
                            continue;
                        }

                        if (!typeFound)
                        {
                            typeFound = true;
                        }

                        // A line counts only if it has at least three tab-separated fields whose
                        // first two are exactly "addOnVB_form" and "manually".
                        parts = line.Split(new[] { '\t' });

                        if (parts.Length < 3) continue;

                        if (parts[0] != "addOnVB_form") continue;

                        if (parts[1] != "manually") continue;

                        // Off the UI thread, Invoke runs the update on the control's thread; that
                        // path takes the link text from field 2 and the tag from field 3, and
                        // leaves lblInfo unchanged.
                        if (labelLink.InvokeRequired)
                        {
                            labelLink.Invoke(
                                new Action(() =>
                                {
                                    labelLink.Text = parts[2];
                                    if (parts.Length > 3)
                                        labelLink.Tag = parts[3];
                                }));
                        }
                        else
                        {
                            // On the UI thread, "addOnVB_form\tmanually\tCall\tx\tA|B\tT" sets
                            // lblInfo to "A\nB" (each '|' becomes a line break), Tag to "T" and
                            // the link text to "Call".
                            if (parts.Length > 4)
                                lblInfo.Text = parts[4].Replace("\t","").Replace("|","\n");

                            if (parts.Length > 5)
                                labelLink.Tag = parts[5];

                            labelLink.Text = parts[2];
                        }
                        // Only the first matching line is used; the break skips the rest of the
                        // file.
                        newsSeen = true;
                        break;
                    }
                }

                // With no matching line, both labels get fixed text, through Invoke when the call
                // comes from another thread.
                if (!newsSeen)
                {
                    if (labelLink.InvokeRequired)
                    {
                        labelLink.Invoke(
                            new Action(() =>
                            {
                                lblInfo.Text = "Contact Northwind Service for your device return datails";

                                labelLink.Text = "+44 (0) 1632 960000 / +44 (0)7700 900000";
                            }));
                    }
                    else
                    {
                        lblInfo.Text = "Contact Northwind Service for your device return datails";

                        labelLink.Text = "+44 (0) 1632 960000 / +44 (0)7700 900000";
                    }
                }

            }
            catch (Exception ex)
            {/* silent */}
        }

        /// <summary>
        /// Designer components are freed only on an explicit Dispose, not from the finalizer; the
        /// base Form then releases the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}

/*
 * Shows a wizard dialog whose label1 can be filled from a tab-separated Unicode info file. A link
 * label opens a trade-in web page and passes the application's product version to it. The
 * constructor turns on wizard animation and subscribes page-switch handlers that are empty.
 * checkWizardFileContent applies the first line tagged for this dialog, or a fixed fallback, and
 * Dispose frees the designer container.
 */
#region Using directives

using System;
using System.IO;
using System.Text;
using System.Windows.Forms;

using LanmeVia.Controls;
using Telveria.Common.Data;
using Telveria.Common.INI;
using Telveria.Common.ADI;
using Telveria.Common;
using Telveria.Common.LM;

using RensaTra.DongleSiderIndex;
using RensaTra.MessageBus;

#endregion

namespace RensaTra
{
    /// <summary>
    /// Summary description for DongleTradeInWizard.
    /// </summary>
    public partial class DongleTradeInWizard : System.Windows.Forms.Form
    {
        XmlIni config;
        public bool NeedUpdate = false;
        public string appName = "";

        private System.ComponentModel.IContainer components;
        private LanmeVia.Controls.Wizard dongleTradeInWiz;
        private LanmeVia.Controls.WizardPage wizardPage1;
        private LanmeVia.Controls.WizardPage wizardPage2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.PictureBox pb0;
        private System.Windows.Forms.PictureBox pb2;
        private System.Windows.Forms.PictureBox pb3;
        private System.Windows.Forms.PictureBox pb4;
        private System.Windows.Forms.PictureBox pb5;
        private System.Windows.Forms.PictureBox pb7;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.PictureBox pb9;
        private System.Windows.Forms.PictureBox pb10;
        private System.Windows.Forms.OpenFileDialog openFileDialog;
        private System.Windows.Forms.SaveFileDialog saveFileDialog;
        private System.Windows.Forms.MaskedTextBox dongleInfoTextBox;

        public DongleTradeInWizard()
        {
            // Wizard.Animate is static, so it applies to the Wizard type as a whole and is already
            // set before InitializeComponent creates the wizard control.
            Wizard.Animate = true;
            InitializeComponent();

            dongleTradeInWiz.BeforeSwitchPages += new LanmeVia.Controls.Wizard.BeforeSwitchPagesEventHandler(tradeInWiz_BeforeSwitchPages);
            dongleTradeInWiz.AfterSwitchPages += new LanmeVia.Controls.Wizard.AfterSwitchPagesEventHandler(dongleTradeInWiz_AfterSwitchPages);
        }
        private void tradeInWiz_BeforeSwitchPages(object sender, LanmeVia.Controls.Wizard.BeforeSwitchPagesEventArgs e)
        {
        }

        private void dongleTradeInWiz_AfterSwitchPages(object sender, LanmeVia.Controls.Wizard.AfterSwitchPagesEventArgs e)
        {
        }

        private void llbByClicked_LinkClicked(object sender,
            System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
            // Specify that the link was visited.
            e.Link.Visited = true;

            // Navigate to a URL.
            System.Diagnostics.Process.Start("http://www.vendor.example/TradeIn.php?ver=" + Application.ProductVersion);
        }

        /// <summary>
        /// "external info file name"
        /// </summary>
        private string getFileInfoName()
        {
            return Consts.ExternalInfoFileName;
        }
        
        /// <summary>
        /// Leaves label1 unchanged when the file is missing. The fallback text applies only when
        /// the file exists without a matching line, and any exception while reading or parsing is
        /// swallowed.
        /// </summary>
        private void checkWizardFileContent()
        {
            string extInfo = getFileInfoName();
            if (!File.Exists(extInfo))
            {
                return;
            }

            try
            {
                // The file is read as UTF-16 unless a byte order mark says otherwise; lines that
                // start with '#' are skipped as comments.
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

                        // A usable line has at least three tab-separated fields whose first two
                        // are exactly "dongleReturnForm" and "manually".
                        parts = line.Split(new[] { '\t' });

                        if (parts.Length < 3) continue;

                        if (parts[0] != "dongleReturnForm") continue;

                        if (parts[1] != "manually") continue;

                        // With five or more fields, label1 shows field 2, a line break, then field
                        // 4 with each '|' as a line break, so
                        // "dongleReturnForm\tmanually\tTitle\tx\tA|B" gives "Title\nA\nB". With
                        // three or four fields, only field 2 is shown.
                        if (parts.Length > 4)
                            label1.Text = parts[2] + "\n" + parts[4].Replace("\t","").Replace("|","\n");
                        else
                            label1.Text = parts[2];

                        // Only the first matching line is used. label1 is set without Invoke, so
                        // this method has to run on the UI thread.
                        newsSeen = true;
                        break;
                    }
                }

                if (!newsSeen)
                    label1.Text = "Support Licensing";
            }
            catch (Exception ex)
            {/* silent */}
        }

        /// <summary>
        /// Designer components are freed only on an explicit Dispose; the base Form then releases
        /// the rest.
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

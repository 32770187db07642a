/*
 * Shows a license wizard dialog whose label1 and llbByClicked can be filled from a tab-separated
 * Unicode info file. It has links to a web form and to Consts.NewsURL, and it can move btnAssure
 * from the first page to the second. The constructor turns on wizard animation before building the
 * controls and subscribes page-switch handlers that are empty. getNeededAppTypes supplies a fixed
 * list of application types. checkWizardFileContent applies the first line tagged for this dialog,
 * or a fallback, and Dispose frees the designer container.
 */
#region Using directives

using System;
using System.IO;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.ComponentModel;
using System.Diagnostics;

using LanmeVia.Controls;
using Telveria.Common.Data;
using Telveria.ComInterface;
using Telveria.Common.INI;
using Telveria.Common.ADI;
using Telveria.Common;
using Telveria.Common.Defines;
using Telveria.Common.LM;
using Telveria.Protocol.LMWebServiceExchange;

using RensaTra.Forms;

#endregion

namespace RensaTra
{
    /// <summary>
    /// Summary description for GetLicenseWizard.
    /// </summary>
    public partial class GetLicenseWizard : System.Windows.Forms.Form
    {
        XmlIni config;
        public bool NeedUpdate = false;
        public string appName = "";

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
        private LanmeVia.Controls.WizardPage wizardPage8;
        private System.Windows.Forms.GroupBox label6;
        private System.Windows.Forms.RadioButton rb0;
        private System.Windows.Forms.RadioButton rb1;
        private System.Windows.Forms.RadioButton rb4;
        private System.Windows.Forms.RadioButton rb5;
        private System.Windows.Forms.PictureBox pb0;
        private System.Windows.Forms.PictureBox pb2;
        private System.Windows.Forms.PictureBox pb3;
        private System.Windows.Forms.PictureBox pb4;
        private System.Windows.Forms.PictureBox pb5;
        private System.Windows.Forms.PictureBox pb7;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.PictureBox pb10;
        private System.Windows.Forms.PictureBox pb9;
        private System.Windows.Forms.Panel emailPanel;
        private System.Windows.Forms.TextBox textBox2;
        private System.Windows.Forms.OpenFileDialog openFileDialog;
        private System.Windows.Forms.Button btnBrowse;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.SaveFileDialog saveFileDialog;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Button btnAssure;
        private System.Windows.Forms.LinkLabel llbByClicked;
        private System.Windows.Forms.TextBox textBox3;
        private System.Windows.Forms.GroupBox label8;
        private System.Windows.Forms.CheckBox checkBox2;
        private System.Windows.Forms.CheckBox checkBox1;
        private System.Windows.Forms.CheckBox checkBox3;
        private System.Windows.Forms.CheckBox checkBox4;
        private System.Windows.Forms.LinkLabel linkLabel1;
        private System.Windows.Forms.MaskedTextBox mobileNumberTextBox;
        private System.Windows.Forms.LinkLabel linkLabel3;
        private LanmeVia.Controls.WizardPage wizardPage4;
        private System.Windows.Forms.Label label18;

        public GetLicenseWizard()
        {
            // Wizard.Animate is set before InitializeComponent so the static flag is already on
            // when the wizard control is built; it affects the Wizard type as a whole.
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

        /// <summary>
        /// Marks the clicked link in llbByClicked as visited, then opens the trade-in form page
        /// through the shell.
        /// </summary>
        private void llbByClicked_LinkClicked(object sender,
            System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
            // Specify that the link was visited.
            this.llbByClicked.Links[llbByClicked.Links.IndexOf(e.Link)].Visited = true;

            // Navigate to a URL.
            System.Diagnostics.Process.Start("http://www.vendor.example/TradeInForm.php");
        }

        /// <summary>
        /// Builds a new list on each call with eight ApplicationType values in fixed order, so a
        /// caller can change its list without affecting later calls.
        /// </summary>
        private List<ApplicationType> getNeededAppTypes()
        {
            List<ApplicationType> appTypeList = new List<ApplicationType>();
            appTypeList.Add(ApplicationType.CDM3000);
            appTypeList.Add(ApplicationType.CDM3002);
            appTypeList.Add(ApplicationType.CDM3005);
            appTypeList.Add(ApplicationType.CDM3006);
            appTypeList.Add(ApplicationType.CDM3007);
            appTypeList.Add(ApplicationType.CDM3008);
            appTypeList.Add(ApplicationType.CDM30IHUB);
            appTypeList.Add(ApplicationType.CDM30IHUBADV);

            return appTypeList;
        }

        /// <summary>
        /// Marks the clicked link as visited, then opens Consts.NewsURL through the shell.
        /// </summary>
        private void linkLabel1_LinkClicked(object sender,
            System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
            // Specify that the link was visited.
            this.linkLabel1.Links[linkLabel1.Links.IndexOf(e.Link)].Visited = true;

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
        /// Returns quietly when the info file is missing, leaving label1 and llbByClicked as
        /// designed; any exception while reading or parsing is swallowed.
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
                        // first two are exactly "getLicenceForm" and "manually".
                        parts = line.Split(new[] { '\t' });

                        if (parts.Length < 3) continue;

                        if (parts[0] != "getLicenceForm") continue;

                        if (parts[1] != "manually") continue;

                        // Field 2 is the heading. With five or more fields, a line break and field
                        // 4 follow, and each '|' in field 4 becomes a line break.
                        if (parts.Length > 4)
                            label1.Text = parts[2] + "\n" + parts[4].Replace("\t", "").Replace("|", "\n");
                        else
                            label1.Text = parts[2];

                        // The link text comes from field 5, plus a line break and field 6 when
                        // there are seven or more fields; later fields are ignored, and with fewer
                        // than six fields the link text is left alone. For
                        // "getLicenceForm\tmanually\tT\t\tA|B\tL1\tL2", label1 becomes "T\nA\nB"
                        // and the link becomes "L1\nL2".
                        if (parts.Length == 6)
                            llbByClicked.Text = parts[5];
                        else if (parts.Length > 6)
                            llbByClicked.Text = parts[5]+"\n"+parts[6];

                        // Only the first matching line is applied; the rest of the file is not
                        // read.
                        newsSeen = true;
                        break;
                    }
                }

                // With no matching line, only label1 gets fallback text, and llbByClicked keeps
                // its current text.
                if (!newsSeen)
                    label1.Text = "Support CDM30iHUB";
            }
            catch (Exception ex)
            {/* silent */}
        }

        /// <summary>
        /// A control has only one parent at a time, so this moves the same btnAssure instance, with
        /// its handlers and settings, from wizardPage1 to wizardPage2. Its Location values stay the
        /// same but are now measured from wizardPage2's corner.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            wizardPage1.Controls.Remove(btnAssure);
            wizardPage2.Controls.Add(btnAssure);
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

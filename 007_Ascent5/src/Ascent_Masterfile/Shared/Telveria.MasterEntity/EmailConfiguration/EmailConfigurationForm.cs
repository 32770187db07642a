/*
 * Loads saved SMTP, authentication, proxy and sender settings plus a test recipient into the
 * dialog's controls, then re-validates the whole form whenever a handled text or checkbox value
 * changes. Each validation pass colours failing fields red, enables or disables the dependent
 * fields, and collects error messages. Those messages are shown only when the user presses OK or
 * Test. OK closes the dialog with DialogResult.OK only when the settings pass validation. The
 * caller then reads the SMTPSettings property, which rebuilds a settings object from the controls,
 * and the Test button sends a mail through EmailManager using that same rebuilt object.
 */
using System;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Net.Mail;
using Telveria.Common.Registry;

namespace Telveria.MasterEntity.EmailConfiguration
{
    public partial class EmailConfigurationForm : Form
    {
        #region Private Constants
        /// <summary>
        /// Fore colour given to any field that fails validation; every validator resets passing
        /// fields to Black, so a field turns red and back as the user types.
        /// </summary>
        static private System.Drawing.Color INVALID_COLOR = System.Drawing.Color.Red;
        #endregion // Private Constants
        
        #region Private Data Members
        private System.Windows.Forms.ToolTip TTipEmailTest = new System.Windows.Forms.ToolTip();
        #endregion // Private Data Members

        #region Public Constructor
        /// <summary>
        /// Initialses the Email Configuration dialog. This allows the user to
        /// configure the machine to use a SMTP server.
        /// </summary>
        /// <param name="smtpSettings">The saved SMTP settings.</param>
        /// <param name="emailTo">The saved email address for test email.</param>
        public EmailConfigurationForm(SMTPSettings smtpSettings, string emailTo)
        {
            // InitializeComponent must run first because every control used below is created
            // there.
            InitializeComponent();
            InitialiseToolTips();
            LblSummary.Text = EmailStrings.xFormSummary;
            // Setting each Text here fires the designer-wired TextChanged handlers, so FormUpdate
            // already runs several times against half-loaded data.
            LoadForm(smtpSettings, emailTo);
            // This final pass is still needed because CheckedChanged fires only when a value
            // actually changes, so a checkbox loaded with its default value would otherwise never
            // trigger validation.
            FormUpdate();
        }
        #endregion // Public Constructor

        #region Private Methods
        private void InitialiseToolTips()
        {
            SetUpToolTip(TTipEmailTest, TBTestEmailAddress, EmailStrings.xTestEmailToolTip);
        }

        private void SetUpToolTip(ToolTip tooltip, Control control, string caption)
        {
            tooltip.SetToolTip(control, caption);
            // Delays of 1 ms make the tooltip appear almost at once. ShowAlways keeps it working
            // even when the form is not the active window.
            tooltip.InitialDelay = 1;
            tooltip.ShowAlways = true;
            tooltip.ReshowDelay = 1;
            tooltip.UseFading = false;
            tooltip.Active = true;
        }

        private void LoadForm(SMTPSettings smtpSettings, string emailTo)
        {
            this.TBServerName.Text = smtpSettings.SmtpServerAddress;
            // A stored port of 0 is treated as unset and shown as 25. Any other value is shown as
            // saved, even a negative one, which then fails IsStringValidNumber.
            if (smtpSettings.SmtpPort == 0)
            {
                this.TBPort.Text = "25";
            }
            else
            {
                this.TBPort.Text = smtpSettings.SmtpPort.ToString();
            }

            this.CBEnableSsl.Checked = smtpSettings.SmtpEnableSsl;

            this.TBUserName.Text = smtpSettings.UserName;
            this.TBPassword.Text = smtpSettings.Password;
            this.CBWindowsAuthentication.Checked = smtpSettings.WindowsAuthentication;

            // When both the saved user name and password are null or empty, Windows authentication
            // is forced on, overriding the saved flag. For example, UserName "" and Password null
            // give a checked box even if WindowsAuthentication was false.
            if (smtpSettings.UserName == null || smtpSettings.UserName.Length == 0)
            {
                if (smtpSettings.Password == null || smtpSettings.Password.Length == 0)
                {
                    this.CBWindowsAuthentication.Checked = true;
                }
            }

            this.CBProxyEnabled.Checked = smtpSettings.ProxyEnable;
            this.TBProxyName.Text = smtpSettings.ProxyServerAddress;
            // A ProxyPort of 0 is displayed as "0". It is flagged as invalid only when the proxy
            // is enabled, because disabled proxy fields are not validated.
            this.TBProxyPort.Text = smtpSettings.ProxyPort.ToString();
            this.CBProxyEnableSsl.Checked = smtpSettings.ProxyEnableSsl;

            this.TBSenderName.Text = smtpSettings.SenderName;
            this.TBSenderEmail.Text = smtpSettings.SenderEmail;

            this.TBTestEmailAddress.Text = emailTo;
        }

        /// <summary>
        /// The returned message strings are discarded here; the call is made only for the colour
        /// and Enabled side effects on the controls.
        /// </summary>
        private void FormUpdate()
        {
            ValidateTestData();
            ValidateDataEntered();
        }

        // Returns a string of all invalid settings or null if all settings are valid.
        private string ValidateDataEntered()
        {
            // Each validator appends one line per problem. An empty builder means everything
            // passed, which callers detect as a null return.
            StringBuilder sb = new StringBuilder();

            ValidateSMTPSettings(sb);
            ValidateAuthSettings(sb);
            ValidateReplySettings(sb);
            ValidateProxySettings(sb);

            if (sb.Length == 0)
            {
                return null;
            }
            else
            {
                return sb.ToString();
            }
        }

        private void ValidateProxySettings(StringBuilder sb)
        {
            // With the proxy disabled, its fields are greyed out and skipped. Their fore colours
            // keep whatever the last enabled pass set.
            if (!this.CBProxyEnabled.Checked)
            {
                this.TBProxyName.Enabled = false;
                this.TBProxyPort.Enabled = false;
                this.CBProxyEnableSsl.Enabled = false;
                return;
            }

            this.TBProxyName.Enabled = true;
            this.TBProxyPort.Enabled = true;
            this.CBProxyEnableSsl.Enabled = true;

            if (String.IsNullOrEmpty(this.TBProxyName.Text))
            {
                this.TBProxyName.ForeColor = INVALID_COLOR;
                sb.AppendLine(EmailStrings.xInvalidProxyServer);
            }
            else
            {
                this.TBProxyName.ForeColor = System.Drawing.Color.Black;
            }

            if (!IsStringValidNumber(this.TBProxyPort.Text))
            {
                this.TBProxyPort.ForeColor = INVALID_COLOR;
                sb.AppendLine(EmailStrings.xInvalidProxyPort);
            }
            else
            {
                this.TBProxyPort.ForeColor = System.Drawing.Color.Black;
            }
        }

        private void ValidateReplySettings(StringBuilder sb)
        {
            try
            {
                // The MailAddress constructor throws for an empty or malformed address, and its
                // exception message is embedded in the error line. The sender name is passed as
                // the display name, and the object is built only to test parsing.
                new MailAddress(this.TBSenderEmail.Text, this.TBSenderName.Text);
                this.TBSenderEmail.ForeColor = System.Drawing.Color.Black;
            }
            catch (Exception exc)
            {
                this.TBSenderEmail.ForeColor = INVALID_COLOR;
                sb.AppendLine(String.Format(EmailStrings.xInvalidSender, exc.Message));
            }
        }

        private void ValidateAuthSettings(StringBuilder sb)
        {
            // With Windows authentication on, the user name and password are disabled but not
            // cleared. GetSMTPSettings still copies their text.
            if (this.CBWindowsAuthentication.Checked)
            {
                this.TBUserName.Enabled = false;
                this.TBPassword.Enabled = false;
                return;
            }

            this.TBUserName.Enabled = true;
            this.TBPassword.Enabled = true;

            if (String.IsNullOrEmpty(this.TBUserName.Text))
            {
                this.TBUserName.ForeColor = INVALID_COLOR;
                sb.AppendLine(EmailStrings.xInvalidUsername);
            }
            else
            {
                this.TBUserName.ForeColor = System.Drawing.Color.Black;
            }

            if (String.IsNullOrEmpty(this.TBPassword.Text))
            {
                this.TBPassword.ForeColor = INVALID_COLOR;
                sb.AppendLine(EmailStrings.xInvalidPassword);
            }
            else
            {
                this.TBPassword.ForeColor = System.Drawing.Color.Black;
            }
        }

        private void ValidateSMTPSettings(StringBuilder sb)
        {
            if (String.IsNullOrEmpty(this.TBServerName.Text))
            {
                this.TBServerName.ForeColor = INVALID_COLOR;
                sb.AppendLine(EmailStrings.xInvalidServerName);
            }
            else
            {
                this.TBServerName.ForeColor = System.Drawing.Color.Black;
            }

            if (!IsStringValidNumber(this.TBPort.Text))
            {
                this.TBPort.ForeColor = INVALID_COLOR;
                sb.AppendLine(EmailStrings.xInvalidPort);
            }
            else
            {
                this.TBPort.ForeColor = System.Drawing.Color.Black;
            }
        }

        /// <summary>
        /// TryParse leaves port at 0 when parsing fails, so empty, null, non-numeric and
        /// overflowing text are all rejected along with zero and negatives. For example, "587"
        /// passes, while "abc" and "-5" fail. Any value from 1 up to Int32.MaxValue passes.
        /// </summary>
        private bool IsStringValidNumber(string candidate)
        {
            int port;

            Int32.TryParse(candidate, out port);

            if (port <= 0)
            {
                return false;
            }

            return true;
        }

        // Returns a string of all invalid settings or null if all settings are valid.
        private string ValidateTestData()
        {
            StringBuilder sb = new StringBuilder();

            try
            {
                MailAddressCollection mac = new MailAddressCollection();
                mac.Add(this.TBTestEmailAddress.Text.Replace(';', ','));
                this.TBTestEmailAddress.ForeColor = System.Drawing.Color.Black;
            }
            catch (Exception exc)
            {
                this.TBTestEmailAddress.ForeColor = INVALID_COLOR;
                sb.AppendLine(String.Format(EmailStrings.xInvalidTo, exc.Message));
            }

            if (sb.Length > 0)
            {
                return sb.ToString();
            }
            else
            {
                return null;
            }
        }

        private SMTPSettings GetSMTPSettings()
        {
            // A fresh object is built from the controls on every call, so nothing typed into the
            // form is kept between reads.
            SMTPSettings smtpSettings = new SMTPSettings(false);
            smtpSettings.SmtpServerAddress = this.TBServerName.Text;

            try
            {
                // Convert.ToInt32 throws on empty, non-numeric or overflowing text, and the catch
                // then falls back to 25. Text such as "0" parses without an exception and is
                // stored as 0.
                smtpSettings.SmtpPort = System.Convert.ToInt32(this.TBPort.Text);
            }
            catch
            {
                smtpSettings.SmtpPort = 25;
            }

            smtpSettings.SmtpEnableSsl = this.CBEnableSsl.Checked;
            smtpSettings.UserName = this.TBUserName.Text;
            smtpSettings.Password = this.TBPassword.Text;
            smtpSettings.WindowsAuthentication = this.CBWindowsAuthentication.Checked;

            smtpSettings.ProxyEnable = this.CBProxyEnabled.Checked;
            smtpSettings.ProxyServerAddress = this.TBProxyName.Text;

            try
            {
                smtpSettings.ProxyPort = System.Convert.ToInt32(this.TBProxyPort.Text);
            }
            catch
            {
                // Unparseable proxy port text falls back to 1080, the same way the SMTP port falls
                // back to 25.
                smtpSettings.ProxyPort = 1080;
            }

            smtpSettings.ProxyEnableSsl = this.CBProxyEnableSsl.Checked;

            smtpSettings.SenderName = this.TBSenderName.Text;
            smtpSettings.SenderEmail = this.TBSenderEmail.Text;

            return smtpSettings;
        }

        private EmailSettings GetEmailSettings()
        {
            EmailSettings emailSettings = new EmailSettings();

            // The same separator replacement is applied as in ValidateTestData, so the recipients
            // sent to are the ones that were validated.
            emailSettings.To = this.TBTestEmailAddress.Text.Replace(';', ',');
            emailSettings.Subject = EmailStrings.xTestSubject;
            emailSettings.Body = EmailStrings.xTestBody;
            emailSettings.Attachment = null;

            return emailSettings;
        }
        #endregion // Private Methods

        #region Public methods & properties
        /// <summary>
        /// Each read rebuilds the settings from the current control values through GetSMTPSettings.
        /// </summary>
        public SMTPSettings SMTPSettings { get { return GetSMTPSettings(); } }
        #endregion

        #region Event Handlers
        private void checkBoxWindowsAuthentication_CheckedChanged(object sender, EventArgs e)
        {
            FormUpdate();
        }

        private void ButtonTest_Click(object sender, EventArgs e)
        {
            // Both validators run before the check, so both refresh their field colours even when
            // the first one fails.
            String invalidTest = ValidateTestData();
            String invalidData = ValidateDataEntered();

            if (invalidData == null && invalidTest == null)
            {
                SMTPSettings smtpSettings = GetSMTPSettings();
                EmailSettings emailSettings = GetEmailSettings();
 
                string result;

                // On failure, the out parameter result carries the text that is formatted into the
                // error message.
                if (EmailManager.SendEmail(smtpSettings, emailSettings, out result))
                {
                    MessageBox.Show(EmailStrings.xEmailSent, EmailStrings.xError, 
                        MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    MessageBox.Show(String.Format(EmailStrings.xEmailFailed, result), EmailStrings.xError,
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            else
            {
                // Either string may be null, and C# concatenation treats null as empty, so only
                // the lists that actually hold errors appear.
                MessageBox.Show(String.Format(EmailStrings.xEmailFormInvalid, invalidData + invalidTest), EmailStrings.xError,
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void ButtonOk_Click(object sender, EventArgs e)
        {
            // OK reports success only when validation passes. Otherwise the dialog stays open and
            // lists the errors.
            String invalidData = ValidateDataEntered();

            if (invalidData == null)
            {
                this.DialogResult = DialogResult.OK;
                Close();
            }
            else
            {
                MessageBox.Show(String.Format(EmailStrings.xEmailFormInvalid, invalidData), EmailStrings.xError,
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void BtnCancel_Click(object sender, EventArgs e)
        {
            // The designer also gives this button DialogResult.Cancel, so the caller sees Cancel.
            Close();
        }

        private void BtnHelp_Click(object sender, EventArgs e)
        {
            // Create full path to file
            string helpFileName = null;

            //Look in Manauls folder of Ascent Main
            string runningDirectory = Directory.GetCurrentDirectory();
            // Candidate folders are tried in array order, and the first folder holding the help
            // file wins. Relative entries are resolved by File.Exists against the current
            // directory.
            string roninWorkingDirectory = WinRegistry.AscentWorkingDirectory;

            string[] test = new string[]
            { 
                Path.Combine(roninWorkingDirectory, "manuals\\en"),
                roninWorkingDirectory,
                runningDirectory, 
                Path.Combine(runningDirectory, "manuals\\en"),
                Path.Combine(runningDirectory, "..\\manuals\\en"), 
                "manuals\\en", 
                "..\\manuals\\en", 
                @"C:\Program Files\Telveria\Ascent\manuals\en" 
            };

            foreach (string procurant in test)
            {
                string candidateFileName = Path.Combine(procurant, "VBONLINE.chm");

                if (File.Exists(candidateFileName))
                {
                    helpFileName = candidateFileName;
                    break;
                }
            }

            if (helpFileName != null)
            {
                // Opens the found help file at a named topic rather than its start page.
                Help.ShowHelp(this, helpFileName, "/DataThinning.htm");
            }
            else
            {
                MessageBox.Show(string.Format(EmailStrings.xHelpFileNotExist, "VBONLINE.chm"), 
                        "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Wired to TextChanged on most text boxes and also to Leave on the port box, so validation
        /// reruns on every keystroke.
        /// </summary>
        private void TextBoxLeave(object sender, EventArgs e)
        {
            FormUpdate();
        }

        private void TBTo_TextChanged(object sender, EventArgs e)
        {
            FormUpdate();
        }

        /// <summary>
        /// Re-validating here is what enables or disables the proxy name, port and SSL controls.
        /// </summary>
        private void CBProxyEnabled_CheckedChanged(object sender, EventArgs e)
        {
            FormUpdate();
        }
        #endregion // Event Handlers
    }
}

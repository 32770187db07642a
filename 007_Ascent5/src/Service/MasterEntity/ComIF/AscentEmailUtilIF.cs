/*
 * Exposes email configuration and sending to COM clients under the ProgId EmailUtil. Both methods
 * rebuild SMTPSettings from the caller's XML string on every call. ShowEmailConfigurationForm
 * returns the edited settings as XML, and SendEmail passes the settings and the message to
 * EmailManager. Failures show up in the return value, and their text is kept for LastError.
 */
using System;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Telveria.Common.INI;
using Telveria.Common.Utilities;
using Telveria.MasterEntity;
using Telveria.MasterEntity.EmailConfiguration;

namespace Telveria.MasterEntity.ComIF 
{
    /// <summary>
    /// With ClassInterfaceType.None, COM clients reach this class only through IAscentEmailUtil.
    /// </summary>
    [Guid("BDD253E8-7EAB-4F41-B354-67A89C5F0E23")]
    [ClassInterface(ClassInterfaceType.None)]
    [ProgId("EmailUtil")]
    [ComVisible(true)]
    public class AscentEmailUtilIF : IAscentEmailUtil
    {
        /// <summary>
        /// Written only when a call fails; a later successful call does not reset it.
        /// </summary>
        private String _LastError;

        #region LastError

        public String LastError() {
            return _LastError;
        }

        #endregion

        #region ShowEmailConfigurationForm

        /// <summary>
        /// Returns the edited settings as XML when the dialog closes with OK. It returns null both
        /// when the dialog is cancelled and when an exception occurs; only the exception case sets
        /// _LastError and shows a modal message box with the stack trace.
        /// </summary>
        public String ShowEmailConfigurationForm(String emailConfigurationXML, String emailTo) 
        {
            try {
                SMTPSettings smtpSettings = new SMTPSettings(emailConfigurationXML);
                using (EmailConfiguration.EmailConfigurationForm form = new EmailConfiguration.EmailConfigurationForm(smtpSettings, emailTo)) {
                    if (form.ShowDialog() == DialogResult.OK) {
                        return form.SMTPSettings.ToString();
                    }
                    else {
                        return null;
                    }
                }
            }
            catch (Exception ex) {
                _LastError = ex.Message;

                MessageBox.Show("AscentEmailUtilIF: " + ex.Message + "\r\n" + ex.StackTrace, "Exception", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            return null;
        }

        #endregion

        #region SendEmail

        public Boolean SendEmail(String emailConfigurationXML, String emailTo, String emailSubject, String emailBody, String emailAttachment) 
        {
            try {
                String errorMessage;

                EmailSettings emailSettings = new EmailSettings(emailTo, emailSubject, emailBody, emailAttachment);
                SMTPSettings smtpSettings = new SMTPSettings(emailConfigurationXML);

                // EmailManager reports failure through its return value and errorMessage, while
                // exceptions go to the catch, which also shows a modal message box; both paths end
                // by returning false.
                if (EmailManager.SendEmail(smtpSettings, emailSettings, out errorMessage)) {
                    return true;
                }
                else {
                    _LastError = errorMessage;
                }
            }
            catch (Exception ex) {
                _LastError = ex.Message;

                MessageBox.Show("AscentEmailUtilIF: " + ex.Message + "\r\n" + ex.StackTrace, "Exception", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            return false;
        }

        #endregion
    }
}

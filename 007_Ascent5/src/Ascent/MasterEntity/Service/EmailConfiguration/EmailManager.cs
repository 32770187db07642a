using System;
using System.Net;
using System.Net.Mail;
using System.Text;
using Telveria.Common.Log;
using Telveria.Common.Settings;
using Telveria.Common.UI;

namespace Telveria.MasterEntity.EmailConfiguration 
{
    public static class EmailManager
    {
        #region SetupSMTP

        static private SmtpClient SetupSMTP(SMTPSettings smtpSettings) 
        {
            SmtpClient mailClient = new SmtpClient();

            // Set the e-mail connection settings here.
            mailClient.Timeout = 10000;
            mailClient.DeliveryMethod = SmtpDeliveryMethod.Network;
            if (smtpSettings.WindowsAuthentication) {
                // use default login credentials for network
                mailClient.UseDefaultCredentials = true;
            }
            else {
                // use custom login credentials
                mailClient.Credentials = new NetworkCredential(smtpSettings.UserName, smtpSettings.Password);
            }
            mailClient.EnableSsl = smtpSettings.SmtpEnableSsl;
            mailClient.Host = smtpSettings.SmtpServerAddress;
            mailClient.Port = smtpSettings.SmtpPort;

            return mailClient;
        }

        #endregion

        #region SetupMessage

        static private MailMessage SetupMessage(SMTPSettings smtpSettings, EmailSettings emailSettings) 
        {
            // Create a mail message
            MailMessage mailMessage = new MailMessage();

            mailMessage.BodyEncoding = System.Text.Encoding.UTF8;
            mailMessage.SubjectEncoding = System.Text.Encoding.UTF8;
            mailMessage.DeliveryNotificationOptions = DeliveryNotificationOptions.OnFailure;

            MailAddress maFrom = new MailAddress(smtpSettings.SenderEmail, smtpSettings.SenderName);
            mailMessage.From = maFrom;

            MailAddressCollection maTo = new MailAddressCollection();
            maTo.Add(emailSettings.To);
            for (int i = 0; i < maTo.Count; i++) {
                mailMessage.To.Add(maTo[i]);
            }

            mailMessage.Subject = emailSettings.Subject;
            mailMessage.Body = emailSettings.Body;

            //create the attachment file
            if (!String.IsNullOrEmpty(emailSettings.Attachment)) {
                //create the attachment file
                Attachment attachFile = new Attachment(emailSettings.Attachment);
                mailMessage.Attachments.Add(attachFile);
            }

            return mailMessage;
        }

        #endregion

        #region SendEmail

        public static bool SendEmail(SMTPSettings smtpSettings, EmailSettings emailSettings, out String errorMessage) 
        {
            errorMessage = null;

            ContinuousProgress.Message(EmailStrings.xSendingEmail);

            try {
                SmtpClient mailClient = SetupSMTP(smtpSettings);
                MailMessage mailMessage = SetupMessage(smtpSettings, emailSettings);

                // Send the mail and clean up.
                try {
                    // NOTE: System.Net.Mail.SmtpException: There was not enough memory to complete this operation :
                    // This is an internal error of .NET Framework and has nothing to do with your computer being low on memory.
                    // This can also happen if you have many concurrent SmtpClient objects going, which can slow down or starve out your other applications.
                    // The Framework has deep references to what appear to be memory limits to the number of NetworkStream objects that can be in memory at anyone time.
                    // (See http://support.microsoft.com/?id=911056 )
                    mailClient.Send(mailMessage);

                    ContinuousProgress.MessageClose();

                    return true;
                }
                finally {
                    mailMessage.Dispose();
                }
            }
            catch (Exception ex) {
                ContinuousProgress.MessageClose();

                // Provide information about the exception
                if (ex.InnerException == null) {
                    errorMessage = ex.Message;
                }
                else {
                    errorMessage = ex.InnerException.Message;
                }
            }

            return false;
        }

        #endregion
    }
}

/*
 * Holds the fields of one email. The four-argument constructor turns semicolon separators in the
 * recipient list into commas.
 */
using System;

namespace Telveria.MasterEntity.EmailConfiguration
{
    public class EmailSettings
    {
        public EmailSettings()
        {

        }

        public EmailSettings(string emailTo, string emailSubject, string emailBody, string emailAttachment)
        {
            // For example, "one;two" becomes "one,two". A null emailTo throws here.
            To = emailTo.Replace(';', ',');
            Subject = emailSubject;
            Body = emailBody;
            Attachment = emailAttachment;
        }

        public string To { get; set; }
        public string Subject { get; set; }
        public string Body { get; set; }
        public string Attachment { get; set; }
    }
}

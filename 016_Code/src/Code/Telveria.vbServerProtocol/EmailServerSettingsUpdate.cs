/*
 * Carries an SMTP host, port and sender address for the EmailServerSettingsUpdate type, tagged
 * with the SuperUser permission value. setField stores the two strings as given and parses the
 * port. getField returns each field as a one-element array, with the port turned back into text.
 * The public properties share the same fields, and ToString shows host and port.
 */
namespace Telveria.Protocol.vbServer
{
    using System;

    [vbServerType(vbServerType.EmailServerSettingsUpdate, false, vbServerPermissions.SuperUser)]
    public class vbServerEmailServerSettingsUpdate : vbServerEntity
    {
        private static string[] AllowedFields = new string[] { "SmtpHost", "SmtpPort", "FromAddress" };
        private string _SmtpHost;
        /// <summary>
        /// The port starts at 25, so it stays 25 unless setField or the property assigns another
        /// value.
        /// </summary>
        private int _SmtpPort = 25;
        private string _FromAddress;

        public vbServerEmailServerSettingsUpdate()
            : base(vbServerType.EmailServerSettingsUpdate, false)
        {
        }

        public override string ToString()
        {
            // With host "mail" and the default port this gives "vbServerEmailServerSettingsUpdate:
            // mail:25"; a null host shows as an empty string before the colon.
            return "vbServerEmailServerSettingsUpdate: " + _SmtpHost + ":" + _SmtpPort;
        }

        internal override string[] getFields()
        {
            return AllowedFields;
        }

        internal override string[] getField(string label)
        {
            switch (label)
            {
                case "SmtpHost":
                    return new string[] { _SmtpHost };
                case "SmtpPort":
                    return new string[] { _SmtpPort.ToString() };
                case "FromAddress":
                    return new string[] { _FromAddress };
                default:
                    return null;
            }
        }

        internal override bool setField(string label, string value)
        {
            switch (label)
            {
                case "SmtpHost":
                    _SmtpHost = value;
                    return true;
                case "SmtpPort":
                    // "587" becomes 587 and a null string becomes 0; text that does not parse,
                    // such as "abc", throws inside the try.
                    try
                    {
                        _SmtpPort = Convert.ToInt32(value);
                    }
                    catch { }
                    // Unlike the other numeric setters, a parse failure is swallowed here and
                    // still reports true, so the port keeps its previous value (25 if never set)
                    // while the caller sees success.
                    return true;
                case "FromAddress":
                    _FromAddress = value;
                    return true;
                default:
                    return false;
            }
        }

        public string SmtpHost
        {
            get { return _SmtpHost; }
            set { _SmtpHost = value; }
        }

        public int SmtpPort
        {
            get { return _SmtpPort; }
            set { _SmtpPort = value; }
        }

        public string FromAddress
        {
            get { return _FromAddress; }
            set { _FromAddress = value; }
        }
    }
}

/*
 * Describes the mail server settings sent back to a client (SMTP host, port and sender address)
 * and converts them to and from string fields for the vbServerEntity serializer. The port is the
 * only non-text value, so it is formatted with ToString on the way out and parsed on the way in.
 * ToString shows host and port joined by a colon.
 */
using System;
using Telveria.Protocol;

namespace Telveria.Protocol.vbServer
{
    [vbServerType(vbServerType.EmailServerSettingsResponse, false)]
    public class vbServerEmailServerSettingsResponse : vbServerEntity
    {
        public vbServerEmailServerSettingsResponse() : base(vbServerType.EmailServerSettingsResponse, false) { }
        public override string ToString()
        {
            return "vbServerEmailServerSettingsResponse: " + this._SmtpHost + ":" + this._SmtpPort;
        }

        public string SmtpHost
        {
            get
            {
                return this._SmtpHost;
            }
            set
            {
                this._SmtpHost = value;
            }
        }
        public int SmtpPort
        {
            get
            {
                return this._SmtpPort;
            }
            set
            {
                this._SmtpPort = value;
            }
        }
        public string FromAddress
        {
            get
            {
                return this._FromAddress;
            }
            set
            {
                this._FromAddress = value;
            }
        }

        #region Private
        private string _SmtpHost;
        /// <summary>
        /// Defaults to 25, so a response whose SmtpPort field is never set still reports that port.
        /// </summary>
        private int _SmtpPort = 25;
        private string _FromAddress;
        #endregion

        #region Internal

        private static string[] AllowedFields = new string[]
		{
			"SmtpHost",
			"SmtpPort",
            "FromAddress"
		};

        internal override string[] getFields()
        {
            return AllowedFields;
        }

        internal override string[] getField(string label)
        {
            switch (label)
            {
                case "SmtpHost":
                    return new string[] { this._SmtpHost };
                case "SmtpPort":
                    // The port goes out as decimal text, e.g. 25 becomes "25".
                    return new string[] { this._SmtpPort.ToString() };
                case "FromAddress":
                    return new string[] { this._FromAddress };
            }
            return null;
        }
        internal override bool setField(string label, string value)
        {
            switch (label)
            {
                case "SmtpHost":
                    this._SmtpHost = value;
                    return true;
                case "SmtpPort":
                    // Convert.ToInt32 turns a null string into 0 and throws on text such as "abc";
                    // the throw is caught, the previous port stays (25 if it was never set), and
                    // the label still counts as accepted.
                    try { this._SmtpPort = Convert.ToInt32(value); }
                    catch { }
                    return true;
                case "FromAddress":
                    this._FromAddress = value;
                    return true;
            }
            return false;
        }
        #endregion

    }
}

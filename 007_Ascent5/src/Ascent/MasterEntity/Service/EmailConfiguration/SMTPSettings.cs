/*
 * Holds the SMTP server, credentials, proxy and sender settings for sending mail, and converts
 * them to and from XML under an "EmailSettings" section through XmlIni. The string constructor
 * parses that XML, and ToString writes it back using the same twelve key names, so a ToString
 * result can be passed straight back into the string constructor. The Boolean constructor sets
 * defaults in code and reads no XML.
 */
using System;
using System.Xml.Serialization;
using System.IO;
using System.Text;
using Telveria.Common.INI;

namespace Telveria.MasterEntity.EmailConfiguration 
{
    public class SMTPSettings
    {
        #region Fields

        public String SmtpServerAddress { get; set; }
        public Int32 SmtpPort { get; set; }
        public Boolean SmtpEnableSsl { get; set; }
        public String UserName { get; set; }
        public String Password { get; set; }
        public Boolean WindowsAuthentication { get; set; }
        public Boolean ProxyEnable { get; set; }
        public String ProxyServerAddress { get; set; }
        public Int32 ProxyPort { get; set; }
        public Boolean ProxyEnableSsl { get; set; }
        public String SenderName { get; set; }
        public String SenderEmail { get; set; }

        #endregion

        #region Constructors

        /// <summary>
        /// Sets port 25, Windows authentication on, proxy off and proxy port 1080. Every other
        /// property keeps its type default (null strings, false flags), except that when
        /// telveriaSettings is true the server address, sender name and sender address are also
        /// filled in.
        /// </summary>
        public SMTPSettings(Boolean telveriaSettings) {
            SmtpPort = 25;
            WindowsAuthentication = true;
            ProxyEnable = false;
            ProxyPort = 1080;

            if (telveriaSettings) {
                SmtpServerAddress = "mailhost.example";
                SenderName = "TestAccount";
                SenderEmail = "test.sender@mailhost.example";
            }
        }

        public SMTPSettings(String xmlEmailSettingsString) 
        {
            // XmlIni is given a stream here, so the XML text is first encoded as UTF-8 bytes.
            MemoryStream ms = new MemoryStream(Encoding.UTF8.GetBytes(xmlEmailSettingsString));

            XmlIni ini = new XmlIni(ms, "EmailSettings", false);

            SmtpServerAddress = ini["SmtpServerAddress"].Value;

            try {
                // Each int or bool read sits in its own try, so an exception from that one key
                // falls back to the same default the Boolean constructor uses (25, false, true,
                // false, 1080, false) and the keys already read are kept. String keys are read
                // without this guard, so an exception from one of them propagates out of the
                // constructor.
                SmtpPort = ini["SmtpPort"].IntValue;
            }
            catch {
                SmtpPort = 25;
            }
            try {
                SmtpEnableSsl = ini["SmtpEnableSsl"].BoolValue;
            }
            catch {
                SmtpEnableSsl = false;
            }

            UserName = ini["UserName"].Value;
            Password = ini["Password"].Value;

            try {
                WindowsAuthentication = ini["WindowsAuthentication"].BoolValue;
            }
            catch {
                WindowsAuthentication = true;
            }

            try {
                ProxyEnable = ini["ProxyEnable"].BoolValue;
            }
            catch {
                ProxyEnable = false;
            }

            ProxyServerAddress = ini["ProxyServerAddress"].Value;

            try {
                ProxyPort = ini["ProxyPort"].IntValue;
            }
            catch {
                ProxyPort = 1080;
            }

            try {
                ProxyEnableSsl = ini["ProxyEnableSsl"].BoolValue;
            }
            catch {
                ProxyEnableSsl = false;
            }

            SenderName = ini["SenderName"].Value;
            SenderEmail = ini["SenderEmail"].Value;
        }

        #endregion

        #region ToString

        public override string ToString() 
        {
            // Starts from an empty XmlIni with a null source and the same section name the string
            // constructor reads, so the output can be parsed again.
            XmlIni ini = new XmlIni((String)null, "EmailSettings", false);

            ini["SmtpServerAddress"].Value = SmtpServerAddress;
            ini["SmtpPort"].IntValue = SmtpPort;
            ini["SmtpEnableSsl"].BoolValue = SmtpEnableSsl;
            ini["UserName"].Value = UserName;
            ini["Password"].Value = Password;
            ini["WindowsAuthentication"].BoolValue = WindowsAuthentication;
            ini["ProxyEnable"].BoolValue = ProxyEnable;
            ini["ProxyServerAddress"].Value = ProxyServerAddress;
            ini["ProxyPort"].IntValue = ProxyPort;
            ini["ProxyEnableSsl"].BoolValue = ProxyEnableSsl;
            ini["SenderName"].Value = SenderName;
            ini["SenderEmail"].Value = SenderEmail;

            return ini.XmlString(true);
        }

        #endregion
    }
}

using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Net.Mail;
using System.Text;

namespace Telveria.Common.Data {
    /// <summary>
    /// Helper class containing useful Regular Expression matching routines.
    /// Created to ease validation strikethrough the service layers without using MFC validators.
    /// </summary>
    public static class RegExHelper {
        #region Constants
        /// <summary>
        /// Pattern string to match to validate the format of an email address.
        /// </summary>
        public const string MATCH_EMAIL_PATTERN =
            @"^(([\w-]+\.)+[\w-]+|([a-zA-Z]{1}|[\w-]{2,}))@" +
				@"((([0-1]?[0-9]{1,2}|25[0-5]|2[0-4][0-9])\.([0-1]?" +
					@"[0-9]{1,2}|25[0-5]|2[0-4][0-9])\." +
				@"([0-1]?[0-9]{1,2}|25[0-5]|2[0-4][0-9])\.([0-1]?" +
					@"[0-9]{1,2}|25[0-5]|2[0-4][0-9])){1}|" +
				@"([a-zA-Z]+[\w-]+\.)+[a-zA-Z]{2,4})$";

        /// <summary>
        /// IPv4 IP address pattern.
        /// </summary>
        public const string MATCH_IP_ADDRESS_PATTERN = @"^\b(25[0-5]|2[0-4][0-9]|[01]?[0-9][0-9]?)\.(25[0-5]|2[0-4][0-9]|[01]?[0-9][0-9]?)\.(25[0-5]|2[0-4][0-9]|[01]?[0-9][0-9]?)\.(25[0-5]|2[0-4][0-9]|[01]?[0-9][0-9]?)\b$";
        public const string MATCH_IP_AND_PORT_ADDRESS_PATTERN = @"^\b(25[0-5]|2[0-4][0-9]|[01]?[0-9][0-9]?)\.(25[0-5]|2[0-4][0-9]|[01]?[0-9][0-9]?)\.(25[0-5]|2[0-4][0-9]|[01]?[0-9][0-9]?)\.(25[0-5]|2[0-4][0-9]|[01]?[0-9][0-9]?):[\d]{1,5}\b$";
        #endregion

        #region Methods
        /// <summary>
        /// Use regular expression to validate an email address format.
        /// </summary>
        /// <param name="email">Email address.</param>
        /// <returns><b>true</b> is valid format, else <b>false</b>.</returns>
        public static bool IsEmail(String email) {
            if (email != null) {
                return Regex.IsMatch(email, MATCH_EMAIL_PATTERN);
            }
            return false;
        }

        /// <summary>
        /// Validates that the <paramref name="ipAddress"/> is valid IPv4.
        /// </summary>
        /// <param name="ipAddress">IP address to validate, without a port.</param>
        /// <returns>True if the IP is valid.</returns>
        public static Boolean IsValidIPAddress(String ipAddress) {
            bool lResult = false;
            if (ipAddress != null) {
				//Check for a valid IP.
                lResult = ipAddress != "0.0.0.0" && Regex.IsMatch(ipAddress, MATCH_IP_ADDRESS_PATTERN);
            }
            return lResult;
        }

        /// <summary>
        /// Validates the address and port is valid IPv4.
        /// </summary>
        /// <param name="ipAddress">IP address to validate, ending with :8000.</param>
        /// <returns>True if the IP and port is valid.</returns>
        public static Boolean IsValidIPAndPortAddress(String ipAddress) {
            bool lResult = false;
            if (ipAddress != null) {
				//Check for a valid IP.
                lResult = ipAddress!="0.0.0.0" && Regex.IsMatch(ipAddress,MATCH_IP_AND_PORT_ADDRESS_PATTERN);
            }
            return lResult;
        }

        /// <summary>
        /// Convert a wildcard string to a regular expression.
        /// </summary>
        /// <param name="pattern">Wildcard test.</param>
        /// <returns>Regular Expression equivilant.</returns>
        public static string WildcardToRegex(string pattern) {
            string lResult = Regex.Escape(pattern).Replace("\\*", ".*");
            lResult = lResult.Replace("\\?", ".");
            return "^" + lResult + "$";
        }

        /// <summary>
        /// Check for a wildcard match between two items.
        /// </summary>
        public static bool WildMatch(string wildIP, string valueToMatch) {
            bool lResult = false;
            if ((wildIP != null) && (valueToMatch != null)) {
                lResult = Regex.IsMatch(valueToMatch, WildcardToRegex(wildIP));
            }
            return lResult;
        }

        /// <summary>
        /// Split the 'target' into the IP address  and port context.
        /// </summary>
        /// <param name="ipPortTarget">IPv4 address to parse, in the format 1.1.1.1:5000, or 1.1.1.1 is a valid string.</param>
        /// <param name="port">The port number for this address.</param>
        /// <returns>IP address as a string, not including the port number.</returns>
        public static string SplitAddressPort(string ipPortTarget, out int port) {
            Regex re = new Regex(@"(?<ip>[^:<>\[\] ]*)[:](?<port>[^:<>\[\] ]*)", RegexOptions.IgnoreCase);

            port = 0;
            if (ipPortTarget == null) {
                return null;
            } else {
                Match lMatch = re.Match(ipPortTarget);
                if (lMatch.Success) {
                    try {
                        port = ConvertExtend.ToInt32(lMatch.Groups["port"].Value);
                    } catch {
                        port = 0;
                    }
                    return lMatch.Groups["ip"].Value;
                } else {
                    if (IsValidIPAddress(ipPortTarget)) {
                        return ipPortTarget;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Get a label from the supplied string.
        /// </summary>
        /// <param name="regex">Regular expression pattern, must contain a match call 'label'.</param>
        /// <param name="target">String to analyse.</param>
        /// <returns>The label found, 'null' if no label was found.</returns>
        public static string GetLabel(string regex, string target) {
            if (string.IsNullOrEmpty(regex)) {
                return null;
            } else if (string.IsNullOrEmpty(target)) {
                return null;
            } else {
                Regex re = new Regex(regex, RegexOptions.IgnoreCase);

                Match lMatch = re.Match(target);
                if (lMatch.Success) {
                    return lMatch.Groups["label"].Value;
                }
            }
            return null;
        }

        /// <summary>
        /// Split a list of email addresses into addresses.
        /// </summary>
        public static List<MailAddress> SplitMailAddress(string emailList) {
            List<MailAddress> lResult = new List<MailAddress>();
            MailAddress lMailAddress;
            Regex lRegEx = new Regex(@"(?<user>[^@,:;<>\[\]\s]*)[@](?<domain>[^,:;'<>\[\]\s]*)", RegexOptions.IgnoreCase);

            try {
                MatchCollection lMatchCollection = lRegEx.Matches(emailList);
                for (int x = 0, len = lMatchCollection.Count; x < len; x++) {
                    lMailAddress = new MailAddress(lMatchCollection[x].Groups["user"].Value + "@" + lMatchCollection[x].Groups["domain"].Value);
                    lResult.Add(lMailAddress);
                }
            } catch { }
            return lResult;
        }

        /// <summary>
        /// Validate the filename is a valid windows filename.
        /// See <a href="http://support.microsoft.com/kb/177506"/>
        /// </summary>
        /// <param name="filename">File to validate.</param>
        /// <returns><b>true</b> if valid, else <b>false</b>.</returns>
        public static bool IsValidFile(string filename) {
            if (filename != null) {
                for (int x = 0, len = filename.Length; x < len; x++) {
                    switch (filename[x]) {
                        case '"':  // Not allowed.
                        case '*':  // Not allowed.
                        case '<':  // Not allowed.
                        case '>':  // Not allowed.
                        case '?':  // Not allowed.
                        case '|':  // Not allowed.
                            return false;
                    }
                }
                return true;
            }
            return false;
        }

        /// <summary>
        /// Split a string by the passed seperate characters.
        /// </summary>
        public static List<string> SplitOn(string str, char[] seperate) {
            List<string> lResult = new List<string>();

            if ((str != null) && (seperate != null)) {
                List<char> lSeperate = new List<char>();
                lSeperate.AddRange(seperate);

                StringBuilder lCommand = new StringBuilder();

                int lLength = str.Length;
                bool lInQuote = false;
                // For each character.
                for (int c = 0; c < lLength; c++) {
                    // Currently processing characters in quotation?
                    if ( lInQuote ) {
                        // Check for ending quote.
                        if (str[c] == '"') {
                            lInQuote = false;
                            // Do not include the quotes in the command, close it off.
                            if (lCommand.Length > 0) {
                                lResult.Add(lCommand.ToString());
                            }
                            lCommand = new StringBuilder();
                        } else {
                            lCommand.Append(str[c]);
                        }
                    } else if (str[c]=='"') { // Found a starting quote, set the flag.
                        lInQuote = true;
                        // See current character is a seperator.
                    } else if (lSeperate.Contains(str[c])) { 
                        // Yes, tokenise the current string.
                        if (lCommand.Length > 0) {
                            lResult.Add(lCommand.ToString());
                        }
                        lCommand = new StringBuilder();
                    } else {
                        // Collect items.
                        lCommand.Append(str[c]);
                    }
                }
                if (lCommand.Length > 0) {
                    lResult.Add(lCommand.ToString());
                }
            }
            return lResult;
        }
        #endregion
    }
}

/*
 * Carries a mailing profile for the EmailChange type: the current Email, a NewEmail, a Frequency
 * with FrequencyHours, and Subject, CC, BCC, Header and Signature texts. setField fills the fields
 * from label and string pairs, parsing the two numeric ones, and getField turns each field back
 * into a one-element string array, with the enum written as its integer. The public properties
 * read and write the same fields, so values can be set by label or directly. Unknown labels give
 * null from getField and false from setField.
 */
namespace Telveria.Protocol.vbServer
{
    using Telveria.Common.Defines;
    using System;

    [vbServerType(vbServerType.EmailChange, false, vbServerPermissions.AscentL1User)]
    public class vbServerEmailChange : vbServerEntity
    {
        /// <summary>
        /// These nine labels are the only ones getField and setField recognise; a label added here
        /// also needs a case in both switches.
        /// </summary>
        private static string[] AllowedFields = { "Email", "NewEmail", "Frequency", "FrequencyHours", "Subject", "CC", "BCC", "Header", "Signature" };
        private string _Email;
        private string _NewEmail;
        private EmailFrequency _Frequency;
        private int _FrequencyHours;
        private string _Subject;
        private string _CC;
        private string _BCC;
        private string _Header;
        private string _Signature;

        public vbServerEmailChange()
            : base(vbServerType.EmailChange, false)
        {
        }

        public override string ToString()
        {
            return "vbServerEmailChange";
        }

        internal override string[] getFields()
        {
            return AllowedFields;
        }

        internal override string[] getField(string label)
        {
            switch (label)
            {
                case "Email":
                    return new string[] { _Email };
                case "NewEmail":
                    return new string[] { _NewEmail };
                case "Frequency":
                    // The enum is written as its underlying integer so that setField can read it
                    // back with Convert.ToInt32; for example, a stored value of 2 becomes "2",
                    // which parses back to the same member.
                    return new string[] { ((int)_Frequency).ToString() };
                case "FrequencyHours":
                    return new string[] { _FrequencyHours.ToString() };
                case "Subject":
                    return new string[] { _Subject };
                case "CC":
                    return new string[] { _CC };
                case "BCC":
                    return new string[] { _BCC };
                case "Header":
                    return new string[] { _Header };
                case "Signature":
                    return new string[] { _Signature };
                default:
                    return null;
            }
        }

        internal override bool setField(string label, string value)
        {
            switch (label)
            {
                case "Email":
                    _Email = value;
                    return true;
                case "NewEmail":
                    _NewEmail = value;
                    return true;
                // Convert.ToInt32 turns a null string into 0, throws on text such as "abc" or on
                // values outside the int range, and the enum cast accepts any int without checking
                // that a named member exists.
                case "Frequency":
                    try
                    {
                        _Frequency = (EmailFrequency)Convert.ToInt32(value);
                    }
                    catch
                    {
                        // A failed parse reports false and leaves the previous Frequency in place.
                        return false;
                    }
                    return true;
                case "FrequencyHours":
                    try
                    {
                        // "24" becomes 24 and null becomes 0; like Frequency, the value is not
                        // range-checked here.
                        _FrequencyHours = Convert.ToInt32(value);
                    }
                    catch
                    {
                        // A failed parse reports false and leaves FrequencyHours unchanged.
                        return false;
                    }
                    return true;
                case "Subject":
                    _Subject = value;
                    return true;
                case "CC":
                    _CC = value;
                    return true;
                case "BCC":
                    _BCC = value;
                    return true;
                case "Header":
                    _Header = value;
                    return true;
                case "Signature":
                    _Signature = value;
                    return true;
                default:
                    return false;
            }
        }

        public string Email
        {
            get { return _Email; }
            set { _Email = value; }
        }

        public string NewEmail
        {
            get { return _NewEmail; }
            set { _NewEmail = value; }
        }

        public EmailFrequency Frequency
        {
            get { return _Frequency; }
            set { _Frequency = value; }
        }

        public int FrequencyHours
        {
            get { return _FrequencyHours; }
            set { _FrequencyHours = value; }
        }

        public string Subject
        {
            get { return _Subject; }
            set { _Subject = value; }
        }

        public string CC
        {
            get { return _CC; }
            set { _CC = value; }
        }

        public string BCC
        {
            get { return _BCC; }
            set { _BCC = value; }
        }

        public string Header
        {
            get { return _Header; }
            set { _Header = value; }
        }

        public string Signature
        {
            get { return _Signature; }
            set { _Signature = value; }
        }
    }
}

/*
 * Carries a Version string and a ProflashFile SlipStream for the ProflashGetResponse type; its
 * attribute passes no permission value. The string getField and setField handle only "Version",
 * while getStreamField and the SlipStream setField overload handle only the file. The Version and
 * ProflashFileFile properties read and write the same two fields, and ToString shows the version
 * when one is set.
 */
namespace Telveria.Protocol.vbServer
{
    using Telveria.Common.IO;
    using System;

    [vbServerType(vbServerType.ProflashGetResponse, false)]
    public class vbServerProflashGetResponse : vbServerEntity
    {
        /// <summary>
        /// The file is listed as "&gt;ProflashFile", but the stream methods match the bare name
        /// "ProflashFile".
        /// </summary>
        private static string[] AllowedFields = { "Version", ">ProflashFile" };
        private string _Version;
        private SlipStream _ProflashFile;

        public vbServerProflashGetResponse()
            : base(vbServerType.ProflashGetResponse, true)
        {
        }

        public override string ToString()
        {
            // A null version gives "vbServerProflashGetResponse:", and "2.1" gives
            // "vbServerProflashGetResponse: Version=2.1".
            if (_Version == null)
                return "vbServerProflashGetResponse:";
            else
                return "vbServerProflashGetResponse: Version=" + _Version;
        }

        internal override string[] getFields()
        {
            return AllowedFields;
        }

        /// <summary>
        /// Only the text field is served here; asking for "ProflashFile" returns null, and the
        /// stream has to be read through getStreamField.
        /// </summary>
        internal override string[] getField(string label)
        {
            switch (label)
            {
                case "Version":
                    return new string[] { _Version };
                default:
                    return null;
            }
        }

        internal override bool setField(string label, string value)
        {
            switch (label)
            {
                case "Version":
                    _Version = value;
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>
        /// Returns the stored stream, or null when none was set or the label is not the bare file
        /// name.
        /// </summary>
        internal override SlipStream getStreamField(string label)
        {
            switch (label)
            {
                case "ProflashFile":
                    return _ProflashFile;
                default:
                    return null;
            }
        }

        internal override bool setField(string label, SlipStream value)
        {
            switch (label)
            {
                case "ProflashFile":
                    _ProflashFile = value;
                    return true;
                default:
                    return false;
            }
        }

        public string Version
        {
            get { return _Version; }
            set { _Version = value; }
        }

        /// <summary>
        /// Reads and writes the same stream that getStreamField and the SlipStream setField
        /// overload use.
        /// </summary>
        public SlipStream ProflashFileFile
        {
            get { return _ProflashFile; }
            set { _ProflashFile = value; }
        }
    }
}

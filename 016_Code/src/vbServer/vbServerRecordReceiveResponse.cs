/*
 * Carries one record as a stream under the XMLRecord label, read and written through the stream
 * overloads of getStreamField and setField. It can also open that stream as an EFile with a
 * password.
 */
using System.IO;
using Telveria.Common.IO;
using Telveria.Common.Zip;

namespace Telveria.Protocol.vbServer
{
    [vbServerType(vbServerType.RecordReceiveResponse, true)]
    public class vbServerRecordReceiveResponse : vbServerEntity
    {
        /// <summary>
        /// The switches below match this entry as XMLRecord, without the leading '&gt;'.
        /// </summary>
        private static string[] AllowedFields = new string[] {
					    ">XMLRecord"
				    };

	    private SlipStream _XMLRecord;

        /// <summary>
        /// Unlike most entities here, this one passes true as the second argument of the base
        /// constructor.
        /// </summary>
        public vbServerRecordReceiveResponse()
            : base(vbServerType.RecordReceiveResponse, true)
        { }

        #region Implements abstract

        internal override string[] getFields() { return AllowedFields; }

        internal override SlipStream getStreamField(string label)
        {
            switch (label)
            {
                case "XMLRecord":
                    return _XMLRecord;
            }
            return null;
        }

        internal override bool setField(string label, SlipStream value)
        {
            switch (label)
            {
                case "XMLRecord":
                    _XMLRecord = value; 
                    return true;
            }
            return false;
        }

        #endregion

        #region Public properties

        public SlipStream XMLRecord
        {
            get { return (_XMLRecord); }
            set { _XMLRecord = value; }
        }

        /// <summary>
        /// Opens an EFile over the held stream and sets the password on it. If any step throws,
        /// null is returned instead.
        /// </summary>
        public EFile XMLRecordEFile(string password)
        {
            try
            {
                EFile ef = new EFile(_XMLRecord, FileMode.Open);
                ef.SetPassword(password);
                return ef;
            }
            catch { }
            return null;
        }
        
        #endregion
    }
}

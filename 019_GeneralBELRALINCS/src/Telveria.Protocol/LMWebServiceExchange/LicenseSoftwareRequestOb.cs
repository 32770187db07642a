using System.Collections.Generic;
using Telveria.Common.Defines;

namespace Telveria.Protocol.LMWebServiceExchange
{
    /// <summary>A request to register the software on this computer (hardware id) under a CLK.</summary>
    public class LicenseSoftwareRequestOb : LicenseExchangeOb
    {
        public string CLK;
        public string HID;
        public string HDesc;
        public int HType;
        public List<ApplicationType> ApplicationIDs;
        public List<bool> ListOfUpdateFlags;
        public int SequenceNo;
    }
}

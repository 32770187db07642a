using System;

namespace Telveria.Protocol.LMWebServiceExchange
{
    /// <summary>A request to register an instrument (serial number, QA date) under a CLK.</summary>
    public class LicenseInstrumentRequestOb : LicenseExchangeOb
    {
        public string CLK;
        public string HID;
        public int HDType;
        public string SN;
        public DateTime QADate;
        public int SequenceNo;
    }
}

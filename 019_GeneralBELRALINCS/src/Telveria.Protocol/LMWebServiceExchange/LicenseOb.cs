using System;
using System.Collections.Generic;
using Telveria.Common.Defines;

namespace Telveria.Protocol.LMWebServiceExchange
{
    /// <summary>A software licence: the one in nsf.xml, or the one the web service registers.</summary>
    public class LicenseOb : LicenseExchangeOb
    {
        public string CLK;
        public string HID;
        public bool IsExpired;
        public DateTime ExpiryDate;
        public DateTime IssueDate;
        public RegistationErrorCode RegErrorCode;
        public List<ApplicationType> Applications = new List<ApplicationType>();
        public List<string> Instruments = new List<string>();
        /// <summary>The three 16-bit feature sets, hex (6 bytes).</summary>
        public string Features;
    }
}

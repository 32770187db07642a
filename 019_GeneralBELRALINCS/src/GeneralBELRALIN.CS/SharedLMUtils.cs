/*
 * Builds signed, encrypted license requests for software and instruments, and reads license
 * replies back. Each request object is filled from the arguments, serialized with ToXML and passed
 * to CEncryption.SignAndEncrypt. Each reply goes through CEncryption.RestoreSingnedAndEncrypted
 * and is then deserialized into the expected license type.
 */
using System;
using System.Collections.Generic;
using Telveria.ODB.Utilities;
using Telveria.Protocol.LMWebServiceExchange;
using Telveria.Common.Encoding;
using Telveria.Common.CRC;
using Telveria.Common.Defines;

public static class SharedLMUtils
{
    public static string GetEncryptedRequestStringForSoftware(string CLK, string HardwareID, string HardwareDesc, List<ApplicationType> apps, List<bool> ListOfUpdateFlags, int HardwareType, int SequenceNo)
    {
        LicenseSoftwareRequestOb Req = new LicenseSoftwareRequestOb();
        Req.CLK = CLK;
        Req.HID = HardwareID;
        Req.HDesc = HardwareDesc;
        Req.HType = HardwareType;
        // Applications are copied into a new list, while ListOfUpdateFlags is assigned as the
        // caller's own list object.
        Req.ApplicationIDs = new List<ApplicationType>();
        foreach (ApplicationType app in apps)
        {
            Req.ApplicationIDs.Add(app);
        }
        Req.ListOfUpdateFlags = ListOfUpdateFlags;
        Req.SequenceNo = SequenceNo;
        return CEncryption.SignAndEncrypt(Req.ToXML());
    }

    public static string GetEncryptedRequestStringForInstrument(string CLK, string HID, int HardwareTypeInt, string SN, DateTime QADate, int SequenceNo)
    {
        LicenseInstrumentRequestOb instruementRequest = new LicenseInstrumentRequestOb();
        instruementRequest.CLK = CLK;
        instruementRequest.HID = HID;
        instruementRequest.HDType = HardwareTypeInt;
        instruementRequest.SN = SN;
        instruementRequest.QADate = QADate;
        instruementRequest.SequenceNo = SequenceNo;
        return CEncryption.SignAndEncrypt(instruementRequest.ToXML());
    }

    public static LicenseOb ReadLicenseFromResponseString(string ResponseString)
    {
        string xml;
        LicenseOb lic;
        // When the restore step returns false, the method returns null instead of parsing, so
        // callers must check for null.
        if (CEncryption.RestoreSingnedAndEncrypted(ResponseString, out xml))
        {
            lic = (LicenseOb)LicenseExchangeOb.FromXML(typeof(LicenseOb), xml);
            return lic;
        }
        return null;
    }

    public static LicenseSummaryOb ReadLicenseSummaryFromResponseString(string ResponseString)
    {
        string xml;
        LicenseSummaryOb lic;
        if (CEncryption.RestoreSingnedAndEncrypted(ResponseString, out xml))
        {
            // A non-null result of any other type makes this cast throw InvalidCastException.
            lic = (LicenseSummaryOb)LicenseExchangeOb.FromXML(typeof(LicenseSummaryOb), xml);
            return lic;
        }
        return null;
    }

}

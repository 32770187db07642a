/*
 * Carries a single vendor identifier, defaulting to Automation, which is encoded and decoded as
 * one Int32.
 */
using System;
using Telveria.Common.IO;

namespace Telveria.Protocol.VBPC
{
    /// <summary>
    /// Get unit and tool information
    /// </summary>
    [VBPCType(VBPCType.UnitChanageDetails)]
    public class VBPCUnitChanageDetails : VBPCEntity
    {
        private VBPCVendorID vendorID = VBPCVendorID.Automation;

        public override string ToString()
        {
            return "VendorID: " + vendorID.ToString();
        }

        public override bool decode(SlipStream data, UInt16 protocolID)
        {
            // The cast keeps any number read, even one with no named VBPCVendorID member, and
            // encode writes it back unchanged.
            vendorID = (VBPCVendorID)data.deserializeInt32();
            return true;
        }

        public override bool encode(ref SlipStream data, UInt16 protocolID)
        {
            data.append((Int32)vendorID);
            return true;
        }

        public VBPCVendorID VendorID { get { return vendorID; } set { vendorID = value; } }
    }
}

/*
 * Reads memory figures out of an XML string returned by the device protocol. The values are read
 * only when exactly one MemoryInfo element is found. Each field is set only when exactly one
 * element with its name exists; otherwise it stays 0.
 */
using System;
using Telveria.Common.Defines;
using Telveria.Protocol.VBPC;
using Telveria.Common.Threading;
using Telveria.XMLExtensions;

using Telveria.Common.IO;
namespace Telveria.Common.UI.vbX
{
    public class vbXMemory
    {
        public int PhysicalAvailable = 0;
        public int PhysicalTotal = 0;
        public int VirtualAvailable = 0;
        public int VirtualTotal = 0;
        public int MemoryLoad = 0;

        public vbXMemory(string xml) {

            var memInfo = VBXML.GetAddress(xml, "MemoryInfo");
            if ((memInfo.Length == 1)) {
                // Each lookup is given the whole xml string rather than the MemoryInfo result.
                var LpPhysicalAvailable = VBXML.GetAddress(xml, "LpPhysicalAvailable");
                var LpPhysicalTotal = VBXML.GetAddress(xml, "LpPhysicalTotal");
                var LpVirtualAvailable = VBXML.GetAddress(xml, "LpVirtualAvailable");
                var LpVirtualTotal = VBXML.GetAddress(xml, "LpVirtualTotal");
                var ULongloadpercent = VBXML.GetAddress(xml, "ULongloadpercent");
                if ((LpPhysicalAvailable.Length == 1)) {
                    // If the value is not numeric or falls outside the Int32 range,
                    // Convert.ToInt32 throws and the constructor fails. Fields already set are
                    // then lost along with the object.
                    PhysicalAvailable = Convert.ToInt32(LpPhysicalAvailable[0].Value);
                }
                if ((LpPhysicalTotal.Length == 1)) {
                    PhysicalTotal = Convert.ToInt32(LpPhysicalTotal[0].Value);
                }
                if ((LpVirtualAvailable.Length == 1)) {
                    VirtualAvailable = Convert.ToInt32(LpVirtualAvailable[0].Value);
                }
                if ((LpVirtualTotal.Length == 1)) {
                    VirtualTotal = Convert.ToInt32(LpVirtualTotal[0].Value);
                }
                if ((ULongloadpercent.Length == 1)) {
                    MemoryLoad = Convert.ToInt32(ULongloadpercent[0].Value);
                }

            }
        }
    }
}

/*
 * Carries a 64-bit main menu mask sent as two 32-bit halves, low half first. decode rebuilds the
 * mask from eight raw bytes, and encode splits it with a cast and a shift.
 */
using System;
using Telveria.Common.IO;

namespace Telveria.Protocol.VBPC
{
    /// <summary>
    /// Turn on and off the vbXValue software main menu.
    /// </summary>
    [VBPCType(VBPCType.SetvbXMode)]
    public class VBPCSetvbXMode : VBPCEntity
    {
        // Main Menu Mask
        private vbMainMenuMask menuMask = vbMainMenuMask.mmAll;

        public override string ToString()
        {
            return "Main Menu Mask: " + menuMask;
        }

        public override bool decode(SlipStream data, UInt16 protocolID)
        {
            // Only this array's length of eight bytes is used; the array returned by
            // deserializeBytes replaces it.
            byte[] temp = new byte[2 * sizeof(UInt32)];

            temp = data.deserializeBytes(temp.Length);

            // Each half is built least significant byte first. For bytes 01 00 00 00 02 00 00 00,
            // temp1 is 1, temp2 is 2, and the mask becomes 0x0000000200000001.
            UInt32 temp1 = (UInt32)(temp[3] << 24);
            temp1 += (UInt32)(temp[2] << 16);
            temp1 += (UInt32)(temp[1] << 8);
            temp1 += (UInt32)temp[0];

            UInt32 temp2 = (UInt32)(temp[7] << 24);
            temp2 += (UInt32)(temp[6] << 16);
            temp2 += (UInt32)(temp[5] << 8);
            temp2 += (UInt32)temp[4];

            this.vbMainMenuMask = (vbMainMenuMask)(((ulong)temp2 << 32) | (ulong)temp1);

            return true;
        }

        public override bool encode(ref SlipStream data, UInt16 protocolID)
        {
            // The UInt32 cast keeps the low 32 bits and the shift supplies the high half, matching
            // decode's order.
            data.append((UInt32)menuMask);
            data.append((UInt32)(((UInt64)menuMask) >> 32));

            return true;
        }

        public vbMainMenuMask vbMainMenuMask { get { return menuMask; } set { menuMask = value; } }
    }
}

/*
 * Wraps an extended vbX command: a 32-bit command code and a byte payload prefixed by its 16-bit
 * length. decode reads the code, then the length, then that many bytes, and encode writes them
 * back in the same order.
 */
using System;
using Telveria.Common.IO;
using Telveria.Common.Defines;

namespace Telveria.Protocol.VBPC
{
    /// <summary>
    /// Run vbX software extended commands
    /// </summary>
    [VBPCType(VBPCType.vbXExtendedCmd)]
    public class VBPCvbXExtendedCmd : VBPCEntity
    {
        // vbX Extended Commands.
        private vbXExtendedCmd cmd = 0;

        // Data Bytes
        private byte[] data = new byte[0];

        public override string ToString()
        {
            // Calling ToString on a byte array yields its type name, not its contents.
            return "Command: " + cmd.ToString()+ ", " +"Data: " + data.ToString() + ".";
        }

        public override bool decode(SlipStream data, UInt16 protocolID)
        {
            // Inside decode, the parameter named data hides the field, so the field has to be
            // reached as this.data.
            this.cmd = (vbXExtendedCmd)data.deserializeUInt32();	
            UInt16 num_of_bytes = data.deserializeUInt16();			
            this.data = data.deserializeBytes(num_of_bytes); 		
            return true;
        }

        public override bool encode(ref SlipStream data, UInt16 protocolID)
        {
            data.append((UInt32)this.cmd);				
            // The length prefix is a UInt16, so the payload must stay within 65535 bytes for
            // decode to read it back in full.
            data.append((UInt16)this.data.Length);	
            data.append(this.data);					
            return true;
        }

        public vbXExtendedCmd Command { get { return cmd; } set { cmd = value; } }
        public byte[] Data { get { return data; } set { this.data = value; } }
    }
}

/*
 * A Format0 packet whose header properties are fixed: version 0, transaction ID 0, type
 * Acknowledge, encrypted true and data length 0. Every setter discards its value. Only HeaderData,
 * Data and Entity from the base hold real state. ToString puts a debug dump of the raw bytes ahead
 * of the base summary.
 */
using Telveria.Common.Data;
using Telveria.Common.IO;

namespace Telveria.Protocol.VBPC.Header
{
    /// <summary>
    /// Class PacketType 0 for VBPC
    /// </summary>
    public class VBPCPacketFormat0 : VBPCPacket
    {
        ////////////////////////////////////////////////////////////////////////////////////
        /// <summary>
        /// Constructor
        /// </summary>
        public VBPCPacketFormat0()
            : base()
        {
        }

        //////////////////////////////////////////////////////////////////////////////////////
        /// <summary>
        /// returns description
        /// </summary>
        public override string ToString()
        {
            // Reading RawPacket builds a fresh stream on each call, so logging a packet copies its
            // whole body.
            string trace = "RawPacket: \r\n" + this.RawPacket.ByteToDebugString();
            trace += "\r\n" + base.ToString();
            return trace;
        }//ToString

        ////////////////////////////////////////////////////////////////////////////////////
        /// <summary/>
        public override VBPCPacketType MessageFormatVersion
        {
            get { return VBPCPacketType.Format0; } //FA B4
        }//MessageFormatVersion

        ////////////////////////////////////////////////////////////////////////////////////
        /// <summary/>
        public override byte VBPCVersion
        {
            get { return 0x00; }
            set { }
        }//VBPCVersion

        ////////////////////////////////////////////////////////////////////////////////////
        /// <summary/>
        public override byte TransactionID
        {
            get { return 0x00; }
            set { }
        }//TransactionID

        ////////////////////////////////////////////////////////////////////////////////////
        /// <summary/>
        public override VBPCType PacketType
        {
            get { return VBPCType.Acknowledge; }
            // Assignments are ignored, so a caller that sets PacketType to another type still
            // reads Acknowledge back.
            set { }
        }//PacketType

        ////////////////////////////////////////////////////////////////////////////////////
        /// <summary/>
        public override bool DataEncrypted
        {
            get { return true; }
            set { }
        }//DataEncrypted

        ////////////////////////////////////////////////////////////////////////////////////
        /// <summary/>
        public override uint DataLength
        {
            // Always 0, even after the base Data setter assigns the stream length, because this
            // setter drops it; for example, setting a 10-byte Data still reads 0.
            get { return 0; }
            set { }
        }//DataLength
        ////////////////////////////////////////////////////////////////////////////////////
    }//end class
}//end namespace

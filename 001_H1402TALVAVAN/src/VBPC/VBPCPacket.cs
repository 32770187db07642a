/*
 * Describes one VBPC packet as a fixed two-byte preamble, a header byte array and a data stream,
 * with an optional attached entity. Subclasses supply the header fields (format, version,
 * transaction ID, message type, encryption flag and data length) as abstract properties. getEntity
 * picks the subclass for a packet format and throws for any format other than Format0. RawPacket
 * rebuilds the wire bytes on each read by writing preamble, header and data in that order.
 * ToString reports the format, transaction ID and type taken from the subclass.
 */
using System;
using Telveria.Common.Data;
using Telveria.Common.IO;
using Telveria.Common.Encoding;

namespace Telveria.Protocol.VBPC.Header
{
    /// <summary>
    /// Class
    /// </summary>
    public abstract class VBPCPacket : StringFNs
    {
        /// <summary>
        /// Written ahead of the header in every RawPacket. As a public static array, its contents
        /// are shared by all packets, so changing it changes every packet's output.
        /// </summary>
        public static byte[] Preamble = { 0xFA, 0xB4 };

        /// <summary>
        /// Header Information
        /// </summary>
        public byte[] _Header;

        /// <summary/>
        public SlipStream _Data;

        //Data Type
        VBPCEntity _Entity;

        ////////////////////////////////////////////////////////////////////////////////////
        /// <summary>
        /// Constructor
        /// </summary>
        protected VBPCPacket()
        {
        }

        ////////////////////////////////////////////////////////////////////////////////////
        /// <summary>
        /// getEntity
        /// </summary>
        public static VBPCPacket getEntity(VBPCPacketType val)
        {
            switch (val)
            {
                case VBPCPacketType.Format0: return new VBPCPacketFormat0();
            }

            // Any packet format without a case here throws rather than returning null, unlike
            // VBPCEntity.getEntity.
            throw new Exception("getEntity Packet");
        }//getEntity

        //////////////////////////////////////////////////////////////////////////////////////
        /// <summary>
        /// returns description
        /// </summary>
        public override string ToString()
        {
            string trace = "Format: " + this.MessageFormatVersion.ToString();
            trace += ".ID: " + this.TransactionID.ToString();
            trace += ".Type: " + this.PacketType.ToString();

            return trace;
        }//ToString

        ////////////////////////////////////////////////////////////////////////////////////
        /// <summary/>
        public abstract VBPCPacketType MessageFormatVersion { get; }

        ////////////////////////////////////////////////////////////////////////////////////
        /// <summary/>
        public abstract byte VBPCVersion { get; set; }

        ////////////////////////////////////////////////////////////////////////////////////
        /// <summary/>
        public abstract byte TransactionID { get; set; }

        ////////////////////////////////////////////////////////////////////////////////////
        /// <summary/>
        public abstract VBPCType PacketType { get; set; }

        ////////////////////////////////////////////////////////////////////////////////////
        /// <summary/>
        public abstract bool DataEncrypted { get; set; }

        ////////////////////////////////////////////////////////////////////////////////////
        /// <summary/>
        public SlipStream Data
        {
            get { return this._Data; }
            // Assigning Data also pushes the stream's Length into DataLength as a uint, for
            // subclasses that store the length. Assigning null throws when Length is read.
            set { this._Data = value; this.DataLength = (uint)value.Length; }
        }//Data

        ////////////////////////////////////////////////////////////////////////////////////
        /// <summary/>
        public abstract uint DataLength { get; set; }

        ////////////////////////////////////////////////////////////////////////////////////
        /// <summary/>
        public byte[] HeaderData
        {
            get { return this._Header; }
            set { this._Header = value; }
        }//HeaderData

        ////////////////////////////////////////////////////////////////////////////////////
        /// <summary/>
        public SlipStream RawPacket
        {
            get
            {
                // Each read builds a new stream that copies the header and data again, and the
                // caller owns the stream it gets back.
                SlipStream temp = new SlipStream();

                temp.Write(VBPCPacket.Preamble);
                temp.Write(this.HeaderData);
                // The order is preamble, then header, then data, and code that splits a RawPacket
                // must follow the same order.
                temp.Write(this.Data);

                return temp;
            }
        }//RawPacket

        ////////////////////////////////////////////////////////////////////////////////////
        /// <summary/>
        public VBPCEntity Entity
        {
            get { return this._Entity; }
            set { this._Entity = value; }
        }//Entity
        ////////////////////////////////////////////////////////////////////////////////////
    }//end class
}//end namespace

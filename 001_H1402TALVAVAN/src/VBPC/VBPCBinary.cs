/*
 * Carries an opaque byte payload for VBPC messages in one SlipStream that the object owns. The
 * setData overloads, setFile and the two write-only properties each dispose the current buffer
 * before installing a new one. Dispose releases the buffer before the base cleans up. decode
 * copies what remains in the incoming stream into a fresh buffer and purges the source. encode
 * appends the whole buffer to the outgoing stream.
 */
using System;
using Telveria.Common.Data;
using Telveria.Common.IO;
using Telveria.Common.Encoding;

namespace Telveria.Protocol.VBPC
{
    /// <summary>
    /// Class, converts all message to sub-types
    /// </summary>
    public abstract partial class VBPCBinary : VBPCEntity
    {
        /// <summary/>
        public override void Dispose()
        {
            this._BinaryData.Dispose();
            base.Dispose();
        }//dispose

        /// <summary/>
        public SlipStream BinaryData
        {
            get { return this._BinaryData; }
        }
        /// <summary/>
        public SlipStream BinaryDataRemove
        {
            // Both write-only properties pass the stream to setData(SlipStream), which takes
            // ownership of it.
            set { this.setData(value); }
        }
        /// <summary/>
        public SlipStream BinaryDataNoRemove
        {
            set { this.setData(value); }
        }

        /// <summary/>
        public bool setData(SlipStream data)
        {
            // The caller's stream becomes the owned buffer and is disposed on the next replacement
            // or on Dispose, so the caller must not dispose it.
            if (this._BinaryData != null) this._BinaryData.Dispose();
            this._BinaryData = data;
            return true;
        }
        /// <summary/>
        public bool setData(string data)
        {
            lock (this._BinaryData)
            {
                if (this._BinaryData != null) this._BinaryData.Dispose();
                this._BinaryData = new SlipStream();
                this._BinaryData.Write(data);
                return true;
            }
        }//setData
        /// <summary/>
        public bool setData(byte[] data)
        {
            lock (this._BinaryData)
            {
                if (this._BinaryData != null) this._BinaryData.Dispose();
                this._BinaryData = new SlipStream();
                this._BinaryData.Write(data);
                return true;
            }
        }//setData
        /// <summary>
        /// Sets the data from a file.
        /// </summary>
        public bool setFile(string fname)
        {
            return this.setFile(fname, true);
        }//setFile
        /// <summary/>
        public bool setFile(string fname, bool remove)
        {
            lock (this._BinaryData)
            {
                if (this._BinaryData != null) this._BinaryData.Dispose();

                using (SlipStream buff = new SlipStream(fname))
                {
                    // The file's bytes are copied through setData(byte[]) into a new buffer before
                    // the using block disposes the file stream.
                    this.setData(buff.Read());
                    return true;
                }
            }
        }//setFile
        /// <summary/>
        public byte[] getData()
        {
            return this.BinaryData.Read();
        }//getData

        /// <summary>
        /// Decodes image from rawbuffer
        /// </summary>
        public override bool decode(SlipStream data, UInt16 protocolID)
        {
            try
            {
                //sets the local buffer to the class
                this._BinaryData = new SlipStream(data.Read());
                // The source stream is purged once its bytes have been read into the new buffer.
                data.Purge();
            }
            catch (Exception err)
            {
                // Failures are rethrown as a plain Exception whose message starts with "decode
                // Binary: " followed by the original message.
                throw new Exception("decode Binary: " + err.Message);
            }

            return true;
        }//decode

        /// <summary>
        /// Encode byte array into resultant data
        /// </summary>
        public override bool encode(ref SlipStream data, UInt16 protocolID)
        {
            try
            {
                data.Write(this._BinaryData.Read());
            }
            catch (Exception err)
            {
                throw new Exception("encode Binary: " + err.Message);
            }
            return true;
        }//Encode

        /// <summary/>
        SlipStream _BinaryData = new SlipStream(); //generic type for data
    }//end class
}//end namespace

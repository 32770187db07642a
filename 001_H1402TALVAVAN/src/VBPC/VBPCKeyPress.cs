/*
 * Carries one button code for the KeyPress message as a single byte. decode runs the base step,
 * which does nothing, then reads one value from the incoming stream into that byte. encode runs
 * the base step, then appends the byte. KeyCode converts the byte to and from vb_Button_ID. Any
 * stream failure is rethrown as a plain Exception whose message is prefixed with the operation
 * name.
 */
using System;
using Telveria.Common.Data;
using Telveria.Common.IO;
using Telveria.Common.Encoding;

namespace Telveria.Protocol.VBPC
{
    /// <summary>
    /// Used to send a key press to Base Station.
    /// </summary>
    [VBPCTypeAttribute(VBPCType.KeyPress)]
    public partial class VBPCKeyPress : VBPCEntity
    {
        /// <summary/>
        byte _data;

        ////////////////////////////////////////////////////////////////////////////////////
        /// <summary>
        /// Returns description
        /// </summary>
        public override string ToString()
        {

            string trace = "Entity: VBPCKeyPress";
            trace += ".VBPCType: " + this.ID;
            trace += ".VBPCBaseType: " + this.BaseID;
            trace += ".VBPCButtonID: " + this.KeyCode;
            return trace;
        }//ToString

        ////////////////////////////////////////////////////////////////////////////////////
        /// <summary>
        /// Decodes key code from rawbuffer
        /// </summary>
        public override bool decode(SlipStream data, UInt16 protocolID)
        {
			base.decode(data, protocolID);
            try
            {
                // The value returned by data.Read(0) is narrowed to a byte and stored as the key
                // code.
                this._data = (byte)(data.Read(0));
            }
            catch (Exception err)
            {
                throw new Exception("decode KeyPress: " + err.Message);
            }

            return true;
        }//decode

        ////////////////////////////////////////////////////////////////////////////////////
        /// <summary>
        /// Encode byte array into resultant data
        /// </summary>
        public override bool encode(ref SlipStream data, UInt16 protocolID)
        {
			base.encode(ref data, protocolID);
            try
            {
                // Writes exactly one byte to the output; for example, a KeyCode whose numeric
                // value is 5 writes 0x05.
                data.Write(this._data);
            }
            catch (Exception err)
            {
                throw new Exception("encode KeyPress: " + err.Message);
            }
            return true;
        }//encode

        ////////////////////////////////////////////////////////////////////////////////////
        /// <summary/>
        public vb_Button_ID KeyCode
        {
            // Reading KeyCode back gives the button that was set only when its numeric value fits
            // in 0 to 255, because it is stored in a single byte.
            get { return (vb_Button_ID)this._data; }
            set { this._data = (byte)value; }
        }//KeyCode
        ////////////////////////////////////////////////////////////////////////////////////
    }//end class
}//end namespace

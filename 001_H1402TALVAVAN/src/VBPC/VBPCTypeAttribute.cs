using System;

namespace Telveria.Protocol.VBPC
{
    /// <summary>
    /// Marks an entity class with the VBPC command or response it carries.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, Inherited = false)]
    public class VBPCTypeAttribute : Attribute
    {
        VBPCType _Type;

        /// <summary>
        /// Constructor
        /// </summary>
        public VBPCTypeAttribute(VBPCType type)
        {
            this._Type = type;
        }//Constructor

        /// <summary/>
        public VBPCType Type
        {
            get { return this._Type; }
        }//Type

        /// <summary>
        /// returns description
        /// </summary>
        public override string ToString()
        {
            return "VBPCType: " + this._Type;
        }//ToString
    }//end class

    /// <summary>
    /// Marks a member that the protocol carries from the given VBPC version on.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field | AttributeTargets.Property)]
    public class VBPCVersionAttribute : Attribute
    {
        int _Version;

        /// <summary>
        /// Constructor
        /// </summary>
        public VBPCVersionAttribute(int version)
        {
            this._Version = version;
        }//Constructor

        /// <summary/>
        public int Version
        {
            get { return this._Version; }
        }//Version
    }//end class

    /// <summary>
    /// VBPC protocol versions (the version byte of a packet header)
    /// </summary>
    public enum VBPCVersion : byte
    {
        VBPC100 = 0x10,
        VBPC110 = 0x11,
        VBPC200 = 0x20
    }
}//end namespace

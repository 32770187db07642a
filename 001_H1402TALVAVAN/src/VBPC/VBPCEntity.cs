/*
 * Base for VBPC message bodies: it stores the message type, an encrypt flag and a
 * long-response-delay flag. It supplies decode and encode that do nothing and return true, for
 * subclasses to override. getEntity is a factory from a VBPCType value to a new concrete entity
 * and returns null for types it does not list. Two static lists are built on first read and then
 * cached for the process, exposing the entity types and the type attributes.
 */
using System;
using System.Collections.Generic;
using Telveria.Common.Data;
using Telveria.Common.IO;
using Telveria.Common.Encoding;

namespace Telveria.Protocol.VBPC
{
    /// <summary>
    /// Base Class
    /// </summary>
    public abstract partial class VBPCEntity : StreamDataCvt, IDisposable
    {
        ////////////////////////////////////////////////////////////////////////////////////
        /// <summary/>
        protected VBPCType _ID;
        /// <summary>
        /// Both flags are set from the constructor and can be changed through Encrypt and
        /// LongReponseDelay; the two-argument constructor leaves the delay flag false.
        /// </summary>
        bool _encrypt = false, _longReponseDelay;
        
        /// <summary>
        /// EntryListType
        /// </summary>
        static List<Type> _entryListType = null;
        static List<VBPCTypeAttribute> _entryListTypeAttribute = null;
        /// <summary>
        /// Taken while the type list is first built; the attribute list is built without it.
        /// </summary>
        static object _entryListLock = new object();

        /// <summary>
        /// Constructor
        /// </summary>
        protected VBPCEntity(VBPCType enty, bool encrypt) : this(enty, encrypt, false) { }

        /// <summary>
        /// Constructor
        /// </summary>
        protected VBPCEntity(VBPCType enty, bool encrypt, bool longreponsedelay)
        {
            this._ID = enty;
            this._encrypt = encrypt;
            this._longReponseDelay = longreponsedelay;
        }//Constructor

        //////////////////////////////////////////////////////////////////////////////////////
        /// <summary>
        /// getEntity
        /// </summary>
        public static VBPCEntity getEntity(VBPCType val)
        {
            // Only six types map to an entity. Any other value, such as Acknowledge, returns null,
            // so callers must check the result before using it.
            switch (val)
            {
                case VBPCType.WelcomeMessage: return new VBPCWelcomeMessage();
                case VBPCType.ScreenShot: return new VBPCScreenShot();
                case VBPCType.KeyPress: return new VBPCKeyPress();
                case VBPCType.GetHardwareCaps: return new VBPCGetHardware();
                case VBPCType.GetDeviceProperties: return new VBPCGetDevice();
                case VBPCType.GetMeasCaps: return new VBPCGetMeasurement();
            }
            return null;
        }
        
        //////////////////////////////////////////////////////////////////////////////////////
        /// <summary>
        /// get sized entity list
        /// </summary>
        public static List<Type> EntryListType
        {
            get
            {
                // The list is built on first read and cached in the static field. Later reads
                // return the same List instance, so a change one caller makes to it is seen by
                // every reader.
                if (VBPCEntity._entryListType == null) lock (VBPCEntity._entryListLock)
                    {
                        // GenerateTypeList is called as an extension on an empty
                        // List<StreamDataCvt>, and each type it yields is copied into the cached
                        // list.
                        List<StreamDataCvt> val = new List<StreamDataCvt>();
                        VBPCEntity._entryListType = new List<Type>();

                        foreach (Type type in val.GenerateTypeList())
                            VBPCEntity._entryListType.Add(type);
                    }

                return VBPCEntity._entryListType;
            }
        }//EntryListType

        //////////////////////////////////////////////////////////////////////////////////////
        /// <summary>
        /// get sized entity list
        /// </summary>
        public static List<VBPCTypeAttribute> EntryListTypeAttribute
        {
            get
            {
                if (VBPCEntity._entryListTypeAttribute == null)
                {
                    // Filter<VBPCTypeAttribute> runs over the VBPCType enum values. The result is
                    // cached, and the same list is returned on every later read.
                    VBPCEntity._entryListTypeAttribute = Enum.GetValues(typeof(VBPCType)).Filter<VBPCTypeAttribute>();
                }
                return VBPCEntity._entryListTypeAttribute;
            }
        }//EntryListTypeAttribute

        ////////////////////////////////////////////////////////////////////////////////////
        /// <summary/>
        public virtual void Dispose() {}

        ////////////////////////////////////////////////////////////////////////////////////
        /// <summary/>
        public VBPCType ID
        {
            get { return this._ID; }
        }//ID


        ////////////////////////////////////////////////////////////////////////////////////
        /// <summary/>
        public bool Encrypt
        {
            get { return this._encrypt; }
            set { this._encrypt = value; }
        }//Encrypt
        ////////////////////////////////////////////////////////////////////////////////////
        /// <summary/>
        public bool LongReponseDelay
        {
            get { return this._longReponseDelay; }
            set { this._longReponseDelay = value; }
        }//LongReponseDelay

        ////////////////////////////////////////////////////////////////////////////////////
        /// <summary/>
        public virtual VBPCBaseType BaseID
        {
            // Returns VBPC unless a subclass overrides BaseID.
            get { return VBPCBaseType.VBPC; } //Base Type
        }//BaseID

        ////////////////////////////////////////////////////////////////////////////////////
        /// <summary/>
        public virtual bool decode(SlipStream data, UInt16 protocolID)
        {
            // The base decode reads nothing from data and reports success; VBPCKeyPress calls it
            // before its own parsing.
            return true;
        }//decode

        ////////////////////////////////////////////////////////////////////////////////////
        /// <summary/>
        public virtual bool encode(ref SlipStream data, UInt16 protocolID)
        {
            // The base encode writes nothing, so an entity that does not override encode adds no
            // bytes to the output.
            return true;
        }//encode

        ////////////////////////////////////////////////////////////////////////////////////
    }//end class
}//end namespace

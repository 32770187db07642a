using System;
using System.Collections.Generic;
using Telveria.Common.Data;
using Telveria.Common.Network;

namespace Telveria.Protocol.VBPC
{
    /// <summary>
    /// Base Class: the type taken from the class's VBPCTypeAttribute, and the transport it goes over
    /// </summary>
    public abstract partial class VBPCEntity
    {
        NetTransport _Transport;
        bool _DisableTimeout;
        static Dictionary<VBPCType, Type> _typeMap = null;

        /// <summary>
        /// Constructor: the VBPC type is read from the class's VBPCTypeAttribute
        /// </summary>
        protected VBPCEntity()
        {
            object[] attr = this.GetType().GetCustomAttributes(typeof(VBPCTypeAttribute), false);
            this._ID = attr.Length > 0 ? ((VBPCTypeAttribute)attr[0]).Type : VBPCType.NONE;
        }//Constructor

        ////////////////////////////////////////////////////////////////////////////////////
        /// <summary>the transport the entity is sent over</summary>
        public NetTransport Transport
        {
            get { return this._Transport; }
            set { this._Transport = value; }
        }//Transport

        ////////////////////////////////////////////////////////////////////////////////////
        /// <summary>send without the transport's time out</summary>
        public bool DisableTimeout
        {
            get { return this._DisableTimeout; }
            set { this._DisableTimeout = value; }
        }//DisableTimeout

        ////////////////////////////////////////////////////////////////////////////////////
        /// <summary>same as ID</summary>
        public VBPCType Type
        {
            get { return this._ID; }
        }//Type

        ////////////////////////////////////////////////////////////////////////////////////
        /// <summary>
        /// creates the entity class that carries a VBPC type (null if none does)
        /// </summary>
        public static VBPCEntity CreateEntity(VBPCType type)
        {
            if (_typeMap == null) lock (_entryListLock)
                {
                    Dictionary<VBPCType, Type> map = new Dictionary<VBPCType, Type>();
                    foreach (Type t in EntryListType)
                    {
                        if (t.IsAbstract || !typeof(VBPCEntity).IsAssignableFrom(t)) continue;
                        object[] attr = t.GetCustomAttributes(typeof(VBPCTypeAttribute), false);
                        if (attr.Length > 0) map[((VBPCTypeAttribute)attr[0]).Type] = t;
                    }
                    _typeMap = map;
                }

            Type found;
            if (!_typeMap.TryGetValue(type, out found)) return null;
            return (VBPCEntity)Activator.CreateInstance(found, true);
        }//CreateEntity
    }//end class
}//end namespace

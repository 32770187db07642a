using System;
using System.Collections.Generic;
using System.IO;

namespace Telveria.Protocol.VBus
{
    /// <summary>
    /// Base class of the VBus requests and responses: the command is read from the class's VBusTypeAttribute
    /// </summary>
    public abstract class VBusEntity
    {
        static Dictionary<int, Type> _typeMap = null;
        static readonly object _typeMapLock = new object();

        protected VBusType _ID;
        bool _Response;

        protected VBusEntity()
        {
            object[] attr = this.GetType().GetCustomAttributes(typeof(VBusTypeAttribute), false);
            if (attr.Length > 0)
            {
                this._ID = ((VBusTypeAttribute)attr[0]).Type;
                this._Response = ((VBusTypeAttribute)attr[0]).Response;
            }
        }

        public VBusType Type
        {
            get { return this._ID; }
        }

        public bool Response
        {
            get { return this._Response; }
        }

        public override string ToString()
        {
            return this.GetType().Name;
        }

        public virtual void encode(BinaryWriter data) { }

        public virtual void decode(BinaryReader data) { }

        /// <summary>the packet data of the entity</summary>
        public byte[] ToBytes()
        {
            MemoryStream data = new MemoryStream();
            this.encode(new BinaryWriter(data));
            return data.ToArray();
        }

        /// <summary>
        /// the entity class that carries the command (as request or response), decoded from the data;
        /// null if no class carries it
        /// </summary>
        public static VBusEntity CreateEntity(VBusType type, bool response, byte[] data)
        {
            if (_typeMap == null) lock (_typeMapLock)
                {
                    Dictionary<int, Type> map = new Dictionary<int, Type>();
                    // the entities of this namespace only: laying out the other classes of the library loads the
                    // assemblies they use (WPF's, not under Mono)
                    foreach (Type t in typeof(VBusEntity).Assembly.GetTypes())
                    {
                        if (t.Namespace != typeof(VBusEntity).Namespace || t.IsAbstract || !typeof(VBusEntity).IsAssignableFrom(t)) continue;
                        object[] attr = t.GetCustomAttributes(typeof(VBusTypeAttribute), false);
                        if (attr.Length > 0) map[Key(((VBusTypeAttribute)attr[0]).Type, ((VBusTypeAttribute)attr[0]).Response)] = t;
                    }
                    _typeMap = map;
                }

            Type found;
            if (!_typeMap.TryGetValue(Key(type, response), out found)) return null;
            VBusEntity entity = (VBusEntity)Activator.CreateInstance(found, true);
            entity.decode(new BinaryReader(new MemoryStream(data)));
            return entity;
        }

        static int Key(VBusType type, bool response)
        {
            return (int)type | (response ? 0x100 : 0);
        }

        // lists on the wire: a 16 bit count and the items
        protected static void WriteList(BinaryWriter data, List<uint> list)
        {
            data.Write((ushort)list.Count);
            foreach (uint x in list) data.Write(x);
        }

        protected static List<uint> ReadList(BinaryReader data)
        {
            int count = data.ReadUInt16();
            List<uint> list = new List<uint>(count);
            for (int i = 0; i < count; i++) list.Add(data.ReadUInt32());
            return list;
        }
    }

    /// <summary>
    /// The error a unit answers (or the session reports, as Timeout when no answer came)
    /// </summary>
    [VBusType(VBusType.Error, true)]
    public class VBusError : VBusEntity
    {
        public static readonly VBusError Timeout = new VBusError(vbus_error.VBUS_ERR_TIMEOUT, "VBus: time out");

        byte _Error;
        string _Message;

        public VBusError() { }

        public VBusError(vbus_error error, string message)
        {
            this._Error = (byte)error;
            this._Message = message;
        }

        public byte Error
        {
            get { return this._Error; }
        }

        public string Message
        {
            get { return this._Message; }
        }

        public override string ToString()
        {
            return "VBusError " + (vbus_error)this._Error + ": " + this._Message;
        }

        public override void encode(BinaryWriter data)
        {
            data.Write(this._Error);
            data.Write(this._Message ?? "");
        }

        public override void decode(BinaryReader data)
        {
            this._Error = data.ReadByte();
            this._Message = data.ReadString();
        }
    }
}

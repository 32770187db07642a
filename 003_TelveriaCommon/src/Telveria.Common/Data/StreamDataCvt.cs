using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;

namespace Telveria.Common.Data {
    /// <summary>
    /// Base of the objects kept in a data stream: reads and writes the StringFNs field codec
    /// (big-endian numbers, null terminated UTF-8 strings) on a stream
    /// </summary>
    public abstract class StreamDataCvt {
        private static byte[] Read(Stream stream, int size) {
            byte[] data = new byte[size];
            int pos = 0;
            while (pos < size) {
                int count = stream.Read(data, pos, size - pos);
                if (count <= 0)
                    throw new EndOfStreamException("StreamDataCvt: " + size + " bytes expected, " + pos + " read");
                pos += count;
            }
            return data;
        }

        public static void EncodeData(ushort value, Stream stream) {
            byte[] data = new byte[2];
            int pos = 0;
            StringFNs.EncodeData(value, data, ref pos);
            stream.Write(data, 0, pos);
        }

        public static void EncodeData(int value, Stream stream) {
            byte[] data = new byte[4];
            int pos = 0;
            StringFNs.EncodeData(value, data, ref pos);
            stream.Write(data, 0, pos);
        }

        public static void EncodeData(string value, Stream stream) {
            byte[] data = new byte[StringFNs.EncodeDataLength(value)];
            int pos = 0;
            StringFNs.EncodeData(value, data, ref pos);
            stream.Write(data, 0, pos);
        }

        public static ushort DecodeUShort(Stream stream) {
            int pos = 0;
            return StringFNs.DecodeUShort(Read(stream, 2), ref pos);
        }

        public static int DecodeInt(Stream stream) {
            int pos = 0;
            return StringFNs.DecodeInt(Read(stream, 4), ref pos);
        }

        public static string DecodeString(Stream stream) {
            List<byte> data = new List<byte>();
            int value;
            while ((value = stream.ReadByte()) > 0)
                data.Add((byte)value);
            if (value < 0)
                throw new EndOfStreamException("StreamDataCvt: string not terminated");
            return System.Text.Encoding.UTF8.GetString(data.ToArray());
        }
    }

    public static class StreamDataCvtExtend {
        /// <summary>
        /// The classes (not abstract) that are a T, in the assembly of T and that of the caller
        /// </summary>
        public static List<Type> GenerateTypeList<T>(this List<T> list) {
            List<Assembly> asmList = new List<Assembly>();
            asmList.Add(typeof(T).Assembly);
            if (!asmList.Contains(Assembly.GetCallingAssembly()))
                asmList.Add(Assembly.GetCallingAssembly());

            List<Type> types = new List<Type>();
            foreach (Assembly asm in asmList) {
                foreach (Type type in asm.GetTypes()) {
                    if (!type.IsInterface && !type.IsAbstract && IsA(type, typeof(T)))
                        types.Add(type);
                }
            }
            return types;
        }

        // A class that is a baseType, through the base types and interfaces: IsClass and IsAssignableFrom lay the class
        // out, which under Mono fails for the library's WPF classes (no WPF here) and leaves the class broken for every
        // later GetTypes (EF's too)
        private static bool IsA(Type type, Type baseType) {
            for (Type t = type; t != null; t = t.BaseType)
                if (t == typeof(ValueType))
                    return false;
                else if (t == baseType)
                    return true;
            return baseType.IsInterface && Array.IndexOf(type.GetInterfaces(), baseType) >= 0;
        }

        /// <summary>
        /// The attributes of type T set on the enum values in the array
        /// </summary>
        public static List<T> Filter<T>(this Array values) where T : Attribute {
            List<T> list = new List<T>();
            foreach (object value in values) {
                FieldInfo field = value.GetType().GetField(value.ToString());
                if (field == null)
                    continue;
                foreach (T attrib in field.GetCustomAttributes(typeof(T), false))
                    list.Add(attrib);
            }
            return list;
        }
    }
}

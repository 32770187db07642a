/*
 * Holds one report's identity (database id, report id, type and section) together with a
 * case-insensitive map of named fields, and exposes them to managed and COM callers through
 * several interfaces. Each field is a FieldContent: a typed, sparse, index-keyed list of values,
 * plus optional enum labels and image metadata. Values go through an indexer that converts them to
 * the field's declared type on write. Clone makes a deep copy. WriteXml and ReadXml round-trip the
 * whole report, and FieldContent reads its elements back in exactly the order it writes them. Two
 * event classes raise editor and browser callbacks to COM subscribers.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data.OleDb;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Serialization;
using System.Runtime.InteropServices;

namespace Telveria.ReportingFramework
{
    #region IReportBase
    /// <summary>
    /// Report container shared across COM, with the interface members implemented explicitly, so
    /// callers must cast to IReportBase, IReportBaseInternal or IReportBaseM to reach them.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(true)]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.Guid("7C0F2D3F-8821-40d8-9249-17979FF5791D")]
    [System.Serializable]
    public class ReportBase : IReportBase, IReportBaseInternal, IReportBaseM, ICloneable, IEnumerable<string>, IXmlSerializable
    {
        Guid _databaseID = Guid.Empty;
        Guid _reportID = Guid.Empty;
        string _reportType = string.Empty;
        string _reportSection = string.Empty;
        /// <summary>
        /// Field name to content. The comparer makes lookups ignore case, so "Total" and "total"
        /// are the same key and adding both throws.
        /// </summary>
        internal Dictionary<string, FieldContent> _fields;

        internal ReportBase()
        {
            _fields = new Dictionary<string, FieldContent>(StringComparer.CurrentCultureIgnoreCase);
        }

        #region Enumerable members
        /// <summary>
        /// Both enumerators yield only the field names, which lets foreach over a ReportBase (as
        /// Clone does) walk its keys.
        /// </summary>
        IEnumerator<string> IEnumerable<string>.GetEnumerator()
        {
            foreach (string key in _fields.Keys)
                yield return key;
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            foreach (string key in _fields.Keys)
                yield return key;
        }
        #endregion

        #region PublicInterface
        bool IReportBase.Contains(string name)
        {
            return _fields.ContainsKey(name);
        }

        bool IReportBase.IsList(string name)
        {
            return ((IReportBase)this).Contains(name) && _fields[name].isList;
        }

        /// <summary>
        /// A missing field or a non-list field reports size 1. For a list it counts stored entries,
        /// not the highest index plus one: indices 0 and 3 give 2.
        /// </summary>
        int IReportBase.GetListSize(string name)
        {
            if (((IReportBase)this).IsList(name))
                return _fields[name].data.Count;
            return 1;
        }

        /// <summary>
        /// Builds a comma-joined string for COM callers, for example "0,3", in ascending order
        /// because data is a SortedList. A missing field gives an empty string.
        /// </summary>
        string IReportBase.GetListIndices(string name)
        {
            List<string> indices = new List<string>();

            if (((IReportBase)this).Contains(name))
                foreach (int key in _fields[name].data.Keys)
                    indices.Add(Convert.ToString(key));

            return string.Join(",", indices.ToArray());
        }

        /// <summary>
        /// Managed counterpart of the string overload, returning the same sorted indices as
        /// integers, or an empty list for a missing field.
        /// </summary>
        List<int> IReportBaseM.GetListIndices(string name)
        {
            List<int> indices = new List<int>();

            if (((IReportBase)this).Contains(name))
                foreach (int key in _fields[name].data.Keys)
                    indices.Add(key);

            return indices;
        }

        /// <summary>
        /// Returns the field's type name as Type.ToString gives it, for example "System.String", or
        /// an empty string when the field is absent.
        /// </summary>
        string IReportBase.GetType(string name)
        {
            if (((IReportBase)this).Contains(name))
                return _fields[name].dataType.ToString();
            return string.Empty;
        }

        /// <summary>
        /// The single-name form always addresses index 0, the only slot a non-list field accepts.
        /// </summary>
        object IReportBase.this[string name]
        {
            get
            {
                return (this as IReportBase)[name, 0];
            }
            set
            {
                (this as IReportBase)[name, 0] = value;
            }
        }

        object IReportBase.this[string name, int index]
        {
            get
            {
                // Lowercasing does not affect lookup, since the dictionary already ignores case.
                // It only normalises the "?" suffix check.
                name = name.ToLower();
                bool outputEnumDesc = false;

                // A trailing "?" asks for the enum's label table instead of the stored value, so
                // "status?" looks up field "status".
                if (name.EndsWith("?"))
                {
                    outputEnumDesc = true;
                    name = name.Substring(0, name.Length - "?".Length);
                }

                if (_fields.ContainsKey(name))
                {
                    // Non-list fields only have slot 0. Any other index reads as null rather than
                    // throwing.
                    if (!_fields[name].isList && index != 0)
                        return null;

                    // Reading an unset slot of an enum field stores the smallest described key,
                    // converted to the field type, into that slot. A read can therefore add data
                    // and change GetListSize and GetListIndices.
                    if (!_fields[name].data.ContainsKey(index) && _fields[name].isEnum)
                        _fields[name].data.Add(index, Convert.ChangeType(_fields[name].dataDescription.Keys[0], _fields[name].dataType));

                    if (_fields[name].data.ContainsKey(index))
                    {
                        if (_fields[name].isEnum && outputEnumDesc)
                        {
                            // The capacity is only an initial size estimate scaled by the number
                            // of labels. With labels {1:"Low", 2:"High"} the result is
                            // "Low=1,High=2", in key order.
                            StringBuilder result = new StringBuilder(42 * _fields[name].dataDescription.Count);
                            foreach (KeyValuePair<object, string> pair in _fields[name].dataDescription)
                            {
                                if (result.Length != 0)
                                    result.Append(',');
                                result.AppendFormat("{0}={1}", pair.Value, Convert.ToString(pair.Key));
                            }
                            return result.ToString();
                        }
                        else
                        {
                            return _fields[name].data[index];
                        }
                    }
                }

                // Unknown fields and unset slots of non-enum fields both read as null.
                return null;
            }
            set
            {
                // Writes to unknown fields, or to nonzero indices of non-list fields, are silently
                // ignored.
                name = name.ToLower();
                if (_fields.ContainsKey(name))
                {
                    if (!_fields[name].isList && index != 0)
                        return;

                    object converted = null;
                    // Convert.ChangeType coerces the value to the field's type, so setting "5" on
                    // an Int32 field stores 5, and an unconvertible value throws before anything
                    // is removed.
                    if (value != null)
                        converted = Convert.ChangeType(value, _fields[name].dataType);
                    // The old entry is removed first, so assigning null clears the slot, and any
                    // other value replaces it.
                    if (_fields[name].data.ContainsKey(index))
                    {
                        _fields[name].data.Remove(index);
                    }
                    if (converted != null)
                        _fields[name].data.Add(index, converted);
                }
            }
        }

        string IReportBase.DatabaseID
        {
            get
            {
                // The "B" format wraps the GUID in braces for COM callers. The Guid-typed members
                // return the raw value.
                return (this as IReportBaseInternal).DatabaseID.ToString("B");
            }
        }

        string IReportBase.ReportID
        {
            get
            {
                return (this as IReportBaseInternal).ReportID.ToString("B");
            }
        }

        string IReportBase.ReportType
        {
            get
            {
                return (this as IReportBaseInternal).ReportType;
            }
        }

        string IReportBase.ReportSection
        {
            get
            {
                return (this as IReportBaseInternal).ReportSection;
            }
        }

        Guid IReportBaseInternal.DatabaseID
        {
            get { return _databaseID; }
            set { _databaseID = value; }
        }

        Guid IReportBaseInternal.ReportID
        {
            get { return _reportID; }
            set { _reportID = value; }
        }

        string IReportBaseInternal.ReportType
        {
            get { return _reportType; }
            set { _reportType = value; }
        }

        string IReportBaseInternal.ReportSection
        {
            get { return _reportSection; }
            set { _reportSection = value; }
        }

        /// <summary>
        /// Copies identity and then each field through FieldContent.Clone. The clone's dictionary
        /// comes from the internal constructor, so it keeps the case-insensitive comparer.
        /// </summary>
        object ICloneable.Clone()
        {
            IReportBaseInternal clone = new ReportBase();

            IReportBaseInternal source = this as IReportBaseInternal;
            clone.DatabaseID = source.DatabaseID;
            clone.ReportID = source.ReportID;
            clone.ReportType = source.ReportType;
            clone.ReportSection = source.ReportSection;
            // Iterating source uses the IEnumerable<string> implementation above, so key walks
            // over the field names.
            foreach (string key in source)
            {
                (clone as ReportBase)._fields.Add(key, (_fields[key] as ICloneable).Clone() as FieldContent);
            }

            return clone;
        }

        Guid IReportBaseM.DatabaseID
        {
            get { return (this as IReportBaseInternal).DatabaseID; }
        }

        Guid IReportBaseM.ReportID
        {
            get { return (this as IReportBaseInternal).ReportID; }
        }
        #endregion

        #region Serialize
        public System.Xml.Schema.XmlSchema GetSchema()
        {
            return null;
        }

        /// <summary>
        /// Expects the reader on the element whose attributes WriteXml wrote. A missing id
        /// attribute makes new Guid throw. Fields already present are overwritten by name but never
        /// cleared.
        /// </summary>
        public void ReadXml(System.Xml.XmlReader reader)
        {
            // WriteXml stores the GUIDs without braces, and the Guid constructor accepts both that
            // and the braced form.
            _databaseID = new Guid(reader.GetAttribute("databaseid"));
            _reportID = new Guid(reader.GetAttribute("reportid"));
            _reportType = reader.GetAttribute("reporttype");
            _reportSection = reader.GetAttribute("reportsection");

            reader.ReadToFollowing("items");
            int count = int.Parse(reader.GetAttribute("count"));

            // The declared count, not the number of item elements, bounds the loop. Each item's
            // subtree goes to FieldContent.ReadXml, and ReadToFollowing then moves on to the next
            // item.
            if (reader.ReadToDescendant("item"))
                while (count-- > 0)
                {
                    string name = reader.GetAttribute("name");

                    FieldContent field = new FieldContent();

                    (field as IXmlSerializable).ReadXml(reader.ReadSubtree());

                    // Items with no name attribute are still parsed, which keeps the reader moving
                    // past them, but they are discarded.
                    if (name != null)
                        _fields[name] = field;

                    reader.ReadToFollowing("item");
                }
        }

        /// <summary>
        /// Writes attributes first, so it must be called while the caller's start element is still
        /// open. Attributes cannot follow the child items element.
        /// </summary>
        public void WriteXml(System.Xml.XmlWriter writer)
        {
            writer.WriteAttributeString("databaseid", _databaseID.ToString());
            writer.WriteAttributeString("reportid", _reportID.ToString());
            writer.WriteAttributeString("reporttype", _reportType);
            writer.WriteAttributeString("reportsection", _reportSection);

            writer.WriteStartElement("items");
            writer.WriteAttributeString("count", _fields.Count.ToString());

            foreach (KeyValuePair<string, FieldContent> field in _fields)
            {
                writer.WriteStartElement("item");
                writer.WriteAttributeString("name", field.Key);

                (field.Value as IXmlSerializable).WriteXml(writer);

                writer.WriteEndElement();
            }
            writer.WriteEndElement();
        }
        #endregion

        /// <summary>
        /// Comma-joined field names in dictionary enumeration order, for callers that cannot
        /// enumerate.
        /// </summary>
        public string GetKeys()
        {
            return string.Join(",", new List<string>(_fields.Keys).ToArray());
        }

        /// <summary>
        /// One field's value storage and metadata. The default constructor yields an empty,
        /// non-list, non-enum string field with extension ".dat".
        /// </summary>
        [Serializable]
        internal class FieldContent : ICloneable, IXmlSerializable
        {
            internal bool isEnum;
            internal bool isList;
            internal bool isImage;
            internal int? imageWidth;
            internal int? imageHeight;
            internal string defExtention;
            internal Type dataType;
            /// <summary>
            /// Enum value to display label, sorted by value. The indexer uses its first key as the
            /// default for unset enum slots.
            /// </summary>
            internal SortedList<object, string> dataDescription;
            /// <summary>
            /// Sparse list of values keyed by index. Non-list fields use only key 0.
            /// </summary>
            internal SortedList<int, object> data;

            internal FieldContent()
            {
                dataType = typeof(string);
                isList = false;
                isImage = false;
                isEnum = false;
                imageWidth = null;
                imageHeight = null;
                defExtention = ".dat";
                data = new SortedList<int, object>();
                dataDescription = new SortedList<object, string>();
            }

            /// <summary>
            /// Image byte arrays are copied element by element so the clone can be edited
            /// independently. All other values are added by reference.
            /// </summary>
            object ICloneable.Clone()
            {
                FieldContent clone = new FieldContent();
                clone.dataType = dataType;
                clone.isImage = isImage;
                clone.isList = isList;
                clone.isEnum = isEnum;
                clone.imageWidth = imageWidth;
                clone.imageHeight = imageHeight;
                clone.defExtention = defExtention;

                foreach (KeyValuePair<int, object> pair in data)
                {
                    if (isImage && pair.Value != null)
                        clone.data.Add(pair.Key, (pair.Value as byte[]).Clone() as byte[]);
                    else
                        clone.data.Add(pair.Key, pair.Value);
                }

                foreach (KeyValuePair<object, string> pair in dataDescription)
                {
                    clone.dataDescription.Add(pair.Key, pair.Value);
                }

                return clone;
            }

            #region Serialize
            public System.Xml.Schema.XmlSchema GetSchema()
            {
                return null;
            }

            /// <summary>
            /// Reads elements positionally in the exact order WriteXml emits them, checking only
            /// the first and the key and value tags. Reordering either method breaks the round
            /// trip.
            /// </summary>
            public void ReadXml(System.Xml.XmlReader reader)
            {
                reader.ReadToDescendant("isenum");
                isEnum = bool.Parse(reader.ReadElementContentAsString());
                isList = bool.Parse(reader.ReadElementContentAsString());
                isImage = bool.Parse(reader.ReadElementContentAsString());
                // An absent width is written as an empty element, which ReadElementContentAsInt
                // cannot parse, so Read skips it and leaves the size null.
                if (!reader.IsEmptyElement)
                    imageWidth = reader.ReadElementContentAsInt();
                else
                    reader.Read();
                if (!reader.IsEmptyElement)
                    imageHeight = reader.ReadElementContentAsInt();
                else
                    reader.Read();
                defExtention = reader.ReadElementContentAsString();
                dataType = ResolveDataType(reader.ReadElementContentAsString());

                // After datatype the reader is on datadescription, whose count attribute is read
                // before moving inside.
                int count = int.Parse(reader.GetAttribute("count"));
                if (count > 0)
                {
                    reader.Read();
                    while (count-- > 0)
                    {
                        // Each key wraps an XmlSerializer element such as <int>1</int>.
                        // Deserializing its subtree leaves the reader on that element's end tag,
                        // so two ReadEndElement calls are needed: one for the inner element and
                        // one for key.
                        reader.ReadStartElement("key");
                        XmlSerializer keyValueSerializer = new XmlSerializer(dataType);
                        object keyValue = keyValueSerializer.Deserialize(reader.ReadSubtree());
                        reader.ReadEndElement();
                        reader.ReadEndElement();
                        string value = reader.ReadElementContentAsString();
                        dataDescription.Add(keyValue, value);
                    }
                }
                // Moves from the datadescription end tag, or from the empty datadescription
                // element when the count is 0, onto the data element.
                reader.Read();
                int count_b = int.Parse(reader.GetAttribute("count"));
                if (count_b > 0)
                {
                    reader.Read();
                    while (count_b-- > 0)
                    {
                        // Each entry is a key element holding the index, followed by a value
                        // element wrapping the serialized object. Deserialize advances past the
                        // object, leaving only the value end tag.
                        int key = reader.ReadElementContentAsInt();

                        reader.ReadStartElement("value");
                        XmlSerializer valueSerializer = new XmlSerializer(dataType);
                        object value = valueSerializer.Deserialize(reader);
                        reader.ReadEndElement();
                        data.Add(key, value);
                    }
                }
            }

            /// <summary>
            /// WriteXml stores FullName without an assembly, so Type.GetType resolves only types
            /// from the core library or this assembly. A name that resolves elsewhere throws
            /// XmlException, while an unresolved name passes through as null.
            /// </summary>
            private static Type ResolveDataType(string typeName)
            {
                Type type = Type.GetType(typeName);
                if (type != null && !IsKnownAssemblyType(type))
                    throw new XmlException("Unsupported data type: " + typeName);
                return type;
            }

            /// <summary>
            /// Checks generic type arguments recursively, so List&lt;string&gt; passes but a
            /// generic carrying a type from another assembly fails.
            /// </summary>
            private static bool IsKnownAssemblyType(Type type)
            {
                if (type.Assembly != typeof(object).Assembly && type.Assembly != typeof(FieldContent).Assembly)
                    return false;
                if (type.IsGenericType)
                    foreach (Type argument in type.GetGenericArguments())
                        if (!IsKnownAssemblyType(argument))
                            return false;
                return true;
            }

            public void WriteXml(System.Xml.XmlWriter writer)
            {
                writer.WriteElementString("isenum", isEnum.ToString());
                writer.WriteElementString("islist", isList.ToString());
                writer.WriteElementString("isimage", isImage.ToString());
                // Writing a start and end with no content produces an empty element, which ReadXml
                // detects through IsEmptyElement.
                writer.WriteStartElement("imagewidth");
                if (imageWidth != null)
                    writer.WriteString(imageWidth.Value.ToString());
                writer.WriteEndElement();
                writer.WriteStartElement("imageheight");
                if (imageHeight != null)
                    writer.WriteString(imageHeight.Value.ToString());
                writer.WriteEndElement();
                writer.WriteElementString("defextention", defExtention);
                writer.WriteElementString("datatype", dataType.FullName);

                writer.WriteStartElement("datadescription");
                writer.WriteAttributeString("count", dataDescription.Count.ToString());
                foreach (KeyValuePair<object, string> pair in dataDescription)
                {
                    writer.WriteStartElement("key");
                    // Keys and values are serialized by their runtime type. ReadXml deserializes
                    // by dataType, so the two must match, as they do when values come through the
                    // indexer's conversion.
                    XmlSerializer keyValueSerializer = new XmlSerializer(pair.Key.GetType());
                    keyValueSerializer.Serialize(writer, pair.Key);
                    writer.WriteEndElement();
                    writer.WriteElementString("value", pair.Value);
                }
                writer.WriteEndElement();

                writer.WriteStartElement("data");
                writer.WriteAttributeString("count", data.Count.ToString());
                foreach (KeyValuePair<int, object> pair in data)
                {
                    writer.WriteElementString("key", pair.Key.ToString());
                    writer.WriteStartElement("value");
                    XmlSerializer serializer = new XmlSerializer(pair.Value.GetType());
                    serializer.Serialize(writer, pair.Value);
                    writer.WriteEndElement();
                }
                writer.WriteEndElement();
            }
            #endregion
        }
    }
    #endregion

    #region ReportEditorEvent
#pragma warning disable 67
    /// <summary>
    /// COM event source: the ComSourceInterfaces attribute exposes CallbackEvent to COM clients
    /// through IReportEditorEventCallback.
    /// </summary>
    [Guid("42E93A83-ABC8-4638-9E91-D5C817B5C8F8")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComSourceInterfaces(typeof(IReportEditorEventCallback))]
    [ComVisible(true)]
    public class ReportEditorEvent
    {
        public delegate void mEventHandler(eReportEditorStatus operationRequest, string operationParameters);
        [DispId(1)]
        public event mEventHandler CallbackEvent;
        /// <summary>
        /// Does nothing without subscribers, and turns null parameters into an empty string before
        /// raising the event.
        /// </summary>
        [DispId(2)]
        internal void OnCallbackEvent(eReportEditorStatus operationRequest, string operationParameters) { if (CallbackEvent != null) { if (operationParameters == null) operationParameters = String.Empty; CallbackEvent(operationRequest, operationParameters); } }
    }
    #endregion

    #region ReportBrowserEvent
    /// <summary>
    /// COM event source exposing CallbackEvent through IReportBrowserEventCallback to report
    /// browser clients.
    /// </summary>
    [Guid("6B1F3C2E-4D1A-4C8B-9E47-2A5D0F8C7B31")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComSourceInterfaces(typeof(IReportBrowserEventCallback))]
    [ComVisible(true)]
    public class ReportBrowserEvent
    {
        public delegate void mEventHandler(IReportBase reportData, eReportBrowserCallbackStatus reportStatus);
        [DispId(1)]
        public event mEventHandler CallbackEvent;
        /// <summary>
        /// Raises the event only when a handler is attached, passing the report and status through
        /// unchanged.
        /// </summary>
        [DispId(2)]
        internal void OnCallbackEvent(IReportBase reportData, eReportBrowserCallbackStatus reportStatus) { if (CallbackEvent != null) CallbackEvent(reportData, reportStatus); }
    }
    #endregion
}

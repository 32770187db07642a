using System;
using System.Collections.Generic;

namespace Telveria.Common.XML
{
    /// <summary>Label class containing data from an XML label - &lt;Label&gt; element</summary>
    public class Label
    {
        /// <summary>Element Mode</summary>
        private XMLMode _Mode;
        /// <summary>Element Label</summary>
        private readonly string _Label;
        /// <summary>Element ElementList</summary>
        private readonly List<LableValue> _ElementList = new List<LableValue>();
        /// <summary>Element Binary File</summary>
        private IO.SlipStream _BinaryFile;

        /// <summary>Constructor should never be called by outsiders</summary>
        private Label()
        {
        }

        /// <summary>Constructor</summary>
        /// <param name="xlabel">label data</param>
        /// <param name="xmode">start, end, or format label</param>
        public Label(string xlabel, XMLMode xmode)
        {
            this._Mode = xmode;
            if (this._Mode == XMLMode.StartTag)
            {
                if (xlabel[0] == '/')
                {
                    this._Mode = XMLMode.EndTag;
                    this._Label = xlabel.Substring(1);
                }
                else if (xlabel[(xlabel.Length - 1)] == '/')
                {
                    this._Mode = XMLMode.StartEndTag;
                    this._Label = xlabel.Substring(0, xlabel.Length - 1);
                }
                else if (xlabel[0] == '!')
                {
                    // this is a comment, the ! is an odd thing for us to treat like a tag
                    this._Mode = XMLMode.StartEndTag;
                    this._Label = xlabel;
                }
                else
                    this._Label = xlabel;
            }
            else
                this._Label = xlabel;
        }

        /// <summary>Marks the object to have binary data space</summary>
        /// <param name="file">file / steam object containing binary data</param>
        public void SetBinary(IO.SlipStream file)
        {
            this._Mode = XMLMode.BinarySpace;
            this._BinaryFile = file;
            // flush pending data
            this._BinaryFile.Flush();
            // rewind to the start
            this._BinaryFile.Seek(0, System.IO.SeekOrigin.Begin);
        }

        /// <summary>String representation</summary>
        public override string ToString()
        {
            return "Label = " + this._Label + " : Elements=" + this._ElementList.Count;
        }

        /// <summary>Parses the element=value pairs of a non-binary label</summary>
        /// <param name="data">label data</param>     
        public void Add(string data)
        {
            int elength = data.Length;
            int pos, klen;
            LableValue lv = new LableValue();
            bool infield = false;
            bool first = true;
            int cs = 0;
            int ke = cs;
            for (pos = 0; pos < elength; pos++)
            {
                switch (data[pos])
                {
                    case ' ':
                    case '\t':
                        if (infield)
                            continue;
                        if (cs == pos)
                        {
                            cs++;
                            continue;
                        }
                        if (!first)
                        {
                            ke = pos;
                            lv.Value = MyXML.XMLDecodeString(data.Substring(cs, ke - cs).Trim());
                            this._ElementList.Add(lv);
                            lv = new LableValue();
                            first = true;
                            cs = pos+1;
                        }
                        break;
                    case '=':
                        if (!infield)
                        {
                            ke = pos;
                            lv.Label = data.Substring(cs, ke - cs).Trim();
                            first = false;
                            cs = pos + 1;
                        }
                        break;
                    case '"':
                        infield = !infield;
                        if (infield)
                            cs = pos + 1;
                        else
                        {
                            if (first)
                                continue;
                            ke = pos;
                            lv.Value = MyXML.XMLDecodeString(data.Substring(cs, ke - cs).Trim());
                            this._ElementList.Add(lv);
                            lv = new LableValue();
                            first = true;
                            cs = pos + 1;
                        }
                        break;
                    case '\\':                        
                        if (!infield)
                            pos++;
                        break;
                }
            }
            if (pos <= cs)
                return;
            ke = pos;
            lv.Value = MyXML.XMLDecodeString(data.Substring(cs, ke - cs).Trim());
            if (null == lv.Label)
            {
                if ('/' == lv.Value[0])
                    this._Mode = XMLMode.StartEndTag;
            }
            else
                this._ElementList.Add(lv);
        }

        /// <summary>Object Title (if any)</summary>
        public string Title
        {
            get
            {
                return this._Label;
            }
        }

        /// <summary>Element Type (start, end, startend, etc ..)</summary>
        public XMLMode ElementType
        {
            get
            {
                return this._Mode;
            }
        }

        /// <summary>Returns True if the element is empty</summary>
        public bool Empty
        {
            get
            {
                if (String.IsNullOrEmpty(this._Label))
                    return true;
                return false;
            }
        }

        /// <summary>Number of (Element=Data class data) elements stored.</summary>
        public int NumElements
        {
            get
            {
                return this._ElementList.Count;
            }
        }

        /// <summary>Returns the current element data label</summary>
        /// <param name="pos">index</param>
        /// <returns>label</returns>
        public string ElementLabel(int pos)
        {
            return this._ElementList[pos].Label;
        }

        /// <summary>Returns the current element data value</summary>
        /// <param name="pos">index</param>
        /// <returns>value</returns>
        public string ElementValue(int pos)
        {
            return this._ElementList[pos].Value;
        }

        /// <summary>Returns the value of the element with the given label (case insensitive), or null if not found</summary>
        /// <param name="label">Label of value requested</param>
        /// <returns>value</returns>
        public string ElementValue(string label)
        {
            int pos;
            int elevel = -1;
            for (pos = 0; pos < this._ElementList.Count; pos++)
            {
                if (String.Compare(this._ElementList[pos].Label, label, true) == 0)
                {
                    elevel = pos;
                    break;
                }
            }
            if (elevel != -1)
                return this._ElementList[elevel].Value;
            return null;
        }

        /// <summary>Gets the binary file/stream attached to this element</summary>
        public IO.SlipStream BinaryFile
        {
            get
            {
                if (null != this._BinaryFile)
                    this._BinaryFile.Seek(0, System.IO.SeekOrigin.Begin);
                return this._BinaryFile;
            }
        }
    }
}

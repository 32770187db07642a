/*
 * Holds one parsed element for the MyXML reader: a title, a normalized XMLMode and, depending on
 * that mode, either a list of name/value entries or a SlipStream of binary data attached later
 * through SetBinary. The constructor folds several modes into a smaller set, and that type then
 * decides which members work. The entry accessors answer only for VALUE_DATA and throw for every
 * other type.
 */
using System;
using System.Collections.Generic;

using Telveria.Common.IO;
using XmlModel;


namespace Telveria.Common.XML
{
    public class Label
    {
        // The Element Type Within the XML
        private XMLMode _type;
        // The Label of the XML Element
        readonly string _label;
        // The Elements of the XML
        readonly List<XmlNameValue> _elements;
        // Only if this Label holds binary data.
        private SlipStream _binaryFile = null;

        // Class Constructor
        private Label()
        {
        }


        /// <summary>
        /// Compressed and encrypted variants are first replaced by XMLMode.GetActualMode, and then
        /// an unknown mode throws. The entry list is created before DATA is renamed to VALUE_DATA,
        /// so every label built with DATA or VALUE_DATA has a list, and labels of other types have
        /// none.
        /// </summary>
        public Label(string xlabel, XMLMode xmode)
        {
            _label = xlabel;
            _type = xmode;

            if(XMLMode.IsCompressed(_type)) _type = XMLMode.GetActualMode(_type);
            if(XMLMode.IsEncrypted(_type)) _type = XMLMode.GetActualMode(_type);

            if(XMLMode.FindMode(_type) == XMLMode.UNKNOWN)
                throw new System.Exception(" XML Parse error: Label is of Unknown Type.");
            if(_type == XMLMode.VALUE_DATA || _type == XMLMode.DATA)
                _elements = new List<XmlNameValue>();

            // After this folding, COMMENT, DATA, HEADER and RADIOPLOT are never this label's type
            // right after construction. For example, HEADER becomes VALUE, so Empty returns true
            // for it and the entry accessors throw.
            if(_type == XMLMode.COMMENT)
                _type = XMLMode.COMMENT_BLOCK;
            if(_type == XMLMode.DATA)
                _type = XMLMode.VALUE_DATA;
            if(_type == XMLMode.HEADER)
                _type = XMLMode.VALUE;
            if(_type == XMLMode.RADIOPLOT)
                _type = XMLMode.VALUE;
        }

        
        public void SetBinary(SlipStream file)
        {
            _binaryFile = file;
        }

        
        /// <summary>
        /// Example: a label with a 120-byte binary stream and no entry list gives the debug prefix,
        /// the title, a quote, the mode name and '  nextby:120', closed by a quote.
        /// </summary>
        public override string ToString()
        {
            String temp = "";
            if(_binaryFile != null)
                temp += "  nextby:" + _binaryFile.Length;
            if(_elements != null)
                temp += "  entries:" + _elements.Count;
            return StringKeys.DEBUG_LABELCLASS_BEGIN + Title + "'" + XMLMode.GetModeAsString(_type) + temp + "'";
        }

        /// <summary>
        /// Only a VALUE_DATA label stores anything. Each entry's name is this label's own title,
        /// and its value is the passed text. Other known types return without any change, and an
        /// unknown type throws.
        /// </summary>
        public void Add(string data)
        {
            if(_type == XMLMode.VALUE_DATA)
            {   // ex: Label Title="Speed" Value="47.5"
                XmlNameValue temp = new XmlNameValue();
                temp.Name = _label;
                temp.Value = data;
                _elements.Add(temp);
            }

            if(XMLMode.IsEncrypted(_type)) _type = XMLMode.GetActualMode(_type);
            if(_type == XMLMode.COMMENT) return;
            if(_type == XMLMode.COMMENT_BLOCK) return;
            if(_type == XMLMode.DATA) return;
            if(_type == XMLMode.HEADER) return;
            if(_type == XMLMode.RAW_DATA) return;
            if(_type == XMLMode.RADIOPLOT) return;
            if(_type == XMLMode.VALUE_DATA) return;
            if(XMLMode.FindMode(_type) == XMLMode.UNKNOWN)
                throw new System.Exception(" XML Parse error: Label is of Unknown Type.");
        }

        public String Title
        {
            get
            {
                return _label;
            }
        }

        public XMLMode ElementType
        {
            get
            {
                return _type;
            }
        }

        /// <summary>
        /// Every label that is not VALUE_DATA counts as empty, even when a binary stream is
        /// attached.
        /// </summary>
        public bool Empty
        {
            get
            {
                if(_type == XMLMode.VALUE_DATA)
                {
                    if(_elements.Count == 0) return true;
                    else return false;
                }
                else return true;
            }
        }

        public int NumElements
        {
            get
            {
                if(_type == XMLMode.VALUE_DATA)
                {
                    if(_elements.Count == 0) return 0;
                    else return _elements.Count;
                }
                else throw new System.Exception(" XML Parse error: Element Call not supported with non-indexed data types.");
            }
        }

        /// <summary>
        /// Indexes follow the order in which Add appended entries. An index outside 0..Count-1
        /// yields null instead of throwing.
        /// </summary>
        public String ElementLabel(int pos)
        {
            if(_type == XMLMode.VALUE_DATA)
            {
                if((_elements.Count > pos) && (pos >= 0))
                {
                    return _elements[pos].Name;
                }
                else return null;
            }
            else throw new System.Exception(" XML Parse error: Element Call not supported with non-indexed data types.");
        }

        public String ElementValue(int pos)
        {
            if(_type == XMLMode.VALUE_DATA)
            {
                if((_elements.Count > pos) && (pos >= 0))
                {
                    return _elements[pos].Value;
                }
                else return null;
            }
            else throw new System.Exception(" XML Parse error: Element Call not supported with non-indexed data types.");
        }

        /// <summary>
        /// Because Add names every entry after the label's title, a lookup by any other name
        /// returns null. A lookup by the title returns the first value added.
        /// </summary>
        public String ElementValue(string label)
        {
            if(_type == XMLMode.VALUE_DATA)
            {
                foreach(XmlNameValue temp in _elements)
                {
                    if(temp.Name == label)
                        return temp.Value;
                }
                return null;
            }
            else throw new System.Exception(" XML Parse error: Element Call not supported with non-indexed data types.");
        }


        public SlipStream BinaryFile
        {
            get
            {
                return _binaryFile;
            }
        }
    }
}

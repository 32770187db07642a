using System.Collections.Generic;
using System.IO;
using System.Text;
using Telveria.Common.XML;

namespace Telveria.Common.INI
{
  /// <summary>
  /// An INI file kept as XML: a tree of MyXmlNode read with MyXML. With a root name the document is
  /// &lt;root&gt;...&lt;/root&gt; and this node is that root; without one the top level elements are its nodes.
  /// </summary>
  public class XmlIni : MyXmlNode
  {
    private readonly string _Filename;
    private bool _EncodeSpaces = true;

    #region Constructors

    public XmlIni(Stream stream)
      : this(stream, null, true)
    {
    }

    public XmlIni(Stream stream, bool encodeSpaces)
      : this(stream, null, encodeSpaces)
    {
    }

    /// <param name="source">null (empty), a file name, file names (the first that exists is used) or a Stream</param>
    /// <param name="root">Label of the root element, or null</param>
    public XmlIni(object source, string root)
      : this(source, root, true)
    {
    }

    /// <param name="source">null (empty), a file name, file names (the first that exists is used) or a Stream</param>
    /// <param name="root">Label of the root element, or null</param>
    /// <param name="encodeSpaces">Write white space in values as character references</param>
    public XmlIni(object source, string root, bool encodeSpaces)
      : base(LabelToXML(root))
    {
      _EncodeSpaces = encodeSpaces;

      string[] files = source as string[];
      if (source is string)
        files = new string[] { (string)source };

      if (files != null)
      {
        _Filename = files[0];
        foreach (string file in files)
        {
          if (File.Exists(file))
          {
            _Filename = file;
            using (FileStream fs = new FileStream(file, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
              Load(fs);
            break;
          }
        }
      }
      else if (source is Stream)
      {
        Load((Stream)source);
      }
      Changed = false;
    }

    #endregion

    public override string ToString()
    {
      return "XmlIni: " + _Filename + " " + base.ToString();
    }

    /// <summary>
    /// The file the tree was loaded from and Save() writes to
    /// </summary>
    public string Filename
    {
      get { return _Filename; }
    }

    /// <summary>
    /// Write white space in values as character references (&amp;#x20;)
    /// </summary>
    public bool EncodeSpaces
    {
      get { return _EncodeSpaces; }
      set { _EncodeSpaces = value; }
    }

    #region Load

    private void Load(Stream stream)
    {
      Stack<MyXmlNode> stack = new Stack<MyXmlNode>();
      bool rootFound = false;
      stack.Push(this);

      MyXML xml = new MyXML(stream);
      Label label;
      while ((label = xml.Next()) != null)
      {
        switch (label.ElementType)
        {
          case XMLMode.StartTag:
          case XMLMode.StartEndTag:
            if (label.Title.StartsWith("!"))
              break;

            MyXmlNode node;
            if (stack.Count == 1 && !rootFound && _Label != null && string.Compare(label.Title, _Label, true) == 0)
            {
              node = this;
              rootFound = true;
            }
            else
              node = stack.Peek().Add(new MyXmlNode(label.Title));

            for (int i = 0; i < label.NumElements; i++)
              node.Attribute.Add(new MyXmlAttribute(label.ElementLabel(i), label.ElementValue(i)));

            if (label.ElementType == XMLMode.StartTag)
              stack.Push(node);
            break;

          case XMLMode.EndTag:
            if (stack.Count > 1)
              stack.Pop();
            break;

          case XMLMode.WhiteSpace:
            stack.Peek().Value = label.Title;
            break;

          case XMLMode.BinarySpace:
            stack.Peek().ByteArrayValue = label.BinaryFile.CompleteData;
            break;
        }
      }
    }

    #endregion

    #region Save

    /// <summary>
    /// Writes the tree back to Filename
    /// </summary>
    public void Save()
    {
      using (FileStream fs = new FileStream(_Filename, FileMode.Create, FileAccess.Write))
        Save(fs, true, true);
      Changed = false;
    }

    /// <summary>
    /// Writes the tree onto the stream, which is left open
    /// </summary>
    /// <param name="stream">The stream</param>
    /// <param name="header">Start with the &lt;?xml ...?&gt; declaration</param>
    /// <param name="indent">One element a line, indented</param>
    public void Save(Stream stream, bool header, bool indent)
    {
      StreamWriter writer = new StreamWriter(stream, new UTF8Encoding(false));
      if (header)
      {
        writer.Write("<?xml version=\"1.0\" encoding=\"utf-8\"?>");
        if (indent)
          writer.Write("\r\n");
      }

      if (_Label != null)
        SaveNode(writer, this, 0, indent);
      else
        foreach (MyXmlNode node in Nodes)
          SaveNode(writer, node, 0, indent);

      writer.Flush();
    }

    private void SaveNode(StreamWriter writer, MyXmlNode node, int level, bool indent)
    {
      if (indent)
        writer.Write(new string(' ', level * 2));
      writer.Write("<" + node._Label);
      node.Attribute.SaveXMLAttrib(writer);

      if (node.Count == 0 && node.ByteArrayValue == null)
      {
        writer.Write("/>");
      }
      else
      {
        writer.Write(">");
        if (node.ByteArrayValue != null)
        {
          writer.Flush();
          byte[] data = EncodeData(node.ByteArrayValue, _EncodeSpaces, false);
          writer.BaseStream.Write(data, 0, data.Length);
        }
        if (node.Count > 0)
        {
          if (indent)
            writer.Write("\r\n");
          foreach (MyXmlNode subNode in node.Nodes)
            SaveNode(writer, subNode, level + 1, indent);
          if (indent)
            writer.Write(new string(' ', level * 2));
        }
        writer.Write("</" + node._Label + ">");
      }
      if (indent)
        writer.Write("\r\n");
    }

    /// <summary>
    /// The tree as XML text
    /// </summary>
    /// <param name="header">Start with the &lt;?xml ...?&gt; declaration</param>
    public string XmlString(bool header)
    {
      using (MemoryStream ms = new MemoryStream())
      {
        Save(ms, header, false);
        return System.Text.Encoding.UTF8.GetString(ms.ToArray());
      }
    }

    /// <summary>
    /// The tree as a System.Xml document (for XSLT)
    /// </summary>
    public System.Xml.XmlDocument XmlDocument
    {
      get
      {
        System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
        doc.LoadXml(XmlString(false));
        return doc;
      }
    }

    /// <summary>
    /// Escapes the bytes of a value for the XML text: markup characters become entities and control
    /// characters character references; UTF-8 bytes stay as they are.
    /// </summary>
    /// <param name="value">The value (null gives no bytes)</param>
    /// <param name="encodeSpaces">Also write space, tab, CR and LF as character references</param>
    /// <param name="attribute">The value stands in quotes: also escape the quotes</param>
    public static byte[] EncodeData(byte[] value, bool encodeSpaces, bool attribute)
    {
      List<byte> data = new List<byte>();
      if (value == null)
        return data.ToArray();

      foreach (byte b in value)
      {
        string entity = null;
        switch (b)
        {
          case (byte)'<': entity = "&lt;"; break;
          case (byte)'>': entity = "&gt;"; break;
          case (byte)'&': entity = "&amp;"; break;
          case (byte)'"':
            if (attribute)
              entity = "&quot;";
            break;
          case (byte)'\'':
            if (attribute)
              entity = "&apos;";
            break;
          case (byte)' ':
          case (byte)'\t':
          case (byte)'\r':
          case (byte)'\n':
            if (encodeSpaces)
              entity = "&#x" + b.ToString("X2") + ";";
            break;
          default:
            if (b < ' ')
              entity = "&#x" + b.ToString("X2") + ";";
            break;
        }
        if (entity == null)
          data.Add(b);
        else
          data.AddRange(System.Text.Encoding.ASCII.GetBytes(entity));
      }
      return data.ToArray();
    }

    #endregion

    /// <summary>
    /// The value of the node or attribute with the label, or defaultValue if it has none
    /// </summary>
    public string GetIniFileAttrValue(string label, string defaultValue)
    {
      MyXmlNode node = GetNode(label);
      if (node == null || node.Value == null)
        return defaultValue;
      return node.Value;
    }
  }
}

using System;
using System.Collections.Generic;
using System.Text;
using Telveria.Common.Encoding;

namespace Telveria.Common.INI
{
  /// <summary>
  /// This class represents a node in the XmlIni structure.
  /// </summary>
  public class MyXmlNode
  {
    #region Protected Members

    internal string _Label;
    protected bool _Changed;
    protected object _Tag;
    protected readonly List<MyXmlNode> _SubNodes = new List<MyXmlNode>();
    protected readonly MyXmlAttributeList _AttributeList = new MyXmlAttributeList();
    byte[] _Value;

    #endregion

    public MyXmlNode(string label, string value)
    {
      _Label = label;
      Value = value;
    }

    public MyXmlNode(string label, byte[] value)
    {
      _Label = label;
      _Value = value;
    }

    public MyXmlNode(string label)
    {
      _Label = label;
      _Value = null;
    }

    public MyXmlNode()
    {
      _Label = null;
      _Value = null;
    }

    #region Deligated Calls
    public override string ToString()
    {
      StringBuilder strBuilder = new StringBuilder();

      strBuilder.Append("MyXmlNode: ");

      if (_Label == null)
        strBuilder.Append("Label = <null>");
      else
        strBuilder.Append("Label = " + XMLToLabel(_Label));

      strBuilder.Append(" : Elements=" + _SubNodes.Count);
      strBuilder.Append(" [Attributes=" + _AttributeList.Count + "]");

      if (_Tag != null)
        strBuilder.Append(" [" + _Tag + "]");

      return strBuilder.ToString();
    }

    #endregion

    /// <summary>
    /// Copies the Current MyXmlNode object and all sub components into a
    /// new MyXmlNode object that is returned.
    /// </summary>
    /// <returns>The copied MyXmlNode</returns>
    public MyXmlNode Copy()
    {
      MyXmlNode ownerNode = new MyXmlNode(_Label, _Value);

      foreach (MyXmlAttribute attribute in _AttributeList.Nodes)
        ownerNode._AttributeList.Nodes.Add(new MyXmlAttribute(attribute._Label, attribute._Value));

      foreach (MyXmlNode myXmlNode in _SubNodes)
        ownerNode._SubNodes.Add(myXmlNode.Copy());

      return ownerNode;
    }

    #region Properties

    /// <summary>
    /// The string representation of the label for this object.
    /// </summary>
    public string Label
    {
      get { return XMLToLabel(_Label); }
    }

    /// <summary>
    /// The string value for this node
    /// </summary>
    public string Value
    {
      set
      {
        _Changed = true;

        if (string.IsNullOrEmpty(value))
          _Value = null;
        else
          _Value = System.Text.Encoding.UTF8.GetBytes(value);
      }
      get
      {
        if (_Value != null)
          return System.Text.Encoding.UTF8.GetString(_Value, 0, _Value.Length);
        return null;
      }
    }

    public byte[] ByteArrayValue
    {
      get { return _Value; }
      set
      {
        _Changed = true;
        _Value = value;
      }
    }
    /// <summary>
    /// An interface to set the integer representation of the embedded data value
    /// </summary>
    public int IntValue
    {
      set
      {
        Value = value.ToString();
        _Changed = true;
      }
      get
      {
        if (_Value != null)
          return System.ConvertExtend.ToInt32(Value);
        throw new System.Exception("Label: {" + Label + "} IntValue is NULL");
      }
    }

    /// <summary>
    /// An interface to set the integer representation of the embedded data value
    /// </summary>
    public double DoubleValue
    {
      set
      {
        Value = value.ToString();
        _Changed = true;
      }
      get
      {
        if (_Value != null)
          return System.Convert.ToDouble(Value);
        throw new System.Exception("Label: {" + Label + "} DoubleValue is NULL");
      }
    }
    /// <summary>
    /// An interface to set the integer representation of the embedded data value
    /// </summary>
    public long LongValue
    {
      set
      {
        Value = value.ToString();
        _Changed = true;
      }
      get
      {
        if (_Value != null)
          return System.Convert.ToInt64(Value);
        throw new System.Exception("Label: {" + Label + "} IntValue is NULL");
      }
    }

    /// <summary>
    /// An interface to set the bool interpretation of the embedded data value
    /// </summary>
    public bool BoolValue
    {
      set
      {
        if (value)
          Value = "True";
        else
          Value = "False";
        _Changed = true;
      }
      get
      {
        if (_Value != null)
        {
          if (string.Compare(Value, "true", true) == 0)
            return true;
          return false;
        }
        throw new System.Exception("Label: {" + Label + "} BoolValue is NULL");
      }
    }

    /// <summary>
    /// An string interface used to set/get the string representation of the encoded data value.
    /// </summary>
    public string ValueEncoded
    {
      set
      {
        _Changed = true;

        if (string.IsNullOrEmpty(value))
          _Value = null;
        else
          Value = HexEncoding.ToString(MyCrypt.Encode(value, "<encryption-key>", true));
      }
      get
      {
        if (_Value != null)
        {
          int cnt;
          return MyCrypt.Decode(HexEncoding.GetBytes(Value, out cnt), "<encryption-key>", true);
        }
        return null;
      }
    }

    /// <summary>
    /// A list interface to the children node objects.
    /// </summary>
    public List<MyXmlNode> Nodes
    {
      get { return _SubNodes; }
    }

    /// <summary>
    /// A count interface of N the number of child nodes located within 
    /// the important Node.
    /// </summary>
    public int Count
    {
      get { return _SubNodes.Count; }
    }

    #region Indexers

    /// <summary>
    /// A list interface to the child node objects.
    /// </summary>
    /// <param name="param"></param>
    /// <returns>A Child node</returns>
    public MyXmlNode this[int param]
    {
      get
      {
        if (param >= 0 && param < _SubNodes.Count)
          return _SubNodes[param];
        return null;
      }
    }

    /// <summary>
    /// A list interface to the child node objects.
    /// </summary>
    /// <remarks>
    /// If a node is not found, then it is created and returned.
    /// </remarks>
    /// <param name="param">Label to look up</param>
    /// <returns>A Child node</returns>
    public MyXmlNode this[string param]
    {
      get
      {
        int loop;

        // Look only for Nodes (not attributes)
        for (loop = 0; loop < _SubNodes.Count; loop++)
        {
          if (string.Compare(_SubNodes[loop].Label, param, true) == 0)
            return _SubNodes[loop];
        }

        // Normally, we would create a node, but since we are not sure of intent, look for an attribute first.
        MyXmlNode AttribNode = _AttributeList[param, false];
        if (AttribNode == null)
        {
          AttribNode = new MyXmlNode(LabelToXML(param));
          _SubNodes.Add(AttribNode);
        }
        return AttribNode;
      }
    }

    /// <summary>
    /// A list interface to the attribute objects.
    /// </summary>
    /// <remarks>
    /// If a node is not found, then it is created and returned.
    /// </remarks>
    /// <param name="param">Label to lookup</param>
    /// <param name="createAsAttribute">if True, this Node will be created as an attribute</param>
    /// <returns>An Attribute node</returns>
    public MyXmlNode this[string param, bool createAsAttribute]
    {
      get
      {
        int loop;

        // Look only for nodes (not attributes)
        for (loop = 0; loop < _SubNodes.Count; loop++)
        {
          if (string.Compare(_SubNodes[loop].Label, param, true) == 0)
            return _SubNodes[loop];
        }

        if (createAsAttribute)
          return _AttributeList[param];

        // Look for attributes
        MyXmlNode AttribNode = _AttributeList[param, false];

        // If not attribute, then create an node
        if (AttribNode == null)
        {
          AttribNode = new MyXmlNode(LabelToXML(param));
          _SubNodes.Add(AttribNode);
        }
        return AttribNode;
      }
    }

    /// <summary>
    /// Method looks for the first node in the current level that matches
    /// </summary>
    /// <param name="param">Label to lookup</param>
    /// <returns></returns>
    public MyXmlNode GetNode(string param)
    {
      for (int loop = 0; loop < _SubNodes.Count; loop++)
      {
        if (string.Compare(_SubNodes[loop].Label, param, true) == 0)
          return _SubNodes[loop];
      }

      // If a node was not found, then look for an attribute
      return _AttributeList.GetNode(param);
    }

    /// <summary>
    /// Method returns all matching nodes at the current level.
    /// </summary>
    /// <param name="param">Lable to lookup</param>
    /// <returns>List of nodes that matched</returns>
    public List<MyXmlNode> GetNodes(string param)
    {
      List<MyXmlNode> ret = new List<MyXmlNode>();

      for (int loop = 0; loop < _SubNodes.Count; loop++)
      {
        if (string.Compare(_SubNodes[loop].Label, param, true) == 0)
          ret.Add(_SubNodes[loop]);
      }

      // Add the matching attributes as well
      ret.AddRange(_AttributeList.GetNodes(param).ToArray());
      return ret;
    }

    #endregion

    /// <summary>
    /// An interface to get to the 
    /// set of attributes that is assoicated with this node.
    /// </summary>
    public MyXmlAttributeList Attribute
    {
      get { return _AttributeList; }
    }

    /// <summary>
    /// An interface that can be used to determine if this node
    /// has been changed.
    /// </summary>
    public virtual bool Changed
    {
      set
      {
        int loop;
        int cnt = _SubNodes.Count;

        _Changed = value;

        for (loop = 0; loop < cnt; loop++)
          _SubNodes[loop].Changed = value;

        _AttributeList.Changed = value;
      }

      get
      {
        int loop;
        int cnt = _SubNodes.Count;

        if (_Changed)
          return true;

        for (loop = 0; loop < cnt; loop++)
        {
          _Changed = _SubNodes[loop].Changed;
          if (_Changed)
            return true;
        }

        _Changed = _AttributeList.Changed;
        if (_Changed)
          return true;

        return false;
      }
    }

    /// <summary>
    /// Used to attach an object to the XML DOM node.
    /// </summary>
    public object Tag
    {
      set { _Tag = value; }
      get { return _Tag; }
    }

    /// <summary>
    /// Removes all nodes from the list.
    /// </summary>
    public void Clear()
    {
      _Changed = true;
      _SubNodes.Clear();
    }

    /// <summary>
    /// Creates a new MyXmlNode
    /// with a string value
    /// </summary>
    /// <param name="label">The label.</param>
    /// <param name="value">The value.</param>
    /// <returns>MyXmlNode</returns>
    public MyXmlNode Add(string label, string value)
    {
      MyXmlNode newNode = new MyXmlNode(LabelToXML(label), value);

      _Changed = true;
      _SubNodes.Add(newNode);
      
      return newNode;
    }

    /// <summary>
    /// Creates a new MyXmlNode without a value
    /// </summary>
    /// <param name="label">The label.</param>
    /// <returns>MyXmlNode</returns>
    public MyXmlNode Add(string label)
    {
      MyXmlNode newNode = new MyXmlNode(LabelToXML(label));

      _Changed = true;
      _SubNodes.Add(newNode);

      return newNode;
    }

    /// <summary>
    /// Creates a new MyXmlNode with a 
    /// binary value
    /// </summary>
    /// <param name="label">The label.</param>
    /// <param name="value">The value byte[].</param>
    /// <returns>MyXmlNode</returns>
    public MyXmlNode Add(string label, byte[] value)
    {
      MyXmlNode newNode = new MyXmlNode(LabelToXML(label), value);

      _Changed = true;
      _SubNodes.Add(newNode);
      
      return newNode;
    }

    /// <summary>
    /// Adds an already created MyXmlNode object to the 
    /// Current list.
    /// </summary>
    /// <param name="newNode">The new node.</param>
    /// <returns>The newNode</returns>
    public MyXmlNode Add(MyXmlNode newNode)
    {
      _Changed = true;
      _SubNodes.Add(newNode);
      return newNode;
    }

    /// <summary>
    /// A method to convert a label into the form that is stored in the XML document.
    /// </summary>
    /// <param name="folder">Label to convert</param>
    /// <returns></returns>
    public static string LabelToXML(string folder)
    {
      int loop;
      if (folder == null)
        return null;

      StringBuilder workLabel = new StringBuilder();
      byte[] bytes = System.Text.Encoding.UTF8.GetBytes(folder);

      for (loop = 0; loop < bytes.Length; loop++)
      {
        if ((bytes[loop] >= 'a' && bytes[loop] <= 'z') ||
          (bytes[loop] >= 'A' && bytes[loop] <= 'Z') ||
          (bytes[loop] >= '0' && bytes[loop] <= '9') ||
          bytes[loop] == '-' ||
          bytes[loop] == '.' ||
          bytes[loop] == '_')
          workLabel.Append(Convert.ToChar(bytes[loop]));
        else
        {
          workLabel.Append("+");
          workLabel.Append(bytes[loop].ToString("X2"));
        }
      }

      return workLabel.ToString();
    }

    /// <summary>
    /// A method to convert a label that is stored in the XML document
    /// back into its original string.
    /// </summary>
    /// <param name="path">Path to convert to label</param>
    /// <returns>The string name of the node</returns>
    public static string XMLToLabel(string path)
    {
      if (path == null)
        return null;

      List<byte> work = new List<byte>();

      for (int loop = 0, length = path.Length; loop < length; loop++)
      {
        if (path[loop] == '+')
        {
          loop++;
          byte ch;
          if (path[loop] >= '0' && path[loop] <= '9')
            ch = (byte)((path[loop] - '0') << 4);
          else
            ch = (byte)(((10 + path[loop]) - 'A') << 4);

          loop++;
          if (path[loop] >= '0' && path[loop] <= '9')
            ch += (byte)(path[loop] - '0');
          else
            ch += (byte)((10 + path[loop]) - 'A');

          work.Add(ch);
          continue;
        }
        work.Add((byte)path[loop]);
      }

      byte[] bytes = work.ToArray();
      return System.Text.Encoding.UTF8.GetString(bytes, 0, bytes.Length);
    }

    #region XPath searching

    bool Match(string searchString)
    {
      try
      {
        if (searchString.IndexOf(Label) == 0)
        {
          string tmp = searchString.Substring(Label.Length);

          if (tmp.Length == 0)
            return true;

          if (tmp[0] == '[')
          {
            string[] names = tmp.Split('[', '@', '=', '\'', ']');

            if (names.Length == 7)
            {
              List<MyXmlNode> nodes = GetNodes(names[2]);

              for (int cnt = nodes.Count, counter = 0; counter < cnt; counter++)
              {
                if (string.Compare(nodes[counter].Value, names[4], true) == 0)
                  return true;
              }
            }
          }
        }
      }
      catch
      {

      }
      return false;
    }

    /// <summary>
    /// Using a subset of XPath, search through the XmlIni file to locate nodes that match
    /// search criteria.
    /// </summary>
    /// <param name="searchString">The search string</param>
    /// <returns>List of matching xml nodes</returns>
    public List<MyXmlNode> SelectNodes(string searchString)
    {
      string[] xPaths = searchString.Split('/');
      string searchLabels = null;
      StringBuilder labels = new StringBuilder();
      int count, loop;

      // Convert to sub search labels
      count = xPaths.Length;
      for (loop = 1; loop < count; loop++)
      {
        if (loop != 1)
          labels.Append("/");

        labels.Append(xPaths[loop]);
      }

      if (labels.Length > 0)
        searchLabels = labels.ToString();

      List<MyXmlNode> ret = new List<MyXmlNode>();
      count = _SubNodes.Count;
      for (loop = 0; loop < count; loop++)
      {
        if (_SubNodes[loop].Match(xPaths[0]))
        {
          if (searchLabels == null)
            ret.Add(_SubNodes[loop]);
          else
            ret.AddRange(_SubNodes[loop].SelectNodes(searchLabels));
        }
      }

      return ret;
    }

    #endregion

    static public bool CompareString(string strA, string strB)
    {
      if (string.IsNullOrEmpty(strA) && string.IsNullOrEmpty(strB))
        return true;

      if (strB != null && strA != null)
        if (string.Compare(strA.Replace("\r\n", "\n"), strB.Replace("\r\n", "\n"), true) == 0)
          return true;

      return false;
    }

    /// <summary>
    /// Compares all of the nodes in the Current MyXmlNode
    /// with a comparewith.
    /// The node is searched and compared based upon matching labels.  Case insensitive.
    /// For matching node labels, the corresponding item content is compared.  Case Insensitive.
    /// The order of the nodes and comparewith nodes are not important.
    /// </summary>
    /// <param name="compareWith">The node that the current node is to be compared with.</param>
    /// <param name="errText">Message to attach to the reason for the fail.</param>
    /// <param name="baseType">Reporting mechanism to allow for detection of sub nodes that are different.</param>
    /// <returns>null if the nodes are the same, otherwise the reason for the difference</returns>
    public string Compare(MyXmlNode compareWith, string errText, string baseType)
    {
      List<MyXmlNode> myThisNodes;
      List<MyXmlAttribute> attrib;
      int loop, counter;
      List<MyXmlNode> myCompNodes;

      // Check if the labels are the same
      if (!string.IsNullOrEmpty(Label) || !string.IsNullOrEmpty(compareWith.Label))
        if (!CompareString(Label, compareWith.Label))
          return errText + "\r\n     --> " + baseType + ".Label Different: " + Label + " != " + compareWith.Label;

      // Check if the values are the same
      if (!string.IsNullOrEmpty(Value) || !string.IsNullOrEmpty(compareWith.Value))
        if (!CompareString(Value, compareWith.Value))
          return errText + "\r\n     --> " + baseType + Label + ".Value Different: " + Value + " != " + compareWith.Value;

      // First collect all the nodes and attributes for this node.
      myThisNodes = new List<MyXmlNode>();
      myThisNodes.AddRange(Nodes);
      attrib = Attribute.Nodes;
      for (counter = 0; counter < attrib.Count; counter++)
        myThisNodes.Add(attrib[counter]);

      // Second collect all the nodes and attributes for the node being checked.
      myCompNodes = new List<MyXmlNode>();
      myCompNodes.AddRange(compareWith.Nodes);
      attrib = compareWith.Attribute.Nodes;
      for (loop = 0; loop < attrib.Count; loop++)
        myCompNodes.Add(attrib[loop]);

      // Check if the nodes and attributes are the same
      if (myThisNodes.Count != myCompNodes.Count)
        return errText + "\r\n     --> " + baseType + Label + ".Nodes : Count : " +
          myThisNodes.Count + " != " + myCompNodes.Count;

      for (int cnt = myThisNodes.Count, counter2 = 0; counter2 < cnt; counter2++)
      {
        MyXmlNode cmpNode = null;

        for (loop = 0; loop < myCompNodes.Count; loop++)
        {
          if (CompareString(myThisNodes[counter2].Label, myCompNodes[loop].Label))
          {
            // We have found a matching node
            cmpNode = myCompNodes[loop];
            // Remove node to make faster
            myCompNodes.Remove(cmpNode);
            break;
          }
        }
        if (cmpNode == null)
          return errText + "\r\n     --> " + baseType + Label + ".Nodes : Missing : " + myThisNodes[counter2].Label;
        string retStr = myThisNodes[counter2].Compare(cmpNode, errText, baseType + Label + ".");
        if (retStr != null)
          return retStr;
      }

      return null;
    }

    /// <summary>
    /// Compares all of the nodes in the Current MyXmlNode
    /// with a comparewith. 
    /// The labels are all compared in order; the values are not compared
    /// (this is primarly used for checking language files).
    /// </summary>
    /// <param name="compareWith"></param>
    /// <param name="errText"></param>
    /// <param name="baseType"></param>
    /// <returns>null if the nodes are the same, otherwise the reason for the difference</returns>
    public string CompareLanguage(MyXmlNode compareWith, string errText, string baseType)
    {
      // Check if the params are the same
      if (!string.IsNullOrEmpty(Label) || !string.IsNullOrEmpty(compareWith.Label))
        if (!CompareString(Label, compareWith.Label))
          return errText + "\r\n     --> " + baseType + ".Label Different: " + Label + " != " + compareWith.Label;

      List<MyXmlNode> thisNodes = Nodes;
      List<MyXmlNode> cmpNodes = compareWith.Nodes;

      // Check if the nodes are the same
      if (thisNodes.Count != cmpNodes.Count)
        return errText + "\r\n     --> " + baseType + Label + ".Nodes : Count : " +
          thisNodes.Count + " != " + cmpNodes.Count;

      for (int cnt = thisNodes.Count, counter = 0; counter < cnt; counter++)
      {
        string retStr = Nodes[counter].CompareLanguage(cmpNodes[counter], errText, baseType + Label + ".");
        if (retStr != null)
          return retStr;
      }

      return null;
    }
    #endregion
  }
}

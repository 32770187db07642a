using System.IO;
using System.Collections.Generic;

namespace Telveria.Common.INI
{
  /// <summary>
  /// A list structure used to manage attributes.
  /// </summary>
  public class MyXmlAttributeList
  {
    #region Protected
    protected bool _Changed;
    private readonly List<MyXmlAttribute> _AttributeNodes = new List<MyXmlAttribute>();
    #endregion

    #region Constructors
    /// <summary>
    /// Default constructor
    /// </summary>
    public MyXmlAttributeList()
    {

    }
    #endregion

    #region Public Properties

    /// <summary>
    /// A list interface to the attribute objects.
    /// </summary>
    public List<MyXmlAttribute> Nodes
    {
      get { return _AttributeNodes; }
    }

    /// <summary>
    /// A count interface of N the number of attributes located within the list.
    /// </summary>
    public int Count
    {
      get { return _AttributeNodes.Count; }
    }

    #region Indexers

    /// <summary>
    /// A list interface to the attribute objects.
    /// </summary>
    /// <param name="param"></param>
    /// <returns></returns>
    public MyXmlAttribute this[int param]
    {
      get
      {
        if (param >= 0 && param < _AttributeNodes.Count)
          return _AttributeNodes[param];
        return null;
      }
    }

    /// <summary>
    /// A list interface to the attribute objects.
    /// </summary>
    /// <remarks>
    /// If a node is not found, then it is created and returned.
    /// </remarks>
    /// <param name="param"></param>
    /// <returns></returns>
    public MyXmlAttribute this[string param]
    {
      get
      {
        int loop;

        for (loop = 0; loop < _AttributeNodes.Count; loop++)
        {
          if (string.Compare(_AttributeNodes[loop].Label, param, true) == 0)
            return _AttributeNodes[loop];
        }

        MyXmlAttribute newNode = new MyXmlAttribute(MyXmlNode.LabelToXML(param));
        _AttributeNodes.Add(newNode);
        return newNode;
      }
    }

    /// <summary>
    /// A list interface to the attribute objects.
    /// </summary>
    /// <remarks>
    /// If a node is not found, then it is created and returned.
    /// </remarks>
    /// <param name="param"></param>
    /// <param name="autoCreate">If True, then nodes are automatically created</param>
    /// <returns>The node, null if not found AND autoCreate is set to false</returns>
    public MyXmlAttribute this[string param, bool autoCreate]
    {
      get
      {
        int loop;

        for (loop = 0; loop < _AttributeNodes.Count; loop++)
        {
          if (string.Compare(_AttributeNodes[loop].Label, param, true) == 0)
            return _AttributeNodes[loop];
        }

        if (!autoCreate)
          return null;

        MyXmlAttribute newNode = new MyXmlAttribute(MyXmlNode.LabelToXML(param));
        _AttributeNodes.Add(newNode);
        return newNode;
      }
    }

    /// <summary>
    /// A method to locate the nodes that match the param criteria.
    /// </summary>
    /// <param name="param"></param>
    /// <returns></returns>
    public List<MyXmlAttribute> GetNodes(string param)
    {
      List<MyXmlAttribute> ret = new List<MyXmlAttribute>();

      for (int loop = 0; loop < _AttributeNodes.Count; loop++)
      {
        if (string.Compare(_AttributeNodes[loop].Label, param, true) == 0)
          ret.Add(_AttributeNodes[loop]);
      }

      return ret;
    }

    /// <summary>
    /// A method to locate the first node that matches the param criteria.
    /// </summary>
    /// <param name="param"></param>
    /// <returns></returns>
    public MyXmlNode GetNode(string param)
    {
      for (int loop = 0; loop < _AttributeNodes.Count; loop++)
      {
        if (string.Compare(_AttributeNodes[loop].Label, param, true) == 0)
          return _AttributeNodes[loop];
      }

      return null;
    }

    #endregion

    /// <summary>
    /// An interface that can be used to determine if this node
    /// has been changed.
    /// </summary>
    public bool Changed
    {
      set
      {
        int loop;
        int cnt = _AttributeNodes.Count;

        _Changed = value;

        for (loop = 0; loop < cnt; loop++)
          _AttributeNodes[loop].Changed = value;
      }

      get
      {
        int loop;
        int cnt = _AttributeNodes.Count;

        if (_Changed)
          return true;

        for (loop = 0; loop < cnt; loop++)
        {
          _Changed = _AttributeNodes[loop].Changed;
          if (_Changed)
            return true;
        }

        return false;
      }
    }

    /// <summary>
    /// Adds an already created MyXmlAttribute object to the 
    /// Current list.
    /// </summary>
    /// <param name="newNode">The new node</param>
    /// <returns>The Newly added xml node</returns>
    public MyXmlNode Add(MyXmlAttribute newNode)
    {
      _Changed = true;
      _AttributeNodes.Add(newNode);
      return newNode;
    }

    /// <summary>
    /// This function is used to save the xml document onto the 
    /// previously opened stream.
    /// </summary>
    /// <param name="stream">previously opened stream.</param>
    internal void SaveXMLAttrib(StreamWriter stream)
    {
      if (_AttributeNodes.Count > 0)
      {
        int loop, length;
        for (loop = 0, length = _AttributeNodes.Count; loop < length; loop++)
        {
          MyXmlNode thisNode = _AttributeNodes[loop];

          stream.Write(" ");
          stream.Write(thisNode._Label);
          stream.Write("=\"");
          stream.Flush();

          // Write the binary value
          byte[] encData = INI.XmlIni.EncodeData(thisNode.ByteArrayValue, false, true);

          stream.BaseStream.Write(encData, 0, encData.Length);
          stream.BaseStream.Flush();
          stream.Write("\"");
        }
      }
    }

    #endregion
  }
}

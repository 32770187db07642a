/*
 * Renders an attribute-only node of the XML-like INI tree as a debug string: the label (or a null
 * marker), the sub-node count, the attribute count flagged as invalid when any are present, and
 * the tag when one is set.
 */
using System.Text;

namespace Telveria.Common.INI
{
  /// <summary>
  /// A node that should contain ONLY attribs
  /// </summary>
  public class MyXmlAttribute : MyXmlNode
  {
    public MyXmlAttribute(string label, string value)
      : base(label, value)
    {
    }

    public MyXmlAttribute(string label, byte[] value)
      : base(label, value)
    {
    }

    public MyXmlAttribute(string label)
      : base(label)
    {
    }

    public MyXmlAttribute()
    {
    }

    #region Deligated Calls
    public override string ToString()
    {
      StringBuilder strBuilder = new StringBuilder();

      strBuilder.Append("MyXmlAttribute: ");

      if (_Label == null)
        strBuilder.Append("Label = <null>");
      else
        strBuilder.Append("Label = " + MyXmlNode.XMLToLabel(_Label));

      strBuilder.Append(" : Elements=" + _SubNodes.Count);
      // Nodes of this kind are meant to hold no attributes, so a non-zero count is printed with an
      // <invalid> marker rather than raised as an error.
      if (_AttributeList.Count != 0)
        strBuilder.Append(" [Attributes=" + _AttributeList.Count + " <invalid>]");

      if (_Tag != null)
        strBuilder.Append(" [" + _Tag + "]");

      return strBuilder.ToString();
    }
    #endregion
  }
}

/*
 * Tags a class with an XML label name and an ID type; several may be applied to one class, and
 * subclasses do not receive them.
 */
using System;

namespace Telveria.Common.XML {
	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true, Inherited = false)]
	public class XMLBaseAttribute : Attribute {
		public string XmlLabelName = null;
		public Type IDType = null;

		public XMLBaseAttribute(string xmlLabelName, Type idType) {
			// The name is stored lower-cased, so it must be compared against lower-case text; a
			// null name throws here.
			XmlLabelName = xmlLabelName.ToLower();
			IDType = idType;
		}

		public override string ToString() {
			return "XMLBaseAttribute: " + XmlLabelName + " (" + IDType.Name + ")";
		}
    }
}

namespace Telveria.Common.XML
{
	public enum XMLMode
	{
		WhiteSpace,
		BinarySpace,
		StartTag,
		EndTag,
		StartEndTag,
		XMLTag
	}
}

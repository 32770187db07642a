namespace Telveria.Common.XML
{
	public enum XMLMode
	{
		WhiteSpace,
		BinarySpace,
		StartTag,
		EndTag,
		StartEndTag,
		XMLTag,

		// names of the same modes used by the callers
		// 014's forms take a value as the text before the end tag that names it: the text, then that end tag
		Start = WhiteSpace,
		Begin = WhiteSpace,
		Enter = WhiteSpace,
		OPEN = WhiteSpace,
		START = StartTag,
		Finish = EndTag,
		End = EndTag,
		Exit = EndTag,
		END = EndTag,
		ALONE = StartEndTag,
		PCDATA = EndTag,
		DECODED = WhiteSpace,
		BIN = BinarySpace
	}
}

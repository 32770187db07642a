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
		Start = StartTag,
		Begin = StartTag,
		Enter = StartTag,
		OPEN = StartTag,
		START = StartTag,
		Finish = EndTag,
		End = EndTag,
		Exit = EndTag,
		END = EndTag,
		ALONE = StartEndTag,
		PCDATA = WhiteSpace,
		DECODED = WhiteSpace,
		BIN = BinarySpace
	}
}

/*
 * Reads an XML-like byte stream in 16 KB chunks and returns one Label per Next call: either a tag
 * with its attribute text, or the trimmed text between tags. Parse state lives in fields, so each
 * call resumes where the last one stopped; that state is the mode, the pending text, any pending
 * UTF-8 or binary stream, and the chunk buffer with its read index. Content of tags registered
 * with AddBinaryField can hold a length-prefixed blob, which is captured in a SlipStream.
 * OnPartCount fires after each chunk is read. The static helpers escape and unescape the five
 * named XML entities.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using Telveria.Common.INI;
using Telveria.Common.IO;

namespace Telveria.Common.XML {
	public class MyXML : IDisposable {
		/// <summary>
		/// Marker byte that, as the first content byte of a registered binary field, is followed by
		/// a four-byte big-endian length and then that many raw bytes.
		/// </summary>
		public const byte START_BINARY_BYTE = (byte)0xBB;
		/// <summary>
		/// True only when the string constructor opened the stream itself, so Next and Dispose
		/// close it; a stream passed in is left open for its caller.
		/// </summary>
		private readonly bool _CloseXML = false;
		private readonly List<LableValue> _BinaryFieldList = new List<LableValue>();
		/// <summary>
		/// Read buffer; _Len is the number of valid bytes in it and _Count the next index to parse,
		/// both kept between Next calls.
		/// </summary>
		private readonly byte[] _Data = new byte[16384];
		private Stream _XML = null;
		private Label _CurrentLabel = null;
		/// <summary>
		/// StartTag between '&lt;' and '&gt;', WhiteSpace after '&gt;'; it decides whether a space
		/// ends a tag name and whether '&amp;' starts an entity.
		/// </summary>
		private XMLMode _Mode = XMLMode.StartTag;
		/// <summary>
		/// Text collected since the last '&lt;' or '&gt;'; it is null until the first of these, so
		/// bytes before it are dropped.
		/// </summary>
		private StringBuilder _Temp = null;
		/// <summary>
		/// Replaces _Temp once a byte outside printable ASCII, tab, LF or CR appears, so multi-byte
		/// UTF-8 is decoded as a whole when the text ends.
		/// </summary>
		private SlipStream _Utf8Data = null;
		/// <summary>
		/// Non-null while reading the content of a registered binary field, from its closing '&gt;'
		/// until the next '&lt;' returns it.
		/// </summary>
		private SlipStream _BinaryData = null;
		// Buffering
		private int _Len = 0, _Count = 0;

		public MyXML(Stream data) {
			_XML = data;
		}

		/// <summary>
		/// If the string cannot be opened as a file for reading, its UTF-8 bytes are parsed as the
		/// XML text itself.
		/// </summary>
		public MyXML(string fname) {
			// Try to open file
			try {
				_XML = new FileStream(fname, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
			} catch {
				try {
					_XML = new MemoryStream(System.Text.Encoding.UTF8.GetBytes(fname));
				} catch {
					_XML = null;
				}
			}
			_CloseXML = true;
		}

		/// <summary>
		/// Registers a tag name, matched case-insensitively, whose content is captured as binary;
		/// it must be registered before the Next call that reads that tag.
		/// </summary>
		public void AddBinaryField(string xmlFieldName) {
			LableValue df = new LableValue() { Label = xmlFieldName, Value = "" };

			_BinaryFieldList.Add(df);
		}

		/// <summary>
		/// Returns a new named SlipStream when label matches a registered field, otherwise null,
		/// which leaves the content on the text path.
		/// </summary>
		private SlipStream CheckBinaryField(string label) {
			foreach (LableValue lv in _BinaryFieldList) {
				if (String.Compare(label, lv.Label, true) == 0)
					return new SlipStream("binField-" + lv.Label);
			}

			return null;
		}

		public delegate void PartCountDelegate();
		public event PartCountDelegate OnPartCount;
		/// <summary>
		/// Called once per chunk read from the stream, so a handler can report progress through
		/// Position and Length.
		/// </summary>
		public void CallPartCount() {
			if (OnPartCount != null)
				OnPartCount();
		}

		// Return a label or null if none left
		//===============================================================================
		public Label Next() {
			// sb collects an entity name after '&' until ';'. These locals reset on every call;
			// only the fields carry state from one call to the next.
			StringBuilder sb = null;
			bool InHTMLCode = false;
			string s;
            int v, x;
			int LastData = 0;
			bool InCDATA = false;
			bool InBinary = false;
			// ByteCount counts the four length bytes after 0xBB, and the value 4 means copying;
			// ByteLen holds the bytes still to copy.
			int ByteCount = 0;
			int ByteLen = 0;
			int ToCopySize = 0;

			_CurrentLabel = null;

			try {
				while (true) {
					// Refills the buffer once every byte is parsed; the read size is the remaining
					// length capped at 16384, so the stream must report Length and Position.
					while (_Count >= _Len) {
						x = (int)(_XML.Length - _XML.Position);
						if (x == 0)
							break; // End
						if (x > 16384)
							_Len = 16384;
						else
							_Len = x;
						if (_Len <= 0)
							break; // End
						_Len = _XML.Read(_Data, 0, _Len);
						_Count = 0;
						CallPartCount();
					}
					// A refill that reads nothing means end of data: the loop exits and Next
					// returns whatever label is pending, usually null.
					if (_Count >= _Len)
						break; // End

					// Parse all data
					while (_Count < _Len) {
						v = _Data[_Count++];

						// The length bytes are big-endian, so 00 00 01 00 gives ByteLen 256. In
						// state 4 the current byte is already data, so _Count steps back one and a
						// block copy takes min(bytes left in buffer, ByteLen). If the blob spans
						// chunks, state 4 carries on after the refill.
						if (InBinary) { // Re-sync with 0xBB by counting start at next byte
							switch (ByteCount) {
							case 0:
								ByteLen = v;
								ByteCount++;
								continue;
							case 1:
							case 2:
							case 3:
								ByteLen = (ByteLen << 8) + v;
								ByteCount++;
								continue;
							case 4:
								_Count--;
								ToCopySize = _Len - _Count;
								if (ToCopySize > ByteLen)
									ToCopySize = ByteLen;
								_BinaryData.Write(_Data, _Count, ToCopySize);
								_Count += ToCopySize;
								ByteLen -= ToCopySize;
								if (ByteLen > 0)
									continue;
								InBinary = false;
								continue;
							default:
								continue;
							}
						}

						// Inside CDATA every byte, including '<', '>' and '&', is stored as
						// content; two consecutive ']' bytes end the section, and both are still
						// stored.
						if (InCDATA) { // Section of CDATA?
							// End Marker is ]]
							if (LastData == ']' && v == ']') {
								InCDATA = false;
								LastData = 0;
							} else
								LastData = v;

							if (InHTMLCode)
								sb.Append((char)v);
							else if (_BinaryData != null)
                                _BinaryData.WriteByte((byte)v);
							else if (_Utf8Data != null)
                                _Utf8Data.WriteByte((byte)v);
							else if (_Temp != null) {
								if (v == '\t' || v == '\n' || v == '\r')
									_Temp.Append((char)v);
								else if (v >= ' ' && v < 127)
									_Temp.Append((char)v);
								else {
									_Utf8Data = new SlipStream("utf8Field");
									_Utf8Data.Write(System.Text.Encoding.UTF8.GetBytes(_Temp.ToString()));
									_Utf8Data.WriteByte((byte)v);
								}
							}
							continue;
						}

						switch (v) {
						// '<' ends a text run. Pending binary content is returned first, as a
						// WhiteSpace label; otherwise the trimmed text is returned only if
						// non-empty, so whitespace between tags yields no label.
						case '<':
							_Mode = XMLMode.StartTag;
							if (_Temp == null) {
								_Temp = new StringBuilder();
								break;
							}

							if (_BinaryData != null) {
								_CurrentLabel = new Label(_BinaryData.NameNoForce, XMLMode.WhiteSpace);
								_CurrentLabel.SetBinary(_BinaryData);
								_BinaryData = null;
								return _CurrentLabel;
							}

							if (_Utf8Data != null) {
								byte[] buf = _Utf8Data.CompleteData;
								s = System.Text.Encoding.UTF8.GetString(buf, 0, buf.Length).Trim();
								_Utf8Data.Close();
								_Utf8Data = null;
							}
							else {
								s = _Temp.ToString().Trim();
							}
							_Temp = new StringBuilder();
							if (s.Length > 0) {
								_CurrentLabel = new Label(s, XMLMode.WhiteSpace);
								return _CurrentLabel;
							}
							break;

						// '>' ends a tag. If a space already created the label, the remaining text
						// is its attribute string; otherwise the whole text is the tag title. A
						// registered title then arms _BinaryData for the content that follows.
						case '>':
							_Mode = XMLMode.WhiteSpace;
							if (_Temp == null) {
								_Temp = new StringBuilder();
								break;
							}

							if (_Utf8Data != null) {
								byte[] buf = _Utf8Data.CompleteData;
								s = System.Text.Encoding.UTF8.GetString(buf, 0, buf.Length).Trim();
								_Utf8Data.Close();
								_Utf8Data = null;
							}
							else {
								s = _Temp.ToString().Trim();
							}
							_Temp = new StringBuilder();
							if (_CurrentLabel != null) {
								_CurrentLabel.Add(s);
								// See if binary or utf8 Field
								_BinaryData = CheckBinaryField(_CurrentLabel.Title);
								return _CurrentLabel;
							}
							if (s.Length > 0) {
								_CurrentLabel = new Label(s, XMLMode.StartTag);
								// See if binary Field
								_BinaryData = CheckBinaryField(s);
								return _CurrentLabel;
							}
							// An empty tag such as "<>" throws here, and the catch below turns
							// that into a null result.
							throw new Exception("Invalid '<>' empty layout");

						case ' ':
							// The first space inside a tag ends the tag name, and names starting
							// with '?' become XMLTag labels; later spaces are kept in the
							// attribute text.
							if (_Mode == XMLMode.StartTag) {
								// Skip all whitespace till end of "<label"
								if (_CurrentLabel == null) {
									// Create Label
									if (_Utf8Data != null) {
										byte[] buf = _Utf8Data.CompleteData;
										s = System.Text.Encoding.UTF8.GetString(buf, 0, buf.Length).Trim();
										_Utf8Data.Close();
										_Utf8Data = null;
									}
									else {
										s = _Temp.ToString().Trim();
									}
									_Temp = new StringBuilder();
									if (s.Length > 0) {
										if (s[0] == '?')
											_CurrentLabel = new Label(s, XMLMode.XMLTag);
										else
											_CurrentLabel = new Label(s, _Mode);
										break;
									}
									throw new Exception("Invalid '<>' empty layout");
								}

								if (_BinaryData != null)
									_BinaryData.WriteByte((byte)v);
								else if (_Utf8Data != null)
									_Utf8Data.WriteByte((byte)v);
                                else
									_Temp.Append((char)v);
                                break;
							}

							if (_BinaryData != null)
								_BinaryData.WriteByte((byte)v);
							else if (_Utf8Data != null)
								_Utf8Data.WriteByte((byte)v);
							else
                                _Temp.Append((char)v);
                            break;


						// Inside a tag '&' is a literal; in content it starts an entity whose name
						// is collected into sb until ';'.
						case '&':	// Html code
							if (_Mode == XMLMode.StartTag) {
								if (InHTMLCode)
									sb.Append((char)v);
								else if (_BinaryData != null)
									_BinaryData.WriteByte((byte)v);
								else if (_Utf8Data != null)
									_Utf8Data.WriteByte((byte)v);
								else if (_Temp != null) {
                                    if (v == '\t' || v == '\n' || v == '\r')
										_Temp.Append((char)v);
									else if (v >= ' ' && v < 127)
										_Temp.Append((char)v);
									else {
										_Utf8Data = new SlipStream("utf8Field");
										_Utf8Data.Write(System.Text.Encoding.UTF8.GetBytes(_Temp.ToString()));
										_Utf8Data.WriteByte((byte)v);
									}
								}
							}
							else {	// Html Code is allowed to cross over '<' and '>' and '=" on xml. Must be in HTML block area
								InHTMLCode = true;
								sb = new StringBuilder();
							}
							break;

						// Translates the collected entity name. "#xHH" takes two hex digits, 0-9
						// or A-F, so "#x41" gives 4 << 4 plus 1 = 65, 'A'. A ';' outside an entity
						// is kept as-is.
						case ';':
							byte outv = 0;

							if (InHTMLCode) {
								switch (sb.ToString()) {
								case "lt": outv = (byte)'<'; break;
								case "gt": outv = (byte)'>'; break;
								case "amp": outv = (byte)'&'; break;
								case "apos": outv = (byte)'\''; break;
								case "quot": outv = (byte)'\"'; break;
								default:
									if (sb[0] == '#' && sb[1] == 'x') {
										if (sb[2] >= '0' && sb[2] <= '9')
											outv = (byte)((sb[2] - '0') << 4);
										else
											outv = (byte)(10 + (sb[2] - 'A') << 4);

										if (sb[3] >= '0' && sb[3] <= '9')
											outv += (byte)(sb[3] - '0');
										else
											outv += (byte)(10 + (sb[3] - 'A'));
									}
									break;
								}
							} else {
								outv = (byte)';';
							}

							if (_BinaryData != null)
								_BinaryData.WriteByte(outv);
							else if (_Utf8Data != null)
								_Utf8Data.WriteByte(outv);
							else
								_Temp.Append((char)outv);
							InHTMLCode = false;
							sb = null;
							break;

						// 0xBB starts a blob only as the first byte of a still-empty binary field;
						// anywhere else it is handled as an ordinary byte.
						case START_BINARY_BYTE:  // Get Binary Blob data
							if (_BinaryData != null && _BinaryData.Length == 0) {
								InBinary = true;
								ByteCount = 0;
								continue;
							}

							if (InHTMLCode)
								sb.Append((char)v);
							else if (_BinaryData != null)
								_BinaryData.WriteByte((byte)v);
							else if (_Utf8Data != null)
								_Utf8Data.WriteByte((byte)v);
							else if (_Temp != null) {
                                if (v == '\t' || v == '\n' || v == '\r')
									_Temp.Append((char)v);
								else if (v >= ' ' && v < 127)
									_Temp.Append((char)v);
								else {
									_Utf8Data = new SlipStream("utf8Field");
									_Utf8Data.Write(System.Text.Encoding.UTF8.GetBytes(_Temp.ToString()));
									_Utf8Data.WriteByte((byte)v);
								}
							}
							break;

						// The CDATA check matches when the text since '<' reads "![CDATA["
						// (case-insensitive), as happens on input "<![CDATA[".
						default:
							if (InHTMLCode) {
								sb.Append((char)v);
								if (v == '[' && String.Compare(sb.ToString(), "![CDATA[", true) == 0)
									InCDATA = true;
							}
							else if (_BinaryData != null)
								_BinaryData.WriteByte((byte)v);
							else if (_Utf8Data != null)
								_Utf8Data.WriteByte((byte)v);
							else if (_Temp != null) {
								if (v == '\t' || v == '\n' || v == '\r')
									_Temp.Append((char)v);
								else if (v >= ' ' && v < 127)
									_Temp.Append((char)v);
								else {
									_Utf8Data = new SlipStream("utf8Field");
									_Utf8Data.Write(System.Text.Encoding.UTF8.GetBytes(_Temp.ToString()));
									_Utf8Data.WriteByte((byte)v);
								}
								if (v == '[' && String.Compare(_Temp.ToString(), "![CDATA[", true) == 0)
									InCDATA = true;
							}
							break;
						}
					}
				}

				// At end of data with no label pending, an owned stream is closed.
				if (_CurrentLabel == null && _CloseXML && _XML != null)
					_XML.Close();
				return _CurrentLabel;
			} catch {
				if (_CloseXML && _XML != null)
					_XML.Close();
				if (_BinaryData != null)
					_BinaryData.RemoveFile();
				return null;
			}
		}

		public Label Label { get { return _CurrentLabel; } }

		/// <summary>
		/// Only an owned stream is closed; a stream supplied by the caller is just released.
		/// </summary>
		public void Dispose() {
			if (_CloseXML && _XML != null) {
				_XML.Close();
				_XML = null;
			}

			_XML = null;
		}

		public long Position { get { return _XML.Position; } }
		public long Length { get { return _XML.Length; } }

		/// <summary>
		/// Escapes only &lt; &gt; &amp; ' and "; characters below space or above 127, and '=', are
		/// copied unchanged. Example: a&lt;"b" becomes a&amp;lt;&amp;quot;b&amp;quot;.
		/// </summary>
		public static string XMLEncodeString(string str) {
			if (str == null)
				return "";

			StringBuilder sb = new StringBuilder();
			int l = str.Length;
			char c;

			for (int i = 0; i < l; ++i) {
				c = str[i];
				if (c < ' ' || c > 127) {
					sb.Append(str.Substring(i, 1));
					continue;
				}

				// Encoding only what needs to be
				switch (c) {
				case '<': sb.Append("&lt;"); continue;
				case '>': sb.Append("&gt;"); continue;
				case '&': sb.Append("&amp;"); continue;
				case '\'': sb.Append("&apos;"); continue;
				case '\"': sb.Append("&quot;"); continue;
				case '=': // In Label Tag
				default:
					break;
				}
				sb.Append(c);
			}
			return sb.ToString();
		}

		// Converts an escaped string back to normal.
		public static string XMLDecodeString(string dtype) {
			// Reverses XMLEncodeString and also decodes &#xHH; with digits 0-9 or A-F: &#x41;
			// gives 4 << 4 plus 1 = 65, 'A'. Unrecognised sequences keep the '&' as text.
			StringBuilder ascii = new StringBuilder();
			int z;
			byte B;
			int l = dtype.Length;

			// Catch error is string came from non compliant HTML code
			for (z = 0; z < l; ++z) {
				if (dtype[z] == '&') {
					// Reading past the end of the string throws IndexOutOfRangeException; the
					// catch then keeps '&' literally, so a trailing "&lt" stays as text.
					try {
						if (dtype[z + 1] == '#' && dtype[z + 2] == 'x') { // &#xXX; Hex
							if (dtype[z + 3] >= '0' && dtype[z + 3] <= '9')
								B = (byte)((dtype[z + 3] - '0') << 4);
							else // 'A' - 'F'
								B = (byte)((10 + (dtype[z + 3] - 'A')) << 4);
							if (dtype[z + 4] >= '0' && dtype[z + 4] <= '9')
								B += (byte)(dtype[z + 4] - '0');
							else // 'A' - 'F'
								B += (byte)(10 + (dtype[z + 4] - 'A'));
							ascii.Append(Convert.ToChar(B));
							// Skips 5 here plus the loop's increment, consuming all six characters
							// of &#xHH;; each named case skips its length minus one in the same
							// way.
							z += 5;
						} else if (dtype[z + 1] == 'l' && dtype[z + 2] == 't' && dtype[z + 3] == ';') { // '<'
							ascii.Append('<');
							z += 3;
						} else if (dtype[z + 1] == 'g' && dtype[z + 2] == 't' && dtype[z + 3] == ';') { // '>'
							ascii.Append('>');
							z += 3;
						} else if (dtype[z + 1] == 'a' && dtype[z + 2] == 'm' && dtype[z + 3] == 'p' && dtype[z + 4] == ';') {	// &
							ascii.Append('&');
							z += 4;
						} else if (dtype[z + 1] == 'a' && dtype[z + 2] == 'p' && dtype[z + 3] == 'o' && dtype[z + 4] == 's' && dtype[z + 5] == ';') { // '
							ascii.Append('\'');
							z += 5;
						} else if (dtype[z + 1] == 'q' && dtype[z + 2] == 'u' && dtype[z + 3] == 'o' && dtype[z + 4] == 't' && dtype[z + 5] == ';') { // "
							ascii.Append('\"');
							z += 5;
						} else
							ascii.Append(dtype[z]);
					} catch {
						ascii.Append(dtype[z]);
					}
				} else
					ascii.Append(dtype[z]);
			}

			return ascii.ToString();
		}

	}
}

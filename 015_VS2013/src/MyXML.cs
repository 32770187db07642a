/*
 * Pulls labels one at a time out of a byte stream in a tag-like format. Each marker byte is mapped
 * to a parsing mode by XMLMode.FetchMode, and that mode decides whether to read a title or value,
 * skip a comment, or capture binary bytes. Next keeps its progress in fields between calls: the
 * current mode, the last label built, and two SlipStreams for binary data. After building a label,
 * Next often calls itself, so one call continues into the data that follows; captured binary bytes
 * are later attached to the last BLOCK or BASIC label.
 */
using System;
using System.IO;
using System.Text;

using System.Collections.Generic;

using Telveria.Common.Zip;
using Telveria.Common.IO;
using XmlModel;


namespace Telveria.Common.XML
{
    public class MyXML : IDisposable
    {
        /// <summary>
        /// During the PAUSE scan in Next, AddBinary compares each byte before the next '&lt;' with
        /// this value. Matching bytes are copied into the binary stream, and any other byte ends
        /// the capture.
        /// </summary>
        public const byte START_BINARY_BYTE = 0xBB;

        readonly bool _autoClose = false; // If true DataStream will close when 
        // stream parsing is complete

        System.IO.Stream _dataStream = null; // Stream being operated on
        Label _lastLabel = null; // The label for the next data parse
        XMLMode _mode = XMLMode.UNKNOWN; // The mode being used to parse the label
        StringBuilder _buffer = new StringBuilder(); // The parsing buffer
        /// <summary>
        /// AddBinary moves a finished _binaryFile into _nextBinaryFile, and Next later hands
        /// _nextBinaryFile to a label that has no binary stream yet.
        /// </summary>
        SlipStream _binaryFile = null; // Operating in Binary Mode? Data saved here.
        readonly List<XmlNameValue> _data = null;
        SlipStream _nextBinaryFile = null; // Binary file to be copied into after main label processed.
        readonly byte[] _byteBuffer = null;
        public delegate void PartCountDelegate(long cur, long total);
        private PartCountDelegate partCount = null;
        public event PartCountDelegate OnPartCount
        {
            add { partCount += value; }
            remove { partCount -= value; }
        }

        private int label_start_pos;
        private int comment_start_pos;

        #region Class Constructors

        // From a Stream
        public MyXML(System.IO.Stream data)
        {
            // Because _autoClose is set here too, Dispose also closes a stream supplied by the
            // caller.
            _autoClose = true; // If we are passed in the Stream, then we should manage it...
            _dataStream = data;
        }


        // From a File Name
        public MyXML(string fname)
        {
            _autoClose = true; // In case thrown from constructor.
            // OpenOrCreate creates an empty file when the path does not exist. No password is set
            // on the EFile, so its bytes pass through without the XOR step.
            _dataStream = new EFile(fname, FileMode.OpenOrCreate, FileAccess.ReadWrite);
        }

        #endregion

        // To set the next data read to be placed into a memorystream.
        public void AddBinaryField(string xmlFieldName)
        {
            // Next picks up the stream made here and attaches it to the last label, or to the
            // following label if the last one already carries binary data.
            _nextBinaryFile = GetOutputUnZipStream(xmlFieldName);
        }

        /// <summary>
        /// The field name is not consulted; each call builds a new SlipStream with the same fixed
        /// name.
        /// </summary>
        private SlipStream GetOutputUnZipStream(string field)
        {
            SlipStream ms = new SlipStream("UnZip");
            return ms;
        }

        /// <summary>
        /// Reports progress to OnPartCount handlers as (bytes read, total bytes); for example,
        /// halfway through a 1000-byte stream they receive (500, 1000). With no handler attached,
        /// nothing happens.
        /// </summary>
        public void CallPartCount()
        {
            if(partCount != null)
                partCount(Position, Length);
        }

        // Returns the next full label
        public Label Next()
        {
            StreamWriter sw = new StreamWriter(_dataStream);
            // An AddBinary failure during the PAUSE scan is stored here and thrown only after the
            // scan reaches '<', so the first non-binary byte does not cut the scan short.
            Exception westError = null;

            comment_start_pos = 0;
            label_start_pos = 0;

            while(true)
            {
                // While there is data in the file to read
                if(Position < Length)
                {
                    // Check for termination characters if needed
                    if(_binaryFile == null)
                    {
                        // Check for Binary temination.
                        if(_nextBinaryFile == null)
                        {
                            // PAUSE means the last call stopped inside a label's content. The scan
                            // reads up to the next '<' and steps back after every byte, so
                            // AddBinary can read that byte again.
                            if((_mode == XMLMode.PAUSE))
                            {
                                // Reading until < is encountered.
                                string s = "";
                                int next;

                                while((next = _dataStream.ReadByte()) != '<')
                                {
                                    if(_dataStream.Position < Length)
                                    {
                                        s = s + (char)next;
                                        _dataStream.Seek(-1, SeekOrigin.Current);

                                        if((!AddBinary(sw)) && (westError == null)) westError = new System.Exception(StringKeys.DEBUG_XML_PARSE_UNEXPECTED_BINARY);
                                    }
                                    else
                                    {
                                        // The stream ran out before any '<' appeared. A BLOCK or
                                        // BASIC label receives whatever binary bytes were
                                        // captured, and every other case yields null.
                                        if(_lastLabel != null)
                                        {
                                            // Got here because end of file reached.
                                            if(_lastLabel.ElementType == XMLMode.BLOCK
                                                    || _lastLabel.ElementType == XMLMode.BASIC)
                                            {
                                                _lastLabel.SetBinary(_binaryFile);
                                                return _lastLabel;
                                            }
                                            else return null;
                                        }
                                        return null;
                                    }
                                }
                                // Steps back onto the '<' so that the next read hands it to
                                // XMLMode.FetchMode.
                                _dataStream.Seek(-1, SeekOrigin.Current);

                                if(westError != null) throw westError;

                                if(_lastLabel != null)
                                {
                                    if((_lastLabel.ElementType == XMLMode.BLOCK) || (_lastLabel.ElementType == XMLMode.BASIC))
                                    {
                                        // All binary data has been read.

                                        _lastLabel.SetBinary(_binaryFile);
                                        return _lastLabel;
                                    }
                                }

                                // Only these label types, or no label at all, may be returned
                                // here; any other type found at a '<' throws an out-of-context
                                // error.
                                if((_lastLabel != null)
                                        && (_lastLabel.ElementType != XMLMode.UNKNOWN)
                                        && (_lastLabel.ElementType != XMLMode.EOF)
                                        && (_lastLabel.ElementType != XMLMode.COMMENT)
                                        && (_lastLabel.ElementType != XMLMode.COMMENT_BLOCK)
                                        && (_lastLabel.ElementType != XMLMode.DATA)
                                        && (_lastLabel.ElementType != XMLMode.HEADER)
                                        && (_lastLabel.ElementType != XMLMode.RAW_DATA)
                                        && (_lastLabel.ElementType != XMLMode.RADIOPLOT)
                                        && (_lastLabel.ElementType != XMLMode.VALUE_DATA)
                                        && (_lastLabel.ElementType != XMLMode.CHECKSUM))
                                    throw new System.Exception(StringKeys.DEBUG_XML_PARSE_OUTOFCONTEXT);
                                else return _lastLabel;
                            }

                            _mode = XMLMode.FetchMode((char)_dataStream.ReadByte());
                        }
                        else
                        {
                            // We are extracting a binary object after the main label has been processed...
                            while(_lastLabel != null)
                            {
                                // If the last label has no binary stream yet, the pending stream
                                // goes to it. Otherwise Next runs with nothing pending so it moves
                                // on to a new label, the stream is restored, and the loop tries
                                // again. If that inner call leaves the same label in place, null
                                // is returned so the loop cannot keep repeating on it.
                                if(_lastLabel.BinaryFile == null)
                                {
                                    _lastLabel.SetBinary(_nextBinaryFile);
                                    _nextBinaryFile = null;
                                    return _lastLabel;
                                }
                                SlipStream pending = _nextBinaryFile;
                                Label current = _lastLabel;
                                _nextBinaryFile = null;
                                Next();
                                _nextBinaryFile = pending;
                                if(_lastLabel == current) return null;
                            }
                        }
                    }
                    else
                    {
                        // We are Parsing Binary mode...
                        _mode = XMLMode.UNDEFINED;
                    }

                    // We should now know the parsing mode, so let's read the next part of the data.
                    // Binary data should fail this part because we are testing for the WITHIN mode
                    // transitional character.
                    if(_mode == XMLMode.WITHIN)
                    {
                        // WITHIN is a transition marker, so the mode is taken from the byte that
                        // follows it.
                        label_start_pos = 0;
                        _mode = XMLMode.FetchMode((char)_dataStream.ReadByte());
                    }
                    else
                           if((_mode == XMLMode.BASIC) || (_mode == XMLMode.BLOCK) || (_mode == XMLMode.RADIOPLOT))
                    {
                        label_start_pos = 0;
                        // After BASIC, BLOCK or RADIOPLOT, the mode is fetched from a fixed
                        // character rather than from the stream, so no byte is consumed here.
                        _mode = XMLMode.FetchMode((char)0x3C);
                    }

                    // A mode that is not a marker means raw bytes follow, and only a BLOCK or
                    // BASIC label may own them. The first time, an empty stream is created and the
                    // label is returned, so the caller sees the label before its data. With any
                    // other label, or with no label, parsing fails.
                    if((_mode == XMLMode.UNKNOWN) || (_mode == XMLMode.UNDEFINED))
                    {
                        // New Mode would be binary output
                        if((_lastLabel != null) && ((_lastLabel.ElementType == XMLMode.BLOCK)
                                                    || (_lastLabel.ElementType == XMLMode.BASIC)))
                        {
                            if(_binaryFile == null)
                            {

                                _binaryFile = GetOutputUnZipStream(_lastLabel.Title);
                                return _lastLabel;
                            }
                        }
                        else if((_lastLabel != null))
                        {
                            throw new System.Exception(StringKeys.DEBUG_XML_PARSE_ERROR);
                        }
                        else
                        {
                            throw new System.Exception(StringKeys.DEBUG_XML_PARSE_EXCEPTION_MSG);
                        }
                    }
                    if(_mode == XMLMode.VALUE_DATA)
                    {
                        // Skips leading spaces. The first other byte has already been read, so
                        // stepping back one leaves it for readLabel; for example, '  Speed='
                        // leaves the position on 'S'.
                        while((char)_dataStream.ReadByte() == ' ') { continue; }
                        _dataStream.Position -= 1;
                        _mode = XMLMode.VALUE;
                    }

                    // If got here mode != binary == UNDEFINED
                    while((_mode == XMLMode.PROCESSING) || (_mode == XMLMode.EMPTY))
                    {
                        label_start_pos = 0;
                        // PROCESSING skips through the next '>' and returns null if the stream
                        // ends first. EMPTY consumes nothing extra. In both cases, the following
                        // byte chooses the next mode.
                        if(_mode == XMLMode.PROCESSING)
                        {

                            while((char)_dataStream.ReadByte() != '>')
                            {
                                if(_dataStream.Position == Length) return null;
                            }
                        }
                        _mode = XMLMode.FetchMode((char)_dataStream.ReadByte());
                    }


                    // With exactly one byte left, a mode that still needs text cannot complete, so
                    // the last byte is read. A zero byte ends the loop and returns the last label;
                    // anything else returns null.
                    if(_dataStream.Position == (Length - 1))
                    {
                        if((_mode != XMLMode.EOF)
                                && (_mode != XMLMode.UNKNOWN)
                                && (_mode != XMLMode.COMMENT))
                        {
                            Console.WriteLine("Next: " + _dataStream.Position + ", " + Length);
                            if(_dataStream.ReadByte() == '\0') break;
                            return null;
                        }
                    }

                    // The new label replaces _lastLabel before the recursive call, so the content
                    // that call reads belongs to it, and the call's result becomes this call's
                    // result.
                    if((_mode == XMLMode.BLOCK) || (_mode == XMLMode.BASIC))
                    {
                        Label lab = new Label(readLabel(sw), _mode);
                        _lastLabel = lab;
                        return Next();
                    }
                    else if((_mode == XMLMode.VALUE)
                            || (_mode == XMLMode.RAW_DATA)
                            || (_mode == XMLMode.RADIOPLOT))
                    {
                        // If the previous label has a value-holding type, a 'label=value' pair is
                        // read first and added to it as one string joined with '~'. C# evaluates
                        // arguments left to right, so the title is read before the value. In
                        // either case, a fresh title is then read for the new label.
                        if(_lastLabel != null)
                        {
                            if((_lastLabel.ElementType == XMLMode.HEADER)
                                    || (_lastLabel.ElementType == XMLMode.DATA)
                                    || (_lastLabel.ElementType == XMLMode.VALUE_DATA)
                                    || (_lastLabel.ElementType == XMLMode.RAW_DATA)
                                    || (_lastLabel.ElementType == XMLMode.RADIOPLOT))
                            {
                                //  INPUT ADDITONAL ELEMENT ~ _lastLabel.Add()
                                Join other = new Join((char)'~');
                                _lastLabel.Add(other.join(readLabel(sw), readValue(sw)));
                            }
                        }
                        Label lab = new Label(readLabel(sw), _mode);
                        _lastLabel = lab;
                        return Next();
                    }
                    else if(_mode == XMLMode.EOF
                            || _mode == XMLMode.UNKNOWN
                            || _mode == XMLMode.COMMENT)
                    {
                        // A COMMENT is skipped up to and including the next 0x6 byte, or to the
                        // end of data, and the loop then picks the next marker.
                        if(_mode == XMLMode.COMMENT)
                        {
                            label_start_pos = 0;
                            char data;
                            char data06 = (char)0x6;
                            while((data = (char)_dataStream.ReadByte()) != data06)
                            {
                                if(_dataStream.Position == Length) break;
                            }
                        }
                        else
                        {
                            // For EOF or UNKNOWN, text is gathered up to a 0x6 byte. If
                            // EFileEnc.FetchEnc returns 1 for the byte after it, the scan ends; a
                            // return of 2 throws; other codes keep gathering. Afterwards, a zero
                            // byte ends the loop and any other byte continues it.
                            String comment = "";
                            char data;
                            while(true)
                            {
                                if((char)0x6 != (data = (char)_dataStream.ReadByte()))
                                    comment = comment + data;
                                else
                                {
                                    int loc = EFileEnc.FetchEnc((char)_dataStream.ReadByte());
                                    if(loc == 1) break;
                                    if(loc == 2) throw new System.Exception(StringKeys.DEBUG_XML_PARSE_ERROR);
                                }

                                if(_dataStream.Position == Length) break;
                            }
                            if(_dataStream.ReadByte() == '\0') break;
                            else continue;
                        }
                    }
                    else if(_mode == XMLMode.COMMENT_BLOCK)
                    {
                        comment_start_pos = 0;
                        String comment = "";
                        String data;
                        String data06 = "" + (char)0x6;
                        while((data = ((char)_dataStream.ReadByte()) + "") != data06)
                        {
                            comment = comment + data;
                            if(_dataStream.Position == Length) break;
                        }
                    }
                    else if(_mode == XMLMode.HEADER
                            || _mode == XMLMode.VALUE_DATA
                            || _mode == XMLMode.DATA)
                    {
                        string title = readLabel(sw);
                        Label lab = new Label(title, _mode);
                        _lastLabel = lab;
                        return Next();
                    }
                    else
                    {

                        throw new System.Exception(_mode + StringKeys.DEBUG_XML_PARSE_EXCEPTION_OUTOFPARSING);

                    }
                }
                else
                {
                    break;
                }
            }
            // Reached at the end of data or after a zero byte. Any captured binary bytes go to the
            // last label before it is returned.
            if(_binaryFile != null) _lastLabel.SetBinary(_binaryFile);
            return _lastLabel;
        }


        #region XML Parsing - Helper Routines



        /// <summary>
        /// Reads one byte. If it equals START_BINARY_BYTE, it is copied into _binaryFile, which is
        /// created on first use, and true is returned. Otherwise, the capture so far moves to
        /// _nextBinaryFile for Next to attach, and false is returned; the byte stays consumed.
        /// </summary>
        private bool AddBinary(StreamWriter sw)
        {
            if((char)_dataStream.ReadByte() == START_BINARY_BYTE)
            {
                // Writing to BinaryFile.
                if(_binaryFile == null)
                {
                    _binaryFile = GetOutputUnZipStream(_lastLabel.Title);
                }
                _binaryFile.WriteByte(START_BINARY_BYTE);
                return true;
            }
            else
            {
                if(_binaryFile != null)
                {
                    _nextBinaryFile = _binaryFile;
                    _binaryFile = null;
                }
                return false;
            }
        }


        /// <summary>
        /// Reads a title up to and including '=' and drops spaces; the '=' is consumed but not
        /// returned. The loop also stops after reading the stream's last byte, which is not kept,
        /// so 'ab' at the very end gives 'a'. Example: ' Speed =47' returns 'Speed' and leaves the
        /// position on '4'.
        /// </summary>
        private String readLabel(StreamWriter w)
        {
            char data;
            int end = 0;
            _buffer.Length = 0;

            long start = _dataStream.Position;
            while(!((data = (char)_dataStream.ReadByte()) == '=')
                    && _dataStream.Position < Length)
            {
                if(data != ' ')
                {
                    if(data == -1)
                    {
                        throw new System.Exception("\n" + StringKeys.DEBUG_XML_PARSE_READER + "\n"
                                                   + ((start + end) - 20)
                                                   + ":" + (start + end) + StringKeys.DEBUG_XML_PARSE_START_READER);
                    }
                    _buffer.Append(data);
                    end++;
                }
            }
            long eats = _dataStream.Position;
            _dataStream.Seek(start, SeekOrigin.Begin);

            _dataStream.Seek(eats, SeekOrigin.Begin);
            string value = _buffer.ToString();

            String refined;
            refined = value.Substring(0, end);
            label_start_pos = refined.Length;
            // An empty title consumes one more byte, so the next read starts after it.
            if((refined == ""))
            {
                data = (char)_dataStream.ReadByte();
            }
            return refined;
        }


        /// <summary>
        /// Reads raw text, spaces included, until it reads a '|' or '&lt;' that is not the stream's
        /// last byte; that terminator is consumed and not returned. Example: '47.5|Next' returns
        /// '47.5' and leaves the position on 'N'.
        /// </summary>
        private String readValue(StreamWriter w)
        {
            char data;
            int end = 0;
            _buffer.Length = 0;
            long start = _dataStream.Position;
            while(!((((data = (char)_dataStream.ReadByte()) == '|') || (data == '<'))
                    && (_dataStream.Position < Length)))
            {
                _buffer.Append(data);
                end++;
            }

            long eats = _dataStream.Position;
            _dataStream.Seek(start, SeekOrigin.Begin);
            _dataStream.Seek(eats, SeekOrigin.Begin);
            string value = _buffer.ToString();

            String refined;
            refined = value.Substring(0, end);
            label_start_pos = refined.Length;
            if((refined == ""))
            {
                data = (char)_dataStream.ReadByte();
            }
            return refined;
        }

        //  END OF XML PARSING  -  HELPER ROUTINES

        // String Encode - replace each 'popular' mack character with '_'
        // so no conflicts exist...
        public static string XMLEncodeString(string str)
        {
            // Decoding reverses this replacement, so a round trip restores the text only when it
            // held no replacement string to begin with.
            return str.Replace(StringKeys.DEFAULT_VALUE_ENCODING,
                               StringKeys.DEFAULT_VALUE_REPLACE);
        }


        // String Decode
        public static string XMLDecodeString(string dtype)
        {
            return dtype.Replace(StringKeys.DEFAULT_VALUE_REPLACE,
                                 StringKeys.DEFAULT_VALUE_ENCODING);
        }

        #endregion


        // Getter/Accessor Routines
        public Label Label
        {
            get
            {
                // Always returns null; labels are obtained only through Next.
                return null;
            }
        }

        // IDisposable Methods


        public void Dispose()
        {
            // Both constructors set _autoClose, so the stream is always closed here. Clearing the
            // field makes later calls to Position, Length or Next throw.
            if(_autoClose)
            {
                _dataStream.Close();
            }
            _dataStream = null;
        }


        #region Test Methods

        /// <summary>
        /// Next compares these two values to detect the end of data, and CallPartCount reports
        /// them; both read straight from the underlying stream.
        /// </summary>
        public long Position
        {
            get
            {
                return _dataStream.Position;
            }
        }


        public long Length
        {
            get
            {
                return _dataStream.Length;
            }
        }
        #endregion
    }
}

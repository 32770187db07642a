/*
 * Buffers data in a stream that starts in memory and moves itself to a temp file once it grows
 * past a size limit. The tiers come from a static list that every instance shares. Each tier has a
 * sequence ID, a size limit (-1 for none) and, for files, a folder. The constructor opens the
 * first tier in the list. Write, WriteByte and SetLength compare the tracked size with the current
 * tier's limit and call MoveStream, which picks a later tier through GetNextMode and copies every
 * byte across in Move. FileName forces a move to a file tier, Move(string) saves the content to a
 * chosen path, and Dispose deletes the temp file unless NoRemove is set.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace Telveria.Common.IO
{
    public class SlipStream : Stream, IDisposable
    {
        /// <summary>
        /// Static tier list shared by every instance, so Add and Clear affect all later
        /// constructions and the tier lookups of streams already open.
        /// </summary>
        private static readonly List<SlipStreamInfo> _LocationList = new List<SlipStreamInfo>();
        private readonly string _TagName = null;
        /// <summary>
        /// Tier the data lives in now; null only for a stream opened from a path, which then never
        /// migrates.
        /// </summary>
        private SlipStreamInfo _CurrentMode = null;
        private string _FileName = null;
        /// <summary>
        /// Underlying stream, replaced on every migration and set to null by Close.
        /// </summary>
        private Stream _SStream = null;
        /// <summary>
        /// Tracked size: the highest position written or the last SetLength value, used for limits
        /// and EndOfStream instead of Length.
        /// </summary>
        private long _CurrentSize = 0;
        /// <summary>
        /// When true, RemoveFile leaves the file on disk.
        /// </summary>
        private bool _NoRemove = false;
        private static readonly byte[] _NewLine = new byte[] { (byte)'\r', (byte)'\n' };
        /// <summary>
        /// Allocated on the first ReadLine and reused by later calls.
        /// </summary>
        private byte[] _ReadBuffer = null;


        /// <summary>
        /// Opens a new buffer in the first tier of the shared list, creating the default tiers if
        /// none were added.
        /// </summary>
        public SlipStream(string name)
        {
            // it will create a default control
            if (_LocationList.Count == 0)
            {
                // Defaults: memory up to 10485760 bytes, then an unlimited file tier in the temp
                // folder, so writing past that size moves the data to a temp file.
                Add(1, 10485760);  // 10MB
                Add(3, -1, Path.Combine(Path.GetTempPath(), "slipstream"));
            }

            // Slashes are replaced because the tag becomes part of temp file names, where a slash
            // would point into a subfolder.
            _TagName = name.Replace('\\', '-');
            _TagName = _TagName.Replace('/', '-');
      
            if (_LocationList.Count > 0)
            {
                // The first entry in sorted order is where every new buffer starts.
                _CurrentMode = _LocationList[0];

                string tempName=null;
                _SStream = CreateStream(_CurrentMode, out tempName);
                _FileName = tempName;
                _CurrentSize = 0;
            }
            else
            {
                throw new Exception("SplitStream has NOT been setup yet");
            }
        }

        /// <summary>master password of the VBPC login (set by the vbX; none by default)</summary>
        public static string vbpc_password = null;

        /// <summary>VBPC packet body (Telveria.Protocol.VBPC.SlipStreamVBPC holds its serializer)</summary>
        public SlipStream() : this("vbpc")
        {
        }

        /// <summary>VBPC packet body holding data, to be read from its start</summary>
        public SlipStream(byte[] data) : this("vbpc")
        {
            // The write leaves the position at the end, so the seek rewinds it for reading from
            // the first byte.
            Write(data);
            Seek(0, SeekOrigin.Begin);
        }

        /// <summary>VBPC: no element left to read (end of sub packet markers are passed over)</summary>
        public bool IsEOSP
        {
            // Delegates the check to the VBPC serializer class, passing this stream.
            get { return Telveria.Protocol.VBPC.SlipStreamVBPC.EndOfPacket(this); }
        }

        /// <summary>
        /// Wraps an existing file with no tier, so size limits never apply; the tracked size starts
        /// at the file's length and NoRemove is set so disposing keeps the file.
        /// </summary>
        public SlipStream(string fileName, FileMode mode)
        {
            _FileName = fileName;
            _SStream = new FileStream(fileName, mode);
            _CurrentSize = _SStream.Length;
            _NoRemove = true;

            _CurrentMode = null;      
            _TagName = null;
        }

        /// <summary>
        /// Reports "Len=??" once the stream is closed, because Length would need the underlying
        /// stream.
        /// </summary>
        public override string ToString()
        {
            if (_CurrentMode != null)
            {
                if (_SStream == null)
                {
                    return "SlipStream: " + _CurrentMode._SlipStreamType + " size=" + _CurrentSize + " Len=??";
                }
                else
                {
                    return "SlipStream: " + _CurrentMode._SlipStreamType + " size=" + _CurrentSize + " Len=" + Length + " Pos=" + Position;
                }
            }
            else
            {
                if (_FileName != null)
                {
                    return "SlipStream: " + _FileName;
                }
                else
                {
                    return "SlipStream: Undefined";
                }
            }
        }

        // Stream.Dispose only calls Close, which keeps the file: a using block or Dispose also removes it
        public new void Dispose()
        {
            // Runs the override below, so a using block deletes the temp file.
            Dispose(true);
        }

        protected override void Dispose(bool disposing)
        {
            // Closes first, then deletes the file unless NoRemove is set.
            RemoveFile();
            base.Dispose(disposing);
        }


        /// <summary>
        /// Adds a memory tier with no folder and re-sorts the list.
        /// </summary>
        public static void Add(int sequenceID, long sizeLimit)
        {
            SlipStreamInfo info= new SlipStreamInfo(sequenceID, SlipStreamType.Memory, sizeLimit, "");
            _LocationList.Add(info);
            // The new info object doubles as the comparer, so order follows its comparison rather
            // than insertion.
            _LocationList.Sort(info);
        }

        /// <summary>
        /// Adds a file tier whose temp files are created in location.
        /// </summary>
        public static void Add(int sequenceID, long sizeLimit, string location)
        {
            SlipStreamInfo info= new SlipStreamInfo(sequenceID, SlipStreamType.File, sizeLimit, location);

            try
            {
                // Failure is ignored here; CreateStream tries to create the folder again when a
                // file cannot be opened.
                Directory.CreateDirectory(location);
            }
            catch
            {
            }
            _LocationList.Add(info);
            _LocationList.Sort(info);
        }

        public static void Clear()
        {
            // Empties the tier list, so the next constructor falls back to the two default tiers.
            _LocationList.Clear();
        }


        /// <summary>
        /// Opens an empty stream for the given tier; filename stays null for memory tiers.
        /// </summary>
        private Stream CreateStream(SlipStreamInfo info, out string filename)
        {
            Stream stream=null;
            filename = null;

            switch (info._SlipStreamType)
            {
                case SlipStreamType.Memory:
                    stream = new MemoryStream();
                    break;

                case SlipStreamType.File:
                    // A random start number keeps names of different buffers with the same tag
                    // from colliding.
                    Random rnd = new Random();
                    int seed = rnd.Next();
                    int count = 0;
                    bool retry = true;
                    do
                    {
                        try
                        {
                            filename = Path.Combine(info._Location, _TagName + "-" + seed);
                            // CreateNew fails if the name already exists, which sends control to
                            // the retry below instead of overwriting another buffer's file.
                            stream = new FileStream(filename, FileMode.CreateNew);
                            retry = false;
                        }
                        catch
                        {
                            // A missing folder is one cause of failure, so it is recreated before
                            // the next try.
                            if (Directory.Exists(info._Location) == false)
                            {
                                try
                                {
                                    Directory.CreateDirectory(info._Location);
                                }
                                catch
                                {
                                }
                            }
                            seed++;
                            count++;
                            // Tries seed, seed+1 and so on; the exception comes after the 21st
                            // failed name, for example seed 500 through 520.
                            if (count > 20)
                            {
                                throw new Exception("Failed to create Temp file: " + _TagName);
                            }
                        }
                    } while (retry);
                    break;

                default:
                    throw new Exception("Unknown SlipStream Mode: " + info._SlipStreamType);
            }

            return stream;
        }

        // Typically used when the next location is not defined
        private void Move(SlipStreamInfo nextMode)
        {
            // can't move mode
            if (nextMode == null)
            {
                return;
            }

            // Copies the whole buffer from byte 0 into a new stream for nextMode, then closes the
            // old one and makes the new one current; a null tier leaves everything as it is.
            string newFileName = null;
            Stream nextStream= CreateStream(nextMode, out newFileName);
            if (nextStream != null)
            {
                try
                {
                    byte[] block = new byte[16384];

                    // Flushing before seeking to 0 makes all buffered bytes visible to the copy
                    // loop.
                    _SStream.Flush();
                    _SStream.Seek(0, SeekOrigin.Begin);
                    // The copy count is taken from the real length, not the tracked size.
                    _CurrentSize = Length;  // just to ensure everything is consistant
                    int length;
                    long total = _CurrentSize;
                    // Copies in 16 KB chunks: 40000 bytes go as 16384, 16384 and 7232.
                    while (total > 0)
                    {
                        // we don't have to worry about the last block not filling up the entire read
                        // because we user the actual read count to know how much was read
                        if (total > block.Length)
                        {
                            length = block.Length;
                        }
                        else
                        {
                            length = (int)total;
                        }

                        // A short read only shrinks this chunk; the loop keeps going until total
                        // reaches 0.
                        length = _SStream.Read(block, 0, length);
                        if (length == 0)
                        {
                            break;  // end of file
                        }

                        nextStream.Write(block, 0, length);

                        total -= length;
                    }
                    nextStream.Flush();

                    // The old stream is closed only after the copy has fully succeeded; the new
                    // stream stays at the end of the copied bytes, where the next write appends.
                    _SStream.Close();

                    // Deletes the old temp file, so a buffer never keeps files in two tiers.
                    if (_CurrentMode._SlipStreamType == SlipStreamType.File)
                    {
                        // remove the old file
                        try
                        {
                            File.Delete(_FileName);
                        }
                        catch
                        {
                        }
                    }

                    // Stream, file name and tier are switched together, after the copy.
                    _SStream = nextStream;
                    _FileName = newFileName;
                    _CurrentMode = (SlipStreamInfo)nextMode;
                }
                catch (Exception exp)
                {
                    // Probably run out of disk space
                    nextStream.Close();
                    // For a memory tier newFileName is null, so File.Delete throws, and the empty
                    // catch absorbs it.
                    try
                    {
                        File.Delete(newFileName);
                    }
                    catch
                    {
                    }

                    // The old stream is still current, because the switch above was not reached.
                    throw new IOException("Run out of Disk Space", exp);
                }
            }
        }

        // find the next mode that is available.  Typically used when we increased in size
        // return null to keep staying with the current mode
        private SlipStreamInfo GetNextMode(bool forceFile)
        {
            int pos;
            // Scans in list order and returns the first tier with a higher sequence ID than the
            // current one that fits the need; null keeps the current tier.
            int count= _LocationList.Count;

            for (pos = 0; pos < count; pos++)
            {
                if (_LocationList[pos]._SequenceID > _CurrentMode._SequenceID)
                {
                    if (forceFile == false)
                    {
                        // Normal growth wants room: with 10486000 bytes tracked, a tier limited to
                        // 10485760 is skipped, while an unlimited (-1) tier is taken.
                        if ((_LocationList[pos]._SizeLimit > _CurrentSize) ||
                             (_LocationList[pos]._SizeLimit == -1))
                        {
                            return (SlipStreamInfo)_LocationList[pos];
                        }
                    }
                    else
                    {
                        // Forced moves ignore limits and take the first later file tier.
                        if (_LocationList[pos]._SlipStreamType == SlipStreamType.File)
                        {
                            return (SlipStreamInfo)_LocationList[pos];
                        }
                    }
                }
            }
            // Reached when no later tier fits, so callers stay where they are.
            return null;  // nope
        }

        private void MoveStream(bool forceFile)
        {
            // Move does nothing when no later tier exists.
            SlipStreamInfo nextMode = GetNextMode(forceFile);
            Move(nextMode);
        }

        public void MoveToSDCard()
        {
            // go to the front of the list
            SlipStreamInfo nextMode = _CurrentMode;
            // Keeps the tier with the highest sequence ID as a running maximum, so list order does
            // not matter; among equal IDs the first one seen wins.
            int pos = 0;
            int count = _LocationList.Count;

            for (pos = 0; pos < count; pos++)
            {
                if (_LocationList[pos]._SequenceID > nextMode._SequenceID)
                {
                    nextMode = _LocationList[pos];
                }
            }

            // Already in the highest tier, so there is nothing to copy.
            if (_CurrentMode != nextMode)
            {
                Move(nextMode);
            }
        }

        // ===================== Properities ================================

        public bool NoRemove
        {
            // Setting it to false on a stream opened from a path lets Dispose delete that file.
            get { return _NoRemove; }
            set { _NoRemove = value; }
        }

        public SlipStreamType SlipStreamType
        {
            // Throws for a stream opened from a path, because it has no tier.
            get { return _CurrentMode._SlipStreamType; }
        }

        // if it is still in a memory state (not file), it will force the write to a file
        public string FileName
        {
            get 
            { 
                // No file name means the data is still in memory, so it is first moved to a file
                // tier; this property can change the underlying stream and its position.
                if (_FileName == null)
                {
                    // When no later file tier exists, nothing moves and null is returned.
                    MoveStream(true);
                    return _FileName; 
                }
                else
                {
                    return _FileName;
                }
            }
        }

        // returns the file name without checking if we are in memory
        public string NameNoForce
        {
            // Null while the data is in memory.
            get { return _FileName; }
        }

        public string TagName
        {
            get { return _TagName; }
        }

        public Stream BaseStream
        {
            // Migrations replace this object, so a reference kept across writes may point to a
            // closed stream.
            get { return _SStream; }
        }

        // =============================================

        public bool IsOpen()
        {
            // False after Close, RemoveFile or Dispose.
            if (_SStream != null)
            {
                return true;
            }
            return false;
        }

        public void RemoveFile()
        {
            // Closes first, because an open file cannot be deleted.
            if (_SStream != null)
            {
                Close();
            }

            if (_FileName != null)
            {
                // Delete errors are ignored, but the name is cleared either way, so a second call
                // does nothing.
                if (_NoRemove == false)
                {
                    try
                    {
                        File.Delete(_FileName);
                    }
                    catch
                    {
                    }
                }
                _FileName = null;
            }
        }

        // Stream functions
        #region "Stream"

        public override bool CanRead
        {
            // These members delegate to the underlying stream and so need the buffer to be open.
            get { return _SStream.CanRead; }
        }

        public override bool CanSeek
        {
            get { return _SStream.CanSeek; }
        }

        public override bool CanWrite
        {
            get { return _SStream.CanWrite; }
        }
 
        public override long Length
        {
            // Real length of the current stream, which can differ from the tracked size after
            // SetLength or partial writes.
            get { return _SStream.Length; }
        }

        public override long Position
        {
            get
            {
                return _SStream.Position;
            }
            set
            {
                _SStream.Position = value;
            }
        }

        public bool EndOfStream
        {
              get 
              {
                  // Compares against the tracked size, not Length, so ReadLine stops at the last
                  // written byte.
                  if (_SStream.Position >= _CurrentSize)
                  {
                      return true;
                  }
                  return false;
              }
        }
        
        /// <summary>
        /// Closes without deleting the file; the null check makes repeated calls harmless.
        /// </summary>
        public override void Close()
        {
            if (_SStream != null)
            {
                try
                {
                    _SStream.Close();
                }
                catch
                {
                }
                // Clearing the field is what IsOpen and RemoveFile test.
                _SStream = null;
            }
        }

        public override void Flush()
        {
            if (_SStream != null)
            {
                _SStream.Flush();
            }
        }

        public override int Read(byte[] array, int offset, int count)
        {
            // Reads go straight to the current tier and never trigger a move.
            return _SStream.Read(array, offset, count);
        }

        public override int ReadByte()
        {
            return _SStream.ReadByte();
        }

        public override long Seek(long offset, SeekOrigin origin)
        {
            return _SStream.Seek(offset, origin);
        }

        public override void SetLength(long value)
        {
            // Growing past the limit migrates just like a write; shrinking never moves data back
            // to an earlier tier.
            _SStream.SetLength(value);
            _CurrentSize = value;

            if (_CurrentMode != null)
            {
                if ((_CurrentSize > _CurrentMode._SizeLimit) && (_CurrentMode._SizeLimit != -1))
                {
                    MoveStream(false);
                }
            }
        }

        /// <summary>
        /// Writes a block of bytes to the file stream.
        /// </summary>
        /// <param name="array">A reference to the current buffer.</param>
        /// <param name="offset">The write location.</param>
        /// <param name="count">An size to write</param>
        /// <exception cref="IOException">Thrown if the file is unable to save the data back to the disk.</exception>
        public override void Write(byte[] array, int offset, int count)
        {
            // Remembered so the catch block can tell how many bytes reached the old stream before
            // it failed.
            long startPosition = Position;
            try
            {
                _SStream.Write(array, offset, count);

                // Both branches leave the tracked size at the larger of its old value and the new
                // position; overwriting the middle leaves it unchanged.
                if (EndOfStream)
                {
                    _CurrentSize = Position; // glad to have a much faster read data when length is needed. Also, as we use memorystream for quick storage, after we write data, we will be at end of stream
                }
                else if (Position > _CurrentSize)
                {
                    _CurrentSize = Position;
                }

                // Streams opened from a path have no tier and grow without limit.
                if (_CurrentMode != null)
                {
                    // should we remove it out of memory?
                    if ((_CurrentSize > _CurrentMode._SizeLimit) && (_CurrentMode._SizeLimit != -1))
                    {
                        // Example: with the 10 MB memory tier, the write that takes the size past
                        // 10485760 copies all data to a temp file, and later writes go to that
                        // file.
                        MoveStream(false);
                    }
                }

            }
            catch (Exception exp)
            {
                // first need to go to the file mode
                SlipStreamInfo nextMode = GetNextMode(false);
                // A failed write with no later tier to fall back on is reported as out of disk
                // space.
                if (nextMode == null)
                {
                    throw new IOException("Run out of Disk Space", exp);
                }
                else
                {
                    // Counts what the failed write already stored, migrates, then writes only the
                    // rest: if 40 of 100 bytes got through, partialWrite is 60, starting at
                    // offset+40.
                    _CurrentSize += (Position - startPosition);
                    int partialWrite = (int)(count - (Position - startPosition));
                    Move(nextMode);
                    Write(array, offset + count - partialWrite, partialWrite);
                }
            }
        }

        /// <summary>
        /// Writes a single byte in the stream.
        /// </summary>
        /// <param name="value">The byte to write in the stream.</param>
        /// <exception cref="IOException">Thrown if the file is unable to save the data back to the disk.</exception>
        public override void WriteByte(byte value)
        {
            try
            {
                // Same size tracking and limit check as the block Write.
                _SStream.WriteByte(value);

                if (EndOfStream)
                {
                    _CurrentSize = Position;
                }
                else if (Position > _CurrentSize)
                {
                    _CurrentSize = Position;
                }

                if (_CurrentMode != null)
                {
                    // should we remove it out of memory?
                    if ((_CurrentSize > _CurrentMode._SizeLimit) && (_CurrentMode._SizeLimit != -1))
                    {
                        MoveStream(false);
                    }
                }

            }
            catch (Exception exp)
            {
                SlipStreamInfo nextMode = GetNextMode(false);
                if (nextMode == null)
                {
                    throw new IOException("Run out of Disk Space", exp);
                }
                else
                {
                    // Looks up the next tier again and migrates, then retries the byte on the new
                    // stream.
                    MoveStream(false);
                    WriteByte(value);
                }
            }
        }

        // intended to write any sort of byte, while not calling convert
        public void Write(byte[] data)
        {
            try
            {
                // Writes the whole array, then tracks size and limits like the block Write.
                _SStream.Write(data, 0, data.Length);

                if (EndOfStream)
                {
                    _CurrentSize = Position;
                }
                else if (Position > _CurrentSize)
                {
                    _CurrentSize = Position;
                }

                if (_CurrentMode != null)
                {
                    // should we remove it out of memory?
                    if ((_CurrentSize > _CurrentMode._SizeLimit) && (_CurrentMode._SizeLimit != -1))
                    {
                        MoveStream(false);
                    }
                }
            }
            catch (Exception exp)
            {
                SlipStreamInfo nextMode = GetNextMode(false);
                if (nextMode == null)
                {
                    throw new IOException("Run out of Disk Space", exp);
                }
                else
                {
                    // Bytes the stream holds beyond the tracked size are treated as already
                    // written; the retry resends the array from that offset.
                    long lastSize = _SStream.Length - _CurrentSize;
                    MoveStream(false);
                    Write(data, (int)(lastSize), (int)(data.Length - lastSize));
                }
            }
        }

        public void Write(char value)
        {
            byte[] data;
            // UTF-8 may need several bytes for one char, for example 'é' becomes 2 bytes.
            data = System.Text.Encoding.UTF8.GetBytes(new char[] { value });

            Write(data);
        }

        public void Write(char[] value)
        {
            byte[] data = System.Text.Encoding.UTF8.GetBytes(value);
            Write(data);
        }


        public void Write(string value)
        {
            // No byte order mark is written, only the encoded characters.
            byte[] data=System.Text.Encoding.UTF8.GetBytes(value);
            Write(data);
        }

        public void WriteLine(char value)
        {
            Write(value);
            // Every line ends with the two bytes CR LF, which ReadLine treats as one separator.
            Write(_NewLine);
        }

        public void WriteLine(char[] value)
        {
            byte[] data=System.Text.Encoding.UTF8.GetBytes(value);
            Write(data);
            Write(_NewLine);
        }

        public void WriteLine(string value)
        {
            byte[] data = System.Text.Encoding.UTF8.GetBytes(value);
            Write(data);
            Write(_NewLine);
        }

        public string ReadLine()
        {
            // Filled by reading up to 1 KB at a time.
            if (_ReadBuffer == null)
            {
                _ReadBuffer = new byte[1024]; // cache for 1 kilobyte
            }

            // A null return means no data is left.
            if (EndOfStream)
            {
                return null;
            }

            MemoryStream sb = new MemoryStream(); // the line's UTF-8 bytes, as WriteLine writes them
            try
            {
                bool done = false;
                bool normalizeNeeded = true;

                do
                {
                    // A line longer than the buffer is read over several passes, since done stays
                    // false until a terminator is seen.
                    int count = Read(_ReadBuffer, 0, _ReadBuffer.Length);
                    if (count == 0)
                    {
                        return null; // just to be safe
                    }

                    int pos = 0;
                    // remove starting data. Usually happen at the start of the stream or previous line end
                    if (normalizeNeeded)
                    {
                        //Since both are seen in real-world,
                        if ((_ReadBuffer[pos] == _NewLine[0] ) && (_ReadBuffer[pos + 1] == _NewLine[1]))
                        {
                            // Only the first chunk of each call skips a leading CR LF, CR or LF,
                            // which the previous call left in place.
                            pos += 2;
                        }
                        else
                        {
                            if (_ReadBuffer[pos] == _NewLine[0])
                            {
                                pos++;
                            }
                            if (_ReadBuffer[pos] == _NewLine[1])
                            {
                                pos++;
                            }
                        }

                        // A chunk that holds nothing but a terminator returns null, as at the end
                        // of the stream.
                        if (pos == count)
                        {
                            return null; // end of stream
                        }
                        normalizeNeeded = false;
                    }

                    for (; pos < count; pos++)
                    {
                        // Either CR or LF ends the line, so files with LF-only endings read the
                        // same way.
                        if ((_ReadBuffer[pos] == _NewLine[0]) || (_ReadBuffer[pos] == _NewLine[1]))
                        {
                            done = true;
                            // pos - count is negative and rewinds the position to the terminator:
                            // for "ab\r\ncd" it seeks back 4, returns "ab", and the next call
                            // skips the CR LF and returns "cd".
                            Seek(pos - count, System.IO.SeekOrigin.Current);
                            break;
                        }
                        else
                        {
                            sb.WriteByte(_ReadBuffer[pos]);
                        }
                    }
                }while ((EndOfStream == false) && (done ==false));
       
                // Two terminators in a row give an empty string, for example "a\r\n\r\nb" gives
                // "a", "" and "b".
                return System.Text.Encoding.UTF8.GetString(sb.ToArray());
            }
            catch
            {
            }
            // Any exception while reading also returns null.
            return null;
        }
        #endregion



        // =========================  SlipStream Special ==============================

        //Move the data up to this point into a real file and release the old locatino
        public void Move(string targetLocation)
        {
            // remove any older file
            try
            {
                // Errors are ignored, so a missing target causes no failure.
                File.Delete(targetLocation);
            }
            catch
            {
            }

            // special case if the mem is in a file already.  We can simply move the file
            if ((_CurrentMode == null) || (_CurrentMode._SlipStreamType == SlipStreamType.File))
            {
                // Data already in a file is renamed instead of copied, after closing the handle; a
                // stream opened from a path takes this branch too.
                Close();
                File.Move(_FileName, targetLocation);
            }
            else
            {
                // Memory data is written to a new file at the target path.
                Stream fileStream = new FileStream(targetLocation, FileMode.Create);
                byte[] block = new byte[16384];

                _SStream.Flush();
                _SStream.Seek(0, SeekOrigin.Begin);
                int length;
                // Copies the tracked size, not Length, in 16 KB chunks.
                long total= _CurrentSize;
                while(total>0)
                {
                    // we don't have to worry about the last block not filling up the entire read
                    // because we user the actual read count to know how much was read
                    if (total > block.Length)
                    {
                        length = block.Length;
                    }
                    else
                    {
                        length = (int)total;
                    }

                    length = _SStream.Read(block, 0, length);
                    if (length == 0)
                    {
                        break;  // end of file
                    }

                    fileStream.Write(block, 0, length);

                    total -= length;
                }

                // need to make sure the file is freed
                Close();
                // After either branch the buffer is closed and can no longer be read or written.
                fileStream.Close();
            }
        }

        public void Copy(Stream source, int len)
        {
            // Nothing happens for a null source or a length of zero or less.
            if ((source != null) && (len > 0))
            {
                byte[] block = new byte[16384];
                int readLen;
                while (len > 0)
                {
                    if (len < block.Length)
                    {
                        readLen = len;
                    }
                    else
                    {
                        readLen = block.Length;
                    }
                    // Reading stops early if the source has fewer bytes than len.
                    readLen = source.Read(block, 0, readLen);
                    if (readLen == 0)
                    {
                        // Something messed up here.  The source does no longer contains the same amount of data.
                        // exit
                        return;
                    }
                    // Goes through this stream's Write, so copying can move the data to a later
                    // tier; each chunk is flushed.
                    Write(block, 0, readLen);
                    Flush();
                    len -= readLen;
                }
            }           
        }

        public void Copy(Stream source)
        {
            if (source != null)
            {
                // Copies from the source's current position to its end, which needs a source that
                // supports Length.
                int len = (int)(source.Length - source.Position);
                Copy(source, len);
            }
        }

        public byte[] CompleteData
        {
            get
            {
                // The current position is restored, so reading the full content does not disturb a
                // reader in progress.
                if (CanSeek)
                {
                    long lastPos = Position;
                    long len = Length;

                    Seek(0, SeekOrigin.Begin);
                    // The array is sized to Length, the real length of the current tier.
                    byte[] desiredData = new byte[len];
                    Read(desiredData, 0, (int)len);
                    Seek(lastPos, SeekOrigin.Begin);

                    return desiredData;
                }
                else
                {
                    return null;
                }
            }
        }

        public string CompleteDataString
        {
            get
            {
                byte[] data = this.CompleteData;
                // Decodes the whole content as UTF-8, matching the encoding the Write and
                // WriteLine overloads use.
                return System.Text.Encoding.UTF8.GetString(data, 0, data.Length);
            }
        }
    }
}

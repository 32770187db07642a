/*
 * Declares SlipStreamEntry, a record of sequence id, stream type, size limit and location that
 * orders itself by sequence id, and SlipStream, a Stream subclass with static entry registration
 * methods and a single static entry list shared by all instances. The static constructor creates
 * that list and a CR LF byte pair before any instance or static member is used. The Stream
 * overrides report a readable, seekable and writable stream whose Length and Position are 0.
 */
using System;
using System.IO;
using System.Collections;
using System.Security.Cryptography;
using System.Collections.Generic;

using Telveria.Common.INI;
using Telveria.Common.Zip;
using Telveria.Common;
using Telveria.Common.IO;
using SlipStreamEntries;


namespace SlipStreamEntries
{
    /// <summary>
    /// Because it implements IComparer, any entry instance can be passed as the comparer, for
    /// example to List&lt;SlipStreamEntry&gt;.Sort.
    /// </summary>
    internal class SlipStreamEntry : IComparer<SlipStreamEntry>
    {
        public int SequenceId;
        public SlipStreamType StreamType;
        public long SizeLimit;
        public string Location;
        /// <summary>
        /// Stores the four values exactly as given, with no range checks.
        /// </summary>
        internal SlipStreamEntry(int id, SlipStreamType type, long sizeLimit, string location)
        {
            SequenceId = id;
            StreamType = type;
            SizeLimit = sizeLimit;
            Location = location;
        }

        
        /// <summary>
        /// For example, id 3, location "data" and size 1024 give "3: data size=1024 type=" followed
        /// by the string form of StreamType.
        /// </summary>
        public override string ToString()
        {
            return SequenceId.ToString() + ": " + Location + " size=" + SizeLimit + " type=" + StreamType;
        }

        
        /// <summary>
        /// A null argument throws ArgumentNullException naming that parameter. Otherwise entries
        /// sort ascending by SequenceId: ids 2 and 5 give a negative result. Location, size and
        /// type play no part, so entries with equal ids compare as 0.
        /// </summary>
        public int Compare(SlipStreamEntry x, SlipStreamEntry y)
        {
            if(x == null)
            {
                throw new ArgumentNullException("x");
            }
            if(y == null)
            {
                throw new ArgumentNullException("y");
            }
            int result = x.SequenceId.CompareTo(y.SequenceId);
            return result;
        }
    }
}


namespace Telveria.Common.IO
{
    public class SlipStream : Stream
    {
        /// <summary>
        /// The list is static, so every SlipStream shares the same entries.
        /// </summary>
        private static readonly List<SlipStreamEntry> _entries;
        private readonly string _name;
        private SlipStreamEntry _currentEntry;
        private string _fileName;
        private Stream _baseStream;
        private long _bytesWritten;
        private bool _noRemove;
        /// <summary>
        /// {13, 10} is the CR LF line ending, set once in the static constructor.
        /// </summary>
        private static readonly byte[] NewLine;
        private byte[] _readBuffer;

        public SlipStream(string name)
        {
        }

        public SlipStream(string fileName, FileMode mode)
        {
        }

        public override string ToString()
        {
            return null;
        }

        protected override void Dispose(bool disposing)
        {
        }

        public static void Add(int sequenceID, long sizeLimit)
        {
        }

        public static void Add(int sequenceID, long sizeLimit, string location)
        {
        }

        public static void Clear()
        {
        }

        private Stream OpenEntry(SlipStreamEntry entry, out string path)
        {
            path = null;
            return null;
        }

        private void CloseEntry(SlipStreamEntry entry)
        {
        }

        private SlipStreamEntry NextEntry(bool create)
        {
            return null;
        }

        private void SwitchEntry(bool create)
        {
        }

        public void MoveToSDCard()
        {
        }

        public bool NoRemove
        {
            // The getter returns true for every instance, and the setter discards its value.
            get { return true; }
            set { }
        }

        public SlipStreamType SlipStreamType
        {
            get { return default(SlipStreamType); }
        }

        public string FileName
        {
            get { return null; }
        }

        public string NameNoForce
        {
            get { return null; }
        }

        public string TagName
        {
            get { return null; }
        }

        public Stream BaseStream
        {
            get { return null; }
        }

        public bool IsOpen()
        {
            return true;
        }

        public void RemoveFile()
        {
        }

        public override bool CanRead
        {
            // Every instance reports that it can read, seek and write.
            get { return true; }
        }

        public override bool CanSeek
        {
            get { return true; }
        }

        public override bool CanWrite
        {
            get { return true; }
        }

        public override long Length
        {
            // Length always reads 0, and Position also reads 0 with its setter ignoring the value
            // assigned.
            get { return 0L; }
        }

        public override long Position
        {
            get { return 0L; }
            set { }
        }

        public bool EndOfStream
        {
            get { return true; }
        }

        public override void Close()
        {
        }

        public override void Flush()
        {
        }

        public override int Read(byte[] array, int offset, int count)
        {
            // Read reports 0 bytes read, and ReadByte returns 0 on every call.
            return 0;
        }

        public override int ReadByte()
        {
            return 0;
        }

        public override long Seek(long offset, SeekOrigin origin)
        {
            return 0L;
        }

        public override void SetLength(long value)
        {
        }

        public override void Write(byte[] array, int offset, int count)
        {
        }

        public override void WriteByte(byte value)
        {
        }

        public void Write(byte[] data)
        {
        }

        public void Write(char value)
        {
        }

        public void Write(char[] value)
        {
        }

        public void Write(string value)
        {
        }

        public void WriteLine(char value)
        {
        }

        public void WriteLine(char[] value)
        {
        }

        public void WriteLine(string value)
        {
        }

        public string ReadLine()
        {
            return null;
        }

        public void Move(string targetLocation)
        {
        }

        public void Copy(Stream source, int len)
        {
        }

        public void Copy(Stream source)
        {
        }

        public byte[] CompleteData
        {
            get { return null; }
        }

        public string CompleteDataString
        {
            get { return null; }
        }

        /// <summary>
        /// Runs once, before SlipStream is first used, so _entries exists before any static Add or
        /// Clear call.
        /// </summary>
        static SlipStream()
        {
            _entries = new List<SlipStreamEntry>();
            NewLine = new byte[] { 13, 10 };
        }
    }
}

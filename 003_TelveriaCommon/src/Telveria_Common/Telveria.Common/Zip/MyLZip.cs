/*
 * Writes and reads a single-stream archive made of a four-byte identifier followed by
 * length-prefixed compressed blocks. Adding a file writes a UTF-8 header block of the form
 * F"name"size, then the file's content in blocks of up to 16384 bytes. A subfolder is enclosed by
 * a Dname/ block before its entries and a D.. block after them. Readers call Start to skip the
 * identifier, pull blocks with the parameterless UnLZip and branch on each block's first byte:
 * they either extract to disk, return a single file, or skip content by decoding it into no
 * stream. Three events report when a file starts, how many of its bytes are done and how far
 * through the stream a read has got.
 */
using System;
using System.IO;
using System.Text;
using Telveria.Common.IO;

namespace Telveria.Common.Zip
{
    /// <summary>
    /// Holds one open archive stream. Writing methods append at the current position, so Add calls
    /// must follow a Create or CreateNew construction, in the order the entries should appear.
    /// </summary>
    public class MyLZip : IDisposable
    {
        /// <summary>
        /// The archive stream: either the raw file or stream, or an EFile wrapping it when a
        /// password is given. Derived classes read it directly.
        /// </summary>
        protected Stream _Zip;
        /// <summary>
        /// Archive length, captured at the start of each read pass and passed as the maximum to
        /// LZipComplete.
        /// </summary>
        private int _ZipSize;
        /// <summary>
        /// True when the caller supplied the stream, so Dispose leaves it open.
        /// </summary>
        private bool _DoNotCloseStream = false;
        /// <summary>
        /// Path or name of the most recently extracted file. It is set by the disk and SlipStream
        /// extraction paths and by MyLZipCache.
        /// </summary>
        protected String _LastFileName;

        /// <summary>
        /// Stream position where the archive begins. Start seeks to this value plus the four
        /// identifier bytes, so an archive stored inside a larger stream still reads from the right
        /// place.
        /// </summary>
        private long _BaseOffset;

        public delegate void LZFileDelegate(String file, int size);
        /// <summary>
        /// Raised with a file name and its declared size when a file entry starts. GetFile also
        /// raises it once with a Locating message and the archive length.
        /// </summary>
        public event LZFileDelegate OnLZipFile;

        public delegate void LZFileUpdateDelegate(int size);
        /// <summary>
        /// Raised with the running count of bytes handled for the current file, or with the stream
        /// position while GetFile scans.
        /// </summary>
        public event LZFileUpdateDelegate OnLZipFileUpdate;

        public delegate void LZCompleteDelegate(int maxsize, int count);
        /// <summary>
        /// Raised with the archive length and the current stream position as blocks are read, and
        /// with the length twice when a pass ends.
        /// </summary>
        public event LZCompleteDelegate LZipComplete;


        /// <summary>
        /// Signature written at the start of every archive and compared on open and in Check.
        /// </summary>
        private static readonly byte[] _OurIdentifier = { 0xB2, 0xC3, 0xD4, 0xE5 };


        /// <summary>
        /// Lets derived classes build an instance without opening a stream.
        /// </summary>
        protected MyLZip()
        {
        }


        /// <summary>
        /// Opens a file-backed archive. FileMode.Open opens read-only and checks the signature;
        /// Create and CreateNew write the signature so blocks can follow. Any other mode throws
        /// after the stream has been opened.
        /// </summary>
        public MyLZip(String path, FileMode mode, String password)
        {
            // With no password the FileStream is used directly. Otherwise an EFile with the
            // password set becomes the archive stream, so every block passes through it.
            if (password == null)
            {
                _Zip = mode == FileMode.Open ? new FileStream(path, mode, FileAccess.Read) : new FileStream(path, mode);
            }
            else
            {
                EFile efile;
                if (mode == FileMode.Open)
                {
                    efile = new EFile(path, mode, FileAccess.Read);
                }
                else
                {
                    efile = new EFile(path, mode);
                }
                efile.SetPassword(password);
                _Zip = efile;
            }

            switch (mode)
            {
                case FileMode.Create:
                case FileMode.CreateNew:
                    _Zip.Write(_OurIdentifier, 0, _OurIdentifier.Length);
                    break;

                case FileMode.Open:
                    byte[] b = new byte[_OurIdentifier.Length];
                    // A mismatch with the signature throws, so a reader built this way starts just
                    // past a matching header.
                    _Zip.Read(b, 0, b.Length);
                    for (int i = 0; i < _OurIdentifier.Length; i++)
                    {
                        if (_OurIdentifier[i] != b[i])
                        {
                            throw new Exception("MyLZIP: File not correct format");
                        }
                    }
                    break;

                default:
                    throw new Exception("MyLZIP: File Mode not supported");
            }
        }


        /// <summary>
        /// Wraps a caller's stream, starting at its current position. The same mode rules as the
        /// path constructor apply, and Dispose leaves the stream open.
        /// </summary>
        public MyLZip(Stream stream, FileMode mode, String password)
        {
            // Remembered so that later reads restart where the archive begins, not at stream
            // offset zero.
            _BaseOffset = stream.Position;
            _DoNotCloseStream = true;

            if (password == null)
            {
                _Zip = stream;
            }
            else
            {
                EFile efile = new EFile(stream, mode);
                efile.SetPassword(password);
                _Zip = efile;
            }

            switch (mode)
            {
                case FileMode.Create:
                case FileMode.CreateNew:
                    _Zip.Write(_OurIdentifier, 0, _OurIdentifier.Length);
                    break;

                case FileMode.Open:
                    byte[] b = new byte[_OurIdentifier.Length];
                    _Zip.Read(b, 0, b.Length);
                    for (int i = 0; i < _OurIdentifier.Length; i++)
                    {
                        if (_OurIdentifier[i] != b[i])
                        {
                            throw new Exception("MyLZIP: File not correct format");
                        }
                    }
                    break;

                default:
                    throw new Exception("MyLZIP: File Mode not supported");
            }
        }


        /// <summary>
        /// Closes the archive stream only if this instance opened it, then drops the reference so a
        /// second call does nothing.
        /// </summary>
        public void Dispose()
        {
            if (_Zip != null)
            {
                if (!_DoNotCloseStream)
                    _Zip.Close();
                _Zip = null;
            }
            GC.SuppressFinalize(this);
        }


        /// <summary>
        /// Returns true only if the file opens and its first four bytes match the signature. Any
        /// exception while opening or reading yields false.
        /// </summary>
        public static bool Check(String path, String password)
        {
            try
            {
                Stream fs;
                if (password == null)
                {
                    fs = new FileStream(path, FileMode.Open, FileAccess.Read);
                }
                else
                {
                    EFile efile = new EFile(path, FileMode.Open, FileAccess.Read);
                    efile.SetPassword(password);
                    fs = efile;
                }
                byte[] b = new byte[_OurIdentifier.Length];
                fs.Read(b, 0, b.Length);
                // Closed before the comparison, so both the true and the false return leave no
                // handle open.
                fs.Close();
                for (int i = 0; i < _OurIdentifier.Length; i++)
                {
                    if (_OurIdentifier[i] != b[i])
                    {
                        return false;
                    }
                }
                return true;
            }
            catch
            {
            }
            return false;
        }


        /// <summary>
        /// Reads the four signature bytes and restores the stream's original position on every
        /// return path, so the caller can then build a reader at the same spot.
        /// </summary>
        public static bool Check(Stream path, String password)
        {
            long base1 = path.Position;
            try
            {
                Stream fs;
                if (password == null)
                {
                    fs = path;
                }
                else
                {
                    EFile efile = new EFile(path, FileMode.Open);
                    efile.SetPassword(password);
                    fs = efile;
                }
                byte[] b = new byte[_OurIdentifier.Length];
                fs.Read(b, 0, b.Length);
                for (int i = 0; i < _OurIdentifier.Length; i++)
                {
                    if (_OurIdentifier[i] != b[i])
                    {
                        path.Position = base1;
                        return false;
                    }
                }
                path.Position = base1;
                return true;
            }
            catch
            {
            }
            path.Position = base1;
            return false;
        }


        /// <summary>
        /// Writes one block whose input is the whole array.
        /// </summary>
        private void LZip(byte[] data)
        {
            LZip(data, data.Length);
        }


        /// <summary>
        /// Compresses the first maxSize bytes, then writes a four-byte big-endian length followed
        /// by the compressed bytes. For a 300-byte result the prefix is 00 00 01 2C.
        /// </summary>
        private void LZip(byte[] data, int maxSize)
        {
            byte[] data2 = LCompress.Compression(data, maxSize);
            int i = data2.Length;
            byte[] len = new byte[4];
            len[0] = (byte) ((i >> 24) & 0xFF);
            len[1] = (byte) ((i >> 16) & 0xFF);
            len[2] = (byte) ((i >> 8) & 0xFF);
            len[3] = (byte) (i & 0xFF);
            _Zip.Write(len, 0, len.Length);
            _Zip.Write(data2, 0, data2.Length);
        }


        /// <summary>
        /// Reads one block and returns its decompressed bytes. It returns null when fewer than four
        /// prefix bytes remain, when the prefix is 50000 or more, or when the block is short. Every
        /// read loop in this class stops on that null.
        /// </summary>
        private byte[] UnLZip()
        {
            byte[] b = new byte[4];
            if (_Zip.Read(b, 0, b.Length) != b.Length)
            {
                return null;
            }
            // Rebuilds the big-endian length written by LZip(byte[], int).
            uint z = (uint) ((b[0] << 24) | (b[1] << 16) | (b[2] << 8) | (b[3]));
            if (z >= 50000)
            {
                return null;
            }
            b = new byte[z];
            if (_Zip.Read(b, 0, (int) z) != z)
            {
                return null;
            }
            return LCompress.Decompression(b);
        }


        /// <summary>
        /// Writes one file entry: a header block with the name and length, then the content in
        /// blocks of at most 16384 bytes. A 40000-byte stream becomes blocks of 16384, 16384 and
        /// 7232, with progress reported after each.
        /// </summary>
        private void LZip(Stream fin, String file)
        {
            // The whole stream length, cast to int, becomes the declared size. Readers rely on it
            // to know how much content follows the header.
            int fil = (int) fin.Length;
            int ofil = fil;
            if (OnLZipFile != null)
            {
                OnLZipFile(file, fil);
            }
            // The header is F, the name in double quotes, then the size in decimal digits, for
            // example F"a.txt"40000.
            String d = "F\"" + file + "\"" + fil;
            byte[] data = System.Text.Encoding.UTF8.GetBytes(d);
            LZip(data);
            data = new byte[16384];
            while (fil > 0)
            {
                int l1;
                if (fil < 16384)
                {
                    l1 = fil;
                }
                else
                {
                    l1 = 16384;
                }
                // The count actually read is what gets compressed and subtracted, so a short read
                // just leads to another pass of the loop.
                l1 = fin.Read(data, 0, l1);
                LZip(data, l1);
                fil -= l1;
                if (OnLZipFileUpdate != null)
                {
                    OnLZipFileUpdate(ofil - fil);
                }
            }
        }


        /// <summary>
        /// Consumes content blocks until size bytes are accounted for, writing them to fout, or
        /// only skipping them when fout is null. A missing block or a failed write surfaces as an
        /// exception here and gives false. On success fout is rewound to its start.
        /// </summary>
        protected bool UnLZip(Stream fout, int size)
        {
            try
            {
                int oSize = size;
                while (size > 0)
                {
                    byte[] data = UnLZip();
                    if (fout != null)
                    {
                        // Trims the last block: with 100 bytes left and a 16384-byte block, only
                        // 100 bytes are written.
                        if (size < data.Length)
                        {
                            fout.Write(data, 0, size);
                        }
                        else
                        {
                            fout.Write(data, 0, data.Length);
                        }
                    }
                    // size can drop below zero after a trimmed last block, which ends the loop.
                    size -= data.Length;
                    if (LZipComplete != null)
                    {
                        LZipComplete(_ZipSize, (int) _Zip.Position);
                    }
                    if (OnLZipFileUpdate != null)
                    {
                        OnLZipFileUpdate(oSize - size);
                    }
                }
                if (fout != null)
                {
                    // Rewound so the caller can read the content from its beginning.
                    fout.Seek(0, SeekOrigin.Begin);
                }
                return true;
            }
            catch
            {
            }
            return false;
        }


        /// <summary>
        /// Extracts one entry whose header is already in data, placing it under folder xbase. A
        /// file header creates xbase/name and copies its content. A directory header creates the
        /// folder and recurses over the entries that follow until its D.. marker, and also returns
        /// true if the archive ends first. Returns false for an unknown header, a path outside
        /// xbase, or a failed copy.
        /// </summary>
        private bool UnLZip(String xbase, byte[] data)
        {
            StringBuilder sb;
            int i;
            int ln = data.Length;
            if (data[0] == 'F' && data[1] == '"')
            {
                int siz = 0;
                sb = new StringBuilder();
                // Finds the closing quote. The name is the bytes between the quotes, and the
                // digits after the closing quote are the size.
                for (i = 2; i < ln; i++)
                {
                    if (data[i] == '"')
                    {
                        break;
                    }
                }
                sb.Append(System.Text.Encoding.UTF8.GetString(data, 2, i - 2));
                i++;
                for (; i < ln; i++)
                {
                    // Builds the size from decimal digits: '1', '2', '3' gives 1, then 12, then
                    // 123.
                    siz *= 10;
                    siz += (data[i] - '0');
                }
                if (OnLZipFile != null)
                {
                    OnLZipFile(sb.ToString(), siz);
                }
                String s = Path.Combine(xbase, sb.ToString());
                try
                {
                    // Rejects names that resolve outside xbase, such as ones containing ..
                    // segments.
                    if (!IsInsideFolder(xbase, s))
                    {
                        return false;
                    }
                    FileStream fout = new FileStream(s, FileMode.Create);
                    if (UnLZip(fout, siz))
                    {
                        fout.Close();
                        // Recorded only after a complete copy; GetFirstFile(String) returns it.
                        _LastFileName = s;
                        return true;
                    }
                    else
                    {
                        fout.Close();
                    }
                }
                catch
                {
                }
            }
            else if (data[0] == 'D')
            {
                if (IsEndOfDirectory(data))
                {
                    return true;
                }
                sb = new StringBuilder();
                sb.Append(System.Text.Encoding.UTF8.GetString(data, 1, ln - 1));
                // Forward slashes in the stored name become the platform separator before
                // combining.
                String s = Path.Combine(xbase, sb.ToString().Replace('/', Path.DirectorySeparatorChar));
                if (!IsInsideFolder(xbase, s))
                {
                    return false;
                }
                try
                {
                    // A failure to create the folder is ignored here. A later file write into it
                    // then fails and returns false.
                    Directory.CreateDirectory(s);
                }
                catch
                {
                }
                while (true)
                {
                    // Reads the entries inside this directory. Nested directories recurse with s
                    // as their base.
                    data = this.UnLZip();
                    if (data == null)
                    {
                        break;
                    }
                    if (IsEndOfDirectory(data))
                    {
                        return true;
                    }
                    if (data[0] == 'F' || data[0] == 'D')
                    {
                        if (!UnLZip(s, data))
                        {
                            return false;
                        }
                    }
                    else
                    {
                        return false;
                    }
                }
                return true;
            }
            return false;
        }


        /// <summary>
        /// True when path resolves to xbase itself or to somewhere below it, compared ignoring
        /// case. Example: with xbase resolving to /w/out/, /w/out passes through the equality test
        /// and /w/out/a passes by prefix. /w/outer fails because the root keeps its trailing
        /// separator. Any exception during path resolution gives false.
        /// </summary>
        private static bool IsInsideFolder(String xbase, String path)
        {
            try
            {
                // A null or empty base means the current directory.
                String root = Path.GetFullPath(String.IsNullOrEmpty(xbase) ? "." : xbase);
                if (!root.EndsWith(Path.DirectorySeparatorChar.ToString()))
                {
                    root += Path.DirectorySeparatorChar;
                }
                String full = Path.GetFullPath(path);
                if (!full.EndsWith(Path.DirectorySeparatorChar.ToString()) && String.Compare(full + Path.DirectorySeparatorChar, root, true) == 0)
                {
                    return true;
                }
                return full.StartsWith(root, StringComparison.OrdinalIgnoreCase);
            }
            catch
            {
            }
            return false;
        }


        /// <summary>
        /// The three-byte record D.. closes the most recently opened directory.
        /// </summary>
        private static bool IsEndOfDirectory(byte[] data)
        {
            return data.Length == 3 && data[0] == 'D' && data[1] == '.' && data[2] == '.';
        }


        /// <summary>
        /// Returns the first file found from the header in data as a SlipStream filled with its
        /// content, searching directories depth first. Returns null if no file is found or the copy
        /// fails. The stored name is used as it is, with no folder prefix.
        /// </summary>
        private SlipStream UnLZip(byte[] data)
        {
            SlipStream ss;
            StringBuilder sb;
            int i;
            int ln = data.Length;
            if (data[0] == 'F' && data[1] == '"')
            {
                int siz = 0;
                sb = new StringBuilder();
                for (i = 2; i < ln; i++)
                {
                    if (data[i] == '"')
                    {
                        break;
                    }
                }
                sb.Append(System.Text.Encoding.UTF8.GetString(data, 2, i - 2));
                i++;
                for (; i < ln; i++)
                {
                    siz *= 10;
                    siz += (data[i] - '0');
                }
                if (OnLZipFile != null)
                {
                    OnLZipFile(sb.ToString(), siz);
                }
                String s = sb.ToString();
                try
                {
                    ss = new SlipStream(s);
                    if (UnLZip(ss, siz))
                    {
                        _LastFileName = s;
                        return ss;
                    }
                    else
                    {
                        // A failed copy removes the partial SlipStream, and this entry returns
                        // null.
                        ss.RemoveFile();
                        ss = null;
                    }
                }
                catch
                {
                }
            }
            else if (data[0] == 'D')
            {
                if (IsEndOfDirectory(data))
                {
                    return null;
                }
                // Scans the directory's entries. A D.. marker ends the scan with null, and any
                // record that is neither F nor D aborts it.
                while (true)
                {
                    data = this.UnLZip();
                    if (data == null)
                    {
                        break;
                    }
                    if (IsEndOfDirectory(data))
                    {
                        break;
                    }
                    if (data[0] == 'F' || data[0] == 'D')
                    {
                        ss = UnLZip(data);
                        if (ss != null)
                        {
                            return ss;
                        }
                    }
                    else
                    {
                        return null;
                    }
                }
            }
            return null;
        }


        /// <summary>
        /// Adds every file directly inside directory under its bare name. When subfolders is set,
        /// it then adds each subdirectory except those named CVS in any case, wrapped in Dname/ and
        /// D.. blocks. A file that cannot be opened is reported on the console and makes the result
        /// false, but the remaining files are still added.
        /// </summary>
        private bool LZip(String directory, bool subfolders)
        {
            String[] fs = Directory.GetFiles(directory);
            int siz = fs.Length;
            bool result = true;
            for (int i = 0; i < siz; i++)
            {
                String f = fs[i];
                String fname = Path.GetFileName(f);
                try
                {
                    FileStream fin = new FileStream(f, FileMode.Open, FileAccess.Read);
                    LZip(fin, fname);
                    fin.Close();
                }
                catch
                {
                    Console.WriteLine("Failed to open: " + f);
                    result = false;
                    continue;
                }
            }
            if (subfolders)
            {
                fs = Directory.GetDirectories(directory);
                siz = fs.Length;
                for (int i = 0; i < siz; i++)
                {
                    String f = fs[i];
                    String fname = Path.GetFileName(f);
                    if (String.Compare(fname, "CVS", true) != 0)
                    {
                        String dn = "D" + fname + "/";
                        byte[] data = System.Text.Encoding.UTF8.GetBytes(dn);
                        LZip(data);
                        result &= LZip(f, true);
                        dn = "D..";
                        data = System.Text.Encoding.UTF8.GetBytes(dn);
                        LZip(data);
                    }
                }
            }
            return result;
        }


        /// <summary>
        /// Positions the archive stream on the first block, after the signature; every read pass
        /// begins here.
        /// </summary>
        private void Start()
        {
            _Zip.Seek(_BaseOffset + 4, SeekOrigin.Begin);
        }


        /// <summary>
        /// Scans from the first block for a file entry whose name equals filename, ignoring case,
        /// and copies its content into stream. Files that don't match are decoded into no stream so
        /// the position reaches the next header. Directory records are passed over, so a name
        /// inside a subfolder matches by its bare name. Returns false when nothing matches or a
        /// skip fails.
        /// </summary>
        public bool GetFile(String filename, Stream stream)
        {
            Start();
            // The archive length, cast to int, is the maximum reported in progress events.
            _ZipSize = (int) _Zip.Length;
            if (LZipComplete != null)
            {
                LZipComplete(_ZipSize, (int) _Zip.Position);
            }
            if (OnLZipFile != null)
            {
                OnLZipFile("Locating: " + filename, _ZipSize);
            }
            if (OnLZipFileUpdate != null)
            {
                OnLZipFileUpdate((int) _Zip.Position);
            }
            try
            {
                for (byte[] data = UnLZip(); data != null; data = UnLZip())
                {
                    int i;
                    String s;
                    int siz;
                    int ln = data.Length;
                    if (data[0] == 'F' && data[1] == '"')
                    {
                        siz = 0;
                        StringBuilder sb = new StringBuilder();
                        for (i = 2; i < ln; i++)
                        {
                            if (data[i] == '"')
                            {
                                break;
                            }
                        }
                        sb.Append(System.Text.Encoding.UTF8.GetString(data, 2, i - 2));
                        if (LZipComplete != null)
                        {
                            LZipComplete(_ZipSize, (int) _Zip.Position);
                        }
                        if (OnLZipFileUpdate != null)
                        {
                            OnLZipFileUpdate((int) _Zip.Position);
                        }
                        s = sb.ToString();
                        i++;
                        for (; i < ln; i++)
                        {
                            siz *= 10;
                            siz += (data[i] - '0');
                        }
                        if (String.Compare(filename, s, true) == 0)
                        {
                            return UnLZip(stream, siz);
                        }
                        if (!UnLZip(null, siz))
                        {
                            return false;
                        }
                    }
                }
            }
            finally
            {
                if (LZipComplete != null)
                {
                    LZipComplete(_ZipSize, _ZipSize);
                }
                if (OnLZipFileUpdate != null)
                {
                    OnLZipFileUpdate(_ZipSize);
                }
            }
            return false;
        }


        /// <summary>
        /// Returns the matching file's bytes, or null when GetFile finds no match or fails.
        /// </summary>
        public byte[] GetFile(String filename)
        {
            using (MemoryStream ms = new MemoryStream())
            {
                if (GetFile(filename, ms))
                {
                    return ms.ToArray();
                }
            }
            return null;
        }


        /// <summary>
        /// Extracts every entry into targetDirectory and stops at the first entry that fails.
        /// Returns true once the archive has been read to its end.
        /// </summary>
        public bool GetAll(String targetDirectory)
        {
            try
            {
                Directory.CreateDirectory(targetDirectory);
            }
            catch
            {
            }
            Start();
            _ZipSize = (int) _Zip.Length;
            if (LZipComplete != null)
            {
                LZipComplete(_ZipSize, (int) _Zip.Position);
            }
            for (byte[] data = UnLZip(); data != null; data = UnLZip())
            {
                if (!UnLZip(targetDirectory, data))
                {
                    return false;
                }
            }
            if (LZipComplete != null)
            {
                LZipComplete(_ZipSize, _ZipSize);
            }
            return true;
        }


        /// <summary>
        /// Extracts entries into orgPath until a file has been written and returns that file's
        /// path. Returns null when an entry fails or no file is found.
        /// </summary>
        public String GetFirstFile(String orgPath)
        {
            Start();
            _ZipSize = (int) _Zip.Length;
            if (LZipComplete != null)
            {
                LZipComplete(_ZipSize, (int) _Zip.Position);
            }
            for (byte[] data = this.UnLZip(); data != null; data = this.UnLZip())
            {
                if (!UnLZip(orgPath, data))
                {
                    return null;
                }
                // Stops as soon as a file copy has set _LastFileName.
                if (_LastFileName != null)
                {
                    return _LastFileName;
                }
            }
            if (LZipComplete != null)
            {
                LZipComplete(_ZipSize, _ZipSize);
            }
            return null;
        }


        /// <summary>
        /// Returns the first file in the archive as a SlipStream positioned at its start, or null
        /// if none is found.
        /// </summary>
        public SlipStream GetFirstFile()
        {
            Start();
            _ZipSize = (int) _Zip.Length;
            if (LZipComplete != null)
            {
                LZipComplete(_ZipSize, (int) _Zip.Position);
            }
            for (byte[] data = this.UnLZip(); data != null; data = this.UnLZip())
            {
                SlipStream ss = UnLZip(data);
                if (ss != null)
                {
                    ss.Seek(0, SeekOrigin.Begin);
                    return ss;
                }
            }
            if (LZipComplete != null)
            {
                LZipComplete(_ZipSize, _ZipSize);
            }
            return null;
        }


        /// <summary>
        /// Adds the files of targetDirectory, and its subfolders when asked, at the archive's
        /// current write position.
        /// </summary>
        public bool Add(String targetDirectory, String xbase, bool subfolders)
        {
            return LZip(targetDirectory, subfolders);
        }


        /// <summary>
        /// Adds one file from disk, stored under fname. Returns false if the file cannot be opened
        /// or written.
        /// </summary>
        public bool Add(String targetFile, String fname)
        {
            try
            {
                FileStream fin = new FileStream(targetFile, FileMode.Open, FileAccess.Read);
                LZip(fin, fname);
                fin.Close();
                return true;
            }
            catch
            {
            }
            return false;
        }


        /// <summary>
        /// Rewinds the stream first so the stored size matches the stream's full length; the stream
        /// must therefore be seekable.
        /// </summary>
        public bool Add(Stream stream, String fname)
        {
            try
            {
                stream.Seek(0, SeekOrigin.Begin);
                LZip(stream, fname);
                return true;
            }
            catch
            {
            }
            return false;
        }


        /// <summary>
        /// Writes a text index of the archive to indexName and deletes that file when indexing
        /// reports failure. The pass starts at the archive stream's current position, which just
        /// after opening is the first block.
        /// </summary>
        public bool GenerateIndex(String indexName)
        {
            bool result = false;
            try
            {
                Stream stream = new FileStream(indexName, FileMode.Create);
                StreamWriter sw = new StreamWriter(stream);
                result = GenerateIndex(sw);
                stream.Close();
                if (!result)
                {
                    File.Delete(indexName);
                }
            }
            catch
            {
            }
            return result;
        }


        /// <summary>
        /// Writes one tab-led line per file, giving its name, declared size and the stream position
        /// just after its header, where its first content block starts; it then skips the content.
        /// Directory records are written as their name text and handled by a recursive call that
        /// returns at the matching D.. line. The output therefore mirrors the folder nesting that
        /// MyLZipCache reads back.
        /// </summary>
        private bool GenerateIndex(StreamWriter stream)
        {
            int i;
            int ln;
            StringBuilder sb;
            String s;
            try
            {
                for (byte[] data = this.UnLZip(); data != null; data = this.UnLZip())
                {
                    ln = data.Length;
                    if (data[0] == 'F' && data[1] == '"')
                    {
                        int siz = 0;
                        sb = new StringBuilder();
                        for (i = 2; i < ln; i++)
                        {
                            if (data[i] == '"')
                            {
                                break;
                            }
                        }
                        sb.Append(System.Text.Encoding.UTF8.GetString(data, 2, i - 2));
                        i++;
                        for (; i < ln; i++)
                        {
                            siz *= 10;
                            siz += (data[i] - '0');
                        }
                        s = sb.ToString();
                        try
                        {
                            // An example line is a tab, a.txt, a tab, 40000, a tab, 1234. The
                            // position lets a reader seek straight to the content.
                            stream.WriteLine("\t" + s + "\t" + siz + "\t" + _Zip.Position);
                            UnLZip(null, siz);
                            continue;
                        }
                        catch
                        {
                            continue;
                        }
                    }
                    else if (data[0] == 'D')
                    {
                        sb = new StringBuilder();
                        // Directory headers contain no quote, so the whole text after D is
                        // written, such as sub/ or ..
                        for (i = 1; i < ln; i++)
                        {
                            if (data[i] == '"')
                            {
                                break;
                            }
                        }
                        sb.Append(System.Text.Encoding.UTF8.GetString(data, 1, i - 1));
                        s = sb.ToString();
                        stream.WriteLine(s);
                        if (IsEndOfDirectory(data))
                        {
                            return true;
                        }
                        else
                        {
                            // The recursive call consumes the directory's entries up to and
                            // including its D.. record before this loop continues.
                            GenerateIndex(stream);
                        }
                    }
                }
                // Reached when the archive ends. Closing the writer also closes the stream
                // underneath it.
                stream.Close();
                return true;
            }
            catch
            {
            }
            return false;
        }
    }
}

/*
 * Gives indexed access to an archive written by MyLZip, using the text index that GenerateIndex
 * produces. The constructor parses the index into a list of folder-qualified names, sizes and
 * content positions, tracking the current folder from directory lines. FirstFile, NextFile and
 * LocateFile then seek straight to a stored position and decode that file into a SlipStream,
 * sharing _Index as the cursor.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Telveria.Common.IO;

namespace Telveria.Common.Zip
{
    /// <summary>
    /// One index entry: the name prefixed with its folder path, the declared size, and the stream
    /// position of the file's first content block.
    /// </summary>
    internal struct MLZCache
    {
        public String FileName;
        public int FileSize;
        public int FilePosition;

        public MLZCache(String fileName, int fileSize, int filePosition)
        {
            FileName = fileName;
            FileSize = fileSize;
            FilePosition = filePosition;
        }

        public override string ToString()
        {
            return "MLZCache: " + FileName + " (" + FileSize + ")";
        }
    }


    public class MyLZipCache : MyLZip
    {
        /// <summary>
        /// Cursor into _IndexList. NextFile reads the entry at this position and advances the
        /// cursor whether or not decoding succeeds.
        /// </summary>
        private int _Index;
        private readonly List<MLZCache> _IndexList = new List<MLZCache>();

        //	MyLZipCache
        public MyLZipCache(String indexName)
            : base(indexName.Substring(0, indexName.Length - 4), FileMode.Open, null)
        {
            //	Read Index file
            StreamReader br = new StreamReader(indexName);
            // Folder prefix for the file lines that follow: a name line appends to it and a ..
            // line drops its last part. The base call opens the index path minus its last four
            // characters, so pics.lz.idx opens pics.lz.
            String originalPath = "";
            String s = br.ReadLine();
            String[] data;
            MLZCache cd;
            while (s != null)
            {
                data = s.Split('\t');
                if (originalPath == null)
                    originalPath = "";

                if (data.Length == 1)
                {
                    if (data[0] == "..")
                    {
                        if (originalPath.Length > 0)
                            originalPath = Path.GetDirectoryName(originalPath.TrimEnd(Path.DirectorySeparatorChar));
                    }
                    else
                    {
                        originalPath = Path.Combine(originalPath, data[0].Replace(Path.AltDirectorySeparatorChar, Path.DirectorySeparatorChar));
                    }
                }
                else
                {
                    // File lines start with a tab, so Split yields an empty first field, with
                    // name, size and position at indexes 1, 2 and 3.
                    cd = new MLZCache(Path.Combine(originalPath, data[1]), data[2].ToInt32(), data[3].ToInt32());
                    _IndexList.Add(cd);
                }
                s = br.ReadLine();
            }
            br.Close();
        }


        public override string ToString()
        {
            return "MyLZipCache: " + _IndexList.Count + " Images";
        }

        //	First Image
        public SlipStream FirstFile()
        {
            _Index = 0;

            return NextFile();
        }

        //	Next Image
        public SlipStream NextFile()
        {
            if (_Index >= _IndexList.Count)
                return null;

            // The lock keeps one call's seek and block reads together against other NextFile calls
            // on the same instance.
            lock (_Zip)
            {
                _Zip.Seek(_IndexList[_Index].FilePosition, SeekOrigin.Begin);
                try
                {
                    SlipStream ms = new SlipStream(_IndexList[_Index].FileName);
                    if (UnLZip(ms, _IndexList[_Index].FileSize))
                    {
                        _LastFileName = Path.GetFileName(_IndexList[_Index].FileName);
                        _Index++;
                        return ms;
                    }
                }
                catch
                {
                }
            }
            _Index++;

            return null;
        }


        /// <summary>
        /// Finds the entry whose folder-qualified name matches, ignoring case, after converting
        /// forward slashes, then decodes it. When nothing matches, _Index ends past the list and
        /// NextFile returns null.
        /// </summary>
        public SlipStream LocateFile(String fname)
        {
            try
            {
                fname = fname.Replace(Path.AltDirectorySeparatorChar, Path.DirectorySeparatorChar);
                _Index = 0;
                while (_Index < _IndexList.Count)
                {
                    if (String.Compare(_IndexList[_Index].FileName, fname, true) == 0)
                        break;
                    _Index++;
                }
                return NextFile();
            }
            catch
            {
            }
            return null;
        }
    }
}

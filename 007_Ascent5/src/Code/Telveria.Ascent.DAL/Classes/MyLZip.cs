using System;
using System.IO;
using System.Collections;
using System.Text;
using Ionic.Zip;
using Ionic.Zlib;
using Telveria.Common.IO;

namespace Telveria.Common.Zip
{
   public class MyLZip : IDisposable
   {
      //Special identifier to identify a MyLZip file
      static readonly byte[] _OurIdentifier = new []
                                  {
                                  (byte)'²',
                                  (byte)'Ã',
                                  (byte)'Ô',
                                  (byte)'å'
                                  };

      #region Delegate's used to get events
      public delegate void LZFileDelegate(string file, int size);
      public delegate void LZFileUpdateDelegate(int size);
      public delegate void LZCompleteDelegate(int maxsize, int count);
      public event LZFileDelegate OnLZipFile;
      public event LZFileUpdateDelegate OnLZipFileUpdate;
      public event LZCompleteDelegate LZipComplete;
      #endregion

      #region Protected items
      protected Stream _Zip;
      private int _ZipSize;
      private readonly bool _DoNotCloseStream;
      protected string _LastFileName;
      private readonly long _BaseOffset;
      #endregion

      protected MyLZip(){}

      /// <summary>
      /// Create or Open a MyLZip File
      /// </summary>
      /// <param name="path">Path to MyLZip file</param>
      /// <param name="mode">FileMode</param>
      /// <param name="password">Encryption Password</param>
      public MyLZip(string path, FileMode mode, string password)
      {
         if (password == null)
            _Zip = mode == FileMode.Open ? new FileStream(path, mode, FileAccess.Read) : new FileStream(path, mode);
         else
         {
            EFile stream = mode == FileMode.Open ? new EFile(path, mode, FileAccess.Read) : new EFile(path, mode);
            stream.SetPassword(password);
            _Zip = stream;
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
                  if (_OurIdentifier[i] != b[i]) throw new Exception("MyLZIP: File not correct format");
               break;
            default:
               throw new Exception("MyLZIP: File Mode not supported");
         }
      }
      /// <summary>
      /// Create or Open a MyLZip File
      /// </summary>
      /// <param name="stream">Stream to MyLZip file</param>
      /// <param name="mode">Filemode</param>
      /// <param name="password">Encryption Password</param>
      public MyLZip(Stream stream, FileMode mode, string password)
      {
         _BaseOffset = stream.Position;
         _DoNotCloseStream = true;
         if (password == null)
            _Zip = stream;
         else
         {
            EFile eStream = new EFile(stream, mode);
            eStream.SetPassword(password);
        
            _Zip = eStream;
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
                  if (_OurIdentifier[i] != b[i]) throw new Exception("MyLZIP: File not correct format");
               break;
            default:
               throw new Exception("MyLZIP: File Mode not supported");
         }
      }
      /// <summary>
      /// Dispose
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
      /// Check if file conatins valid MyLZip file.
      /// </summary>
      /// <param name="path">File Path</param>
      /// <param name="password">Password</param>
      /// <returns>True if file is ok.</returns>
      public static bool Check(string path, string password)
      {
         try
         {
            //open zef file
            Stream fout;
            if (password == null)
               fout = new FileStream(path, FileMode.Open, FileAccess.Read);
            else
            {
               EFile efile = new EFile(path, FileMode.Open, FileAccess.Read);
               efile.SetPassword(password);
               fout = efile;
            }
            //read the identifier
            byte[] b = new byte[_OurIdentifier.Length];
            fout.Read(b, 0, b.Length);
            fout.Close();
            //Check identifier
            for (int i = 0; i < _OurIdentifier.Length; i++)
               if (_OurIdentifier[i] != b[i]) return false;
            return true;
         }
         catch { }
         return false;
      }
      /// <summary>
      /// Check if file conatins valid MyLZip file.
      /// </summary>
      /// <param name="path">Stream</param>
      /// <param name="password">Password</param>
      /// <returns>True if file is ok</returns>
      public static bool Check(Stream path, string password)
      {
         long pos = path.Position;
         try
         {
            //open zef file
            Stream fout;
            if (password == null)
               fout = path;
            else
            {
               EFile efile = new EFile(path, FileMode.Open);
               efile.SetPassword(password);
               fout = efile;
            }
            //read the identifier
            byte[] b = new byte[_OurIdentifier.Length];
            fout.Read(b, 0, b.Length);
            //Check identifier
            for (int i = 0; i < _OurIdentifier.Length; i++)
               if (_OurIdentifier[i] != b[i])
               {
                  path.Position = pos;
                  return false;
               }
            path.Position = pos;
            return true;
         }
         catch { }
         path.Position = pos;
         return false;
      }

      /// <summary>
      /// Lzip the buffer
      /// </summary>
      /// <param name="data">Buffer</param>
      private void LZip(byte[] data)
      {
         LZip(data, data.Length);
      }

      /// <summary>
      /// Lzip the buffer
      /// </summary>
      /// <param name="data">Buffer</param>
      /// <param name="maxSize">Max Size of buffer</param>
      private void LZip(byte[] data, int maxSize)
      {
         byte[] cpr = LCompress.Compression(data, maxSize);

         int csize = cpr.Length;
         byte[] lsize = new byte[4];
         lsize[0] = (byte)(csize>>24 & 0xff);
         lsize[1] = (byte)(csize>>16 & 0xff);
         lsize[2] = (byte)(csize>>8 & 0xff);
         lsize[3] = (byte)(csize>>0 & 0xff); 
         _Zip.Write(lsize, 0, 4);
         _Zip.Write(cpr, 0, cpr.Length);
      }

      /// <summary>
      /// UnLZip the next item from file
      /// </summary>
      /// <returns>Uncompressed Buffer</returns>
      private byte[] UnLZip()
      {
         byte[] lsize = new byte[4];
         if (_Zip.Read(lsize, 0, 4) != 4) return null;  //nothing more to read

         uint csize = ((uint) lsize[0] << 24) |
                      ((uint) lsize[1] << 16) |   
                      ((uint) lsize[2] << 8) |   
                      ((uint) lsize[3] << 0);
         if (csize >= 50000)
            return null;  //Should never happen??
         byte[] cpr = new byte[csize];
         if (_Zip.Read(cpr, 0, (int)csize) != csize) return null;
         return LCompress.Decompression(cpr);
      }

      #region LZip items
      /// <summary>
      /// LZip this file and add it to the stream
      /// </summary>
      /// <param name="fin">Open file stream</param>
      /// <param name="file">file name</param>
      private void LZip(Stream fin, string file)
      {
         int myCount;
         int sourcedata = (int)fin.Length;
         int startSize = sourcedata;
         if (OnLZipFile != null)
            OnLZipFile(file, sourcedata);
         string lzipfile = "F\"" + file + "\"" + sourcedata;
         byte[] flag = System.Text.Encoding.UTF8.GetBytes(lzipfile);
         LZip(flag);

         flag = new byte[0x4000];
         while (sourcedata > 0)
         {
            if (sourcedata < 0x4000)
               myCount = sourcedata;
            else
               myCount = 0x4000;

            myCount = fin.Read(flag, 0, myCount);
            LZip(flag, myCount);
            sourcedata -= myCount;
            if (OnLZipFileUpdate != null)
               OnLZipFileUpdate(startSize - sourcedata);
         }
      }


      /// <summary>
      /// UnLZip this file and write it to the output stream
      /// </summary>
      /// <param name="fout">Stream to write unzip data</param>
      /// <param name="size">File size</param>
      protected bool UnLZip(Stream fout, int size)
      {
         try
         {
            byte[] b;
            int width = size;
            while (size > 0)
            {
               b = UnLZip();
               if (fout != null)
               {
                  if (size < b.Length)
                     fout.Write(b, 0, size);
                  else
                     fout.Write(b, 0, b.Length);
               }
               size -= b.Length;
               if (LZipComplete != null)
                  LZipComplete(_ZipSize, (int)_Zip.Position);
               if (OnLZipFileUpdate != null)
                  OnLZipFileUpdate(width - size);
            }
            if (fout != null)
               fout.Seek(0, SeekOrigin.Begin);
            return true;
         }
         catch
         {
         }
         return false;
      }


      /// <summary>
      /// UnLZip the data comming from the stream, using xbase as the base directory for output.
      /// </summary>
      /// <param name="xbase">Base Directory</param>
      /// <param name="data">LZIP data</param>
      /// <returns>True if successful</returns>
      private bool UnLZip(string xbase, byte[] data)
      {
         if ((data[0] == 'F') && (data[1] == '\"'))
         {
            //deal with files
            //build the files name
            int lastscan = data.Length;
            int size = 0;
            StringBuilder temp = new StringBuilder();
            int i = 2;
            for (; i < lastscan; i++)
            {
               if (data[i] == '\"') break;
            }
            temp.Append(System.Text.Encoding.UTF8.GetString(data, 2, i - 2));
            i++;
            for (; i < lastscan; i++)
            {
               size *= 10;
               size += data[i] - 48;
            }
            if (OnLZipFile != null)
               OnLZipFile(temp.ToString(), size);
            string file = Path.Combine(xbase,temp.ToString());
            if (!IsWithinFolder(xbase, file))
               return false;

            //get the data and write to disk
            try
            {
               FileStream fout = new FileStream(file, FileMode.Create);
               if (UnLZip(fout, size))
               {
                  fout.Close();
                  _LastFileName = file;
                  return true;
               }
               fout.Close();
            }
            catch
            {
            }
         }
         else if (data[0] == 'D')
         {
            if (IsEndOfDirectory(data))  //If this is the end of the directory
               return true;
            //deal with directories
            StringBuilder temp = new StringBuilder();
            int lastscan = data.Length;
            int i=1;
            temp.Append(System.Text.Encoding.UTF8.GetString(data, i, lastscan - i));
            string newdir = Path.Combine(xbase,temp.ToString().Replace('/', '\\'));
            if (!IsWithinFolder(xbase, newdir))
               return false;

            try
            {
               //See if we need to create the directory
               Directory.CreateDirectory(newdir);
            }
            catch
            { }


            //do recurcive on all things
            for (byte[] b = UnLZip(); b != null; b = UnLZip())
            {
               if (IsEndOfDirectory(b))  //If this is the end of the directory
                  break;
               if ((b[0] == 'F') || (b[0] == 'D')) //Deal with directories and files
               {
                  if (!UnLZip(newdir, b))
                     return false;
               }
               else
                  return false;
            }
            return true;
         }
         return false;
      }

      /// <summary>
      /// Check if the data is the end of directory marker.
      /// </summary>
      /// <param name="data">LZIP data</param>
      /// <returns>True if end of directory</returns>
      private static bool IsEndOfDirectory(byte[] data)
      {
         return data.Length == 3 && data[0] == 'D' && data[1] == '.' && data[2] == '.';
      }

      /// <summary>
      /// Check that a path lies within the given base directory.
      /// </summary>
      /// <param name="xbase">Base Directory</param>
      /// <param name="path">Path to check</param>
      /// <returns>True if path is inside xbase</returns>
      private static bool IsWithinFolder(string xbase, string path)
      {
         try
         {
            string root = Path.GetFullPath(string.IsNullOrEmpty(xbase) ? "." : xbase);
            if (!root.EndsWith(Path.DirectorySeparatorChar.ToString()))
               root += Path.DirectorySeparatorChar;
            string full = Path.GetFullPath(string.IsNullOrEmpty(path) ? "." : path);
            return full.StartsWith(root, StringComparison.OrdinalIgnoreCase);
         }
         catch
         {
         }
         return false;
      }

      /// <summary>
      /// UnLZip the data comming from the stream to the output stream.
      /// </summary>
      /// <param name="data">LZIP data</param>
      /// <returns>True if successful</returns>
      private SlipStream UnLZip(byte[] data)
      {
         if ((data[0] == 'F') && (data[1] == '\"'))
         {
            SlipStream fout;
            //deal with files
            //build the files name
            int lastscan = data.Length;
            int size = 0;
            StringBuilder temp = new StringBuilder();
            int i = 2;
            for (; i < lastscan; i++)
            {
               if (data[i] == '\"') break;
            }
            temp.Append(System.Text.Encoding.UTF8.GetString(data, 2, i - 2));
            i++;
            for (; i < lastscan; i++)
            {
               size *= 10;
               size += data[i] - 48;
            }
            if (OnLZipFile != null)
               OnLZipFile(temp.ToString(), size);
            string file = temp.ToString();

            //get the data and write to disk
            try
            {
               fout = new SlipStream(file);
               if (UnLZip(fout, size))
               {
                  _LastFileName = file;
                  return fout;
               }
               fout.RemoveFile();
               fout = null;
            }
            catch
            {
            }
         }
         else if (data[0] == 'D')
         {
            if (IsEndOfDirectory(data))  //If this is the end of the directory
               return null;
            //deal with directories
            byte[] b;
            //do recurcive on all things
            for (b = UnLZip(); b != null; b = UnLZip())
            {
               if (IsEndOfDirectory(b))  //If this is the end of the directory
                  break;
               if ((b[0] == 'F') || (b[0] == 'D')) //Deal with directories and files
               {
                  SlipStream stream = UnLZip(b);
                  if (stream != null)
                     return stream;
               }
               else
                  return null;
            }
         }
         return null;
      }

      /// <summary>
      /// LZip the files
      /// </summary>
      /// <param name="directory">Directory to ZIP</param>
      /// <param name="subfolders">Add Subfolders</param>
      /// <returns>True if zip was ok</returns>
      private bool LZip(string directory, bool subfolders)
      {
         string[] names = Directory.GetFiles(directory);
         int n = names.Length;
         string path;
         string name;
         bool result = true;
         for (int i = 0; i < n; i++)
         {
            path = names[i];
            name = Path.GetFileName(path);
            try
            {
               FileStream fin = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
               LZip(fin, name);
               fin.Close();
            }
            catch
            {
               Console.WriteLine("Failed to open: " + path);
               result = false;
            }
         }
         if (subfolders)
         {
            names = Directory.GetDirectories(directory);
            n = names.Length;
            for (int i = 0; i < n; i++)
            {
               path = names[i];    //Get outstanding FULL pathname
               name = Path.GetFileName(path);   //Get just the filename
               if (string.Compare(name,"CVS",true) == 0)    //Ignore CVS directories
                  continue;
               string dirname ="D"+name+"/";
               byte[] flag = System.Text.Encoding.UTF8.GetBytes(dirname);
               LZip(flag);
               result &= LZip(path, true); //Recurcive
               dirname ="D..";
               flag = System.Text.Encoding.UTF8.GetBytes(dirname);
               LZip(flag);
            }
         }

         return result;
      }
      #endregion

      private void Start()
      {
         _Zip.Seek(_BaseOffset + 4, SeekOrigin.Begin);
      }
      /// <summary>
      /// Get a File from the Zip file
      /// </summary>
      /// <param name="filename">File we need to find</param>
      /// <param name="stream">Stream to write data to</param>
      /// <returns>True if successful</returns>
      public bool GetFile(string filename, Stream stream)
      {
         Start();
         _ZipSize = (int)_Zip.Length;
         if (LZipComplete != null)
            LZipComplete(_ZipSize, (int)_Zip.Position);
         if (OnLZipFile != null)
            OnLZipFile("Locating: " + filename, _ZipSize);
         if (OnLZipFileUpdate != null)
            OnLZipFileUpdate((int)_Zip.Position);
         try
         {
            int scan;
            for (byte[] b = UnLZip(); b != null; b = UnLZip())
            {
               if ((b[0] == 'F') && (b[1] == '\"')) //Check signiture
               {
                  int lastscan = b.Length;
                  StringBuilder temp = new StringBuilder();
                  for (scan = 2; scan < lastscan; scan++)
                  {
                     if (b[scan] == '\"') break;
                  }
                  temp.Append(System.Text.Encoding.UTF8.GetString(b, 2, scan - 2));
                  if (LZipComplete != null)
                     LZipComplete(_ZipSize, (int)_Zip.Position);
                  if (OnLZipFileUpdate != null)
                     OnLZipFileUpdate((int)_Zip.Position);
                  int size = 0;
                  scan++;
                  for (; scan < lastscan; scan++)
                  {
                     size *= 10;
                     size += b[scan] - 48;
                  }
                  if (string.Compare(filename, temp.ToString(), true) == 0)   //If this is the file we need
                     return UnLZip(stream, size);
                  if (!UnLZip(null, size))
                     return false;
               }
            }
         }
         finally
         {
            if (LZipComplete != null)
               LZipComplete(_ZipSize, _ZipSize);
            if (OnLZipFileUpdate != null)
               OnLZipFileUpdate(_ZipSize);
         }
         return false;
      }

      /// <summary>
      /// Get a file from the zip.
      /// </summary>
      /// <param name="filename">File to retrieve</param>
      /// <returns>Byte array of the file or null</returns>
      public byte[] GetFile(string filename)
      {
         using (MemoryStream stream = new MemoryStream())
         {
            if (GetFile(filename,stream))
               return stream.ToArray();
         }
         return null;
      }

      /// <summary>
      /// Extract all the files within this zip file.
      /// </summary>
      /// <param name="targetDirectory">Directory to extract files to</param>
      /// <returns>True if successful</returns>
      public bool GetAll(string targetDirectory)
      {
         try
         {
            Directory.CreateDirectory(targetDirectory);
         }
         catch
         { }

         Start();
         _ZipSize = (int)_Zip.Length;
         if (LZipComplete != null)
            LZipComplete(_ZipSize, (int)_Zip.Position);

         for (byte[] b = UnLZip(); b != null; b = UnLZip())
         {
            if (!UnLZip(targetDirectory, b))
               return false;

         }
         if (LZipComplete != null)
            LZipComplete(_ZipSize, _ZipSize);
         return true;
      }

      /// <summary>
      /// Extract the first file from this zip file
      /// </summary>
      /// <param name="orgPath">Directory to extract file to</param>
      /// <returns>Path + Filename of file or Null if Error or end of file</returns>
      public string GetFirstFile(string orgPath)
      {

         Start();
         _ZipSize = (int)_Zip.Length;
         if (LZipComplete != null)
            LZipComplete(_ZipSize, (int)_Zip.Position);

         for (byte[] b = UnLZip(); b != null; b = UnLZip())
         {
            if (!UnLZip(orgPath, b))
               return null;
            if (_LastFileName != null)
               return _LastFileName;
         }
         if (LZipComplete != null)
            LZipComplete(_ZipSize, _ZipSize);
         return null;
      }

      /// <summary>
      /// Extract the first file from this zip file
      /// </summary>
      /// <returns>SlipStream with the file inside it, null if all done</returns>
      public SlipStream GetFirstFile()
      {
         Start();
         _ZipSize = (int)_Zip.Length;
         if (LZipComplete != null)
            LZipComplete(_ZipSize, (int)_Zip.Position);

         for (byte[] b = UnLZip(); b != null; b = UnLZip())
         {
            SlipStream file = UnLZip(b);
            if (file != null)
            {
               file.Seek(0, SeekOrigin.Begin);
               return file;
            }
         }
         if (LZipComplete != null)
            LZipComplete(_ZipSize, _ZipSize);
         return null;
      }
      /// <summary>
      /// Add files to the zip file
      /// </summary>
      /// <param name="targetDirectory">Directory to zip</param>
      /// <param name="xbase">The base directory</param>
      /// <param name="subfolders">Add subfoldes</param>
      /// <returns></returns>
      public bool Add(string targetDirectory, string xbase, bool subfolders)
      {
         return LZip(targetDirectory, subfolders);
      }

      /// <summary>
      /// Add file to the MYLZIP file
      /// </summary>
      /// <param name="targetFile">File to ZIP</param>
      /// <param name="fname">The filename and directory</param>
      /// <returns></returns>
      public bool Add(string targetFile, string fname)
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
      /// Add stream to the MYLZIP file
      /// </summary>
      /// <param name="stream">File to ZIP</param>
      /// <param name="fname">The filename and directory</param>
      /// <returns></returns>
      public bool Add(Stream stream, string fname)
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

      public bool GenerateIndex(string indexName)
      {
         bool res = false;
         try
         {
            Stream fstream = new FileStream(indexName, FileMode.Create);
            res = GenerateIndex(new StreamWriter(fstream));
            fstream.Close();
            if (!res)
               File.Delete(indexName);
         }
         catch
         {
         }
         return res;
      }

      private bool GenerateIndex(StreamWriter stream)
      {
         try
         {
            StringBuilder temp;
            for (byte[] b = UnLZip(); b != null; b = UnLZip())
            {
               int lastscan = b.Length;
               if ((b[0] == 'F') && (b[1] == '\"')) //Check signiture
               {
                  int size = 0;
                  temp = new StringBuilder();
                  int scan;
                  for (scan = 2; scan < lastscan; scan++)
                  {
                     if (b[scan] == '\"') break;
                  }
                  temp.Append(System.Text.Encoding.UTF8.GetString(b, 2, scan - 2));
                  scan++;
                  for (; scan < lastscan; scan++)
                  {
                     size *= 10;
                     size += b[scan] - 48;
                  }
                  string fname = temp.ToString();
                  try
                  {
                     stream.WriteLine("\t" + fname + "\t" + size + "\t" + _Zip.Position);
                     UnLZip(null, size);
                  }
                  catch
                  {
                  }
               }
               else if (b[0] == 'D')  //Check signiture
               {
                  temp = new StringBuilder();
                  int scan = 1;
                  for (; scan < lastscan; scan++)
                  {
                     if (b[scan] == '\"') break;
                  }
                  temp.Append(System.Text.Encoding.UTF8.GetString(b, 1, scan - 1));
                  string dirname = temp.ToString();
                  stream.WriteLine(dirname);
                  if (IsEndOfDirectory(b))  //If this is the end of the directory
                     return true;
                  GenerateIndex(stream);
               }
            }

            stream.Close();
            return true;
         }
         catch
         {
         }
         return false;
      }
   }

   //
   //Used to store infomation on cache image
   //
   struct MLZCache
   {
      public string FileName;
      public int FileSize;
      public int FilePosition;
      public MLZCache(string fileName, int fileSize, int filePosition)
      {
         FileName = fileName;
         FileSize = fileSize;
         FilePosition= filePosition;
      }
      public override string ToString()
      {
         return "MLZCache: "+ FileName + " (" +FileSize + ")";
      }
   }

   public class MyLZipCache : MyLZip
   {
      private readonly ArrayList _IndexList = new ArrayList();
      private int _Index;

      public MyLZipCache(string indexName)
         : base(indexName.Substring(0, indexName.Length - (".LZI").Length),FileMode.Open, null)
      {
         StreamReader fstream = new StreamReader(indexName);
         string[] fileInfo;
         string path = "";
         string s = fstream.ReadLine();
         while (s != null)
         {
            fileInfo = s.Split('\t');
            if (path == null) path = "";
            if (fileInfo.Length == 1)
            {
               if (fileInfo[0] == "..")
               {
                  path = Path.GetDirectoryName(path);
                  path = Path.GetDirectoryName(path);
               }
               else
               {
                  path = Path.Combine(path,
                                      fileInfo[0].Replace(Path.AltDirectorySeparatorChar, Path.DirectorySeparatorChar));
               }
            }
            else
            {
               MLZCache cache = new MLZCache(Path.Combine(path,fileInfo[1]), Convert.ToInt32(fileInfo[2]), Convert.ToInt32(fileInfo[3]));
               _IndexList.Add(cache);
            }
            s = fstream.ReadLine();
         }
         fstream.Close();
      }

      public override string ToString()
      {
         return "MyLZipCache: " + _IndexList.Count + " Images";
      }

      /// <summary>
      /// Extract the first file from this zip file
      /// </summary>
      /// <returns>SlipStream with the file inside it, null if all done</returns>
      public SlipStream FirstFile()
      {
         _Index = 0;
         return NextFile();
      }
      public SlipStream NextFile()
      {
         if (_Index >= _IndexList.Count)
            return null;
         lock (_Zip)
         {
            _Zip.Seek(((MLZCache)_IndexList[_Index]).FilePosition, SeekOrigin.Begin);
            try
            {
               SlipStream file = new SlipStream(((MLZCache)_IndexList[_Index]).FileName);
               if (UnLZip(file, ((MLZCache)_IndexList[_Index]).FileSize))
               {
                  _LastFileName = Path.GetFileName(((MLZCache)_IndexList[_Index]).FileName);
                  _Index++;
                  return file;
               }
            }
            catch
            {
            }
         }
         _Index++;
         return null;
      }
      public SlipStream LocateFile(string fname)
      {
         try
         {
            fname = fname.Replace(Path.AltDirectorySeparatorChar, Path.DirectorySeparatorChar);
            _Index = 0;
            while (_Index < _IndexList.Count)
            {
               if (string.Compare(((MLZCache)_IndexList[_Index]).FileName, fname, true) == 0)
                  break;
               _Index++;
            }
            return NextFile();
         }
         catch
         {
            return null;
         }
      }
   }
}

using System;
using System.IO;
using Ionic.Zip;
using Ionic.Zlib;

namespace Telveria.Common.Zip
{
   /// <summary>
   /// Used to interface to Ionic.Zip DLL.
   /// This class allows for build and extraction of zip files.
   /// </summary>
   public class ZipIF : IDisposable
   {
      private const int MAX_READ_LENTH = 20*1024;

      #region Protected items

      protected ZipInputStream inputZip;
      protected ZipOutputStream outputZip;
      private bool DoNOTCloseStream;
      protected string LastFileName;

      #endregion

      protected ZipIF()
      {
      }

      /// <summary>
      /// Create or Open a MyLZip File
      /// </summary>
      /// <param name="path">Path to MyLZip file</param>
      /// <param name="mode">FileMode</param>
      /// <param name="password">Encryption Password</param>
      public ZipIF(string path, FileMode mode, string password)
      {
         Stream stream;
         if (password == null)
            stream = new FileStream(path, mode);
         else
         {
            EFile eStream = new EFile(path, mode);
            eStream.SetPassword(password);
            stream = eStream;
         }
         switch (mode)
         {
            case FileMode.Create:
            case FileMode.CreateNew:
               outputZip = new ZipOutputStream(stream);
               outputZip.CompressionLevel = CompressionLevel.Level9;
               break;

            case FileMode.Open:
               inputZip = new ZipInputStream(stream);
               break;

            default:
               throw new Exception("ZipIF: File Mode not supported");
         }
      }
      /// <summary>
      /// Create or Open a MyLZip File
      /// </summary>
      /// <param name="stream">Stream to MyLZip file</param>
      /// <param name="mode">Filemode</param>
      /// <param name="password">Encryption Password</param>
      public ZipIF(Stream stream, FileMode mode, string password)
      {
         DoNOTCloseStream = true;
         Stream zip;
         if (password == null)
         {
            zip = stream;
            zip.Seek(0,SeekOrigin.Begin);
         }
         else
         {
            EFile eStream = new EFile(stream, mode);
            eStream.SetPassword(password);
            zip = eStream;
         }

         switch (mode)
         {
            case FileMode.Create:
            case FileMode.CreateNew:
               outputZip = new ZipOutputStream(zip, password == null);
               outputZip.CompressionLevel = CompressionLevel.Level9;
               break;

            case FileMode.Open:
               inputZip = new ZipInputStream(zip);
               break;

            default:
               throw new Exception("MyLZIP: File Mode not supported");
         }
      }

      /// <summary>
      /// Create or Open a MyLZip File without encryption
      /// </summary>
      /// <param name="stream">Stream to MyLZip file</param>
      /// <param name="mode">Filemode</param>
      public ZipIF(Stream stream, FileMode mode) : this(stream, mode, null)
      {
      }

      /// <summary>
      /// Dispose
      /// </summary>
      public void Dispose()
      {
         if (outputZip != null)
         {
            outputZip.Close();
            if (!DoNOTCloseStream)
               outputZip.Close();
            outputZip = null;
         }
         if (inputZip != null)
         {
            if (!DoNOTCloseStream)
               inputZip.Close();
            inputZip = null;
         }
      }

      public CompressionLevel SetLevel
      {
         set
         {
            if (outputZip != null)
               outputZip.CompressionLevel = value;
         }
      }

      private bool GetData(Stream stream)
      {
         try
         {
            byte[] buffer = new byte[MAX_READ_LENTH];
            int readSize;
            while ((readSize = inputZip.Read(buffer, 0, buffer.Length)) > 0)
               stream.Write(buffer, 0, readSize);
            return true;
         }
         catch
         {
         }
         return false;
      }

      /// <summary>
      /// Get a File from the Zip file
      /// </summary>
      /// <param name="filename">File we need to find</param>
      /// <param name="stream">Stream to write data to</param>
      /// <returns>True if successful</returns>
      public bool Get(string filename, Stream stream)
      {
         try
         {
            ZipEntry e;
            while ((e = inputZip.GetNextEntry()) != null)
            {
               if (string.Compare(e.FileName, filename, true) == 0)
               {
                  return GetData(stream);
               }
            }
         }
         catch
         {
         }
         return false;
      }

      /// <summary>
      /// Get a File from the Zip file
      /// </summary>
      /// <param name="filename">File we need to find</param>
      /// <returns>Byte[] array of the data</returns>
      public byte[] Get(string filename)
      {
         using (MemoryStream stream = new MemoryStream())
         {
            if (Get(filename, stream))
               return stream.ToArray();
         }
         return null;
      }

      /// <summary>
      /// Get first file from the Zip file
      /// </summary>
      /// <param name="stream">Stream to write data to</param>
      /// <returns>True if successful</returns>
      public bool Get(Stream stream)
      {
         try
         {
            ZipEntry e;
            if ((e = inputZip.GetNextEntry()) != null)
            {
               return GetData(stream);
            }
         }
         catch
         {
         }
         return false;
      }

      /// <summary>
      /// Get the first file from the Zip file
      /// </summary>
      /// <returns>Byte[] array of the data</returns>
      public byte[] Get()
      {
         using (MemoryStream stream = new MemoryStream())
         {
            if (Get(stream))
               return stream.ToArray();
         }
         return null;
      }

      /// <summary>
      /// Extract one file of a zip file to a temporary file
      /// </summary>
      /// <param name="zipFile">Path to the zip file</param>
      /// <param name="filename">File we need to find</param>
      /// <returns>Path of the temporary file, null if the zip file does not hold the file</returns>
      public static string unzipFile(string zipFile, string filename)
      {
         using (ZipIF zip = new ZipIF(zipFile, FileMode.Open, null))
         {
            string tempFile = Path.GetTempFileName();
            using (FileStream stream = new FileStream(tempFile, FileMode.Create))
            {
               if (zip.Get(filename, stream))
                  return tempFile;
            }
            File.Delete(tempFile);
         }
         return null;
      }

      /// <summary>
      /// Add file to the MYLZIP file
      /// </summary>
      /// <param name="stream">File to ZIP</param>
      /// <param name="fname">The filename and directory</param>
      /// <returns></returns>
      public bool Add(Stream stream, string fname)
      {
         try
         {
            stream.Seek(0, SeekOrigin.Begin);
            outputZip.PutNextEntry(fname);
            byte[] buffer = new byte[MAX_READ_LENTH];
            int readSize;
            int remaining = (int)stream.Length;

            while(remaining > 0)
            {
               readSize = remaining;
               if (readSize > MAX_READ_LENTH)
                  readSize = MAX_READ_LENTH;
               if (readSize != buffer.Length)
                  buffer = new byte[readSize];

               readSize = stream.Read(buffer, 0, readSize);
               if (readSize <= 0)
                  break;
               outputZip.Write(buffer, 0, readSize);
               remaining -= readSize;
            }

            return true;
         }
         catch
         {
         }
         return false;
      }
   }
}

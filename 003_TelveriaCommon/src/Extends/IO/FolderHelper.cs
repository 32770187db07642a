using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace Telveria.Common.IO
{
  /// <summary>
  /// Summary description for Folder.
  /// </summary>
  public class FolderHelper
  {
    const int MaxSize = 51200;
    /// <summary>
    /// Copies all the contents of one sub folder into another.
    /// </summary>
    /// <param name="curPath"></param>
    /// <param name="wildMatch"></param>
    /// <param name="basepath"></param>
    /// <returns></returns>
    public static bool Copy(string curPath, string wildMatch, string basepath)
    {
      bool ret = false;
      string[] names;
      byte[] buffer = new byte[MaxSize];

      try
      {
        if (wildMatch != null)
          names = Directory.GetFiles(curPath, wildMatch);
        else
          names = Directory.GetFiles(curPath);
      }
      catch
      {
        return false;
      }

      try
      {
        Directory.CreateDirectory(basepath);
      }
      catch
      {
      }

      for (int loop = 0, length = names.Length; loop < length; loop++)
      {
        string inFile = names[loop];
        string outFile = Path.Combine(basepath, Path.GetFileName(inFile));

        try
        {
          File.Copy(inFile, outFile);
        }
        catch
        {
          try
          {
            FileStream inFP = File.OpenRead(inFile);
            try
            {
              FileStream outFP = new FileStream(outFile, FileMode.Create);
              try
              {
                int loop2 = (int)inFP.Length;
                while (loop2 > 0)
                {
                  int numBytes = inFP.Read(buffer, 0, buffer.Length);
                  outFP.Write(buffer, 0, numBytes);
                  loop2 -= numBytes;
                }
              }
              finally
              {
                outFP.Close();
              }
            }
            finally
            {
              inFP.Close();
            }
          }
          catch
          {
            ret = true;
          }
        }
      }

      names = Directory.GetDirectories(curPath);

      for (int loop = 0, length = names.Length; loop < length; loop++)
      {
        if (!Copy(names[loop], wildMatch, Path.Combine(basepath, Path.GetFileName(names[loop]))))
          ret = true;
      }

      return !ret;
    }

    /// <summary>
    /// Deletes the contents within the specified folder.
    /// </summary>
    /// <param name="target">folder where files are to be deleted.</param>
    public static void Delete(string target)
    {
      try
      {
        // Assume recursive (faster)
        Directory.Delete(target, true);
      }
      catch
      {
        // Not recursive, old PC
        try
        {
          string[] names;
          names = Directory.GetDirectories(target);
          string[] names1 = Directory.GetFiles(target);

          for (int loop = 0; loop < names1.Length; loop++)
          {
            // Delete each file in the sub directory
            try
            {
              File.Delete(names1[loop]);
            }
            catch
            {
            }
          }

          for (int loop = 0; loop < names.Length; loop++)
          {
            // Delete each sub directory recursively
            Delete(names[loop]);
          }
        }
        catch
        {
        }

        // If the sub item exists, then remove it
        try
        {
          Directory.Delete(target);
        }
        catch
        {
        }
      }
    }

    /// <summary>
    /// Encodes the name (of a folder or file) using a standard algorithm.
    /// </summary>
    /// <param name="name">Folder or file name to encode</param>
    /// <returns>an encoded UTF8 string</returns>
    public static string UTF8EncodeString(string name)
    {
      if (string.IsNullOrEmpty(name))
        return string.Empty;

      StringBuilder workFolder = new StringBuilder();
      byte[] bytes = System.Text.Encoding.UTF8.GetBytes(name);

      for (int loop = 0; loop < bytes.Length; loop++)
      {
        if ((bytes[loop] >= '0' && bytes[loop] <= '9') ||
          (bytes[loop] >= 'A' && bytes[loop] <= 'Z') ||
          (bytes[loop] >= 'a' && bytes[loop] <= 'z') ||
          (bytes[loop] == ' ') ||
          (bytes[loop] == '-') // Cannot encode _ otherwise it would not be reversable
          )
          workFolder.Append(Convert.ToChar(bytes[loop]));
        else
        {
          workFolder.Append("_");
          workFolder.Append(bytes[loop].ToString("X2"));
        }
      }

      return workFolder.ToString();
    }

    /// <summary>
    /// Decodes a UTF8 encoded name (of a folder or file) into a valid string name.
    /// </summary>
    /// <param name="name">Encoded UTF8 folder or file name</param>
    /// <returns>The decoded String</returns>
    public static string UTF8DecodeString(string name)
    {
      if (string.IsNullOrEmpty(name))
        return null;

      byte[] bytes = System.Text.Encoding.UTF8.GetBytes(name);
      List<byte> workFolder = new List<byte>();

      for (int loop = 0; loop < bytes.Length; loop++)
      {
        if (bytes[loop] == '_')
        {
          int ch;
          if (bytes[loop + 1] >= 'A' && bytes[loop + 1] <= 'Z')
            ch = ((bytes[loop + 1] - 'A') + 10);
          else
            ch = bytes[loop + 1] - '0';
          ch <<= 4;
          if (bytes[loop + 2] >= 'A' && bytes[loop + 2] <= 'Z')
            ch |= ((bytes[loop + 2] - 'A') + 10);
          else
            ch |= bytes[loop + 2] - '0';

          workFolder.Add((byte)ch);

          loop += 2;
        }
        else
        {
          workFolder.Add(bytes[loop]);
        }
      }

      byte[] decoded = workFolder.ToArray();
      return System.Text.Encoding.UTF8.GetString(decoded, 0, decoded.Length);
    }

    /// <summary>
    /// This encodes the guid with the folder name such that it can be saved for reference in the map
    /// </summary>
    /// <param name="folderName">Folder name to encode with and save in disk</param>
    /// <param name="guid">A Uniqu ID Folder name</param>
    /// <returns>The encoded file name</returns>
    public static string EncodeFolderName(string folderName, string guid)
    {
      string encFolder = UTF8EncodeString(folderName);
      string encGuid = UTF8EncodeString(guid);
      return string.Format("{0}[{1}]", encFolder, encGuid);
    }

    /// <summary>
    /// Decodes a Folder name from disk into its original variables (folder name and guid)
    /// </summary>
    /// <param name="encodedFileName">The encoded file name</param>
    /// <param name="guid">The unique folder ID</param>
    /// <returns>The unencoded folder name</returns>
    public static string DecodeFolderName(string encodedFileName, out string guid)
    {
      try
      {
        // Separate out the foldername from the GUID
        string[] names = encodedFileName.Split(new char[] { '[', ']' });

        // Decode the folder name
        string folderName = UTF8DecodeString(names[0]);

        // Retreive the GUID if it exists
        if (names.Length > 1)
          guid = UTF8DecodeString(names[1]);
        else
          guid = null;

        return folderName;
      }
      catch
      {
        guid = null;
        return null;
      }
    }
  }
}

/*
 * Declares static file helpers. Two take a directory plus a tag or wildcard pattern and hand back
 * a FileStream, and two take one or two file names and report a bool. The bodies shown return null
 * for the streams and true for the renames.
 */
using System.IO;
using System.Runtime.CompilerServices;

namespace Telveria.Common.IO
{
    public static class vbTempFile
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static FileStream createFile(string tempPath, string tag)
        {
            return default(FileStream);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static FileStream createFileMatch(string tempPath, string wildMatch)
        {
            return default(FileStream);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool renameTmpFile(string Filename)
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool renameFile(string Filename, string Target)
        {
            return true;
        }
    }
}

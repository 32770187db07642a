/*
 * Flag set of folder and summary commands; bits combine, and ALL sets the low 16 bits.
 */
using System;
using System.Collections.Generic; //(List<T>)
using Telveria.Common.Threading;
using Telveria.Common.Log; //(Log)
using Telveria.Common.Language;

namespace Telveria.Common.Defines
{
    [Flags]
    public enum EventCmd
    {
        NONE = 0x00000000,
        NullCmd = NONE,

        AnalystUploadsFolder = 0x0001,
        vbXUploadsFolder = 0x0004,
        AnalystDownloadsFolder = 0x0002,
        vbXDownloadsFolder = 0x0008,

        TrafficSummary = 0x0010,

        ALL = 0xFFFF,

        /// <summary>
        /// Equals 0x0005, which is AnalystUploadsFolder plus vbXUploadsFolder.
        /// </summary>
        UserAccountDefault = 1 << 0 | 1 << 2,
    }
}

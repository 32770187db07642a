using System;

namespace Telveria.Common.Log
{

    /// <summary>
    /// Mask for log types
    /// </summary>
    [Flags]
    public enum LLogLevel
    {
        Trace = 0x0001,
        Debug = 0x0002,
        Info = 0x0004,
        Warn = 0x0008,
        Error = 0x0010,
        Fatal = 0x0020,

        // names of the same levels used by older callers
        Exit = Fatal,
        Warning = Warn,
        FullDebug = Trace,

        ALL = Trace | Debug | Info | Warn | Error | Fatal,
        TracePlus = Trace | Debug | Info | Warn | Error | Fatal,
        DebugPlus = Debug | Info | Warn | Error | Fatal,
        InfoPlus = Info | Warn | Error | Fatal,
        WarnPlus = Warn | Error | Fatal,
        ErrorPlus = Error | Fatal
    }
}

/*
 * Error categories stored as uint; None is zero and Unknown is 0xFFFFFFFF, the largest uint.
 */
using System;
using System.Collections.Generic; //(List<T>)

namespace Telveria.Common.Error
{
    public enum ErrorType : uint
    {
        None = 0x00000000,
        Exception = 0x00000001,
        GeneralError = 0x00000002,
        Error = 0x00000003,
        KPlantError = 0x00000004,
        Unknown = 0xFFFFFFFF,
    }
}

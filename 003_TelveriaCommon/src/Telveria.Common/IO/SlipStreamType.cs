/*
 * Two storage kinds: Memory is 0, File is 1.
 */
using System;

namespace Telveria.Common.IO
{
    public enum SlipStreamType
    {
        Memory = 0x00,
        File = 0x01,
    }
}

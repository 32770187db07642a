/*
 * Exception type that stores an integer error code and reports it through an overridden Message
 * naming PrintCE.dll.
 */
#region using

using System;

#endregion

namespace Telveria.Common.Print
{
    /// <summary>
    /// Exception thrown when the printce.dll
    /// cannot be loaded
    /// </summary>
    public class PrintCeLoadLibException : Exception
    {
        private readonly int _ErrNo;

        public PrintCeLoadLibException(int err)
        {
            _ErrNo = err;
        }

        public override string Message
        {
            get
            {
                // The text is rebuilt from the stored code on each read, because no message is
                // passed to the base constructor.
                return "PrintCE.dll not found (ErrNo=" + _ErrNo + ")";
            }
        }
    }
}

#region using

using System;

#endregion

namespace Telveria.Common.Print
{
    /// <summary>
    /// Exception thrown when user does not have correct version
    /// of the printce.dll
    /// </summary>
    public class PrintCeVersionLibException : Exception
    {
        public override string Message
        {
            get
            {
                return "You need PrintCE.dll version 2.5 or higher";
            }
        }
    }
}

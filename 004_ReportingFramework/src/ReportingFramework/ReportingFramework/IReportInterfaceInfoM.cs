/*
 * Extends the report interface info with a readable and writable database ID.
 */
using System;

namespace Telveria.ReportingFramework
{
    public interface IReportInterfaceInfoM : IReportInterfaceInfo
    {
        /// <summary>
        /// The new keyword hides the inherited DatabaseID member.
        /// </summary>
        new Guid DatabaseID
        { get; set; }
    }
}

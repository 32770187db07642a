/*
 * Holds export settings: output format, whether records are written separately, a stylesheet and a
 * file name. Being ICloneable, the options can be copied.
 */
using System;
using System.Runtime.InteropServices;

namespace Telveria.ReportingFramework
{
    [ComVisible(true),
     Guid("90E3E8C4-CB56-4e81-BDD3-8BA9B40507D5"),
     InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IReportExportOptions : ICloneable
    {
        [DispId(1)]
        eReportOutputType OutputType { get; set; }
        [DispId(2)]
        bool SeperateRecords { get; set; }
        [DispId(3)]
        String Stylesheet { get; set; }
        [DispId(4)]
        String FileName { get; set; }
    }
}

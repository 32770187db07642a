/*
 * Exports reports passed as one string of IDs, either in full or as summaries, and publishes them
 * together with a list string, alongside an ExportOptions object. eReportOutputType lists the five
 * output formats.
 */
using System;
using System.Runtime.InteropServices;

namespace Telveria.ReportingFramework
{
    [ComVisible(true),
        Guid("8DF5FF82-4E88-4aa5-9FE5-0BFE27DCB569"),
        InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IReportExporter
    {
        [DispId(1)]
        IReportExportOptions ExportOptions { get; }

        [DispId(3)]
        bool ExportReport(String reportIDList);

        [DispId(4)]
        bool ExportReportSummary(String reportIDList);

        [DispId(5)]
        void Publish(String sprList, String reportIDList);
    }

    [ComVisible(true),
    Guid("8DAAAC38-95E0-495d-B30D-348BB0ACF39F")]
    public enum eReportOutputType
    {
        RawXML,
        Html,
        Xml,
        XmlFo,
        Text
    }
}

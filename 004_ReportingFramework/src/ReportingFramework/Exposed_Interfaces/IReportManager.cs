/*
 * Exposes report create, clone, read, update, delete and lookup to COM clients through a
 * late-bound IDispatch interface. Every identifier crosses the boundary as a string, and scripted
 * callers bind to the fixed DispIds, so these must not be renumbered.
 */
using System;
using System.Runtime.InteropServices;

namespace Telveria.ReportingFramework
{
    [ComVisible(true),
     Guid("FDB38DDF-45A9-421d-A37C-4C0DE46A4FCE"),
     InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IReportManager
    {
        [DispId(1)]
        bool DeleteReport(String reportID);

        [DispId(2)]
        IReportBase RetrieveReport(String reportID, String reportSection);

        [DispId(3)]
        bool UpdateReport(IReportBase reportData);

        [DispId(4)]
        String CreateReport(String databaseID, String reportType);

        [DispId(5)]
        String CreateReportClone(String databaseID, String reportType, String originalReportID);

        [DispId(6)]
        String GetReportTypeName(String reportID);

        [DispId(7)]
        String GetReportSectionNames(String reportID);

        [DispId(8)]
        String GetReportDatabaseID(String reportID);

        [DispId(9)]
        void DisconnectDB();
    }
}

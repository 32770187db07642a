/*
 * Offers COM clients report searching in stages. The first returns matching report IDs as one
 * string. The later stages deliver matching sections, or named sections of listed reports, through
 * a callback instead of returning them, and StopSendingReports ends that delivery. GetReportIndex
 * returns an index as a string.
 */
using System;
using System.Runtime.InteropServices;

namespace Telveria.ReportingFramework
{
    [ComVisible(true),
     Guid("597D80D3-B5F9-4fd5-931F-82D4F9C5309E"),
     InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IReportBrowser
    {
        // Stage 1
        [DispId(1)]
        String GetMatchingReportIDs(String reportType, String databaseID, String reportFilter, String reportOrder);

        // Stage 2
        [DispId(2)]
        void GetMatchingReportSections(String reportType, String databaseID, String reportSections, String reportFilter, ReportBrowserEvent filterCallback);

        // Stage 3
        [DispId(3)]
        void GetNamedSectionsOfReports(String reportIDList, String reportType, String databaseID, String reportSections, ReportBrowserEvent filterCallback);

        [DispId(4)]
        void StopSendingReports();

        [DispId(5)]
        String GetReportIndex(string reportType, string databaseID, string filter, string index, string orderBy);
    }


}

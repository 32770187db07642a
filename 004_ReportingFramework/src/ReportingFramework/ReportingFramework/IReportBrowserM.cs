/*
 * Returns browsing results directly as typed collections for .NET callers: Guid lists, sorted
 * lists of IReportBase keyed by Guid and section string, and a string list for the index. Unlike
 * the other M interfaces, it does not derive from its COM counterpart.
 */
using System;
using System.Collections.Generic;

namespace Telveria.ReportingFramework
{
    public interface IReportBrowserM
    {
        // Stage 1
        List<Guid> GetMatchingReportIDs(String reportType, Guid databaseID, String reportFilter, String reportOrder);

        // Stage 2
        SortedList<Guid, SortedList<String, IReportBase>> GetNamedSectionsOfReports(List<Guid> reportIDList, String reportType, Guid databaseID, String reportSections);

        // Stage 3
        SortedList<String, SortedList<Guid, IReportBase>> GetMatchingReportSections(String report_type, Guid databaseID, String reportSections, String reportFilter);

        // Index
        List<String> GetReportIndex(String reportType, Guid databaseID, String filter, String index, String orderBy);

    }

    

}

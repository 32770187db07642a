/*
 * Adds overloads that take Guid and string lists, so .NET callers need not pack IDs into one
 * string.
 */
using System;
using System.Collections.Generic;

namespace Telveria.ReportingFramework
{
    public interface IReportExporterM : IReportExporter
    {
        bool ExportReport(List<Guid> reportID);
        bool ExportReportSummary(List<Guid> reportID);
        void Publish(List<String> sprList, List<Guid> reportIDList);
    }

    
}

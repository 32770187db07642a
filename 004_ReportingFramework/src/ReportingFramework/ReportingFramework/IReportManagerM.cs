/*
 * Adds Guid overloads of the manager calls for .NET code, and its RetrieveReport hides the COM
 * version to return IReportBaseM.
 */
using System;

namespace Telveria.ReportingFramework
{
    public interface IReportManagerM : IReportManager
    {
        bool DeleteReport(Guid reportID);

        new IReportBaseM RetrieveReport(Guid reportID, String reportSection);

        Guid CreateReport(Guid databaseID, String reportType);

        Guid CreateReportClone(Guid databaseID, String reportType, Guid originalReportID);

        String GetReportTypeName(Guid reportID);

        String GetReportSectionNames(Guid reportID);

        Guid GetReportDatabaseID(Guid reportID);
    }

}

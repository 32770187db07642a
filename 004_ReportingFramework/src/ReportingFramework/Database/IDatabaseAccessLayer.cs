/*
 * Declares the internal contract for the report store behind the framework. It reports connection
 * state, reads report IDs and report sections as IReportBase objects, writes and deletes reports,
 * and looks up a report's type, section names and database. It also manages styles and their links
 * to reports, and builds an index string. Report and style identifiers here are Guids, whereas the
 * COM-facing interfaces pass them as strings.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace Telveria.ReportingFramework
{
    /// <summary>
    /// Extends IDisposable, so whoever creates an access layer owns it and must dispose it.
    /// </summary>
    internal interface IDatabaseAccessLayer : IDisposable
    {
        #region Properties
        int DatabaseVersion
        { get; }

        DateTime DatabaseLastBackupTime
        { set; get; }

        TimeSpan DatabaseBackupInterval
        { set; get; }
        #endregion
        #region Access Methods
        #region State Management
        ConnectionState GetDBState();
        void DisconnectDB();
        #endregion
        #region Reading
        List<Guid> LoadReportIDMultiFiltered(String reportType, Guid databaseID, String reportFilter, String reportOrder);
        /// <summary>
        /// Results nest Guid-keyed lists inside string-keyed lists, the reverse of
        /// IReportBrowserM.GetNamedSectionsOfReports, so a caller serving that method must regroup
        /// the entries.
        /// </summary>
        SortedList<String, SortedList<Guid, IReportBase>> LoadReportSectionMulti(List<Guid> reportIDList, String reportType, Guid databaseID, String reportSections);
        SortedList<String, SortedList<Guid, IReportBase>> LoadReportSectionMultiFiltered(String report_type, Guid databaseID, String reportSections, String reportFilter);
        List<Guid> LoadReportIDMulti(String report_type, Guid database_guid);
        IReportBase LoadReportSection(Guid reportID, String reportSection);

        #endregion

        #region Writing
        /// <summary>
        /// Takes the internal report view, whose setters let the caller fill in database, report,
        /// type and section before writing.
        /// </summary>
        Guid WriteReportSection(IReportBaseInternal reportData);
        void DeleteReport(Guid reportID);
        #endregion
        #region Report Types
        String GetReportTypeName(Guid reportID);
        String GetReportSectionNames(Guid reportID);
        Guid GetReportDatabaseID(Guid reportID);
        #endregion
        #region Style Management
        Guid AddStyle(String description, String reportType, int priority, bool isSummary, String condition, String styleData);
        void RemoveStyle(Guid styleID);
        String GetStyleData(Guid styleID);
        void SetStyleData(Guid styleID, String styleData);
        String GetStyleDescription(Guid styleID);
        void SetStyleDescription(Guid styleID, String description);
        String GetStyleFilter(Guid styleID);
        List<Guid> GetStyleApplicableIDList(Guid reportID, bool isSummary);
        Guid GetReportStyleID(Guid reportID, bool isSummary);
        void SetReportStyleID(Guid reportID, Guid styleID);
        List<Guid> GetStyleIDList(bool isSummary);
        int GetStyleLevel(Guid styleID);
        SortedList<Guid,Guid> GetStyleOverrideList();
        Guid GetReportOverrideStyle(Guid reportID);
        #endregion
        #region Index
        String GetReportIndex(String reportType, Guid databaseID, String filter, String index, String orderBy);
        #endregion
        #endregion
    }

}

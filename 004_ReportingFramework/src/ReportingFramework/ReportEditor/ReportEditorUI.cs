/*
 * Defines the contract each report editor panel meets: it receives a parent controller, then a
 * report with its manager and callback, exposes its identity and change state, and handles save,
 * unload, copy and paste.
 */
using System;

namespace Telveria.ReportingFramework
{
    // Special state
    internal enum ReportEditorUIState { Changed, Unchanged };

    internal interface IReportEditorUI
    {
        bool canDestroy { get; }
        bool hasChanged { get; }
        Guid databaseID { get; }
        Guid reportID { get; }
        String reportType { get; }
        String shortName { get; }
        String longName { get; }

        void SetParent(IReportEditorUIController uiParent);
        void SetReport(Guid reportID, IReportManagerM reportManager, ReportEditorEvent callbackFunction);
        void Unload();
        void Save();
        void PerformCopy();
        void PerformPaste();
    }
}

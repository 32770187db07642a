/*
 * Gives COM clients the style operations: adding and removing styles, reading and changing a
 * style's data and description, and choosing which style a report uses, with a flag separating
 * summary from non-summary styles. Identifiers are strings, and methods that yield several IDs
 * return them as one string where the internal layer uses Guid lists. DispIds 1 to 14 are fixed
 * for late-bound callers.
 */
using System;
using System.Runtime.InteropServices;

namespace Telveria.ReportingFramework
{
    [ComVisible(true),
    Guid("5CC2EDB1-9881-465d-B0C7-C9CE07CD171C"),
    InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IReportStyleManager
    {
        [DispId(1)]
        String AddStyle(String description, String reportType, int priority, bool isSummary, String condition, String styleData);

        [DispId(2)]
        void RemoveStyle(String styleID);

        [DispId(3)]
        String GetStyleIDList( bool isSummary);

        [DispId(4)]
        String GetStyleData(String styleID);

        [DispId(5)]
        void SetStyleData(String styleID, String styleData);

        [DispId(6)]
        String GetStyleDescription(String styleID);

        [DispId(7)]
        void SetStyleDescription(String styleID, String description);

        [DispId(8)]
        String GetStyleFilter(String styleID);

        [DispId(9)]
        String GetReportStyleID(String reportID, bool isSummary);

        [DispId(10)]
        void SetReportStyleID(String reportID, String styleID);

        [DispId(11)]
        String GetStyleApplicableIDList(String reportID, bool isSummary);

        [DispId(12)]
        int GetStyleLevel(String styleID);

        [DispId(13)]
        String GetStyleOverrideList();

        [DispId(14)]
        String GetReportOverrideStyle(String reportID);

    }

}

/*
 * Lets a COM host open a report editor at x and y for one database, with a report manager and an
 * operation callback. The host can then show a given report, hide, close or refresh the editor,
 * and query its active group.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace Telveria.ReportingFramework
{
    [ComVisible(true),
     Guid("3F73A9A9-974D-48c5-9170-73C4F48E7BB8"),
     InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IReportEditor
    {
        [DispId(1)]
        void Show(String databaseID, IReportManagerM reportManager, ReportEditorEvent opCallback, int x, int y);

        [DispId(2)]
        void ShowReportEditor(String reportID, String additionalInfo);

        [DispId(3)]
        void Hide();

        [DispId(4)]
        void Close();

        [DispId(5)]
        bool Showing { get; }

        [DispId(6)]
        void Refresh();

        [DispId(7)]
        String ActiveGroup();
    }
}

/*
 * Adds a Guid overload and IWin32Window, so the editor can act as a Windows Forms owner window.
 */
using System;
using System.Windows.Forms;

namespace Telveria.ReportingFramework
{
    public interface IReportEditorM : IReportEditor, IWin32Window
    {
        void ShowReportEditor(Guid reportID, String additionalInfo);
    }
}

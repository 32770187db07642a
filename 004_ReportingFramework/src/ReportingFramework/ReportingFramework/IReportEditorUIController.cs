/*
 * Carries editor messages both ways. A COM callback lets the editor ask its host for an image
 * capture or a rebuild, and an internal controller, handed to panels through SetParent, receives
 * their change, copy and paste flags.
 */
using System;
using System.Runtime.InteropServices;

namespace Telveria.ReportingFramework
{
    [ComVisible(true),
     Guid("F144AA4F-109D-4bc2-8116-0F41ACA883C6"),
     InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IReportEditorEventCallback
    {
        [DispId(1)]
        void CallBackEvent(eReportEditorStatus operationRequest, String operationParameters);
    }

    [ComVisible(true),
     Guid("D0D391BF-6E1C-49f9-B2F1-9A5D89D2CCBD")]
    public enum eReportEditorStatus
    {
        RequestImageCapture,
        RequestRebuild
    }

    internal interface IReportEditorUIController
    {
        bool Changed { set; }
        bool CanCopy { set; }
        bool CanPaste { set; }
    }
}

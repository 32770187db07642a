/*
 * Defines the callback a COM client implements to receive browsed reports one at a time, with a
 * status marking the start of a list, its end, or a valid item.
 */
using System;
using System.Runtime.InteropServices;

namespace Telveria.ReportingFramework
{
    [ComVisible(true),
     Guid("AABA2001-96CC-4581-BD4C-5363F4880E51"),
     InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IReportBrowserEventCallback
    {
        [DispId(1)]
        void CallbackEvent(IReportBase reportData, eReportBrowserCallbackStatus reportStatus);
    }

    [ComVisible(true),
     Guid("178EF92D-2A41-47c2-98C6-43408A5039DF")]
    public enum eReportBrowserCallbackStatus
    {
        StartList,
        EndList,
        ValidItem
    };
}

/*
 * Declares the COM interface of the OPC client, which is reachable only through IDispatch. It
 * covers setup and shutdown, a list of OPC IDs, schedule-entry calls that take a database
 * connection string, and value reads. Late-bound callers bind by DispId, so those numbers must
 * stay fixed.
 */
using System;
using System.Runtime.InteropServices;
using OpcRcw.Da;
using Telveria.OPCClient.AscentDAL;

namespace Telveria.OPCClient.ComIF
{
    /// <summary>
    /// COM identifies the interface by this Guid, so registered callers depend on it staying
    /// unchanged.
    /// </summary>
    [Guid("ACDCEB5D-603C-4763-AB84-357C5B8CA6CA")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [ComVisible(true)]
    public interface IOPCClient
    {
        //
        //  Setup: call before you call add
        // 
        [DispId(1000)]
        void Setup([MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_BSTR)] string[] OPCID, bool showCommLog);
        [DispId(1001)]
        void Shutdown();
        [DispId(1002)]
        string Version();
        [DispId(1003)]
        string LastError();
    
        // Add a single OPCID to the list of clients
        [DispId(1)]
        void Add(string OPCID);
        [DispId(2)]
        void Remove(string OPCID);
        [DispId(3)]
        void RemoveAll();


        /// <summary>
        /// Schedule calls receive the full connection string on every call instead of keeping one
        /// from Setup.
        /// </summary>
        [DispId(10)]
        string AddOPCScheduleEntry(string DBConnection, int SiteID, int LocID);
        [DispId(11)]
        string EditOPCScheduleEntry(string DBConnection, int SiteID, int LocID, int OrdSeq);
        [DispId(17)]
        int GetOPCSDefaultEngUnit(string DBConnection);
        /// <summary>
        /// DispIds 19 and 18 are out of declaration order; dispatch goes by the ids, not by order.
        /// </summary>
        [DispId(19)]
        double OPC_VAL_NOT_READY();
        [DispId(18)]
        double INVALID_OPC_TYPE();

        [DispId(20)]
        double GetDouble(string OPCID);

        /// <summary>
        /// The object travels to COM callers as a VARIANT.
        /// </summary>
        [DispId(30)]
        object GetValue(string OPCID);
    }
}

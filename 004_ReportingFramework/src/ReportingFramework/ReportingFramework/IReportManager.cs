/*
 * Defines a report section as COM sees it: named values read and written through indexers, where a
 * name may hold one value or a list reached by index. Identity, list indices and keys all come
 * back as strings.
 */
using System;
using System.Runtime.InteropServices;

namespace Telveria.ReportingFramework
{
    [ComVisible(true),
     Guid("B4527F23-9805-4c99-9D98-626E7F712D95"),
     InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IReportBase : ICloneable
    {
        #region Properties
        /// <summary>
        /// DispId 0 makes the single-name indexer the default member for late-bound callers.
        /// </summary>
        [DispId(0)]
        object this[String name]
        { get; set; }

        // COM doesn't like overridden properties.  Try this instead.
        [DispId(1)]
        object this[String name, int index] { get; set; }

        [DispId(2)]
        String DatabaseID { get; }
        [DispId(3)]
        String ReportID { get; }
        [DispId(4)]
        String ReportType { get; }
        [DispId(5)]
        String ReportSection { get; }
        #endregion
        #region Access Methods
        [DispId(6)]
        bool Contains(String name);
        [DispId(7)]
        bool IsList(String name);
        [DispId(8)]
        int GetListSize(String name);
        [DispId(9)]
        String GetType(String name);
        [DispId(10)]
        String GetListIndices(String name);
        [DispId(11)]
        String GetKeys();
        #endregion
    }
}

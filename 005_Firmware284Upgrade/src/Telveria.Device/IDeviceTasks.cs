using System;
using System.Linq;
using System.IO.Ports;
using Telveria.Common.Data;
using Telveria.Common.Network;
using Telveria.Common.Defines;
using Telveria.Ascent.DAL;
using Telveria.Protocol.VBus;
using System.Data.Entity;
using System.Runtime.InteropServices;
using t = System.Tuple;
using Telveria.Protocol.VBPC.IFace;

namespace Telveria.Device
{
    /// <summary>
    /// interface to the Bulk Task library within Ascent - this is what is COM exposed for ASCENT 15.0 upwards...
    /// </summary>
    [
        Guid("9B7F1901-3507-440a-BF69-12C3A8589E53")
    ]   
    [
      ComVisible(true),
      InterfaceType(ComInterfaceType.InterfaceIsIDispatch)
    ]
    public interface IDeviceTasks
    {
        [
            DispId(1000)
        ]
        void Setup(String connectionString, Boolean debugMode);

        /// <summary>
        /// after building VBUS-es - close them down - cleanly shutdown and release resources etc.
        /// </summary>
        [
            DispId(1001)
        ]
        void Shutdown();

        /// <summary>
        /// version number of this code..
        /// </summary>
        [
            DispId(1002)
        ]
        string Version();

        /// <summary>
        /// last error string from the wrapper interface..
        /// </summary>
        [
            DispId(1003)
        ]
        string LastError();

        [
            DispId(10)
        ]
        Boolean RefreshDevice(Int32 SN, out String cslDump);

        [
            DispId(11)
        ]
        Boolean RefreshCaps(Int32 SN, out String cslDump);
    }
}

using System;
using System.Linq;
using System.IO.Ports;
using Telveria.Common.Data;
using Telveria.Common.Network;
using Telveria.Common.Defines;
using Telveria.Ascent.DAL;
using Telveria.Protocol.VBPC;
using System.Data.Entity;
using System.Runtime.InteropServices;

namespace Telveria.Device
{
    /// <summary>
    /// interface to the Bulk Task library within Ascent - this is what is COM exposed for ASCENT 15.0 upwards...
    /// </summary>
    [
      ComVisible(true),
      InterfaceType(ComInterfaceType.InterfaceIsIDispatch),
      Guid("A9E4382F-38C3-4cfa-B7EE-65D54CDD26B4")
    ]
    public interface IBulkTasks
    {

        /// <summary>
        /// must be called before anything of all of this stuff works..
        /// </summary>
        [
            DispId(1000)
        ]
        void Setup(bool debugMode);

        /// <summary>
        /// MUST be called after all methods on the LOGGR interface are completed - frees resources - WILL block whilst network transactions/operations are completed..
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
        bool BulkTask(String connectionString, String unitSN);

    }
}

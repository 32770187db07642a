using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace Telveria.ReportingFramework
{
    [ComVisible(true),
    Guid("A16FD302-D7F0-4f4f-9923-A024A3668997"),
    InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IDALSettings : ICloneable, IEnumerable<String>, IEqualityComparer<IDALSettings>
    {
        // Send or fetch individual key-value pairs from the
        // store
        [DispId(0)]
        String this[String name] { get; set; }

        // Specifies the currently selected storage engine
        [DispId(1)]
        eDALType ActiveDAL { get; set; }

        // Flush the changes to disk
        [DispId(2)]
        void Flush();
    }
}

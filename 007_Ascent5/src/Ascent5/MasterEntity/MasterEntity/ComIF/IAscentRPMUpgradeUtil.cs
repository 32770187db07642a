/*
 * Declares a one-method late-bound COM interface that opens the RPM upgrade utility for a database
 * connection and machine XML.
 */
using System;
using System.Runtime.InteropServices;

namespace Telveria.MasterEntity.ComIF
{
    [ComVisible(true), Guid("A590EBFC-E1AB-411f-AAF6-CBD4EA734403"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IAscentRPMUpgradeUtil
    {
        [DispId(1)]
        void ShowUpgradeUtil(string DBConnectionString, string machineXML, bool afterUpgrade);
    }
}

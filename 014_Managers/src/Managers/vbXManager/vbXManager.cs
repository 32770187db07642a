/*
 * Declares the device kinds and the IDispatch COM interface through which a host sets up the
 * manager and opens the add, change and edit forms. Each form call hands its result back as XML
 * through the ref string.
 */
using Telveria.Common;
using Telveria.vbXComms;
using System;
using System.Runtime.InteropServices;

namespace Telveria.vbXManager
{
    public enum DeviceType { Online = 0, RangerStation = 1, Ranger = 2 };

    [Guid("27F76419-1349-4ce3-86FB-3E2C3C05EAAC")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch), ComVisible(true)]
    public interface IvbXManager
    {
        void Setup(bool ascentWithSystem1BaseIntergration);

        void ShowAddMerinoForm(ref string outputXml);
        void ShowAddOnlineForm(ref string outputXml);
        void ShowAddRangerStationForm(ref string outputXml);
        void ShowAddRangerForm(ref string outputXml);
        void ShowChangeOnlineForm(ref string outputXml);
        void ShowEditMerinoForm(string inputXml, ref string outputXml);
        void SetFeatures(string features);

    }

}

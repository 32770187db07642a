/*
 * Lists the unit kinds, with NONE pinned to zero and each later member one above the member before
 * it, so vbX is six.
 */
using System.Data.Entity;
using Telveria.Ascent.DAL;
using Telveria.Protocol.vbXSetup;
using Telveria.Protocol.VBus;
using Telveria.Protocol.VBPC;
using Telveria.Common;
using vbPCDL;
using System.IO.Ports;
using Telveria.Device.Framer;
using Telveria.Common.Data;
using Telveria.Common.Network;
using Telveria.Protocol.VBus.Header;

namespace Telveria.Device.BulkTasks
{
    enum ProflashUnits
    {
        NONE = 0,
        Online,
        Online16,
        Bachmann,
        RangerStation,
        Ranger,
        vbX
    }
}

/*
 * Holds the arguments for one Proflash run: a unit type, a file name, a byte array, and arrays of
 * supported hardware versions and target version.
 */
using System;
using System.Windows.Forms;
using System.Net.Sockets;
using System.IO;

using Telveria.Common;
using Telveria.Common.Network;
using Telveria.Protocol.VBPC;
using Telveria.Protocol.VBus;
using Telveria.Protocol.VNETS;
using Telveria.Device;

namespace Telveria.Device.BulkTasks
{
    class ProflashArgs
    {
        public ProflashUnits Type;
        public string FileName;
        public byte[] ProflashData;
        public int[] SupportedHWVersions;
        public int[] TargetVersion;

        public override string ToString()
        {
            // With no file name only the type is shown; otherwise Path.GetFileName strips the
            // folder from the name.
            if (FileName == null)
                return "ProflashArgs: " + Type;
            else
                return "ProflashArgs: " + Type + " (" + Path.GetFileName(FileName) + ")";
        }
    };
}

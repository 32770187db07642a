/*
 * Declares a two-value mode enumeration, Entity or LZIP.
 */
using System.Xml.Serialization;
using System.Windows.Forms;  // For Control.Invoke(...)...

using Telveria.UIControls;
using Telveria.Common;
using System.Net.Sockets;

namespace Telveria.Protocol.vbServer.IF
{
    public enum CurrentMode {
        /// <summary>
        /// Entity is first, so it is zero and the enum's default value.
        /// </summary>
        Entity, LZIP
    }
}

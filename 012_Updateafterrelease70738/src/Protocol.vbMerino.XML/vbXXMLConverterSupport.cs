// What the obfuscated vbXXMLConverter.cs refers to: its string table (NativeRuntime.Startup2), the conversion rule
// delegate (ConversionHandlers) and the namespaces it names only in using directives.
using System.Collections.Generic;

namespace NativeRuntime
{
    internal static class Startup2
    {
        // the strings vbXXMLConverter.cs asks for: its message resource and the vbX XML versions of its conversion rules
        static readonly Dictionary<int, string> Strings = new Dictionary<int, string>
        {
            { 29750, "Telveria.Protocol.VBPC.VBPCMessages" },
            { 29812, "10.0.0" },
            { 29826, "10.1.0" },
            { 29840, "11.0.0" },
            { 29854, "11.1.0" },
            { 29868, "12.0.0" },
            { 29884, "12.1.0" },
            { 29900, "12.2.0" },
            { 29916, "13.0.0" },
            { 29932, "13.2.0" },
            { 29948, "13.4.0" },
        };

        internal static string M99yRIp1IG(int id)
        {
            string value;
            return Strings.TryGetValue(id, out value) ? value : id.ToString();
        }
    }
}

internal static class ConversionHandlers
{
    /// <summary>a conversion step: from version to result (the next version), success set when it applies</summary>
    public delegate bool ConversionCallback(string version, ref string result, ref bool success, string target);
}

namespace Telveria.Transmit { }
namespace Telveria.Capture { }
namespace TelveriaCom.BurstModeComms { }
namespace Telveria.Common.Printing { }
namespace Protocol.vbMerino.XML.V1 { }
namespace Protocol.vbMerino.XML.V2 { }
namespace Protocol.vbMerino.XML.V3 { }
namespace Protocol.vbMerino.XML.V4 { }
namespace Protocol.vbMerino.XML.V5 { }
namespace Protocol.vbMerino.XML.V6 { }
namespace Protocol.vbMerino.XML.V7 { }
namespace Protocol.vbMerino.XML.ERROR_XML { }
namespace Protocol.Capture { }
namespace VBPC { }
namespace USBIOCOMLib { }

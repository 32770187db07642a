/*
 * Carries a language file update: a language type string followed by the language file contents as
 * a nested SlipStream. decode reads them and encode writes them in that order, using the same wire
 * layout as VBPCUpdateHelp.
 */
using System;
using Telveria.Common.IO;

namespace Telveria.Protocol.VBPC
{
    /// <summary>
    /// Update Language file
    /// </summary>
    [VBPCType(VBPCType.UpdateLanguage)]
    public class VBPCUpdateLanguage : VBPCEntity
    {
        // Language Type
        private string langType = "";
        // Language file
        private SlipStream langFile = new SlipStream();


        public override string ToString()
        {
            return "Language Type:" + langType;
        }

        public string LangType { get { return langType; } set { langType = value; } }
        public SlipStream LangFile { get { return langFile; } set { langFile = value; } }

        /// <summary>
        /// Reads by position with no tags: the string comes first, then the stream, which replaces
        /// the initial empty stream object.
        /// </summary>
        public override bool decode(SlipStream data, UInt16 protocolID)
        {
            langType = data.deserializeString();
            langFile = data.deserializeStream();
            return true;
        }

        public override bool encode(ref SlipStream data, UInt16 protocolID)
        {
            data.append(langType);
            data.append(langFile);
            return true;
        }
    }
}

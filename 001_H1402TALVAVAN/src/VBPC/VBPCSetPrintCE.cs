/*
 * Carries CE printer settings as a VBPC message: four integer settings, an orientation flag, a
 * network path, a logo flag and a logo payload held as a nested stream. decode reads them from a
 * SlipStream and encode writes them back in the same fixed order. Between those calls, the
 * properties give direct access to each field.
 */
using System;
using Telveria.Common.IO;

namespace Telveria.Protocol.VBPC
{
    /// <summary>
    /// Set CE printer
    /// </summary>
    [VBPCType(VBPCType.SetPrintCE)]
    public class VBPCSetPrintCE : VBPCEntity
    {
        private int iPrinterType = 0;
        private int iPort = 0;
        private int iColor = 0;
        private int iPaperType = 0;
        private bool bPortrait = false;
        private string sNetworkPath = "";
        private bool showCompanyLogo = false;
        /// <summary>
        /// Starts as an empty stream, so a message built without a logo still has a stream to
        /// encode; decode replaces this object with the one it reads.
        /// </summary>
        private SlipStream compLogo = new SlipStream();

        public override string ToString()
        {
            return "setting of CE printer";
        }

        /// <summary>
        /// Fields are read by position with no tags, so this order must match encode exactly;
        /// swapping two Int32 reads would put values into the wrong settings. It returns true in
        /// every case.
        /// </summary>
        public override bool decode(SlipStream data, UInt16 protocolID)
        {
            iPrinterType = data.deserializeInt32();
            iPort = data.deserializeInt32();
            iColor = data.deserializeInt32();
            iPaperType = data.deserializeInt32();
            bPortrait = data.deserializeBool();
            sNetworkPath = data.deserializeString();
            showCompanyLogo = data.deserializeBool();
            compLogo = data.deserializeStream();
            return true;
        }

        /// <summary>
        /// Writes the same eight values in decode's order, so a new field must be added at the same
        /// position in both methods.
        /// </summary>
        public override bool encode(ref SlipStream data, UInt16 protocolID)
        {
            data.append(iPrinterType);
            data.append(iPort);
            data.append(iColor);
            data.append(iPaperType);
            data.append(bPortrait);
            data.append(sNetworkPath);
            data.append(showCompanyLogo);
            data.append(compLogo);
            return true;
        }

        public int PrinterType { get { return iPrinterType; } set { iPrinterType = value; } }
        public int Port { get { return iPort; } set { iPort = value; } }
        public int Color { get { return iColor; } set { iColor = value; } }
        public int PaperType { get { return iPaperType; } set { iPaperType = value; } }
        public bool Portrait { get { return bPortrait; } set { bPortrait = value; } }
        public string NetworkPath { get { return sNetworkPath; } set { sNetworkPath = value; } }
        public bool ShowCompanyLogo { get { return showCompanyLogo; } set { showCompanyLogo = value; } }
        public SlipStream CompanyLogo { get { return compLogo; } set { compLogo = value; } }
    }
}

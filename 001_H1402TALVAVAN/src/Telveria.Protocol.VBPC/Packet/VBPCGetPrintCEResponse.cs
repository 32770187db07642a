/*
 * Carries printer settings in a reply and moves them to and from a SlipStream in one fixed order.
 * On the wire the order is type, port, colour, paper, portrait flag, network path and logo flag,
 * which differs from the order of the fields. decode and encode must keep that order in step.
 */
using Telveria.Common.IO;

namespace Telveria.Protocol.VBPC
{
    [VBPCType(VBPCType.GetPrintCEResponse)]
    public class VBPCGetPrintCEResponse : VBPCEntity
    {
        private int m_iPrinterType;
        private int m_iColor;
        private int m_iPaperType;
        private int m_iPort;
        private bool m_bPortrait;
        private string m_sNetwork;
        private bool m_bShowCompanyLogo;

        public override string ToString()
        {
            return "CE printer: type " + this.m_iPrinterType + ", port " + this.m_iPort + ", network " + this.m_sNetwork;
        }

        public override bool decode(SlipStream data, ushort protocolID)
        {
            this.m_iPrinterType = data.deserializeInt32();
            // The port comes second on the wire, before colour and paper, unlike the field order
            // above.
            this.m_iPort = data.deserializeInt32();
            this.m_iColor = data.deserializeInt32();
            this.m_iPaperType = data.deserializeInt32();
            this.m_bPortrait = data.deserializeBool();
            // The network path is a serialized string between the two bool flags, so its encoding
            // decides where the logo flag starts.
            this.m_sNetwork = data.deserializeString();
            this.m_bShowCompanyLogo = data.deserializeBool();
            return true;
        }

        public override bool encode(ref SlipStream data, ushort protocolID)
        {
            data.append(this.m_iPrinterType);
            data.append(this.m_iPort);
            data.append(this.m_iColor);
            data.append(this.m_iPaperType);
            data.append(this.m_bPortrait);
            data.append(this.m_sNetwork);
            data.append(this.m_bShowCompanyLogo);
            return true;
        }

        public int PrinterType
        {
            get { return m_iPrinterType; }
            set { m_iPrinterType = value; }
        }

        public int Port
        {
            get { return m_iPort; }
            set { m_iPort = value; }
        }

        public int Color
        {
            get { return m_iColor; }
            set { m_iColor = value; }
        }

        public int PaperType
        {
            get { return m_iPaperType; }
            set { m_iPaperType = value; }
        }

        public bool Portrait
        {
            get { return m_bPortrait; }
            set { m_bPortrait = value; }
        }

        public string NetworkPath
        {
            get { return m_sNetwork; }
            set { m_sNetwork = value; }
        }

        public bool ShowCompanyLogo
        {
            get { return m_bShowCompanyLogo; }
            set { m_bShowCompanyLogo = value; }
        }

    }
}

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
            return null;
        }

        public override bool decode(SlipStream data, ushort protocolID)
        {
            return true;
        }

        public override bool encode(ref SlipStream data, ushort protocolID)
        {
            return true;
        }

        public int PrinterType
        {
            get { return 0; }
            set { }
        }

        public int Port
        {
            get { return 0; }
            set { }
        }

        public int Color
        {
            get { return 0; }
            set { }
        }

        public int PaperType
        {
            get { return 0; }
            set { }
        }

        public bool Portrait
        {
            get { return true; }
            set { }
        }

        public string NetworkPath
        {
            get { return null; }
            set { }
        }

        public bool ShowCompanyLogo
        {
            get { return true; }
            set { }
        }

    }
}

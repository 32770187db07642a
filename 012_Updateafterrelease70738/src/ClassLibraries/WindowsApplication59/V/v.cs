using System;
using System.Collections.Generic;
using System.Xml;
using System.IO;
using System.Windows.Forms;
using System.Runtime.InteropServices;

using Telveria.Transmit;
using Telveria.Capture;
using Telveria.Common.Language;
using Telveria.Global.IO;
using TelveriaCom.BurstModeComms;





using System.IO.Compression;


using Telveria.Common.Printing;
using System.Security.Cryptography;
using System.Runtime.Remoting.Messaging;
using System.Runtime.InteropServices.ComTypes;
//using Telveria.VBus; (declaring that namespace would hide the VBus class of 005 DeviceTasks: unused here)
using Telveria.Global;


using Protocol;
using Protocol.vbMerino.XML.V7;
using Protocol.vbMerino.XML.V6;
using Protocol.vbMerino.XML.V5;
using Protocol.vbMerino.XML.V4;
using Protocol.vbMerino.XML.V3;
using Protocol.vbMerino.XML.V2;
using Protocol.vbMerino.XML.V1;
using Protocol.vbMerino.XML.ERROR_XML;
using Telveria.Common.Defines;

using Protocol.Capture;
using System.Management;
using Telveria.Protocol.VBPC;
using Ionic.Zip;
using VBPC;
using USBIOCOMLib;
using Telveria.Common;
namespace Protocol.vbMerino.XML
{
    public class vbXXMLConverter
    {
        public const string MainVersionSupport = "10.0.0"; //need to be fixed for every big upgrade 
        private const string HighestSupportVersion = "13.4.0";
        public const string MaxVersionSupport = HighestSupportVersion; //need to be fixed for every upgrade 

        private static Telveria.Common.Language.LocalResource localResource = new Telveria.Common.Language.LocalResource(NativeRuntime.Startup2.M99yRIp1IG(29750));

        public static string getAscentVersionSupport(string ascentVersion)
        {
            return null;
        }

        public static string xmlVersionInformation()
        {
            return null;
        }

        public static bool VBXXMLConvert(string fromVersion, string toVersion, string xmlFileName,
                                                                                    out string errMessage)
        {
            errMessage = "";
            return true;
        }

        #region methodForConvert
        private static readonly ConversionModel.ConversionRule[] conversionRules = new ConversionModel.ConversionRule[] {
            new ConversionModel.ConversionRule(NativeRuntime.Startup2.M99yRIp1IG(29812), ForwardRule0, null),
            new ConversionModel.ConversionRule(NativeRuntime.Startup2.M99yRIp1IG(29826), ForwardRule1, ReverseRule1),
            new ConversionModel.ConversionRule(NativeRuntime.Startup2.M99yRIp1IG(29840), ForwardRule2, ReverseRule2),
            new ConversionModel.ConversionRule(NativeRuntime.Startup2.M99yRIp1IG(29854), ForwardRule3, ReverseRule3),
            new ConversionModel.ConversionRule(NativeRuntime.Startup2.M99yRIp1IG(29868), ForwardRule4, ReverseRule4),
            new ConversionModel.ConversionRule(NativeRuntime.Startup2.M99yRIp1IG(29884), ForwardRule5, ReverseRule5),
            new ConversionModel.ConversionRule(NativeRuntime.Startup2.M99yRIp1IG(29900), ForwardRule6, ReverseRule6),
            new ConversionModel.ConversionRule(NativeRuntime.Startup2.M99yRIp1IG(29916), ForwardRule7, ReverseRule7),
            new ConversionModel.ConversionRule(NativeRuntime.Startup2.M99yRIp1IG(29932), ForwardRule8, ReverseRule8),
            new ConversionModel.ConversionRule(NativeRuntime.Startup2.M99yRIp1IG(29948), null, ReverseRule9)
                                                            };
        #endregion

        #region methodAllowConversion
        static int GetRuleIndex(string version)
        {
            return 0;
        }
        static string FormatText(string first, string second)
        {
            return null;
        }
        static void CheckTargetVersion(string toVersion, ref bool success)
        {
        }
        static void WriteDocument(XmlDocument xmlDoc, string fromVersion, string toVersion)
        {
        }
        #endregion

        #region methodVersionMatched
        static string NormalizeVersion(string version)
        {
            return null;
        }
        static string GetVersionPrefix(string version)
        {
            return null;
        }
        #endregion

        #region methodCalls
        static bool ConvertV6Document(XmlDocument xmlDoc, bool isMatched, string versionPrefix, ref string newVersion)
        {
            return true;
        }
        static bool ConvertChannelTypes(XmlDocument xmlDoc, bool isMatched, string versionPrefix, string[] versions, ref string newVersion)
        {
            return true;
        }
        static bool ConvertDocument(XmlDocument xmlDoc, bool isMatched, string versionPrefix, string fromVersion, string toVersion, Telveria.Common.Defines.EventCallBackReturn<string, string> convertFn, ref string newVersion)
        {
            return true;
        }
        #endregion

        #region conversionSteps
        static bool ForwardRule0(string version, ref string result, ref bool success, string target)
        {
            return true;
        }
        static bool ForwardRule1(string version, ref string result, ref bool success, string target)
        {
            return true;
        }
        static bool ForwardRule2(string version, ref string result, ref bool success, string target)
        {
            return true;
        }
        static bool ForwardRule3(string version, ref string result, ref bool success, string target)
        {
            return true;
        }
        static bool ForwardRule4(string version, ref string result, ref bool success, string target)
        {
            return true;
        }
        static bool ForwardRule5(string version, ref string result, ref bool success, string target)
        {
            return true;
        }
        static bool ForwardRule6(string version, ref string result, ref bool success, string target)
        {
            return true;
        }
        static bool ForwardRule7(string version, ref string result, ref bool success, string target)
        {
            return true;
        }
        static bool ForwardRule8(string version, ref string result, ref bool success, string target)
        {
            return true;
        }
        static bool ReverseRule1(string version, ref string result, ref bool success, string target)
        {
            return true;
        }
        static bool ReverseRule2(string version, ref string result, ref bool success, string target)
        {
            return true;
        }
        static bool ReverseRule3(string version, ref string result, ref bool success, string target)
        {
            return true;
        }
        static bool ReverseRule4(string version, ref string result, ref bool success, string target)
        {
            return true;
        }
        static bool ReverseRule5(string version, ref string result, ref bool success, string target)
        {
            return true;
        }
        static bool ReverseRule6(string version, ref string result, ref bool success, string target)
        {
            return true;
        }
        static bool ReverseRule7(string version, ref string result, ref bool success, string target)
        {
            return true;
        }
        static bool ReverseRule8(string version, ref string result, ref bool success, string target)
        {
            return true;
        }
        static bool ReverseRule9(string version, ref string result, ref bool success, string target)
        {
            return true;
        }
        #endregion

        #region file_version
        public static string GetvbXXmlFileVersion(string xmlFileName) // For determining what versions of XML files are. 
        {
            return null;
        }

        public static string GetXmlGeneratedBy(string xmlFileName)
        {
            return null;
        }

        public static string GetvbXXmlFileVersion(Stream xmlFileName) // For determining what versions of XML files are. 
        {
            return null;
        }

        public static string GetvbXXmlVersionHeader(string xmlFileName) // For determining what versions of header of XML is.
        {
            return null;
        }

        public static string GetvbXXmlVersionHeader(Stream xmlFileName) // For determining what versions of header of XML is. 
        {
            return null;
        }
        #endregion

        #region xmlVersionHackFix
        public static void MS_SelectSingleNode_Bug_HackFix()
        {

        }
        #endregion
    }

    #region class vb7XmlValidator
    public class vb7XmlValidator : vbXXMLConverter
    {
        #region Public Function IsValid(string xmlFileName, out string xmlFileProblem)

        public static bool IsValid(string xmlFileName, out string xmlFileProblem)
        {
            xmlFileProblem = "";
            using (FileStream fs = File.OpenRead(xmlFileName))
            {
                return CheckStream(fs, true, false);
            }
        }

        #endregion

        #region Private Function CheckStream(Stream stream, bool showMessageBox, bool isHistory)

        private static bool CheckStream(Stream stream, bool showMessageBox, bool isHistory)
        {
            return true;
        }

        #endregion

        #region CRC
        public static bool StripCRCFromFile(string fileName)
        {


            return true;
        }

        public static bool AddCRCToFile(Stream dataFile)
        {
            return true;
        }

        public static bool AddCRCToFile(string fileName)
        {
            return true;
        }

        public static bool UpdateCRCToFile(Stream dataFile)
        {
            return true;
        }

        public static bool UpdateCRCToFile(string fileName)
        {
            return true;
        }

        public static bool XMLFileCRCCheck(Stream dataFile)
        {
            return true;
        }

        public static bool XMLFileCRCCheck(string fileName)
        {
            return true;
        }
        #endregion

    }
    #endregion

}

namespace ConversionModel
{
    struct ConversionRule
    {
        public string Name;
        public OeNshj8iBNuY7AjXBC.ConversionCallback ForwardHandler;
        public OeNshj8iBNuY7AjXBC.ConversionCallback ReverseHandler;

        public ConversionRule(string name, OeNshj8iBNuY7AjXBC.ConversionCallback forwardHandler, OeNshj8iBNuY7AjXBC.ConversionCallback reverseHandler)
            : this()
        {
        }
    }
}

namespace NetworkInterop
{
    static class IpNetTableNative
    {
        private const int PhysAddrSize = 8;
        private const int ErrorInsufficientBuffer = 122;
        [DllImport("IpHlpApi.dll", EntryPoint = "GetIpNetTable")]
        [return: MarshalAs(UnmanagedType.U4)]
        private static extern int GetIpNetTable(IntPtr pIpNetTable, [MarshalAs(UnmanagedType.U4)] ref int pdwSize, bool bOrder);
        [StructLayout(LayoutKind.Sequential)]
        private struct MibIpNetRow
        {
            [MarshalAs(UnmanagedType.U4)]
            public int Index;
            [MarshalAs(UnmanagedType.U4)]
            public int PhysAddrLen;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = PhysAddrSize)]
            public byte[] PhysAddr;
            [MarshalAs(UnmanagedType.U4)]
            public int Addr;
            [MarshalAs(UnmanagedType.U4)]
            public int Type;
        }
        public static byte[] TransformBytes(byte[] bytes)
        {
            return null;
        }
    }
}
namespace Telveria.Global.IO
{
    public class TempFile : IDisposable
    {
        #region Private Fields

        private static string tempFolder;

        private readonly string fileName;

        private FileStream fileStream;


        private bool doNotClear;

        #endregion

        #region Constructor

        private TempFile()
        {
        }

        #endregion

        #region Public Methods

        public override string ToString()
        {
            return null;
        }

        public static void Setup(string path)
        {
        }

        public TempFile(string name, int roughSize)
        {
            if (!name.ToLower().EndsWith(".tmp"))
                name += ".tmp";

            fileName = Path.Combine(tempFolder, name);

            if (new FileInfo(fileName).Exists)
                new FileInfo(fileName).Delete();

            fileStream = new FileStream(fileName, FileMode.CreateNew, FileAccess.ReadWrite, FileShare.None, 1048576, FileOptions.RandomAccess | FileOptions.DeleteOnClose);
        }
        void IDisposable.Dispose()
        {
        }

        public static void CleanTempFolder()
        {
        }

        #endregion

        #region Public Properties

        public bool DoNotClear
        {
            get { return true; }
            set { }
        }

        public string Filename
        {
            get { return null; }
        }

        public FileStream File
        {
            get { return null; }
        }

        public void Close()
        {
        }

        #endregion
    }
}
namespace Telveria.Printer
{
    public class PrintPortInfo
    {
        public string PrinterName;
        public string IPAddress;
        public int Port;
        public string PortName;
        public string QueueName;

        public PrintPortInfo(string ipAddress, int port, string portName, string queueName)
        {
            IPAddress = ipAddress;
            Port = port;
            PortName = portName;
            QueueName = queueName;
        }
    }
    public class PrinterSystemCalls
    {
        #region Interop

        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
        private struct PortInfoNative
        {
            [MarshalAs(UnmanagedType.LPTStr)]
            public string Name;
        }
        [DllImport("winspool.drv", EntryPoint = "EnumPorts", CharSet = CharSet.Auto)]
        private static extern bool EnumPorts(string pName, int Level, IntPtr pPorts, int cbBuf, out int pcbNeeded, out int pcReturn);
        #endregion

        #region Public Methods

        public static List<PrintPortInfo> GetPortList()
        {
            return null;
        }

        #endregion
    }
}
namespace Telveria.Protocol.ComIF
{
    [ComVisible(true)]
    [Guid("6DB66AC7-9E98-46e7-BE46-DACD88A3FAA9")]
    [ProgId("PortableComms.VBPCVBUSDSPStatusResponseIF")]
    [ClassInterface(ClassInterfaceType.None)]
    public class VBPCVBUSDSPStatusResponseIF : _VBPCVBUSDSPStatusResponse
    {
        #region Data

        private Telveria.Protocol.VBPC.VBPCVBUSDSPStatusResponse response;

        #endregion

        #region _VBPCVBUSDSPStatusResponse Members

        public void setup(Telveria.Protocol.VBPC.VBPCVBUSDSPStatusResponse xdevice)
        {
            response = xdevice;
        }

        public bool DSPSettledReady()
        {
            return response.DSPSettledReady;
        }

        public bool DSPMeasurementReady()
        {
            return response.DSPMeasurementReady;
        }

        public bool DSPAverageReady()
        {
            return response.DSPAverageReady;
        }

        public Telveria.Protocol.VBPC.VBPCDSPStatus VBUSStatus()
        {
            return response.VBUSStatus;
        }

        #endregion
    }
}

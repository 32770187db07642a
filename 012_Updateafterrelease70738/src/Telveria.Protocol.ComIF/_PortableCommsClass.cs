/*
 * Declares the late-bound COM surface of the portable communications object. Its members cover
 * setup and shutdown, connecting and logging in to a unit by serial number, and capability queries
 * that return the response interfaces in this namespace. Others move XML, stream and folder data,
 * exchange raw VBUS bytes, list discovered units and lock COM ports. The rest handle zip, XML
 * version and CRC work and a progress message. The interface is InterfaceIsIDispatch, so clients
 * bind only through DispIds: those numbers and the Guid are the contract, while member order in
 * the source is not.
 */
using System.Runtime.InteropServices;

namespace Telveria.Protocol.ComIF
{
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [ComVisible(true)]
    [Guid("8C767AE4-DAEB-4e24-882B-82A4DB3BB909")]
    public interface _PortableCommsClass
    {
        /// <summary>
        /// setup, shutdown and Version take DispIds 1000 to 1002, apart from the device operations
        /// that are numbered from 1.
        /// </summary>
        [DispId(1000)]
        void setup(string tempPath, bool showCommLog, bool ascentWithSystem1BaseIntergration);

        [DispId(1001)]
        void shutdown();

        [DispId(1002)]
        string Version();

        /// <summary>
        /// Connection, Disconnect, Login and Initialize report their outcome only as a bool,
        /// without detail.
        /// </summary>
        [DispId(1)]
        bool Connection(string SN);

        [DispId(2)]
        bool Disconnect();

        [DispId(3)]
        bool Login();

        [DispId(4)]
        bool Initialize();

        [DispId(5)]
        void Logout();

        [DispId(6)]
        string LastError();

        [DispId(7)]
        bool isConnected();

        [DispId(8)]
        bool isLoggedIn();

        /// <summary>
        /// getvbX takes no argument and has DispId 9, while GetvbX at DispId 91 takes a position;
        /// dispatch callers reach them as separate members.
        /// </summary>
        [DispId(9)]
        vbXIF getvbX();

        [DispId(10)]
        VBPCGetDeviceResponseIF GetDeviceProperties();

        [DispId(11)]
        VBPCGetMeasurementResponseIF GetVBMeasCaps();

        [DispId(12)]
        VBPCGetHardwareResponseIF GetHardwareMeasCaps();

        [DispId(20)]
        bool SendXMLToVB(string FileName);

        [DispId(21)]
        string GetEntity(byte EntityID, uint EntityKey);

        /// <summary>
        /// Both stream writers return a VBPCGetStreamDataResponseIF, which carries header, data and
        /// tach file names as strings; the Update form adds a folderGuid argument.
        /// </summary>
        [DispId(23)]
        VBPCGetStreamDataResponseIF WriteLtwfToFile(string folderName, string streamName);

        [DispId(24)]
        VBPCGetStreamDataResponseIF WriteLtwfToFileUpdate(string folderName, string folderGuid, string streamName);

        [DispId(30)]
        string GetFolderData(int[] FolderIDs);

        [DispId(31)]
        string GetFolders(bool AllFolders, uint FolderID);

        /// <summary>
        /// The byte[] request and result marshal as SAFEARRAYs of bytes for dispatch callers, as
        /// does the int[] of GetFolderData.
        /// </summary>
        [DispId(40)]
        byte[] VBUSWrapper(byte[] VBUSRequest);

        [DispId(41)]
        byte[] VBUSGetDataCommand();

        [DispId(42)]
        bool SwitchCode(int CodeID);

        [DispId(50)]
        bool SendKeyPressToVB(byte ButtonId);

        [DispId(51)]
        byte[] GetScreenshot();

        [DispId(60)]
        bool SyncDateTime();

        [DispId(70)]
        void ProcessBoxShow();

        [DispId(71)]
        void ProcessBoxHide();

        /// <summary>
        /// The Count and Get members from 90 to 95 come in pairs: each Count gives a number of
        /// items and the matching Get takes an int position. At 98 and 99 the lookup is by serial
        /// string.
        /// </summary>
        [DispId(90)]
        int CountvbX();

        [DispId(91)]
        vbXIF GetvbX(int pos);

        [DispId(92)]
        int CountvbOnline();

        [DispId(93)]
        vbOnlineIF GetvbOnline(int pos);

        [DispId(94)]
        int Countvb();

        [DispId(95)]
        vbUnitIF Getvb(int pos);

        [DispId(98)]
        vbXIF GetvbXSN(string SN);

        [DispId(99)]
        vbOnlineIF GetvbOnlineSN(string SN);

        /// <summary>
        /// The Ranger and RangerStation lists follow the same count-and-position pattern, and the
        /// overloads at 154 and 155 look an item up by serial string.
        /// </summary>
        [DispId(150)]
        int CountRangerStation();

        [DispId(151)]
        RangerStationIF GetRangerStation(int pos);

        [DispId(152)]
        int CountRanger();

        [DispId(153)]
        RangerIF GetRanger(int pos);

        [DispId(154)]
        RangerStationIF GetRangerStation(string SN);

        [DispId(155)]
        RangerIF GetRanger(string SN);

        /// <summary>
        /// Each overload of comPortLock, and each of zip below, is a separate dispatch member with
        /// its own DispId.
        /// </summary>
        [DispId(130)]
        bool comPortLock(string portID, string WhoHasItLocked, int mSecTimeWait);

        [DispId(131)]
        bool comPortLock(string portID, string WhoHasItLocked);

        [DispId(132)]
        string comPortLockWhoHas(string portID);

        [DispId(133)]
        bool comPortRelease(string portID);

        [DispId(134)]
        void preformvbUnitCheck();

        [DispId(135)]
        string GetVbXStaticIP();

        [DispId(136)]
        void SetVbXStaticIP(string xml);

        /// <summary>
        /// The three zip overloads add a wildmatch and then a subfolders flag, each returning a
        /// string.
        /// </summary>
        [DispId(100)]
        string zip(string basePath);

        [DispId(101)]
        string zip(string basePath, string wildmatch);

        [DispId(102)]
        string zip(string basePath, string wildmatch, bool subfolders);

        [DispId(110)]
        string unzipFile(string zipFile, string selectedFile);

        [DispId(111)]
        int unzip(string zipFile, string basePath);

        [DispId(120)]
        bool ValidateXml(string fileName);

        /// <summary>
        /// errMessage is an out parameter passed by reference through IDispatch, so a late-bound
        /// caller must supply a variable for it.
        /// </summary>
        [DispId(160)]
        bool Vb7XmlConvert(string fromVersion, string toVersion, string xmlFileName, out string errMessage);

        [DispId(162)]
        string GetVb7XmlFileVersion(string fileName);

        [DispId(163)]
        string vbXxmlVersionInformation();

        [DispId(164)]
        string AscentXmlVersion(string AscentVersion);

        [DispId(165)]
        string GetXmlGeneratedBy(string fileName);

        [DispId(140)]
        bool AddCRCToXmlFile(string fileName);

        [DispId(141)]
        bool CRCCheckOfXMLFile(string fileName);

        [DispId(170)]
        void ShowProcessMessage(string msg, bool showCancel, int max);

        [DispId(171)]
        void HideProcessMessage();

        /// <summary>
        /// Cancelled is read-write, with its getter and setter sharing DispId 172 as propget and
        /// propput.
        /// </summary>
        [DispId(172)]
        bool Cancelled { get; set; }

        [DispId(173)]
        void SetValue(int value);
    }
}

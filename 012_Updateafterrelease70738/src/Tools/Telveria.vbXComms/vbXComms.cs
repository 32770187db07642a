using System;
using System.IO;
using System.Collections.Generic;

using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

using System.Reflection;

using System.Windows.Forms;

using Telveria.Protocol.VBPC;
using Telveria.Protocol.VBPC.Network;

using Telveria.Common;
using Telveria.Common.INI;
using Telveria.Common.UI;

using System.Xml.Schema;

using System.Linq;

using System.Management;

namespace Telveria.Protocol.ComIF
{
	#region vbXComms
	[ClassInterface(ClassInterfaceType.None), Guid("C929AD26-34ED-4ba2-A045-CB92F36DFCD3"), ProgId("vbXComms"), ComVisibleAttribute(true)]
	public class vbXComms : _PortableCommsClass
	{
		VBPCIF setUpRef;

		private string tempStoragePath =""; 
		private string tempZipFolder = "";

		private object processBox = null;

		private ContinuousProgress progressForm = null;

		private vbUnit[] comPorts;
		private VbDevice[] vbX_Devices;
		private vbOnline[] vbOnline_Devices;
		private Ranger[] ranger_Devices;
		private RangerStation[] rangerStation_Devices;

		private bool locationExceptionShown = false;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void setup(Telveria.Protocol.VBPC.Network.VBPCIF xvb)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private bool IsVistaOrHigher(string e)
		{
			return true;
		}

		/// <summary>
		/// Setup the vbXcomms in stand alone mode or in combination with the Ascent System1 software.
		/// </summary>
		/// <param name="tempPath">Absolute path name to temp storage directory.</param>
		/// <param name="showCommLog">Show the vbXCommLog</param>
		/// <param name="ascentWithSystem1BaseIntergration">Indicates if code is runnging with Ascent system1</param>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void setup(string tempPath, bool showCommLog, bool ascentWithSystem1BaseIntergration)
		{
		}

		/// <summary>
		/// Shutsdown the comms interface.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void shutdown()
		{
		}

		/// <summary>
		/// Gets the version info for vbXComm.
		/// </summary>
		/// <returns>Version string</returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public string Version()
		{
			return null;
		}

		/// <summary>
		/// Connects to a specified vbX.
		/// </summary>
		/// <param name="SN">Serial number of vbX.</param>
		/// <returns>True if connection successful.</returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool Connection(string SN)
		{
			return true;
		}

		/// <summary>
		/// Disconnects from any connection.
		/// </summary>
		/// <returns>True if disconnected.</returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool Disconnect()
		{
			return true;
		}

		/// <summary>
		/// Logs into a vbX device.
		/// </summary>
		/// <returns>True if user logged in.</returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool Login()
		{
			return true;
		}

		/// <summary>
		/// Initialize a teset session with the vbX.
		/// </summary>
		/// <returns>True is all ok.</returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool Initialize()
		{
			return true;
		}

		/// <summary>
		/// Logs out of a vbX device.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void Logout()
		{
		}

		/// <summary>
		/// Returns the last error string from interface.
		/// </summary>
		/// <returns>Error string, null or empty if no error.</returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public string LastError()
		{
			return null;
		}

		/// <summary>
		/// True if connected.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool isConnected()
		{
			return true;
		}

		/// <summary>
		/// True if logged in.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool isLoggedIn()
		{
			return true;
		}

		/// <summary>
		/// Returns the Device Proiperties.
		/// </summary>
		/// <returns>Interface Objects</returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public vbXIF getvbX()
		{
			return null;
		}

		/// <summary>
		/// Returns details about the vbX object.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public VBPCGetDeviceResponseIF GetDeviceProperties()
		{
			return null;
		}

		/// <summary>
		/// Returns the information about a measurement module.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public VBPCGetMeasurementResponseIF GetVBMeasCaps()
		{
			return null;
		}

		/// <summary>
		/// Returns the hardware and measurement capabilities of the vbX.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public VBPCGetHardwareResponseIF GetHardwareMeasCaps()
		{
			return null;
		}

		/// <summary>
		/// Sends a XML file (Normal User only in Ascent.exe).
		/// </summary>
		/// <param name="FileName">Filename to upload.</param>
		/// <returns>True if sent.</returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool SendXMLToVB(string FileName)
		{
			return true;
		}

		/// <summary>
		/// Returns a specified entity.
		/// </summary>
		/// <param name="EntityID">Entity type.</param>
		/// <param name="EntityKey">Entity Id</param>
		/// <returns>String containing the entity as XML content.</returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public string GetEntity(byte EntityID, uint EntityKey)
		{
			return null;
		}

		/// <summary>
		/// Decode and writes a LTWF stream to a specified folder in the local database. 
		/// If the folder already exists, then it gets overwritten.
		/// </summary>
		/// <param name="folderName">Name of folder to store.</param>
		/// <param name="streamName">Name of xml file to decode.</param>
		/// <returns>Stream Response object.</returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public VBPCGetStreamDataResponseIF WriteLtwfToFile(string folderName, string streamName)
		{
			return null;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public VBPCGetStreamDataResponseIF WriteLtwfToFileUpdate(string folderName, string folderGuid, string streamName)
		{
			return null;
		}

		/// <summary>
		/// Returns the description of a folder in a DB.
		/// </summary>
		/// <param name="FolderIDs">Array of Folder IDs.</param>
		/// <returns>List of Folder details.</returns>
		/// <remarks>e.g. response[i] where i is the position of the folder in the array</remarks>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public string GetFolderData(int[] FolderIDs)
		{
			return null;
		}

		/// <summary>
		/// Returns the list of folders contained in a DB, starting from the given folder.
		/// </summary>
		/// <param name="AllFolders">If true then all folders are return, if False, 
		/// then only the direct sub-sirectories of the require folder are returned.</param>
		/// <param name="FolderID">ID if require folder.</param>
		/// <returns>Folder list.</returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public string GetFolders(bool AllFolders, uint FolderID)
		{
			return null;
		}

		/// <summary>
		/// Calls the vbus to pass a request to the vbX.
		/// </summary>
		/// <param name="VBUSRequest">VBUS request as a buffer.</param>
		/// <returns>VBUS response as a buffer.</returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public byte[] VBUSWrapper(byte[] VBUSRequest)
		{
			return null;
		}

		/// <summary>
		/// Gets all data held on VB after a vbus burst. (Added for AVLD-130).
		/// </summary>
		/// <returns>All data on VB as ZIP file.</returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public byte[] VBUSGetDataCommand()
		{
			return null;
		}

		/// <summary>
		/// Switches the firmware code on the vbX.
		/// </summary>
		/// <param name="CodeID">ID of code as defined in firmware.</param>
		/// <returns>True if switched.</returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool SwitchCode(int CodeID)
		{
			return true;
		}

		/// <summary>
		/// Returns the current configured code/IO status of the vbX.
		/// </summary>
		/// <returns>Return the model ID and IO status.</returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public VBPCVBUSDSPStatusResponseIF VBUSDSPStatus()
		{
			return null;
		}

		/// <summary>
		/// Sends a key press from the vbX.
		/// </summary>
		/// <param name="ButtonId">Button ID = 0 to 3.</param>
		/// <returns>True if sent.</returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool SendKeyPressToVB(byte ButtonId)
		{
			return true;
		}

		/// <summary>
		/// Returns a screen shot.
		/// </summary>
		/// <returns>Buffer containing image.</returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public byte[] GetScreenshot()
		{
			return null;
		}

		/// <summary>
		/// Syncs the date and time.
		/// </summary>
		/// <returns>True if sent.</returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool SyncDateTime()
		{
			return true;
		}
		
		/// <summary>
		/// Shows the process box.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void ProcessBoxShow()
		{
		}

		/// <summary>
		/// Hides the process box.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void ProcessBoxHide()
		{
		}

		/// <summary>
		/// Returns the count of found vbXs.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public int CountvbX()
		{
			return 0;
		}

		/// <summary>
		/// Returns a the objects for the vbX
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public vbXIF GetvbX(int pos)
		{
			return null;
		}

		/// <summary>
		/// Rreturns the count of found vbOnlines
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public int CountvbOnline()
		{
			return 0;
		}

		/// <summary>
		/// Returns the objects for a vbOnline
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public vbOnlineIF GetvbOnline(int pos)
		{
			return null;
		}

		/// <summary>
		/// Countsa all vb units.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public int Countvb()
		{
			return 0;
		}

		/// <summary>
		/// Gets the object interface for position i.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public vbUnitIF Getvb(int pos)
		{
			return null;
		}

		/// <summary>
		/// Returns the object interface for a vbX with a given Serial Number.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public vbXIF GetvbXSN(string SN)
		{
			return null;
		}

		/// <summary>
		/// Returns the Object interface to a vbOnline
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public vbOnlineIF GetvbOnlineSN(string SN)
		{
			return null;
		}

		/// <summary>
		/// Countgs the rangerstations
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public int CountRangerStation()
		{
			return 0;
		}

		/// <summary>
		/// Gets the i'th rangerstation
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public RangerStationIF GetRangerStation(int pos)
		{
			return null;
		}

		/// <summary>
		/// Counts the rangers undr rangerstations
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public int CountRanger()
		{
			return 0;
		}

		/// <summary>
		/// Returns the i'th ranger.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public RangerIF GetRanger(int pos)
		{
			return null;
		}

		/// <summary>
		/// Gets a specific rangerstation
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public RangerStationIF GetRangerStation(string SN)
		{
			return null;
		}

		/// <summary>
		/// Gets a specific ranger
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public RangerIF GetRanger(string SN)
		{
			return null;
		}

		/// <summary>
		/// Locks a com port for usage.
		/// </summary>
		/// <param name="portID">ID string or portable comms port</param>
		/// <param name="WhoHasItLocked">Caller tryinfg to lock</param>
		/// <param name="mSecTimeWait">WHat time to wait for the lock to release before contining</param>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool comPortLock(string portID, string WhoHasItLocked, int mSecTimeWait)
		{
			return true;
		}

		/// <summary>
		/// Locks a com port for usage.
		/// </summary>
		/// <param name="portID">ID string or portable comms port</param>
		/// <param name="WhoHasItLocked">Caller tryinfg to lock</param>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool comPortLock(string portID, string WhoHasItLocked)
		{
			return true;
		}
	

		/// <summary>
		/// TEsts if a specified port is locked.
		/// </summary>
		/// <returns>Returns who has locked it. Or null if unlocked</returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public string comPortLockWhoHas(String portID)
		{
			return null;
		}

		/// <summary>
		/// Unlocks a specified port
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool comPortRelease(string portID)
		{
			return true;
		}

		/// <summary>
		/// enumerates all inetrfces for system resources
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void preformvbUnitCheck() { }

		#region HELPERS

		[MethodImpl(MethodImplOptions.NoInlining)]
		public string GetVbXStaticIP()
		{
			return null;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void SetVbXStaticIP(string xml)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private List<string> GetNodesValues(MyXmlNode e)
		{
			return null;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public string zip(string basePath)
		{
			return null;
		}

		/// <returns>absolute path to zip file or null if failed</returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public string zip(string basePath, string wildmatch)
		{
			return null;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public string zip(string basePath, string wildmatch, bool subfolders)
		{
			return null;
		}

		/// <summary>
		/// Unzips a specific file into temp location
		/// </summary>
		/// <param name="zipFile">Absolute path to file</param>
		/// <param name="selectedFile">Internal file to extract</param>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public string unzipFile(string zipFile, string selectedFile)
		{
			return null;
		}

		/// <summary>
		/// Unzips all files into the specific base path.
		/// </summary>
		/// <param name="zipFile">Absolute path to zip file</param>
		/// <param name="basePath">Absolute path to base folder for unziped files</param>
		/// <returns>Number of unziped files</returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public int unzip(string zipFile, string basePath)
		{
			return 0;
		}

		/// <summary>
		/// Does a validation check on xml.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool ValidateXml(string fileName)
		{
			return true;
		}

		/// <summary>
		/// Returns Ascent xml version information
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public string AscentXmlVersion(string AscentVersion)
		{
			return null;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public string vbXxmlVersionInformation()
		{
			return null;
		}

		/// <summary>
		/// Converts to and from vb7 xml version
		/// </summary>
		/// <returns>Returns false if xml conversion fails</returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool Vb7XmlConvert(string fromVersion, string toVersion, string xmlFileName, out string errMessage)
		{
			errMessage = null;

			// Version not available so return false and then user transfers xml to PDT
			// to set PDT proper OID and xml version information
			return false;
		}

		/// <summary>
		/// Returns vb7 xml file version information
		/// </summary>
		/// <returns>Returns vb7 xml version information or NULL if version information is not available</returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public string GetVb7XmlFileVersion(string fileName)
		{
			return null;
		}

		/// <summary>
		/// Gets information about who has generated xml file in vb7.
		/// </summary>
		/// <returns>Version information when xml was saved or NULL if information is not available</returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public string GetXmlGeneratedBy(string fileName)
		{
			return null;
		}

		/// <summary>
		/// Add CRC to vb7 xml file
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool AddCRCToXmlFile(string fileName)
		{
			return true;
		}

		/// <summary>
		/// CRC check for vb7 xml file
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool CRCCheckOfXMLFile(string fileName)
		{
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void ShowProcessMessage(string msg, bool showCancel, int max)
		{
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void HideProcessMessage()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void CancelProgressMessage()
		{
		}

		public bool Cancelled
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get 
			{
				return true;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set 
			{
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void SetValue(int value)
		{
		}

		#endregion
	}
	#endregion

	#region interface Object vbX
	[ClassInterface(ClassInterfaceType.None), Guid("250547ED-944C-4897-B5AC-ACB7CDC946F7"), ComVisibleAttribute(true)]
	public class RangerIF : _Ranger
	{
		private Ranger myRangerDevice = null;
	
		/// <summary>
		/// Sort of the constructor
		/// </summary>
		/// <param name="xRangerInfo"></param>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void setup(Ranger xRangerInfo)
		{
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public int Connected () { return 0; }
		[MethodImpl(MethodImplOptions.NoInlining)]
		public string Vendor () { return null; }
		[MethodImpl(MethodImplOptions.NoInlining)]
		public string SN () { return null; }
		[MethodImpl(MethodImplOptions.NoInlining)]
		public string FirmVersion () { return null; }
		[MethodImpl(MethodImplOptions.NoInlining)]
		public string VersionDate () { return null; }
		[MethodImpl(MethodImplOptions.NoInlining)]
		public string HWVersion () { return null; }
		[MethodImpl(MethodImplOptions.NoInlining)]
		public int PacketVersion () { return 0; }
		[MethodImpl(MethodImplOptions.NoInlining)]
		public int VBUSVersion () { return 0; }
		[MethodImpl(MethodImplOptions.NoInlining)]
		public VBPCIpAddressIF[] Network () { return null; }
		[MethodImpl(MethodImplOptions.NoInlining)]
		public int ConnectedNetwork () { return 0; }
		[MethodImpl(MethodImplOptions.NoInlining)]
		public string IP () { return null; }
		[MethodImpl(MethodImplOptions.NoInlining)]
		public int Port () { return 0; }
		[MethodImpl(MethodImplOptions.NoInlining)]
		public string Module () { return null; }
		[MethodImpl(MethodImplOptions.NoInlining)]
		public byte TestStatus () { return 0; }
		[MethodImpl(MethodImplOptions.NoInlining)]
		public string LinkToStation () { return null; }
		[MethodImpl(MethodImplOptions.NoInlining)]
		public int ZigbeeNetworkAddress () { return 0; }
	}

	[ClassInterface(ClassInterfaceType.None), Guid("8421E29B-A4FC-4f7a-9EC1-D2BA2ACA4E19"), ComVisibleAttribute(true)]
	public class RangerStationIF : _RangerStation
	{
		private RangerStation myStationDevice = null;
		
		/// <summary>
		/// Sort of the constructor
		/// </summary>
		/// <param name="xRangerStationInfo"></param>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void setup(RangerStation xRangerStationInfo)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public int Connected () { return 0; }
		[MethodImpl(MethodImplOptions.NoInlining)]
		public string Vendor () { return null; }
		[MethodImpl(MethodImplOptions.NoInlining)]
		public string SN () { return null; }
		[MethodImpl(MethodImplOptions.NoInlining)]
		public string FirmVersion () { return null; }
		[MethodImpl(MethodImplOptions.NoInlining)]
		public string VersionDate () { return null; }
		[MethodImpl(MethodImplOptions.NoInlining)]
		public string HWVersion () { return null; }
		[MethodImpl(MethodImplOptions.NoInlining)]
		public int PacketVersion () { return 0; }
		[MethodImpl(MethodImplOptions.NoInlining)]
		public int VBUSVersion () { return 0; }
		[MethodImpl(MethodImplOptions.NoInlining)]
		public VBPCIpAddressIF[] Network () { return null; }
		[MethodImpl(MethodImplOptions.NoInlining)]
		public int ConnectedNetwork () { return 0; }
		[MethodImpl(MethodImplOptions.NoInlining)]
		public string IP () { return null; }
		[MethodImpl(MethodImplOptions.NoInlining)]
		public int Port () { return 0; }
		[MethodImpl(MethodImplOptions.NoInlining)]
		public string Module () { return null; }
		[MethodImpl(MethodImplOptions.NoInlining)]
		public byte TestStatus () { return 0; }
	}

	[ClassInterface(ClassInterfaceType.None), Guid("5D9DEA22-7634-411b-9034-34793DDA9626"), ComVisibleAttribute(true)]
	public class vbOnlineIF : _vbOnline
	{
		private vbOnline myVbOnlineDevice = null;
		
		/// <summary>
		/// Sort of the constructor
		/// </summary>
		/// <param name="xvbOnlineInfo"></param>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void setup(vbOnline xvbOnlineInfo)
		{
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public int Connected() { return 0; }
		[MethodImpl(MethodImplOptions.NoInlining)]
		public string Vendor () { return null; }
		[MethodImpl(MethodImplOptions.NoInlining)]
		public string SN () { return null; }
		[MethodImpl(MethodImplOptions.NoInlining)]
		public string FirmVersion () { return null; }
		[MethodImpl(MethodImplOptions.NoInlining)]
		public string VersionDate () { return null; }
		[MethodImpl(MethodImplOptions.NoInlining)]
		public string HWVersion () { return null; }
		[MethodImpl(MethodImplOptions.NoInlining)]
		public int PacketVersion () { return 0; }
		[MethodImpl(MethodImplOptions.NoInlining)]
		public int VBUSVersion () { return 0; }
		[MethodImpl(MethodImplOptions.NoInlining)]
		public VBPCIpAddressIF[] Network () { return null; }
		[MethodImpl(MethodImplOptions.NoInlining)]
		public int ConnectedNetwork () { return 0; }
		[MethodImpl(MethodImplOptions.NoInlining)]
		public string IP () { return null; }
		[MethodImpl(MethodImplOptions.NoInlining)]
		public int Port () { return 0; }
		[MethodImpl(MethodImplOptions.NoInlining)]
		public string Module () { return null; }
		[MethodImpl(MethodImplOptions.NoInlining)]
		public byte TestStatus () { return 0; }
	}
	#region vbXGetDeviceResponse
	[ClassInterface(ClassInterfaceType.None), Guid("434A1903-1F04-47e3-9388-0899A29E69A1"), ProgId("PortableComms.VBPCGetDeviceResponseIF"), ComVisibleAttribute(true)]
	public class VBPCGetDeviceResponseIF : _VBPCGetDeviceResponse
	{
		private VBPCGetDeviceResponse deviceInfo = null;

		/// <summary>
		/// Sort of the constructor
		/// </summary>
		/// <param name="xdevice"></param>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void setup(VBPCGetDeviceResponse xdevice)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public byte VBProtocol () { return (byte) 0; }
		[MethodImpl(MethodImplOptions.NoInlining)]
		public string Vendor () { return null; }
		[MethodImpl(MethodImplOptions.NoInlining)]
		public uint Serial() { return 0; }	
		[MethodImpl(MethodImplOptions.NoInlining)]
		public string vbName () { return null; }
		[MethodImpl(MethodImplOptions.NoInlining)]
		public string Date () { return null; }
		[MethodImpl(MethodImplOptions.NoInlining)]
		public byte[] OSVersion () { return null; }
		[MethodImpl(MethodImplOptions.NoInlining)]
		public byte[] SWVersion () { return null; }
		[MethodImpl(MethodImplOptions.NoInlining)]
		public byte DBVersion () { return (byte) 0; }
		[MethodImpl(MethodImplOptions.NoInlining)]
		public string VersionDate () { return null; }
		[MethodImpl(MethodImplOptions.NoInlining)]
		public byte HWVersion () { return (byte) 0; }	
		[MethodImpl(MethodImplOptions.NoInlining)]
		public ushort VBUSVersion () { return 0; }	
		[MethodImpl(MethodImplOptions.NoInlining)]
		public int CountIPAddress () { return 0; }
		[MethodImpl(MethodImplOptions.NoInlining)]
		public VBPCIpAddressIF getIPAddress (int pos) { return null; }
	}
	#endregion
	#endregion
}

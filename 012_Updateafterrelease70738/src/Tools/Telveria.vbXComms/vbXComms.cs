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
using ContinuousProgress = Telveria.Common.UI.ContinuousProgress;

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

		private bool cancelled = false;
		private VBPCConnectionType connectionType = VBPCConnectionType.Ascent;
		private static readonly Dictionary<string, string> portLocks = new Dictionary<string, string>();

		// the connection; made by setup
		private VBPCIF Ref
		{
			get
			{
				if (setUpRef == null) throw new InvalidOperationException("vbXComms: call setup first");
				return setUpRef;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void setup(Telveria.Protocol.VBPC.Network.VBPCIF xvb)
		{
			setUpRef = xvb;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private bool IsVistaOrHigher(string e)
		{
			// e: the OS version as "major.minor"; Vista is 6.0
			Version version;
			if (e == null || !System.Version.TryParse(e, out version)) version = Environment.OSVersion.Version;
			return version.Major >= 6;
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
			tempStoragePath = tempPath;
			tempZipFolder = Path.Combine(tempPath, "zip");
			Directory.CreateDirectory(tempStoragePath);
			Directory.CreateDirectory(tempZipFolder);
			Telveria.Global.IO.TempFile.Setup(tempStoragePath);
			connectionType = ascentWithSystem1BaseIntergration ? VBPCConnectionType.AscentSystem1 : VBPCConnectionType.Ascent;
			if (setUpRef == null) setUpRef = new VBPCIF();
			setUpRef.ConnectionType = connectionType;
		}

		/// <summary>
		/// Shutsdown the comms interface.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void shutdown()
		{
			ProcessBoxHide();
			if (setUpRef != null) setUpRef.Dispose();
			setUpRef = null;
		}

		/// <summary>
		/// Gets the version info for vbXComm.
		/// </summary>
		/// <returns>Version string</returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public string Version()
		{
			return Assembly.GetExecutingAssembly().GetName().Version.ToString();
		}

		/// <summary>
		/// Connects to a specified vbX.
		/// </summary>
		/// <param name="SN">Serial number of vbX.</param>
		/// <returns>True if connection successful.</returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool Connection(string SN)
		{
			return Ref.connect(SN);
		}

		/// <summary>
		/// Disconnects from any connection.
		/// </summary>
		/// <returns>True if disconnected.</returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool Disconnect()
		{
			Ref.disconnect();
			return !Ref.isConnected;
		}

		/// <summary>
		/// Logs into a vbX device.
		/// </summary>
		/// <returns>True if user logged in.</returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool Login()
		{
			return Ref.Login();
		}

		/// <summary>
		/// Initialize a teset session with the vbX.
		/// </summary>
		/// <returns>True is all ok.</returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool Initialize()
		{
			return Ref.Initialize();
		}

		/// <summary>
		/// Logs out of a vbX device.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void Logout()
		{
			Ref.Logout();
		}

		/// <summary>
		/// Returns the last error string from interface.
		/// </summary>
		/// <returns>Error string, null or empty if no error.</returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public string LastError()
		{
			return Ref.LastError;
		}

		/// <summary>
		/// True if connected.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool isConnected()
		{
			return Ref.isConnected;
		}

		/// <summary>
		/// True if logged in.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool isLoggedIn()
		{
			return Ref.isLoggedIn;
		}

		/// <summary>
		/// Returns the Device Proiperties.
		/// </summary>
		/// <returns>Interface Objects</returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public vbXIF getvbX()
		{
			VbDevice device = Ref.ConnectedVB as VbDevice;
			if (device == null) return null;
			vbXIF vbx = new vbXIF();
			vbx.setup(device);
			return vbx;
		}

		/// <summary>
		/// Returns details about the vbX object.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public VBPCGetDeviceResponseIF GetDeviceProperties()
		{
			VBPCGetDeviceResponse device = Ref.GetDeviceProperties();
			if (device == null) return null;
			VBPCGetDeviceResponseIF result = new VBPCGetDeviceResponseIF();
			result.setup(device);
			return result;
		}

		/// <summary>
		/// Returns the information about a measurement module.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public VBPCGetMeasurementResponseIF GetVBMeasCaps()
		{
			VBPCGetMeasurementResponse measure = Ref.GetMeasurement();
			if (measure == null) return null;
			VBPCGetMeasurementResponseIF result = new VBPCGetMeasurementResponseIF();
			result.setup(measure);
			return result;
		}

		/// <summary>
		/// Returns the hardware and measurement capabilities of the vbX.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public VBPCGetHardwareResponseIF GetHardwareMeasCaps()
		{
			VBPCGetHardwareResponse hardware = Ref.GetHardware();
			if (hardware == null) return null;
			VBPCGetHardwareResponseIF result = new VBPCGetHardwareResponseIF();
			result.setup(hardware);
			return result;
		}

		/// <summary>
		/// Sends a XML file (Normal User only in Ascent.exe).
		/// </summary>
		/// <param name="FileName">Filename to upload.</param>
		/// <returns>True if sent.</returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool SendXMLToVB(string FileName)
		{
			return Ref.SendXML(File.ReadAllText(FileName));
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
			return Ref.GetEntity((EntityCode)EntityID, EntityKey, null);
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
			return WriteLtwfToFileUpdate(folderName, null, streamName);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public VBPCGetStreamDataResponseIF WriteLtwfToFileUpdate(string folderName, string folderGuid, string streamName)
		{
			VBPCGetStreamDataResponse stream = Ref.GetStreamData(folderName, folderGuid, streamName);
			if (stream == null) return null;

			// the folder's files are written under the temp storage, replacing those of an earlier transfer
			string folder = Path.Combine(tempStoragePath, MyXmlNode.LabelToXML(folderName));
			if (Directory.Exists(folder)) Directory.Delete(folder, true);
			Directory.CreateDirectory(folder);
			string name = Path.GetFileNameWithoutExtension(streamName);
			VBPCGetStreamDataResponseIF result = new VBPCGetStreamDataResponseIF();
			result.setup(stream);
			result.WriteFiles(Path.Combine(folder, name));
			return result;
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
			return Ref.GetGroup(GroupCode.Folder, FolderIDs);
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
			return Ref.GetEntity(EntityCode.Folder, FolderID, AllFolders ? new EntityCode[] { EntityCode.Folder } : null);
		}

		/// <summary>
		/// Calls the vbus to pass a request to the vbX.
		/// </summary>
		/// <param name="VBUSRequest">VBUS request as a buffer.</param>
		/// <returns>VBUS response as a buffer.</returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public byte[] VBUSWrapper(byte[] VBUSRequest)
		{
			return Ref.VBUSWrapper(VBUSRequest);
		}

		/// <summary>
		/// Gets all data held on VB after a vbus burst. (Added for AVLD-130).
		/// </summary>
		/// <returns>All data on VB as ZIP file.</returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public byte[] VBUSGetDataCommand()
		{
			return Ref.GetStatData();
		}

		/// <summary>
		/// Switches the firmware code on the vbX.
		/// </summary>
		/// <param name="CodeID">ID of code as defined in firmware.</param>
		/// <returns>True if switched.</returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool SwitchCode(int CodeID)
		{
			// the DSP restarts on the code of that ID
			return Ref.ExtendedCommand(vbXExtendedCmd.RebootDSP, BitConverter.GetBytes(CodeID)) != null;
		}

		/// <summary>
		/// Returns the current configured code/IO status of the vbX.
		/// </summary>
		/// <returns>Return the model ID and IO status.</returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public VBPCVBUSDSPStatusResponseIF VBUSDSPStatus()
		{
			VBPCVBUSDSPStatusResponse status = Ref.VBUSDSPStatus();
			if (status == null) return null;
			VBPCVBUSDSPStatusResponseIF result = new VBPCVBUSDSPStatusResponseIF();
			result.setup(status);
			return result;
		}

		/// <summary>
		/// Sends a key press from the vbX.
		/// </summary>
		/// <param name="ButtonId">Button ID = 0 to 3.</param>
		/// <returns>True if sent.</returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool SendKeyPressToVB(byte ButtonId)
		{
			return Ref.KeyPress((vb_Button_ID)ButtonId);
		}

		/// <summary>
		/// Returns a screen shot.
		/// </summary>
		/// <returns>Buffer containing image.</returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public byte[] GetScreenshot()
		{
			return Ref.ScreenShot();
		}

		/// <summary>
		/// Syncs the date and time.
		/// </summary>
		/// <returns>True if sent.</returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool SyncDateTime()
		{
			return Ref.SyncTime();
		}
		
		/// <summary>
		/// Shows the process box.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void ProcessBoxShow()
		{
			ShowProcessMessage("Communicating with the vbX", false, 0);
		}

		/// <summary>
		/// Hides the process box.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void ProcessBoxHide()
		{
			HideProcessMessage();
		}

		/// <summary>
		/// Returns the count of found vbXs.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public int CountvbX()
		{
			preformvbUnitCheck();
			return vbX_Devices.Length;
		}

		/// <summary>
		/// Returns a the objects for the vbX
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public vbXIF GetvbX(int pos)
		{
			if (vbX_Devices == null) preformvbUnitCheck();
			if (pos < 0 || pos >= vbX_Devices.Length) return null;
			vbXIF result = new vbXIF();
			result.setup(vbX_Devices[pos]);
			return result;
		}

		/// <summary>
		/// Rreturns the count of found vbOnlines
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public int CountvbOnline()
		{
			preformvbUnitCheck();
			return vbOnline_Devices.Length;
		}

		/// <summary>
		/// Returns the objects for a vbOnline
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public vbOnlineIF GetvbOnline(int pos)
		{
			if (vbOnline_Devices == null) preformvbUnitCheck();
			if (pos < 0 || pos >= vbOnline_Devices.Length) return null;
			vbOnlineIF result = new vbOnlineIF();
			result.setup(vbOnline_Devices[pos]);
			return result;
		}

		/// <summary>
		/// Countsa all vb units.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public int Countvb()
		{
			preformvbUnitCheck();
			return comPorts.Length;
		}

		/// <summary>
		/// Gets the object interface for position i.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public vbUnitIF Getvb(int pos)
		{
			if (comPorts == null) preformvbUnitCheck();
			if (pos < 0 || pos >= comPorts.Length) return null;
			vbUnitIF result = new vbUnitIF();
			result.setup(comPorts[pos]);
			return result;
		}

		/// <summary>
		/// Returns the object interface for a vbX with a given Serial Number.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public vbXIF GetvbXSN(string SN)
		{
			VbDevice device = VBPCBroadcastIF.Get(SN) as VbDevice;
			if (device == null) return null;
			vbXIF result = new vbXIF();
			result.setup(device);
			return result;
		}

		/// <summary>
		/// Returns the Object interface to a vbOnline
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public vbOnlineIF GetvbOnlineSN(string SN)
		{
			vbOnline device = VBPCBroadcastIF.Get(SN) as vbOnline;
			if (device == null) return null;
			vbOnlineIF result = new vbOnlineIF();
			result.setup(device);
			return result;
		}

		/// <summary>
		/// Countgs the rangerstations
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public int CountRangerStation()
		{
			preformvbUnitCheck();
			return rangerStation_Devices.Length;
		}

		/// <summary>
		/// Gets the i'th rangerstation
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public RangerStationIF GetRangerStation(int pos)
		{
			if (rangerStation_Devices == null) preformvbUnitCheck();
			if (pos < 0 || pos >= rangerStation_Devices.Length) return null;
			RangerStationIF result = new RangerStationIF();
			result.setup(rangerStation_Devices[pos]);
			return result;
		}

		/// <summary>
		/// Counts the rangers undr rangerstations
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public int CountRanger()
		{
			preformvbUnitCheck();
			return ranger_Devices.Length;
		}

		/// <summary>
		/// Returns the i'th ranger.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public RangerIF GetRanger(int pos)
		{
			if (ranger_Devices == null) preformvbUnitCheck();
			if (pos < 0 || pos >= ranger_Devices.Length) return null;
			RangerIF result = new RangerIF();
			result.setup(ranger_Devices[pos]);
			return result;
		}

		/// <summary>
		/// Gets a specific rangerstation
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public RangerStationIF GetRangerStation(string SN)
		{
			RangerStation device = VBPCBroadcastIF.Get(SN) as RangerStation;
			if (device == null) return null;
			RangerStationIF result = new RangerStationIF();
			result.setup(device);
			return result;
		}

		/// <summary>
		/// Gets a specific ranger
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public RangerIF GetRanger(string SN)
		{
			Ranger device = VBPCBroadcastIF.Get(SN) as Ranger;
			if (device == null) return null;
			RangerIF result = new RangerIF();
			result.setup(device);
			return result;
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
			DateTime end = DateTime.Now.AddMilliseconds(mSecTimeWait);
			lock (portLocks)
			{
				while (true)
				{
					string who;
					if (!portLocks.TryGetValue(portID, out who) || who == WhoHasItLocked)
					{
						portLocks[portID] = WhoHasItLocked;
						return true;
					}
					TimeSpan left = end - DateTime.Now;
					if (left <= TimeSpan.Zero) return false;
					System.Threading.Monitor.Wait(portLocks, left);
				}
			}
		}

		/// <summary>
		/// Locks a com port for usage.
		/// </summary>
		/// <param name="portID">ID string or portable comms port</param>
		/// <param name="WhoHasItLocked">Caller tryinfg to lock</param>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool comPortLock(string portID, string WhoHasItLocked)
		{
			return comPortLock(portID, WhoHasItLocked, 0);
		}
	

		/// <summary>
		/// TEsts if a specified port is locked.
		/// </summary>
		/// <returns>Returns who has locked it. Or null if unlocked</returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public string comPortLockWhoHas(String portID)
		{
			string who;
			lock (portLocks) return portLocks.TryGetValue(portID, out who) ? who : null;
		}

		/// <summary>
		/// Unlocks a specified port
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool comPortRelease(string portID)
		{
			lock (portLocks)
			{
				bool released = portLocks.Remove(portID);
				System.Threading.Monitor.PulseAll(portLocks);
				return released;
			}
		}

		/// <summary>
		/// enumerates all inetrfces for system resources
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void preformvbUnitCheck()
		{
			VBPCBroadcastIF.PreformvbUnitCheckAndWait();
			comPorts = VBPCBroadcastIF.vbUnitList;
			vbX_Devices = Array.ConvertAll(VBPCBroadcastIF.vbXList, delegate(vbX unit) { return unit as VbDevice; });
			vbOnline_Devices = VBPCBroadcastIF.vbOnlineList;
			rangerStation_Devices = VBPCBroadcastIF.RangerStationList;
			ranger_Devices = VBPCBroadcastIF.RangerList;
		}

		#region HELPERS

		[MethodImpl(MethodImplOptions.NoInlining)]
		public string GetVbXStaticIP()
		{
			// <StaticIP><Adaptor><Name/><IP/><NetMask/><Gateway/><DHCP/></Adaptor>...</StaticIP>
			vbUnit unit = Ref.ConnectedVB;
			if (unit == null) return null;
			XmlIni ini = new XmlIni(null, "StaticIP");
			foreach (Telveria.Common.Defines.VBPCIpAddress ip in unit.Network)
			{
				MyXmlNode adaptor = ini.Add(new MyXmlNode("Adaptor"));
				adaptor.Add("Name", ip.AdaptorName);
				adaptor.Add("IP", ip.IPAddress);
				adaptor.Add("NetMask", Telveria.Common.Defines.VBPCIpAddress.ConvertIpAddress(ip.NetMask));
				adaptor.Add("Gateway", Telveria.Common.Defines.VBPCIpAddress.ConvertIpAddress(ip.Gateway));
				adaptor.Add("DHCP", ip.Dhcp ? "1" : "0");
			}
			return ini.XmlString(false);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void SetVbXStaticIP(string xml)
		{
			vbX unit = Ref.ConnectedVB as vbX;
			if (unit == null) return;
			XmlIni ini = new XmlIni(new MemoryStream(System.Text.Encoding.UTF8.GetBytes(xml)), "StaticIP");
			List<Telveria.Common.Defines.VBPCIpAddress> list = new List<Telveria.Common.Defines.VBPCIpAddress>();
			foreach (MyXmlNode adaptor in ini.GetNodes("Adaptor"))
			{
				// Name, IP, NetMask, Gateway, DHCP
				List<string> values = GetNodesValues(adaptor);
				Telveria.Common.Defines.VBPCIpAddress ip = new Telveria.Common.Defines.VBPCIpAddress();
				ip.AdaptorName = values[0];
				ip.IPAddress = values[1];
				ip.NetMask = Telveria.Common.Defines.VBPCIpAddress.ConvertIpAddress(values[2]);
				ip.Gateway = Telveria.Common.Defines.VBPCIpAddress.ConvertIpAddress(values[3]);
				ip.Dhcp = values[4] == "1";
				list.Add(ip);
			}
			if (!Ref.isLoggedIn) Ref.Login();
			Ref.SetProperties(unit.vbName, list.ToArray());
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private List<string> GetNodesValues(MyXmlNode e)
		{
			return e.Nodes.ConvertAll(delegate(MyXmlNode node) { return node.Value; });
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public string zip(string basePath)
		{
			return zip(basePath, "*.*", true);
		}

		/// <returns>absolute path to zip file or null if failed</returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public string zip(string basePath, string wildmatch)
		{
			return zip(basePath, wildmatch, false);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public string zip(string basePath, string wildmatch, bool subfolders)
		{
			try
			{
				string zipName = Path.Combine(tempZipFolder, Path.GetFileName(basePath.TrimEnd(Path.DirectorySeparatorChar)) + ".zip");
				if (File.Exists(zipName)) File.Delete(zipName);
				using (Ionic.Zip.ZipFile zip = new Ionic.Zip.ZipFile())
				{
					foreach (string file in Directory.GetFiles(basePath, wildmatch, subfolders ? SearchOption.AllDirectories : SearchOption.TopDirectoryOnly))
					{
						string folder = Path.GetDirectoryName(file.Substring(basePath.TrimEnd(Path.DirectorySeparatorChar).Length + 1));
						zip.AddFile(file, folder);
					}
					zip.Save(zipName);
				}
				return zipName;
			}
			catch (Exception)
			{
				return null;
			}
		}

		/// <summary>
		/// Unzips a specific file into temp location
		/// </summary>
		/// <param name="zipFile">Absolute path to file</param>
		/// <param name="selectedFile">Internal file to extract</param>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public string unzipFile(string zipFile, string selectedFile)
		{
			using (Ionic.Zip.ZipFile zip = Ionic.Zip.ZipFile.Read(zipFile))
			{
				Ionic.Zip.ZipEntry entry = zip[selectedFile];
				if (entry == null) return null;
				entry.Extract(tempStoragePath, Ionic.Zip.ExtractExistingFileAction.OverwriteSilently);
				return Path.Combine(tempStoragePath, entry.FileName);
			}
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
			using (Ionic.Zip.ZipFile zip = Ionic.Zip.ZipFile.Read(zipFile))
			{
				int count = 0;
				foreach (Ionic.Zip.ZipEntry entry in zip)
				{
					entry.Extract(basePath, Ionic.Zip.ExtractExistingFileAction.OverwriteSilently);
					if (!entry.IsDirectory) count++;
				}
				return count;
			}
		}

		/// <summary>
		/// Does a validation check on xml.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool ValidateXml(string fileName)
		{
			string problem;
			return global::Protocol.vbMerino.XML.vb7XmlValidator.IsValid(fileName, out problem);
		}

		/// <summary>
		/// Returns Ascent xml version information
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public string AscentXmlVersion(string AscentVersion)
		{
			return global::Protocol.vbMerino.XML.vbXXMLConverter.getAscentVersionSupport(AscentVersion);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public string vbXxmlVersionInformation()
		{
			return global::Protocol.vbMerino.XML.vbXXMLConverter.xmlVersionInformation();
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
			if (fromVersion == null || toVersion == null) return false;
			return global::Protocol.vbMerino.XML.vbXXMLConverter.VBXXMLConvert(fromVersion, toVersion, xmlFileName, out errMessage);
		}

		/// <summary>
		/// Returns vb7 xml file version information
		/// </summary>
		/// <returns>Returns vb7 xml version information or NULL if version information is not available</returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public string GetVb7XmlFileVersion(string fileName)
		{
			return global::Protocol.vbMerino.XML.vbXXMLConverter.GetvbXXmlFileVersion(fileName);
		}

		/// <summary>
		/// Gets information about who has generated xml file in vb7.
		/// </summary>
		/// <returns>Version information when xml was saved or NULL if information is not available</returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public string GetXmlGeneratedBy(string fileName)
		{
			return global::Protocol.vbMerino.XML.vbXXMLConverter.GetXmlGeneratedBy(fileName);
		}

		/// <summary>
		/// Add CRC to vb7 xml file
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool AddCRCToXmlFile(string fileName)
		{
			return global::Protocol.vbMerino.XML.vb7XmlValidator.AddCRCToFile(fileName);
		}

		/// <summary>
		/// CRC check for vb7 xml file
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool CRCCheckOfXMLFile(string fileName)
		{
			return global::Protocol.vbMerino.XML.vb7XmlValidator.XMLFileCRCCheck(fileName);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void ShowProcessMessage(string msg, bool showCancel, int max)
		{
			cancelled = false;
			ContinuousProgress.Message(msg);
			if (max > 0)
			{
				ContinuousProgress.SetProcessBar(msg);
				ContinuousProgress.Maximum = max;
			}
			if (showCancel) ContinuousProgress.EnableButton("Cancel", true, CancelProgressMessage);
			processBox = msg;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void HideProcessMessage()
		{
			if (processBox != null) ContinuousProgress.MessageClose();
			processBox = null;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void CancelProgressMessage()
		{
			cancelled = true;
		}

		public bool Cancelled
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get 
			{
				return cancelled;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set 
			{
				cancelled = value;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void SetValue(int value)
		{
			ContinuousProgress.Value = value;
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
			myRangerDevice = xRangerInfo;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public int Connected () { return myRangerDevice.Connected; }
		[MethodImpl(MethodImplOptions.NoInlining)]
		public string Vendor () { return myRangerDevice.Vendor; }
		[MethodImpl(MethodImplOptions.NoInlining)]
		public string SN () { return myRangerDevice.SN; }
		[MethodImpl(MethodImplOptions.NoInlining)]
		public string FirmVersion () { return myRangerDevice.FirmVersion; }
		[MethodImpl(MethodImplOptions.NoInlining)]
		public string VersionDate () { return myRangerDevice.VersionDate; }
		[MethodImpl(MethodImplOptions.NoInlining)]
		public string HWVersion () { return myRangerDevice.HWVersion; }
		[MethodImpl(MethodImplOptions.NoInlining)]
		public int PacketVersion () { return (int)myRangerDevice.PacketVersion; }
		[MethodImpl(MethodImplOptions.NoInlining)]
		public int VBUSVersion () { return myRangerDevice.VBUSVersion; }
		[MethodImpl(MethodImplOptions.NoInlining)]
		public VBPCIpAddressIF[] Network () { return VBPCIpAddressIF.Wrap(myRangerDevice.Network); }
		[MethodImpl(MethodImplOptions.NoInlining)]
		public int ConnectedNetwork () { return myRangerDevice.ConnectedNetwork; }
		[MethodImpl(MethodImplOptions.NoInlining)]
		public string IP () { return myRangerDevice.IP; }
		[MethodImpl(MethodImplOptions.NoInlining)]
		public int Port () { return myRangerDevice.Port; }
		[MethodImpl(MethodImplOptions.NoInlining)]
		public string Module () { return myRangerDevice.Module; }
		[MethodImpl(MethodImplOptions.NoInlining)]
		public byte TestStatus () { return myRangerDevice.TestStatus; }
		[MethodImpl(MethodImplOptions.NoInlining)]
		public string LinkToStation () { return myRangerDevice.LinkToStation; }
		[MethodImpl(MethodImplOptions.NoInlining)]
		public int ZigbeeNetworkAddress () { return myRangerDevice.ZigbeeNetworkAddress; }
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
			myStationDevice = xRangerStationInfo;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public int Connected () { return myStationDevice.Connected; }
		[MethodImpl(MethodImplOptions.NoInlining)]
		public string Vendor () { return myStationDevice.Vendor; }
		[MethodImpl(MethodImplOptions.NoInlining)]
		public string SN () { return myStationDevice.SN; }
		[MethodImpl(MethodImplOptions.NoInlining)]
		public string FirmVersion () { return myStationDevice.FirmVersion; }
		[MethodImpl(MethodImplOptions.NoInlining)]
		public string VersionDate () { return myStationDevice.VersionDate; }
		[MethodImpl(MethodImplOptions.NoInlining)]
		public string HWVersion () { return myStationDevice.HWVersion; }
		[MethodImpl(MethodImplOptions.NoInlining)]
		public int PacketVersion () { return (int)myStationDevice.PacketVersion; }
		[MethodImpl(MethodImplOptions.NoInlining)]
		public int VBUSVersion () { return myStationDevice.VBUSVersion; }
		[MethodImpl(MethodImplOptions.NoInlining)]
		public VBPCIpAddressIF[] Network () { return VBPCIpAddressIF.Wrap(myStationDevice.Network); }
		[MethodImpl(MethodImplOptions.NoInlining)]
		public int ConnectedNetwork () { return myStationDevice.ConnectedNetwork; }
		[MethodImpl(MethodImplOptions.NoInlining)]
		public string IP () { return myStationDevice.IP; }
		[MethodImpl(MethodImplOptions.NoInlining)]
		public int Port () { return myStationDevice.Port; }
		[MethodImpl(MethodImplOptions.NoInlining)]
		public string Module () { return myStationDevice.Module; }
		[MethodImpl(MethodImplOptions.NoInlining)]
		public byte TestStatus () { return myStationDevice.TestStatus; }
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
			myVbOnlineDevice = xvbOnlineInfo;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public int Connected() { return myVbOnlineDevice.Connected; }
		[MethodImpl(MethodImplOptions.NoInlining)]
		public string Vendor () { return myVbOnlineDevice.Vendor; }
		[MethodImpl(MethodImplOptions.NoInlining)]
		public string SN () { return myVbOnlineDevice.SN; }
		[MethodImpl(MethodImplOptions.NoInlining)]
		public string FirmVersion () { return myVbOnlineDevice.FirmVersion; }
		[MethodImpl(MethodImplOptions.NoInlining)]
		public string VersionDate () { return myVbOnlineDevice.VersionDate; }
		[MethodImpl(MethodImplOptions.NoInlining)]
		public string HWVersion () { return myVbOnlineDevice.HWVersion; }
		[MethodImpl(MethodImplOptions.NoInlining)]
		public int PacketVersion () { return (int)myVbOnlineDevice.PacketVersion; }
		[MethodImpl(MethodImplOptions.NoInlining)]
		public int VBUSVersion () { return myVbOnlineDevice.VBUSVersion; }
		[MethodImpl(MethodImplOptions.NoInlining)]
		public VBPCIpAddressIF[] Network () { return VBPCIpAddressIF.Wrap(myVbOnlineDevice.Network); }
		[MethodImpl(MethodImplOptions.NoInlining)]
		public int ConnectedNetwork () { return myVbOnlineDevice.ConnectedNetwork; }
		[MethodImpl(MethodImplOptions.NoInlining)]
		public string IP () { return myVbOnlineDevice.IP; }
		[MethodImpl(MethodImplOptions.NoInlining)]
		public int Port () { return myVbOnlineDevice.Port; }
		[MethodImpl(MethodImplOptions.NoInlining)]
		public string Module () { return myVbOnlineDevice.Module; }
		[MethodImpl(MethodImplOptions.NoInlining)]
		public byte TestStatus () { return myVbOnlineDevice.TestStatus; }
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
			deviceInfo = xdevice;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public byte VBProtocol () { return deviceInfo.VBProtocol; }
		[MethodImpl(MethodImplOptions.NoInlining)]
		public string Vendor () { return deviceInfo.Vendor; }
		[MethodImpl(MethodImplOptions.NoInlining)]
		public uint Serial() { return deviceInfo.Serial; }	
		[MethodImpl(MethodImplOptions.NoInlining)]
		public string vbName () { return deviceInfo.vbName; }
		[MethodImpl(MethodImplOptions.NoInlining)]
		public string Date () { return deviceInfo.Date.DateTimeShort; }
		[MethodImpl(MethodImplOptions.NoInlining)]
		public byte[] OSVersion () { return deviceInfo.OSVersion; }
		[MethodImpl(MethodImplOptions.NoInlining)]
		public byte[] SWVersion () { return deviceInfo.SWVersion; }
		[MethodImpl(MethodImplOptions.NoInlining)]
		public byte DBVersion () { return deviceInfo.DBVersion; }
		[MethodImpl(MethodImplOptions.NoInlining)]
		public string VersionDate () { return deviceInfo.VersionDate; }
		[MethodImpl(MethodImplOptions.NoInlining)]
		public byte HWVersion () { return deviceInfo.HWVersion; }	
		[MethodImpl(MethodImplOptions.NoInlining)]
		public ushort VBUSVersion () { return deviceInfo.VBUSVersion; }	
		[MethodImpl(MethodImplOptions.NoInlining)]
		public int CountIPAddress () { return deviceInfo.IPAddress.Count; }
		[MethodImpl(MethodImplOptions.NoInlining)]
		public VBPCIpAddressIF getIPAddress (int pos) { return VBPCIpAddressIF.Wrap(deviceInfo.IPAddress[pos]); }
	}
	#endregion
	#endregion
}

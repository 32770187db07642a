namespace Telveria.Protocol.VBPC.Network
{
	using System;
	using System.Collections.Generic;
	using System.IO;
	using System.Windows.Forms;

	using Telveria.Common.Defines;
	using Telveria.Common.Encoding;
	using Telveria.Common.IO;
	using Telveria.Common.Network;

	/// <summary>
	/// A session with one vbX over VBPC: connects (by serial number through VBPCBroadcastIF, or by address),
	/// logs in with a key exchange, and runs the instrument's commands.
	/// </summary>
	public class VBPCIF : IDisposable
	{
		public delegate void CmdConnected(vbX unit);

		#region events
		/// <summary>the connection was made or lost</summary>
		public event EventCallBack ConnectionStateChange;
		/// <summary>a command was sent to the unit</summary>
		public event EventCallBack<vbUnit> CommandSent;
		/// <summary>the unit answered a current screen request</summary>
		public event EventCallBack<VBPCCurrentScreenResponse> GetCurrentScreenResponse;
		#endregion

		#region fields
		private readonly object _SyncRoot = new object();
		private VBPC _vbpc;
		private vbUnit _unit;
		private VBPCGetDeviceResponse _device;
		private bool _loggedIn;
		private string _userName = "";
		private string _password = "";
		private string _LastError;
		private Control _eventControl;
		private string _screenXml;
		private VBPCConnectionType _ConnectionType = VBPCConnectionType.Ascent;
		#endregion

		public VBPCIF()
		{
		}

		public override string ToString()
		{
			return "VBPCIF: " + (_unit == null ? "not connected" : _unit.SN) + (_loggedIn ? " (logged in)" : "");
		}

		#region connection
		/// <summary>connects to the vbX of that serial number</summary>
		public bool connect(string sn)
		{
			return this.connect(sn, null, null, null, null, null);
		}

		/// <summary>connects to the vbX of that serial number, and logs in if login is set</summary>
		public bool connect(string sn, bool login)
		{
			if (!this.connect(sn)) return false;
			return !login || this.Login();
		}

		/// <summary>
		/// connects to a vbX: at address:port when an address is given, else to the unit of that serial number
		/// that VBPCBroadcastIF finds; userName and password are used by Login; connected is called once the
		/// device properties and the vbServer settings are read
		/// </summary>
		public bool connect(string sn, string address, string port, string userName, string password, CmdConnected connected)
		{
			this.disconnect();
			_unit = null;
			_userName = userName ?? "";
			_password = password ?? "";

			vbUnit unit = null;
			if (address == null)
			{
				unit = VBPCBroadcastIF.Get(sn);
				if (unit == null || unit.IP == null)
				{
					_LastError = "vbX " + sn + " not found";
					return false;
				}
				address = unit.IP;
				port = unit.Port.ToString();
			}

			try
			{
				NetTransport transport = NetTransportHelper.BuildSocketStream(address, Convert.ToInt32(port));
				VBPC vbpc = new VBPC(transport, true);
				vbpc.EnableTimeout = true;
				if (vbpc.LastError != null)
				{
					_LastError = vbpc.LastError;
					vbpc.Dispose();
					return false;
				}
				lock (_SyncRoot) _vbpc = vbpc;
			}
			catch (Exception err)
			{
				_LastError = "Connect " + address + ":" + port + ": " + err.Message;
				return false;
			}

			VBPCGetDeviceResponse device = this.GetDeviceProperties();
			if (device == null)
			{
				this.disconnect();
				return false;
			}
			if (sn != null && sn != device.Serial.ToString())
			{
				_LastError = "Unit at " + address + ":" + port + " is U" + device.Serial + ", not U" + sn;
				this.disconnect();
				return false;
			}

			vbX vb = unit as vbX;
			if (vb == null) vb = new VbDevice(device, address, Convert.ToInt32(port), UserSettings.BroadCastID);
			else vb.update(device);
			_unit = vb;
			// the unit's vbServer settings (a unit without them answers an error: its settings stay empty)
			string error = _LastError;
			if (this.getvbServer() == null) _LastError = error;
			this.RaiseStateChange();
			if (connected != null) connected(vb);
			return true;
		}

		/// <summary>closes the session</summary>
		public void disconnect()
		{
			VBPC vbpc;
			lock (_SyncRoot)
			{
				vbpc = _vbpc;
				_vbpc = null;
			}
			_loggedIn = false;
			if (vbpc != null)
			{
				vbpc.Dispose();
				this.RaiseStateChange();
			}
		}

		public void Dispose()
		{
			if (_loggedIn) this.Logout();
			this.disconnect();
		}

		public bool isConnected
		{
			get { return _vbpc != null && _vbpc.Transport != null && _vbpc.Transport.IsConnected; }
		}

		public bool isLoggedIn
		{
			get { return this.isConnected && _loggedIn; }
		}

		public string LastError
		{
			get { return _LastError; }
		}

		/// <summary>the unit of the session</summary>
		public vbUnit ConnectedVB
		{
			get { return _unit; }
		}

		/// <summary>the device properties read when connecting</summary>
		public VBPCGetDeviceResponse DeviceInfo
		{
			get { return _device; }
		}

		/// <summary>the program the unit is told it talks to at login</summary>
		public VBPCConnectionType ConnectionType
		{
			get { return _ConnectionType; }
			set { _ConnectionType = value; }
		}

		/// <summary>the events are raised on the thread of this control</summary>
		public void CreateEvumClass(Control control)
		{
			_eventControl = control;
		}
		#endregion

		#region session
		/// <summary>logs in, with a new key for the session</summary>
		public bool Login()
		{
			return this.Login(new MyDualCrypt.MyPPCrypt());
		}

		/// <summary>logs in: swaps public keys, then sends the user name and password encrypted</summary>
		public bool Login(MyDualCrypt.MyPPCrypt crypt)
		{
			VBPCSwapEncryptKey swap = new VBPCSwapEncryptKey();
			swap.setData(crypt.PublicKey);
			VBPCSwapEncryptKeyResponse keys = this.Command<VBPCSwapEncryptKeyResponse>(swap, VBPCType.SwapEncryptionKeysResponse);
			if (keys == null) return false;
			lock (_SyncRoot) _vbpc.setKey(keys.getData(), crypt);

			VBPCLogin login = new VBPCLogin();
			login.Username = _userName;
			login.Password = _password;
			login.ConnectionType = _ConnectionType;
			login.Encrypt = true;
			_loggedIn = this.Command<VBPCLoginResponse>(login, VBPCType.LoginResponse) != null;
			return _loggedIn;
		}

		public bool Logout()
		{
			bool done = this.Command<VBPCLogoutResponse>(new VBPCLogout(), VBPCType.LogoutResponse) != null;
			_loggedIn = false;
			lock (_SyncRoot) if (_vbpc != null) _vbpc.KeyClear();
			return done;
		}

		/// <summary>starts a test session (user name and password as for Login)</summary>
		public bool Initialize()
		{
			VBPCInitialize init = new VBPCInitialize();
			init.Username = _userName;
			init.Password = _password;
			return this.Command<VBPCInitializeResponse>(init, VBPCType.InitializeResponse) != null;
		}
		#endregion

		#region device
		public VBPCGetDeviceResponse GetDeviceProperties()
		{
			VBPCGetDeviceResponse device = this.Command<VBPCGetDeviceResponse>(new VBPCGetDevice(), VBPCType.GetDevicePropertiesResponse);
			if (device != null)
			{
				_device = device;
				vbX vb = _unit as vbX;
				if (vb != null) vb.update(device);
			}
			return device;
		}

		public VBPCGetMeasurementResponse GetMeasurement()
		{
			return this.Command<VBPCGetMeasurementResponse>(new VBPCGetMeasurement(), VBPCType.GetMeasCapsResponse);
		}

		public VBPCGetHardwareResponse GetHardware()
		{
			return this.Command<VBPCGetHardwareResponse>(new VBPCGetHardware(), VBPCType.GetHardwareCapsResponse);
		}

		public VBPCGetCustomizationResponse GetCustomization()
		{
			return this.Command<VBPCGetCustomizationResponse>(new VBPCGetCustomization(), VBPCType.GetCustomizationResponse);
		}

		/// <summary>the screen as an image file (bytes)</summary>
		public byte[] ScreenShot()
		{
			VBPCScreenShotResponse shot = this.Command<VBPCScreenShotResponse>(new VBPCScreenShot(), VBPCType.ScreenShotResponse);
			return shot == null ? null : shot.getData();
		}

		public bool KeyPress(vb_Button_ID button)
		{
			VBPCKeyPress press = new VBPCKeyPress();
			press.KeyCode = button;
			return this.Command<VBPCKeyPressResponse>(press, VBPCType.KeyPressResponse) != null;
		}

		/// <summary>the screen the unit shows (and its page XML, CurrentScreenXml)</summary>
		public VBPCCurrentScreenResponse GetCurrentScreen()
		{
			VBPCCurrentScreenResponse screen = this.Command<VBPCCurrentScreenResponse>(new VBPCCurrentScreen(), VBPCType.CurrentScreenResponse);
			if (screen == null) return null;
			VBPCCurrentScreenInfoResponse info = this.Command<VBPCCurrentScreenInfoResponse>(new VBPCCurrentScreenInfo(), VBPCType.CurrentScreenInfoResponse);
			if (info != null) _screenXml = System.Text.Encoding.UTF8.GetString(info.getData());
			this.Raise(GetCurrentScreenResponse, screen);
			return screen;
		}

		/// <summary>the XML of the screen last read: page, console status, memory</summary>
		public string CurrentScreenXml
		{
			get { return _screenXml; }
		}

		/// <summary>sets the unit's clock to this PC's time and time zone</summary>
		public bool SyncTime()
		{
			return this.SetTimeDate(DateTime.Now, TimeZone.CurrentTimeZone);
		}

		public bool SetTimeDate(DateTime dateTime, TimeZone timeZone)
		{
			VBPCSetTimeData time = new VBPCSetTimeData();
			time.CurrentTime.DateTime = dateTime;
			time.TimeZone = VBPCTimeZoneID.GMT;
			System.Globalization.DaylightTime dst = timeZone.GetDaylightChanges(dateTime.Year);
			if (dst != null && dst.Delta != TimeSpan.Zero)
			{
				VBPCDaylightSaving saving = new VBPCDaylightSaving();
				saving.StartTime = dst.Start;
				saving.FinishTime = dst.End;
				saving.DeltaSeconds = (short)-Math.Abs(dst.Delta.TotalSeconds);
				time.DaylightSavingTimes = new List<VBPCDaylightSaving>();
				time.DaylightSavingTimes.Add(saving);
			}
			return this.Command<VBPCSetTimeDataResponse>(time, VBPCType.SetTimeDataResponse) != null;
		}

		/// <summary>sets the unit's name and its network entries</summary>
		public bool SetProperties(string vbName, VBPCIpAddress[] ipAddresses)
		{
			VBPCSetProperties properties = new VBPCSetProperties();
			properties.vbName = vbName;
			if (ipAddresses != null) properties.IPAddr = ipAddresses;
			return this.Command<VBPCSetPropertiesResponse>(properties, VBPCType.SetPropertiesResponse) != null;
		}

		public VBPCGetvbServerResponse getvbServer()
		{
			VBPCGetvbServerResponse server = this.Command<VBPCGetvbServerResponse>(new VBPCGetvbServer(), VBPCType.GetvbServerResponse);
			vbX vb = _unit as vbX;
			if (server != null && vb != null) vb.update(server);
			return server;
		}

		/// <summary>sets the unit's vbServer (an empty address turns it off)</summary>
		public bool SetvbServer(string address, string userName, string password, string site, string adminPassword,
			vbServerMode mode, string proxyAddress, ProxyServerType proxyType, string proxyUserName, string proxyPassword)
		{
			VBPCSetvbServer server = new VBPCSetvbServer();
			server.vbServerEnabled = !string.IsNullOrEmpty(address);
			server.vbServerIP = address ?? "";
			server.Username = userName ?? "";
			server.Password = password ?? "";
			server.Site = site ?? "";
			server.AdminPassword = adminPassword ?? "";
			server.vbServerMode = mode;
			server.ProxyServer = proxyAddress ?? "";
			server.ProxyType = proxyType;
			server.ProxyUsername = proxyUserName ?? "";
			server.ProxyPassword = proxyPassword ?? "";
			server.Encrypt = true;
			return this.Command<VBPCSetvbServerResponse>(server, VBPCType.SetvbServerResponse) != null;
		}

		/// <summary>selects the unit's language; with a file, first loads that language file into the unit</summary>
		public bool UpdateLanguage(string language, string fileName)
		{
			VBPCUpdateLanguage update = new VBPCUpdateLanguage();
			update.LangType = language;
			if (fileName != null) update.LangFile = new SlipStream(File.ReadAllBytes(fileName));
			update.LongReponseDelay = fileName != null;
			return this.Command<VBPCUpdateLanguageResponse>(update, VBPCType.UpdateLanguageResponse) != null;
		}

		/// <summary>loads a help file of a language into the unit</summary>
		public bool UpdateHelp(string language, string fileName)
		{
			VBPCUpdateHelp update = new VBPCUpdateHelp();
			update.LangType = language;
			if (fileName != null) update.LangFile = new SlipStream(File.ReadAllBytes(fileName));
			update.LongReponseDelay = true;
			return this.Command<VBPCUpdateHelpResponse>(update, VBPCType.UpdateHelpResponse) != null;
		}

		/// <summary>sets which main menu items the unit shows</summary>
		public bool SetvbMode(vbMainMenuMask mask)
		{
			VBPCSetvbXMode mode = new VBPCSetvbXMode();
			mode.vbMainMenuMask = mask;
			return this.Command<VBPCSetvbXModeResponse>(mode, VBPCType.SetvbXModeResponse) != null;
		}

		public VBPCGetvbXModeResponse GetvbMode()
		{
			VBPCGetvbXModeResponse mode = this.Command<VBPCGetvbXModeResponse>(new VBPCGetvbXMode(), VBPCType.GetvbXModeResponse);
			vbX vb = _unit as vbX;
			if (mode != null && vb != null) vb.update(mode);
			return mode;
		}
		#endregion

		#region firmware
		/// <summary>sends a firmware file (.mpf) carrying that vbX version</summary>
		public bool Proflash2(string fileName, string vbxVersion)
		{
			return this.Flash(fileName, 0, vbxVersion);
		}

		/// <summary>sends an OS image file</summary>
		public bool Image(string fileName, string imageName)
		{
			return this.Flash(fileName, 1, imageName);
		}

		private bool Flash(string fileName, byte version, string name)
		{
			VBPCProflash2 flash = new VBPCProflash2();
			try
			{
				flash.version = version;
				flash.vbxVersion = name;
				flash.ProflashFile = new SlipStream(File.ReadAllBytes(fileName));
			}
			catch (Exception err)
			{
				_LastError = "Proflash: " + err.Message;
				return false;
			}
			flash.LongReponseDelay = true;
			return this.Command<VBPCProflash2Response>(flash, VBPCType.ProFlash2Response) != null;
		}

		/// <summary>sends a licence file that unlocks features of the unit</summary>
		public bool vbXUnlockLicenseData(byte[] data)
		{
			VBPCvbXUnlockFeature unlock = new VBPCvbXUnlockFeature();
			unlock.setData(data);
			unlock.Encrypt = true;
			return this.Command<VBPCvbXUnlockFeatureResponse>(unlock, VBPCType.vbXUnlockFeatureResponse) != null;
		}

		public bool vbXUnlockLicense(VBPCLicenseFileData license)
		{
			return this.vbXUnlockLicenseData(license.EncodeLicenseFile());
		}
		#endregion

		#region database
		public bool DropDatabase()
		{
			return this.Command<VBPCDropDatabaseResponse>(new VBPCDropDatabase(), VBPCType.DropDatabaseResponse) != null;
		}

		/// <summary>the unit's database (zip file bytes)</summary>
		public byte[] BackupDatabase()
		{
			VBPCBackupDatabase backup = new VBPCBackupDatabase();
			backup.LongReponseDelay = true;
			VBPCBackupDatabaseResponse data = this.Command<VBPCBackupDatabaseResponse>(backup, VBPCType.BackupDatabaseResponse);
			return data == null ? null : data.getData();
		}

		public bool RestoreDatabase(string fileName)
		{
			VBPCRestoreDatabase restore = new VBPCRestoreDatabase();
			restore.setData(File.ReadAllBytes(fileName));
			restore.LongReponseDelay = true;
			return this.Command<VBPCRestoreDatabaseResponse>(restore, VBPCType.RestoreDatabaseResponse) != null;
		}

		public bool ClearEntity(EntityCode code, uint id)
		{
			VBPCClearEntity clear = new VBPCClearEntity();
			clear.EntityCode = code;
			clear.EntityID = id;
			return this.Command<VBPCClearEntityResponse>(clear, VBPCType.ClearEntityResponse) != null;
		}

		/// <summary>an entity (with the children of the given codes) as XML</summary>
		public string GetEntity(EntityCode code, uint id, EntityCode[] children)
		{
			VBPCGetEntity get = new VBPCGetEntity();
			get.EntityCode = code;
			get.EntityID = id;
			if (children != null) get.AddChildEntity(children);
			VBPCGetEntityResponse xml = this.Command<VBPCGetEntityResponse>(get, VBPCType.GetEntityResponse);
			return xml == null ? null : System.Text.Encoding.UTF8.GetString(xml.getData());
		}

		/// <summary>the entities of a group as XML</summary>
		public string GetGroup(GroupCode code, int[] ids)
		{
			VBPCGetGroup get = new VBPCGetGroup();
			get.GroupCode = code;
			if (ids != null) get.AddEntityID(ids);
			VBPCGetGroupResponse xml = this.Command<VBPCGetGroupResponse>(get, VBPCType.GetGroupResponse);
			return xml == null ? null : System.Text.Encoding.UTF8.GetString(xml.getData());
		}

		/// <summary>loads XML (routes, folders) into the unit</summary>
		public bool SendXML(string xml)
		{
			VBPCSendXML send = new VBPCSendXML();
			send.setData(System.Text.Encoding.UTF8.GetBytes(xml));
			send.LongReponseDelay = true;
			return this.Command<VBPCSendXMLResponse>(send, VBPCType.SendXMLResponse) != null;
		}

		/// <summary>a recorded stream (long time waveform): its header, data and tach files</summary>
		public VBPCGetStreamDataResponse GetStreamData(string folderName, string guid, string fileName)
		{
			VBPCGetStreamData get = new VBPCGetStreamData();
			get.Fldname = folderName ?? "";
			get.UniqueGuid = guid ?? "";
			get.Filename = fileName ?? "";
			get.LongReponseDelay = true;
			return this.Command<VBPCGetStreamDataResponse>(get, VBPCType.GetStreamDataResponse);
		}

		/// <summary>all the data held on the unit (zip file bytes)</summary>
		public byte[] GetStatData()
		{
			VBPCGetStatData get = new VBPCGetStatData();
			get.LongReponseDelay = true;
			VBPCGetStatDataResponse data = this.Command<VBPCGetStatDataResponse>(get, VBPCType.GetStatDataResponse);
			return data == null ? null : data.getData();
		}
		#endregion

		#region VBUS
		/// <summary>passes a VBUS request to the unit's measurement module, returns its answer</summary>
		public byte[] VBUSWrapper(byte[] packet)
		{
			VBPCVBUSWrapper wrapper = new VBPCVBUSWrapper();
			wrapper.setData(packet);
			VBPCVBUSWrapperResponse answer = this.Command<VBPCVBUSWrapperResponse>(wrapper, VBPCType.VBUSWrapperResponse);
			return answer == null ? null : answer.getData();
		}

		public byte[] VBUSGetPacket()
		{
			VBPCVBUSGetPacketResponse answer = this.Command<VBPCVBUSGetPacketResponse>(new VBPCVBUSGetPacket(), VBPCType.VBUSGetPacketResponse);
			return answer == null ? null : answer.getData();
		}

		public VBPCVBUSDSPStatusResponse VBUSDSPStatus()
		{
			return this.Command<VBPCVBUSDSPStatusResponse>(new VBPCVBUSDSPStatus(), VBPCType.VBUSDSPStatusResponse);
		}

		/// <summary>runs an extended command of the vbX software (e.g. reboot the DSP to switch its code)</summary>
		public byte[] ExtendedCommand(vbXExtendedCmd command, byte[] data)
		{
			VBPCvbXExtendedCmd cmd = new VBPCvbXExtendedCmd();
			cmd.Command = command;
			cmd.Data = data ?? new byte[0];
			VBPCvbXExtendedCmdResponse answer = this.Command<VBPCvbXExtendedCmdResponse>(cmd, VBPCType.vbXExtendedCmdResponse);
			return answer == null ? null : (answer.Data ?? new byte[0]);
		}

		public bool SwitchUSBMode()
		{
			return this.Command<VBPCUSBModeResponse>(new VBPCUSBMode(), VBPCType.USBModeResponse) != null;
		}
		#endregion

		#region helpers
		/// <summary>sends a command and waits for its answer (null, with LastError set, on any other answer)</summary>
		private T Command<T>(VBPCEntity command, VBPCType expecting) where T : VBPCEntity
		{
			VBPCEntity answer;
			VBPCError err;
			lock (_SyncRoot)
			{
				if (_vbpc == null)
				{
					_LastError = "Not connected";
					return null;
				}
				answer = _vbpc.Send(command, expecting, out err);
				if (answer == null)
				{
					_LastError = err != null ? err.Result : (_vbpc.LastError ?? "No answer to " + command.ID);
					VBPCError received = _vbpc.LastReceivedVBPCPacket as VBPCError;
					if (received != null && err != null) _LastError = received.Code + ": " + received.Result;
				}
			}
			if (_unit != null) this.Raise(CommandSent, _unit);
			if (answer == null && !this.isConnected) this.disconnect();
			return answer as T;
		}

		private void Raise<T>(EventCallBack<T> handler, T item)
		{
			if (handler == null) return;
			Control control = _eventControl;
			if (control != null && control.IsHandleCreated && control.InvokeRequired) control.BeginInvoke(handler, item);
			else handler(item);
		}

		private void RaiseStateChange()
		{
			EventCallBack handler = ConnectionStateChange;
			if (handler == null) return;
			Control control = _eventControl;
			if (control != null && control.IsHandleCreated && control.InvokeRequired) control.BeginInvoke(handler);
			else handler();
		}
		#endregion
	}
}

using System;

namespace Telveria.Protocol.VBPC
{
	/// <summary>
	/// A vbX handheld instrument as the PC sees it: its device properties, its network entries and,
	/// once read, its vbServer settings and menu mode.
	/// </summary>
	public class vbX : vbUnit
	{
		private string _vbName = "";
		private DateTime _DateTime;
		private ProcessType _Processor;
		private string _OSVersion = "";
		private string _OSBuild;
		private string _OSLanguage = "";
		private string _SoftwareVersion = "";
		private string _DBVersion = "";
		private string _XMLVersion = "";
		private string _SupportedLanguages = "";
		private string _Language = "";
		private string _ColibriSN = "";
		private VBPCvbXModuleType _ModuleType;

		private bool _vbServerEnabled;
		private string _vbServerIP;
		private string _vbServerSite;
		private string _vbServerUsername;
		private string _vbServerProxyIP;
		private int _vbServerProxyType;
		private string _vbServerProxyUser;
		private string _vbServerProxyPass;
		private vbMainMenuMask _vbMainMenuMask;

		public vbX(long BroadCastID) : base(BroadCastID)
		{
			_MajorType = Telveria.Common.Defines.InstrumentTypeMajor.vbX;
		}

		/// <summary>a vbX from its device properties, reached on remoteIP:port</summary>
		public vbX(VBPCGetDeviceResponse device, string remoteIP, int port, long BroadCastID) : this(BroadCastID)
		{
			this.update(device);
			for (int x1 = 0; x1 < _Network.Length && x1 < device.IPAddress.Count; x1++)
			{
				_Network[x1] = device.IPAddress[x1];
			}
			_Network[0].IPRemote = remoteIP;
			_Network[0].Port = port;
			// the link the PC reached it on (the manager dialogs list that one's address)
			_ConnectedNetwork = 0;
		}

		/// <summary>takes the device properties</summary>
		public void update(VBPCGetDeviceResponse device)
		{
			SerialNumber = device.Serial.ToString();
			_Vendor = device.Vendor;
			_Module = device.Module;
			_vbName = device.vbName;
			_DateTime = device.Date.Month == 0 ? DateTime.MinValue : device.Date.DateTime;
			_Processor = device.Processor;
			_OSVersion = VBPCGetDeviceResponse.VersionString(device.OSVersion);
			_OSBuild = device.OSBuild;
			_OSLanguage = device.OSLanguage;
			_SoftwareVersion = VBPCGetDeviceResponse.VersionString(device.SWVersion);
			_FirmVersion = _SoftwareVersion;
			_DBVersion = device.DBVersion.ToString();
			_XMLVersion = device.XMLVersion;
			_VersionDate = device.VersionDate;
			_HWVersion = device.HWVersion.ToString();
			_VBUSVersion = device.VBUSVersion;
			_SupportedLanguages = device.SupportedLanguages;
			_Language = device.Language;
			_ColibriSN = device.ColibriSN.ToString();
			_ModuleType = device.ModuleType;
			_MinorType = (Telveria.Common.Defines.InstrumentTypeMinor)(int)device.ModuleType;
		}

		/// <summary>takes the vbServer settings</summary>
		public void update(VBPCGetvbServerResponse server)
		{
			_vbServerEnabled = server.vbServerEnabled;
			_vbServerIP = server.vbServerIP;
			_vbServerSite = server.Site;
			_vbServerUsername = server.Username;
			_vbServerProxyIP = server.ProxyServer;
			// the type's place in the dialogs' type lists; none (a unit never given a proxy) is no place
			_vbServerProxyType = server.ProxyType == Telveria.Common.Defines.ProxyServerType.None ? -1 : (int)server.ProxyType;
			_vbServerProxyUser = server.ProxyUsername;
			_vbServerProxyPass = server.ProxyPassword;
		}

		/// <summary>takes the menu mode</summary>
		public void update(VBPCGetvbXModeResponse mode)
		{
			_vbMainMenuMask = mode.vbMainMenuMask;
		}

		public override string ToString()
		{
			return String.Format("vbX {0}\n  IP {1}:{2}\n  U{3}", _vbName, _Network[0]._IPRemote, _Network[0]._Port, SerialNumber);
		}

		public string vbName { get { return _vbName; } }
		public DateTime DateTime { get { return _DateTime; } }
		public ProcessType Processor { get { return _Processor; } }
		public string OSVersion { get { return _OSVersion; } }
		public string OSBuild { get { return _OSBuild; } }
		public string OSLanguage { get { return _OSLanguage; } }
		public string SoftwareVersion { get { return _SoftwareVersion; } }
		public string DBVersion { get { return _DBVersion; } }
		public string XMLVersion { get { return _XMLVersion; } }
		public string SupportedLanguages { get { return _SupportedLanguages; } }
		public string Language { get { return _Language; } }
		public string ColibriSN { get { return _ColibriSN; } }
		public VBPCvbXModuleType ModuleType { get { return _ModuleType; } }

		public bool vbServerEnabled { get { return _vbServerEnabled; } }
		public string vbServerIP { get { return _vbServerIP; } }
		public string vbServerSite { get { return _vbServerSite; } }
		public string vbServerUsername { get { return _vbServerUsername; } }
		public string vbServerProxyIP { get { return _vbServerProxyIP; } }
		public int vbServerProxyType { get { return _vbServerProxyType; } }
		public string vbServerProxyUser { get { return _vbServerProxyUser; } }
		public string vbServerProxyPass { get { return _vbServerProxyPass; } }
		public vbMainMenuMask vbMainMenuMask { get { return _vbMainMenuMask; } }
	}

	/// <summary>
	/// The vbX under the name the COM facade (vbXComms) and the screen capture use
	/// </summary>
	public class VbDevice : vbX
	{
		public VbDevice(long BroadCastID) : base(BroadCastID)
		{
		}

		public VbDevice(VBPCGetDeviceResponse device, string remoteIP, int port, long BroadCastID) : base(device, remoteIP, port, BroadCastID)
		{
		}
	}
}

/*
 * Keeps an in-memory copy of one vbServer entry (connection, credentials and proxy settings)
 * linked to the MyXmlNode it came from. Load reads every field from a node and falls back to
 * defaults when the Enabled, Port, RememberPassword or proxy values cannot be read. Save writes
 * every field back into a node but does not write the file; vbServerConfig does that afterwards.
 * Passwords pass through ValueEncoded in both directions.
 */
using System;
using Telveria.Common.INI;
using Telveria.Common.Defines;

namespace Telveria.Protocol.vbServer
{
	public class vbServerDetails
	{
		/// <summary>
		/// For a local connection this is used as both the username and the password of the normal
		/// and admin accounts.
		/// </summary>
		public const string LocalAccountName			= "localsuperuser";

		private MyXmlNode _OrginalNode;
		private bool _Enable;
		private string _Name;
		private string _IPAddress;
		private int _Port;
		private string _Username;
		private string _Password;
		private string _AdminUsername;
		private string _AdminPassword;
		private bool _RememberPassword;
		private bool _ProxyEnable;
		private string _ProxyIPAddress;
		private int _ProxyPort;
		private string _ProxyUsername;
		private string _ProxyPassword;
		private ProxyServerType _ProxyType;

		public string SerialNumber { get; private set; }
		public string UnitType { get; private set; }
		public string ProductVersion { get; private set; }
		public string XmlVersion { get; private set; }

		/// <summary>
		/// The node stays null, so vbServerConfig.vbServerAdd creates a node for this object.
		/// </summary>
		public vbServerDetails()
		{
			_OrginalNode = null;
		}
		/// <summary>
		/// The identity properties are left null by this constructor.
		/// </summary>
		public vbServerDetails(MyXmlNode node)
		{
			_OrginalNode = node;
			Load();
		}

		/// <summary>
		/// When localConnection is false, only the port and identity strings are set, and every
		/// other field keeps its default.
		/// </summary>
		public vbServerDetails(int port, bool localConnection, string serialNumber, string unitType, string productVersion, string xmlVersion)
		{
			SerialNumber = serialNumber;
			UnitType = unitType;
			ProductVersion = productVersion;
			XmlVersion = xmlVersion;

			_OrginalNode = null;
			Port = port;
			if(localConnection == true)
			{
				Enable = true;
				Name = "Local vbServer";
				IPAddress = "127.0.0.1";
				Username = LocalAccountName;
				Password = LocalAccountName;
				AdminUsername = LocalAccountName;
				AdminPassword = LocalAccountName;
				ProxyEnable = false;
			}
		}
		public vbServerDetails(MyXmlNode node, string serialNumber, string unitType, string productVersion, string xmlVersion)
		{
			SerialNumber = serialNumber;
			UnitType = unitType;
			ProductVersion = productVersion;
			XmlVersion = xmlVersion;

			_OrginalNode = node;
			Load();
		}

		public override string ToString()
		{
			return "vbServerDetails: " + _Name + " (" + _IPAddress + ":" + _Port + ")";
		}

		public MyXmlNode OrginalNode
		{
			get
			{
				return _OrginalNode;
			}
			set
			{
				_OrginalNode = value;
			}
		}
		public bool Enable
		{
			get
			{
				return _Enable;
			}
			set
			{
				_Enable = value;
			}
		}
		public string Name
		{
			get
			{
				return _Name;
			}
			set
			{
				_Name = value;
			}
		}
		public string IPAddress
		{
			get
			{
				return _IPAddress;
			}
			set
			{
				_IPAddress = value;
			}
		}
		public vbServerPort Port
		{
			get
			{
				return _Port;
			}
			set
			{
				_Port = value;
			}
		}
		public string Username
		{
			get
			{
				return _Username;
			}
			set
			{
				_Username = value;
			}
		}
		public string Password
		{
			get
			{
				return _Password;
			}
			set
			{
				_Password = value;
			}
		}
		public string AdminUsername
		{
			get
			{
				return _AdminUsername;
			}
			set
			{
				_AdminUsername = value;
			}
		}
		public string AdminPassword
		{
			get
			{
				return _AdminPassword;
			}
			set
			{
				_AdminPassword = value;
			}
		}
		public bool RememberPassword
		{
			get
			{
				return _RememberPassword;
			}
			set
			{
				_RememberPassword = value;
			}
		}
		public bool ProxyEnable
		{
			get
			{
				return _ProxyEnable;
			}
			set
			{
				_ProxyEnable = value;
			}
		}
		public string ProxyIPAddress
		{
			get
			{
				return _ProxyIPAddress;
			}
			set
			{
				_ProxyIPAddress = value;
			}
		}
		public vbServerPort ProxyPort
		{
			get
			{
				return _ProxyPort;
			}
			set
			{
				_ProxyPort = value;
			}
		}
		public string ProxyUsername
		{
			get
			{
				return _ProxyUsername;
			}
			set
			{
				_ProxyUsername = value;
			}
		}
		public string ProxyPassword
		{
			get
			{
				return _ProxyPassword;
			}
			set
			{
				_ProxyPassword = value;
			}
		}
		public ProxyServerType ProxyType
		{
			get
			{
				return _ProxyType;
			}
			set
			{
				_ProxyType = value;
			}
		}
		/// <summary>
		/// Maps the proxy type to a display name. The setter ignores case by lowering the text, and
		/// any unrecognised text, such as "socks5", becomes Httpproxy. In the getter, Httpproxy and
		/// any other value show as "HTTP".
		/// </summary>
		public string ProxyTypeString
		{
			get
			{
				switch (ProxyType)
				{
					case ProxyServerType.Socks5proxy:
						return "SOCK v5";
					case ProxyServerType.Socks4proxy:
						return "SOCK v4";
					case ProxyServerType.Httpproxy:
					default:
						return "HTTP";
				}
			}
			set
			{
				switch (value.ToLower())
				{
					case "sock v5":
						ProxyType = ProxyServerType.Socks5proxy;
						break;
					case "sock v4":
						ProxyType = ProxyServerType.Socks4proxy;
						break;
					case "http":
					default:
						ProxyType = ProxyServerType.Httpproxy;
						break;
				}
			}
		}

		/// <summary>
		/// Reads from OrginalNode, which must already be set.
		/// </summary>
		public void Load()
		{
			Load(_OrginalNode);
		}
		/// <summary>
		/// Only the boolean, integer and enum reads are guarded. The defaults are Enabled true,
		/// Port 8081, RememberPassword false, proxy off, proxy port 8081 and proxy type Httpproxy.
		/// Failures while reading string values are not caught here.
		/// </summary>
		private void Load(MyXmlNode node)
		{
			try
			{
				_Enable = node["Enabled"].BoolValue;
			}
			catch
			{
				_Enable = true;
			}
			_Name = node["Name"].Value;
			_IPAddress = node["IPAddress"].Value;
			try
			{
				_Port = node["Port"].IntValue;
			}
			catch
			{
				_Port = 8081;
			}
			_Username = node["Username"].Value;
			_Password = node["Password"].ValueEncoded;
			_AdminUsername = node["AdminUsername"].Value;
			_AdminPassword = node["AdminPassword"].ValueEncoded;
			try
			{
				_RememberPassword = node["RememberPassword"].BoolValue;
			}
			catch
			{
				_RememberPassword = false;
			}

			try
			{
				_ProxyEnable = node["Proxy"]["Enabled"].BoolValue;
			}
			catch
			{
				_ProxyEnable = false;
			}
			_ProxyIPAddress = node["Proxy"]["IPAddress"].Value;
			try
			{
				_ProxyPort = node["Proxy"]["Port"].IntValue;
			}
			catch
			{
				_ProxyPort = 8081;
			}
			_ProxyUsername = node["Proxy"]["Username"].Value;
			_ProxyPassword = node["Proxy"]["Password"].ValueEncoded;
			try
			{
				// The stored integer is cast without a range check, so a value outside the enum is
				// kept as it is and later shows as "HTTP".
				_ProxyType = (ProxyServerType)node["Proxy"]["Type"].IntValue;
			}
			catch
			{
				_ProxyType = ProxyServerType.Httpproxy;
			}
		}

		/// <summary>
		/// Reads from the given node but leaves OrginalNode unchanged, so Save() still writes to
		/// the earlier node.
		/// </summary>
		public void Load(MyXmlNode node, string serialNumber, string unitType, string productVersion, string xmlVersion)
		{
			SerialNumber = serialNumber;
			UnitType = unitType;
			ProductVersion = productVersion;
			XmlVersion = xmlVersion;

			Load(node);
		}

		public void Save()
		{
			Save(_OrginalNode);
		}
		/// <summary>
		/// Writes all fields, including the Proxy child node; the caller must save the file
		/// afterwards.
		/// </summary>
		public void Save(MyXmlNode node)
		{
			node["Enabled"].BoolValue = _Enable;
			node["Name"].Value = _Name;
			node["IPAddress"].Value = _IPAddress;
			node["Port"].IntValue = _Port;
			node["Username"].Value = _Username;
			node["Password"].ValueEncoded = _Password;
			node["AdminUsername"].Value = _AdminUsername;
			node["AdminPassword"].ValueEncoded = _AdminPassword;
			node["RememberPassword"].BoolValue = _RememberPassword;

			node["Proxy"]["Enabled"].BoolValue = _ProxyEnable;
			node["Proxy"]["IPAddress"].Value = _ProxyIPAddress;
			node["Proxy"]["Port"].IntValue = _ProxyPort;
			node["Proxy"]["Username"].Value = _ProxyUsername;
			node["Proxy"]["Password"].ValueEncoded = _ProxyPassword;
			// The enum is stored as its integer value, matching the cast made when it is loaded.
			node["Proxy"]["Type"].IntValue = (int)_ProxyType;

		}
	}
}

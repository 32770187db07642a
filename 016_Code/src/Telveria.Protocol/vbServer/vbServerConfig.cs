/*
 * Keeps a process-wide, lock-guarded copy of an XML settings file that lists server entries, and
 * reloads it when the file changes on disk. setup must run first: it creates a temp folder, loads
 * the file and starts a FileSystemWatcher on it, and the list, add, delete, default and node
 * members throw until then. Each load and each save through this class records the file's last
 * write time under _ConfigLock. The watcher therefore reloads and raises OnUpdate only when the
 * file is newer than that recorded time, so this class's own saves do not trigger it. shutdown
 * saves, stops the watcher and clears the setup flag so setup can run again.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

using Telveria.Common;
using Telveria.Common.Defines;
using Telveria.Common.Registry;
using Telveria.Common.ASL.Structures;

using Telveria.Common.INI;
using Telveria.Common.IO;


namespace Telveria.Protocol.vbServer
{
	#region vbServer Config settings
	public static class vbServerConfig
	{
		private static string _DefaultvbServerSettingFile = null;

		private static string _DefaultSettingFile = null;

		public static string SerialNumber { get; private set; }
		public static string UnitType { get; private set; }
		public static string ProductVersion { get; private set; }
		public static string XmlVersion { get; private set; }

		public static string tempPath = null;

		private static string _LastError = null;
		private static Object _ConfigLock = new Object();

		private static XmlIni INI = null;
		/// <summary>
		/// Holds only the nodes labelled "vbServer" (case-insensitive). They are the same objects
		/// as in INI.Nodes, so an edit through either list shows in both; the list is rebuilt on
		/// every load.
		/// </summary>
		private static List<MyXmlNode> _vbServerList = new List< MyXmlNode>();


		private static bool _HaveSetup = false;
		private static DateTime _LastModifiedTime = new DateTime(2000, 1, 1);	// Always want an event to happen when reload is called first time

		/// <summary>
		/// The identity values are overwritten on every call, but the temp folder, the load and the
		/// watcher happen only on the first call after start-up or after shutdown.
		/// </summary>
		public static void setup(bool showCommLog, string serialNumber, string unitType, string productVersion, string xmlVersion)
		{
			SerialNumber = serialNumber;
			UnitType = unitType;
			ProductVersion = productVersion;
			XmlVersion = xmlVersion;

			if(_HaveSetup == false)
			{
				_HaveSetup = true;

				string generic_tempPath = Path.GetTempPath();
				tempPath = Path.Combine(generic_tempPath, "vbServerManager");

				try
				{
					// A failure to create the folder is ignored, and tempPath stays set either
					// way.
					Directory.CreateDirectory(tempPath);
				}
				catch
				{
				}

				// Must come before the watcher is created, because the watched folder and file
				// name are taken from INI.Filename.
				Load_INIFile();
				// Now trigger the watcher
				_Watcher = new FileSystemWatcher(Path.GetDirectoryName(INI.Filename), Path.GetFileName(INI.Filename));
				_Watcher.IncludeSubdirectories = false;
				_Watcher.Changed += new FileSystemEventHandler(Watcher_Changed);
				_Watcher.EnableRaisingEvents = true;
			}
		}
		/// <summary>
		/// INI and the server list are not cleared here, so the last loaded data stays readable
		/// until a later setup reloads it from disk.
		/// </summary>
		public static void shutdown()
		{
			if(INI != null)
			{
				lock (_ConfigLock)	// not while the watcher reloads the file: the save found it open and threw
					INI.Save();
			}
			_LastModifiedTime = new DateTime(2000, 1, 1);	// Always want an event to happen when reload is called first time
			_HaveSetup = false;

			if(_Watcher != null)
			{
				_Watcher.EnableRaisingEvents = false;
				_Watcher.Dispose();
				_Watcher = null;
			}
		}

		public static string Version
		{
			get
			{
				return ResourceHelper.GetVersion();
			}
		}
		private static FileSystemWatcher _Watcher;
		private static EventCallBack _OnUpdateHandlers = null;
		/// <summary>
		/// The synchronized accessors serialize adding and removing handlers. The handlers
		/// themselves run on the watcher's thread.
		/// </summary>
		public static event EventCallBack OnUpdate
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				_OnUpdateHandlers = (EventCallBack)Delegate.Combine(_OnUpdateHandlers, value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				_OnUpdateHandlers = (EventCallBack)Delegate.Remove(_OnUpdateHandlers, value);
			}
		}
		private static void OnUpdateCall()
		{
			if (_OnUpdateHandlers != null)
			{
				_OnUpdateHandlers();
			}
		}

		/// <summary>
		/// One write can raise several Changed events, and the time comparison absorbs the repeats.
		/// After the first reload, _LastModifiedTime equals the file's time, so the difference is 0
		/// ms and later events for that write do nothing.
		/// </summary>
		private static void Watcher_Changed(object sender, FileSystemEventArgs e)
		{
			bool changed;
			lock (_ConfigLock)	// not between a save of ours and its time being kept: that reload lost the edits after it
			{
				DateTime last = File.GetLastWriteTime(DefaultSettingFile);
				TimeSpan difference = last - _LastModifiedTime;
				changed = difference.TotalMilliseconds > 0;
				if (changed)
					Load_INIFile();
			}
			// Handlers run after the lock is released, so slow handler code does not block other
			// threads that need the configuration.
			if (changed)
			{
				OnUpdateCall();
			}
		}

		public static string DefaultvbServerWorkingPath
		{
			get
			{
				if (_DefaultvbServerSettingFile == null )
				{
					return WinRegistry.vbServerWorkingDirectory;
				}
				return null;
			}
		}
		/// <summary>
		/// The file name is cached once it is built; while the working path is unknown, null is
		/// returned and nothing is cached.
		/// </summary>
		public static string DefaultvbServerSettingFile
		{
			get
			{
				if (_DefaultvbServerSettingFile == null)
				{
					string working = DefaultvbServerWorkingPath;
					if (working == null)
					{
						return null;
					}
					_DefaultvbServerSettingFile = Path.Combine(working, "vbserver.ini");
				}
				return _DefaultvbServerSettingFile;
			}
		}

		public static string DefaultWorkingPath
		{
			get
			{
				if (_DefaultSettingFile == null)
				{
					return WinRegistry.AscentWorkingDirectory;
				}
				return null;
			}
		}
		/// <summary>
		/// With no working path, ".\\" is used, which gives ".\\vbservermanager.ini" relative to
		/// the current directory.
		/// </summary>
		public static string DefaultSettingFile
		{
			get
			{
				if (_DefaultSettingFile == null)
				{
					string working = DefaultWorkingPath;
					if (working == null)
					{
						working = ".\\";
					}
					_DefaultSettingFile = Path.Combine(working, "vbservermanager.ini");
				}
				return _DefaultSettingFile;
			}
			// Saves and stops the current file through shutdown before switching; setup must then
			// be called again to load the new file.
			set
			{
				shutdown();
				_DefaultSettingFile = value;
			}
		}
		/// <summary>
		/// XmlIni receives three candidate names in this order, with root "data". Which one it
		/// opens is decided inside XmlIni, so INI.Filename may differ from DefaultSettingFile.
		/// </summary>
		private static void Load_INIFile()
		{
			lock (_ConfigLock)
			{
				_LastModifiedTime = File.GetLastWriteTime(DefaultSettingFile);
				string[] filenames = new string[3];

				filenames[0] = DefaultSettingFile;
				filenames[1] = "vbservermanager.ini";	// Local version
				filenames[2] = "C:\\devel\\software\\Interface\\vbServerManager\\vbservermanager.ini";	// Local version
				INI = new Common.INI.XmlIni(filenames, "data");

				LoadvbServers();
			}
		}

		private static void LoadvbServers()
		{
			List<MyXmlNode> Servers = INI.Nodes;
			int count = Servers.Count;
			int i;

			_vbServerList.Clear();
			for (i = 0; i < count; i++)
			{
				if (string.Compare(Servers[i].Label, "vbServer", true) == 0)
					_vbServerList.Add(Servers[i]);
			}
		}

		public static string LastError
		{
			get
			{
				return _LastError;
			}
		}

		/// <summary>
		/// Builds a new vbServerDetails wrapper for each node on every get. The wrappers share the
		/// stored nodes, so edits made through them go into the configuration when it is saved.
		/// </summary>
		public static List<vbServerDetails> vbServerList
		{
			get
			{
				if (_HaveSetup == false)
				{
					throw new Exception("vbServerConfig.Setup(..) must be called first");
				}
				List<vbServerDetails> list = new List<vbServerDetails>();
				int count;
				int i;
				lock (_ConfigLock)
				{
					count = _vbServerList.Count;
					for (i = 0; i < count; i++)
					{
						list.Add(new vbServerDetails(_vbServerList[i], SerialNumber, UnitType, ProductVersion, XmlVersion));
					}
				}
				return list;
			}
		}

		/// <summary>
		/// An object with no node gets a new "vbServer" node, which is appended to both lists.
		/// Saving the same object again updates that node instead of adding another.
		/// </summary>
		public static void vbServerAdd(vbServerDetails server)
		{
			if (_HaveSetup == false)
			{
				throw new Exception("vbServerConfig.Setup(..) must be called first");
			}
			MyXmlNode node;
			lock (_ConfigLock)
			{
				if (server.OrginalNode == null)
				{
					// Create new one and add it into the list
					node = new MyXmlNode("vbServer");
					INI.Nodes.Add(node);
					_vbServerList.Add(node);
					server.OrginalNode = node;
				}

				server.Save();
				INI.Save();
				// Recording the time after this class's own save keeps Watcher_Changed from
				// reloading and raising OnUpdate for this write.
				_LastModifiedTime = File.GetLastWriteTime(DefaultSettingFile);
			}
		}
		/// <summary>
		/// An object that has no node is left alone, and nothing is saved.
		/// </summary>
		public static void vbServerDelete(vbServerDetails server)
		{
			if (_HaveSetup == false)
			{
				throw new Exception("vbServerConfig.Setup(..) must be called first");
			}
			lock (_ConfigLock)
			{
				if (server.OrginalNode != null)
				{
					INI.Nodes.Remove(server.OrginalNode);
					_vbServerList.Remove(server.OrginalNode);
					INI.Save();
					_LastModifiedTime = File.GetLastWriteTime(DefaultSettingFile);
				}
			}
		}

		/// <summary>
		/// The getter returns the index of the first entry whose Name matches the stored name,
		/// ignoring case. For example, with entries "A" and "B" and a stored "b", it returns 1.
		/// With no match or an empty list, it returns 0.
		/// </summary>
		public static int DefaultvbServer
		{
			get
			{
				if (_HaveSetup == false)
				{
					throw new Exception("vbServerConfig.Setup(..) must be called first");
				}
				string name;
				lock (_ConfigLock)
				{
					name = INI["DefaultvbServer"].Value;
					int count = _vbServerList.Count;
					int i;
					for (i = 0; i < count; i++)
					{
						vbServerDetails mngArea = new vbServerDetails(_vbServerList[i], SerialNumber, UnitType, ProductVersion, XmlVersion);

						if (string.Compare(mngArea.Name, name, true) == 0)
							return i;
					}
				}
				return 0;
			}
			// An index out of range throws inside the try, and the exception is ignored, so the
			// stored default stays unchanged.
			set
			{
				if (_HaveSetup == false)
				{
					throw new Exception("vbServerConfig.Setup(..) must be called first");
				}
				lock (_ConfigLock)
				{
					try
					{
						vbServerDetails mngArea = new vbServerDetails(_vbServerList[value], SerialNumber, UnitType, ProductVersion, XmlVersion);
						string name = mngArea.Name;

						INI["DefaultvbServer"].Value = name;
						INI.Save();
						_LastModifiedTime = File.GetLastWriteTime(DefaultSettingFile);
					}
					catch
					{
					}
				}
			}
		}

		/// <summary>
		/// Matches on each node's "Name" value, ignoring case, and returns the first match or null.
		/// </summary>
		public static MyXmlNode GetNode(string name)
		{
			if (_HaveSetup == false)
			{
				throw new Exception("vbServerConfig.Setup(..) must be called first");
			}
			lock (_ConfigLock)
			{
				int count = _vbServerList.Count;
				int i;
				for (i = 0; i < count; i++)
				{
					if (string.Compare(_vbServerList[i]["Name"].Value, name, true) == 0)
						return _vbServerList[i];
				}
			}
			return null;
		}

		/// <summary>
		/// Appends the node to both lists without checking its label or whether it is already
		/// present. After the next reload it stays in the server list only if it is labelled
		/// "vbServer".
		/// </summary>
		public static void AddNode(MyXmlNode node)
		{

			if (_HaveSetup == false)
			{
				throw new Exception("vbServerConfig.Setup(..) must be called first");
			}
			lock (_ConfigLock)
			{
				INI.Nodes.Add(node);
				_vbServerList.Add(node);
				INI.Save();
				_LastModifiedTime = File.GetLastWriteTime(DefaultSettingFile);
			}
		}
		public static void Save()
		{
			lock (_ConfigLock)
			{
				INI.Save();
				_LastModifiedTime = File.GetLastWriteTime(DefaultSettingFile);
			}
		}
	}
	#endregion vbServer Config settings
}

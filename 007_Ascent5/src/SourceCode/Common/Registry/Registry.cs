/*
 * Wraps Microsoft.Win32 registry access in static helpers: the hive properties supply base keys,
 * while Get, Set and Delete open a subkey under one, act on a single value and close it. Set and
 * Delete leave a failure message in a shared static field that LastError hands out once. Each
 * working-directory property reads a default value through Get, trying the native path first, then
 * the Wow6432Node path, and yields null when neither gives a string.
 */
using Microsoft.Win32;

namespace Telveria.Common.Registry
{
	public static class WinRegistry
	{
		private static string _LastError;

		/// <summary>
		/// Reading clears the stored message, so a second read returns null until another Set or
		/// Delete fails.
		/// </summary>
		public static string LastError
		{
			get
			{
				string ret = _LastError;
				_LastError = null;
				return ret;
			}
		}

		public static RegistryKey HKLM
		{
			get
			{
				return Microsoft.Win32.Registry.LocalMachine;
			}
		}

		public static RegistryKey HKCU
		{
			get
			{
				return Microsoft.Win32.Registry.CurrentUser;
			}
		}

		public static RegistryKey HKCR
		{
			get
			{
				return Microsoft.Win32.Registry.ClassesRoot;
			}
		}

		public static RegistryKey HKU
		{
			get
			{
				return Microsoft.Win32.Registry.Users;
			}
		}

		/// <summary>
		/// Opens the subkey read-only and returns null when the subkey is absent or holds no value
		/// under label.
		/// </summary>
		public static object Get(RegistryKey baseKey, string location, string label)
		{
			RegistryKey key = baseKey.OpenSubKey(location, false);

			if (key == null)
			{
				return null;
			}

			if (key != null)
			{
				object ret = key.GetValue(label);

				key.Close();

				return ret;
			}

			return null;
		}

		/// <summary>
		/// Returns null, not an empty array, when the subkey does not exist.
		/// </summary>
		public static string[] Get(RegistryKey baseKey, string location)
		{
			string[] ret = null;

			RegistryKey key = baseKey.OpenSubKey(location, false);

			if (key != null)
			{
				ret = key.GetValueNames();

				key.Close();
			}

			return ret;
		}

		/// <summary>
		/// Opens the subkey writable, creating the path if it is missing; false only arises when no
		/// key could be opened or created.
		/// </summary>
		public static bool Set(RegistryKey baseKey, string location, string label, object value)
		{
			RegistryKey key = baseKey.OpenSubKey(location, true);

			if (key == null)
			{
				key = baseKey.CreateSubKey(location);
			}

			if (key != null)
			{
				key.SetValue(label, value);

				key.Close();

				return true;
			}

			_LastError = "Creation of Key: '[" + location + "] " + label + "' Failed";

			return false;
		}

		/// <summary>
		/// Creates the subkey if it is absent, and DeleteValue with false does not throw on a
		/// missing value, so deleting an absent value still returns true.
		/// </summary>
		public static bool Delete(RegistryKey baseKey, string location, string label)
		{
			RegistryKey key = baseKey.OpenSubKey(location, true);

			if (key == null)
			{
				key = baseKey.CreateSubKey(location);
			}

			if (key != null)
			{
				key.DeleteValue(label, false);

				key.Close();

				return true;
			}

			_LastError = "Delete of Key: '[" + location + "] " + label + "' Failed";

			return false;
		}

		public static string AscentWorkingDirectory
		{
			get
			{
				object tmp;
				try
				{
					// An empty label reads the key's default value; a non-string value falls
					// through to the Wow6432Node lookup below.
					tmp = Get(HKLM, @"Software\Telveria\Ascent", "");
					if (tmp is string)
					{
						return (string) tmp;
					}
				}
				catch
				{
					//This fails when running under descent on 64bit os
				}

				try
				{
					tmp = Get(HKLM, @"Software\Wow6432Node\Telveria\Ascent", "");//64bit O/S
					if (tmp is string)
					{
						return (string)tmp;
					}
				}
				catch
				{
				}
				return null;
			}
		}
		public static string vbXManagerWorkingDirectory
		{
			get
			{
				object tmp;
				try
				{
					tmp = Get(HKLM, @"Software\Telveria\vbXManager", "");
					if (tmp is string)
					{
						return (string)tmp;
					}
				}
				catch
				{
					//This fails when running under descent on 64bit os
				}

				try
				{
					tmp = Get(HKLM, @"Software\Wow6432Node\Telveria\vbXManager", "");//64bit O/S
					if (tmp is string)
					{
						return (string)tmp;
					}
				}
				catch
				{
				}
				return null;
			}
		}

		public static string vbServerWorkingDirectory
		{
			get
			{
				object tmp;
				try
				{
					tmp = Get(HKLM, @"Software\Telveria\vbServer", "");
					if (tmp is string)
					{
						return (string)tmp;
					}
				}
				catch
				{
					//This fails when running under descent on 64bit os
				}

				try
				{
					tmp = Get(HKLM, @"Software\Wow6432Node\Telveria\vbServer", "");//64bit O/S
					if (tmp is string)
					{
						return (string)tmp;
					}
				}
				catch
				{
				}
				return null;
			}
		}

		/// <summary>
		/// Same two-step lookup as the properties above, for a different subkey.
		/// </summary>
		public static string MachineAnimationWorkingDirectory
		{
			get
			{
				object tmp;
				try
				{
					tmp = Get(HKLM, @"Software\Telveria\MachineAnimation", "");
					if (tmp is string)
					{
						return (string)tmp;
					}
				}
				catch
				{
					//This fails when running under descent on 64bit os
				}

				try
				{
					tmp = Get(HKLM, @"Software\Wow6432Node\Telveria\MachineAnimation", "");//64bit O/S
					if (tmp is string)
					{
						return (string)tmp;
					}
				}
				catch
				{
				}
				return null;
			}
		}

	}
}

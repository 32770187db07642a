using System;
using System.Collections.Generic;
using System.IO;
using System.Resources;
using System.Drawing;
using System.Reflection;

namespace Telveria.Common.IO
{
    /// <summary>
    /// This class will allow you to get a resource. It will search
    /// all assemblies for the file specified
    /// </summary>
    public static class ResourceHelper
	{
		#region Version Helper
        /// <summary>
        /// Get the assembly version
        /// </summary>
        /// <returns>version</returns>
        public static string GetVersion()
        {
            return GetVersion(Assembly.GetCallingAssembly());
        }

		/// <summary>
		/// Get the assembly version
		/// </summary>
		/// <param name="assembly">Target Assembly</param>
		/// <returns>version</returns>
		public static string GetVersion(Assembly assembly) 
		{ 
            AssemblyName asmName = assembly.GetName(); 
            Version asmVersion = asmName.Version;

			if (asmVersion.Revision == 0)
                return(   asmVersion.Major + "." 
					    + asmVersion.Minor + "."
					    + asmVersion.Build); 
			else
				return(   asmVersion.Major + "." 
					    + asmVersion.Minor + "."
					    + asmVersion.Build + " Rev" + asmVersion.Revision); 
		 } 
		#endregion

		#region Version Compare
		/// <summary>
		/// Compare two versions, numbers are integers separated by dots.
		/// ex. 3.5.1 or 3.0.1.2
		/// </summary>
		/// <param name="ver1">Version 1</param>
		/// <param name="ver2">Version 2</param>
		/// <returns>0, no difference, 1, version 1 is later, -1 version 1 is earlier</returns>
		public static int VersionCompare(string ver1, string ver2)
		{
			return VersionCompare(ver1, ver2, 100);
		}

		/// <summary>
		/// Compare two versions, numbers are integers separated by dots.
		/// ex. 3.5.1 or 3.0.1.2
		/// </summary>
		/// <param name="ver1">Version 1</param>
		/// <param name="ver2">Version 2</param>
		/// <param name="numberToCheck">Number of digits to check</param>
		/// <returns>0, no difference, 1, version 1 is later, -1 version 1 is earlier</returns>
		public static int VersionCompare(string ver1, string ver2, int numberToCheck)
		{
			if (ver1 == null)
				return -1;
			if (ver2 == null)
				return 1;

			// Trim off the extraneous characters
			ver1 = ver1.Trim();
			ver2 = ver2.Trim();
			int s = ver1.IndexOf(' ');
			if (s != -1)
				ver1 = ver1.Substring(0, s);
			s = ver2.IndexOf(' ');
			if (s != -1)
				ver2 = ver2.Substring(0, s);
			s = (ver1.IndexOf('v'));
			if (s >= 0)
				ver1 = ver1.Substring(s+1);
			s = (ver2.IndexOf('v'));
			if (s >= 0)
				ver2 = ver2.Substring(s+1);

			string[]	sp1 = ver1.Split('.');
			string[]	sp2 = ver2.Split('.');
			int n = 0;
			if (sp1.Length > sp2.Length)
				n = sp1.Length;
			else
				n = sp2.Length;
			if (n > numberToCheck)
				n = numberToCheck;
			for (int x=0; x<n; x++)
			{
				try
				{
					int v1 = x < sp1.Length ? int.Parse(sp1[x]) : 0;
					int v2 = x < sp2.Length ? int.Parse(sp2[x]) : 0;
					if (v1 < v2)
						return -1;
					else if (v1 > v2)
						return 1;
				}
				catch
				{
					return -1;
				}
			}
			return 0;
		}
		#endregion

		#region Find Resource Functions
        /// <summary>
        /// Get the complete list of valid assemblies
        /// </summary>
        /// <param name="callingAssembly">Calling Assembly</param>
        /// <returns>Array of valid assemblies</returns>
        public static Assembly[] GetAssemblyList(Assembly callingAssembly)
        {
            List<Assembly> alist = new List<Assembly>();

			// Always enumerate, just in case the calling assembly is not referenced
			alist.Add(callingAssembly);
			alist.Add(Assembly.GetExecutingAssembly());

			// Now work on the entry assemblies
			Assembly	entry = Assembly.GetEntryAssembly();
			if (entry != null)
			{
				alist.Add(entry);
				AssemblyName[]	names = entry.GetReferencedAssemblies();

				for (int i=0; i<names.Length; i++)
				{
					if (names[i].Name.IndexOf("Telveria")>=0)
					{
						entry	= Assembly.Load(names[i]);
						alist.Add(entry);
					}
				}
			}
			return alist.ToArray();
        }

		/// <summary>
		/// Fetch an embedded bitmap resource from the application/library
		/// </summary>
		/// <param name="resourceName">Resource Name, the name as compile by the compiler (you can append dots onto the front)</param>
		/// <param name="defaultToFile">True to check the filesystem if not found in the app</param>
		/// <returns>The bitmap or null if not found or if failed</returns>
		public static Bitmap GetBitmap(string resourceName, bool defaultToFile)
		{
            Assembly[] alist = GetAssemblyList(Assembly.GetCallingAssembly());
			Stream	stream = GetStream(alist, resourceName, defaultToFile);
			if (stream != null)
			{
				try
				{
					Bitmap	source = new Bitmap(stream);
					Bitmap	image = new Bitmap(source);
					source.Dispose();
					stream.Close();
					return image;
				}
				catch
				{}
				stream.Close();
			}
			return null;
		}

		/// <summary>
		/// Fetch an embedded picture resource from the application/library
		/// </summary>
		/// <param name="resourceName">Resource Name, the name as compile by the compiler (you can append dots onto the front)</param>
		/// <param name="defaultToFile">True to check the filesystem if not found in the app</param>
		/// <returns>The image or null if not found or if failed</returns>
		public static Image GetImage(string resourceName, bool defaultToFile)
		{
            Assembly[] alist = GetAssemblyList(Assembly.GetCallingAssembly());
			Stream	stream = GetStream(alist, resourceName, defaultToFile);
			if (stream != null)
			{
				try
				{
					Bitmap	source = new Bitmap(stream);
					Image	image = new Bitmap(source);
					source.Dispose();
					stream.Close();
					return image;
				}
				catch
				{}
				stream.Close();
			}
			return null;
		}

		/// <summary>
		/// Fetch an embedded icon resource from the application/library
		/// </summary>
		/// <param name="resourceName">Resource Name, the name as compile by the compiler (you can append dots onto the front)</param>
		/// <param name="defaultToFile">True to check the filesystem if not found in the app</param>
		/// <returns>The image or null if not found or if failed</returns>
		public static Icon GetIcon(string resourceName, bool defaultToFile)
		{
            Assembly[] alist = GetAssemblyList(Assembly.GetCallingAssembly());
			Stream	stream = GetStream(alist, resourceName, defaultToFile);
			if (stream != null)
			{
				try
				{
					Icon	image = new Icon(stream);
					stream.Close();
					return image;
				}
				catch
				{}
				stream.Close();
			}
			return null;
		}

		/// <summary>
		/// Get the resource manager for the resource specified
		/// </summary>
		/// <param name="resource">Resource Name, the name as compile by the compiler (you can append dots onto the front)</param>
		/// <returns>Resource manager or NULL</returns>
		public static System.Resources.ResourceManager GetResourceManager(string resource)
		{
            Assembly[] alist = GetAssemblyList(Assembly.GetCallingAssembly());
			return GetResourceManager(alist, resource);
		}

		/// <summary>
		/// Get the resource manager for the resource specified
		/// </summary>
		/// <param name="resource">Resource Name, the name as compile by the compiler (you can append dots onto the front)</param>
		/// <param name="callingAssembly">Calling Assembly</param>
		/// <returns>Resource manager or NULL</returns>
		public static System.Resources.ResourceManager GetResourceManager(string resource, Assembly callingAssembly)
		{
            Assembly[] alist = GetAssemblyList(callingAssembly);
			return GetResourceManager(alist, resource);
		}

        /// <summary>
        /// Get the resource manager for the resource specified
        /// </summary>
        /// <param name="resourceName">Resource Name, the name as compile by the compiler (you can append dots onto the front)</param>
		/// <param name="a">Assembly list</param>
		/// <returns>Resource manager or NULL</returns>
		public static ResourceManager GetResourceManager(Assembly[] a, string resourceName)
		{
			// Swap the resx extension for the resources extension
			resourceName	= resourceName.Replace(".resx", ".resources");
			int	len = resourceName.Length;

			for (int x=0; x<a.Length; x++)
			{
				if (a[x] != null)
				{
					string[]	list = a[x].GetManifestResourceNames();
					foreach (string name in list)
					{
						if (name.Equals(resourceName) == true)
						{
							return new ResourceManager(name.Replace(".resources", ""), a[x]);
						}
						else if (name.Length > len)
						{
							// Leading dot delimited extension
							string	shortName = name.Substring(name.Length - len, len);
							if (String.Compare(shortName, resourceName, true) == 0)
							{
								return new ResourceManager(name.Replace(".resources", ""), a[x]);
							}
						}
					}
				}
			}
			return null;
		}
		#endregion

		#region Resource Search Functions

		/// <summary>
		/// Open a resource in the library/application as a stream.
		/// </summary>
		/// <param name="resourceName">Name of Resource, the name as compile by the compiler (you can prepend dots onto the start)</param>
		/// <param name="defaultToFile">True to try and open as a file</param>
		/// <returns>Stream containing resource, or NULL</returns>
		public static Stream GetStream(string resourceName, bool defaultToFile)
		{
            Assembly[] alist = GetAssemblyList(Assembly.GetCallingAssembly());
			return GetStream(alist, resourceName, defaultToFile);
		}

		/// <summary>
		/// Open a resource in the library/application as a stream.
		/// </summary>
		/// <param name="resourceName">Name of Resource, the name as compile by the compiler (you can prepend dots onto the start)</param>
		/// <param name="defaultToFile">True to try and open as a file</param>
		/// <param name="callingAssembly">Calling Assembly</param>
		/// <returns>Stream containing resource, or NULL</returns>
		public static Stream GetStream(string resourceName, bool defaultToFile, Assembly callingAssembly)
		{
            Assembly[] alist = GetAssemblyList(callingAssembly);
			return GetStream(alist, resourceName, defaultToFile);
		}

		private static Stream GetStream(Assembly[] a, string resourceName, bool defaultToFile)
		{
			int		len = resourceName.Length;

			for (int x=0; x<a.Length; x++)
			{
				if (a[x] != null)
				{
					string[]	list = a[x].GetManifestResourceNames();
					foreach (string name in list)
					{
						if (name.Equals(resourceName) == true)
						{
							return a[x].GetManifestResourceStream(name);
						}
						else if (name.Length > len)
						{
							// Leading dot delimited extension
							string	shortName = name.Substring(name.Length - len, len);
							if (String.Compare(shortName, resourceName, true) == 0)
							{
								return a[x].GetManifestResourceStream(name);
							}
						}
					}
				}
			}

			if (defaultToFile)
			{
				try
				{
					FileStream	fs = new FileStream(resourceName, FileMode.Open, FileAccess.Read);
					return fs;
				}
				catch
				{
					return null;
				}
			}
			return null;
		}
		#endregion

		#region Icon helper functions
		private static readonly int[] _IconDefaultSizes = new int[] { 16, 24, 32, 48, 64, 128, 256 };

		/// <summary>
		/// Calculate Best Icon in the window for a target display size. The PNG image
		/// will constrain the display icon to a square (to match original transparency), so the
		/// smallest value is used. Result will be the next best size UP.
		/// </summary>
		/// <param name="size">Size Required</param>
		/// <returns>Size of Icon to Request</returns>
		public static Size IconNextBestSize(Size size)
		{
			int		wh = size.Width;
			if (wh > size.Height)
				wh = size.Height;
			int	n = _IconDefaultSizes.Length;
			for (int x=0; x<n; x++)
			{
				if (wh <= _IconDefaultSizes[x])
				{
					wh = _IconDefaultSizes[x];
					break;
				}
			}
			return new Size(wh, wh);
		}

		/// <summary>
		/// Calculate Best Icon in the window for a target display size. The PNG image
		/// will constrain the display icon to a square (to match original transparency), so the
		/// smallest value is used. Result will be the closest but not over size.
		/// </summary>
		/// <param name="size">Size Required</param>
		/// <returns>Size of Icon to Request</returns>
		public static Size IconClosestButNotOver(Size size)
		{
			int		wh = size.Width;
			if (wh > size.Height)
				wh = size.Height;
			for (int x=_IconDefaultSizes.Length-1; x>=0; x--)
			{
				if (wh >= _IconDefaultSizes[x])
				{
					wh = _IconDefaultSizes[x];
					break;
				}
			}
			return new Size(wh, wh);
		}

		#endregion
	}
}

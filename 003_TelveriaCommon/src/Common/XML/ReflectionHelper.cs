/*
 * Scans assemblies by reflection for types or methods that carry attribute T and stores the
 * results in caller-owned cache variables passed by ref. Each method returns at once if its cache
 * is already non-null, and all of them share one static lock, so a cache is filled once even when
 * threads call together. Overloads without an assembly list search the entry, calling and
 * executing assemblies and skip null entries. Create wraps Activator and returns default(T) on
 * failure.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using Telveria.Common.INI;
using Telveria.Common.IO;

namespace Telveria.Common.XML {
	public static class ReflectionHelper {
		/// <summary>
		/// Held by every cache-filling method; each assigns its cache last inside the lock, so a
		/// non-null cache is always fully built.
		/// </summary>
		private static readonly object _ReflectionLock = new object();

		public static void LocateAttribute<T>(ref Hashtable taList) {
			List<Assembly> asmList = new List<Assembly>();
			// GetEntryAssembly can return null, for example when hosted from unmanaged code; the
			// null check in the loop tolerates that.
			asmList.Add(Assembly.GetEntryAssembly());
			asmList.Add(Assembly.GetCallingAssembly());
			asmList.Add(Assembly.GetExecutingAssembly());

			LocateAttribute<T>(asmList, ref taList);
		}

		/// <summary>
		/// Maps each type to the first T instance found on it, inherited attributes included; later
		/// instances for the same type are skipped by ContainsKey.
		/// </summary>
		public static void LocateAttribute<T>(List<Assembly> asmList, ref Hashtable taList) {
			Hashtable myTAList;
			List<Type> typeSearched;
			Type attType;
			Type[] types;
			int jj, ii, nTypes, nAsm;
			object[] attr;
			int a, aMax;

			lock (_ReflectionLock) {
				if (taList != null)
					return;

				if (asmList == null || asmList.Count == 0)
					throw new Exception("Unable to determine Assemble to perform search for: " + typeof(T).Name);
				myTAList = new Hashtable();
				typeSearched = new List<Type>();

				attType = typeof(T);
				// Process any assembly in list
				for (nAsm = asmList.Count, jj = 0; jj < nAsm; jj++) {
					if (asmList[jj] != null) {
						types = asmList[jj].GetTypes();
						for (nTypes = types.Length, ii = 0; ii < nTypes; ii++) {
							// typeSearched stops a type listed more than once, as when the entry
							// and executing assemblies are the same, from being scanned twice.
							if (typeSearched.Contains(types[ii]))
								continue;

							typeSearched.Add(types[ii]);
							attr = types[ii].GetCustomAttributes(attType, true);
							if (attr.Length > 0) {
								for (aMax = attr.Length, a = 0; a < aMax; a++)
									if (!myTAList.ContainsKey(types[ii]))
										myTAList.Add(types[ii], (T)attr[a]);
							}
						}
					}
				}

				// Assigned only after a full scan, so a GetTypes exception leaves the cache null
				// and the next call retries.
				taList = myTAList;
			}
		}

		public static void LocateAttribute<T>(ref List<TypeAttrib<T>> taList) {
			List<Assembly> asmList = new List<Assembly>();
			asmList.Add(Assembly.GetEntryAssembly());
			asmList.Add(Assembly.GetCallingAssembly());
			asmList.Add(Assembly.GetExecutingAssembly());

			LocateAttribute<T>(asmList, ref taList);
		}

		/// <summary>
		/// Adds one TypeAttrib per attribute instance, so a type with two T attributes appears
		/// twice.
		/// </summary>
		public static void LocateAttribute<T>(List<Assembly> asmList, ref List<TypeAttrib<T>> taList) {
			List<TypeAttrib<T>> myTAList;
			TypeAttrib<T> ta;
			List<Type> typeSearched;
			Type attType;
			Type[] types;
			int jj, ii, nTypes, nAsm;
			object[] attr;
			int a, aMax;

			lock (_ReflectionLock) {
				if (taList != null)
					return;

				if (asmList == null || asmList.Count == 0)
					throw new Exception("Unable to determine Assemble to perform search for: " + typeof(T).Name);

				myTAList = new List<TypeAttrib<T>>();
				typeSearched = new List<Type>();

				attType = typeof(T);
				// Process any assembly in list
				for (nAsm = asmList.Count, jj = 0; jj < nAsm; jj++) {
					if (asmList[jj] != null) {
						types = asmList[jj].GetTypes();
						for (nTypes = types.Length, ii = 0; ii < nTypes; ii++) {
							if (typeSearched.Contains(types[ii]))
								continue;

							typeSearched.Add(types[ii]);
							// Probes for Attribute
							attr = types[ii].GetCustomAttributes(attType, true);
							if (attr.Length > 0) {
								for (aMax = attr.Length, a = 0; a < aMax; a++) {
									ta = new TypeAttrib<T>();
									ta.Type = types[ii];
									ta.Attribute = (T)attr[a];
									myTAList.Add(ta);
								}
							}
						}
					}
				}
				taList = myTAList;
			}
		}

		public static void LocateAttribute<T>(ref List<Type> typeList, ref List<T> abbribList) {
			List<Assembly> asmList = new List<Assembly>();
			asmList.Add(Assembly.GetEntryAssembly());
			asmList.Add(Assembly.GetCallingAssembly());
			asmList.Add(Assembly.GetExecutingAssembly());

			LocateAttribute<T>(asmList, ref typeList, ref abbribList);
		}

		/// <summary>
		/// Fills two parallel lists in which index i of typeList and abbribList belong together; a
		/// type with several T attributes is repeated once per attribute. Only typeList decides
		/// whether the cache is already filled.
		/// </summary>
		public static void LocateAttribute<T>(List<Assembly> asmList, ref List<Type> typeList, ref List<T> abbribList) {
			List<Type> myTypes;
			List<T> myAttribs;
			int ii, nAsm;
			Type attType;
			Type[] types;
			int jj, nTypes;
			object[] attr;
			int aMax, a;

			lock (_ReflectionLock) {
				if (typeList != null)
					return;

				myTypes = new List<Type>();
				myAttribs = new List<T>();
				if (asmList == null || asmList.Count == 0)
					throw new Exception("Unable to determine Assemble to perform search for: " + typeof(T).Name);

				for (nAsm = asmList.Count, ii = 0; ii < nAsm; ii++) {
					if (asmList[ii] != null) {
						attType = typeof(T);
						types = asmList[ii].GetTypes();
						for (nTypes = types.Length, jj = 0; jj < nTypes; jj++) {
							// This Contains check stops a type found in two assemblies from being
							// added again.
							if (!myTypes.Contains(types[jj])) {
								attr = types[jj].GetCustomAttributes(attType, true);
								if (attr.Length > 0) {
									for (aMax = attr.Length, a = 0; a < aMax; a++) {
										myTypes.Add(types[jj]);
										myAttribs.Add((T)attr[a]);
									}
								}
							}
						}
					}
				}

				abbribList = myAttribs;
				typeList = myTypes;
			}
		}

		/// <summary>
		/// Returns the first T on the type, inherited ones included, or default(T), which is null
		/// for attribute classes.
		/// </summary>
		public static T LocateAttribute<T>(Type typeItem) {
			Type attType = typeof(T);
			// Probes for Attribute
			object[] attr = typeItem.GetCustomAttributes(attType, true);
			if (attr.Length > 0)
				return (T)attr[0];
			return default(T);
		}

		/// <summary>
		/// Null args calls the parameterless constructor. Any failure, such as no matching
		/// constructor, a throwing constructor or a failed cast to T, yields default(T) instead of
		/// an exception.
		/// </summary>
		public static T Create<T>(Type type, params object[] args) {
			try {
				if (args == null)
					return (T)Activator.CreateInstance(type);

				return (T)Activator.CreateInstance(type, args);
			} catch (Exception ) {
			}
			return default(T);
		}

		public static T Create<T>(Type type) {
			try {
				return (T)Activator.CreateInstance(type);
			} catch {
			}
			return default(T);
		}

		/// <summary>
		/// Collects public and non-public instance methods of type together with their first T
		/// attribute; methods without T are left out.
		/// </summary>
		public static void LocateMethodAttribute<T>(Type type, ref List<MethodInfoAttrib<T>> taList) {
			List<MethodInfoAttrib<T>> myTAList;
			Type attType;
			MethodInfo[] types;
			int ii, nTypes;
			object[] attr;
			MethodInfoAttrib<T> ta;

			lock (_ReflectionLock) {
				if (taList != null)
					return;

				myTAList = new List<MethodInfoAttrib<T>>();
				attType = typeof(T);
				types = type.GetMethods();

				types = type.GetMethods(BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
				for (nTypes = types.Length, ii = 0; ii < nTypes; ii++) {
					// Probes for Attribute
					attr = types[ii].GetCustomAttributes(attType, true);
					if (attr.Length > 0) {
						ta = new MethodInfoAttrib<T>();
						ta.Method = types[ii];
						ta.Attribute = (T)attr[0];
						myTAList.Add(ta);
					}
				}

				taList = myTAList;
			}
		}

		public static void LocateMethods(Type type, ref List<MethodInfo> taList) {
			LocateMethods(type, ref taList, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.FlattenHierarchy);
		}
		/// <summary>
		/// Caches every method GetMethods returns for the given flags; the overload above passes
		/// public, non-public, instance and FlattenHierarchy.
		/// </summary>
		public static void LocateMethods(Type type, ref List<MethodInfo> taList, BindingFlags flags) {
			List<MethodInfo> myTAList;
			MethodInfo[] types;

			lock (_ReflectionLock) {
				if (taList != null)
					return;

				myTAList = new List<MethodInfo>();
				types = type.GetMethods();

				types = type.GetMethods(flags);
				myTAList.AddRange(types);

				taList = myTAList;
			}
		}
	 }
}

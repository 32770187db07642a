// Stand-in for System.EnterpriseServices.Internal.Publish (the Windows GAC and COM registration),
// whose methods throw NotImplementedException under Mono. Compiled into apps/AssemblyService only,
// which does not reference System.EnterpriseServices, so this class takes its name there.
// The GAC is Mono's, through gacutil; the COM entries of the assembly's ComVisible classes are
// written to and removed from Mono's registry (HKEY_CLASSES_ROOT), as regasm would write them.
using System;
using System.Diagnostics;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Threading;
using Microsoft.Win32;

namespace System.EnterpriseServices.Internal
{
    public class Publish
    {
        public void GacInstall(string AssemblyPath)
        {
            GacUtil("-i \"" + AssemblyPath + "\"");
        }

        public void GacRemove(string AssemblyPath)
        {
            GacUtil("-u \"" + AssemblyName.GetAssemblyName(AssemblyPath).FullName + "\"");
        }

        public void RegisterAssembly(string AssemblyPath)
        {
            Assembly assembly = Assembly.LoadFrom(AssemblyPath);
            foreach (Type type in ComClasses(assembly))
            {
                string clsid = ClassId(type);
                string progId = ProgId(type);
                using (RegistryKey key = Registry.ClassesRoot.CreateSubKey(progId))
                {
                    key.SetValue("", type.FullName);
                    using (RegistryKey sub = key.CreateSubKey("CLSID"))
                        sub.SetValue("", clsid);
                }
                using (RegistryKey key = Registry.ClassesRoot.CreateSubKey("CLSID\\" + clsid))
                {
                    key.SetValue("", type.FullName);
                    using (RegistryKey sub = key.CreateSubKey("ProgId"))
                        sub.SetValue("", progId);
                    using (RegistryKey server = key.CreateSubKey("InprocServer32"))
                    {
                        server.SetValue("", "mscoree.dll");
                        server.SetValue("ThreadingModel", "Both");
                        server.SetValue("Class", type.FullName);
                        server.SetValue("Assembly", assembly.FullName);
                        server.SetValue("RuntimeVersion", assembly.ImageRuntimeVersion);
                        server.SetValue("CodeBase", new Uri(assembly.Location).AbsoluteUri);
                    }
                }
            }
            // Mono's registry saves each changed key 3 s later from a timer of its own; a process that ends while
            // Mono's timer thread still sorts those hundreds of timers dies of the abort ("Failed to compare two
            // elements in the array", exit 1): let them run first (a later timer fires after all of them)
            using (ManualResetEvent saved = new ManualResetEvent(false))
            using (new Timer(delegate { saved.Set(); }, null, 3100, Timeout.Infinite))
                saved.WaitOne();
        }

        public void UnRegisterAssembly(string AssemblyPath)
        {
            Assembly assembly = Assembly.LoadFrom(AssemblyPath);
            foreach (Type type in ComClasses(assembly))
            {
                Registry.ClassesRoot.DeleteSubKeyTree(ProgId(type), false);
                Registry.ClassesRoot.DeleteSubKeyTree("CLSID\\" + ClassId(type), false);
            }
        }

        // the classes regasm registers: public, creatable, visible to COM (the class's ComVisible,
        // else the assembly's, else visible); Mono's Marshal does not implement this check
        private static Type[] ComClasses(Assembly assembly)
        {
            ComVisibleAttribute assemblyVisible = (ComVisibleAttribute)Attribute.GetCustomAttribute(assembly, typeof(ComVisibleAttribute));
            return Array.FindAll(assembly.GetExportedTypes(), t =>
            {
                ComVisibleAttribute visible = (ComVisibleAttribute)Attribute.GetCustomAttribute(t, typeof(ComVisibleAttribute), false) ?? assemblyVisible;
                // a class told by its base type: under Mono IsClass lays the class out, which fails for the WPF classes
                return !t.IsInterface && !t.IsAbstract && t.BaseType != typeof(ValueType) && t.BaseType != typeof(Enum)
                    && t.GetConstructor(Type.EmptyTypes) != null && (visible == null || visible.Value);
            });
        }

        private static string ClassId(Type type)
        {
            return "{" + type.GUID.ToString().ToUpper() + "}";
        }

        private static string ProgId(Type type)
        {
            ProgIdAttribute progId = (ProgIdAttribute)Attribute.GetCustomAttribute(type, typeof(ProgIdAttribute), false);
            return progId != null ? progId.Value : type.FullName;
        }

        private static void GacUtil(string arguments)
        {
            ProcessStartInfo info = new ProcessStartInfo("gacutil", arguments);
            info.UseShellExecute = false;
            info.RedirectStandardOutput = true;
            info.RedirectStandardError = true;
            using (Process process = Process.Start(info))
            {
                string output = process.StandardOutput.ReadToEnd() + process.StandardError.ReadToEnd();
                process.WaitForExit();
                if (process.ExitCode != 0)
                    throw new InvalidOperationException("gacutil " + arguments + ": " + output.Trim());
            }
        }
    }
}

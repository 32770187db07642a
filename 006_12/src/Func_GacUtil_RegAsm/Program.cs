/*
 * Command-line tool that installs assemblies into or removes them from the global assembly cache,
 * or registers or unregisters them for COM interop, by calling
 * System.EnterpriseServices.Internal.Publish. Main accepts either an option plus an assembly path,
 * or /usexml plus an XML file name, and in both forms an optional /useexecutablepath prefixes the
 * path with the executable's base directory. HandleXml checks the file's required version against
 * the AssemblyService version constant, then runs each command element in turn, reporting each one
 * and moving past missing files, unknown options and exceptions. ShowHelp prints usage whenever
 * arguments or a single-assembly path are rejected.
 */
using System;
using System.Linq;
using System.Xml;
using System.IO;

namespace Func_GacUtil_RegAsm
{
    class Program
    {
        /// <summary>
        /// Version this tool reports for XML compatibility; an XML file is accepted only when its
        /// support_assembly_service_version is at most this value.
        /// </summary>
        private const double AssemblyServiceVersion = 1.1;

        static void Main(string[] args)
        {
            System.EnterpriseServices.Internal.Publish p = new System.EnterpriseServices.Internal.Publish();

            // An empty argument list or a help flag shows usage no matter how many further
            // arguments follow.
            if (args.Length == 0 || args[0] == "/?" || args[0] == "/help")
            {
                ShowHelp();                
            }
            else if (args.Length < 2 || args.Length > 3)
            {
                Console.WriteLine("Invalid number of arguments.");
                ShowHelp();
            }
            else
            {
                // XML mode needs an exact, case-sensitive /usexml first; the last argument only
                // has to contain .xml somewhere, in any case, so a name like list.XML.txt also
                // matches. With three arguments the middle one must be /useexecutablepath,
                // compared in any case.
                if ((args.Length == 2 && args[0] == "/usexml" && args[1].ToLower().Contains(".xml")) || (args.Length == 3 && args[0] == "/usexml" && args[1].ToLower() == "/useexecutablepath" && args[2].ToLower().Contains(".xml")))
                {
                    string xmlPath = args[args.Length - 1];
                    // The file name is resolved against the application's base directory rather
                    // than the working directory, e.g. /usexml /useexecutablepath cmds.xml reads
                    // cmds.xml beside the executable.
                    if (args.Length == 3) xmlPath = AppDomain.CurrentDomain.BaseDirectory + xmlPath;

                    HandleXml(xmlPath);
                }
                else
                {
                    string action = "";
                    string assembly = "";

                    // Here the flag comparison is case-sensitive, unlike the option, which is
                    // lowered before the switch.
                    if (args.Length == 3 && args[1] == "/useexecutablepath")
                    {
                        action = args[0];
                        assembly = AppDomain.CurrentDomain.BaseDirectory + args[2];
                    }
                    else if (args.Length == 3 && args[1] != "/useexecutablepath")
                    {
                        Console.WriteLine("Invalid format of arguments.");
                        ShowHelp();
                        return;
                    }
                    else
                    {
                        action = args[0];
                        assembly = args[1];
                    }

                    // The path is checked before any Publish call so a missing file is reported
                    // with usage instead of surfacing as an exception.
                    if (!File.Exists(assembly))
                    {
                        Console.WriteLine(assembly + " file is not exists.");
                        ShowHelp();
                        return;
                    }

                    // Call EnterpriseServices Publish methods
                    try
                    {
                        switch (action.ToLower())
                        {
                            case "/gacinstall":
                                p.GacInstall(assembly);
                                break;

                            case "/gacremove":
                                p.GacRemove(assembly);
                                break;

                            case "/registerassembly":
                                p.RegisterAssembly(assembly);
                                break;

                            case "/unregisterassembly":
                                p.UnRegisterAssembly(assembly);
                                break;

                            default:
                                Console.WriteLine("option is not recgonised.");
                                ShowHelp();
                                return;
                        }

                        // Substring(1) strips the leading slash every matched option has, so
                        // /GacInstall prints as GacInstall in the casing the user typed.
                        Console.WriteLine(action.Substring(1) + " " + assembly + " is successful.");
                    }
                    catch (Exception ex)
                    {
                        // Any exception from a Publish call is caught and printed with its stack
                        // trace, and the process still ends normally.
                        Console.WriteLine(action.Substring(1) + " " + assembly + " FAILED.");

                        Console.WriteLine("------------------------------------------------------");
                        Console.WriteLine("    Exception: " + ex.Message);
                        Console.WriteLine(ex.StackTrace);
                    }
                }
            }
        }

        static void HandleXml(string xmlPath)
        {
            // A missing XML file shows usage, while a file that fails to load or parse only prints
            // the load error.
            if (!File.Exists(xmlPath))
            {
                Console.WriteLine(xmlPath + " file is not exists.");
                ShowHelp();
                return;
            }

            // Load xml file
            XmlDocument doc = new XmlDocument();
            try
            {
                doc.Load(xmlPath);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                return;
            }

            // Xml vaildation
            string supportAssemblyServiceVersion = doc.GetElementsByTagName("support_assembly_service_version").Item(0).InnerText;
            // The first support_assembly_service_version element must exist and hold a number
            // written with a dot, because invariant culture is used; with the constant at 1.1, a
            // required 1.0 or 1.1 passes and 1.2 stops before any command runs.
            if (AssemblyServiceVersion < double.Parse(supportAssemblyServiceVersion, System.Globalization.CultureInfo.InvariantCulture))
            {
                Console.WriteLine("Xml file is not supported. It requires AssemblyService verion " + supportAssemblyServiceVersion + " or higher. The current AssemblyService version is " + AssemblyServiceVersion);
                return;
            }

            // Call EnterpriseServices Publish methods
            System.EnterpriseServices.Internal.Publish p = new System.EnterpriseServices.Internal.Publish();

            // Commands run in document order wherever command elements sit in the file, and one
            // Publish instance serves them all.
            XmlNodeList nodeCommands = doc.GetElementsByTagName("command");
            foreach (XmlNode node in nodeCommands)
            {
                // Each command needs option, use_executable_path and assembly child elements.
                string option = node.SelectSingleNode("option").InnerText;
                string useExecutablePath = node.SelectSingleNode("use_executable_path").InnerText;
                string assembly = node.SelectSingleNode("assembly").InnerText;

                string filePath = "";
                // Only the text true, in any case, selects the base directory; any other value
                // uses the assembly path as written.
                if (useExecutablePath.ToLower() == "true")
                    filePath = AppDomain.CurrentDomain.BaseDirectory + assembly;
                else
                    filePath = assembly;

                // A missing assembly skips only this command.
                if (!File.Exists(filePath))
                {
                    Console.WriteLine(filePath + " file is not exists.");
                    continue;
                }

                // The slash is optional in XML, so GacInstall becomes /GacInstall and then matches
                // /gacinstall after lowering.
                if (!option.StartsWith("/")) option = "/" + option;

                try
                {
                    switch (option.ToLower())
                    {
                        case "/gacinstall":
                            p.GacInstall(filePath);
                            break;

                        case "/gacremove":
                            p.GacRemove(filePath);
                            break;

                        case "/registerassembly":
                            p.RegisterAssembly(filePath);
                            break;

                        case "/unregisterassembly":
                            p.UnRegisterAssembly(filePath);
                            break;

                        default:
                            Console.WriteLine("option is not recgonised.");
                            // continue skips the success line below; unknown options and
                            // exceptions both move straight on to the next command.
                            continue;
                    }
                }
                catch (Exception ex)
                {
                    Console.WriteLine("------------------------------------------------------");
                    Console.WriteLine("    Exception: " + ex.Message);
                    Console.WriteLine(ex.StackTrace);
                    continue;
                }

                Console.WriteLine(option.Substring(1) + " " + filePath + " is successful.");
            }
        }

        static void ShowHelp()
        {
            Console.WriteLine("----------------------------------------");
            Console.WriteLine("AssemblyService");
            Console.WriteLine("  Author : Sam Carter");
            Console.WriteLine("  Version : 1.2");
            Console.WriteLine("----------------------------------------");
            Console.WriteLine("Usage:");
            Console.WriteLine("For single assembly:");
            Console.WriteLine("AssemblyService <option> [/useexecutablepath] <assembly path>");
            Console.WriteLine("");
            Console.WriteLine("For multiple assemblies:");
            Console.WriteLine("Edit XML file first, then type");
            Console.WriteLine("AssemblyService /usexml [/useexecutablepath] [XML file name]");
            Console.WriteLine("----------------------------------------");
            Console.WriteLine("options:");
            Console.WriteLine("/GacInstall         : for gac installation");
            Console.WriteLine("/GacRemove          : for gac removing");
            Console.WriteLine("/RegisterAssembly   : for registering assembly for interop");
            Console.WriteLine("/UnRegisterAssembly : to unregister assembly");
            Console.WriteLine("----------------------------------------");
        }        
    }
}

/*
 * Adds or removes a Firebird ADO.NET provider factory entry in the .NET 2.0 machine.config,
 * choosing the action from the command line. Main picks install, uninstall or help. Both edit
 * paths get the file through the MachineConfig property, load it as XML, find the
 * system.data/DbProviderFactories section and the add element named FirebirdClient Data Provider,
 * and save only when they change it. Errors are written to the console rather than thrown.
 */
using System;
using System.IO;
using System.Xml;

namespace AscentDALSetup
{
    class Program
    {
        /// <summary>
        /// Builds the path from the windir variable, falling back to SystemRoot when windir is
        /// missing or empty; with windir set to C:\Windows the result is
        /// C:\Windows\Microsoft.NET\Framework\v2.0.50727\CONFIG\machine.config.
        /// </summary>
        private static String MachineConfig
        {
            get
            {
                String windir = Environment.GetEnvironmentVariable("windir");
                if (windir == null || windir.Length == 0)
                {
                    windir = Environment.GetEnvironmentVariable("SystemRoot");
                }

                return Path.Combine(windir, "Microsoft.NET", "Framework", "v2.0.50727", "CONFIG", "machine.config");
            }
        }

        /// <summary>
        /// With no arguments only help is shown. Otherwise the first argument that starts with a
        /// dash decides the action and ends the run. Arguments without a dash are skipped, and if
        /// none has a dash, install runs.
        /// </summary>
        static void Main(String[] args)
        {
            if (args.Length == 0)
            {
                Help();
                return;
            }

            for(int i = 0, x = args.Length; i < x; i++)
            {
                if (args[i][0] == '-')
                {
                    switch (args[i].ToLower())
                    {
                        case "-install":
                            {
                                DoInstall(); return;
                            }

                        case "-uninstall":
                            {
                                DoUnInstall(); return;
                            }

                        case "h":
                        case "help":
                            {
                                Help(); return;
                            }
                    }

                    // Any dash argument not matched above falls through to help.
                    Help();
                    return;
                }
            }

            DoInstall();
        }

        /// <summary>
        /// Returns true when the section exists, whether or not the entry was added, and false when
        /// the section is missing or when loading or saving throws.
        /// </summary>
        private static Boolean DoInstall()
        {
            // <add name="FirebirdClient Data Provider" 
            // invariant="FirebirdSql.Data.FirebirdClient" 
            // description=".Net Framework Data Provider for Firebird" 
            // type="FirebirdSql.Data.FirebirdClient.FirebirdClientFactory, FirebirdSql.Data.FirebirdClient, Version=2.5.0.0, Culture=neutral, PublicKeyToken=3750abcc3150b00c" />

            String machineConfig = MachineConfig;
            XmlDocument xmlDocument = new XmlDocument();

            try
            {
                xmlDocument.Load(machineConfig);

                XmlNode sDbProviderFactories = xmlDocument.DocumentElement.SelectSingleNode("system.data/DbProviderFactories");
                if (sDbProviderFactories != null)
                {
                    // The lookup matches on the name attribute only, so an existing entry with
                    // other invariant or type values is left as it is, and running install twice
                    // adds nothing.
                    XmlNode fbDbProviderFactories = sDbProviderFactories.SelectSingleNode("add[@name='FirebirdClient Data Provider']");

                    if (fbDbProviderFactories == null)
                    {
                        XmlNode add = xmlDocument.CreateElement("add");
                        XmlAttribute attr = xmlDocument.CreateAttribute("name");
                        attr.InnerText = "FirebirdClient Data Provider";
                        add.Attributes.Append(attr);

                        attr = xmlDocument.CreateAttribute("invariant");
                        attr.InnerText = "FirebirdSql.Data.FirebirdClient";
                        add.Attributes.Append(attr);

                        attr = xmlDocument.CreateAttribute("description");
                        attr.InnerText = ".Net Framework Data Provider for Firebird";
                        add.Attributes.Append(attr);

                        attr = xmlDocument.CreateAttribute("type");
                        attr.InnerText = "FirebirdSql.Data.FirebirdClient.FirebirdClientFactory, FirebirdSql.Data.FirebirdClient, Version=2.5.0.0, Culture=neutral, PublicKeyToken=3750abcc3150b00c";
                        add.Attributes.Append(attr);

                        sDbProviderFactories.AppendChild(add);

                        // The whole document is written back over machine.config, so the process
                        // needs write access to the framework CONFIG folder; otherwise the save
                        // throws and the catch below reports it.
                        xmlDocument.Save(machineConfig);

                        Console.WriteLine("File Updated.");
                    }
                    else
                    {
                        Console.WriteLine("File already has changes.");
                    }

                    return true;
                }

                Console.WriteLine("Failed to Locate : 'system.data/DbProviderFactories'");
            }
            catch (Exception exp)
            {
                Console.WriteLine("Failed to update: {0}", exp.Message);
                Console.WriteLine(exp.StackTrace);
            }

            return false;
        }

        /// <summary>
        /// Works like DoInstall and follows the same return rules. It removes only the first add
        /// element with the matching name on each run, and leaves the file untouched when none is
        /// found.
        /// </summary>
        private static Boolean DoUnInstall()
        {
            // <add name="FirebirdClient Data Provider" 
            // invariant="FirebirdSql.Data.FirebirdClient" 
            // description=".Net Framework Data Provider for Firebird" 
            // type="FirebirdSql.Data.FirebirdClient.FirebirdClientFactory, FirebirdSql.Data.FirebirdClient, Version=2.5.0.0, Culture=neutral, PublicKeyToken=3750abcc3150b00c" />

            String machineConfig = MachineConfig;
            XmlDocument xmlDocument = new XmlDocument();

            try
            {
                xmlDocument.Load(machineConfig);

                XmlNode sDbProviderFactories = xmlDocument.DocumentElement.SelectSingleNode("system.data/DbProviderFactories");
                if (sDbProviderFactories != null)
                {
                    XmlNode fbDbProviderFactories = sDbProviderFactories.SelectSingleNode("add[@name='FirebirdClient Data Provider']");

                    if (fbDbProviderFactories != null)
                    {
                        sDbProviderFactories.RemoveChild(fbDbProviderFactories);

                        xmlDocument.Save(machineConfig);

                        Console.WriteLine("File Updated.");
                    }
                    else
                    {
                        Console.WriteLine("Changes already been removed.");
                    }

                    return true;
                }

                Console.WriteLine("Failed to Locate : 'system.data/DbProviderFactories'");
            }
            catch (Exception exp)
            {
                Console.WriteLine("Failed to update: {0}", exp.Message);
                Console.WriteLine(exp.StackTrace);
            }

            return false;
        }

        /// <summary>
        /// Prints usage for the two switches; Main also shows it when there are no arguments or an
        /// unknown dash argument.
        /// </summary>
        private static void Help()
        {
            Console.WriteLine("Layout: AscentDALSetup.exe [-install] [-uninstall]");
            Console.WriteLine("");
            Console.WriteLine("install   | This will update the machine.config to reference firebird");
            Console.WriteLine("uninstall | This will remove the changes to machine.config");
        }
    }
}

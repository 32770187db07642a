using System.Collections.Generic;
using System.IO;
using Microsoft.Win32;
using Xunit;

namespace Telveria.Tests.Programs
{
    public class AssemblyServiceTests
    {
        private const string Exe = "AssemblyService.exe";

        // a strong-named assembly with one COM class, as the installer would hand the service
        private static string MakeSample(string folder, string name, string guid)
        {
            File.WriteAllText(Path.Combine(folder, name + ".cs"),
                "using System.Runtime.InteropServices;\n[assembly: System.Reflection.AssemblyVersion(\"1.0.0.0\")]\n" +
                "namespace " + name + " { [ComVisible(true), ProgId(\"" + name + ".Thing\"), Guid(\"" + guid + "\")] public class Thing { }\n" +
                "[ComVisible(false)] public class Hidden { } }");
            ProgramRunner.Shell("sn", "-q -k key.snk", folder);
            ProgramRunner.Shell("mcs", "-target:library -keyfile:key.snk -out:" + name + ".dll " + name + ".cs", folder);
            return Path.Combine(folder, name + ".dll");
        }

        [Fact]
        public void Help_on_no_argument_and_on_question_mark()
        {
            Assert.Contains("AssemblyService <option> [/useexecutablepath] <assembly path>", ProgramRunner.Run(Exe, ""));
            Assert.Contains("/UnRegisterAssembly : to unregister assembly", ProgramRunner.Run(Exe, "/?"));
            Assert.Contains("Invalid number of arguments.", ProgramRunner.Run(Exe, "/GacInstall"));
            Assert.Contains("missing.dll file is not exists.", ProgramRunner.Run(Exe, "/GacInstall missing.dll"));
        }

        [Fact]
        public void GacInstall_and_GacRemove_go_through_the_gac()
        {
            string dll = MakeSample(ProgramRunner.TempFolder("gac"), "AssemblyServiceGacSample", "5f0d6c0e-2a3b-4c4d-9e5f-000000000001");

            Assert.Contains("is successful.", ProgramRunner.Run(Exe, "/GacInstall " + dll));
            Assert.Contains("AssemblyServiceGacSample, Version=1.0.0.0", ProgramRunner.Shell("gacutil", "-l AssemblyServiceGacSample", "."));

            Assert.Contains("is successful.", ProgramRunner.Run(Exe, "/GacRemove " + dll));
            Assert.Contains("Number of items = 0", ProgramRunner.Shell("gacutil", "-l AssemblyServiceGacSample", "."));
        }

        [Fact]
        public void Register_writes_the_com_class_and_unregister_removes_it()
        {
            string dll = MakeSample(ProgramRunner.TempFolder("com"), "AssemblyServiceComSample", "5f0d6c0e-2a3b-4c4d-9e5f-000000000002");
            const string clsid = "CLSID\\{5F0D6C0E-2A3B-4C4D-9E5F-000000000002}";

            Assert.Contains("is successful.", ProgramRunner.Run(Exe, "/RegisterAssembly " + dll));
            using (RegistryKey key = Registry.ClassesRoot.OpenSubKey("AssemblyServiceComSample.Thing\\CLSID"))
                Assert.Equal("{5F0D6C0E-2A3B-4C4D-9E5F-000000000002}", key.GetValue(""));
            using (RegistryKey key = Registry.ClassesRoot.OpenSubKey(clsid + "\\InprocServer32"))
                Assert.Equal("AssemblyServiceComSample.Thing", key.GetValue("Class"));
            Assert.Null(Registry.ClassesRoot.OpenSubKey("AssemblyServiceComSample.Hidden"));

            Assert.Contains("is successful.", ProgramRunner.Run(Exe, "/UnRegisterAssembly " + dll));
            Assert.Null(Registry.ClassesRoot.OpenSubKey("AssemblyServiceComSample.Thing"));
            Assert.Null(Registry.ClassesRoot.OpenSubKey(clsid));

            // the suite's own library, whose WPF classes Mono can't lay out
            string library = Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, "Telveria.dll");
            Assert.Contains("is successful.", ProgramRunner.Run(Exe, "/RegisterAssembly " + library));
            using (RegistryKey key = Registry.ClassesRoot.OpenSubKey("vbXComms\\CLSID"))
                Assert.NotNull(key);
            Assert.Contains("is successful.", ProgramRunner.Run(Exe, "/UnRegisterAssembly " + library));
            Assert.Null(Registry.ClassesRoot.OpenSubKey("vbXComms"));
        }

        [Fact]
        public void UseXml_runs_each_command_and_refuses_a_newer_file()
        {
            string folder = ProgramRunner.TempFolder("xml");
            string dll = MakeSample(folder, "AssemblyServiceXmlSample", "5f0d6c0e-2a3b-4c4d-9e5f-000000000003");
            string xml = Path.Combine(folder, "commands.xml");
            File.WriteAllText(xml, "<assembly_service><support_assembly_service_version>1.0</support_assembly_service_version>" +
                "<command><option>RegisterAssembly</option><use_executable_path>false</use_executable_path><assembly>" + dll + "</assembly></command>" +
                "<command><option>UnRegisterAssembly</option><use_executable_path>false</use_executable_path><assembly>" + dll + "</assembly></command>" +
                "<command><option>Bogus</option><use_executable_path>false</use_executable_path><assembly>" + dll + "</assembly></command>" +
                "</assembly_service>");

            string output = ProgramRunner.Run(Exe, "/usexml " + xml);
            Assert.Contains("RegisterAssembly " + dll + " is successful.", output);
            Assert.Contains("UnRegisterAssembly " + dll + " is successful.", output);
            Assert.Contains("option is not recgonised.", output);
            Assert.Null(Registry.ClassesRoot.OpenSubKey("AssemblyServiceXmlSample.Thing"));

            File.WriteAllText(xml, "<a><support_assembly_service_version>9.0</support_assembly_service_version></a>");
            Assert.Contains("Xml file is not supported.", ProgramRunner.Run(Exe, "/usexml " + xml));

            File.WriteAllText(xml, "<a><support_assembly_service_version>1.0</support_assembly_service_version></a>");
            Assert.DoesNotContain("Xml file is not supported.", ProgramRunner.Run(Exe, "/usexml " + xml, new Dictionary<string, string> { { "LANG", "de_DE.UTF-8" } }));
        }
    }
}

/*
 * Runs the setup program against a throwaway machine.config and checks how it edits the
 * DbProviderFactories list inside it. MakeWindir builds a fake Windows folder holding only that
 * config file, with provider XML supplied by the caller. Each test points the program at that
 * folder through the windir environment variable. Firebird reads the file back after each run and
 * picks out the entries for the Firebird client's invariant name, so the install test can count
 * them.
 */
using System.Collections.Generic;
using System.IO;
using System.Xml;
using Xunit;

namespace Telveria.Tests.Programs
{
    public class AscentDALSetupTests
    {
        private const string Exe = "AscentDALSetup.exe";

        /// <summary>
        /// providers is inserted verbatim inside system.data, so an empty string yields a config
        /// with no DbProviderFactories element at all, which is the case the help test relies on.
        /// </summary>
        private static string MakeWindir(string providers)
        {
            string windir = ProgramRunner.TempFolder("windir");
            // The path mirrors the framework 2.0 CONFIG folder; Firebird reads from the same path,
            // so the two must change together.
            string config = Path.Combine(windir, "Microsoft.NET", "Framework", "v2.0.50727", "CONFIG");
            Directory.CreateDirectory(config);
            File.WriteAllText(Path.Combine(config, "machine.config"),
                "<?xml version=\"1.0\" encoding=\"utf-8\"?><configuration><system.data>" + providers + "</system.data></configuration>");
            return windir;
        }

        /// <summary>
        /// Returns the matching add elements rather than a flag, so the caller can assert that
        /// exactly one was written and inspect its type attribute.
        /// </summary>
        private static XmlNodeList Firebird(string windir)
        {
            XmlDocument doc = new XmlDocument();
            doc.Load(Path.Combine(windir, "Microsoft.NET", "Framework", "v2.0.50727", "CONFIG", "machine.config"));
            return doc.SelectNodes("configuration/system.data/DbProviderFactories/add[@invariant='FirebirdSql.Data.FirebirdClient']");
        }

        [Fact]
        public void Install_adds_the_provider_once_and_uninstall_removes_it()
        {
            string windir = MakeWindir("<DbProviderFactories/>");
            var env = new Dictionary<string, string> { { "windir", windir } };

            // Each command runs twice: the second install must report that the changes are already
            // there, and the count below must still be one.
            Assert.Contains("File Updated.", ProgramRunner.Run(Exe, "-install", env));
            Assert.Contains("File already has changes.", ProgramRunner.Run(Exe, "-install", env));
            XmlNodeList added = Firebird(windir);
            Assert.Equal(1, added.Count);
            Assert.StartsWith("FirebirdSql.Data.FirebirdClient.FirebirdClientFactory, FirebirdSql.Data.FirebirdClient", added[0].Attributes["type"].Value);

            Assert.Contains("File Updated.", ProgramRunner.Run(Exe, "-uninstall", env));
            Assert.Contains("Changes already been removed.", ProgramRunner.Run(Exe, "-uninstall", env));
            Assert.Equal(0, Firebird(windir).Count);
        }

        [Fact]
        public void Without_argument_it_shows_help_and_without_the_section_it_says_so()
        {
            Assert.Contains("Layout: AscentDALSetup.exe [-install] [-uninstall]", ProgramRunner.Run(Exe, ""));

            string windir = MakeWindir("");
            string output = ProgramRunner.Run(Exe, "-install", new Dictionary<string, string> { { "windir", windir } });
            Assert.Contains("Failed to Locate : 'system.data/DbProviderFactories'", output);
        }
    }
}

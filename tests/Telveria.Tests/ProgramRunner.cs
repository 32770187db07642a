/*
 * Runs programs for the tests and captures what they print. Host calls AscentHost's Main in this
 * process with Console redirected, Run starts a copied program under mono as a child process, and
 * Shell runs a machine tool in a given folder. Run and Shell throw when the exit code differs from
 * the expected one, which fails the calling test. TempFolder makes a folder with a unique name for
 * a test's files.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;

namespace Telveria.Tests
{
    /// <summary>Runs one of the apps/ programs (copied beside the tests) under Mono, as its user would.</summary>
    public static class ProgramRunner
    {
        /// <summary>Runs AscentHost in this process (the host's part for a COM class) and returns what it printed.</summary>
        public static string Host(params string[] args)
        {
            StringWriter writer = new StringWriter();
            TextWriter console = Console.Out;
            // Console output is redirected to a StringWriter and restored in finally, even if Main
            // throws, so later code prints to the real console again.
            Console.SetOut(writer);
            try
            {
                AscentHost.Program.Main(args);
            }
            finally
            {
                Console.SetOut(console);
            }
            // Carriage returns are removed so tests can compare the output with \n line ends only.
            return writer.ToString().Replace("\r", "");
        }

        public static string Run(string exe, string arguments, IDictionary<string, string> environment = null, int exitCode = 0)
        {
            // The exe path is quoted so it stays one argument even if the base directory holds
            // spaces; arguments are passed on as given.
            ProcessStartInfo info = new ProcessStartInfo("mono", "\"" + Path.Combine(AppDomain.CurrentDomain.BaseDirectory, exe) + "\" " + arguments);
            info.UseShellExecute = false;
            info.RedirectStandardOutput = true;
            info.RedirectStandardError = true;
            if (environment != null)
                foreach (KeyValuePair<string, string> pair in environment)
                    info.EnvironmentVariables[pair.Key] = pair.Value;
            using (Process process = Process.Start(info))
            {
                string error = null;
                // Standard error is collected asynchronously while standard output is read to the
                // end, so a child that fills its error pipe cannot block both sides.
                process.ErrorDataReceived += (s, e) => { if (e.Data != null) error += e.Data + "\n"; };
                process.BeginErrorReadLine();
                string output = process.StandardOutput.ReadToEnd();
                // ReadToEnd returns only once the child closes its output, so the 120 s limit
                // covers only what happens after that.
                if (!process.WaitForExit(120000))
                {
                    process.Kill();
                    throw new TimeoutException(exe + " " + arguments + " did not end:\n" + output);
                }
                // This wait without a timeout also waits for the asynchronous error reading to
                // finish, so error is complete before it is used.
                process.WaitForExit();
                if (process.ExitCode != exitCode)
                    throw new Exception(exe + " " + arguments + " exited " + process.ExitCode + ":\n" + output + error);
                return output;
            }
        }

        /// <summary>Runs a tool of the machine (sn, mcs, gacutil) in a folder; returns what it printed.</summary>
        public static string Shell(string tool, string arguments, string folder)
        {
            ProcessStartInfo info = new ProcessStartInfo(tool, arguments);
            info.UseShellExecute = false;
            info.RedirectStandardOutput = true;
            info.WorkingDirectory = folder;
            using (Process process = Process.Start(info))
            {
                // Only standard output is redirected here, so the tool's error output goes
                // straight to the test's console.
                string output = process.StandardOutput.ReadToEnd();
                process.WaitForExit();
                if (process.ExitCode != 0)
                    throw new Exception(tool + " " + arguments + " exited " + process.ExitCode + ":\n" + output);
                return output;
            }
        }

        /// <summary>A new empty folder under the temp folder, for one test's files.</summary>
        public static string TempFolder(string name)
        {
            // The first 8 hex characters of a new GUID keep names apart, for example
            // opcitems-1a2b3c4d, so separate calls do not share files.
            string path = Path.Combine(Path.GetTempPath(), "telveria-tests", name + "-" + Guid.NewGuid().ToString("N").Substring(0, 8));
            Directory.CreateDirectory(path);
            return path;
        }
    }
}

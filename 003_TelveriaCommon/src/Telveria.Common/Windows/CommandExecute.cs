using System.IO;
using System.Diagnostics;

namespace Telveria.Common.Windows
{
    /// <summary>Use to execute programs, console commands or to open Windows Explorer to a specific folder.</summary>
    public static class CommandExecute
    {
        /// <summary>Executes a command-line program from a specified file name.</summary>
        /// <param name="fileName">Program file name.</param>
        /// <param name="arguments">Program arguments.</param>
        /// <returns>Result of execute request attempt.</returns>
        public static ExecuteResult Execute(string fileName, string arguments)
        {
            int exitCode;
            return Execute(null, fileName, arguments, true, out exitCode);
        }

        /// <summary>Executes a command-line program from a specified file name and waits for it to complete.</summary>
        /// <param name="fileName">Program file name.</param>
        /// <param name="arguments">Program arguments.</param>
        /// <param name="exitCode">Exit code will return -1 if any command failed to execute (context
        /// specific) or it will return the exit code from the requested command line execution.</param>
        /// <returns>Result of execute request attempt.</returns>
        public static ExecuteResult Execute(string fileName, string arguments, out int exitCode)
        {
            return Execute(null, fileName, arguments, true, out exitCode);
        }

        /// <summary>Executes a command-line program from a specified file name.</summary>
        /// <param name="fileName">Program file name.</param>
        /// <param name="arguments">Program arguments.</param>
        /// <param name="useShellExecute">true to execute command invoking the command-line shell.</param>
        /// <returns>Result of execute request attempt.</returns>
        public static ExecuteResult Execute(string fileName, string arguments, bool useShellExecute)
        {
            int exitCode;
            return Execute(null, fileName, arguments, useShellExecute, out exitCode);
        }

        /// <summary>Executes a command-line program from a specified file name and waits for it to complete.</summary>
        /// <param name="fileName">Program file name.</param>
        /// <param name="arguments">Program arguments.</param>
        /// <param name="useShellExecute">true to execute command invoking the command-line shell.</param>
        /// <param name="exitCode">Exit code will return -1 if any command failed to execute (context
        /// specific) or it will return the exit code from the requested command line execution.</param>
        /// <returns>Result of execute request attempt.</returns>
        public static ExecuteResult Execute(string fileName, string arguments, bool useShellExecute, out int exitCode)
        {
            return Execute(null, fileName, arguments, useShellExecute, out exitCode);
        }

        /// <summary>Executes a command-line program from a specified file name.</summary>
        /// <param name="workingDirectory">Working directory path.</param>
        /// <param name="fileName">Program file name.</param>
        /// <param name="arguments">Program arguments.</param>
        /// <returns>Result of execute request attempt.</returns>
        public static ExecuteResult Execute(string workingDirectory, string fileName, string arguments)
        {
            int exitCode;
            return Execute(workingDirectory, fileName, arguments, true, out exitCode);
        }

        /// <summary>Executes a command-line program from a specified file name and waits for it to complete.</summary>
        /// <param name="workingDirectory">Working directory path.</param>
        /// <param name="fileName">Program file name.</param>
        /// <param name="arguments">Program arguments.</param>
        /// <param name="useShellExecute">true to execute command invoking the command-line shell.</param>
        /// <returns>Result of execute request attempt.</returns>
        public static ExecuteResult Execute(string workingDirectory, string fileName, string arguments, bool useShellExecute)
        {
            int exitCode;
            return Execute(workingDirectory, fileName, arguments, useShellExecute, out exitCode);
        }

        /// <summary>Executes a command-line program from a specified file name and waits for it to complete.</summary>
        /// <param name="workingDirectory">Working directory path.</param>
        /// <param name="fileName">Program file name.</param>
        /// <param name="arguments">Program arguments.</param>
        /// <param name="exitCode">Exit code will return -1 if any command failed to execute (context
        /// specific) or it will return the exit code from the requested command line execution.</param>
        /// <returns>Result of execute request attempt.</returns>
        public static ExecuteResult Execute(string workingDirectory, string fileName, string arguments, out int exitCode)
        {
            return Execute(workingDirectory, fileName, arguments, true, out exitCode);
        }

        /// <summary>Executes a command-line program from a specified file name and waits for it to complete.</summary>
        /// <param name="workingDirectory">Working directory path.</param>
        /// <param name="fileName">Program file name.</param>
        /// <param name="arguments">Program arguments.</param>
        /// <param name="useShellExecute">true to execute command invoking the command-line shell.</param>
        /// <param name="exitCode">Exit code will return -1 if any command failed to execute (context
        /// specific) or it will return the exit code from the requested command line execution.</param>
        /// <returns>Result of execute request attempt.</returns>
        public static ExecuteResult Execute(string workingDirectory, string fileName, string arguments, bool useShellExecute, out int exitCode)
        {
            exitCode = -1;

            // verify filename exists
            if (!File.Exists(fileName))
                return ExecuteResult.MissingFile;

            // execute request command
            Process process = null;
            try
            {
                ProcessStartInfo info = new ProcessStartInfo(fileName, arguments);
                info.UseShellExecute = useShellExecute;
                if (workingDirectory != null)
                    info.WorkingDirectory = workingDirectory;
                if (!useShellExecute)
                    info.CreateNoWindow = true;
                process = Process.Start(info);
            }
            catch
            {
                return ExecuteResult.StartFailed;
            }

            // wait for exit and capture exit code
            try
            {
                process.WaitForExit();
                exitCode = process.ExitCode;
                return ExecuteResult.Success;
            }
            catch
            {
                return ExecuteResult.Failed;
            }
            finally
            {
                // cleanup
                if (process != null)
                    process.Dispose();
            }
        }

        /// <summary>Executes a command-line program from a specified file name and returns immediately.</summary>
        /// <param name="fileName">Program file name.</param>
        /// <param name="arguments">Program arguments.</param>
        /// <returns>Result of execute request attempt.</returns>
        public static ExecuteResult ExecuteNoWait(string fileName, string arguments)
        {
            return ExecuteNoWait(null, fileName, arguments, true);
        }

        /// <summary>Executes a command-line program from a specified file name and returns immediately.</summary>
        /// <param name="workingDirectory">Working directory path.</param>
        /// <param name="fileName">Program file name.</param>
        /// <param name="arguments">Program arguments.</param>
        /// <param name="useShellExecute">true to execute command invoking the command-line shell.</param>
        /// <returns>Result of execute request attempt.</returns>
        public static ExecuteResult ExecuteNoWait(string workingDirectory, string fileName, string arguments, bool useShellExecute)
        {
            // verify filename exists
            if (!File.Exists(fileName))
                return ExecuteResult.MissingFile;

            // execute request command
            try
            {
                ProcessStartInfo info = new ProcessStartInfo(fileName, arguments);
                info.UseShellExecute = useShellExecute;
                if (workingDirectory != null)
                    info.WorkingDirectory = workingDirectory;
                if (!useShellExecute)
                    info.CreateNoWindow = true;
                Process.Start(info);
                // do not wait for command to exit
                return ExecuteResult.Success;
            }
            catch
            {
                return ExecuteResult.StartFailed;
            }
        }
    }

}

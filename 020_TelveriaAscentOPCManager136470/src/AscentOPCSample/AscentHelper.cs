/*
 * Starts an external executable and maps the outcome to an ExecuteResult: missing file, start
 * failure, wait failure or success. Every Execute overload forwards to the five-argument form,
 * which by default uses a null working directory and the shell and drops the exit code.
 * ExecuteNoWait starts the process the same way but returns as soon as it is launched.
 */
using Telveria.Common.Windows;
using System.IO;
using System.Windows.Forms;

namespace Telveria.Common.Windows
{
    /// <summary>
    /// 外部Executable File Execute class
    /// </summary>
    public static class CommandExecute
    {
        public static ExecuteResult Execute(string fileName, string arguments)
        {
            int exitCode;
            return Execute(null, fileName, arguments, true, out exitCode);
        }

        public static ExecuteResult Execute(string fileName, string arguments, out int exitCode)
        {
            return Execute(null, fileName, arguments, true, out exitCode);
        }

        public static ExecuteResult Execute(string fileName, string arguments, bool useShellExecute)
        {
            int exitCode;
            return Execute(null, fileName, arguments, useShellExecute, out exitCode);
        }

        public static ExecuteResult Execute(string fileName, string arguments, bool useShellExecute, out int exitCode)
        {
            return Execute(null, fileName, arguments, useShellExecute, out exitCode);
        }

        public static ExecuteResult Execute(string workingDirectory, string fileName, string arguments)
        {
            int exitCode;
            return Execute(workingDirectory, fileName, arguments, true, out exitCode);
        }

        public static ExecuteResult Execute(string workingDirectory, string fileName, string arguments, bool useShellExecute)
        {
            int exitCode;
            return Execute(workingDirectory, fileName, arguments, useShellExecute, out exitCode);
        }

        public static ExecuteResult Execute(string workingDirectory, string fileName, string arguments, out int exitCode)
        {
            return Execute(workingDirectory, fileName, arguments, true, out exitCode);
        }

        /// <summary>
        /// exitCode stays -1 on every path except Success. File.Exists resolves a relative fileName
        /// against the current directory, not workingDirectory, so a name that is found only there
        /// or through PATH returns MissingFile.
        /// </summary>
        public static ExecuteResult Execute(string workingDirectory, string fileName, string arguments, bool useShellExecute, out int exitCode)
        {
            exitCode = -1;

            if (!System.IO.File.Exists(fileName))
                return ExecuteResult.MissingFile;

            System.Diagnostics.Process process = null;

            try
            {
                System.Diagnostics.ProcessStartInfo info =
                    new System.Diagnostics.ProcessStartInfo(fileName, arguments);

                info.UseShellExecute = useShellExecute;

                // A null workingDirectory leaves the ProcessStartInfo default in place.
                if (workingDirectory != null)
                    info.WorkingDirectory = workingDirectory;
                // CreateNoWindow is applied only when the shell is not used, so in that mode
                // console programs run without a window.
                if (!useShellExecute)
                    info.CreateNoWindow = true;

                process = System.Diagnostics.Process.Start(info);
            }
            catch
            {
                return ExecuteResult.StartFailed;
            }

            // WaitForExit has no timeout, so the caller blocks until the child ends. If
            // Process.Start returned null, which it can when the shell hands the file to an
            // already running process, the wait throws and the result is Failed.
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
                // Disposes the Process on every path after a successful start, Failed included.
                if (process != null)
                    process.Dispose();
            }
        }

        public static ExecuteResult ExecuteNoWait(string fileName, string arguments)
        {
            return ExecuteNoWait(null, fileName, arguments, true);
        }

        /// <summary>
        /// Success here means only that the process started. Its Process object is not kept, so its
        /// exit is never awaited or read.
        /// </summary>
        public static ExecuteResult ExecuteNoWait(string workingDirectory, string fileName, string arguments, bool useShellExecute)
        {
            if (!System.IO.File.Exists(fileName))
                return ExecuteResult.MissingFile;

            try
            {
                System.Diagnostics.ProcessStartInfo info = new System.Diagnostics.ProcessStartInfo(fileName, arguments);
                info.UseShellExecute = useShellExecute;

                if (workingDirectory != null)
                    info.WorkingDirectory = workingDirectory;
                if (!useShellExecute)
                    info.CreateNoWindow = true;

                System.Diagnostics.Process.Start(info);
            }
            catch
            {
                return ExecuteResult.StartFailed;
            }
            return ExecuteResult.Success;
        }
    }
}

/*
 * Runs a command line through cmd.exe and collects its output. ExecuteCmd starts the process with
 * both output streams redirected and reads them concurrently through event handlers. It blocks
 * until the process exits and its streams are drained. It then returns the output, the error text
 * and the exit code as an already completed task, so a caller waiting on the task is in fact
 * blocked for the whole run.
 */
using Microsoft.Extensions.Logging;
using System;
using System.Diagnostics;
using System.Text;
using System.Threading.Tasks;
using WELTERIX.Tools.CmdExec.Definition;

namespace WELTERIX.Tools.CmdExec.Windows
{
    public class CmdExecuteWindows : ICmdExecute
    {
        private readonly ILogger _Logger;
        public CmdExecuteWindows(ILogger<CmdExecuteWindows> logger)
        {
            _Logger = logger;
        }

        public Task<ProcessReturn> ExecuteCmd(string cmd)
        {
            // The whole command line is written to the log at Information level.
            _Logger.LogInformation($"Executing: {cmd}");
            var sbOutput = new StringBuilder();
            var sbError = new StringBuilder();
            using (var process = new Process())
            {
                process.StartInfo = new ProcessStartInfo
                {
                    FileName = "cmd.exe",
                    // cmd.exe does not read the backslash-escaped quotes that ArgumentList writes,
                    // so the command line goes to it as it is.
                    Arguments = "/c " + cmd,
                    RedirectStandardOutput = true,
                    RedirectStandardError = true,
                    UseShellExecute = false,
                    CreateNoWindow = true
                };
                // At the end of each stream, Data is null, and that call adds one empty line to
                // the builder.
                process.OutputDataReceived += (s, e) => sbOutput.AppendLine(e.Data);
                process.ErrorDataReceived += (s, e) => sbError.AppendLine(e.Data);
                process.Start();
                // Both streams are read while the process runs, so neither pipe can fill up and
                // stall the child.
                process.BeginOutputReadLine();
                process.BeginErrorReadLine();
                // When asynchronous reading is used, WaitForExit without a timeout also waits for
                // both readers to finish, so the builders hold every line before ToString is
                // called.
                process.WaitForExit();

                return Task.FromResult(new ProcessReturn(sbOutput.ToString(), sbError.ToString(), process.ExitCode));
            }
        }
    }
}

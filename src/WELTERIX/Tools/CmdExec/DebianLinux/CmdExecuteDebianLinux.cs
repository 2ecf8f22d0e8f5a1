/*
 * Runs a command string through bash -c and returns its standard output, standard error and exit
 * code as a ProcessReturn. Both streams are read asynchronously into StringBuilders by event
 * handlers. The method blocks until the process exits, then wraps the result in an
 * already-completed Task.
 */
using Microsoft.Extensions.Logging;
using System;
using System.Diagnostics;
using System.Text;
using System.Threading.Tasks;
using WELTERIX.Tools.CmdExec.Definition;

namespace WELTERIX.Tools.CmdExec.DebianLinux
{
    public class CmdExecuteDebianLinux : ICmdExecute
    {
        private readonly ILogger _Logger;
        public CmdExecuteDebianLinux(ILogger<CmdExecuteDebianLinux> logger)
        {
            _Logger = logger;
        }

        public Task<ProcessReturn> ExecuteCmd(string cmd)
        {
            _Logger.LogInformation($"Executing: {cmd}");
            var sbOutput = new StringBuilder();
            var sbError = new StringBuilder();
            using (var process = new Process())
            {
                process.StartInfo = new ProcessStartInfo
                {
                    FileName = "/bin/bash",
                    RedirectStandardOutput = true,
                    RedirectStandardError = true,
                    UseShellExecute = false,
                    CreateNoWindow = true
                };
                // -c and cmd are separate ArgumentList entries, so the whole command reaches bash
                // as one argument, and bash then handles its pipes, quoting and globbing.
                process.StartInfo.ArgumentList.Add("-c");
                process.StartInfo.ArgumentList.Add(cmd);
                // At end of stream the event passes null Data, which AppendLine still turns into a
                // newline.
                process.OutputDataReceived += (s, e) => sbOutput.AppendLine(e.Data);
                process.ErrorDataReceived += (s, e) => sbError.AppendLine(e.Data);
                process.Start();
                process.BeginOutputReadLine();
                process.BeginErrorReadLine();
                // With no timeout this blocks the caller indefinitely; the parameterless overload
                // also waits for the redirected streams to drain.
                process.WaitForExit();

                return Task.FromResult(new ProcessReturn(sbOutput.ToString(), sbError.ToString(), process.ExitCode));
            }
        }
    }
}

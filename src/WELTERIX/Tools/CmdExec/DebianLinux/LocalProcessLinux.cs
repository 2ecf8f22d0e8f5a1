using Microsoft.Extensions.Logging;
using System.Diagnostics;
using WELTERIX.Tools.CmdExec.Definition;

namespace WELTERIX.Tools.CmdExec.DebianLinux
{
    public class LocalProcessLinux : ILocalProcess
    {
        private readonly ILogger<LocalProcessLinux> _Logger;

        public LocalProcessLinux(ILogger<LocalProcessLinux> logger)
        {
            _Logger = logger;
        }

        public void OpenFile(string filename)
        {
            _Logger.LogInformation($"Opening file: {filename}");
            // The file is handed to xdg-open as one argument, spaces and all, and xdg-open picks the
            // desktop's default application. The using block only releases the handle and does not
            // wait for that application to exit.
            using (Process.Start("xdg-open", new[] { filename })) { }
        }
    }
}

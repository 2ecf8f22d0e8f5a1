/*
 * Makes a file executable by stripping ".dll" and ".exe" from its name and running sudo chmod +x
 * through the injected ICmdExecute, then logs the returned ProcessReturn.
 */
using Microsoft.Extensions.Logging;
using System.Threading.Tasks;
using WELTERIX.Tools.CmdExec.Definition;

namespace WELTERIX.Tools.CmdExec.DebianLinux
{
    public class SetExecPemissionsDebianLinux : ISetFileExecPermissions
    {
        private readonly ILogger<SetExecPemissionsDebianLinux> _Logger;
        private readonly ICmdExecute _CmdExecuteLinux;

        public SetExecPemissionsDebianLinux(ILogger<SetExecPemissionsDebianLinux> logger,
            ICmdExecute cmdExecuteLinux)
        {
            _Logger = logger;
            _CmdExecuteLinux = cmdExecuteLinux;
        }

        public async Task SetExecPermission(string fileName)
        {
            string filename = fileName.ParseFilename();
            _Logger.LogInformation($"Setting execute permissions on {filename}");
            // Single-quotes the name for bash, turning each embedded quote into '\'' so that it's
            // a becomes 'it'\''s a'.
            string quotedFilename = "'" + filename.Replace("'", "'\\''") + "'";
            var cmdReturn = await _CmdExecuteLinux.ExecuteCmd($"sudo chmod +x {quotedFilename}");
            _Logger.LogInformation(cmdReturn.ToString());
        }
    }

    static class Helper
    {
        public static string ParseFilename(this string o)
        {
            // Removes every occurrence, not just a suffix, so "app.dll.bak" becomes "app.bak".
            return o.Replace(".dll", "").Replace(".exe", "");           
        }
    }
}

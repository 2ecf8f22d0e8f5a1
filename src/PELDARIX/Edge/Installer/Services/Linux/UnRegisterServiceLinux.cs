/*
 * Removes a systemd service by reversing the Linux registration: disable it, delete the link and
 * unit file, then reload. Command results are logged but not checked, so every step runs even if
 * an earlier one failed.
 */
using System.Threading;
using System.Threading.Tasks;
using WELTERIX.Tools.CmdExec.Definition;
using PELDARIX.Edge.Installer.Services.Definitions;
using Microsoft.Extensions.Logging;

namespace PELDARIX.Edge.Installer.Services.Linux;

public class UnRegisterServiceLinux : IUnRegisterService
{
    private readonly ICmdExecute _CmdExecuteLinux;
    private readonly ILogger<UnRegisterServiceLinux> _Logger;

    public UnRegisterServiceLinux(ICmdExecute cmdExecuteLinux, ILogger<UnRegisterServiceLinux> logger)
    {
        _CmdExecuteLinux = cmdExecuteLinux;
        _Logger = logger;
    }

    public async Task UnRegister(ServiceParm parms, CancellationToken ct)
    {
        var builder = new DebianLinuxServiceBuilder(parms, "/usr/bin/dotnet/dotnet");

        _Logger.LogInformation("Disabling service " + parms.Name);
        // Disable runs first, while the unit file still exists for systemctl to read.
        var result = await _CmdExecuteLinux.ExecuteCmd(builder.DisableServiceCmd);
        _Logger.LogDebug(result.ToString());

        _Logger.LogInformation("Removing symbolic link and service file  " + parms.Name);
        result = await _CmdExecuteLinux.ExecuteCmd(builder.RemoveServiceFileAndSymbolicLinkCmd);
        _Logger.LogDebug(result.ToString());

        _Logger.LogInformation("Reloading services");
        // Reloading makes systemd drop the deleted unit from its loaded set.
        result = await _CmdExecuteLinux.ExecuteCmd("sudo systemctl daemon-reload");
        _Logger.LogDebug(result.ToString());


        _Logger.LogInformation("Service unregister complete for " + parms.Name);
    }
}

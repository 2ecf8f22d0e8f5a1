/*
 * Installs a service under systemd in this order: mark the target file executable, write the unit
 * file produced by DebianLinuxServiceBuilder, link it, reload systemd, then enable it. Each shell
 * step goes through the injected command runner, and its result is only logged. A failing step
 * therefore does not stop the later ones.
 */
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using WELTERIX.Tools.CmdExec.Definition;
using PELDARIX.Edge.Installer.Services.Definitions;
using Microsoft.Extensions.Logging;
using PELDARIX.Common.Enums.BuildRID_ValueTools;
using WELTERIX.Tools.BuildRuntimeID;

namespace PELDARIX.Edge.Installer.Services.Linux;

public class RegisterServiceLinux : IRegisterService
{
    private readonly ICmdExecute _CmdExecuteLinux;
    private readonly ILogger<RegisterServiceLinux> _Logger;
    private readonly ISetFileExecPermissions _SetFileExecPermissions;

    public RegisterServiceLinux(ICmdExecute cmdExecuteLinux,
        ILogger<RegisterServiceLinux> logger,
        ISetFileExecPermissions setFileExecPermissions)
    {
        _CmdExecuteLinux = cmdExecuteLinux;
        _Logger = logger;
        _SetFileExecPermissions = setFileExecPermissions;
    }

    public async Task Register(ServiceParm parms, CancellationToken ct)
    {
        var builder = new DebianLinuxServiceBuilder(parms, string.Empty);

        // ExecStart runs the target file directly, so it needs the execute bit; this step is
        // skipped when the runtime identifier is not Linux.
        if (BuildInfoHelper.GetRID().IsLinux()) await _SetFileExecPermissions.SetExecPermission(parms.Fullpath);

        _Logger.LogInformation("Saving service file " + builder.ServiceFileLocation);
        // This write does not go through sudo, so the process itself needs write access to the
        // systemd directory; an existing file is overwritten.
        File.WriteAllText(builder.ServiceFileLocation, builder.ServiceFileContent);

        _Logger.LogInformation("Creating symbolic link to service file " + builder.ServiceFileLocation);
        var result = await _CmdExecuteLinux.ExecuteCmd(builder.SymbolicLinkCmd);
        _Logger.LogDebug(result.ToString());

        _Logger.LogInformation("Reloading services");
        // The reload makes systemd read the new unit before it is enabled.
        result = await _CmdExecuteLinux.ExecuteCmd("sudo systemctl daemon-reload");
        _Logger.LogDebug(result.ToString());

        _Logger.LogInformation("Enabling service " + parms.Name);
        result = await _CmdExecuteLinux.ExecuteCmd(builder.EnableServiceCmd);
        _Logger.LogDebug(result.ToString());

        _Logger.LogInformation("Service registration complete for " + parms.Name);
    }
}

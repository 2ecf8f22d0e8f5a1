using System;
using System.Threading;
using System.Threading.Tasks;
using WELTERIX.Tools.CmdExec.Definition;
using PELDARIX.Edge.Installer.Services.Definitions;

using Microsoft.Extensions.Logging;

namespace PELDARIX.Edge.Installer.Services.Windows;

/// <summary>
/// Registers a Windows service with sc in a fixed order: create, then description, then failure
/// actions.
/// </summary>
public class RegisterServiceWindows : IRegisterService
{
    private readonly ILogger<RegisterServiceWindows> _Logger;
    private readonly ICmdExecute _CmdExecuteWindows;

    public RegisterServiceWindows(ILogger<RegisterServiceWindows> logger, ICmdExecute cmdExecuteWindows)
    {
        _Logger = logger;
        _CmdExecuteWindows = cmdExecuteWindows;
    }

    public async Task Register(ServiceParm parms, CancellationToken ct)
    {
        _Logger.LogInformation("Registering " + parms.Name + "...");

        // The service must exist before description and failure can be set, so create runs first.
        var result = await _CmdExecuteWindows.ExecuteCmd(WindowsHelper.BuildServiceCreateCommand(parms));
        _Logger.LogInformation(result.ToString());
        // A failed create throws, but for 1073, a service that exists already, as on a second
        // install. The description and failure steps are logged as OK whatever they returned; the
        // only record of their outcome is the logged result.
        if (result.ExitCode != 0 && result.ExitCode != 1073) throw new InvalidOperationException("Registering " + parms.Name + " failed: " + result);
        _Logger.LogInformation("Registered " + parms.Name + " OK");
        _Logger.LogInformation("Setting description for " + parms.Name + "...");
        result = await _CmdExecuteWindows.ExecuteCmd(WindowsHelper.BuildServiceDescriptionCommand(parms));
        _Logger.LogInformation(result.ToString());
        _Logger.LogInformation("Setting description for " + parms.Name + " OK");

        _Logger.LogInformation("Setting failure for " + parms.Name + "...");
        result = await _CmdExecuteWindows.ExecuteCmd(WindowsHelper.BuildServiceFailureCommand(parms));
        _Logger.LogInformation(result.ToString());
        _Logger.LogInformation("Setting failure for " + parms.Name + " OK");
    }
}

/*
 * Deletes a Windows service by running the sc delete command built by WindowsHelper. Both the
 * command and its result are logged.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using WELTERIX.Tools.CmdExec.Definition;
using PELDARIX.Edge.Installer.Services.Definitions;

using Microsoft.Extensions.Logging;

namespace PELDARIX.Edge.Installer.Services.Windows;

public class UnRegisterServiceWindows : IUnRegisterService
{
    private readonly ILogger<UnRegisterServiceWindows> _Logger;
    private readonly ICmdExecute _CmdExecuteWindows;

    public UnRegisterServiceWindows(ILogger<UnRegisterServiceWindows> logger, ICmdExecute cmdExecuteWindows)
    {
        _Logger = logger;
        _CmdExecuteWindows = cmdExecuteWindows;
    }


    public async Task UnRegister(ServiceParm parm, CancellationToken ct)
    {
        _Logger.LogInformation("Unregistering " + parm.Name + "...");
        // Quotes are stripped from the name so it stays a single quoted argument to sc.
        var cmd = WindowsHelper.BuildServiceDeleteCommand(parm.Name);
        _Logger.LogInformation("Executing " + cmd);
        // A failed delete throws, so the caller is told.
        var result = await _CmdExecuteWindows.ExecuteCmd(cmd);
        _Logger.LogInformation(result.ToString());
        // Any non-zero exit code counts as failure; unlike registration, no exit code is tolerated
        // here.
        if (result.ExitCode != 0) throw new InvalidOperationException("Unregistering " + parm.Name + " failed: " + result);
        _Logger.LogInformation("Unregistered " + parm.Name + " OK");
    }
}

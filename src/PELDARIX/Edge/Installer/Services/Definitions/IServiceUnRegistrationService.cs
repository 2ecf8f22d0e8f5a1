/*
 * Declares a single awaitable UnregisterService operation over a ServiceParm, cancellable through
 * the supplied token.
 */
using PELDARIX.Edge.Install.Definitions.Configuration;
using System.Threading;

namespace PELDARIX.Edge.Installer.Services.Definitions
{
    public interface IServiceUnRegistrationService
    {
        System.Threading.Tasks.Task UnregisterService(ServiceParm parm, CancellationToken ct);
    }
}

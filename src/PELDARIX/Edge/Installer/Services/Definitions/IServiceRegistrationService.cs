/*
 * Declares a single awaitable RegisterService operation over a ServiceParm, cancellable through
 * the supplied token.
 */
using PELDARIX.Edge.Install.Definitions.Configuration;
using System.Threading;

namespace PELDARIX.Edge.Installer.Services.Definitions
{
    public interface IServiceRegistrationService
    {
        System.Threading.Tasks.Task RegisterService(ServiceParm parm, CancellationToken ct);
    }
}

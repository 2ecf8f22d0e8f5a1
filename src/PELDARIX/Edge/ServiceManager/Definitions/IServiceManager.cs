/*
 * Declares asynchronous operations that start, stop or query a named service, each cancellable by
 * token. The disabled check returns a startup-state code rather than the run status that the other
 * three methods return.
 */
using System.Threading;
using PELDARIX.Edge.ServiceManager.Definitions.Enum;
using System.Threading.Tasks;

namespace PELDARIX.Edge.ServiceManager.Definitions;

public interface IServiceManager
{
    Task<ServiceStatus_Values> Start(string serviceName, CancellationToken ct);

    Task<ServiceStatus_Values> Stop(string serviceName, CancellationToken ct);

    Task<ServiceStatus_Values> GetStatus(string serviceName, CancellationToken ct);

    Task<ServiceStartupStatus_Values> IsDisabled(string serviceName, CancellationToken ct);
}

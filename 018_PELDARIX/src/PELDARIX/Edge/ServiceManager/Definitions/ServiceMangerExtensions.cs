using System;
using System.Threading;
using PELDARIX.Edge.ServiceManager.Definitions.Enum;
using System.Threading.Tasks;

namespace PELDARIX.Edge.ServiceManager.Definitions;

public static class ServiceMangerExtensions
{
    public static Task<ServiceStatus_Values> Start(this IServiceManager serviceManager, string serviceName, TimeSpan timeout, CancellationToken ct)
    {
        // The timer starts here, so the timeout counts from this call.
        var ctsTimeSpan = new CancellationTokenSource(timeout);

        // The linked token cancels when either the timeout elapses or the caller cancels, so the
        // call ends at whichever comes first.
        var cancelAll = CancellationTokenSource.CreateLinkedTokenSource(ctsTimeSpan.Token, ct);

        return serviceManager.Start(serviceName, cancelAll.Token);
    }

    public static Task<ServiceStatus_Values> Stop(this IServiceManager serviceManager, string serviceName, TimeSpan timeout, CancellationToken ct)
    {
        var ctsTimeSpan = new CancellationTokenSource(timeout);

        var cancelAll = CancellationTokenSource.CreateLinkedTokenSource(ctsTimeSpan.Token, ct);

        return serviceManager.Stop(serviceName, cancelAll.Token);
    }
}

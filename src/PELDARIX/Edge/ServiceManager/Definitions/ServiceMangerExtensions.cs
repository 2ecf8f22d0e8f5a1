using System;
using System.Threading;
using PELDARIX.Edge.ServiceManager.Definitions.Enum;
using System.Threading.Tasks;

namespace PELDARIX.Edge.ServiceManager.Definitions;

public static class ServiceMangerExtensions
{
    public static async Task<ServiceStatus_Values> Start(this IServiceManager serviceManager, string serviceName, TimeSpan timeout, CancellationToken ct)
    {
        // The timer starts here, so the timeout counts from this call. Both sources are disposed
        // when the call ends, which frees the timer and the registration on the caller's token.
        using var ctsTimeSpan = new CancellationTokenSource(timeout);

        // The linked token cancels when either the timeout elapses or the caller cancels, so the
        // call ends at whichever comes first.
        using var cancelAll = CancellationTokenSource.CreateLinkedTokenSource(ctsTimeSpan.Token, ct);

        return await serviceManager.Start(serviceName, cancelAll.Token).ConfigureAwait(false);
    }

    public static async Task<ServiceStatus_Values> Stop(this IServiceManager serviceManager, string serviceName, TimeSpan timeout, CancellationToken ct)
    {
        using var ctsTimeSpan = new CancellationTokenSource(timeout);

        using var cancelAll = CancellationTokenSource.CreateLinkedTokenSource(ctsTimeSpan.Token, ct);

        return await serviceManager.Stop(serviceName, cancelAll.Token).ConfigureAwait(false);
    }
}

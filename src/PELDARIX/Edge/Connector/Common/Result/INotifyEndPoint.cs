/*
 * Contract for receiving endpoint availability changes. Offline passes only the device and the
 * time, while online also passes the collected device type; both calls are asynchronous and can be
 * cancelled.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using PELDARIX.Edge.Common.Definition;

namespace PELDARIX.Edge.Connector.Common.Result
{
    public interface INotifyEndPoint
    {
        Task EndPointOffline(IEndPointDevice endpointDevice, DateTime now, CancellationToken ct);
        Task EndPointOnline(IEndPointDevice endpointDevice, DateTime now,
                            DeviceTypeCollectedResult deviceTypeCollectedResult, CancellationToken ct);
    }
}

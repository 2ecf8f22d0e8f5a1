/*
 * Async callbacks for an endpoint going offline or coming online at a given time; only the online
 * call also receives the collected device-type result.
 */
using PELDARIX.Edge.Common.Definition;
using PELDARIX.Edge.Common.Result;
using System;
using System.Threading.Tasks;
using System.Threading;

namespace PELDARIX.Edge.Common.Result
{
    public interface INotifyEndPoint
    {
        Task EndPointOffline(IEndPointDevice endpointDevice, DateTime now, CancellationToken ct);
        Task EndPointOnline(IEndPointDevice endpointDevice, DateTime now, DeviceTypeCollectedResult deviceTypeCollectedResult, CancellationToken ct);
    }
}

/*
 * Async callbacks for an endpoint at a given time: one takes a changed collect group notification
 * and the other a not-changed one, and each also takes a CancellationToken.
 */
using PELDARIX.Edge.Common.Definition;
using PELDARIX.Edge.Common.Notification;
using System;
using System.Threading.Tasks;
using System.Threading;

namespace PELDARIX.Edge.Common.Result
{
    public interface INotifyOidGroup
    {
        Task OidGroupChanged(IEndPointDevice endpointDevice, DateTime now, CollectGroupChangedNotification simple, CancellationToken ct);
        Task OidGroupNotChanged(IEndPointDevice endpointDevice, DateTime now, CollectGroupNotChangedNotification simple, CancellationToken ct);
    }
}

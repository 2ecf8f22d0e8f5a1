/*
 * Contract for receiving OID group outcomes for a device at a given time. A changed group and a
 * newly seen device both pass a CollectGroupChangedNotification, while an unchanged group passes a
 * CollectGroupNotChangedNotification.
 */
using System.Threading;
using System.Threading.Tasks;
using PELDARIX.Edge.Common.Definition;
using PELDARIX.Edge.Connector.Common.Notification;

namespace PELDARIX.Edge.Connector.Common.Result
{
    public interface INotifyOidGroup
    {
        Task OidGroupChanged(IEndPointDevice endpointDevice, System.DateTime now,
                             CollectGroupChangedNotification simple, CancellationToken ct);

        /// <summary>
        /// Takes the same notification type as OidGroupChanged, so an implementer tells the two
        /// cases apart only by which method is called.
        /// </summary>
        Task OidGroupNewDevice(IEndPointDevice endpointDevice, System.DateTime now,
                               CollectGroupChangedNotification simple, CancellationToken ct);
        Task OidGroupNotChanged(IEndPointDevice endpointDevice, System.DateTime now,
                                CollectGroupNotChangedNotification simple, CancellationToken ct);
    }
}

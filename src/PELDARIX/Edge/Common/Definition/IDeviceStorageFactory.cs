/*
 * Loads or creates device storage keyed by endpoint, then saves it in one call or for chosen
 * endpoints, with cancellation.
 */
using System.Collections.Generic;
using System.Net;
using System.Threading;
using System.Threading.Tasks;

namespace PELDARIX.Edge.Common.Definition;

public interface IDeviceStorageFactory
{
    Task<IDeviceStorage> LoadExistingOrCreate(EndPoint endPoint, CancellationToken ct);
    Task SaveAll(CancellationToken ct);
    Task Save(IEnumerable<EndPoint> endPoints, CancellationToken ct);

}

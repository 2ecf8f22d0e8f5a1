using System.Collections.Generic;
using System.Net;
using System.Threading;
using System.Threading.Tasks;

namespace PELDARIX.Edge.Common.Definition;
/// <summary>
/// Endpoints are the keys, so each endpoint identifies at most one stored device.
/// </summary>
public interface IDeviceStoragePersister
{
    /// <summary>
    /// Saves ONE device
    /// </summary>
    /// <param name="endPoint">Unique EndPoint of the Device</param>
    /// <param name="deviceStorageData">Full device Data. Note: It is encoded into the data that holds full or partial storage data</param>
    /// <param name="ct"></param>
    /// <returns></returns>
    Task Save(EndPoint endPoint, IDeviceStorageData deviceStorageData, CancellationToken ct);

    /// <summary>
    /// Saves multiple devices
    /// </summary>
    /// <param name="endPointData">Dictionary with endpoint key and full device data as value</param>
    /// <param name="ct"></param>
    /// <returns></returns>
    Task Save(Dictionary<EndPoint, IDeviceStorageData> endPointData, CancellationToken ct);

    /// <summary>
    /// Load ONE device for an endpoint. Won't throw any exceptions
    /// </summary>
    /// <param name="endPoint">Endpoint to load</param>
    /// <param name="ct"></param>
    /// <returns>Quite - will never throw an exception. To be able to re-use SNMP Data (engine id and engine boots count) this value is NOT null even if there was no storage.
    /// The handler checks if existing data should be used. Load will return a value that can safely be used. If it can not be used the handler will detect that and will return null</returns>
    Task<IDeviceStorageData> Load(EndPoint endPoint, CancellationToken ct);

    /// <summary>
    /// Load ONE to n devices for an endpoint. Won't throw any exceptions
    /// </summary>
    /// <param name="endPoint">Endpoint to load</param>
    /// <param name="ct"></param>
    /// <returns></returns>
    Task<IEnumerable<(EndPoint endPoint, IDeviceStorageData data)>> Load(IEnumerable<EndPoint> endPoint, CancellationToken ct);
    /// <summary>
    /// Hook run once before any Load or Save, for example to prepare the backing store.
    /// </summary>
    Task RunAtStartUp(CancellationToken ct);

    /// <summary>
    /// Hook run once on shutdown, after the last Save.
    /// </summary>
    Task RunAtStop(CancellationToken ct);
}

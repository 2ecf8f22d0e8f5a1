/*
 * Persistable SNMP and HTTP storage data for one device, plus an Empty flag.
 */
using PELDARIX.Edge.Collector.HTTP.Definition;
using PELDARIX.Edge.Collector.SNMP.Storage.Definition;

namespace PELDARIX.Edge.Common.Definition;

public interface IDeviceStorageData
{
    IDeviceStorageDataSnmp Snmp { get; }
    IDeviceStorageDataHttp Http { get; }
    bool Empty { get; }
}

/*
 * Groups SNMP and HTTP storage for one device, yields data to persist, and flags new devices.
 */
using PELDARIX.Edge.Collector.HTTP.Definition;
using PELDARIX.Edge.Collector.SNMP.Storage.Definition;

namespace PELDARIX.Edge.Common.Definition;

public interface IDeviceStorage
{
    IDeviceStorageSnmp Snmp { get;  }
    IDeviceStorageHttp Http { get; }
        
    IDeviceStorageData GetDataToStore();
    bool IsNewDevice();
}

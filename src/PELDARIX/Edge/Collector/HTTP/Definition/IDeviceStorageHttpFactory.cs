/*
 * Creates an IDeviceStorageHttp, with or without given IDeviceStorageDataHttp to start from.
 */
namespace PELDARIX.Edge.Collector.HTTP.Definition;

public interface IDeviceStorageHttpFactory
{
    IDeviceStorageHttp Create();
    IDeviceStorageHttp Create(IDeviceStorageDataHttp deviceStorageDataHttp);
}

/*
 * Read-only view of the LastLfpCollect time, implemented by DeviceStorageDataHttp.
 */
namespace PELDARIX.Edge.Collector.HTTP.Definition;

public interface IDeviceStorageDataHttp
{
    DateTime? LastLfpCollect { get; }
}

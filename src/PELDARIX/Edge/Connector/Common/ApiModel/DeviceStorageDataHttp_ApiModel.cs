/*
 * Wraps the time of the last LFP collection, which may be null, for the API and copies it
 * unchanged in both directions.
 */
using System;
using PELDARIX.Edge.Collector.HTTP.Definition;
namespace PELDARIX.Edge.Connector.Common.ApiModel;

public class DeviceStorageDataHttp_ApiModel
{
    public DateTime? LastLfpCollect { get; set; }
    public static DeviceStorageDataHttp_ApiModel FromModel(IDeviceStorageDataHttp http)
    {
        return new DeviceStorageDataHttp_ApiModel { LastLfpCollect = http.LastLfpCollect };
    }

    public DeviceStorageDataHttp ToModel()
    {
        return new DeviceStorageDataHttp(LastLfpCollect);
    }
}

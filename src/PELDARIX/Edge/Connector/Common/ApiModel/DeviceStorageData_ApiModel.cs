/*
 * Converts storage settings between the API shape and the collector model by handing each half,
 * SNMP and HTTP, to its own API model. FromModel and ToModel mirror each other, so a new member
 * must be added to both.
 */
using PELDARIX.Edge.Collector;
using PELDARIX.Edge.Collector.SNMP;
using PELDARIX.Edge.Collector.SNMP.ApiModel;
using PELDARIX.Edge.Common.Definition;

namespace PELDARIX.Edge.Connector.Common.ApiModel
{
  public class DeviceStorageData_ApiModel
  {
    public DeviceStorageDataSnmp_ApiModel Snmp { get; set; } = new DeviceStorageDataSnmp_ApiModel();
    public DeviceStorageDataHttp_ApiModel Http { get; set; } = new DeviceStorageDataHttp_ApiModel();

    public static DeviceStorageData_ApiModel FromModel(IDeviceStorageData deviceStorageData)
    {
      return new DeviceStorageData_ApiModel
      {
        Snmp = DeviceStorageDataSnmp_ApiModel.FromModel(deviceStorageData.Snmp),
        Http = DeviceStorageDataHttp_ApiModel.FromModel(deviceStorageData.Http)
      };
    }

    public DeviceStorageData ToModel() { return new DeviceStorageData(Snmp.ToModel(), Http.ToModel()); }
  }
}

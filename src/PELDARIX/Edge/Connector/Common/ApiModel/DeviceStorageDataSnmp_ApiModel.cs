using System.Collections.Generic;
using System.Linq;
using PELDARIX.Edge.Collector;
using PELDARIX.Edge.Collector.SNMP.ApiModel;
using PELDARIX.Edge.Collector.SNMP.Storage.Definition;
using WELTERIX.Tools.Collections;
using PELDARIX.Edge.Collector.SNMP;
using PELDARIX.Edge.Collector.SNMP.Storage;

namespace PELDARIX.Edge.Connector.Common.ApiModel;

/// <summary>
/// Both lists start non-null, so a deserialized object with those fields absent still converts in
/// ToModel.
/// </summary>
public class DeviceStorageDataSnmp_ApiModel
{
    public PduTagSingleWithDateCollection_ApiModel Storage { get; set; } = new PduTagSingleWithDateCollection_ApiModel();
    public List<GroupLastSendData_ApiModel> OidGroupLastSend { get; set; }
    = new List<GroupLastSendData_ApiModel>();


    public static DeviceStorageDataSnmp_ApiModel FromModel(IDeviceStorageDataSnmp snmp)
    {
        // The Select calls are deferred; they run when ToList is called in the initializer.
        var s0 = snmp.SnmpStorage.Select(p => PduTagSingleWithDate_ApiModel.FromModel(p));
        var s1 = snmp.OidGroupLastSend.Select(p => GroupLastSendData_ApiModel.FromModel(p));
        return new DeviceStorageDataSnmp_ApiModel
        {
            Storage = new PduTagSingleWithDateCollection_ApiModel { PduTagSingleWithDates = s0.ToList() },
            OidGroupLastSend = s1.ToList()
        };
    }

    public IDeviceStorageDataSnmp ToModel()
    {
        var s0 = Storage.PduTagSingleWithDates.Select(p => p.ToModel());
        var s1 = OidGroupLastSend.Select(p => p.ToModel());
        // Both sequences go into hash sets, so duplicate tags or group entries from the wire
        // collapse into one.
        return new DeviceStorageDataSnmp(new HashSetCollection<PduTagSingleWithDate>(s0), new HashSetCollection<CollectGroupLastSendData>(s1));
    }
}

/*
 * Maps a device's stored SNMP data between the internal model and the API model. This data is a
 * set of dated PDU tags plus the last-send record of each collect group, and each element is
 * converted through its own FromModel or ToModel.
 */
using System.Collections.Generic;
using System.Linq;
using PELDARIX.Edge.Collector;
using PELDARIX.Edge.Collector.SNMP.ApiModel;
using PELDARIX.Edge.Collector.SNMP.Storage.Definition;
using WELTERIX.Tools.Collections;
using PELDARIX.Edge.Collector.SNMP;
using PELDARIX.Edge.Collector.SNMP.Storage;

namespace PELDARIX.Edge.Connector.Common.ApiModel;

public class DeviceStorageDataSnmp_ApiModel
{
    /// <summary>
    /// Both lists start out empty rather than null, so ToModel works on an instance whose
    /// properties were never set.
    /// </summary>
    public PduTagSingleWithDateCollection_ApiModel Storage { get; set; } = new PduTagSingleWithDateCollection_ApiModel();
    public List<GroupLastSendData_ApiModel> OidGroupLastSend { get; set; }
    = new List<GroupLastSendData_ApiModel>();


    public static DeviceStorageDataSnmp_ApiModel FromModel(IDeviceStorageDataSnmp snmp)
    {
        // These Select queries are lazy and run only when ToList is called during object creation.
        var storage = snmp.SnmpStorage.Select(p => PduTagSingleWithDate_ApiModel.FromModel(p));
        var lastSend = snmp.OidGroupLastSend.Select(p => GroupLastSendData_ApiModel.FromModel(p));
        return new DeviceStorageDataSnmp_ApiModel
        {
            Storage = new PduTagSingleWithDateCollection_ApiModel { PduTagSingleWithDates = storage.ToList() },
            OidGroupLastSend = lastSend.ToList()
        };
    }

    public IDeviceStorageDataSnmp ToModel()
    {
        var storage = Storage.PduTagSingleWithDates.Select(p => p.ToModel());
        var lastSend = OidGroupLastSend.Select(p => p.ToModel());
        // Both sequences are rebuilt as hash sets, so duplicate entries in the API lists collapse
        // into one.
        return new DeviceStorageDataSnmp(new HashSetCollection<PduTagSingleWithDate>(storage), new HashSetCollection<CollectGroupLastSendData>(lastSend));
    }
}

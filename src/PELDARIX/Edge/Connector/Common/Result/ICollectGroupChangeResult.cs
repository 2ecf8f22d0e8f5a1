/*
 * Read-only view of the outcome of a collect-group change check. It exposes the SNMP trigger tag
 * collections, the separate SNMP and HTTP results, the device type found, and the group's identity
 * details, ID and name.
 */
using PELDARIX.Edge.Collector.Definition;
using PELDARIX.Edge.Collector.HTTP.Definition;
using PELDARIX.Edge.Collector.SNMP;
using WELTERIX.Snmp.Definition;

namespace PELDARIX.Edge.Connector.Common.Result
{
    public interface ICollectGroupChangeResult
    {
        PduTagSingleCollection SnmpTrigger { get; }
        PduTagSingleCollection SnmpOnTrigger { get; }

        CollectGroupChangeResultSnmp Snmp { get; }
        
        CollectGroupChangeResultHttp Http { get; }

        DeviceTypeCollectedResult DeviceTypeFound { get; }
        
        CollectGroupIdentityDetails CollectGroupIdentityDetails { get; }
        
        CollectGroup_Values CollectGroupID { get; }

        string CollectGroupName { get; }
    }
}

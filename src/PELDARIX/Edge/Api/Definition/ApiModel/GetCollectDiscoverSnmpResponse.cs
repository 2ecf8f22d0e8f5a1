/*
 * Pairs a discover type with an OID, and in a separate class carries a lone device type ID.
 */
using PELDARIX.Edge.Collector.SNMP.ApiModel;
using PELDARIX.Edge.Connector.Basic;

namespace PELDARIX.Edge.Api.Definition.ApiModel
{
    public class DiscoverSnmp_ApiModel
    {
        public DiscoverType_Values_ApiModel DiscoverType { get; set; }
        public Oid_ApiModel Oid { get; set; } = new Oid_ApiModel();
    }

    public class PostDiscoverySnmpResponse
    {
        public DeviceType_Values DeviceTypeID { get; set; }
    }
}

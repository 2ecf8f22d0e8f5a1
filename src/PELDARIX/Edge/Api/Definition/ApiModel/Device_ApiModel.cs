/*
 * Describes one device by its ID and device type ID, endpoint address, SNMP protocol settings and
 * timestamped OID values. These are the same fields as DeviceWalk_ApiModel plus the two IDs.
 */
using PELDARIX.Edge.Collector.SNMP.ApiModel;
using PELDARIX.Edge.Connector.Basic;
using PELDARIX.Edge.Connector.Basic.ApiModel;
using PELDARIX.Edge.Connector.Common;
using PELDARIX.Edge.Connector.Common.ApiModel;
using System.Collections.Generic;
using PELDARIX.Edge.Collector.SNMP.ProtocolDef.ApiModel;

namespace PELDARIX.Edge.Api.Definition.ApiModel
{
    public class Device_ApiModel
    {
        public Device_Values DeviceID { get; set; }
        public DeviceType_Values DeviceTypeID { get; set; }
        public EndPointAddress_ApiModel Address { get; set; } = new EndPointAddress_ApiModel();
        public Protocol_ApiModel SnmpProtocol { get; set; } = new Protocol_ApiModel();
        public List<OidAndValueAndTime_ApiModel> Values { get; set; } = new List<OidAndValueAndTime_ApiModel>();
    }
}

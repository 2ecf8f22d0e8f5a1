/*
 * Carries what is needed to create a device: its ID, its device type ID, its endpoint address and
 * its SNMP protocol settings.
 */
using PELDARIX.Edge.Collector.SNMP.ApiModel;
using PELDARIX.Edge.Connector.Basic;
using PELDARIX.Edge.Connector.Common;
using PELDARIX.Edge.Connector.Common.ApiModel;
using PELDARIX.Edge.Connector.Basic.ApiModel;
using PELDARIX.Edge.Collector.SNMP.ProtocolDef.ApiModel;

namespace PELDARIX.Edge.Api.Definition.ApiModel
{
    public class DeviceCreate_ApiModel
    {
        public Device_Values DeviceID { get; set; }
        public DeviceType_Values DeviceTypeID { get; set; }
        public EndPointAddress_ApiModel Address { get; set; } = new EndPointAddress_ApiModel();
        public Protocol_ApiModel SnmpProtocol { get; set; } = new Protocol_ApiModel();
    }
}

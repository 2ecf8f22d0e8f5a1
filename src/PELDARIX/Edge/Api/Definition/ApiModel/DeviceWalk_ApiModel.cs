/*
 * Holds an endpoint address, SNMP protocol settings and a list of timestamped OID values, with no
 * device ID.
 */
using PELDARIX.Edge.Connector.Basic;
using PELDARIX.Edge.Connector.Common;
using System.Collections.Generic;
using PELDARIX.Edge.Collector.SNMP.ApiModel;
using PELDARIX.Edge.Connector.Common.ApiModel;
using PELDARIX.Edge.Collector.SNMP.ProtocolDef.ApiModel;

namespace PELDARIX.Edge.Api.Definition.ApiModel
{
    public class DeviceWalk_ApiModel
    {
        public EndPointAddress_ApiModel Address { get; set; } = new EndPointAddress_ApiModel();
        public Protocol_ApiModel SnmpProtocol { get; set; } = new Protocol_ApiModel();
        public List<OidAndValueAndTime_ApiModel> Values { get; set; } = new List<OidAndValueAndTime_ApiModel>();

        public override string ToString()
        {
            // Gives a one-line summary that reports only how many values there are, not their
            // content, for example ValueCount: 3.
            return $"Address: {Address.Value.ToString()}, SnmpProtocol: {SnmpProtocol.ToString()}, ValueCount: {Values.Count.ToString()}";
        }
    }
}

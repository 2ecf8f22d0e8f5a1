/*
 * Wraps a protocol definition's Guid identifier in an object with a single Value property. It
 * converts that identifier to and from ProtocolID.
 */
using System;

namespace PELDARIX.Edge.Collector.SNMP.ProtocolDef.ApiModel
{
    public class ProtocolID_ApiModel
    {
        public static string SchemaString()
        {
            return @"{
  'type': 'object',
  'required' : ['Value'],
  'properties': {
    'Value': {'type': 'string'}
  }
}";
        }
        public Guid Value { get; set; }
        public ProtocolID ToModel()
        {
            return new ProtocolID(Value);
        }
        public static ProtocolID_ApiModel FromModel(ProtocolID value)
        {
            return new ProtocolID_ApiModel() { Value = value.Value };
        }
    }
}

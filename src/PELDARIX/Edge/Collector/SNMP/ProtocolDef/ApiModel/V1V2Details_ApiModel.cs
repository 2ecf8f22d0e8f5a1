/*
 * Holds the SNMP v1/v2 read and write community strings and converts them to and from
 * SnmpProtocolV1. Each string is wrapped in its own SnmpCommunity. Protocol_ApiModel uses this
 * type for both V1 and V2.
 */
using Zenririo = WELTERIX.Snmp.Definition;

namespace PELDARIX.Edge.Collector.SNMP.ProtocolDef.ApiModel
{
    public class V1V2Details_ApiModel
    {
        public static string SchemaString()
        {
            return @"{
  'type': ['object','null'],
  'required' : ['ReadCommunity'],
  'properties': {
    'ReadCommunity':{'type': 'string'},
    'WriteCommunity':{'type': 'string'}
  }
}";
        }

        /// <summary>
        /// Both communities default to "public". The schema requires only ReadCommunity, so input
        /// may omit WriteCommunity.
        /// </summary>
        public string ReadCommunity { get; set; } = "public";
        public string WriteCommunity { get; set; } = "public";

        public Zenririo.SnmpProtocolV1 ToModel()
        {
            return Zenririo.SnmpProtocolV1.Create(new Zenririo.SnmpCommunity(ReadCommunity), new Zenririo.SnmpCommunity(WriteCommunity));
        }
        public static V1V2Details_ApiModel FromModel(Zenririo.SnmpProtocolV1 value)
        {
            return new V1V2Details_ApiModel()
            {
                ReadCommunity = value.Read.Community.Value,
                WriteCommunity = value.Write.Community.Value,
            };
        }
    }
}

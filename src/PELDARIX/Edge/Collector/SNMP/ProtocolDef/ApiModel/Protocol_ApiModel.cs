/*
 * The top-level API shape for an SNMP protocol definition: an identifier, a version, a port and
 * version-specific details. ToModel picks the model factory from Version and from whichever
 * details object matches it. FromModel fills only the details that match the model's version and
 * leaves the other set null.
 */
using System;

using Zenririo = WELTERIX.Snmp.Enums;
namespace PELDARIX.Edge.Collector.SNMP.ProtocolDef.ApiModel
{
    public class Protocol_ApiModel
    {
        public static string SchemaString()
        {
            return @"{
  'type': 'object',
  'required' : ['ProtocolID','Version','Port'],
  'properties': {
    'ProtocolID': " + ProtocolID_ApiModel.SchemaString() + @",
    'Version':{'type': 'integer'},
    'Port':{'type': 'integer'},
    'V1V2':" + V1V2Details_ApiModel.SchemaString() + @",
    'V3':" + V3Details_ApiModel.SchemaString() + @",
  }
}";
        }
        public ProtocolID_ApiModel ProtocolID { get; set; } = new ProtocolID_ApiModel();
        public Zenririo.ProtocolVersion_Values Version { get; set; }
        public int Port { get; set; } = 161;
        public V1V2Details_ApiModel ?  V1V2 { get; set; }
        public V3Details_ApiModel ? V3 { get; set; }

        public override string ToString()
        {
            // For V3 the string shows the read and write context names, and for any other version
            // the community strings. Missing details print as empty brackets because of the
            // null-conditional chains.
            var versionDetails = Version == Zenririo.ProtocolVersion_Values.V3
                ? $"v3, Port: {Port} Read[{V3?.Read?.ContextName}], Write[{V3?.Write?.ContextName}]"
                : $"v1, Port: {Port} Read[{V1V2?.ReadCommunity}], Write[{V1V2?.WriteCommunity}]";
            return versionDetails;
        }

        public Snmp.Definition.SnmpProtocol ToModel()
        {
            // V1 and V2 share one details model. If the matching details are null, or Version is
            // none of the listed values, control falls through to SnmpProtocol.Public with only
            // the identifier.
            if ((Version == Zenririo.ProtocolVersion_Values.V1 || Version == Zenririo.ProtocolVersion_Values.V2) && V1V2 != null)
                return Snmp.Definition.SnmpProtocol.Create(ProtocolID.ToModel(), V1V2.ToModel());

            if (Version == Zenririo.ProtocolVersion_Values.V3 && V3 != null)
                return Snmp.Definition.SnmpProtocol.Create(ProtocolID.ToModel(), V3.ToModel());

            return Snmp.Definition.SnmpProtocol.Public(ProtocolID.ToModel());
        }

        public static Protocol_ApiModel FromModel(Snmp.Definition.SnmpProtocol value)
        {
            return new Protocol_ApiModel()
            {
                Version = value.VersionID,
                Port = 161,
                ProtocolID = ProtocolID_ApiModel.FromModel(value.ProtocolID),
                V1V2 = value.VersionID == Zenririo.ProtocolVersion_Values.V1 || value.VersionID == Zenririo.ProtocolVersion_Values.V2 ? V1V2Details_ApiModel.FromModel(value.ProtocolV1) : null,
                V3 = value.VersionID == Zenririo.ProtocolVersion_Values.V3 ? V3Details_ApiModel.FromModel(value.ProtocolV3) : null,
            };
        }
    }
}

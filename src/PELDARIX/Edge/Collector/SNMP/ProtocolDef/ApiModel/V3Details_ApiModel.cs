/*
 * Holds separate SNMPv3 contexts for read and write operations. It converts them to and from
 * SnmpProtocolV3 by handing each context to OperationContext_ApiModel.
 */
using Zenririo = WELTERIX.Snmp.Definition;

namespace PELDARIX.Edge.Collector.SNMP.ProtocolDef.ApiModel
{
    public class V3Details_ApiModel
    {
        public static string SchemaString()
        {
            // Embeds the full operation-context schema twice, once for each property; only Read is
            // required.
            return @"{
  'type': ['object','null'],
  'required' : ['Read'],
  'properties': {
    'Read':" + OperationContext_ApiModel.SchemaString() + @",
    'Write':" + OperationContext_ApiModel.SchemaString() + @",
  }
}";
        }

        public OperationContext_ApiModel Read { get; set; } = new OperationContext_ApiModel();
        public OperationContext_ApiModel Write { get; set; } = new OperationContext_ApiModel();

        public Snmp.Definition.SnmpProtocolV3 ToModel()
        {
            // A null Write becomes SnmpContextV3.EMPTY instead of being converted, so the model
            // always receives a write context.
            return Snmp.Definition.SnmpProtocolV3.Create(Read.ToModel(), Write?.ToModel() ?? Snmp.Definition.SnmpContextV3.EMPTY);
        }
        public static V3Details_ApiModel FromModel(Snmp.Definition.SnmpProtocolV3 value)
        {
            return new V3Details_ApiModel()
            {
                Read = OperationContext_ApiModel.FromModel(value.Read),
                Write = OperationContext_ApiModel.FromModel(value.Write)
            };
        }
    }
}

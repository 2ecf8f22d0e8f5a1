/*
 * Maps an OID and its value to a VarBind and back, each part going through its own API model.
 */
using WELTERIX.Snmp.Definition;

namespace PELDARIX.Edge.Collector.SNMP.ApiModel
{
    public class VarBind_ApiModel
    {
        public Oid_ApiModel Oid { get; set; } = new();

        public OidValue_ApiModel Value { get; set; } = new();

        public VarBind ToModel()
        {
            // The value's hex text is parsed here by OidValue_ApiModel.ToModel.
            return new VarBind(Oid.ToModel(), Value.ToModel());
        }

        public static VarBind_ApiModel FromModel(VarBind value)
        {
            return new VarBind_ApiModel() { Oid = Oid_ApiModel.FromModel(value.Oid), Value = OidValue_ApiModel.FromModel(value.Value) };
        }
    }
}

/*
 * Maps a single tag, made of an OID, a hex-coded value and an SNMP ErrorStatus, to and from the
 * domain PduTagSingle.
 */
using WELTERIX.Snmp.Definition;
using WELTERIX.Snmp.Enums;

namespace PELDARIX.Edge.Collector.SNMP.ApiModel
{
    public class PduTagSingle_ApiModel
    {
        public Oid_ApiModel Oid { get; set; } = new();

        public ErrorStatus ErrorStatus { get; set; }

        public OidValue_ApiModel Value { get; set; } = new();

        public PduTagSingle ToModel()
        {
            // The model is built from a VarBind, so the OID and value are first paired and then
            // joined with ErrorStatus.
            return new PduTagSingle(new VarBind(Oid.ToModel(), Value.ToModel()), ErrorStatus);
        }

        public static PduTagSingle_ApiModel FromModel(PduTagSingle value)
        {
            // Reads Oid and Value straight from the domain object rather than through its VarBind.
            return new PduTagSingle_ApiModel() { ErrorStatus = value.ErrorStatus, Oid = Oid_ApiModel.FromModel(value.Oid), Value = OidValue_ApiModel.FromModel(value.Value) };
        }
    }
}

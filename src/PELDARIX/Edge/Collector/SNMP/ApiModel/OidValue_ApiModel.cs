/*
 * Carries an OID value as text: ToModel parses Value with CreateFromHex and FromModel writes
 * ToHexString, so the value always crosses as hex.
 */
using WELTERIX.Snmp.Definition;

namespace PELDARIX.Edge.Collector.SNMP.ApiModel
{
    public class OidValue_ApiModel
    {
        public OidValue ToModel()
        {
            return OidValue.CreateFromHex(Value);
        }

        public static OidValue_ApiModel FromModel(OidValue value)
        {
            return new OidValue_ApiModel() { Value = value.ToHexString() };
        }

        public string Value { get; set; } = string.Empty;
    }
}

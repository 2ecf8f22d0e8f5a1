/*
 * Record pairing an OID with an old tag value and a new value.
 */
using WELTERIX.Snmp.Definition;

namespace PELDARIX.Edge.Collector.SNMP.Storage.Definition
{
    public record SnmpChange(Oid Oid, PduTagSingle OldValue, OidValue NewValue);
}

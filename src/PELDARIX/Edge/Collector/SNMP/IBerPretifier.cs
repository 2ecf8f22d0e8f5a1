/*
 * Contract for turning one OidValue into a display string via Pretify.
 */
using WELTERIX.Snmp.Definition;

namespace PELDARIX.Edge.Collector.SNMP;

public interface IBerPretifier
{
    string Pretify(OidValue oidValue);
}

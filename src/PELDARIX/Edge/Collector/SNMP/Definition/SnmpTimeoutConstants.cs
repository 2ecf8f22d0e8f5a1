/*
 * Ten-second ceilings, in milliseconds, that SnmpOperationOptions applies to ping, get and walk
 * packet timeouts.
 */
using WELTERIX.Snmp.Definition;

namespace PELDARIX.Edge.Collector.SNMP.Definition;

public static class SnmpTimeoutConstants
{
    public const int MaxPingTimeoutMSec = 10_000;
    public const int MaxGetTimeoutMSec = 10_000;
    public const int MaxWalkTimeoutMSec = 10_000;
}

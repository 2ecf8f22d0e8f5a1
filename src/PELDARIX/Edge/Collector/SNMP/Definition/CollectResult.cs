/*
 * Closed set of collection outcomes: Ok carries the collected PDU tags and responding endpoint,
 * while Timeout and Fail carry nothing.
 */
using System.Net;
using WELTERIX.Snmp.Definition;

namespace PELDARIX.Edge.Collector.SNMP.Definition;

public abstract record CollectResult
{
    public record Ok(PduTagSingleCollection PduTags, IPEndPoint IPEndPoint) : CollectResult;
    public record Timeout() : CollectResult;
    public record Fail() : CollectResult;
}

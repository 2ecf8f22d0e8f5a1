/*
 * Ping outcome whose Ok, Timeout and Fail cases each wrap the matching GetResult case from the
 * SNMP library.
 */
using WELTERIX.Snmp.Definition;

namespace PELDARIX.Edge.Collector.SNMP.Definition;

public abstract record PingResult
{
    public record Ok(GetResult.Ok GetResult) : PingResult;
    public record Timeout(GetResult.Timeout GetResult) : PingResult;
    public record Fail(GetResult.Fail GetResult) : PingResult;
}

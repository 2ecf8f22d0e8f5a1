/*
 * Exposes separate timing for GET and walk operations, plus statistics as text lines.
 */
namespace PELDARIX.Edge.Collector.SNMP;

public interface ISnmpTiming
{
    SnmpOperationTiming Get { get; }
    SnmpOperationTiming Walk { get; }
    IEnumerable<string> GetStatistics();
}

/*
 * Per-operation retry counts; SnmpOperationOptions also divides the ping timeout by the ping
 * counts.
 */
namespace PELDARIX.Edge.Collector.SNMP.Definition;

public interface ISnmpRetryCounts
{
    int PingDiscoverRetryCount { get; }
    int PingCollectRetryCount { get; }
    int GetRetryCount { get; }
    int WalkRetryCount { get; }
}

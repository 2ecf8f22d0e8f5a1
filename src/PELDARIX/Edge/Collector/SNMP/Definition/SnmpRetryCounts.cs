/*
 * Fixed retry counts: five for each ping kind, and one each for get and walk.
 */
namespace PELDARIX.Edge.Collector.SNMP.Definition;

public class SnmpRetryCounts : ISnmpRetryCounts
{
    public int PingDiscoverRetryCount => 5;

    public int PingCollectRetryCount => 5;

    public int GetRetryCount => 1;

    public int WalkRetryCount => 1;
}

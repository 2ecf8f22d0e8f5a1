/*
 * Contract for running walks over the given OIDs under a CollectWalkParam.
 */
using WELTERIX.Snmp.Definition;

namespace PELDARIX.Edge.Collector.SNMP;

public interface ISnmpEndpointService_CollectWalk
{
    Task<CollectWalkResult> CollectWalks(CollectWalkParam param, IEnumerable<Oid> oids,  CancellationToken ct);
}

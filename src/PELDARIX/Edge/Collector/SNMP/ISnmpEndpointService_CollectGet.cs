/*
 * Contract for collecting GET values for the given OIDs under a CollectGetParam, returning one
 * result.
 */
using PELDARIX.Edge.Collector.SNMP.ProtocolDef;
using WELTERIX.Snmp.Definition;

namespace PELDARIX.Edge.Collector.SNMP;

public interface ISnmpEndpointService_CollectGet
{
    Task<CollectGetResult> CollectGets(CollectGetParam param, IEnumerable<Oid> oids,  CancellationToken ct);
}

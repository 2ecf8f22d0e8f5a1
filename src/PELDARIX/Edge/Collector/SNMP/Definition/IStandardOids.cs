/*
 * Async source of device OIDs: one ping OID, plus OID collections for discovery and
 * identification.
 */
using WELTERIX.Snmp.Definition;
using System.Threading;
using System.Threading.Tasks;

namespace PELDARIX.Edge.Collector.SNMP.Definition;

public interface IStandardOids
{
    Task<Oid> PingOid(CancellationToken ct);
    Task<OidCollection> DiscoverOids(CancellationToken ct);
    Task<OidCollection> IdentifyOids(CancellationToken ct);
}

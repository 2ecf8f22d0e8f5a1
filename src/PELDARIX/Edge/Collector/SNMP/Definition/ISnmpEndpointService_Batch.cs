using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using WELTERIX.Snmp.Definition;
using System.Net;

namespace PELDARIX.Edge.Collector.SNMP.Definition;

/// <summary>
/// Sends all the given oids together rather than one request per oid.
/// </summary>
public interface ISnmpEndpointService_Batch
{
    /// <summary>
    /// Collects (gets) the provided OIDs in a batch. This is done for performance reasons.
    /// </summary>
    /// <param name="endPoint"></param>
    /// <param name="sendToOptions"></param>
    /// <param name="snmpContext"></param>
    /// <param name="oids"></param>
    /// <param name="skipNulls"></param>
    /// <param name="ct"></param>
    /// <returns></returns>
    Task<CollectResult> GetBatch(IPEndPoint endPoint, ISnmpSendToOptions sendToOptions, SnmpContext snmpContext, IEnumerable<Oid> oids, bool skipNulls, CancellationToken ct);
}

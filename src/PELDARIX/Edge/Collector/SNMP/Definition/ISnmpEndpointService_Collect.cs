using System.Collections.Generic;
using System.Net;
using System.Threading;
using System.Threading.Tasks;
using WELTERIX.Snmp.Definition;

namespace PELDARIX.Edge.Collector.SNMP.Definition;

/// <summary>
/// Takes separate send options because gets and subtree walks use different timeouts and retries.
/// </summary>
public interface ISnmpEndpointService_Collect
{
    /// <summary>
    /// Collects (gets) at the provided OIDs in a batch with a given collect kind. This is done for performance reasons.
    /// </summary>
    /// <param name="snmpContext"></param>
    /// <returns></returns>
    Task<CollectResult> Collect(
        IPEndPoint endPoint,
        ISnmpSendToOptions sendToOptionsGet,
        ISnmpSendToOptions sendToOptionsWalk,
        IEnumerable<CollectSnmpRequest> detailsList,
        SnmpContext snmpContext,
        bool skipNulls,
        CancellationToken ct
    );
}

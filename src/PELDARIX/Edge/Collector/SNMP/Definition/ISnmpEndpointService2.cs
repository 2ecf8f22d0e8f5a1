using PELDARIX.Edge.Collector.SNMP.ProtocolDef;
using System.Collections.Generic;
using System.Net;
using System.Threading;
using System.Threading.Tasks;

namespace PELDARIX.Edge.Collector.SNMP.Definition;

/// <summary>
/// Returns null when no protocol succeeds. Otherwise it returns the first protocol that worked,
/// with its result.
/// </summary>
public interface ISnmpEndpointService2
{
    //the collection set is tried against each protocol until it succeeds. This is discovering what protocol is supported. The dddr config templates will specify what their protocols are, so, over time and with appropriate templates, we won't need to scan for all the protocols.
    Task<(SnmpProtocol protocol, CollectResult.Ok result)?> Collect(IPEndPoint endPoint, EndpointAndProtocols endpointAndProtocols, IEnumerable<CollectSnmpRequest> requests, CancellationToken ct);
}
